/*
 * Runs a fixed sequence of SQL statements against the database returned by
 * DbHelperSQL.getDataBase(DbName), then hands a series of queries to DbTable.ISunTable together
 * with connectstr and EditionName. The SQL text and the numeric thresholds come from StringTable
 * and IntConstants lookups, and one StringBuilder is reused, truncated or replaced between
 * statements. Each step depends on the ones before it: a statement whose affected count falls
 * below its threshold, a missing object or a failed ISunTable call ends the method at once with a
 * stored result. EditionName selects between two statement sets, and a config query selects which
 * pair of queries feeds the first two ISunTable calls.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BTypeSaleReportProvider : BusinessBillReport
    {
        /// <summary>
        /// The method returns the value derived from constant 173156 only after every step has
        /// passed. Each early exit returns either the starting flag, false, or a per-step stored
        /// constant.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // isok starts from a stored constant and is what the early exits after the first
            // statements return, so changing this initial value changes what those failures
            // report.
            bool isok = IntConstants.GetIndex(173028) != 0;
            var strSql = new StringBuilder();

            strSql.Append(StringTable.GetString(1259847));
            // Four edition names get a statement built from four fragments. Any other name gets a
            // statement built by appending the same separator fragment before each of seven
            // segments. The same name test is repeated further down, so both lists must stay
            // identical.
            if (EditionName == "MassageUnion" || EditionName == "BelratorUnionkoubei"
                || EditionName == "Dalmetec" || EditionName == "Lorlaria")
            {
                strSql.Append(StringTable.GetString(1687951));
                strSql.Append(StringTable.GetString(1688099));
                strSql.Append(StringTable.GetString(1688313));
                strSql.Append(StringTable.GetString(1688631));
            }
            else
            {
                strSql.Append(StringTable.GetString(1259919));
                strSql.Append(StringTable.GetString(1688829));
                strSql.Append(StringTable.GetString(1259919));
                strSql.Append(StringTable.GetString(1688918));
                strSql.Append(StringTable.GetString(1259919));
                strSql.Append(StringTable.GetString(1689007));
                strSql.Append(StringTable.GetString(1259919));
                strSql.Append(StringTable.GetString(1689096));
                strSql.Append(StringTable.GetString(1259919));
                strSql.Append(StringTable.GetString(1689185));
                strSql.Append(StringTable.GetString(1259919));
                strSql.Append(StringTable.GetString(1689274));
                strSql.Append(StringTable.GetString(1259919));
                strSql.Append(StringTable.GetString(1585947));
            }

            // The affected count from ExecuteNonQuery is compared with a stored threshold. A count
            // below it stops the method before any later step runs.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString()) < IntConstants.GetIndex(173032))
            {
                return isok;
            }

            // Setting Length truncates the builder to the stored length, which discards the
            // earlier statement text so the next append builds a fresh command.
            strSql.Length = IntConstants.GetIndex(173036);
            strSql.Append(StringTable.GetString(1260810));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString()) < IntConstants.GetIndex(173040))
            {
                return isok;
            }

            // Only the four listed editions run this extra statement, and it runs after the shared
            // statement above.
            if (EditionName == "MassageUnion" || EditionName == "BelratorUnionkoubei"
                || EditionName == "Dalmetec" || EditionName == "Lorlaria")
            {
                strSql.Length = IntConstants.GetIndex(173044);
                strSql.Append(StringTable.GetString(1689365));
                if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString()) < IntConstants.GetIndex(173048))
                {
                    return isok;
                }
            }

            // A new builder replaces the old one here instead of truncating it.
            strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(1586121));
            strSql.Append(StringTable.GetString(1261288));
            strSql.Append(StringTable.GetString(1261426));
            // The count from this statement is ignored, so the method continues whatever value it
            // returns.
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString());

            strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(1261606));
            string timeFormat = StringTable.GetString(1689759);
            DateTime now = DateTime.Now;
            // The current local time, formatted with a stored pattern, and a second stored string
            // are inserted through the stored format string. DateTime.Now is read once, so the
            // statement carries a single timestamp.
            strSql.Append(string.Format(timeFormat, now.ToString(StringTable.GetString(21734)), StringTable.GetString(1689919)));
            strSql.Append(StringTable.GetString(1689968));
            strSql.Append(StringTable.GetString(1262231));
            strSql.Append(StringTable.GetString(1690093));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql.ToString()) < IntConstants.GetIndex(173052))
            {
                return isok;
            }

            // isok is overwritten here. When the object lookup with type code "U" reports false,
            // the method returns false.
            isok = DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U");
            if (!isok)
            {
                return isok;
            }

            string firstSql = "";
            string secondSql = "";
            string configSql = StringTable.GetString(399676);
            // Only the table at the stored index of the query result is read.
            DataTable configTable = DbHelperSQL.getDataBase(DbName).Query(configSql).Tables[IntConstants.GetIndex(173056)];
            // If the config query yields no more rows than the threshold, a separate default pair
            // is used. Otherwise a cell is compared in turn with an empty string and four stored
            // values, the first match decides the pair, and a final fallback pair covers no match.
            // Every branch sets both strings, so neither is passed on empty.
            if (configTable.Rows.Count > IntConstants.GetIndex(173060))
            {
                // Each comparison reads its cell through its own pair of index constants.
                if (configTable.Rows[IntConstants.GetIndex(173064)][IntConstants.GetIndex(173068)].ToString() == "")
                {
                    firstSql = StringTable.GetString(1690160);
                    secondSql = StringTable.GetString(1691086);
                }
                else if (configTable.Rows[IntConstants.GetIndex(173072)][IntConstants.GetIndex(173076)].ToString() == StringTable.GetString(399816))
                {
                    firstSql = StringTable.GetString(1691844);
                    secondSql = StringTable.GetString(1692824);
                }
                else if (configTable.Rows[IntConstants.GetIndex(173080)][IntConstants.GetIndex(173084)].ToString() == StringTable.GetString(400288))
                {
                    firstSql = StringTable.GetString(1693506);
                    secondSql = StringTable.GetString(1694558);
                }
                else if (configTable.Rows[IntConstants.GetIndex(173088)][IntConstants.GetIndex(173092)].ToString() == StringTable.GetString(1695360))
                {
                    firstSql = StringTable.GetString(1695377);
                    secondSql = StringTable.GetString(1696621);
                }
                else if (configTable.Rows[IntConstants.GetIndex(173096)][IntConstants.GetIndex(173100)].ToString() == StringTable.GetString(1596459))
                {
                    firstSql = StringTable.GetString(1698421);
                    secondSql = StringTable.GetString(1699447);
                }
                else
                {
                    firstSql = StringTable.GetString(1700375);
                    secondSql = StringTable.GetString(1701371);
                }
            }
            else
            {
                firstSql = StringTable.GetString(1702067);
                secondSql = StringTable.GetString(1702991);
            }

            // From here on, a failed ISunTable call returns a stored constant instead of isok and
            // skips the remaining calls. Each call receives the current database, a query, a
            // stored name, the connection string and the edition.
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1264526), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173104) != 0;
            }

            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), secondSql, StringTable.GetString(1263465), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173108) != 0;
            }

            // The remaining eleven calls use fixed queries that do not depend on the config
            // branch. firstSql is reused only as a holder for each query.
            firstSql = StringTable.GetString(1703731);
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1265535), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173112) != 0;
            }

            firstSql = StringTable.GetString(1704859);
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1270053), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173116) != 0;
            }

            firstSql = StringTable.GetString(1589330);
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1271557), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173120) != 0;
            }

            firstSql = StringTable.GetString(1705995);
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1274282), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173124) != 0;
            }

            firstSql = StringTable.GetString(1756789);
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1279363), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173128) != 0;
            }

            firstSql = StringTable.GetString(1591516);
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1280682), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173132) != 0;
            }

            firstSql = StringTable.GetString(1592008);
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1281475), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173136) != 0;
            }

            firstSql = StringTable.GetString(1592360);
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1282286), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173140) != 0;
            }

            firstSql = StringTable.GetString(1592722);
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1593066), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173144) != 0;
            }

            firstSql = StringTable.GetString(1708581);
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1283966), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173148) != 0;
            }

            firstSql = StringTable.GetString(1593935);
            isok = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), firstSql, StringTable.GetString(1284395), connectstr, EditionName);
            if (!isok)
            {
                return IntConstants.GetIndex(173152) != 0;
            }

            // This line is reached only when every statement check, the object lookup and all
            // thirteen ISunTable calls have passed.
            return IntConstants.GetIndex(173156) != 0;
        }
    }
}
