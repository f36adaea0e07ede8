using System.Data;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    // Calls on the helper of one database, as the edition classes make them.

    public static class DatabaseNameResolver
    {
    }

    public static partial class DataTableQuery
    {
    }

    public static class NonQueryExecutor
    {
    }
}

namespace DBUtility.PhoneInterface
{
    public static class DataAccessHelpers
    {
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }
}
