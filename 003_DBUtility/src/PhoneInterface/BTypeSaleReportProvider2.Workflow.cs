using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    // The approval workflow that GetReview (BTypeSaleReportProvider2.GetReview.cs) runs on. Its SQL texts (by SqlKey), its
    // review categories, its column and parameter names and its workflow steps are not part of this source: those
    // members say so when called. What the callers show plainly (running SQL, reading a row's value, the updates of
    // SingleValueObject, the query of GetSqlStr.Select) is written here.
    partial class BTypeSaleReportProvider2
    {
        /// <summary>
        /// Every member below with no body of its own throws the exception built here, named after
        /// what was asked for, so a call fails at once with that name in the message.
        /// </summary>
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The workflow's " + name + " is not part of this source."); }

        private string strid { get { throw Hidden("column strid"); } }
        private string strAuditStat { get { throw Hidden("audit column strAuditStat"); } }
        private string REQUEST_PARAM_STATUS { get { throw Hidden("name REQUEST_PARAM_STATUS"); } }
        private string REQUEST_PARAM_STATUS_Start { get { throw Hidden("value REQUEST_PARAM_STATUS_Start"); } }
        private string REQUEST_RESULT { get { throw Hidden("name REQUEST_RESULT"); } }

        private bool SubmitToNodeExamine(string DbName, string nBillID, string BillIndexType, string OperatorId, string AudExplain, string nextCatCode, string AudStat) { throw Hidden("step SubmitToNodeExamine"); }
        private void SubmitWfNext(string DbName, string OperatorId, string billCode, string nextCatCode, string nBillID, string BillIndexType, string strDesBillIndexType, bool isNew) { throw Hidden("step SubmitWfNext"); }
        private string GetNextBillCode(string[] codes, string review) { throw Hidden("step GetNextBillCode"); }
        private void UpdateBillCode(string DbName, string billCode, string nBillID, string view) { throw Hidden("step UpdateBillCode"); }

        enum SqlKey { DBUtility_PhoneInterface_CMBV160_1, DBUtility_PhoneInterface_CMBV160_2, DBUtility_PhoneInterface_CMBV160_3, DBUtility_PhoneInterface_CMBV160_4, DBUtility_PhoneInterface_CMBV160_5, DBUtility_PhoneInterface_CMBV160_6, DBUtility_PhoneInterface_CMBV160_7, DBUtility_PhoneInterface_CMBV160_8, DBUtility_PhoneInterface_CMBV160_9, DBUtility_PhoneInterface_CMBV160_10, DBUtility_PhoneInterface_CMBV160_11 }

        static class SqlStrings
        {
            public static string GetSqlStr(SqlKey key, params object[] values) { throw Hidden("SQL text " + key); }
        }

        static class MyStringUtil
        {
            /// <summary>The value as text to stand inside quotes in SQL.</summary>
            public static string GetGoodSql(object value) { return Convert.ToString(value).Replace("'", "''"); }
        }

        static class SqlString
        {
            public static DataTable ExecuteDataTable(string DbName, string sql) { return DbHelperSQL.QueryTable(DbName, sql); }
            public static int ExecuteNonQuery(string DbName, string sql) { return DbHelperSQL.ExecuteSql(DbName, sql); }
            public static int UpdateSingleValues(string DbName, SingleValueObject o) { return SingleValueObject.UpdateSingleValue(DbName, o); }
        }

        static class CommUtil
        {
            public static char Slit { get { throw Hidden("code separator CommUtil.Slit"); } }
            /// <summary>
            /// Null and a table with no rows both count as empty, so a caller can read Rows[0] only
            /// after this returns true.
            /// </summary>
            public static bool IsNonEmptyDataTable(DataTable dt) { return dt != null && dt.Rows.Count > 0; }
            /// <summary>
            /// Convert.ToString turns DBNull into an empty string, so a NULL column reads as "". A
            /// column name the row lacks throws ArgumentException.
            /// </summary>
            public static string GetPropValue(DataRow row, string column) { return Convert.ToString(row[column]); }
            public static string GetPropValue(DataRow row, int column) { return Convert.ToString(row[column]); }
            public static string GetPropValue(object result, string name) { throw Hidden("result of CommUtil.ProduceBillCode"); }
            public static object ProduceBillCode(string DbName, string OperatorId, string catCode) { throw Hidden("step CommUtil.ProduceBillCode"); }
        }

        sealed class WfCont
        {
            private readonly string operatorId;
            public WfCont(string OperatorId) { operatorId = OperatorId; }
            public bool IsExitsCurrentWflow(string BillIndexType, string nBillID) { throw Hidden("check WfCont.IsExitsCurrentWflow (operator " + operatorId + ")"); }
        }

        static class PreferentialConfig
        {
            public static bool Set(string DbName) { throw Hidden("step PreferentialConfig.Set"); }
        }

        static class ReviewCollection
        {
            public static string ExamineCatCode { get { throw Hidden("category ExamineCatCode"); } }
            public static string SalesReview { get { throw Hidden("category SalesReview"); } }
            public static string PreCheckReview { get { throw Hidden("category PreCheckReview"); } }
            public static string AuditReview { get { throw Hidden("category AuditReview"); } }
            public static string SealingReview { get { throw Hidden("category SealingReview"); } }
            public static string FinanceReview { get { throw Hidden("category FinanceReview"); } }
            public static string CommentReview { get { throw Hidden("category CommentReview"); } }
            public static string ChangeReview { get { throw Hidden("category ChangeReview"); } }
            public static string GetExamineValue(string billCode) { throw Hidden("category of a bill code"); }
        }

        static class GetSqlStr
        {
            /// <summary>The query of the column of the table's rows where the condition holds, its placeholders filled with the values in order.</summary>
            public static string Select(string table, string column, string where, params object[] values) { return "select " + column + " from " + table + " where " + Support.SqlValues.FillInOrder(where, values); }
        }

        static class SqlTables { public static string WF_OPREATE { get { throw Hidden("table SqlTables.WF_OPREATE"); } } }
        static class SqlColumns { public static string ID { get { throw Hidden("column SqlColumns.ID"); } } }
        static class SqlWheres
        {
            public static string DESBILLINDEXCODE_ { get { throw Hidden("condition SqlWheres.DESBILLINDEXCODE_"); } }
            public static string AND { get { throw Hidden("condition SqlWheres.AND"); } }
            public static string BILLID_INT { get { throw Hidden("condition SqlWheres.BILLID_INT"); } }
        }

        enum ParameterType { BIGINT, Int, VARCHAR }

        /// <summary>An update of one table: set Columns where Wheres (and SetsWhere), with WherePars as its parameters.</summary>
        sealed class SingleValueObject
        {
            public string Table, Columns, Wheres, SetsWhere;
            public readonly Parameters WherePars = new Parameters();

            public sealed class Parameters : List<SqlParameter>
            {
                public void Add(ParameterType type, string name, object value)
                {
                    // Any type other than BIGINT or Int maps to VarChar. A null value is sent as
                    // DBNull so the parameter goes as SQL NULL; a SqlParameter whose Value is null
                    // counts as not supplied.
                    Add(new SqlParameter(name, type == ParameterType.BIGINT ? SqlDbType.BigInt : type == ParameterType.Int ? SqlDbType.Int : SqlDbType.VarChar) { Value = value ?? DBNull.Value });
                }
            }

            public static int UpdateSingleValue(string DbName, SingleValueObject o)
            {
                // SetsWhere is joined with "and" only when it is non-empty. For example, Wheres
                // "BillID = @w0" and SetsWhere "Stat = 1" give "... where BillID = @w0 and Stat =
                // 1".
                string sql = "update " + o.Table + " set " + o.Columns + " where " + o.Wheres + (string.IsNullOrEmpty(o.SetsWhere) ? "" : " and " + o.SetsWhere);
                return DbHelperSQL.ExecuteSql(DbName, sql, o.WherePars.ToArray());
            }

            /// <summary>Sets the column to the value in the rows whose whereColumns (comma-separated) equal the whereValues in order.</summary>
            public static int Update(string DbName, string table, string column, object value, string whereColumns, params object[] whereValues)
            {
                // An array value throws here rather than being bound as a single parameter.
                if (value is object[]) throw Hidden("meaning of several values for one column in SingleValueObject.Update");
                SingleValueObject o = new SingleValueObject { Table = table, Columns = column + " = @value" };
                o.WherePars.Add(new SqlParameter("@value", value ?? DBNull.Value));
                // The i-th name in whereColumns pairs with whereValues[i]. For example, "BillID,
                // Stat" with (5, "1") gives "BillID = @w0 and Stat = @w1". Fewer values than names
                // throws IndexOutOfRangeException, and extra values are ignored.
                string[] names = whereColumns.Split(',');
                for (int i = 0; i < names.Length; i++)
                {
                    o.Wheres += (i == 0 ? "" : " and ") + names[i].Trim() + " = @w" + i;
                    o.WherePars.Add(new SqlParameter("@w" + i, whereValues[i] ?? DBNull.Value));
                }
                return UpdateSingleValue(DbName, o);
            }
            public static DataTable ExecuteDataTable(string DbName, string sql, ParameterType type) { throw Hidden("query SingleValueObject.ExecuteDataTable"); }
        }
    }
}
