/*
 * Builds a customer receivables list by running one SQL query and then adding two balance columns
 * to its rows in code. GetReceivableList combines three row sources: opening balances, payment and
 * receipt sheets grouped per customer and bill date, and customers created in the period. It then
 * takes a starting balance from two lookups. One is GetBeforeyingfu, which calls a stored
 * procedure. The other is GetOldAmountAndJiHuiAmount. A running total seeded with that starting
 * balance is then written into every result row.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Model;
using Maticsoft.DBUtility;

namespace DBUtility.PhoneInterface
{
	public partial class LanriRix : BasePhoneInterface
	{
		/// <summary>
		/// 获取指定日期以前的应收款,（不加客户条件）
		/// </summary>
		/// <param name="DbName">数据库名称</param>
		/// <param name="BTypeID_">客户ID类别合集（,1001,1002,1003）</param>
		/// <param name="BeginDate">开始统计时间</param>
		public DataTable GetBeforeyingfu(string DbName, string BTypeID_, string BeginDate)
		{
			// Joins the stored procedure name with fixed arguments '1', '3', '1' and 'C' around
			// the customer list and start date. The {0} prefix is not filled here; the text is
			// passed together with DbName to DbHelperSQLCommon.Query. GetReceivableList reads only
			// the first cell of the first row.
			string[] M_ParaValue = { "{0}..P_RP_DRABEVO_SumArrearageRecords '1','", SqlText(BTypeID_), "','3','", SqlText(BeginDate), "','1','C'" };
			string Sql_ = string.Concat(M_ParaValue);
			DataTable dt_sum = new DataTable();
			dt_sum = DbHelperSQLCommon.Query(DbName, Sql_, dt_sum);
			return dt_sum;
		}

		/// <summary>
		/// 应收款列表查询
		/// <param name="DbName">数据库名称</param>
		/// <param name="STypeID_">收款单类型[全部:1801,5001,5002,100;秤牌:5001,5002,100;安装:1801;其他:1801,5002]</param>
		/// <param name="starttime">查询的开始时间</param>
		/// <param name="endtime">查询的截止时间</param>
		/// <param name="BTypeID_">客户类别</param>
		/// </summary>
		public override DataTable GetReceivableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
		{
			DataTable dt_KeHu = new DataTable();
			StringBuilder strSql = new StringBuilder();

			// The outer SELECT only re-lists the grouped columns so that the WHERE at the end can
			// filter on the summed BalanceAmount.
			strSql.Append(" SELECT ");
			strSql.Append("  VT.FullName ,VT.BalanceCompany ,VT.MobilePhone ,VT.BtypeKindString ,VT.Description ,VT.FullAddress ,VT.CreateTime ,VT.LastBYWXRQ ");
			strSql.Append("  ,VT.KeHuID ,VT.BranchID ,VT.SManID ,VT.LastBYQKRQ ,VT.BalanceCashAmount ,VT.BalanceCmAmount ,VT.BalanceBankOtherAmount ,VT.BalanceReceive ,VT.BalanceAmount ");
			strSql.Append("  ,VT.LastBYGHRQ ,VT.mailaddress ,VT.isold ");
			strSql.Append("  FROM ( ");
			strSql.Append(" SELECT B.FullName ,B.BalanceCompany ,B.MobilePhone ,B.BtypeKindString ,B.Description ,B.FullAddress ,B.CreateTime ");
			strSql.Append("  ,MAX(B.LastBYWXRQ) AS LastBYWXRQ ");
			strSql.Append("  ,B.BTypeID AS KeHuID ,B.BranchID ,B.SManID ");
			// Correlated subquery: the latest BillDate of status '1' POS sheets with STypeID 5001
			// or 5002 for the same customer.
			strSql.Append("  ,(SELECT MAX(Sheet.BillDate) FROM {0}..VIW_POSSheet Sheet WHERE (Sheet.Status = '1') AND (STypeID IN (5001,5002)) AND (Sheet.BTypeID=B.BTypeID) ) AS LastBYQKRQ ");
			strSql.Append("  ,SUM(B.BalanceCashAmount) AS BalanceCashAmount ");
			strSql.Append("  ,SUM(B.BalanceCmAmount) AS BalanceCmAmount ");
			strSql.Append("  ,SUM(B.BalanceBankOtherAmount) AS BalanceBankOtherAmount ,SUM(B.BalanceReceive) AS BalanceReceive ,SUM(B.BalanceAmount) AS BalanceAmount ");
			strSql.Append("  ,MAX(B.LastBYGHRQ) AS LastBYGHRQ ,B.mailaddress ,B.isold ");
			strSql.Append(" FROM ");
			strSql.Append(" ( ");
			// First branch: opening balances. Amounts come from the Init columns, LastBYGHRQ is
			// the InitDate and isold is 1.
			strSql.Append(" SELECT VT.FullName, VT.BalanceCompany, VT.MobilePhone, VT.BtypeKindString ,VT.Description ,VT.FullAddress, VT.CreateTime  ,'' AS LastBYWXRQ ");
			strSql.Append(" ,VT.BTypeID ,VT.BranchID ,VT.SManID ,'' AS LastBYQKRQ, VT.InitCashArrear AS BalanceCashAmount ,VT.InitCmBalance AS BalanceCmAmount ,0 AS BalanceBankOtherAmount ,0 AS BalanceReceive ,VT.InitBalance AS BalanceAmount ");
			strSql.Append(" ,CONVERT(datetime,VT.InitDate) AS LastBYGHRQ ,VT.mailaddress ,1 AS isold ");
			strSql.Append(" FROM {0}..VIW_BaseBuss VT ");
			strSql.Append(" WHERE VT.Status = '1' ");
			strSql.Append("  AND (ABS(VT.InitBalance) > 0.001) ");
			strSql.Append("  AND VT.InitBalance <> 0 ");
			strSql.Append("  AND VT.InitDate IS NOT NULL ");
			strSql.Append(" AND VT.InitDate BETWEEN '" + SqlText(starttime) + "' AND '" + SqlText(endtime) + "' ");
			strSql.Append(" AND VT.BTypeID IN (" + ToIdList(BTypeID_) + ") ");
			strSql.Append(" UNION ALL ");
			// Second branch: payment and receipt sheets joined to the customer by OwnerID.
			strSql.Append(" SELECT V.FullName, V.BTypeBalanceCompany AS BalanceCompany, V.MobilePhone ,V.BtypeKindString, '' AS Description, '' AS FullAddress ");
			strSql.Append("  ,V.BillDate AS CreateTime ,'' AS LastBYWXRQ, V.BTypeID, V.BranchID ,V.SManID ,'' AS LastBYQKRQ  ");
			// Payment pay types are negated. Example: a PayType 0 sheet with MethodID '9995001'
			// and Total 50 adds -50 to BalanceCashAmount and -50 to BalanceAmount.
			strSql.Append("  ,SUM(CASE WHEN B.PayType in  (0,11,17) and B.MethodID = '9995001' THEN  - B.Total ELSE 0 END) AS BalanceCashAmount ");
			strSql.Append("  ,SUM(CASE WHEN B.PayType in  (0,11,17) and B.MethodID = '9995002' THEN  - B.Total ELSE 0 END) AS BalanceCmAmount ");
			strSql.Append("  ,SUM(CASE WHEN B.PayType in (0,11,17) AND B.MethodID NOT IN ('9995001', '9995002') THEN - B.Total ELSE 0 END) AS BalanceBankOtherAmount ");
			// Receipt pay types keep their sign here, but BalanceAmount on the next line negates
			// every Total.
			strSql.Append("  ,SUM(CASE WHEN B.PayType in (3,13,14,18,19,20,21,22) THEN  B.Total ELSE 0 END) AS BalanceReceive ");
			strSql.Append("  ,SUM(- B.Total) AS BalanceAmount, NULL AS LastBYGHRQ, V.mailaddress, 0 AS isold ");
			strSql.Append(" FROM {0}..VIW_SaleBuss V ");
			strSql.Append(" INNER JOIN {0}..VIW_WJSheet B ON V.BTypeID = B.OwnerID ");
			strSql.Append(" WHERE V.Status IN ('1') AND B.Status IN ('1') ");
			strSql.Append(" AND B.PayType in (0,3,11,13,14,17,18,19,20,21,22) ");
			strSql.Append(" AND V.BillDate BETWEEN '" + SqlText(starttime) + "' AND '" + SqlText(endtime) + "' ");
			strSql.Append(" AND V.BTypeID IN (" + ToIdList(BTypeID_) + ") ");
			// BillDate is in the GROUP BY, so this branch yields one row per customer per bill
			// date, and that date becomes CreateTime.
			strSql.Append(" GROUP BY V.FullName ,V.BTypeBalanceCompany ,V.MobilePhone ,V.BtypeKindString , V.BillDate ,V.BTypeID ,V.BranchID ,V.SManID ,V.mailaddress ");
			strSql.Append(" UNION ALL ");
			// Third branch: customers created in the period, with all amounts at zero. This branch
			// has no BTypeID condition.
			strSql.Append(" SELECT VT.FullName ,VT.BalanceCompany ,VT.MobilePhone   ,VT.BtypeKindString ,VT.Description ,VT.FullAddress ,VT.CreateTime ,'' AS LastBYWXRQ ");
			strSql.Append("  ,VT.BTypeID ,VT.BranchID ,VT.SManID ,'' AS LastBYQKRQ  ,0 AS BalanceCashAmount   ,0 AS BalanceCmAmount");
			strSql.Append("  ,0 AS BalanceBankOtherAmount   ,0 AS BalanceReceive   ,0 AS BalanceAmount   ,CONVERT(datetime, VT.InitDate) AS LastBYGHRQ ,VT.mailaddress ,0 AS isold ");
			strSql.Append(" FROM {0}..VIW_BaseBuss VT ");
			strSql.Append("  WHERE VT.Status IN ('1') ");
			strSql.Append(" AND VT.CreateTime BETWEEN '" + SqlText(starttime) + "' AND '" + SqlText(endtime) + "'");
			strSql.Append(" ) B ");
			// isold is part of the key, so opening-balance rows (1) never merge with sheet rows
			// (0). Third-branch rows merge with sheet rows only if Description and FullAddress are
			// '' and CreateTime equals the bill date.
			strSql.Append(" GROUP BY B.FullName ,B.BalanceCompany ,B.MobilePhone ,B.BtypeKindString ,B.Description ,B.FullAddress ,B.CreateTime ,B.BTypeID ,B.BranchID ,B.SManID ,B.mailaddress ,B.isold ");
			strSql.Append(" ) VT ");
			// Drops groups whose net balance is effectively zero. Zero-amount rows from the third
			// branch survive only when merged with a row that has a balance.
			strSql.Append(" WHERE (ABS(VT.BalanceAmount) > 0.001) ");
			dt_KeHu = DbHelperSQLCommon.Query(DbName, strSql.ToString(), dt_KeHu);
			// Adds the columns only when the query did not already return them, so the assignments
			// in the loop below always find them.
			if (!dt_KeHu.Columns.Contains("allamount"))
			{
				DataColumn dc_allamount = dt_KeHu.Columns.Add("allamount", Type.GetType("System.Decimal"));
			}
			if (!dt_KeHu.Columns.Contains("oldamount"))
			{
				DataColumn dc_oldamount = dt_KeHu.Columns.Add("oldamount", Type.GetType("System.Decimal"));
			}
			decimal dec_amountold = 0;
			decimal dec_jihuiamountold = 0;

			// A NULL first cell turns into "" through ToString and leaves the value at 0. Any
			// other text must parse as a decimal or Decimal.Parse throws.
			DataTable dt_old = GetOldAmountAndJiHuiAmount(DbName, BTypeID_);
			if (dt_old.Rows.Count > 0)
			{
				if (dt_old.Rows[0][0].ToString() != "")
				{
					dec_jihuiamountold = Decimal.Parse(dt_old.Rows[0][0].ToString());
				}
			}
			DataTable dt_before = GetBeforeyingfu(DbName, BTypeID_, starttime);
			if (dt_before.Rows.Count > 0)
			{
				if (dt_before.Rows[0][0].ToString() != "")
				{
					dec_amountold = Decimal.Parse(dt_before.Rows[0][0].ToString());
				}
			}
			decimal decOldAmount = dec_jihuiamountold + dec_amountold;
			// Keeps the starting balance unchanged for allamount while decOldAmount keeps
			// accumulating.
			decimal decTempOldAmount = decOldAmount;
			// The running total follows the row order the query returns, which has no ORDER BY.
			// Example: start 100, row with cash -30 and Cm -10 gives oldamount 100 - 30 + 10 = 80,
			// while allamount stays 100.
			foreach (DataRow dr in dt_KeHu.Rows)
			{
				decOldAmount = decOldAmount + Decimal.Parse(dr["BalanceCashAmount"].ToString()) - Decimal.Parse(dr["BalanceCmAmount"].ToString());
				dr["oldamount"] = decOldAmount;
				dr["allamount"] = decTempOldAmount;
			}
			return dt_KeHu;
		}
	}
}
