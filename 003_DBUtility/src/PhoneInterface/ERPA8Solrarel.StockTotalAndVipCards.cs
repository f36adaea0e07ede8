/*
 * Builds SQL filter text from escaped caller input and per-user permission values, runs it through
 * SqlHelper against the named database, and returns the first result table. The stock report runs
 * three queries in order: the main rows first, then one invoice value and then Field1/Field2, each
 * taken from the first row of its query and copied onto every main row. The VIP card lookup
 * matches the card code, name and phone with LIKE patterns. The recharge history filters by exact
 * card code, and by date only when both dates are given.
 */
using System;
using System.Text;
using System.Data;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// ERPA8 95接口
	/// </summary>
	public partial class ERPA8Solrarel : BasePhoneInterface
	{
		/// <summary>
		/// 获取库存总金额的报表
		/// </summary>
		/// <param name="DbName">DbName</param>
		/// <param name="stypeid">类别编码</param>
		/// <param name="KTypeID_">仓库编号</param>
		/// <param name="Loginid"></param>
		/// <returns>返回DataTable结果集</returns>
		public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
		{
			// PNum, BNum, KNum and ANum are passed by ref here and read by the permission checks
			// below, so this call must come first.
			getUserPower(DbName, Loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

			DataTable dt = new DataTable();
			StringBuilder sb = new StringBuilder();
			string KTSellWhere = "";
			string STSellWhere = "";
			string StoreageWhere = "";
			// A null stypeid throws here rather than counting as empty.
			if (stypeid.ToString() != "")
			{
				// Prefix match: stypeid "01" gives STypeID like '01%', which matches 01 and 0102.
				STSellWhere = " And STypeID like '" + EscapeSqlText(stypeid) + "%'";
			}

			// The first matching branch wins. "1 = 1 " keeps the fragment a complete predicate, so
			// the And-prefixed fragments can follow it.
			if (Loginid == "WLZX")
			{
				KTSellWhere = "1 = 1 ";
			}
			else if (KNum == "WLZX")
			{
				KTSellWhere = "1 = 1 ";
			}
			else if (PNum == "WLZX")
			{
				// This branch limits rows to the warehouses listed for this user name in KTypeD.
				KTSellWhere = "ka.KTypeID in (select KTypeID from KTypeD where UserName='" + EscapeSqlText(Loginid) + "')";
			}
			else
			{
				// Two conditions must hold. The user must have a warehouse whose K33 holds the
				// row's stocktype between !| and |!, so "1" cannot match inside "12". The row's
				// own warehouse must also be assigned to the user.
				string[] Sql = new string[5];

				Sql[0] = "Exists ( Select Top 1 KTP.STypeID from KType  KTP where KTP.KTypeID in (select KTypeID from KTypeD where UserName='";
				Sql[1] = EscapeSqlText(Loginid);
				Sql[2] = "') And KTP.K33 like '%!|'+ka.stocktype +'|!%' COLLATE Chinese_PRC_CI_AS ) And ka.KTypeID in (select KTypeID from KTypeD where UserName='";
				Sql[3] = EscapeSqlText(Loginid);
				Sql[4] = "')";

				KTSellWhere = string.Concat(Sql);
			}
			if (KTypeID_.ToString() != "")
			{
				StoreageWhere = " And KTypeID like '" + EscapeSqlText(KTypeID_) + "%'";
			}

			// KTSellWhere must come first because it is the only fragment without a leading "
			// And".
			sb.AppendFormat(@"{0}{1}{2}", KTSellWhere, StoreageWhere, STSellWhere);

			dt = SqlHelper.Query(SqlHelper.GetConnection(DbName), sb.ToString()).Tables[0];

			// The column is added only when the query did not return it, so the assignments below
			// cannot fail.
			if (!dt.Columns.Contains("开票信息"))
			{
				dt.Columns.Add("开票信息", Type.GetType("System.String"));
			}
			sb = new StringBuilder();

			// The invoice query checks ANum instead of KNum and limits by StockDtl.KTypeID for
			// users without that permission.
			string WhereSql = "";
			if (Loginid == "WLZX")
			{
				WhereSql = @"1 = 1";
			}
			else if (ANum == "WLZX")
			{
				WhereSql = "1 = 1";
			}
			else
			{
				WhereSql = "StockDtl.KTypeID in (select KTypeID from KTypeD where UserName='" + EscapeSqlText(Loginid) + "')";
			}

			sb.AppendFormat(@"{0}", WhereSql);

			DataTable dt1 = SqlHelper.Query(SqlHelper.GetConnection(DbName), sb.ToString()).Tables[0];

			// Only dt1's first row and first column are used, and that value is copied onto every
			// report row. When dt1 is empty, the column stays DBNull.
			if (dt1.Rows.Count > 0)
			{
				foreach (DataRow r in dt.Rows)
				{
					r["开票信息"] = dt1.Rows[0][0].ToString();
				}
			}

			if (!dt.Columns.Contains("Field1"))
			{
				dt.Columns.Add("Field1", Type.GetType("System.String"));
			}
			if (!dt.Columns.Contains("Field2"))
			{
				dt.Columns.Add("Field2", Type.GetType("System.String"));
			}
			sb = new StringBuilder();
			// StoreageWhere is reset because it is reused here for the user-name filter.
			StoreageWhere = "";
			WhereSql = "";
			if (Loginid == "WLZX")
			{
				WhereSql = "1 = 1";
			}
			else if (BNum == "WLZX")
			{
				WhereSql = "1 = 1";
			}
			else
			{
				// Users without the permission keep "1 = 1" and add an exact UserName match.
				WhereSql = "1 = 1";
				StoreageWhere = " And UserName = '" + EscapeSqlText(Loginid) + "'";
			}

			sb.Append(@"");
			sb.Append(@"");
			sb.Append(@"");
			sb.AppendFormat(@"{0}", WhereSql);
			sb.Append(@"");
			sb.Append(@"");
			sb.AppendFormat(@"{0}", StoreageWhere);

			DataTable dt2 = SqlHelper.Query(SqlHelper.GetConnection(DbName), sb.ToString()).Tables[0];

			// Field1 and Field2 come from dt2's first row only. The DataRow indexer throws if dt2
			// lacks either column.
			if (dt2.Rows.Count > 0)
			{
				foreach (DataRow r in dt.Rows)
				{
					r["Field1"] = dt2.Rows[0]["Field1"].ToString();
					r["Field2"] = dt2.Rows[0]["Field2"].ToString();
				}
			}
			return dt;
		}

		/// <summary>
		/// VIP卡查询
		/// </summary>
		/// <param name="DbName">Dbname</param>
		/// <param name="VipCardCode">卡号</param>
		/// <param name="VipCardName">姓名</param>
		/// <param name="VipCardPhone">电话</param>
		/// <param name="BeginDate">起始时间</param>
		/// <param name="EndDate">截止时间</param>
		/// <param name="STypeID_">类型编码</param>
		/// <param name="CardType">卡类型</param>
		/// <param name="CardZT">卡状态</param>
		/// <returns>返回DataTable结果集</returns>
		public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate,
			string EndDate, string STypeID_, string CardType, string CardZT)
		{
			DataTable ListVip = new DataTable();
			StringBuilder sb = new StringBuilder();
			sb.Append(@"");
			sb.Append(@"");
			sb.Append(@"");
			sb.Append(@"");
			sb.Append(@"");
			sb.Append(@"");

			// VipCardCode matches as a substring of the card code, or as a PinYin prefix of a
			// customer whose CFName equals VipCardName. The name and phone match as substrings.
			// Empty input gives '%%', which matches any non-null value.
			string[] Sql = new string[9];
			Sql[0] = " And (t.VipCardCode like '%";
			Sql[1] = EscapeSqlText(VipCardCode);
			Sql[2] = "%' OR VipCardName in (Select CFName from Customer Where PinYin like '";
			Sql[3] = EscapeSqlText(VipCardCode);
			Sql[4] = "%')) And VipCardName like '%";
			Sql[5] = EscapeSqlText(VipCardName);
			Sql[6] = "%' And t.VipCardPhone like '%";
			Sql[7] = EscapeSqlText(VipCardPhone);
			Sql[8] = "%'";
			sb.Append(string.Concat(Sql));
			sb.Append(@"");

			return ListVip = SqlHelper.Query(SqlHelper.GetConnection(DbName), sb.ToString()).Tables[0];
		}

		/// <summary>
		/// VIP卡充值
		/// </summary>
		/// <param name="DbName">Dbname</param>
		/// <param name="CardNO">卡号</param>
		/// <param name="ETypeID_">部门编码</param>
		/// <param name="STypeID_">收银字母</param>
		/// <param name="PayAtypeID_">付款方式:会员卡充值-M,积分充值-G</param>
		/// <param name="PayMoney">付款方式</param>
		/// <param name="Preferential">优惠</param>
		/// <param name="Comment"></param>
		/// <param name="LoginID"></param>
		/// <param name="BillCode"></param>
		/// <returns>返回DataTable结果集</returns>
		public override string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
		{
			throw new Exception();
		}

		/// <summary>
		///  VIP卡充值记录
		/// </summary>
		/// <param name="DbName">Dbname</param>
		/// <param name="VipCardCode">会员卡编号</param>
		/// <param name="LoginId">登陆人编号</param>
		/// <param name="StratDate">起始时间</param>
		/// <param name="EndDate">截止时间</param>
		/// <returns>返回DataTable结果集</returns>
		public override DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
		{
			DataTable dt = new DataTable();
			string strsql = "";
			string limit = "";

			if (!StringPlus.IsNull(VipCardCode))
			{
				// Card code uses exact equality, not LIKE.
				limit = string.Format(@"{0} And VipCardCode = '{1}'", limit, EscapeSqlText(VipCardCode));
			}

			if (!StringPlus.IsNull(StratDate))
			{
				// The date range is applied only when both dates are present, so a start date
				// alone adds no date filter. BETWEEN includes both ends.
				if (!StringPlus.IsNull(EndDate))
				{
					limit = string.Format(@"{0} and 充值日期 between '{1}' and '{2}'", limit, EscapeSqlText(StratDate.ToString()), EscapeSqlText(EndDate.ToString()));
				}
			}

			// "where 1 = 1" lets every limit fragment begin with And.
			strsql = string.Format(@"Select * from VipCardRecharge where 1 = 1 {0}", limit);
			return dt = SqlHelper.Query(SqlHelper.GetConnection(DbName), strsql).Tables[0];
		}
	}
}
