using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Helpers that ERPV3IITop98.cs calls by these names. The work-flow, numbering and bar-code parts of the
    // system they come from are not part of this source: those calls stop with HiddenLiteralException.
    public partial class ERPV3IITop98
    {
        /// <summary>
        /// Every stub below throws the exception this returns, so a call to one of them never
        /// returns a value.
        /// </summary>
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException(name + " is not part of this source."); }

        /// <summary>
        /// These always throw, so a caller stops at the call and nothing it would do afterwards
        /// runs.
        /// </summary>
        string GetCode(string billIndexType, string editionName) { throw Hidden("The bill-type code table of GetCode"); }
        DataTable InsertFinishWorkLog(DataTable log, DataTable rows) { throw Hidden("The work-log step of InsertFinishWorkLog"); }
        string createWhereSql(DataRow row) { throw Hidden("The key columns that createWhereSql compares"); }
        string createBarcodeType(DataRow row, string template) { throw Hidden("How createBarcodeType makes a bar code"); }
        DataSet DSetChange(string dbName, DataTable table) { throw Hidden("The column map of DSetChange"); }

        /// <summary>Whether the query gives at least one row.</summary>
        bool bPtypeExit(string dbName, string sql) { return DbHelperSQL.QueryTable(DbHelperSQL.GetConnectionString(dbName), sql).Rows.Count > 0; }

        static class CommfulClass
        {
            public static bool InterfecterMinilinkBillLog(BasePhoneInterface edition, string dbName, string operatorId) { throw Hidden("The check of CommfulClass.InterfecterMinilinkBillLog"); }
        }

        /// <summary>
        /// A plain holder; both fields stay null until something sets them.
        /// </summary>
        internal sealed class PrimitiveParameter
        {
            public string AmsysMinilink;
            public string userID;
        }

        static class BasicClass
        {
            public static DataTable Userlogok() { throw Hidden("The table of BasicClass.Userlogok"); }
            public static PrimitiveParameter getPrimitiveParameter(string dbName) { throw Hidden("Where BasicClass.getPrimitiveParameter reads its settings"); }
        }

        static class post
        {
            public static string USERIDCORE { get { throw Hidden("The user that post.USERIDCORE holds"); } }
        }

        static class DBCommonUseClass
        {
            public static DataSet GetWorkPropList(string dbName, string workId) { throw Hidden("The query of DBCommonUseClass.GetWorkPropList"); }
        }

        static class FileClass
        {
            public static DataTable getLocalPriceClassNoByTypePlaceOuleData(string dbName) { throw Hidden("The query of FileClass.getLocalPriceClassNoByTypePlaceOuleData"); }
            /// <summary>The first cell of the query's result as a number (0 when there is none).</summary>
            public static int getMaxtNO(string dbName, string sql)
            {
                // GetSingle can give null when there is no row, or DBNull for a NULL cell, and
                // both become 0. A cell that is not a number makes Convert.ToInt32 throw, and a
                // value beyond the int range overflows.
                object o = DbHelperSQL.GetSingle(DbHelperSQL.GetConnectionString(dbName), sql);
                return o == null || o == System.DBNull.Value ? 0 : System.Convert.ToInt32(o);
            }
        }

        static class DefultClass
        {
            /// <summary>Log switch and text of the Ptype write.</summary>
            public static bool openlog;
            /// <summary>
            /// These are static, so one setting is shared by every caller in the process.
            /// </summary>
            public static string openlogstr;
            /// <summary>
            /// This parses with the current culture and default styles, so text such as "1e3" or
            /// "1,000" can count as numeric. Null or empty text gives false.
            /// </summary>
            public static bool IsNumeric(string value) { double d; return double.TryParse(value, out d); }
            /// <summary>Whether the text holds a Chinese character.</summary>
            public static bool IfChineseString(string value) { foreach (char c in value ?? "") if (c >= '\u4e00' && c <= '\u9fa5') return true; return false; }
            public static string GetUniqueInterID(object a, string b) { throw Hidden("How DefultClass.GetUniqueInterID numbers"); }
            public static string GetUniqueInterID(object a, string b, string c) { throw Hidden("How DefultClass.GetUniqueInterID numbers"); }
            public static string GetUniqueInterID(int a, string b, string c, string d) { throw Hidden("How DefultClass.GetUniqueInterID numbers"); }
        }

        static class JArryAction
        {
            /// <summary>A row of a new table of that name, a column for each value.</summary>
            public static DataRow AddOneRow(string tableName, Dictionary<string, object> values)
            {
                // Each call makes its own table, so rows from two calls never share one. The
                // returned row is already in that table.
                DataTable t = new DataTable(tableName);
                foreach (string k in values.Keys) t.Columns.Add(k, typeof(object));
                DataRow row = t.NewRow();
                // A DataRow cell can't hold null, so null values are stored as DBNull.
                foreach (KeyValuePair<string, object> v in values) row[v.Key] = v.Value ?? System.DBNull.Value;
                t.Rows.Add(row);
                return row;
            }
        }

        static class JArry
        {
            /// <summary>Adds the columns that the table lacks, each with its value as the default.</summary>
            public static void AddCloum(ref DataTable table, Dictionary<string, object> columns)
            {
                // Existing columns keep their type and default, and only missing ones are added.
                // Rows already in the table take the new column's default.
                foreach (KeyValuePair<string, object> c in columns)
                    if (!table.Columns.Contains(c.Key)) table.Columns.Add(new DataColumn(c.Key, typeof(object)) { DefaultValue = c.Value });
            }
        }

        static class DSetInsertUpdataClass
        {
            public static void InsertToSqlFasterDIYHC(DataSet data, string dbName, string kind, string table, string other) { throw Hidden("How DSetInsertUpdataClass.InsertToSqlFasterDIYHC writes " + table); }
            public static void UpdateDSetNoLogFasterDIYHC(DataSet data, string dbName, string kind, string table, string other) { throw Hidden("How DSetInsertUpdataClass.UpdateDSetNoLogFasterDIYHC writes " + table); }
        }

        static class DBToExcelClass
        {
            public static void loadAmUserTable(string dbName, string interId, int objId, int kind) { throw Hidden("The step of DBToExcelClass.loadAmUserTable"); }
        }

        static class bookClass
        {
            public static string getVInterID(string id) { throw Hidden("How bookClass.getVInterID maps an id"); }
        }
    }
}
