/*
 * Runs the stock detail report by filling a named-parameter dictionary and passing it to a stored
 * procedure on the database chosen by DbName. Only PTypeID_, KTypeID_, BeginDate and EndDate come
 * from the caller. Every other entry is a fixed value looked up from StringTable or IntConstants.
 * The procedure's table passes through ProcedureExecutor.Execute before it is returned.
 */
using DBUtility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using ICSharpCode.SharpZipLib.Zip;
using Model;
using DBUtility.PhoneInterface ;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BusinessBillReport : ReportPhoneInterface
    {
        public BusinessBillReport()
        {
        }

        #region 库存明细
        /// <summary>
        /// 库存明细报表
        /// </summary>
        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_,
            string UserId)
        {
            DataTable dt = new DataTable();
            // Keys come from StringTable lookups, and Dictionary.Add throws ArgumentException on a
            // repeated key, so each lookup must yield a distinct name.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(StringTable.GetString(1552303), IntConstants.GetIndex(166416));
            parameters.Add(StringTable.GetString(1552314), PTypeID_);
            // KTypeID_ must not be null because Trim is called on it. A blank or whitespace-only
            // value such as "  " is replaced by the same fixed StringTable entry used later;
            // otherwise the trimmed text is sent.
            parameters.Add(StringTable.GetString(1552333), KTypeID_.Trim().Length == 0 ? StringTable.GetString(1552352) : KTypeID_.Trim());
            // The dates are passed through as strings without parsing or checks here.
            parameters.Add(StringTable.GetString(1552355), BeginDate);
            parameters.Add(StringTable.GetString(1552378), EndDate);
            parameters.Add(StringTable.GetString(1552397), IntConstants.GetIndex(166420));
            parameters.Add(StringTable.GetString(1429019), StringTable.GetString(38804));
            parameters.Add(StringTable.GetString(1552428), IntConstants.GetIndex(166424));
            parameters.Add(StringTable.GetString(1552445), IntConstants.GetIndex(166428));
            parameters.Add(StringTable.GetString(1552462), IntConstants.GetIndex(166432));
            parameters.Add(StringTable.GetString(1552481), IntConstants.GetIndex(166436));
            // These trailing entries all carry that same fixed value used for a blank KTypeID_.
            parameters.Add(StringTable.GetString(1687846), StringTable.GetString(1552352));
            parameters.Add(StringTable.GetString(1687863), StringTable.GetString(1552352));
            parameters.Add(StringTable.GetString(1687880), StringTable.GetString(1552352));
            parameters.Add(StringTable.GetString(1687895), StringTable.GetString(1552352));
            parameters.Add(StringTable.GetString(1687906), StringTable.GetString(1552352));
            parameters.Add(StringTable.GetString(1687919), StringTable.GetString(1552352));
            parameters.Add(StringTable.GetString(1687934), StringTable.GetString(1552352));

            // The empty dt goes to RunProcedure with the parameters, and the table returned by
            // ProcedureExecutor.Execute replaces it.
            dt = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1552500), dt, parameters));

            return dt;
        }
        #endregion
    }
}
