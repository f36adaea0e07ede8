namespace DBUtility.PhoneInterface
{
    // Members that BusinessBillReport2 and its subclass BillReportService call by these names.
    partial class BusinessBillReport2
    {
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of " + name + " is not part of this source."); }

        /// <summary>The SQL of the report without rows; it is not part of this source.</summary>
        protected static string ReportNoneSQL { get { throw Hidden("ReportNoneSQL"); } }

        // Column names and captions of the bill report; their values are not part of this source.
        protected static string ETypeName { get { throw Hidden("ETypeName"); } }
        protected static string KTypeName { get { throw Hidden("KTypeName"); } }
        protected static string SName { get { throw Hidden("SName"); } }
        protected static string ReceiveMoney { get { throw Hidden("ReceiveMoney"); } }
        protected static string FTypeBase { get { throw Hidden("FTypeBase"); } }
        protected static string BillDate { get { throw Hidden("BillDate"); } }
        protected static string FieldNamesFeeBack { get { throw Hidden("FieldNamesFeeBack"); } }

        /// <summary>A column name looked up by key in a table that is not part of this source.</summary>
        protected static string getDefText(string key) { throw new Support.HiddenLiteralException("The text getDefText(\"" + key + "\") is not part of this source."); }
    }

    public static class Grower
    {
        public static class GrowerSet
        {
            public static string getSetServerName(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        }
    }
}
