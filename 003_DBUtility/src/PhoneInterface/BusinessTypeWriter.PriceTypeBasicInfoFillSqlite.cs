/*
 * Prepares the database chosen by DbName through a fixed sequence of statements, then passes a
 * series of queries to DbTable.ISunTable, returning true only if every checked step succeeds. All
 * statement text, names and formats come from StringTable entries, and one StringBuilder is reused
 * for successive statements. The edition name picks between two statement sets at the start and
 * decides whether one extra statement runs. A value read back from the database picks the first
 * pair of queries. A checked statement that affects fewer than one row, a missing object, or a
 * false ISunTable result ends the method with false at once.
 */
using System;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BusinessTypeWriter : BTypeSaleReportProvider
    {
        /// <summary>
        /// connectstr and EditionName are passed unchanged to every ISunTable call, and DbName
        /// selects the database through DbHelperSQL.getDataBase each time it is used.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // Stays false until the object check, so every early return before that point reports
            // failure.
            bool res = false;

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(StringTable.GetString(1259847));
            // The same four-way edition comparison is repeated before the extra statement further
            // down, and both must list the same entries for the branches to match.
            if (EditionName == StringTable.GetString(460) || EditionName == StringTable.GetString(475)
                || EditionName == StringTable.GetString(490) || EditionName == StringTable.GetString(505))
            {
                sbSql.Append(StringTable.GetString(1687951));
                sbSql.Append(StringTable.GetString(1688099));
                sbSql.Append(StringTable.GetString(1688313));
                sbSql.Append(StringTable.GetString(1688631));
            }
            else
            {
                // The same entry is appended before each of the six segments that follow, so it
                // acts as a shared prefix or separator between them.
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

            // ExecuteNonQuery returns the affected-row count. A count below one is treated as
            // failure and stops the sequence before any later statement runs.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 1)
                return res;
            // Setting Length keeps only that many leading characters of the previous statement, or
            // pads with null characters if the value is longer. The next Append therefore builds
            // on that retained prefix instead of starting empty.
            sbSql.Length = IntConstants.GetIndex(173812);
            sbSql.Append(StringTable.GetString(1260810));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 1)
                return res;

            if (EditionName == StringTable.GetString(460) || EditionName == StringTable.GetString(475)
                || EditionName == StringTable.GetString(490) || EditionName == StringTable.GetString(505))
            {
                // Runs only for the four listed editions, again cutting the builder back to a
                // length from IntConstants before appending.
                sbSql.Length = IntConstants.GetIndex(173820);
                sbSql.Append(StringTable.GetString(1689365));
                if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 1)
                    return res;
            }

            // A fresh builder is used here, so no prefix from the earlier statements carries over.
            sbSql = new StringBuilder();
            sbSql.Append(StringTable.GetString(1586121));
            sbSql.Append(StringTable.GetString(1261288));
            sbSql.Append(StringTable.GetString(1261426));
            // The result of this statement is not checked, so it can affect zero rows without
            // ending the method.
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString());

            sbSql = new StringBuilder();
            sbSql.Append(StringTable.GetString(1261606));
            string format = StringTable.GetString(1689759);
            string sqlFill, sqlFillItem, sqlVersion;
            DataTable dtVersion;
            DateTime now = DateTime.Now;
            // The current local time is formatted with a string-table pattern and placed, together
            // with another entry, into the two slots of the format string.
            sbSql.Append(string.Format(format, now.ToString(StringTable.GetString(21734)), StringTable.GetString(1689919)));
            sbSql.Append(StringTable.GetString(1689968));
            sbSql.Append(StringTable.GetString(1262231));
            sbSql.Append(StringTable.GetString(1690093));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 1)
                return res;

            // From here res carries the result. If no object with this name and type "U" exists,
            // the method returns false.
            res = DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U");
            if (!res)
                return res;

            sqlFill = "";
            sqlFillItem = "";
            sqlVersion = StringTable.GetString(399676);
            // Tables is indexed by a value from IntConstants, and the first column of the first
            // row is then compared against known entries.
            dtVersion = DbHelperSQL.getDataBase(DbName).Query(sqlVersion).Tables[IntConstants.GetIndex(173832)];
            // With no rows, a separate default pair is used. An empty value, each of four listed
            // values, and any other value each pick their own pair of queries for the next two
            // calls.
            if (dtVersion.Rows.Count > 0)
            {
                if (dtVersion.Rows[0][0].ToString() == "")
                {
                    sqlFill = StringTable.GetString(1690160);
                    sqlFillItem = StringTable.GetString(1691086);
                }
                else if (dtVersion.Rows[0][0].ToString() == StringTable.GetString(399816))
                {
                    sqlFill = StringTable.GetString(1691844);
                    sqlFillItem = StringTable.GetString(1692824);
                }
                else if (dtVersion.Rows[0][0].ToString() == StringTable.GetString(400288))
                {
                    sqlFill = StringTable.GetString(1693506);
                    sqlFillItem = StringTable.GetString(1694558);
                }
                else if (dtVersion.Rows[0][0].ToString() == StringTable.GetString(1695360))
                {
                    sqlFill = StringTable.GetString(1695377);
                    sqlFillItem = StringTable.GetString(1696621);
                }
                else if (dtVersion.Rows[0][0].ToString() == StringTable.GetString(1596459))
                {
                    sqlFill = StringTable.GetString(1698421);
                    sqlFillItem = StringTable.GetString(1699447);
                }
                else
                {
                    sqlFill = StringTable.GetString(1700375);
                    sqlFillItem = StringTable.GetString(1701371);
                }
            }
            else
            {
                sqlFill = StringTable.GetString(1702067);
                sqlFillItem = StringTable.GetString(1702991);
            }

            // The pair chosen above feeds the first two calls. Each call gets the same database,
            // connection string and edition but a different name entry.
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1264526), connectstr, EditionName);
            if (!res)
                return false;
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFillItem, StringTable.GetString(1263465), connectstr, EditionName);
            if (!res)
                return false;

            // The remaining calls use fixed queries and run in this order. The first false result
            // returns immediately, so the later calls are not made.
            sqlFill = StringTable.GetString(1703731);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1265535), connectstr, EditionName);
            if (!res)
                return false;
            sqlFill = StringTable.GetString(1704859);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1270053), connectstr, EditionName);
            if (!res)
                return false;
            sqlFill = StringTable.GetString(1589330);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1271557), connectstr, EditionName);
            if (!res)
                return false;
            sqlFill = StringTable.GetString(1705995);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1274282), connectstr, EditionName);
            if (!res)
                return false;
            sqlFill = StringTable.GetString(1756789);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1279363), connectstr, EditionName);
            if (!res)
                return false;
            sqlFill = StringTable.GetString(1591516);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1280682), connectstr, EditionName);
            if (!res)
                return false;
            sqlFill = StringTable.GetString(1592008);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1281475), connectstr, EditionName);
            if (!res)
                return false;
            sqlFill = StringTable.GetString(1592360);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1282286), connectstr, EditionName);
            if (!res)
                return false;
            sqlFill = StringTable.GetString(1592722);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1593066), connectstr, EditionName);
            if (!res)
                return false;
            sqlFill = StringTable.GetString(1708581);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1283966), connectstr, EditionName);
            if (!res)
                return false;
            sqlFill = StringTable.GetString(1593935);
            res = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), sqlFill, StringTable.GetString(1284395), connectstr, EditionName);
            if (!res)
                return false;

            // Reached only when every call above returned true.
            return true;
        }
    }
}
