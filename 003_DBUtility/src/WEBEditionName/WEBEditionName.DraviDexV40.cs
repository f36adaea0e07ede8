/*
 * Builds SQL text for customer record lists, default contacts and membership card statistics from
 * resource-string fragments and runs it against the database named by DBName. Each filter method
 * appends a fragment for every non-empty argument, with single quotes doubled, into one condition
 * string that is shared by a count query and a row query. Paged methods run the count, write it
 * through the ref parameter and return the first table of the row query. The card summary method
 * instead runs several statements in a fixed order before it reads titles and the final result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using ResourceStrings = DBUtility.WEBEditionName.DataAccessHelpers.ResourceStrings;
using TextChecks = DBUtility.WEBEditionName.DataAccessHelpers.TextChecks;
using DatabaseNameResolver = DBUtility.WEBEditionName.DataAccessHelpers.DatabaseNameResolver;
using StringEquality = DBUtility.WEBEditionName.DataAccessHelpers.StringEquality;
using IntConstants = DBUtility.WEBEditionName.DataAccessHelpers.IntConstants;

namespace DBUtility.WEBEditionName
{
	public partial class DraviDexV40 : BaseWEBEditionName
	{
		/// <summary>
		/// 客户档案列表
		/// </summary>
		public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
		{
			// Stays empty when every filter is null or empty, so both queries then get no appended
			// condition.
			string con = "";
			if (!string.IsNullOrEmpty(loginId))
			{
				// Doubling each apostrophe, for example O'Neil becoming O''Neil, keeps the value
				// inside the quoted literal that the format fragment places it in.
				con += string.Format(ResourceStrings.GetString(201105), loginId.Replace("'", "''"));
			}
			if (!string.IsNullOrEmpty(cusname))
			{
				con += string.Format(ResourceStrings.GetString(201148), cusname.Replace("'", "''"));
			}
			if (!string.IsNullOrEmpty(nub))
			{
				con += string.Format(ResourceStrings.GetString(201201), nub.Replace("'", "''"));
			}
			// The first bound is page plus an IntConstants offset and the second is page +
			// pageSize, so page acts as a row offset here; with page 20 and pageSize 10 the upper
			// bound is 30.
			string sql = string.Format(ResourceStrings.GetString(201240), page + IntConstants.GetIndex(124124), page + pageSize, con);
			string countSql = ResourceStrings.GetString(202696) + con;
			DataTable dt = DBHelper.SqlQuery(new DbHelperSQL(DBName), countSql).Tables[0];
			// Reads the first cell of the count result; int.Parse throws if the cell is not an
			// integer, and Rows[0] throws if the query returns no rows.
			count = int.Parse(dt.Rows[0][0].ToString());
			return DBHelper.SqlQuery(new DbHelperSQL(DBName), sql).Tables[0];
		}
		/// <summary>
		/// 导出Excel用
		/// </summary>
		public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
		{
			string con = "";
			if (!string.IsNullOrEmpty(loginId))
			{
				con += string.Format(ResourceStrings.GetString(201105), loginId.Replace("'", "''"));
			}
			if (!string.IsNullOrEmpty(cusname))
			{
				// Uses a different cusname fragment than GetData, the same one GetContent uses.
				con += string.Format(ResourceStrings.GetString(204184), cusname.Replace("'", "''"));
			}
			if (!string.IsNullOrEmpty(nub))
			{
				con += string.Format(ResourceStrings.GetString(201201), nub.Replace("'", "''"));
			}
			// No paging or count: every row matching the condition is returned.
			string sql = string.Format(ResourceStrings.GetString(204247), con);
			return DBHelper.SqlQuery(new DbHelperSQL(DBName), sql).Tables[0];
		}
		/// <summary>
		/// 客户档案获取默认联系人
		/// </summary>
		public override DataTable GetCusName(string DBName)
		{
			// Runs a fixed query that takes no filters.
			string sql = ResourceStrings.GetString(205297);
			return DBHelper.SqlQuery(new DbHelperSQL(DBName), sql).Tables[0];
		}


		/// <summary>
		/// 获取往来单位默认联系人
		/// </summary>
		public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
		{
			string con = "";
			if (!string.IsNullOrEmpty(loginId))
			{
				con += string.Format(ResourceStrings.GetString(201105), loginId.Replace("'", "''"));
			}
			if (!string.IsNullOrEmpty(cusname))
			{
				con += string.Format(ResourceStrings.GetString(204184), cusname.Replace("'", "''"));
			}
			if (!string.IsNullOrEmpty(nub))
			{
				con += string.Format(ResourceStrings.GetString(205517), nub.Replace("'", "''"));
			}
			// Here the count is taken before the page query is built, and pageSize and page pass
			// unchanged into the format instead of being turned into bounds as in GetData.
			string countSql = ResourceStrings.GetString(1163452) + con;
			DataTable dt = DBHelper.SqlQuery(new DbHelperSQL(DBName), countSql).Tables[0];
			count = int.Parse(dt.Rows[0][0].ToString());
			string sql = string.Format(ResourceStrings.GetString(205886), pageSize, page, con);
			return DBHelper.SqlQuery(new DbHelperSQL(DBName), sql).Tables[0];
		}

		/// <summary>
		/// 会员卡统计查询明细
		/// </summary>
		public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
		{
			// Each filter is wrapped in its own prefix fragment and the shared closing fragment
			// 3626 rather than in one format string.
			string conn = "";
			if (!string.IsNullOrEmpty(btypeid))
			{
				conn += ResourceStrings.GetString(207080) + btypeid.Replace("'", "''") + ResourceStrings.GetString(3626);
			}
			if (!string.IsNullOrEmpty(loginid))
			{
				conn += ResourceStrings.GetString(207119) + loginid.Replace("'", "''") + ResourceStrings.GetString(3626);
			}
			if (!string.IsNullOrEmpty(begindate))
			{
				conn += ResourceStrings.GetString(207158) + begindate.Replace("'", "''") + ResourceStrings.GetString(3626);
			}
			if (!string.IsNullOrEmpty(enddate))
			{
				conn += ResourceStrings.GetString(207221) + enddate.Replace("'", "''") + ResourceStrings.GetString(3626);
			}
			string sqlCard = string.Format(ResourceStrings.GetString(207284), pageSize, page, conn);
			string sqlCardCount = ResourceStrings.GetString(208380) + conn;
			DataTable dt = DBHelper.SqlQuery(new DbHelperSQL(DBName), sqlCardCount).Tables[0];
			count = int.Parse(dt.Rows[0][0].ToString());
			return DBHelper.SqlQuery(new DbHelperSQL(DBName), sqlCard).Tables[0];
		}

		/// <summary>
		/// 会员卡统计汇总
		/// </summary>
		public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
		{
			StringBuilder sbsql = new StringBuilder();
			string sql = ResourceStrings.GetString(208728);
			// Convert.ToString turns a null GetSingle result into an empty string, which is then
			// compared ordinally to a resource string; the extra statement is executed only on a
			// match.
			if (string.Equals(Convert.ToString(new DbHelperSQL(DBName).GetSingle(sql, IntConstants.GetIndex(124224))), ResourceStrings.GetString(12982)))
			{
				sbsql = new StringBuilder();
				// Append returns the same builder, so the named variables all alias sbsql and go
				// unused; only the combined text matters.
				StringBuilder strCardTypeTitle = sbsql.Append(ResourceStrings.GetString(208847));
				int i = new DbHelperSQL(DBName).ExecuteNonQuery(sbsql.ToString());
			}
			sbsql = new StringBuilder();
			StringBuilder stckContionStat = sbsql.Append(ResourceStrings.GetString(208902));
			StringBuilder stckCardTypeStat = sbsql.Append(ResourceStrings.GetString(178732));
			StringBuilder stckGoodsFeeStat = sbsql.Append(ResourceStrings.GetString(208963));
			StringBuilder stckAddVipStat = sbsql.Append(ResourceStrings.GetString(209020));
			StringBuilder stckConsumeStat = sbsql.Append(ResourceStrings.GetString(209081));
			// The five fragments run as one batch, in append order, before the statistic statement
			// and the reads below.
			int i1 = new DbHelperSQL(DBName).ExecuteNonQuery(sbsql.ToString());
			// contion is appended as given, without quote doubling, so the caller supplies
			// finished condition text.
			string sqlStat = ResourceStrings.GetString(209116) + contion;
			int i2 = new DbHelperSQL(DBName).ExecuteNonQuery(sqlStat);
			string sqlCustomer = ResourceStrings.GetString(209546);
			// dtTitle receives the first table of this query through the ref parameter, replacing
			// whatever the caller passed.
			dtTitle = DBHelper.SqlQuery(new DbHelperSQL(DBName), sqlCustomer).Tables[0];
			sbsql = new StringBuilder();
			StringBuilder strTitle1 = sbsql.Append(ResourceStrings.GetString(209603));
			StringBuilder strTitle2 = sbsql.Append(ResourceStrings.GetString(209668));
			StringBuilder strTitle3 = sbsql.Append(ResourceStrings.GetString(209836));
			StringBuilder strTitle4 = sbsql.Append(ResourceStrings.GetString(210040));
			StringBuilder strTitle5 = sbsql.Append(ResourceStrings.GetString(210155));
			StringBuilder strTitle6 = sbsql.Append(ResourceStrings.GetString(210615));
			// The six fragments are concatenated and run as one query, and its first table is the
			// summary result.
			return DBHelper.SqlQuery(new DbHelperSQL(DBName), sbsql.ToString()).Tables[0];
		}
		/// <summary>
		/// 会员卡统计导出Excel
		/// </summary>
		public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
		{
			string conn = "";
			if (!string.IsNullOrEmpty(btypeid))
			{
				conn += ResourceStrings.GetString(207080) + btypeid.Replace("'", "''") + ResourceStrings.GetString(3626);
			}
			if (!string.IsNullOrEmpty(loginid))
			{
				conn += ResourceStrings.GetString(207119) + loginid.Replace("'", "''") + ResourceStrings.GetString(3626);
			}
			if (!string.IsNullOrEmpty(begindate))
			{
				conn += ResourceStrings.GetString(207158) + begindate.Replace("'", "''") + ResourceStrings.GetString(3626);
			}
			if (!string.IsNullOrEmpty(enddate))
			{
				conn += ResourceStrings.GetString(207221) + enddate.Replace("'", "''") + ResourceStrings.GetString(3626);
			}
			// Uses the same filter fragments as GetCustomerCard but returns all matching rows,
			// with no count or paging.
			string sql = string.Format(ResourceStrings.GetString(210644), conn);

			return DBHelper.SqlQuery(new DbHelperSQL(DBName), sql).Tables[0];
		}
	}
}
