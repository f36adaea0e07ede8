/*
 * Runs an ordered chain of steps against the database handle that DbHelperSQL.getDataBase returns
 * for DbName, and stops at the first step that reports failure. For three edition values it first
 * runs up to two lookup queries. Each time a lookup returns enough rows, it executes a statement
 * built around a cell value from that result. It then passes a series of text pairs, with the
 * connection string and edition name, to DbTable.ISunTable one at a time. One pair depends on a
 * single value read from the database, and a final group runs only for editions without a marker
 * text. The bool result is looked up in IntConstants at whichever point the chain ends.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.OleDb;
using Newtonsoft.Json;
using Support;


namespace DBUtility.PhoneInterface
{
    public static partial class DbTable
    {
        /// <summary>
        /// Returns early as soon as any ISunTable call returns false, so the steps after that point
        /// are not attempted. Nothing done by earlier steps is undone here. Equality tests accept a
        /// null EditionName, but the Contains call further down throws NullReferenceException if a
        /// null edition gets that far.
        /// </summary>
        public static bool SQLServerReadToSQLite_PublicDealers(string EditionName,string DbName,string Type,string connectstr)
        {
            // Reused for every SQL text and step argument in turn, so at any point it holds only
            // the text for the current step.
            string strTable = "";
            // Holds the single database value that decides which text the shared step further down
            // uses.
            string columnValue;
            // String equality is ordinal and case-sensitive, so the edition must match one of the
            // three texts exactly for the preliminary statements to run. Any other edition goes
            // straight to the step chain.
            if ((EditionName == StringTable.GetString(1477)) || (EditionName == StringTable.GetString(1502)) || (EditionName == StringTable.GetString(1527)))
            {
                strTable = StringTable.GetString(1890484);
                // One table is taken from the query result by index; an index outside the result's
                // table collection throws rather than yielding an empty table.
                DataTable dataTable = DbHelperSQL.getDataBase(DbName).Query(strTable).Tables[IntConstants.GetIndex(186008)];
                // The statement is built only when the row count exceeds the IntConstants
                // threshold, so a short or empty result leaves the database untouched at this
                // stage.
                if (dataTable.Rows.Count > IntConstants.GetIndex(186012))
                {
                    // The statement is a fixed prefix, the text of one cell (row and column chosen
                    // by index) and a fixed suffix. A DBNull cell gives an empty string from
                    // ToString, so the prefix and suffix are then joined directly.
                    strTable = string.Concat(StringTable.GetString(1875386), dataTable.Rows[IntConstants.GetIndex(186016)][IntConstants.GetIndex(186020)].ToString(), StringTable.GetString(1890607));
                    // The affected-row count is not checked; only an exception from
                    // ExecuteNonQuery would stop the method here.
                    var i = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strTable);
                }

                strTable = StringTable.GetString(1890654);
                // This second lookup runs after the first statement has executed, so it sees any
                // change that statement made.
                DataTable secondTable = DbHelperSQL.getDataBase(DbName).Query(strTable).Tables[IntConstants.GetIndex(186024)];
                if (secondTable.Rows.Count > IntConstants.GetIndex(186028))
                {
                    // Same shape as the first statement, but with its own suffix and its own row
                    // and column indexes.
                    strTable = string.Concat(StringTable.GetString(1875386), secondTable.Rows[IntConstants.GetIndex(186032)][IntConstants.GetIndex(186036)].ToString(), StringTable.GetString(1890775));
                    var i = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strTable);
                }

            }
            // Each step below follows one pattern: load the first text, pass it with a second
            // fixed text to ISunTable, and stop on false. Each step runs only after every earlier
            // one has succeeded.
            strTable = StringTable.GetString(1873750);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1873882), connectstr, EditionName))
            {
                // Each early exit compares its own IntConstants entry with zero, so that table,
                // not this code, decides what failure at each step returns.
                return IntConstants.GetIndex(186040) != 0;
            }
            strTable = StringTable.GetString(1873919);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1874059), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186044) != 0;
            }
            strTable = StringTable.GetString(1874106);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1874264), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186048) != 0;
            }
            strTable = StringTable.GetString(1874311);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1874741), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186052) != 0;
            }
            strTable = StringTable.GetString(1877280);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1877440), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186056) != 0;
            }
            strTable = StringTable.GetString(1877945);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1878054), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186060) != 0;
            }
            strTable = StringTable.GetString(1878081);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1878267), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186064) != 0;
            }
            strTable = StringTable.GetString(1878328);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1878704), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186068) != 0;
            }
            strTable = StringTable.GetString(1880511);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1880723), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186072) != 0;
            }
            strTable = StringTable.GetString(1880758);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1881052), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186076) != 0;
            }
            strTable = StringTable.GetString(1881091);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1881309), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186080) != 0;
            }
            strTable = StringTable.GetString(1890828);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1881636), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186084) != 0;
            }
            strTable = StringTable.GetString(1882417);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1882605), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186088) != 0;
            }
            strTable = StringTable.GetString(1883222);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1883438), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186092) != 0;
            }
            strTable = StringTable.GetString(1891078);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1884082), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186096) != 0;
            }
            strTable = StringTable.GetString(1884109);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1884289), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186100) != 0;
            }
            strTable = StringTable.GetString(1884326);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1884546), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186104) != 0;
            }
            strTable = StringTable.GetString(1884583);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1884789), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186108) != 0;
            }
            strTable = StringTable.GetString(1884824);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1884974), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186112) != 0;
            }
            // GetSingle is given a query text and an IntConstants value. Convert.ToString turns a
            // null or DBNull result into an empty string instead of throwing, so a missing value
            // is compared like any other.
            columnValue = Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(StringTable.GetString(1885224), IntConstants.GetIndex(186116)));
            // The first group is tested before the second, and || stops at the first match. A
            // value in neither group selects the third text.
            if ((columnValue == StringTable.GetString(1049)) || (columnValue == StringTable.GetString(1377)) || (columnValue == StringTable.GetString(1402)) || (columnValue == StringTable.GetString(1427)) || (columnValue == StringTable.GetString(1452)) || (columnValue == StringTable.GetString(1477)) || (columnValue == StringTable.GetString(1554)) || (columnValue == StringTable.GetString(2853)) || (columnValue == StringTable.GetString(2880)))
            {
                strTable = StringTable.GetString(1885372);
            }
            else if((columnValue == StringTable.GetString(1173)) || (columnValue == StringTable.GetString(1074)) || (columnValue == StringTable.GetString(1158)) || (columnValue == StringTable.GetString(1095)) || (columnValue == StringTable.GetString(1116)) || (columnValue == StringTable.GetString(1137)) || (columnValue == StringTable.GetString(1885566)))
            {
                strTable = StringTable.GetString(1885585);
            }
            else
            {
                // Fallback for every value not listed in either group, including unexpected ones.
                strTable = StringTable.GetString(1886047);
            }
            // Shared step for whichever of the three texts was chosen; the second argument is the
            // same in all three cases.
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1886241), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186120) != 0;
            }
            strTable = StringTable.GetString(1886809);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1887035), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186124) != 0;
            }
            strTable = StringTable.GetString(1887607);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1887765), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186128) != 0;
            }
            strTable = StringTable.GetString(1887812);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1888000), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186132) != 0;
            }
            strTable = StringTable.GetString(1888039);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1888237), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186136) != 0;
            }
            strTable = StringTable.GetString(1888292);
            if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1888460), connectstr, EditionName))
            {
                return IntConstants.GetIndex(186140) != 0;
            }
            // Contains is ordinal and case-sensitive. An edition containing this marker skips the
            // whole remaining group and goes straight to the final result.
            if (!EditionName.Contains(StringTable.GetString(1885003)))
            {
                // Markers are checked in order and only the first match runs, so an edition
                // containing several markers uses the earliest. All four branches pass the same
                // second text and differ only in the first.
                if (EditionName.Contains(StringTable.GetString(1891444)))
                {
                    strTable = StringTable.GetString(1891449);
                    if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1889226), connectstr, EditionName))
                    {
                        return IntConstants.GetIndex(186144) != 0;
                    }
                }
                else if (EditionName.Contains(StringTable.GetString(1892257)))
                {
                    strTable = StringTable.GetString(1892264);
                    if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1889226), connectstr, EditionName))
                    {
                        return IntConstants.GetIndex(186148) != 0;
                    }
                }
                else if (EditionName.Contains(StringTable.GetString(1893672)))
                {
                    strTable = StringTable.GetString(1893679);
                    if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1889226), connectstr, EditionName))
                    {
                        return IntConstants.GetIndex(186152) != 0;
                    }
                }
                else
                {
                    // Taken when the edition has none of the three markers, so exactly one of the
                    // four texts runs for any edition that reaches this group.
                    strTable = StringTable.GetString(1895411);
                    if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1889226), connectstr, EditionName))
                    {
                        return IntConstants.GetIndex(186156) != 0;
                    }
                }
                // These five steps, like the branch above, run only for editions without the outer
                // marker, and only after one of the four branch texts has succeeded.
                strTable = StringTable.GetString(1889267);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1889427), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(186160) != 0;
                }
                strTable = StringTable.GetString(1889472);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1889632), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(186164) != 0;
                }
                strTable = StringTable.GetString(1889677);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1889837), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(186168) != 0;
                }
                strTable = StringTable.GetString(1889882);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1890152), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(186172) != 0;
                }
                strTable = StringTable.GetString(1890199);
                if (!DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), strTable, StringTable.GetString(1890433), connectstr, EditionName))
                {
                    return IntConstants.GetIndex(186176) != 0;
                }
            }
            // Reached only when every step that applied to this edition returned true; the result
            // again comes from IntConstants rather than a literal.
            return IntConstants.GetIndex(186180) != 0;
        }
    }
}
