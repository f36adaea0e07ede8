/*
 * Builds and runs SQL for a set of report overrides: one routine prepares a database through a
 * fixed series of steps, and four report methods each run one query and return its DataTable.
 * Every piece of SQL comes from StringTable.GetString by number. The methods pick pieces by
 * comparing arguments with other table entries, and splice argument text and integers between
 * them. Each report method first calls Fuchsia.Load with PNum, BNum, KNum, ANum, SNum and ENum by
 * ref, then derives per-user clause strings before assembling the query. The setup routine returns
 * false at the first step whose result falls short.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using Model;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Declares no fields of its own. PNum, BNum, KNum, ANum, SNum and ENum, when a method has no
    /// parameter by that name, resolve to members outside this class, and Fuchsia.Load writes to
    /// them by ref.
    /// </summary>
    internal class CMNET148 : ReportPhoneInterface
    {
        public CMNET148()
        {
        }

        /// <summary>
        /// Runs a fixed series of statements against the database named by DbName. The later steps
        /// hand queries to DbTable.ISunTable with connectstr and EditionName. It returns true only
        /// when every checked step passes. A failure part way leaves the earlier steps already
        /// executed, because nothing is rolled back here.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // flag stays false until the existence check below, so each early "return flag" before
            // that point returns false.
            bool flag = false;
            StringBuilder str = new StringBuilder();
            str.Append(StringTable.GetString(1259847));
            // Six specific EditionName values get a short four-part statement. Any other edition,
            // including null, gets the longer statement that interleaves entry 1259919 between
            // seven parts.
            if (EditionName == StringTable.GetString(460) || EditionName == StringTable.GetString(475) || EditionName == StringTable.GetString(490) || EditionName == StringTable.GetString(505) || EditionName == StringTable.GetString(535) || EditionName == StringTable.GetString(520))
            {
                str.Append(StringTable.GetString(1687951));
                str.Append(StringTable.GetString(1688099));
                str.Append(StringTable.GetString(1688313));
                str.Append(StringTable.GetString(1688631));
            }
            else
            {
                str.Append(StringTable.GetString(1259919));
                str.Append(StringTable.GetString(1688829));
                str.Append(StringTable.GetString(1259919));
                str.Append(StringTable.GetString(1688918));
                str.Append(StringTable.GetString(1259919));
                str.Append(StringTable.GetString(1689007));
                str.Append(StringTable.GetString(1259919));
                str.Append(StringTable.GetString(1689096));
                str.Append(StringTable.GetString(1259919));
                str.Append(StringTable.GetString(1689185));
                str.Append(StringTable.GetString(1259919));
                str.Append(StringTable.GetString(1689274));
                str.Append(StringTable.GetString(1259919));
                str.Append(StringTable.GetString(1585947));
            }
            // Each checked step compares the affected-row count from ExecuteNonQuery with its own
            // IntConstants threshold, and stops on a shortfall before the next step can run.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(str.ToString()) < IntConstants.GetIndex(182208))
            {
                return flag;
            }
            str.Length = 0;
            str.Append(StringTable.GetString(1260810));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(str.ToString()) < IntConstants.GetIndex(182216))
            {
                return flag;
            }
            // This extra step applies to only four of the six editions from the first branch.
            // Entries 535 and 520 skip it.
            if (EditionName == StringTable.GetString(460) || EditionName == StringTable.GetString(475) || EditionName == StringTable.GetString(490) || EditionName == StringTable.GetString(505))
            {
                str.Length = 0;
                str.Append(StringTable.GetString(1689365));
                if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(str.ToString()) < IntConstants.GetIndex(182224))
                {
                    return flag;
                }
            }
            // This statement's result is not compared with any threshold, so the method goes on
            // whatever ExecuteNonQuery returns.
            str = new StringBuilder();
            str.Append(StringTable.GetString(1586121));
            str.Append(StringTable.GetString(1261288));
            str.Append(StringTable.GetString(1261426));
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(str.ToString());
            str = new StringBuilder();
            str.Append(StringTable.GetString(1261606));
            string dateSql = StringTable.GetString(1689759);
            // The current local time is read once and formatted with table entry 21734. The result
            // is then spliced between the fragments at 1689759 and 1689919, so the statement
            // embeds the moment the routine ran.
            DateTime now = DateTime.Now;
            str.Append(dateSql + now.ToString(StringTable.GetString(21734)) + StringTable.GetString(1689919));
            str.Append(StringTable.GetString(1689968));
            str.Append(StringTable.GetString(1262231));
            str.Append(StringTable.GetString(1690093));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(str.ToString()) < IntConstants.GetIndex(182228))
            {
                return flag;
            }
            // From here on, flag carries the result of ExistsObjectId on the object named by entry
            // 1262636 with type code "U". If that object is absent, the method returns false
            // before any ISunTable call.
            flag = DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U");
            if (!flag)
            {
                return flag;
            }
            string strsql = "";
            string strsql2 = "";
            // The first cell of the first row of this query picks which pair of queries feeds the
            // next two ISunTable calls.
            string querySql = StringTable.GetString(399676);
            DataTable dt = DbHelperSQL.getDataBase(DbName).Query(querySql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // The cell is compared as text. An empty value, each of three specific entries,
                // and any other value each select a different pair, for example entry 399816 gives
                // 1691844 and 1692824.
                if (dt.Rows[0][0].ToString() == "")
                {
                    strsql = StringTable.GetString(1690160);
                    strsql2 = StringTable.GetString(1691086);
                }
                else if (dt.Rows[0][0].ToString() == StringTable.GetString(399816))
                {
                    strsql = StringTable.GetString(1691844);
                    strsql2 = StringTable.GetString(1692824);
                }
                else if (dt.Rows[0][0].ToString() == StringTable.GetString(400288))
                {
                    strsql = StringTable.GetString(1693506);
                    strsql2 = StringTable.GetString(1694558);
                }
                else if (dt.Rows[0][0].ToString() == StringTable.GetString(1596459))
                {
                    strsql = StringTable.GetString(1698421);
                    strsql2 = StringTable.GetString(1699447);
                }
                else
                {
                    strsql = StringTable.GetString(1700375);
                    strsql2 = StringTable.GetString(1701371);
                }
            }
            else
            {
                // When the query returns no rows, a separate pair is used, distinct from the pair
                // chosen for an empty first cell.
                strsql = StringTable.GetString(1702067);
                strsql2 = StringTable.GetString(1702991);
            }
            // Each ISunTable call gets the shared database object, one query, a second table
            // entry, connectstr and EditionName. The calls run in a fixed order, and the first
            // false result ends the method with false, so later calls never run.
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql, StringTable.GetString(1264526), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql2, StringTable.GetString(1263465), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            strsql = StringTable.GetString(1704859);
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql, StringTable.GetString(1270053), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            strsql = StringTable.GetString(1589330);
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql, StringTable.GetString(1271557), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            strsql = StringTable.GetString(1705995);
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql, StringTable.GetString(1274282), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            strsql = StringTable.GetString(1706593);
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql, StringTable.GetString(1279363), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            strsql = StringTable.GetString(1591516);
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql, StringTable.GetString(1280682), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            strsql = StringTable.GetString(1592008);
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql, StringTable.GetString(1281475), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            strsql = StringTable.GetString(1592360);
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql, StringTable.GetString(1282286), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            strsql = StringTable.GetString(1592722);
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql, StringTable.GetString(1593066), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            strsql = StringTable.GetString(1708581);
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql, StringTable.GetString(1283966), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            strsql = StringTable.GetString(1593935);
            flag = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strsql, StringTable.GetString(1284395), connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            // Reached only when all twelve ISunTable calls returned true.
            return true;
        }

        /// <summary>
        /// Returns a DataTable from one query filtered by BTypeID_ and the integer j. The query
        /// also gets a per-user restriction unless the caller is the special UserId or BNum matches
        /// entry 12982.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // Fuchsia.Load receives BNum by ref, so whatever it assigns replaces the caller's BNum
            // before the branch below reads it.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Only BTypeID_ and UserId are passed through EscapeSqlText. j is an int and is
            // appended by its decimal text.
            BTypeID_ = EscapeSqlText(BTypeID_);
            UserId = EscapeSqlText(UserId);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string U_TypeID = "";
            string V_TypeID = "";
            // UserId equal to entry 28256 and BNum equal to entry 12982 produce identical clauses.
            // Only the final branch splices UserId into U_TypeID and V_TypeID.
            if (UserId == StringTable.GetString(28256))
            {
                U_TypeID = StringTable.GetString(1325280);
                V_TypeID = StringTable.GetString(389705);
            }
            else if (BNum == StringTable.GetString(12982))
            {
                U_TypeID = StringTable.GetString(1325280);
                V_TypeID = StringTable.GetString(389705);
            }
            else
            {
                // Example: UserId "7" gives U_TypeID = entry 1325299 + "7" + entry 3626, and
                // V_TypeID = entry 1504745 + "7" + entry 1325601.
                U_TypeID = StringTable.GetString(1325299) + UserId + StringTable.GetString(3626);
                V_TypeID = StringTable.GetString(1504745) + UserId + StringTable.GetString(1325601);
            }
            strSql.Append(StringTable.GetString(1504877));
            strSql.Append(StringTable.GetString(1505063));
            strSql.Append(StringTable.GetString(1505447));
            strSql.Append(StringTable.GetString(1505785));
            strSql.Append(StringTable.GetString(1506169));
            strSql.Append(StringTable.GetString(1334322) + U_TypeID + StringTable.GetString(1506505));
            strSql.Append(StringTable.GetString(1506534) + BTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1506601) + V_TypeID + StringTable.GetString(1506861));
            strSql.Append(StringTable.GetString(1506930) + BTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1507001));
            strSql.Append(StringTable.GetString(1332178) + BTypeID_ + StringTable.GetString(1507068) + BTypeID_ + StringTable.GetString(1507101));
            // QueryDataTable takes the empty dt created above along with the SQL, and its return
            // value is passed straight to the caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        /// <summary>
        /// Returns one query's DataTable filtered by a date range, several type IDs, BTypeID_ with
        /// j, and per-user clauses. A final suffix is chosen from SortID.
        /// </summary>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are parameters here and go to Fuchsia.Load by ref, so the PNum,
            // BNum and ENum tests below see the values after Load.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Every text argument spliced into the SQL below is first passed through
            // EscapeSqlText. SortID is only compared against table entries, and only the matching
            // entry's text enters the SQL.
            BeginDate = EscapeSqlText(BeginDate);
            UserId = EscapeSqlText(UserId);
            EndDate = EscapeSqlText(EndDate);
            PTypeID_ = EscapeSqlText(PTypeID_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            DTypeID_ = EscapeSqlText(DTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            BTypeID_ = EscapeSqlText(BTypeID_);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string Osssqlbox = "";
            string Osssqlbox2 = "";
            string iGoodssort = "";
            // A null SortID, or a trimmed value matching none of the six entries, leaves
            // iGoodssort empty, so nothing is appended after B2BNum at the end.
            if (SortID != null)
            {
                if (SortID.Trim() == StringTable.GetString(12982))
                {
                    iGoodssort = StringTable.GetString(1256633);
                }
                else if (SortID.Trim() == StringTable.GetString(14008))
                {
                    iGoodssort = StringTable.GetString(1256718);
                }
                else if (SortID.Trim() == StringTable.GetString(14197))
                {
                    iGoodssort = StringTable.GetString(1256803);
                }
                else if (SortID.Trim() == StringTable.GetString(889))
                {
                    iGoodssort = StringTable.GetString(1256894);
                }
                else if (SortID.Trim() == StringTable.GetString(1217111))
                {
                    iGoodssort = StringTable.GetString(1256983);
                }
                else if (SortID.Trim() == StringTable.GetString(677))
                {
                    iGoodssort = StringTable.GetString(1257074);
                }
            }
            // These three stay empty for the special UserId, so that caller gets no ENumSql or
            // B2BNum clause and no Esqlbox text.
            string Esqlbox = "";
            string ENumSql = "";
            string B2BNum = "";
            // The special UserId takes fixed clauses for both Osssqlbox values and skips all the
            // PNum, BNum and ENum checks.
            if (UserId == StringTable.GetString(28256))
            {
                Osssqlbox = StringTable.GetString(1334975);
                Osssqlbox2 = StringTable.GetString(1507146);
            }
            else
            {
                // BNum decides both Osssqlbox and whether B2BNum carries a UserId filter. B2BNum
                // is appended near the very end of the query.
                if (BNum == StringTable.GetString(12982))
                {
                    Osssqlbox = StringTable.GetString(1334975);
                }
                else
                {
                    Osssqlbox = StringTable.GetString(1507177);
                    B2BNum = StringTable.GetString(1332501) + UserId + StringTable.GetString(3626);
                }
                // PNum is tested before BNum. When PNum matches entry 12982, Osssqlbox2 has no
                // UserId whatever BNum is. Example: PNum not matching and BNum matching gives
                // entry 1507336 + UserId + entry 150322.
                if (PNum == StringTable.GetString(12982))
                {
                    Osssqlbox2 = StringTable.GetString(1507307);
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    Osssqlbox2 = StringTable.GetString(1507336) + UserId + StringTable.GetString(150322);
                }
                else
                {
                    // In the case where neither PNum nor BNum matches, UserId is spliced twice,
                    // joined by entry 1335565 and ended by entry 150322.
                    string[] dd = { StringTable.GetString(1507482), UserId, StringTable.GetString(1335565), UserId, StringTable.GetString(150322) };
                    Osssqlbox2 = string.Concat(dd);
                }
                // ENum matching entry 12982 uses entry 195092 and leaves ENumSql empty. Otherwise
                // a UserId clause goes into ENumSql.
                if (ENum == StringTable.GetString(12982))
                {
                    Esqlbox = StringTable.GetString(195092);
                }
                else
                {
                    Esqlbox = StringTable.GetString(1335602);
                    ENumSql = StringTable.GetString(1335717) + UserId + StringTable.GetString(3626);
                }
            }
            // The query is assembled in a fixed order, and each derived clause sits between
            // specific table fragments. Reordering appends would put clauses in the wrong
            // positions.
            strSql.Append(StringTable.GetString(1507710));
            strSql.Append(StringTable.GetString(1507856));
            strSql.Append(StringTable.GetString(1507992));
            strSql.Append(StringTable.GetString(1508418));
            strSql.Append(StringTable.GetString(1508866));
            strSql.Append(StringTable.GetString(1509312));
            strSql.Append(StringTable.GetString(1420825));
            strSql.Append(StringTable.GetString(1509592) + Osssqlbox + StringTable.GetString(1509609) + BTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1509706));
            strSql.Append(StringTable.GetString(1509801));
            strSql.Append(StringTable.GetString(1510131) + Esqlbox + StringTable.GetString(1510166) + Osssqlbox2 + StringTable.GetString(1510189) + ENumSql);
            // BeginDate and EndDate are spliced as escaped text. No parsing or range check is done
            // here, so their format is left to the SQL.
            strSql.Append(StringTable.GetString(1510465) + BeginDate + StringTable.GetString(1510496) + EndDate + StringTable.GetString(1510527) + PTypeID_ + StringTable.GetString(472134));
            strSql.Append(StringTable.GetString(1319431) + KTypeID_ + StringTable.GetString(1510570) + DTypeID_ + StringTable.GetString(1416379) + ETypeID + StringTable.GetString(1510623) + BTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1510730) + BTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1339291));
            // BTypeID_ appears twice more here, and B2BNum and iGoodssort are the last text
            // appended, in that order.
            strSql.Append(StringTable.GetString(1510823) + BTypeID_ + StringTable.GetString(1340998) + BTypeID_ + StringTable.GetString(1510868) + B2BNum + iGoodssort);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        /// <summary>
        /// Returns a DataTable from one long query that combines several subqueries. Each subquery
        /// is filtered by the derived PTypeIDs and KTypeIDs strings, and an optional wss filter and
        /// a sort suffix are added at the end.
        /// </summary>
        public override System.Data.DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // LoginID is the identity passed to Fuchsia.Load, and PNum and KNum are given by ref.
            // The query below reads none of the Num values.
            Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            PTypeID_ = EscapeSqlText(PTypeID_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string iGoodssort = "";
            // The six-way SortID choice is the same as in GetBTypeSaleReport: null or unmatched
            // leaves no suffix.
            if (SortID != null)
            {
                if (SortID.Trim() == StringTable.GetString(12982))
                {
                    iGoodssort = StringTable.GetString(1256633);
                }
                else if (SortID.Trim() == StringTable.GetString(14008))
                {
                    iGoodssort = StringTable.GetString(1256718);
                }
                else if (SortID.Trim() == StringTable.GetString(14197))
                {
                    iGoodssort = StringTable.GetString(1256803);
                }
                else if (SortID.Trim() == StringTable.GetString(889))
                {
                    iGoodssort = StringTable.GetString(1256894);
                }
                else if (SortID.Trim() == StringTable.GetString(1217111))
                {
                    iGoodssort = StringTable.GetString(1256983);
                }
                else if (SortID.Trim() == StringTable.GetString(677))
                {
                    iGoodssort = StringTable.GetString(1257074);
                }
            }
            string wss = "";
            string PTypeIDs = "";
            string KTypeIDs = "";
            // Trim is called on the escaped value, so EscapeSqlText must return non-null here. A
            // value equal to entry 28256 becomes entry 1552352 alone, and any other value becomes
            // the ID followed by entry 1552352.
            if (PTypeID_.Trim() == StringTable.GetString(28256))
            {
                PTypeIDs = StringTable.GetString(1552352);
            }
            else
            {
                PTypeIDs = PTypeID_ + StringTable.GetString(1552352);
            }
            if (KTypeID_.Trim() == StringTable.GetString(28256))
            {
                KTypeIDs = StringTable.GetString(1552352);
            }
            else
            {
                KTypeIDs = KTypeID_ + StringTable.GetString(1552352);
            }
            // wss tests only for non-blank text, independently of the entry-28256 comparison
            // above. Each non-blank ID adds its own clause ending in entry 75, PTypeID_ first.
            if (PTypeID_.Trim() != "")
            {
                wss += StringTable.GetString(1720167) + PTypeID_ + StringTable.GetString(75);
            }
            if (KTypeID_.Trim() != "")
            {
                wss += StringTable.GetString(1720202) + KTypeID_ + StringTable.GetString(75);
            }
            strSql.Append(StringTable.GetString(1720237));
            strSql.Append(StringTable.GetString(1720695));
            strSql.Append(StringTable.GetString(1720975));
            strSql.Append(StringTable.GetString(1721032));
            strSql.Append(StringTable.GetString(1721164));
            strSql.Append(StringTable.GetString(1721356));
            strSql.Append(StringTable.GetString(1721558));
            strSql.Append(StringTable.GetString(1721641));
            strSql.Append(StringTable.GetString(1721660));
            strSql.Append(StringTable.GetString(1721838));
            strSql.Append(StringTable.GetString(1722064) + PTypeIDs + StringTable.GetString(1722117) + KTypeIDs + StringTable.GetString(1722170));
            strSql.Append(StringTable.GetString(1722279));
            strSql.Append(StringTable.GetString(1722479));
            strSql.Append(StringTable.GetString(1722667));
            strSql.Append(StringTable.GetString(1722696));
            strSql.Append(StringTable.GetString(1722908));
            strSql.Append(StringTable.GetString(1723102));
            strSql.Append(StringTable.GetString(1723298));
            strSql.Append(StringTable.GetString(1723357));
            strSql.Append(StringTable.GetString(1723575));
            strSql.Append(StringTable.GetString(1723813) + PTypeIDs + StringTable.GetString(1723957) + KTypeIDs + StringTable.GetString(1648636));
            strSql.Append(StringTable.GetString(1724012));
            strSql.Append(StringTable.GetString(1724212));
            strSql.Append(StringTable.GetString(1724418));
            strSql.Append(StringTable.GetString(1724614));
            strSql.Append(StringTable.GetString(1724758));
            strSql.Append(StringTable.GetString(1724785));
            strSql.Append(StringTable.GetString(1724880));
            strSql.Append(StringTable.GetString(1725068));
            strSql.Append(StringTable.GetString(1725260));
            strSql.Append(StringTable.GetString(1725458));
            strSql.Append(StringTable.GetString(1725539));
            strSql.Append(StringTable.GetString(1725773));
            strSql.Append(StringTable.GetString(1725981) + PTypeIDs + StringTable.GetString(1723957) + KTypeIDs + StringTable.GetString(1726054));
            strSql.Append(StringTable.GetString(1726103));
            strSql.Append(StringTable.GetString(1726307));
            strSql.Append(StringTable.GetString(1726475));
            strSql.Append(StringTable.GetString(1726669));
            strSql.Append(StringTable.GetString(1726813));
            strSql.Append(StringTable.GetString(1726838));
            strSql.Append(StringTable.GetString(1726929));
            strSql.Append(StringTable.GetString(1727133));
            strSql.Append(StringTable.GetString(1727273));
            strSql.Append(StringTable.GetString(1727392));
            strSql.Append(StringTable.GetString(1727620) + KTypeIDs + StringTable.GetString(1727659) + PTypeIDs + StringTable.GetString(1727716));
            strSql.Append(StringTable.GetString(1727801));
            strSql.Append(StringTable.GetString(1727999));
            strSql.Append(StringTable.GetString(1728187));
            strSql.Append(StringTable.GetString(1722667));
            strSql.Append(StringTable.GetString(1728335));
            strSql.Append(StringTable.GetString(1728402));
            strSql.Append(StringTable.GetString(1728632) + KTypeIDs + StringTable.GetString(1728677) + PTypeIDs + StringTable.GetString(1728728));
            strSql.Append(StringTable.GetString(1728803));
            strSql.Append(StringTable.GetString(1729001));
            strSql.Append(StringTable.GetString(1729187));
            strSql.Append(StringTable.GetString(1729335));
            strSql.Append(StringTable.GetString(1729362));
            strSql.Append(StringTable.GetString(1729447));
            strSql.Append(StringTable.GetString(1729579));
            strSql.Append(StringTable.GetString(1729670));
            strSql.Append(StringTable.GetString(1729874));
            strSql.Append(StringTable.GetString(1730084));
            strSql.Append(StringTable.GetString(1730248));
            strSql.Append(StringTable.GetString(1730452));
            strSql.Append(StringTable.GetString(1730656) + KTypeIDs + StringTable.GetString(1730800));
            strSql.Append(StringTable.GetString(1730821) + PTypeIDs + StringTable.GetString(1730858));
            strSql.Append(StringTable.GetString(1730996));
            strSql.Append(StringTable.GetString(1731186));
            strSql.Append(StringTable.GetString(1731384));
            strSql.Append(StringTable.GetString(1731471));
            strSql.Append(StringTable.GetString(1731474));
            strSql.Append(StringTable.GetString(1731543));
            // wss goes between entries 1731614 and 1731647, and iGoodssort ends the query.
            strSql.Append(StringTable.GetString(1731614) + wss + StringTable.GetString(1731647) + iGoodssort);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        /// <summary>
        /// Returns a DataTable from one long query over product and stock filters. Seven per-user
        /// clause parts are chosen from UserId, PNum and KNum, and j and a sort suffix are also
        /// applied.
        /// </summary>
        public override System.Data.DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            // PNum and KNum are parameters here and go to Fuchsia.Load by ref, so the PNum and
            // KNum tests below use the values after Load.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            PTypeID_ = EscapeSqlText(PTypeID_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string iGoodssort = "";
            // Unlike the other methods, a non-null SortID that matches none of the four entries
            // falls back to entry 1284428. Only a null SortID leaves the suffix empty.
            if (SortID != null)
            {
                if (SortID.Trim() == StringTable.GetString(12982))
                {
                    iGoodssort = StringTable.GetString(1256633);
                }
                else if (SortID.Trim() == StringTable.GetString(14008))
                {
                    iGoodssort = StringTable.GetString(1256718);
                }
                else if (SortID.Trim() == StringTable.GetString(14197))
                {
                    iGoodssort = StringTable.GetString(1256803);
                }
                else if (SortID.Trim() == StringTable.GetString(889))
                {
                    iGoodssort = StringTable.GetString(1256894);
                }
                else
                {
                    iGoodssort = StringTable.GetString(1284428);
                }
            }
            // Each part starts empty and is spliced at fixed points in the query. A branch that
            // leaves a part unset contributes nothing at that point.
            string sqlPart1 = "";
            string sqlPart2 = "";
            string sqlPart3 = "";
            string sqlPart4 = "";
            string sqlPart5 = "";
            string sqlPart6 = "";
            string sqlPart7 = "";
            string PTypeIDs = "";
            string KTypeIDs = "";
            // Same derivation as in GetXNStockAreaReport: entry 28256 gives just entry 1552352,
            // and anything else gets that entry appended.
            if (PTypeID_.Trim() == StringTable.GetString(28256))
            {
                PTypeIDs = StringTable.GetString(1552352);
            }
            else
            {
                PTypeIDs = PTypeID_ + StringTable.GetString(1552352);
            }
            if (KTypeID_.Trim() == StringTable.GetString(28256))
            {
                KTypeIDs = StringTable.GetString(1552352);
            }
            else
            {
                KTypeIDs = KTypeID_ + StringTable.GetString(1552352);
            }
            // This special-user test compares with entry 38804, not the entry 28256 used by the
            // other methods. That branch sets all seven parts from fixed entries, with sqlPart5
            // and sqlPart6 differing from the KNum-match branch.
            if (UserId == StringTable.GetString(38804))
            {
                sqlPart3 = StringTable.GetString(1284719);
                sqlPart1 = StringTable.GetString(1731901);
                sqlPart2 = StringTable.GetString(1731944);
                sqlPart4 = StringTable.GetString(1731971);
                sqlPart5 = StringTable.GetString(1732000);
                sqlPart6 = StringTable.GetString(1732029);
                sqlPart7 = StringTable.GetString(1732062);
            }
            else
            {
                // PNum alone decides sqlPart3 and sqlPart4. A non-matching PNum makes both carry
                // UserId, for example sqlPart4 = entry 1732126 + UserId + entry 150322.
                if (PNum == StringTable.GetString(12982))
                {
                    sqlPart3 = StringTable.GetString(1284719);
                    sqlPart4 = StringTable.GetString(1732099);
                }
                else
                {
                    sqlPart4 = StringTable.GetString(1732126) + UserId + StringTable.GetString(150322);
                    sqlPart3 = StringTable.GetString(1649505) + UserId + StringTable.GetString(1649677);
                }
                // KNum is tested first and PNum second for parts 1, 2, 5, 6 and 7. A KNum match
                // uses fixed entries even when PNum does not match.
                if (KNum == StringTable.GetString(12982))
                {
                    sqlPart7 = StringTable.GetString(1732062);
                    sqlPart5 = StringTable.GetString(1732274);
                    sqlPart6 = StringTable.GetString(1732305);
                    sqlPart1 = StringTable.GetString(1731901);
                    sqlPart2 = StringTable.GetString(1731944);
                }
                else if (PNum == StringTable.GetString(12982))
                {
                    sqlPart7 = StringTable.GetString(1732336) + UserId + StringTable.GetString(150322);
                    sqlPart6 = StringTable.GetString(1732482) + UserId + StringTable.GetString(150322);
                    sqlPart5 = StringTable.GetString(1732630) + UserId + StringTable.GetString(150322);
                    sqlPart2 = StringTable.GetString(1732782) + UserId + StringTable.GetString(1732928);
                    sqlPart1 = StringTable.GetString(1732945) + UserId + StringTable.GetString(150322);
                }
                else
                {
                    // When neither KNum nor PNum matches, sqlPart7 and sqlPart1 each splice UserId
                    // twice around entry 1335565. sqlPart2 uses the same text as in the PNum-match
                    // branch.
                    string[] dd = { StringTable.GetString(1733101), UserId, StringTable.GetString(1335565), UserId, StringTable.GetString(150322) };
                    sqlPart7 = string.Concat(dd);
                    sqlPart6 = StringTable.GetString(1733333) + UserId + StringTable.GetString(150322);
                    sqlPart5 = StringTable.GetString(1733591) + UserId + StringTable.GetString(150322);
                    sqlPart2 = StringTable.GetString(1732782) + UserId + StringTable.GetString(1732928);
                    string[] ee = { StringTable.GetString(1733843), UserId, StringTable.GetString(1335565), UserId, StringTable.GetString(150322) };
                    sqlPart1 = string.Concat(ee);
                }
            }
            // Parts are placed in the order 3, 1, 2, 4, then repeated uses of 2 and 4, with 5, 6
            // and 7 each introducing a later block. sqlPart2 and sqlPart4 appear several times, so
            // changing one affects every block.
            strSql.Append(StringTable.GetString(1734087));
            strSql.Append(StringTable.GetString(1760295));
            strSql.Append(StringTable.GetString(1734605));
            strSql.Append(StringTable.GetString(1734658));
            strSql.Append(StringTable.GetString(1734934));
            strSql.Append(StringTable.GetString(1735130));
            strSql.Append(StringTable.GetString(1735412));
            strSql.Append(StringTable.GetString(1735674));
            strSql.Append(StringTable.GetString(1735866));
            strSql.Append(StringTable.GetString(1736122));
            strSql.Append(StringTable.GetString(1736394));
            strSql.Append(StringTable.GetString(1305880) + sqlPart3);
            strSql.Append(StringTable.GetString(1736425));
            strSql.Append(StringTable.GetString(1736452));
            strSql.Append(StringTable.GetString(1736778) + j + StringTable.GetString(1736825));
            strSql.Append(StringTable.GetString(1737003));
            strSql.Append(StringTable.GetString(1737249));
            strSql.Append(StringTable.GetString(1737505));
            strSql.Append(StringTable.GetString(1291631) + sqlPart1);
            strSql.Append(StringTable.GetString(1652007) + PTypeIDs + StringTable.GetString(1737715) + KTypeIDs + StringTable.GetString(97044));
            strSql.Append(StringTable.GetString(1737766) + sqlPart2 + StringTable.GetString(45231));
            strSql.Append(StringTable.GetString(1737875));
            strSql.Append(StringTable.GetString(1737912));
            strSql.Append(StringTable.GetString(1737985) + sqlPart4);
            strSql.Append(StringTable.GetString(1738094));
            strSql.Append(StringTable.GetString(1738215));
            strSql.Append(StringTable.GetString(1738276));
            strSql.Append(StringTable.GetString(1738448));
            strSql.Append(StringTable.GetString(1738618));
            strSql.Append(StringTable.GetString(1738858));
            strSql.Append(StringTable.GetString(1739080));
            strSql.Append(StringTable.GetString(1739276) + PTypeIDs + StringTable.GetString(1739416) + KTypeIDs + StringTable.GetString(97044));
            strSql.Append(StringTable.GetString(1739469));
            strSql.Append(StringTable.GetString(1739619) + sqlPart2);
            strSql.Append(StringTable.GetString(1739680));
            strSql.Append(StringTable.GetString(1739785));
            strSql.Append(StringTable.GetString(1739842) + sqlPart4);
            strSql.Append(StringTable.GetString(1739901));
            strSql.Append(StringTable.GetString(1740004));
            strSql.Append(StringTable.GetString(1740107));
            strSql.Append(StringTable.GetString(1740132));
            strSql.Append(StringTable.GetString(1740316));
            strSql.Append(StringTable.GetString(1740492));
            strSql.Append(StringTable.GetString(1740754));
            strSql.Append(StringTable.GetString(1740769));
            strSql.Append(StringTable.GetString(1740989));
            strSql.Append(StringTable.GetString(1741181) + PTypeIDs + StringTable.GetString(1739416) + KTypeIDs + StringTable.GetString(1741323));
            strSql.Append(StringTable.GetString(1741366));
            strSql.Append(StringTable.GetString(1741479) + sqlPart2);
            strSql.Append(StringTable.GetString(1741538));
            strSql.Append(StringTable.GetString(1741577));
            strSql.Append(StringTable.GetString(1739785));
            strSql.Append(StringTable.GetString(1739842) + sqlPart4);
            strSql.Append(StringTable.GetString(1741648));
            strSql.Append(StringTable.GetString(1647746));
            strSql.Append(StringTable.GetString(1741850));
            strSql.Append(StringTable.GetString(1742080));
            strSql.Append(StringTable.GetString(1742262));
            strSql.Append(StringTable.GetString(1742416) + sqlPart5);
            strSql.Append(StringTable.GetString(1742437) + KTypeIDs + StringTable.GetString(1178186));
            strSql.Append(StringTable.GetString(1742589) + PTypeIDs + StringTable.GetString(1742636));
            strSql.Append(StringTable.GetString(1742713) + sqlPart2);
            strSql.Append(StringTable.GetString(1742772));
            strSql.Append(StringTable.GetString(1742883));
            strSql.Append(StringTable.GetString(1739842) + sqlPart4);
            strSql.Append(StringTable.GetString(1742944));
            strSql.Append(StringTable.GetString(1743057));
            strSql.Append(StringTable.GetString(1743285) + sqlPart6);
            strSql.Append(StringTable.GetString(1743308) + KTypeIDs + StringTable.GetString(1743419) + PTypeIDs + StringTable.GetString(1178186));
            strSql.Append(StringTable.GetString(1743468));
            strSql.Append(StringTable.GetString(1743527) + sqlPart2);
            strSql.Append(StringTable.GetString(1743588));
            strSql.Append(StringTable.GetString(1743701));
            strSql.Append(StringTable.GetString(1743760) + sqlPart4);
            strSql.Append(StringTable.GetString(1743817));
            strSql.Append(StringTable.GetString(1743932));
            strSql.Append(StringTable.GetString(1744007));
            strSql.Append(StringTable.GetString(1744171));
            strSql.Append(StringTable.GetString(1744250));
            strSql.Append(StringTable.GetString(1744602));
            strSql.Append(StringTable.GetString(1744705));
            strSql.Append(StringTable.GetString(1745075));
            strSql.Append(StringTable.GetString(1745207) + sqlPart7);
            strSql.Append(StringTable.GetString(1745236) + KTypeIDs + StringTable.GetString(1743419) + PTypeIDs + StringTable.GetString(1178186));
            strSql.Append(StringTable.GetString(1745349));
            strSql.Append(StringTable.GetString(1745412) + sqlPart2);
            strSql.Append(StringTable.GetString(1745473));
            strSql.Append(StringTable.GetString(1743760) + sqlPart4);
            strSql.Append(StringTable.GetString(1745631));
            strSql.Append(StringTable.GetString(1745742));
            // The escaped PTypeID_ is spliced twice on the next line as well as inside PTypeIDs,
            // and the chosen iGoodssort suffix is the last text of the query.
            strSql.Append(StringTable.GetString(1745835) + j + StringTable.GetString(1745892));
            strSql.Append(StringTable.GetString(1745963) + PTypeID_ + StringTable.GetString(1627889) + PTypeID_ + StringTable.GetString(1746000) + iGoodssort);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
    }
}
