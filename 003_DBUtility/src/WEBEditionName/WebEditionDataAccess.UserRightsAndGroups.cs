/*
 * Data-access methods for user rights, rights groups, phone binding and batch import of customer
 * rooms, each building a SQL string, escaping text inputs with EscapeSqlText, and running it
 * through encoderSqlUp against a connection argument built by aesHepler.enStr from DBName and
 * upDataSqlConn. The paged readers share one pattern: a record count over the unpaged query is
 * written to the ref count, then ROW_NUMBER rows are taken in the window (page, page + pagesize].
 * That makes page a row offset, not a page index. PLImportEmploee is the only method that both
 * reads and writes, and it runs a second lookup query for each row it reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 客户化 
    /// </summary>
    public partial class WebEditionDataAccess:BaseWEBEditionName
    {
        /// <summary>
        /// 批量导入 .
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="fullName"></param>
        /// <param name="etypeid"></param>
        /// <returns></returns>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            // Result first holds the WHERE filter built from etypeid; after the query it is reset
            // and reused to collect the per-row text.
            string Result = string.Empty;
            if (!string.IsNullOrEmpty(etypeid))
            {
                // Each '|'-separated segment must contain ':'; when it does not, IndexOf returns
                // -1 and Substring throws ArgumentOutOfRangeException. Only the text before the
                // first ':' is used.
                string[] specialty = etypeid.Split('|');
                for (int i = 0; i < specialty.Length; i++)
                {
                    string etypeID = specialty[i].Substring(0, specialty[i].IndexOf(':'));
                    // The literal "van.name" adds a fixed ETypeID = 0 term instead of a like term.
                    // Every other ID becomes a like term.
                    if (etypeID == "van.name")
                    {
                        Result = Result + string.Format(" c.ETypeID = {0} or", 0);
                    }
                    else
                    {
                        // Only the first segment goes without a leading "or". For example,
                        // "A01:x|A02:y" gives " error.ETypeID like 'A01' or error.ETypeID like
                        // 'A02'".
                        if (i == 0)
                        {
                            Result = Result + string.Format(" error.ETypeID like '{0}'", EscapeSqlText(etypeID));
                        }
                        else
                        {
                            Result = Result + string.Format(" or error.ETypeID like '{0}'", EscapeSqlText(etypeID));
                        }
                    }
                }
            }
            // fullname joins the area, district, building, unit, floor and flat columns with fixed
            // markers, and falls back to '' when any part except the flat is null. rynums comes
            // from the active plan (planstatus = 1) of the row's project, or '0人' when there is
            // none.
            string Sql = string.Format(@"select isnull(CMS_AreaUnit + 'A区'+CMS_DistNumber + 'ZD'+CMS_BuildNumber + 'D'+CMS_UnitNumber + 'LC'+CMS_FloorNumber + 'J'+ISNULL(CMS_FlatNumber,''),'') as fullname,  ISNULL(customerLookup.ETypeName,'') ETypeName,ISNULL(customerLookup.DepartName,'') DepartName,isnull(customerLookup.Attribute5,'') as Attribute5,Attribute6 as spicname,ISNULL((select case when (ISNULL(c1,'') + ','+ ISNULL(c2,'') +','+ ISNULL(c3,'') +','+ ISNULL(c4,'') +','+ ISNULL(c5,'') +','+ ISNULL(c6,'') +','+ ISNULL(c7,'') +','+ ISNULL(c8,'') +','+ ISNULL(c9,'') +','+ ISNULL(c10,'') +','+ ISNULL(c11,'') +','+ ISNULL(c12,'') +','+ ISNULL(c13,'') +','+ ISNULL(c14,'') +','+ ISNULL(c15,'') ='') then '0人' else (ISNULL(c1,'') + ','+ ISNULL(c2,'') +','+ ISNULL(c3,'') +','+ ISNULL(c4,'') +','+ ISNULL(c5,'') +','+ ISNULL(c6,'') +','+ ISNULL(c7,'') +','+ ISNULL(c8,'') +','+ ISNULL(c9,'') +','+ ISNULL(c10,'') +','+ ISNULL(c11,'') +','+ ISNULL(c12,'') +','+ ISNULL(c13,'') +','+ ISNULL(c14,'') +','+ ISNULL(c15,'') +'人') END from PlanOptimal where planguid = 
(select top 1 PlanGUID from planProject where planstatus =1 and ProjectGUID = 
customerdbssetting.projectguid)),'0人') as rynums
from customerMainTable join customerLookup on customerMainTable.cusID=customerLookup.cusID
left join customerdbssetting on customerMainTable.cusid = customerdbssetting.cusid
left join EmployeeDetailed on customerdbssetting.DtlGUID = EmployeeDetailed.DtlGUID
WHERE OprateType in(0,1) and ({0}) order by ETypeName", Result);
            // Rows come back ordered by ETypeName, and that order decides the order of names in
            // fullName and of entries in Result.
            DataTable dtresult = encoderSqlUp.GetDataTable(DBUtility.aesHepler.enStr(DBName, upDataSqlConn), Sql);
            int errnum = 0;
            if (dtresult.Rows.Count > 0)
            {
                DataTable copydt = Common.initDataTable();
                Result = string.Empty;
                string RoomName = string.Empty;
                for (int i = 0; i < dtresult.Rows.Count; i++)
                {
                    // One query per result row checks whether a customerLookup row already has
                    // this room name in Attribute6.
                    string existSql = string.Concat("select * from customerLookup where Attribute6 = '", EscapeSqlText(dtresult.Rows[i]["fullname"].ToString()), "'");
                    if (encoderSqlUp.GetDataTable(DBUtility.aesHepler.enStr(DBName, upDataSqlConn), existSql).Rows.Count > 0)
                    {
                        // fullName is passed by ref and appended to, so any text the caller passed
                        // in is kept ahead of the new names.
                        fullName = string.Concat(fullName, dtresult.Rows[i]["ETypeName"].ToString(), ",");
                        // Rooms already present are marked with a "^fs" suffix, and that suffix
                        // carries into every place RoomName appears in the entry.
                        RoomName = string.Concat(dtresult.Rows[i]["fullname"].ToString(), "^fs");
                    }
                    else
                    {
                        RoomName = dtresult.Rows[i]["fullname"].ToString();
                    }
                    // Each row adds "^room:type:depart:room:fs:false:" to Result. The next
                    // statement then appends ":room:yyyy-MM-dd;", so every row yields one entry
                    // ending in ';'.
                    string[] arrparam = new string[] { Result, "^", RoomName, ":", dtresult.Rows[i]["ETypeName"].ToString(), ":", dtresult.Rows[i]["DepartName"].ToString(), ":", RoomName, ":fs:false:" };
                    Result = string.Concat(arrparam);
                    string[] arr = new string[] { Result, ":", RoomName, ":", DateTime.Now.ToString("yyyy-MM-dd"), ";" };
                    Result = string.Concat(arr);

                }
                if (!string.IsNullOrEmpty(fullName))
                {
                    fullName = fullName.Remove(fullName.Length - 1, 1);

                }
                // The accumulated Result text is passed to ExecuteSql as one statement, after
                // every row has been processed.
                encoderSqlUp.ExecuteSql(DBUtility.aesHepler.enStr(DBName, upDataSqlConn), Result);
                // The return value is the number of rows the filter matched, not the number of
                // rooms that already existed. It stays 0 when nothing matched, and in that case no
                // ExecuteSql call is made.
                errnum = dtresult.Rows.Count;
            }
            return errnum;
        }

        /// <summary>
        /// 檢查是否啟用用戶授權功能
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string IsUserPower(string DBName)
        {
            // The setting is read from serverconfig under the property drs_rightsrangetype.
            string UserBoolSql = "SELECT StringValue FROM  dbo.serverconfig WHERE  PropertyName ='drs_rightsrangetype'";
            // GetField is called with column index 0 of the query result, and its value is
            // returned unchanged.
            return encoderSqlUp.GetField(DBUtility.aesHepler.enStr(DBName, upDataSqlConn), UserBoolSql, 0);
        }
        /// <summary>
        /// 查询用户限制
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            // Returns the code and remark of every rights group granted to this loginid through
            // rightsGrantUser.
            string UserLimitSql = "select code,remark from rightsGroupMaintain where code in(select rightgroupcode from  rightsGrantUser where  loginid='" + EscapeSqlText(loginid) + "')";
            return encoderSqlUp.GetDataTable(DBUtility.aesHepler.enStr(DBName, upDataSqlConn), UserLimitSql);
        }

        /// <summary>
        /// 得到用户权限列表
        /// 
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            // Only PersonnelMaintain rows with employee_type 16 are counted. The department name
            // comes from a left join, so users without a department are still included.
            string Sql = @"SELECT  d.name as DepartName ,u.* 
                            FROM    dbo.PersonnelMaintain AS u
                            LEFT JOIN Department AS d ON d.ADepartID=u.ADepartID where employee_type = 16 order by regDate";
            count = Common.CInt(encoderSqlUp.GetRecordCount(DBUtility.aesHepler.enStr(DBName, upDataSqlConn), Sql));
            StringBuilder sbSect2 = new StringBuilder();
            // The page is ordered by sid, while the count query orders by regDate. For example,
            // page = 20 and pagesize = 10 return rows 21 to 30.
            sbSect2.Append(string.Format(@"Select * from(select ROW_NUMBER() OVER (order by sid) as rowNumber, * from (SELECT  d.name as DepartName ,u.* 
                            FROM    dbo.PersonnelMaintain AS u
                            LEFT JOIN Department AS d ON d.ADepartID=u.ADepartID where employee_type = 16) as k ) as k where rowNumber>{0} and rowNumber<={1}", page, ((page) + pagesize)));
            return encoderSqlUp.GetDataTable(aesHepler.enStr(DBName, upDataSqlConn), sbSect2.ToString());
        }
        /// <summary>
        /// 禁用注册精灵的显示
        /// 
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string sql = "";
            // 'db_owner' is always in the excluded VirtualName list, and VirualName is added to it
            // only when it is not empty.
            if (!string.IsNullOrEmpty(VirualName))
            {
                sql = string.Concat("'db_owner','", EscapeSqlText(VirualName), "'");
            }
            else
            {
                sql = "'db_owner'";
            }
            // typeid is matched as a prefix of either ADepartID or ETypeID. The ISNULL makes a
            // null attribut23 count as 0, so those rows are left out.
            string[] param1 = new string[] { "SELECT employee_guid,ADepartID,loginid,password,lgfirsttime, LoginDate,RegUserName,RegName,RegDate,Attribute1,Topid,LoginControl,IsMinSyst,Attribute2,Attribute3,Attribute4,VirtualName,Attribute5,Attribute6,Attribute7,Attribute8,Attribute9,Attribute10,Attribute11,Attribute12,Attribute13,Attribute14,Attribute15,Attribute16,AreaUnitPic,PageIndex,ADepartName,ManLevel,reportemailbcc,ETypeID,ETypeName FROM  dbo.PersonnelMaintain WHERE(ADepartID LIKE '", EscapeSqlText(typeid), "%' OR ETypeID LIKE '", EscapeSqlText(typeid), "%') and ISNULL(attribut23,0) =1 and VirtualName not in(", sql, ") ORDER BY regDate" };
            string strSql = string.Concat(param1);
            return encoderSqlUp.GetDataTable(DBUtility.aesHepler.enStr(DBName, upDataSqlConn), strSql);
        }
        /// <summary>
        /// 手机绑定设备操作
        /// 
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>  
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            string[] arrsql = new string[] { "update appuserinfo set phonemode = '", EscapeSqlText(guid), "' where loginid = '", EscapeSqlText(loginid), "'" };
            string updatesql = string.Concat(arrsql);
            // true means at least one appuserinfo row had this loginid. A loginid with no row
            // gives false, and no row is inserted.
            if (encoderSqlUp.ExecuteSql(DBUtility.aesHepler.enStr(DBName, upDataSqlConn), updatesql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 清空手机关联功能
        /// 
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>  
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // Binding is cleared by writing an empty string, not null, so the result follows the
            // same rule as updateBindingPnoneMode.
            string updatesql = string.Concat("update appuserinfo set phonemode = '' where loginid = '", EscapeSqlText(loginid), "'");
            if (encoderSqlUp.ExecuteSql(DBUtility.aesHepler.enStr(DBName, upDataSqlConn), updatesql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 用户权限模块，获取权组集合
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <param name="pagesize">每页显示记录数</param>
        /// <param name="page">当前索引</param>
        /// <param name="count">记录条数</param>
        /// <returns></returns>
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Unlike the other paged readers, this method takes pagesize before page in its
            // parameter list. The window is still rowNumber > page and <= page + pagesize, ordered
            // by code.
            string sql = string.Format(@"SELECT  *
                                            FROM(
                                             SELECT ROW_NUMBER() OVER (ORDER BY code) AS rowNumber,*
                                             FROM rightsGroupMaintain
                                            ) AS k
                                            WHERE k.rowNumber > {0} AND k.rowNumber <= {1}", page, page + pagesize);
            string strCount = string.Format("SELECT * FROM rightsGroupMaintain WHERE 1=1 ORDER BY code");
            // The count covers every row in rightsGroupMaintain, because this query has no filter.
            count = Common.CInt(encoderSqlUp.GetRecordCount(aesHepler.enStr(DBName, upDataSqlConn), strCount));
            return encoderSqlUp.GetDataTable(aesHepler.enStr(DBName, upDataSqlConn), sql);
        }
        /// <summary>
        /// 权限设置功能的获取集合
        /// </summary>
        /// <param name="page">当前页</param>
        /// <param name="pagesize">每页记录数</param>
        /// <param name="count">获取总数</param>
        /// <param name="strWhere">过滤条件</param>
        /// <param name="DBName">当前数据库</param>
        /// <returns>返回获取集合</returns>
        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is used as a rights-group code compared for equality, not as a free WHERE
            // clause. Both the count and the page query use the same filter.
            string strCountSql = string.Concat(@" SELECT *
                                                   FROM GrantRightsDetails
                                                   WHERE code = '", EscapeSqlText(strWhere), "'");
            count = Common.CInt(encoderSqlUp.GetRecordCount(DBUtility.aesHepler.enStr(DBName, upDataSqlConn), strCountSql));
            StringBuilder strSql = new StringBuilder();
            // The page is ordered by orderid inside the group, so rows with tied orderid values
            // have no fixed order between pages.
            strSql.Append(string.Format(string.Concat(@"SELECT *
                                    FROM(
                                         SELECT ROW_NUMBER() OVER(ORDER BY orderid) AS rowNumber,*
                                         FROM(
                                              SELECT *
                                              FROM GrantRightsDetails
                                              WHERE code = '", EscapeSqlText(strWhere), @"'
                                             ) AS k
                                        ) AS l
                                    WHERE l.rowNumber > {0} AND l.rowNumber <= {1}"), page, (page + pagesize)));
            return encoderSqlUp.GetDataTable(aesHepler.enStr(DBName, upDataSqlConn), strSql.ToString());
        }
        /// <summary>
        /// 判断权限组去权组名称是否存在
        /// </summary>
        /// <param name="limitCode">权组编号</param>
        /// <param name="limitName">权组名称</param>
        /// <param name="DBName">当前数据库</param>
        /// <returns>默认返回一条 bool</returns>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // A match on either the code or the remark counts as existing, so a new group that
            // repeats only the name of an existing group is still reported as a duplicate.
            string sql = string.Format(@"SELECT * FROM rightsGroupMaintain WHERE Code='{0}' OR Remark ='{1}'", EscapeSqlText(limitCode), EscapeSqlText(limitName));
            // The method returns true as soon as the count is above zero; it does not say which of
            // the two fields matched.
            return Common.CInt(encoderSqlUp.GetRecordCount(DBUtility.aesHepler.enStr(DBName, upDataSqlConn), sql)) > 0;
        }
    }
}
