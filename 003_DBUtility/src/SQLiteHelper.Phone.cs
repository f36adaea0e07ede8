using System.Data.SQLite;

namespace DBUtility
{
    public partial class SQLiteHelper
    {
        /// <summary>The first day of the month in the form the kind names; the forms are not part of this source.</summary>
        public static string getFistDayOfMonth(ref System.DateTime time, string kind) { throw new Support.HiddenLiteralException("The forms of SQLiteHelper.getFistDayOfMonth are not part of this source."); }

        /// <summary>Runs the statement inside the transaction; the number of rows it touched.</summary>
        public static int ExecuteNonQuery(SQLiteTransaction trans, string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, trans.Connection, trans))
            {
                if (parameters != null) cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
