namespace DBUtility.PhoneInterface
{
    // Helpers that BasicInfoSqliteWriter.PriceTypeBasicInfoFillSqlite.cs calls by these names.
    partial class BasicInfoSqliteWriter
    {
        static class ConvertTool
        {
            /// <summary>The value as a whole number (0 when it is missing or not a number).</summary>
            public static int ToInt(object value) { int i; return value != null && int.TryParse(value.ToString(), out i) ? i : 0; }
        }

        static class BasicInfoBLL
        {
            public static bool GetTableBySql(string sqliteDb, string sql, string kind, string connectstr, string editionName) { throw new Support.HiddenLiteralException("How BasicInfoBLL.GetTableBySql fills the list \"" + kind + "\" is not part of this source."); }
        }
    }
}
