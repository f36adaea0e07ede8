/*
 * Implements the report side of the phone interface. Most overrides throw NotSupportedException.
 * Only the stock detail report builds a dictionary of named parameters, passes it with the name
 * "S_StockDetailReport" to SqlHelpers.ExecquerySqlText, and returns the table it gets back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Web;
using System.IO.Compression;
using Model;
using Newtonsoft.Json;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        public ReportPhoneInterface()
        {
        }
        /// <summary>
        /// Like the next four overrides, this one always throws NotSupportedException, so callers
        /// need another implementation for this lookup.
        /// </summary>
        public override System.Data.DataTable GetGetBillCodeFromGrasp(string DbName, string LoginID, string nWork, string BillType, string oldBillCode, string BillDate)
        {
            throw new NotSupportedException();
        }
        public override System.Data.DataTable GetProductionBillList(string DbName, string LoginID, string BeginDate, string EndDate, string BillCode, 
            string WTypeID_, string PTypeID_, string ScanBar, string Comment)
        {
            throw new NotSupportedException();
        }
        public override System.Data.DataTable GetProductionBillDetail(string DbName, string LoginID, string BillId)
        {
            throw new NotSupportedException();
        }
        public override System.Data.DataTable GetStockCargoReport(string DbName, string KTypeID_, string LoginID, string CargoID)
        {
            throw new NotSupportedException();
        }
        public override System.Data.DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber, string BeginDate, string EndDate, string LoginId)
        {
            throw new NotSupportedException();
        }
        public override DataTable GetStockDetailReport(String DbName,
         string SortID,
         string BeginDate,
         string EndDate,
         string PTypeID_,
         string BTypeID_,
         string ETypeID_,
         string KTypeID_,
         string STypeID_,
         string UserId)
        {
            // This empty table is handed to the helper, and the helper's return value replaces it
            // before it is returned.
            DataTable dt = new DataTable();

            Dictionary<string, object> Params = new Dictionary<string, object>();

            // The fixed settings here and below come from IntConstants.GetIndex by numeric index
            // rather than from the caller's arguments.
            Params.Add("SortID", IntConstants.GetIndex(154420));
            Params.Add("PTypeID_", PTypeID_);
            // KTypeID_ must not be null because Trim is called on it. A value of "  K1 " is sent
            // as "K1", and whitespace alone becomes "".
            Params.Add("KTypeID_", KTypeID_.Trim().Length == 0 ? "" : KTypeID_.Trim());

            Params.Add("BeginDate", BeginDate);
            Params.Add("EndDate", EndDate);
            Params.Add("BeginType", IntConstants.GetIndex(154424));
            // This literal text is sent as written, with no lookup.
            Params.Add("IsBorrow", "自有");
            Params.Add("SortType", IntConstants.GetIndex(154428));
            Params.Add("IsThird", IntConstants.GetIndex(154432));
            Params.Add("Enable?", IntConstants.GetIndex(154436));
            Params.Add("1", IntConstants.GetIndex(154440));
            dt = SqlHelpers.ExecquerySqlText(DbName, "S_StockDetailReport", dt, Params);

            return dt;
        }
    }
}
