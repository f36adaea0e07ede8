/*
 * Runs the trade and customer-card queries of this class against the SQLite target that
 * getMemorySql returns for DBName. Every statement text is fetched by number from GetSQLString and
 * filled in with string.Format. The list methods share one pattern: each non-empty filter is
 * passed through EscapeSql, formatted into a clause and appended to a condition string. That
 * string is placed into a paged query and also appended to a count query, whose first cell is
 * written back through the ref count. AddTrade picks one of two write statements from a lookup,
 * and GetCustomerCardStat runs setup statements in a fixed order before its two reads.
 */
using System;
using System.Text;
using System.Data;
using DBUtility;
using System.Text.RegularExpressions;
using System.Web;
using Model;
namespace DBUtility.WEBEditionName
{
	/// <summary>
	/// 101
	/// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 新增
        /// </summary>
        public override bool AddTrade(string tradeName, string DBName)
        {
            // Looks the name up first; the result of this lookup decides which of two write
            // statements runs below.
            string sql = string.Format(DBSet.getSQLString.GetSQLString(200697), tradeName);
            DataTable dataTable = SQLiteHelper.GetDataTable(DBSet.getMemorySqlHelp.getMemorySql(DBName), sql, null);
            // A null table or one with no rows falls through to the statement at the end; a table
            // with rows never reaches it.
            if (dataTable != null)
            {
                if (dataTable.Rows.Count > 0)
                {
                    // Only the first row is read; int.Parse throws if this column is not integer
                    // text, and a value of zero or less returns false without writing.
                    if (int.Parse(dataTable.Rows[0][DBSet.getColumnName.GetColumnName(200863)].ToString()) > 0)
                    {
                        // Formats the statement with two columns of the found row around the name,
                        // e.g. values A and B give {0}=A, {1}=tradeName, {2}=B.
                        sql = string.Format(DBSet.getSQLString.GetSQLString(200878), dataTable.Rows[0][DBSet.getColumnName.GetColumnName(200664)].ToString(), tradeName, dataTable.Rows[0][DBSet.getColumnName.GetColumnName(200995)].ToString());
                        // Success means at least one row was affected; zero affected rows returns
                        // false.
                        if (SQLiteHelper.ExecuteSql(DBSet.getMemorySqlHelp.getMemorySql(DBName), sql) > 0)
                        {
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
            }
            // Reached only when the lookup returned null or no rows.
            sql = string.Format(DBSet.getSQLString.GetSQLString(201002), tradeName);

            if (SQLiteHelper.ExecuteSql(DBSet.getMemorySqlHelp.getMemorySql(DBName), sql) > 0)
            {
                return true;
            }
            return false;
        }
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // Filters are appended in the fixed order loginId, cusname, nub; a null or empty
            // argument adds nothing, so with no filters both templates receive an empty condition.
            string contion = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                contion += string.Format(DBSet.getSQLString.GetSQLString(201105), EscapeSql(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                contion += string.Format(DBSet.getSQLString.GetSQLString(201148), EscapeSql(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                contion += string.Format(DBSet.getSQLString.GetSQLString(201201), EscapeSql(nub));
            }
            // Format slots are {0}=pageSize, {1}=page, {2}=conditions; how page maps to a row
            // offset is set by the template.
            string sql = string.Format(DBSet.getSQLString.GetSQLString(992951), pageSize, page, contion);

            // The count query takes the conditions by plain concatenation, so they must read as
            // trailing text of that template.
            string countSql = DBSet.getSQLString.GetSQLString(202696) + contion;
            DataTable dataTable = SQLiteHelper.GetDataTable(DBSet.getMemorySqlHelp.getMemorySql(DBName), sql, null);

            // The count comes from row 0, column 0; an empty result throws on Rows[0], and
            // non-integer text throws in int.Parse.
            count = int.Parse(SQLiteHelper.GetDataTable(DBSet.getMemorySqlHelp.getMemorySql(DBName), countSql, null).Rows[0][0].ToString());
            return dataTable;
        }
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            string contion = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                contion += string.Format(DBSet.getSQLString.GetSQLString(201105), EscapeSql(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                // A name that matches the fetched pattern or contains the fetched substring
                // returns an empty table with no columns, without running any query.
                if (Regex.Match(cusname, DBSet.getSQLString.GetSQLString(203805)).Success || cusname.Contains(DBSet.getSQLString.GetSQLString(204111)))
                {
                    return new DataTable();
                }
                // Uses a different name clause from GetData, the same one GetContent uses.
                contion += string.Format(DBSet.getSQLString.GetSQLString(204184), EscapeSql(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                contion += string.Format(DBSet.getSQLString.GetSQLString(201201), EscapeSql(nub));
            }
            // No paging here: the whole filtered result is returned in one table.
            string sql = string.Format(DBSet.getSQLString.GetSQLString(994551), contion);


            return SQLiteHelper.GetDataTable(DBSet.getMemorySqlHelp.getMemorySql(DBName), sql, null);
        }
        /// <summary>
        /// 获取往来单位列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCusName(string DBName)
        {
            string sql = DBSet.getSQLString.GetSQLString(205297);
            DataTable source = SQLiteHelper.GetDataTable(DBSet.getMemorySqlHelp.getMemorySql(DBName), sql, null);
            return source;
        }
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string contion = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                contion += string.Format(DBSet.getSQLString.GetSQLString(201105), EscapeSql(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                contion += string.Format(DBSet.getSQLString.GetSQLString(204184), EscapeSql(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                // The number clause here differs from the one in GetData and GetExcelData.
                contion += string.Format(DBSet.getSQLString.GetSQLString(205517), EscapeSql(nub));
            }
            // Unlike GetData, the count runs before the page query, so a failing count throws
            // before any page is fetched.
            string countSql = DBSet.getSQLString.GetSQLString(205562) + contion;
            DataTable dt = SQLiteHelper.GetDataTable(DBSet.getMemorySqlHelp.getMemorySql(DBName), countSql, null);
            count = int.Parse(dt.Rows[0][0].ToString());
            string sql = string.Format(DBSet.getSQLString.GetSQLString(205886), pageSize, page, contion);
            return SQLiteHelper.GetDataTable(DBSet.getMemorySqlHelp.getMemorySql(DBName), sql, null);
        }
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            string contion = "";
            // Conditions are appended in the order btypeid, loginid, begindate, enddate, skipping
            // null or empty arguments.
            if (!string.IsNullOrEmpty(btypeid))
            {
                // Each clause takes the escaped value as {0} and the same fetched fragment as {1}.
                contion += string.Format(DBSet.getSQLString.GetSQLString(207080), EscapeSql(btypeid), DBSet.getSQLString.GetSQLString(3626));
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                contion += string.Format(DBSet.getSQLString.GetSQLString(207119), EscapeSql(loginid), DBSet.getSQLString.GetSQLString(3626));
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                contion += string.Format(DBSet.getSQLString.GetSQLString(207158), EscapeSql(begindate), DBSet.getSQLString.GetSQLString(3626));
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                contion += string.Format(DBSet.getSQLString.GetSQLString(207221), EscapeSql(enddate), DBSet.getSQLString.GetSQLString(3626));
            }
            string sql = string.Format(DBSet.getSQLString.GetSQLString(995525), pageSize, page, contion);
            string countSql = DBSet.getSQLString.GetSQLString(996705) + contion;
            DataTable dataTable = SQLiteHelper.GetDataTable(DBSet.getMemorySqlHelp.getMemorySql(DBName), sql, null);

            count = int.Parse(SQLiteHelper.GetDataTable(DBSet.getMemorySqlHelp.getMemorySql(DBName), countSql, null).Rows[0][0].ToString());
            return dataTable;
        }
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string sql = DBSet.getSQLString.GetSQLString(208728);
            // The scalar result is compared as a string, with a null result becoming an empty
            // string through Convert.ToString; only an exact match runs the extra statement.
            if (Convert.ToString(SQLiteHelper.ExecuteScalar(DBSet.getMemorySqlHelp.getMemorySql(DBName), sql, null)) == DBSet.getSQLString.GetSQLString(12982))
            {
                strSql = new StringBuilder();
                strSql.Append(DBSet.getSQLString.GetSQLString(208847));
                SQLiteHelper.ExecuteSql(DBSet.getMemorySqlHelp.getMemorySql(DBName), strSql.ToString());
            }

            strSql = new StringBuilder();
            // Five fetched parts are joined without separators into one statement, so each part
            // must carry its own spacing.
            strSql.Append(DBSet.getSQLString.GetSQLString(208902));
            strSql.Append(DBSet.getSQLString.GetSQLString(178732));
            strSql.Append(DBSet.getSQLString.GetSQLString(208963));
            strSql.Append(DBSet.getSQLString.GetSQLString(209020));
            strSql.Append(DBSet.getSQLString.GetSQLString(209081));
            SQLiteHelper.ExecuteSql(DBSet.getMemorySqlHelp.getMemorySql(DBName), strSql.ToString());

            // contion is appended exactly as passed, with no EscapeSql here, so the caller must
            // hand in a complete clause.
            string strSql1 = DBSet.getSQLString.GetSQLString(209116) + contion;
            SQLiteHelper.ExecuteSql(DBSet.getMemorySqlHelp.getMemorySql(DBName), strSql1);
            string strSql2 = DBSet.getSQLString.GetSQLString(209546);
            // dtTitle is replaced through the ref parameter, after the statements above have run.
            dtTitle = SQLiteHelper.GetDataTable(DBSet.getMemorySqlHelp.getMemorySql(DBName), strSql2, null);

            strSql = new StringBuilder();
            // The returned table comes from six joined parts and is read last, after every earlier
            // statement of this method has run on this DBName.
            strSql.Append(DBSet.getSQLString.GetSQLString(209603));
            strSql.Append(DBSet.getSQLString.GetSQLString(997153));
            strSql.Append(DBSet.getSQLString.GetSQLString(209836));
            strSql.Append(DBSet.getSQLString.GetSQLString(210040));
            strSql.Append(DBSet.getSQLString.GetSQLString(997319));
            strSql.Append(DBSet.getSQLString.GetSQLString(210615));
            return SQLiteHelper.GetDataTable(DBSet.getMemorySqlHelp.getMemorySql(DBName), strSql.ToString(), null);
        }
    }
}
