/*
 * Builds SQL text from numbered resource strings joined with caller values and runs it against the
 * SQLite database named by DBName, opening a fresh connection through
 * SQLiteHelper.CreateConnection for each statement. The methods hold no shared state and need no
 * call order. They return either a row count from a query or the result of
 * SQLiteHelper.ExecuteNonQuery.
 */
using System.Data;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the number of rows the lookup for this ptypeid and classid pair yields, not a
        /// boolean, so callers compare it with zero.
        /// </summary>
        public override int ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(26770) + SqlText(ptypeid) + DataAccessHelpers.ResourceStrings.GetString(26887) + SqlText(classid) + DataAccessHelpers.ResourceStrings.GetString(75));
            return SQLiteHelper.ExecuteDataTable(SQLiteHelper.CreateConnection(DBName), strSql.ToString(), 0).Rows.Count;
        }
        /// <summary>
        /// Inserts one record from nub, ptypeid and classid, each passed through SqlText, and
        /// returns what ExecuteNonQuery reports.
        /// </summary>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(26928) + SqlText(nub) + DataAccessHelpers.ResourceStrings.GetString(13738) + SqlText(ptypeid) + DataAccessHelpers.ResourceStrings.GetString(13738) + SqlText(classid) + DataAccessHelpers.ResourceStrings.GetString(27096));
            return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CreateConnection(DBName), strSql.ToString());
        }
        /// <summary>
        /// Runs a first statement keyed on ptypeid and count, then counts the rows still matching
        /// ptypeid to choose at most one follow-up statement.
        /// </summary>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            // ptypeid goes through SqlText once here and the result is reused in all three
            // statements.
            ptypeid = SqlText(ptypeid);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(27109) + ptypeid + DataAccessHelpers.ResourceStrings.GetString(13565) + SqlText(count) + DataAccessHelpers.ResourceStrings.GetString(75));
            int Result = SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CreateConnection(DBName), strSql.ToString());
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append(DataAccessHelpers.ResourceStrings.GetString(27206) + ptypeid + DataAccessHelpers.ResourceStrings.GetString(75));
            int Cont = SQLiteHelper.ExecuteDataTable(SQLiteHelper.CreateConnection(DBName), strSql1.ToString(), 0).Rows.Count;
            StringBuilder strSql2 = new StringBuilder();
            // Cont selects the follow-up: with 0 rows the choice also depends on count matching
            // one of two resource values, with 1 row there is a single fixed statement, and with 2
            // or more rows nothing else runs.
            if (Cont == 0)
            {
                if (count == DataAccessHelpers.ResourceStrings.GetString(12982))
                {
                    strSql2.Append(DataAccessHelpers.ResourceStrings.GetString(27307) + ptypeid + DataAccessHelpers.ResourceStrings.GetString(27428) + ptypeid + DataAccessHelpers.ResourceStrings.GetString(27596));
                }
                else if (count == DataAccessHelpers.ResourceStrings.GetString(14008))
                {
                    strSql2.Append(DataAccessHelpers.ResourceStrings.GetString(27637) + ptypeid + DataAccessHelpers.ResourceStrings.GetString(27596));
                }
                else
                {
                    // If count matches neither value, the first statement's result is returned and
                    // no follow-up runs.
                    return Result;
                }
            }
            else if (Cont == 1)
            {
                strSql2.Append(DataAccessHelpers.ResourceStrings.GetString(27307) + ptypeid + DataAccessHelpers.ResourceStrings.GetString(16124));
            }
            else
            {
                return Result;
            }
            // When a follow-up runs, its result is returned in place of the first statement's
            // result.
            return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CreateConnection(DBName), strSql2.ToString());
        }
        /// <summary>
        /// Returns the named column of the first row as a string, or an empty string when the query
        /// yields no rows.
        /// </summary>
        public override string IsStockStandards(string DBName)
        {
            string sqlStr = DataAccessHelpers.ResourceStrings.GetString(27767);
            DataTable dolt = SQLiteHelper.ExecuteDataTable(SQLiteHelper.CreateConnection(DBName), sqlStr, 0);
            if (dolt.Rows.Count > 0)
            {
                return dolt.Rows[0][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString();
            }
            return "";
        }
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Doubling single quotes keeps the name inside a quoted SQL literal; null is passed
            // through unchanged.
            fullname = fullname == null ? fullname : fullname.Replace("'", "''");
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(27948) + btypeid + DataAccessHelpers.ResourceStrings.GetString(28025) + fullname + DataAccessHelpers.ResourceStrings.GetString(28050) + fullname + DataAccessHelpers.ResourceStrings.GetString(28077) + btypeid + DataAccessHelpers.ResourceStrings.GetString(28104));
            return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.CreateConnection(DBName), strSql.ToString());
        }
    }
}
