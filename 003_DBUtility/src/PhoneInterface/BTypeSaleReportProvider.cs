/*
 * Runs the stored procedure P_GetLargeList_StockReport_l8 on the database named by DbName and
 * returns the table it produces. The procedure's arguments are collected in a dictionary. Some
 * values come from the caller's product and stock IDs and the date range. Others are looked up
 * from IntConstants or fixed at "0".
 */
using System;
using System.Data;
using System.Collections.Generic;
using DBUtility.PhoneInterface;
using DBUtility;
using System.Data.SqlClient;
using System.Data.OleDb;
using Model;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class BTypeSaleReportProvider : BusinessBillReport
	{
		public BTypeSaleReportProvider()
		{
		}

		public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
		{
			DataTable DataTable_Result = new DataTable();
			// Each key and value here goes to RunProcCmd together with the procedure name.
			Dictionary<string, object> dictionary_0 = new Dictionary<string, object>();
			dictionary_0.Add("TableFlag", IntConstants.GetIndex(170924));
			dictionary_0.Add("ProductTypeID", PTypeID_);
			// The stock ID is trimmed, and a blank one is sent as "0": " 12 " becomes "12", and "
			// " becomes "0".
			dictionary_0.Add("StypeId", KTypeID_.Trim().Length == 0 ? "0" : KTypeID_.Trim());
			dictionary_0.Add("BeginDate", BeginDate);
			dictionary_0.Add("EndDate", EndDate);
			dictionary_0.Add("精度", IntConstants.GetIndex(170928));
			dictionary_0.Add("StockTable", "");
			dictionary_0.Add("价格来源", IntConstants.GetIndex(170932));
			dictionary_0.Add("税率", IntConstants.GetIndex(170936));
			dictionary_0.Add("销售单号", IntConstants.GetIndex(170940));
			dictionary_0.Add("采购单号", IntConstants.GetIndex(170944));
			dictionary_0.Add("加工单号", "0");
			dictionary_0.Add("缺料单号", "0");
			dictionary_0.Add("生产领料单", "0");
			dictionary_0.Add("母件码", "0");
			dictionary_0.Add("平均进价", "0");
			dictionary_0.Add("最后进价", "0");
			dictionary_0.Add("借入(商品)", "0");
			// The table returned by RunProcCmd replaces the empty table created above.
			DataTable_Result = SqlFactory.CreateSql(DbName).RunProcCmd("P_GetLargeList_StockReport_l8", DataTable_Result, dictionary_0);
			return DataTable_Result;
		}
	}
}
