/*
 * Fills in the outgoing tax-control type on each order-detail row from the incoming edition name
 * and the row's outgoing template text. Every edition, template and type string comes from
 * StringTable by numeric id, and the code compares strings only. GetBillTypeName adds any missing
 * output columns and then processes each row. For each row, FindEditionGroup picks the edition's
 * group, and ApplyRules checks that group's pairs in order. The first pair that matches overwrites
 * 转出税控类型. The same DataTable is changed in place and returned.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

using Support;


namespace DBUtility
{
    public partial class Billtype
    {
        // 各组转入版本(字符串表编号)
        private static readonly int[][] EditionGroups = new int[][]
        {
            new int[] { 2070, 2087, 2164, 2181, 2130, 2053, 2036, 2100, 2113, 2147 },
            new int[] { 1884, 1903, 1922, 1941, 1960, 1979, 1998, 2017 },
            new int[] { 2682, 1028, 1207, 1228, 1249, 1270, 1291, 1314, 1335, 1356,
                        1049, 1377, 1402, 1427, 1452, 1477, 1502, 1527, 1554, 2853, 2880, 2905 },
            new int[] { 1596, 1621, 1646, 1671, 1696, 1721, 1746, 2703, 1771, 1796, 1821, 1865, 2740, 2777, 1846, 2796, 2815, 2834 },
            new int[] { 1074, 1095, 1116, 1137, 1158, 1173, 1190 },
            new int[] { 2924, 2955, 2978, 2993, 3006, 2400, 3019, 3040, 3053, 430, 445, 460, 475, 490, 505, 535, 520, 550, 567 },
            new int[] { 1579 }
        };

        // 各组对照规则: {原值, 转出值}, 按顺序取第一个匹配
        private static readonly int[][,] GroupRules = new int[][,]
        {
            new int[,] { { 665, 670 }, { 677, 680 }, { 601, 606 }, { 695, 700 }, { 2338, 622 }, { 2341, 646 }, { 753, 758 }, { 889, 892 }, { 805, 810 },
                         { 2533, 724 }, { 2452, 2433 }, { 2538, 2413 }, { 2567, 2543 }, { 2560, 2543 }, { 827, 3068 }, { 2526, 2491 }, { 2484, 2459 } },
            new int[,] { { 665, 670 }, { 677, 680 }, { 601, 606 }, { 695, 700 }, { 3089, 700 }, { 2484, 2459 }, { 2338, 622 }, { 2341, 646 }, { 753, 758 },
                         { 889, 892 }, { 805, 810 }, { 2533, 724 }, { 2452, 2433 }, { 2538, 2413 }, { 2567, 2543 }, { 2560, 2543 }, { 2526, 2491 } },
            new int[,] { { 665, 670 }, { 941, 2198 }, { 985, 2236 }, { 2262, 834 }, { 2269, 864 }, { 775, 780 }, { 677, 680 }, { 921, 926 }, { 601, 606 },
                         { 695, 700 }, { 2215, 622 }, { 2222, 646 }, { 753, 758 }, { 889, 892 }, { 2255, 810 }, { 2229, 724 }, { 2426, 2413 } },
            new int[,] { { 665, 670 }, { 941, 2198 }, { 677, 680 }, { 921, 926 }, { 2351, 864 }, { 2344, 834 }, { 985, 2236 }, { 775, 780 }, { 601, 606 },
                         { 695, 700 }, { 2338, 622 }, { 2341, 646 }, { 753, 758 }, { 889, 892 }, { 805, 810 }, { 717, 724 } },
            new int[,] { { 665, 670 }, { 941, 2198 }, { 677, 680 }, { 601, 606 }, { 695, 700 }, { 2215, 622 }, { 2222, 646 }, { 753, 758 }, { 889, 892 },
                         { 805, 810 }, { 2574, 2413 } },
            new int[,] { { 665, 670 }, { 941, 2198 }, { 677, 680 }, { 601, 606 }, { 695, 700 }, { 615, 622 }, { 639, 646 }, { 3096, 758 }, { 775, 758 },
                         { 889, 892 }, { 921, 926 }, { 805, 810 }, { 985, 2236 } },
            new int[,] { { 665, 670 }, { 941, 2198 }, { 677, 680 }, { 601, 606 }, { 695, 700 }, { 2215, 622 }, { 2222, 646 }, { 753, 758 }, { 889, 892 },
                         { 2255, 810 }, { 2426, 2413 } }
        };

        // 该组在主规则未匹配时, 再按另一列对照
        private const int ExtraColumnGroup = 5;
        /// <summary>
        /// StringTable id whose string is the name of the second column that group 5 checks.
        /// </summary>
        private const int ExtraColumnId = 3101;
        /// <summary>
        /// Pairs work like GroupRules pairs, but they are compared against the column named by
        /// ExtraColumnId.
        /// </summary>
        private static readonly int[,] ExtraColumnRules = new int[,] { { 2583, 864 }, { 2590, 834 }, { 2538, 2413 } };

        /// <summary>
        /// 根据转入版本  自动匹配转出版本
        /// </summary>
        /// <param name="EditionName">软件版本 </param>
        /// <param name="dt">订单细表</param>
        /// <returns></returns>
        public static DataTable GetBillTypeName(string EditionName, DataTable dt)
        {
            // The three columns are added as strings only when absent, so later indexing by these
            // names cannot throw for a missing column.
            if (!dt.Columns.Contains("转出模版"))
            {
                dt.Columns.Add("转出模版", System.Type.GetType("System.String"));
            }
            if (!dt.Columns.Contains("转出税控类型"))
            {
                dt.Columns.Add("转出税控类型", System.Type.GetType("System.String"));
            }
            if (!dt.Columns.Contains("转出模版编号"))
            {
                dt.Columns.Add("转出模版编号", System.Type.GetType("System.String"));
            }
            
            foreach (DataRow dr in dt.Rows)
            {
                // This copies the type before any rule overwrites it, so 转出模版编号 keeps the row's
                // earlier value. In a freshly added column that value is DBNull.
                dr["转出模版编号"] = dr["转出税控类型"];
                // The group depends only on EditionName, so every row gets the same result. An
                // edition found in no group leaves the row with just the copy above.
                int group = FindEditionGroup(EditionName);
                if (group < 0)
                    continue;
                // A match in the main rules ends the row, so the extra column is consulted only
                // when no main rule matched.
                if (ApplyRules(dr, "转出模版", GroupRules[group]))
                    continue;
                // Only group index 5 has a fallback. Other groups leave 转出税控类型 unchanged when
                // nothing matches.
                if (group == ExtraColumnGroup)
                    ApplyRules(dr, StringTable.GetString(ExtraColumnId), ExtraColumnRules);
            }
            return dt;
        }

        /// <summary>
        /// 查找转入版本所属的组, 未找到返回 -1
        /// </summary>
        private static int FindEditionGroup(string editionName)
        {
            // Groups are scanned in array order and the first containing group wins. For example,
            // a name equal to the string for id 1579 returns 6.
            for (int g = 0; g < EditionGroups.Length; g++)
            {
                foreach (int id in EditionGroups[g])
                {
                    if (editionName == StringTable.GetString(id))
                        return g;
                }
            }
            return -1;
        }

        /// <summary>
        /// 按规则对照指定列, 匹配时写入转出税控类型
        /// </summary>
        private static bool ApplyRules(DataRow dr, string column, int[,] rules)
        {
            // The cell is stringified before comparing. Case and spacing must match the
            // StringTable text exactly, because the comparison is ordinal equality.
            string value = dr[column].ToString();
            for (int k = 0; k < rules.GetLength(0); k++)
            {
                // Order matters because several source ids can map to one target. For example,
                // both 2567 and 2560 yield 2543 in group 0, and only the first hit is applied.
                if (value == StringTable.GetString(rules[k, 0]))
                {
                    dr["转出税控类型"] = StringTable.GetString(rules[k, 1]);
                    return true;
                }
            }
            return false;
        }


    }

}
