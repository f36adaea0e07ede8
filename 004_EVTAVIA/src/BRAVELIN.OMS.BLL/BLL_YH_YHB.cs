using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace BRAVELIN.OMS.BLL
{
    /// <summary>The users (YH_YHB) of an account set and the connections to the databases. Values that the
    /// login page passes in are DES-encrypted (DBUtility.PhoneInterface.DESEncrypt), as the tables hold them.</summary>
    public static class BLL_YH_YHB
    {
        /// <summary>The master database, which lists the account sets (XN_ZTB).</summary>
        public static string getConn()
        {
            return ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
        }

        /// <summary>The database of an account set, named by its encrypted database name; the master when empty.</summary>
        public static string getConn(string dBName)
        {
            if (string.IsNullOrEmpty(dBName)) return getConn();
            return new SqlConnectionStringBuilder(getConn()) { InitialCatalog = DBUtility.PhoneInterface.DESEncrypt.Decrypt(dBName) }.ConnectionString;
        }

        /// <summary>An empty table for the account sets' list.</summary>
        public static DataTable initTable()
        {
            DataTable dt = new DataTable("YH_YHB");
            dt.Columns.Add("firmId");
            dt.Columns.Add("dbName");
            dt.Columns.Add("editionName");
            return dt;
        }

        /// <summary>The account set (database name and edition) of a firm id.</summary>
        public static DataTable getVersion(string conn, string ztcode)
        {
            return Query(conn, "SELECT firmId, dbName, editionName FROM XN_ZTB WHERE firmId = @firmId", new SqlParameter("@firmId", ztcode));
        }

        /// <summary>The user with this name and password (the edition is not a column of YH_YHB).</summary>
        public static DataTable SqlYH_YHB(string conn, string username, string password, string editionName)
        {
            return Query(conn, "SELECT * FROM YH_YHB WHERE username = @username AND password = @password",
                new SqlParameter("@username", username), new SqlParameter("@password", password));
        }

        internal static DataTable Query(string conn, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(conn))
            using (SqlCommand cmd = new SqlCommand(sql, connection))
            {
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
    }

    /// <summary>The account sets (XN_ZTB) of the master database.</summary>
    public static class BLL_XN_ZTB
    {
        /// <summary>All account sets, or the one of an encrypted firm id.</summary>
        public static DataTable getZtcode(string conn, string ztcode)
        {
            if (string.IsNullOrEmpty(ztcode))
                return BLL_YH_YHB.Query(conn, "SELECT firmId, dbName, editionName FROM XN_ZTB");
            return BLL_YH_YHB.getVersion(conn, ztcode);
        }
    }
}
