/*
 * Reads and writes permission-group, quick-rights and price-rights rows through SqlHelper. Each
 * method formats its values, passed through EscapeSql, into quoted SQL literals and runs the text
 * against the connection returned by SqlHelper.ConnectionStringbmp(DBName). The quick-rights
 * insert is split in two steps: AddFastSetRightsGroup returns SQL text that still holds #TABLE,
 * #FIELD and #VALUE tokens, and UpdateFastSetRightsGroup later executes whatever finished SQL it
 * is given. The methods share no state, so each call stands alone.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;


namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 数据库Sql
    /// </summary>
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// 修改权限组
        /// </summary>
        /// <param name="LimitId">ID</param>
        /// <param name="limitCode">权限代码</param>
        /// <param name="limitName">权限名称</param>
        /// <param name="comment">备注</param>
        /// <param name="DBName">数据库SID</param>
        /// <returns>修改权限组</returns>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            string sql = @"UPDATE WLT_LIMITGROUP SET LIMITCODE = '{0}',LIMITNAME = '{1}',COMMENTS  = '{2}'  where  id = '{3}'";
            // The array order must match the placeholders: the id goes last into {3}, which is the
            // WHERE key, so swapping entries would update the wrong row or none.
            object[] objArry = new object[] { EscapeSql(limitCode) ,EscapeSql(limitName),  EscapeSql(comment) ,EscapeSql(LimitId)  };

            string SQL = string.Format(sql, objArry);

            // Returns true only when ExecuteNonQuery reports a positive count; a LimitId that
            // matches no row gives false.
            return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringbmp(DBName), SQL) > 0;
        }
        /// <summary>
        /// 删除权限组
        /// </summary>
        public override bool DelLimitGroup(string id, string DBName)
        {
            string SQL = string.Format(@"select count(*) from wlt_group where privgroupid = '{0}'", EscapeSql(id.ToString()));
            // Both queries go through ExecuteNonQuery rather than ExecuteScalar. The method
            // returns true when this first result is not positive; otherwise it returns whether
            // the second result is nonzero. Neither statement deletes rows.
            if (SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringbmp(DBName), SQL) > 0)
            {
                SQL = string.Format(@"select count(*) from WLT_LIMITGROUP where id = '{0}'", EscapeSql(id));
                int tmp = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringbmp(DBName), SQL);
                return (tmp != 0);
            }
            else
            {
                return (true);
            }
        }
        /// <summary>
        /// 获取WLTMobile中的左侧树
        /// </summary>
        public override DataTable GetWLTMobileTreeList(string DBName)
        {
            StringBuilder SQL = new StringBuilder();
            // DECODE yields null when moreparents is null, and otherwise joins the table name and
            // moreparents with a dot (tablecname 'A', moreparents 'B' gives 'A.B'). Only rows with
            // a non-null IFVIEW are returned, sorted by that joined value.
            SQL.AppendFormat(@"select t.id,t.schname,t.tablecname ,decode(t.moreparents,null,null,tablecname||'.'||t.moreparents)  as  selsql from wbt_dictitem t WHERE IFVIEW  is  not  null ORDER BY SELSQL  asc ");
            return SqlHelper.ExecuteDataTable(SqlHelper.ConnectionStringbmp(DBName), SQL.ToString());
        }
        /// <summary>
        /// 添加权限组
        /// </summary>
        /// <param name="limitCode">权限代码</param>
        /// <param name="limitName">权限名称</param>
        /// <param name="comment">备注</param>
        /// <param name="DBName">数据库SID</param>
        /// <returns>是否添加成功</returns>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            string sql = @"INSERT INTO WLT_LIMITGROUP(LimitCode,LimitName,Comments,CreateDateTime) values('{0}','{1}','{2}','{3}')";
            // The creation time is local DateTime.Now, written as text in yyyy-MM-dd HH:mm:ss
            // form, for example 2000-01-02 03:04:05.
            object[] objArry = new object[] { EscapeSql(limitCode), EscapeSql(limitName), EscapeSql(comment), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            string SQL = string.Format(sql, objArry);
            bool result = SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringbmp(DBName), SQL) > 0;
            if(!result)
            {
                return result; 
            }
            // After a successful insert, success is confirmed by counting rows with the same
            // LimitCode. Any matching row counts, so a code already stored earlier also yields
            // true.
            SQL = string.Format(@"select count(*) from WLT_LIMITGROUP where LimitCode = '{0}'", EscapeSql(limitCode));
            return Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringbmp(DBName), SQL)) > 0;
        }
        /// <summary>
        /// 获得权限组是否存在
        /// </summary>
        /// <param name="LimitId">ID</param>
        /// <param name="limitCode">权限编码</param>
        /// <param name="limitName">权限名</param>
        /// <param name="DBName">数据库SID</param>
        /// <returns>权限组是否存在</returns>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            // Counts other groups (ID differs) that already use the code or the name. Example:
            // editing id 5 with a code held by id 7 gives a count of 1, so the result is true and
            // the edit would clash.
            string sql = string.Format(@"select count(*) from WLT_LIMITGROUP where (limitcode = '{0}' or limitname = '{1}') and ID <> '{2}'", EscapeSql(limitCode), EscapeSql(limitName), EscapeSql(LimitId));
            return Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringbmp(DBName), sql)) > 0;
        }
        /// <summary>
        /// 获得WltSERV中的左侧树
        /// </summary>
        public override DataTable GetWLTServTreeList(string DBName)
        {
            StringBuilder SQL = new StringBuilder();
            // Only rows with SCHID = 0 are read, sorted by ID.
            SQL.AppendFormat(@"select id,schname,tablecname from wbt_dictschema where SCHID=0 ORDER BY ID  asc");
            return SqlHelper.ExecuteDataTable(SqlHelper.ConnectionStringbmp(DBName), SQL.ToString());
        }
        /// <summary>
        /// 快速设置权限组
        /// </summary>
        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.AppendFormat(@"select * from wlt_idtable order by cid");
            return SqlHelper.ExecuteDataTable(SqlHelper.ConnectionStringbmp(DBName), SQL.ToString());
        }
        /// <summary>
        /// 页面负责人权限
        /// </summary>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder SQL = new StringBuilder();
            // Rights rows are tied to a quick-rights group by bjid together with bjtable =
            // 'wlt_idtable', the same table that GetFastSetRightsGroup reads.
            SQL.AppendFormat(@"select * from wlt_rolerights where bjid='{0}' and  bjtable='wlt_idtable'", EscapeSql(id));
            return SqlHelper.ExecuteDataTable(SqlHelper.ConnectionStringbmp(DBName), SQL.ToString());
        }
        /// <summary>
        /// 权限设置
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="limitType"></param>
        /// <param name="limitValue"></param>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder SQL = new StringBuilder();
            // The comparison is exact, so only the string "1" omits quickname; any other value,
            // null included, is itself stored as quickname. userid fills both createman and
            // lastmodityman.
            if (limitType == "1")
            {
                SQL.Append(string.Format(@"
insert into #TABLE(#FIELD,updatesql,createman,lastmodityman) values(#VALUE,'{0}','{1}','{1}')
", EscapeSql(limitValue), EscapeSql(userid)));
            }
            else
            {
                SQL.Append(string.Format(@"
insert into #TABLE(#FIELD,updatesql,createman,lastmodityman,quickname) values(#VALUE,'{0}','{1}','{1}','{2}')
", EscapeSql(limitValue), EscapeSql(userid), EscapeSql(limitType)));
            }
            // The #TABLE, #FIELD and #VALUE tokens are left in the text, so the SQL is not valid
            // until a caller replaces them.
            return SQL.ToString();
        }
        /// <summary>
        /// 权限设置
        /// </summary>
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            // The sql text is run exactly as given, so any escaping or placeholder replacement
            // must already be done; the affected-row count is returned.
            return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringbmp(DBName), sql);
        }
        /// <summary>
        /// 查询
        /// </summary>
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder SQL = new StringBuilder();
            // The first UNION branch adds a fixed row with id 0 and isselect '√', formatted from
            // the literals "全部", 0 and "00". The second branch left-joins the user's price rights,
            // so DECODE marks each price type '√' when a matching wlt_pricerights row exists and
            // 'X' when none does. Results are sorted by id, which puts the fixed row ahead of any
            // type with a positive typeid.
            SQL.Append(string.Format(@"select 0 as id, '{0}' as pricename, '{1}' as pricetypeid, '{2}' as pricetypename,'√' as isselect from dual
                                           union
                                           select  t.typeid as id, pricename as pricename,pricetypeid||'-'||t.priceversionid as pricetypeid,t.pricetypename
                                           || ' -' || t.priceversionid as pricetypename,decode(priceid, null, 'X', '√') as isselect
                                           from VIEW_WB_PRICETYPEDICT t
                                           left join wlt_pricerights p on t.pricetypeid = p.pricetypeid and t.priceversionid = p.priceversionid and p.userid = '{3}'
                                            order by id",
                                      "全部", 0, "00", EscapeSql(userid)));
            return SqlHelper.ExecuteDataTable(SqlHelper.ConnectionStringbmp(DBName), SQL.ToString());
        }
        /// <summary>
        /// 更新权限
        /// </summary>
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder SQL = new StringBuilder();
            // Only the exact string "insert" adds a row; any other operation, null included,
            // deletes instead. The delete matches on userid and pricetypeid alone, so
            // pricetypename plays no part there.
            if (operation == "insert")
            {
                SQL.Append(string.Format(@" insert into wlt_pricerights (userid,pricetypeid,pricetypename) 
                            values('{0}','{1}','{2}') ", EscapeSql(userid), EscapeSql(pricetypeid), EscapeSql(pricetypename)));
            }
            else
            {
                SQL.Append(string.Format(@" delete from wlt_pricerights where userid = '{0}' and pricetypeid='{1}' ", EscapeSql(userid), EscapeSql(pricetypeid)));
            }
            return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringbmp(DBName), SQL.ToString());
        }
        /// <summary>
        /// 快捷权限设置:商品权限设置
        /// </summary>
        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            StringBuilder SQL = new StringBuilder();
            // Returns every commodity-rights row, sorted by cid.
            SQL.AppendFormat(@"select * from wlt_commoditiesrights order by cid");
            return SqlHelper.ExecuteDataTable(SqlHelper.ConnectionStringbmp(DBName), SQL.ToString());
        }
    }
}
