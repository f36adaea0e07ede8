/*
 * Runs one long, fixed sequence of table transfers. Each step calls SQLiteFill.SQLiteDataFill with
 * the database that DbHelperSQL resolves for DbName, a table name and a second string from
 * StringTable, the connection string connectstr and the edition name. The sequence stops at the
 * first fill that reports failure and returns that step's flag from IntConstants; when every step
 * succeeds, a final IntConstants flag is returned. Between fills it also runs statements on the
 * source database: a batch built from a query's rows, and a statement naming a table resolved
 * through Belrator_Register, whose name is reused in a statement sent through Holder1353 with
 * connectstr. EditionName decides which steps run: it gates one leading fill, and a marker
 * substring in it picks one table directly and skips the last six fills.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Data.OleDb;
using Support;

namespace DBUtility.PhoneInterface
{
    public static partial class DbTable
    {
        ///<summary> 
        ///SQLServer读到SQLite
        /// </summary> 
        public static bool SQLServerReadToSQLite_Public(string EditionName, string DbName, string Type, string connectstr, string virualName)
        {
            // tableName is reassigned before every fill and only matters as the argument to the
            // next call; every path assigns it before its first use, so the initial empty value
            // never reaches a fill.
            string tableName = "";
            // The leading fill runs only when EditionName exactly equals one of fifteen
            // StringTable strings; any other edition, including one that merely contains one of
            // them, goes straight to the unconditional fills below.
            if (EditionName == StringTable.GetString(2070) || EditionName == StringTable.GetString(2087) || EditionName == StringTable.GetString(2100) || EditionName == StringTable.GetString(2113) || EditionName == StringTable.GetString(2164) || EditionName == StringTable.GetString(2130) || EditionName == StringTable.GetString(2181) || EditionName == StringTable.GetString(1884) || EditionName == StringTable.GetString(1903) || EditionName == StringTable.GetString(1922) || EditionName == StringTable.GetString(1941) || EditionName == StringTable.GetString(1960) || EditionName == StringTable.GetString(1998) || EditionName == StringTable.GetString(2017) || EditionName == StringTable.GetString(2036))
            {
                // For those editions this table is filled first, ahead of every other table in the
                // sequence.
                tableName = StringTable.GetString(1872616);
                // Each fill resolves the source database anew through
                // DbHelperSQL.getDataBase(DbName) and passes connectstr and EditionName unchanged,
                // so every step works on the same source and target; the boolean result decides
                // whether the method goes on.
                if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1872962), connectstr, EditionName))
                {
                    // A failed fill returns at once with a flag from this step's own IntConstants
                    // index; later tables are not filled, and nothing here reverts the tables
                    // already filled, so the target holds only the tables up to this step.
                    return IntConstants.GetIndex(185752) != 0;
                }
            }

            // First of seven unconditional fills; their order is the order in which the target is
            // filled and in which a failure cuts the run short.
            tableName = StringTable.GetString(1872995);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1873143), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185756) != 0;
            }
            tableName = StringTable.GetString(1873188);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1873376), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185760) != 0;
            }
            tableName = StringTable.GetString(1873435);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1873681), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185764) != 0;
            }
            tableName = StringTable.GetString(1873750);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1873882), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185768) != 0;
            }
            tableName = StringTable.GetString(1873919);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1874059), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185772) != 0;
            }
            tableName = StringTable.GetString(1874106);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1874264), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185776) != 0;
            }
            tableName = StringTable.GetString(1874311);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1874741), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185780) != 0;
            }

            Belrator_Register dbRegiste;
            string virtualTable;
            // A preparatory step on the source database that never stops the transfer: any
            // exception from the query, the row access or the batch execution is caught and
            // discarded, and the fills carry on.
            try
            {
                // The format string receives an object array whose length comes from IntConstants
                // and whose elements are all null, so any placeholders it holds become empty text;
                // the result table is taken from the DataSet at another constant index.
                DataTable dt = DbHelperSQL.getDataBase(DbName).Query(string.Format(StringTable.GetString(1874786), new object[IntConstants.GetIndex(185784)])).Tables[IntConstants.GetIndex(185788)];
                // A batch is built only when the row count exceeds a threshold from IntConstants;
                // otherwise nothing is executed in this step.
                if (dt.Rows.Count > IntConstants.GetIndex(185792))
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // For each row, one named column's value is trimmed and formatted together
                        // with a separator string, so the builder gathers one formatted piece per
                        // row.
                        sb.Append(string.Format(StringTable.GetString(1875306), dr[StringTable.GetString(1875335)].ToString().Trim(), StringTable.GetString(149500)));
                    }
                    // The combined text is trimmed and sent in a single ExecuteNonQuery call, so
                    // all pieces go through one call, and any failure there lands in the empty
                    // catch below.
                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sb.ToString().Trim());
                }
            }
            catch { }

            // One Belrator_Register instance is shared by the edition lookup and by
            // Holder061.GetTableName, so both parts of the name are taken from the same object.
            dbRegiste = new Belrator_Register();
            virtualTable = "";
            // Because the test is IsNullOrWhiteSpace, a null, empty or blank virualName takes the
            // else branch, which reads the edition from SentinelHolder105.GetEditionName instead
            // of EditionLookup.Find.
            if (!string.IsNullOrWhiteSpace(virualName))
            {
                string subsql = "";
                // The name is a StringTable prefix, the trimmed edition part and a suffix,
                // resolved by GetTableName; unlike the batch above, this code is outside any try,
                // so an exception from the lookup propagates to the caller instead of yielding a
                // flag.
                virtualTable = Holder061.GetTableName(dbRegiste, StringTable.GetString(1875358) + EditionLookup.Find(dbRegiste, virualName).ToString().Trim() + StringTable.GetString(1875369));
                // The statement combines the resolved virtual table name with another StringTable
                // string and runs on the source database before the next fill.
                subsql = string.Format(StringTable.GetString(1875386), virtualTable, StringTable.GetString(1875469));
                // As with the lookup, an exception from this execution reaches the caller
                // directly.
                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(subsql);
            }
            else
            {
                string subsql = "";
                // Same construction as the branch above, with the edition part taken from the
                // registered edition; both branches leave virtualTable set for the Holder1353 call
                // below.
                virtualTable = Holder061.GetTableName(dbRegiste, StringTable.GetString(1875358) + SentinelHolder105.GetEditionName(dbRegiste).ToString().Trim() + StringTable.GetString(1875369));
                subsql = string.Format(StringTable.GetString(1875386), virtualTable, StringTable.GetString(1875469));
                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(subsql);
            }

            // This fill must succeed before the Holder1353 statement is sent; on failure the
            // method returns and that statement never runs.
            tableName = StringTable.GetString(1875550);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1875806), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185796) != 0;
            }
            // The statement is built from virtualTable and a StringTable string and sent through
            // Holder1353 with connectstr, the same connection string every fill receives, not
            // through the source database; any return value is ignored, so this step cannot stop
            // the sequence.
            Holder1353.Execute(string.Format(StringTable.GetString(1875839), virtualTable, StringTable.GetString(1875920)), connectstr);

            // The fills resume in a long unconditional run; each step assigns a table name, fills
            // it, and returns its own flag on failure.
            tableName = StringTable.GetString(1876001);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1876207), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185800) != 0;
            }
            tableName = StringTable.GetString(1876256);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1876992), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185804) != 0;
            }
            tableName = StringTable.GetString(1877029);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1877237), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185808) != 0;
            }
            tableName = StringTable.GetString(1877280);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1877440), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185812) != 0;
            }
            tableName = StringTable.GetString(1877485);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1877655), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185816) != 0;
            }
            tableName = StringTable.GetString(1877708);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1877902), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185820) != 0;
            }
            tableName = StringTable.GetString(1877945);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1878054), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185824) != 0;
            }
            tableName = StringTable.GetString(1878081);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1878267), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185828) != 0;
            }
            tableName = StringTable.GetString(1878328);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1878704), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185832) != 0;
            }
            tableName = StringTable.GetString(1878757);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1879173), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185836) != 0;
            }
            tableName = StringTable.GetString(1879210);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1879528), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185840) != 0;
            }
            tableName = StringTable.GetString(1879575);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1879775), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185844) != 0;
            }
            tableName = StringTable.GetString(1879814);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1880002), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185848) != 0;
            }
            tableName = StringTable.GetString(1880041);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1880243), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185852) != 0;
            }
            tableName = StringTable.GetString(1880282);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1880472), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185856) != 0;
            }
            tableName = StringTable.GetString(1880511);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1880723), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185860) != 0;
            }
            tableName = StringTable.GetString(1880758);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1881052), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185864) != 0;
            }
            tableName = StringTable.GetString(1881091);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1881309), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185868) != 0;
            }
            tableName = StringTable.GetString(1881342);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1881636), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185872) != 0;
            }
            tableName = StringTable.GetString(1881673);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1882013), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185876) != 0;
            }
            tableName = StringTable.GetString(1882058);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1882362), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185880) != 0;
            }
            tableName = StringTable.GetString(1882417);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1882605), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185884) != 0;
            }
            tableName = StringTable.GetString(1882642);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1882878), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185888) != 0;
            }
            tableName = StringTable.GetString(1882921);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1883169), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185892) != 0;
            }
            tableName = StringTable.GetString(1883222);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1883438), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185896) != 0;
            }
            tableName = StringTable.GetString(1883483);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1883647), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185900) != 0;
            }
            // The second argument varies per table while connectstr and EditionName stay fixed, so
            // inserting or moving a step here changes both what is filled and the point at which a
            // failure halts the run.
            tableName = StringTable.GetString(1883682);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1884082), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185904) != 0;
            }
            tableName = StringTable.GetString(1884109);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1884289), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185908) != 0;
            }
            tableName = StringTable.GetString(1884326);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1884546), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185912) != 0;
            }
            tableName = StringTable.GetString(1884583);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1884789), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185916) != 0;
            }
            tableName = StringTable.GetString(1884824);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1884974), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185920) != 0;
            }

            // string.Contains is ordinal and case-sensitive; an edition containing the marker
            // takes a fixed table without querying, and the same test at the end skips the last
            // six fills. EditionName must be non-null here because Contains is called on it
            // directly.
            if (EditionName.Contains(StringTable.GetString(1885003)))
            {
                tableName = StringTable.GetString(1885008);
            }
            else
            {
                // Otherwise a scalar is read from the source database with a query string and a
                // constant argument, and Convert.ToString turns it into text for comparison with
                // the two lists below.
                string undatatable = Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(StringTable.GetString(1885224), IntConstants.GetIndex(185924)));
                // Exact matches against eleven strings pick one table, matches against seven
                // others in the else-if pick a second, and any other value falls through to a
                // third table in the final else.
                if (undatatable == StringTable.GetString(1049) || undatatable == StringTable.GetString(1377) || undatatable == StringTable.GetString(1402) || undatatable == StringTable.GetString(1427) || undatatable == StringTable.GetString(1452) || undatatable == StringTable.GetString(1477) || undatatable == StringTable.GetString(1502) || undatatable == StringTable.GetString(1527) || undatatable == StringTable.GetString(1554) || undatatable == StringTable.GetString(2853) || undatatable == StringTable.GetString(2880))
                {
                    tableName = StringTable.GetString(1885372);
                }
                else if (undatatable == StringTable.GetString(1173) || undatatable == StringTable.GetString(1074) || undatatable == StringTable.GetString(1095) || undatatable == StringTable.GetString(1116) || undatatable == StringTable.GetString(1137) || undatatable == StringTable.GetString(1158) || undatatable == StringTable.GetString(1885566))
                {
                    tableName = StringTable.GetString(1885585);
                }
                else
                {
                    tableName = StringTable.GetString(1886047);
                }
            }
            // Whichever of the four table names was chosen above is filled here with the same
            // second string, so all variants share one fill call and one failure flag.
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1886241), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185928) != 0;
            }

            // A further unconditional run of twelve fills follows, each with its own failure flag.
            tableName = StringTable.GetString(1886278);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1886424), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185932) != 0;
            }
            tableName = StringTable.GetString(1886455);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1886601), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185936) != 0;
            }
            tableName = StringTable.GetString(1886632);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1886778), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185940) != 0;
            }
            tableName = StringTable.GetString(1886809);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1887035), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185944) != 0;
            }
            tableName = StringTable.GetString(1887076);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1887222), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185948) != 0;
            }
            tableName = StringTable.GetString(1887253);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1887399), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185952) != 0;
            }
            tableName = StringTable.GetString(1887430);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1887576), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185956) != 0;
            }
            tableName = StringTable.GetString(1887607);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1887765), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185960) != 0;
            }
            tableName = StringTable.GetString(1887812);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1888000), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185964) != 0;
            }
            tableName = StringTable.GetString(1888039);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1888237), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185968) != 0;
            }
            tableName = StringTable.GetString(1888292);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1888460), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185972) != 0;
            }
            tableName = StringTable.GetString(1888509);
            if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1888653), connectstr, EditionName))
            {
                return IntConstants.GetIndex(185976) != 0;
            }

            // This negates the marker test used for the table choice, so these six fills run only
            // for editions that went through the scalar lookup; editions with the marker finish
            // after the fills above.
            if (!EditionName.Contains(StringTable.GetString(1885003)))
            {
                tableName = StringTable.GetString(1888688);
                if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1889226), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(185980) != 0;
                }
                tableName = StringTable.GetString(1889267);
                if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1889427), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(185984) != 0;
                }
                tableName = StringTable.GetString(1889472);
                if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1889632), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(185988) != 0;
                }
                tableName = StringTable.GetString(1889677);
                if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1889837), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(185992) != 0;
                }
                tableName = StringTable.GetString(1889882);
                if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1890152), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(185996) != 0;
                }
                tableName = StringTable.GetString(1890199);
                if (!SQLiteFill.SQLiteDataFill(DbHelperSQL.getDataBase(DbName), tableName, StringTable.GetString(1890433), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(186000) != 0;
                }
            }

            // Reached only when every fill that ran reported success; like each early return, the
            // result is derived from an IntConstants value rather than a literal.
            return IntConstants.GetIndex(186004) != 0;
        }
    }
}
