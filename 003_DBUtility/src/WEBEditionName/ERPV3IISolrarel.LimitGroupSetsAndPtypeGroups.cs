/*
 * Data access for a web edition's user permissions, IP-restriction limit groups and product
 * category groups (品类群), built as T-SQL text. Each method escapes caller strings with
 * EscapeSqlLiteral, formats them into quoted literals, and runs the batch through DBHelperSQL on
 * the helper DBFactory returns for DBName. Paged readers treat page as a zero-based row offset.
 * They first run a count query into the ref count, then fetch a ROW_NUMBER window. No instance
 * state is shared; the only common piece is the static escape helper.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 某某某系统基本权限和价格权限
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
       
        /// <summary>
        /// 复制基本权限
        /// </summary>
        /// <param name="_LoginID">登陆工号</param>
        /// <param name="FromID">从ID到</param>
        /// <param name="DBName">数据库</param>
        /// <returns>成功返回大于0的数</returns>
        public override int CopyRALMEVELBasicRights(string _LoginID, string FromID, string DBName)
        {
            // The whole batch is built in one StringBuilder and sent in a single ExecuteSql call,
            // so the select and the delete run in the given order in one round trip.
            StringBuilder sql = new StringBuilder();
            // The first branch tags with 1 each BSID outside the listed set for which _LoginID has
            // no row (the left join finds no match, so U.UserID is null). The second branch tags
            // with 0 each BSID outside the set that FromID holds.
            sql.AppendFormat(@"select  B.BSID ,1 from Belrator_BasicSet B 
                            left join Belrator_BasicSet_User  U ON U.BSID = B.BSID
                                and U.UserID = '{0}' where U.UserID is null
                            And B.BSID not in(8,9,12,15,19,20,21,22,23,24,27,29,31,33,35,37,38,39,43,46,47,48,
                                                    49,50,52,53,55,56,57,59,62,63,64,65,66,67,71,72,74) 
                            Union all
                       Select BSID ,0 from Belrator_BasicSet_User where UserID = '{1}' 
                            And BSID not in(8,9,12,15,19,20,21,22,23,24,27,29,31,33,35,37,38,39,43,46,47,48,
                                                    49,50,52,53,55,56,57,59,62,63,64,65,66,67,71,72,74)  
                        
                                          ", EscapeSqlLiteral(_LoginID), EscapeSqlLiteral(FromID));
            // This runs after the union query in the same batch and removes every
            // Belrator_BasicSet_User row of _LoginID.
            sql.AppendFormat("Delete  from  Belrator_BasicSet_User where  UserID = '{0}' ", EscapeSqlLiteral(_LoginID));
            // The return value is whatever ExecuteSql reports for the whole batch.
            return DBHelperSQL.ExecuteSql(DBFactory.DBFactory.GetDBHelper(DBName), sql.ToString());
        }

        /// <summary>
        /// 复制价格权限
        /// </summary>
        /// <param name="_LoginID">登陆工号</param>
        /// <param name="FromID">从ID到</param>
        /// <param name="DBName">数据库</param>
        /// <returns>成功返回大于0的数</returns>
        public override int UpdateRALMEVELPriceRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // The target user (_LoginID, {0}) is cleared first and then refilled from the source
            // user (FromID, {1}), so copied rows replace the old ones rather than adding to them.
            // The substring takes the part of SetId after the first '_'. For
            // "12_gongyingshangwuli", CHARINDEX gives 3, so the start is 4 and the length is
            // 20-3-1+1=17, which yields "gongyingshangwuli". With no '_', CHARINDEX is 0, so the
            // whole SetId is compared.
            sql.AppendFormat(@" Delete RALMEVEL_SetValue Where UserId = '{0}'
                        And substring(SetId,
					        CHARINDEX('_',SetId)+len('_'),
					        LEN(SetId)-CHARINDEX('_',SetId)-len('_')+1) not in('twoTypeFactoryAccess','gongyingshangwuli')
                        Insert  into  RALMEVEL_SetValue(UserID,SaveTime,SetID,SetValue)
                         Select Distinct '{0}',getDate(),SetID,SetValue  from  RALMEVEL_SetValue  Where UserId = '{1}'
                        and substring(SetId,
					                    CHARINDEX('_',SetId)+len('_'),
					                    LEN(SetId)-CHARINDEX('_',SetId)-len('_')+1) not in('twoTpeeFactoryAccess','gongyingshangwuli')
                                          ", EscapeSqlLiteral(_LoginID), EscapeSqlLiteral(FromID));
            // Distinct drops duplicate (SetID, SetValue) pairs of the source. getDate() stamps
            // each copied row with the server time of the insert.
            return DBHelperSQL.ExecuteSql(DBFactory.DBFactory.GetDBHelper(DBName), sql.ToString());
        }
        #region 限制登陆IP段
        /// <summary>
        /// /*显示信息*/
        /// </summary>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            // The total for the ref count is taken in its own query before the page is read. The
            // page query also carries a totalCount column computed over the same filter.
            string strSql = string.Format(@"              
                                            SELECT count(1) from Belrator_IP_Restriction_User
                                            WHERE LimitID='{0}'", EscapeSqlLiteral(LimitId));
            // Convert.ToInt32 turns the scalar from GetSingle into the count the caller uses to
            // build its pager.
            count = Convert.ToInt32(DBHelperSQL.GetSingle(DBFactory.DBFactory.GetDBHelper(DBName), strSql));
            // Rows are numbered by IP, and the window keeps rownum from page+1 to page+pagesize.
            // For example, page=20 and pagesize=10 return rows 21 to 30. The joins are left joins,
            // so an IP without a matching group still appears with a null GroupName.
            string strTop = string.Format(@"  
                                SELECT * FROM(
                                SELECT  A.IP,D.GroupName,A.IP_RESTRICTION_USER_ID,ROW_NUMBER() OVER(ORDER BY A.IP) AS rownum ,count(1) over() As totalCount from Belrator_IP_Restriction_User  A
								left join Belrator_UserInfo C on C.UserID=A.[LimitID]
								left join Belrator_IP_Restriction_Group D on D.IP_GROUP_ID=A.IP_Group_ID  Where A.[LimitID]='{0}'
								)X WHERE    rownum >= {1} AND rownum <= {2}", EscapeSqlLiteral(LimitId), page + 1, (page + pagesize));
            return DBHelperSQL.GetDataTable(DBFactory.DBFactory.GetDBHelper(DBName), strTop);
        }


        /// <summary>
        /// 树Tabel
        /// </summary>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            // The sql text is passed through unchanged, so callers supply the complete statement.
            return DBHelperSQL.GetDataTable(DBFactory.DBFactory.GetDBHelper(DBName), sql);
        }
        /// <summary>
        /// IP限制分页
        /// </summary>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            // Only the two keywords DESC and ASC can reach the ORDER BY. Any sort value other than
            // "desc" (case and surrounding spaces ignored), null included, gives ASC.
            string direction = (sort != null && string.Equals(sort.Trim(), "desc", StringComparison.OrdinalIgnoreCase)) ? "DESC" : "ASC";
            // The inner ModelTrees query joins each limit-group row to its group name, module type
            // and module rights. ROW_NUMBER then numbers those rows in the chosen Sort direction,
            // and the same page+1 to page+pagesize window as the other readers is applied. The
            // outer ORDER BY reuses the direction so the page comes back in numbering order.
            string stract = string.Format(@" SELECT    rownum ,*
                                            FROM      ( SELECT  RALMEVEL_SysName ,
                                                                LimitType ,
                                                                Sort,
                                                                LimitValue ,
                                                                ROW_NUMBER() OVER ( ORDER BY Sort {0} ) AS rownum,
                                                                ClassValue,
	                                                            ModelTrees.GroupName,
	                                                            ModelTrees.GroupID,
                                                                count(1) over() As totalCount 
                                                      FROM      ( SELECT    RALMEVEL_S.RALMEVEL_SysName ,
                                                                            md.LimitName AS LimitType ,
                                                                            mdt.Sort,
                                                                            LimitValue ,
	                                                                        gmt.ClassValue,
	                                                                        MGR.GroupName,
	                                                                        MGR.GroupID
                                                                  FROM      RALMEVEL_LimitGroupSet AS mdt
                                                                            LEFT JOIN dbo.Belrator_GroupName md ON md.GroupID = mdt.LimitType
                                                                            LEFT JOIN dbo.Belrator_UserModuleSys RALMEVEL_US ON md.[RALMEVEL_Type] = RALMEVEL_US.RALMEVEL_IStype
                                                                            LEFT JOIN dbo.Belrator_GroupModuleType AS GMT ON GMT.Tags= MD.GroupModuleType
                                                                            LEFT JOIN dbo.Belrator_GroupModuleRights AS MGR ON MGR.GroupID=MD.GroupID
                                                                            LEFT JOIN dbo.RALMEVEL_LimitColumnSort AS c ON c.ValueID=MDT.LimitType AND c.LimitId=MDT.LimitId
                                                                            LEFT JOIN dbo.Belrator_UserModuleSys AS RALMEVEL_S ON MGR.GroupModule =RALMEVEL_S.Tag
                                                                            WHERE mdt.LimitId='{3}'
                                                                 )ModelTrees
                                                    )X
                                            WHERE    rownum >= {1} AND rownum <= {2}
                                            ORDER BY Sort {0}", direction, page + 1, (page + pagesize), EscapeSqlLiteral(LimitId));
            // Because the count is grouped by the single filtered LimitId, the query yields at
            // most one row, holding the row count for that id before the extra joins of the page
            // query.
            count = Convert.ToInt32(DBHelperSQL.GetSingle(DBFactory.DBFactory.GetDBHelper(DBName), @"SELECT   count(1) 
                                                FROM      RALMEVEL_LimitGroupSet AS mdt
                                                LEFT JOIN dbo.Belrator_GroupName md ON md.GroupID = mdt.LimitType
                                                LEFT JOIN dbo.RALMEVEL_LimitColumnSort AS c ON c.ValueID=MDT.LimitType AND c.LimitId=MDT.LimitId
			                                    WHERE mdt.LimitId='" + EscapeSqlLiteral(LimitId) + @"'
                                                GROUP BY mdt.LimitId "));
            // The page query runs only after count has been set.
            return DBHelperSQL.GetDataTable(DBFactory.DBFactory.GetDBHelper(DBName), stract);
        }
        /// <summary>
        /// 修改IP限制分类
        /// </summary>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            // The row is updated only when LimitId, Sort and LimitType all match. Sort is compared
            // as a quoted string literal.
            string sql = string.Format(@"
                                  UPDATE RALMEVEL_LimitGroupSet SET LimitValue='{0}' WHERE LimitId='{1}' AND Sort ='{2}' AND LimitType='{3}'
                                 ", EscapeSqlLiteral(LimitValue), EscapeSqlLiteral(LimitId), EscapeSqlLiteral(Sort), EscapeSqlLiteral(LimitType));
            // The result is true when ExecuteSql reports more than zero affected rows.
            return DBHelperSQL.ExecuteSql(DBFactory.DBFactory.GetDBHelper(DBName), sql) > 0;
        }
        /// <summary>
        /// 修改IP限制分类
        /// </summary>
        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            // LimitType may separate values with '|' or ','. Empty pieces are dropped, and each
            // piece is trimmed, escaped and quoted. For example, "3|5," becomes '3','5'. A null
            // LimitType throws at Split.
            string limitTypes = string.Join(",", LimitType.Split(new[] { '|', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(t => "'" + EscapeSqlLiteral(t.Trim()) + "'"));
            // The list is wrapped in parentheses so it can follow "in" directly.
            limitTypes = " (" + limitTypes + ") ";
            // One statement sets the same LimitValue on every listed LimitType of this LimitId.
            string sql = string.Format(@"
                                  UPDATE RALMEVEL_LimitGroupSet SET LimitValue='{0}' WHERE LimitId='{1}' AND LimitType in {2}
                                 ", EscapeSqlLiteral(LimitValue), EscapeSqlLiteral(LimitId), limitTypes);
            return DBHelperSQL.ExecuteSql(DBFactory.DBFactory.GetDBHelper(DBName), sql) > 0;
        }
        #endregion

        #region 品类群
        /// <summary>
        /// 获取品类群表
        /// </summary>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // The count covers the whole PG_PtypeGroup table, because this listing has no filter.
            string strsql = @"select count(PG_Code) from PG_PtypeGroup";
            count = Convert.ToInt32(DBHelperSQL.GetSingle(DBFactory.DBFactory.GetDBHelper(DBName), strsql));
            // Rows are numbered by PG_Code ascending, and the window page+1 to page+pagesize is
            // cut from that order. The selected page is then returned with rownum descending, so
            // it arrives in reverse code order.
            strsql = string.Format(@"                                
                                  select PG_Code, PG_Name,Comment,cg.PG_id from
                                   (SELECT  pg.PG_Code, pg.PG_name, pg.Comment, pg.PG_id, ROW_NUMBER() over(order by pg.PG_Code asc)
                                    AS rownum FROM [dbo].PG_PtypeGroup AS pg)
                                     cg where cg.rownum >= {0} and cg.rownum <=  {1} order by cg.rownum desc", page + 1, page + pagesize);

            // The returned columns are PG_Code, PG_Name, Comment and PG_id.
            return DBHelperSQL.GetDataTable(DBFactory.DBFactory.GetDBHelper(DBName), strsql);


        }
        /// <summary>
        /// 获取品类群集合
        /// </summary>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            // The count is limited to member rows of the one group PtypeCode.
            string strsql = string.Format(@"select count(PG_ID) from PG_Grouplnfo where PG_ID='{0}'", EscapeSqlLiteral(PtypeCode));
            count = Convert.ToInt32(DBHelperSQL.GetSingle(DBFactory.DBFactory.GetDBHelper(DBName), strsql));
            // ROW_NUMBER restarts for each PG_ID. Filtering on PG_ID='{0}' therefore applies the
            // page+1 to page+pagesize window to that group's own numbering. Department and group
            // names come from left joins, so a member without a matching department still appears.
            strsql = string.Format(@"                                
                                 SELECT * FROM
                                (SELECT  DP.DeptName,pg.PG_id, PG.PG_Name,pg.PG_ID AS ptypeCode,DP.DeptId,
                                 ROW_NUMBER() OVER(PARTITION BY pg.PG_ID ORDER BY pg.PG_ID ) AS rownum FROM [dbo].PG_Grouplnfo AS pg
                                 LEFT JOIN [Belrator_DepartmentSet] AS DP ON DP.DeptId=pg.DepId
                                 LEFT JOIN PG_PtypeGroup AS PG ON PG.PG_id=pg.PG_ID)B 
                                   WHERE rownum >= {1} and rownum <= {2} and PG_ID='{0}'
                                   order by rownum desc", EscapeSqlLiteral(PtypeCode), page + 1, page + pagesize);

            return DBHelperSQL.GetDataTable(DBFactory.DBFactory.GetDBHelper(DBName), strsql);
        }
        /// <summary>
        /// 检查品类群Code重复
        /// </summary>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            // The result is true when any existing group already has this code or this name;
            // either clash is enough.
            string strSql = string.Format(@"
                                 select count(1) from PG_PtypeGroup where PG_Code='{0}' or PG_Name='{1}'", EscapeSqlLiteral(ptypeCode), EscapeSqlLiteral(ptypeName));
            return Convert.ToInt32(DBHelperSQL.GetSingle(DBFactory.DBFactory.GetDBHelper(DBName), strSql)) > 0;
        }
        /// <summary>
        /// 添加品类群
        /// </summary>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // SaveDate is written from DateTime.Now.ToString(), so its text follows the current
            // culture's date format. The table's identity or default supplies PG_ID.
            string sql = string.Format(@" INSERT INTO dbo.PG_PtypeGroup
                                          (PG_Code,PG_Name,SaveDate,comment)
                                          VALUES  ('{0}','{1}','{2}','{3}')
                                        ", EscapeSqlLiteral(ptypeCode), EscapeSqlLiteral(ptypeName), DateTime.Now.ToString(), EscapeSqlLiteral(comment));
            // The result is true when at least one row was inserted.
            return DBHelperSQL.ExecuteSql(DBFactory.DBFactory.GetDBHelper(DBName), sql) > 0;
        }
        /// <summary>
        /// 检查品类群Code重复
        /// </summary>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            // The same check as for an insert, except that PG_ID<>'{2}' excludes the group being
            // edited. A group can therefore keep its own code and name.
            string strSql = string.Format(@"
                                 select count(1) from PG_PtypeGroup where (PG_Code='{0}' or PG_Name='{1}') and PG_ID<>'{2}'", EscapeSqlLiteral(ptypeCode), EscapeSqlLiteral(ptypeName), EscapeSqlLiteral(ptypeId));
            return Convert.ToInt32(DBHelperSQL.GetSingle(DBFactory.DBFactory.GetDBHelper(DBName), strSql)) > 0;
        }
        /// <summary>
        /// 修改品类群
        /// </summary>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // Code, name and comment are all overwritten in one statement for the row with this
            // PG_ID.
            string sql = string.Format(@"UPDATE PG_PtypeGroup SET PG_Code='{0}',PG_Name='{1}',Comment='{2}' WHERE PG_ID='{3}'", EscapeSqlLiteral(ptypeCode), EscapeSqlLiteral(ptypeName), EscapeSqlLiteral(comment), EscapeSqlLiteral(ptypeId));
            return DBHelperSQL.ExecuteSql(DBFactory.DBFactory.GetDBHelper(DBName), sql) > 0;

        }

        /// <summary>
        /// 删除品类群
        /// </summary>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            // The group row and its member rows in PG_Grouplnfo are deleted in one batch.
            string strSql = string.Format(@"delete from PG_PtypeGroup where PG_ID='{0}'", EscapeSqlLiteral(ptypeId));
            strSql = strSql + string.Format(" DELETE FROM dbo.PG_Grouplnfo WHERE PG_ID='{0}' ", EscapeSqlLiteral(ptypeId));
            // The result is true when ExecuteSql reports more than zero affected rows for the
            // batch.
            return DBHelperSQL.ExecuteSql( DBFactory.DBFactory.GetDBHelper(DBName), strSql) > 0;
        }

        #endregion

        /// <summary>
        /// Every caller-supplied string passes through this helper before being placed between
        /// single quotes in the SQL text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Each ' is doubled, so O'Neil becomes O''Neil and the text stays inside its literal.
            // A null value stays null, and string.Format writes it as empty, so the SQL gets ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
