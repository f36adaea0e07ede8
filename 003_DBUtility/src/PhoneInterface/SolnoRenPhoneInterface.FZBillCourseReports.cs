/*
 * Builds SQL text for two bill-course queries by joining string-table fragments with caller
 * values, then returns whatever GetPubDataInfoBystrSql gives back. That call receives the database
 * name after SystemDbName maps it, the finished text and a new empty DataTable. Caller values pass
 * through SqlText before they are placed between fragments. The list query builds an optional
 * filter string from its non-blank arguments and picks one of three fixed statement bodies by
 * State. The detail query places a single voucher code in four spots.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, O'Neil becomes O''Neil. A null value comes back as null instead of throwing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Each filter argument is trimmed before it is checked. Trim on a null argument throws
        /// NullReferenceException, so callers must pass an empty string, not null, to mean no
        /// filter.
        /// </summary>
        public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            DataTable dataTable = new DataTable();
            StringBuilder sqlStr = new StringBuilder();
            // str1 collects filter fragments in a fixed order, one for each non-blank argument. If
            // every argument is blank, str1 stays empty and the chosen body runs without filters.
            // The trimmed length decides whether a filter is added, but the untrimmed value is
            // what gets inserted.
            string str1 = "";
            if (BeginDate.Trim().Length != 0)
            {
                str1 = str1 + StringTable.GetString(2056787) + SqlText(BeginDate) + StringTable.GetString(3626);
            }
            if (EndDate.Trim().Length != 0)
            {
                str1 = str1 + StringTable.GetString(2056824) + SqlText(EndDate) + StringTable.GetString(3626);
            }
            // The two save-date tests add only a fixed fragment; their argument values are not
            // placed into the text.
            if (SaveBeginDate.Trim().Length != 0)
            {
                str1 = str1 + StringTable.GetString(2056861);
            }
            if (SaveEnddate.Trim().Length != 0)
            {
                str1 = str1 + StringTable.GetString(2056918);
            }
            // The ID and code filters all close with fragment 102952, while the two date filters
            // close with 3626.
            if (EtypeID_.Trim().Length != 0)
            {
                str1 = str1 + StringTable.GetString(2056973) + SqlText(EtypeID_) + StringTable.GetString(102952);
            }
            if (BillCode.Trim().Length != 0)
            {
                str1 = str1 + StringTable.GetString(2057020) + SqlText(BillCode) + StringTable.GetString(102952);
            }
            if (KtypeID_.Trim().Length != 0)
            {
                str1 = str1 + StringTable.GetString(2057067) + SqlText(KtypeID_) + StringTable.GetString(102952);
            }
            if (KtypeID2_.Trim().Length != 0)
            {
                str1 = str1 + StringTable.GetString(2057114) + SqlText(KtypeID2_) + StringTable.GetString(102952);
            }
            if (PtypeID_.Trim().Length != 0)
            {
                str1 = str1 + StringTable.GetString(2057163) + SqlText(PtypeID_) + StringTable.GetString(102952);
            }
            // State is compared exactly, and case-sensitively, with two string-table values. Any
            // other value, including an empty string, falls through to the last branch.
            if (State == StringTable.GetString(12982))
            {
                StringBuilder stringBuilder = sqlStr.Append(StringTable.GetString(2112542));
                StringBuilder stringBuilder2 = sqlStr.Append(StringTable.GetString(2112854));
                StringBuilder stringBuilder3 = sqlStr.Append(StringTable.GetString(2113220));
                StringBuilder stringBuilder4 = sqlStr.Append(StringTable.GetString(2113518));
                StringBuilder stringBuilder5 = sqlStr.Append(StringTable.GetString(2113798));
                StringBuilder stringBuilder6 = sqlStr.Append(StringTable.GetString(2114074));
                StringBuilder stringBuilder7 = sqlStr.Append(StringTable.GetString(2114356));
                StringBuilder stringBuilder8 = sqlStr.Append(StringTable.GetString(2114642));
                StringBuilder stringBuilder9 = sqlStr.Append(StringTable.GetString(2115040));
                StringBuilder stringBuilder10 = sqlStr.Append(StringTable.GetString(2115286));
                StringBuilder stringBuilder11 = sqlStr.Append(StringTable.GetString(2115554));
                // The filter text is inserted only here, between fragments 2115848 and 45231. The
                // appends before and after it are joined with no separators, so their order must
                // be kept.
                StringBuilder stringBuilder12 = sqlStr.Append(StringTable.GetString(2115848) + str1 + StringTable.GetString(45231));
                StringBuilder stringBuilder13 = sqlStr.Append(StringTable.GetString(2115994));
            }
            else if (State == StringTable.GetString(14008))
            {
                StringBuilder stringBuilder14 = sqlStr.Append(StringTable.GetString(2116126));
                StringBuilder stringBuilder15 = sqlStr.Append(StringTable.GetString(2116406));
                StringBuilder stringBuilder16 = sqlStr.Append(StringTable.GetString(2116742));
                StringBuilder stringBuilder17 = sqlStr.Append(StringTable.GetString(2116839));
                StringBuilder stringBuilder18 = sqlStr.Append(StringTable.GetString(2116969));
                StringBuilder stringBuilder19 = sqlStr.Append(StringTable.GetString(2117229));
                StringBuilder stringBuilder20 = sqlStr.Append(StringTable.GetString(2117501));
                StringBuilder stringBuilder21 = sqlStr.Append(StringTable.GetString(2117781));
                StringBuilder stringBuilder22 = sqlStr.Append(StringTable.GetString(2118059));
                StringBuilder stringBuilder23 = sqlStr.Append(StringTable.GetString(2118329));
                StringBuilder stringBuilder24 = sqlStr.Append(StringTable.GetString(2118615));
                StringBuilder stringBuilder25 = sqlStr.Append(StringTable.GetString(2118745));
                StringBuilder stringBuilder26 = sqlStr.Append(StringTable.GetString(2118887));
                StringBuilder stringBuilder27 = sqlStr.Append(StringTable.GetString(2119014));
                StringBuilder stringBuilder28 = sqlStr.Append(StringTable.GetString(2119230));
                StringBuilder stringBuilder29 = sqlStr.Append(StringTable.GetString(2119315));
                // The second body follows the same pattern, except that the filter is closed by
                // fragment 2119642.
                StringBuilder stringBuilder30 = sqlStr.Append(StringTable.GetString(2119603) + str1 + StringTable.GetString(2119642));
                StringBuilder stringBuilder31 = sqlStr.Append(StringTable.GetString(2119836));
            }
            else
            {
                // This fallback body never includes str1, so when State matches neither value,
                // every filter argument has no effect on the query.
                StringBuilder stringBuilder32 = sqlStr.Append(StringTable.GetString(2119915));
                StringBuilder stringBuilder33 = sqlStr.Append(StringTable.GetString(2120036));
                StringBuilder stringBuilder34 = sqlStr.Append(StringTable.GetString(2120346));
                StringBuilder stringBuilder35 = sqlStr.Append(StringTable.GetString(2120650));
            }
            // The returned table is whatever GetPubDataInfoBystrSql produces for the mapped
            // database name and the finished text.
            return GetPubDataInfoBystrSql(SystemDbName(DbName), sqlStr.ToString(), dataTable);
        }
        /// <summary>
        /// Returns detail rows for one voucher code. The code is escaped once and reused everywhere
        /// it is needed. A null Vchcode stays null, and string concatenation turns it into empty
        /// text.
        /// </summary>
        public override DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode)
        {
            DataTable dataTable = new DataTable();
            StringBuilder sqlStr = new StringBuilder();
            string vchcode = SqlText(Vchcode);
            sqlStr.Append(StringTable.GetString(2120928));
            sqlStr.Append(StringTable.GetString(2121212));
            sqlStr.Append(StringTable.GetString(2121494));
            sqlStr.Append(StringTable.GetString(2121766));
            sqlStr.Append(StringTable.GetString(2122000));
            sqlStr.Append(StringTable.GetString(2122270));
            sqlStr.Append(StringTable.GetString(2122576));
            sqlStr.Append(StringTable.GetString(2122808));
            sqlStr.Append(StringTable.GetString(2123082));
            sqlStr.Append(StringTable.GetString(2123328));
            sqlStr.Append(StringTable.GetString(2123568));
            sqlStr.Append(StringTable.GetString(2123834));
            sqlStr.Append(StringTable.GetString(2124068));
            sqlStr.Append(StringTable.GetString(2124306));
            sqlStr.Append(StringTable.GetString(2124558));
            sqlStr.Append(StringTable.GetString(2124816));
            sqlStr.Append(StringTable.GetString(2125072));
            sqlStr.Append(StringTable.GetString(2125316));
            sqlStr.Append(StringTable.GetString(2125576));
            sqlStr.Append(StringTable.GetString(2125798));
            // The voucher code appears twice here and twice more two lines below, so all four
            // spots get the same escaped value; for Vchcode 12'3, each one receives 12''3.
            sqlStr.Append(StringTable.GetString(2126026) + vchcode + StringTable.GetString(2126067) + vchcode + StringTable.GetString(2126102));
            sqlStr.Append(StringTable.GetString(2126137));
            sqlStr.Append(StringTable.GetString(2126397) + vchcode + StringTable.GetString(2126551) + vchcode + StringTable.GetString(3626));
            sqlStr.Append(StringTable.GetString(2126588));
            sqlStr.Append(StringTable.GetString(2126846));
            // This runs through the same path as the list query: the name is mapped by
            // SystemDbName, and a new empty DataTable is passed in.
            return GetPubDataInfoBystrSql(SystemDbName(DbName), sqlStr.ToString(), dataTable);
        }
    }
}
