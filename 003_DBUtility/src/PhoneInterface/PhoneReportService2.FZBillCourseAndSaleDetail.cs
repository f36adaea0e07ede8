/*
 * Two report queries for a phone interface, each run against the database picked by DbName.
 * GetFZFZGetBillCourse fills a name/value dictionary through Con.AddDcTip and passes it to the
 * stored procedure "ZdySpProc". GetFZSaleDetailReport first lets getUserPower adjust its
 * permission flags. It then joins Support.StringTable fragments and caller values into one SQL
 * text and runs it with QueryDataTable. Each caller value spliced into that SQL goes through
 * EscapeSqlValue first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class PhoneReportService2 : SaleReportPhoneInterface
    {
        public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            DataTable R = new DataTable();

            Dictionary<string, object> ProList = new Dictionary<string, object>();
            Con.AddDcTip(ProList, "@ActionName", "GetFZFZGetBillCourse");
            Con.AddDcTip(ProList, "@FZMName", "FZSaleOrder");
            Con.AddDcTip(ProList, "@FBillBeginDate", BeginDate);
            Con.AddDcTip(ProList, "@FBillEndDate", EndDate);
            Con.AddDcTip(ProList, "@FYWTypeID", StypeID_);
            Con.AddDcTip(ProList, "@FZFID", KtypeID_);
            // Parameters with nothing to filter on are still added, with an empty string as their
            // value.
            Con.AddDcTip(ProList, "@FCJID", "");
            Con.AddDcTip(ProList, "@FStatus", State);
            Con.AddDcTip(ProList, "@FPayID", PtypeID_);
            Con.AddDcTip(ProList, "@FEmpID", EtypeID_);
            Con.AddDcTip(ProList, "@FEmpID2", "");
            Con.AddDcTip(ProList, "@FRefBillNo", "");
            Con.AddDcTip(ProList, "@FBillNo", BillCode);
            Con.AddDcTip(ProList, "@FDepID", "");
            Con.AddDcTip(ProList, "@FIDList", "");
            Con.AddDcTip(ProList, "@FIDList_Out", "");
            Con.AddDcTip(ProList, "@FTagList", "");
            Con.AddDcTip(ProList, "@FTagList_Out", "");
            // From here the parameter names come from Support.StringTable by numeric id;
            // SaveBeginDate is passed under one of them.
            Con.AddDcTip(ProList, Support.StringTable.GetString(2057388), "");
            Con.AddDcTip(ProList, Support.StringTable.GetString(2057405), "");
            Con.AddDcTip(ProList, Support.StringTable.GetString(2057422), "FZSaleOrder");
            Con.AddDcTip(ProList, Support.StringTable.GetString(2057431), Support.StringTable.GetString(3519));
            Con.AddDcTip(ProList, Support.StringTable.GetString(2057448), Support.StringTable.GetString(28256));
            Con.AddDcTip(ProList, Support.StringTable.GetString(2057477), Support.StringTable.GetString(827));
            Con.AddDcTip(ProList, Support.StringTable.GetString(2057500), "");
            Con.AddDcTip(ProList, Support.StringTable.GetString(2057527), SaveBeginDate);
            Con.AddDcTip(ProList, Support.StringTable.GetString(2057554), Support.StringTable.GetString(2057577));
            Con.AddDcTip(ProList, Support.StringTable.GetString(5430), "");
            // The empty table R is handed to RunProcedure, and whatever table that call returns is
            // returned to the caller.
            return DbHelperSQL.getDataBase(DbName).RunProcedure("ZdySpProc", R, ProList);
        }

        public override DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_
                   , string UserId, string PNum, string BNum, string ENum)
        {
            // PNum, BNum and ENum are passed by ref, so the checks below see the values as
            // getUserPower leaves them, not the caller's.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable R = new DataTable();
            StringBuilder bld = new StringBuilder();
            String bldStr = "销售订单明细表";
            string pzcss = "";
            string pz1 = "";
            string pz2 = "";
            string pz3 = "";
            string pz4 = "";
            // When PNum is "0", pzcss becomes "0" and pz2 a fixed word. Otherwise pzcss is "1" and
            // pz2 embeds the escaped UserId.
            if (PNum == "0")
            {
                pzcss = "0";
                pz2 = "单价";
            }
            else
            {
                pzcss = "1";
                pz2 = string.Format("如果没有权限{0}了解业务员{1}", EscapeSqlValue(UserId), "的单价。");
            }

            // BNum works the same way for pz3 and pz4; pz4 stays empty when BNum is "0".
            if (BNum == "0")
            {
                pz3 = "0";
                pz4 = "";
            }
            else
            {
                pz3 = "1";
                pz4 = string.Format("如果没有权限{0}了解业务员{1}", EscapeSqlValue(UserId), "的金额。");
            }

            string st = "";

            // STypeID_ must not be null, since ToString is called on it. A blank value still
            // yields a single f_checkCuStypeStr condition.
            if (STypeID_.ToString().Trim() == "")
            {
                st = string.Format("  and dbo.f_checkCuStypeStr(c.fyw8001,'{0}') = 1 ", EscapeSqlValue(STypeID_), "') = 1 ");
            }
            else
            {
                // The value is split on commas. One item gives the same single condition as above,
                // while several are OR-ed inside one parenthesised AND group.
                string sttemp = STypeID_;
                char[] sc = new char[] { ',' };
                string[] st2 = sttemp.Split(sc);
                if (st2.Length == 1)
                {
                    st = string.Format("  and dbo.f_checkCuStypeStr(c.fyw8001,'{0}') = 1 ", EscapeSqlValue(STypeID_), "') = 1 ");
                }
                else
                {
                    for (int i = 0; i < st2.Length; i++)
                    {
                        // The first item opens "and(", and only the last item closes ")". Input
                        // "A,B,C" becomes "and( f(..'A') = 1 or f(..'B') = 1 or f(..'C') = 1 )".
                        if (i == 0)
                            st = st + "  and( dbo.f_checkCuStypeStr(c.fyw8001,'" + EscapeSqlValue(st2[i]) + "') = 1 ";
                        else if (i == st2.Length - 1)
                            st = st + " or dbo.f_checkCuStypeStr(c.fyw8001,'" + EscapeSqlValue(st2[i]) + "') = 1 )";
                        else
                            st = st + " or dbo.f_checkCuStypeStr(c.fyw8001,'" + EscapeSqlValue(st2[i]) + "') = 1 ";
                    }
                }
            }

            // The SQL text is plain concatenation, so the fragments must stay in this order to
            // form a valid statement.
            bld.Append(Support.StringTable.GetString(2058059));
            bld.Append(Support.StringTable.GetString(2058507));
            bld.Append(Support.StringTable.GetString(2058538));
            bld.Append(Support.StringTable.GetString(2058772));
            bld.Append(Support.StringTable.GetString(2058938));
            bld.Append(Support.StringTable.GetString(2059542));
            bld.Append(Support.StringTable.GetString(2059669));
            bld.Append(Support.StringTable.GetString(2059817));
            // pzcss and pz3 are spliced in unescaped; the branches above only ever set them to "0"
            // or "1".
            bld.Append(Support.StringTable.GetString(2059993) + pzcss + Support.StringTable.GetString(2060123) + pz3);
            bld.Append(Support.StringTable.GetString(2060148));
            // pz2 and pz4 come straight from the permission branches above.
            bld.Append(Support.StringTable.GetString(2060506) + pz2 + pz4 + pz1);
            bld.Append(Support.StringTable.GetString(2060676));
            // The escaped date range is followed by the type filter st built above.
            bld.Append(Support.StringTable.GetString(2060866) + EscapeSqlValue(BeginDate) + Support.StringTable.GetString(1510496) + EscapeSqlValue(EndDate) + Support.StringTable.GetString(3626) + st);
            // Each type id is escaped before it sits between fragments that supply its surrounding
            // quotes.
            bld.Append(Support.StringTable.GetString(1324306) + EscapeSqlValue(PTypeID_) + Support.StringTable.GetString(1324347) + EscapeSqlValue(BTypeID_) + Support.StringTable.GetString(1324400));
            bld.Append(Support.StringTable.GetString(1959883) + EscapeSqlValue(KTypeID_) + Support.StringTable.GetString(1959928) + EscapeSqlValue(ETypeID) + Support.StringTable.GetString(1408475));
            bld.Append(Support.StringTable.GetString(2060897));
            // The fixed Chinese text in bldStr is appended after the last fragment.
            bld.Append(Support.StringTable.GetString(195092) + bldStr);

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(bld.ToString(), R);
        }

        /// <summary>
        /// Single quotes are doubled so a value stays inside its quoted SQL literal: "a'b" becomes
        /// "a''b". A null value returns null, which concatenates as an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
