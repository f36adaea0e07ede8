using System.Data;
using System.Data.SqlClient;
using BRAVELIN.OMS.BLL;

namespace BLL
{
    /// <summary>The users' files: table SYS_FILES of the master database, columns USER_ID and SYSTEM_ID (assumed from the callers).</summary>
    public static partial class SYS_FILES_BLL
    {
        /// <summary>Page <paramref name="page"/> (from 1) of the user's files in the system; total gets the count of all of them.</summary>
        public static DataTable GetSYS_FILESPage(string userId, int page, int pagesize, out int total, string systemId)
        {
            DataTable dt = BLL_YH_YHB.Query(BLL_YH_YHB.getConn(), "SELECT * FROM SYS_FILES WHERE USER_ID = @USER_ID AND SYSTEM_ID = @SYSTEM_ID",
                new SqlParameter("@USER_ID", userId), new SqlParameter("@SYSTEM_ID", systemId));
            total = dt.Rows.Count;
            DataTable result = dt.Clone();
            for (int i = (page - 1) * pagesize; i >= 0 && i < dt.Rows.Count && i < page * pagesize; i++) result.ImportRow(dt.Rows[i]);
            return result;
        }
    }
}
