/*
 * Builds and runs a stock-quantity lookup for one item and one stock location, and turns away VIP
 * card recharge requests. GetLinearList first derives an optional location exclusion from SortID.
 * It then calls getUserPower to fill the shared PNum, BNum, KNum, ANum, SNum and ENum fields;
 * UserId and those fields pick the column, join and filter fragments spliced into a four-branch
 * UNION ALL query. KTypeID_, PTypeID_ and UserId are escaped before any fragment is built. The SQL
 * text and an empty DataTable go to PSI.DataBase.OperatingSystemsandPDA, whose return value is
 * returned unchanged.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;
using Excel = System.Data.DataTable;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface: BasePhoneInterface
    {
        /// <summary>
        /// Every call throws an Exception whatever the arguments, so callers never get a recharge
        /// result from this override.
        /// </summary>
        public override string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_,
            string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
        {
            throw new Exception("短信功能不支持此版本！");
        }

        public override Excel GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_,
            int j, string UserId, string DbName, int NotZreo)
        {
            // Empty table handed to the database helper at the end; this method never adds rows to
            // it itself.
            Excel dtFin = new Excel();
            StringBuilder strSql = new StringBuilder();
            string PositionName = "";
            // A null SortID, or any value other than the six listed, leaves PositionName empty and
            // adds no exclusion. Values are trimmed first, so " 889 " matches and yields " and
            // a.KTypeID<>'2'".
            if (SortID != null)
            {
                if (Convert.ToString(SortID).Trim() == "12982")
                {
                    PositionName = " And a.KTypeID<>'15'";
                }
                else if (Convert.ToString(SortID).Trim() == "14008")
                {
                    PositionName = " And a.KTypeID<>'17'";
                }
                else if (Convert.ToString(SortID).Trim() == "14197")
                {
                    PositionName = " And a.KTypeID<>'19'";
                }
                else if (Convert.ToString(SortID).Trim() == "889")
                {
                    // Three different SortID values share this same exclusion.
                    PositionName = " and a.KTypeID<>'2'";
                }
                else if (Convert.ToString(SortID).Trim() == "1217111")
                {
                    PositionName = " and a.KTypeID<>'2'";
                }
                else if (Convert.ToString(SortID).Trim() == "677")
                {
                    PositionName = " and a.KTypeID<>'2'";
                }
            }
            //判断权限
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // getUserPower has already received the raw UserId. Escaping happens here, before
            // UserId, KTypeID_ and PTypeID_ are compared or spliced into any SQL fragment below.
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            UserId = EscapeSqlText(UserId);
            // Each of these stays empty unless a branch below sets it, and an empty string simply
            // drops out of the concatenated query.
            string strSortID = "";
            string strSortIDJoinTemp = "";
            string strSortIDJoin = "";
            string strWhereSortIDDate = "";
            string strWhereSortIDNum = "";
            ////如果是登陆用户为***
            if (UserId == "1413")
            {
                // The "1413" user gets a.Num+0 as the extra column, plus the same user-independent
                // joins and filters as the KNum branch below.
                strSortID = " a.Num+0,";
                strSortIDJoinTemp = " left join T_BranchBillTemp as j on j.BranchCode=e.GuestCompany and j.StatusNo=1 and j.SType='LF02' and j.Transfer is null  and j.BillCode=BillNo ";
                strSortIDJoin = " left join T_BranchBill as j on j.BranchCode=e.GuestCompany and j.StatusNo='0' and j.SType='LF02' and j.Transfer is null and j.BillCode=(case when e.BillCode is null then AA.BillNo else e.BillCode end)";
                strWhereSortIDDate = " and n.SDate<=getdate()";
                strWhereSortIDNum = " and n.SnNum=0";
            }
            else
            {
                if (PNum == "12982")
                {
                    strSortID = " a.Num+0,";
                }
                else
                {
                    // UserId becomes a table qualifier in the select list rather than a quoted
                    // value. Anything other than letters, digits and underscores is rejected with
                    // ArgumentException before the query is built; for example "ab_1" gives "
                    // ab_1.Num,".
                    if (!UserId.All(ch => char.IsLetterOrDigit(ch) || ch == '_'))
                    {
                        throw new ArgumentException("用户编号无效！", "UserId");
                    }
                    strSortID = " " + UserId + ".Num,";
                }
                // The join and filter choice runs independently of the column choice above,
                // testing KNum first and then PNum. KNum "12982" adds no per-user restriction, and
                // PNum "12982" limits rows to UserID equal to UserId. Otherwise rows owned by
                // UserId or shared with it (ShareUserID) qualify.
                if (KNum == "12982")
                {
                    strSortIDJoinTemp = " left join T_BranchBillTemp as j on j.BranchCode=e.GuestCompany and j.StatusNo=1 and j.SType='LF02' and j.Transfer is null  and j.BillCode=BillNo ";
                    strSortIDJoin = " left join T_BranchBill as j on j.BranchCode=e.GuestCompany and j.StatusNo='0' and j.SType='LF02' and j.Transfer is null and j.BillCode=(case when e.BillCode is null then AA.BillNo else e.BillCode end)";
                    strWhereSortIDDate = " and n.SDate<=getdate()";
                    strWhereSortIDNum = " and n.SnNum=0";
                }
                else if (PNum == "12982")
                {
                    strSortIDJoinTemp = " left join T_BranchBillTemp as j on j.BranchCode=e.GuestCompany and j.StatusNo=1 and j.SType='LF02' and j.UserID in ('" + UserId + "') ";
                    strSortIDJoin = " left join T_BranchBill as j on j.BranchCode=e.GuestCompany and j.StatusNo='0' and j.SType='LF02' and j.UserID in ('" + UserId + "')";
                    strWhereSortIDDate = " and n.SDate<=getdate() and n.UserID in ('" + UserId + "')";
                    strWhereSortIDNum = " and n.SnNum=0 and n.UserID in ('" + UserId + "')";
                }
                else
                {
                    strSortIDJoinTemp = " left join T_BranchBillTemp as j on j.BranchCode=e.GuestCompany and j.StatusNo=1 and (j.UserID='" + UserId + "' or ShareUserID='" + UserId + "')";
                    strSortIDJoin = " left join T_BranchBill as j on j.BranchCode=e.GuestCompany and j.StatusNo='0' and (j.UserID='" + UserId + "' or ShareUserID='" + UserId + "')";
                    strWhereSortIDDate = " and n.SDate<=getdate() and (n.UserID='" + UserId + "' or ShareUserID='" + UserId + "')";
                    strWhereSortIDNum = " and n.SnNum=0 and (n.UserID='" + UserId + "' or ShareUserID='" + UserId + "')";
                }
            }

            // Each of the four UNION ALL branches yields seventeen columns, so the counts match.
            // The strSortID column in the first branch lines up with the literal 0 in the others,
            // and the outer group by totals quantities per item description.
            strSql.Append(" Select * From (");
            strSql.Append(" Select PTypeID, KTypeID, TypeName, TypeBarCode, TypeCategory, PYCode, TypePrice, TypeMemo,");
            strSql.Append(" PType, KCNum, KJCNum, KZNum, TypePrice2, Discount2,");
            // Both quantities are converted to float before summing, and the unpaid total is
            // exposed as NoPayStockQty2.
            strSql.Append(" Sum(convert(float, StockQty)) as StockQty, Sum(convert(float, NoPayStockQty)) as NoPayStockQty2");
            strSql.Append(" From (");
            strSql.Append(" SELECT c.Code as PTypeID, b1.KTypeID as KTypeID, c.Name as TypeName, c.BarCode as TypeBarCode,");
            strSql.Append(" c.TypeCategory as TypeCategory, c.PYIndex as PYCode, c.TypePrice as TypePrice, c.Memo as TypeMemo,");
            strSql.Append(" '商品' as PType, '不做库存' as KCNum, '不做库存警报' as KJCNum, '不做库存上限报警' as KZNum,");
            strSql.Append(" '零售价' as TypePrice2, '100' as Discount2,");
            strSql.Append(" b1.NoPayStockQty as NoPayStockQty," + strSortID + " b1.SnNum as StockQty");
            strSql.Append(" from T_PType as c left outer join T_PType as a on a.PTypeID=c.BrandType" + strSortIDJoinTemp);
            // First branch: unpaid stock rows for the location and item whose NoPayStockQty is
            // positive.
            strSql.Append(" join (select * from T_StockNoPay where KTypeID='" + KTypeID_ + "' and PTypeID='" + PTypeID_ + "' and NoPayStockQty>0) as b1 on b1.PTypeID=c.PTypeID");
            strSql.Append(" Union All");
            strSql.Append(" SELECT c.Code as PTypeID, n.KTypeID as KTypeID, c.Name as TypeName, c.BarCode as TypeBarCode, c.TypeCategory as TypeCategory, c.PYIndex as PYCode, c.TypePrice as TypePrice, c.Memo as TypeMemo, '商品' as PType, '不做库存' as KCNum, '不做库存警报' as KJCNum, '不做库存上限报警' as KZNum, '零售价' as TypePrice2, '100' as Discount2, 0 as NoPayStockQty, 0, n.SnNum as StockQty");
            // Second branch: serial stock rows with SnNum above zero, narrowed by strSortIDJoin;
            // their unpaid quantity is fixed at 0.
            strSql.Append(" from T_StockSn as n" + strSortIDJoin + " left outer join T_PType as c on c.PTypeID=n.PTypeID where n.KTypeID='" + KTypeID_ + "'");
            strSql.Append(" and n.PTypeID='" + PTypeID_ + "' and n.SnNum>0");
            strSql.Append(" Union All");
            strSql.Append(" SELECT c.Code as PTypeID, n.KTypeID as KTypeID, c.Name as TypeName, c.BarCode as TypeBarCode, c.TypeCategory as TypeCategory, c.PYIndex as PYCode, c.TypePrice as TypePrice, c.Memo as TypeMemo, '商品' as PType, '不做库存' as KCNum, '不做库存警报' as KJCNum, '不做库存上限报警' as KZNum, '零售价' as TypePrice2, '100' as Discount2, 0 as NoPayStockQty, 0, n.SnNum as StockQty from T_StockSnC as n left outer join T_PType as c on c.PTypeID=n.PTypeID");
            // Third branch: T_StockSnC rows with positive SnNum whose SDate is not after the
            // server's current time (every path sets this filter). The items must also appear in
            // T_StockC for the location.
            strSql.Append(" where n.SnNum>0" + strWhereSortIDDate + " ");
            strSql.Append(" and n.PTypeID in (select PTypeID from T_StockC where KTypeID='" + KTypeID_ + "' and PTypeID='" + PTypeID_ + "')");
            strSql.Append(" Union All");
            strSql.Append(" SELECT c.Code as PTypeID, n.KTypeID as KTypeID, c.Name as TypeName, c.BarCode as TypeBarCode, c.TypeCategory as TypeCategory, c.PYIndex as PYCode, c.TypePrice as TypePrice, c.Memo as TypeMemo, '商品' as PType, '不做库存' as KCNum, '不做库存警报' as KJCNum, '不做库存上限报警' as KZNum, '零售价' as TypePrice2, '100' as Discount2, 0 as NoPayStockQty, 0, n.SnNum as StockQty from T_BranchStockSnTemp as n left outer join T_PType as c on c.PTypeID=n.PTypeID");
            // Fourth branch: temp rows with StatusNo 1 and SType 'RK02'. They are filtered by
            // strWhereSortIDNum, which on every path requires SnNum 0.
            strSql.Append(" where n.StatusNo=1" + strWhereSortIDNum + " and n.SType='RK02'");
            strSql.Append(" and n.PTypeID in (select PTypeID from T_BranchStockTemp where KTypeID='" + KTypeID_ + "' and PTypeID='" + PTypeID_ + "')");
            strSql.Append(" ) as xj group by PTypeID, KTypeID, TypeName, TypeBarCode, TypeCategory, PYCode, TypePrice, TypeMemo, PType, KCNum, KJCNum, KZNum, TypePrice2, Discount2 ) as a");
            // The outer filter compares the item code column (c.Code, aliased PTypeID) with
            // PTypeID_. PositionName applies its location exclusion here, to the grouped rows.
            strSql.Append(" Where a.PTypeID='" + PTypeID_ + "'" + PositionName);
            // DbName passes through PSI.DataBase.DBName before the helper runs the query.
            return PSI.DataBase.OperatingSystemsandPDA(PSI.DataBase.DBName(DbName), strSql.ToString(), dtFin);
        }
    }
}
