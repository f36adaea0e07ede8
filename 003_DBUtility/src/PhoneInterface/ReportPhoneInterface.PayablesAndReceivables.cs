/*
 * Builds ledger-style report queries over the Receipts table, joined to Bill, for one BTypeID and
 * returns the rows as DataTables. GetCMyingfu and GetCmyingshou build the same query shape from
 * different BVouchTypeCode sets. Their judge argument picks either an in-period date range or
 * everything dated before the start. GetPayableList runs GetCMyingfu twice: the earlier-dated run
 * supplies an opening figure, and the in-period rows get running-balance columns built from it.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using DBUtility;

namespace DBUtility.PhoneInterface
{
	internal partial class ReportPhoneInterface : BasePhoneInterface
	{
		/// <summary>
		/// judge "Receipts" keeps dates from starttime to endtime inclusive, "ReturnAmount" keeps
		/// dates before starttime, and any other value applies no date filter. Caller strings pass
		/// through SqlText before being spliced into quoted literals.
		/// </summary>
		public DataTable GetCMyingfu(string DbName, string starttime, string endtime, string BTypeID_, string judge)
		{
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string text = "";
            string text2 = "";
			string s = "";
			if (judge == "Receipts")
			{
				string[] array = new string[5];
				array[0] = " and r.date BETWEEN '";
				array[1] = SqlText(starttime);
				array[2] = "' AND '";
				array[3] = SqlText(endtime);
				array[4] = "'";
				text = string.Concat(array);
			}
			else if (judge == "ReturnAmount")
			{
				// text2 and s add only always-true conditions, so the date clause is the only real
				// difference from "Receipts" mode.
				text2 = " and 1=1";
				text = " and r.date < '" + SqlText(starttime) + "'";
				s = " and 1=1";
			}
			// This never-matching SELECT fixes the result column names, because a UNION takes its
			// names from the first branch, so callers see Company1, Createdate1, vouchtype1,
			// recBillNo1, cMemo1 and SortNo.
			stringBuilder.Append(" SELECT * FROM (SELECT NULL AS Company1,NULL AS Createdate1,NULL AS vouchtype1,NULL AS recBillNo1,NULL AS cMemo1,NULL AS SortNo WHERE 1=0" + text2 + " UNION ALL");
			stringBuilder.Append(" SELECT r.Company,r.Createdate,r.vouchtype,r.recBillNo,r.cMemo,r.SortNo FROM (");
			stringBuilder.Append(" SELECT b.Company,b.Createdate,b.BTypeID,b.date,b.SortNo,b.BillNo AS cMemo,a.BillNo AS recBillNo,");
			// Only codes '1' and '11' to '19' get a label; any other code yields NULL and is
			// dropped by the IS NOT NULL filter below.
			stringBuilder.Append(" CASE WHEN b.BVouchTypeCode='1' AND b.PayType IN ('现金','银行卡') THEN '现付'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='1' AND b.PayType IN ('到付','现结','月结') THEN '到付'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='1' THEN b.PayType");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='11' THEN '运费'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='12' THEN '装卸费'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='13' THEN '手续费'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='14' THEN '打单费'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='15' THEN '提货' WHEN b.BVouchTypeCode='16' THEN '送货'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='17' THEN '包装费' WHEN b.BVouchTypeCode='18' THEN '回扣'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='19' THEN '下脚料' END AS vouchtype");
			stringBuilder.Append(" FROM Receipts b LEFT JOIN Bill a ON b.BillNo=a.BillNo");
			stringBuilder.Append(" ) r WHERE r.vouchtype IS NOT NULL");
			stringBuilder.Append(" AND r.BTypeID='" + SqlText(BTypeID_) + "' ");
			stringBuilder.Append(" AND 1=1" + text);
			stringBuilder.Append(" UNION ALL");
			stringBuilder.Append(" SELECT b.Company,b.Createdate,'收银单' AS vouchtype,a.BillNo AS recBillNo,b.BillNo AS cMemo,b.SortNo");
			stringBuilder.Append(" FROM Receipts b LEFT JOIN Bill a ON b.BillNo=a.BillNo");
			// The second branch has no r alias, so the same date clause is rewritten to use
			// b.date.
			stringBuilder.Append(" WHERE b.BVouchTypeCode='5' AND b.BTypeID='" + SqlText(BTypeID_) + "'" + text.Replace("r.date", "b.date"));
			// This all-NULL row is always appended, so a successful query returns at least one row
			// even when no receipt matches.
			stringBuilder.Append(" UNION ALL SELECT NULL,NULL,NULL,NULL,NULL,NULL");
			stringBuilder.Append(" ) t");
			stringBuilder.Append(" WHERE 1=1" + s);
			// DbName goes through Base64.TryDecrypt before DBAccess uses it as the database name.
			return DBAccess.Instance.GetDataTable(Base64.TryDecrypt(DbName), stringBuilder.ToString(), dataTable);
		}
		/// <summary>
		/// Rows come from the in-period query; pfmoney holds a running balance and plmoney repeats
		/// the opening figure on every row.
		/// </summary>
		public override DataTable GetPayableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
		{
			DataTable dataTable = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			dataTable = GetCMyingfu(DbName, starttime, endtime, BTypeID_, "Receipts");
			// Columns are added only when missing, so Columns.Add never sees a duplicate name.
			if (!dataTable.Columns.Contains("plmoney"))
			{
				dataTable.Columns.Add("plmoney", Type.GetType("System.Decimal"));
			}
			if (!dataTable.Columns.Contains("pfmoney"))
			{
				dataTable.Columns.Add("pfmoney", Type.GetType("System.Decimal"));
			}
			decimal pfmoneys = 0M;
			decimal pzmoneys = 0M;
			// The first cell of the before-start result is used only when it is non-empty, because
			// a NULL cell's ToString gives an empty string; otherwise the opening stays 0.
			DataTable dataTable2 = GetCMyingfu(DbName, starttime, endtime, BTypeID_, "ReturnAmount");
			if (dataTable2.Rows[0][0].ToString() != "")
			{
				pfmoneys = Convert.ToDecimal(dataTable2.Rows[0][0].ToString());
			}
			// pzmoneys keeps the opening value while pfmoneys accumulates.
			pzmoneys = pfmoneys;
			// Manual enumeration with Dispose in finally behaves like foreach over the rows.
			IEnumerator enumerator = dataTable.Rows.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					// For example, with opening 100, a row with lmoney 50 and fmoney 20 gets
					// pfmoney 130 and plmoney 100, and a following row with lmoney 0 and fmoney 30
					// gets pfmoney 100. Convert.ToDecimal throws on text that is not a number.
					pfmoneys = pfmoneys + Convert.ToDecimal(dataRow["lmoney"].ToString()) - Convert.ToDecimal(dataRow["fmoney"].ToString());
					dataRow["pfmoney"] = pfmoneys;
					dataRow["plmoney"] = pzmoneys;
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			return dataTable;
		}
		/// <summary>
		/// Uses the same query shape and judge modes as GetCMyingfu, but over the receivable
		/// voucher codes.
		/// </summary>
		public DataTable GetCmyingshou(string DbName, string starttime, string endtime, string BTypeID_, string judge)
		{
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string text = "";
            string text2 = "";
			string s = "";
			if (judge == "Receipts")
			{
				string[] array = new string[5];
				array[0] = " and r.date BETWEEN '";
				array[1] = SqlText(starttime);
				array[2] = "' AND '";
				array[3] = SqlText(endtime);
				array[4] = "'";
				text = string.Concat(array);
			}
			else if (judge == "ReturnAmount")
			{
				text2 = " and 1=1";
				text = " and r.date < '" + SqlText(starttime) + "'";
				s = " and 1=1";
			}
			stringBuilder.Append(" SELECT * FROM (SELECT NULL AS Company1,NULL AS Createdate1,NULL AS vouchtype1,NULL AS recBillNo1,NULL AS cMemo1,NULL AS SortNo WHERE 1=0" + text2 + " UNION ALL");
			stringBuilder.Append(" SELECT r.Company,r.Createdate,r.vouchtype,r.recBillNo,r.cMemo,r.SortNo FROM (");
			stringBuilder.Append(" SELECT b.Company,b.Createdate,b.BTypeID,b.date,b.SortNo,b.BillNo AS cMemo,a.BillNo AS recBillNo,");
			// Codes '2' and '21' to '29' are labeled here, with code '2' split by PayType; an
			// unlisted code or pay type gives NULL and is filtered out.
			stringBuilder.Append(" CASE WHEN b.BVouchTypeCode='2' AND b.PayType IN ('现金','银行卡','到付','现结','月结') THEN '现付'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='2' AND b.PayType IN ('预付','回付','付款','其他') THEN '预收'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='21' THEN '运费'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='22' THEN '装卸费'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='23' THEN '手续费'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='24' THEN '打单费'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='25' THEN '提货'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='26' THEN '送货' WHEN b.BVouchTypeCode='27' THEN '包装费'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='28' THEN '回扣'");
			stringBuilder.Append(" WHEN b.BVouchTypeCode='29' THEN '下脚料' END AS vouchtype");
			stringBuilder.Append(" FROM Receipts b LEFT JOIN Bill a ON b.BillNo=a.BillNo");
			stringBuilder.Append(" ) r WHERE r.vouchtype IS NOT NULL");
			stringBuilder.Append(" AND r.BTypeID='" + SqlText(BTypeID_) + "' ");
			stringBuilder.Append(" AND 1=1" + text);
			stringBuilder.Append(" UNION ALL");
			stringBuilder.Append(" SELECT b.Company,b.Createdate,'付款单' AS vouchtype,a.BillNo AS recBillNo,b.BillNo AS cMemo,b.SortNo");
			stringBuilder.Append(" FROM Receipts b LEFT JOIN Bill a ON b.BillNo=a.BillNo");
			// Code '6' rows get a fixed label without going through the CASE, and share the same
			// BTypeID and date clause.
			stringBuilder.Append(" WHERE b.BVouchTypeCode='6' AND b.BTypeID='" + SqlText(BTypeID_) + "'" + text.Replace("r.date", "b.date"));
			stringBuilder.Append(" UNION ALL SELECT NULL,NULL,NULL,NULL,NULL,NULL");
			stringBuilder.Append(" ) t");
			stringBuilder.Append(" WHERE 1=1" + s);
			return DBAccess.Instance.GetDataTable(Base64.TryDecrypt(DbName), stringBuilder.ToString(), dataTable);
		}
	}
}
