/*
 * Fills a new 保单类型 column on a DataTable by translating each row's 业务类型 value. The edition name
 * picks one of seven ID groups, and each group has its own code-to-text map. Every ID in these
 * tables is resolved to text through ColumnNameLookup.Get before it is compared or written. The
 * Editions arrays and BillTypeMap tables are shared, read-only state, and GetBillTypeName drives
 * MatchesAny and SetBillType.
 */
using System.Data;
using Singletons;
namespace BLL.Interface
{
    public partial class GetBusinessInReport
    {
        /// <summary>
        /// Each EditionsN array lists lookup IDs whose text is compared with EditionName; group N
        /// selects BillTypeMapN.
        /// </summary>
        private static readonly int[] Editions1 = { 3099, 3116, 3129, 3146, 3163, 3176, 3193, 3210, 3227, 3244 };
        private static readonly int[] Editions2 = { 3261, 3280, 3299, 3318, 3356, 3375, 3394, 3413 };
        private static readonly int[] Editions3 = { 3432, 1801, 1822, 1843, 1864, 1885, 1906, 1929, 1950, 1971, 960, 1118, 1143, 1168, 1193, 1218, 1243, 1268, 1295, 3603, 3630, 3655 };
        private static readonly int[] Editions4 = { 434, 1320, 1345, 1370, 1395, 1445, 1420, 3453, 1470, 1495, 1520, 1545, 3490, 3527, 1564, 3546, 3565, 3584 };
        private static readonly int[] Editions5 = { 985, 1006, 1027, 1048, 1069, 1084, 1101 };
        private static readonly int[] Editions6 = { 3674, 3705, 3728, 3743, 3756, 3769, 3782, 3803, 3816, 1583, 1598, 1647, 1662, 1677, 1692, 1707, 1722, 1613, 1630 };
        private static readonly int[] Editions7 = { 1992 };

        /// <summary>
        /// Each row pairs an input-code ID in column 0 with an output-text ID in column 1. Several
        /// codes can share one output: in BillTypeMap2, both 3856 and 4036 give 3861.
        /// </summary>
        private static readonly int[,] BillTypeMap1 =
        {
            { 2389, 3831 }, { 3838, 3841 }, { 3856, 3861 }, { 3870, 3875 }, { 3892, 3895 }, { 3912, 3915 },
            { 2425, 3934 }, { 2401, 3951 }, { 3980, 3985 }, { 4002, 4007 }, { 6430, 6437 }, { 4036, 4225 }
        };

        private static readonly int[,] BillTypeMap2 =
        {
            { 2389, 3831 }, { 3838, 3841 }, { 3856, 3861 }, { 4036, 3861 }, { 3870, 3875 }, { 4041, 3875 },
            { 4048, 4055 }, { 3892, 3895 }, { 3912, 3915 }, { 2425, 3934 }, { 2401, 3951 }, { 3980, 3985 },
            { 4002, 4007 }, { 6430, 6437 }
        };

        private static readonly int[,] BillTypeMap3 =
        {
            { 2389, 3831 }, { 4080, 4085 }, { 2411, 4104 }, { 2418, 4127 }, { 4152, 4157 }, { 3838, 3841 },
            { 2384, 4182 }, { 3856, 3861 }, { 3870, 3875 }, { 2394, 3895 }, { 4197, 3915 }, { 2425, 3934 },
            { 2401, 3951 }, { 4204, 3985 }, { 4211, 4007 }, { 4218, 4225 }
        };

        private static readonly int[,] BillTypeMap4 =
        {
            { 2389, 3831 }, { 3838, 3841 }, { 2384, 4182 }, { 2404, 4127 }, { 4238, 4104 }, { 4080, 4085 },
            { 4152, 4157 }, { 3856, 3861 }, { 3870, 3875 }, { 3892, 3895 }, { 3912, 3915 }, { 2425, 3934 },
            { 2401, 3951 }, { 3980, 3985 }, { 4245, 4007 }
        };

        private static readonly int[,] BillTypeMap5 =
        {
            { 2389, 3831 }, { 3838, 3841 }, { 3856, 3861 }, { 3870, 3875 }, { 2394, 3895 }, { 4197, 3915 },
            { 2425, 3934 }, { 2401, 3951 }, { 3980, 3985 }, { 4252, 4225 }
        };

        private static readonly int[,] BillTypeMap6 =
        {
            { 2389, 3831 }, { 3838, 3841 }, { 3856, 3861 }, { 3870, 3875 }, { 4261, 3895 }, { 4268, 3915 },
            { 6456, 3934 }, { 4152, 3934 }, { 2401, 3951 }, { 2384, 4182 }, { 3980, 3985 }, { 4080, 4085 }
        };

        /// <summary>
        /// A fallback map for Editions6 only, matched against the column named by lookup 2009
        /// instead of 业务类型.
        /// </summary>
        private static readonly int[,] BillTypeMap6BySecondColumn =
        {
            { 4275, 4127 }, { 4282, 4104 }, { 4036, 4225 }
        };

        private static readonly int[,] BillTypeMap7 =
        {
            { 2389, 3831 }, { 3838, 3841 }, { 3856, 3861 }, { 3870, 3875 }, { 2394, 3895 }, { 4197, 3915 },
            { 2425, 3934 }, { 2401, 3951 }, { 4204, 3985 }, { 4218, 4225 }
        };

        /// <summary>
        /// 转换业务类型
        /// </summary>
        public DataTable GetBillTypeName(string EditionName, DataTable dt)
        {
            // A missing 业务类型 column is added so the reads below do not throw; its cells are
            // DBNull, and ToString turns them into an empty string.
            if (!(dt.Columns.Contains("业务类型")))
            {
                dt.Columns.Add("业务类型", typeof(string));
            }
            // There is no Contains check here, so calling this twice on the same table throws
            // DuplicateNameException.
            dt.Columns.Add("保单类型", typeof(string));
            foreach (DataRow row in dt.Rows)
            {
                string code = row["业务类型"].ToString();
                // Groups are tried in order and the first match decides the map. If an edition
                // matches no group, 保单类型 stays DBNull.
                if (MatchesAny(EditionName, Editions1))
                {
                    SetBillType(row, code, BillTypeMap1);
                }
                else if (MatchesAny(EditionName, Editions2))
                {
                    SetBillType(row, code, BillTypeMap2);
                }
                else if (MatchesAny(EditionName, Editions3))
                {
                    SetBillType(row, code, BillTypeMap3);
                }
                else if (MatchesAny(EditionName, Editions4))
                {
                    SetBillType(row, code, BillTypeMap4);
                }
                else if (MatchesAny(EditionName, Editions5))
                {
                    SetBillType(row, code, BillTypeMap5);
                }
                else if (MatchesAny(EditionName, Editions6))
                {
                    // SetBillType returns false when no map entry matches. Only then is the second
                    // column tried. If that column is absent, indexing it throws.
                    if (!SetBillType(row, code, BillTypeMap6))
                    {
                        SetBillType(row, row[ColumnNameLookup.Get(2009)].ToString(), BillTypeMap6BySecondColumn);
                    }
                }
                else if (MatchesAny(EditionName, Editions7))
                {
                    SetBillType(row, code, BillTypeMap7);
                }
            }
            // The same table instance is changed in place and returned.
            return dt;
        }

        /// <summary>
        /// This is a linear scan with ordinal string equality, and it returns on the first ID whose
        /// text equals value.
        /// </summary>
        private static bool MatchesAny(string value, int[] textIds)
        {
            foreach (int id in textIds)
            {
                if (value == ColumnNameLookup.Get(id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true after writing the first match, so if two IDs resolve to the same text, the
        /// earlier pair wins. On false, the row is left untouched.
        /// </summary>
        private static bool SetBillType(DataRow row, string code, int[,] mapping)
        {
            for (int i = 0; i < mapping.GetLength(0); i++)
            {
                if (code == ColumnNameLookup.Get(mapping[i, 0]))
                {
                    row["保单类型"] = ColumnNameLookup.Get(mapping[i, 1]);
                    return true;
                }
            }
            return false;
        }
    }
}
