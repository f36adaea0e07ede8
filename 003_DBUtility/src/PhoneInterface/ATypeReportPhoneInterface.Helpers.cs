using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of ATypeReportPhoneInterface call on the class by these names.
    partial class ATypeReportPhoneInterface
    {
        protected static readonly PhoneTableReader Instance = new PhoneTableReader();

        protected static PhoneProcCall T_CreateSql(string conn, string procName, DataTable table, Dictionary<string, object> parameters)
        {
            return new PhoneProcCall { Connection = conn, ProcName = procName, Table = table, Parameters = parameters };
        }

        protected static DataTable T_GetDatatableList(PhoneProcCall call) { return DBUtils.GetDataTableProc(call.Connection, call.ProcName, call.Table, call.Parameters); }
    }
}
