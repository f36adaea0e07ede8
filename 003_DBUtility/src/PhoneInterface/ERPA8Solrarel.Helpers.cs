using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of ERPA8Solrarel call on the class by these names.
    public partial class ERPA8Solrarel
    {
        // Bill-type codes, column names and limits; their values are not part of this source.
        protected static string DBCangku_Ck_1 { get { throw ERPA8Constants.Hidden("DBCangku_Ck_1"); } }
        /// <summary>
        /// Each getter here throws instead of returning, so any code path that reads one of these
        /// members stops at that read with the exception from ERPA8Constants.Hidden.
        /// </summary>
        protected static string DBCangku_Ck_2 { get { throw ERPA8Constants.Hidden("DBCangku_Ck_2"); } }
        protected static string JhebCangku_Ck_1 { get { throw ERPA8Constants.Hidden("JhebCangku_Ck_1"); } }
        protected static string JhebCangku_Ck_2 { get { throw ERPA8Constants.Hidden("JhebCangku_Ck_2"); } }
        protected static string BfCangku_Ck_zjk { get { throw ERPA8Constants.Hidden("BfCangku_Ck_zjk"); } }
        protected static string BfCangku_Ck_cwz { get { throw ERPA8Constants.Hidden("BfCangku_Ck_cwz"); } }
        protected static string RkdVenReturnOrder_ { get { throw ERPA8Constants.Hidden("RkdVenReturnOrder_"); } }
        protected static string ERPA8Top90ZjkcSh_ { get { throw ERPA8Constants.Hidden("ERPA8Top90ZjkcSh_"); } }
        protected static string ERPA8Top90ZjkcSh_cwz { get { throw ERPA8Constants.Hidden("ERPA8Top90ZjkcSh_cwz"); } }
        protected static string ERPA8Top90ZjkcSh_VenReturn { get { throw ERPA8Constants.Hidden("ERPA8Top90ZjkcSh_VenReturn"); } }
        protected static string ERPA8Top90ZjkcSh_OTH_IN { get { throw ERPA8Constants.Hidden("ERPA8Top90ZjkcSh_OTH_IN"); } }
        protected static string ERPA8Top90ZjkcSh_OTH_OUT { get { throw ERPA8Constants.Hidden("ERPA8Top90ZjkcSh_OTH_OUT"); } }
        protected static string ERPA8Top90ZjkcSh_SaldlvOrder { get { throw ERPA8Constants.Hidden("ERPA8Top90ZjkcSh_SaldlvOrder"); } }
        protected static string C_MAIN_FILDNAME_SOURCETYPEID { get { throw ERPA8Constants.Hidden("C_MAIN_FILDNAME_SOURCETYPEID"); } }
        protected static string C_SOURCETYPE_BILL { get { throw ERPA8Constants.Hidden("C_SOURCETYPE_BILL"); } }
        protected static string C_SOURCETYPE_ENTRY { get { throw ERPA8Constants.Hidden("C_SOURCETYPE_ENTRY"); } }
        protected static string C_SALEINFO_BILL { get { throw ERPA8Constants.Hidden("C_SALEINFO_BILL"); } }
        protected static string C_SALEINFO_ENTRY { get { throw ERPA8Constants.Hidden("C_SALEINFO_ENTRY"); } }
        protected static string A8Top90Rows { get { throw ERPA8Constants.Hidden("A8Top90Rows"); } }
        /// <summary>
        /// TimeOut throws as well, so no timeout value can be read from this class.
        /// </summary>
        protected static int TimeOut { get { throw ERPA8Constants.Hidden("TimeOut"); } }

        /// <summary>
        /// Returns whatever connection string DbHelperSQL.GetConnectionString gives for the named
        /// account set.
        /// </summary>
        protected static string GetN(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>The table itself (the calls wrap a procedure's table in it).</summary>
        protected static DataTable GetDataTable(DataTable table) { return table; }
        /// <summary>
        /// Stream.Read may return fewer bytes than asked, so this loops until length bytes are read
        /// or Read returns 0 or less. On an early end the remaining bytes stay zero and a
        /// full-length array is still returned. A length of 0 reads nothing, and a negative length
        /// throws when the array is created.
        /// </summary>
        protected static byte[] StreamToBytes(System.IO.Stream stream, int length) { byte[] b = new byte[length]; int n = 0; while (n < length) { int r = stream.Read(b, n, length - n); if (r <= 0) break; n += r; } return b; }

        // Steps of the sale and product reports whose rules or queries are not part of this source.
        protected static string FormatContent(string value) { throw ERPA8Constants.Hidden("the form of FormatContent"); }
        /// <summary>
        /// These report steps also throw on every call, so a report that reaches any of them ends
        /// with that exception.
        /// </summary>
        protected static DataTable BillTableFormat(DataTable table) { throw ERPA8Constants.Hidden("the columns of BillTableFormat"); }
        protected static void ResultInject(DataTable table) { throw ERPA8Constants.Hidden("the rows of ResultInject"); }
        protected static string GetStartDate(ref System.DateTime time, string key) { throw ERPA8Constants.Hidden("the start date of GetStartDate"); }
        protected DataTable GetSaleInfo(string dbName, string stypeId, string cmode, string operatorId, string kind) { throw ERPA8Constants.Hidden("the query of GetSaleInfo"); }
        protected DataTable GetMonthSaleInfo_1(string dbName, string stypeId, string cmode, string operatorId, string kind) { throw ERPA8Constants.Hidden("the query of GetMonthSaleInfo_1"); }
    }
}
