using System.Data;
using System.Data.SQLite;

namespace DBUtility
{
    public partial class SQLiteHelper
    {
        public static DataTable GetDataTable(WEBEditionName.MemoryDatabase db, string sql, SQLiteParameter[] parameters) => FillTable(db.ConnectionString, sql, parameters);
        /// <summary>Runs the command's statement on its connection's database; the rows affected.</summary>
        public static int ExecuteNonQuery(SQLiteCommand cmd) => NonQuery(cmd.Connection.ConnectionString, cmd.CommandText);
        /// <summary>The first cell of the command's query as text.</summary>
        public static string GetSingle(SQLiteCommand cmd, int timeout) => System.Convert.ToString(Scalar(cmd.Connection.ConnectionString, cmd.CommandText, null, timeout));
        public static int ExecuteScalar(SQLiteCommand cmd) => System.Convert.ToInt32(Scalar(cmd.Connection.ConnectionString, cmd.CommandText));
        /// <summary>The table of that index of the command's query.</summary>
        public static DataTable GetTable(SQLiteCommand cmd, int index) => Fill(cmd.Connection.ConnectionString, cmd.CommandText).Tables[index];
    }
}
