using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Helpers that ERPV3IITop94.AddBtype.cs (AddBtype) calls by these names. The customer table's initial values,
    // its numbering and the constants of the system they come from are not part of this source.
    public partial class ERPV3IITop94
    {
        /// <summary>
        /// Builds the exception thrown by each member below, with a message naming that member.
        /// </summary>
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException(name + " is not part of this source."); }

        /// <summary>
        /// Every call throws.
        /// </summary>
        bool IsValidDCBType(string lineId) { throw Hidden("The check of IsValidDCBType"); }

        static class ClsERPV3PhoneCommon
        {
            public static Dictionary<string, object> GetBTypeInitializationParam() { throw Hidden("The initial values of ClsERPV3PhoneCommon.GetBTypeInitializationParam"); }
            public static DataTable GetNextNumberConfig() { throw Hidden("The numbering settings of ClsERPV3PhoneCommon.GetNextNumberConfig"); }
            public static string ETypeIDSaleMan { get { throw Hidden("The value of ClsERPV3PhoneCommon.ETypeIDSaleMan"); } }
            public static string ParamPriceType { get { throw Hidden("The value of ClsERPV3PhoneCommon.ParamPriceType"); } }
            public static void SetParamParentID(Dictionary<string, object> parameters, string parentId) { throw Hidden("The parameter name of ClsERPV3PhoneCommon.SetParamParentID"); }
            public static void SetParamBTypeNumber(Dictionary<string, object> parameters, string number) { throw Hidden("The parameter name of ClsERPV3PhoneCommon.SetParamBTypeNumber"); }
            public static void SetParametersDefaultMinValue(Dictionary<string, object> parameters, string names) { throw Hidden("The least values of ClsERPV3PhoneCommon.SetParametersDefaultMinValue"); }
            /// <summary>
            /// In a custom format, ':' is the culture's time separator, so the exact text depends
            /// on the current thread culture.
            /// </summary>
            public static string DatetimeToString(DateTime time) { return time.ToString("yyyy-MM-dd HH:mm:ss"); }
            /// <summary>
            /// The indexer overwrites an earlier value of the same name, where Add would throw.
            /// </summary>
            public static void SetParam(Dictionary<string, object> parameters, string name, object value) { parameters[name] = value; }
        }

        static class ClsStrHelper
        {
            /// <summary>
            /// Throws when value is shorter than start plus length. AddBtype calls it only for
            /// names over 80 characters.
            /// </summary>
            public static string FormatSubstring(string value, int start, int length) { return value.Substring(start, length); }
            /// <summary>Whether the text is missing, empty, "null", or the given value that also stands for none.</summary>
            public static bool IsStringNullOrEmptyOrDBNullOrNullString(string value, string none)
            {
                // "null" matches in any case, while none is compared exactly.
                return string.IsNullOrEmpty(value) || string.Equals(value, "null", StringComparison.OrdinalIgnoreCase) || value == none;
            }
        }

        static class ClsObject
        {
            /// <summary>
            /// Both null and DBNull become "".
            /// </summary>
            public static string ObjectToString(object value) { return value == null || value == DBNull.Value ? "" : value.ToString(); }
        }

        static class ClsDataTableHelper
        {
            /// <summary>
            /// A null table counts as zero rows.
            /// </summary>
            public static int GetRowCount(DataTable table) { return table == null ? 0 : table.Rows.Count; }
            public static DataTable GetDefaultNumberNext(DbHelperSQL db, string table, string field, DataTable config, Dictionary<string, object> parameters) { throw Hidden("How ClsDataTableHelper.GetDefaultNumberNext numbers and files the record"); }
        }

        static class ClsDbConst
        {
            public static string TableName_BType { get { throw Hidden("The value of ClsDbConst.TableName_BType"); } }
            public static string FieldName_BTypeNumber { get { throw Hidden("The value of ClsDbConst.FieldName_BTypeNumber"); } }
            /// <summary>
            /// Parts are joined with no separator, so each part must carry its own spacing. Null
            /// parts add nothing.
            /// </summary>
            public static string Param_SetString(string[] parts) { return string.Concat(parts); }
        }

        static class ClsDataBase
        {
            public static string ExecuteProcReturn(DbHelperSQL db, string text, string outputName) { throw Hidden("How ClsDataBase.ExecuteProcReturn calls the procedure"); }
        }

        static class ClsSqlHelper
        {
            public static int ExecuteNonQuery(DbHelperSQL db, string sql) { return db.ExecuteNonQuery(sql); }
        }
    }
}
