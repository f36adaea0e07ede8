/*
 * Builds and runs a bill-list report query whose SQL text is assembled entirely from fragments
 * fetched by numeric key from StringTable. GetBusinessBillListReport first maps SortID to a
 * trailing order fragment and escapes BillNumberID once. IsBusiness then picks one of three query
 * families or a fallback. Two of those families are delegated to AppendBusinessQuery and
 * AppendStockQuery, which write into the caller's StringBuilder and pick a date fragment and a
 * query shape from BillTypeID. The finished text is run against the database selected by DbName,
 * and the filled DataTable is returned.
 */
using Support;
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// Returns the table that QueryDataTable fills for the assembled query. The query text
        /// depends on SortID, IsBusiness, BillTypeID and the escaped BillNumberID, while DbName
        /// only selects which database runs it.
        /// </summary>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder query = new StringBuilder();
            DataTable resultsTable = new DataTable();
            // Stays empty unless SortID matches one of the six keys below. With no sort chosen,
            // every branch that appends it at the end simply ends with its last fixed fragment.
            string orderFileName = "";
            // Escaped once here and reused in every fragment that embeds the bill number. Both
            // helpers receive only this escaped value.
            string billNumber = EscapeSqlValue(BillNumberID);
            // A null SortID skips the whole chain, so ToText is only reached when SortID is
            // non-null.
            bool flag2 = SortID != null;
            if (flag2)
            {
                // Each test trims the SortID text and compares it with one key. The chain stops at
                // the first match, so at most one order fragment is chosen, and an unmatched value
                // leaves orderFileName empty.
                bool flag3 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982);
                if (flag3)
                {
                    orderFileName = StringTable.GetString(1341086);
                }
                else
                {
                    bool flag4 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008);
                    if (flag4)
                    {
                        orderFileName = StringTable.GetString(1341179);
                    }
                    else
                    {
                        bool flag5 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197);
                        if (flag5)
                        {
                            orderFileName = StringTable.GetString(1256803);
                        }
                        else
                        {
                            bool flag6 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889);
                            if (flag6)
                            {
                                orderFileName = StringTable.GetString(1256894);
                            }
                            else
                            {
                                bool flag7 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111);
                                if (flag7)
                                {
                                    orderFileName = StringTable.GetString(1256983);
                                }
                                else
                                {
                                    bool flag8 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(677);
                                    if (flag8)
                                    {
                                        orderFileName = StringTable.GetString(1257074);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // These are exact, case-sensitive string comparisons. IsBusiness is not trimmed,
            // unlike SortID, so a value with surrounding spaces falls through to the final else.
            if (IsBusiness == StringTable.GetString(1198805))
            {
                AppendBusinessQuery(query, BillTypeID, billNumber, orderFileName);
            }
            else if (IsBusiness == StringTable.GetString(1198824))
            {
                AppendStockQuery(query, BillTypeID, billNumber, orderFileName);
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // The third family is built inline. Fragments are appended with no separators, so
                // their order alone forms the statement and must be kept.
                query.Append(StringTable.GetString(2704030));
                query.Append(StringTable.GetString(2704594));
                query.Append(StringTable.GetString(2704994));
                query.Append(StringTable.GetString(2689136));
                query.Append(StringTable.GetString(1344048));
                query.Append(StringTable.GetString(2689538));
                query.Append(StringTable.GetString(2768835));
                query.Append(StringTable.GetString(1344795));
                query.Append(StringTable.GetString(2705459));
                query.Append(StringTable.GetString(2705817));
                query.Append(StringTable.GetString(2706283));
                // The bill number is embedded twice, here and in the closing fragment on the next
                // append. The order fragment is appended last so it follows everything else.
                query.Append(StringTable.GetString(2706749) + billNumber + StringTable.GetString(2707839));
                query.Append(StringTable.GetString(2700515) + billNumber + StringTable.GetString(1380503) + orderFileName);
            }
            else
            {
                // Any other IsBusiness value, including null, yields only this single fragment.
                // The same fragment is also the opening piece of the date segment in both helpers.
                query.Append(StringTable.GetString(45231));
            }
            // The StringBuilder is turned into text only here, after exactly one branch has
            // written to it.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(query), resultsTable);
        }

        /// <summary>
        /// Appends the query for the first IsBusiness family into the caller's builder and returns
        /// nothing. The caller runs the builder's text afterwards, so this method only writes and
        /// never executes.
        /// </summary>
        private static void AppendBusinessQuery(StringBuilder query, string BillTypeID, string billNumber, string orderFileName)
        {
            // Chosen from BillTypeID in three groups and left empty for any other type. Only the
            // last two query shapes below use it, so for the keys at 753 and 2574 it has no effect
            // on the text.
            string dateType = "";
            bool flag9 = BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695);
            if (flag9)
            {
                dateType = StringTable.GetString(1342313);
            }
            else
            {
                bool flag10 = BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677);
                if (flag10)
                {
                    dateType = StringTable.GetString(1198617);
                }
                else
                {
                    // Example: a BillTypeID equal to the key at 921 lands here and gets the
                    // fragment at 2236. It also matches the third query shape below, so that
                    // fragment appears in its text.
                    bool flag11 = BillTypeID == StringTable.GetString(889) || (BillTypeID == StringTable.GetString(985) || (BillTypeID == StringTable.GetString(2255) || BillTypeID == StringTable.GetString(921)));
                    if (flag11)
                    {
                        dateType = StringTable.GetString(2236);
                    }
                }
            }
            // Four mutually exclusive shapes follow, each returning after its appends. The checks
            // run in order, so a BillTypeID matching none of the first three falls to the default
            // shape at the end.
            bool flag12 = BillTypeID == StringTable.GetString(753);
            if (flag12)
            {
                query.Append(StringTable.GetString(2760599));
                query.Append(StringTable.GetString(2691815));
                query.Append(StringTable.GetString(2688742));
                query.Append(StringTable.GetString(2689136));
                query.Append(StringTable.GetString(1344048));
                query.Append(StringTable.GetString(2689538));
                query.Append(StringTable.GetString(2689970));
                query.Append(StringTable.GetString(1344795));
                query.Append(StringTable.GetString(1344836));
                query.Append(StringTable.GetString(2761191) + billNumber + StringTable.GetString(2691606));
                query.Append(StringTable.GetString(2691780) + billNumber + StringTable.GetString(192957) + orderFileName);
                return;
            }
            bool flag13 = BillTypeID == StringTable.GetString(2574);
            if (flag13)
            {
                query.Append(StringTable.GetString(2762319));
                query.Append(StringTable.GetString(2691815));
                query.Append(StringTable.GetString(2692191));
                query.Append(StringTable.GetString(2689136));
                query.Append(StringTable.GetString(1344048));
                query.Append(StringTable.GetString(2692673));
                query.Append(StringTable.GetString(2693169));
                query.Append(StringTable.GetString(1344795));
                query.Append(StringTable.GetString(1344836));
                query.Append(StringTable.GetString(2762913));
                query.Append(StringTable.GetString(2694101) + billNumber + StringTable.GetString(2691606));
                query.Append(StringTable.GetString(2691780) + billNumber + StringTable.GetString(192957) + orderFileName);
                return;
            }
            // Same four keys as the third dateType group, so every type reaching this shape has a
            // non-empty dateType.
            bool flag14 = BillTypeID == StringTable.GetString(889) || (BillTypeID == StringTable.GetString(921) || (BillTypeID == StringTable.GetString(2255) || BillTypeID == StringTable.GetString(985)));
            if (flag14)
            {
                query.Append(StringTable.GetString(2763291));
                query.Append(StringTable.GetString(2695345));
                query.Append(StringTable.GetString(2695543));
                // The date fragment is inserted between the fixed opening piece and the
                // bill-number filter, and orderFileName closes the statement.
                query.Append(string.Concat(new string[]
                {
                    StringTable.GetString(45231),
                    dateType,
                    StringTable.GetString(2695837),
                    billNumber,
                    StringTable.GetString(2695902),
                    orderFileName
                }));
                return;
            }
            // Default shape, reached by the keys at 601, 695, 665 and 677, which have their own
            // dateType. Any unlisted BillTypeID also lands here; its dateType is empty, so the
            // fragment at 45231 is followed directly by the one at 2764345.
            query.Append(StringTable.GetString(2763755));
            query.Append(StringTable.GetString(2696455));
            query.Append(StringTable.GetString(2696853));
            query.Append(StringTable.GetString(2697303));
            query.Append(StringTable.GetString(2697833));
            query.Append(StringTable.GetString(2698253));
            query.Append(StringTable.GetString(2698749));
            query.Append(StringTable.GetString(1344795));
            query.Append(StringTable.GetString(1344836));
            query.Append(string.Concat(new string[]
            {
                StringTable.GetString(45231),
                dateType,
                StringTable.GetString(2764345),
                billNumber,
                StringTable.GetString(2713744)
            }));
            // The closing fragment embeds the bill number again and ends with the order fragment,
            // matching the tail of the third family in the caller.
            query.Append(StringTable.GetString(2700515) + billNumber + StringTable.GetString(1380503) + orderFileName);
        }

        /// <summary>
        /// Mirrors AppendBusinessQuery for the second IsBusiness family, with the same four-shape
        /// structure and branch order. Most shapes use different opening and closing fragments, and
        /// one bill type gets a separate date fragment.
        /// </summary>
        private static void AppendStockQuery(StringBuilder query, string BillTypeID, string billNumber, string orderFileName)
        {
            string dateType2 = "";
            bool flag15 = BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695);
            if (flag15)
            {
                dateType2 = StringTable.GetString(1342313);
            }
            else
            {
                bool flag16 = BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677);
                if (flag16)
                {
                    dateType2 = StringTable.GetString(1198617);
                }
                else
                {
                    // Unlike the business helper, the key at 921 gets its own date fragment, the
                    // one at 926. It no longer shares the one at 2236 with 889, 985 and 2255.
                    bool flag17 = BillTypeID == StringTable.GetString(921);
                    if (flag17)
                    {
                        dateType2 = StringTable.GetString(926);
                    }
                    else
                    {
                        bool flag18 = BillTypeID == StringTable.GetString(889) || (BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(2255));
                        if (flag18)
                        {
                            dateType2 = StringTable.GetString(2236);
                        }
                    }
                }
            }
            // This first shape differs from the business version in its opening and bill-number
            // fragments. It also places the fragment at 1380503 before orderFileName.
            bool flag19 = BillTypeID == StringTable.GetString(753);
            if (flag19)
            {
                query.Append(StringTable.GetString(2765395));
                query.Append(StringTable.GetString(2691815));
                query.Append(StringTable.GetString(2688742));
                query.Append(StringTable.GetString(2689136));
                query.Append(StringTable.GetString(1344048));
                query.Append(StringTable.GetString(2689538));
                query.Append(StringTable.GetString(2689970));
                query.Append(StringTable.GetString(1344795));
                query.Append(StringTable.GetString(1344836));
                query.Append(StringTable.GetString(2765947) + billNumber + StringTable.GetString(2691606));
                query.Append(StringTable.GetString(2691780) + billNumber + StringTable.GetString(1380503) + orderFileName);
                return;
            }
            // Appends the same fragments in the same order as the matching shape in
            // AppendBusinessQuery, so both families produce identical text for this bill type.
            bool flag20 = BillTypeID == StringTable.GetString(2574);
            if (flag20)
            {
                query.Append(StringTable.GetString(2762319));
                query.Append(StringTable.GetString(2691815));
                query.Append(StringTable.GetString(2692191));
                query.Append(StringTable.GetString(2689136));
                query.Append(StringTable.GetString(1344048));
                query.Append(StringTable.GetString(2692673));
                query.Append(StringTable.GetString(2693169));
                query.Append(StringTable.GetString(1344795));
                query.Append(StringTable.GetString(1344836));
                query.Append(StringTable.GetString(2762913));
                query.Append(StringTable.GetString(2694101) + billNumber + StringTable.GetString(2691606));
                query.Append(StringTable.GetString(2691780) + billNumber + StringTable.GetString(192957) + orderFileName);
                return;
            }
            // Same key set as the business helper, but here the type at 921 carries the date
            // fragment at 926 into the concatenation below.
            bool flag21 = BillTypeID == StringTable.GetString(889) || (BillTypeID == StringTable.GetString(921) || (BillTypeID == StringTable.GetString(2255) || BillTypeID == StringTable.GetString(985)));
            if (flag21)
            {
                query.Append(StringTable.GetString(2763291));
                query.Append(StringTable.GetString(2695345));
                query.Append(StringTable.GetString(2695543));
                // Only the fragment after billNumber differs from the business version: the one at
                // 2702294 instead of 2695902.
                query.Append(string.Concat(new string[]
                {
                    StringTable.GetString(45231),
                    dateType2,
                    StringTable.GetString(2695837),
                    billNumber,
                    StringTable.GetString(2702294),
                    orderFileName
                }));
                return;
            }
            // Default shape for unlisted types and for 601, 695, 665 and 677. With an unlisted
            // type, dateType2 is empty.
            query.Append(StringTable.GetString(2767073));
            query.Append(StringTable.GetString(2696455));
            query.Append(StringTable.GetString(2696853));
            query.Append(StringTable.GetString(2697303));
            query.Append(StringTable.GetString(2697833));
            query.Append(StringTable.GetString(2698253));
            query.Append(StringTable.GetString(2698749));
            query.Append(StringTable.GetString(1344795));
            query.Append(StringTable.GetString(1344836));
            query.Append(string.Concat(new string[]
            {
                StringTable.GetString(45231),
                dateType2,
                StringTable.GetString(2767625),
                billNumber,
                StringTable.GetString(2768687)
            }));
            // The closing fragment starts with the one at 2704001 rather than 2700515. It is
            // followed by the bill number, the piece at 1380503 and the order fragment.
            query.Append(StringTable.GetString(2704001) + billNumber + StringTable.GetString(1380503) + orderFileName);
        }
    }
}
