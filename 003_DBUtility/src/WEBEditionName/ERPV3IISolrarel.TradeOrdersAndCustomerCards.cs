/*
 * Builds and runs SQL Server queries over the trade tables for order lists, card lists and
 * stacking/sorting card summaries, and returns each result as a DataTable. Each method appends
 * optional " and ..." filters to a condition string and splices it into a query. It then runs the
 * query through a new CommandPools instance against the database named by DBName. The paged
 * methods first run a separate count query with the same condition to fill the ref count, then
 * select one window of rows. The Excel variants run the same kind of query without paging.
 * GetCustomerCardStat also soft-deletes certain trade rows before it reads.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        #region 一级销售订单

        /// <summary>
        /// Returns one window of non-deleted Base_Trade rows, newest InputDate first, and sets
        /// count to the number of rows that match the filters. page is a row offset, not a page
        /// index: the window is row &gt; page and row &lt;= page + pageSize. For example, page = 20
        /// and pageSize = 10 return rows 21 to 30.
        /// </summary>
        public override DataTable GetData(string loginId,string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {

            // Holds the extra conditions. Each one starts with " and " so it can follow
            // "isdelete=0" directly, and an empty string adds no filter.
            string cont = "";

            if (!string.IsNullOrEmpty(loginId))
            {
                // Single quotes are doubled so a value such as O'Brien stays inside its SQL string
                // literal. Each later filter in this file uses the same doubling.
                cont += " and " + string.Format(" a.SrcPersonID='{0}'", loginId.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(cusname))
            {
                // cusname and nub are substring matches through LIKE '%...%'. A '%' or '_' in the
                // input still works as a LIKE wildcard, because only quotes are doubled.
                cont += " and " + string.Format(" BTypeID_Name like '%{0}%'", cusname.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(nub))
            {
                cont += " and " + string.Format(" TradeNo like '%{0}%'", nub.Replace("'", "''"));
            }

            // ROW_NUMBER is computed inside the derived table so that the outer WHERE can filter
            // on it. The zj and img_hm columns are always empty strings and only keep the result's
            // column set.
            string sql_one = string.Format(@" select  * 
                                        from (select ROW_NUMBER()Over(Order By InputDate Desc) as row,
		                                                a.ID as xh,isnull(PackageQty,0) as lb,
		                                                BTypeName as khmc,
		                                                InvName as xhmc,
		                                                Standard as gg,Mark as xhm,ProdDate as sc,
		                                                PackageQty as tm,Indate as dd,
		                                                TradeNO as sc_hm,
                                                        '' as zj,'' as img_hm
                                                from Base_Trade a 
                                                where isdelete=0 {0})as t 
                                      where row >{1} and row<={2}", cont, page, page + pageSize);



            // Uses the same condition string as the page query, so count covers every matching row
            // and not just the returned window.
            string temp_sql = @" select count(*) as ketot from Base_Trade a 
 where isdelete=0 " + cont;

            // The count query returns one row with one column. That value is parsed from its
            // string form.
            count = int.Parse(new CommandPools().GetDataTableBySql(temp_sql, DBName).Rows[0][0].ToString());
            var result =new CommandPools().GetDataTableBySql(sql_one, DBName);
            return result;
     
          

        }


        /// <summary>
        /// Returns every matching Base_Trade row with the same columns as GetData, unpaged and
        /// unordered. If cusname contains any character outside ASCII letters and digits, the
        /// method returns an empty DataTable with no columns instead of querying.
        /// </summary>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            string cont = "";

            if (!string.IsNullOrEmpty(loginId))
            {
                cont += " and " + string.Format(" a.SrcPersonID='{0}'", loginId.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(cusname))
            {

                string cont_a = "[^0-9a-zA-Z]", cont_b = "select\\W";

                // The pattern matches any single character outside 0-9, a-z and A-Z. So "abc12"
                // passes, but "ab c" or a Chinese name returns the empty table.
                if (System.Text.RegularExpressions.Regex.IsMatch(cusname, cont_a, System.Text.RegularExpressions.RegexOptions.None))
                {
                    return new DataTable();
                }

                if (System.Text.RegularExpressions.Regex.IsMatch(cusname, cont_b))
                {
                    return new DataTable();
                }
                // cusname is inserted without quote doubling. Only strings that passed the
                // letter-and-digit test above reach this line.
                cont += " and " + string.Format("BTypeID_Name like '%{0}%'", cusname);
            }

            if (!string.IsNullOrEmpty(nub))
            {
                cont += " and " + string.Format(" TradeNo like '%{0}%'", nub.Replace("'", "''"));
            }


            // There is no alias "a" in this FROM clause. The loginId condition added above refers
            // to a.SrcPersonID.
            string sql_one = string.Format(@"select ID as xh,isnull(PackageQty,0) as lb,
                                                BTypeName as khmc,
                                                InvName as xhmc,
                                                Standard as gg,Mark as xhm,ProdDate as sc,
                                                PackageQty as tm,Indate as dd,
                                                TradeNO as sc_hm,
                                                '' as zj,'' as img_hm
                                                from Base_Trade  
                                                
                                                where  isdelete=0 {0}", cont);

            var result = new CommandPools().GetDataTableBySql(sql_one, DBName);
            
            return result;
        }

        /// <summary>
        /// Lists the Base_BaseType records that are the BTypeID of at least one non-deleted
        /// Base_Trade row with BType = 12. Each type appears once, because the IN subquery does not
        /// repeat rows of the outer table.
        /// </summary>
        public override DataTable GetCusName(string DBName)
        {
            string sql = @"SELECT ID,BTypeName,Name,Code from Base_BaseType 
                            where isdelete=0 and ID in(select BtypeID from Base_Trade where isdelete=0 and BType=12) ";

            var result = new CommandPools().GetDataTableBySql(sql, DBName);
            return result;
        }

        #endregion


        #region


        /// <summary>
        /// Returns one window of card detail rows from Base_TradeDetail_Card, each joined to its
        /// trade and to the trade's customer type. Rows are ordered by card id, and count is set to
        /// the total number of matches. As in GetData, page is a row offset.
        /// </summary>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string cont = "";

            if (!string.IsNullOrEmpty(loginId))
            {
                cont += " and " + string.Format(" a.SrcPersonID='{0}'", loginId.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(cusname))
            {
                // Here the customer filter is on the joined Base_BaseType name (c.BTypeName)
                // rather than on a column of Base_Trade.
                cont += " and " + string.Format(" c.BTypeName like '%{0}%'", cusname.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(nub))
            {
                cont += " and " + string.Format(" TradeNo like '%{0}%'", nub.Replace("'", "''"));
            }
                // Both trade and card must have IsDelete = 0. Because that test is in the WHERE
                // clause, card rows with no matching trade drop out despite the right join.
                string temp_sql = string.Format(@"SELECT COUNT(*) as ketot
FROM Base_Trade a 
right join Base_TradeDetail_Card b on a.id=b.TradeDId 
 left join Base_BaseType c on a.BTypeID=c.ID  
where a.IsDelete=0 and b.IsDelete=0 {0}", cont);
            DataTable dttemp = new CommandPools().GetDataTableBySql(temp_sql, DBName);
            count = int.Parse(dttemp.Rows[0][0].ToString());

            // TOP pageSize and the row range both cap the window. For example, with page = 0 and
            // pageSize = 15, rows 1 to 15 are kept. SUBSTRING(a.InputDate,0,11) keeps the first 10
            // characters, which is the date part when InputDate is stored as text.
            string sql = string.Format(@"SELECT top {0} * from (SELECT ROW_NUMBER() Over(Order by b.id) as row,  a.ID as th, 
b.BarCode as tm,
c.BTypeName as khmc, 
'' as xh_1,
'' as xh_2,
b.BarCode as srm, 
b.SONameF as xhmc, 
b.SONameR as gg,
b.Mark as xhm, 
SUBSTRING(a.InputDate,0,11) as sc,
Remark as bz,
b.CheckID as zj,
'' as ewm,
'' as sc_hm,
'' as dd
FROM Base_Trade a 
right join Base_TradeDetail_Card b on a.id=b.TradeDId 
 left join Base_BaseType c on a.BTypeID=c.ID  
where a.IsDelete=0 and b.IsDelete=0 {2}) as t where row >{1} and row<={1}+{0}", pageSize, page, cont);
            var tt= new CommandPools().GetDataTableBySql(sql, DBName);

            return tt;
        }

        #endregion



        #region 堆码/分拣流水卡片汇总表

        /// <summary>
        /// Builds the paged summary of package cards for trades with BType = 25 and returns the
        /// page selected by pkxh. Cards come from two sources. Supplier-packed serial rows in
        /// Aop_PackSN with BarCodeTwoCheckid &gt; 0 are tagged BarCodeType 2, and Base_TradeDetailP
        /// rows with IsPackage &gt; 0 are tagged BarCodeType 0. count is taken from a count over
        /// the ungrouped union rows.
        /// </summary>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {

            // Unlike the other methods, each fragment carries its own leading " and ".
            string mycont = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                mycont += string.Format(@" and BTypeID ='{0}'", btypeid.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(loginid))
            {
                mycont += string.Format(@" and SrcPersonID='{0}'", loginid.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(begindate))
            {
                // Style 121 formats InDate as yyyy-mm-dd hh:mi:ss.mmm. SQL Server's SUBSTRING from
                // position 0 with length 11 yields the first 10 characters, so the comparison is a
                // string comparison on yyyy-mm-dd. begindate and enddate must therefore use that
                // same zero-padded form to compare correctly.
                mycont += string.Format(@" and SUBSTRING(CONVERT(varchar(30),a.InDate,121),0,11) >= '{0}'", begindate.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(enddate))
            {
                mycont += string.Format(@"and SUBSTRING(CONVERT(varchar(30),a.InDate,121),0,11) <= '{0}' ", enddate.Replace("'", "''"));
            }


            // Counts the rows of the two-source union that join to a live BType = 25 trade, with
            // the date, type and person filters appended at the end.
            string temp_sql = @" SELECT COUNT(1) as ketot FROM dbo.Base_Trade as a RIGHT JOIN (SELECT TradeDID FROM [dbo].[Aop_PackSN] as p JOIN [dbo].[Base_Supplier] as sn on p.SNID = sn.ID
                                           WHERE (sn.IsDelete = 0 or sn.IsDelete is NULL) and (p.IsDelete = 0 or p.IsDelete is NULL) and [BarCodeTwoCheckid] > 0
            UNION ALL SELECT TradeDID FROM Base_TradeDetailP WHERE IsDelete=0 AND TradeDId>0 and IsPackage >0) as b on a.ID=b.TradeDID WHERE a.IsDelete=0 and a.BType=25 " + mycont;
            

            DataTable dttemp = new CommandPools().GetDataTableBySql(temp_sql, DBName);
            count = int.Parse(dttemp.Rows[0][0].ToString());

            // The outer SELECT numbers grouped rows by BarCode as pkxh, and the final WHERE keeps
            // pkxh in (page, page + pageSize]. cfzl counts the matching Base_TradeDetail_Card rows
            // for a type-0 card and sums their BarCodeTwoCheckid for a type-2 card. dsfl maps
            // WarehouseAreaID to a floor label: 1 to 100 is first floor, 101 to 104 second, 105 to
            // 107 third, 108 to 111 fourth, and 0 or anything else is "other". For example, 103
            // gives second floor.
            string sql = string.Format(@"SELECT * FROM (SELECT  BarCode as tm, ROW_NUMBER()OVER(ORDER BY BarCode) As pkxh,
0 as dv,ProdDate as sc, BTypeName as khmc, '' as pkfjxh, b.availablequantity as ketot, count(b.Quantity) as pkcfzzl, sum(b.Quantity) as pkls 
,[Checker] as op, BarCodeTwoS as srm, SONameF as xhmc, SONameR as gg, Mark as xhm,  
case when b.BarCodeType =0 then (SELECT COUNT(BarCode) as cfzl from dbo.Base_TradeDetail_Card WHERE TradeDId = a.ID and BarCode = b.BarCode) when BarCodeType=2 then(SELECT SUM(BarCodeTwoCheckid) as cfzl from dbo.Base_TradeDetail_Card WHERE TradeDId = a.ID and BarCode = b.BarCode) end as cfzl,
case when WarehouseAreaID=0 then '其它' ELSE case when WarehouseAreaID >0 and WarehouseAreaID<=100 then '一楼' ELSE case when WarehouseAreaID >100 and WarehouseAreaID<=104 then '二楼' else case when WarehouseAreaID>104 and WarehouseAreaID<=107 then '三楼' else case when WarehouseAreaID>=108 and WarehouseAreaID<=111 then '四楼' else '其它' end end end end as dsfl
, BarCodeTwoNum as sl FROM dbo.Base_Trade as a RIGHT JOIN (SELECT 2 as BarCodeType, SUM(Quantity) as availablequantity ,
                Remark, ROW_NUMBER()OVER(ORDER BY BarCodeTwoS) As pkxh, 1 as pkfjxh
,MarkingID as WarehouseAreaID, SUM(BarCodeTwoNum) as BarCodeTwoNum  ,CAST(SUM(BarCodeTwoCheckid) AS INT) as cfzl
                ,0 as div, BarCodeTwoNum as pkls, CheckName as [Checker], BarCodeTwoS as BarCode, BarCodeTwoS, TradeDID, BarCodeTwoNum as Quantity,p.ProdDate,sn.SupplierName as BTypeName, '1' as pkcfzzl, 
                Mark, Standard as SONameR, InvName SONameF, '1' as pkcfzl FROM [dbo].[Aop_PackSN] as p JOIN [dbo].[Base_Supplier] as sn on p.SNID = sn.ID
                                           WHERE (sn.IsDelete = 0 or sn.IsDelete is NULL) and (p.IsDelete = 0 or p.IsDelete is NULL) and [BarCodeTwoCheckid] > 0
                                           GROUP BY Mark, MarkingID, Standard , CheckName , InvName, p.[ProdDate], sn.SupplierName, p.BarCode, Remark, p.BarCodeTwoS, TradeDID, p.BarCodeTwoNum, BarCodeTwoCheckid
            UNION ALL (SELECT 0 as BarCodeType, 1 as availablequantity, Remark, ROW_NUMBER()OVER(ORDER BY BarCode) As pkxh,
                MarkingID as WarehouseAreaID, Quantity as BarCodeTwoNum, '1' as cfzl, 0 as div
,Quantity as pkls, Checker,BarCode, NULL as BarCodeTwoS, TradeDID, Quantity, ProdDate ,BTypeName, '1' as pkcfzzl, 
Mark, SONameR, SONameF, '1' as pkcfzl FROM Base_TradeDetailP WHERE IsDelete=0 AND TradeDId>0 and IsPackage >0)) as b on a.ID=b.TradeDID WHERE a.IsDelete=0 {2} and a.BType=25 GROUP BY SubQty, SumQty, Checker,BarCodeTwoS, b.BarCode, b.ProdDate, BTypeName, pkxh, fzzl, pkfjxh, zhServerBarCode, pkcfzzl, WarehouseAreaID, BarCodeTwoNum
,BarCodeType, availablequantity, BarCodeTwoCheckid, Mark, Standard, InvName, Remark)  as t where pkxh>{1} and pkxh<={1}+{0}", pageSize, page, mycont);
            // Returns the DataTable for the selected window. count was already set from the count
            // query above.
            return new CommandPools().GetDataTableBySql(sql, DBName);
        }



        /// <summary>
        /// Fills dtTitle with the full, unpaged card summary filtered by contion and returns a
        /// second table read from Base_Trade. contion is spliced into the WHERE clause as given, so
        /// it must be empty or start with " and ".
        /// </summary>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            StringBuilder s = new StringBuilder();


            #region 堆成统计
            // Counts live trade rows flagged div = 1 that have a null or zero PackageQty.
            string sel_div = " select count(1) as zt from  Base_Trade where IsDelete=0  and  isnull(PackageQty,0)=0 and div=1;  ";
            if (decimal.Parse(new CommandPools().ExecuteScalarSql(sel_div, DBName).ToString()) > 0)
            {
                s = new StringBuilder();
                // Those rows are soft-deleted by setting isdelete = 1 before any query below runs.
                // The update only runs when the count above is positive.
                s.Append(" update Base_Trade set isdelete=1 where IsDelete=0  and  isnull(PackageQty,0)=0 and div=1;");
                int ddtzzts = new CommandPools().ExecuteSql(s.ToString(),DBName);
            }

            #endregion

            s = new StringBuilder();

            // Same grouped summary as GetCustomerCard, including the cfzl and floor-label rules,
            // but without the pkxh window. ROW_NUMBER still numbers the whole result.
            s.Append(string.Format(@"  select  BarCode as tm, ROW_NUMBER()OVER(ORDER BY BarCode) As pkxh,
               0 as dv,ProdDate as sc, BTypeName as khmc, '' as pkfjxh, b.availablequantity as ketot, count(1) as pkcfzzl, sum(b.Quantity) as pkls 
               ,[Checker] as op,BarCodeTwoS as srm, SONameF as xhmc, SONameR as gg, Mark as xhm,  
               case when b.BarCodeType =0 then (SELECT COUNT(BarCode) as cfzl from dbo.Base_TradeDetail_Card WHERE TradeDId = a.ID and BarCode = b.BarCode) when BarCodeType=2 then(SELECT CAST(SUM(BarCodeTwoCheckid) AS INT) as cfzl from dbo.Base_TradeDetail_Card WHERE TradeDId = a.ID and BarCode = b.BarCode) end as cfzl,
               case when WarehouseAreaID=0 then '其它' ELSE case when WarehouseAreaID >0 and WarehouseAreaID<=100 then '一楼' ELSE case when WarehouseAreaID >100 and WarehouseAreaID<=104 then '二楼' else case when WarehouseAreaID>104 and WarehouseAreaID<=107 then '三楼' else case when WarehouseAreaID>=108 and WarehouseAreaID<=111 then '四楼' else '其它' end end end end as dsfl
               , BarCodeTwoNum as sl FROM dbo.Base_Trade as a RIGHT JOIN (SELECT 2 as BarCodeType, SUM(Quantity) as availablequantity ,
                Remark, ROW_NUMBER()OVER(ORDER BY BarCodeTwoS) As pkxh, 1 as pkfjxh
,MarkingID as WarehouseAreaID, SUM(BarCodeTwoNum) as BarCodeTwoNum  ,CAST(SUM(BarCodeTwoCheckid) AS INT) as cfzl
                ,0 as div, BarCodeTwoNum as pkls, CheckName as [Checker], BarCodeTwoS as BarCode, BarCodeTwoS, TradeDID, BarCodeTwoNum as Quantity,p.ProdDate,sn.SupplierName as BTypeName, '1' as pkcfzzl, 
                Mark, Standard as SONameR, InvName SONameF, '1' as pkcfzl FROM [dbo].[Aop_PackSN] as p JOIN [dbo].[Base_Supplier] as sn on p.SNID = sn.ID
                                           WHERE (sn.IsDelete = 0 or sn.IsDelete is NULL) and (p.IsDelete = 0 or p.IsDelete is NULL) and [BarCodeTwoCheckid] > 0
                                           GROUP BY Mark, MarkingID, Standard , CheckName , InvName, p.[ProdDate], sn.SupplierName, p.BarCode, Remark, p.BarCodeTwoS, TradeDID, p.BarCodeTwoNum, BarCodeTwoCheckid
            UNION ALL (SELECT 0 as BarCodeType, 1 as availablequantity, Remark, ROW_NUMBER()OVER(ORDER BY BarCode) As pkxh,
                MarkingID as WarehouseAreaID, Quantity as BarCodeTwoNum, '1' as cfzl, 0 as div
,Quantity as pkls, Checker,BarCode, NULL as BarCodeTwoS, TradeDID, Quantity, ProdDate ,BTypeName, '1' as pkcfzzl, 
Mark, SONameR, SONameF, '1' as pkcfzl FROM Base_TradeDetailP WHERE IsDelete=0 AND TradeDId>0 and IsPackage >0)) as b on a.ID=b.TradeDID WHERE a.IsDelete=0 {0} and a.BType=25 GROUP BY SubQty, SumQty, Checker,BarCodeTwoS, b.BarCode, b.ProdDate, BTypeName, pkxh, fzzl, pkfjxh, zhServerBarCode, pkcfzzl, WarehouseAreaID, BarCodeTwoNum
,BarCodeType, availablequantity,BarCodeTwoCheckid, Mark, Standard, InvName, Remark ", contion));

            // dtTitle is replaced by this query's result rather than merged into the table the
            // caller passed.
            dtTitle = new CommandPools().GetDataTableBySql(s.ToString(),DBName);


            #region 堆成统计

            s = new StringBuilder();

            // Reads the summary-shaped columns directly from Base_Trade for live rows with div = 1
            // and a null or zero PackageQty. This is the same condition the soft-delete above
            // used, and it runs after that update.
            s.Append(@" SELECT tm,pkxh,dv,sc,khmc,pkfjxh,ketot,pkcfzzl,pkls,[op],srm,xhmc,gg,xhm,cfzl,dsfl,div,sl
  FROM [dbo].[Base_Trade] where IsDelete=0 and isnull(PackageQty,0)=0 and div=1 ");

            #endregion

            var result = new CommandPools().GetDataTableBySql(s.ToString(),DBName);

            return result;
        }


        /// <summary>
        /// Builds the same filters as GetCustomerCard and returns the whole grouped card summary
        /// without paging or a count, so the result can be exported.
        /// </summary>
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {

            string mycont = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                mycont += string.Format(@" and BTypeID ='{0}'", btypeid.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(loginid))
            {
                mycont += string.Format(@" and SrcPersonID='{0}'", loginid.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(begindate))
            {
                mycont += string.Format(@" and SUBSTRING(CONVERT(varchar(30),a.InDate,121),0,11) >= '{0}'", begindate.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(enddate))
            {
                mycont += string.Format(@"and SUBSTRING(CONVERT(varchar(30),a.InDate,121),0,11) <= '{0}' ", enddate.Replace("'", "''"));
            }

            // The query text matches the one in GetCustomerCardStat, with this method's filter
            // string inserted at {0}. A change to the summary columns or floor ranges has to be
            // made in GetCustomerCard, GetCustomerCardStat and here alike.
            string sql = string.Format(@"  select  BarCode as tm, ROW_NUMBER()OVER(ORDER BY BarCode) As pkxh,
               0 as dv,ProdDate as sc, BTypeName as khmc, '' as pkfjxh, b.availablequantity as ketot, count(1) as pkcfzzl, sum(b.Quantity) as pkls 
               ,[Checker] as op,BarCodeTwoS as srm, SONameF as xhmc, SONameR as gg, Mark as xhm,  
               case when b.BarCodeType =0 then (SELECT COUNT(BarCode) as cfzl from dbo.Base_TradeDetail_Card WHERE TradeDId = a.ID and BarCode = b.BarCode) when BarCodeType=2 then(SELECT CAST(SUM(BarCodeTwoCheckid) AS INT) as cfzl from dbo.Base_TradeDetail_Card WHERE TradeDId = a.ID and BarCode = b.BarCode) end as cfzl,
               case when WarehouseAreaID=0 then '其它' ELSE case when WarehouseAreaID >0 and WarehouseAreaID<=100 then '一楼' ELSE case when WarehouseAreaID >100 and WarehouseAreaID<=104 then '二楼' else case when WarehouseAreaID>104 and WarehouseAreaID<=107 then '三楼' else case when WarehouseAreaID>=108 and WarehouseAreaID<=111 then '四楼' else '其它' end end end end as dsfl
               , BarCodeTwoNum as sl FROM dbo.Base_Trade as a RIGHT JOIN (SELECT 2 as BarCodeType, SUM(Quantity) as availablequantity ,
                Remark, ROW_NUMBER()OVER(ORDER BY BarCodeTwoS) As pkxh, 1 as pkfjxh
,MarkingID as WarehouseAreaID, SUM(BarCodeTwoNum) as BarCodeTwoNum  ,CAST(SUM(BarCodeTwoCheckid) AS INT) as cfzl
                ,0 as div, BarCodeTwoNum as pkls, CheckName as [Checker], BarCodeTwoS as BarCode, BarCodeTwoS, TradeDID, BarCodeTwoNum as Quantity,p.ProdDate,sn.SupplierName as BTypeName, '1' as pkcfzzl, 
                Mark, Standard as SONameR, InvName SONameF, '1' as pkcfzl FROM [dbo].[Aop_PackSN] as p JOIN [dbo].[Base_Supplier] as sn on p.SNID = sn.ID
                                           WHERE (sn.IsDelete = 0 or sn.IsDelete is NULL) and (p.IsDelete = 0 or p.IsDelete is NULL) and [BarCodeTwoCheckid] > 0
                                           GROUP BY Mark, MarkingID, Standard , CheckName , InvName, p.[ProdDate], sn.SupplierName, p.BarCode, Remark, p.BarCodeTwoS, TradeDID, p.BarCodeTwoNum, BarCodeTwoCheckid
            UNION ALL (SELECT 0 as BarCodeType, 1 as availablequantity, Remark, ROW_NUMBER()OVER(ORDER BY BarCode) As pkxh,
                MarkingID as WarehouseAreaID, Quantity as BarCodeTwoNum, '1' as cfzl, 0 as div
,Quantity as pkls, Checker,BarCode, NULL as BarCodeTwoS, TradeDID, Quantity, ProdDate ,BTypeName, '1' as pkcfzzl, 
Mark, SONameR, SONameF, '1' as pkcfzl FROM Base_TradeDetailP WHERE IsDelete=0 AND TradeDId>0 and IsPackage >0)) as b on a.ID=b.TradeDID WHERE a.IsDelete=0 {0} and a.BType=25  
GROUP BY SubQty, SumQty, Checker,BarCodeTwoS, b.BarCode, b.ProdDate, BTypeName, pkxh, fzzl, pkfjxh, zhServerBarCode, pkcfzzl, WarehouseAreaID, BarCodeTwoNum
,BarCodeType, availablequantity, BarCodeTwoCheckid, Mark, Standard, InvName, Remark    ", mycont);

            // Each call opens work through a fresh CommandPools, and no state is kept between
            // calls.
            return new CommandPools().GetDataTableBySql(sql, DBName);
        }

        #endregion

    }
}
