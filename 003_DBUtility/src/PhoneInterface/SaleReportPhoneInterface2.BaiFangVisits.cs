/*
 * Builds query text for the BaiFang report methods of SaleReportPhoneInterface2 and returns each
 * result as a DataTable. The report query assembles SQL from StringTable fragments, passes the
 * type id and date range through SqlText, and runs it with DbHelperSQL. GetBaiFangCusinfo instead
 * runs a series of statements through SqliteUtilitycs on the same DbName, reading its result
 * between a setup batch and a final clear statement. The three Json methods compose an
 * event-name-and-parameters string, hand it to SqliteUtilitycs.Query and return the first table.
 * No method reads shared fields; each depends only on its arguments and the string table.
 */
using DBUtility;
using Support;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            StringBuilder sb = new StringBuilder();
            DataTable DT = new DataTable();
            sb.Append(StringTable.GetString(2832883));
            sb.Append(StringTable.GetString(2833145));
            sb.Append(StringTable.GetString(2833333));
            sb.Append(StringTable.GetString(2833517));
            sb.Append(StringTable.GetString(2833554));
            sb.Append(StringTable.GetString(2833651));
            sb.Append(StringTable.GetString(2833807));
            sb.Append(StringTable.GetString(1468318));
            sb.Append(StringTable.GetString(2833876));
            sb.Append(StringTable.GetString(2834028));
            // Btypeid, BeginDate and EndDate are appended here and again further down with a
            // different closing fragment, so both parts of the statement use the same type id and
            // date range; editing only one of them makes the two parts disagree.
            sb.Append(StringTable.GetString(2834196) + SqlText(Btypeid) + StringTable.GetString(1468754) + SqlText(BeginDate) + StringTable.GetString(1324267) + SqlText(EndDate) + StringTable.GetString(3626));
            sb.Append(StringTable.GetString(2834241));
            sb.Append(StringTable.GetString(2834453));
            sb.Append(StringTable.GetString(1250746));
            sb.Append(StringTable.GetString(2834532));
            sb.Append(StringTable.GetString(2834760));
            sb.Append(StringTable.GetString(2834894));
            sb.Append(StringTable.GetString(1468002));
            sb.Append(StringTable.GetString(2834933));
            sb.Append(StringTable.GetString(2835065));
            sb.Append(StringTable.GetString(2835132));
            sb.Append(StringTable.GetString(2835153));
            sb.Append(StringTable.GetString(2835262));
            sb.Append(StringTable.GetString(2834196) + SqlText(Btypeid) + StringTable.GetString(1468754) + SqlText(BeginDate) + StringTable.GetString(1324267) + SqlText(EndDate) + StringTable.GetString(75));
            sb.Append(StringTable.GetString(2835359));
            sb.Append(StringTable.GetString(2835531));

            // DT is handed to DbHelperSQL.Query, and the table that call returns is what the
            // caller receives.
            return DbHelperSQL.Query(DbName, sb.ToString(), DT);
        }


        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            StringBuilder sb = new StringBuilder();
            DataTable psData = new DataTable();
            StringBuilder sbsql = new StringBuilder();
            string sqlCheck = StringTable.GetString(1470330);
            // Convert.ToString turns a null scalar into an empty string, which fails this
            // comparison, so the extra statement runs first only when the check returns exactly
            // the table string.
            if (Convert.ToString(DbHelperSQL.GetSingle(DbName, sqlCheck, IntConstants.GetIndex(261304))) == StringTable.GetString(12982))
            {
                sbsql = new System.Text.StringBuilder();
                sbsql.Append(StringTable.GetString(1470425));
                int _result = SqliteUtilitycs.ExecSqlTran(DbName, sbsql.ToString());
            }

            sb.Append(StringTable.GetString(2835636));
            sb.Append(StringTable.GetString(2835918));
            sb.Append(StringTable.GetString(1470980));
            sb.Append(StringTable.GetString(2836140));
            sb.Append(StringTable.GetString(1471552));
            sb.Append(StringTable.GetString(2836350));
            sb.Append(StringTable.GetString(2836516));
            sb.Append(StringTable.GetString(2836678));
            sb.Append(StringTable.GetString(2836886));
            sb.Append(StringTable.GetString(2760026));
            sb.Append(StringTable.GetString(2837046));
            sb.Append(StringTable.GetString(2837184));
            // This batch must run before the read below, and the read before sqlClear, so psData
            // is filled while the batch's effect is still in place.
            SqliteUtilitycs.ExecSqlTran(DbName, sb.ToString());

            // Only the first table of the returned DataSet is kept, and Btypeid is the one caller
            // value in this query, escaped with SqlText.
            psData = SqliteUtilitycs.Query(DbName, StringTable.GetString(1472711) + SqlText(Btypeid) + StringTable.GetString(3626)).Tables[0];

            string sqlClear = StringTable.GetString(1472782);
            // psData is already an in-memory copy when the clear statement runs, so clearing does
            // not change the table returned.
            SqliteUtilitycs.ExecSqlTran(DbName, sqlClear);

            return psData;
        }

        public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {
            DataTable DT = new DataTable();
            // Keys are written without quotes. For ename "x", bdate "1" and edate "5" the text is
            // {eventName:"x",param:{beginindex:"1",endindex:"5"}}.
            String SQLJson = "{eventName:\"" + ename + "\",param:{beginindex:\"" + bdate + "\",endindex:\"" + edate + "\"}}";
            return SqliteUtilitycs.Query(DbName, SQLJson).Tables[0];
        }


        public override DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate)
        {
            DataTable DT = new DataTable();
            // The shape matches JsonGetGuihua, but the keys are beginDate and endDate, and
            // maxRecord is fixed at "100", which callers cannot change.
            String SQLJson = "{eventName:\"" + ename + "\",param:{beginDate:\"" + bdate + "\",endDate:\"" + edate + "\",maxRecord:\"100\"}}";
            return SqliteUtilitycs.Query(DbName, SQLJson).Tables[0];
        }

        public override DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate)
        {
            DataTable DT = new DataTable();
            // Five groups of fragments each carry all three arguments. In the second and fifth
            // groups edate comes before bdate, so the fragment order, not the parameter order,
            // decides where each value lands.
            String SQLJson = StringTable.GetString(2839361) + bdate + StringTable.GetString(1479013) + edate + StringTable.GetString(1479050) + ename
                + StringTable.GetString(1479089) + edate + StringTable.GetString(1474661) + bdate + StringTable.GetString(1479231) + ename
                + StringTable.GetString(1479308) + bdate + StringTable.GetString(1479013) + edate + StringTable.GetString(1479050) + ename
                + StringTable.GetString(2630355) + bdate + StringTable.GetString(1479013) + edate + StringTable.GetString(1479050) + ename
                + StringTable.GetString(2840909) + edate + StringTable.GetString(1480218) + bdate + StringTable.GetString(1480279) + ename
                + StringTable.GetString(1480324);
            return SqliteUtilitycs.Query(DbName, SQLJson).Tables[0];
        }
    }
}
