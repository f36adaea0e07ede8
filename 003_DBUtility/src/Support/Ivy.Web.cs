using System.Data;
using DBUtility;

namespace Support
{
    public static partial class Ivy
    {
        public static bool HasRows(DbHelperSQL db, string procName, IDataParameter[] parameters) => Execute(db, procName, parameters);
    }
}
