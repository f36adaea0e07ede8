using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of ATypeReportPhoneInterface call on the class by these names.
    partial class ATypeReportPhoneInterface
    {
        /// <summary>
        /// This single reader is created once with the type and shared by every instance and every
        /// caller of this class.
        /// </summary>
        protected static readonly PhoneTableReader Instance = new PhoneTableReader();

        /// <summary>
        /// Only bundles the arguments. Nothing runs against the database until T_GetDatatableList
        /// is called.
        /// </summary>
        protected static PhoneProcCall T_CreateSql(string conn, string procName, DataTable table, Dictionary<string, object> parameters)
        {
            return new PhoneProcCall { Connection = conn, ProcName = procName, Table = table, Parameters = parameters };
        }

        /// <summary>
        /// Passes the connection, procedure name, table and parameters to DBUtils.GetDataTableProc
        /// in that order.
        /// </summary>
        protected static DataTable T_GetDatatableList(PhoneProcCall call) { return DBUtils.GetDataTableProc(call.Connection, call.ProcName, call.Table, call.Parameters); }

        /// <summary>
        /// Each property below throws this exception when read, and the message names that
        /// property.
        /// </summary>
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of " + name + " is not part of this source."); }

        // The SQL texts and message codes of InsertVipCard (ATypeReportPhoneInterface.InsertVipCard.cs); their values are not part of this source.
        static class SQLStringNew { public static string VIP_InsertVip { get { throw Hidden("SQLStringNew.VIP_InsertVip"); } } }
        static class NVL
        {
            public static string SelectMax_cPsGuid { get { throw Hidden("NVL.SelectMax_cPsGuid"); } }
            public static string SelectMax_cPsGuid_3 { get { throw Hidden("NVL.SelectMax_cPsGuid_3"); } }
        }
        static class Messagenew
        {
            public static string MESSAGE_9999 { get { throw Hidden("Messagenew.MESSAGE_9999"); } }
            public static string MESSAGE_3005 { get { throw Hidden("Messagenew.MESSAGE_3005"); } }
        }
    }
}
