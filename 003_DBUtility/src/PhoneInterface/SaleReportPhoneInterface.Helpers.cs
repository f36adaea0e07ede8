using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of SaleReportPhoneInterface call on the class by these names.
    partial class SaleReportPhoneInterface : PDABase
    {
        /// <summary>
        /// This is an explicit interface implementation, so it can only be reached through a
        /// PDABase reference.
        /// </summary>
        DataTable PDABase.CreateData(PhoneSqlCommand command, DataTable table) { return DbHelperSQL.Query(command.Connection, command.Sql, table); }

        protected static PhoneDatabase Conn(string dbName) { return new PhoneDatabase(dbName); }

        protected DataTable GetDataTable(string sql, string dbName) { return DbHelperSQL.QueryTable(dbName, sql); }

        /// <summary>The user's decimal-place settings (getUserPower), as out values.</summary>
        protected void GetKu(string dbName, string loginId, out string pNum, out string bNum, out string kNum, out string aNum, out string sNum, out string eNum)
        {
            // The ref arguments are locals seeded from the current fields. What getUserPower
            // returns therefore reaches the caller through the out parameters.
            pNum = PNum; bNum = BNum; kNum = KNum; aNum = ANum; sNum = SNum; eNum = ENum;
            getUserPower(dbName, loginId, ref pNum, ref bNum, ref kNum, ref aNum, ref sNum, ref eNum);
        }

        private static class bll
        {
            public static DataTable GetDataTable(string dbName, string sql, DataTable table) { return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, table); }
            public static DataTable GetDataTable(string dbName, string sql, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.QueryDT(dbName, sql, table, parameters); }
        }
    }
}
