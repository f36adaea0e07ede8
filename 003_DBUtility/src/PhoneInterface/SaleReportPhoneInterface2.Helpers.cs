using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of SaleReportPhoneInterface2 call by these names.
    public partial class SaleReportPhoneInterface2
    {
        protected static string GetConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        protected static DataSet InvokeQuery(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        protected static DataTable InvokeSelectBy(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        /// <summary>The first cell of the result as text ("" when there is none).</summary>
        protected static string InvokeGetDataSource(string conn, string sql, int timeout) { return Convert.ToString(DbHelperSQL.GetSingle(conn, sql, timeout)); }
        protected static string ReplaceNull(string value) { return value ?? ""; }

        // Decimal places of weights and cost prices: the values are not part of this source.
        protected static string WeightPoint { get { throw new Support.HiddenLiteralException("The value of WeightPoint is not part of this source."); } }
        protected static string PriceCostPoint { get { throw new Support.HiddenLiteralException("The value of PriceCostPoint is not part of this source."); } }

        /// <summary>Strings looked up by key in a table that is not part of this source.</summary>
        protected static string GetResString(string key) { throw new Support.HiddenLiteralException("The string GetResString(\"" + key + "\") is not part of this source."); }

        /// <summary>The start of the closing period from the given date; how it is reckoned is not part of this source.</summary>
        protected static string GetMonthStr(ref DateTime monthEnd, string fromDate) { throw new Support.HiddenLiteralException("GetMonthStr is not part of this source."); }
    }
}
