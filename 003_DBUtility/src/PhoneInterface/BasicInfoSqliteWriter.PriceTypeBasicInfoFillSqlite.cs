/*
 * Rebuilds the price-type and basic-info data of one SQLite phone database by running a fixed
 * sequence of SQL steps, each checked before the next one runs. Scalar queries go through
 * DbHelperSQLite.GetSingle, and their results are compared with thresholds from IntConstants; the
 * first one that falls short ends the method with false. Once Basicinfo has been cleared through
 * SQLiteDB.ExecuteSQL, a settings query chooses a pair of lookup queries.
 * BasicInfoBLL.GetTableBySql then fills each list in turn, using connectstr and EditionName. The
 * method returns true only when every step succeeds.
 */
using Model;
using Support;
using System;
using System.Data;
using System.Text;
namespace DBUtility.PhoneInterface
{
    partial class BasicInfoSqliteWriter : ReportPhoneInterface
    {
        /// <summary>
        /// DbName is a path, and Common.GetDataBaseNameByPath turns it into the database name
        /// before every call. Because the method stops at the first failing step, a false result
        /// can leave the earlier steps already applied.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // Starts false, so each early return before the first ExecuteSQL reports failure
            // without needing its own assignment.
            bool flag = false;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select authordate from PriceType");
            // The four Standard5C editions filter on paixu. Every other edition filters on
            // yerpaixu, excludes three fixed type ids, and repeats that same filter before each
            // appended fragment.
            if ((((EditionName == "Standard5C5Iilk") || (EditionName == "Standard5C6Iilk")) || (EditionName == "Standard5C7Iilk")) || (EditionName == "Standard5C8Iilk"))
            {
                strSql.Append(" where typeid in (select TypeId from PriceType where paixu != '0')");
                strSql.Append(StringTable.GetString(1688099));
                strSql.Append(StringTable.GetString(1688313));
                strSql.Append(StringTable.GetString(1688631));
            }
            else
            {
                strSql.Append(" where typeid in (select TypeId from PriceType where yerpaixu != '0' and typeid not in ('1260248','1260249','1260250'))");
                strSql.Append(StringTable.GetString(1688829));
                strSql.Append(" where typeid in (select TypeId from PriceType where yerpaixu != '0' and typeid not in ('1260248','1260249','1260250'))");
                strSql.Append(StringTable.GetString(1688918));
                strSql.Append(" where typeid in (select TypeId from PriceType where yerpaixu != '0' and typeid not in ('1260248','1260249','1260250'))");
                strSql.Append(StringTable.GetString(1689007));
                strSql.Append(" where typeid in (select TypeId from PriceType where yerpaixu != '0' and typeid not in ('1260248','1260249','1260250'))");
                strSql.Append(StringTable.GetString(1689096));
                strSql.Append(" where typeid in (select TypeId from PriceType where yerpaixu != '0' and typeid not in ('1260248','1260249','1260250'))");
                strSql.Append(StringTable.GetString(1689185));
                strSql.Append(" where typeid in (select TypeId from PriceType where yerpaixu != '0' and typeid not in ('1260248','1260249','1260250'))");
                strSql.Append(StringTable.GetString(1689274));
                strSql.Append(" where typeid in (select TypeId from PriceType where yerpaixu != '0' and typeid not in ('1260248','1260249','1260250'))");
                strSql.Append(StringTable.GetString(1585947));
            }
            // The scalar from GetSingle is converted with ConvertTool.ToInt and must reach the
            // IntConstants threshold; a lower value ends the method before any later step runs.
            if (ConvertTool.ToInt(DbHelperSQLite.GetSingle(Common.GetDataBaseNameByPath(DbName), strSql.ToString())) < IntConstants.GetIndex(168684))
            {
                return flag;
            }
            // Setting Length truncates the builder to the length IntConstants returns. The delete
            // text is therefore appended after whatever prefix remains, not to a new builder.
            strSql.Length = IntConstants.GetIndex(168688);
            strSql.Append("delete from PriceType");
            if (ConvertTool.ToInt(DbHelperSQLite.GetSingle(Common.GetDataBaseNameByPath(DbName), strSql.ToString())) < IntConstants.GetIndex(168692))
            {
                return flag;
            }
            // Only the four Standard5C editions run this extra check, which is built from the
            // truncated builder plus a typeid = 0 filter.
            if ((((EditionName == "Standard5C5Iilk") || (EditionName == "Standard5C6Iilk")) || (EditionName == "Standard5C7Iilk")) || (EditionName == "Standard5C8Iilk"))
            {
                strSql.Length = IntConstants.GetIndex(168696);
                strSql.Append(" where typeid = 0");
                if (ConvertTool.ToInt(DbHelperSQLite.GetSingle(Common.GetDataBaseNameByPath(DbName), strSql.ToString())) < IntConstants.GetIndex(168700))
                {
                    return flag;
                }
            }
            // A fresh builder, so none of the earlier PriceType text is carried into the Basicinfo
            // query.
            strSql = new StringBuilder();
            strSql.Append("select max(typeid) from  [dbo].[Basicinfo]");
            strSql.Append(StringTable.GetString(1261288));
            strSql.Append(StringTable.GetString(1261426));
            int num = ConvertTool.ToInt(DbHelperSQLite.GetSingle(Common.GetDataBaseNameByPath(DbName), strSql.ToString()));
            strSql = new StringBuilder();
            strSql.Append("             ");
            string format = "select typeid from PriceType            where employee  like '%%' ";
            string strSql3 = "delete from Basicinfo";
            // The current time is formatted with a StringTable pattern and passed to string.Format
            // together with a second table string.
            DateTime now = DateTime.Now;
            strSql.Append(string.Format(format, now.ToString(StringTable.GetString(21734)), StringTable.GetString(1689919)));
            strSql.Append(StringTable.GetString(1689968));
            strSql.Append(StringTable.GetString(1262231));
            strSql.Append(StringTable.GetString(1690093));
            // This check guards the delete below: Basicinfo is emptied only once this query's
            // result meets its threshold.
            if (ConvertTool.ToInt(DbHelperSQLite.GetSingle(Common.GetDataBaseNameByPath(DbName), strSql.ToString())) < IntConstants.GetIndex(168704))
            {
                return flag;
            }
            // The bool from ExecuteSQL replaces flag, so from here on flag mirrors the outcome of
            // the latest step.
            flag = SQLiteDB.ExecuteSQL(Common.GetDataBaseNameByPath(DbName), strSql3);
            if (!flag)
            {
                return flag;
            }
            string textPY = "";
            string textSP = "";
            string mvelList = "默认编码";
            // Only the first row of the first result table is inspected below.
            DataTable priceSortDtl = DbHelperSQLite.Query(Common.GetDataBaseNameByPath(DbName), mvelList).Tables[0];
            // Any stored row counts as stored settings; zero rows fall back to the
            // default pair of lookup queries.
            if (priceSortDtl.Rows.Count > 0)
            {
                // The conditions are tested in order and the first match wins. Each test reads a
                // column index from IntConstants, and an empty value in the first test selects
                // pair one before any table string is compared. If no test matches, pair five is
                // used.
                if (priceSortDtl.Rows[0][IntConstants.GetIndex(168720)].ToString() == "")
                {
                    textPY = "拼音大写一";
                    textSP = "首拼小写一";
                }
                else if (priceSortDtl.Rows[0][IntConstants.GetIndex(168728)].ToString() == StringTable.GetString(399816))
                {
                    textPY = "拼音大写二";
                    textSP = "首拼小写二";
                }
                else if (priceSortDtl.Rows[0][IntConstants.GetIndex(168736)].ToString() == StringTable.GetString(400288))
                {
                    textPY = "拼音大写三";
                    textSP = "首拼小写三";
                }
                else if (priceSortDtl.Rows[0][IntConstants.GetIndex(168744)].ToString() == StringTable.GetString(1596459))
                {
                    textPY = "拼音大写四";
                    textSP = "首拼小写四";
                }
                else if (priceSortDtl.Rows[0][IntConstants.GetIndex(168752)].ToString() == StringTable.GetString(1695360))
                {
                    textPY = StringTable.GetString(1695377);
                    textSP = StringTable.GetString(1696621);
                }
                else
                {
                    textPY = "拼音大写五";
                    textSP = "首拼小写五";
                }
            }
            else
            {
                textPY = "汉字拼音";
                textSP = "汉字首拼";
            }
            // From here on a failed copy returns false: the Basicinfo table has already been
            // emptied, so the caller learns that not every list was filled.
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), textPY, "基金", connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), textSP, "基金", connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            // Each optional list is handed a delete statement for its own table together with its
            // label, so GetTableBySql receives that statement as its SQL argument. A false result
            // stops the sequence, and the remaining lists are left untouched.
            string sql = "delete from OptionalStock";
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), sql, "自选股", connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            sql = "delete from OptionalBond";
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), sql, "自选债券", connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            sql = "delete from OptionalFund";
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), sql, "自选基金", connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            sql = "delete from OptionalForex";
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), sql, "自选外汇", connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            sql = "delete from OptionalFutures";
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), sql, "自选期货", connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            sql = "delete from OptionalHgold";
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), sql, "自选现货", connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            sql = "delete from OptionalWinning";
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), sql, "自选指数", connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            // The last four steps take both their SQL and their label from StringTable, but follow
            // the same stop-on-false pattern as the lists above.
            sql = StringTable.GetString(1592360);
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), sql, StringTable.GetString(1282286), connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            sql = StringTable.GetString(1592722);
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), sql, StringTable.GetString(1593066), connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            sql = StringTable.GetString(1708581);
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), sql, StringTable.GetString(1283966), connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            sql = StringTable.GetString(1593935);
            flag = BasicInfoBLL.GetTableBySql(Common.GetDataBaseNameByPath(DbName), sql, StringTable.GetString(1284395), connectstr, EditionName);
            if (!flag)
            {
                return flag;
            }
            // Reaching this point means every list was copied.
            return true;
        }
    }
}
