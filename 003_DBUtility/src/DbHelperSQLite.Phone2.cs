using System;
using System.Data;

namespace DBUtility
{
    public partial class DbHelperSQLite
    {
        /// <summary>The phone's picture file; which file it is is not part of this source.</summary>
        public static string Connectionstring { get { throw new Support.HiddenLiteralException("The SQLite file that DbHelperSQLite.Connectionstring names is not part of this source."); } }

        /// <summary>Empties the table of the SQLite file and fills it again with the rows of the account set's table of that name; false when a step fails.</summary>
        public static bool DelectDataAndInsert(string dbName, string table, string sqliteConn)
        {
            try
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(DbHelperSQL.QueryTable(DbHelperSQL.GetConnectionString(dbName), "select * from [" + table + "]"));
                ds.Tables[0].TableName = table;
                SQLiteHelper.NonQuery(sqliteConn, "delete from [" + table + "]");
                foreach (DataRow row in ds.Tables[0].Rows) row.SetAdded();
                SQLiteHelper.UpdateDataSet(sqliteConn, ds, table);
                return true;
            }
            catch (Exception) { return false; }
        }
    }
}
