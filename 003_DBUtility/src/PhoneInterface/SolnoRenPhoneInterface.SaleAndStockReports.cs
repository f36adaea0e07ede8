/*
 * Builds and runs two report queries, a sale detail report and a stock area report, by assembling
 * SQL text from numbered StringTable fragments in a StringBuilder and running it against the
 * database named by DbName. Both first call Fuchsia.Load with the user id and the
 * PNum/BNum/KNum/ANum/SNum/ENum values by ref. They then choose field and filter fragments from
 * those values, and splice in caller input only after passing it through EscapeSql. The result is
 * one table taken from the query result by a configured index. The other report overrides either
 * throw or return an empty table.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Assembles the query in a fixed order: select head, field list, joins, the date range,
        /// the type filters, the user restriction fragments, then the optional subjectDetailSql and
        /// the closing fragment. Moving an Append changes the SQL text, so the order matters.
        /// </summary>
        public override System.Data.DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // Must run before the branches below, because they compare PNum, BNum and KNum after
            // Load has had the chance to overwrite them. Here PNum, BNum and ENum are the caller's
            // arguments, while KNum, ANum and SNum belong to the instance.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder workSql = new StringBuilder();

            string ArItemField = "";
            string n2 = "";
            string ARItemTable = "";
            string ksNum = "";
            string ksWhere = "";
            string psField, bsID;
            string uid2 = "";
            string bsNum = "";
            string countStr = string.Empty;
            // When UserId equals one fixed table string, only the default field fragments are
            // chosen. countStr, uid2, bsNum, ksNum and ksWhere all stay empty, so no per-user
            // restriction is added.
            if (UserId == StringTable.GetString(28256))
            {
                psField = StringTable.GetString(1284719);
                bsID = StringTable.GetString(2129611);
            }
            else
            {
                // Each of PNum, BNum and KNum is tested against the same table string. Only a
                // mismatch switches to the alternate fragment and adds a restriction built around
                // the escaped UserId.
                if (PNum == StringTable.GetString(12982))
                {
                    psField = StringTable.GetString(1284719);
                    uid2 = StringTable.GetString(45231);
                }
                else
                {
                    psField = StringTable.GetString(2205600);
                    uid2 = StringTable.GetString(2205717);
                    // countStr is started here and extended in the BNum branch. If both PNum and
                    // BNum mismatch, the query gets both restrictions back to back.
                    countStr = string.Concat(StringTable.GetString(1332501), EscapeSql(UserId), StringTable.GetString(75));
                }
                if (BNum == StringTable.GetString(12982))
                {
                    bsID = StringTable.GetString(2129611);
                    bsNum = "";
                }
                else
                {
                    bsID = StringTable.GetString(2205766);
                    bsNum = StringTable.GetString(2129634);
                    countStr = string.Concat(countStr, StringTable.GetString(1396840), EscapeSql(UserId), StringTable.GetString(3626));
                }
                if (KNum == StringTable.GetString(12982))
                {
                    ksNum = StringTable.GetString(3600);
                    ksWhere = "";
                }
                else
                {
                    ksNum = StringTable.GetString(2205898);
                    ksWhere = string.Concat(ksWhere, StringTable.GetString(2206015), EscapeSql(UserId), StringTable.GetString(3626));
                }
            }
            string subjectDetailSql = "";
            // subjectDetailSql stays empty unless NotZreo equals one configured integer, and only
            // then is the extra fragment inserted before the closing text.
            if (NotZreo == IntConstants.GetIndex(213488))
            {
                subjectDetailSql = StringTable.GetString(2206050);
            }
            workSql.Append(StringTable.GetString(2206089));
            workSql.Append(StringTable.GetString(2206124));
            workSql.Append(StringTable.GetString(2064047));
            workSql.Append(StringTable.GetString(2058538));
            workSql.Append(StringTable.GetString(2058772));
            workSql.Append(StringTable.GetString(2058938));
            workSql.Append(StringTable.GetString(2059542));
            workSql.Append(StringTable.GetString(2059669));
            workSql.Append(StringTable.GetString(2206520));

            // string.Concat joins the array slots in index order. Any slot left unassigned is
            // null, which Concat treats as an empty string.
            string[] arr1 = new string[IntConstants.GetIndex(213492)];
            arr1[IntConstants.GetIndex(213496)] = StringTable.GetString(2206988);
            arr1[IntConstants.GetIndex(213500)] = ksNum;
            arr1[IntConstants.GetIndex(213504)] = StringTable.GetString(2207019);
            arr1[IntConstants.GetIndex(213508)] = psField;
            arr1[IntConstants.GetIndex(213512)] = bsID;
            arr1[IntConstants.GetIndex(213516)] = StringTable.GetString(195092);
            arr1[IntConstants.GetIndex(213520)] = n2;
            workSql.Append(string.Concat(arr1));
            workSql.Append(StringConcatenator3.Concat(StringTable.GetString(2060148), ARItemTable));
            workSql.Append(string.Concat(StringTable.GetString(2064318), ksWhere, uid2, StringTable.GetString(2064369)));
            workSql.Append(StringConcatenator3.Concat(StringTable.GetString(2064484), bsNum));

            string[] arr2 = new string[IntConstants.GetIndex(213524)];
            arr2[IntConstants.GetIndex(213528)] = StringTable.GetString(2060866);
            // BeginDate and EndDate are escaped but not parsed, so their format must already be
            // one the database accepts.
            arr2[IntConstants.GetIndex(213532)] = EscapeSql(BeginDate);
            arr2[IntConstants.GetIndex(213536)] = StringTable.GetString(1510496);
            arr2[IntConstants.GetIndex(213540)] = EscapeSql(EndDate);
            arr2[IntConstants.GetIndex(213544)] = StringTable.GetString(3626);
            workSql.Append(string.Concat(arr2));

            string[] arr3 = new string[IntConstants.GetIndex(213548)];
            arr3[IntConstants.GetIndex(213552)] = StringTable.GetString(1324306);
            arr3[IntConstants.GetIndex(213556)] = EscapeSql(PTypeID_);
            arr3[IntConstants.GetIndex(213560)] = StringTable.GetString(1324347);
            arr3[IntConstants.GetIndex(213564)] = EscapeSql(BTypeID_);
            arr3[IntConstants.GetIndex(213568)] = StringTable.GetString(1324400);
            arr3[IntConstants.GetIndex(213572)] = countStr;
            workSql.Append(string.Concat(arr3));

            string[] arr4 = new string[IntConstants.GetIndex(213576)];
            arr4[IntConstants.GetIndex(213580)] = StringTable.GetString(1959883);
            arr4[IntConstants.GetIndex(213584)] = EscapeSql(KTypeID_);
            arr4[IntConstants.GetIndex(213588)] = StringTable.GetString(1959928);
            arr4[IntConstants.GetIndex(213592)] = EscapeSql(ETypeID);
            arr4[IntConstants.GetIndex(213596)] = StringTable.GetString(2130138);
            arr4[IntConstants.GetIndex(213600)] = EscapeSql(STypeID_);
            arr4[IntConstants.GetIndex(213604)] = StringTable.GetString(151464);
            workSql.Append(string.Concat(arr4));
            workSql.Append(StringTable.GetString(2207106));
            workSql.Append(StringConcatenator3.Concat(StringTable.GetString(2198729), ArItemField));
            workSql.Append(string.Concat(StringTable.GetString(2207282), subjectDetailSql, StringTable.GetString(2207293)));
            // Runs the finished text on the database chosen by DbName and returns a single table
            // from the result by a configured index.
            return DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(workSql)).Tables[IntConstants.GetIndex(213608)];
        }

        public override System.Data.DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            // Every call throws the exception built by Ash.Create, so no table is ever returned.
            throw Ash.Create();
        }

        public override System.Data.DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            throw Ash.Create();
        }

        public override System.Data.DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            throw Ash.Create();
        }

        /// <summary>
        /// KNum is a parameter here, so Load's ref update lands on the argument. PNum, BNum, ANum,
        /// SNum and ENum are instance members.
        /// </summary>
        public override System.Data.DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder workSql = new StringBuilder();

            string cargosql = "";
            // The cargo filter is built only for a non-empty PTypeID_, and the escaped value
            // appears in it twice. Its first slot is the still-empty cargosql, so the result is
            // just the new fragment.
            if (!string.IsNullOrEmpty(PTypeID_))
            {
                string[] arr1 = new string[IntConstants.GetIndex(213612)];
                arr1[IntConstants.GetIndex(213616)] = cargosql;
                arr1[IntConstants.GetIndex(213620)] = StringTable.GetString(2207362);
                arr1[IntConstants.GetIndex(213624)] = EscapeSql(PTypeID_);
                arr1[IntConstants.GetIndex(213628)] = StringTable.GetString(2207403);
                arr1[IntConstants.GetIndex(213632)] = EscapeSql(PTypeID_);
                arr1[IntConstants.GetIndex(213636)] = StringTable.GetString(2207450);
                cargosql = string.Concat(arr1);
            }
            string ppField = "";
            string ksID = "";
            string ksNum = "";
            string countStr = "";
            // Mirrors the user handling of the sale detail report. A matching LoginID takes the
            // default ppField and ksID. Otherwise a mismatching PNum or KNum adds countStr or
            // ksNum, each restricting on the escaped LoginID.
            if (LoginID == StringTable.GetString(28256))
            {
                ppField = StringTable.GetString(195092);
                ksID = StringTable.GetString(3600);
            }
            else
            {
                if (PNum == StringTable.GetString(12982))
                {
                    ppField = StringTable.GetString(195092);
                }
                else
                {
                    ppField = StringTable.GetString(2207495);
                    countStr = string.Concat(StringTable.GetString(2207622), EscapeSql(LoginID), StringTable.GetString(4546));
                }
                if (KNum == StringTable.GetString(12982))
                {
                    ksID = StringTable.GetString(5762);
                }
                else
                {
                    ksID = StringTable.GetString(2207657);
                    ksNum = string.Concat(StringTable.GetString(2207782), EscapeSql(LoginID), StringTable.GetString(4546));
                }
            }
            string kTypeSql = "";
            // KTypeID_ must not be null, since Trim is called on it. A blank or whitespace-only
            // value takes the fixed fragment instead of an equality test on the escaped id.
            if (KTypeID_.Trim() == "")
            {
                kTypeSql = StringTable.GetString(2207821);
            }
            else
            {
                kTypeSql = string.Concat(StringTable.GetString(2207884), EscapeSql(KTypeID_), StringTable.GetString(1339291));
            }
            workSql.Append(StringTable.GetString(2207931));
            workSql.Append(StringTable.GetString(2208417));
            workSql.Append(StringTable.GetString(2208897));
            workSql.Append(StringTable.GetString(2209215));
            workSql.Append(StringTable.GetString(2209733));
            workSql.Append(StringTable.GetString(2210253));
            workSql.Append(string.Concat(StringTable.GetString(2210867), ppField, ksID, StringTable.GetString(2211039)));
            // kTypeSql, ksNum and countStr are placed back to back, so every non-empty fragment
            // must carry its own connecting SQL text.
            workSql.Append(string.Concat(StringTable.GetString(2211088), kTypeSql, ksNum, countStr));
            workSql.Append(string.Concat(StringTable.GetString(2211406), cargosql, StringTable.GetString(2211604)));
            // As in the sale detail report, the query text is run on DbName's database and one
            // table is picked by a configured index.
            return DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(workSql)).Tables[IntConstants.GetIndex(213640)];
        }

        public override System.Data.DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            // Ignores all its arguments and returns a new DataTable with no columns and no rows.
            DataTable dt = new DataTable();
            return dt;
        }
    }
}
