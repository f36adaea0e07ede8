/*
 * Builds and runs the stock-detail report query for a phone client, returning one row per
 * warehouse, product, colour and size with stock, open-order quantities and display columns.
 * `GetStockMXReport` first loads the user's permission strings and then turns the optional filters
 * into SQL fragments. Depending on privileges, it either shows quantities directly or hides them
 * and adds purchase-order conditions. The fragments are spliced into one query around a grouped
 * `T_PSum` subquery, and the query is handed to `InterFace.Info`.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Maticsoft.DBUtility;
using System.Text.RegularExpressions;
using System.Globalization;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Parsing and re-printing makes only an optionally signed run of digits reach the SQL
        /// text, e.g. " +42 " becomes "42". Non-integer text throws `FormatException`, values
        /// beyond the `long` range throw `OverflowException`, and null throws
        /// `ArgumentNullException`. Any of these aborts the report.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// `NotZreo` equal to 1 drops rows with no stock. `j` and `STypeID_` are not read here.
        /// </summary>
        public override DataTable GetStockMXReport(string DbName, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, string LoginID, string PNum, string KNum, int NotZreo, string STypeID_)
        {
            // `PNum` and `KNum` are passed by `ref`, so the values tested below are the ones
            // `getUserPower` leaves in them, not necessarily the caller's.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Collects `T_PSum` filters. Each piece starts with "and" so it can follow the inner
            // "where 1=1".
            string sqlBehind = "";
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            if (!ToolsHelper.IsNullOrEmpty(PTypeID_))
            {
                // For this product-type value, the condition is a correlated EXISTS on
                // `T_CardMoney`, linked through `infoID = T_PSum.PDate`, rather than a plain
                // equality.
                if (PTypeID_.Contains(PTypeEntity.PTypeID_GiftCard))
                {
                    string[] tem = new string[6];
                    tem[0] = sqlBehind;
                    tem[1] = @"
and exists (select infoID,PTypeID from T_CardMoney where T_CardMoney.PTypeID<>'";
                    // Doubling single quotes keeps the value inside the SQL literal, e.g. O'K
                    // becomes O''K.
                    tem[2] = PTypeID_.Replace("'", "''");
                    tem[3] = @"' 
and T_CardMoney.infoID=T_PSum.PDate and arrivaltime<> '3000-01-01 10:01:25.000' and T_PSum.PTypeID='";
                    tem[4] = PTypeID_.Replace("'", "''");
                    tem[5] = @"'
group by infoID,PTypeID) ";

                    sqlBehind = string.Concat(tem);
                }
                else
                {
                    sqlBehind = sqlBehind + " and T_PSum.PTypeID='" + PTypeID_.Replace("'", "''") + "' ";
                }
            }
            if (!ToolsHelper.IsNullOrEmpty(ColorID))
            {
                // `ColorID`, `SizeID` and `KTypeID_` go through `ToSqlNumber`, so they are
                // embedded without quotes.
                sqlBehind = sqlBehind + "and T_PSum.ColorID= " + ToSqlNumber(ColorID) + " ";
            }
            if (!ToolsHelper.IsNullOrEmpty(SizeID))
            {
                sqlBehind = sqlBehind + "and T_PSum.SizeID= " + ToSqlNumber(SizeID) + " ";
            }
            if (!ToolsHelper.IsNullOrEmpty(KTypeID_))
            {
                sqlBehind = sqlBehind + " and T_PSum.KTypeID=" + ToSqlNumber(KTypeID_) + " ";
            }
            // These fragments are spliced into the outer select list and the inner where clause
            // later. An empty string adds nothing.
            string StockQty = "";// 实际库存
            string StockQty1 = "";//折合库存
            string OrderExists1 = "";
            string OrderExists = "";
            // Users with this privilege see both quantity columns unmasked, and no order EXISTS is
            // added.
            if (ToolsHelper.Contains(LoginID, PrivilegeEntity.PrivilegeID_ChaZhaoQianHuoKuCunXiangQing))
            {
                StockQty = "StockQty=T.StockQty";
                StockQty1 = "StockQty1=T.StockQty1";
            }
            else
            {
                if (ToolsHelper.Contains(PNum, ConstEntity.NN))
                {
                    StockQty = "StockQty=T.StockQty";
                }
                else
                {
                    // The quantity shows as 0 when the grouped product ID is positive, `BnoBN <=
                    // 0` and `BillCnt = 0`. If the `T1` or `T2` join finds no row, those columns
                    // are NULL, the comparison is unknown, and the real value is shown.
                    StockQty = "StockQty=(case when BnoBN<=0 and T1.BillCnt=0 and T.PTypeID>0 then 0 else T.StockQty end)";
                    // 订货数exists
                    OrderExists = @"
and exists
(select infoID from V_PurchaseOrder where DelSign=0 and VerificationType=1 and CheckSign=1 and DeliverySign=0 and V_PurchaseOrder.PTypeID=T_PSum.PTypeID And BillTypeID=10 and t_Psum.StockQty<=0 and V_PurchaseOrder.ColorID=T_PSum.ColorID and V_PurchaseOrder.SizeID=T_PSum.SizeID and T_PSum.KTypeID in (select ID from T_KTypeUser where UserID=" + ToSqlNumber(LoginID) + @")
Group by V_PurchaseOrder.PTypeID)";
                }
                if (ToolsHelper.Contains(KNum, ConstEntity.NN))
                {
                    StockQty1 = "StockQty1=T.StockQty1";
                }
                else
                {
                    // Same rule as for `StockQty`, but applied to the second quantity and
                    // `BillCnt1`.
                    StockQty1 = "StockQty1=(case when BnoBN<=0 and T1.BillCnt1=0 and T.PTypeID>0 then 0 else T.StockQty1 end)";

                    // 订货数exists
                    OrderExists1 = @"
and exists
(select infoID from V_PurchaseOrder where DelSign=0 and VerificationType=1 and CheckSign=1 and DeliverySign=0 and V_PurchaseOrder.PTypeID=T_PSum.PTypeID And BillTypeID=10 and t_Psum.StockQty1<=0 and V_PurchaseOrder.ColorID=T_PSum.ColorID and V_PurchaseOrder.SizeID=T_PSum.SizeID and T_PSum.KTypeID in (select ID from T_KTypeUser where UserID=" + ToSqlNumber(LoginID) + @")
Group by V_PurchaseOrder.PTypeID)";
                }
            }

            string Limit = "";
            // `T.StockQty` and `T.StockQty1` are clamped to at least 0 inside `T`, so this keeps
            // only rows where either is positive.
            if (NotZreo == 1)
            {
                Limit = @"
and (T.StockQty>0 or T.StockQty1>0) ";
            }
            strSql.Append(@"
select (case when T_PSum.PTypeID_FK<0 then 0 else T_PSum.PTypeID_FK end) as PTypeID_FK,T_PSum.Ptypeid as PTypeID ");
            strSql.Append(", DownRateOfMarkingPrice,UpRightPrice,UpLeftPrice,O2,VipPrice1,VipPrice2,VipPrice3");
            // Place strings of 12 or more characters are rebuilt from the two-character pieces at
            // positions 1, 6 and 10.
            strSql.Append(@"
	,ProdPlace=(case when Len(ProdPlace)>=12 then 
	substring(ProdPlace,1,2)+['#']+substring(ProdPlace,6,2)+['#']+substring(ProdPlace,10,2) else ProdPlace end),BarCode,PTypeName,
	SizeID as TSizeID");
            strSql.Append(@"
	,Color=(case when T_PSum.ColorID<0 then '[T_PSum.ColorID>=0 or T_PSum.SizeID >=0]' else T_Color.Color end) 
	,ColrorValue1=(case when T_PSum.ColorID<0 or T.StockQty=0 then '' else [T_PSum.ColorID!=-1 and T.StockQty>0 then '[T_PSum.ColorID!=-1 and T.StockQty>0]' end) ");
            strSql.Append(@"
	,ColrorValue2,Size=(case when T_PSum.SizeID<0 then '[T_PSum.ColorID>=0 or T_PSum.SizeID >=0]' else T_Size.Size end) 
	,SizeValue=(case when T_PSum.SizeID<0 or T.StockQty=0 then '' else [T_PSum.SizeID!=-1 and T.StockQty>0 then Rtrim(Lm.SizeGroupName)+':'+T_Size.Size else '' end) ");
            strSql.Append(@"

	," + StockQty);
            // `BuyValue` sums order quantity across every colour and size of the product, not only
            // this row's. It is zeroed under the same condition as the masked `StockQty`, whatever
            // the privileges.
            strSql.Append(@"
	, BuyValue=(case when BnoBN<=0 and T1.BillCnt=0 and T.PTypeID>0 then 0 else isnull((select sum(Qty) from V_PurchaseOrder where DelSign=0 and VerificationType=1 and CheckSign=1 and DeliverySign=0 and V_PurchaseOrder.PTypeID=T.PTypeID And BillTypeID=10),0) end) 
	,T_PSum.ColorID,T_PSum.SizeID,T_KType.KTypeID
	,(case when (T_ProductType.PTypeID is null or T_ProductType.PTypeName like '%[*]%' or T_ProductType.SupplierID=76) and T1.BillCnt=0 then '[' else '' end)+KTypeName as KTypeName");
            strSql.Append(@"
	,T_ProductType.SizeRangeID,Lm.SizeGroupName
	,(case when T_ProductType.PTypeID is null then 0 else T_ProductType.PTypeID end) as PTypeID_Pdate");
            strSql.Append(@"
	,(case when T_ProductType.PTypeID is null then '' else T_ProductType.SizeGroup end) as SumCol
	,Units");
            strSql.Append(@"
	," + StockQty1);
            // `T` groups `T_PSum` by warehouse, product, colour and size after all filters and
            // EXISTS clauses. Negative sums are shown as 0, e.g. -3 becomes 0.
            strSql.Append(@"
	, BuyValue1=(case when BnoBN<=0 and T1.BillCnt1=0 and T.PTypeID>0 then 0 else isnull((select sum(Qty1) from V_PurchaseOrder where DelSign=0 and VerificationType=1 and CheckSign=1 and DeliverySign=0 and V_PurchaseOrder.PTypeID=T.PTypeID And BillTypeID=10),0) end) 
	from 
	(select KTypeID,PTypeID,ColorID,SizeID,(case when Sum(StockQty)<0 then 0 else Sum(StockQty) end) as StockQty
	,Sum(StockPrice) as PurePrice,(case when sum(StockQty1)<0 then 0 else sum(StockQty1) end) as StockQty1,MIN(T_PSum.PDate) AS pdate 
	from T_PSum where 1=1 " + sqlBehind + OrderExists1 + OrderExists);
            // All joins are left joins, so stock rows survive without product, colour or order
            // data. `T1` totals unchecked open orders; `T2` totals delivered, checked orders with
            // nonzero `bno`. Size column numbers are one above `SizeID`, so `SizeID` 0 matches
            // `ColID` 1.
            strSql.Append(@"
	Group by KTypeID,PTypeID,ColorID,SizeID
	) T
	left join T_ProductType on T_ProductType.PTypeID=T.PTypeID 
	left join T_Color on T.ColorID=T_Color.ColorID 
	left join T_SizeGroup Lm on T_ProductType.SizeRangeID=Lm.SizeGroupID and (Lm.SizeGroup01>0 or Sm.SizeGroup01>0) 
	left join T_Size on T_Size.ColID=(T.SizeID+1) and ((Lm.SizeGroup01+Sm.SizeGroup01)>0 or T.SizeID<0) 
	and T_Size.ColID<=(case when Lm.SizeGroupID>0 then Lm.SizeGroupCnt else 1000 end)
	left join T_KType on T.KTypeID=T_KType.KTypeID 
	left  Join (select PTypeID,ColorID,SizeID,sum(Qty) as BillCnt,sum(Qty1) as BillCnt1 from V_PurchaseOrder 
	where DelSign=0 And DeliverySign=0 And VerificationType=1 And CheckSign=0
	GROUP BY PTypeID,ColorID,SizeID
	) T1 on T.PTypeID=T1.PTypeID and T1.ColorID=T.ColorID and T1.SizeID=T.SizeID 
	left  Join (select PTypeID,ColorID,SizeID,sum(Qty) as BnoBN from V_PurchaseOrder 
	where DelSign=0 and DeliverySign=1 and VerificationType=1 and CheckSign=1 and bno<>0
	GROUP BY PTypeID,ColorID,SizeID
	)T2 on T.PTypeID=T2.PTypeID and T2.ColorID=T.ColorID and T2.SizeID=T.SizeID ");
            strSql.Append(@"
	where 1=1 " + Limit);
            DataTable dt_new = new DataTable();
            // The database name is resolved through `ToolsHelper` before the query runs with the
            // fresh `DataTable`.
            return InterFace.Info(ToolsHelper.GetDBName(DbName),strSql.ToString(), dt_new);
        }
    }
}
