using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of ReportPhoneInterface call on the class by these names.
    partial class ReportPhoneInterface
    {
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of " + name + " is not part of this source."); }

        // Marks and codes of the reports; their values are not part of this source.
        protected static string ALLPrefix { get { throw Hidden("ALLPrefix"); } }
        protected static string NonePrefix { get { throw Hidden("NonePrefix"); } }
        protected static string BZNum { get { throw Hidden("BZNum"); } }
        protected static string userP { get { throw Hidden("userP"); } }

        protected static string GetRemoteFactoryConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }

        /// <summary>The query as a command on the database the name gives.</summary>
        protected static SqlCommand ReUrl1(string dbName, string sql) { return new SqlCommand(sql, new SqlConnection(DbHelperSQL.GetConnectionString(dbName))); }

        protected static IDataParameter[] CreatParm(int count) { return new IDataParameter[count]; }
        protected static IDataParameter CreatMyParmInput(string name, object value) { return new SqlParameter(name, value ?? System.DBNull.Value); }
        /// <summary>The time stamp of a message log entry; its form is not part of this source.</summary>
        protected static string BaseTimeStamp() { throw Hidden("the form of BaseTimeStamp"); }
        /// <summary>Writes the message log entry; the procedure that takes it is not part of this source.</summary>
        protected static bool SaveLog(string dbName, IDataParameter[] parameters) { throw Hidden("the procedure of SaveLog"); }

        /// <summary>The visit rows of the kind; the query behind it is not part of this source.</summary>
        protected DataTable ManagerHelper(string dbName, string startTime, string endTime, string btypeId, string kind) { throw Hidden("the query of ManagerHelper"); }

        protected static DataTable GetDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }

        protected static class helper
        {
            public static bool IsHasColumnName(DataColumnCollection columns, string name) { return columns.Contains(name); }
            public static string CombinationText(string[] parts) { return string.Concat(parts); }
        }

        /// <summary>Parameter names of the audit procedures (each name is the member's own).</summary>
        protected static class db
        {
            public enum PhoneInterfaceParm { p_Did, p_blxz, p_ls_SendOrRecive, p_userid, p_ls_CreateID }
            public enum PhoneInterfaceMsgLog { InitiatorType, BizBillId, BillType, OperatorId, TimeStamp, SendMsg }
        }

        protected static class PhoneIterfaceType { public static int Send { get { throw Hidden("PhoneIterfaceType.Send"); } } }
        protected static class PhoneIterfaceInitiator { public static object Client { get { throw Hidden("PhoneIterfaceInitiator.Client"); } } }

        protected static class BaseFunctions
        {
            public static DataTable GetDataTableBySp(string dbName, string procName, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(DbHelperSQL.GetConnectionString(dbName), procName, parameters, table); }
        }
    }
}
