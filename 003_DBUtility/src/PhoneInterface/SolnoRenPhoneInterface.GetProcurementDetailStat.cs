/*
 * Assembles one SQL statement from string fragments and runs it through SQLServerAccess.Select,
 * using the connection string that PublicMethod returns for DbName, then returns the resulting
 * table. SortID chooses a join and filter fragment, which is appended at the very end, after the
 * order by clause. UserId, BeginDate and EndDate pass through EscapeSqlLiteral first; the type ID
 * arguments are inserted as passed.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            DataTable _dtResult = new DataTable();
            StringBuilder strSql = new StringBuilder();
            
            #region 1
            string billtype = "";
            // A null SortID, or one that matches none of the values below, leaves billtype empty.
            // Each comparison trims first, so " 889 " takes the "889" branch.
            if (SortID != null)
            {
                if (SortID.Trim() == "12982")
                {
                    billtype = "left join t_IC_PI_BillType b with(nolock) on b.typeid =a.typeid where a.f_ref in (1190,1220,1224,14033,14034,14044)";
                }
                else if (SortID.Trim() == "14008")
                {
                    billtype = "left join  t_IC_pi_estimate c with(nolock)  on c.id=a.id and c.f_ref in (1734,1250) and c.typeid in (701,221) left join t_IC_PI_BillType b with(nolock) on b.typeid =c.typeid";
                }
                else if (SortID.Trim() == "14197")
                {
                    billtype = "left join t_IC_pi_estimate c with(nolock) on c.id=a.id and c.f_ref=1633 and c.typeid=731  left join t_IC_PI_BillType b with(nolock) on b.typeid =c.typeid";
                }
                else if (SortID.Trim() == "889")
                {
                    billtype = "left join t_ic_pi_order_sz c with(nolock) on c.id=a.id and c.f_ref in (1645,1677,1696) and c.typeid in (151,621,731) left join t_IC_PI_BillType b with(nolock) on b.typeid =c.typeid";
                }
                else if (SortID.Trim() == "1217111")
                {
                    billtype = "left join t_ic_pi_order_sz c with(nolock) on c.id=a.id and c.f_ref =1677 and c.typeid in (151,621,731) left join t_IC_PI_BillType b with(nolock) on b.typeid =c.typeid left join  lt_VIP_Order g with(nolock) on g.BillID=a.id and g.EntryID=a.fmustqty";
                }
                else if (SortID.Trim() == "677")
                {
                    billtype = "left join t_IC_PI_BillType b with(nolock) on b.typeid =a.typeid where a.f_ref in (1190,1220,1224) and a.SetFlag<>2 and a.typeid in (1,21,31,41,71,141,9,79,81,101,151,191,281,301,321,341,361,381,401,701)";
                }
            }
            #endregion

            // PNum and BNum1 start empty, so the checks against "0" below fail and the else
            // branches run. That gives PUserControl " and " + UserId + "b" and UnitID "b.unitid,
            // b.unum".
            string PNum = "";
            string UnitID = "";
            string strWHERE = string.Empty;
            #region 2
            string PUserControl;
            if (PNum == "0")
            {
                PUserControl = " and 1=1";
                UnitID = " b.fundid, b.funnum";
            }
            else
            {
                // UserId "o'k" becomes " and o''kb". A null UserId is returned as null, which the
                // concatenation treats as empty.
                PUserControl = " and " + EscapeSqlLiteral(UserId) + "b";
                UnitID = "b.unitid, b.unum";
            }

            string BUserControl;
            string BUserJoin;
            string BNum1 = "";
            if (BNum1 == "0")
            {
                BUserControl = " and 1=1";
                BUserJoin = "";
            }
            else
            {
                BUserControl = " and " + EscapeSqlLiteral(UserId) + "a";
                BUserJoin = "";
            }
            #endregion

            #region 3
            strSql.Append("");
            strSql.Append("  left join t_Organization u with(nolock) on u.fitemid=c.fetchid ");
            strSql.Append("  left join t_Stock d with(nolock) on d.FItemID=a.FSupplyID  ");
            strSql.Append("  left join t_Item f with(nolock) on f.fitemid=case when a.FAuxPropID>100000 then a.FAuxPropID else '0' end");
            strSql.Append("  left join t_Item h with(nolock) on h.FNumber=case when a.FAuxPropID1>100000 then a.FAuxPropID1 else '0' end");
            strSql.Append("  left join t_Department j with(nolock) on j.fitemid=e.fdeptid");
            strSql.Append("  left join t_Emp k with(nolock) on k.fitemid=c.Fmanagerid");
            strSql.Append("  left join t_Item m with(nolock) on m.fitemid=c.Fcompanyid");
            // PUserControl and BUserControl extend the ON condition of the t_Emp n join. The where
            // clause and PNum follow them in the same fragment.
            strSql.Append("  left join t_Emp n with(nolock) on n.fitemid=c.Femployeeid" + PUserControl + BUserControl + "  where c.BillNo is not null  and c.f_ref in(556,558) and b.fitemid<>0  " + PNum);
            strSql.Append("  left join t_Item p with(nolock) on p.FItemClassID=2 and p.FNumber<>0 and b.fundid = p.fitemid  " + BNum1);
            // UnitID is placed between spaces so its column names do not run into the fragments on
            // either side.
            strSql.Append(" " + UnitID + " ");
            strSql.Append(" " + BUserJoin);
            // Each date is wrapped in quotes after its own quotes are doubled, so "a'b" becomes
            // 'a''b'.
            strSql.Append("  and  c.FDate between '" + EscapeSqlLiteral(BeginDate) + "' and '" + EscapeSqlLiteral(EndDate) + "' and a.typeid<>140 ");
            // BTypeID_ is compared with u.fitemid, and ETypeID on the next line with n.fitemid.
            // PTypeID_, KTypeID_ and STypeID_ are placed as whole fragments, so an empty one adds
            // only spaces.
            strSql.Append(" " + PTypeID_ + " and u.fitemid=" + BTypeID_ + " ");
            strSql.Append(" " + KTypeID_ + " and n.fitemid=" + ETypeID + " " + STypeID_ + " ");
            strSql.Append(" order by c.FDate desc,len(c.BillNo),c.BillNo,a.EntryID");
            // billtype comes last, after the order by clause. An unmatched SortID adds nothing.
            strSql.Append("" + billtype);

            // The new _dtResult is passed in, and whatever Select returns replaces it.
            _dtResult = new SQLServerAccess().Select(new PublicMethod().GetConnStrByDBName(DbName), strSql.ToString(), _dtResult);
            #endregion

            return _dtResult;
        }

        /// <summary>
        /// Doubles every single quote, so "it's" becomes "it''s". Null is returned unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
