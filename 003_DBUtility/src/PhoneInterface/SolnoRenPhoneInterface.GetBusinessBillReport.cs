/*
 * Builds and runs a purchase-bill detail report for one bill, found by its number and type, and
 * returns the detail lines joined with product, vendor, stock-limit and spec data.
 * GetBusinessBillReport first turns SortID into an ORDER BY suffix. It then picks one of two
 * SELECT texts by IsBusiness, appends the WHERE clause and that suffix, and hands the finished
 * text to the database helper for the database named by DbName. The two SELECT texts share their
 * joins and column aliases. They differ in how price, amount, gross profit, counterparty and
 * supplier contact columns are derived.
 */
using System;
using System.Data;
using System.Text;
using Model;

namespace DBUtility.PhoneInterface
{
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            // Stays empty when SortID matches no case, so the query then has no ORDER BY and row
            // order is left to the database.
            string Row1Status = "";
            switch (SortID)
            {
                // Sorting by 批号 orders on the detail line's SerialNo alone. The other cases sort
                // first by a select-list alias, then by bill number and SerialNo to break ties;
                // for example, 品名 gives product name, then BillNumberID, then SerialNo.
                case "批号":
                    Row1Status = " ORDER BY dbo.StockBillDetail.SerialNo ";
                    break;
                case "品名":
                    Row1Status = " ORDER BY 品名 ,Stockbill.BillNumberID,StockBillDetail.SerialNo";
                    break;
                case "公司":
                    Row1Status = " ORDER BY 往来单位 ,Stockbill.BillNumberID,StockBillDetail.SerialNo";
                    break;
                case "单据编码":
                    Row1Status = " ORDER BY 单据编码 ,Stockbill.BillNumberID,StockBillDetail.SerialNo";
                    break;
                default:
                    break;
            }
            // Only these two IsBusiness values build a query; any other value leaves strSql empty,
            // and that empty command text is what reaches the helper.
            switch (IsBusiness)
            {
                case "采购进货":
                    // Inbound purchase: 单价 is RetailPrice, 金额 is RetailPrice times Qty (2.5 × 4 =
                    // 10), and 毛利 is RetailAmount minus TaxAmount. Supplier address, phone and
                    // contact are constants, not looked up. BillTypeID and BillNumberID are echoed
                    // back as literal columns after passing through EscapeSqlValue. The joins to
                    // kcl and to ProdGoodsSpec (joined twice) can each match several rows per
                    // product, and every match yields its own output row.
                    strSql.Append(@"
            select '" + EscapeSqlValue(BillTypeID) + @"' AS 经营方式,StockBill.BillTypeID AS 单据类型,'" + EscapeSqlValue(BillNumberID) + @"' AS 单据编码,VendorSort=dbo.Vendor.USERID,dbo.SupplierUnit.UserID AS 往来单位,
                                Stockbill.BillDate AS 日期,
                                StockBill.HandID AS 经手人,
                                '' AS 职位,
                                StockBill.SaleTypeID AS 采购类型,
                                StockBill.PayTypeID AS 支付方式,
                                11 AS 供应商地址,
                                '' AS 供应商电话,
                                '' AS 供应商联系人,
                                ProdUnit.UserID AS 商品编码,dbo.prod.ProdName AS 品名,'' AS 简码,dbo.Prod.Specification AS 规格型号,dbo.Prod.ProdArea AS 产地,dbo.Prod.BarCode AS 条码,dbo.Prod.FirmID AS 制药厂家,
                                dbo.Prod.BatchNO as 批号,'' AS 效期,StockBillDetail.ProdType AS 商品类型,
                                StockBillDetail.Qty AS 数量,
                                StockBillDetail.RetailPrice AS 单价,
                                StockBillDetail.TaxRate AS 税率,
                                StockBillDetail.RetailPrice*StockBillDetail.Qty AS 金额,
                                StockBillDetail.DAuxPrice AS 报损价,
                                StockBillDetail.DAuxQty AS 报损数量,
                                StockBillDetail.DAuxAmount AS 报损金额,
                                StockBillDetail.RetailPrice AS 零售价,
                                StockBillDetail.RetailAmount AS 零售金额,
                                StockBillDetail.RetailAmount-StockBillDetail.TaxAmount AS 毛利, 
                                dbo.SupplierUnit.UserID AS 往来单位编码,
                                dbo.Vendor.FullName AS 往来单位名称,'' AS 库存数量,StockBillDetail.TaxPrice as 零售价格,StockBillDetail.TaxRate*100 AS 进项税率,KCL.KCBS as 库存上限,KCL.KCBX as 库存下限"
                         + @",dbo.StockBillDetail.SerialNo " + @" FROM dbo.Vendor LEFT OUTER JOIN dbo.StockBill ON dbo.Vendor.VendorID = dbo.StockBill.VendorID LEFT OUTER JOIN dbo.StockBillDetail ON dbo.StockBill.StockBillID = dbo.StockBillDetail.StockBillID LEFT OUTER JOIN
                                dbo.Prod ON dbo.StockBillDetail.ProdID = dbo.Prod.ProdID LEFT OUTER JOIN dbo.SupplierUnit ON dbo.Prod.PurchasingUnit = dbo.SupplierUnit.SupplierUnitID LEFT OUTER JOIN dbo.SupplierUnit AS CustomersUnit ON dbo.Prod.CustomersUnit = CustomersUnit.SupplierUnitID LEFT OUTER JOIN dbo.Customer ON dbo.StockBill.CustomerID = dbo.Customer.CustomerID 
            left join kcl on kcl.ProdID = StockBillDetail.ProdID left outer join (select prodid,lsj,max(id) as 'id' from prodprice where pricedj = '零售' and deletestatus = '正常' group by prodid,lsj) PP on prod.ProdID = PP.ProdID left join ProdGoodsSpec as ProdUnit on prod.prodid = ProdUnit.prodid left join ProdGoodsSpec pgs on dbo.Prod.ProdID=pgs.prodid ");
                    // The WHERE clause narrows the Vendor-rooted LEFT JOIN chain to the lines of
                    // one bill. Because it tests StockBill columns, vendors with no matching bill
                    // drop out. Row1Status starts with a space, so it follows the closing quote
                    // without merging into it.
                    strSql.Append(" where StockBill.BillNumberID = '" + EscapeSqlValue(BillNumberID) + "' and StockBill.BillTypeID = '" + EscapeSqlValue(BillTypeID) + "'" + Row1Status);
                    break;
                case "采购退货":
                    // Purchase return: 往来单位 comes from the product's purchasing unit when DJTypeID
                    // is 2 or 4, and from its customers unit otherwise. 单价 and 金额 use TaxPrice and
                    // TaxAmount, and 毛利 is the per-unit gap times Qty, as in (12 − 9) × 5 = 15.
                    // Supplier contact columns come from the joined Customer row.
                    strSql.Append(@"
            select '" + EscapeSqlValue(BillTypeID) + @"' AS 经营方式,StockBill.BillTypeID AS 单据类型,'" + EscapeSqlValue(BillNumberID) + @"' AS 单据编码,VendorSort=dbo.Vendor.USERID,case StockBill.DJTypeID WHEN 2 THEN dbo.SupplierUnit.UserID WHEN 4 THEN dbo.SupplierUnit.UserID ELSE CustomersUnit.UserID END AS 往来单位,
            Stockbill.BillDate AS 日期,
            StockBill.HandID AS 经手人,
            '' AS 职位,
            StockBill.SaleTypeID AS 采购类型,
            StockBill.PayTypeID AS 支付方式,
            Customer.Address AS 供应商地址,
            Customer.LinkPhone AS 供应商电话,
            Customer.LinkMan AS 供应商联系人,
            ProdUnit.UserID AS 商品编码,dbo.prod.ProdName AS 品名,'' AS 简码,dbo.Prod.Specification AS 规格型号,dbo.Prod.ProdArea AS 产地,dbo.Prod.BarCode AS 条码,dbo.Prod.FirmID AS 制药厂家,
            dbo.Prod.BatchNO as 批号,'' AS 效期,StockBillDetail.ProdType AS 商品类型,
            StockBillDetail.Qty AS 数量,
            StockBillDetail.TaxPrice AS 单价,
            StockBillDetail.TaxRate AS 税率,
            StockBillDetail.TaxAmount AS 金额,
            StockBillDetail.DAuxPrice AS 报损价,
            StockBillDetail.DAuxQty AS 报损数量,
            StockBillDetail.DAuxAmount AS 报损金额,
            StockBillDetail.RetailPrice AS 零售价,
            StockBillDetail.RetailAmount AS 零售金额,
            (StockBillDetail.RetailPrice-StockBillDetail.TaxPrice)*StockBillDetail.Qty AS 毛利,
            dbo.SupplierUnit.UserID AS 往来单位编码,
            dbo.Vendor.FullName AS 往来单位名称,'' AS 库存数量,StockBillDetail.TaxPrice as 零售价格,StockBillDetail.TaxRate*100 AS 进项税率,KCL.KCBS as 库存上限,KCL.KCBX as 库存下限"
                          + @",dbo.StockBillDetail.SerialNo " + @" FROM dbo.Vendor LEFT OUTER JOIN dbo.StockBill ON dbo.Vendor.VendorID = dbo.StockBill.VendorID LEFT OUTER JOIN dbo.StockBillDetail ON dbo.StockBill.StockBillID = dbo.StockBillDetail.StockBillID LEFT OUTER JOIN
            dbo.Prod ON dbo.StockBillDetail.ProdID = dbo.Prod.ProdID LEFT OUTER JOIN dbo.SupplierUnit ON dbo.Prod.PurchasingUnit = dbo.SupplierUnit.SupplierUnitID LEFT OUTER JOIN dbo.SupplierUnit AS CustomersUnit ON dbo.Prod.CustomersUnit = CustomersUnit.SupplierUnitID LEFT OUTER JOIN dbo.Customer ON dbo.StockBill.CustomerID = dbo.Customer.CustomerID
            left join kcl on kcl.ProdID = StockBillDetail.ProdID left outer join (select prodid,lsj,max(id) as 'id' from prodprice where pricedj = '零售' and deletestatus = '正常' group by prodid,lsj) PP on prod.ProdID = PP.ProdID left join ProdGoodsSpec as ProdUnit on prod.prodid = ProdUnit.prodid
            left join ProdGoodsSpec pgs on dbo.Prod.ProdID=pgs.prodid ");
                    // Unlike the inbound case, this WHERE also drops lines whose product has no
                    // purchasing-unit UserID, which removes detail lines lacking a matching Prod
                    // or SupplierUnit row.
                    strSql.Append(" where StockBill.BillNumberID = '" + EscapeSqlValue(BillNumberID) + "' and dbo.SupplierUnit.UserID is not null and StockBill.BillTypeID = '" + EscapeSqlValue(BillTypeID) + "'" + Row1Status);
                    break;
                default:
                    break;
            }

            // The empty table is passed in and the helper's return value replaces it. DbName is
            // resolved through DbHelperSQL.getDataBase before the query runs.
            DataTable Row = new DataTable();
            Row = H2.Function.DbHelperSQLP.GetDataTable(DbHelperSQL.getDataBase(DbName), strSql.ToString(), Row);
            return Row;
        }
    }
}
