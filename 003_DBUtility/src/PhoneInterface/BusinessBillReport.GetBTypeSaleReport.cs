/*
 * Builds and runs one SQL query that lists sale-detail rows from T_HYSaleGoodsDetail for a single
 * PTypeID within a date range. The rows are narrowed to the listed K, D and E type IDs, to a wage
 * match, and to a BTypeID that is either the row's own or its supplier's. The user's permission
 * strings are loaded first and decide which name or parent-ID columns the select list and ordering
 * carry, so getUserPower must run before any column fragment is chosen.
 */
using System.Data;

namespace DBUtility.PhoneInterface
{
	internal partial class BusinessBillReport : ReportPhoneInterface
	{
		public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate,
			string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId,
			string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
		{
			// The permission strings are passed by ref, so the PNum, BNum and ENum tested below
			// are the values getUserPower leaves, not necessarily those the caller sent; KNum,
			// ANum and SNum are instance fields filled the same way.
			getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			DataTable result = new DataTable();
			var strSql = new System.Text.StringBuilder();
			string SListNum = "";
			string PListNum = "";
			string PageName = "";
			if (SortID != null)
			{
				if (SortID.Trim() == "0")
				{
					PageName = "供应商/公司";
				}
				else if (SortID.Trim() == "经手人ID")
				{
					PageName = "经手人";
				}
				else if (SortID.Trim() == "客户类型ID")
				{
					PageName = "区域";
				}
				else if (SortID.Trim() == "客户ID")
				{
					PageName = "客户";
				}
				else if (SortID.Trim() == "供应商类型ID")
				{
					PageName = "供应商类型";
				}
				else if (SortID.Trim() == "供应商")
				{
					PageName = "公司";
				}
			}
			string STypeCond = "";
			string STypeNameCond = "";
			string BTypeCond = "";

			// This UserId skips the permission checks: STypeCond, STypeNameCond and BTypeCond stay
			// empty, so no GetSTypeFullName column and no extra sort key are added.
			if (UserId == "-20483")
			{
				SListNum = "T_BaseBType.ParentID,";
				PListNum = "Drop下拉,";
			}
			else
			{
				if (BNum == "0")
				{
					SListNum = "T_BaseBType.ParentID,";
				}
				else
				{
					SListNum = "T_BaseBType.FullName,";
					// BTypeCond is appended after ORDER BY T_BaseBType.BarCode at the end of the
					// query, so this makes the flag-0 GetBTypeFullName value a second sort key.
					BTypeCond = ",GetBTypeFullName(Person,'" + EscapeSql(UserId) + "',0)";
				}
				// In this branch every case aliases its column BTypeCond; with PNum and BNum both
				// non-zero the value reads "(" + flag-0 name + ")" + flag-1 name, e.g. (A)B.
				if (PNum == "0")
				{
					PListNum = "T_BaseBType.ParentID BTypeCond,";
				}
				else if (BNum == "0")
				{
					PListNum = "GetBTypeFullName(Person,'" + EscapeSql(UserId) + "',1) BTypeCond,";
				}
				else
				{
					string[] T_BaseBTypeConnectStr = {
						"'('+GetBTypeFullName(Person,'", EscapeSql(UserId),
						"',0)+')'+GetBTypeFullName(Person,'", EscapeSql(UserId), "',1) BTypeCond,"
					};
					PListNum = string.Concat(T_BaseBTypeConnectStr);
				}
				// When ENum is not "0", a GetSTypeFullName column built from the row's ETypeID is
				// added after ETypeToName, which is why STypeNameCond starts with a comma.
				if (ENum == "0")
				{
					STypeCond = "T_BaseStype.ParentID STypeCond,T_BaseStype.FullName,";
				}
				else
				{
					STypeCond = "T_BaseStype.FullName,";
					STypeNameCond = ",GetSTypeFullName(T_HYSaleGoodsDetail.ETypeID,'" + EscapeSql(UserId) + "',0)";
				}
			}
			strSql.Append("SELECT T_BaseBType.BarCode as DetailBarCode,Suppliers.Name SupplierName,");
			strSql.Append("T_BaseStype.FullName BFullName,");
			// ConversionFlag is '×' when the unit quantity is null or 0, and '=' otherwise.
			strSql.Append("T_BaseUnit.Qty PUnitQty,case when isnull(T_BaseUnit.Qty,0)=0 then '×' else '=' end as ConversionFlag ,");
			strSql.Append("left(T_HYSaleGoodsDetail.DateTimes,10) DateTimes,ModifyDateTime,");
			strSql.Append("T_HYSaleGoodsDetail.BillNumber,KTypeFullName,DTypeCond,BTypeCond2,");
			// Quantities and money are multiplied by IOFlag, so a row with IOFlag -1 reports them
			// negated; null Amount and CostAmount count as 0 first. The Diff columns are plan
			// minus actual, e.g. PlanCount 10, Qty 7, IOFlag 1 gives DiffQty 3.
			strSql.Append("Qty*IOFlag as Qty,Price,PlanCount*IOFlag as PlanCount,PlanMoney*IOFlag as PlanMoney,isnull(Amount,0)*IOFlag as Amount,isnull(CostAmount,0)*IOFlag as CostAmount,");
			strSql.Append("(PlanCount-Qty)*IOFlag as DiffQty,(PlanMoney-Amount)*IOFlag as DiffAmount,");
			// PlanAmount is a scalar subquery keyed only by BTypeID_ and j, so every row carries
			// the same value; j is an int and is quoted without escaping.
			strSql.Append("T_BaseBill.Discount," + SListNum + "(SELECT sum(PlanAmount) FROM T_BasePTypeWage WITH(NOLOCK) WHERE PTypeID='" +
			              EscapeSql(BTypeID_) + "' AND WageID='" + j + "') AS PlanAmount,");
			strSql.Append("T_BaseWage.TypeName,T_BaseBill.Remark,SortID3,SortID7,T_HYSaleGoodsDetail.PTypeID,SortIDFullName,T_HYSaleGoodsDetail.BTypeID,");
			strSql.Append("T_BaseSPI.SPI," + STypeCond + "T_BaseBType.ShortName," + PListNum + "IOFlag,ETypeToName" + STypeNameCond);
			// The BType derived table self-joins T_BaseBType through SupplierID to get the
			// supplier Name, and the later SupplierID filter relies on it. KTypeFullName drops the
			// last 3 characters only from names longer than 4, so a 6-character name keeps 3 and a
			// 4-character one stays whole. Dates compare as text on the first 10 characters,
			// inclusive at both ends, so BeginDate and EndDate must share that text form.
			strSql.Append(" From T_HYSaleGoodsDetail With(NoLock) " +
			              "left join (SELECT T_BaseBType.BTypeID,FullName,IDFullName,BarCode,T_BaseBType.ShortName,T_BaseBType.SupplierID,T_BaseBType.ParentID,Suppliers.Name FROM T_BaseBType " +
			              "left join (SELECT BTypeID,Name FROM T_BaseBType) as Suppliers On T_BaseBType.SupplierID=Suppliers.BTypeID" +
			              ") T_BaseBType On T_HYSaleGoodsDetail.BTypeID=T_BaseBType.BTypeID " +
			              "left join T_BaseSPI On T_BaseBType.ParentID=T_BaseSPI.BTypeID " +
			              "left join T_BaseStype On T_BaseSPI.STypeID=T_BaseStype.STypeID " +
			              "left join T_BaseWage On T_HYSaleGoodsDetail.WageID=T_BaseWage.WageID " +
			              "left join (SELECT Name as DTypeCond,T_BaseDType.DTypeID From T_BaseDType) T_BaseDType On T_HYSaleGoodsDetail.DTypeID=T_BaseDType.DTypeID " +
			              "left join T_BaseBill On T_HYSaleGoodsDetail.BillNumber=T_BaseBill.BillNumber " +
			              "left join (SELECT T_BaseBType.BTypeID as BTypeID2,T_BaseBType.Name as BTypeCond2 From T_BaseBType) T_BaseBType2 On T_HYSaleGoodsDetail.BTypeID2=T_BaseBType2.BTypeID2 " +
			              "left join (SELECT T_BaseKType.KTypeID,(case when len(T_BaseKType.FullName)>4 then Left(T_BaseKType.FullName,len(T_BaseKType.FullName)-3) else T_BaseKType.FullName end) KTypeFullName FROM T_BaseKType) T_BaseKType ON T_HYSaleGoodsDetail.KTypeID=T_BaseKType.KTypeID " +
			              "left join (SELECT T_BaseBType.BTypeID as PersonBTypeID,T_BaseBType.IDFullName Person From T_BaseBType) T_BaseBType_1 ON T_HYSaleGoodsDetail.BTypeID=T_BaseBType_1.PersonBTypeID " +
			              "left join (SELECT T_BaseETypeNew.ETypeID,T_BaseETypeNew.Remark ETypeToName FROM T_BaseETypeNew) T_BaseETypeNew_1 ON T_HYSaleGoodsDetail.ETypeID2=T_BaseETypeNew_1.ETypeID " +
			              "left join (SELECT T_BaseUnit.Qty,T_BaseUnit.PTypeID,T_BaseUnit.UTypeID FROM T_BaseUnit WITH(NOLOCK)) T_BaseUnit ON T_HYSaleGoodsDetail.PTypeID=T_BaseUnit.PTypeID AND T_HYSaleGoodsDetail.UnitID=T_BaseUnit.UTypeID " +
			              " WHERE left(T_HYSaleGoodsDetail.DateTimes,10) >='" + EscapeSql(BeginDate) +
			              "' AND left(T_HYSaleGoodsDetail.DateTimes,10) <='" + EscapeSql(EndDate) +
			              "' AND T_HYSaleGoodsDetail.PTypeID='" + EscapeSql(PTypeID_) + "' ");
			// Each ID list goes through QuoteSqlList before being placed in IN(...). The wage test
			// keeps a row if its WageID or its PTypeID appears among T_BasePTypeWage rows keyed by
			// BTypeID_ and j.
			strSql.Append(" AND T_HYSaleGoodsDetail.KTypeID IN(" + QuoteSqlList(KTypeID_) +
			              ") AND T_HYSaleGoodsDetail.DTypeID IN(" + QuoteSqlList(DTypeID_) +
			              ") AND T_HYSaleGoodsDetail.ETypeID IN(" + QuoteSqlList(ETypeID) +
			              ") AND (T_HYSaleGoodsDetail.WageID IN(SELECT WageID FROM T_BasePTypeWage WITH(NOLOCK) WHERE PTypeID='" + EscapeSql(BTypeID_) + "' AND WageID='" + j +
			              "') OR T_HYSaleGoodsDetail.PTypeID IN(SELECT PTypeID FROM T_BasePTypeWage WITH(NOLOCK) WHERE PTypeID='" + EscapeSql(BTypeID_) + "' AND WageID='" + j +
			              "'))");
			// BTypeCond must come last because it extends the ORDER BY list.
			strSql.Append(" AND (T_HYSaleGoodsDetail.BTypeID='" + EscapeSql(BTypeID_) + "' OR T_BaseBType.SupplierID='" + EscapeSql(BTypeID_) +
			              "') ORDER BY T_BaseBType.BarCode" + BTypeCond);

			return SqlHelper.ExecuteDataTable(SqlHelper.RemoveNoLock(DbName), strSql.ToString(), result);
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
		/// becomes a''b. Null stays null, and concatenating null into the query yields the empty
		/// literal ''.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
