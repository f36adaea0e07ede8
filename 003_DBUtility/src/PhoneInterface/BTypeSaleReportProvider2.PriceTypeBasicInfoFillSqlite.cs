/*
 * Prepares the database named by DbName with a fixed series of statements, then copies the results
 * of a chain of select queries into named targets through DbTable.ISunTable. All SQL text and
 * target names come from StringTable, and every row, column, table and length value comes from
 * IntConstants, so this method holds only the control flow. EditionName chooses between two sets
 * of setup statements, and a value read back from the database chooses which pair of selects feeds
 * the first two copies. Steps run strictly in order, and the first checked failure ends the method
 * with false.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class BTypeSaleReportProvider2 : PhoneReportService
    {
        /// <summary>
        /// DbName is resolved again through DbHelperSQL.getDataBase at every step, while connectstr
        /// and EditionName are passed unchanged to each ISunTable call.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // bRet starts false, so every early return before the existence check reports failure.
            bool bRet = false;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(StringTable.GetString(1259847));

            // These six edition strings are tested again before the extra setup statement further
            // down, so a change to this list needs the same change there to keep both stages in
            // step.
            if (EditionName == StringTable.GetString(460) || EditionName == StringTable.GetString(475) || EditionName == StringTable.GetString(490)
                || EditionName == StringTable.GetString(505) || EditionName == StringTable.GetString(535) || EditionName == StringTable.GetString(520))
            {
                sbSql.Append(StringTable.GetString(1687951));
                sbSql.Append(StringTable.GetString(1688099));
                sbSql.Append(StringTable.GetString(1688313));
                sbSql.Append(StringTable.GetString(1688631));
            }
            else
            {
                // The same fragment is appended before each of the six other fragments, giving a
                // repeated pattern in the statement text.
                sbSql.Append(StringTable.GetString(1259919));
                sbSql.Append(StringTable.GetString(1688829));
                sbSql.Append(StringTable.GetString(1259919));
                sbSql.Append(StringTable.GetString(1688918));
                sbSql.Append(StringTable.GetString(1259919));
                sbSql.Append(StringTable.GetString(1689007));
                sbSql.Append(StringTable.GetString(1259919));
                sbSql.Append(StringTable.GetString(1689096));
                sbSql.Append(StringTable.GetString(1259919));
                sbSql.Append(StringTable.GetString(1689185));
                sbSql.Append(StringTable.GetString(1259919));
                sbSql.Append(StringTable.GetString(1689274));
                sbSql.Append(StringTable.GetString(1259919));
                sbSql.Append(StringTable.GetString(1585947));
            }
            // Only a negative count from ExecuteNonQuery counts as failure; zero or positive
            // counts let the method continue.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 0)
            {
                return bRet;
            }

            // Setting Length cuts the builder back to a length taken from IntConstants rather than
            // starting a new builder, so the next statement is built on whatever prefix remains.
            // Changing that constant changes the text sent to the database.
            sbSql.Length = IntConstants.GetIndex(176896);
            sbSql.Append(StringTable.GetString(1260810));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 0)
            {
                return bRet;
            }

            if (EditionName == StringTable.GetString(460) || EditionName == StringTable.GetString(475) || EditionName == StringTable.GetString(490)
                || EditionName == StringTable.GetString(505) || EditionName == StringTable.GetString(535) || EditionName == StringTable.GetString(520))
            {
                // The builder is cut back the same way here, and this extra statement runs only
                // for the six editions matched above.
                sbSql.Length = IntConstants.GetIndex(176904);
                sbSql.Append(StringTable.GetString(1689365));
                if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 0)
                {
                    return bRet;
                }
            }

            // A new builder is used, so no earlier text carries into this statement.
            sbSql = new StringBuilder();
            sbSql.Append(StringTable.GetString(1586121));
            sbSql.Append(StringTable.GetString(1261288));
            sbSql.Append(StringTable.GetString(1261426));
            // The result of this statement is not checked, so a failure here does not stop the
            // method.
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString());

            sbSql = new StringBuilder();
            sbSql.Append(StringTable.GetString(1261606));
            // The timestamp uses the local clock and a format string from StringTable, and it is
            // passed as the first argument of the format below, with a second StringTable value as
            // the second argument.
            string currDate = DateTime.Now.ToString(StringTable.GetString(21734));
            sbSql.Append(string.Format(StringTable.GetString(1689759), currDate, StringTable.GetString(1689919)));
            sbSql.Append(StringTable.GetString(1689968));
            sbSql.Append(StringTable.GetString(1262231));
            sbSql.Append(StringTable.GetString(1690093));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 0)
            {
                return bRet;
            }

            // bRet now comes from ExistsObjectId with kind "U"; if that object is absent, the
            // method returns false before any copying starts.
            bRet = DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U");
            if (!bRet)
            {
                return bRet;
            }

            string selectSql;
            string selectSql2;
            string editionQuery = StringTable.GetString(399676);
            // The edition query returns a DataSet, and one table is taken from it by an index
            // supplied by IntConstants.
            DataTable EditionTable = DbHelperSQL.getDataBase(DbName).Query(editionQuery).Tables[IntConstants.GetIndex(176916)];
            // When the row count does not exceed the IntConstants threshold, the fallback pair in
            // the final else is used and no cell is read.
            if (EditionTable.Rows.Count > IntConstants.GetIndex(176920))
            {
                // The branches are tested top to bottom and the first match wins. Empty cell text
                // picks the first pair, and text that matches none of the listed values falls
                // through to the default pair.
                if (EditionTable.Rows[IntConstants.GetIndex(176924)][IntConstants.GetIndex(176928)].ToString() == "")
                {
                    selectSql = StringTable.GetString(1761126);
                    selectSql2 = StringTable.GetString(1691086);
                }
                else if (EditionTable.Rows[IntConstants.GetIndex(176932)][IntConstants.GetIndex(176936)].ToString() == StringTable.GetString(399816))
                {
                    selectSql = StringTable.GetString(1691844);
                    selectSql2 = StringTable.GetString(1692824);
                }
                else if (EditionTable.Rows[IntConstants.GetIndex(176940)][IntConstants.GetIndex(176944)].ToString() == StringTable.GetString(400288))
                {
                    selectSql = StringTable.GetString(1693506);
                    selectSql2 = StringTable.GetString(1694558);
                }
                else if (EditionTable.Rows[IntConstants.GetIndex(176948)][IntConstants.GetIndex(176952)].ToString() == StringTable.GetString(1596459))
                {
                    selectSql = StringTable.GetString(1698421);
                    selectSql2 = StringTable.GetString(1699447);
                }
                else if (EditionTable.Rows[IntConstants.GetIndex(176956)][IntConstants.GetIndex(176960)].ToString() == StringTable.GetString(1695360))
                {
                    selectSql = StringTable.GetString(1695377);
                    selectSql2 = StringTable.GetString(1696621);
                }
                else if (EditionTable.Rows[IntConstants.GetIndex(176964)][IntConstants.GetIndex(176968)].ToString() == StringTable.GetString(491355))
                {
                    selectSql = StringTable.GetString(1762118);
                    selectSql2 = StringTable.GetString(1763214);
                }
                else
                {
                    selectSql = StringTable.GetString(1700375);
                    selectSql2 = StringTable.GetString(1701371);
                }
            }
            else
            {
                selectSql = StringTable.GetString(1763962);
                selectSql2 = StringTable.GetString(1764888);
            }

            // Each copy receives a freshly fetched handle for the same database, the select text,
            // a target name from StringTable, connectstr and EditionName. Only these first two
            // copies depend on the edition lookup.
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1264526), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql2, StringTable.GetString(1263465), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            // The remaining copies use fixed statements and run in the order shown. A false result
            // stops the chain, and copies already made are not undone here.
            selectSql = StringTable.GetString(1703731);
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1265535), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            selectSql = StringTable.GetString(1704859);
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1270053), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            selectSql = StringTable.GetString(1589330);
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1271557), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            selectSql = StringTable.GetString(1705995);
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1274282), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            selectSql = StringTable.GetString(1706593);
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1279363), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            selectSql = StringTable.GetString(1591516);
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1280682), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            selectSql = StringTable.GetString(1592008);
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1281475), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            selectSql = StringTable.GetString(1592360);
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1282286), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            selectSql = StringTable.GetString(1592722);
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1593066), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            selectSql = StringTable.GetString(1708581);
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1283966), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            selectSql = StringTable.GetString(1593935);
            bRet = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), selectSql, StringTable.GetString(1284395), connectstr, EditionName);
            if (!bRet)
            {
                return false;
            }
            // Execution reaches this point only after every ISunTable call has returned true.
            return true;
        }
    }
}
