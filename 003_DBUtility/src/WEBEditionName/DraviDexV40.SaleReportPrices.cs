/*
 * Supplies the DraviDexV40 edition's price-tracking report queries: a paged list of orders, the
 * goods lines of one bill, and a check on whether a report already has a checker. Both query
 * methods first read the DraviDexV40_PriceTrack row of T_Sys_uPack. They split its userbu text to
 * choose between a B2B query and a fallback query, and both branches are built from the same
 * caller filters. When that row is missing, no report SQL runs and the empty lookup table itself
 * is returned. Caller strings pass through EscapeSql and are then concatenated or formatted into
 * SQL text run against the database named by DbName.
 */
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40:BaseWEBEditionName
    {
        /// <summary>
        /// 根据当前人员的权限，和参数设置处理角色权限问题
        /// sqlOrder（获取模糊查询）--DbName为当前账套,userid为当前登陆人(PersonID),stardate查询起始日期，最好加上时分秒,
        /// enddate查询截至日期,
        /// btypeId 业务类型,
        /// pagesize查询数量,
        /// page第几页,
        /// count查询出来的总行数
        /// 返回-销售订单-价格跟踪DataTable
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count,string DbName)
        {
            // sql is only used for the statement run when price tracking is switched off; the
            // report query itself is built in sqlOrder.
            StringBuilder sql = new StringBuilder();
            StringBuilder userna = new StringBuilder();
            // isnull turns a NULL usePriceTrack into 'Y', so a NULL column counts as switched on
            // and only a stored value other than 'Y' or the null default passed to QueryValueSQL
            // leads into the branch below.
            userna.Append("SELECT isnull(usePriceTrack, N'Y') AS UsePriceTrack FROM T_SYS_Parameter"
                + " where Code='PublicSet'");
            // The comparison is ordinal and case-sensitive, so a stored "y" or a null result both
            // run the statement below before the report query is built.
            if (SQLHelper.QueryValueSQL<string>(DbName, userna.ToString(), (string)null) != "Y")
            {
                sql = new StringBuilder();
                sql.Append("");
                sql.Append("");
                sql.Append("");
                sql.Append("");
                SQLHelper.ExecuteNonQuery(DbName, sql.ToString());
            }

            // userbu and btypebu collect the same date and business-type filters; only btypebu
            // also gets the handler filter, and both stay empty when the strategy row is missing.
            string userbu = "";
            string btypebu = "";
            string sqlOrder = "select Strategy, userbu from T_Sys_uPack where Strategy ='DraviDexV40_PriceTrack'";
            DataTable b2bAccounts = SQLHelper.GetDataTable(DbName,sqlOrder, true);
            // With no strategy row, all report SQL is skipped and this lookup table, which then
            // has no rows, is what the method returns.
            if (b2bAccounts.Rows.Count > 0)
            {
                string SetData = b2bAccounts.Rows[0]["userbu"].ToString();
                // The separator array starts with the character for code 117, and that one element
                // is then overwritten with the character for code 102, so the splits below cut
                // userbu at each character of code 102.
                char[] st = Convert.ToChar(117).ToString().ToArray();
                st[0]=Convert.ToChar(102);
                // Index 1 is the text after the first separator; if userbu contains no such
                // character, Split returns a single element and this line throws
                // IndexOutOfRangeException.
                SetData = SetData.Split(st)[1];
                if (!string.IsNullOrEmpty(stardate))
                {
                    // Each fragment starts with AND and is appended straight after the previous
                    // one, so the whole string has to follow an existing WHERE condition; the
                    // escaped value is wrapped in single quotes.
                    userbu = userbu + "AND Sale.Date >= " + "'" + EscapeSql(stardate) + "'";
                    btypebu = btypebu + "AND Sale.Date >= " + "'" + EscapeSql(stardate) + "'";
                }
                if (!string.IsNullOrEmpty(enddate))
                {
                    userbu = userbu + "AND Sale.Date <= " + "'" + EscapeSql(enddate) + "'";
                    btypebu = btypebu + "AND Sale.Date <= " + "'" + EscapeSql(enddate) + "'";
                }
                if (!string.IsNullOrEmpty(userid))
                {
                    // The handler filter compares Mainemployee with the caller's userid and is
                    // added to btypebu only, never to userbu.
                    btypebu = btypebu + "and  Mainemployee ='" + EscapeSql(userid) + "'";
                }
                if (!string.IsNullOrEmpty(btypeId))
                {
                    userbu = userbu + "and Sale.trantype= '" + EscapeSql(btypeId) + "'";
                    btypebu = btypebu + "and Sale.trantype= '" + EscapeSql(btypeId) + "'";
                }
                // The B2B query is chosen when the text after the first separator is exactly "Y",
                // or when the whole userbu text contains "B2B" anywhere; every other value goes to
                // the fallback branch.
                if (string.Compare(SetData, "Y") == 0 || b2bAccounts.Rows[0]["userbu"].ToString().Contains("B2B"))
                {
                    string sqlorder = "";
                    // The CTE numbers rows newest Date first and maps fstate codes 0 to 6 to
                    // status labels, with a fixed label for any other code. FScale is 1 divided by
                    // the trimmed main barcode number when ISNUMERIC accepts it, and 0 otherwise.
                    // An empty value becomes NULL first, so the division yields NULL instead of a
                    // divide-by-zero error. The outer select keeps one page: with page 3 and size
                    // 20, Row_ID runs from (3-1)*20+1 = 41 to 3*20 = 60.
                    sqlorder = @"WITH Da_Page AS
(  
	select 
     ROW_NUMBER() OVER( ORDER BY RowData.Date DESC) AS Row_ID,
	         RowData.*
	     FROM
	         (
				         SELECT 
		    Sale.FInterID,
       Sale.Date,
       Sale.FBillNo,
       Sale.TypeName,
	   --Sale.BillUser,
           UPPER(Sale.fstate), 
          CASE  
          WHEN Sale.fstate=N'0' THEN '保存'  
          WHEN Sale.fstate=N'1' THEN '已审核'
          WHEN Sale.fstate=N'2' THEN '进行中'
		   WHEN Sale.fstate=N'3' THEN '终止'
		   WHEN Sale.fstate=N'4' THEN '关闭'
		   WHEN Sale.fstate=N'5' THEN '挂起'
		   WHEN Sale.fstate=N'6' THEN '拒绝'
          ELSE '类型错误' END AS State,
	  isnull(Sale.MainEmployeeName,Sale.VchName) AS HandlerName,
	  Btype.customername,
	Btype.fnumber AS CustomerNumber,
       CloseEmpName,
       ClosedTime ,
	 Sale.FBillNo as BillNumber,
  (ROUND(dbo.B2B_GetSaleStorage(Sale.FInterID,DetailTable.FEntryID), 2)) AS StockQty,
   (case(SELECT 
	isnumeric(ltrim(rtrim([FBarCodeNumber])))
	FROM
	tmptable_{1} as DetailTable
    LEFT JOIN  
	t_Goods_UnitGroupDetail AS tGoodsUnitDetail ON tGoodsUnitDetail.FItemID=DetailTable.FGoodsID AND tGoodsUnitDetail.fIsMainBarCode=1
	WHERE DetailTable.FInterID={2}) when 1 then (SELECT 
	1/case when len(ltrim(rtrim([FBarCodeNumber])))=0 then null else ltrim(rtrim([FBarCodeNumber])) end as FScale
	FROM
	tmptable_{1} as DetailTable
    LEFT JOIN  
	t_Goods_UnitGroupDetail AS tGoodsUnitDetail ON tGoodsUnitDetail.FItemID=DetailTable.FGoodsID AND tGoodsUnitDetail.fIsMainBarCode=1
	WHERE DetailTable.FInterID={2}) else 0 end) as FScale -- 换算率
FROM    
	{0} AS Sale
	LEFT JOIN
    (SELECT * FROM tmptable_{1} WHERE FInterID={2}) AS DetailTable ON Sale.FInterID=DetailTable.FInterID
   
	left join 
(SELECT [fitemid]
      ,[customername]
      ,[fnumber]
      ,[fitemclassid]
  FROM [dbo].[t_Organization])  as Btype
      on Btype.FItemID=Sale.Branchtoid

	
    where sale.FInterID=0 {3}) AS RowData
)
    select  * from da_page WHERE Row_ID BETWEEN ({4}-1)*{5}+1 AND {4}*{5}";
                    // string.Format fills the placeholders positionally from this argument list,
                    // so any change to the template's placeholders must keep this argument order
                    // in step.
                    sqlOrder = string.Format(sqlorder, pagesize, page, userbu, btypebu);
                }
                else
                {
                    // sqlOrder is reset to a one-value select here, and that statement is what
                    // runs at the end if the lookup below returns no rows.
                    sqlOrder = "select '没有自定义的'";
                    b2bAccounts = SQLHelper.GetDataTable(DbName,sqlOrder);
                    string SetVal = "";
                    if (b2bAccounts.Rows.Count > 0)
                    {
                        SetVal = b2bAccounts.Rows[0]["userbu"].ToString();
                        char[] stru = Convert.ToChar(117).ToString().ToArray();
                        stru[0]= Convert.ToChar(102);
                        // Index 0 keeps the text before the first separator, or the whole string
                        // when there is none, so unlike the B2B check this split cannot throw.
                        SetVal = SetVal.Split(stru)[0];
                        // Same paging CTE, status labels and FScale rule as the B2B query, but the
                        // inner WHERE has no filter slot and the page bounds sit in {3} and {4}.
                        string OrderWhere = @"WITH Da_Page AS
(  
	select 
     ROW_NUMBER() OVER( ORDER BY RowData.Date DESC) AS Row_ID,
	         RowData.*
	     FROM
	         (
				        SELECT 
		    Sale.FInterID,
       Sale.Date,
       Sale.FBillNo,
       Sale.TypeName,
	  -- Sale.BillUser,
     UPPER(Sale.fstate), 
          CASE  
          WHEN Sale.fstate=N'0' THEN '保存'  
          WHEN Sale.fstate=N'1' THEN '已审核'
          WHEN Sale.fstate=N'2' THEN '进行中'
		   WHEN Sale.fstate=N'3' THEN '终止'
		   WHEN Sale.fstate=N'4' THEN '关闭'
		   WHEN Sale.fstate=N'5' THEN '挂起'
		   WHEN Sale.fstate=N'6' THEN '拒绝'
          ELSE '类型错误' END AS State,
	  isnull(Sale.MainEmployeeName,Sale.VchName) AS HandlerName,
	 Btype.customername,
	Btype.fnumber AS CustomerNumber,
       CloseEmpName,
       ClosedTime ,
	 Sale.FBillNo as BillNumber,
  (ROUND(dbo.B2B_GetSaleStorage(Sale.FInterID,DetailTable.FEntryID), 2)) AS StockQty,
   (case(SELECT 
	isnumeric(ltrim(rtrim([FBarCodeNumber])))
	FROM
	tmptable_{1} as DetailTable
    LEFT JOIN  
	t_Goods_UnitGroupDetail AS tGoodsUnitDetail ON tGoodsUnitDetail.FItemID=DetailTable.FGoodsID AND tGoodsUnitDetail.fIsMainBarCode=1
	WHERE DetailTable.FInterID={2}) when 1 then (SELECT 
	1/case when len(ltrim(rtrim([FBarCodeNumber])))=0 then null else ltrim(rtrim([FBarCodeNumber])) end as FScale
	FROM
	tmptable_{1} as DetailTable
    LEFT JOIN  
	t_Goods_UnitGroupDetail AS tGoodsUnitDetail ON tGoodsUnitDetail.FItemID=DetailTable.FGoodsID AND tGoodsUnitDetail.fIsMainBarCode=1
	WHERE DetailTable.FInterID={2}) else 0 end) as FScale -- 换算率
FROM
	{0} AS Sale
	LEFT JOIN
    (SELECT * FROM tmptable_{1} WHERE FInterID={2}) AS DetailTable ON Sale.FInterID=DetailTable.FInterID

   left join 
(SELECT [fitemid]
      ,[customername]
      ,[fnumber]
      ,[fitemclassid]
  FROM [dbo].[t_Organization])  as Btype
      on Btype.FItemID=Sale.Branchtoid

    where sale.FInterID=0 ) AS RowData 
)
    select  * from da_page WHERE Row_ID BETWEEN ({3}-1)*{4}+1 AND {3}*{4}";
                        sqlOrder = string.Format(OrderWhere, pagesize, page, SetVal, userbu, btypebu);
                    }
                }
                // Runs whichever statement the branches left in sqlOrder and returns its rows in
                // place of the strategy lookup table.
                b2bAccounts = SQLHelper.GetDataTable(DbName,sqlOrder);
            }
            string countSql = string.Format("", btypebu);
            DataTable cda = SQLHelper.GetDataTable(DbName,countSql);
            // count is the number of rows the count query returns, not a value read from one of
            // its cells.
            count = cda.Rows.Count;
            return b2bAccounts;
        }
        /// <summary>
        /// B2BQPV5根据当前Fid,获取订单分录物料的数据，
        /// 返回当前订单的物料数据
        /// 参数当前单据的FID
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSaleReportPriceDetail(string billid,string DbName)
        {
            // Reads the same strategy row as GetSaleReportPriceList, so the list and the detail
            // query pick their branch from one setting.
            string SaleOrder = "select Strategy, userbu from T_Sys_uPack where Strategy ='DraviDexV40_PriceTrack'";
            DataTable detailSaleOrder = SQLHelper.GetDataTable(DbName,SaleOrder);
            if (detailSaleOrder.Rows.Count > 0)
            {
                string SetData = detailSaleOrder.Rows[0]["userbu"].ToString();
                char[] st = Convert.ToChar(117).ToString().ToArray();
                st[0] = Convert.ToChar(102);
                // Uses the same choice rule as the list query: text after the first separator
                // equal to "Y", or "B2B" anywhere in userbu. A userbu without the separator makes
                // Split(...)[1] throw IndexOutOfRangeException.
                if (string.Compare(SetData.Split(st)[1], "Y") == 0 || detailSaleOrder.Rows[0]["userbu"].ToString().Contains("B2B"))
                {
                    // Groups the entries of one bill by entry, goods, unit and price, summing
                    // FAmount and FPrice. priceqty comes from Svc_GetUnitConvertQty, and its third
                    // argument is the main unit barcode number when that is positive, else the
                    // FBarCode from v_User_Cd, else 1. The bill is matched on
                    // T_Sal_ESOrder.FINTERID, reached through T_SAL_SETORDER.
                    SaleOrder = @" SELECT SETdetail.F_101 AS typename,
                SETdetail.FEntryID AS entryid,
                SEGoods.FItemID AS goodsid,
                SEGoods.FName AS goodsname,
                SEGoods.FNumber AS goodsnum,
                SEUnit.FName as unitname,
                SEUnit.FName as fname,
                 dbo.Svc_GetUnitConvertQty(SEGoods.FItemID,SETdetail.FPrice,case when tGoodsUnitDetail.fbarcodenumber>0 then tGoodsUnitDetail.fbarcodenumber
									else isnull(vuser.FBarCode,1) end)  AS priceqty,
                SUM(SETdetail.FAmount) AS amount,
                SUM(SETdetail.FPrice) AS quantity,
                SEGoods.FSpecification AS Specification,SEGoods.FModel AS Model
				FROM T_Sal_ESOrderEntry AS SETdetail
				FULL OUTER JOIN t_ICItem as SEGoods ON SEGoods.FItemID=SETdetail.FGoodsID
				FULL OUTER JOIN t_Item AS SEStyle ON SEStyle.FItemID=SETdetail.FItemDetailID
				FULL OUTER JOIN t_MeasureUnit AS SEUnit ON SEUnit.FUnitID=SETdetail.FUnitID
                left join  t_Goods_UnitGroupDetail AS tGoodsUnitDetail ON tGoodsUnitDetail.FItemID=SETdetail.FGoodsID AND tGoodsUnitDetail.fIsMainBarCode=1
				FULL OUTER JOIN v_User_Cd AS vuser ON vuser.F_100=SETdetail.FItemDetailID
                LEFT JOIN T_SAL_SETORDER AS SOS ON SOS.FINTERID = SETdetail.FINTERID LEFT JOIN T_Sal_ESOrder AS SEO ON SEO.FINTERID=SOS.FINTERID
               WHERE SEO.FINTERID ='" + EscapeSql(billid) + "' GROUP BY SETdetail.F_101,SETdetail.FEntryID,SEGoods.FItemID,SEGoods.FName,SEGoods.FNumber,SEGoods.FSpecification,SEGoods.FModel,SEUnit.FName,tGoodsUnitDetail.fbarcodenumber,vuser.FBarCode,SETdetail.FPrice";
                }
                else
                {
                    // As in the list query, this one-value select remains the statement run at the
                    // end when the lookup below yields no rows.
                    SaleOrder = "select '没有自定义的'";
                    detailSaleOrder = SQLHelper.GetDataTable(DbName,SaleOrder);
                    string userbu = "";
                    if (detailSaleOrder.Rows.Count > 0)
                    {
                        userbu = detailSaleOrder.Rows[0]["userbu"].ToString();
                        char[] stru = Convert.ToChar(117).ToString().ToArray();
                        stru[0] = Convert.ToChar(102);
                        // The text before the first separator is inserted as raw SQL text into
                        // slot {1} of each WHERE clause, directly before != ''.
                        userbu = userbu.Split(stru)[0];
                        // Four SELECTs joined by UNION ALL read T_Sal_OrderEntry twice, then
                        // T_Sal_OpenOrderEntry and T_CRM_SaleReportEntry, and keep only rows whose
                        // category name is 款式, 系列, 面料 and 面料. Each drops lines whose FOrderInterID
                        // is set and non-zero. ISNULL makes a sum over all-NULL FQty or FAmount
                        // come out as 0. Plan, project and follow-up employee columns come from
                        // the batch and feld tables.
                        SaleOrder = string.Format(@"select 
         MClassItem1.FName as typename,
         detail.FEntryID as entryid,
         detail.fgoodsid as goodsid,
         item.fname as goodsname,
         item.fnumber as goodsnum,
         unit.fname as unitname,
         mu.fname as fname,
         dbo.Svc_GetUnitConvertQty(item.fitemid,detail.fprice,case when tGoodsUnitDetail.fbarcodenumber>0 then tGoodsUnitDetail.fbarcodenumber
									else isnull(cd.FC16,1) end) as priceqty,
         ISNULL(SUM(detail.FQty),0) as quantity,
         ISNULL(SUM(detail.FAmount),0) as amount,
         item.fspecification as Specification,
         item.fmodel as Model,
		 isnull(feldplan.fname,icbatch.FPlan) as FPlan ,
		isnull(feldproject.fname,icbatch.FWBS) as FWBS,
		ProjNam.FNumber as FWBSid,
		ProjLabel.FNumber as FWBSSubid,		
		feldfollow.fnumber as employeeid,
		feldfollow.fname as employeefnumber		
        from t_ICItem as item
        left outer join [T_Sal_OrderEntry] as detail on detail.fgoodsid=item.fitemid
        left outer join t_measureunit as unit on unit.funitid = item.funitid
		left outer join [ICBatchNumberEntry] as icbatch on icbatch.FEntryID=detail.feld20
		left outer join [feld114t] as feldplan on feldplan.fid=icbatch.FPlan
		left outer join [feld113t] as feldproject on  icbatch.FWBS=feldproject.fid
        left outer join [feld113c] as ProjNam on  feldproject.FParid=ProjNam.FRecid and feldproject.Flag=2
		left outer join [feld113t] ProjLabel  on icbatch.FWBS=ProjLabel.fid
		left outer join feld200t as feldfollow on feldfollow.fitemid=detail.feld24
		left join [T_Sal_ThirdSaleBillItem] ti ON ti.FTRANID =@FID AND ti.FInterID =detail.FInterID AND ti.FENTRYID =detail.FEntryID
        left join t_ICItem as MITEM on MITEM.FItemID=item.FParent
        left join t_item as MClassItem1 on MClassItem1.FClassTypeID=3000 and MClassItem1.FItemID=MITEM.F_110
        left join t_measureunit as mu on mu.funitid = MITEM.FDefaultLoc
        left join
			t_Goods_UnitGroupDetail AS tGoodsUnitDetail ON tGoodsUnitDetail.FItemID=
			detail.FGoodsID AND tGoodsUnitDetail.fIsMainBarCode=1
        WHERE ti.FTRANID='{0}' {1} !='' And (detail.FOrderInterID IS NULL OR detail.FOrderInterID=0) and MClassItem1.FName='款式'  
		group by MClassItem1.FName,detail.FEntryID,detail.fgoodsid, item.fname,item.fnumber,unit.fname,
        item.fspecification,item.fmodel,mu.fname,tGoodsUnitDetail.fbarcodenumber,item.fitemid,icbatch.FPlan,feldplan.fname,
		detail.FEntryID,detail.fprice,cd.FC16,detail.FQty,detail.FAmount,icbatch.FWBS,feldproject.fname,ProjNam.FNumber,
		ProjLabel.FNumber,feldfollow.fnumber,feldfollow.fname
		 union all select invmdl.FName as typename,detail.FEntryID as entryid,
        detail.fgoodsid as goodsid,item.fname as goodsname,item.fnumber as goodsnum,
         unit.fname as unitname,null as metername,
         dbo.Svc_GetUnitConvertQty(item.fitemid,isnull(detail.fprice,0),case when tGoodsUnitDetail.fbarcodenumber>0 then tGoodsUnitDetail.fbarcodenumber
									else isnull(cd.FC16,1) end) as priceqty,
         ISNULL(SUM(detail.FQty),0) as quantity,
         ISNULL(SUM(detail.FAmount),0) as amount,
		item.fspecification as Specification,item.fmodel as Model,
		isnull(feldplan.fname,icbatch.FPlan) as FPlan,
		isnull(feldproject.fname,icbatch.FWBS) as FWBS,
		ProjNam.FNumber as FWBSid,
		ProjLabel.FNumber as FWBSSubid,		
		feldfollow.fnumber as employeeid,
		feldfollow.fname as employeefnumber	
        from t_ICItem as item
        left outer join [T_Sal_ORDERENTRY] as detail on detail.fgoodsid=item.fitemid
        left outer join t_measureunit as unit on unit.funitid = item.funitid
		left outer join [ICBatchNumberEntry] as icbatch on icbatch.FEntryID=detail.feld20
		left outer join [feld114t] as feldplan on feldplan.fid=icbatch.FPlan
		left outer join [feld113t] as feldproject on  icbatch.FWBS=feldproject.fid
        left outer join [feld113c] as ProjNam on  feldproject.FParid=ProjNam.FRecid and feldproject.Flag=2
		left outer join [feld113t] ProjLabel  on icbatch.FWBS=ProjLabel.fid		
		left outer join feld200t as feldfollow on feldfollow.fitemid=detail.feld24
		left join [T_Sal_ThirdSaleBillItem] ti ON ti.FTRANID =@FID AND ti.FInterID =detail.FInterID AND ti.FENTRYID =detail.FEntryID
        left join t_ICItem as MITEM on MITEM.FItemID=item.FParent
         left join t_item as invmdl on invmdl.FClassTypeID =3001 and invmdl.fitemid = item.F_109
        left join t_measureunit as mu on mu.funitid = MITEM.FDefaultLoc
         left join
			t_Goods_UnitGroupDetail AS tGoodsUnitDetail ON tGoodsUnitDetail.FItemID=
			detail.FGoodsID AND tGoodsUnitDetail.fIsMainBarCode=1
        WHERE ti.FTRANID='{0}' {1} !='' And (detail.FOrderInterID IS NULL OR detail.FOrderInterID=0) and invmdl.FName='系列'   
        group by invmdl.FName,detail.FEntryID,detail.fgoodsid, item.fname,item.fnumber,unit.fname,
         item.fspecification,item.fmodel,mu.fname,tGoodsUnitDetail.fbarcodenumber,item.fitemid,icbatch.FPlan,feldplan.fname,
		detail.FEntryID,detail.fprice,cd.FC16,detail.FQty,detail.FAmount,icbatch.FWBS,feldproject.fname,ProjNam.FNumber,
		ProjLabel.FNumber,feldfollow.fnumber,feldfollow.fname
		union all select t_item.fname as typename,detail.FEntryID as entryid,
        detail.fgoodsid as goodsid,item.fname as goodsname,item.fnumber as goodsnum,
        unit.fname as unitname,mu.fname as metername,
         dbo.Svc_GetUnitConvertQty(item.fitemid,detail.fprice,case when tGoodsUnitDetail.fbarcodenumber>0 then tGoodsUnitDetail.fbarcodenumber
									else isnull(cd.FC16,1) end) as priceqty,
        ISNULL(SUM(detail.FQty),0) as quantity,
        ISNULL(SUM(detail.FAmount),0) as amount,
		item.fspecification as Specification,item.fmodel as Model,
		isnull(feldplan.fname,icbatch.FPlan) as FPlan,
		isnull(feldproject.fname,icbatch.FWBS) as FWBS,
		ProjNam.FNumber as FWBSid,
		ProjLabel.FNumber as FWBSSubid,		
		feldfollow.fnumber as employeeid,
		feldfollow.fname as employeefnumber	
        from t_ICItem as item
        left outer join [T_Sal_OpenOrderEntry] as detail on detail.fgoodsid=item.fitemid
        left outer join t_measureunit as unit on unit.funitid = item.funitid
		left outer join [ICBatchNumberEntry] as icbatch on icbatch.FEntryID=detail.f_100
		left outer join [feld114t] as feldplan on feldplan.fid=icbatch.FPlan
		left outer join [feld113t] as feldproject on  icbatch.FWBS=feldproject.fid
        left outer join [feld113c] as ProjNam on  feldproject.FParid=ProjNam.FRecid and feldproject.Flag=2
		left outer join [feld113t] ProjLabel  on icbatch.FWBS=ProjLabel.fid		
		left outer join feld200t as feldfollow on feldfollow.fitemid=detail.feld24
		left join [T_Sal_ThirdSaleBillItem] ti ON ti.FTRANID =@FID AND ti.FInterID =detail.FInterID AND ti.FENTRYID =detail.FEntryID
        left join t_ICItem as MITEM on MITEM.FItemID=item.FParent
         left join t_item as MClassItem1 on MClassItem1.FClassTypeID=3000 and MClassItem1.FItemID=item.F_110
        left join t_measureunit as mu on mu.funitid = MITEM.FDefaultLoc
         left join
			t_Goods_UnitGroupDetail AS tGoodsUnitDetail ON tGoodsUnitDetail.FItemID=
			detail.FGoodsID AND tGoodsUnitDetail.fIsMainBarCode=1
        WHERE ti.FTRANID='{0}' {1} !='' And (detail.FOrderInterID IS NULL OR detail.FOrderInterID=0) and MClassItem1.FName='面料'   
        group by t_item.fname,detail.FEntryID,detail.fgoodsid, item.fname,item.fnumber,unit.fname,
         item.fspecification,item.fmodel,mu.fname,tGoodsUnitDetail.fbarcodenumber,item.fitemid,icbatch.FPlan,feldplan.fname,
		detail.FEntryID,detail.fprice,cd.FC16,detail.FQty,detail.FAmount,icbatch.FWBS,feldproject.fname,ProjNam.FNumber,
		ProjLabel.FNumber,feldfollow.fnumber,feldfollow.fname
		union all select t_item.fname as typename,detail.FEntryID as entryid,
        detail.fgoodsid as goodsid,item.fname as goodsname,item.fnumber as goodsnum,
        unit.fname as unitname,mu.fname as fname,
         dbo.Svc_GetUnitConvertQty(item.fitemid,detail.fprice,case when tGoodsUnitDetail.fbarcodenumber>0 then tGoodsUnitDetail.fbarcodenumber
									else isnull(cd.FC16,1) end) as priceqty,
         ISNULL(SUM(detail.FQty),0) as quantity,
         ISNULL(SUM(detail.FAmount),0) as amount,
		item.fspecification as Specification,item.fmodel as Model,
		isnull(feldplan.fname,icbatch.FPlan) as FPlan,
		isnull(feldproject.fname,icbatch.FWBS) as FWBS,
		ProjNam.FNumber as FWBSid,
		ProjLabel.FNumber as FWBSSubid,		
		feldfollow.fnumber as employeeid,
		feldfollow.fname as employeefnumber	
        from t_ICItem as item
        left outer join [T_CRM_SaleReportEntry] as detail on detail.fgoodsid=item.fitemid
        left outer join t_measureunit as unit on unit.funitid = item.funitid
		left outer join [ICBatchNumberEntry] as icbatch on icbatch.FEntryID=detail.feld7
		left outer join [feld114t] as feldplan on feldplan.fid=icbatch.FPlan
		left outer join [feld113t] as feldproject on  icbatch.FWBS=feldproject.fid
        left outer join [feld113c] as ProjNam on  feldproject.FParid=ProjNam.FRecid and feldproject.Flag=2
		left outer join [feld113t] ProjLabel  on icbatch.FWBS=ProjLabel.fid
		left outer join feld200t as feldfollow on feldfollow.fitemid=detail.feld24
		left join [T_Sal_ThirdSaleBillItem] ti ON ti.FTRANID =@FID AND ti.FInterID =detail.FInterID AND ti.FENTRYID =detail.FEntryID
        left join t_ICItem as MITEM on MITEM.FItemID=item.FParent
         left join t_item as MClassItem1 on MClassItem1.FClassTypeID=3000 and MClassItem1.FItemID=item.F_110
        left join t_measureunit as mu on mu.funitid = MITEM.FDefaultLoc
         left join
			t_Goods_UnitGroupDetail AS tGoodsUnitDetail ON tGoodsUnitDetail.FItemID=
			detail.FGoodsID AND tGoodsUnitDetail.fIsMainBarCode=1
        WHERE ti.FTRANID='{0}' {1} !='' And (detail.FOrderInterID IS NULL OR detail.FOrderInterID=0) and MClassItem1.FName='面料'   
        group by t_item.fname,detail.FEntryID,detail.fgoodsid, item.fname,item.fnumber,unit.fname,
         item.fspecification,item.fmodel,mu.fname,tGoodsUnitDetail.fbarcodenumber,item.fitemid,icbatch.FPlan,feldplan.fname,
		detail.FEntryID,detail.fprice,cd.FC16,detail.FQty,detail.FAmount,icbatch.FWBS,feldproject.fname,ProjNam.FNumber,
		ProjLabel.FNumber,feldfollow.fnumber,feldfollow.fname", EscapeSql(billid), userbu);
                    }
                }
                // Runs the chosen statement and replaces the lookup table with its result.
                detailSaleOrder = SQLHelper.GetDataTable(DbName,SaleOrder);
            }
            // Without a strategy row, the empty lookup table with columns Strategy and userbu is
            // returned unchanged.
            return detailSaleOrder;
        }
        /// <summary>
        /// 根据当前登陆人的信息，获取相关的权限控制，
        /// 参数当前单据Id
        /// 返回是否启动审核权限
        /// 如：审核权限设置为生产人员只能审核本人制单的单据则，就判断当前单据的制单人是否与，登陆人一致
        /// 一致则返回true否则返回false
        /// </summary>
        /// <returns></returns>
        public override bool IsCheckReport(string billid,string DbName)
        {
            // Reads fcheckerid of the report whose FInterID equals the escaped billid.
            string sql = "SELECT fcheckerid from T_CRM_SaleReport WHERE FInterID='" + EscapeSql(billid) + "'";
            // 0 is passed as the default value, and zero or a negative checker id returns true;
            // any positive checker id returns false.
            if(SQLHelper.QueryValueSQL<int>(DbName,sql, 0) <= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Plain holder for eight string settings with no logic, sealed and visible only inside
        /// this assembly.
        /// </summary>
        internal sealed class ReportSettings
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
