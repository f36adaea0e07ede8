using System.Data;

namespace DBUtility
{
    public static class ConstantDB { public enum ExecuteSqlType { ExecuteSql } }

    public partial class DbHelperSQL
    {
        /// <summary>Runs the statement on this helper's database (with the image as its one parameter, if given); the rows affected.</summary>
        public int ExecuteSqlCount(ConstantDB.ExecuteSqlType type, string sql, byte[] image = null)
            => image == null ? NonQuery(connectionString, CommandType.Text, sql, null) : ExecuteSqlStr(connectionString, sql, image);
        /// <summary>A DB name (or connection) as its helper (explicit, so that it takes part in no overload choice).</summary>
        public static explicit operator DbHelperSQL(string dbNameOrConnection) => new DbHelperSQL(dbNameOrConnection);
        /// <summary>A query with a third argument whose use is not part of this source.</summary>
        public static object Get(string conn, string sql, string value) => throw new Support.HiddenLiteralException("What DbHelperSQL.Get does with its third argument is not part of this source.");
        /// <summary>The condition with the value's own condition added; which column that is is not part of this source.</summary>
        public static string StrSqlAddAnd(string where, string value) => throw new Support.HiddenLiteralException("The condition that DbHelperSQL.StrSqlAddAnd adds is not part of this source.");
    }
}
