using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of PhoneBillAuditor call on the class by these names.
    partial class PhoneBillAuditor
    {
        /// <summary>Runs the procedure; true when it ran.</summary>
        protected bool RunProCd(string dbName, string procName, IDataParameter[] parameters) { DbHelperSQL.NonQuery(DbHelperSQL.GetConnectionString(dbName), CommandType.StoredProcedure, procName, parameters); return true; }
        /// <summary>Runs the procedure that has output parameters; true when it ran (the outputs are read from the parameters).</summary>
        protected bool RunProCdHaveOutPut(string dbName, string procName, IDataParameter[] parameters) { return RunProCd(dbName, procName, parameters); }
        /// <summary>Brings the audit state in step; the procedure behind it is not part of this source.</summary>
        protected bool TongbuStat(string dbName, string billId, string billIndexType, string operatorId, string explain, string book, string audStat) { throw new Support.HiddenLiteralException("The procedure behind TongbuStat is not part of this source."); }
    }
}
