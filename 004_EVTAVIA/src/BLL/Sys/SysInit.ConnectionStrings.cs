using System;
using System.Data.SqlClient;
using DBUtility;

namespace BLL.Sys
{
    /// <summary>The database of the current request: a project's server and an account set (SysNo) on it.</summary>
    public static partial class SysInit
    {
        [ThreadStatic]
        private static string connectionString;

        /// <summary>The connection string set by the last SetConnectionStrings of this thread.</summary>
        public static string ConnectionString
        {
            get
            {
                if (connectionString == null) throw new InvalidOperationException("SysInit.SetConnectionStrings was not called for this request.");
                return connectionString;
            }
        }

        public static void SetConnectionStrings(string projectId, string sysNo)
        {
            connectionString = ConnectionStringOf(projectId, sysNo);
        }

        /// <summary>
        /// The project's connection string (projectId names a connection string or a database, as DbHelperSQL reads it;
        /// none: the site's), with the account set's database <paramref name="sysNo"/> as its catalog.
        /// </summary>
        public static string ConnectionStringOf(string projectId, string sysNo)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(DbHelperSQL.GetConnectionString(projectId));
            if (!string.IsNullOrEmpty(sysNo)) b.InitialCatalog = sysNo;
            return b.ConnectionString;
        }
    }
}
