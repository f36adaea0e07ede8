/*
 * Builds SQL Server query text for two mobile summary reports and runs each through DbHelperSQL on
 * the connection chosen by DbName. One groups sales by ATypeID from ViewRetailInfo and TypeInfo;
 * the other lists dated bill totals for a BTypeID prefix from sale, retail and stock tables. Each
 * report first calls getUserPower, whose ref arguments can replace the ANum or BNum parameter
 * before it picks the per-user filter text. Caller text is quoted through EscapeSqlValue, and
 * every user id spliced into SQL first passes ToUserIdPart, which throws for a non-integer id.
 */
using System;
using System.Text;

using System.Data;
using Model;
using System.Data.OleDb;
using System.Globalization;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 用于定义与手机相关的接口
    /// </summary>
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// Picks one of two query shapes by whether ATypeID_ is empty and returns the resulting
        /// table.
        /// </summary>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            DataTable dt = new DataTable();
            // ANum is passed by ref, so the value tested below is whatever getUserPower leaves in
            // it, not necessarily the caller's argument.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            //商品汇总
            StringBuilder query = new StringBuilder();

            // Day count subtracted from GETDATE() in the first branch's date filters.
            int empty2 = PIbugfree.NumEmty.empty2_;

            string strTime = "";
            // Only the two exact trimmed labels yield a suffix, and only the second branch uses
            // it: "一级时段" gives "/3+1", making "order by LEN(ATypeID)/3+1". A null or other SortID
            // leaves it empty.
            if (SortID != null)
            {
                if (SortID.Trim().ToString() == "一级时段")
                {
                    strTime = "/3+1";
                }
                else if (SortID.Trim().ToString() == "半小时")
                {
                    strTime = "/6+1";
                }
            }

            string mnum = "";
            string rnum = "";
            // UserID "-1" gets no per-user text, so ToUserIdPart is not called for it in this
            // block.
            if (UserID == "-1")
            {
                mnum = "INUM";
                rnum = "";
            }
            else
            {
                if (ANum == "")
                {
                    mnum = "INUM";
                    rnum = "";
                }
                else
                {
                    mnum = "INUM";
                    rnum = "ATypeID_" + ToUserIdPart(UserID) + "";
                }
            }
            // With an empty ATypeID_ every like filter below becomes like '%', matching all ids.
            if (ATypeID_ == "")
            {
                query.Append("SELECT ATypeID as ATypeID_, Max(ATypeName) as ATypeName,Sum(SalTotal) as SalTotal,Sum(SalNum) as SalNum,Sum(SalProfit) as SalProfit,Sum(SalProMAO) as SalProMAO,Sum(SalDisTotal) as SalDisTotal,");
                query.Append("Sum(SalDisMAO) as SalDisMAO,Sum(PJL) as PJL,Sum(SalTotal) as SalNetTotal,Sum(SalTotal) as SalQuota, Sum(SalTotal)-Sum(SalDisTotal) as SalMarTotal ");
                query.Append("FROM ( SELECT b1.TypeID AS ATypeID, b1.TypeName AS ATypeName, b2.SalTotal, b2.SalNum, b2.SalProfit, b2.SalProMAO, b2.SalDisTotal, b2.SalDisMAO, b2.PJL FROM TypeInfo b1 LEFT OUTER JOIN ( SELECT bb1.ATypeID, SUM(bb1.Total) AS SalTotal, SUM(bb1.SaleNum) AS SalNum ");
                // SQL Server subtracts a datetime minus an integer as days, so an empty2 of 7
                // keeps the last seven days.
                query.Append(" and " + mnum + ", SUM(bb1.RetailTotal) AS RetailTotal FROM ViewRetailInfo bb1 WHERE bb1.ATypeID like '" + EscapeSqlValue(ATypeID_) + "%' and Date >= GETDATE() - " + empty2 + " GROUP BY bb1.ATypeID) b2 ON (b1.TypeID = b2.ATypeID) ");
                query.Append("UNION ALL SELECT TypeID AS ATypeID, TypeName AS ATypeName, 0 AS SalTotal, 0 AS SalNum, 0 AS SalProfit, " + mnum + " AS SalProMAO, 0 AS SalDisTotal, 0 AS SalDisMAO, 0 AS PJL FROM TypeInfo WHERE LEN(TypeID) = 3 " + rnum + " and TypeID like '" + EscapeSqlValue(ATypeID_) + "%' and Date >= GETDATE() - " + empty2 + " ");
                query.Append(") ab  group by ATypeID  order by ATypeID");
            }
            else
            {

                // Recomputed without the "-1" shortcut, so here only ANum decides whether
                // ToUserIdPart runs; UserID "-1" passes it because a leading sign is allowed.
                mnum = "";
                rnum = "";
                if (ANum == "")
                {
                    mnum = "INUM";
                    rnum = "";
                }
                else
                {

                    mnum = "INUM";
                    rnum = "ATypeID_" + ToUserIdPart(UserID) + "";
                }


                query.Append("SELECT ATypeID as ATypeID_, Max(ATypeName) as ATypeName,Sum(SalTotal) as SalTotal,Sum(SalNum) as SalNum,Sum(SalProfit) as SalProfit, Sum(SalMarTotal) as SalMarTotal, "
                    + mnum + " as SalMarProfit FROM ( SELECT b.ATypeID as ATypeID, b.ATypeName as ATypeName, ISNULL(a.Total,0) AS SalTotal, ISNULL(a.SaleNum,0) AS SalNum, ISNULL(a.SalProfit,0) AS SalProfit, ISNULL(a.SalMarTotal,0) AS SalMarTotal FROM (SELECT TypeID as ATypeID, TypeName as ATypeName FROM TypeInfo WHERE LEN(TypeID)=1 and TypeID like '"
                    + EscapeSqlValue(ATypeID_) + "%' "
                    + rnum + " ) b LEFT OUTER JOIN ( Select ATypeID, SUM(Total) as Total, SUM(SaleNum) AS SaleNum, SUM(RetailTotal-MTotal) AS SalProfit, SUM(Total-MTotal) AS SalMarTotal FROM ViewRetailInfo GROUP BY ATypeID) a ON b.ATypeID = a.ATypeID) tmp group by ATypeID order by LEN(ATypeID)"
                    + strTime);
            }

            return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), query.ToString(), dt);
        }
        /// <summary>
        /// Returns one row per bill date with its total, drawn from sale bills, retail bills and
        /// the stock report table for the BTypeID_ prefix.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {


            // BNum is a ref argument, so the emptiness check below sees the value after
            // getUserPower.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            //汇总
            StringBuilder query = new StringBuilder();

            string vBNumRight = "";
            string vRTypeRight = "";
            if (UserId == "-1")
            {
                // "1=1" is always true, keeping the fixed " and … and (…)" SQL valid when no
                // restriction applies.
                vBNumRight = "1=1";
                vRTypeRight = "1=1";
            }
            else
            {
                if (BNum == "")
                {
                    vBNumRight = "1=1";
                    vRTypeRight = "1=1";
                }
                else
                {
                    vBNumRight = "BNum" + ToUserIdPart(UserId) + "";
                    vRTypeRight = "RTypeID" + ToUserIdPart(UserId) + "m.";
                }
            }


            query.Append("select ");
            query.Append("BeginDate, EndDate, Total as SalTotal, SellTotal as SalQuota, MarTotal as SalMarTotal, ");
            // The case guard returns 0 instead of dividing by a zero Total.
            query.Append("case when (Total) = 0 then 0 else CAST(MarTotal / Total AS Decimal(15, 5)) end as SalMarProfit ");
            // Style 23 formats as yyyy-mm-dd, so BeginDate and EndDate both hold the bill's
            // calendar date. UNION merges identical rows, so two bills with the same date and
            // total give one row.
            query.Append("FROM ( SELECT DISTINCT CONVERT(varchar(10), t1.Date, 23) AS BeginDate, CONVERT(varchar(10), t1.Date, 23) AS EndDate, t1.Total, 0 AS SellTotal, 0 AS MarTotal FROM t_BillSale AS t1 WHERE 1=1");
            query.Append(" and " + vBNumRight + " and t1.BillStatus=1 and t1.SendType<>2 ");
            // j is a day count; j = 30 keeps bills dated within the last thirty days.
            query.Append("and t1.BTypeID like '" + EscapeSqlValue(BTypeID_) + "%' and Date >= GETDATE() - " + j + " and (" + vRTypeRight + ") UNION ");
            query.Append("SELECT DISTINCT CONVERT(varchar(10), t1.Date, 23) AS BeginDate, CONVERT(varchar(10), t1.Date, 23) AS EndDate, t1.RetailTotal AS Total, 0 AS SellTotal, 0 AS MarTotal FROM t_BillRetail AS t1 WHERE t1.BTypeID like '" + EscapeSqlValue(BTypeID_) + "%' and Date >= GETDATE() - " + j + " and t1.BillStatus=1 and t1.SendType<>2 ");
            query.Append("UNION SELECT DISTINCT BeginDate, EndDate, 0 AS Total, 0 AS SellTotal, 0 AS MarTotal FROM dbo.D_TmpRptStock WHERE BTypeID = '" + EscapeSqlValue(BTypeID_) + "' OR BTypeID like '" + EscapeSqlValue(BTypeID_) + "%' ) T ");

            return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), query.ToString(), dt);
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its SQL literal: O'Neil becomes O''Neil.
        /// Null stays null, and concatenating null into the query adds nothing, so a like filter
        /// becomes '%'.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the id unchanged after checking it parses as an Int32 with an optional sign:
        /// "-1" and "+5" pass, while " 5", "12a" and out-of-range "99999999999" throw
        /// ArgumentException.
        /// </summary>
        private static string ToUserIdPart(string userId)
        {
            int id;
            if (userId == null || !int.TryParse(userId, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out id))
            {
                throw new ArgumentException("UserID must be a numeric identifier.", "userId");
            }
            return userId;
        }
    }
}
