/*
 * Builds T-SQL text and runs it through SqlHelper on the connection that DBName selects. The
 * statements copy employee right rows, page and update user limit groups, and read and maintain a
 * two-level product group hierarchy. Text values pass through SqlText before they are placed
 * inside single-quoted literals, comma lists pass through SqlTextList, and identifiers pass
 * through SqlName. Each paged reader first sets the ref count with a count query. It then selects
 * TOP pagesize rows from a CTE whose key is not among the first pagesize*(page-1) keys.
 */
using DBUtility;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 企业进销存WEB版员工权限增加、修改、删除
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, which String.Format renders as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated value into a quoted list for IN (...): "a,b" becomes "'a','b'"
        /// after quote doubling; an empty string gives "''", one empty item, and null gives null.
        /// </summary>
        private static string SqlTextList(string value)
        {
            return value == null ? null : "'" + SqlText(value).Replace(",", "','") + "'";
        }

        /// <summary>
        /// Wraps an identifier in brackets and doubles any closing bracket, so "a]b" becomes
        /// "[a]]b]" and null becomes "[]".
        /// </summary>
        private static string SqlName(string value)
        {
            return "[" + (value ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// 拷贝基本权限
        /// </summary>
        /// <param name="_LoginID">登录ID</param>
        /// <param name="FromID">要拷贝ID</param>
        public override int CopyRALMEVELBasicRights(string _LoginID, string FromID, string DBName)
        {
            // Copies FromID's template rows (UserId null) for the listed basic right states to
            // _LoginID, filling both UserId and LoginID with _LoginID; the NOT IN clause skips any
            // Id that _LoginID already holds for these states, so a second run inserts nothing.
            // Returns the affected row count.
            StringBuilder strsql = new StringBuilder();
            strsql.AppendFormat(@"insert into W_EmployeeRightDoor_JL(UserId,Id,LoginID, IsOne, RightState) select '{0}' as UserId,a.Id, '{1}' AS LoginID,a.IsOne,a.RightState  from W_EmployeeRightDoor_JL as a where LoginID ='{2}' and UserId is null and RightState in ('P0301','P0302','P0303','P0304','P0501','P0502','P0503','P0504','P0401','P0402','P0403','P0404') and Id NOT IN (select Id from W_EmployeeRightDoor_JL where LoginID = '{3}' and RightState in ('P0301','P0302','P0303','P0304','P0501','P0502','P0503','P0504','P0401','P0402','P0403','P0404'))", SqlText(_LoginID), SqlText(_LoginID), SqlText(FromID), SqlText(_LoginID));
            return DBUtility.SqlHelper.ExecuteSql(DbHelperSQL.GetDbCon(DBName), strsql.ToString());
        }

        /// <summary>
        /// 拷贝价格权限
        /// </summary>
        /// <param name="_LoginID">登录ID</param>
        /// <param name="FromID">要拷贝ID</param>
        public override int UpdateRALMEVELPriceRights(string _LoginID, string FromID, string DBName)
        {
            // Same copy pattern as the basic rights above, limited to the price right states PP01
            // and PP0401.
            StringBuilder strsql = new StringBuilder();
            strsql.AppendFormat(@"insert into W_EmployeeRightDoor_JL(UserId,Id,LoginID, IsOne, RightState) select '{0}' as UserId,a.Id, '{1}' AS LoginID,a.IsOne,a.RightState  from W_EmployeeRightDoor_JL as a where LoginID ='{2}' and UserId is null and RightState in ('PP01','PP0401') and Id NOT IN (select Id from W_EmployeeRightDoor_JL where LoginID = '{3}' and RightState in ('PP01','PP0401'))", SqlText(_LoginID), SqlText(_LoginID), SqlText(FromID), SqlText(_LoginID));
            return DBUtility.SqlHelper.ExecuteSql(DbHelperSQL.GetDbCon(DBName), strsql.ToString());
        }
        /// <summary>
        /// Pages users whose SopPackLimit1 equals LimitId, adding the second-level name from
        /// W_PackLimit2; count receives the total of matching users.
        /// </summary>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            string query = String.Format(@"select count(User_Id) from Zendemex_UserTable0 where SopPackLimit1 = '{0}'", SqlText(LimitId));
            count = DBUtility.GlobalsTools.ToInt(DBUtility.SqlHelper.GetSingle(DbHelperSQL.GetDbCon(DBName), query));
            // SQL Server allows ORDER BY inside a CTE only together with TOP, hence TOP 1000000.
            // Example: pagesize 20 and page 3 skip 20*(3-1)=40 User_Id values and return up to 20
            // more; page 1 gives TOP (0), so nothing is skipped.
            string newQuery = String.Format(@"WITH ZENG_SUMMARY 
            AS 
            (SELECT TOP 1000000 User_Id, U_name, LoginName, ZENG.PackLimit2Name FROM Zendemex_UserTable0 
             LEFT JOIN (SELECT PackLimit2Id, PackLimit2Name FROM W_PackLimit2) AS ZENG ON ZENG.PackLimit2Id = Zendemex_UserTable0.SopPackLimit2 WHERE SopPackLimit1 = '{0}' ORDER BY User_Id)
            SELECT TOP {1} * FROM ZENG_SUMMARY WHERE User_Id NOT IN (SELECT TOP ({1} * ({2} - 1)) User_Id FROM ZENG_SUMMARY)", SqlText(LimitId), pagesize, page);
            return DBUtility.SqlHelper.Query(DBUtility.DbHelperSQL.GetDbCon(DBName), newQuery).Tables[0];
        }
        /// <summary>
        /// Runs the SQL text exactly as passed and returns the first result table.
        /// </summary>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            return DBUtility.SqlHelper.Query(DBUtility.DbHelperSQL.GetDbCon(DBName), sql).Tables[0];
        }
        /// <summary>
        /// For sort "X" the count query reads count([XId]) from [X2]; the page query keys on [XId]
        /// in Zendemex_UserLimitType2.
        /// </summary>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            string query = String.Format(@"select count({0}) from {1}", SqlName(sort + "Id"), SqlName(sort + '2'));
            count = DBUtility.GlobalsTools.ToInt(DBUtility.SqlHelper.GetSingle(DbHelperSQL.GetDbCon(DBName), query));
            // RECORDSCOUNT is the number of users whose BELRATOR_USERLIMITTYPE1 equals the row's
            // key column; the skip list and the final result both order by that key.
            string newQuery = String.Format(@"WITH TYPE_SUMMARY  
            AS 
            (SELECT *,(SELECT COUNT(User_id) AS RECORDSCOUNT FROM Zendemex_UserTable0 WHERE BELRATOR_USERLIMITTYPE1 = BELRATOR_USERLIMITTYPE2.{0}) 
             AS RECORDSCOUNT FROM Zendemex_UserLimitType2 as BELRATOR_USERLIMITTYPE2)
            SELECT TOP {1} * FROM TYPE_SUMMARY WHERE {0} NOT in 
            (SELECT TOP ({1} * ({2} -1)) {0} FROM TYPE_SUMMARY ORDER BY {0} ) ORDER BY {0}",SqlName(sort + "Id"),pagesize,page,LimitId);
            return DBUtility.SqlHelper.Query(DBUtility.DbHelperSQL.GetDbCon(DBName), newQuery).Tables[0];
        }
        /// <summary>
        /// Sets the column named by LimitType to LimitValue for every user whose User_Id is in the
        /// comma list LimitId; returns true when at least one row changed.
        /// </summary>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            string strSql = String.Format(@"UPDATE [Zendemex_UserTable0] SET {3} = '{0}' WHERE User_Id in ({1})", SqlText(LimitValue), SqlTextList(LimitId), Sort, SqlName(LimitType));
            return DBUtility.SqlHelper.ExecuteSql(DbHelperSQL.GetDbCon(DBName), strSql)>0;
        }
        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            // Builds the LimitType list the same way SqlTextList does; because SqlText returns
            // null for null input, a null LimitType makes Replace throw here.
            string limitGroupSetList = SqlText(LimitType).Replace(",", "','");
            limitGroupSetList = "'" + limitGroupSetList + "'";
            // Only rows matching both an Id in LimitId and a LimitType in the list are updated.
            string newQuery = String.Format(@"UPDATE W_CustomerType SET LimitValue = '{0}' WHERE Id in ({1}) and LimitType in ({2})", SqlText(LimitValue), SqlTextList(LimitId), limitGroupSetList);
            return DBUtility.SqlHelper.ExecuteSql(DBUtility.DbHelperSQL.GetDbCon(DBName),newQuery)>0;
        }

        /// <summary>
        /// 获取产品组一级
        /// </summary>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // Total for the first-level product groups; it feeds the ref count used for paging.
            string sql = String.Format(@"select count(Id) from {0}",'1');
            count = DBUtility.GlobalsTools.ToInt(DBUtility.SqlHelper.GetSingle(DBUtility.DbHelperSQL.GetDbCon(DBName), sql));
            // RECORDSCOUNT counts the second-level rows whose PtypeSortID equals each first-level
            // Id; the skip list and the result both order by sequence, then Id.
            string newQuery = String.Format(@"WITH PTYPE_SUMMARY  
            AS 
            (SELECT *,(SELECT COUNT(Id) AS RECORDSCOUNT FROM {0}2 WHERE 1 = 1 and PtypeSortID = PTYPE1.Id) 
             AS RECORDSCOUNT FROM {0} AS PTYPE1)
            SELECT TOP {1} * FROM PTYPE_SUMMARY WHERE Id NOT in (SELECT TOP ({1} * ({2} - 1)) Id FROM PTYPE_SUMMARY Order by sequence,Id) Order by sequence,Id", '1',pagesize, page);
            return DBUtility.SqlHelper.Query(DBUtility.DbHelperSQL.GetDbCon(DBName), newQuery).Tables[0];
        }
        /// <summary>
        /// 获取产品组二级
        /// </summary>
        /// <param name="PtypeCode">父类ID</param>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            // Counts only the second-level rows under PtypeCode, matching the filter of the page
            // query below.
            string sql = String.Format(@"select count(Id) from {0}2 where 1 = 1 and PtypeSortID = '{1}'", '1', SqlText(PtypeCode));
            count = DBUtility.GlobalsTools.ToInt(DBUtility.SqlHelper.GetSingle(DbHelperSQL.GetDbCon(DBName), sql));
            // Here RECORDSCOUNT counts rows in the same second-level table whose PtypeSortID
            // equals each row's Id; paging orders by Id.
            string newQuery = String.Format(@"WITH PTYPECODE_SUMMARY  
            AS 
            (SELECT *,(SELECT COUNT(Id) AS RECORDSCOUNT FROM {0}2 WHERE 1 = 1 and PtypeSortID = PTYPE2.Id) 
             AS RECORDSCOUNT FROM {0}2 AS PTYPE2 WHERE 1 = 1 and PtypeSortID = '{3}')
            SELECT TOP {1} * FROM PTYPECODE_SUMMARY WHERE 1 = 1 and PtypeSortID = '{3}' 
            and Id NOT in (SELECT TOP ({1} * ({2} -1)) Id FROM PTYPECODE_SUMMARY ORDER BY Id ) ORDER BY Id", '1', pagesize, page,SqlText(PtypeCode));
            return DBUtility.SqlHelper.Query(DBUtility.DbHelperSQL.GetDbCon(DBName), newQuery).Tables[0];
        }
        /// <summary>
        /// 判断产品组CODE是否存在
        /// </summary>
        /// <param name="ptypeCode">产品组CODE</param>
        /// <param name="ptypeName">产品组名字</param>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            // Returns true when any row already has the same code or the same name, so either
            // match alone reports a duplicate.
            string strSql = @"SELECT Count(ID) from 1 where code= '" + SqlText(ptypeCode) + @"' or [name] = '" + SqlText(ptypeName) + @"'";
            return DBUtility.GlobalsTools.ToInt(DBUtility.SqlHelper.GetSingle(DBUtility.DbHelperSQL.GetDbCon(DBName), strSql)) > 0;
        }

        /// <summary>
        /// 插入一级类型
        /// </summary>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // With no column list, values are inserted in table column order: NEWID(), code, name,
            // the DateTime.Now text in the current culture's format, comment, and the number 1.
            string queryString = String.Format(@"insert into {0}1 values(NEWID(),'{1}','{2}','{3}','{4}',{5})", '1', SqlText(ptypeCode), SqlText(ptypeName), DateTime.Now, SqlText(comment), 1);
            return DBUtility.SqlHelper.ExecuteSql(DBUtility.DbHelperSQL.GetDbCon(DBName), queryString)>0 ;

        }

        /// <summary>
        /// 修改产品组一级时查询CODE
        /// </summary>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            // Same duplicate test as on insert, but excludes the row being edited, so an edit that
            // keeps its own code and name passes.
            string strSql = String.Format(@"SELECT Count(ID) from {0} WHERE (code= '{1}' OR [name] = '{2}') AND ID != '{3}'",'1', SqlText(ptypeCode), SqlText(ptypeName), SqlText(ptypeId));
            return DBUtility.GlobalsTools.ToInt(DBUtility.SqlHelper.GetSingle(DBUtility.DbHelperSQL.GetDbCon(DBName), strSql)) > 0;
        }

        /// <summary>
        /// 修改产品组一级
        /// </summary>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // The comment argument is stored in the SmallType column.
            string queryString = string.Format(@"update {0}1 set code = '{1}', name ='{2}', SmallType = '{3}' where id = '{4}'", '1', SqlText(ptypeCode), SqlText(ptypeName), SqlText(comment), SqlText(ptypeId));
            return DBUtility.SqlHelper.ExecuteSql(DBUtility.DbHelperSQL.GetDbCon(DBName), queryString) > 0;
        }

        /// <summary>
        /// 一级产品组删除
        /// </summary>
        /// <param name="ptypeId">产品类型ID</param>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            // Deletes run child first and go to the server as one batch: first the
            // Zendemex_JiQiTypeSopID links, found through the second-level groups under ptypeId,
            // then those second-level rows, then the first-level row. The links are located
            // through the second-level rows, so they must be deleted before those rows are
            // removed.
            string strSql = String.Format(@"delete from Zendemex_JiQiTypeSopID where TypeSopGroup in (select {0}2.Id from {0}2 where {0}2.PtypeSortId = '{1}')", '1', SqlText(ptypeId));
            strSql += string.Format(@" delete from {0}2 where PtypeSortId ='{1}'", '1', SqlText(ptypeId));
            strSql += string.Format(@" delete from {0}1 where Id ='{1}'", '1', SqlText(ptypeId));
            return DBUtility.SqlHelper.ExecuteSql(DBUtility.DbHelperSQL.GetDbCon(DBName), strSql) > 0;
        }
    }
}
