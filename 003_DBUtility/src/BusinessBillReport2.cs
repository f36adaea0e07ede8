/*
 * Builds one SQL statement that returns the header and line details of a single bill, runs it
 * against the database named by DbName, and returns the rows as a DataTable.
 * GetBusinessBillListReport first maps SortID to one detail column name. It then uses IsBusiness
 * and BillTypeID to choose the source tables, columns and filters, appending everything to one
 * StringBuilder. The bill number and bill type are inserted as quoted literals through
 * EscapeSqlValue. The branches return different column sets, so which DataTable columns a caller
 * can read depends on the branch that ran. The method keeps all its working state in locals and
 * calls only the static helper, so calls do not depend on each other.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    namespace PhoneInterface
    {
        partial class BusinessBillReport2 : SolnoRenPhoneInterface
        {
            /// <summary>
            /// 获取商家账户单据详细信息
            /// </summary>
            /// <param name="BillTypeID">单据类型</param>
            /// <param name="BillNumberID">单据号</param>
            public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
            {
                // Every branch below appends to this one builder, and its text is sent as a single
                // command at the end.
                StringBuilder strSqlCmd = new StringBuilder();
                // Starts empty and is passed to DbHelperSQL.Query together with the command text;
                // the table that Query returns replaces it.
                DataTable dataList = new DataTable();
                // Default detail column, used when SortID is null or matches none of the checks.
                // Most branches append it after "detail.". It only ever holds one of the fixed
                // literals below, never text taken from the caller.
                string strFieldName = "Price";

                // A null SortID skips the mapping. Each check compares the trimmed value, so " 3 "
                // selects OutProfit, while an unmatched value such as "5" keeps Price. The
                // compared values are all distinct, so the order of the checks does not change the
                // result.
                if (SortID != null)
                {
                    if (SortID.ToString().Trim() == "1")
                    {
                        strFieldName = "InPrice";
                    }
                    else if (SortID.ToString().Trim() == "2")
                    {
                        strFieldName = "OutPrice";
                    }
                    else if (SortID.ToString().Trim() == "3")
                    {
                        strFieldName = "OutProfit";
                    }
                    else if (SortID.ToString().Trim() == "154")
                    {
                        strFieldName = "SalePriceAfterDiscount";
                    }
                    else if (SortID.ToString().Trim() == "4")
                    {
                        strFieldName = "BatchNumber";
                    }
                    else if (SortID.ToString().Trim() == "108")
                    {
                        strFieldName = "Validity";
                    }

                }

                // IsBusiness picks the query family. "1" reads sale, stock or purchase sources
                // according to BillTypeID. "0" reads BackOrders. "2" reads purchase orders and
                // returns the time as a number. A null or any other value matches no case and
                // reaches default.
                switch (IsBusiness)
                {
                    case "1":
                        {
                            // Only this bill type takes its date from ArrivalDate instead of
                            // BillDate, and it reads the v_SaleChuKu views.
                            if (BillTypeID == "2001")
                            {
                                // Style 20 of CONVERT formats the date as 'yyyy-mm-dd hh:mi:ss'
                                // text. The caller's BillTypeID is echoed back as a literal
                                // column, with any single quote doubled by EscapeSqlValue.
                                strSqlCmd.Append("select sheet.BillNumberID as BillNumberID,sheet.BillID as CreatBillNumberID,CONVERT(varchar(100), sheet.ArrivalDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ConnectionUnit as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.OutQuantity as RealQuantity,detail." + strFieldName);
                                // Looks up a print name for the keepRecords id; IsNull turns a
                                // missing match into an empty string rather than NULL.
                                strSqlCmd.Append(",sheet.keepRecords,IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=sheet.keepRecords),'') as PayMode,");
                                strSqlCmd.Append("sheet.ExceedLimit,sheet.discount,");
                                // Outstanding amount is the bill total minus the sum of valid
                                // (Valid=0) payments recorded for a.BillNumberID. For example, a
                                // total of 800 with payments of 300 and 200 gives 300. When no
                                // balance row exists, a.BillNumberID is NULL, the equality matches
                                // nothing, the sum is NULL and IsNull makes it 0, so CreditAmount
                                // is 800.
                                strSqlCmd.Append("(sheet.TotalAmount-IsNull((Select sum(RealPayMoney) from BusinessBalanceAccount m where ((m.Valid=0))and BillNumberID=a.BillNumberID),0)) as CreditAmount ");
                                strSqlCmd.Append("from v_SaleChuKu sheet inner join v_SaleChuKuDetail detail on sheet.BillID=detail.BillID");
                                // The left join keeps the bill rows even when no balance record
                                // exists. Here it serves only to supply a.BillNumberID to the
                                // CreditAmount subquery.
                                strSqlCmd.Append(" left Join (SELECT BillNumberID FROM v_BusinessBalanceAccount where BillNumberID='" + EscapeSqlValue(BillNumberID) + "') as a on a.BillNumberID=sheet.BillID ");
                                // The caller's bill number is matched against BillID, not against
                                // the BillNumberID column, and only rows with Valid=0 are
                                // returned.
                                strSqlCmd.Append(" where sheet.Valid=0 and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                            }

                            // This switch runs only when the 2001 check above did not match. Every
                            // branch appends to the same builder.
                            else switch (BillTypeID)
                            {
                                // Reads S_ChuKuSheet with the v_S_ProductSingleRecord detail, and
                                // additionally requires Ask=0.
                                case "2531":
                                    {
                                        strSqlCmd.Append("select sheet.BillNumberID as BillNumberID,sheet.BillID as CreatBillNumberID,CONVERT(varchar(100), sheet.BillDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ClientName as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.OutQuantity as RealQuantity,detail." + strFieldName);
                                        strSqlCmd.Append(",sheet.keepRecords,IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=sheet.keepRecords),'') as PayMode");
                                        strSqlCmd.Append(",sheet.ExceedLimit,sheet.discount ");
                                        // A non-zero third argument makes ROUND truncate instead
                                        // of round. For example, rate 1.13 with KeepRecordsSum 100
                                        // and KeepRecordsMoney 10.5 gives 1.13*89.5 = 101.135,
                                        // truncated to 101.13. After valid payments of 50 are
                                        // subtracted, the result is 51.13.
                                        strSqlCmd.Append(",(ROUND(sheet.ReplaceMoneyTaxRate*(sheet.KeepRecordsSum-sheet.KeepRecordsMoney),2,1)-IsNull((Select sum(RealPayMoney) from BusinessBalanceAccount m where ((m.Valid=0))and BillNumberID=a.BillNumberID),0))  as CreditAmount ");
                                        strSqlCmd.Append("from S_ChuKuSheet sheet inner join v_S_ProductSingleRecord detail on sheet.BillID=detail.BillID");
                                        strSqlCmd.Append(" left Join (SELECT BillNumberID FROM v_BusinessBalanceAccount where BillNumberID='" + EscapeSqlValue(BillNumberID) + "') as a on a.BillNumberID=sheet.BillID ");
                                        strSqlCmd.Append(" where sheet.Valid=0 and sheet.Ask=0 and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                                        break;
                                    }
                                // Purchase-order layout. Detail rows pair with CGOrdersRdSet rows
                                // on BillID and on detail GUID = SourceGUID, and the filter is
                                // PurchaseTypeID=17. BillNumberID comes from sheet.BillID. There
                                // is no CreatBillNumberID or sort column, and delivery, staff and
                                // client columns are added.
                                case "889":
                                    {
                                        strSqlCmd.Append("select sheet.BillID as BillNumberID,CONVERT(varchar(100), sheet.BillDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ClientName as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.Quantity1 as RealQuantity,rd.SmallResultSum as SmallResult");
                                        strSqlCmd.Append(",IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=disbursementModeid),'') as PayMode ");
                                        strSqlCmd.Append(",sheet.ExceedLimit ");
                                        // No payment records are subtracted here. The truncated
                                        // rate times KeepRecordsSum, minus KeepRecordsMoney, is
                                        // the credit. For example, 1.06*250 = 265, minus 100,
                                        // gives 165.
                                        strSqlCmd.Append(",(ROUND(sheet.ReplaceMoneyTaxRate*sheet.KeepRecordsSum,2,1)-sheet.KeepRecordsMoney) as CreditAmount ");
                                        strSqlCmd.Append(",detail.Quantity1 as ReceiveQuantity,detail.Price1 as Price,s.StaffName as BusinessName,rd.SmallResultSum as TotalMoney,rd.Quantity1 as TotalQuantity,ct.ClientName as DeliverDepotName,rd.PlanArriveDate as DeliverDate ");
                                        strSqlCmd.Append(",sheet.DeliveryMode as DeliverMode,sheet.discount ");
                                        strSqlCmd.Append(",detail.Price2,c.ClientName as ClientName,detail.Quantity2 as Quantity2,rd.SmallSum,detail.DetailID ");
                                        strSqlCmd.Append("from CGOrders sheet inner join CGOrdersDetail detail on sheet.BillID=detail.BillID inner join CGOrdersRdSet rd on detail.BillID=rd.BillID and detail.GUID=rd.SourceGUID ");
                                        // Outer joins keep order lines whose client, delivery
                                        // address or staff is missing, returning NULL names for
                                        // them. Client is joined twice: c for the ordering client
                                        // and ct for the delivery address.
                                        strSqlCmd.Append("left outer join Client c on sheet.ClientID=c.ClientID ");
                                        strSqlCmd.Append("left outer join Client ct on sheet.DeliveryAddress=ct.ClientID ");
                                        strSqlCmd.Append("left outer join Staff s on sheet.BusinessID=s.StaffID ");
                                        strSqlCmd.Append("where sheet.Valid=0 and sheet.PurchaseTypeID=17 and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                                        break;
                                    }
                                // Both ids share one body. Compared with 889, it filters
                                // PurchaseTypeID=1, fixes ExceedLimit and discount at 0, and takes
                                // BillNumberID from sheet.BillNumberID.
                                case "665":
                                case "677":
                                    {
                                        strSqlCmd.Append("select sheet.BillNumberID as BillNumberID,CONVERT(varchar(100), sheet.BillDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ClientName as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.Quantity1 as RealQuantity,rd.SmallResultSum as SmallResult"); 
                                        strSqlCmd.Append(",IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=disbursementModeid),'') as PayMode ");
                                        strSqlCmd.Append(",0 as ExceedLimit ");
                                        strSqlCmd.Append(",0 as discount ");
                                        strSqlCmd.Append(",(ROUND(sheet.ReplaceMoneyTaxRate*sheet.KeepRecordsSum,2,1)-sheet.KeepRecordsMoney) as CreditAmount ");
                                        strSqlCmd.Append(",detail.Quantity1 as ReceiveQuantity,detail.Price1 as Price,s.StaffName as BusinessName,rd.SmallResultSum as TotalMoney,rd.Quantity1 as TotalQuantity,ct.ClientName as DeliverDepotName,rd.PlanArriveDate as DeliverDate ");
                                        strSqlCmd.Append(",sheet.DeliveryMode as DeliverMode ");
                                        strSqlCmd.Append(",detail.Price2,c.ClientName as ClientName,detail.Quantity2 as Quantity2,rd.SmallSum,detail.DetailID ");
                                        strSqlCmd.Append("from CGOrders sheet inner join CGOrdersDetail detail on sheet.BillID=detail.BillID inner join CGOrdersRdSet rd on detail.BillID=rd.BillID and detail.GUID=rd.SourceGUID ");
                                        strSqlCmd.Append("left outer join Client c on sheet.ClientID=c.ClientID ");
                                        strSqlCmd.Append("left outer join Client ct on sheet.DeliveryAddress=ct.ClientID ");
                                        strSqlCmd.Append("left outer join Staff s on sheet.BusinessID=s.StaffID ");
                                        strSqlCmd.Append("where sheet.Valid=0 and sheet.PurchaseTypeID=1 and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                                        break;
                                    }
                                // Same columns and joins as the 665/677 branch; only the
                                // PurchaseTypeID filter, 16, differs.
                                case "601":
                                    {
                                        strSqlCmd.Append("select sheet.BillNumberID as BillNumberID,CONVERT(varchar(100), sheet.BillDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ClientName as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.Quantity1 as RealQuantity,rd.SmallResultSum as SmallResult"); 
                                        strSqlCmd.Append(",IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=disbursementModeid),'') as PayMode ");
                                        strSqlCmd.Append(",0 as ExceedLimit ");
                                        strSqlCmd.Append(",0 as discount ");
                                        strSqlCmd.Append(",(ROUND(sheet.ReplaceMoneyTaxRate*sheet.KeepRecordsSum,2,1)-sheet.KeepRecordsMoney) as CreditAmount ");
                                        strSqlCmd.Append(",detail.Quantity1 as ReceiveQuantity,detail.Price1 as Price,s.StaffName as BusinessName,rd.SmallResultSum as TotalMoney,rd.Quantity1 as TotalQuantity,ct.ClientName as DeliverDepotName,rd.PlanArriveDate as DeliverDate ");
                                        strSqlCmd.Append(",sheet.DeliveryMode as DeliverMode ");
                                        strSqlCmd.Append(",detail.Price2,c.ClientName as ClientName,detail.Quantity2 as Quantity2,rd.SmallSum,detail.DetailID ");
                                        strSqlCmd.Append("from CGOrders sheet inner join CGOrdersDetail detail on sheet.BillID=detail.BillID inner join CGOrdersRdSet rd on detail.BillID=rd.BillID and detail.GUID=rd.SourceGUID ");
                                        strSqlCmd.Append("left outer join Client c on sheet.ClientID=c.ClientID ");
                                        strSqlCmd.Append("left outer join Client ct on sheet.DeliveryAddress=ct.ClientID ");
                                        strSqlCmd.Append("left outer join Staff s on sheet.BusinessID=s.StaffID ");
                                        strSqlCmd.Append("where sheet.Valid=0 and sheet.PurchaseTypeID=16 and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                                        break;
                                    }
                                // Same layout as the 601 branch with PurchaseTypeID=168, except
                                // for how the Price2 and Quantity2 columns are filled.
                                case "2538":
                                    {
                                        strSqlCmd.Append("select sheet.BillNumberID as BillNumberID,CONVERT(varchar(100), sheet.BillDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ClientName as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.Quantity1 as RealQuantity,rd.SmallResultSum as SmallResult"); 
                                        strSqlCmd.Append(",IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=disbursementModeid),'') as PayMode ");
                                        strSqlCmd.Append(",0 as ExceedLimit ");
                                        strSqlCmd.Append(",0 as discount ");
                                        strSqlCmd.Append(",(ROUND(sheet.ReplaceMoneyTaxRate*sheet.KeepRecordsSum,2,1)-sheet.KeepRecordsMoney) as CreditAmount ");
                                        strSqlCmd.Append(",detail.Quantity1 as ReceiveQuantity,detail.Price1 as Price,s.StaffName as BusinessName,rd.SmallResultSum as TotalMoney,rd.Quantity1 as TotalQuantity,ct.ClientName as DeliverDepotName,rd.PlanArriveDate as DeliverDate ");
                                        strSqlCmd.Append(",sheet.DeliveryMode as DeliverMode ");
                                        // Price2 and Quantity2 are filled from Price1 and
                                        // Quantity1, so in this branch they always equal Price and
                                        // ReceiveQuantity.
                                        strSqlCmd.Append(",detail.Price1 as Price2,c.ClientName as ClientName,detail.Quantity1 as Quantity2,rd.SmallSum,detail.DetailID ");
                                        strSqlCmd.Append("from CGOrders sheet inner join CGOrdersDetail detail on sheet.BillID=detail.BillID inner join CGOrdersRdSet rd on detail.BillID=rd.BillID and detail.GUID=rd.SourceGUID ");
                                        strSqlCmd.Append("left outer join Client c on sheet.ClientID=c.ClientID ");
                                        strSqlCmd.Append("left outer join Client ct on sheet.DeliveryAddress=ct.ClientID ");
                                        strSqlCmd.Append("left outer join Staff s on sheet.BusinessID=s.StaffID ");
                                        strSqlCmd.Append("where sheet.Valid=0 and sheet.PurchaseTypeID=168 and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                                        break;
                                    }
                                // Any other BillTypeID, including null, reads the v_KuCunQiTa
                                // views. CreditAmount is taken as stored on the sheet instead of
                                // being computed.
                                default:
                                    {
                                        strSqlCmd.Append("select sheet.BillNumberID as BillNumberID,CONVERT(varchar(100),sheet.BillDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ClientName as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.OutQuantity as RealQuantity,detail." + strFieldName);
                                        strSqlCmd.Append(",IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=sheet.disbursementModeid),'') as PayMode");
                                        strSqlCmd.Append(",0 as ExceedLimit,0 as discount");
                                        strSqlCmd.Append(",sheet.CreditAmount ");
                                        strSqlCmd.Append("from v_KuCunQiTa sheet inner join v_KuCunQiTaDetail detail on sheet.BillID=detail.BillID ");
                                        strSqlCmd.Append("where sheet.Valid=0 and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                                        break;
                                    }
                            }
                            break;
                        }
                    // Every bill type here reads BackOrders joined to BackOrders_SaleChuKuDetail,
                    // with CreditAmount taken from DebtSum and the discount taken from each detail
                    // line. The branches differ mainly in the ActionTypeID filter.
                    case "0":
                        {
                            switch (BillTypeID)
                            {
                                // Restricts to ActionTypeID=13.
                                case "2001":
                                    {
                                        strSqlCmd.Append("select sheet.BillNumberID as BillNumberID,sheet.KPNO as CreatBillNumberID,CONVERT(varchar(100), sheet.BillDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ClientName as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.OutQuantity as RealQuantity,detail." + strFieldName);
                                        strSqlCmd.Append(",sheet.DisbursementMode as keepRecords,IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=sheet.DisbursementModeID),'') as PayMode");
                                        strSqlCmd.Append(",0 as ExceedLimit,detail.Discount,DebtSum as CreditAmount ");
                                        strSqlCmd.Append("from BackOrders sheet inner join BackOrders_SaleChuKuDetail detail on sheet.BillID=detail.BillID");
                                        strSqlCmd.Append(" left Join (SELECT BillNumberID FROM v_BusinessBalanceAccount where BillNumberID='" + EscapeSqlValue(BillNumberID) + "') as a on a.BillNumberID=sheet.BillID ");
                                        strSqlCmd.Append(" where sheet.Valid=0 and sheet.ActionTypeID=13 and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                                        break;
                                    }
                                // Restricts to ActionTypeID=23.
                                case "2531":
                                    {
                                        strSqlCmd.Append("select sheet.BillNumberID as BillNumberID,sheet.KPNO as CreatBillNumberID,CONVERT(varchar(100), sheet.BillDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ClientName as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.OutQuantity as RealQuantity,detail." + strFieldName);
                                        strSqlCmd.Append(",sheet.DisbursementMode as keepRecords,IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=sheet.DisbursementModeID),'') as PayMode");
                                        strSqlCmd.Append(",0 as ExceedLimit,detail.Discount,DebtSum as CreditAmount ");
                                        strSqlCmd.Append("from BackOrders sheet inner join BackOrders_SaleChuKuDetail detail on sheet.BillID=detail.BillID");
                                        strSqlCmd.Append(" left Join (SELECT BillNumberID FROM v_BusinessBalanceAccount where BillNumberID='" + EscapeSqlValue(BillNumberID) + "') as a on a.BillNumberID=sheet.BillID ");
                                        strSqlCmd.Append(" where sheet.Valid=0 and sheet.ActionTypeID=23 and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                                        break;
                                    }
                                // Restricts to ActionTypeID=2. Unlike the other BackOrders
                                // branches, it returns sheet.BillID, not KPNO, as
                                // CreatBillNumberID.
                                case "889":
                                    {
                                        strSqlCmd.Append("select sheet.BillNumberID as BillNumberID,sheet.BillID as CreatBillNumberID,CONVERT(varchar(100), sheet.BillDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ClientName as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.OutQuantity as RealQuantity,detail." + strFieldName);
                                        strSqlCmd.Append(",sheet.DisbursementMode as keepRecords,IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=sheet.DisbursementModeID),'') as PayMode");
                                        strSqlCmd.Append(",0 as ExceedLimit,detail.Discount,DebtSum as CreditAmount ");
                                        strSqlCmd.Append("from BackOrders sheet inner join BackOrders_SaleChuKuDetail detail on sheet.BillID=detail.BillID");
                                        strSqlCmd.Append(" left Join (SELECT BillNumberID FROM v_BusinessBalanceAccount where BillNumberID='" + EscapeSqlValue(BillNumberID) + "') as a on a.BillNumberID=sheet.BillID ");
                                        strSqlCmd.Append(" where sheet.Valid=0 and sheet.ActionTypeID=2 and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                                        break;
                                    }
                                // Applies no ActionTypeID filter, so it matches any back order
                                // with this BillID and Valid=0.
                                case "2538":
                                    {
                                        strSqlCmd.Append("select sheet.BillNumberID as BillNumberID,sheet.KPNO as CreatBillNumberID,CONVERT(varchar(100), sheet.BillDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ClientName as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.OutQuantity as RealQuantity,detail." + strFieldName);
                                        strSqlCmd.Append(",sheet.DisbursementMode as keepRecords,IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=sheet.DisbursementModeID),'') as PayMode");
                                        strSqlCmd.Append(",0 as ExceedLimit,detail.Discount,DebtSum as CreditAmount ");
                                        strSqlCmd.Append("from BackOrders sheet inner join BackOrders_SaleChuKuDetail detail on sheet.BillID=detail.BillID");
                                        strSqlCmd.Append(" left Join (SELECT BillNumberID FROM v_BusinessBalanceAccount where BillNumberID='" + EscapeSqlValue(BillNumberID) + "') as a on a.BillNumberID=sheet.BillID ");
                                        strSqlCmd.Append(" where sheet.Valid=0 and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                                        break;
                                    }
                                default:
                                    {
                                        // Starts empty, so the default adds no ActionTypeID
                                        // filter. Only "2540" receives the same filter as 2001.
                                        // For example, "2540" yields " where sheet.Valid=0 and
                                        // sheet.ActionTypeID=13 and sheet.BillID='…'".
                                        string strActionType = "";
                                        if (BillTypeID == "2540")
                                        {
                                            strActionType = " and sheet.ActionTypeID=13";
                                        }
                                        strSqlCmd.Append("select sheet.BillNumberID as BillNumberID,sheet.KPNO as CreatBillNumberID,CONVERT(varchar(100), sheet.BillDate, 20) as BillTime,sheet.TotalAmount as Amount,sheet.ClientName as UnitName,sheet.BillType as BillTypeName,'" + EscapeSqlValue(BillTypeID) + "' as BillTypeID,detail.ProductName,detail.OutQuantity as RealQuantity,detail." + strFieldName);
                                        strSqlCmd.Append(",sheet.DisbursementMode as keepRecords,IsNull((SELECT pmp_Name FROM Pay_ModePrint where pmp_PayModeId=sheet.DisbursementModeID),'') as PayMode");
                                        strSqlCmd.Append(",0 as ExceedLimit,detail.Discount,DebtSum as CreditAmount ");
                                        strSqlCmd.Append("from BackOrders sheet inner join BackOrders_SaleChuKuDetail detail on sheet.BillID=detail.BillID");
                                        strSqlCmd.Append(" left Join (SELECT BillNumberID FROM v_BusinessBalanceAccount where BillNumberID='" + EscapeSqlValue(BillNumberID) + "') as a on a.BillNumberID=sheet.BillID ");
                                        // The leading space inside strActionType keeps "Valid=0"
                                        // and "and" apart when the filter is present.
                                        strSqlCmd.Append(" where sheet.Valid=0" + strActionType + " and sheet.BillID='" + EscapeSqlValue(BillNumberID) + "'");
                                        break;
                                    }
                            }
                            break;
                        }
                    // Inside the verbatim string, "--" starts a SQL line comment that runs to the
                    // end of that line. As a result, this statement returns no CreatBillNumberID
                    // column, and the newline ends the comment. BillTypeID is returned as the
                    // constant 17 whatever the caller passed. Both {1} placeholders receive the
                    // escaped bill number.
                    case "2":
                        {
                            // BillTime is returned as Unix-epoch milliseconds, not as text.
                            // DATEDIFF gives the seconds from 1970-01-01 to PlanArriveDate. The
                            // result is multiplied by 1000, then 28,800,000 ms (8 hours) is
                            // subtracted. For example, PlanArriveDate 1970-01-01 08:00:00 gives
                            // 28800*1000-28800000 = 0. The outer filter compares po.BillID with
                            // the escaped bill number. The inner TOP 20
                            // also restricts to that BillID and to rows whose Submitter and
                            // Checker are not 'ERP'.
                            strSqlCmd.AppendFormat(@"select po.BillID as BillNumberID,--po.SheetNumber as CreatBillNumberID,
datediff(s, '1970-01-01 00:00:00', po.PlanArriveDate)*1000-28800000 as BillTime,po.TotalSum as Amount,c.ClientName as UnitName,po.BillType as BillTypeName,17 as BillTypeID,
po.ProductName,sum(rd.Quantity1) as RealQuantity,rd.SmallResultSum as SmallResult,sum(rd.Quantity1) as ReceiveQuantity,rd.Price1 as Price,s.StaffName as BusinessName,sum(rd.SmallResultSum) as TotalMoney,sum(rd.Quantity1) as TotalQuantity,ct.ClientName as DeliverDepotName,
po.DeliveryMode as DeliverMode,rd.Price2,c.ClientName as ClientName,rd.Quantity2 as Quantity2,rd.SmallSum,rd.DetailID 
from (select top 20 * from v_CGOrders where PurchaseTypeID = 17 and Submitter!='ERP' and Checker!='ERP' and BillID='{1}' order by (PlanArriveDate-CompleteDate) )  po
inner join v_CGOrdersRdSet rd on po.BillID=rd.BillID 
left outer join v_Client c on po.ClientID=c.ClientID
left outer join v_Client ct on po.DeliveryAddress=ct.ClientID 
left outer join Staff s on po.BusinessID=s.StaffID
where  po.BillID='{1}'
group by po.BillID,po.PlanArriveDate,po.Amount,c.ClientName,po.BillType,po.ProductName,
rd.SmallResultSum,rd.Quantity1,rd.Price1,s.StaffName,po.TotalSum,rd.Quantity1,ct.ClientName,po.DeliveryMode,rd.Price2,c.ClientName,rd.Quantity2,rd.SmallSum,rd.DetailID;", strFieldName, EscapeSqlValue(BillNumberID));
                            break;
                        }
                    default:
                        {
                            // For unmatched IsBusiness values nothing is appended, so the command
                            // text passed on is an empty string.
                            strSqlCmd.Append("");
                            break;
                        }
                }

                // The connection string is resolved from DbName, and the built text and the empty
                // table are passed to Query. Its returned table is what the caller receives.
                dataList = DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), strSqlCmd.ToString(), dataList);
                return dataList;
            }

            /// <summary>
            /// Doubles each single quote so the value stays inside the surrounding '...' literal;
            /// for example, a'b becomes a''b. A null input returns null, and C# concatenation
            /// treats null as empty, so a null bill number produces BillID=''.
            /// </summary>
            private static string EscapeSqlValue(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }
        }
    }
}
