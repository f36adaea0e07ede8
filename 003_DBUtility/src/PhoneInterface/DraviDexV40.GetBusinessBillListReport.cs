/*
 * Builds and runs the SQL for one bill's list report. For the purchase, production out-store and
 * sale out-stock business kinds, BillTypeID picks one hard-coded query that joins a bill header
 * (alias b) to its detail rows (alias c) and to lookups for counterpart units, the employee and
 * the ware. Each of those queries is filtered to a single BillID, which is quoted through
 * EscapeBillNumber. The inter-balancing kind reads report column definitions instead. The finished
 * text is run against the database chosen by DbName, and the helper's DataTable is returned.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Web;
using Model;
using System.Data.SQLite;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 拓扑业务数据V4.0业务实现接口
    /// </summary>
    public partial class DraviDexV40 : DBUtility.PhoneInterface.BasePhoneInterface
    {
        /// <summary>
        /// 根据指定的分类读取业务数据表的列表报表的数据
        /// </summary>
        /// <param name="SortID">分类,100001:指导价明细 100004:出库明细 100003:回执明细 1:出库 2:回执</param>
        /// <param name="UsedType">调用类型，0：客户端调用，1：数据统计调用</param>
        /// <param name="IsBusiness">IsBusiness : 1 业务内转 2 统购金额 3金额金额</param>
        /// <param name="BillTypeID"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // The query is assembled piece by piece. Every Append starts with a space so that the
            // pieces never run together into one token.
            StringBuilder sql = new StringBuilder();
            // An empty table handed to the query helper along with the SQL text; whatever the
            // helper returns is what the caller gets.
            DataTable dataTable = new DataTable();

            // Only these three business kinds produce a bill query. Within them, a BillTypeID not
            // matched below leaves the StringBuilder empty, and that empty text is still passed
            // on.
            if (IsBusiness == CommandType.IsBusiness.purchase || IsBusiness == CommandType.IsBusiness.ProduceOutStore || IsBusiness == CommandType.IsBusiness.SaleOutStock)
            {
                if (BillTypeID == "2372")
                {
                    // The purchase header/detail query. Style 102 formats the detail's BuyDate as
                    // yyyy.mm.dd, which fits varchar(10) exactly. The detail is left-joined, so a
                    // header with no detail rows still yields one row whose detail columns are
                    // null.
                    sql.Append(" select a.SortName BillType,b.BillCode BillNumber, convert(varchar(10),c.BuyDate,102) BillDate,d.CoName BillContUnitQC,e.CoName ContUnitName,");
                    // WareConver is picked per ware kind. For example, WareKind 2 gives
                    // WareConverSP, WareKind 3 gives WareConverMat, and any other kind gives an
                    // empty string.
                    sql.Append(" f.EmpName,c.Briefing,c.BeInvalid,k.SortName,g.WareName,case when g.WareKind=1 or g.WareKind=2  then g.WareConverSP  when g.WareKind=3  then g.WareConverMat else '' end as WareConver,c.BuyNum,c.BuyPrice,");
                    sql.Append(" c.BuyMoney,c.SNNums as BarCode ,c.BatchID as BatchNo,j.CoName ProviderNameQC,i.CoName ProviderName,");
                    sql.Append(" c.BuyBonusesPlanID,l.BonusesCode,l.AllMoney,l.BonusesDate,c.BonusesMode,c.BonusesTaxRate,c.BonusesMoney,c.BonusesCount,c.BonusesPrice,c.BonusesRemark,c.BenQiBuBuilder,c.BenQiMian,c.BenQiLi,c.BenQiQiMo,c.BenJiBuQty,c.BenJiMoney,c.BenJiLi,c.BenJiQiMo,c.PuDongQty,c.PuDongQiMo,c.TotalQty,");
                    sql.Append(" c.TotalMoney,c.Mid,c.BindNum,c.Description FROM dbo.BU_BuyHeader b inner join dbo.ZD_BillType a on b.BillType = a.BillTypeID left join dbo.BU_BuyDetail c on b.BillID = c.BillID left join dbo.ZD_CommUnit d on b.BillCoUnit = d.CoID ");
                    sql.Append(" left join dbo.ZD_CommUnit e on b.ContUnitID = e.CoID left join dbo.ZD_Employee f on b.EmpID = f.EmpID left join dbo.ViewWare g on c.WareID = g.WareID left join dbo.ZD_SortNew k on g.SortID = k.SortID left join dbo.ZD_CommUnit i on b.ProviderID = i.CoID left join dbo.ZD_CommUnit j on b.ProviderCoUnit = j.CoID ");
                    // Ties each detail row to its bonus plan. The bill id is embedded as a quoted
                    // literal after its single quotes are doubled.
                    sql.Append(" left join dbo.BU_BuyBonusPlan l on c.BuyBonusesPlanID = l.BonusesPlanID where b.BillID ='" + EscapeBillNumber(BillNumberID) + "'");
                }
                else if (BillTypeID == "2262" || BillTypeID == "2269")
                {
                    // Same purchase tables as the branch above. Here the contract unit is read per
                    // detail row (c.ContUnitID), not from the header.
                    sql.Append(" select a.SortName BillType,b.BillCode BillNumber, convert(varchar(10),c.BuyDate,102) BillDate,d.CoName BillContUnitQC,e.CoName ContUnitName,");
                    sql.Append(" f.EmpName,c.Briefing,c.BeInvalid,k.SortName,g.WareName,case when g.WareKind=1 or g.WareKind=2  then g.WareConverSP  when g.WareKind=3  then g.WareConverMat else '' end as WareConver,c.BuyNum,c.BuyPrice,");
                    // Adds the previous provider and contract unit (aliases m and j) recorded on
                    // each detail row.
                    sql.Append(" c.BuyMoney,c.SNNums as BarCode ,c.BatchID as BatchNo,c.BuyBonusesPlanID,l.BonusesCode,l.AllMoney,l.BonusesDate,m.CoName OldProviderNameQC,");
                    sql.Append(" j.CoName OldProviderContUnitName,h.OldTicketCode,h.OldTicketDate,h.OldTicketMoney,c.ContUnitNameQC,c.BonusesMode,c.BonusesTaxRate,c.BonusesMoney,");
                    sql.Append(" c.BonusesCount,c.BonusesPrice,c.BonusesRemark,c.BenQiBuBuilder,c.BenQiMian,c.BenQiLi,c.BenQiQiMo,c.BenJiBuQty,c.BenJiMoney,c.BenJiLi,c.BenJiQiMo,");
                    sql.Append(" c.PuDongQty,c.PuDongQiMo,c.TotalQty,c.TotalMoney,c.Mid,c.BindNum,c.Description,c.DelNumber1 ,c.DelNumber2 FROM  BU_BuyHeader b inner join ZD_BillType a on b.BillType = a.BillTypeID left join BU_BuyDetail c on b.BillID = c.BillID left join ZD_CommUnit d on b.BillCoUnit = d.CoID ");
                    // Old-ticket data comes from BU_OldTicket, matched on the detail's
                    // OldTicketNumber. Detail rows without one keep null OldTicket columns.
                    sql.Append(" left join ZD_CommUnit e on c.ContUnitID = e.CoID left join ZD_Employee f on b.EmpID = f.EmpID left join ViewWare g on c.WareID = g.WareID left join BU_OldTicket h on c.OldTicketNumber = h.OldTicketBillID left join ZD_SortNew k on g.SortID = k.SortID left join ZD_CommUnit i on h.OldTicketProviderID = i.CoID left join ZD_CommUnit m on c.OldBillCoUnit = m.CoID ");
                    sql.Append(" left join ZD_CommUnit j on c.OldContUnitID = j.CoID left join BU_BuyBonusPlan l on c.BuyBonusesPlanID = l.BonusesPlanID where b.BillID ='" + EscapeBillNumber(BillNumberID) + "'");
                }
                else if (BillTypeID == "695")
                {
                    // Stock-bill query. The date comes from the detail's Date column, and
                    // quantities and costs come from the stock detail table.
                    sql.Append(" select a.SortName BillType,b.BillCode BillNumber, convert(varchar(10),c.Date,102) BillDate,d.CoName BillContUnitQC,e.CoName ContUnitName,");
                    sql.Append(" f.EmpName,c.Briefing,c.BeInvalid,k.SortName,g.WareName,case when g.WareKind=1 or g.WareKind=2  then g.WareConverSP  when g.WareKind=3  then g.WareConverMat else '' end as WareConver,c.StockQty,c.CostPrice,c.CostMoney,");
                    sql.Append(" c.SNNums as BarCode ,c.BatchID as BatchNo,j.CoName ProviderNameQC,i.CoName ProviderName,h.InvoiceNo,h.InvoiceDate,h.TaxMoney,h.Custom1,");
                    sql.Append(" c.BonusesCode,c.BonusesMoney,c.FHStandardNum,c.FHStandardSum,c.BonusesMode,c.BonusesTaxRate,c.BonusesPrice,c.BonusesRemark,c.BonusesCulc,c.BonusesTaxMoney,c.BenQiApplQty,c.BenQiApplMoney,c.BenQiBuBuilder,c.BenQiMian,c.BenQiLi,c.BenQiQiMo,c.BenJiInQty,c.BenJiMoney,c.BenJiLi,c.BenJiQiMo,");
                    sql.Append(" c.PuDongQty,c.PuDongQiMo,c.StockQty1,c.StockMoney1,c.Mid,c.BindNum,c.Description FROM dbo.IV_Stock b inner join dbo.ZD_BillType a on b.BillType = a.BillTypeID left join dbo.IV_StockDetail c on b.BillID = c.BillID left join dbo.ZD_CommUnit d on b.BillCoUnit = d.CoID ");
                    sql.Append(" left join dbo.ZD_CommUnit e on b.ContUnitID = e.CoID left join dbo.ZD_Employee f on b.EmpID = f.EmpID left join dbo.ViewWare g on c.WareID = g.WareID left join dbo.ZD_SortNew k on g.SortID = k.SortID left join dbo.ZD_CommUnit i on b.ProviderID = i.CoID left join dbo.ZD_CommUnit j on b.ProviderCoUnit = j.CoID ");
                    // Invoice columns are left-joined per bill. A bill with several invoice rows
                    // repeats each detail row once per invoice.
                    sql.Append(" left join dbo.IV_StockInvoice h on b.BillID = h.BillID where b.BillID ='" + EscapeBillNumber(BillNumberID) + "'");
                }
                else if (BillTypeID == "601")
                {
                    // Fitting out-store query. ProviderName is taken from the unit joined on
                    // ProviderID1 (alias m), not from ProviderID.
                    sql.Append(" select a.SortName BillType,b.BillCode BillNumber, convert(varchar(10),c.Date,102) BillDate,d.CoName BillContUnitQC,e.CoName ContUnitName,");
                    sql.Append(" f.EmpName,c.Briefing,c.BeInvalid,k.SortName,g.WareName,case when g.WareKind=1 or g.WareKind=2  then g.WareConverSP  when g.WareKind=3  then g.WareConverMat else '' end as WareConver,c.StockQty,c.CostPrice,c.CostMoney,");
                    sql.Append(" c.SNNums as BarCode ,c.BatchID as BatchNo,j.CoName ProviderNameQC,m.CoName ProviderName,h.InvoiceNo,h.InvoiceDate,h.TaxMoney,h.Custom1,");
                    sql.Append(" c.BonusesCode,c.BonusesMoney,c.FHStandardNum,c.FHStandardSum,c.BonusesMode,c.BonusesTaxRate,c.BonusesPrice,c.BonusesRemark,c.BonusesCulc,c.BonusesTaxMoney,c.BenQiApplQty,c.BenQiApplMoney,c.BenQiBuBuilder,c.BenQiMian,c.BenQiLi,c.BenQiQiMo,c.BenJiInQty,c.BenJiMoney,c.BenJiLi,c.BenJiQiMo,");
                    // Adds secondary parties: a second employee (EmpID2), the bill unit again as
                    // ProviderName1, and a second contract unit with its code.
                    sql.Append(" c.PuDongQty,c.PuDongQiMo,c.StockQty1,c.StockMoney1,k.SortName,c.MTaxRemark,n.EmpName EmpName1,o.CoName ProviderName1,p.CoName ContUnitName1,p.CoCode CoCode1,c.InTaxMoney InTaxMoney1,c.InTaxMoney1 InTaxMoney2,c.Mid,c.BindNum,c.Description");
                    // These unqualified columns are resolved by SQL Server against whichever
                    // joined table holds them.
                    sql.Append(" ,HjzkMny,Hjzkbl,Cljf ,Mid,UserID,Locked from dbo.IV_FittingOutStore b inner join dbo.ZD_BillType a on b.BillType = a.BillTypeID left join dbo.IV_FittingOutStoreDetail c on b.BillID = c.BillID left join dbo.ZD_CommUnit d on b.BillCoUnit = d.CoID left");
                    sql.Append(" join dbo.ZD_CommUnit e on b.ContUnitID = e.CoID left join dbo.ZD_Employee f on b.EmpID = f.EmpID left join dbo.ViewWare g on c.WareID = g.WareID left join dbo.ZD_SortNew k on g.SortID = k.SortID left join dbo.ZD_CommUnit i on b.ProviderID = i.CoID left join dbo.ZD_CommUnit j on b.ProviderCoUnit = j.CoID left");
                    sql.Append(" join dbo.IV_StockInvoice h on b.BillID = h.BillID left join dbo.ZD_Employee n on b.EmpID2=n.EmpID left join dbo.ZD_CommUnit o on b.BillCoUnit = o.CoID left join dbo.ZD_CommUnit p on b.ContUnitID2 = p.CoID left join dbo.ZD_CommUnit m on b.ProviderID1 = m.CoID where b.BillID='" + EscapeBillNumber(BillNumberID) + "'");
                }
                else if (BillTypeID == "1131111")
                {
                    // Store gain-group query. BillType here comes from ZD_SortNew (alias h)
                    // matched on the header's BillType. Style 111 formats the date as yyyy/mm/dd.
                    sql.Append(" select h.SortName BillType,b.BillCode BillNumber, CONVERT(varchar(100), c.BillDate, 111) BillDate,c.GainGroupName,c.TaxGroup,c.UpperMenu,");
                    sql.Append(" c.GainGroupPerson,c.TransferStation,c.Level,d.CoName BillContUnitQC,e.CoName ContUnitName,f.EmpName,c.Briefing,c.Beinvalid,");
                    // WareKind is turned into a display label: 1, 2, 3 and 4 map to fixed texts,
                    // and any other value maps to the final label.
                    sql.Append(" i.SortName,g.WareName,case when g.WareKind=1 or g.WareKind=2  then g.WareConverSP  when g.WareKind=3  then g.WareConverMat else '' end as WareConver,case when g.WareKind=1 then '商品/半成品' when g.WareKind=2 then '产品怕' when g.WareKind=3 then '原料' when g.WareKind=4 then '包材' else '其它'  end WareKind,");
                    // StockPrice is derived per row as CostMoney divided by StockNum, rounded to
                    // six decimals. For example, 120 / 8 gives 15.000000. Under SQL Server's
                    // default settings, a zero StockNum raises a divide-by-zero error.
                    sql.Append(" c.StockNum,convert(decimal(18,6),c.CostMoney/c.StockNum) as StockPrice,c.BWNums,c.KWNums,c.CostMoney inTaxPrice,c.txrType,c.OutOrInTaxMoney,c.Tax,c.CostMoney,");
                    sql.Append(" c.SNNums BarCode,c.BatchID BatchNo,j.CoName ProviderNameQC,i.CoName ProviderName,l.InvoiceNo,l.InvoiceDate,l.TaxMoney,l.Custom1,");
                    sql.Append(" c.BonusesCode,c.BonusesMoney,c.FHStandardNum,c.FHStandardSum,c.BonusesMode,c.BonusesTaxRate,c.BonusesPrice,c.BonusesRemark,c.BonusesCulc,c.BonusesTaxMoney,c.BenQiApplQty,c.BenQiApplMoney,c.BenQiBuBuilder,c.BenQiMian,c.BenQiLi,c.BenQiQiMo,c.BenJiInQty,c.BenJiMoney,c.BenJiLi,c.BenJiQiMo,");
                    sql.Append(" c.PuDongQty,c.PuDongQiMo,c.StockQty1,c.StockMoney1,k.SortName,c.Remark,n.EmpName EmpName1,o.CoName ProviderName1,p.CoName ContUnitName1,p.CoCode CoCode1,c.InTaxMoney InTaxMoney1,c.InTaxMoney1 InTaxMoney2,c.Mid,c.BindNum,c.Description");
                    sql.Append(" FROM dbo.IV_StoreGainGroup b inner join dbo.ZD_BillType a on b.BillType = a.BillTypeID left join dbo.IV_StoreGainGroupDetail c on b.BillID = c.BillID left join dbo.ZD_CommUnit d on b.BillCoUnit = d.CoID ");
                    sql.Append(" left join dbo.ZD_CommUnit e on b.ContUnitID = e.CoID left join dbo.ZD_Employee f on b.EmpID = f.EmpID left join dbo.ViewWare g on c.WareID = g.WareID left join dbo.ZD_SortNew k on g.SortID = k.SortID left join dbo.ZD_CommUnit i on b.ProviderID = i.CoID left join dbo.ZD_CommUnit j on b.ProviderCoUnit = j.CoID ");
                    // Secondary employee (EmpID1), provider (ProviderID2) and contract unit
                    // (ContUnitID2) are joined here.
                    sql.Append(" left join dbo.IV_StockInvoice l on b.BillID = l.BillID left join dbo.ZD_Employee n on b.EmpID1=n.EmpID left join dbo.ZD_CommUnit o on b.ProviderID2 = o.CoID left join dbo.ZD_CommUnit p on b.ContUnitID2 = p.CoID left join dbo.ZD_SortNew h on b.BillType=h.SortID where b.BillID='" + EscapeBillNumber(BillNumberID) + "'");
                }
                else if (BillTypeID == "985" || BillTypeID == "889" || BillTypeID == "921")
                {
                    // The date expression depends on the bill type and is inserted into the
                    // select below; detail columns carry their own alias.
                    string col = string.Empty;
                    // Picks the expression placed inside the date conversion. Type 985 uses the
                    // server's current time, and 921 uses the detail's BBDATE.
                    if (BillTypeID == "985")
                    {
                        col = "GetDate()";
                    }
                    else if (BillTypeID == "889")
                    {
                        // The current date as yyyy.mm.dd text. The outer convert keeps at most its
                        // first 10 characters.
                        col = "replace(convert(varchar(10),GetDate(),102),'-','.')";
                    }
                    else if (BillTypeID == "921")
                    {
                        col = "c.BBDATE";
                    }
                    else
                    {
                        col = "c.Date";
                    }

                    // col is spliced into the select as raw SQL text, so it must be a valid
                    // expression over the aliases joined below.
                    sql.Append(" select a.SortName BillType,b.BillCode BillNumber, convert(varchar(10)," + col + ",102) BillDate,d.CoName BillContUnitQC,e.CoName ContUnitName,");
                    sql.Append(" f.EmpName,c.Briefing,c.Beinvalid,h.SortName,g.WareName,case when g.WareKind=1 or g.WareKind=2  then g.WareConverSP  when g.WareKind=3  then g.WareConverMat else '' end as WareConver,");
                    sql.Append(" c.StockQty,c.CostPrice,c.CostMoney,c.SNNums BarCode,c.BatchID BatchNo,i.CoName ProviderNameQC,i.CoName ProviderName,l.InvoiceNo,");
                    sql.Append(" l.InvoiceDate,l.TaxMoney,l.Custom1,c.BonusesCode,c.BonusesMoney,c.FHStandardNum,c.FHStandardSum,c.BonusesMode,c.BonusesTaxRate,c.BonusesPrice,c.BonusesRemark,c.BonusesCulc,");
                    sql.Append(" c.BonusesTaxMoney,c.BenQiApplQty,c.BenQiApplMoney,c.BenQiBuBuilder,c.BenQiMian,c.BenQiLi,c.BenQiQiMo,c.BenJiInQty,c.BenJiMoney,c.BenJiLi,c.BenJiQiMo,c.PuDongQty,c.PuDongQiMo,c.StockQty1,");
                    // Header and detail table names come from the two helpers and are concatenated
                    // as raw text. The detail is inner-joined here, so a header without detail
                    // rows returns no rows.
                    sql.Append(" c.StockMoney1,c.Mid,c.BindNum,c.Description FROM " + GetTableNameByBillTypeID(BillTypeID) + " b inner join " + GetSettableNameByBillTypeID(BillTypeID) + " c on b.BillID = c.BillID left join dbo.ZD_CommUnit d on b.BillCoUnit = d.CoID ");
                    sql.Append(" left join dbo.ZD_CommUnit e on b.ContUnitID = e.CoID left join dbo.ZD_Employee f on b.EmpID = f.EmpID left join dbo.ViewWare g on c.WareID = g.WareID left join dbo.ZD_SortNew h on g.SortID = h.SortID left join dbo.ZD_CommUnit i on b.ProviderID = i.CoID ");
                    // Invoice rows are left-joined per bill, as in the other stock queries.
                    sql.Append(" left join dbo.IV_StockInvoice l on b.BillID = l.BillID where b.BillID='" + EscapeBillNumber(BillNumberID) + "'");
                }
            }
            else if (IsBusiness == CommandType.IsBusiness.interbalanceing)
            {
                // Reads column name, code, text-column count and width from the GetColumn_Report
                // table-valued function with the 'Bill' argument. BillTypeID and BillNumberID play
                // no part in this query.
                sql.Append("select a.ColName,a.ColCode,[文本列数],[ColWidth]  from dbo.GetColumn_Report('Bill')a ");
            }
            else
            {
                sql.Append("'");
            }

            // The text is run against the database that DbName resolves to through DbHelperSQL.
            // That helper's result is returned unchanged.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sql.ToString(), dataTable);
        }

        /// <summary>
        /// Doubles each single quote so that the value stays inside the quoted BillID literal. For
        /// example, A'1 becomes A''1, which SQL Server reads back as A'1. A null input returns
        /// null, and concatenating null into the query adds nothing, so the filter becomes BillID
        /// =''.
        /// </summary>
        private static string EscapeBillNumber(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
