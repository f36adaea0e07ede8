/*
 * Maps a bill-type string and an edition-name string to a bill-type code. Every literal comes from
 * StringTable.GetString by integer index, through the private Text helper. GetBillTypeid first
 * finds the group of editions that EditionName belongs to by calling IsOneOf with that group's
 * index list. It then walks an if/else chain that compares BillType against table strings and
 * returns the table string paired with the first equal one. The helpers keep no state, so every
 * comparison does a fresh table lookup and the calls carry no ordering requirement.
 */
using System.Text;
using Support;

namespace DBUtility
{
    /// <summary>
    /// 票据类型方法
    /// </summary>
    public partial class Billtype
    {
        /// <summary>
        /// 获取版本类型和票据类型对应的票据类型编码
        /// </summary>
        /// <param name="BillType"></param>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public static string GetBillTypeid(string BillType, string EditionName)
        {
            // The empty string is the fallback result. It is returned unchanged when EditionName
            // is in none of the six groups, or when the matched group has no branch for BillType,
            // so callers must read an empty result as "no mapping".
            string returns = "";

            // Edition groups are tested top to bottom and only the first matching group is used,
            // so an edition string listed under more than one index list always takes the earlier
            // group's mapping. An edition outside every group costs 68 lookups and comparisons (1
            // + 18 + 7 + 18 + 12 + 12) before falling through.
            if (IsOneOf(EditionName, 1579))
            {
                // Within a group, branches are checked in order and stop at the first equal
                // string. The comparison is C# string ==, which is ordinal and case-sensitive with
                // no trimming, so a bill type that differs only by case or surrounding spaces
                // matches nothing.
                if (BillType == Text(2313))
                {
                    returns = Text(2306);
                }
                else if (BillType == Text(2198))
                {
                    returns = Text(941);
                }
                else if (BillType == Text(670))
                {
                    returns = Text(665);
                }
                else if (BillType == Text(680))
                {
                    returns = Text(677);
                }
                else if (BillType == Text(606))
                {
                    returns = Text(601);
                }
                else if (BillType == Text(700))
                {
                    returns = Text(695);
                }
                else if (BillType == Text(622))
                {
                    // The same BillType index can map to different codes in different groups.
                    // Text(622) gives Text(2215) here and in the third and fourth groups,
                    // Text(2338) in the second and fifth, and Text(615) in the last, so a change
                    // to one mapping must be made group by group.
                    returns = Text(2215);
                }
                else if (BillType == Text(646))
                {
                    returns = Text(2222);
                }
                else if (BillType == Text(758))
                {
                    returns = Text(753);
                }
                else if (BillType == Text(892))
                {
                    returns = Text(889);
                }
                else if (BillType == Text(810))
                {
                    returns = Text(2255);
                }
                else if (BillType == Text(2413))
                {
                    returns = Text(2426);
                }
            }
            else if (IsOneOf(EditionName, 1884, 1903, 1922, 1941, 1960, 1979, 1998, 2017, 2036, 2053, 2070, 2087, 2164, 2181, 2130, 2100, 2113, 2147))
            {
                // The second group covers eighteen edition indexes and is the only group with a
                // nested edition test, under its Text(2543) branch further down.
                if (BillType == Text(606))
                {
                    returns = Text(601);
                }
                else if (BillType == Text(622))
                {
                    returns = Text(2338);
                }
                else if (BillType == Text(646))
                {
                    returns = Text(2341);
                }
                else if (BillType == Text(2433))
                {
                    returns = Text(2452);
                }
                else if (BillType == Text(670))
                {
                    returns = Text(665);
                }
                else if (BillType == Text(680))
                {
                    returns = Text(677);
                }
                else if (BillType == Text(700))
                {
                    returns = Text(695);
                }
                else if (BillType == Text(2459))
                {
                    returns = Text(2484);
                }
                else if (BillType == Text(2491))
                {
                    returns = Text(2526);
                }
                else if (BillType == Text(724))
                {
                    returns = Text(2533);
                }
                else if (BillType == Text(758))
                {
                    returns = Text(753);
                }
                else if (BillType == Text(780))
                {
                    returns = Text(775);
                }
                else if (BillType == Text(2236))
                {
                    returns = Text(985);
                }
                else if (BillType == Text(810))
                {
                    returns = Text(2255);
                }
                else if (BillType == Text(834))
                {
                    returns = Text(2262);
                }
                else if (BillType == Text(864))
                {
                    returns = Text(2269);
                }
                else if (BillType == Text(892))
                {
                    returns = Text(889);
                }
                else if (BillType == Text(926))
                {
                    returns = Text(921);
                }
                else if (BillType == Text(2413))
                {
                    // Text(2413) maps to Text(2538) here and in the fifth and last groups, but to
                    // Text(2426) in the first and fourth groups and to Text(2574) in the third.
                    returns = Text(2538);
                }
                else if (BillType == Text(2543))
                {
                    // Only the edition equal to Text(2017), which is one of this group's own
                    // eighteen indexes, receives Text(2560). The other seventeen editions of the
                    // group receive Text(2567) for the same bill type.
                    if (EditionName == Text(2017))
                    {
                        returns = Text(2560);
                    }
                    else
                    {
                        returns = Text(2567);
                    }
                }
            }
            else if (IsOneOf(EditionName, 1074, 1095, 1116, 1137, 1158, 1173, 1190))
            {
                // Example: if EditionName equals Text(1095), it fails the first group and all
                // eighteen second-group checks, then matches this group's second index. A BillType
                // equal to Text(724) then skips the first seven branches here and returns
                // Text(2229).
                if (BillType == Text(606))
                {
                    returns = Text(601);
                }
                else if (BillType == Text(2198))
                {
                    returns = Text(941);
                }
                else if (BillType == Text(622))
                {
                    returns = Text(2215);
                }
                else if (BillType == Text(646))
                {
                    returns = Text(2222);
                }
                else if (BillType == Text(670))
                {
                    returns = Text(665);
                }
                else if (BillType == Text(680))
                {
                    returns = Text(677);
                }
                else if (BillType == Text(700))
                {
                    returns = Text(695);
                }
                else if (BillType == Text(724))
                {
                    returns = Text(2229);
                }
                else if (BillType == Text(758))
                {
                    returns = Text(753);
                }
                else if (BillType == Text(780))
                {
                    returns = Text(775);
                }
                else if (BillType == Text(2236))
                {
                    returns = Text(985);
                }
                else if (BillType == Text(810))
                {
                    // Text(810) yields Text(805) here, as in the fifth and last groups, whereas
                    // the first, second and fourth groups return Text(2255) for it.
                    returns = Text(805);
                }
                else if (BillType == Text(834))
                {
                    returns = Text(2262);
                }
                else if (BillType == Text(864))
                {
                    returns = Text(2269);
                }
                else if (BillType == Text(892))
                {
                    returns = Text(889);
                }
                else if (BillType == Text(926))
                {
                    returns = Text(921);
                }
                else if (BillType == Text(2413))
                {
                    returns = Text(2574);
                }
            }
            else if (IsOneOf(EditionName, 1028, 1049, 1207, 1228, 1249, 1270, 1291, 1314, 1335, 1356, 1377, 1402, 1427, 1452, 1477, 1502, 1527, 1554))
            {
                // The fourth group has the most edition indexes along with the second, and it is
                // the only group with a Text(2283) branch, which returns Text(2276).
                if (BillType == Text(606))
                {
                    returns = Text(601);
                }
                else if (BillType == Text(622))
                {
                    returns = Text(2215);
                }
                else if (BillType == Text(646))
                {
                    returns = Text(2222);
                }
                else if (BillType == Text(2198))
                {
                    returns = Text(941);
                }
                else if (BillType == Text(670))
                {
                    returns = Text(665);
                }
                else if (BillType == Text(680))
                {
                    returns = Text(677);
                }
                else if (BillType == Text(700))
                {
                    returns = Text(695);
                }
                else if (BillType == Text(2413))
                {
                    returns = Text(2426);
                }
                else if (BillType == Text(724))
                {
                    returns = Text(2229);
                }
                else if (BillType == Text(758))
                {
                    returns = Text(753);
                }
                else if (BillType == Text(780))
                {
                    returns = Text(775);
                }
                else if (BillType == Text(2236))
                {
                    returns = Text(985);
                }
                else if (BillType == Text(810))
                {
                    returns = Text(2255);
                }
                else if (BillType == Text(834))
                {
                    returns = Text(2262);
                }
                else if (BillType == Text(864))
                {
                    returns = Text(2269);
                }
                else if (BillType == Text(892))
                {
                    returns = Text(889);
                }
                else if (BillType == Text(926))
                {
                    returns = Text(921);
                }
                else if (BillType == Text(2283))
                {
                    returns = Text(2276);
                }
            }
            else if (IsOneOf(EditionName, 1596, 1621, 1646, 1671, 1696, 1721, 1746, 1771, 1796, 1821, 1846, 1865))
            {
                // The fifth group alone has the Text(2363) and Text(2383) branches. Its results
                // for Text(834) and Text(864), namely Text(2344) and Text(2351), appear in no
                // other group.
                if (BillType == Text(606))
                {
                    returns = Text(601);
                }
                else if (BillType == Text(2198))
                {
                    returns = Text(941);
                }
                else if (BillType == Text(622))
                {
                    returns = Text(2338);
                }
                else if (BillType == Text(646))
                {
                    returns = Text(2341);
                }
                else if (BillType == Text(670))
                {
                    returns = Text(665);
                }
                else if (BillType == Text(680))
                {
                    returns = Text(677);
                }
                else if (BillType == Text(700))
                {
                    returns = Text(695);
                }
                else if (BillType == Text(724))
                {
                    returns = Text(717);
                }
                else if (BillType == Text(758))
                {
                    returns = Text(753);
                }
                else if (BillType == Text(780))
                {
                    returns = Text(775);
                }
                else if (BillType == Text(2236))
                {
                    returns = Text(985);
                }
                else if (BillType == Text(810))
                {
                    returns = Text(805);
                }
                else if (BillType == Text(834))
                {
                    returns = Text(2344);
                }
                else if (BillType == Text(864))
                {
                    returns = Text(2351);
                }
                else if (BillType == Text(892))
                {
                    returns = Text(889);
                }
                else if (BillType == Text(926))
                {
                    returns = Text(921);
                }
                else if (BillType == Text(2363))
                {
                    returns = Text(2358);
                }
                else if (BillType == Text(2383))
                {
                    returns = Text(2378);
                }
                else if (BillType == Text(2413))
                {
                    returns = Text(2538);
                }
            }
            else if (IsOneOf(EditionName, 2400, 430, 445, 460, 475, 490, 505, 535, 520, 550, 567, 584))
            {
                // The last group is the only one that handles Text(946) and Text(1003). They
                // return Text(941) and Text(985), the same codes other groups give for Text(2198)
                // and Text(2236). The order of indexes inside an IsOneOf list only changes how
                // many lookups run before a match, not which group is chosen.
                if (BillType == Text(606))
                {
                    returns = Text(601);
                }
                else if (BillType == Text(622))
                {
                    returns = Text(615);
                }
                else if (BillType == Text(646))
                {
                    returns = Text(639);
                }
                else if (BillType == Text(670))
                {
                    returns = Text(665);
                }
                else if (BillType == Text(680))
                {
                    returns = Text(677);
                }
                else if (BillType == Text(700))
                {
                    returns = Text(695);
                }
                else if (BillType == Text(724))
                {
                    returns = Text(717);
                }
                else if (BillType == Text(758))
                {
                    returns = Text(775);
                }
                else if (BillType == Text(780))
                {
                    returns = Text(775);
                }
                else if (BillType == Text(2236))
                {
                    returns = Text(985);
                }
                else if (BillType == Text(810))
                {
                    returns = Text(805);
                }
                else if (BillType == Text(2413))
                {
                    returns = Text(2538);
                }
                else if (BillType == Text(892))
                {
                    returns = Text(889);
                }
                else if (BillType == Text(926))
                {
                    returns = Text(921);
                }
                else if (BillType == Text(864))
                {
                    returns = Text(2583);
                }
                else if (BillType == Text(834))
                {
                    returns = Text(2590);
                }
                else if (BillType == Text(946))
                {
                    returns = Text(941);
                }
                else if (BillType == Text(1003))
                {
                    returns = Text(985);
                }
            }

            // Holds the code from the first matching branch of the chosen group, or the empty
            // string set at the start.
            return returns;
        }

        /// <summary>
        /// Each call goes straight to StringTable.GetString with no caching in this class, so an
        /// index is looked up again every time a branch or IsOneOf reaches it.
        /// </summary>
        private static string Text(int index)
        {
            return StringTable.GetString(index);
        }

        /// <summary>
        /// Returns true as soon as value equals the table string at one of the indexes, trying them
        /// in the given order; an empty index list returns false. The params array lets each group
        /// pass its indexes inline, including the single-index call for the first group.
        /// </summary>
        private static bool IsOneOf(string value, params int[] indexes)
        {
            foreach (int index in indexes)
            {
                // With string ==, a null value matches only if the table itself returns null for
                // that index.
                if (value == Text(index))
                {
                    return true;
                }
            }
            // Reached only after every index has been tried without finding an equal string.
            return false;
        }
    }
}
