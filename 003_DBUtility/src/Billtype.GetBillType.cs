/*
 * Turns an edition name and a bill type into a result string, with the accepted inputs and the
 * results all taken from StringTable by numeric index. The method first finds which of four
 * edition lists holds EditionName. It then walks that list's own chain of BillType comparisons,
 * and the first equal entry decides the result. The lists are rebuilt from StringTable on every
 * call, and nothing is cached or shared between calls. When the edition is in no list, or the bill
 * type matches nothing in the chosen chain, the empty string is returned.
 */
using System;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility
{
    public partial class Billtype
    {
        /// <summary>
        /// Both arguments are compared with ordinal, case-sensitive string equality, so values that
        /// differ only in case or spacing fall through to the empty result. A null BillType fails
        /// every == comparison here without throwing. The parameter BillType and the local billtype
        /// are separate variables, because C# names are case-sensitive.
        /// </summary>
        public static string GetBillType(string EditionName, string BillType)
        {
            // This stays empty unless a branch below matches, so one empty result covers both an
            // unknown edition and an unmapped bill type, and a caller cannot tell the two apart.
            string billtype = "";

            // First edition list, 26 entries. All four arrays are built before any test, so each
            // call makes 67 GetString calls whatever the edition. Enumerable.Contains below scans
            // each array linearly.
            string[] firstEditions =
            {
                StringTable.GetString(1028), StringTable.GetString(1049), StringTable.GetString(1074),
                StringTable.GetString(1095), StringTable.GetString(1116), StringTable.GetString(1137),
                StringTable.GetString(1158), StringTable.GetString(1173), StringTable.GetString(1190),
                StringTable.GetString(1207), StringTable.GetString(1228), StringTable.GetString(1249),
                StringTable.GetString(1270), StringTable.GetString(1291), StringTable.GetString(1314),
                StringTable.GetString(1335), StringTable.GetString(1356), StringTable.GetString(1377),
                StringTable.GetString(1402), StringTable.GetString(1427), StringTable.GetString(1452),
                StringTable.GetString(1477), StringTable.GetString(1502), StringTable.GetString(1527),
                StringTable.GetString(1554), StringTable.GetString(1579)
            };
            // Second edition list, 12 entries. It is tested only when the first list has no match,
            // so a name present in both lists would take the first group's mappings.
            string[] secondEditions =
            {
                StringTable.GetString(1596), StringTable.GetString(1621), StringTable.GetString(1646),
                StringTable.GetString(1671), StringTable.GetString(1696), StringTable.GetString(1721),
                StringTable.GetString(1746), StringTable.GetString(1771), StringTable.GetString(1796),
                StringTable.GetString(1821), StringTable.GetString(1846), StringTable.GetString(1865)
            };
            // Third edition list, 11 entries. The order of entries has no effect because the array
            // is used only for membership, so 535 coming before 520 changes nothing.
            string[] thirdEditions =
            {
                StringTable.GetString(430), StringTable.GetString(445), StringTable.GetString(460),
                StringTable.GetString(475), StringTable.GetString(490), StringTable.GetString(505),
                StringTable.GetString(535), StringTable.GetString(520), StringTable.GetString(550),
                StringTable.GetString(567), StringTable.GetString(584)
            };
            // Fourth edition list, 18 entries, checked last. An edition found in none of the four
            // lists skips every branch and yields the empty string.
            string[] fourthEditions =
            {
                StringTable.GetString(1884), StringTable.GetString(1903), StringTable.GetString(1922),
                StringTable.GetString(1941), StringTable.GetString(1960), StringTable.GetString(1979),
                StringTable.GetString(1998), StringTable.GetString(2017), StringTable.GetString(2036),
                StringTable.GetString(2053), StringTable.GetString(2070), StringTable.GetString(2087),
                StringTable.GetString(2100), StringTable.GetString(2113), StringTable.GetString(2130),
                StringTable.GetString(2147), StringTable.GetString(2164), StringTable.GetString(2181)
            };

            // Groups are tried in the order first, second, third, fourth, and the else-if chain
            // stops at the first list that contains the name. Each group has its own BillType
            // chain, which can accept keys the others lack or send a shared key to a different
            // result.
            if (firstEditions.Contains(EditionName))
            {
                // This chain has 18 branches. Like the other chains, it compares BillType with
                // each key in turn and stops at the first equal one. Example: an edition equal to
                // StringTable.GetString(1095) with a bill type equal to StringTable.GetString(665)
                // ends with StringTable.GetString(670).
                if (BillType == StringTable.GetString(601))
                {
                    billtype = StringTable.GetString(606);
                }
                else if (BillType == StringTable.GetString(941))
                {
                    // Key 941 maps to 2198 in this group and in the second. The third group maps
                    // 941 to 946, and the fourth group has no 941 branch, so the same bill type
                    // gives three different outcomes depending on the edition.
                    billtype = StringTable.GetString(2198);
                }
                else if (BillType == StringTable.GetString(2215))
                {
                    billtype = StringTable.GetString(622);
                }
                else if (BillType == StringTable.GetString(2222))
                {
                    billtype = StringTable.GetString(646);
                }
                else if (BillType == StringTable.GetString(665))
                {
                    billtype = StringTable.GetString(670);
                }
                else if (BillType == StringTable.GetString(677))
                {
                    billtype = StringTable.GetString(680);
                }
                else if (BillType == StringTable.GetString(695))
                {
                    billtype = StringTable.GetString(700);
                }
                else if (BillType == StringTable.GetString(2229))
                {
                    // Here result 724 is reached from key 2229, the key the fourth group also
                    // uses, while the second and third groups reach 724 from key 717.
                    billtype = StringTable.GetString(724);
                }
                else if (BillType == StringTable.GetString(753))
                {
                    billtype = StringTable.GetString(758);
                }
                else if (BillType == StringTable.GetString(775))
                {
                    billtype = StringTable.GetString(780);
                }
                else if (BillType == StringTable.GetString(985))
                {
                    billtype = StringTable.GetString(2236);
                }
                else if (BillType == StringTable.GetString(2255))
                {
                    billtype = StringTable.GetString(810);
                }
                else if (BillType == StringTable.GetString(2262))
                {
                    billtype = StringTable.GetString(834);
                }
                else if (BillType == StringTable.GetString(2269))
                {
                    billtype = StringTable.GetString(864);
                }
                else if (BillType == StringTable.GetString(889))
                {
                    billtype = StringTable.GetString(892);
                }
                else if (BillType == StringTable.GetString(921))
                {
                    billtype = StringTable.GetString(926);
                }
                else if (BillType == StringTable.GetString(2276))
                {
                    // The last two branches, keys 2276 and 2306, give results 2283 and 2313, which
                    // appear in no other group's chain.
                    billtype = StringTable.GetString(2283);
                }
                else if (BillType == StringTable.GetString(2306))
                {
                    billtype = StringTable.GetString(2313);
                }
            }
            else if (secondEditions.Contains(EditionName))
            {
                // The second chain has the same 18-branch shape as the first and shares its
                // results 606, 2198, 670, 680, 700, 758, 780, 2236, 892 and 926. The keys that
                // lead to 622, 646, 724, 810, 834 and 864 differ from the first chain.
                if (BillType == StringTable.GetString(601))
                {
                    billtype = StringTable.GetString(606);
                }
                else if (BillType == StringTable.GetString(941))
                {
                    billtype = StringTable.GetString(2198);
                }
                else if (BillType == StringTable.GetString(2338))
                {
                    // In this group key 2338 leads to 622 and key 2341 leads to 646. The fourth
                    // group uses the same two keys the other way round, 2341 to 622 and 2338 to
                    // 646.
                    billtype = StringTable.GetString(622);
                }
                else if (BillType == StringTable.GetString(2341))
                {
                    billtype = StringTable.GetString(646);
                }
                else if (BillType == StringTable.GetString(665))
                {
                    billtype = StringTable.GetString(670);
                }
                else if (BillType == StringTable.GetString(677))
                {
                    billtype = StringTable.GetString(680);
                }
                else if (BillType == StringTable.GetString(695))
                {
                    billtype = StringTable.GetString(700);
                }
                else if (BillType == StringTable.GetString(717))
                {
                    billtype = StringTable.GetString(724);
                }
                else if (BillType == StringTable.GetString(753))
                {
                    billtype = StringTable.GetString(758);
                }
                else if (BillType == StringTable.GetString(775))
                {
                    billtype = StringTable.GetString(780);
                }
                else if (BillType == StringTable.GetString(985))
                {
                    billtype = StringTable.GetString(2236);
                }
                else if (BillType == StringTable.GetString(805))
                {
                    billtype = StringTable.GetString(810);
                }
                else if (BillType == StringTable.GetString(2344))
                {
                    billtype = StringTable.GetString(834);
                }
                else if (BillType == StringTable.GetString(2351))
                {
                    billtype = StringTable.GetString(864);
                }
                else if (BillType == StringTable.GetString(889))
                {
                    billtype = StringTable.GetString(892);
                }
                else if (BillType == StringTable.GetString(921))
                {
                    billtype = StringTable.GetString(926);
                }
                else if (BillType == StringTable.GetString(2358))
                {
                    // The final two branches, keys 2358 and 2378, give results 2363 and 2383,
                    // which are used only in this group.
                    billtype = StringTable.GetString(2363);
                }
                else if (BillType == StringTable.GetString(2378))
                {
                    billtype = StringTable.GetString(2383);
                }
            }
            else if (thirdEditions.Contains(EditionName))
            {
                // The third chain has 16 branches and is the only one that uses keys 615, 639, 827
                // and 857, which lead to 622, 646, 834 and 864.
                if (BillType == StringTable.GetString(601))
                {
                    billtype = StringTable.GetString(606);
                }
                else if (BillType == StringTable.GetString(615))
                {
                    billtype = StringTable.GetString(622);
                }
                else if (BillType == StringTable.GetString(639))
                {
                    billtype = StringTable.GetString(646);
                }
                else if (BillType == StringTable.GetString(665))
                {
                    billtype = StringTable.GetString(670);
                }
                else if (BillType == StringTable.GetString(677))
                {
                    billtype = StringTable.GetString(680);
                }
                else if (BillType == StringTable.GetString(695))
                {
                    billtype = StringTable.GetString(700);
                }
                else if (BillType == StringTable.GetString(717))
                {
                    billtype = StringTable.GetString(724);
                }
                else if (BillType == StringTable.GetString(753))
                {
                    billtype = StringTable.GetString(758);
                }
                else if (BillType == StringTable.GetString(775))
                {
                    billtype = StringTable.GetString(780);
                }
                else if (BillType == StringTable.GetString(985))
                {
                    billtype = StringTable.GetString(2236);
                }
                else if (BillType == StringTable.GetString(805))
                {
                    billtype = StringTable.GetString(810);
                }
                else if (BillType == StringTable.GetString(827))
                {
                    billtype = StringTable.GetString(834);
                }
                else if (BillType == StringTable.GetString(857))
                {
                    billtype = StringTable.GetString(864);
                }
                else if (BillType == StringTable.GetString(889))
                {
                    billtype = StringTable.GetString(892);
                }
                else if (BillType == StringTable.GetString(921))
                {
                    billtype = StringTable.GetString(926);
                }
                else if (BillType == StringTable.GetString(941))
                {
                    // Key 941 is tested last in this chain and yields 946, whereas the first and
                    // second groups test it second and yield 2198.
                    billtype = StringTable.GetString(946);
                }
            }
            else if (fourthEditions.Contains(EditionName))
            {
                // The fourth chain has 15 branches, the fewest of the four. It has no branch for
                // key 941 and no results of its own: every result it can return also appears in
                // the first chain.
                if (BillType == StringTable.GetString(601))
                {
                    billtype = StringTable.GetString(606);
                }
                else if (BillType == StringTable.GetString(2341))
                {
                    billtype = StringTable.GetString(622);
                }
                else if (BillType == StringTable.GetString(2338))
                {
                    billtype = StringTable.GetString(646);
                }
                else if (BillType == StringTable.GetString(665))
                {
                    billtype = StringTable.GetString(670);
                }
                else if (BillType == StringTable.GetString(677))
                {
                    billtype = StringTable.GetString(680);
                }
                else if (BillType == StringTable.GetString(695))
                {
                    billtype = StringTable.GetString(700);
                }
                else if (BillType == StringTable.GetString(2229))
                {
                    // Keys 2229, 2255, 2262 and 2269 are shared with the first group and map to
                    // the same results there: 724, 810, 834 and 864.
                    billtype = StringTable.GetString(724);
                }
                else if (BillType == StringTable.GetString(753))
                {
                    billtype = StringTable.GetString(758);
                }
                else if (BillType == StringTable.GetString(775))
                {
                    billtype = StringTable.GetString(780);
                }
                else if (BillType == StringTable.GetString(985))
                {
                    billtype = StringTable.GetString(2236);
                }
                else if (BillType == StringTable.GetString(2255))
                {
                    billtype = StringTable.GetString(810);
                }
                else if (BillType == StringTable.GetString(2262))
                {
                    billtype = StringTable.GetString(834);
                }
                else if (BillType == StringTable.GetString(2269))
                {
                    billtype = StringTable.GetString(864);
                }
                else if (BillType == StringTable.GetString(889))
                {
                    billtype = StringTable.GetString(892);
                }
                else if (BillType == StringTable.GetString(921))
                {
                    // No catch-all branch follows, so an unmatched BillType leaves billtype empty,
                    // just as an unknown edition does.
                    billtype = StringTable.GetString(926);
                }
            }

            // Returns either one of the StringTable results chosen above or the initial empty
            // string.
            return billtype;

        }
    }
}
