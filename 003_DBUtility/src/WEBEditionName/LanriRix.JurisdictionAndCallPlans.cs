/*
 * Reads and changes client-rights rows (ClientRightsList), user rows and call-planning rows
 * (vCallPlanning, CallPlanningDetail) by building SQL text and running it on the connection that
 * DBConfigBLL.Readconfig(DBName) returns. Each method runs one scalar, non-query or reader command
 * through WebPubFuc, and readers are loaded into a DataTable named "aa". The paged methods first
 * run a COUNT into the ref count parameter. They then select one page with a CTE: the Top pagesize
 * rows whose key is not among the first page keys. String values are put inside quotes after
 * EscapeSqlValue doubles their single quotes.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
using System.Web;


namespace DBUtility.WEBEditionName
{
   public partial class LanriRix: BaseWEBEditionName
   {

       /// <summary>
       /// 组盟二级权限的客户列表
       /// </summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            // Any type other than "5" leaves strType empty, so the count compares DBName with an
            // empty string.
            string strType = string.Empty;
            if ("5".Equals(type))
            {//办公室人员只能看到拜访库客户
                strType = "2";
            }
            string sql = "";
            // The total counts ClientRightsList rows, while the page below is read from [User].
            sql = string.Format(@" select COUNT(1) from ClientRightsList where DBName='{0}'", strType);

            count = Convert.ToInt32(WebPubFuc.ExecuteScalar(DBConfigBLL.Readconfig(DBName), CommandType.Text, sql));
            StringBuilder strSql = new StringBuilder();
            // page is a count of rows to skip, not a page index: page=20 and pagesize=10 return
            // the users whose Number ranks 21 to 30. Both are ints, so concatenating them needs no
            // escaping.
            strSql.Append(string.Format(@"with tempdata as (SELECT [Number],[Name],[LoginID],QQ  FROM [User])select Top " + pagesize + " * from tempdata where [Number] not in (select top " + page + " [Number] from tempdata order by Number ) order by Number "));
            return WebPubFuc.GetDataTable(WebPubFuc.ExecuteReader(DBConfigBLL.Readconfig(DBName), CommandType.Text, strSql.ToString()), "aa");
        }

       /// <summary>
        /// 获取未授权权限
       /// </summary>
        public override DataTable GetNotInRights(string loginid, string DBName)
        {
            // Returns every right whose DBName is neither '0' nor '2', plus the DBName '2' rows
            // owned by loginid.
            string sql = string.Format(@"select [Number],[DBName],[LoginId],[Name],[CreateDate],[Explain] from [dbo].[ClientRightsList] where 1=1 and ((DBName != '0' and DBName != '2' ) or (DBName = '2' and LoginId = '{0}')) ", EscapeSqlValue(loginid));
            return WebPubFuc.GetDataTable(WebPubFuc.ExecuteReader(DBConfigBLL.Readconfig(DBName), CommandType.Text, sql), "aa");

        }

        /// <summary>
        /// 获取客户列表
        /// </summary>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            string sql = "";
            // DBName=2 marks rows assigned to this login, and the page query below uses the same
            // filter so count and rows match.
            sql = string.Format(@"select COUNT(1) FROM [ClientRightsList] where 1=1  and DBName=2  and LoginId = '{0}' ", EscapeSqlValue(loginid));
            count = Convert.ToInt32(WebPubFuc.ExecuteScalar(DBConfigBLL.Readconfig(DBName), CommandType.Text, sql));
            StringBuilder strSql = new StringBuilder();
            // {0} fills the CTE filter, and the outer LoginId clause applies the same login again
            // to the page.
            strSql.Append(string.Format(@"with tempdata as (select [Number],[DBName],[LoginId],[Name],[CreateDate],[Explain] from [dbo].[ClientRightsList] where 1=1 and DBName=2  and LoginId = '{0}' ) select Top " + pagesize + " * from tempdata where [Number] not in (select top " + page + " [Number] from tempdata order by Number ) and LoginId = '" + EscapeSqlValue(loginid) + "' order by [Number] ", EscapeSqlValue(loginid)));
            return WebPubFuc.GetDataTable(WebPubFuc.ExecuteReader(DBConfigBLL.Readconfig(DBName), CommandType.Text, strSql.ToString()), "aa");

        }
       /// <summary>
       /// 修改权限
       /// </summary>
        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            // loginid is not used, and sqlstr runs exactly as passed, so the caller supplies the
            // whole statement.
            return WebPubFuc.ExecuteNonQuery(DBConfigBLL.Readconfig(DBName), CommandType.Text, sqlstr);
        }

        /// <summary>
        /// 删除权限
        /// </summary>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only rows that still have DBName 2 are moved to rightid, so a Number already moved
            // elsewhere updates nothing.
            strSql.Append(@"UPDATE [ClientRightsList] set [DBName]='" + EscapeSqlValue(rightid) + "'  where Number='" + EscapeSqlValue(num) + "' AND [DBName]=2 ");

            return WebPubFuc.ExecuteNonQuery(DBConfigBLL.Readconfig(DBName), CommandType.Text, strSql.ToString());
        }


        /// <summary>
        /// 获取访前计划列表
        /// </summary>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count, string loginid, string date, string endDate, string DBName)
        {

            // Each filter is added only when its argument is non-empty, and the one fragment is
            // reused in the count and in both halves of the page query.
            StringBuilder strWhere = new StringBuilder();
            if (!string.IsNullOrEmpty(loginid))
            {
                strWhere.Append(@" and LoginId = '" + EscapeSqlValue(loginid) + "' ");
            }
            if (!string.IsNullOrEmpty(date))
            {
                strWhere.Append(@" and CreateTime >= '" + EscapeSqlValue(date) + "' ");
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                strWhere.Append(@" and CreateTime <= '" + EscapeSqlValue(endDate) + "' ");
            }
            // WITH(NOLOCK) lets the count read without waiting on other transactions' locks.
            string sql = @"select COUNT(1) from vCallPlanning WITH(NOLOCK) where 1 = 1 " + strWhere;

            count = Convert.ToInt32(WebPubFuc.ExecuteScalar(DBConfigBLL.Readconfig(DBName), CommandType.Text, sql));
            StringBuilder strSql = new StringBuilder();
            // strWhere is applied to the outer select and to the skip subquery, so the skipped
            // BillIDs come from the same filtered set, ordered by BillID.
            strSql.Append(string.Format(@"with tempdata as (
select * from vCallPlanning )
select Top " + pagesize + @" * from tempdata where 1=1" + strWhere + @" and [BillID] not in (
select top " + page + @" [BillID] from tempdata where 1=1" + strWhere + @" order by BillID ) order by [BillID]
"));
            return WebPubFuc.GetDataTable(WebPubFuc.ExecuteReader(DBConfigBLL.Readconfig(DBName), CommandType.Text, strSql.ToString()), "aa");
        }

        /// <summary>
        /// 获取全部访前计划列表
        /// </summary>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // No filter and no paging: every BillID in vCallPlanning is returned.
            strSql.Append(@"select BillID from vCallPlanning ");
             return WebPubFuc.GetDataTable(WebPubFuc.ExecuteReader(DBConfigBLL.Readconfig(DBName), CommandType.Text, strSql.ToString()), "aa");
        }

        /// <summary>
        /// 删除访前计划
        /// </summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Detail rows for the bill are deleted before the vCallPlanning row, and both
            // statements go to the server as one command text.
            strSql.Append(@"DELETE [CallPlanningDetail] WHERE [BillID]='" + EscapeSqlValue(billid) + "' ");
            strSql.Append(@"DELETE [vCallPlanning] WHERE [BillID]='" + EscapeSqlValue(billid) + "' ");
            return WebPubFuc.ExecuteNonQuery(DBConfigBLL.Readconfig(DBName), CommandType.Text, strSql.ToString());
        }

        /// <summary>
        /// 获取访前计划客户列表
        /// </summary>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            // The count matches CreateTime exactly and reads only vCallPlanning, while the page
            // below also takes CallPlanningDetail rows.
            string sql = string.Format(@"select  COUNT(1) from[dbo].vCallPlanning where [LoginId]='{0}' and CreateTime = '{1}'", EscapeSqlValue(loginid), EscapeSqlValue(date));

            count = Convert.ToInt32(WebPubFuc.ExecuteScalar(DBConfigBLL.Readconfig(DBName), CommandType.Text, sql));
            StringBuilder strSql = new StringBuilder();
            // UNION merges the header and detail rows whose NameState is '自定义类型' and drops
            // duplicate rows. Paging then skips by ClientId within the same date and login.
            strSql.Append(string.Format(@"with tempdata as (
            select Params99,Params10,Params1,Params9,CreateTime,LoginId,ClientId  from vCallPlanning 
where [NameState] = '自定义类型'  union 
SELECT Params99,Params10,Params1,Params9,CreateTime,LoginId,ClientId
FROM     CallPlanningDetail WITH (nolock)
WHERE      [NameState] = '自定义类型' 
)select Top " + pagesize + @" * from tempdata where CreateTime =  '" + EscapeSqlValue(date) + @"'and LoginId = '" + EscapeSqlValue(loginid) + @"'  and ClientId not in (select top " + page + @" ClientId from tempdata where CreateTime =  '" + EscapeSqlValue(date) + @"'and LoginId = '" + EscapeSqlValue(loginid) + @"' ) "));
            return WebPubFuc.GetDataTable(WebPubFuc.ExecuteReader(DBConfigBLL.Readconfig(DBName), CommandType.Text, strSql.ToString()), "aa");


        }

        private static string EscapeSqlValue(string value)
        {
            // Null passes through as null, and "O'Brien" becomes "O''Brien", which stays one
            // literal inside the surrounding quotes.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
