/*
 * Prepares the database named by DbName, then fills a series of tables from it, and returns a bool
 * for success. The steps run in a fixed order: a first batch on odproduct whose statements depend
 * on the edition, a price cleanup, further statements, an existence check, and then a chain of
 * DbTable.ISunTable calls. Each ISunTable call gets a query from StringTable, a second StringTable
 * value, connectstr and EditionName. Most steps stop the run with false when they fail, so later
 * steps run only after earlier ones succeed, and changes already applied stay in place.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BusinessBillReport : ReportPhoneInterface
    {
        /// <summary>
        /// Returns true only when every checked step succeeds, and the first failing step returns
        /// false at once. DbHelperSQL.getDataBase(DbName) is fetched again for each statement
        /// rather than held in a variable.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // Stays false through every early return before the existence check, so each of them
            // reports failure. From the existence check on, it holds that check's result and then
            // each ISunTable result.
            bool ret = false;
            StringBuilder sbSql = new StringBuilder();
            // The added column is part of the first batch, which runs as one ExecuteNonQuery call
            // together with the edition-specific statements appended below.
            sbSql.Append(" alter table odproduct add NoPayXsPrivilege int; ");
            // The same four editions are tested again before the extra statement further down, so
            // a change to this list needs a matching change there.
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
                // StringTable entry 1259919 is appended before each of the seven statements in
                // this branch, alternating with a different entry each time.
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
            // A negative affected-row count is treated as failure, while zero or more lets the run
            // continue.
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 0)
            {
                return ret;
            }
            sbSql = new StringBuilder();
            // Strips every '¥' and '/' from price, so '¥12.50/' becomes '12.50'. The rest of the
            // text in each row is left as it is.
            sbSql.Append(" update odproduct set price=replace(replace(price,'¥',''),'/',''); ");
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 0)
            {
                return ret;
            }

            // Runs one extra statement only for the four editions tested above, and other editions
            // skip it.
            if (EditionName == StringTable.GetString(460) || EditionName == StringTable.GetString(475)
                || EditionName == StringTable.GetString(490) || EditionName == StringTable.GetString(505))
            {
                sbSql = new StringBuilder();
                sbSql.Append(StringTable.GetString(1689365));
                if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 0)
                {
                    return ret;
                }
            }

            sbSql = new StringBuilder();
            sbSql.Append(StringTable.GetString(1586121));
            sbSql.Append(StringTable.GetString(1261288));
            sbSql.Append(StringTable.GetString(1261426));
            // The result of this batch is not checked, so the run continues whatever it returns.
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString());

            sbSql = new StringBuilder();
            sbSql.Append(StringTable.GetString(1261606));
            // The current time, formatted with StringTable entry 21734, fills the first
            // placeholder of the format string, and a second StringTable value is the other
            // argument.
            sbSql.Append(string.Format(StringTable.GetString(1689759), DateTime.Now.ToString(StringTable.GetString(21734)), StringTable.GetString(1689919)));
            sbSql.Append(StringTable.GetString(1689968));
            sbSql.Append(StringTable.GetString(1262231));
            sbSql.Append(StringTable.GetString(1690093));
            if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSql.ToString()) < 0)
            {
                return ret;
            }

            // If no object of type "U" with this name exists, ret becomes false and the method
            // stops here.
            ret = DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U");
            if (!ret)
            {
                return ret;
            }

            string querySql = "";
            string detailSql = "";
            string checkSql = StringTable.GetString(399676);
            // Only the first column of the first row of the check query decides which pair of
            // queries is used below.
            DataTable dtCheck = DbHelperSQL.getDataBase(DbName).Query(checkSql).Tables[0];
            if (dtCheck.Rows.Count > 0)
            {
                string checkValue = dtCheck.Rows[0][0].ToString();
                // A DBNull value also reaches this branch, because its ToString result is an empty
                // string.
                if (checkValue == "")
                {
                    querySql = StringTable.GetString(1690160);
                    detailSql = StringTable.GetString(1691086);
                }
                else if (checkValue == StringTable.GetString(399816))
                {
                    querySql = StringTable.GetString(1691844);
                    detailSql = StringTable.GetString(1692824);
                }
                else if (checkValue == StringTable.GetString(400288))
                {
                    querySql = StringTable.GetString(1693506);
                    detailSql = StringTable.GetString(1694558);
                }
                else if (checkValue == StringTable.GetString(1695360))
                {
                    querySql = StringTable.GetString(1695377);
                    detailSql = StringTable.GetString(1696621);
                }
                else if (checkValue == StringTable.GetString(1596459))
                {
                    querySql = StringTable.GetString(1698421);
                    detailSql = StringTable.GetString(1699447);
                }
                else
                {
                    // Any value that matches none of the listed entries falls back to this pair.
                    querySql = StringTable.GetString(1700375);
                    detailSql = StringTable.GetString(1701371);
                }
            }
            else
            {
                // When the check query returns no rows, a separate pair is used, different from
                // the one chosen for an empty value.
                querySql = StringTable.GetString(1702067);
                detailSql = StringTable.GetString(1702991);
            }

            // The selected querySql is processed first and detailSql next, each paired with its
            // own StringTable argument. A false result from either one skips everything after it.
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1264526), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), detailSql, StringTable.GetString(1263465), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            // The remaining calls reuse querySql for fixed StringTable queries in a fixed order. A
            // false from any call skips all later calls, and tables filled by earlier calls stay
            // as they are.
            querySql = StringTable.GetString(1703731);
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1265535), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            querySql = StringTable.GetString(1704859);
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1270053), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            querySql = StringTable.GetString(1589330);
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1271557), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            querySql = StringTable.GetString(1705995);
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1274282), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            querySql = StringTable.GetString(1706593);
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1279363), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            querySql = StringTable.GetString(1591516);
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1280682), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            querySql = StringTable.GetString(1592008);
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1281475), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            querySql = StringTable.GetString(1592360);
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1282286), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            querySql = StringTable.GetString(1592722);
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1593066), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            querySql = StringTable.GetString(1708581);
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1283966), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            querySql = StringTable.GetString(1593935);
            ret = DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), querySql, StringTable.GetString(1284395), connectstr, EditionName);
            if (!ret)
            {
                return ret;
            }
            // Reached only after every ISunTable call has returned true.
            return true;
        }
    }
}
