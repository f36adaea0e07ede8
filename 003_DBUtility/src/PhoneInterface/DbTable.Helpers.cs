using System;

namespace DBUtility.PhoneInterface
{
    public static partial class DbTable
    {
        /// <summary>Copies the query's rows into the table of the local SQLite file (the name DbTable.cs called it by).</summary>
        public static bool ISunTable(DbHelperSQL stock, string sqlstr, string tablesName, string connectstr, string editionName) { return SQLiteFill.SQLiteDataFill(stock, sqlstr, tablesName, connectstr, editionName); }

        /// <summary>Statements run on a local SQLite file.</summary>
        static class SqlLite3
        {
            /// <summary>Runs the statement on the file; the count of rows it touched, or -1 when SQLite refuses it.</summary>
            public static int RunSqlLiteDataTable(string sql, string file)
            {
                try { return SQLiteHelper.NonQuery("Data Source=" + file, sql); }
                catch (System.Data.SQLite.SQLiteException) { return -1; }
            }
        }
    }
}
