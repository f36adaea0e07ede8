using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Model
{
    public static class BasePage
    {
        /// <summary>Whether a rights flag holds the given value.</summary>
        public static bool IsTrue(string value, string trueValue)
        {
            return value != null && value.Trim() == trueValue;
        }

        /// <summary>Runs the query on the database (name or connection string) into dt and returns dt.</summary>
        public static DataTable RunSqlEx(string db, string sql, DataTable dt)
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, DbHelperSQL.GetConnectionString(db)))
            {
                adapter.Fill(dt);
            }
            return dt;
        }
    }

    public static class BasePhone
    {
        /// <summary>Row limits of the pending-bill checks and the count that CheckDidExists compares, as text.</summary>
        public static string phperformance { get; set; }
        public static string miniphperformance { get; set; }
        public static string CheckDidExists { get; set; }

        /// <summary>The connection string of the account set's database.</summary>
        public static string GetSqlString(string dbName)
        {
            return DbHelperSQL.GetConnectionString(dbName);
        }
    }

    public static class RetailStoreDetail
    {
        /// <summary>The empty table that the store-detail queries fill.</summary>
        public static DataTable db_ds()
        {
            return new DataTable();
        }
    }
}
