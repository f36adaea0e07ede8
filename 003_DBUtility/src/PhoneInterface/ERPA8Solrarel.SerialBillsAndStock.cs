/*
 * Runs SQL Server queries against the account database named by DbName and returns each result as
 * the first table of the DataSet from DBHelper.ExecuteDataSet. GetSerialBill picks one bill query
 * by its bill-type key, and every branch returns the same column aliases, so a caller can read any
 * bill type the same way. GetStockGoodsNumber lists items with positive on-hand stock, together
 * with unit, precision, price and flag columns. GetSerialStock and GetSerialTrackOnLine look up
 * stock rows and serial-number rows. Every filter value goes through SqlText and is then
 * concatenated into a single-quoted SQL literal.
 */
using System;
using System.Data;
using System.Text;
using Model;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        #region 2016-07-05n1
        /// <summary>
        /// 单据查询（可用于生成盘点单、采购单和采购入库单、调拨出库单、调拨入库单、小票出库单）
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="PtypeId">机构id</param>
        /// <param name="BillNumberId">单据编号id</param>
        /// <param name="STypeID_">商品id</param>
        /// <param name="BillType">单据类型</param>
        /// <param name="IsBusiness">查看账簿过滤（“1”则过滤）</param>
        /// <returns>单据</returns>
        public override DataTable GetSerialBill(string DbName, string STypeID_, string BillNumberId, string BillType, string IsBusiness, string PtypeId)
        {
            // This stays an empty table with no columns when BillType matches no case, so an
            // unknown type returns no rows instead of raising an error.
            DataTable dt = new DataTable();
            switch (BillType)
            {
                // Stocktaking branch: reads collected count lines by sheet U_ID, organisation and
                // item. Date, quantity and flag columns are constants, so each row reports num 1
                // and the current server date.
                case ("Stk_PDSheet"):
                    #region 仓库盘点
                    // Although st_ssctype is left-joined, the final test on st1.stypeid keeps only
                    // lines whose item has a matching st_ssctype row.
                    string comm_1 = "select SISU.ID as id1,'仓库盘点' as djType,''as djbh, '' as djbh,SISU.ptypeid as iptypeid,'' as sTypeID,"
                             + "st1.sTypeName as sTypeName,SISU.U_ID as usercode, GETDATE() as rq, 1 as num,'' as ExpiredDate,'' as ProductDate,"
                             + "'移动盘点' as operator,ptype1.pTypename as pTypeName,'' as shortname,1 as decimalunit_, 1 as c1,"
                             + "1 as ch1,1 as ch2,1 as ch3,1 as ch4 from Stk_PDSheetUnSerialCollect SISU "
                             + "left join st_ssctype st1 on SISU.stypeid = st1.stypeid INNER JOIN PType ptype1 ON PType1.PTypeID=SISU.PtypeId where SISU.U_ID = '" + SqlText(BillNumberId)
                             + "' and SISU.PtypeId = '" + SqlText(PtypeId) + "' and st1.stypeid = '" + SqlText(STypeID_) + "'";
                    dt = DBHelper.ExecuteDataSet(DbName, comm_1).Tables[0];
                    #endregion
                    break;
                case ("Stk_PurOrder"):
                    #region
                    // Returns only purchase-order lines with IsComplete=0. PType is joined twice:
                    // the join on PType1ID only requires that organisation row to exist, and the
                    // ptype1 join on PtypeID supplies the name.
                    string comm_2 = "select pl1.DJID as id1 , '采购单' as djType,'' as djbh,pnctype1.pnctypename as djbh,pl1.ptypeid as iptypeid,"
                               + "pl1.STYPEID as sTypeID,pl1.STypename as sTypeName,'' as usercode,'' as rq,pl1.num as num,"
                               + "'' as ExpiredDate,'' as ProductDate,'' as operator,ptype1.pTypename as pTypeName,"
                               + "'' as shortname,1 as decimalunit_,1 as c1, 1 as ch1, 1 as ch2, 1 as ch3, 1 as ch4 from PNCTYpe_Line pl1 "
                               + "INNER JOIN PNCType_Info pnctype1 ON pnctype1.DJID=pl1.DJID "
                               + "INNER JOIN PType ON PType.Ptypeid=pl1.PType1ID "
                               + "INNER JOIN PType ptype1 ON PType1.PTypeID=pl1.PtypeID where IsComplete=0 And pl1.ID1 ='" + SqlText(BillNumberId)
                               + "' and pl1.PtypeID='" + SqlText(PtypeId) + "' and pl1.STYPEID='" + SqlText(STypeID_) + "'";
                    dt = DBHelper.ExecuteDataSet(DbName, comm_2).Tables[0];
                    #endregion
                    break;
                case ("Stk_PurIn"):
                    #region
                    // For purchase receipts, organisation and bill number are matched on the
                    // header, the item is matched on the line, and rq is the current server date.
                    string comm_3 = "select DJ.ID as id1,'采购入库单' as djType,'' as djbh,dj.Ccode as djbh,dj.PTypeID as iptypeid,line.stypeid as sTypeID,line.STypeName AS sTypeName,"
                                 + "'' as usercode, GETDATE() as rq, LINE.Num as num,'' as ExpiredDate,'' as ProductDate,'采购入库' as operator,"
                                 + "PTYPE.PTypeName as pTypeName,'' as shortname,1 as decimalunit_,1 as c1,1 as ch1,1 as ch2,1 as ch3,1 as ch4 "
                                 + "from Stk_SDCLine LINE INNER JOIN Stk_SDCInfo DJ ON DJ.DJID=LINE.DJID INNER JOIN  PType ON PTYPE.PTypeID=dj.PTypeID where DJ.ID1='" + SqlText(BillNumberId)
                                 + "' and dj.PTypeID='" + SqlText(PtypeId) + "' and line.STypeID='" + SqlText(STypeID_) + "'";
                    dt = DBHelper.ExecuteDataSet(DbName, comm_3).Tables[0];
                    #endregion
                    break;
                case ("Stk_AllocateOut"):
                    #region 门店调货出库单
                    // Unlike the other branches, the first djbh alias holds the st_ssctype item id
                    // here, which is null when no row matches. The organisation filter goes
                    // through ptype1, which is joined on the header's PTypeID.
                    string comm_8 = "select DJ.ID as id1,'调拨出库单' as djType,"
                                 + "s11.stypeid as djbh ,dj.Ccode as djbh,ptype1.Ptypeid as iptypeid, "
                                 + "line.STypeId as sTypeID , "
                                 + "line.STypeName AS sTypeName,"
                                 + "'' as usercode, GETDATE() as rq, LINE.Num as num,'' as ExpiredDate,'' as ProductDate,'' as operator,"
                                 + "ptype1.PTypeName as pTypeName,'' as shortname,1 as decimalunit_,1 as c1,1 as ch1,1 as ch2,1 as ch3,1 as ch4 "
                                 + "from Stk_AllocateLine LINE "
                                 + "INNER JOIN Stk_AllocateOutInfo DJ ON DJ.DJID=LINE.DJID "
                                 + "LEFT JOIN st_ssctype s11 on line.STypeId=s11.stypeid  "
                                 + "INNER JOIN  PType ptype1 ON ptype1.PTypeID=dj.PTypeID where DJ.ID1='" + SqlText(BillNumberId)
                                 + "' and ptype1.PTypeID='" + SqlText(PtypeId) + "' and line.STypeId='" + SqlText(STypeID_) + "'";
                    dt = DBHelper.ExecuteDataSet(DbName, comm_8).Tables[0];
                    #endregion
                    break;
                case ("Stk_AllocateIn"):
                    #region 门店调货入库单
                    // For transfer-in bills, organisation comes from the line instead of the
                    // header, both for the filter and for iptypeid.
                    string comm_9 = "select DJ.ID as id1,'调拨入库单' as djType,'' as djbh,dj.Ccode as djbh,LINE.PTypeID as iptypeid,"
                                 + "LINE.STypeID as sTypeID,LINE.STypeName as sTypeName,'' as usercode, GETDATE() as rq, LINE.Num as num,"
                                 + "'' as ExpiredDate,'' as ProductDate,'' as operator,PTYPE.PTypeName as pTypeName,'' as shortname,1 as decimalunit_,1 as c1,1 as ch1,1 as ch2,1 as ch3,1 as ch4 "
                                 + "from Stk_AllocateLine LINE INNER JOIN Stk_AllocateInInfo DJ ON DJ.DJID=LINE.DJID "
                                 + "INNER JOIN  PType ON PTYPE.PTypeID=LINE.PTypeID where DJ.ID1='" + SqlText(BillNumberId)
                                 + "' and LINE.PTypeID='" + SqlText(PtypeId) + "' and LINE.STypeID='" + SqlText(STypeID_) + "'";
                    dt = DBHelper.ExecuteDataSet(DbName, comm_9).Tables[0];
                    #endregion
                    break;
                // Both keys run the same receipt-out query.
                case ("Stk_OLOut"):
                case ("tbOut"):
                    #region 小票出库单
                    // Restricted to av.DJid=102. The organisation id is compared with av.KTypeid,
                    // which also fills iptypeid. This is the only branch that returns stored
                    // dates, expiry, production date and operator.
                    string comm_10 = "select av.id as id1,'小票出库单' as djType,'' as djbh,av.djbh as djbh,av.KTypeid as iptypeid,av.stypeid as sTypeID,av.STypeName as sTypeName,'' as usercode, "
                                   + "av.Time as rq, av.AmountOrMoney as num,av.EffectiveTime as ExpiredDate,av.ProductDate as ProductDate,av.operator as operator,ptype.PTypeName "
                                   + "as pTypeName,'' as shortname,1 as decimalunit_,1 as c1,1 as ch1,1 as ch2,1 as ch3,1 as ch4 from av_Shot av "
                                   + "INNER JOIN PType ON Ptype.PTypeID=av.KTypeid where av.DJid=102 and av.id='" + SqlText(BillNumberId)
                                   + "' and av.KTypeid='" + SqlText(PtypeId) + "' and av.stypeid='" + SqlText(STypeID_) + "'";
                    dt = DBHelper.ExecuteDataSet(DbName, comm_10).Tables[0];
                    #endregion
                    break;
            }
            return dt;
        }
        /// <summary>
        /// 库存商品查询（可用于各单据的录单的商品查询）
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="KTypeid">仓库登录</param>
        /// <param name="PTypeid">机构登录</param>
        /// <returns>库存商品</returns>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable dt = new DataTable();
            string strWhere = "";
            StringBuilder sql = new StringBuilder();
            // Each non-blank filter appends an " AND ..." fragment. A blank value leaves that
            // column unfiltered, so two blank values list every organisation and warehouse.
            if (Convert.ToString(PTypeid).Trim() != "")
            {
                strWhere = strWhere + string.Format(@" AND st.PTypeid='{0}'", SqlText(PTypeid));
            }
            if (Convert.ToString(KTypeid).Trim() != "")
            {
                strWhere = strWhere + string.Format(@" AND st.KTypeid='{0}'", SqlText(KTypeid));
            }
            // When this sys_system query returns something, the query gets the SF price CTE. The
            // same check runs twice more, for the newprice column and for the SF join. All three
            // must agree, because the column and the join refer to SF, which exists only if the
            // WITH clause was emitted ahead of the select.
            if (!string.IsNullOrEmpty(DBHelper.GetFirstString(DbName, "Select * from sys_system where subdb=1 and SystemID=12", "")))
            {
                sql.AppendLine(" with SF as");//获取最新进价
                sql.AppendLine(" (");
                // newprice is the largest PriceCost among checked bill rows for each item, leaving
                // out rows with StkTypeID 23.
                sql.AppendLine(" select bive.stypeid,max(bive.PriceCost) as newprice from Stk_BillInfo_View bive");
                sql.AppendLine(" where bive.IsChecked=1 and bive.StkTypeID<>23");
                sql.AppendLine(" group by bive.stypeid");
                sql.AppendLine(" )");
            }
            sql.AppendLine(@"select ISNULL(st.UnitId,'') as UnitId,ISNULL(unit.UName,'') as UName,"); //计量单位
            sql.AppendLine(@"ISNULL(st.STypeId,'') as STypeId,ISNULL(st.STypeName,'') as STypeName,");//商品id 和名称
            sql.AppendLine(@"ISNULL(st.PTypeID,0) as PtypeId,ISNULL(st.KTypeID,0) as KtypeId,");
            // Nulls count as 0. Example: AmountIn 10 and AmountOut 3 give StockQuantitykc 7,
            // releasednum 3 and currentstocknum 10-3-3 = 4.
            sql.AppendLine(@"(ISNULL(st.AmountIn,0)-ISNULL(st.AmountOut,0)) as StockQuantitykc,");//现存量 
            sql.AppendLine(@"ISNULL(st.AmountOut,0) as releasednum,");//未执行订单数量
            sql.AppendLine(@"(ISNULL(st.AmountIn,0)-ISNULL(st.AmountOut,0)-ISNULL(st.AmountOut,0)) as currentstocknum,");//可用库存量
            // decimalunit_digit is text. Amount mode '1' with DecimalUnit 0, 1 or empty gives
            // '整数'; mode '1' with DecimalUnit above 1 gives '1'; mode '2' gives '2'; mode '3'
            // gives the item's Qdec, so Qdec 4 yields '4'; anything else gives '2'.
            sql.AppendLine(@"( case when ST.AmountDecimalUnit='1' and (ISNULL(STD.DecimalUnit,0)='1' or ISNULL(STD.DecimalUnit,0)='0' or ISNULL(STD.DecimalUnit,0)='') then '整数'");
            sql.AppendLine(@"when ST.AmountDecimalUnit='1' and ISNULL(STD.DecimalUnit,0)>1 then '1'");
            sql.AppendLine(@"when ST.AmountDecimalUnit='2' then '2'");
            sql.AppendLine(@"when ST.AmountDecimalUnit='3' then convert(varchar(8),ST.Qdec )");
            sql.AppendLine(@"else '2' end) as decimalunit_digit,");//小数位数
            // Same pattern for price precision: modes '1' and '2' map to themselves, mode '3'
            // takes Mdec, and anything else falls back to '2'.
            sql.AppendLine(@"(case when ST.PriceDecimalUnit='1' then '1'");
            sql.AppendLine(@"when ST.PriceDecimalUnit='2' then '2'");
            sql.AppendLine(@"when ST.PriceDecimalUnit='3' then convert(varchar(8),ST.Mdec)");
            sql.AppendLine(@"else '2' end ) as decimal_price,");//金额小数位
            // If either length is NULL the comparison is not true, so ch1 falls to 'false'.
            sql.AppendLine(@"(case when STD.len1+STD.len2>50 then 'true' else 'false' end ) as ch1,");//条码长度是否超过50
            // ch2 has no else, so it is NULL rather than 'false' when no branch matches, for
            // example with PriceDecimalUnit '2' or with neither sale price equal to SalePrice.
            sql.AppendLine(@"(case when st.PriceDecimalUnit='1' and (STD.SaleURate=STD.SalePrice or STD.SaleDRate=STD.SalePrice) then 'true'");
            sql.AppendLine(@"when st.PriceDecimalUnit='3' and (STD.SaleURate=STD.SalePrice or STD.SaleDRate=STD.SalePrice) then 'true'");
            sql.AppendLine(@") as ch2,");
            // ch3 is '1' when Sys_Ctl has a StaffPRateToPrice row whose value is false, and NULL
            // otherwise. The patterns have no wildcards, so LIKE acts as a plain comparison.
            sql.AppendLine(@"(select top 1 '1' from Sys_Ctl  where CtName like 'StaffPRateToPrice' and CtValue like 'false') as ch3,");//IsPRateToPrice
            sql.AppendLine(@"(case when st.IsState like '1' then 'true'");
            sql.AppendLine(@"else 'false' end) as ch4,");
            // c1 is 1 only for CostClass 0. A NULL CostClass yields 4 here, while
            // pAccountingMethod reports it as 0.
            sql.AppendLine(@"(case when st.CostClass=0 then 1 else 4 end) as c1,");
            sql.AppendLine(@"ISNULL(st.CostClass,0) as pAccountingMethod,");//成本方式
            sql.AppendLine(@"ISNULL(STD.SaleURate,0) as SaleURate,");//零售单价
            sql.AppendLine(@"ISNULL(STD.SaleDRate,0) as SaleDRate,");//批发价
            sql.AppendLine(@"ISNULL(STD.SalePrice,0) as saleprice"); //最低限价
            if (!string.IsNullOrEmpty(DBHelper.GetFirstString(DbName, "Select * from sys_system where subdb=1 and SystemID=12", "")))
            {
                // newprice and the constant WeekApriceBusAmountCost 0 appear only in this mode, so
                // the column set depends on the sys_system check.
                sql.AppendLine(" ,ISNULL(SF.newprice,0) as newprice,0 as WeekApriceBusAmountCost"); //最新进价
            }
            sql.AppendLine(@"from V_StkBalanceStockValue st ");
            // Only the SaleTypeID 0 detail row is used. Items without one get 0 for all three
            // prices and an empty unit name.
            sql.AppendLine(@"  LEFT JOIN ST_STypeDetail STD ON (STd.STypeID = st.STypeID AND STd.SaleTypeID = 0)");
            sql.AppendLine(@"  LEFT JOIN ST_UnitItem UNIT  ON (UNIT.UnitId = STd.Funit)");
            if (!string.IsNullOrEmpty(DBHelper.GetFirstString(DbName, "Select * from sys_system where subdb=1 and SystemID=12", "")))
            {
                sql.AppendLine(" left join SF on SF.stypeid=st.stypeid");
            }
            sql.AppendLine(@"  LEFT JOIN PType p ON (p.PTypeID = st.PTypeId)");
            // "1=1" lets every strWhere fragment begin with AND. Only rows with positive on-hand
            // stock are kept, and the comparison with '0' relies on SQL Server converting the
            // literal to the numeric type.
            sql.AppendLine(@"  where 1=1 and (ISNULL(st.AmountIn,0)-ISNULL(st.AmountOut,0))>'0' " + strWhere + "");

            // Tables[0] assumes the helper returns at least one table.
            dt = DBHelper.ExecuteDataSet(DbName, sql.ToString()).Tables[0];
            return dt;
        }

        /// <summary>
        /// 序列号商品查询（可用于各单据的录单的商品查询）
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="STypeID_">商品id</param>
        /// <param name="KtypeId">仓库id</param>
        /// <param name="PtypeId">机构id</param>
        /// <returns>库存商品</returns>
        public override DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            DataTable dt = new DataTable();
            string strWhere = "";
            string comm_11 = "";
            // Warehouse and item filters are skipped only for an empty string. The organisation
            // filter is always applied, so an empty PtypeId matches only rows whose ptypeid is ''.
            if (KtypeId != "")
            {
                strWhere += string.Format(@" and t.KTypeID='{0}'", SqlText(KtypeId));
            }
            if (STypeID_ != "")
            {
                // This filters on the left-joined ST_PropertyTypeGroup, so setting an item drops
                // any item that has no property-group row.
                strWhere += string.Format(@" and payp.STypeID='{0}'", SqlText(STypeID_));
            }
            // Pnc_UnitInfo is matched on organisation, warehouse, item, unit and the group from
            // dbo.f_GetSTypeGroup(STypeID,0); without a match the dates are NULL. DISTINCT merges
            // the repeats that several property-group rows per item would create. Only positive
            // on-hand stock is listed.
            comm_11 = string.Format(@"SELECT DISTINCT t.UnitId,t.PTypeID,t.KTypeID,t.STypeName,t.STypeId,t.UName,p.ProductDate,p.ExpiredDate,caseDays,
                caseWarningDays from V_StkBalanceStockValue t
                left join Pnc_UnitInfo p on p.ptypeid=t.ptypeid and p.ktypeid=t.ktypeid and p.STypeID=t.STypeID and p.UnitID=t.UnitID
                and p.GroupID=dbo.f_GetSTypeGroup(t.STypeID,0)
                left join ST_PropertyTypeGroup as payp on t.STypeID=payp.STypeID where t.ptypeid='{0}'{1} and (ISNULL(AmountIn,0)-ISNULL(AmountOut,0))>'0'", SqlText(PtypeId), strWhere);
            dt = DBHelper.ExecuteDataSet(DbName, comm_11).Tables[0];
            return dt;
        }
        #endregion
        #region 2016-07-12n1
        /// <summary>
        /// 序列号商品跟踪（联机）
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="STypeID_">商品id</param>
        /// <param name="PTypeSerial">序列号</param>
        /// <returns>序列号商品</returns>
        public override DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
        {
            DataTable dt = new DataTable();
            string strWhere = "";
            // The item filter again goes through the left-joined property-group table, so it also
            // drops items that have no group row.
            if (STypeID_ != "")
            {
                strWhere += string.Format(@" and payp.STypeID='{0}'", SqlText(STypeID_));
            }
            string comm_11 = "";
            // Rows are found by usercode equal to the serial number. SourceBillid and SourceBillno
            // each appear twice, the second time under the aliases sourcebilltype and casenum.
            // DISTINCT removes repeats caused by multiple property-group rows.
            comm_11 = string.Format(@"SELECT DISTINCT ispnclit,ptypeid,djtype,vchtypeid,usercode,allbarcode,isnewbarcode,SourceBillid,SourceBillno,winum,nauserinum,
                madedate,importdate,sourcedjtype,djid,whnum,whdjid,djbhvchnum,SourceBillid as sourcebilltype,casePrimaryBill,SourceBillno as casenum,caseWarningDays               
                from Stk_UnitItem t left join ST_PropertyTypeGroup as payp on t.STypeID=payp.STypeID where usercode= '{0}' {1}", SqlText(PTypeSerial), strWhere);
            dt = DBHelper.ExecuteDataSet(DbName, comm_11).Tables[0];
            return dt;
        }
        #endregion
    }
}
