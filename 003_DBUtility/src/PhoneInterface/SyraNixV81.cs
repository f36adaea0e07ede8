/*
 * Builds SQL Server text for phone-side reports and data upkeep: sales totals, price tracking,
 * order tracking, stock by storage area, stock levels, a category picker, a bill detail lookup, a
 * rebuild of the base tables and the adding of a customer record. Most caller text is passed
 * through SqlText, which doubles single quotes, and is then spliced into one SQL string. That
 * string goes to DbHelperSQL together with the connection from DBBase.BaseConfig.GetConn(DbName).
 * Three methods first call getUserPower to fill the permission numbers (PNum, KNum and the
 * others), and two of those then turn the numbers into extra WHERE fragments through
 * FilterSql.GetIn. SortID is matched against BillTypeSpecial names to pick either a view suffix or
 * a customer filter, and the rebuild method runs its batches in a fixed order, stopping at the
 * first whose ExecuteSql count is zero or less.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 一系列方法的集合
    /// </summary>
    public partial class SyraNixV81 : EmployeeDirectoryInterfaceAlias
    {
        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling every apostrophe,
        /// so a value like a'b becomes a''b and the literal does not end early. Null comes back as
        /// null, and string concatenation then treats it as empty, so a null argument adds nothing
        /// between the quotes. Every method below that quotes caller text calls this first, and the
        /// call must happen exactly once per value: escaping twice would turn a'b into a''''b.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 销售统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="stypeid"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public override DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            // Builds one statement made of a common table expression, xsorder, followed by a
            // grouped SELECT over it, and runs it as a single query. xsorder merges rows from
            // several order sources into one shape: ETypeID, PTypeID, KTypeID, Amount, OrderPrice,
            // Price and PrivilegePrice. The outer SELECT then sums those columns per product.
            DataTable dt = new System.Data.DataTable();
            StringBuilder strSql1 = new StringBuilder();
            // Both dates are compared as text against CONVERT(char(10),BillDate,120), which gives
            // yyyy-mm-dd. Callers must therefore pass that same zero-padded form, or the string
            // comparison will order the values wrongly. Both bounds are inclusive because the
            // query uses >= and <=.
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);

            // The first two parts of xsorder join each order row to SUB, the summed Price of rows
            // whose operantType is 784 or 2555 with the same UnderID. OrderPrice becomes
            // OrderPrice minus SUB times Amount only while that result is positive. Example:
            // OrderPrice 100, SUB 5 and Amount 4 give 100-20=80. When no rows match, SUB is NULL,
            // the CASE test is not true, and OrderPrice is kept unchanged. The third part joins on
            // BillNumberID and PTypeID instead of UnderID. The last part reads
            // TBOrderOfflineDetail, where PrivilegePrice subtracts a percentage taken from
            // discount (zero for a discount of 0 or 10) times teTotal. The outer query groups per
            // PTypeID, ktypeid and PFlag. Rows whose summed SM is zero feed SALEPRICE and
            // SALEPROFIT, and other rows feed SALEQUANTITY. Profit is clamped at 0.
            strSql1.Append(" WITH  xsorder AS (" +
                                //按单销售出库 药店
                                " SELECT ETypeID,a.PTypeID,a.KTypeID,Amount,(case when (a.OrderPrice-SUB*a.Amount)>0 then (a.OrderPrice-SUB*a.Amount) else OrderPrice end) OrderPrice,Price*Amount as Price,Price*Amount-(a.OrderPrice-SUB*a.Amount) PrivilegePrice  FROM dbo.TBOrder as a LEFT OUTER JOIN (Select underid,sum(o.Price) SUB From TBOrder o where o.operantType in (784,2555)" + " group by UnderID) as b ON a.UnderID=b.UnderID where a.OperantType=2879 AND a.TranType=21 AND LEN(a.UnderID)<30 and CONVERT(char(10),BillDate,120)>='" + BeginDate + "'  and CONVERT(char(10),BillDate,120)<='" + EndDate + "' and ISNULL(ordertype,0)<>0 " +
                                " UNION ALL " +
                                //61 按单 佣金账户 销售支出
                                " SELECT ETypeID,a.PTypeID,0 AS KTypeID,Amount,(case when (a.OrderPrice-SUB*a.Amount)>0 then (a.OrderPrice-SUB*a.Amount) else OrderPrice end) OrderPrice,0 Price,0 PrivilegePrice  FROM dbo.TBOrder as a LEFT OUTER JOIN (Select underid,sum(o.Price) SUB From TBOrder o where o.operantType in (784,2555)" + " group by UnderID) as b ON a.UnderID=b.UnderID where a.OperantType=2879 AND a.TranType=21 AND LEN(a.UnderID)<30 and CONVERT(char(10),BillDate,120)>='" + BeginDate + "'  and CONVERT(char(10),BillDate,120)<='" + EndDate + "'   and ISNULL(ordertype,0)<>0 " +
                                //按月 药店
                                " UNION ALL " +
                                " SELECT ETypeID,a.PTypeID,a.KTypeID,Amount,(case when (a.Price-SUB*a.Amount)>0 then a.SORDERPRICE else OrderPrice end) OrderPrice,(case when (a.Price-SUB*a.Amount)>0 then (a.Price-SUB*a.Amount) else Price end) Price,0 PrivilegePrice  FROM dbo.TBOrder as a LEFT OUTER JOIN (Select o.BillNumberID,o.PTypeID,sum(o.Price) SUB From TBOrder o where o.operantType in (784,2555)" + " group by o.BillNumberID,o.PTypeID) as b ON a.BillNumberID=b.BillNumberID AND a.PTypeID=b.PTypeID where (a.OperantType=2879 AND a.TranType=13 AND LEN(a.UnderID)<30 and CONVERT(char(10),BillDate,120)>='" + BeginDate + "'  and CONVERT(char(10),BillDate,120)<='" + EndDate + "' and ISNULL(ordertype,0)<>0)" +
                                " UNION ALL " +
                                //21 药店按月 增加存储单价，收支款，账户调整
                                " SELECT ETypeID,a.PTypeID,a.KTypeID,Amount,0 AS OrderPrice,0 Price,0 AS PrivilegePrice  FROM dbo.TBOrder as a where ((a.OperantType=2879 AND a.TranType=13 AND LEN(a.UnderID)<30 and CONVERT(char(10),BillDate,120)>='" + BeginDate + "'  and CONVERT(char(10),BillDate,120)<='" + EndDate + "' and ISNULL(ordertype,0)<>0)" +
                                " OR (a.TranType IN (64,11,14) AND CONVERT(char(10),BillDate,120)>='" + BeginDate + "'  and CONVERT(char(10),BillDate,120)<='" + EndDate + "') OR (a.TranType=16 and CONVERT(char(10),BillDate,120)>='" + BeginDate + "'  and CONVERT(char(10),BillDate,120)<='" + EndDate + "' AND LEN(a.ATypeID)=36))" +
                                " UNION ALL " +
                                //33 未提交订单
                                " SELECT ETypeID,a.PTypeID,a.KTypeID,Amount,(Amount*a.Price) AS OrderPrice,0 Price,(Amount*a.Price-((CASE WHEN (a.Amount=0) THEN 0 WHEN (discount=0) THEN 0 when (discount=10) then 0 else  (100-discount*10) END)* teTotal/100)) AS PrivilegePrice  FROM dbo.TBOrderOfflineDetail as a LEFT OUTER JOIN TBOrderOfflineMaster as b ON a.MasterID=b.MasterID where  CONVERT(char(10),BillDate,120)>='" + BeginDate + "'  and CONVERT(char(10),BillDate,120)<='" + EndDate + "'" + " ) SELECT a.PTypeID,CASE STORETYPE WHEN '1' THEN '1366'+PFullName WHEN '2' THEN '1368'+PfullName ELSE PFullName END PFullName,PFormat,PUnit,SUM(ISNULL(SALEPRICE,0)) SALEPRICE,SUM(ISNULL(SALEPROFIT,0)) SALEPROFIT,SUM(ISNULL(SALEQUANTITY,0)) SALEQUANTITY FROM ( " +
                                " (SELECT PTypeID,SUM(CASE WHEN PFlag<>1 and SM=0 THEN OrderPrice ELSE 0 END) SALEPRICE,SUM(ISNULL(CASE WHEN PFlag<>1 and SM=0 THEN CASE WHEN (OrderPrice-Price)<0 THEN 0 else OrderPrice-Price END ELSE 0 END, 0)) AS SALEPROFIT ,SUM(CASE WHEN PFlag<>1 and SM<>0 THEN price ELSE 0 END) AS SALEQUANTITY FROM " +
                                " (SELECT a.PTypeID,SUM(CASE WHEN TRANTYPE IN (33,64,11,14,16) THEN 0 ELSE a.Amount END) AS SM ,SUM(ISNULL(a.OrderPrice, 0)) AS OrderPrice, SUM(CASE when b.ptypeid is not null and (PFlag<>0 AND PFlag<>11) AND a.ktypeid in(11011,30044) then 0 else Price END) Price,PFlag FROM xsorder as a INNER JOIN TBPriceType AS b ON a.PTypeID=b.PTypeID AND b.pchecktype=0 group by a.PTypeID,a.ktypeid,PFlag)K GROUP BY PTypeID" +
                                //站点销售商品要扣除佣金
                                " UNION ALL " +
                                " SELECT PTypeID,SUM(CASE WHEN PFlag=1 AND SM=0 THEN OrderPrice ELSE 0 END) SALEPRICE,SUM(ISNULL(CASE WHEN (PFlag=1 AND SM=0) THEN (OrderPrice-Price) ELSE 0 END, 0)) AS SALEPROFIT ,SUM(CASE WHEN (PFlag=1 AND SM<>0) THEN price ELSE 0 END) AS SALEQUANTITY FROM " +
                                " (SELECT PTypeID,SUM(CASE WHEN PFlag<>0 AND PFlag<>11 and (KTypeID in(11011,30044) OR TRANTYPE IN (33,64,14)) THEN 0 ELSE Amount END) AS SM ,SUM(CASE WHEN PFlag<>0 AND PFlag<>11 and(KTypeID in(11011,30044) OR TRANTYPE IN (33,64,14)) THEN 0 else ISNULL(OrderPrice, 0) END) AS OrderPrice, SUM(CASE WHEN PFlag<>0 AND PFlag<>11 and (KTypeID in(11011,30044) OR TRANTYPE IN (33,61,64,11,14)) THEN 0 else Price END) Price,PFlag FROM xsorder GROUP BY PTypeID,ptypeid,PFlag) K GROUP BY PTypeID" +
                                //站点返利
                                " UNION ALL" +
                                " SELECT PTypeID,sum(PrivilegePrice) PrivilegePrice,0,0 FROM xsorder where PFlag=11 AND PTypeID<>0 GROUP BY PTypeID) A INNER JOIN TBPTYPE AS B ON A.PTypeID=B.PTypeID GROUP BY a.PTypeID,CASE STORETYPE WHEN '1' THEN '1366'+PFullName WHEN '2' THEN '1368'+PfullName ELSE PFullName END,PFormat,PUnit ORDER BY PFullName ");

            // The single batch goes to DbHelperSQL.Query with the empty table dt, and the method
            // returns whatever table that call gives back.
            return DbHelperSQL.Query(DBBase.BaseConfig.GetConn(DbName), strSql1.ToString(), dt);
        }

        /// <summary>
        /// 价格跟踪
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="PTypeID"></param>
        /// <param name="BTypeID"></param>
        /// <returns></returns>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            // Builds two SELECT statements in one batch. The first reads the customer row for
            // BTypeID from TBBaseType. The second reads the price history of the product,
            // optionally limited to that customer. Two filter fragments are kept apart because
            // they apply to different parts of the second statement: strAllowTrade limits the
            // third source and the outer query, and strAllowOrder limits only the first TBOrder
            // source.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            DataTable dt1 = new System.Data.DataTable();
            string strAllowTrade = ""; //所有可供业务员赊销的客户
            string strAllowOrder = "";

            // PTypeID and BTypeID must not be null, because Trim is called on them directly and
            // would throw before any SQL is built. An empty or blank PTypeID leaves both fragments
            // empty, so the product is not filtered at all.
            if (!string.IsNullOrEmpty(PTypeID.Trim()))
            {
                try
                {
                    string str1 = PTypeID;
                    char[] charArr1 = new char[] { ',' };
                    // A PTypeID that splits into exactly three comma-separated parts gets the IN
                    // form. Any other count gets the equality form, so "5" becomes PTypeID='5'. In
                    // the IN form the whole escaped string sits inside one pair of quotes.
                    if (str1.Split(charArr1).Length == 3)
                    {
                        strAllowTrade = "and 1=1 and PTypeID in ('" + SqlText(PTypeID) + "') ";
                        strAllowOrder = "and 1=1 and TBOrder.PTypeID in ('" + SqlText(PTypeID) + "') ";
                    }
                    else
                    {
                        strAllowTrade = "and 1=1 and PTypeID='" + SqlText(PTypeID) + "' ";
                        strAllowOrder = "and 1=1 and TBOrder.PTypeID='" + SqlText(PTypeID) + "' ";
                    }
                }
                catch
                {
                    // Falls back to the IN form if building the fragments throws for any reason.
                    strAllowTrade = "and 1=1 and PTypeID in ('" + SqlText(PTypeID) + "') ";
                    strAllowOrder = "and 1=1 and TBOrder.PTypeID in ('" + SqlText(PTypeID) + "') ";
                }
            }

            // BTypeID narrows only strAllowTrade. The TBOrder source that reads strAllowOrder is
            // therefore never limited by customer.
            if (!string.IsNullOrEmpty(BTypeID.Trim()))
            {
                strAllowTrade = strAllowTrade + "and 1=1 and BTypeID='" + SqlText(BTypeID) + "' ";
            }

            // Reads at most 10 rows of TBBaseType with this ID, skipping rows marked ISDELETE. It
            // runs even when BTypeID is empty, in which case it matches rows whose ID equals the
            // empty literal.
            strSql.Append("SELECT Top 10 d.ID,d.FullName,d.LinkMobile,d.distance FROM TBBaseType as d where 1>0 and ISDELETE=0 and d.ID='" + SqlText(BTypeID) + "' order by ID desc ");

            // Merges three TBOrder sources into one derived table. The first has TranType 64, 14
            // or 21 and takes PriceType from the KTypeID join. The second has TranType 61 or 62
            // and joins on EmaiWarning instead. The third lists its columns one by one and
            // replaces ETypeID with a fixed text. All three keep only rows whose UnderID is longer
            // than 30 characters. Row_Number restarts for each BTypeID, newest BillDate first.
            // LastestPurchasePrices uses Price when PriceType is longer than five characters, and
            // otherwise OrderPrice divided by Amount: OrderPrice 50 with Amount 4 gives 12.5.
            // LastestTranType shows EmaiWarning when it is non-zero and the row is not TranType
            // 21.
            strSql.Append(" SELECT DISTINCT Bill.PFullName,BIll.PFormat,Bill.PUnit,Bill.BTypeID,BI.Fullname,LastestTranType=Case when (Bill.EmaiWarning!=0 and Bill.tranType!=21) THEN Bill.EmaiWarning ELSE Bill.tranType END,LastestPurchasePrices = CASE WHEN len(PriceType)>5 Then ISNULL(Price,0) ELSE (Bill.OrderPrice/Bill.Amount) END,theDate=CONVERT(varchar, Bill.seqnumber, 111) FROM (SELECT a.BTypeID,a.PTypeID,a.BIllDate,a.OrderPrice,a.Amount,TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit,a.EmaiWarning,a.TranType,a.PriceType,a.Price, Row_Number() Over( partition by BTypeID Order By BillDate Desc) as seqnumber FROM TBPTYPE," +
                    "(SELECT TBOrder.*,tbetype.ETypeID PriceType FROM TBOrder LEFT OUTER JOIN TBType ON TBOrder.KTypeID=TBType.TypeID LEFT OUTER JOIN TBETYPE ON TBOrder.KTypeID=TBETYPE.TypeID WHERE 1=1 " + strAllowOrder + " " +
                    "AND TBOrder.TranType IN (64,14,21) and LEN(TBOrder.UnderID)>30 UNION ALL SELECT TBOrder.*,tbetype.ETypeID PriceType FROM TBOrder LEFT OUTER JOIN TBType ON TBOrder.EmaiWarning=TBType.TypeID LEFT OUTER JOIN TBETYPE ON TBOrder.EmaiWarning=TBETYPE.TypeID WHERE 1=1 " +
                    "AND TBOrder.TranType IN (61,62)  and LEN(TBOrder.UnderID)>30 UNION ALL SELECT TBOrder.OperantType,TBOrder.TranType,'ZLETYPEID' ETypeID,TBOrder.BillNumberID,TBOrder.EmaiWarning,TBOrder.CompactNum,CASE WHEN p.ptypeid IS NULL THEN CONVERT(CHAR(10),TBOrder.Seqnumber,120) ELSE '1990/1/1' END SeqNumber9,TBOrder.DeliveryDate,TBOrder.BIllDate," +
                    "TBOrder.SortID,TBOrder.BTypeID,TBOrder.ETypeID ETypeID1,TBOrder.CalculationMode,TBOrder.PTypeID,TBOrder.Amount,TBOrder.Discount,TBOrder.DiscountPrice,TBOrder.InvoicePrice,TBOrder.Taxrate,TBOrder.Price,TBOrder.ExpiryDate,TBOrder.GTypeID,TBOrder.OrderPrice,TBOrder.StoreBin,TBOrder.ProductionNumber,TBOrder.validDate,TBOrder.ProDate,TBOrder.FullName,TBOrder.OrderNum,TBOrder.OrderNum1,TBOrder.OrderAmount," +
                    "TBOrder.KTypeID,TBOrder.FKTypeID,TBOrder.BLinkMan,TBOrder.BLinkTel,TBOrder.BAddress,TBOrder.ETypeID2,TBOrder.CheckTaxrate,TBOrder.CheckCalculationMode,TBOrder.SourceNumber,TBOrder.UnderID,TBOrder.UserID,TBOrder.CheckETypeID,TBOrder.ModifiedNumber,TBOrder.OrderIndex,TBOrder.OrderType,TBOrder.ERemark,TBOrder.EUserID,TBOrder.EDateTime,TBOrder.ModifiedDate,TBOrder.PRIVILEGETYPE,TBOrder.PRIVILEGETZLX,TBOrder.STYPEID FROM TBOrder LEFT OUTER JOIN (SELECT tbp.ptypeid FROM TBPriceType tbp WHERE tbp.pchecktype<>0 GROUP BY tbp.PTypeID) p ON TBOrder.PTypeID=p.PTypeID WHERE TBOrder.TranType IN (21,64)  and LEN(TBOrder.UnderID)>30 " + strAllowTrade + ") as a WHERE ");
            // strAllowTrade is applied again at this level, so customer and product limits cover
            // all three sources, not only the third. Rows with tranType -1, -2, -3 or 0 are
            // dropped before the join to TBBaseType supplies the customer name. The final list is
            // sorted by theDate, newest first.
            strSql.Append(" 1=1 " + strAllowTrade + " and TBPTYPE.PTypeID=a.PTypeID and a.tranType not in (-1,-2,-3,0))  AS Bill" +
                    " LEFT OUTER JOIN TBBaseType AS BI ON Bill.BTypeID=BI.ID ORDER BY theDate desc");

            // Both statements go out in one call with the empty table dt1, and the method returns
            // the table that DbHelperSQL.Query produces.
            return DbHelperSQL.Query(DBBase.BaseConfig.GetConn(DbName), strSql.ToString(), dt1);
        }


        /// <summary>
        /// 实时跟踪
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KTypeid"></param>
        /// <param name="PTypeid"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="LoginId"></param>
        /// <returns></returns>
        public override DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber, string BeginDate, string EndDate, string LoginId)
        {
            // Fills the permission numbers PNum, BNum, KNum, ANum, SNum and ENum for LoginId. Only
            // PNum and KNum are read below, to choose the product and store filters.
            getUserPower(DbName, LoginId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string strAllow = "";
            string strAllowKType = "";
            string strAllowOrderFrom = "";
            // KTypeid, PTypeid and JobNumber must not be null, because each one is trimmed before
            // the test. Each non-blank value adds an equality test on store, product or employee.
            // These tests go only into the first branch of the union below.
            if (!string.IsNullOrEmpty(KTypeid.Trim()))
            {
                strAllowOrderFrom = strAllowOrderFrom + " and TBType.TypeID='" + SqlText(KTypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(PTypeid.Trim()))
            {
                strAllowOrderFrom = strAllowOrderFrom + " and TBPTYPE.PTypeID='" + SqlText(PTypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(JobNumber.Trim()))
            {
                strAllowOrderFrom = strAllowOrderFrom + " and TBETYPE.ETypeID='" + SqlText(JobNumber) + "' ";
            }
            // Three levels of visibility. When FilterSql.GetIn matches LoginId against
            // ALLPermission, no row filter is added at all. Otherwise a user without product
            // permission sees only orders whose TBOrder.UserID is their own, and a user without
            // store permission sees only stores whose TBType.UserID is their own.
            if (DBUtility.FilterSql.GetIn(LoginId, PermissionID.ALLPermission))
            {
                strAllow = " ";
                strAllowKType = " ";
            }
            else
            {
                // The product check reads PNum, which getUserPower filled above, so getUserPower
                // must run before this point.
                if (DBUtility.FilterSql.GetIn(PNum, PermissionID.PTypePermission))
                    strAllow = " and 1=1 ";
                else
                    strAllow = " and 1=1 and TBOrder.UserID='" + SqlText(LoginId) + "' ";
                // The store check reads KNum, which also comes from getUserPower, independently of
                // the product check.
                if (DBUtility.FilterSql.GetIn(KNum, PermissionID.StorePermission))
                    strAllowKType = " ";
                else
                    strAllowKType = " and 1=1 and TBType.UserID='" + SqlText(LoginId) + "' ";
            }
            // The outer SELECT TOP 30, together with the final ORDER BY BillDate desc, limits the
            // whole union to the 30 newest rows. Each branch selects the same columns in the same
            // order, as UNION ALL requires. Fullname comes from a correlated subquery that takes
            // the first matching TBOrder row by icount among rows with Isdelete 0 or 2. This first
            // branch is also capped at 30 rows, and it is the only branch that receives the
            // caller's store, product and employee filters.
            strSql.Append(" SELECT TOP 30 * FROM (SELECT TOP 30 TBOrder.KTypeID,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate, " +
                " TBOrder.FktypeID,T.TypeValue FkTypeName,TBORDER.OPERANTTYPE,(select top 1 FullName from tborder xIN WHERE x.KTypeID=Tborder.KTypeID and x.PTypeID=TBOrder.PTypeID " +
                "and x.TranType=TBOrder.TranType and x.BillNumberID=TBOrder.BillNumberID and x.OPERANTTYPE = TBOrder.OPERANTTYPE and x.Isdelete in (0,2) order by x.icount) as Fullname,TBOrder.TranType,TBType.TypeValue AS KTypeName,TBPTYPE.PFullName,TBPTYPE.PFormat, " +
                "TBPTYPE.PUnit,TBETYPE.ETypeName,BI.Fullname BTypeName,max(TBOrder.ModifiedDate) ModifiedDate FROM (TBOrder Left Outer Join  TBType on  TBOrder.KTypeID  = TBType.TypeID) " +
                "Left Outer Join  TBPTYPE on  TBOrder.PTypeID  = TBPTYPE.PTypeID Left Outer Join TBETYPE on TBOrder.ETypeID = TBETYPE.ETypeID  Left Outer Join  TBBaseType as BI on  TBOrder.BTypeID  = BI.ID  left outer join tbtype t on t.TYPEID=TBOrder.FKTYPEID " +
                "WHERE TBOrder.OperantType in(784,3130,2207,15876) and TBOrder.TranType in (31,32,34) ");
            // All branches group by the same long column list, which includes many BI columns that
            // are never selected. As a result, one output row stands for each distinct
            // combination, and ModifiedDate is the latest value within that group.
            strSql.Append(" " + strAllowKType + " " + strAllow + strAllowOrderFrom + " and TBOrder.AType like'2%' GROUP BY TBOrder.KTypeID,TBOrder.FKTypeID,T.TypeValue,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBORDER.OPERANTTYPE,TBOrder.TranType,TBType.TypeValue,TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit,TBETYPE.ETypeName,BI.UnitFare," +
                "BI.Address, BI.LinkMan, BI.Fullname, BI.LinkTel, BI.Bank, BI.TaxNum, BI.FeeScale,BI.Comment, BI.IsStop, BI.Belong, bi.Line, bi.LocationID, bi.ZoneID, bi.CategoryID, bi.PinYinF, bi.Transport, bi.Fax, bi.email, bi.PayCycle, bi.IcCount, bi.PinYinS, bi.Retract, bi.IsCheck, bi.DeliverType, bi.LineType, bi.linkmobile, bi.distance, bi.Flag, bi.AllowDelay, bi.objectid, bi.BillDate,bi.xUpdate,bi.CurrentUsing,bi.Image1,bi.Image2,bi.Image3,bi.longitude,bi.latitude ,bi.LastTranType,bi.GatherBTypeID union all ");
            // Second branch: the same operant and transaction types as the first, limited to
            // htypeid 34 or 160639. It receives only the permission fragments.
            strSql.Append("SELECT TBOrder.KTypeID,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBOrder.FktypeID,T.TypeValue FkTypeName,TBORDER.OPERANTTYPE,(select top 1 FullName from tborder xIN WHERE x.KTypeID=Tborder.KTypeID and x.PTypeID=TBOrder.PTypeID and x.TranType=TBOrder.TranType and x.BillNumberID=TBOrder.BillNumberID and x.OPERANTTYPE = TBOrder.OPERANTTYPE and x.Isdelete in (0,2) order by x.icount) as Fullname,TBOrder.TranType,TBType.TypeValue AS KTypeName,TBPTYPE.PFullName,TBPTYPE.PFormat, TBPTYPE.PUnit,TBETYPE.ETypeName,BI.Fullname BTypeName,max(TBOrder.ModifiedDate) ModifiedDate  FROM (TBOrder Left Outer Join  TBType on  TBOrder.KTypeID  = TBType.TypeID) Left Outer Join  TBPTYPE on  TBOrder.PTypeID  = TBPTYPE.PTypeID Left Outer Join TBETYPE on TBOrder.ETypeID = TBETYPE.ETypeID  Left Outer Join  TBBaseType as BI on  TBOrder.BTypeID  = BI.ID  left outer join tbtype t on t.TYPEID=TBOrder.FKTYPEID  WHERE TBOrder.OperantType in(784,3130,2207,15876) and TBOrder.TranType in (31,32,34) ");
            strSql.Append(" " + strAllowKType + " " + strAllow + " and TBOrder.AType like'2%' and  TBOrder.htypeid in( 34,160639) GROUP BY TBOrder.KTypeID,TBOrder.FKTypeID,T.TypeValue,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBORDER.OPERANTTYPE,TBOrder.TranType,TBType.TypeValue,TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit,TBETYPE.ETypeName,BI.UnitFare, BI.Address, BI.LinkMan, BI.Fullname, BI.LinkTel, BI.Bank, BI.TaxNum, BI.FeeScale,BI.Comment, BI.IsStop, BI.Belong, bi.Line, bi.LocationID, bi.ZoneID, bi.CategoryID, bi.PinYinF, bi.Transport, bi.Fax, bi.email, bi.PayCycle, bi.IcCount, bi.PinYinS, bi.Retract, bi.IsCheck, bi.DeliverType, bi.LineType, bi.linkmobile, bi.distance, bi.Flag, bi.AllowDelay, bi.objectid, bi.BillDate,bi.xUpdate,bi.CurrentUsing ,bi.Image1,bi.Image2,bi.Image3,bi.longitude,bi.latitude,bi.LastTranType ,bi.GatherBTypeID ");
            strSql.Append(" UNION ALL ");
            // Third branch: the same base filter with htypeid <> 34. In SQL a NULL htypeid fails
            // this test, so such rows are picked up by the separate IS NULL branch that follows.
            strSql.Append(" SELECT TBOrder.KTypeID,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBOrder.FktypeID," +
                " T.TypeValue FkTypeName,TBORDER.OPERANTTYPE,(select top 1 FullName from Tborder x IN WHERE x.KTypeID=Tborder.KTypeID and x.PTypeID=TBOrder.PTypeID " +
                "and x.TranType=TBOrder.TranType and x.BillNumberID=TBOrder.BillNumberID and x.OPERANTTYPE = TBOrder.OPERANTTYPE and x.Isdelete in (0,2) order by x.icount) as Fullname," +
                "TBOrder.TranType,TBType.TypeValue AS KTypeName,TBPTYPE.PFullName,TBPTYPE.PFormat, TBPTYPE.PUnit,TBETYPE.ETypeName,BI.Fullname BTypeName,max(TBOrder.ModifiedDate) ModifiedDate  " +
                "FROM (TBOrder Left Outer Join  TBType on  TBOrder.KTypeID  = TBType.TypeID) Left Outer Join  TBPTYPE on  TBOrder.PTypeID  = TBPTYPE.PTypeID Left Outer Join TBETYPE" +
                " on TBOrder.ETypeID = TBETYPE.ETypeID  Left Outer Join  TBBaseType as BI on  TBOrder.BTypeID  = BI.ID  left outer join tbtype t on t.TYPEID=TBOrder.FKTYPEID  WHERE TBOrder.OperantType in(784,3130,2207,15876) and TBOrder.TranType in (31,32,34) ");
            strSql.Append(" " + strAllowKType + " " + strAllow + " and TBOrder.AType like'2%' and  TBOrder.htypeid <>34 GROUP BY TBOrder.KTypeID,TBOrder.FKTypeID,T.TypeValue,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBORDER.OPERANTTYPE,TBOrder.TranType,TBType.TypeValue,TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit,TBETYPE.ETypeName,BI.UnitFare, BI.Address, BI.LinkMan, BI.Fullname, BI.LinkTel, BI.Bank, BI.TaxNum, BI.FeeScale,BI.Comment, BI.IsStop, BI.Belong, bi.Line, bi.LocationID, bi.ZoneID, bi.CategoryID, bi.PinYinF, bi.Transport, bi.Fax, bi.email, bi.PayCycle, bi.IcCount, bi.PinYinS, bi.Retract, bi.IsCheck, bi.DeliverType, bi.LineType, bi.linkmobile, bi.distance, bi.Flag, bi.AllowDelay, bi.objectid, bi.BillDate,bi.xUpdate,bi.CurrentUsing,bi.Image1,bi.Image2,bi.Image3,bi.longitude,bi.latitude ,bi.LastTranType ,bi.GatherBTypeID ");
            strSql.Append(" UNION ALL ");
            // Fourth branch: rows whose htypeid is NULL, which neither of the two htypeid
            // comparisons above returns.
            strSql.Append("SELECT TBOrder.KTypeID,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBOrder.FktypeID,T.TypeValue FkTypeName,TBORDER.OPERANTTYPE,(select top 1 FullName from Tborder x IN WHERE x.KTypeID=Tborder.KTypeID and x.PTypeID=TBOrder.PTypeID and x.TranType=TBOrder.TranType and x.BillNumberID=TBOrder.BillNumberID and x.OPERANTTYPE = TBOrder.OPERANTTYPE and x.Isdelete in (0,2) order by x.icount) as Fullname,TBOrder.TranType,TBType.TypeValue AS KTypeName,TBPTYPE.PFullName,TBPTYPE.PFormat, TBPTYPE.PUnit,TBETYPE.ETypeName,BI.Fullname BTypeName,max(TBOrder.ModifiedDate) ModifiedDate  FROM (TBOrder Left Outer Join  TBType on  TBOrder.KTypeID  = TBType.TypeID) Left Outer Join  TBPTYPE on  TBOrder.PTypeID  = TBPTYPE.PTypeID Left Outer Join TBETYPE on TBOrder.ETypeID = TBETYPE.ETypeID  Left Outer Join  TBBaseType as BI on  TBOrder.BTypeID  = BI.ID  left outer join tbtype t on t.TYPEID=TBOrder.FKTYPEID  WHERE TBOrder.OperantType in(784,3130,2207,15876) and TBOrder.TranType in (31,32,34) ");
            strSql.Append(" " + strAllowKType + " " + strAllow + " and TBOrder.AType like'2%' and  TBOrder.htypeid is null GROUP BY TBOrder.KTypeID,TBOrder.FKTypeID,T.TypeValue,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBORDER.OPERANTTYPE,TBOrder.TranType,TBType.TypeValue,TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit,TBETYPE.ETypeName,BI.UnitFare, BI.Address, BI.LinkMan, BI.Fullname, BI.LinkTel, BI.Bank, BI.TaxNum, BI.FeeScale,BI.Comment, BI.IsStop, BI.Belong, bi.Line, bi.LocationID, bi.ZoneID, bi.CategoryID, bi.PinYinF, bi.Transport, bi.Fax, bi.email, bi.PayCycle, bi.IcCount, bi.PinYinS, bi.Retract, bi.IsCheck, bi.DeliverType, bi.LineType, bi.linkmobile, bi.distance, bi.Flag, bi.AllowDelay, bi.objectid, bi.BillDate,bi.xUpdate,bi.CurrentUsing,bi.Image1,bi.Image2,bi.Image3,bi.longitude,bi.latitude,bi.LastTranType,bi.GatherBTypeID ");
            strSql.Append(" UNION ALL ");
            // Fifth branch: OperantType 2055 with UseState 288. Its NOT IN list already excludes
            // the four operant types used by the earlier branches.
            strSql.Append(" SELECT TBOrder.KTypeID,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBOrder.FktypeID," +
                " T.TypeValue FkTypeName,TBORDER.OPERANTTYPE,(select top 1 FullName from Tborder x IN WHERE x.KTypeID=Tborder.KTypeID and x.PTypeID=TBOrder.PTypeID and " +
                "x.TranType=TBOrder.TranType and x.BillNumberID=TBOrder.BillNumberID and x.OPERANTTYPE = TBOrder.OPERANTTYPE and x.Isdelete in (0,2) order by x.icount)" +
                " as Fullname,TBOrder.TranType,TBType.TypeValue AS KTypeName,TBPTYPE.PFullName,TBPTYPE.PFormat, TBPTYPE.PUnit,TBETYPE.ETypeName,BI.Fullname BTypeName," +
                "max(TBOrder.ModifiedDate) ModifiedDate  FROM (TBOrder Left Outer Join  TBType on  TBOrder.KTypeID  = TBType.TypeID) Left Outer Join  TBPTYPE on " +
                " TBOrder.PTypeID  = TBPTYPE.PTypeID Left Outer Join TBETYPE on TBOrder.ETypeID = TBETYPE.ETypeID  Left Outer Join  TBBaseType as BI on  TBOrder.BTypeID  = BI.ID " +
                " left outer join tbtype t on t.TYPEID=TBOrder.FKTYPEID  WHERE TBOrder.OperantType not in(784,3130,2207,15876,1243,3388,3132,19390) AND TBOrder.TranType in (31,32,34) AND TBOrder.OperantType=2055 ");
            strSql.Append(" " + strAllowKType + " " + strAllow + " and TBOrder.AType like'2%' and TBOrder.UseState=288 GROUP BY TBOrder.KTypeID,TBOrder.FKTypeID,T.TypeValue,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBORDER.OPERANTTYPE,TBOrder.TranType,TBType.TypeValue,TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit,TBETYPE.ETypeName,BI.UnitFare, BI.Address, BI.LinkMan, BI.Fullname, BI.LinkTel, BI.Bank, BI.TaxNum, BI.FeeScale,BI.Comment, BI.IsStop, BI.Belong, bi.Line, bi.LocationID, bi.ZoneID, bi.CategoryID, bi.PinYinF, bi.Transport, bi.Fax, bi.email, bi.PayCycle, bi.IcCount, bi.PinYinS, bi.Retract, bi.IsCheck, bi.DeliverType, bi.LineType, bi.linkmobile, bi.distance, bi.Flag, bi.AllowDelay, bi.objectid, bi.BillDate,bi.xUpdate,bi.CurrentUsing ,bi.Image1,bi.Image2,bi.Image3,bi.longitude,bi.latitude ,bi.LastTranType ,bi.GatherBTypeID ");
            strSql.Append(" UNION ALL ");
            // Sixth branch: any other operant type outside both lists, with UseState 288 and an
            // UnderID longer than 30 characters. Unlike the other branches, it has no join to
            // TBETYPE.
            strSql.Append("	SELECT TBOrder.KTypeID,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBOrder.FktypeID,T.TypeValue FkTypeName,TBORDER.OPERANTTYPE,(select top 1 FullName from Tborder x IN WHERE x.KTypeID=Tborder.KTypeID and x.PTypeID=TBOrder.PTypeID and x.TranType=TBOrder.TranType and x.BillNumberID=TBOrder.BillNumberID and x.OPERANTTYPE = TBOrder.OPERANTTYPE and x.Isdelete in (0,2) order by x.icount) as Fullname,TBOrder.TranType,TBType.TypeValue AS KTypeName,TBPTYPE.PFullName,TBPTYPE.PFormat, TBPTYPE.PUnit,TBETYPE.ETypeName,BI.Fullname BTypeName,max(TBOrder.ModifiedDate) ModifiedDate FROM (TBOrder Left Outer Join  TBType on  TBOrder.KTypeID  = TBType.TypeID) Left Outer Join  TBPTYPE on  TBOrder.PTypeID  = TBPTYPE.PTypeID  Left Outer Join  TBBaseType as BI on  TBOrder.BTypeID  = BI.ID  left outer join tbtype t on t.TYPEID=TBOrder.FKTYPEID  WHERE TBOrder.OperantType not in(784,3130,2207,15876,1243,3388,3132,19390) AND TBOrder.TranType in (31,32,34) AND TBOrder.OperantType<>2055 AND LEN(TBOrder.UnderID)>30  ");
            strSql.Append(" " + strAllowKType + " " + strAllow + " and TBOrder.AType like'2%' and TBOrder.UseState=288 GROUP BY TBOrder.KTypeID,TBOrder.FKTypeID,T.TypeValue,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBORDER.OPERANTTYPE,TBOrder.TranType,TBType.TypeValue,TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit,TBETYPE.ETypeName,BI.UnitFare, BI.Address, BI.LinkMan, BI.Fullname, BI.LinkTel, BI.Bank, BI.TaxNum, BI.FeeScale,BI.Comment, BI.IsStop, BI.Belong, bi.Line, bi.LocationID, bi.ZoneID, bi.CategoryID, bi.PinYinF, bi.Transport, bi.Fax, bi.email, bi.PayCycle, bi.IcCount, bi.PinYinS, bi.Retract, bi.IsCheck, bi.DeliverType, bi.LineType, bi.linkmobile, bi.distance, bi.Flag, bi.AllowDelay, bi.objectid, bi.BillDate,bi.xUpdate,bi.CurrentUsing ,bi.Image1,bi.Image2,bi.Image3,bi.longitude,bi.latitude ,bi.LastTranType ,bi.GatherBTypeID ");
            strSql.Append(" UNION ALL ");
            // Seventh branch: the same conditions as the sixth, plus AType starting with 2 and
            // EmaiWarning other than 20. Here the permission fragments follow the AType test
            // instead of coming before it.
            strSql.Append(@"   SELECT TBOrder.KTypeID,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBOrder.FktypeID,T.TypeValue FkTypeName,TBORDER.OPERANTTYPE,(select top 1 FullName from Tborder x IN WHERE x.KTypeID=Tborder.KTypeID and x.PTypeID=TBOrder.PTypeID and x.TranType=TBOrder.TranType and x.BillNumberID=TBOrder.BillNumberID and x.OPERANTTYPE = TBOrder.OPERANTTYPE and x.Isdelete in (0,2) order by x.icount) as Fullname,TBOrder.TranType,TBType.TypeValue AS KTypeName,TBPTYPE.PFullName,TBPTYPE.PFormat, TBPTYPE.PUnit,TBETYPE.ETypeName,BI.Fullname BTypeName,max(TBOrder.ModifiedDate) ModifiedDate  
                FROM (TBOrder Left Outer Join TBType on  TBOrder.KTypeID  = TBType.TypeID) Left Outer Join  TBPTYPE on  TBOrder.PTypeID  = TBPTYPE.PTypeID Left Outer Join TBETYPE on TBOrder.ETypeID = TBETYPE.ETypeID  Left Outer Join  TBBaseType as BI on  TBOrder.BTypeID  = BI.ID  left outer join tbtype t on t.TYPEID=TBOrder.FKTYPEID  WHERE TBOrder.OperantType not in(784,3130,2207,15876,1243,3388,3132,19390) AND TBOrder.TranType in (31,32,34) AND TBOrder.OperantType<>2055 AND LEN(TBOrder.UnderID)>30  
                    and TBOrder.AType like'2%' and TBOrder.UseState=288 and TBOrder.EmaiWarning <> 20 " + strAllowKType + " " + strAllow + @" GROUP BY TBOrder.KTypeID,TBOrder.FKTypeID,T.TypeValue,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBORDER.OPERANTTYPE,TBOrder.TranType,TBType.TypeValue,TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit,TBETYPE.ETypeName,BI.UnitFare, BI.Address, BI.LinkMan, BI.Fullname, BI.LinkTel, BI.Bank, BI.TaxNum, BI.FeeScale,BI.Comment, BI.IsStop, BI.Belong, bi.Line, bi.LocationID, bi.ZoneID, bi.CategoryID, bi.PinYinF, bi.Transport, bi.Fax, bi.email, bi.PayCycle, bi.IcCount, bi.PinYinS, bi.Retract, bi.IsCheck, bi.DeliverType, bi.LineType, bi.linkmobile, bi.distance, bi.Flag, bi.AllowDelay, bi.objectid, bi.BillDate,bi.xUpdate,bi.CurrentUsing ,bi.Image1,bi.Image2,bi.Image3,bi.longitude,bi.latitude ,bi.LastTranType ,bi.GatherBTypeID ");
            strSql.Append(" UNION ALL ");
            // Last branch: AType starting with 4 and EmaiWarning exactly 20. This is the only
            // branch that reads AType rows other than those starting with 2.
            strSql.Append(@" SELECT TBOrder.KTypeID,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBOrder.FktypeID,T.TypeValue FkTypeName,TBORDER.OPERANTTYPE,(select top 1 FullName from Tborder x IN WHERE x.KTypeID=Tborder.KTypeID and x.PTypeID=TBOrder.PTypeID and x.TranType=TBOrder.TranType and x.BillNumberID=TBOrder.BillNumberID and x.OPERANTTYPE = TBOrder.OPERANTTYPE and x.Isdelete in (0,2) order by x.icount) as Fullname,TBOrder.TranType,TBType.TypeValue AS KTypeName,TBPTYPE.PFullName,TBPTYPE.PFormat, TBPTYPE.PUnit,TBETYPE.ETypeName,BI.Fullname BTypeName,max(TBOrder.ModifiedDate) ModifiedDate  
                FROM (TBOrder Left Outer Join  TBType on  TBOrder.KTypeID  = TBType.TypeID) Left Outer Join  TBPTYPE on  TBOrder.PTypeID  = TBPTYPE.PTypeID Left Outer Join TBETYPE on TBOrder.ETypeID = TBETYPE.ETypeID  Left Outer Join  TBBaseType as BI on  TBOrder.BTypeID  = BI.ID  left outer join tbtype t on t.TYPEID=TBOrder.FKTYPEID  WHERE TBOrder.OperantType not in(784,3130,2207,15876,1243,3388,3132,19390) AND TBOrder.TranType in (31,32,34) AND TBOrder.OperantType<>2055 AND LEN(TBOrder.UnderID)>30  
                    and TBOrder.AType like'4%' and TBOrder.UseState=288 and TBOrder.EmaiWarning = 20 " + strAllowKType + " " + strAllow + @" GROUP BY TBOrder.KTypeID,TBOrder.FKTypeID,T.TypeValue,TBOrder.PTypeID,TBOrder.Discount,TBOrder.BillNumberID,TBOrder.OrderNum,TBOrder.Amount,TBOrder.BillDate,TBORDER.OPERANTTYPE,TBOrder.TranType,TBType.TypeValue,TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit,TBETYPE.ETypeName,BI.UnitFare, BI.Address, BI.LinkMan, BI.Fullname, BI.LinkTel, BI.Bank, BI.TaxNum, BI.FeeScale,BI.Comment, BI.IsStop, BI.Belong, bi.Line, bi.LocationID, bi.ZoneID, bi.CategoryID, bi.PinYinF, bi.Transport, bi.Fax, bi.email, bi.PayCycle, bi.IcCount, bi.PinYinS, bi.Retract, bi.IsCheck, bi.DeliverType, bi.LineType, bi.linkmobile, bi.distance, bi.Flag, bi.AllowDelay, bi.objectid, bi.BillDate,bi.xUpdate,bi.CurrentUsing ,bi.Image1,bi.Image2,bi.Image3,bi.longitude,bi.latitude ,bi.LastTranType ,bi.GatherBTypeID ");
            // Closes the derived table B and sorts the merged rows newest BillDate first, before
            // the outer TOP 30 keeps the first thirty.
            strSql.Append(" ) as B   ORDER BY BillDate  desc ");

            // Runs without a prepared table and returns only the first table of the result set.
            return DbHelperSQL.Query(DBBase.BaseConfig.GetConn(DbName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 库存场地
        /// 实现按库存场地查询库存
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="KNum"></param>
        /// <param name="LoginID"></param>
        /// <param name="CargoID"></param>
        /// <returns></returns>
        public override DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            // KNum here is this method's own string parameter, so the ref argument writes the
            // store permission into that parameter and not into any field of the same name.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new System.Data.DataTable();
            StringBuilder strSql = new StringBuilder();
            string GetSQLX = "";
            // Maps the bill kind in SortID to a view suffix. Purchase gives T0, sale T1, purchase
            // return T2, sale return T13, other inbound T07 and other outbound T8. A null SortID,
            // or one matching none of these, leaves the suffix empty, and the view name then ends
            // at the underscore.
            if (SortID != null)
            {
                if (SortID.Trim() == BillTypeSpecial.采购.ToString())
                {
                    GetSQLX = "T0";
                }
                else if (SortID.Trim() == BillTypeSpecial.销售.ToString())
                {
                    GetSQLX = "T1";
                }
                else if (SortID.Trim() == BillTypeSpecial.采购退货.ToString())
                {
                    GetSQLX = "T2";
                }
                else if (SortID.Trim() == BillTypeSpecial.销售退货.ToString())
                {
                    GetSQLX = "T13";
                }
                else if (SortID.Trim() == BillTypeSpecial.其他入库.ToString())
                {
                    GetSQLX = "T07";
                }
                else if (SortID.Trim() == BillTypeSpecial.其他出库.ToString())
                {
                    GetSQLX = "T8";
                }
            }
            // The chosen suffix selects which VWLIST_STORECARGO_ view is read. LIKE '%%' matches
            // every non-null value of that column.
            strSql.Append(" SELECT * FROM VWLIST_STORECARGO_" + GetSQLX + " where [????] like '%%' ");
            // Both ID filters are substring matches. An empty value matches every non-null ID, and
            // '12' also matches '112' and '120'.
            strSql.Append(" and PTypeID like '%" + SqlText(PTypeID_) + "%'");
            strSql.Append(" and KTypeID like '%" + SqlText(KTypeID_) + "%'");
            // Sorts by the fifth column of the view, counted by position, so a change to the
            // view's column order changes the sort.
            strSql.Append(" ORDER BY 5 DESC");
            // Returns the table that DbHelperSQL.Query fills from the empty dt.
            return DbHelperSQL.Query(DBBase.BaseConfig.GetConn(DbName), strSql.ToString(), dt);
        }

        /// <summary>
        /// 库存
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <param name="NotZreo"></param>
        /// <returns></returns>
        public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            // Loads the permission numbers for UserId. PNum and KNum decide the row filters built
            // below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string GetSQLX = "";

            // Same SortID mapping as the storage area report, except that an unmatched SortID
            // falls back to the plain T suffix. Only a null SortID leaves the suffix empty.
            if (SortID != null)
            {
                if (SortID.Trim() == BillTypeSpecial.采购.ToString())
                {
                    GetSQLX = "T0";
                }
                else if (SortID.Trim() == BillTypeSpecial.销售.ToString())
                {
                    GetSQLX = "T1";
                }
                else if (SortID.Trim() == BillTypeSpecial.采购退货.ToString())
                {
                    GetSQLX = "T2";
                }
                else if (SortID.Trim() == BillTypeSpecial.销售退货.ToString())
                {
                    GetSQLX = "T13";
                }
                else if (SortID.Trim() == BillTypeSpecial.其他入库.ToString())
                {
                    GetSQLX = "T07";
                }
                else if (SortID.Trim() == BillTypeSpecial.其他出库.ToString())
                {
                    GetSQLX = "T8";
                }
                else
                {
                    GetSQLX = "T";
                }
            }

            string strPri = "";
            string strGROUP = "";

            // When FilterSql.GetIn matches the product filter against ALLPermission, the TypeLevel
            // floor j is lowered to 1 whatever value the caller passed.
            if (DBUtility.FilterSql.GetIn(PTypeID_, PermissionID.ALLPermission))
            {
                j = 1;
            }

            // Full permission removes both filters. Otherwise strPri limits rows to H.UserID
            // unless the user holds product permission.
            if (DBUtility.FilterSql.GetIn(UserId, PermissionID.ALLPermission))
            {
                strPri = " ";
                strGROUP = " ";
            }
            else
            {
                if (DBUtility.FilterSql.GetIn(PNum, PermissionID.PTypePermission))
                {
                    strPri = " ";
                }
                else
                {
                    strPri = " AND 1=1 AND H.UserID='" + SqlText(UserId) + "' ";
                }

                // The store filter has three levels. Store permission adds nothing. Product
                // permission alone limits rows by H.KUserID. Neither permission limits rows by
                // both H.KUserID and H.UserID.
                if (DBUtility.FilterSql.GetIn(KNum, PermissionID.StorePermission))
                {
                    strGROUP = " ";
                }
                else if (DBUtility.FilterSql.GetIn(PNum, PermissionID.PTypePermission))
                {
                    strGROUP = " AND 1=1 AND H.KUserID='" + SqlText(UserId) + "' ";
                }
                else
                {
                    strGROUP = " AND 1=1 AND H.KUserID='" + SqlText(UserId) + "' AND H.UserID='" + SqlText(UserId) + "' ";
                }
            }

            // RID numbers the rows by TypeOrder, then PC, both descending. It is computed after
            // the WHERE clause, so it counts only the rows that survive the filters. j is spliced
            // in as a bare integer, so TypeLevel>=1 keeps every level from 1 upward. Deleted and
            // stopped rows are always excluded.
            strSql.Append(" SELECT ROW_NUMBER() OVER(ORDER BY TypeOrder DESC,PC DESC) AS RID,* FROM VWLIST_STORECARGO_" + GetSQLX + " AS H WHERE 1=1 " + strPri +
                " AND H.PTypeID like '%" + SqlText(PTypeID_) + "%' AND H.TypeLevel>=" + j + " " + strGROUP +
                " AND IsDelete=0  AND IsStop=0 " +
                " AND H.KTypeID like '%" + SqlText(KTypeID_) + "%' ");
            // Runs without a prepared table and returns only the first table.
            return DbHelperSQL.Query(DBBase.BaseConfig.GetConn(DbName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 商品类别下拉列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            // The first SELECT always returns the three TBTYPE rows with ID 1, 58 and 385,
            // relabelled '001', '002' and '003' so that they lead the list. The second adds every
            // row allowed by strWhere. With an empty strWhere, all TBTYPE rows appear, including
            // those three a second time.
            DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(" SELECT TypeID,TypeValue,CASE ID WHEN 1 THEN '001' WHEN 58 THEN '002' WHEN 385 THEN '003' Else ID END AS ID FROM TBTYPE WHERE ID='1' OR ID='58' OR ID='385' ");
            strSql.Append(" UNION all ");
            // strWhere is appended unescaped after WHERE 1=1, so callers must pass either an empty
            // string or a fragment that begins with AND.
            strSql.Append(" SELECT TypeID,TypeValue,ID FROM TBTYPE WHERE 1=1 " + strWhere);
            return DbHelperSQL.Query(DBBase.BaseConfig.GetConn(DbName), strSql.ToString(), dt);
        }

        /// <summary>
        /// 导入operstatus表的基础表
        /// </summary>
        /// <param name="typeid">基础表类型</param>
        /// <returns></returns>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // flag starts true and is never changed, so the method returns true on every path. An
            // early return only means that the later batches did not run.
            bool flag = true;
            StringBuilder strSql = new StringBuilder();

            #region 初始化基础表


            // Counts how many of the seven listed base tables exist as user tables in this
            // database.
            string strsql = "select name from sysObjects where type='U' and category=0 and xtype='U' and name in ('TBGTYPE','TBUTYPE','TBCTYPE','TBPTYPE','TBETYPE','TBTYPE','TBBASETYPE')";

            // With fewer than five of them present, nothing is rebuilt and the method returns at
            // once.
            if (Convert.ToInt32(DbHelperSQL.GetSingle(DBBase.BaseConfig.GetConn(DbName), strsql)) < 5) return flag;

            // The first batch copies TBBaseType into a work table, new_btype, inside a
            // transaction. Both branches of the OBJECT_ID test create the same work table.
            strSql.Append(" begin tran " +
            " if OBJECT_ID ('BTYPE_SAVE_TEMP','U') is null " +
            " create table new_btype (ID int primary key, ParID int, PinYinF varchar(32), PinYinS varchar(32), FullName varchar(128), ShortName varchar(128), Address varchar(128), LinkMan varchar(64), LinkTel varchar(64), LinkComment varchar(64), Bank varchar(128), TaxNum varchar(64), Credit float, Deposit float, InitDepositSum float, InitDepositDate datetime, IsStop int, Comment varchar(256), Belong int, Transport int, LocationID int, ZoneID int, CategoryID int, Fax varchar(64), LinkMobile1 varchar(64), email varchar(64), BillDate datetime, UseState int, xUpdate int, Priority int, PayCycle int, ICCount int, CurrentUsing int, Retract int, IsCheck int, DeliverType int, LineType int, MapX varchar(32), MapY varchar(32), LocationAutoUpdate int, dwIcon varchar(256), LicenseValidityPeriod varchar(256), DispatchType int, Latitude varchar(30), Longitude varchar(30), Image1 varchar(200), Image2 varchar(200), Image3 varchar(200), UpdateDate datetime, LastTranType int, UserPwd varchar(32) , UserGroupID int, MAC varchar(64), DBVER int, WXOpenId VARCHAR(100), WXMicroPay int) " +
            " else " +
            " create table new_btype (ID int primary key, ParID int, PinYinF varchar(32), PinYinS varchar(32), FullName varchar(128), ShortName varchar(128), Address varchar(128), LinkMan varchar(64), LinkTel varchar(64), LinkComment varchar(64), Bank varchar(128), TaxNum varchar(64), Credit float, Deposit float, InitDepositSum float, InitDepositDate datetime, IsStop int, Comment varchar(256), Belong int, Transport int, LocationID int, ZoneID int, CategoryID int, Fax varchar(64), LinkMobile1 varchar(64), email varchar(64), BillDate datetime, UseState int, xUpdate int, Priority int, PayCycle int, ICCount int, CurrentUsing int, Retract int, IsCheck int, DeliverType int, LineType int, MapX varchar(32), MapY varchar(32), LocationAutoUpdate int, dwIcon varchar(256), LicenseValidityPeriod varchar(256), DispatchType int, Latitude varchar(30), Longitude varchar(30), Image1 varchar(200), Image2 varchar(200), Image3 varchar(200), UpdateDate datetime, LastTranType int, UserPwd varchar(32) , UserGroupID int, MAC varchar(64), DBVER int, WXOpenId VARCHAR(100), WXMicroPay int) " +
            " insert into new_btype " +
            " select ID, ParID, PinYinF, PinYinS, FullName, ShortName, Address, LinkMan, LinkTel, LinkComment, Bank, " +
            " TaxNum, Credit, Deposit, InitDepositSum, InitDepositDate, IsStop, Comment, Belong, Transport, " +
            " LocationID, ZoneID, CategoryID, Fax, LinkMobile1, email, " +
            " BillDate, UseState, xUpdate, Priority, PayCycle, ICCount, CurrentUsing, Retract, IsCheck, DeliverType, " +
            " LineType, MapX, MapY, LocationAutoUpdate, dwIcon, LicenseValidityPeriod, DispatchType, Latitude, Longitude, Image1, Image2, Image3, " +
            " UpdateDate, LastTranType , UserPwd , UserGroupID, MAC, DBVER, WXOpenId, WXMicroPay from TBBaseType " + ""
            );
            // Runs the typeid-specific inserts twice. The loop counter i is written as the ParID
            // of each inserted row, so the first pass uses ParID 0 and the second ParID 1.
            for (int i = 0; i < 2; i++)
            {
                string str_i = "";
                if (i == 0)
                {
                    str_i = "TypeID";
                }
                else
                {
                    str_i = "TypeID_" + i;
                }
                // typeid 4 adds employees from TBETYPE joined to QF_ETYPEGROUP. BasicTypeIndex.ID
                // becomes UserGroupID, and FullName is built as JobNumber, a comma and the name.
                // Any typeid other than 4, 5, 6, 7 or 14 adds no rows here, so TBBaseType is just
                // rewritten from its own copy.
                if (typeid.Trim() == "4")
                {
                    // Each insert ends with whatever condition GetPar.GetPar returns for this
                    // database, appended after the fixed WHERE text.
                    strSql.Append(
                    " insert into new_btype " +
                    " select ETypeID, " + i + ",'SG_IN','3' PinYinS,JobNumber+', '+ETypeName,ETypeName,EAddress,ELinkMan,ELinkTel,'','','','0',0,0,'1-2-1','0','',0,0,'12155',0,0,'','','', getdate() BillDate,300 UseState,getdate() xUpdate,ISNULL(Priority,3) Priority,0 PayCycle,0 ICCount,0 CurrentUsing,0 Retract,0 IsCheck,0 DeliverType,0 LineType,'','',0 LocationAutoUpdate,'' dwIcon," +
                    " '' LicenseValidityPeriod, 0 DispatchType, 0 Latitude, 0 Longitude, '' Image1, '' Image2, '' Image3, getdate() UpdateDate, 0 LastTranType, '' UserPwd , i.ID UserGroupID, '' MAC, 0 , '' WXOpenId, 0 WXMicroPay " +
                    " FROM TBETYPE inner join QF_ETYPEGROUP e on TBETYPE.EtypeID=e.EtypeID left join BasicTypeIndex i on i.TypeID = e.ItemID where 1=1 " + GetPar.GetPar(DbName, "1", " and 1=1") + ""
                    );
                    // In the FoodPharma edition, a second insert adds TBETYPE rows whose etypeid
                    // is null or empty, matched to BasicTypeIndex through ETypeGroupID.
                    if (EditionName == FoodPharma)
                    {
                        strSql.Append(
                        " insert into new_btype " +
                        " select ETypeID, " + i + ",'SG_IN', '3' PinYinS,JobNumber+', '+ETypeName,ETypeName,EAddress,ELinkMan,ELinkTel,'','','','0',0,0,'1-2-1','0','',0,0,'12155',0,0,'','','', getdate() BillDate,300 UseState,getdate() xUpdate,ISNULL(Priority,3) Priority,0 PayCycle,0 ICCount,0 CurrentUsing,0 Retract,0 IsCheck,0 DeliverType,0 LineType,'','',0 LocationAutoUpdate,'' dwIcon," +
                        " '' LicenseValidityPeriod, 0 DispatchType, 0 Latitude, 0 Longitude, '' Image1, '' Image2, '' Image3, getdate() UpdateDate, 0 LastTranType, '' UserPwd , i.ID UserGroupID, '' MAC, 0 , '' WXOpenId, 0 WXMicroPay " +
                        " FROM TBETYPE left join BasicTypeIndex i on i.TypeID = TBETYPE.ETypeGroupID where ISNULL(TBETYPE.etypeid,'')=''" + GetPar.GetPar(DbName, "1", " and 1=1") + ""
                        );
                    }


                }
                else if (typeid.Trim() == "5")
                {
                    // typeid 5 reads employees as well, but matches BasicTypeIndex through
                    // FKTYPEID rather than the group table.
                    strSql.Append(
                    " insert into new_btype " +
                    " select ETypeID, " + i + ",'SG_IN','3' PinYinS,JobNumber+', '+ETypeName,ETypeName,EAddress,ELinkMan,ELinkTel,'','','','0',0,0,'1-2-1','0','',0,0,'12155',0,0,'','','', getdate() BillDate,300 UseState,getdate() xUpdate,ISNULL(Priority,3) Priority,0 PayCycle,0 ICCount,0 CurrentUsing,0 Retract,0 IsCheck,0 DeliverType,0 LineType,'','',0 LocationAutoUpdate,'' dwIcon," +
                    " '' LicenseValidityPeriod, 0 DispatchType, 0 Latitude, 0 Longitude, '' Image1, '' Image2, '' Image3, getdate() UpdateDate, 0 LastTranType, '' UserPwd , i.ID UserGroupID, '' MAC, 0 , '' WXOpenId, 0 WXMicroPay " +
                    " FROM TBETYPE left join BasicTypeIndex i on i.TypeID = TBETYPE.FKTYPEID where 1=1 " + GetPar.GetPar(DbName, "1", " and 1=1") + ""
                    );
                    // In the FoodPharma edition, rows with an empty FKTYPEID are added, matched to
                    // BasicTypeIndex through EtypeID.
                    if (EditionName == FoodPharma)
                    {
                        strSql.Append(
                        " insert into new_btype " +
                        " select ETypeID, " + i + ",'SG_IN','3' PinYinS,JobNumber+', '+ETypeName,ETypeName,EAddress,ELinkMan,ELinkTel,'','','','0',0,0,'1-2-1','0','',0,0,'12155',0,0,'','','', getdate() BillDate,300 UseState,getdate() xUpdate,ISNULL(Priority,3) Priority,0 PayCycle,0 ICCount,0 CurrentUsing,0 Retract,0 IsCheck,0 DeliverType,0 LineType,'','',0 LocationAutoUpdate,'' dwIcon," +
                        " '' LicenseValidityPeriod, 0 DispatchType, 0 Latitude, 0 Longitude, '' Image1, '' Image2, '' Image3, getdate() UpdateDate, 0 LastTranType, '' UserPwd , i.ID UserGroupID, '' MAC, 0 , '' WXOpenId, 0 WXMicroPay " +
                        " FROM TBETYPE left join BasicTypeIndex i on i.TypeID = TBETYPE.EtypeID where ISNULL(TBETYPE.FKTYPEID,'')=''" + GetPar.GetPar(DbName, "1", " and 1=1") + ""
                        );
                    }
                }
                else if (typeid.Trim() == "6")
                {
                    // typeid 6 adds rows from TBGTYPE. The full name joins GFULLNAME and AGSPNAME,
                    // and Priority is fixed at 2.
                    strSql.Append(
                    " insert into new_btype " +
                    " select GTYPEID, " + i + ",SPELL, STYPE PinYinS, GFULLNAME+' '+AGSPNAME,GSNAME,ADDR,LINKMAN,'-','','','','0',0,0,'1-2-1','0','',0,0,'18535',0,0,'','','', getdate() BillDate,300 UseState,getdate() xUpdate,2 Priority,0 PayCycle,0 ICCount,0 CurrentUsing,0 Retract,0 IsCheck,0 DeliverType,0 LineType,'','',0 LocationAutoUpdate,'' dwIcon," +
                    " '' LicenseValidityPeriod, 0 DispatchType, 0 Latitude, 0 Longitude, '' Image1, '' Image2, '' Image3, getdate() UpdateDate, 0 LastTranType, '' UserPwd , i.ID UserGroupID, '' MAC, 0 , '' WXOpenId, 0 WXMicroPay " +
                    " FROM TBGTYPE left join BasicTypeIndex i on i.TypeID = TBGTYPE.TypeID where 1=1 " + GetPar.GetPar(DbName, "1", " and 1=1") + ""
                    );
                    // In the Wineway edition, extra rows come from qfview_zwdw, with PinYinS set
                    // to 'DW'.
                    if (EditionName == Wineway)
                    {
                        strSql.Append(
                        " insert into new_btype " +
                        " select gtypeid, " + i + ",spell, 'DW' PinYinS,gtypename,gtypename,'','',gspphone,'','','','0',0,0,'1-2-1','0','',0,0,'18535',0,0,'','','', getdate() BillDate,300 xUseState,getdate() xUpdate,2 Priority,0 PayCycle,0 ICCount,0 CurrentUsing,0 Retract,0 IsCheck,0 DeliverType,0 LineType,'','',0 LocationAutoUpdate,'' dwIcon," +
                        " '' LicenseValidityPeriod, 0 DispatchType, 0 Latitude, 0 Longitude, '' Image1, '' Image2, '' Image3, getdate() UpdateDate, 0 LastTranType, '' UserPwd , i.ID UserGroupID, '' MAC, 0 , '' WXOpenId, 0 WXMicroPay " +
                        " from qfview_zwdw left join BasicTypeIndex i on i.TypeID = qfview_zwdw.TypeID where 1=1 " + GetPar.GetPar(DbName, "1", " and 1=1") + ""
                        );
                    }
                }
                else if (typeid.Trim() == "7")
                {
                    // typeid 7 adds rows from TBCTYPE, using CFULLNAME as both the full and the
                    // short name.
                    strSql.Append(
                    " insert into new_btype " +
                    " select CTYPEID, " + i + ",'', '3' PinYinS,CFULLNAME,CFULLNAME,CADDR,'','','','','','0',0,0,'1-2-1','0','',0,0,'17251',0,0,'','','', getdate() BillDate,300 UseState,getdate() xUpdate,ISNULL(Priority,3) Priority,0 PayCycle,0 ICCount,0 CurrentUsing,0 Retract,0 IsCheck,0 DeliverType,0 LineType,'','',0 LocationAutoUpdate,'' dwIcon," +
                    " '' LicenseValidityPeriod, 0 DispatchType, 0 Latitude, 0 Longitude, '' Image1, '' Image2, '' Image3, getdate() UpdateDate, 0 LastTranType, '' UserPwd , i.ID UserGroupID, '' MAC, 0 , '' WXOpenId, 0 WXMicroPay " +
                    " FROM TBCTYPE left join BasicTypeIndex i on i.TypeID = TBCTYPE.TypeID where 1=1 " + GetPar.GetPar(DbName, "1", " and 1=1") + ""
                    );
                }
                else if (typeid.Trim() == "14")
                {
                    // typeid 14 adds TBTYPE rows whose ADDR equals the literal shown and whose
                    // TypeID is not empty.
                    strSql.Append(
                    " insert into new_btype " +
                    " select TypeID, " + i + ",'', '3' PinYinS,TypeValue,TypeValue,'','',CONTACT,'','','','0',0,0,'1-2-1','0','',0,0,'26375',0,0,'','','', getdate() BillDate,300 UseState,getdate() xUpdate,ISNULL(Priority,3) Priority,0 PayCycle,0 ICCount,0 CurrentUsing,0 Retract,0 IsCheck,0 DeliverType,0 LineType,'','',0 LocationAutoUpdate,'' dwIcon," +
                    " '' LicenseValidityPeriod, 0 DispatchType, 0 Latitude, 0 Longitude, '' Image1, '' Image2, '' Image3, getdate() UpdateDate, 0 LastTranType, '' UserPwd , i.ID UserGroupID, '' MAC, 0 , '' WXOpenId, 0 WXMicroPay " +
                    " FROM TBTYPE left join BasicTypeIndex i on i.TypeID = TBTYPE.TypeID where ADDR='Storage.Concern.id' AND ISNULL(TypeID,'')<>''" + GetPar.GetPar(DbName, "1", " and 1=1") + ""
                    );
                }
            }
            // Empties TBBaseType and refills it with the distinct rows of the work table, then
            // drops the work table and commits the transaction.
            strSql.Append("delete from TBBaseType");
            strSql.Append("GO");
            strSql.Append("insert into TBBaseType(ID,ParID,PinYinF,PinYinS,FullName,ShortName,Address,LinkMan,LinkTel,LinkComment,Bank,TaxNum,Credit,Deposit,InitDepositSum,InitDepositDate,IsStop,Comment,Belong,Transport,LocationID,ZoneID,CategoryID,Fax,LinkMobile1,email,BillDate,UseState,xUpdate,Priority,PayCycle,ICCount,CurrentUsing,Retract,IsCheck,DeliverType,LineType,MapX,MapY,LocationAutoUpdate,dwIcon,LicenseValidityPeriod,DispatchType,Latitude,Longitude,Image1,Image2,Image3,UpdateDate,LastTranType,UserPwd,UserGroupID,MAC,DBVER,WXOpenId,WXMicroPay) select distinct ID,ParID,PinYinF,PinYinS,FullName,ShortName,Address,LinkMan,LinkTel,LinkComment,Bank,TaxNum,Credit,Deposit,InitDepositSum,InitDepositDate,IsStop,Comment,Belong,Transport,LocationID,ZoneID,CategoryID,Fax,LinkMobile1,email,BillDate,UseState,xUpdate,Priority,PayCycle,ICCount,CurrentUsing,Retract,IsCheck,DeliverType,LineType,MapX,MapY,LocationAutoUpdate,dwIcon,LicenseValidityPeriod,DispatchType,Latitude,Longitude,Image1,Image2,Image3,UpdateDate,LastTranType,UserPwd,UserGroupID,MAC,DBVER,WXOpenId,WXMicroPay from new_btype " +
            " drop table new_btype  commit tran end");

            #endregion

            // Stops here unless the first batch reports more than zero affected rows.
            if (DbHelperSQL.ExecuteSql(DBBase.BaseConfig.GetConn(DbName), strSql.ToString()) <= 0) return flag;
            // Starts a new builder so that the product batch does not repeat the first batch's
            // text.
            strSql = new StringBuilder();

            // The product batch copies TBPTYPE into the work table new_ptype inside its own
            // transaction, using the same create-in-both-branches shape as the first batch.
            strSql.Append(" begin tran " +
            " if OBJECT_ID ('PTYPE_SAVE_TEMP','U') is null " +
            " create table new_ptype (PTypeID int primary key, GTypeID int, Spell varchar(64), HotKey int, PFormat varchar(256), PUnit varchar(32), ETypes varchar(64), BTypes varchar(64), CTypes varchar(64), UTypes varchar(64), MTypes varchar(64), LevelPrice float, PriceUnits int, PFullName varchar(256), PSpec varchar(64), Deposit float, InPrice float, OutPrice float, IsStop int, Comment varchar(256), Visible int, Discount float, Discount1 float, ModifiedDate datetime null, BarCode varchar(64) null, UseState int null, LocationID int null, ZoneID int null, PTMarginID int null, IsTime int null, UsePoint int null, WarnDays int null, TranTaxRate int null, MinQuantity float null, InitDeposit float null, Image varchar(200) null, TaxRate float null, UpdateDate datetime null, LastTranType int null, ceofficient varchar(30) null, DecimalStr varchar(500) null, NewPrice float null, InitVipDeposit float null, Image1 varchar(200) null, Image2 varchar(200) null, Image3 varchar(200) null, validity int null, OpUserID int null, OpDatetime datetime null, OpPrice float null, TermValidity int null, PurRemark varchar(500) null, GiveCreditrate float null, AvePurPrice float null, UpdatePriceDate datetime null) " +
            " else " +
            " create table new_ptype (PTypeID int primary key, GTypeID int, Spell varchar(64), HotKey int, PFormat varchar(256), PUnit varchar(32), ETypes varchar(64), BTypes varchar(64), CTypes varchar(64), UTypes varchar(64), MTypes varchar(64), LevelPrice float, PriceUnits int, PFullName varchar(256), PSpec varchar(64), Deposit float, InPrice float, OutPrice float, IsStop int, Comment varchar(256), Visible int, Discount float, Discount1 float, ModifiedDate datetime null, BarCode varchar(64) null, UseState int null, LocationID int null, ZoneID int null, PTMarginID int null, IsTime int null, UsePoint int null, WarnDays int null, TranTaxRate int null, MinQuantity float null, InitDeposit float null, Image varchar(200) null, TaxRate float null, UpdateDate datetime null, LastTranType int null, ceofficient varchar(30) null, DecimalStr varchar(500) null, NewPrice float null, InitVipDeposit float null, Image1 varchar(200) null, Image2 varchar(200) null, Image3 varchar(200) null, validity int null, OpUserID int null, OpDatetime datetime null, OpPrice float null, TermValidity int null, PurRemark varchar(500) null, GiveCreditrate float null, AvePurPrice float null, UpdatePriceDate datetime null) " +

            " insert into new_ptype " +
            " select PTypeID,GTypeID,Spell,HotKey,PFormat,PUnit,ETypes,BTypes,CTypes,UTypes,MTypes,LevelPrice,PriceUnits,PFullName,PSpec,Deposit,InPrice,OutPrice,IsStop,Comment,Visible,Discount,Discount1,ModifiedDate,BarCode,UseState,LocationID,ZoneID,PTMarginID,IsTime,UsePoint,WarnDays,TranTaxRate,MinQuantity,InitDeposit,Image,TaxRate,UpdateDate,LastTranType,ceofficient,DecimalStr,NewPrice,InitVipDeposit,Image1,Image2,Image3,validity,OpUserID,OpDatetime,OpPrice,TermValidity,PurRemark,GiveCreditrate,AvePurPrice,UpdatePriceDate " +
            " from TBPTYPE " + ""
            );
            // FoodPharma only. Adds products derived from QF_snapnotepadName, with PTypeID set to
            // KeyValue minus a fixed offset. For keytype 3136, a KeyValue of 1400 gives PTypeID
            // 1400-1366=34. PFormat defaults to '盒' when description is empty. Both parts run only
            // when TBPTYPE has no PTypeID below 2000000.
            if (EditionName == FoodPharma)
            {
                strSql.Append(
                " insert into TBPTYPE" +
                " (PTypeID,GTypeID,Spell,HotKey,PFormat,PUnit,ETypes,BTypes,CTypes,UTypes,MTypes,LevelPrice,PriceUnits,PFullName,PSpec,Deposit,InPrice,OutPrice,IsStop,Comment,Visible,Discount,Discount1,ModifiedDate,BarCode,UseState,LocationID,ZoneID,PTMarginID,IsTime,UsePoint,WarnDays,TranTaxRate,MinQuantity,InitDeposit,Image,TaxRate,UpdateDate,LastTranType,ceofficient,DecimalStr,NewPrice,InitVipDeposit,Image1,Image2,Image3,validity,OpUserID,OpDatetime,OpPrice,TermValidity,PurRemark,GiveCreditrate,AvePurPrice,UpdatePriceDate) " +
                " select keyvalue-1366 PTypeID,11003 GTypeID,SpeliStr Spell,0 HotKey,(case when ISNULL(description,'')='' then '盒' else description end) PFormat,'个' PUnit,NULL ETypes,NULL BTypes,NULL CTypes,NULL UTypes,NULL MTypes,0 LevelPrice,0 PriceUnits,snapnotepadname+'(省'+description+')' PFullName,NULL PSpec,0 Deposit,0 InPrice,0 OutPrice,0 IsStop,NULL Comment,0 Visible,0 Discount,0 Discount1,getdate() ModifiedDate , NULL BarCode,300 UseState,0 LocationID,0 ZoneID,0 PTMarginID,0 IsTime,0 UsePoint,0 WarnDays,0 TranTaxRate,0 MinQuantity,0 InitDeposit,NULL Image,0 TaxRate,getdate() UpdateDate,0 LastTranType,NULL ceofficient,NULL DecimalStr,0 NewPrice,0 InitVipDeposit,NULL Image1,NULL Image2,NULL Image3,0 validity,0 OpUserID,NULL OpDatetime,0 OpPrice,0 TermValidity,NULL PurRemark,0 GiveCreditrate,0 AvePurPrice,NULL UpdatePriceDate from QF_snapnotepadName where keytype=3136 and KeyValue between 1366 and 1635  and not exists(select * from TBPTYPE where PTypeID<2000000)" +
                " UNION select keyvalue-1368 PTypeID,11004 GTypeID,SpeliStr Spell,0 HotKey,(case when ISNULL(description,'')='' then '盒' else description end) PFormat,'个' PUnit,NULL ETypes,NULL BTypes,NULL CTypes,NULL UTypes,NULL MTypes,0 LevelPrice,0 PriceUnits,snapnotepadname+'(市'+description+')' PFullName,NULL PSpec,0 Deposit,0 InPrice,0 OutPrice,0 IsStop,NULL Comment,0 Visible,0 Discount,0 Discount1,getdate() ModifiedDate,NULL BarCode,300 UseState,0 LocationID,0 ZoneID,0 PTMarginID,0 IsTime,0 UsePoint,0 WarnDays,0 TranTaxRate,0 MinQuantity,0 InitDeposit,NULL Image,0 TaxRate,getdate() UpdateDate,0 LastTranType,NULL ceofficient,NULL DecimalStr,0 NewPrice,0 InitVipDeposit,NULL Image1,NULL Image2,NULL Image3,0 validity,0 OpUserID,NULL OpDatetime,0 OpPrice,0 TermValidity,NULL PurRemark,0 GiveCreditrate,0 AvePurPrice,NULL UpdatePriceDate from QF_snapnotepadName where keytype=3137 and KeyValue between 1368 and 1635 and not exists(select * from TBPTYPE where PTypeID<2000000)" +
                "  and PTypeID between 1366 and 1635")
                ;
            }
            // Empties TBPTYPE and refills it from new_ptype, then drops the work table and
            // commits.
            strSql.Append(" delete from TBPTYPE ");
            strSql.Append("GO");
            strSql.Append("insert into TBPTYPE select PTypeID,GTypeID,Spell,HotKey,PFormat,PUnit,ETypes,BTypes,CTypes,UTypes,MTypes,LevelPrice,PriceUnits,PFullName,PSpec,Deposit,InPrice,OutPrice,IsStop,Comment,Visible,Discount,Discount1,ModifiedDate,BarCode,UseState,LocationID,ZoneID,PTMarginID,IsTime,UsePoint,WarnDays,TranTaxRate,MinQuantity,InitDeposit,Image,TaxRate,UpdateDate,LastTranType,ceofficient,DecimalStr,NewPrice,InitVipDeposit,Image1,Image2,Image3,validity,OpUserID,OpDatetime,OpPrice,TermValidity,PurRemark,GiveCreditrate,AvePurPrice,UpdatePriceDate from new_ptype drop table new_ptype commit tran end");
            #region 初始化基础表


            // Stops unless the product batch reports more than zero affected rows.
            if (DbHelperSQL.ExecuteSql(DBBase.BaseConfig.GetConn(DbName), strSql.ToString()) <= 0) return flag;

            #endregion
            // Clears the status lists for the base types, then rebuilds basicInfoOperStatus from
            // TBBaseType for typeid 4, 5, 6, 7 and 14. FullName falls back to ShortName when it is
            // empty. TypeValue is the trimmed ID, a space and the name, so ID 12 named A becomes
            // "12 A". TBGTYPE is emptied at the end of this text.
            string strSql1 = "DELETE from basicInfoOperStatus where typeid in(4,5,6,7,14)" +
            " delete from basicInfoOperStatus1 where typeid =12  " +
            " delete from basicInfoOperStatus1 where typeid =3 " +
            " INSERT INTO basicInfoOperStatus(typeID,cell,FullName,[TypeValue], operID,val,sid,vid,isHidden,fatherID,avai,level) " +
            " select typeid x1,id x2,(case when ISNULL(FullName,'')='' then ShortName else FullName end) x3,RTRIM(CAST(ID AS CHAR(10)))+' '+(case when ISNULL(FullName,'')='' then ShortName else FullName end) x4, 0 x5,'' x6,'' x7,'' x8,0 x9,0 x10,-1 x11,0 x12 from TBBaseType where typeid in(4,5,6,7,14)" +
            " delete from TBGTYPE ";
            // FoodPharma also empties TBUTYPE and TBCTYPE.
            if (EditionName == FoodPharma)
            {
                strSql1 += " delete from TBUTYPE " +
                " delete from TBCTYPE ";
            }
            // Adds product status rows for keytype 3136, with ParID and the TypeValue prefix
            // computed as KeyValue minus 1366. A second insert lists TBBaseType rows as type 12
            // and uses each row's own FullName with no fallback.
            strSql1 += " INSERT INTO basicInfoOperStatus1(typeID,cell,FullName,[ParID], operID,val,sid,vid,isHidden,GTypeID,avai,level,TypeValue) " +
           " select distinct typeid x1,ptypeid x2,(case when ISNULL(PFullName,'')='' then snapnotepadname else PFullName end) x3,keyvalue-1366 x4, 0 x5,'' x6,'' x7,'' x8,0 x9,0 x10,-1 x11,0 x12,RTRIM(CAST(KeyValue-1366 AS CHAR(10)))+' '+(case when ISNULL(PFullName,'')='' then snapnotepadname else PFullName end) x13 from qf_snapnotepadname left join BasicTypeIndex i on i.TypeID=qf_snapnotepadname.keytype left join TBPTYPE on TBPTYPE.PTypeID=qf_snapnotepadname.KeyValue-1366 left join TBGTYPE on TBPTYPE.GTypeID=TBGTYPE.TypeID where keytype=3136 and KeyValue between 1366 and 1635  " +
           " INSERT INTO basicInfoOperStatus(typeID,cell,FullName,[TypeValue], operID,val,sid,vid,isHidden,fatherID,avai,level) " +
           " select 12 x1,b.ID x2,b.FullName x3,RTRIM(CAST(b.ID AS CHAR(10)))+' '+b.FullName, 0 x5,'' x6,'' x7,'' x8,0 x9,0 x10,-1 x11,0 x12 from TBBaseType b left join TBBaseType a on b.ParID=a.ID left join TBUTYPE on b.ID = TBUTYPE.TypeID "; if (EditionName == FoodPharma)
            {
                // FoodPharma also lists TBCTYPE rows as type 3, and adds product rows for keytype
                // 3137 using the second offset.
                strSql1 += " INSERT INTO basicInfoOperStatus1(typeID,cell,FullName,[TypeValue], operID,val,sid,vid,isHidden,ParID,avai,level,GTypeID) " +
                " select 3 x1,CTYPEID x2,CFULLNAME x3,RTRIM(CAST(CTYPEID AS CHAR(10)))+' '+CFULLNAME, 0 x5,'' x6,'' x7,'' x8,0 x9,0 x10,-1 x11,0 x12,CTYPEID x13 from TBCTYPE" +
                " INSERT INTO basicInfoOperStatus1(typeID,cell,FullName,[ParID], operID,val,sid,vid,isHidden,GTypeID,avai,level,TypeValue) " +
                " select distinct typeid x1,ptypeid x2,(case when ISNULL(PFullName,'')='' then snapnotepadname else PFullName end) x3,keyvalue-1368 x4, 0 x5,'' x6,'' x7,'' x8,0 x9,0 x10,-1 x11,0 x12,RTRIM(CAST(KeyValue-1368 AS CHAR(10)))+' '+(case when ISNULL(PFullName,'')='' then snapnotepadname else PFullName end) x13 from qf_snapnotepadname left join BasicTypeIndex i on i.TypeID=qf_snapnotepadname.keytype left join TBPTYPE on TBPTYPE.PTypeID=qf_snapnotepadname.KeyValue-1368 left join TBGTYPE on TBPTYPE.GTypeID=TBGTYPE.TypeID where keytype=3137 and KeyValue between 1368 and 1635  ";
            }
            // Sets each TBNUMBER counter to the highest vid recorded for the matching status type.
            // A status type with no rows makes the subquery return NULL, and that NULL is what
            // gets written.
            strSql1 += "GO " +
            "UPDATE [TBNUMBER] set SNumber=(select max(vid) from basicInfoOperStatus where typeID=4 GROUP BY typeID) where DefType=666" +
            "UPDATE [TBNUMBER] set SNumber=(select max(vid) from basicInfoOperStatus where typeID=5 GROUP BY typeID) where DefType=663" +
            "UPDATE [TBNUMBER] set SNumber=(select max(vid) from basicInfoOperStatus where typeID=6 GROUP BY typeID) where DefType=1831" +
            "UPDATE [TBNUMBER] set SNumber=(select max(vid) from basicInfoOperStatus where typeID=14 GROUP BY typeID) where DefType=34634" +
            "UPDATE [TBNUMBER] set SNumber=(select max(vid) from basicInfoOperStatus where typeID=7 GROUP BY typeID) where DefType=1727" +
            "UPDATE [TBNUMBER] set SNumber=(select max(vid) FROM " +
                            " basicInfoOperStatus1 GROUP BY typeID HAVING typeID = 12) where DefType=778" +
                            "UPDATE [TBNUMBER] set SNumber=(select max(vid) FROM " +
                            " basicInfoOperStatus1 GROUP BY typeID HAVING typeID = 3) where DefType=389" +
            "UPDATE [TBNUMBER] set SNumber=(select max(vid) FROM " +
                            " basicInfoOperStatus1 GROUP BY typeID HAVING typeID = 1) where DefType=1825" +
            "UPDATE [TBNUMBER] set SNumber=(select max(vid) FROM " +
                            " basicInfoOperStatus1 GROUP BY typeID HAVING typeID = 2) where DefType=981" +
                            "";
            // Stops unless this batch reports more than zero affected rows.
            if (DbHelperSQL.ExecuteSql(DBBase.BaseConfig.GetConn(DbName), strSql1) <= 0) return flag;


            // Three passes, with i at 0, 1000 and 2000. Each pass inserts 1000 rows built from
            // master..spt_values numbers 0 to 999, so BTypeID runs from 1 to 3000 over the three
            // passes while PTypeID repeats 1 to 1000. For example, i=1000 and number=4 give
            // BTypeID 1005 and PTypeID 5.
            for (int i = 0; i < 3000; i += 1000)
            {
                // Clears the builder so that each pass sends only its own INSERT.
                strSql.Remove(0, strSql.Length);
                strSql.Append("DECLARE @date datetime;SET @date=getdate() insert into TBPTYPEBTYPE2(xID,BTypeID,PTypeID) select 1," + i + "+number+1,number+1 from master..spt_values where type = 'P' and number<1000");
                if (DbHelperSQL.ExecuteSql(DBBase.BaseConfig.GetConn(DbName), strSql.ToString()) <= 0) return flag;
            }

            // Reads the server date once through BillPrintJs, so every row inserted below carries
            // the same LastDate.
            string dt = new BillPrintJs().GetDateServerGetDate(DbName);
            for (int i = 0; i < 3000; i += 1000)
            {
                strSql.Remove(0, strSql.Length);
                // Builds the same 3000 BTypeID and PTypeID pairs as the loop above, this time with
                // the server date quoted into LastDate.
                strSql.Append("insert into TBPTYPEBTYPE3(xID,BTypeID,PTypeID,LastDate) select 1," + i + "+number+1,number+1,'" + dt + "' from master..spt_values where type = 'P' and number<1000");
                if (DbHelperSQL.ExecuteSql(DBBase.BaseConfig.GetConn(DbName), strSql.ToString()) <= 0) return flag;
            }

            strSql.Remove(0, strSql.Length);
            // Adds status rows of type 1 from TBTYPE entries whose addr contains Stock, or whose
            // id is 1, plus fixed rows of type 2 and 3. UNION drops exact duplicate rows. The name
            // falls back to Address when TypeValue is empty.
            strSql.Append(" INSERT INTO basicInfoOperStatus(typeID,cell,FullName,TypeValue,operID,val,sid,vid,isHidden,fatherID,avai,level) " +
            " select 1 x1,1 x2,(case when ISNULL(TypeValue,'')='' then Address else TypeValue end) x3,RTRIM(CAST(ID AS CHAR(10)))+' '+(case when ISNULL(TypeValue,'')='' then Address else TypeValue end), ID x5,'' x6,'' x7,'' x8,0 x9,0 x10,-1 x11,0 x12 from TBTYPE where addr like '%Stock%' or id =1 " +
            " UNION select 2 x1,2 x2,'供应商' x3,'2 供应商', 2 x5,'' x6,'' x7,'' x8,0 x9,0 x10,-1 x11,0 x12 " +
            " UNION select 3 x1,3 x2,'客户' x3,'3 客户', 3 x5,'' x6,'' x7,'' x8,0 x9,0 x10,-1 x11,0 x12");
            // Both outcomes of the last step return true.
            return (DbHelperSQL.ExecuteSql(DBBase.BaseConfig.GetConn(DbName), strSql.ToString()) <= 0) ? flag : true;
        }

        /// <summary>
        /// 商业单据列表ACE
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="UsedType"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Picks one of four query shapes from IsBusiness and BillTypeID, each aimed at the
            // rows of one bill number. SortID only adds an optional customer filter.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            DataTable dt = new System.Data.DataTable();

            string strAllow = "";
            // Purchase and sale restrict BTypeID to TBBaseType children of ParID 2 and 3
            // respectively. The other four kinds set strAllow to a bare code, and that code is
            // appended to the WHERE text as it is.
            if (SortID != null)
            {
                if (SortID.Trim() == BillTypeSpecial.采购.ToString())
                {
                    strAllow = " AND 1=1 AND BIll.BTypeID IN (SELECT ID FROM TBBaseType WHERE ParID=2)";
                }
                else if (SortID.Trim() == BillTypeSpecial.销售.ToString())
                {
                    strAllow = " AND 1=1 AND BIll.BTypeID IN (SELECT ID FROM TBBaseType WHERE ParID=3)";
                }
                else if (SortID.Trim() == BillTypeSpecial.采购退货.ToString())
                {
                    strAllow = "T2";
                }
                else if (SortID.Trim() == BillTypeSpecial.销售退货.ToString())
                {
                    strAllow = "T13";
                }
                else if (SortID.Trim() == BillTypeSpecial.其他入库.ToString())
                {
                    strAllow = "T07";
                }
                else if (SortID.Trim() == BillTypeSpecial.其他出库.ToString())
                {
                    strAllow = "T8";
                }
            }

            // Row numbers follow EDateTime, newest first, by default. The CLOSEKM edition, read
            // from the EditionName member, numbers them by BillDate instead.
            string strSeqNumber = "Row_Number() Over( order by tborder.EDateTime Desc) as seqnumber";
            if (EditionName == "CLOSEKM")
            {
                strSeqNumber = "Row_Number() Over( order by tborder.BillDate Desc) as seqnumber";
            }

            // strHead opens the outer SELECT and strJoin closes the inner derived tables. Every
            // branch that uses them must put its inner SELECT between the two, or the parentheses
            // will not match.
            string strHead = " SELECT " + strSeqNumber + ",BIll.*,bi.xUpdate,bi.CurrentUsing ,bi.Image1 ,bi.Image2 ,bi.Image3 ,bi.longitude ,bi.latitude ,bi.LastTranType ,BIll.GatherBTypeID FROM ";
            string strJoin = " AS TBOrder INNER JOIN TBPTYPE ON TBOrder.PTypeID=TBPTYPE.PTypeID ) AS Bill  LEFT OUTER JOIN TBBASETYPE as BI ON  BIll.BTypeID  = BI.ID ";
            // Escaped once and reused in every branch, in both the inner and the outer filters.
            string strBillNumber = SqlText(BillNumberID);

            // IsBusiness "1" reads live bills, meaning isdelete 0 or 2 with USESTATE 288, and
            // matches BillNumberID both inside and outside.
            if (IsBusiness == "1")
            {
                string strTable = "";
                // strTable maps a bill type to a TranType filter, but only the plain SELECT branch
                // reads it. "14" stops at its own test and yields TranType=14 even though the
                // later branch also lists 14. Types "11", "34" and "45" fall through to the
                // default query, so their strTable is built but never read.
                if (BillTypeID == "11" || BillTypeID == "34")
                {
                    strTable = " AND TBOrder.TranType IN (11,34)";
                }
                else if (BillTypeID == "45" || BillTypeID == BillTypeSpecial.其他出库.ToString())
                {
                    strTable = " AND TBOrder.TranType IN (45,8)";
                }
                else if (BillTypeID == "14")
                {
                    strTable = " AND TBOrder.TranType=14";
                }
                else if (BillTypeID == BillTypeSpecial.销售退货.ToString() || BillTypeID == "16" || BillTypeID == "64")
                {
                    strTable = " AND TBOrder.TranType IN (13,16,64)";
                }

                // TranType 21 only.
                if (BillTypeID == "21")
                {
                    strSql.Append(strHead);
                    strSql.Append(" (SELECT DISTINCT TBOrder.*, TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit FROM (SELECT TBOrder.* FROM TBOrder WHERE tborder.isdelete in (0,2) and TBORDER.USESTATE=288 and TBORDER.TranType IN (21)");
                    strSql.Append(" and TBOrder.BillNumberID='" + strBillNumber + "')" + strJoin);
                    strSql.Append(" WHERE BIll.BillNumberID='" + strBillNumber + "' " + strAllow);
                }
                else if (BillTypeID == "13")
                {
                    // TranType 13 only, with the same live-bill conditions.
                    strSql.Append(strHead);
                    strSql.Append(" (SELECT DISTINCT TBOrder.*, TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit FROM (SELECT TBOrder.* FROM TBOrder WHERE tborder.isdelete in (0,2) and TBORDER.USESTATE=288 and TBORDER.TranType IN (13)");
                    strSql.Append(" and TBOrder.BillNumberID='" + strBillNumber + "')" + strJoin);
                    strSql.Append(" WHERE BIll.BillNumberID='" + strBillNumber + "' " + strAllow);
                }
                else if (BillTypeID == BillTypeSpecial.销售退货.ToString() || BillTypeID == "14" || BillTypeID == "64" || BillTypeID == "16")
                {
                    // Sale return, 14, 64 and 16 read TBOrder directly. There is no product join
                    // here and no isdelete or USESTATE test.
                    strSql.Append(" SELECT * FROM TBOrder WHERE 1=1 " + strTable + " AND BillNumberID='" + strBillNumber + "' " + strAllow);
                }
                else
                {
                    // Any other bill type reads TranType 64, 11 or 14.
                    strSql.Append(strHead);
                    strSql.Append(" (SELECT DISTINCT TBOrder.*, TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit FROM (SELECT TBOrder.* FROM TBOrder WHERE tborder.isdelete in (0,2) and TBORDER.USESTATE=288 and TBORDER.TranType IN (64,11,14)");
                    strSql.Append(" and TBOrder.BillNumberID='" + strBillNumber + "')" + strJoin);
                    strSql.Append(" WHERE BIll.BillNumberID='" + strBillNumber + "' " + strAllow);
                }
            }
            else if (IsBusiness == "2")
            {
                // IsBusiness "2" builds the same strTable mapping. For 21 and the default case,
                // however, it reads rows with isdelete 1 and filters the outer rows by UnderID
                // instead of BillNumberID.
                string strTable = "";
                if (BillTypeID == "11" || BillTypeID == "34")
                {
                    strTable = " AND TBOrder.TranType IN (11,34)";
                }
                else if (BillTypeID == "45" || BillTypeID == BillTypeSpecial.其他出库.ToString())
                {
                    strTable = " AND TBOrder.TranType IN (45,8)";
                }
                else if (BillTypeID == "14")
                {
                    strTable = " AND TBOrder.TranType=14";
                }
                else if (BillTypeID == BillTypeSpecial.销售退货.ToString() || BillTypeID == "16" || BillTypeID == "64")
                {
                    strTable = " AND TBOrder.TranType IN (13,16,64)";
                }

                if (BillTypeID == "21")
                {
                    strSql.Append(strHead);
                    // The inner filter still matches BillNumberID and the outer one UnderID, so a
                    // row is returned only when both columns equal the given number.
                    strSql.Append(" (SELECT DISTINCT TBOrder.*, TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit FROM (SELECT TBOrder.* FROM TBOrder WHERE tborder.isdelete in (1) and TBORDER.USESTATE=288 and TBORDER.TranType IN (21)");
                    strSql.Append(" and TBOrder.BillNumberID='" + strBillNumber + "')" + strJoin);
                    strSql.Append(" WHERE BIll.UnderID='" + strBillNumber + "' " + strAllow);
                }
                else if (BillTypeID == "13")
                {
                    strSql.Append(strHead);
                    // Type 13 under "2" is identical to type 13 under "1": live rows matched by
                    // BillNumberID.
                    strSql.Append(" (SELECT DISTINCT TBOrder.*, TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit FROM (SELECT TBOrder.* FROM TBOrder WHERE tborder.isdelete in (0,2) and TBORDER.USESTATE=288 and TBORDER.TranType IN (13)");
                    strSql.Append(" and TBOrder.BillNumberID='" + strBillNumber + "')" + strJoin);
                    strSql.Append(" WHERE BIll.BillNumberID='" + strBillNumber + "' " + strAllow);
                }
                else if (BillTypeID == BillTypeSpecial.销售退货.ToString() || BillTypeID == "14" || BillTypeID == "64" || BillTypeID == "16")
                {
                    // The plain branch here matches UnderID rather than BillNumberID.
                    strSql.Append(" SELECT * FROM TBOrder WHERE 1=1 " + strTable + " AND UnderID='" + strBillNumber + "' " + strAllow);
                }
                else
                {
                    strSql.Append(strHead);
                    // The default case under "2" reads TranType 64, 11 or 14 with isdelete 1,
                    // again filtered by both columns.
                    strSql.Append(" (SELECT DISTINCT TBOrder.*, TBPTYPE.PFullName,TBPTYPE.PFormat,TBPTYPE.PUnit FROM (SELECT TBOrder.* FROM TBOrder WHERE tborder.isdelete in (1) and TBORDER.USESTATE=288 and TBORDER.TranType IN (64,11,14)");
                    strSql.Append(" and TBOrder.BillNumberID='" + strBillNumber + "')" + strJoin);
                    strSql.Append(" WHERE BIll.UnderID='" + strBillNumber + "' " + strAllow);
                }
            }
            else if (IsBusiness == "3")
            {
                // IsBusiness "3" reads the offline order tables. Detail rows get BTypeID, BillDate
                // and teTotal from their master, and both sides must carry the same BillNumberID.
                strSql.Append(" SELECT a.*,b.BTypeID,b.BillDate,b.teTotal FROM TBOrderOfflineDetail as a LEFT OUTER JOIN TBOrderOfflineMaster as b ON a.MasterID=b.MasterID");
                strSql.Append(" WHERE b.BillNumberID='" + strBillNumber + "' ");
                strSql.Append(" AND a.BillNumberID='" + strBillNumber + "' " + strAllow);
            }
            else
            {
                // Any other IsBusiness value returns every TBOrder row with no filter.
                strSql.Append(" SELECT * FROM TBOrder WHERE 1=1 ");
            }

            // Returns the table that DbHelperSQL.Query fills from the empty dt.
            return DbHelperSQL.Query(DBBase.BaseConfig.GetConn(DbName), strSql.ToString(), dt);
        }

        public override string AddBtype    (string DbName, string editionname,string Parid, string UserCode, string FullName, string TelAndAddress,
                string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID,
                string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID,
                string loginid, string GatherBTypeID)
        {
            // Adds a TBBaseType record from the phone fields, reads back its ID, and then updates
            // or adds the related index rows. The returned string is that ID, or empty when the
            // record cannot be found afterwards.
            BasePhoneInterface bPinterface;
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            DataTable dt = new System.Data.DataTable();
            string typeID = "";
            // typeID is the highest ID among rows whose BillDate is later than today's date text.
            // With no such row it stays empty, and the empty string is what goes into the ID
            // column below.
            string strSql = "SELECT TOP 1 ID FROM TBBaseType WHERE BillDate>CONVERT(CHAR(10),GETDATE(),120) ORDER BY ID DESC";
            DataTable QFID = DbHelperSQL.Query(DBBase.BaseConfig.GetConn(DbName), strSql).Tables[0];
            if (QFID.Rows.Count > 0)
            {
                typeID = QFID.Rows[0][0].ToString();
            }

            // Looks GatherBTypeID up in TBBaseType, skipping IDs 12145 and 12132. When a row is
            // found, the value is replaced by the stored ID. Otherwise the caller's value is kept
            // as it is.
            string strSql1 = "SELECT TOP 1 ID FROM TBBaseType WHERE ID!=12145 AND ID!=12132 AND ID='" + SqlText(GatherBTypeID) + "' ORDER BY ID DESC";
            DataTable GatherBTypeIDDT = DbHelperSQL.Query(DBBase.BaseConfig.GetConn(DbName), strSql1).Tables[0];
            if (GatherBTypeIDDT.Rows.Count > 0)
            {
                GatherBTypeID = GatherBTypeIDDT.Rows[0][0].ToString();
            }
            // Column map for the new row. The parameters land in columns whose names differ:
            // UserCode goes to FullName; FullName goes to ShortName, LinkMan, PinYinF and dwIcon;
            // LinkMan1 goes to Comment; and TelAndAddress goes to Address. LinkMobile1 is stored
            // empty, although the parameter is passed on later.
            dictionary.Add("ID", typeID);
            dictionary.Add("ParID", Parid);
            dictionary.Add("FullName", UserCode);
            dictionary.Add("ShortName", FullName);
            dictionary.Add("LinkMan", FullName);
            dictionary.Add("PinYinS", "");
            dictionary.Add("Address", TelAndAddress);
            dictionary.Add("Bank", "");
            dictionary.Add("Comment", LinkMan1);
            dictionary.Add("TaxNum", "");
            dictionary.Add("Fax", "");
            dictionary.Add("email", "");
            dictionary.Add("CurrentUsing", 0);
            dictionary.Add("Retract", 0);
            dictionary.Add("IsCheck", 0);
            dictionary.Add("LinkComment", LinkComment1);
            dictionary.Add("PinYinF", FullName);
            dictionary.Add("IsStop", "0");
            dictionary.Add("Image1", "");
            dictionary.Add("Image2", "");
            dictionary.Add("Image3", "");
            dictionary.Add("MapX", "");
            dictionary.Add("Credit", "0.00");
            dictionary.Add("Deposit", "0.00");
            dictionary.Add("LinkTel", LinkTel1);
            dictionary.Add("InitDepositSum", "0.00");
            dictionary.Add("Longitude", "");
            dictionary.Add("Latitude", "");
            dictionary.Add("dwIcon", FullName);
            dictionary.Add("Belong", "0.00");
            dictionary.Add("MapY", "");
            dictionary.Add("MAC", "");
            dictionary.Add("DBVER", "0.00");
            dictionary.Add("UserPwd", "");
            dictionary.Add("WXOpenId", "");
            dictionary.Add("LicenseValidityPeriod", "");
            dictionary.Add("LinkMobile1", "");
            dictionary.Add("Priority", 3);
            dictionary.Add("ICCount", 0);
            dictionary.Add("LineType", 0);
            dictionary.Add("LocationID", 0);
            dictionary.Add("GatherBTypeID", GatherBTypeID);
            string UpdateSql = "";
            // DbHelperSQL.Query is given the table name and the column map, and its result is
            // passed through FilterSql.FilterDT. The follow-up lookup below runs only when that
            // result has rows.
            dt = DBUtility.FilterSql.FilterDT(DbHelperSQL.Query(DBBase.BaseConfig.GetConn(DbName), "TBBaseType", dt, dictionary));
            if (dt.Rows.Count > 0)
            {
                // Reads the new record's ID back by FullName and ShortName. UpdateSql holds that
                // ID, not SQL text, and stays empty when no result rows came back above.
                UpdateSql = Convert.ToString(DbHelperSQL.GetSingle(DBBase.BaseConfig.GetConn(DbName), "SELECT ID FROM TBBaseType WHERE FullName='" + SqlText(UserCode) + "' AND ShortName='" + SqlText(FullName) + "'", 0));
            }

            // Any exception from the index updates below is caught and discarded, so the ID is
            // returned even if those steps fail.
            try
            {
                // The follow-up steps are skipped when FilterSql.GetIn matches the ID against
                // PermissionID.ZERO.
                if (!DBUtility.FilterSql.GetIn(UpdateSql, PermissionID.ZERO))
                {
                    // Gets the interface object for the caller's edition. That object is passed to
                    // the index helpers so they work against the right version.
                    bPinterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                    // When IsBillSortIndex reports an existing index row for this ID, it is
                    // updated through SaleTypeIndex. Otherwise BillSortIndex.Add creates one.
                    if (BillSortIndex.IsBillSortIndex(bPinterface, DbName, UpdateSql))
                    {
                        if (SaleTypeIndex.Update(bPinterface, DbName, UpdateSql, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                        {
                        }
                    }
                    else
                    {
                        bool flag = BillSortIndex.Add(bPinterface, DbName, "", UpdateSql, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                    }
                    // A GPS record is added only when the normalised Longitude is not empty.
                    if (!DBUtility.FilterSql.GetIn(DBUtility.FilterSql.GetStr(Longitude), ""))
                    {
                        bool flag2 = BasicTypeGPSIndex.AddReCall(this, DbName, UpdateSql, Longitude, Latitude);
                    }
                    // The route link is updated only when LineID is not a null-like value as
                    // judged by IsNullsStr.
                    if (!DBUtility.PhoneInterface.GetDefaultType.IsNullsStr(LineID))
                    {
                        bool flag3 = BasicLineType.UpdateReCall(this, DbName, UpdateSql, LineID, loginid);
                    }
                }
            }
            catch
            {
            }
            // Returns the ID read back above, or an empty string when the record could not be
            // found.
            return UpdateSql;
        }
    }
}
