using System.Data;
using System.Data.SqlClient;
using BRAVELIN.OMS.BLL;
using DBUtility.WEBEditionName;

namespace BLL
{
    /// <summary>The customers' routes (btype lodes) of an account set, read through the web edition of that account set.</summary>
    public static partial class NewOrUpdateBtypeBLL
    {
        /// <summary>All routes of the account set of the database; only the given columns when fields are given.</summary>
        public static DataTable btypeLode(string dBName, string[] fields)
        {
            DataTable zt = BLL_YH_YHB.Query(BLL_YH_YHB.getConn(), "SELECT editionName FROM XN_ZTB WHERE dbName = @dbName",
                new SqlParameter("@dbName", dBName));
            int count = 0;
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(zt.Rows[0]["editionName"].ToString())
                .GetTableBtypeLode(0, int.MaxValue - 1, ref count, dBName);
            return fields == null || fields.Length == 0 ? dt : dt.DefaultView.ToTable(false, fields);
        }
    }
}
