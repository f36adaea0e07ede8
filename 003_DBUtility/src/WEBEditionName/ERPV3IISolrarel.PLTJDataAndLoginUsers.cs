/*
 * Copies platform data for one type id within a single database and lists logged-in accounts.
 * PLTJData queries rows matching typeid. For each row it runs a chain of SQL statements built from
 * string-table fragments and escaped column values. It then checks for an existing record and runs
 * one of two follow-up statements. The boolean it returns reflects only the last row's statement
 * held in updatesql, or the catch value if anything throws. RowText and EscapeQuotes supply every
 * embedded row value with single quotes doubled.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 平台数据
        /// </summary>
        public override bool PLTJData(string typeid, string DBName)
        {
            // Default result, kept when the query yields too few rows for the loop to run.
            bool a = IntConstants.GetIndex(45064) != 0;
            try
            {
                // EscapeQuotes returns null for a null typeid, and string.Concat treats null as
                // empty, so the fragments are then joined with nothing between them.
                string menusql = string.Concat(StringTable.GetString(95294), EscapeQuotes(typeid), StringTable.GetString(3626));
                // Each call reopens the helper by DBName. If the table index is out of range it
                // throws, which the catch below turns into the failure value.
                DataTable dt = DbHelperSQL.getDataBase(DBName).Query(menusql).Tables[IntConstants.GetIndex(45068)];
                if (dt.Rows.Count > IntConstants.GetIndex(45072))
                {
                    // The loop start, bound and step all come from the constant table rather than
                    // literals, so changing the iteration means changing those entries.
                    for (int i = IntConstants.GetIndex(45076); i < dt.Rows.Count; i += IntConstants.GetIndex(45320))
                    {
                        DataRow row = dt.Rows[i];

                        // Alternates fixed fragments with escaped values from the current row. The
                        // value read through id 96339 recurs in every later statement and serves
                        // as the row's common key.
                        string[] commandSQLTexts = new string[IntConstants.GetIndex(45080)];
                        commandSQLTexts[IntConstants.GetIndex(45084)] = StringTable.GetString(96064);
                        commandSQLTexts[IntConstants.GetIndex(45088)] = RowText(row, 96117);
                        commandSQLTexts[IntConstants.GetIndex(45092)] = StringTable.GetString(570465);
                        commandSQLTexts[IntConstants.GetIndex(45096)] = RowText(row, 96117);
                        commandSQLTexts[IntConstants.GetIndex(45100)] = StringTable.GetString(96130);
                        commandSQLTexts[IntConstants.GetIndex(45104)] = RowText(row, 96147);
                        commandSQLTexts[IntConstants.GetIndex(45108)] = StringTable.GetString(96160);
                        commandSQLTexts[IntConstants.GetIndex(45112)] = RowText(row, 96197);
                        commandSQLTexts[IntConstants.GetIndex(45116)] = StringTable.GetString(96218);
                        commandSQLTexts[IntConstants.GetIndex(45120)] = RowText(row, 96245);
                        commandSQLTexts[IntConstants.GetIndex(45124)] = StringTable.GetString(96256);
                        commandSQLTexts[IntConstants.GetIndex(45128)] = RowText(row, 96283);
                        commandSQLTexts[IntConstants.GetIndex(45132)] = StringTable.GetString(96302);
                        commandSQLTexts[IntConstants.GetIndex(45136)] = RowText(row, 96339);
                        commandSQLTexts[IntConstants.GetIndex(45140)] = StringTable.GetString(3626);
                        // string.Concat over the array treats any unassigned slot as empty, so a
                        // too-large array size adds nothing to the text.
                        string selectsql = string.Concat(commandSQLTexts);

                        string[] commandSQLTexts1 = new string[IntConstants.GetIndex(45144)];
                        // The statement named updatesql starts with the full selectsql text and
                        // then appends more fragments, so the two cannot be built independently.
                        commandSQLTexts1[IntConstants.GetIndex(45148)] = selectsql;
                        commandSQLTexts1[IntConstants.GetIndex(45152)] = StringTable.GetString(96354);
                        // DateTime.Now is copied into a local because FormatDate takes it by ref.
                        // The time is local server time, formatted with a pattern from the string
                        // table.
                        DateTime dateTime = DateTime.Now;
                        commandSQLTexts1[IntConstants.GetIndex(45156)] = ScopedHolder101.FormatDate(ref dateTime, StringTable.GetString(94773));
                        commandSQLTexts1[IntConstants.GetIndex(45160)] = StringTable.GetString(22434);
                        commandSQLTexts1[IntConstants.GetIndex(45164)] = RowText(row, 96339);
                        commandSQLTexts1[IntConstants.GetIndex(45168)] = StringTable.GetString(3626);
                        string updatesql = string.Concat(commandSQLTexts1);
                        // The result is overwritten on every iteration, so with several rows the
                        // method reports only the last row's affected-row check.
                        a = (DbHelperSQL.getDataBase(DBName).ExecuteSql(updatesql) > IntConstants.GetIndex(45172)
                            ? IntConstants.GetIndex(45180)
                            : IntConstants.GetIndex(45176)) != 0;

                        string[] commandSQLTexts2 = new string[IntConstants.GetIndex(45184)];
                        commandSQLTexts2[IntConstants.GetIndex(45188)] = StringTable.GetString(96465);
                        commandSQLTexts2[IntConstants.GetIndex(45192)] = RowText(row, 96548);
                        commandSQLTexts2[IntConstants.GetIndex(45196)] = StringTable.GetString(96567);
                        commandSQLTexts2[IntConstants.GetIndex(45200)] = RowText(row, 96592);
                        commandSQLTexts2[IntConstants.GetIndex(45204)] = StringTable.GetString(22434);
                        commandSQLTexts2[IntConstants.GetIndex(45208)] = RowText(row, 96339);
                        commandSQLTexts2[IntConstants.GetIndex(45212)] = StringTable.GetString(3626);
                        string menusql2 = string.Concat(commandSQLTexts2);
                        // The result is ignored, so this statement's outcome never affects the
                        // return value.
                        DbHelperSQL.getDataBase(DBName).ExecuteSql(menusql2);

                        string[] commandSQLTexts3 = new string[IntConstants.GetIndex(45216)];
                        commandSQLTexts3[IntConstants.GetIndex(45220)] = StringTable.GetString(96609);
                        commandSQLTexts3[IntConstants.GetIndex(45224)] = RowText(row, 96339);
                        commandSQLTexts3[IntConstants.GetIndex(45228)] = StringTable.GetString(96724);
                        commandSQLTexts3[IntConstants.GetIndex(45232)] = RowText(row, 96755);
                        commandSQLTexts3[IntConstants.GetIndex(45236)] = StringTable.GetString(3626);
                        string selectsql3 = string.Concat(commandSQLTexts3);
                        // Looks up whether a record already exists for this row, keyed by the
                        // common value plus the column read through id 96755.
                        DataTable existing = DbHelperSQL.getDataBase(DBName).Query(selectsql3).Tables[IntConstants.GetIndex(45240)];

                        // When the lookup returns enough rows, this statement runs with the same
                        // two key values. Otherwise the else branch runs, but only if the 96855
                        // column has text.
                        if (existing.Rows.Count > IntConstants.GetIndex(45244))
                        {
                            string[] commandSQLTexts4 = new string[IntConstants.GetIndex(45248)];
                            commandSQLTexts4[IntConstants.GetIndex(45252)] = StringTable.GetString(96770);
                            commandSQLTexts4[IntConstants.GetIndex(45256)] = RowText(row, 96855);
                            commandSQLTexts4[IntConstants.GetIndex(45260)] = StringTable.GetString(96868);
                            commandSQLTexts4[IntConstants.GetIndex(45264)] = RowText(row, 96891);
                            commandSQLTexts4[IntConstants.GetIndex(45268)] = StringTable.GetString(22434);
                            commandSQLTexts4[IntConstants.GetIndex(45272)] = RowText(row, 96339);
                            commandSQLTexts4[IntConstants.GetIndex(45276)] = StringTable.GetString(96724);
                            commandSQLTexts4[IntConstants.GetIndex(45280)] = RowText(row, 96755);
                            commandSQLTexts4[IntConstants.GetIndex(45284)] = StringTable.GetString(3626);
                            string menusql4 = string.Concat(commandSQLTexts4);
                            DbHelperSQL.getDataBase(DBName).ExecuteSql(menusql4);
                        }
                        else if (RowText(row, 96855) != "")
                        {
                            // DBNull.Value.ToString() is an empty string, so a null 96855 column
                            // also skips this branch and no statement runs for this row.
                            string[] strings = new string[IntConstants.GetIndex(45288)];
                            strings[IntConstants.GetIndex(45292)] = StringTable.GetString(96906);
                            strings[IntConstants.GetIndex(45296)] = RowText(row, 96339);
                            strings[IntConstants.GetIndex(45300)] = StringTable.GetString(13738);
                            strings[IntConstants.GetIndex(45304)] = RowText(row, 96855);
                            strings[IntConstants.GetIndex(45308)] = StringTable.GetString(13738);
                            strings[IntConstants.GetIndex(45312)] = RowText(row, 96755);
                            strings[IntConstants.GetIndex(45316)] = StringTable.GetString(97044);
                            string insertsql = string.Concat(strings);
                            DbHelperSQL.getDataBase(DBName).ExecuteSql(insertsql);
                        }
                    }
                }
            }
            catch
            {
                // Catches every exception from any step. Statements already executed for earlier
                // rows, or earlier in the current row, are not undone here.
                a = IntConstants.GetIndex(45324) != 0;
            }
            return a;
        }

        /// <summary>
        /// 获取所有登录中账户
        /// </summary>
        public override DataTable GetLoginUserList(string DbName)
        {
            string sql = StringTable.GetString(570490);
            // Runs one fixed query with no parameters and returns a single table from the result
            // set, selected by a constant index.
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(45328)];
        }

        /// <summary>
        /// Looks up the column name in the string table and converts the cell with ToString, so
        /// DBNull becomes "". It then escapes quotes, which makes the result ready to splice into
        /// the SQL text.
        /// </summary>
        private static string RowText(DataRow row, int columnId)
        {
            return EscapeQuotes(row[StringTable.GetString(columnId)].ToString());
        }

        private static string EscapeQuotes(string value)
        {
            // Doubling follows the SQL literal convention, so it's becomes it''s and the quote
            // stays data inside a quoted literal. Null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
