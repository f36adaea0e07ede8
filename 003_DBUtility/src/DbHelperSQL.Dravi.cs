using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    // Calls of DraviDexV40 that pass the edition first: the SQL runs in the database DBName.
    public partial class DbHelperSQL
    {
        public static QueryDataSet Query(WEBEditionName.BaseWEBEditionName edition, string sql, SqlParameter[] parameters, CommandType type, string DBName) { return Fill(DBName, type, sql, parameters); }
        public static QueryDataSet Query(WEBEditionName.BaseWEBEditionName edition, CommandType type, string sql, string DBName) { return Fill(DBName, type, sql, null); }
    }
}
