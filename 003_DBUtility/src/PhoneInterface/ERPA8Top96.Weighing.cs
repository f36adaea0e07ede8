using System;
using System.Collections;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // What the weighing entry (InsertPtype, ERPA8Top96.InsertPtype.cs) calls by these names. It comes from the weighbridge
    // program: its settings, its SQL texts by number, its bill numbering, its statement service (OperaSql and
    // OperaDataTable take JSON lists), its background steps and its controller are not part of this source, and
    // those members say so when called. What the callers show plainly is written here.
    public partial class ERPA8Top96
    {
        /// <summary>
        /// Builds the exception that the members below throw. The message carries the member name,
        /// and the SQL index where one is passed, so a log shows exactly which call was reached.
        /// </summary>
        static Support.HiddenLiteralException Weighing(string name) { return new Support.HiddenLiteralException("The weighbridge program's " + name + " is not part of this source."); }

        private DateTime lasttimes;

        private string getpchangeno(string vehno, int kind, Hashtable values) { throw Weighing("bill numbering getpchangeno"); }
        /// <summary>
        /// The index goes into the message, so calls for different SQL numbers can be told apart in
        /// a log.
        /// </summary>
        private string GetRunValue(int index, DateTime time, string value) { throw Weighing("SQL text GetRunValue(" + index + ")"); }
        private string GetRunValueForElrilix(string DbName, int index, DateTime time, string value) { throw Weighing("SQL text GetRunValueForElrilix(" + index + ")"); }
        private int OperaSql(string DbName, string sql) { throw Weighing("statement service OperaSql"); }
        private DataTable OperaDataTable(string DbName, string sql) { throw Weighing("statement service OperaDataTable"); }
        private string UpdatePanDuan(string column, string pno, string value) { throw Weighing("update UpdatePanDuan"); }
        private string QueryInsertScore(Model.JsonClass.ERP_NOTERating score) { throw Weighing("insert QueryInsertScore"); }
        private string GetMachineIdandConvert(string name) { throw Weighing("conversion GetMachineIdandConvert"); }
        private SQl.SystemSettings getSystemOptions(string DbName) { throw Weighing("options getSystemOptions"); }
        private string getCaptainstatus() { throw Weighing("option getCaptainstatus"); }
        private string GetIPNO() { throw Weighing("number GetIPNO"); }
        private void Listernlaunch() { throw Weighing("listener Listernlaunch"); }
        private void UpdataPCMD(object args) { throw Weighing("step UpdataPCMD"); }
        private void UpdataCross(object args) { throw Weighing("step UpdataCross"); }
        private void tuikuan(object args) { throw Weighing("refund step tuikuan"); }

        /// <summary>The first value of the table, as text.</summary>
        private string GetOneValue(DataTable table) { return table.Rows.Count > 0 ? Convert.ToString(table.Rows[0][0]) : ""; }

        /// <summary>The seconds from one time to another.</summary>
        private static double PassTimeSpan(string from, string to) { return (Convert.ToDateTime(to) - Convert.ToDateTime(from)).TotalSeconds; }

        /// <summary>
        /// Output goes through System.Diagnostics.Trace; where it ends up depends on the trace
        /// listeners configured for the process.
        /// </summary>
        private static void writelog(string message) { System.Diagnostics.Trace.WriteLine(message); }

        sealed class ERPLocalSQLInfo
        {
            private readonly int group;
            /// <summary>
            /// group is kept only so GetSQL can name it in its exception.
            /// </summary>
            public ERPLocalSQLInfo(int group) { this.group = group; }
            public string GetSQL(int index) { throw Weighing("SQL text ERPLocalSQLInfo(" + group + ").GetSQL(" + index + ")"); }
        }

        static class SQLHelp
        {
            public static string GetRunValueForElrilix(string DbName, int index) { throw Weighing("value GetRunValueForElrilix(" + index + ")"); }
            /// <summary>
            /// The parameter list is passed as null, so the text must arrive complete, with any
            /// values already written into it.
            /// </summary>
            public static int ExecuteNonQuery(string DbName, CommandType type, string sql) { return DbHelperSQL.NonQuery(DbName, type, sql, null); }
            /// <summary>
            /// Both trailing arguments are null, so no parameters are bound and the text must be
            /// complete as given.
            /// </summary>
            public static DataTable QueryForDataTable(string DbName, CommandType type, string sql) { return DbHelperSQL.FillTable(DbName, type, sql, null, null); }
        }

        /// <summary>
        /// Every getter throws on read, so even testing a flag such as PLC_Floor or
        /// ExitweightSwitch raises the exception.
        /// </summary>
        static class settingconfig
        {
            public static string ERPDBName { get { throw Weighing("setting ERPDBName"); } }
            public static string Dbname_erp { get { throw Weighing("setting Dbname_erp"); } }
            public static string FrmId { get { throw Weighing("setting FrmId"); } }
            public static string SrcGatewayDBName { get { throw Weighing("setting SrcGatewayDBName"); } }
            public static string SecGatewayDBName { get { throw Weighing("setting SecGatewayDBName"); } }
            public static string SameCityDBName { get { throw Weighing("setting SameCityDBName"); } }
            public static bool PLC_Floor { get { throw Weighing("setting PLC_Floor"); } }
            public static bool ExitweightSwitch { get { throw Weighing("setting ExitweightSwitch"); } }
            public static string GetHKey(string name) { throw Weighing("setting GetHKey"); }
        }

        static class BatchConstants
        {
            public static string ConnectionStringsPZManageCitySale(string location) { throw Weighing("connection ConnectionStringsPZManageCitySale"); }
        }

        static class SQl
        {
            /// <summary>
            /// Plain holder. A new instance has Open false and RemainderValue 0.
            /// </summary>
            public sealed class SystemSettings
            {
                public bool Open { get; set; }
                public decimal RemainderValue { get; set; }
            }
        }

        sealed class phoneController
        {
            public void Procedure(string key) { throw Weighing("controller step Procedure"); }
            public void Shift_Paralleldata(string ipNo) { throw Weighing("controller step Shift_Paralleldata"); }
        }
    }

    /// <summary>The weighbridge program's bill numbering (ERPA8Top96.InsertPtype): not part of this source.</summary>
    public class InPassData
    {
        /// <summary>
        /// Builds its exception directly because Weighing is private to ERPA8Top96 and cannot be
        /// reached from this class.
        /// </summary>
        public string getpchangeno(string vehno, int kind, Hashtable values) { throw new Support.HiddenLiteralException("The weighbridge program's bill numbering InPassData.getpchangeno is not part of this source."); }
    }
}
