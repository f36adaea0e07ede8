using System.Data;

namespace DBUtility
{
    public static class ConstantDB { public enum ExecuteSqlType { ExecuteSql } }

    public partial class DbHelperSQL
    {
        /// <summary>Runs the statement on this helper's database (with the image as its one parameter, if given); the rows affected.</summary>
        public int ExecuteSqlCount(ConstantDB.ExecuteSqlType type, string sql, byte[] image = null)
            => image == null ? NonQuery(connectionString, CommandType.Text, sql, null) : ExecuteSqlStr(connectionString, sql, image);
    }
}
