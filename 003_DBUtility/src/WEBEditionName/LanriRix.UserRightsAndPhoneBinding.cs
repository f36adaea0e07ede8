/*
 * Runs SQL against the local SQL Server database named by DBName. Every query text comes from
 * StringTable, with caller values put in through EscapeSqlText, string.Format or plain
 * concatenation. PLImportEmploee builds a filter from a delimited type-id string, reads the
 * matching rows and sends one batch of per-row statements in a single ExecuteNonQuery call. The
 * paged methods first fetch a total with GetScalar into the ref count, then return the page rows.
 * The phone-binding methods report success as more than zero affected rows.
 */
using DBUtility;
using Support;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix: BaseWEBEditionName
    {

        /// <summary>
        /// Returns the number of rows the filter query read, or 0 when it reads none, and appends
        /// the name of each row that passes the per-row lookup to the caller's fullName.
        /// </summary>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            string whereStr = string.Empty;
            string sql;
            DataTable dtStaff;
            int result;
            if (!string.IsNullOrEmpty(etypeid))
            {
                // Each piece split from etypeid is cut at the first occurrence of a second
                // character, so every piece must contain that character. If it is missing, IndexOf
                // returns -1 and Substring throws ArgumentOutOfRangeException.
                string[] strs = etypeid.Split(new char[] { (char)IntConstants.GetIndex(83876) });
                for (int i = 0; i < strs.Length; i++)
                {
                    string str = strs[i].Substring(0, strs[i].IndexOf((char)IntConstants.GetIndex(83888)));
                    // A piece equal to this special value gets its own template with a constant.
                    // Other pieces use one template for the first piece and another for later
                    // pieces, so the first clause can be joined differently from the rest.
                    if (str == StringTable.GetString(28256))
                    {
                        whereStr += string.Format(StringTable.GetString(28267), IntConstants.GetIndex(83892));
                    }
                    else if (i == 0)
                    {
                        whereStr += string.Format(StringTable.GetString(893153), str);
                    }
                    else
                    {
                        whereStr += string.Format(StringTable.GetString(893238), str);
                    }
                }
            }
            // When etypeid is null or empty, whereStr stays empty and the template is formatted
            // with no filter.
            sql = string.Format(StringTable.GetString(893329), whereStr);
            dtStaff = SqlHelper.GetDataTable(SqlHelper.LocalSqlServer(DBName), CommandType.Text, sql);
            result = 0;
            if (dtStaff.Rows.Count > 0)
            {
                sql = string.Empty;
                string tiles = string.Empty;
                for (int i = 0; i < dtStaff.Rows.Count; i++)
                {
                    // For each row, a lookup query is built from the row's value. If it finds
                    // rows, the name is added to fullName with a separator and tiles gets a
                    // suffix. Otherwise tiles is the bare value.
                    string str = string.Concat(StringTable.GetString(28980), dtStaff.Rows[i][StringTable.GetString(29095)].ToString(), StringTable.GetString(75));
                    if (SqlHelper.GetDataTable(SqlHelper.LocalSqlServer(DBName), CommandType.Text, str).Rows.Count > 0)
                    {
                        fullName = fullName + dtStaff.Rows[i][StringTable.GetString(893771)].ToString() + StringTable.GetString(64);
                        tiles = dtStaff.Rows[i][StringTable.GetString(29095)].ToString() + StringTable.GetString(29129);
                    }
                    else
                    {
                        tiles = dtStaff.Rows[i][StringTable.GetString(29095)].ToString();
                    }
                    // Two statements are appended to sql for each row, so the single
                    // ExecuteNonQuery below runs the whole batch. The second statement carries the
                    // current time.
                    string[] strs = new string[] { sql, StringTable.GetString(29134), EscapeSqlText(tiles), StringTable.GetString(13738), EscapeSqlText(dtStaff.Rows[i][StringTable.GetString(893771)].ToString()), StringTable.GetString(29360), EscapeSqlText(dtStaff.Rows[i][StringTable.GetString(893790)].ToString()), StringTable.GetString(29390), EscapeSqlText(tiles), StringTable.GetString(29602) };

                    sql = string.Concat(strs);

                    string[] strs2 = new string[] { sql, StringTable.GetString(655921), EscapeSqlText(tiles), StringTable.GetString(13738), DateTime.Now.ToString(StringTable.GetString(21734)), StringTable.GetString(29924) };
                    sql = string.Concat(strs2);
                }
                if (!string.IsNullOrEmpty(fullName))
                {
                    // Removes the last character, which is the separator appended after the last
                    // name. If no row matched but the caller passed a non-empty fullName, the
                    // caller's own last character is removed instead.
                    fullName = fullName.Substring(0, fullName.Length - 1);
                }
                SqlHelper.ExecuteNonQuery(SqlHelper.LocalSqlServer(DBName), CommandType.Text, sql);
                // The result is the row count read, not the count of rows the batch affected.
                result = dtStaff.Rows.Count;
            }
            return result;
        }

        public override string IsUserPower(string DBName)
        {

            string strSQLCmd = StringTable.GetString(13099);
            // Convert.ToString turns a null or DBNull scalar into an empty string.
            return Convert.ToString(SqlHelper.GetScalar(SqlHelper.LocalSqlServer(DBName), CommandType.Text, strSQLCmd));
        }

        public override DataTable IsUserLimit(string loginid, string DBName)
        {

            string strSQLCmd = string.Concat(StringTable.GetString(29933), EscapeSqlText(loginid), StringTable.GetString(13405));
            return SqlHelper.GetDataTable(SqlHelper.LocalSqlServer(DBName), CommandType.Text, strSQLCmd);
        }

        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            string countSql = StringTable.GetString(893807);
            // The total comes from a separate query from the page, so the two can disagree if the
            // data changes between the calls. A null scalar converts to 0.
            count = Convert.ToInt32(SqlHelper.GetScalar(SqlHelper.LocalSqlServer(DBName), CommandType.Text, countSql));
            // The format arguments are pagesize, then page, then a further StringTable text.
            string strSQLCmd = string.Format(StringTable.GetString(894203), pagesize, page, StringTable.GetString(854694));
            return SqlHelper.GetDataTable(SqlHelper.LocalSqlServer(DBName), CommandType.Text, strSQLCmd);
        }

        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                // A non-empty VirualName adds an escaped filter fragment. Otherwise a fixed
                // fragment is used.
                str = string.Concat(StringTable.GetString(31572), EscapeSqlText(VirualName), StringTable.GetString(3626));
            }
            else
            {
                str = StringTable.GetString(31601);
            }
            // typeid is escaped and inserted at two places in the query.
            string strSQLCmd = string.Concat(new string[]
				{
StringTable.GetString(31676),
EscapeSqlText(typeid),
StringTable.GetString(31830),
EscapeSqlText(typeid),
StringTable.GetString(32050),
str,
StringTable.GetString(32198)
				});
            return SqlHelper.GetDataTable(SqlHelper.LocalSqlServer(DBName), CommandType.Text, strSQLCmd);
        }

        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            string str = string.Concat(new string[]
				{
StringTable.GetString(32235),
EscapeSqlText(guid),
StringTable.GetString(32431),
EscapeSqlText(loginid),
StringTable.GetString(75)
				});
            // Returns true only when at least one row is affected, so a loginid with no match
            // gives false.
            return SqlHelper.ExecuteNonQuery(SqlHelper.LocalSqlServer(DBName), CommandType.Text, str) > 0;
        }

        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            string str = string.Concat(StringTable.GetString(32468), EscapeSqlText(loginid), StringTable.GetString(75));
            return SqlHelper.ExecuteNonQuery(SqlHelper.LocalSqlServer(DBName), CommandType.Text, str) > 0;
        }

        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            string strSQLCmd = string.Format(StringTable.GetString(657883), pagesize, page);
            // The argument array holds only nulls, so any placeholders in this template format as
            // empty text.
            string sql = string.Format(StringTable.GetString(33401), new object[IntConstants.GetIndex(84104)]);
            count = Convert.ToInt32(SqlHelper.GetScalar(SqlHelper.LocalSqlServer(DBName), CommandType.Text, sql));
            return SqlHelper.GetDataTable(SqlHelper.LocalSqlServer(DBName), CommandType.Text, strSQLCmd);
        }

        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is added as given, with no escaping, to both the count query and the page
            // query. The caller must pass it as a ready SQL fragment, and an empty string applies
            // no filter.
            string sql = string.Concat(StringTable.GetString(33516), strWhere);
            count = Convert.ToInt32(SqlHelper.GetScalar(SqlHelper.LocalSqlServer(DBName), CommandType.Text, sql));
            StringBuilder strSQLCmd = new StringBuilder();
            strSQLCmd.Append(string.Format(StringTable.GetString(895789), new object[]
					{
strWhere,
pagesize,
page
					}));
            return SqlHelper.GetDataTable(SqlHelper.LocalSqlServer(DBName), CommandType.Text, strSQLCmd.ToString());
        }

        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            string strSQLCmd = string.Format(StringTable.GetString(34561), EscapeSqlText(limitCode), EscapeSqlText(limitName));
            // Returns true when the count is above zero. A null scalar converts to 0 and gives
            // false.
            return Convert.ToInt32(SqlHelper.GetScalar(SqlHelper.LocalSqlServer(DBName), CommandType.Text, strSQLCmd)) > 0;
        }
    }
}
