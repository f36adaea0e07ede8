/*
 * Builds and runs the sale-report price queries for one database. The target is derived from
 * DbName through PasswordHelp.DecryptDES on every call. The list and detail methods follow one
 * pattern: they read the first row returned for X_Sale_ReportSale_PriceList and split one of its
 * columns. That part, or a substring check on the same column, picks which SQL text runs next.
 * When that check fails, a second lookup supplies a value that is formatted into the final SQL.
 * IsCheckReport separately tests a bill's check flag.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
using Maticsoft.DBUtility;

namespace DBUtility.WEBEditionName
{
	public partial class SyraNixV81 : BaseWEBEditionName
	{
		public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
		{
			StringBuilder strSql = new StringBuilder();
			StringBuilder id = new StringBuilder();
			id.Append(DataAccessHelpers.ResourceStrings.GetString(354701));
			// The setup batch below runs only when this scalar is not exactly "1". A null or
			// DBNull result converts to an empty string and so also triggers it.
			if (!object.Equals(Convert.ToString(DBUtility.PasswordHelp.DecryptDES(DbName).GetSingle(id.ToString(), DataAccessHelpers.IntConstants.GetIndex(71992))), "1"))
			{
				strSql = new StringBuilder();
				// The four resource fragments are joined into one batch and executed before any
				// reading.
				strSql.Append(DataAccessHelpers.ResourceStrings.GetString(354837));
				strSql.Append(DataAccessHelpers.ResourceStrings.GetString(354914));
				strSql.Append(DataAccessHelpers.ResourceStrings.GetString(354991));
				strSql.Append(DataAccessHelpers.ResourceStrings.GetString(355056));
				DBUtility.PasswordHelp.DecryptDES(DbName).ExecuteNonQuery(strSql.ToString());
			}
			string text = "X_Sale_ReportSale_PriceList";
			DataTable dataTable = DbHelperSQL.Query(DBUtility.PasswordHelp.DecryptDES(DbName), text).Tables[0];
			// strSql2 collects every filter, and strSql3 gets the same filters except UserID. Both
			// stay empty when the first query returns too few rows, so the count query then runs
			// with no filter.
			string strSql2 = string.Empty;
			string strSql3 = string.Empty;
			if (dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(72000))
			{
				string value = dataTable.Rows[0][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString();
				char[] array2 = new char[1];
				array2[0] = (char)DataAccessHelpers.IntConstants.GetIndex(72016);
				// Split throws IndexOutOfRangeException if the column has fewer parts than this
				// index needs.
				string text3 = value.Split(array2)[DataAccessHelpers.IntConstants.GetIndex(72020)];
				if (!string.IsNullOrEmpty(stardate))
				{
					// Each value passes through EscapeSql before it is quoted, and a null or empty
					// argument adds no filter.
					strSql3 = strSql3 + " and (BillDate >= '" + EscapeSql(stardate) + "')";
					strSql2 = strSql2 + " and (BillDate >= '" + EscapeSql(stardate) + "')";
				}
				if (!string.IsNullOrEmpty(enddate))
				{
					strSql3 = strSql3 + " and (BillDate <= '" + EscapeSql(enddate) + "')";
					strSql2 = strSql2 + " and (BillDate <= '" + EscapeSql(enddate) + "')";
				}
				if (!string.IsNullOrEmpty(userid))
				{
					strSql2 += " and (UserID = '" + EscapeSql(userid) + "')";
				}
				if (!string.IsNullOrEmpty(btypeId))
				{
					strSql3 = strSql3 + " and (Btypeid = '" + EscapeSql(btypeId) + "')";
					strSql2 = strSql2 + " and (Btypeid = '" + EscapeSql(btypeId) + "')";
				}
				// A split part equal to "1" and a column containing the resource marker both lead
				// to the same formatted query.
				if (string.Equals(text3, "1") || dataTable.Rows[0][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString().Contains(DataAccessHelpers.ResourceStrings.GetString(355523)))
				{
					// The last two arguments bound the rows. With page 20 and pagesize 10 the
					// upper bound is 30, so page acts as a row offset, not a page number.
					text = string.Format(DataAccessHelpers.ResourceStrings.GetString(776873), strSql3, strSql2, page + DataAccessHelpers.IntConstants.GetIndex(72044), page + pagesize);
				}
				else
				{
					text = DataAccessHelpers.ResourceStrings.GetString(363754);
					dataTable = DbHelperSQL.Query(DBUtility.PasswordHelp.DecryptDES(DbName), text).Tables[0];
					string stock = string.Empty;
					// If this lookup returns too few rows, text still holds the lookup SQL, so the
					// final query reruns it and returns its rows.
					if (dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(72056))
					{
						string value2 = dataTable.Rows[0][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString();
						char[] array3 = new char[1];
						array3[0] = (char)DataAccessHelpers.IntConstants.GetIndex(72072);
						stock = value2.Split(array3)[DataAccessHelpers.IntConstants.GetIndex(72076)];
						text = string.Format(DataAccessHelpers.ResourceStrings.GetString(795169), stock, strSql3, strSql2, page + DataAccessHelpers.IntConstants.GetIndex(72100), page + pagesize);
					}
				}
				dataTable = DbHelperSQL.Query(DBUtility.PasswordHelp.DecryptDES(DbName), text).Tables[0];
			}
			// count is the number of rows this query returns, not a value read from them, and the
			// query uses the full filter set including UserID.
			string text4 = string.Format(DataAccessHelpers.ResourceStrings.GetString(811141), strSql2);
			DataTable dataTable3 = DbHelperSQL.Query(DBUtility.PasswordHelp.DecryptDES(DbName), text4).Tables[0];
			count = dataTable3.Rows.Count;
			// When the first-row check fails, the caller gets that first query's own result.
			return dataTable;
		}

		public override DataTable GetSaleReportPriceDetail(string billid, string DbName)
		{
			string text = "X_Sale_ReportSale_PriceList";
			DataTable dataTable = DbHelperSQL.Query(DBUtility.PasswordHelp.DecryptDES(DbName), text).Tables[0];
			if (dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(72120))
			{
				string value = dataTable.Rows[0][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString();
				char[] array2 = new char[1];
				array2[0] = (char)DataAccessHelpers.IntConstants.GetIndex(72136);
				// This follows the same branch rule as the list method, splitting the same column
				// with its own constants.
				if (string.Equals(value.Split(array2)[DataAccessHelpers.IntConstants.GetIndex(72140)], "1") || dataTable.Rows[0][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString().Contains(DataAccessHelpers.ResourceStrings.GetString(355523)))
				{
					// billid is escaped before it is placed inside the quoted WHERE value.
					text = string.Format("select BillID, rtrim(ItemName)+rtrim(SizeName)+';【'+convert(varchar,UnitFactor1)+'/'+UnitName2 as ItemName,	isnull(rtrim(SizeName), 0) as SizeName,	CONVERT (NUMERIC (15, 6), CoefficientA) AS CoefficientA, CONVERT (NUMERIC (15, 6), CoefficientB) AS CoefficientB, UnitNumber AS UnitNumber,  UnitName1 AS UnitName1, Number1 AS Number1, Price1, UnitName2 AS UnitName2,	Number2 AS Number2, Price2, UnitName3 AS UnitName3, Number3 AS Number3,	Price3 from X_Sale_ReportSale_PriceList where BillID='{0}'", EscapeSql(billid));
				}
				else
				{
					text = DataAccessHelpers.ResourceStrings.GetString(363754);
					dataTable = DbHelperSQL.Query(DBUtility.PasswordHelp.DecryptDES(DbName), text).Tables[0];
					string text3 = string.Empty;
					// When this lookup has too few rows, the query below reruns the lookup and
					// returns its rows.
					if (dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(72152))
					{
						string value2 = dataTable.Rows[0][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString();
						char[] array3 = new char[1];
						array3[0] = (char)DataAccessHelpers.IntConstants.GetIndex(72168);
						text3 = value2.Split(array3)[DataAccessHelpers.IntConstants.GetIndex(72172)];
						text = string.Format(DataAccessHelpers.ResourceStrings.GetString(829063), text3, EscapeSql(billid));
					}
				}
				dataTable = DbHelperSQL.Query(DBUtility.PasswordHelp.DecryptDES(DbName), text).Tables[0];
			}
			return dataTable;
		}

		public override bool IsCheckReport(string billid, string DbName)
		{
			// Counts the bill's rows whose Check1 is 1, with NULL treated as 0, and returns what
			// DbHelperSQL.Exists reports for that count.
			string strSql = "select count(1) from X_Sale_ReportSale_PriceList where BillID='" + EscapeSql(billid) + "' and isnull(Check1 ,0)=1";
			if (DbHelperSQL.Exists(DBUtility.PasswordHelp.DecryptDES(DbName), strSql))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Holds eight string settings as public fields, each null until assigned.
		/// </summary>
		internal sealed class StockSettings
		{
			public string DefaultStock;
			public string UsePriceTrack;
			public string IfNewDataUpdate;
			public string DefaultPriceWay;
			public string Defaultpriceset;
			public string UserPower;
			public string StockStandards;
			public string IsDefaultPrice;
		}
	}
}
