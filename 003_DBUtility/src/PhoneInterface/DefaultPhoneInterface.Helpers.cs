using System.Data;

namespace DBUtility.PhoneInterface
{
    // Helpers that DefaultPhoneInterface.PriceTypeBasicInfoFillSqlite.cs (the fill of the phone's SQLite file) calls by these names.
    internal partial class DefaultPhoneInterface
    {
        /// <summary>
        /// Every member below except ExecuteDataTable throws this, and the message names the
        /// member. None of them returns a value.
        /// </summary>
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("Where " + name + " writes the rows (the SQLite file, its tables and their columns) is not part of this source."); }

        /// <summary>The account set's SQL Server database.</summary>
        static class SqlServerDB
        {
            /// <summary>
            /// Runs the query on the named database and returns a freshly filled table.
            /// </summary>
            public static DataTable ExecuteDataTable(string dbName, string sql) { return new DbHelperSQL(dbName).Query(sql, new DataTable()); }
        }

        static class belratorphoneinterface
        {
            public static bool Belrator_DataSqliteExists(string dbName, string sql) { throw Hidden("Belrator_DataSqliteExists"); }
            public static bool Belrator_DataSqliteExists_Json(string dbName, string sql) { throw Hidden("Belrator_DataSqliteExists_Json"); }
        }

        static class M_Base_WlhSqlMap
        {
            /// <summary>
            /// Always throws, with the key in the message.
            /// </summary>
            public static bool Belrator_GetWlhSqlMap(string dbName, string key) { throw new Support.HiddenLiteralException("The map of M_Base_WlhSqlMap (\"" + key + "\") is not part of this source."); }
        }

        bool Belrator_DataSqliteExists_Update_v2(string dbName, string sql, string connectstr, string editionName) { throw Hidden("Belrator_DataSqliteExists_Update_v2"); }
        bool Belrator_DataSqliteExists_PriceType_BasicInfoData(string dbName, string sql, string connectstr, string editionName) { throw Hidden("Belrator_DataSqliteExists_PriceType_BasicInfoData"); }
    }
}
