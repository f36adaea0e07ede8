using System.Data.SqlClient;

namespace EVTAVIA
{
    /// <summary>The version gate of the visit methods (piece .14): the app's version must be the account set's (001's TestVersion).</summary>
    internal sealed partial class DbClass
    {
        private static readonly DbClass instance = new DbClass();
        public string connectionString = DBUtility.DbHelperSQL.GetConnectionString(null);

        public static DbClass GetClass() { return instance; }

        public static string TestUser(string version)
        {
            string dbName = new SqlConnectionStringBuilder(instance.connectionString).InitialCatalog;
            return new BLL.Interface.TestVersion().GetList(dbName) == version ? "true" : "false";
        }
    }
}
