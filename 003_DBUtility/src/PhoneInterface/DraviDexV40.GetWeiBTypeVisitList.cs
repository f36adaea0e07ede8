/*
 * Builds and runs SQL against the database chosen by DbName, returning a DataTable of visit rows
 * for one login. First, ConditionType selects one of five templates that wrap the escaped
 * Condition into a filter fragment. Next, a probe query built from today's date and LoginID is
 * run. Its result picks one of three query texts: rows with a cell other than "0", rows with "0",
 * or too few rows. Every one of the three texts embeds the same filter fragment, and the chosen
 * text is run to produce the return value.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// <summary>
        /// Only LoginID and Condition pass through EscapeSqlText before being spliced into SQL
        /// text; ConditionType is only compared against looked-up strings, and DbName only selects
        /// the database.
        /// </summary>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition)
        {
            // The escaped values overwrite the parameters, so every later concatenation in this
            // method uses the escaped forms.
            LoginID = EscapeSqlText(LoginID);
            Condition = EscapeSqlText(Condition);
            // Holds the filter fragment; if ConditionType matches none of the five cases it stays
            // empty, and the final query is still built with nothing inserted at each place str is
            // used.
            string str = "";
            // Collects the pieces of the final query; exactly one of the three branches below
            // fills it.
            StringBuilder stringBuilder = new StringBuilder();
            // Created empty and passed to QueryDataTable at the end together with the composed
            // text.
            DataTable dataTable = new DataTable();
            // The first case is the only one that puts Condition into its template four times,
            // between five fixed pieces, instead of once between a prefix and a suffix.
            if (ConditionType == StringTable.GetString(1459038))
            {
                // Both the array length and each slot index come from IntConstants lookups, and
                // string.Concat joins the slots in index order, treating any unassigned (null)
                // slot as empty.
                string[] strings3 = new string[IntConstants.GetIndex(266416)];
                strings3[IntConstants.GetIndex(266420)] = StringTable.GetString(1459045);
                strings3[IntConstants.GetIndex(266424)] = Condition;
                strings3[IntConstants.GetIndex(266428)] = StringTable.GetString(1459092);
                strings3[IntConstants.GetIndex(266432)] = Condition;
                strings3[IntConstants.GetIndex(266436)] = StringTable.GetString(1459141);
                strings3[IntConstants.GetIndex(266440)] = Condition;
                strings3[IntConstants.GetIndex(266444)] = StringTable.GetString(1459190);
                strings3[IntConstants.GetIndex(266448)] = Condition;
                strings3[IntConstants.GetIndex(266452)] = StringTable.GetString(1459233);
                str = string.Concat(strings3);
            }
            else if (ConditionType == StringTable.GetString(1459248))
            {
                // The remaining four cases share the suffix from key 102952 and differ only in the
                // prefix placed before Condition.
                str = string.Concat(StringTable.GetString(1459261), Condition, StringTable.GetString(102952));
            }
            else if (ConditionType == StringTable.GetString(29095))
            {
                str = string.Concat(StringTable.GetString(1459308), Condition, StringTable.GetString(102952));
            }
            else if (ConditionType == StringTable.GetString(29112))
            {
                str = string.Concat(StringTable.GetString(1459359), Condition, StringTable.GetString(102952));
            }
            else if (ConditionType == StringTable.GetString(1459410))
            {
                str = string.Concat(StringTable.GetString(1459425), Condition, StringTable.GetString(102952));
            }
            // Builds the probe query: fixed text, two dates, LoginID, fixed text, in that order.
            string[] strings = new string[IntConstants.GetIndex(266456)];
            strings[IntConstants.GetIndex(266460)] = StringTable.GetString(1459468);
            // DateTime.Now is read again before every FormatDate call, and the same format key
            // 94773 is used for every date in this method.
            DateTime now = DateTime.Now;
            strings[IntConstants.GetIndex(266464)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
            strings[IntConstants.GetIndex(266468)] = StringTable.GetString(1459608);
            now = DateTime.Now;
            strings[IntConstants.GetIndex(266472)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
            strings[IntConstants.GetIndex(266476)] = StringTable.GetString(1459671);
            strings[IntConstants.GetIndex(266480)] = LoginID;
            strings[IntConstants.GetIndex(266484)] = StringTable.GetString(1459712);
            string s = string.Concat(strings);
            // Runs the probe on the same database as the final query and keeps one table of its
            // result, selected by a looked-up index.
            DataTable dtByPageSql = DbHelperSQL.getDataBase(DbName).Query(s).Tables[IntConstants.GetIndex(266488)];
            // Rows.Count is compared with a looked-up bound; if it is not exceeded, the third
            // branch is used without reading any cell.
            if (dtByPageSql.Rows.Count > IntConstants.GetIndex(266492))
            {
                // The cell is turned into text with ToString and compared with the literal "0".
                // Any other text, including an empty one, takes this first branch.
                if (dtByPageSql.Rows[IntConstants.GetIndex(266496)][IntConstants.GetIndex(266500)].ToString() != "0")
                {
                    // This branch appends, in order: two fixed pieces, a LoginID-and-dates piece,
                    // a dates piece, a LoginID piece, five fixed pieces, and a final piece holding
                    // two dates and the filter.
                    stringBuilder.Append(StringTable.GetString(2959093));
                    stringBuilder.Append(StringTable.GetString(2959865));
                    // Same layout as the LoginID-and-dates pieces in the other two branches, but
                    // it starts with a different fixed piece (key 1460707 instead of 1463878).
                    string[] strings1 = new string[IntConstants.GetIndex(266504)];
                    strings1[IntConstants.GetIndex(266508)] = StringTable.GetString(1460707);
                    strings1[IntConstants.GetIndex(266512)] = LoginID;
                    strings1[IntConstants.GetIndex(266516)] = StringTable.GetString(1460857);
                    now = DateTime.Now;
                    strings1[IntConstants.GetIndex(266520)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
                    strings1[IntConstants.GetIndex(266524)] = StringTable.GetString(1460896);
                    now = DateTime.Now;
                    strings1[IntConstants.GetIndex(266528)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
                    strings1[IntConstants.GetIndex(266532)] = StringTable.GetString(4546);
                    stringBuilder.Append(string.Concat(strings1));
                    string[] strings2 = new string[IntConstants.GetIndex(266536)];
                    strings2[IntConstants.GetIndex(266540)] = StringTable.GetString(1460937);
                    now = DateTime.Now;
                    strings2[IntConstants.GetIndex(266544)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
                    strings2[IntConstants.GetIndex(266548)] = StringTable.GetString(1459608);
                    now = DateTime.Now;
                    strings2[IntConstants.GetIndex(266552)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
                    strings2[IntConstants.GetIndex(266556)] = StringTable.GetString(1461131);
                    stringBuilder.Append(string.Concat(strings2));
                    // LoginID appears a second time here, wrapped in its own prefix and suffix,
                    // which the other two branches do not do.
                    stringBuilder.Append(string.Concat(StringTable.GetString(1461176), LoginID, StringTable.GetString(1461209)));
                    stringBuilder.Append(StringTable.GetString(2960033));
                    stringBuilder.Append(StringTable.GetString(1461688));
                    stringBuilder.Append(StringTable.GetString(2960457));
                    stringBuilder.Append(StringTable.GetString(1461963));
                    stringBuilder.Append(StringTable.GetString(1462253));
                    string[] strings4 = new string[IntConstants.GetIndex(266560)];
                    strings4[IntConstants.GetIndex(266564)] = StringTable.GetString(1462320);
                    now = DateTime.Now;
                    strings4[IntConstants.GetIndex(266568)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
                    strings4[IntConstants.GetIndex(266572)] = StringTable.GetString(1462393);
                    now = DateTime.Now;
                    strings4[IntConstants.GetIndex(266576)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
                    strings4[IntConstants.GetIndex(266580)] = StringTable.GetString(3626);
                    // The filter fragment goes near the end, after two more dates and a fixed
                    // piece, so the ConditionType choice affects only this last part of the query.
                    strings4[IntConstants.GetIndex(266584)] = str;
                    strings4[IntConstants.GetIndex(266588)] = StringTable.GetString(1462460);
                    stringBuilder.Append(string.Concat(strings4));
                }
                else
                {
                    // Used when the probe cell is "0": like the no-rows branch, except for the
                    // first and sixth fixed pieces and the text around the filter.
                    stringBuilder.Append(StringTable.GetString(1462944));
                    stringBuilder.Append(StringTable.GetString(2960587));
                    string[] strings3 = new string[IntConstants.GetIndex(266592)];
                    strings3[IntConstants.GetIndex(266596)] = StringTable.GetString(1463878);
                    strings3[IntConstants.GetIndex(266600)] = LoginID;
                    strings3[IntConstants.GetIndex(266604)] = StringTable.GetString(1460857);
                    now = DateTime.Now;
                    strings3[IntConstants.GetIndex(266608)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
                    strings3[IntConstants.GetIndex(266612)] = StringTable.GetString(1460896);
                    now = DateTime.Now;
                    strings3[IntConstants.GetIndex(266616)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
                    strings3[IntConstants.GetIndex(266620)] = StringTable.GetString(4546);
                    stringBuilder.Append(string.Concat(strings3));
                    stringBuilder.Append(StringTable.GetString(2960753));
                    stringBuilder.Append(StringTable.GetString(1464354));
                    stringBuilder.Append(StringTable.GetString(2961065));
                    stringBuilder.Append(StringTable.GetString(1464623));
                    // StringConcatenator3.Concat joins a fixed piece with the filter fragment
                    // here, instead of a string array with dates.
                    stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1464911), str));
                    stringBuilder.Append(StringTable.GetString(1464996));
                }
            }
            else
            {
                // Used when the probe returns too few rows. Its structure matches the "0" branch,
                // and it reuses several of the same fixed pieces (keys 2960587, 1463878, 1464354,
                // 2961065, 1464623).
                stringBuilder.Append(StringTable.GetString(1465478));
                stringBuilder.Append(StringTable.GetString(2960587));
                string[] strings2 = new string[IntConstants.GetIndex(266624)];
                strings2[IntConstants.GetIndex(266628)] = StringTable.GetString(1463878);
                strings2[IntConstants.GetIndex(266632)] = LoginID;
                strings2[IntConstants.GetIndex(266636)] = StringTable.GetString(1460857);
                now = DateTime.Now;
                strings2[IntConstants.GetIndex(266640)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
                strings2[IntConstants.GetIndex(266644)] = StringTable.GetString(1460896);
                now = DateTime.Now;
                strings2[IntConstants.GetIndex(266648)] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(94773));
                strings2[IntConstants.GetIndex(266652)] = StringTable.GetString(4546);
                stringBuilder.Append(string.Concat(strings2));
                stringBuilder.Append(StringTable.GetString(2961190));
                stringBuilder.Append(StringTable.GetString(1464354));
                stringBuilder.Append(StringTable.GetString(2961065));
                stringBuilder.Append(StringTable.GetString(1464623));
                // The filter fragment is wrapped by the keys 1466730 and 1466813, which differ
                // from those of the "0" branch.
                stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1466730), str));
                stringBuilder.Append(StringTable.GetString(1466813));
            }
            // getDataBase(DbName) is called again rather than reusing the probe's handle. The
            // builder's text, taken through SingletonHolder116.ToText, is run and its result
            // returned directly.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), dataTable);
        }
    }
}
