/*
 * Builds the data-table queries for two phone-side sales reports and sends them to the database
 * for the named connection. GetFZFZGetBillCourse fills a dictionary of named values, mostly
 * looked-up constants or empty strings plus the caller's filters, and hands it over with a
 * looked-up command name. GetFZSaleDetailReport first refreshes the user's permission codes
 * through getUserPower. It then doubles quotes in the text filters with QuoteSafe and assembles
 * one SQL string from string-table fragments, whose joins and columns change with those permission
 * codes. Each call creates its own DBDataFactory instance and empty result table, so no state is
 * shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface: BasePhoneInterface
    {
        public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            DataTable mytable = new DataTable();
            
            // Dictionary.Add throws ArgumentException on a repeated key, so every looked-up key
            // below must be distinct or the method fails before any query runs.
            Dictionary<string, object> myDir = new Dictionary<string, object>();
            myDir.Add(StringTable.GetString(2057212), StringTable.GetString(14197));
            myDir.Add(StringTable.GetString(2057241), StringTable.GetString(39499));
            myDir.Add(StringTable.GetString(1554064), BeginDate);
            myDir.Add(StringTable.GetString(1429197), EndDate);
            myDir.Add(StringTable.GetString(2057256), StypeID_);
            myDir.Add(StringTable.GetString(1554131), KtypeID_);
            // Filters the caller cannot set through this method are sent as empty strings rather
            // than left out, so the dictionary always carries the same set of keys.
            myDir.Add(StringTable.GetString(1554116), "");
            myDir.Add(StringTable.GetString(2057273), State);
            myDir.Add(StringTable.GetString(277953), PtypeID_);
            myDir.Add(StringTable.GetString(2057292), EtypeID_);
            myDir.Add(StringTable.GetString(1778191), "");
            myDir.Add(StringTable.GetString(2057307), "");
            myDir.Add(StringTable.GetString(2057322), BillCode);
            myDir.Add(StringTable.GetString(1013216), "");
            myDir.Add(StringTable.GetString(29375), "");
            myDir.Add(StringTable.GetString(2057335), "");
            myDir.Add(StringTable.GetString(2057354), "");
            myDir.Add(StringTable.GetString(2057371), "");
            myDir.Add(StringTable.GetString(2057388), "");
            myDir.Add(StringTable.GetString(2057405), "");
            myDir.Add(StringTable.GetString(2057422), StringTable.GetString(39499));
            myDir.Add(StringTable.GetString(2057431), StringTable.GetString(3519));
            myDir.Add(StringTable.GetString(2057448), StringTable.GetString(28256));
            myDir.Add(StringTable.GetString(2057477), StringTable.GetString(827));
            myDir.Add(StringTable.GetString(2057500), "");
            myDir.Add(StringTable.GetString(2057527), SaveBeginDate);
            myDir.Add(StringTable.GetString(2057554), StringTable.GetString(2057577));
            myDir.Add(StringTable.GetString(5430), "");
            // Unlike the detail report, this query is passed as a command name plus a parameter
            // dictionary instead of inline SQL text.
            return DBDataFactory.CreateInstance(DbName).GetDataTable(StringTable.GetString(2057598), mytable, myDir);
        }

        public override DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            string KNum = "", ANum = "", SNum = "";
            // KNum, ANum and SNum are set to empty strings only because ref arguments must be
            // assigned first; PNum, BNum and ENum may come back changed, and the branches below
            // test those returned values.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Only the text filters are passed through QuoteSafe; a value such as O'Neil becomes
            // O''Neil before it is placed in the SQL text.
            STypeID_ = QuoteSafe(STypeID_);
            BeginDate = QuoteSafe(BeginDate);
            EndDate = QuoteSafe(EndDate);
            KTypeID_ = QuoteSafe(KTypeID_);
            PTypeID_ = QuoteSafe(PTypeID_);
            ETypeID = QuoteSafe(ETypeID);
            BTypeID_ = QuoteSafe(BTypeID_);
            UserId = QuoteSafe(UserId);
            var result = new DataTable();
            var ssql = new StringBuilder();
            var pfield = StringTable.GetString(2057657);
            var XM = "";
            var EnCode = "";
            var pTable = "";
            var bTable = "";
            var pWhere = "";
            // PNum picks both the product column fragment XM and the product table join; in the
            // other branch the join text is built around the user id, so it is tied to that user.
            if (PNum == StringTable.GetString(12982))
            {
                XM = StringTable.GetString(3600);
                pTable = StringTable.GetString(45231);
            }
            else
            {
                XM = StringTable.GetString(2057698);
                pTable = string.Concat(StringTable.GetString(1335156), UserId, StringTable.GetString(4546));
            }
            // BNum works the same way for the EnCode fragment; when it matches, bTable stays empty
            // and no extra join is added.
            if (BNum == StringTable.GetString(12982))
            {
                EnCode = StringTable.GetString(3600);
                bTable = "";
            }
            else
            {
                EnCode = StringTable.GetString(2057803);
                bTable = string.Concat(StringTable.GetString(1396840), UserId, StringTable.GetString(75));
            }
            var strTypeID = "";
            // An empty id is wrapped in the same prefix and suffix as a single-element list, so
            // the later WHERE text always receives a complete clause piece.
            if (STypeID_.ToString().Trim() == "")
            {
                strTypeID = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
            }
            else
            {
                // Only one slot of the separator array is set; any other slots keep the default
                // '\0' char, and Split breaks on every char in the array.
                char[] separators = new char[IntConstants.GetIndex(224948)];
                separators[IntConstants.GetIndex(224952)] = (char)IntConstants.GetIndex(224956);
                string[] pStypeID = STypeID_.Split(separators);
                if (pStypeID.Length == IntConstants.GetIndex(224960))
                {
                    strTypeID = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                }
                else
                {
                    // Index 0 gets its own opening fragment, the last index gets a different
                    // closing suffix, and middle items reuse the joining prefix. This produces one
                    // continuous condition from a list of ids.
                    for (int my_num = IntConstants.GetIndex(224964); my_num < pStypeID.Length; my_num += IntConstants.GetIndex(224972))
                    {
                        if (my_num == 0)
                        {
                            strTypeID = string.Concat(strTypeID, StringTable.GetString(2057965), pStypeID[my_num], StringTable.GetString(472134));
                        }
                        else if (my_num == pStypeID.Length - IntConstants.GetIndex(224968))
                        {
                            strTypeID = string.Concat(strTypeID, StringTable.GetString(2058014), pStypeID[my_num], StringTable.GetString(1228787));
                        }
                        else
                        {
                            strTypeID = string.Concat(strTypeID, StringTable.GetString(2058014), pStypeID[my_num], StringTable.GetString(472134));
                        }
                    }
                }

            }

            ssql.Append(StringTable.GetString(2058059));
            ssql.Append(StringTable.GetString(2058507));
            ssql.Append(StringTable.GetString(2058538));
            ssql.Append(StringTable.GetString(2058772));
            ssql.Append(StringTable.GetString(2058938));
            ssql.Append(StringTable.GetString(2059542));
            ssql.Append(StringTable.GetString(2059669));
            ssql.Append(StringTable.GetString(2059817));
            ssql.Append(string.Concat(StringTable.GetString(2059993), XM, StringTable.GetString(2060123), EnCode));
            ssql.Append(StringTable.GetString(2060148));
            // pWhere is still empty at this point, so this piece carries only the permission-based
            // joins chosen above.
            ssql.Append(string.Concat(StringTable.GetString(2060506), pTable, bTable, pWhere));
            ssql.Append(StringTable.GetString(2060676));
            // string.Concat joins array elements in index order, so the looked-up indices decide
            // where each filter value sits between its surrounding fragments.
            string[] dateParts = new string[IntConstants.GetIndex(224976)];
            dateParts[IntConstants.GetIndex(224980)] = StringTable.GetString(2060866);
            dateParts[IntConstants.GetIndex(224984)] = BeginDate;
            dateParts[IntConstants.GetIndex(224988)] = StringTable.GetString(1510496);
            dateParts[IntConstants.GetIndex(224992)] = EndDate;
            dateParts[IntConstants.GetIndex(224996)] = StringTable.GetString(3626);
            dateParts[IntConstants.GetIndex(225000)] = strTypeID;
            ssql.Append(string.Concat(dateParts));
            // Product and unit ids are placed directly between fixed fragments, after the quote
            // doubling done above.
            string[] typeParts = new string[IntConstants.GetIndex(225004)];
            typeParts[IntConstants.GetIndex(225008)] = StringTable.GetString(1324306);
            typeParts[IntConstants.GetIndex(225012)] = PTypeID_;
            typeParts[IntConstants.GetIndex(225016)] = StringTable.GetString(1324347);
            typeParts[IntConstants.GetIndex(225020)] = BTypeID_;
            typeParts[IntConstants.GetIndex(225024)] = StringTable.GetString(1324400);
            ssql.Append(string.Concat(typeParts));
            // The stock and employee ids follow the same pattern of filling by index and then
            // concatenating.
            string[] stockParts = new string[IntConstants.GetIndex(225028)];
            stockParts[IntConstants.GetIndex(225032)] = StringTable.GetString(1959883);
            stockParts[IntConstants.GetIndex(225036)] = KTypeID_;
            stockParts[IntConstants.GetIndex(225040)] = StringTable.GetString(1959928);
            stockParts[IntConstants.GetIndex(225044)] = ETypeID;
            stockParts[IntConstants.GetIndex(225048)] = StringTable.GetString(1408475);
            ssql.Append(string.Concat(stockParts));
            ssql.Append(StringTable.GetString(2060897));
            // pfield, set at the top of the method, is appended last after its looked-up lead-in.
            ssql.Append(string.Concat(StringTable.GetString(195092), pfield));
            return DBDataFactory.CreateInstance(DbName).GetDataTable(ssql.ToString(), result);
        }

        private static string QuoteSafe(string value)
        {
            // Each single quote is doubled, so "a'b" becomes "a''b"; null passes through as null
            // and an empty string comes back empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
