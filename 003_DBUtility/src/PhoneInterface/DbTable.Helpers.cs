using System;

namespace DBUtility.PhoneInterface
{
    public static partial class DbTable
    {
        /// <summary>Copies the query's rows into the table of the local SQLite file (the name DbTable.cs called it by).</summary>
        public static bool ISunTable(DbHelperSQL stock, string sqlstr, string tablesName, string connectstr, string editionName) { return SQLiteFill.SQLiteDataFill(stock, sqlstr, tablesName, connectstr, editionName); }
    }
}
