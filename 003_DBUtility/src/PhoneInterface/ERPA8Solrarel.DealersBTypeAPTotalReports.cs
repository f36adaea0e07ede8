/*
 * Builds two customer purchase report queries as SQL text and runs each against the database
 * chosen by DbName, returning the rows as a DataTable. Each public method first fills local
 * fragments: a category expression from STypeID_ or BTypeID_, and two account filter clauses built
 * from UserId. It then appends fixed SELECT text around those fragments with a StringBuilder.
 * QuoteListItems is the shared helper that turns a comma list into quoted SQL literals for the
 * first report. Both reports keep only goods with GC.IsCalPerStarServiceCharge set to 1 and orders
 * in a window starting on the first day of the current year, and both pass the finished text with
 * GetN(DbName) to Bi.GetTable.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Solrarel --获取客户进货分析-按品类 和 客户进货分析-按品类(线条)
    /// </summary>
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// 将逗号分隔的取值重新写成带引号的SQL字符串列表
        /// </summary>
        private static string QuoteListItems(string list)
        {
            // Splits only on commas, so "a, 'b'" yields the items "a" and " 'b'". An empty input
            // gives one empty item, which becomes ''.
            string[] items = list.Split(new char[] { ',' });
            for (int i = 0; i < items.Length; i++)
            {
                // Trimming first lets an item that is already quoted be recognised even when it
                // has spaces around it.
                string item = items[i].Trim();
                // The length check of at least 2 stops a lone quote character from counting as
                // both the opening and the closing quote.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    // Strips the outer quotes and turns doubled quotes back into single ones, so
                    // already-escaped input is not escaped twice. For example, 'O''Neil' becomes
                    // O'Neil here.
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                // Every item is re-escaped and wrapped in quotes. Traced example: "a, 'b'" becomes
                // 'a','b', and O'Neil becomes 'O''Neil'.
                items[i] = "'" + item.Replace("'", "''") + "'";
            }
            return string.Join(",", items);
        }
       
       #region 客户进货分析-按品类
        /// <summary>
        /// 客户进货分析-按品类
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j">标记有无订货信息 0：有，1：没有</param>
        /// <param name="UserId">操作人Id</param>
        /// <returns></returns>
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j,string UserId)
        {
            DataTable result = new DataTable();
            StringBuilder sql = new StringBuilder();
            string sqlquery2001outer = "";
            string sqlquery2002outer = "";
            string STypeIDStr = "";

            // Doubles quotes in BTypeID_ once, so the escaped text can be placed inside quotes at
            // each spot below where the type id is compared.
            string BTypeIDText = BTypeID_.Replace("'", "''");
            // The match is case-insensitive but needs the quotes, so "'dh'" matches and "DH" does
            // not. In that case the whole value is quoted as one list, giving in('dh').
            if (STypeID_.ToString().ToUpper() == "'DH'")
            {
                STypeIDStr = " iif(D1.TypeID in(" + QuoteListItems(STypeID_) + "),'暖气片-全铜','暖气片-铜铝') ";
            }
            else
            {
                string[] STypeIDArray = STypeID_.Split(new char[] { ',' });
                // A single code takes the two-way iif form. For example, "A" gives iif(D1.TypeID
                // in('A'),'空调','其他').
                if (STypeIDArray.Length == 1)
                {
                    STypeIDStr = " iif(D1.TypeID in(" + QuoteListItems(STypeID_) + "),'空调','其他') ";
                }
                else
                {
                    // Two or more codes build a CASE chain with one WHEN per code, and every WHEN
                    // yields '空调'. For example, "A,B" gives case when D1.TypeID in('A') then '空调'
                    // when D1.TypeID in('B') then '空调' else '其他' end.
                    for (int i = 0; i < STypeIDArray.Length; i++)
                    {
                        if (i == 0)
                        {
                            STypeIDStr = STypeIDStr + " case when D1.TypeID in(" + QuoteListItems(STypeIDArray[i]) + ") then '空调'";
                        }
                        else if (i == STypeIDArray.Length - 1)
                        {
                            STypeIDStr = STypeIDStr + " when D1.TypeID in(" + QuoteListItems(STypeIDArray[i]) + ") then '空调' else '其他' end ";
                        }
                        else
                        {
                            STypeIDStr = STypeIDStr + " when D1.TypeID in(" + QuoteListItems(STypeIDArray[i]) + ") then '空调'";
                        }
                    }
                }
            }
            // Both filters place UserId, passed through SqlText, inside quotes. One filter keeps
            // accounts mapped to that user code or belonging to the listed department code. The
            // other filter matches cBusCode.
            if (UserId != "")//权限
            {
                sqlquery2001outer = string.Format(@" and ( BD.AccountID IN (SELECT DISTINCT
                                                a.VenderCustAccountID
                                            FROM
                                                BelmeRo.dbo.GA_MapEntity a
                                            INNER JOIN u8user u ON u.IID = a.SaleAccountID
                                            INNER JOIN CMM_User u2 ON u2.IUserID = u.cCode
                                            WHERE
                                                u2.UserCode = '{0}')  or BD.AccountID in (SELECT DISTINCT IID from BelmeRo.dbo.Department where cDepCode='002001007') ) ", SqlText(UserId));
                sqlquery2002outer = string.Format(@" and BD.cBusCode='{0}'", SqlText(UserId));
            }
            // This block runs after the UserId block and writes the same two filters, so an empty
            // BNum applies them even when UserId is empty. In that case the user code compared is
            // ''.
            if (BNum == "")
            {
                sqlquery2001outer = string.Format(@" and ( BD.AccountID IN (SELECT DISTINCT
                                                a.VenderCustAccountID
                                            FROM
                                                BelmeRo.dbo.GA_MapEntity a
                                            INNER JOIN u8user u ON u.IID = a.SaleAccountID
                                            INNER JOIN CMM_User u2 ON u2.IUserID = u.cCode
                                            WHERE
                                                u2.UserCode = '{0}')  or BD.AccountID in (SELECT DISTINCT IID from BelmeRo.dbo.Department where cDepCode='002001007') ) ", SqlText(UserId));
                sqlquery2002outer = string.Format(@" and BD.cBusCode='{0}'", SqlText(UserId));
            }
            // An empty type id forces the flag to 1. The flag is then written into the SQL as a
            // literal column value, not passed as a parameter.
            if (BTypeID_ == "")
            {
                j = 1;
            }
            sql.Append(" select ");
            sql.Append("  D1.AccountID as DealersID  ,D1.DealersNum as DealersNum  ,D1.Dealersname as Dealersname ");
            sql.Append(" ,D1.DistrictID as DistrictID  ,D1.DistrictName as DistrictName ");
            sql.Append(" ,D1.QDCode as QDCode  ,D1.QDMC as QDMC  ,D1.DLSJ as DLSJ ");
            sql.Append(" ,D1.BTypeID as BTypeID  ,D1.BTypeName as BTypeName ");
            sql.Append(" ,D1.TypeID as TypeID  ,D1.TypeName as TypeName  ,D1.Total as Total ");
            // Weights Total by type code before summing. For example, a WKD row with Total 50 adds
            // 5, an MTB row with Total 50 adds 0.5, and any other code adds 50.
            sql.Append(" ,Sum(isnull(D1.Total,0)*case when D1.TypeID in ('WKD','NFJ') then 0.1 when D1.TypeID in ('MTB','JRQ') then 0.01 else 1 end) as Sums ");//冰箱    、挂机、立式柜机，=0.1，转化为台数
            sql.Append(" ,newid() as ID  from  ( SELECT  BD.AccountID as AccountID  ,BD.VendorCode AS DealersNum  ,BD.Vendor AS DealersName ");
            sql.Append(" FROM ( SELECT DISTINCT  d.cDepCode AS DepNum  ,d.cDepName AS QDMC  ,BE.VenderID  AS VendorCode  ,ISNULL(AM.ShortName,N'') AS Vendor  ,AM.AccountID ");
            // The same account filter text is placed in both the BD and BLBD derived tables. Those
            // two are then joined on DepNum and VendorCode.
            sql.Append(" FROM Customer BE  Left Join Account AM on BE.VenderID=AM.AccountID  Left Join Department d on d.cDepCode=BE.CustCodeBuyerIn  where 1=1 " + sqlquery2001outer + " )BD ");
            // sqlquery2002outer and STypeIDStr are spliced in here. The CASE or iif expression is
            // also reused at several later points, so its text has to stay identical in each
            // place.
            sql.Append(" ,'" + BTypeIDText + "' as BTypeID_ ," + j + " as j " + sqlquery2002outer + " ," + STypeIDStr);
            sql.Append(" as STypeID_  ,'" + BTypeIDText + "' as BTypeID_ ," + j + " as j  inner join  ( ");
            sql.Append(" SELECT DISTINCT  d.cDepCode AS DepNum  ,BE.VenderID  AS VendorCode  ,ISNULL(AM.ShortName,N'') AS Vendor ");
            sql.Append(" FROM Customer BE  Left Join Account AM on BE.VenderID=AM.AccountID  Left Join Department d on d.cDepCode=BE.CustCodeBuyerIn  where 1=1 " + sqlquery2001outer + " )BLBD on BLBD.DepNum=BD.DepNum and BLBD.VendorCode=BD.VendorCode ");
            sql.Append(" inner JOIN u8User u9 ON u9.iid = BD.AccountID ");
            sql.Append(" left join CMM_User u10 on u10.IUserID=u9.cCode ");
            sql.Append(" left join Department d10 on d10.iid=BD.DepNum ");
            sql.Append(" left join  BillProduct BP on BP.AccountID=BD.AccountID ");
            sql.Append(" left join  GoodsClass GC on GC.GoodsNum = BP.ProductNum ");
            sql.Append(" left join  ItemType IT on BP.Type = IT.ItemID ");
            sql.Append(" ,isnull(u10.ccode,'') as QDCode  ,isnull(d10.cdepname,'') as QDMC  ," + STypeIDStr);
            sql.Append(" LEFT JOIN Class CL ON CL.ClassID = GC.GoodsClass ");
            sql.Append(" LEFT JOIN BillProductType BPTY  on BPTY.ClassID =CL.ClassID  and BPTY.SortSeq=GC.Sort_Seq ");
            sql.Append(" left join  BillProductType BTYPE on BTYPE.ClassID =GC.BClass and BTYPE.SortSeq=GC.BSort_Seq ");
            sql.Append(" Left Join Account as AM on (BD.VendorCode=AM.AccountID) ");
            sql.Append(" ,BTYPE.TypeID AS BTypeID  ,BTYPE.DescName AS BTypeName  ," + STypeIDStr);
            sql.Append(" Left Join BranchType as Bra on (AM.BranchID=Bra.BranchID) ");
            sql.Append(" left join  District Dist on dist.DistrictID = Bra.BranchID3 ");
            sql.Append(" where GC.IsCalPerStarServiceCharge=1 ");//操作类型=分析类
            // BETWEEN includes both ends. The window starts at the first day of the current year,
            // built with style 23, and ends 365 days later, because adding an integer to a
            // datetime adds days.
            sql.Append(" AND BP.OrderDate between convert(datetime,cast(Year(getdate()) as varchar(4))+'-01-01',23)  and convert(datetime,cast(Year(getdate()) as varchar(4))+'-01-01',23)+365 ");
            // The category expression is part of the grouping, so rows that differ only in
            // category come out as separate groups.
            sql.Append(" group by BD.AccountID ,BD.VendorCode ,BD.Vendor ,Dist.DistrictID ,Dist.DistrictName ,u10.ccode ,d10.cdepname ," + STypeIDStr);
            sql.Append(" ,BTYPE.TypeID ,BTYPE.DescName ,IT.ItemID ,IT.descname ");
            // Compares BPTY.SortID against the escaped type id. The outer HAVING below then also
            // keeps rows whose BTypeName or BTypeID equals that same text.
            sql.Append(" having BD.VendorCode is not null and ( BPTY.SortID = '" + BTypeIDText + "' ");
            sql.Append(" )D1 ");
            sql.Append(" group by  D1.AccountID ,D1.DealersNum ,D1.Dealersname ,D1.DistrictID ,D1.DistrictName ,D1.DLSJ ");
            sql.Append(" ,D1.BTypeID ,D1.BTypeName ,D1.TypeID ,D1.TypeName ,D1.QDCode ,D1.QDMC ,D1.Total ,D1.STypeID_ ,D1.BTypeID_ ,D1.j ");
            sql.Append(" having D1.BTypeName='" + BTypeIDText + "' or D1.BTypeID='" + BTypeIDText + "' ");

            // Passes the empty result table along and returns whatever GetTable gives back. No
            // other handling of the rows happens here.
            result = Bi.GetTable(GetN(DbName), sql.ToString(), result);
            return result;
        }
        #endregion
       #region 客户进货分析-按品类（线条）
        /// <summary>
        /// 客户进货分析-按品类（线条）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j">标记位 0：有订货数据，1：无订货数据</param>
        /// <param name="UserId">操作人Id</param>
        /// <returns></returns>
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j,string UserId)
        {
            DataTable result = new DataTable();
            StringBuilder sql = new StringBuilder();
            string sqlquery2001outer = "";
            string sqlquery2002outer = "";
            string STypeIDStr = "";

            // With no type id, every row is labelled '其他'. Otherwise, rows whose BTypeID equals
            // the given text are labelled '拉线'.
            if (BTypeID_ == "")
            {
                STypeIDStr = " '其他' ";
            }
            else
            {
                // Quotes are escaped, but QuoteListItems is not used here, so "a,b" becomes the
                // single literal 'a,b' instead of two items.
                STypeIDStr = " iif(D1.BTypeID in('" + BTypeID_.Replace("'", "''") + "'),'拉线','其他') ";
            }

            if (UserId != "")//权限
            {
                sqlquery2001outer = string.Format(@" and ( Cust.VendedInCode IN (SELECT DISTINCT
                                                a.VenderCustAccountID
                                            FROM
                                                BelmeRo.dbo.GA_MapEntity a
                                            INNER JOIN u8user u ON u.IID = a.SaleAccountID
                                            INNER JOIN CMM_User u2 ON u2.IUserID = u.cCode
                                            WHERE
                                                u2.UserCode = '{0}')  or Cust.VendedInCode in (SELECT DISTINCT IID from BelmeRo.dbo.Department where cDepCode='002001007') ) ", SqlText(UserId));
                // The same mapped-user filter as the first report, applied here to
                // Cust.VendedInCode. The second filter matches Cust.CustCodeBuyerIn against
                // UserId.
                sqlquery2002outer = string.Format(@" and Cust.CustCodeBuyerIn='{0}'", SqlText(UserId));
            }
            // Running after the UserId block, an empty BNum sets both filters even when UserId is
            // empty.
            if (BNum == "")
            {
                sqlquery2001outer = string.Format(@" and ( Cust.VendedInCode IN (SELECT DISTINCT
                                                a.VenderCustAccountID
                                            FROM
                                                BelmeRo.dbo.GA_MapEntity a
                                            INNER JOIN u8user u ON u.IID = a.SaleAccountID
                                            INNER JOIN CMM_User u2 ON u2.IUserID = u.cCode
                                            WHERE
                                                u2.UserCode = '{0}')  or Cust.VendedInCode in (SELECT DISTINCT IID from BelmeRo.dbo.Department where cDepCode='002001007') ) ", SqlText(UserId));
                sqlquery2002outer = string.Format(@" and Cust.CustCodeBuyerIn='{0}'", SqlText(UserId));
            }
            sql.Append(" select ");
            sql.Append("  D1.AccountID as DealersID  ,D1.DealersNum as DealersNum  ,D1.Dealersname as Dealersname ");
            sql.Append(" ,D1.DistrictID as DistrictID  ,D1.DistrictName as DistrictName  ,D1.QDCode as QDCode  ,D1.QDMC as QDMC  ,D1.DLSJ as DLSJ ");
            sql.Append(" ,D1.BTypeID as BTypeID  ,D1.BTypeName as BTypeName  ,D1.TypeID as TypeID  ,D1.TypeName as TypeName  ,D1.Total as Total ");
            // Sums are a plain total with no per-type weighting, unlike the first report.
            sql.Append(" ,Sum(D1.Total) as Sums  ,newid() as ID  from  ( ");
            sql.Append(" SELECT  Cust.VendedInCode as AccountID  ,Seller.Invoicename AS DealersOldName  ,Cust.VendedInCode AS DealersNum  ,Acc.ShortName AS Dealersname  ,Cust.CustCodeBuyerIn AS QDCode  ,Dep.cDepName AS QDMC ");
            // DLSJ is the number of whole month boundaries between the latest order date in the
            // group and now. Total adds up Bp.Quan.
            sql.Append(" ,datediff(month,max(Bp.OrderDate),getdate()) as DLSJ  ,BPTY.SortID AS  BTypeID  ,BPTY.ShortID AS  BTypeName  ,ITYP.ItemID  AS  TypeID  ,ITYP.ItemName  AS  TypeName  ,Dist.DistrictID  ,Dist.DistrictName  ,sum(Bp.Quan) as Total ");
            // The inner AM set keeps only accounts that have a customer row, an account type and a
            // branch. It also leaves out the listed account ids.
            sql.Append(" FROM ( SELECT  AM.AccountID  ,AM.AcctName  ,AM.ShortName  FROM  Account AM  inner join Customer Cust2 on Cust2.VenderID=AM.AccountID  inner join AccountType at on Cust2.TypeID=at.TypeID  inner join BranchType b on AM.BranchID=b.BranchID  left join  UserCS u on AM.AccountID=u.AccountID  where AM.AccountID not in (0,50000027,33149648,34454352)  )AM ");
            sql.Append(" Left Join Customer as Cust on (AM.AccountID=Cust.VenderID)  Left Join Department as Dep on (Cust.CustCodeBuyerIn=Dep.cDepCode)  Left Join BillProduct as Bp on (AM.AccountID=Bp.AccountID)  Left Join Account as Acc on Cust.VenderID=Acc.AccountID  Left Join Customer as CustInfo on Cust.VendedInCode=CustInfo.VenderID and Cust.VenderID=CustInfo.CustID  Left Join Account as Seller on CustInfo.VendedInID=Seller.AccountID  left join GoodsClass GC on GC.GoodsNum = Bp.ProductNum  left join ItemType IT on Bp.Type = IT.ItemID  LEFT JOIN Class CL ON CL.ClassID = GC.GoodsClass  LEFT JOIN BillProductType BPTY  ON BPTY.ClassID =CL.ClassID  and BPTY.SortSeq=GC.Sort_Seq  left join BillProductType BTYPE on BTYPE.ClassID =GC.BClass and BTYPE.SortSeq=GC.BSort_Seq  left JOIN District Dist ON Cust.BranchID3 = Dist.DistrictID  left JOIN ItemType ITYP ON IT.SaleStyle = ITYP.ItemID  where GC.IsCalPerStarServiceCharge=1 " + sqlquery2001outer + " ");
            // Besides the date window, only goods whose BTYPE.DescName is '拉线' are kept.
            sql.Append("  AND   Bp.OrderDate between convert(datetime,cast(Year(getdate()) as varchar(4))+'-01-01',23)  and convert(datetime,cast(Year(getdate()) as varchar(4))+'-01-01',23)+365  AND BTYPE.DescName='拉线' " + sqlquery2002outer + " ");
            sql.Append(" group by  Cust.VendedInCode  ,Seller.Invoicename  ,Acc.ShortName  ,Cust.CustCodeBuyerIn  ,Dep.cDepName  ,BPTY.SortID  ,BPTY.ShortID  ,ITYP.ItemID  ,ITYP.ItemName  ,Dist.DistrictID  ,Dist.DistrictName  )D1 ");
            // The label expression joins the outer GROUP BY only when a type id was given. When
            // BTypeID_ is empty, that expression is just the constant '其他' and nothing is added.
            sql.Append(" group by  D1.AccountID  ,D1.DealersNum  ,D1.Dealersname  ,D1.DistrictID  ,D1.DistrictName  ,D1.DLSJ  ,D1.BTypeID  ,D1.BTypeName  ,D1.TypeID  ,D1.TypeName  ,D1.QDCode  ,D1.QDMC  ,D1.Total " + (BTypeID_ == "" ? "" : "," + STypeIDStr) + " ");
            // As in the first report, the empty table is passed in and the returned table is used
            // as the result.
            result = Bi.GetTable(GetN(DbName), sql.ToString(), result);
            return result;
        }
        #endregion
    }

}
