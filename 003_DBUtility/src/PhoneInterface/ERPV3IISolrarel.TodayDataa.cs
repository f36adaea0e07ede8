/*
 * Builds one SQL Server query that reports per-shop, per-member totals over a date range, and
 * returns its result table. Each branch starts from the same shop/member pairs: members whose type
 * is linked to a shop and listed in VipBalanceManageClass with ClassLevel = 1. Each branch sums
 * one log table over the range and tags its rows with a fixed Type code. UNION stitches the
 * branches into one result. The date strings are escaped, spliced between quoted literals, and the
 * finished text is run against the database chosen by DbName.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
   public partial class ERPV3IISolrarel:BasePhoneInterface
    {
        /// <summary>
        /// Result rows carry ten columns in a fixed order: Type, ShopID, Code, the member ID, then
        /// six amounts. The only non-zero amounts are TicketAmt and the last column.
        /// </summary>
        public override DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            // Both bounds are escaped before they are placed inside the single-quoted literals
            // further down.
            StartTime = EscapeSql(StartTime);
            EndTime = EscapeSql(EndTime);
            StringBuilder str = new StringBuilder();
            // Every branch must keep exactly ten columns in this order, because UNION matches
            // columns by position. Column names come from this first branch.
            str.Append("SELECT '01' [Type], A.ShopID as ShopID, '' as Code, A.VipID 会员编号, 0 as Amount, 0 TicketAmt, 0 yCashCardAmt, 0 as XJAmount, 0 周期内提现金额, SUM(case when A.VipID is null then 0 else B.Amount end) 周期内下载次数 FROM (SELECT s.ID [ShopID], v.ID [VipID] from Shops s, VipTypeRelations vr, VipExt v where s.ID=vr.ShopID and vr.VipTypeID=v.ClassID and vr.VipTypeID in (select ID  from VipBalanceManageClass where ClassLevel=1)) as A ");
            // Null VipIDs in the log become '', so those rows can match only a pair whose member
            // ID is ''.
            str.Append("LEFT JOIN (SELECT ShopID,case when VipID is NULL then '' else VipID end as VipID,Amount ");
            str.Append("FROM VipInsideDLManage ");
            // The five pieces are the filter prefix, the start bound, the middle, the end bound,
            // and the join suffix. Both bounds are inclusive.
            string[] values = new string[5];
            values[0] = "WHERE AddedDate >='";
            values[1] = StartTime;
            values[2] = "' and AddedDate<='";
            values[3] = EndTime;
            // Because of the LEFT JOIN, every pair appears once even with no log rows in range.
            // For such a pair, B.Amount is NULL, so its SUM is NULL rather than 0.
            values[4] = "') as B on A.VipID=B.VipID and A.ShopID=B.ShopID and A.VipID is not null group by A.ShopID,A.VipID UNION ";
            str.Append(String.Concat(values));
            // Same LEFT JOIN shape, but this branch sums both TAmt, into TicketAmt, and Amount
            // from ticketamtlog.
            str.Append("SELECT '03' [Type], A.ShopID, '' as Code, A.VipID 会员编号, 0 as Amount, SUM(case when A.VipID is null then 0 else B.TAmt end) TicketAmt, 0 yCashCardAmt, 0 as XJAmount, 0 周期内提现金额, SUM(case when A.VipID is null then 0 else B.Amount end) 周期内下载次数 FROM (SELECT s.ID [ShopID], v.ID [VipID] from Shops s, VipTypeRelations vr, VipExt v where s.ID=vr.ShopID and vr.VipTypeID=v.ClassID and vr.VipTypeID in (select ID from VipBalanceManageClass where ClassLevel=1)) as A LEFT JOIN (SELECT ShopID,case when VipID is NULL then '' else VipID end as VipID,Amount, TAmt, (CASE WHEN OrderID is NULL Then OtherID else OrderID END)as OrderID ");
            string[] strArray2 = new string[5];
            strArray2[0] = "FROM 	ticketamtlog WHERE AddedDate >='";
            strArray2[1] = StartTime;
            strArray2[2] = "' and AddedDate<='";
            strArray2[3] = EndTime;
            strArray2[4] = "') as B on A.VipID=B.VipID and A.ShopID=B.ShopID and A.VipID is not null group by A.ShopID,A.VipID UNION ";
            str.Append(String.Concat(strArray2));
            // Here the base pairs are inner-joined through the WHERE clause. A pair shows up only
            // if it has at least one VipTicketAmounts row that meets the conditions.
            str.Append("SELECT '04' [Type], N.ShopID, '' as Code, N.VipID 会员编号, 0 as Amount, SUM(case when N.VipID is null then 0 else M.Amt end)  TicketAmt, 0 yCashCardAmt, 0 as XJAmount, 0 周期内提现金额, SUM(case when M.VipID is null then 0 else M.amount end)as 周期内下载次数 FROM ( 	SELECT s.ID [ShopID], v.ID [VipID] from Shops s, VipTypeRelations vr, VipExt v where s.ID = vr.ShopID and vr.VipTypeID = v.ClassID and vr.VipTypeID in (select ID from VipBalanceManageClass where ClassLevel = 1)) as N, ");
            string[] strArray3 = new string[5];
            strArray3[0] = "(SELECT ShopID,Data,VipID, Amt, Amount FROM VipTicketAmounts WHERE	adddate >='";
            strArray3[1] = StartTime;
            strArray3[2] = "' and AddedDate<='";
            strArray3[3] = EndTime;
            // Data = 5 picks this branch's rows. Branches '05' and '12' read the same table with
            // Data = 6 and Data = 11.
            strArray3[4] = "') as M WHERE M.ShopID = N.ShopID and M.VipID = N.VipID and M.Data = 5 and M.VipID is not null GROUP BY N.ShopID,N.VipID UNION ";
            str.Append(String.Concat(strArray3));
            // Unlike the other branches, this one places the CashAmt total in the last column.
            str.Append("SELECT '07' [Type], A.ShopID as ShopID, '' as Code, A.VipID 会员编号, 0 as Amount, 0 TicketAmt, 0 yCashCardAmt, 0 as XJAmount, 0 周期内提现金额, SUM(case when A.VipID is null then 0 else B.CashAmt end)as 周期内下载次数 FROM (	SELECT s.ID [ShopID], v.ID [VipID] from Shops s, VipTypeRelations vr, VipExt v where s.ID=vr.ShopID and vr.VipTypeID=v.ClassID and vr.VipTypeID in (select ID from VipBalanceManageClass where ClassLevel=1)) as A ");
            str.Append("LEFT JOIN (SELECT ShopID,CashAmt,VipID,orderid, (case when orderid is null then ProviderAppPayKey else orderid end) as 操作单据号  FROM VipInsideDCashLog ");
            string[] strArray4 = new string[5];
            strArray4[0] = "WHERE AddedDate >='";
            strArray4[1] = StartTime;
            strArray4[2] = "' and AddedDate<='";
            strArray4[3] = EndTime;
            strArray4[4] = "') as B on A.VipID=B.VipID and A.ShopID=B.ShopID and A.VipID is not null group by A.ShopID,A.VipID UNION ";
            str.Append(String.Concat(strArray4));
            // GROUP BY makes each shop/member pair unique within a branch, and every branch has
            // its own Type literal. So UNION's duplicate removal never merges rows from different
            // branches.
            str.Append("SELECT '11' [Type], A.ShopID, '' as Code, A.VipID 会员编号, 0 as Amount, 0 TicketAmt, 0 yCashCardAmt, 0 as XJAmount, 0 周期内提现金额, SUM(case when A.VipID is null then 0 else B.Amount end) 周期内下载次数 FROM (SELECT s.ID [ShopID], v.ID [VipID] from Shops s, VipTypeRelations vr, VipExt v where s.ID = vr.ShopID and vr.VipTypeID = v.ClassID and vr.VipTypeID in (select ID from VipBalanceManageClass where ClassLevel = 1)) as A ");
            str.Append("LEFT JOIN (SELECT ShopID, case when VipID is NULL then '' else VipID end as VipID, Amount, (CASE WHEN VoucherCode is NULL Then OuterID else VoucherCode END)as VoucherCode  ");
            string[] strArray5 = new string[5];
            strArray5[0] = "FROM VipVoucherLog WHERE AddedDate >='";
            strArray5[1] = StartTime;
            strArray5[2] = "' and AddedDate<='";
            strArray5[3] = EndTime;
            strArray5[4] = "') as B on A.VipID=B.VipID and A.ShopID=B.ShopID and A.VipID is not null group by A.ShopID,A.VipID UNION ";
            str.Append(String.Concat(strArray5));
            // This branch has the same shape as branch '04'. Only the Data value and the Type code
            // differ.
            str.Append("SELECT '05' [Type] , N.ShopID, '' as Code, N.VipID 会员编号, 0 as Amount, SUM(case when N.VipID is null then 0 else M.Amt end) TicketAmt, 0 yCashCardAmt, 0 as XJAmount, 0 周期内提现金额, SUM(case when M.VipID is null then 0 else M.amount end)as 周期内下载次数 FROM (SELECT s.ID [ShopID], v.ID [VipID] from Shops s, VipTypeRelations vr, VipExt v where s.ID = vr.ShopID and vr.VipTypeID = v.ClassID and vr.VipTypeID in (select ID from VipBalanceManageClass where ClassLevel = 1)) as N, ");
            string[] strArray6 = new string[5];
            strArray6[0] = "(SELECT ShopID,Data, VipID, Amt, Amount FROM VipTicketAmounts WHERE 	adddate >='";
            strArray6[1] = StartTime;
            strArray6[2] = "' and AddedDate<='";
            strArray6[3] = EndTime;
            strArray6[4] = "') as M WHERE M.ShopID = N.ShopID and M.VipID = N.VipID and M.Data = 6 and M.VipID is not null GROUP BY N.ShopID,N.VipID UNION ";
            str.Append(String.Concat(strArray6));
            // This is the final branch, so its suffix ends without UNION. Appending another branch
            // means adding UNION to this fragment first.
            str.Append("SELECT '12' [Type], N.ShopID, '' as Code, N.VipID 会员编号, 0 as Amount, SUM(case when N.VipID is null then 0 else M.Amt end) TicketAmt, 0 yCashCardAmt, 0 as XJAmount, 0 周期内提现金额, SUM(case when M.VipID is null then 0 else M.amount end)as 周期内下载次数 FROM (	SELECT s.ID [ShopID], v.ID [VipID] from Shops s, VipTypeRelations vr, VipExt v where s.ID = vr.ShopID and vr.VipTypeID = v.ClassID and vr.VipTypeID in (select ID from VipBalanceManageClass where ClassLevel = 1)) as N, ");
            string[] strArray7 = new string[5];
            strArray7[0] = "(SELECT ShopID, Data, VipID, Amt, Amount FROM VipTicketAmounts WHERE 	adddate >='";
            strArray7[1] = StartTime;
            strArray7[2] = "' and AddedDate<='";
            strArray7[3] = EndTime;
            strArray7[4] = "') as M WHERE  M.ShopID = N.ShopID and M.VipID = N.VipID and M.Data = 11 and M.VipID is not null GROUP BY N.ShopID,N.VipID ";
            str.Append(String.Concat(strArray7));
            // The query runs with no parameters, and only the first table of the returned set is
            // given back.
            return DbHelperSQL.getDataBase(DbName).Query(str.ToString()).Tables[0];
        }
    }
}
