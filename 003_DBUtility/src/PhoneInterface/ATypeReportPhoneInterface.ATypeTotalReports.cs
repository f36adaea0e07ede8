/*
 * Builds and runs SQL Server queries for an item stock summary and an item stock movement list,
 * reading from the temp table #ivtemp, which must already exist in the session the queries run on.
 * Each public method first passes the permission fields to getUserPower by ref. It then picks
 * filter fragments from ANum and UserID, appends them to a StringBuilder query and runs it through
 * DBHelperSQL.Query on a connection from DBHelperSQL.Conn(DbName). Every caller string placed
 * inside a quoted SQL literal goes through EscapeSql first. GetBillLookFujin always throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;

namespace DBUtility.PhoneInterface
{
    partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// 商品统计表
        /// </summary>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // ANum is passed by ref, so the value tested against N2 below is whatever getUserPower
            // leaves in it, not necessarily the caller's argument.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // 库存总数
            StringBuilder strSql = new StringBuilder();
            // 先清空
            string strSearch_BillIVTotal = "";
            // A null or unrecognised SortID leaves strSearch_BillIVTotal empty, so no SortID3
            // restriction is added; Trim lets " 889 " match as well.
            if (SortID != null)
            {
                if (SortID.Trim().Equals("14197"))
                {
                    strSearch_BillIVTotal = @"   and (A.SortID3='67897' or  A.SortID3='5862488' ) ";
                }
                else if (SortID.Trim().Equals("889"))
                {
                    strSearch_BillIVTotal = @"   and (A.SortID3='67898' or  A.SortID3='5862485' ) ";
                }
            }

            // Both fragments stay empty for the one hard-coded user ID, so that user gets no Stop
            // or group-visibility filtering at all.
            string strSearch_B = "";
            string strSearch_B2 = "";
            if (UserID != "张三")
            {
                if (ANum == "N2")
                {
                    // With ANum N2, item 67941 is kept only when its type's comma-separated
                    // ReadOpUserGroup list contains N2, and every other non-stopped item is kept.
                    strSearch_B = " and (A.Stop = 0 and ((A.ATypeID not in ('67941'))or(A.ATypeID in(select a.productid from dbo.ak_Product a,dbo.ak_PType b where a.typeid = b.typeid and 'N2' in(select item from split(b.ReadOpUserGroup,',')))))) ";//包含 N2
                }
                else
                {
                    // Without N2 the rule is reversed: items of N2-readable types are dropped,
                    // except item 67941, which is always kept if not stopped.
                    strSearch_B = " and A.Stop = 0 and (((A.ATypeID not in (select a.productid from dbo.ak_Product a,dbo.ak_PType b where a.typeid = b.typeid and 'N2' in(select item from split(b.ReadOpUserGroup,',')))))or(A.ATypeID in ('67941'))) ";//不包含N2
                    // Also drops items whose type lists the user's own ID in ReadOpUserGroup;
                    // split is expected to return the list entries in a column named item.
                    strSearch_B2 = " and A.ATypeID not in (select a.productid from dbo.ak_Product a,dbo.ak_PType b where a.typeid = b.typeid and '" + EscapeSql(UserID) + "' in(select item from split(b.ReadOpUserGroup,',')))";
                }
            }

            // Rows whose SortID3 is one of the two listed codes have their quantity negated, e.g.
            // Qty 5 becomes -5.
            strSql.Append(@"   select                          
                                    A.ATypeID
                                    ,(case when A.SortID3 in ('36078126','36078241') then (-1*A.Qty) else A.Qty end) as Qty
                                    , (select SUM(C.Qty) from dbo.#ivtemp C ,dbo.ak_BillType B where C.OpType = 1 and C.BillTypeID = B.ID and C.SortID2 < 2 and C.ATypeID = A.ATypeID and C.SortID3 = A.SortID3)as Qty1
                                    , (select SUM(C.Qty) from dbo.#ivtemp C ,dbo.ak_BillType B where C.OpType = 2 and C.BillTypeID = B.ID and C.SortID2 < 2 and C.ATypeID = A.ATypeID and C.SortID3 = A.SortID3) as Qty2");
            // Each QtyN column sums the #ivtemp rows of one OpType for the same item and SortID3;
            // SUM yields NULL when no row matches, not 0.
            strSql.Append(@"
                                    , (select SUM(C.Qty) from dbo.#ivtemp C ,dbo.ak_BillType B where C.OpType = 3 and C.BillTypeID = B.ID and C.SortID2 < 2 and C.ATypeID = A.ATypeID and C.SortID3 = A.SortID3) as Qty3
                                    , (select SUM(C.Qty) from dbo.#ivtemp C ,dbo.ak_BillType B where C.OpType = 9 and C.BillTypeID = B.ID and C.SortID2 < 2 and C.ATypeID = A.ATypeID and C.SortID3 = A.SortID3)as Qty4");
            strSql.Append(@"
                                    , (select SUM(C.Qty) from dbo.#ivtemp C ,dbo.ak_BillType B where C.OpType = 10 and C.BillTypeID = B.ID and C.SortID2 < 2 and C.ATypeID = A.ATypeID and C.SortID3 = A.SortID3)as Qty5
                                    , (select SUM(C.Qty) from dbo.#ivtemp C ,dbo.ak_BillType B where C.OpType = 8 and C.BillTypeID = B.ID and C.SortID2 < 2 and C.ATypeID = A.ATypeID and C.SortID3 = A.SortID3)as Qty6 ");
            strSql.Append(@"
                                    , (select SUM(C.Qty) from dbo.#ivtemp C,dbo.ak_BillType B where C.OpType = 16 and C.BillTypeID = B.ID and C.SortID2 < 2 and C.ATypeID = A.ATypeID and C.SortID3 = A.SortID3) as Qty7");
            // "where 1=1" lets every filter fragment begin with " and", including the empty ones.
            strSql.Append(@"
                                from dbo.#ivtemp A  where 1=1" + strSearch_B + " and A.SortID2 < 2" + strSearch_B2);
            // Only rows whose BillTypeID exists in ak_BillType are returned.
            strSql.Append(" and A.BillTypeID in (select ID from dbo.ak_BillType)" + strSearch_BillIVTotal);

            DataTable dtTotal = new DataTable();
            return DBHelperSQL.Query(DBHelperSQL.Conn(DbName), strSql.ToString(), dtTotal);
        }

        /// <summary>
        /// Fills the caller's dtTotal with per-item totals and returns a separate table of up to
        /// 500 detail rows.
        /// </summary>
        public override DataTable GetATypeTotalDetailList(string DbName , string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            //库存总数
            StringBuilder strSql = new StringBuilder();
            string strSearch_B = "";
            string strSearch_B2 = "";

            if (UserID == "张三")
            {
                strSearch_B = " and A.Stop = 0 ";
            }
            if (ANum == "N2")
            {
                strSearch_B = " and A.Stop = 0 ";//包含 N2
            }
            else
            {
                strSearch_B = " and A.Stop = 0 and A.ATypeID not in (select a.productid from dbo.ak_Product a,dbo.ak_PType b where a.typeid = b.typeid and 'N2' in(select item from split(b.ReadOpUserGroup,',')))";//不包含N2
                strSearch_B2 = " and A.ATypeID not in (select a.productid from dbo.ak_Product a,dbo.ak_PType b where a.typeid = b.typeid and '" + EscapeSql(UserID) + "' in(select item from split(b.ReadOpUserGroup,',')))";
            }
            // The first branch sums the signed quantity over all dates for each item and SortID3,
            // so an item with two SortID3 values yields two rows.
            strSql.Append(@"   select A.ATypeID ,sum(case when A.SortID3 in ('36078126','36078241') then (-1*A.Qty) else A.Qty end) as Qty1 from dbo.#ivtemp A ");
            strSql.Append(" where 1=1" + strSearch_B);
            strSql.Append(" and A.SortID2 < 2");
            strSql.Append(" and A.ATypeID not in (select a.productid from dbo.ak_Product a,dbo.ak_PType b where a.typeid = b.typeid and '" + EscapeSql(UserID) + "' in(select item from split(b.ReadOpUserGroup,',')))");
            strSql.Append(@" group by A.ATypeID, A.SortID3
                              union all
                              select A.ATypeID ,sum(case when A.SortID3 in ('36078126','36078241') then (-1*A.Qty) else A.Qty end) as Qty1 from dbo.#ivtemp A");
            // The second branch sums only rows dated before BeginDate and is appended with union
            // all, so its rows sit after the first branch's rows and are not merged with them.
            strSql.Append(" where A.BillDate < '" + EscapeSql(BeginDate) + "'" + strSearch_B2);
            // An empty or null ATypeID_ makes the test read '' = '' and so matches every item. A
            // given ID, e.g. A01, keeps only that item.
            strSql.Append(" and (A.ATypeID = '" + EscapeSql(ATypeID_) + "' or '" + EscapeSql(ATypeID_) + "' = '') group by A.ATypeID, A.SortID3");
            // The totals query uses the caller's dtTotal and its return value is not kept; the
            // method then builds the detail query.
            DBHelperSQL.Query(DBHelperSQL.Conn(DbName), strSql.ToString(), dtTotal);

            //库存明细
            strSql = new StringBuilder();
            // Grouping by bill, date, OpType and Qty gives one row per distinct quantity line, and
            // max() picks a single value for each descriptive column in the group.
            strSql.Append(@"select top 500 A.BillNumber 单据号
                                ,CONVERT ( varchar(10 ),A.BillDate,120) as 日期
                                ,max(A.BTypeID) 往来单位ID
                                ,max(A.b1name) 往来单位
                                ,max(A.a5name) as 仓库
                                ,'' 收货仓库
                                ,max(A.AppVerify) as 审核
                                ,max(A.STypeID) 商品品牌ID
                                ,max(A.s1name) 品牌名称            
                                ,max(A.b2name) 单位
                                ,max(A.FullName) as 商品名称
                                ,max(A.Barcode) as 条码
                                ,max(A.Specification) as 规格");
            // Only the column matching the row's OpType carries Qty. An OpType 2 row with Qty 3
            // shows 3 as sales and 0 in every other quantity column.
            strSql.Append(@"
                                ,(case when A.OpType = 1 then A.Qty else 0 end) as 采购量
                                ,(case when A.OpType = 2 then A.Qty else 0 end) as 销售量
                                ,(case when A.OpType = 3 then A.Qty else 0 end) as 调拨量
                                ,(case when A.OpType = 9 then A.Qty else 0 end) as 组装量
                                ,(case when A.OpType = 10 then A.Qty else 0 end) as 仓库组装量
                                ,(case when A.OpType = 8 then A.Qty else 0 end) as 拆装量   
                                ,(case when A.OpType = 16 then A.Qty else 0 end) as 其他入库量");
            strSql.Append(@"
                                from dbo.#ivtemp A 
                                join dbo.ak_BillType B on A.BillTypeID = B.ID");
            strSql.Append(" where 1=1" + strSearch_B);
            // Both date bounds are inclusive and are compared with BillDate as string literals.
            strSql.Append(" and A.BillDate <= '" + EscapeSql(EndDate) + "' and A.BillDate >= '" + EscapeSql(BeginDate) + "'" + strSearch_B2 + " and A.SortID2 < 2");
            strSql.Append(" and A.BillNumber in (select C.BillNumber from dbo.#ivtemp C where C.BillDate <= '" + EscapeSql(EndDate) + "' and C.BillDate >= '" + EscapeSql(BeginDate) + "')");
            strSql.Append(@" and A.SortID3 ='67897'");
            strSql.Append(" and (A.ATypeID = '" + EscapeSql(ATypeID_) + "' or '" + EscapeSql(ATypeID_) + "' = '')");
            strSql.Append(@"
                                group by A.BillNumber, A.BillDate, A.OpType, A.Qty");
            // STypeID_ works as a prefix: "12" matches brand IDs starting with 12, and an empty or
            // null value matches any brand.
            strSql.Append(" having max(A.STypeID) like '" + EscapeSql(STypeID_) + "%'");
            // top 500 applies after this ordering, so the earliest dates are the ones kept.
            strSql.Append(@"
                                order by A.BillDate,A.BillNumber");
            DataTable dtDetailList = new DataTable();
            return DBHelperSQL.Query(DBHelperSQL.Conn(DbName), strSql.ToString(), dtDetailList);

        }
         //单据查看－附近商家
        public override DataTable GetBillLookFujin(string DbName, string BillNumberID)
        {
            // This method always throws, whatever its arguments.
            throw new Exception("取消对该功能的支持");
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside one SQL string literal, e.g. O'Neil
        /// becomes O''Neil. Null comes back as null, which C# concatenation turns into an empty
        /// string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
