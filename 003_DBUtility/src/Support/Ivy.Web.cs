using System.Data;
using DBUtility;

namespace Support
{
    public static partial class Ivy
    {
        public static bool HasRows(DbHelperSQL db, string procName, IDataParameter[] parameters) => DbHelperSQL.NonQuery(db.connectionString, CommandType.StoredProcedure, procName, parameters) != 0;
    }
}
