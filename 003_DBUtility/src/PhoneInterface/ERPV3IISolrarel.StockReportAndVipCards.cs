/*
 * Builds and runs SQL Server queries for a phone client, covering a per-store stock report, a VIP
 * card list with purchase totals, and a stored time value. Each query method builds its SQL text
 * in a StringBuilder, splicing caller strings through EscapeSqlValue, then passes it to
 * MSSQLDBHelper.Query against the connection string for DbName. GetStockReport must call
 * getUserPower first, because the permission clauses depend on the PNum and KNum values it
 * assigns. Two overrides always throw BaseAccountsException.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null is returned as null, and string.Concat then adds it as empty text.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The result is built in three parts: a Data subquery of stock rows joined to product,
        /// category, store and store type; a PH subquery of latest purchase details per product and
        /// store; and an SH subquery of sales totals. PH and SH are left-joined on product, store
        /// type and store id, so stock with no purchase or sale history still appears.
        /// </summary>
        public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            // Passes the permission fields by ref, so PNum and KNum hold this user's values before
            // the branches below read them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string text = "";
            // Each known SortID picks an ORDER BY and caps the result at the first 1000 rows, and
            // any other value sorts by INum; a null SortID leaves text empty, so the query has no
            // ordering and no row cap.
            if (SortID != null)
            {
                if (Convert.ToString(SortID.ToString()) == "1298")
                {
                    text = " ORDER BY 商品代码 OFFSET 0 ROWS FETCH next 1000 ROWS ONLY";
                }
                else if (Convert.ToString(SortID.ToString()) == "14040")
                {
                    text = " order by [库存数量] desc OFFSET 0 ROWS FETCH next 1000 ROWS ONLY";
                }
                else if (Convert.ToString(SortID.ToString()) == "14256")
                {
                    text = " order by [停滞时间] desc OFFSET 0 ROWS FETCH next 1000 ROWS ONLY";
                }
                else if (Convert.ToString(SortID.ToString()) == "901")
                {
                    text = " order by [周转日] OFFSET 0 ROWS FETCH next 1000 ROWS ONLY";
                }
                else if (Convert.ToString(SortID.ToString()) == "1220435")
                {
                    text = " order by [进货日期] desc OFFSET 0 ROWS FETCH next 1000 ROWS ONLY";
                }
                else if (Convert.ToString(SortID.ToString()) == "687")
                {
                    text = " order by [销售日期] desc OFFSET 0 ROWS FETCH next 1000 ROWS ONLY";
                }
                else
                {
                    text = " order by INum desc OFFSET 0 ROWS FETCH next 1000 ROWS ONLY";
                }
            }
            string arg = "";
            string arg2 = "";
            // With the 所有 sentinel, j becomes 0, so every "or j=0" category test below is true and
            // no category filter applies.
            if (string.Equals(PTypeID_, "所有"))
            {
                j = 0;
            }
            // arg is the first WHERE condition and arg2 is extra AND text for the store; admin
            // gets neither restriction.
            if (string.Equals(UserId, "admin"))
            {
                arg = "1=1";
                arg2 = " ";
            }
            else
            {
                if (string.Equals(PNum, "1298"))
                {
                    arg = "1=1";
                }
                else
                {
                    // Unless PNum is 1298, a row passes only when the two permission functions
                    // summed for this user equal 1, with 96 as the operation argument.
                    arg = string.Format(" 1=cast([dbo].[fun_vch_per_operation_range]('{0}',{1}) as bigint)+[dbo].[fun_bol_stor_get_prange_access]('{0}',2)", EscapeSqlValue(UserId), "96");
                }
                // KNum 1298 drops the store check; otherwise, with PNum 1298, only
                // fun_bol_store_check is applied, and in all remaining cases the range and store
                // functions are summed on Kc.FKPrangeID and must equal 1.
                if (string.Equals(KNum, "1298"))
                {
                    arg2 = " ";
                }
                else if (string.Equals(PNum, "1298"))
                {
                    arg2 = string.Format(" and [dbo].[fun_bol_store_check](isnull(K.FchildNumber,P.FChildNumber),'{0}'{1}=1 ", EscapeSqlValue(UserId), ",1)");
                }
                else
                {
                    string[] seq = new string[]
                    {
                        " and 1=cast([dbo].[fun_vch_per_operation_range]('",
                        EscapeSqlValue(UserId),
                        "',Kc.FKPrangeID) as bigint )+[dbo].[fun_bol_store_check](Kc.FKPrangeID,'",
                        EscapeSqlValue(UserId),
                        "',1)"
                    };
                    arg2 = string.Concat(seq);
                }
            }
            // text2 ends up either empty or the 所有 sentinel, and it feeds both the PH category
            // column and the SH filter.
            string text2 = "";
            if (string.Equals(PTypeID_, "所有"))
            {
                text2 = PTypeID_;
            }
            stringBuilder.AppendLine("select Data.[品牌],Data.[店铺类型],Data.[店铺名称],Data.[商品代码],Data.[商品名称],Data.[2级分类],");
            stringBuilder.AppendLine("Data.[库存数量],Data.[型号],Data.[规格],Data.[备注],Data.[售价] 标准售价,Data.[售价和] 库存售价,Data.[进货成本和] 库存成本,");
            // Guards the zero-stock case with a fixed 0.00 string instead of dividing, e.g. cost
            // 250 over stock 10 gives 25.00.
            stringBuilder.AppendLine("case when Data.[库存数量] = 0 then '0.00' else format(Data.[进货成本和] / Data.[库存数量], '0.00') end as 进货成本均价,");
            // Adds one day, so stock whose latest purchase check date is today shows 1.
            stringBuilder.AppendLine("datediff(day,PH.[进货日期],getdate())+1 as [停滞时间],convert(varchar(10),PH.[最近进货日],20) as [最近进货日],");
            // Stock was cast to float, so the ratio is fractional: stock 40 with 80 sold gives 0.5
            // * 16 = 8; with no sales, a fixed text is returned instead of a number.
            stringBuilder.AppendLine("case when isnull(SH.[销售数量],0)>0 then format((Data.[库存数量]/SH.[销售数量])*16,'0') else '无法预估' end as [周转日],");
            stringBuilder.AppendLine("PH.[进货日期],PH.[进货流水号],PH.[进货数量],PH.[进货数量,包含赠品] 进货数量含赠品,");
            stringBuilder.AppendLine("case when SH.[销售日期] is not null then convert(varchar(10),SH.[销售日期],20) else '该店未销售该商品' end as [销售日期],isnull(SH.[销售数量],0) as [销售数量]");
            stringBuilder.AppendLine(" from (select Kc.FPTypeID,Kc.FKPrangeType,Kc.FKPrangeID,cast(Kc.FNum as float) as [库存数量],");
            stringBuilder.AppendLine("Kc.FNum * P.FCostPrice as [进货成本和],Kc.FNum * P.FSellPrice as [售价和],P.FSellPrice as [售价],");
            stringBuilder.AppendLine("P.FName as [商品名称],FC.FName as [2级分类],P.FCode as [商品代码],P.FSize as [规格],P.FModel as [型号],P.FNote as [备注],P.Fbrand as [品牌],");
            stringBuilder.AppendLine("K.FName as [店铺名称],T.FName as [店铺类型],P.FSortLevel4 as [小分类编号] from v_ProductStock as Kc");
            stringBuilder.AppendLine("   left outer join t_BaseP as P on P.FChildNumber = Kc.FPTypeID"
                + "   left outer join t_BaseSort as FC on FC.FSortNumber = P.FSortLevel4"
                + "   left outer join t_BaseK as K on K.FChildNumber = Kc.FKPrangeID"
                + "   left outer join t_BaseKType as T on T.FChildNumber = K.FK_FChildNumber");
            // ISNULL makes products with a null isActive count as inactive and excluded.
            stringBuilder.AppendLine(string.Format(" where {0}{1}", arg, " AND ISNULL(P.isActive,0)=1"));
            // A nonzero j filters by category prefix, e.g. PTypeID_ 0102 matches FSortLevel4
            // 010203.
            stringBuilder.AppendLine(string.Concat(new object[]
            {
                " and (P.FSortLevel4 like '",
                EscapeSqlValue(PTypeID_),
                "%' or ",
                j,
                "=0)"
            }));
            stringBuilder.AppendLine(" and Kc.FNum is not null");
            // Rows whose store has no type are kept by the IS NULL branch even when KTypeID_ is
            // given.
            stringBuilder.AppendLine(string.Concat(new string[]
            {
                " and 1=1 ",
                arg2,
                " and (K.FK_FChildNumber like '",
                EscapeSqlValue(KTypeID_),
                "%' or K.FK_FChildNumber is null)"
            }));
            stringBuilder.AppendLine(string.Concat(new object[]
            {
                " and (FC.FSortNumber like '",
                EscapeSqlValue(PTypeID_),
                "%' or ",
                j,
                "=0)) as Data"
            }));
            // Collapses purchase vouchers with FStatus above 0 to one row per product, store type
            // and store, taking each column's maximum independently, so the dates, serial number
            // and quantities may come from different vouchers.
            stringBuilder.AppendLine(" left outer join (select DhD.FPTypeID,Dh.FKPrangeType,Dh.FKPrangeID,max(Dh.FDate) as [最近进货日],max(DhD.FIndex) as [进货流水号],");
            stringBuilder.AppendLine("max(DhD.FBillQty) as [进货数量],max(DhD.FQty) as [进货数量,包含赠品],max(Dh.FCheckDate) as [进货日期]");
            stringBuilder.AppendLine(string.Format(",'{0}' as [小分类编号]{1}", EscapeSqlValue(text2), " from t_OuterPurchaseVouch Dh"));
            stringBuilder.AppendLine(" left outer join t_OuterPurchaseVouchD DhD on Dh.FChildNumber = DhD.FParentNumber where Dh.FStatus > 0 group by DhD.FPTypeID,Dh.FKPrangeType,Dh.FKPrangeID) as PH");
            stringBuilder.AppendLine(" on PH.FPTypeID = Data.FPTypeID and PH.FKPrangeType = Data.FKPrangeType and PH.FKPrangeID = Data.FKPrangeID");
            stringBuilder.AppendLine(" left outer join (select DSD.FPTypeID,SD.FKPrangeType,SD.FKPrangeID,max(SD.FDate) as [销售日期],sum(DSD.FBillQty) as [销售数量]");
            // For either value text2 can hold, this test is true, so sales are summed over all
            // vouchers with FStatus above 0.
            stringBuilder.AppendLine(string.Format(" from t_OuterSaleVouchD DSD left outer join t_OuterSaleVouch SD on SD.FChildNumber = DSD.FParentNumber where SD.FStatus > 0 and ('{0}' = '' or '{0}' like '所有{1})", EscapeSqlValue(text2), "%'"));
            stringBuilder.AppendLine(" group by DSD.FPTypeID,SD.FKPrangeType,SD.FKPrangeID) as SH");
            stringBuilder.AppendLine(" on SH.FPTypeID = Data.FPTypeID and SH.FKPrangeType = Data.FKPrangeType");
            stringBuilder.AppendLine(" and SH.FKPrangeID = Data.FKPrangeID");
            // The outer filter repeats the category prefix match on the Data column, bypassed when
            // PTypeID_ is exactly the sentinel.
            stringBuilder.AppendLine(string.Concat(new string[]
            {
                " where (Data.[小分类编号] like '",
                EscapeSqlValue(PTypeID_),
                "%' or '",
                EscapeSqlValue(PTypeID_),
                "' = '所有')",
                text
            }));
            return MSSQLDBHelper.Query(DbHelperSQL.GetConnectionString(DbName), stringBuilder.ToString(), dataTable);
        }

        public override string GetTimes(string DbName)
        {
            // Reads the Times property from the JSON returned by dbo.fnRedisGet for the given
            // keys.
            var str = new DbHelperSQL(DbName).GetSingle(@"select  json_value(dbo.fnRedisGet('0004', 'TimeStorage'), '$.Times') MinStock", 0);
            // An empty result is replaced by a fixed literal, so callers receive a nonempty string
            // whenever the value is blank.
            if (str.Length == 0)
            {
                return @"狝船集团";
            }
            else
                return str;
        }

        /// <summary>
        /// Only the card code, name and phone parameters shape the query; each nonempty one adds an
        /// AND with a contains-style LIKE, so empty values apply no filter.
        /// </summary>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            var result = new DataTable();
            var stringBuilders = new StringBuilder();
            string items = string.Empty;
            // items starts empty and grows by appended " and ..." fragments, which are spliced
            // after f.FStatus > 0 below.
            if (Convert.ToString(VipCardCode).Length != 0)
            {
                string[] strArrays = new string[]
                {
                    items,
                    " and (f.FCardNumber like'%",
                    EscapeSqlValue(VipCardCode),
                    "%' collate Chinese_PRC_CI_AS or f.FCardNumber like'%",
                    EscapeSqlValue(VipCardCode),
                    "%' collate Chinese_PRC_CI_AS)"
                };
                items = string.Concat(strArrays);
            }
            if (Convert.ToString(VipCardName).Length != 0)
            {
                items = string.Concat(items, " and f.FInnerName like'%", EscapeSqlValue(VipCardName), "%'");
            }
            if (Convert.ToString(VipCardPhone).Length != 0)
            {
                items = string.Concat(items, " and f.FMobileNumber like'%", EscapeSqlValue(VipCardPhone), "%'");
            }
            // The outer select renames columns from inner query T and adds FOrderInterval_, the
            // whole days from the last purchase date to today, e.g. last purchase three days ago
            // gives 3.
            stringBuilders.AppendLine("select FChildNumber = T.FChildNumber, FID = T.FID, FCardNumber = T.FCardNumber, FInnerName = T.FInnerName, FCardTypeName = T.FCardTypeName, FCRState = T.FCRState, FCardApplyTime = T.FCardApplyTime, ");
            stringBuilders.AppendLine("FOrderTimes = T.FOrderTimes, FOrderQuantity = T.FOrderQuantity, FOrderAmount = T.FOrderAmount, FLastBuyTime = T.FLastBuyTime, FOrderInterval_ = datediff(d,convert(varchar(10),T.FLastBuyTime,20),convert(varchar(10),getdate(),20)) ");
            stringBuilders.AppendLine("from(select f.FChildNumber,f.FID,f.FCardNumber,f.FInnerName,m.FName FCardTypeName,t.FName FCRState,f.FCardApplyTime,A1.FOrderTimes,A1.FOrderQuantity,A1.FOrderAmount,A1.FLastBuyTime ");
            stringBuilders.AppendLine("from t_BaseFiles f left join t_BaseFilesType m on f.FFT_FChildNumber = m.FChildNumber left join t_BaseCZType t on t.FChildNumber = f.FCRState_FChildNumber ");
            // A1 totals sales vouchers with FStatus above 0 per member file: count of detail
            // lines, summed quantity and amount, and latest sale date; cards with no sales get
            // nulls through the left outer join.
            stringBuilders.AppendLine("left outer join (select count(d.FSDIndex) as FOrderTimes, sum(d.FBillQty) as FOrderQuantity, sum(d.FBillPrice) as FOrderAmount, max(convert(date,h.FDate,23)) as FLastBuyTime, h.FFilesNumber ");
            stringBuilders.AppendLine("from t_OSaleVouch h left join t_OSaleVouchD d on h.FChildNumber = d.FParentNumber where h.FStatus > 0 group by h.FFilesNumber) A1 on f.FChildNumber = A1.FFilesNumber ");
            stringBuilders.AppendLine(string.Format(" where f.FStatus > 0 {0}{1}", items, ") T "));
            // Ordering by card number gives the client a stable list order.
            stringBuilders.AppendLine("order by T.FCardNumber");
            return MSSQLDBHelper.Query(DbHelperSQL.GetConnectionString(DbName), stringBuilders.ToString(), result);
        }

        public override string GetTimesDealers(string DbName)
        {
            // This implementation has no dealer time lookup; each call raises
            // BaseAccountsException.
            throw new BaseAccountsException();
        }

        public override DataTable GetVipCardBirthday(string DbName, string STypeID_, string BeginDate, string EndDate)
        {
            // Birthday listing is not provided here either; every call throws
            // BaseAccountsException whatever the arguments.
            throw new BaseAccountsException();
        }
    }
}
