/*
 * Builds SQL Server command text and runs it against the database chosen by DBName, which
 * CommonFun.ReturnStr resolves. It serves two areas: copying one user's permission and price-limit
 * rows onto another user, and reading or editing limit-group settings and the
 * Web_Entry_Ptype_Basis item list. Each method formats its values straight into the command text,
 * passing string inputs through SqlText first, then hands the text to AccessHelper for a scalar,
 * non-query or dataset call. The paged readers follow one pattern: a count query fills the ref
 * count, then a second query returns one page from the dataset's first table. No state is shared
 * between calls.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// 复制基本权限
        /// </summary>
        /// <param name="_LoginID">被复制人员</param>
        /// <param name="FromID">发起复制人员</param>
        /// <param name="DBName">数据库连接信息</param>
        /// <returns></returns>
        public override int CopyRALMEVELBasicRights(string _LoginID, string FromID, string DBName)
        {
            // Both ids go through SqlText once here, and the results are reused in every statement
            // below.
            string loginId = SqlText(_LoginID);
            string fromId = SqlText(FromID);
            StringBuilder strSql = (new StringBuilder());
            // All fourteen statements are joined with semicolons and sent as one batch. The target
            // user's rows in the seven tables are deleted before copying, so the target ends up
            // with exactly the source's rows rather than a merge. If both ids are equal, the
            // deletes remove the source rows first and the inserts then copy nothing.
            strSql.Append("DELETE FROM [User_Bill_Type] WHERE [User_Id] = '" + loginId + "' " + ";");
            strSql.Append("DELETE FROM [User_Dist_Limit] WHERE [User_Id]= '" + loginId + "' " + ";");
            strSql.Append("DELETE FROM [User_Entry_Limit] WHERE [User_Id] = '" + loginId + "'  " + ";");
            strSql.Append("DELETE FROM [User_Owner_Limit] WHERE [User_Id] = '" + loginId + "' " + ";");
            strSql.Append("DELETE FROM [User_PayType_Limit] WHERE [User_Id]='" + loginId + "' " + ";");
            strSql.Append("DELETE FROM [User_Ptype_Limit] WHERE User_Id='" + loginId + "' " + ";");
            strSql.Append("DELETE FROM [User_Sale_Limit] WHERE [User_Id]='" + loginId + "' " + ";");

            // Each INSERT ... SELECT reads the source user's rows and writes them back with the
            // target id as a literal, keeping the other columns as they are.
            strSql.Append("INSERT INTO [User_Bill_Type] (User_Id, User_Bill_Code) SELECT '" +
                loginId + "' AS [User_Id], A.User_Bill_Code   FROM  [User_Bill_Type] A WHERE A.User_Id = '" + fromId +
                "' " + ";");

            strSql.Append("INSERT INTO [User_Dist_Limit] ([User_Id],Bill_Code,Dist_Id,Is_Write_Limit) SELECT '" +
                loginId + "' AS User_Id,A.Bill_Code,A.Dist_Id,A.Is_Write_Limit  FROM  [User_Dist_Limit]  A WHERE A.User_Id='" +
                fromId + "' " + ";");

            strSql.Append("INSERT INTO [User_Entry_Limit] ([User_Id],Bill_code,Limit_Id,Is_Write_Limit)SELECT '" +
                loginId + "' AS User_Id,A.Bill_code,A.Limit_Id,A.Is_Write_Limit FROM  [User_Entry_Limit]  A WHERE A.User_Id='" +
                fromId + "' " + ";");

            strSql.Append("INSERT INTO [User_Owner_Limit] ([User_Id],Bill_Code,Owner_Id,Is_Write_Limit) SELECT '" +
                loginId + "' AS User_Id,A.Bill_Code,A.Owner_Id,A.Is_Write_Limit FROM  [User_Owner_Limit]  A WHERE A.User_Id='" +
                fromId + "' " + ";");

            strSql.Append("INSERT INTO [User_PayType_Limit] ([User_Id],Bill_Code,PayType_ID,Is_Write_Limit) SELECT  '" +
                loginId + "' AS User_Id,A.Bill_Code,A.PayType_ID,A.Is_Write_Limit FROM [User_PayType_Limit] A WHERE A.User_Id ='" +
                fromId + "' " + ";");

            strSql.Append("INSERT INTO [User_Ptype_Limit] ([User_Id],Bill_Code,Ptype_Id,Is_Write_Limit) SELECT '" +
                loginId + "' AS User_Id,A.Bill_Code,A.Ptype_Id,A.Is_Write_Limit FROM [User_Ptype_Limit] A WHERE A.User_Id ='" +
                fromId + "' " + ";");

            strSql.Append("INSERT INTO [User_Sale_Limit](User_Id,Dept_Id,Is_Write_Limit) SELECT '" + loginId +
                "' AS User_Id,A.Dept_Id,A.Is_Write_Limit FROM [User_Sale_Limit] A WHERE A.User_Id ='" + fromId + "' " + ";");

            // The returned int is whatever AccessHelper.ExecuteNonQuery reports for the whole
            // batch.
            return AccessHelper.ExecuteNonQuery(CommonFun.ReturnStr(DBName), (strSql.ToString()));
        }

        /// <summary>
        /// 复制售价权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateRALMEVELPriceRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder strSql = (new StringBuilder());
            // Uses the same delete-then-copy pattern as CopyRALMEVELBasicRights, limited to
            // User_Dept_Price. Equal ids likewise leave the user with no rows.
            strSql.Append("DELETE FROM [User_Dept_Price] WHERE [User_Id] = '" + SqlText(_LoginID) + "' " + ";");
            strSql.Append("INSERT INTO [User_Dept_Price] (User_Id, Dept_Id, Check_Price_Limit) SELECT '" + SqlText(_LoginID) +
                "' AS [User_Id], A.[Dept_Id], A.Check_Price_Limit FROM [User_Dept_Price] AS A  WHERE  A.User_Id= '" + SqlText(FromID) +
                "' " + ";");
            return AccessHelper.ExecuteNonQuery(CommonFun.ReturnStr(DBName), (strSql.ToString()));
        }

        /// <summary>
        /// 获取分组表数据
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="LimitId"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            // The total is counted from Web_Limit_Group_Set alone for this group, before the joins
            // in the page query, so it can differ from the number of rows those joins return.
            string sql = string.Concat(
                    string.Format("SELECT Count(1) FROM dbo.Web_Limit_Group_Set WITH(NOLOCK) WHERE Limit_Group_Id='{0}'",
                        SqlText(LimitId)));
            count = ConvertHelper.ChangeType<int>(AccessHelper.ExecuteScalar(CommonFun.ReturnStr(DBName), sql));

            // page is zero-based here: with pagesize 20, page 0 keeps ROWINDEX 1 to 20 and page 2
            // keeps 41 to 60. DistId_Type is an empty string when no Web_Dist_Technic_ row matches
            // Limit_Value, 单库 when the value is 0, and 跨库 for any other value.
            sql = string.Format(
                    @"select B.Tabel_Comments,A.Limit_Value,A.Limit_Id,A.Limit_Type,A.[Sort],
    CASE WHEN C.DistId_Type IS NULL THEN '' WHEN C.DistId_Type = 0 THEN '单库' ELSE '跨库' END AS DistId_Type,
    B.Tabel_Name,A.Limit_Group_Id
    FROM (
        SELECT ROW_NUMBER()OVER(ORDER BY Sort) AS ROWINDEX,
        Limit_Value,Limit_Id,Limit_Type,Sort,Limit_Group_Id
        FROM dbo.Web_Limit_Group_Set WITH(NOLOCK) WHERE Limit_Group_Id = '{0}'
    ) A INNER JOIN dbo.Web_Limit_Tabel B WITH(NOLOCK) ON A.Limit_Type = B.Tabel_Name
    LEFT JOIN dbo.Web_Dist_Technic_ C WITH(NOLOCK) ON A.Limit_Value = C.Dist_Id
    WHERE ROWINDEX BETWEEN {2} * {1} + 1 AND({2}+1)*{1} ORDER BY A.Sort", SqlText(LimitId), pagesize, page);
            return AccessHelper.ExecuteDataset(CommonFun.ReturnStr(DBName), sql).Tables[0];
        }

        /// <summary>
        /// Runs the caller's SQL text unchanged against the given database and returns only the
        /// first result table.
        /// </summary>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            return AccessHelper.ExecuteDataset(CommonFun.ReturnStr(DBName), sql).Tables[0];
        }

        /// <summary>
        /// sort is inserted unchanged after FROM Web_Limit_Tabel in both queries, so the count and
        /// the paged rows use the same clause.
        /// </summary>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            // Rows are numbered by Web_Limit_Tabel.Sort and paged zero-based, so page 1 with
            // pagesize 10 gives rows 11 to 20. Each row is left-joined to this group's setting
            // whose Limit_Value equals the table name. The page is then reordered by that
            // setting's sort; tables with no setting have a NULL sort and come first in SQL Server
            // ascending order.
            string sql = string.Format("SELECT Count(1) FROM Web_Limit_Tabel WITH(NOLOCK) {0}", sort);
            count = ConvertHelper.ChangeType<int>(AccessHelper.ExecuteScalar(CommonFun.ReturnStr(DBName), sql));

            //再查询数据
            string strSql1 = string.Format(@"
SELECT TT.*, B.Limit_Group_Id, B.Limit_Value, B.Sort, B.Limit_Type
FROM (
SELECT ROW_NUMBER()OVER(ORDER BY Sort) AS ROWINDEX, Tabel_Name,Tabel_Comments FROM Web_Limit_Tabel WITH(NOLOCK)
{0} 
) TT LEFT JOIN Web_Limit_Group_Set B On B.Limit_value = TT.Tabel_Name and B.Limit_Group_Id = '{3}' WHERE TT.ROWINDEX between {2} * {1} + 1 And({2} + 1) * {1} order by B.sort", sort, pagesize, page, SqlText(LimitId));
            return AccessHelper.ExecuteDataset(CommonFun.ReturnStr(DBName), strSql1).Tables[0];
        }

        /// <summary>
        /// Updates the value and sort of every row that matches both Limit_Id and Limit_Type,
        /// writing Sort as a quoted literal. Returns true when at least one row changed.
        /// </summary>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            string strSql = "UPDATE Web_Limit_Group_Set Set Limit_Value='{0}',Sort='{2}' WHERE Limit_Id='{1}' and Limit_Type='{3}'";
            strSql = string.Format(strSql, SqlText(LimitValue), SqlText(LimitId), SqlText(Sort), SqlText(LimitType));
            return AccessHelper.ExecuteNonQuery(CommonFun.ReturnStr(DBName), strSql) > 0;
        }

        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            // LimitType is a comma-separated list that becomes a quoted IN list after SqlText, so
            // "A,B" turns into 'A','B'. Only commas act as separators, and any spaces around them
            // stay inside the values.
            string tmp1 = SqlText(LimitType).Replace(",", "','");
            tmp1 = string.Format(" '{0}' ", tmp1);
            string strSql = "UPDATE Web_Limit_Group_Set Set Limit_Value='{0}' WHERE Limit_Id='{1}' and Limit_Type in ({2})";
            strSql = string.Format(strSql, SqlText(LimitValue), SqlText(LimitId), tmp1);
            // Returns true when at least one listed type was updated for this Limit_Id.
            return AccessHelper.ExecuteNonQuery(CommonFun.ReturnStr(DBName), strSql) > 0;
        }

        /// <summary>
        /// 获取基础小类表数据
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // Counts every item row, without the joins used by the page query below.
            string sql = @"SELECT count(1) FROM dbo.Web_Entry_Ptype_Basis WITH(NOLOCk)";
            count = ConvertHelper.ChangeType<int>(AccessHelper.ExecuteScalar(CommonFun.ReturnStr(DBName), sql));

            // page is one-based here: page 1 skips no rows, and page 3 with pagesize 20 skips 40
            // and returns rows 41 to 60 ordered by ptype_id descending. The INNER JOIN on
            // Web_Units drops items whose unit_id has no unit row. The LEFT JOIN keeps items with
            // no Web_Entry_Ptype_Exist row and leaves those columns null.
            sql = string.Format(@"SELECT A.ptype_code,A.ptype_name,A.Ptype_Id,A.Ptype_Class,
    A.expense_code,A.is_wash,A.back_days,A.ban,A.do_it,A.unit_id,A.ptype_spell,A.ptype_shortcode,
    D.unit_code,D.unit_name,E.PUsable_Month,E.PUsable_Year,A.Comment
    FROM dbo.Web_Entry_Ptype_Basis A WITH(NOLOCK)
    INNER JOIN dbo.Web_Units D WITH(NOLOCK) ON (A.unit_id = D.unit_id)
    LEFT JOIN dbo.Web_Entry_Ptype_Exist E WITH(NOLOCK) ON (A.ptype_id=E.ptype_id)
    ORDER BY A.ptype_id DESC
    OFFSET ({1} - 1) * {0} ROWS FETCH NEXT {0} ROWS ONLY", pagesize, page);
            return AccessHelper.ExecuteDataset(CommonFun.ReturnStr(DBName), sql).Tables[0];
        }

        /// <summary>
        /// Works like GetPtypeGroup but keeps only items whose ptype_code starts with PtypeCode,
        /// using LIKE with a trailing wildcard in both the count and the page query.
        /// </summary>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            string sql = string.Concat(
                    string.Format(@"
    SELECT count(1) FROM Web_Entry_Ptype_Basis WITH(NOLOCK)  where ptype_code like '{0}%' ",
                        SqlText(PtypeCode)));
            count = ConvertHelper.ChangeType<int>(AccessHelper.ExecuteScalar(CommonFun.ReturnStr(DBName), sql));

            // Placeholders run pagesize {0}, page {1}, code {2}, and paging is one-based as in
            // GetPtypeGroup.
            sql = string.Format(@"
    SELECT A.ptype_code, A.ptype_name,A.Ptype_Id,A.Ptype_Class,
A.expense_code,A.is_wash,A.back_washdays,A.ban,A.do_it,A.unit_id,A.ptype_spell,A.ptype_shortcode,
D.unit_code,D.unit_name,E.PUsable_Month,E.PUsable_Year,A.Comment
FROM dbo.Web_Entry_Ptype_Basis A WITH(NOLOCK)
INNER JOIN dbo.Web_Units D WITH(NOLOCK) ON (A.unit_id = D.unit_id)
LEFT JOIN dbo.Web_Entry_Ptype_Exist E WITH(NOLOCK) ON (A.ptype_id=E.ptype_id)
where ptype_code like '{2}%' ORDER BY A.ptype_id DESC
OFFSET ({1} - 1) * {0} ROWS FETCH NEXT {0} ROWS ONLY", pagesize, page, SqlText(PtypeCode));
            return AccessHelper.ExecuteDataset(CommonFun.ReturnStr(DBName), sql).Tables[0];
        }


        /// <summary>
        /// Returns true when some row already uses ptypeCode with a different name. A row with the
        /// same code and the same name does not count.
        /// </summary>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            string kucuncou = "SELECT count(1) FROM dbo.Web_Entry_Ptype_Basis WITH(NOLOCK)  where ptype_code='" + SqlText(ptypeCode) + "' AND ptype_name!='" + SqlText(ptypeName) + "' ";
            return ConvertHelper.ChangeType<int>(AccessHelper.ExecuteScalar(CommonFun.ReturnStr(DBName), kucuncou)) > 0;
        }
        /// <summary>
        /// The INSERT has no column list, so the values must follow the table's column order. 868
        /// is placed unquoted at {2}, {4} puts the current time as text in
        /// DateTime.Now.ToString()'s current-culture format, and {3} puts the comment in the last
        /// position.
        /// </summary>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            string kucuncou = @"INSERT INTO Web_Entry_Ptype_Basis VALUES('{0}','{1}',{2},'15434381',0,1,1,3,'zqyq',0,'zqyq','zqyq','{4}','{3}')";
            kucuncou = string.Format(kucuncou, SqlText(ptypeCode), SqlText(ptypeName), 868, SqlText(comment), DateTime.Now.ToString());
            return AccessHelper.ExecuteNonQuery(CommonFun.ReturnStr(DBName), kucuncou) > 0;
        }

        /// <summary>
        /// Works like InsertCheckPtypeCode but also excludes the row with this ptype_id, so the
        /// edited row's own code never counts as a clash.
        /// </summary>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            string kucuncou = "SELECT count(1) FROM dbo.Web_Entry_Ptype_Basis WITH(NOLOCK)  where ptype_code='" + SqlText(ptypeCode) + "' AND ptype_name!='" + SqlText(ptypeName) + "' AND ptype_id!='" + SqlText(ptypeId) + "' ";
            return ConvertHelper.ChangeType<int>(AccessHelper.ExecuteScalar(CommonFun.ReturnStr(DBName), kucuncou)) > 0;
        }
        /// <summary>
        /// Updates only the code, name and comment of the row with this ptype_id. Returns true only
        /// when AccessHelper reports at least one changed row.
        /// </summary>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            string sql = @"UPDATE [dbo].[Web_Entry_Ptype_Basis] SET [ptype_code]='{0}',[ptype_name]='{1}',[comment]='{2}' WHERE [ptype_id]='{3}'";
            sql = string.Format(sql, SqlText(ptypeCode), SqlText(ptypeName), SqlText(comment), SqlText(ptypeId));
            return AccessHelper.ExecuteNonQuery(CommonFun.ReturnStr(DBName), sql) > 0;
        }
    }
}
