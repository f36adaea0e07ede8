/*
 * Builds one SQL query as text and runs it against the database chosen by DbName, returning the
 * resulting table. The text comes from fixed StringTable fragments and caller values, each caller
 * value passed through EscapeSql before it is spliced in. Fuchsia.Load runs first and may rewrite
 * PNum, BNum and ENum by reference. Those values and UserId choose which user-dependent fragments
 * join the query. STypeID_ may hold one value or a '|'-separated list, and it becomes one filter
 * fragment.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // This must stay first: the checks below read PNum and BNum only after this call has
            // had the chance to rewrite them through ref.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dataTable = new DataTable();
            StringBuilder sb = new StringBuilder();
            // Read once here but used only at the very end, where it is appended after the last
            // fixed fragment.
            string Companyname = StringTable.GetString(2057657);
            string sDBNum = "";
            string sENum = "";
            string sBNum = "";
            string sPNum = "";
            string ssENum = "";
            string ssBNum = "";
            // When UserId equals this fixed table string, sPNum, ssENum, sBNum and ssBNum all stay
            // empty, so no user-dependent fragment enters the query.
            if (UserId != StringTable.GetString(28256))
            {
                // PNum sets two fragments at once: the one spliced in among the early pieces
                // (sPNum) and the filter appended after the dates (ssENum). Only the non-matching
                // case embeds the escaped UserId.
                if (PNum == StringTable.GetString(12982))
                {
                    sPNum = StringTable.GetString(3600);
                    ssENum = StringTable.GetString(45231);
                }
                else
                {
                    sPNum = StringTable.GetString(2057698);
                    ssENum = string.Format(StringTable.GetString(1335156), EscapeSql(UserId), StringTable.GetString(4546));
                }
                // BNum works the same way, except that the matching case leaves its filter
                // fragment ssBNum empty.
                if (BNum == StringTable.GetString(12982))
                {
                    sBNum = StringTable.GetString(3600);
                    ssBNum = "";
                }
                else
                {
                    sBNum = StringTable.GetString(2057803);
                    ssBNum = string.Format(StringTable.GetString(1396840), EscapeSql(UserId), StringTable.GetString(75));
                }
            }
            string STypeID = "";
            // A blank value still goes through the same formatted fragment as a single value, so a
            // blank STypeID_ never leaves STypeID empty.
            if (STypeID_.ToString().Trim() == "")
            {
                STypeID = string.Format(StringTable.GetString(2057918), EscapeSql(STypeID_), StringTable.GetString(472134));
            }
            else
            {
                string[] array = STypeID_.Split('|');
                if (array.Length == 1)
                {
                    STypeID = string.Format(StringTable.GetString(2057918), EscapeSql(STypeID_), StringTable.GetString(472134));
                }
                else
                {
                    // For "A|B|C", A gets a prefix of its own, and B and C share a different
                    // prefix. A and B share one suffix, while only C, the last element, takes its
                    // own suffix. For a two-element list the first and last branches are the only
                    // ones used.
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (i == 0)
                        {
                            STypeID = string.Concat(new string[]
                            {
                                STypeID,
                                StringTable.GetString(2057965),
                                EscapeSql(array[i]),
                                StringTable.GetString(472134)
                            });
                        }
                        else if (i == array.Length - 1)
                        {
                            STypeID = string.Concat(new string[]
                            {
                                STypeID,
                                StringTable.GetString(2058014),
                                EscapeSql(array[i]),
                                StringTable.GetString(1228787)
                            });
                        }
                        else
                        {
                            STypeID = string.Concat(new string[]
                            {
                                STypeID,
                                StringTable.GetString(2058014),
                                EscapeSql(array[i]),
                                StringTable.GetString(472134)
                            });
                        }
                    }
                }
            }
            // These fixed fragments are appended in a set order; the final text is their plain
            // concatenation, so reordering any Append changes the query.
            sb.Append(StringTable.GetString(2111041));
            sb.Append(StringTable.GetString(2111487));
            sb.Append(StringTable.GetString(2058538));
            sb.Append(StringTable.GetString(2058772));
            sb.Append(StringTable.GetString(2058938));
            sb.Append(StringTable.GetString(2059542));
            sb.Append(StringTable.GetString(2059669));
            sb.Append(StringTable.GetString(2059817));
            // The user-dependent fragments from above are placed between fixed pieces here. An
            // empty fragment simply adds nothing.
            sb.Append(string.Concat(new string[]
            {
                StringTable.GetString(2111520),
                sDBNum,
                StringTable.GetString(2111553),
                sPNum,
                StringTable.GetString(2111660),
                sBNum
            }));
            sb.Append(StringTable.GetString(2060148));
            sb.Append(StringTable.GetString(2111687));
            sb.Append(StringTable.GetString(2064484));
            // The escaped BeginDate and EndDate come first, then the type filter built above and
            // the user filters, in this order.
            sb.Append(string.Concat(new string[]
            {
                StringTable.GetString(2060866),
                EscapeSql(BeginDate),
                StringTable.GetString(1510496),
                EscapeSql(EndDate),
                StringTable.GetString(3626),
                STypeID,
                sENum,
                ssBNum,
                ssENum
            }));
            // PTypeID_ and BTypeID_ are escaped and placed between fixed pieces, with no blank
            // check.
            sb.Append(string.Concat(new string[]
            {
                StringTable.GetString(1324306),
                EscapeSql(PTypeID_),
                StringTable.GetString(1324347),
                EscapeSql(BTypeID_),
                StringTable.GetString(1324400)
            }));
            sb.Append(string.Concat(new string[]
            {
                StringTable.GetString(1959883),
                EscapeSql(KTypeID_),
                StringTable.GetString(1959928),
                EscapeSql(ETypeID),
                StringTable.GetString(1408475)
            }));
            sb.Append(StringTable.GetString(2111855));
            sb.Append(string.Concat(StringTable.GetString(195092), Companyname));
            // Runs the finished text on the connection that getDataBase selects for DbName,
            // filling the new empty table.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dataTable);
        }
    }
}
