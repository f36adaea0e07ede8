/*
 * Builds T-SQL report queries as text and runs each one against the database named by DbName
 * through DbHelperSQL, returning the rows as a DataTable. Each method joins fixed fragments from
 * StringTable with literal text and caller values, and runs every quoted string value through
 * EscapeSqlLiteral before splicing it in. Some branches read the instance members BNum and ANum.
 * The methods share no other state and need no call order.
 */
using Maticsoft.DBUtility;
using Support;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace DBUtility.PhoneInterface
{
	public partial class DraviDexV40 : BasePhoneInterface
	{
		public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
		{
			DataTable dataTable = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string str = "";
			string str1 = "";
			// Either of these two checks gives the same extra join condition and adds p.UserId to
			// the select list. For any other caller, both strings stay empty, so the join has no
			// extra condition and the result has no UserId column.
			if (UserId == "admin")
			{
				str = " AND B.STypeID=0";
				str1 = " p.UserId as UserId,";
			}
			else if (BNum == "0125020001")
			{
				str = " AND B.STypeID=0";
				str1 = " p.UserId as UserId,";
			}
			stringBuilder.Append(" SELECT  BillID,PTypeID,PNum,DealerID,ATypeID");
			stringBuilder.Append(StringTable.GetString(2739029));
			stringBuilder.Append(StringTable.GetString(2826599));
			stringBuilder.Append(StringTable.GetString(2739769));
			stringBuilder.Append(string.Concat("           INNER JOIN dbo.BillBasic AS b WITH (NOLOCK) ON bd.PNum = b.PNum ", str, StringTable.GetString(1506505)));
			// j is an int, so string.Concat writes it as decimal text. BTypeID_ is escaped before
			// it goes between the surrounding fragments.
			object[] str2 = new object[] { StringTable.GetString(1506534), EscapeSqlLiteral(BTypeID_), StringTable.GetString(1287715), j, StringTable.GetString(2826969), str1, StringTable.GetString(1506861) };
			stringBuilder.Append(string.Concat(str2));
			object[] objArray = new object[] { StringTable.GetString(1506930), EscapeSqlLiteral(BTypeID_), StringTable.GetString(1287715), j, StringTable.GetString(1507001) };
			stringBuilder.Append(string.Concat(objArray));
			// BTypeID_ is spliced in at two places in this closing part of the statement.
			string[] strArrays = new string[] { StringTable.GetString(2512993), EscapeSqlLiteral(BTypeID_), StringTable.GetString(1332251), EscapeSqlLiteral(BTypeID_), StringTable.GetString(1332286) };
			stringBuilder.Append(string.Concat(strArrays));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
		}
		public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
		{
			DataTable dataTable = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string str = "";
			string str1 = "";
			string str2 = "";
			string str3 = "";
			// A BTypeID_ of "admin" takes a fixed fragment in place of a filter. Any other value
			// becomes a quoted STypeID filter; for example "12" yields " and b.STypeID = '12' ".
			if (BTypeID_ == "admin")
			{
				str3 = StringTable.GetString(195092);
			}
			else
			{
				str3 = string.Concat(" and b.STypeID = '", EscapeSqlLiteral(BTypeID_), "' ");
			}
			if (UserId == "admin")
			{
				str = " AND B.STypeID=0";
				str1 = " p.UserId as UserId,";
			}
			// This is a separate if, not an else-if, so both checks run. Both set the same two
			// strings, so the outcome is the same whichever one matches.
			if (BNum == "0125020001")
			{
				str = " AND B.STypeID=0";
				str1 = " p.UserId as UserId,";
			}
			stringBuilder.Append(" SELECT  BillID,PTypeID,PNum,DealerID,ATypeID");
			stringBuilder.Append(StringTable.GetString(2827229));
			stringBuilder.Append(StringTable.GetString(2751387));
			stringBuilder.Append(StringTable.GetString(2751757));
			stringBuilder.Append(string.Concat("           INNER JOIN dbo.BillBasic AS b WITH (NOLOCK) ON bd.PNum = b.PNum ", str, StringTable.GetString(1506505)));
			stringBuilder.Append(string.Concat(StringTable.GetString(2827599), str1, StringTable.GetString(1506861)));
			stringBuilder.Append(StringTable.GetString(1582134));
			// The STypeID filter built above goes into the final clause, just before the closing
			// fragment.
			stringBuilder.Append(string.Concat(StringTable.GetString(1334813), str3, str2, StringTable.GetString(1458995)));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
		}
		public override DataTable GetCYListDealers(string DbName, string strWhere)
		{
			DataTable dataTable = new DataTable();
			string str = "";
			// The statement text is fixed and takes no caller value, so every call sends the same
			// UPDATE to the chosen database.
			str = " UPDATE dbo.B_Dealer SET D_UPTime=GETDATE(),D_SATTypeID='BH'  WHERE D_SATTypeID <> '' AND D_SATGoodId <> '' AND D_YearRate <> '' and D_Property='106869' and D_BID IN (SELECT D_BID FROM dbo.B_Dealer WHERE D_Property='106869' AND D_STypeID='BH' AND D_SATTypeID='SH' AND D_SATGoodId <> '' AND D_ID IN ( SELECT G_Identity FROM dbo.G_LoSing WHERE G_TypeId='SH' AND G_Number >= 8 and G_Remarks in (SELECT d.A_GoodNum FROM dbo.A_Promote AS d WITH ( NOLOCK ) WHERE d.A_BNum = '0125100001' AND d.A_Property = 131 UNION SELECT c.S_AND_GoodNum FROM dbo.SplitAndMerge AS c WITH ( NOLOCK ) WHERE c.S_AND_MID IN ( SELECT b.M_ID FROM dbo.Mortgage AS b WITH ( NOLOCK ) INNER JOIN dbo.B_Business AS a WITH ( NOLOCK ) ON a.B_ID = b.M_MID WHERE ( a.B_CustomeID2 = '0125100001' ) AND c.S_AND_AFFile = '')))";
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(str, dataTable);
		}
		public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string str = "";
			string str1 = "";
			string str2 = "";
			// All three branches give the same join condition. Only the last branch adds a UserId
			// filter, with loginid escaped and quoted.
			if (loginid == "admin")
			{
				str = " cpb.CPB_EID=cpb.OP_EID";
				str1 = "";
			}
			else if (ANum == "0125020001")
			{
				str = " cpb.CPB_EID=cpb.OP_EID";
				str1 = "";
			}
			else
			{
				str = " cpb.CPB_EID=cpb.OP_EID";
				str1 = string.Concat(" AND o.UserId='", EscapeSqlLiteral(loginid), "' ");
			}
			// An empty ATypeID_ is replaced by "0" before it is spliced into the later fragments.
			// It also limits U_Authority to a fixed list of three values.
			if (ATypeID_ == "")
			{
				ATypeID_ = "0";
				str1 = string.Concat(str1, " AND o.U_Authority IN ( '业务员', '业务内勤', '采购员' )");
			}
			else if (DataConvert.ToInt(ATypeID_) >= 1102)
			{
				str1 = string.Concat(str1, " AND o.U_Authority ='", EscapeSqlLiteral(ATypeID_), "'");
			}
			stringBuilder.Append("SELECT ");
			stringBuilder.Append(StringTable.GetString(2845393));
			stringBuilder.Append(string.Concat("       FROM    dbo.OtherPay AS ot WITH ( NOLOCK )  INNER JOIN Other_A_Users AS o WITH ( NOLOCK ) ON o.UserId = ot.OP_EID INNER JOIN B_ETypePerson AS bp WITH ( NOLOCK ) ON bp.B_EID = o.UserId  INNER JOIN dbo.P_ETypePerson AS pb ON pb.PB_TypeID = bp.B_ETypeID  INNER JOIN dbo.CarPayByCar AS cpb WITH ( NOLOCK ) ON ", str));
			stringBuilder.Append(string.Concat(StringTable.GetString(2845612), EscapeSqlLiteral(ATypeID_), StringTable.GetString(1230327)));
			stringBuilder.Append(StringTable.GetString(2845705));
			// Both bounds are inclusive, and the dates are compared in the form the caller passes
			// them in.
			string[] str3 = new string[] { "and (ot.OP_EDate >= '", EscapeSqlLiteral(StartTime), "' AND ot.OP_EDate <= '", EscapeSqlLiteral(EndTime), "')" };
			stringBuilder.Append(string.Concat(str3));
			stringBuilder.Append(StringTable.GetString(2846040));
			stringBuilder.Append(StringTable.GetString(2846121));
			stringBuilder.Append(StringTable.GetString(2846230));
			stringBuilder.Append(StringTable.GetString(2846364));
			stringBuilder.Append(StringTable.GetString(2846588));
			// The same date range and ATypeID_ are applied a second time in this later part of the
			// statement.
			string[] strArrays = new string[] { StringTable.GetString(2846736), EscapeSqlLiteral(StartTime), "' AND ot.OP_EDate <= '", EscapeSqlLiteral(EndTime), StringTable.GetString(2846805), EscapeSqlLiteral(ATypeID_), StringTable.GetString(2846878), str2, StringTable.GetString(2449613) };
			stringBuilder.Append(string.Concat(strArrays));
			stringBuilder.Append(string.Concat(StringTable.GetString(2846891), str1, StringTable.GetString(2846962)));
			// Query returns a DataSet, and the table to return is picked from it by an index that
			// IntConstants supplies.
			return DbHelperSQL.getDataBase(DbName).Query(stringBuilder.ToString()).Tables[IntConstants.GetIndex(264992)];
		}
		public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
		{
			StringBuilder stringBuilder = new StringBuilder();
			DataTable dataTable = new DataTable();
			string str = "";
			// A null or empty PTypeID or BTypeID adds no filter. When both are given, the two AND
			// conditions are applied together.
			if (!string.IsNullOrEmpty(PTypeID))
			{
				str = string.Concat(str, " AND pt.T_ID ='", EscapeSqlLiteral(PTypeID), "' ");
			}
			if (!string.IsNullOrEmpty(BTypeID))
			{
				str = string.Concat(str, " AND bt.T_ID ='", EscapeSqlLiteral(BTypeID), "'");
			}
			stringBuilder.Append(StringTable.GetString(2907944));
			stringBuilder.Append(StringTable.GetString(2908074));
			stringBuilder.Append(StringTable.GetString(2908314));
			stringBuilder.Append(StringTable.GetString(2908494));
			stringBuilder.Append(StringTable.GetString(2908573));
			stringBuilder.Append(StringTable.GetString(2908815));
			stringBuilder.Append(StringTable.GetString(2909001));
			// The optional product and type filters go into the statement between these two fixed
			// fragments.
			stringBuilder.Append(string.Concat(StringTable.GetString(1497312), str, StringTable.GetString(2909177)));
			stringBuilder.Append(StringTable.GetString(2909232));
			stringBuilder.Append(StringTable.GetString(2909394));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
		}
		/// <summary>
		/// Doubles each single quote so the value stays inside a quoted SQL literal; for example,
		/// O'Brien becomes O''Brien. A null value returns null, which string.Concat then treats as
		/// empty.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
