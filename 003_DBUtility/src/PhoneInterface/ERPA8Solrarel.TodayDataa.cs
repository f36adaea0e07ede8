/*
 * Builds one SQL text from numbered string-table fragments, splices in the type id and the start
 * and end times after each has gone through EscapeSqlLiteral, runs that text against the database
 * chosen from DbName, and returns the first result table. Each value is escaped once up front and
 * then reused in several fragments.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        public override DataTable TodayDataa(string DbName, string stypeid, String StartTime, String EndTime)
        {
            // A null argument stays null here, and string concatenation then inserts nothing in
            // its place.
            string typeValue = EscapeSqlLiteral(stypeid);
            string startValue = EscapeSqlLiteral(StartTime);
            string endValue = EscapeSqlLiteral(EndTime);

            // Order of the Append calls is the order of the final text. Fragment 1232531 always
            // sits between the start and end time values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(1232013));
            strSql.Append(StringTable.GetString(1232058) + typeValue + StringTable.GetString(1232438));
            strSql.Append(StringTable.GetString(1232459));
            strSql.Append(StringTable.GetString(1232496) + startValue + StringTable.GetString(1232531) + endValue + StringTable.GetString(1232566));
            strSql.Append(StringTable.GetString(1232577) + typeValue + StringTable.GetString(1232975));
            strSql.Append(StringTable.GetString(1232992) + startValue + StringTable.GetString(1232531) + endValue + StringTable.GetString(1233057));
            strSql.Append(StringTable.GetString(1233066) + typeValue + StringTable.GetString(1233476));
            strSql.Append(StringTable.GetString(1233491) + startValue + StringTable.GetString(1232531) + endValue + StringTable.GetString(1233556));
            strSql.Append(StringTable.GetString(1233567));
            strSql.Append(StringTable.GetString(1233837) + typeValue + StringTable.GetString(1233934));
            strSql.Append(StringTable.GetString(1232496) + startValue + StringTable.GetString(1232531) + endValue + StringTable.GetString(1233989));
            strSql.Append(StringTable.GetString(1234000));
            strSql.Append(StringTable.GetString(1234007));
            strSql.Append(StringTable.GetString(1234355) + typeValue + StringTable.GetString(1234456) + startValue + StringTable.GetString(1232531) + endValue + StringTable.GetString(1234493));
            strSql.Append(StringTable.GetString(1234504));
            strSql.Append(StringTable.GetString(1234842) + typeValue + StringTable.GetString(1234456) + startValue + StringTable.GetString(1232531) + endValue + StringTable.GetString(1234941));
            strSql.Append(StringTable.GetString(1234954));
            strSql.Append(StringTable.GetString(1235180) + typeValue + StringTable.GetString(1234456) + startValue + StringTable.GetString(1232531) + endValue + StringTable.GetString(1235324));

            // DbName is mapped through ExchangeDBName before the query runs. Only Tables[0] is
            // returned, so any later result sets are not passed back.
            return DBHelperSQLP.Query(DBHelperSQLP.ExchangeDBName(DbName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Doubles every single quote so it stays inside a SQL string literal instead of ending it,
        /// e.g. it's becomes it''s. Null comes back unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
