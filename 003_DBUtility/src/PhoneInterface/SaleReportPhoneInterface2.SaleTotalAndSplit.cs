/*
 * Builds two report queries for the phone interface and runs each against the database helper
 * returned for DbName, handing back the filled DataTable. GetSaleTotalReport assembles one SQL
 * text from string-table fragments, splicing the same date range into several of them. GetSplit
 * looks up its SQL text from the string table and passes operator, bill number and bill index type
 * as SQL parameters. Neither method keeps state between calls.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// 合计报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="stypeid"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // The dates are concatenated into the query text rather than bound as parameters, so
            // both pass through SqlText once here and the results are reused in every date window
            // below.
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);

            // The fragments form a single statement and must stay in this order; Append adds no
            // separators, so any spacing between pieces has to come from the fragments themselves.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(1429305));
            strSql.Append(StringTable.GetString(1429487));
            strSql.Append(StringTable.GetString(1429631));
            strSql.Append(StringTable.GetString(1429801));
            strSql.Append(StringTable.GetString(1429943));
            strSql.Append(StringTable.GetString(1430115));
            strSql.Append(StringTable.GetString(1430305));
            strSql.Append(StringTable.GetString(2656524));
            strSql.Append(StringTable.GetString(2656814));
            strSql.Append(StringTable.GetString(2657050));
            // Each date window is built as prefix, BeginDate, a shared middle fragment, EndDate,
            // then a closing fragment; the closing fragment varies between two entries, so the
            // windows are not all closed alike.
            strSql.Append(string.Concat(StringTable.GetString(2657123), BeginDate, StringTable.GetString(1184430), EndDate, StringTable.GetString(151464)));
            strSql.Append(StringTable.GetString(2657265));
            strSql.Append(StringTable.GetString(1431507));
            strSql.Append(string.Concat(StringTable.GetString(2657348), BeginDate, StringTable.GetString(1184430), EndDate, StringTable.GetString(151464)));
            strSql.Append(StringTable.GetString(1431844));
            strSql.Append(string.Concat(StringTable.GetString(2657586), BeginDate, StringTable.GetString(1184430), EndDate, StringTable.GetString(4546)));
            strSql.Append(StringTable.GetString(1431844));
            strSql.Append(string.Concat(StringTable.GetString(2657820), BeginDate, StringTable.GetString(1184430), EndDate, StringTable.GetString(151464)));
            strSql.Append(StringTable.GetString(1431844));
            strSql.Append(string.Concat(StringTable.GetString(2658058), BeginDate, StringTable.GetString(1184430), EndDate, StringTable.GetString(151464)));
            strSql.Append(StringTable.GetString(1431844));
            strSql.Append(string.Concat(StringTable.GetString(2658290), BeginDate, StringTable.GetString(1184430), EndDate, StringTable.GetString(4546)));
            strSql.Append(StringTable.GetString(1432809));
            strSql.Append(StringTable.GetString(1432840));
            strSql.Append(string.Concat(StringTable.GetString(2658524), BeginDate, StringTable.GetString(1184430), EndDate, StringTable.GetString(4546)));
            strSql.Append(StringTable.GetString(1433153));
            strSql.Append(string.Concat(StringTable.GetString(2658760), BeginDate, StringTable.GetString(1184430), EndDate, StringTable.GetString(4546)));
            strSql.Append(StringTable.GetString(1433153));
            strSql.Append(string.Concat(StringTable.GetString(2658998), BeginDate, StringTable.GetString(1184430), EndDate, StringTable.GetString(4546)));
            strSql.Append(StringTable.GetString(1433650));
            // Runs the finished text on the database for DbName, filling dt and returning what
            // QueryDataTable returns.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        public override System.Data.DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType,string jj)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // The array length must equal the three parameters filled below, and each name must
            // match a placeholder in the looked-up SQL text.
            SqlParameter[] spram = new SqlParameter[3];
            spram[0] = new SqlParameter("@OperatorId", OperatorId);
            spram[1] = new SqlParameter("@BillNumberId", BillNumberId);
            spram[2] = new SqlParameter("@BillIndexType", BillIndexType);

            // Only the SQL text comes from the string table; the caller's values travel as
            // parameters, and dt is passed in to receive the rows.
            return SingletonHolder130.GetDataTable(DbHelperSQL.getDataBase(DbName), StringTable.GetString(1425217), spram, dt);
        }
    }
}
