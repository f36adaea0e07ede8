/*
 * Builds SQL text from templates and fragments kept in resource strings, fills them with caller
 * values passed through EscapeSqlLiteral, and runs it against the database named by DBName; each
 * database call builds a new DbHelperSQL. GetExcelPunchListByUser assembles two date clauses, a
 * where clause and a list built from the rows GETdAY returns, then formats all four into one query
 * template. The remaining methods each run one query or statement, and the DealerLoginSet and
 * DealerIsStop statements are chosen by comparing a flag string against the same two resource
 * values GetExcelPunchListByUser uses for aType. IsOrStopBranch only compares a name against a
 * fixed set and never touches the database.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        public override System.Data.DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            string aAb;
            string aMinDate;
            System.Text.StringBuilder vWhereSql;
            System.Text.StringBuilder vDatesql1;
            System.Text.StringBuilder vDatesql2;
            DateTime aAa;
            string aDate;

            // An empty start date falls back to today's date as text, so the parse below always
            // has input, and GETdAY is still queried with a date derived from today.
            if (!string.IsNullOrEmpty(aStrDate))
            {
                aAb = aStrDate;
            }
            else
            {
                aAa = DateTime.Now;
                aAb = DataAccessHelpers.DateText.ToDateString(ref aAa);
            }
            // DateTime.Parse uses the current culture and throws FormatException if aStrDate
            // cannot be read as a date.
            aAa = DateTime.Parse(aAb);
            // aMinDate is the parsed date reformatted with a resource format string; its only use
            // is as the month argument to GETdAY.
            aMinDate = DataAccessHelpers.DateFormatter.Format(ref aAa, DataAccessHelpers.ResourceStrings.GetString(181070));
            // aDate stays empty unless the first aType branch runs, so the template's slot for it
            // then receives an empty string.
            aDate = "";
            vWhereSql = new StringBuilder();
            // An empty login gets a fixed fragment; otherwise the escaped login is formatted into
            // a different fragment.
            if (string.IsNullOrEmpty(aLoginID))
            {
                DataAccessHelpers.StringBuilderAppender.Append(vWhereSql, DataAccessHelpers.ResourceStrings.GetString(292455));
            }
            else
            {
                DataAccessHelpers.FormatAppender.AppendFormat(vWhereSql, DataAccessHelpers.ResourceStrings.GetString(292480), EscapeSqlLiteral(aLoginID));
            }
            vDatesql1 = new StringBuilder();
            vDatesql2 = new StringBuilder();
            if (string.Equals(aType, DataAccessHelpers.ResourceStrings.GetString(39499)))
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    // This extra where-clause fragment is added only when the caller supplied a
                    // start date.
                    DataAccessHelpers.StringBuilderAppender.Append(vWhereSql, DataAccessHelpers.ResourceStrings.GetString(292551));
                    string vDateText = DataAccessHelpers.TextConverter.ToText(aStrDate);
                    // The date text is split on one separator character defined by constants, and
                    // two of the parts are read as year and month. int.Parse throws on non-numeric
                    // parts, and too few parts throws IndexOutOfRangeException.
                    char[] vSeparators = new char[DataAccessHelpers.IntConstants.GetIndex(110936)];
                    vSeparators[DataAccessHelpers.IntConstants.GetIndex(110940)] = (char)DataAccessHelpers.IntConstants.GetIndex(110944);
                    string[] vDates = vDateText.Split(vSeparators);
                    int vYear = int.Parse(vDates[DataAccessHelpers.IntConstants.GetIndex(110948)]);
                    int vMonth = int.Parse(vDates[DataAccessHelpers.IntConstants.GetIndex(110952)]);
                    // Both date clauses get the same year and month, each through its own
                    // template.
                    vDatesql1.AppendFormat(DataAccessHelpers.ResourceStrings.GetString(292646), (object)vYear, (object)vMonth);
                    vDatesql2.AppendFormat(DataAccessHelpers.ResourceStrings.GetString(292944), (object)vYear, (object)vMonth);
                }

                // aDate is seeded with a fixed fragment, and each visited row from GETdAY is added
                // after it.
                aDate = DataAccessHelpers.ResourceStrings.GetString(195092);
                System.Data.DataTable aDt = this.GETdAY(DataAccessHelpers.ResourceStrings.GetString(14008), aMinDate, DBName);
                // The row-count threshold, the start index and the step all come from constants.
                // Each visited row contributes the text of one named column, placed between two
                // resource fragments by SqlClauseBuilder.Append.
                if (aDt.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(110956))
                {
                    for (int i = DataAccessHelpers.IntConstants.GetIndex(110960); i < aDt.Rows.Count; i += DataAccessHelpers.IntConstants.GetIndex(110964))
                    {
                        aDate = DataAccessHelpers.SqlClauseBuilder.Append(aDate, DataAccessHelpers.ResourceStrings.GetString(293238),
                            DataAccessHelpers.TextConverter.ToText(aDt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(293277)]), DataAccessHelpers.ResourceStrings.GetString(151464));
                    }
                }
            }
            else if (string.Equals(aType, DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                // With both dates a range template takes both escaped values; with only a start
                // date a single-date template is used. With no start date both date clauses stay
                // empty.
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    if (!string.IsNullOrEmpty(aEndDate))
                    {
                        DataAccessHelpers.PairFormatAppender.AppendFormat(vDatesql1, DataAccessHelpers.ResourceStrings.GetString(293298), EscapeSqlLiteral(aStrDate), EscapeSqlLiteral(aEndDate));
                        DataAccessHelpers.PairFormatAppender.AppendFormat(vDatesql2, DataAccessHelpers.ResourceStrings.GetString(293298), EscapeSqlLiteral(aStrDate), EscapeSqlLiteral(aEndDate));
                    }
                    else if (!string.IsNullOrEmpty(aStrDate))
                    {
                        DataAccessHelpers.FormatAppender.AppendFormat(vDatesql1, DataAccessHelpers.ResourceStrings.GetString(293454), EscapeSqlLiteral(aStrDate));
                        DataAccessHelpers.FormatAppender.AppendFormat(vDatesql2, DataAccessHelpers.ResourceStrings.GetString(293454), EscapeSqlLiteral(aStrDate));
                    }
                }
            }
            // The template takes the two date clauses, the where clause and aDate in the slots the
            // constants name. The StringBuilders are formatted through their ToString.
            // string.Format throws FormatException if the template names a slot beyond the array
            // length.
            string vSql = DataAccessHelpers.ResourceStrings.GetString(482428);
            object[] vArgs = new object[DataAccessHelpers.IntConstants.GetIndex(110968)];
            vArgs[DataAccessHelpers.IntConstants.GetIndex(110972)] = vDatesql1;
            vArgs[DataAccessHelpers.IntConstants.GetIndex(110976)] = vDatesql2;
            vArgs[DataAccessHelpers.IntConstants.GetIndex(110980)] = vWhereSql;
            vArgs[DataAccessHelpers.IntConstants.GetIndex(110984)] = aDate;
            vSql = string.Format(vSql, vArgs);
            // Only one table of the returned DataSet is used, at an index from a constant.
            return new DbHelperSQL(DBName).Query(vSql).Tables[DataAccessHelpers.IntConstants.GetIndex(110988)];
        }
        /// <summary>
        /// Concatenates five pieces (fixed text, escaped TYPE, fixed text, escaped month, fixed
        /// text) into one query and returns one table of its result.
        /// </summary>
        public System.Data.DataTable GETdAY(string TYPE, string month, string DBName)
        {
            DbHelperSQL db = new DbHelperSQL(DBName);
            string[] vOutsql = new string[DataAccessHelpers.IntConstants.GetIndex(110992)];
            vOutsql[DataAccessHelpers.IntConstants.GetIndex(110996)] = DataAccessHelpers.ResourceStrings.GetString(309770);
            vOutsql[DataAccessHelpers.IntConstants.GetIndex(111000)] = EscapeSqlLiteral(TYPE);
            vOutsql[DataAccessHelpers.IntConstants.GetIndex(111004)] = DataAccessHelpers.ResourceStrings.GetString(309875);
            vOutsql[DataAccessHelpers.IntConstants.GetIndex(111008)] = EscapeSqlLiteral(month);
            vOutsql[DataAccessHelpers.IntConstants.GetIndex(111012)] = DataAccessHelpers.ResourceStrings.GetString(4546);
            return db.Query(string.Concat(vOutsql)).Tables[DataAccessHelpers.IntConstants.GetIndex(111016)];
        }

        /// <summary>
        /// Starts from a default derived from a constant and switches to another constant-derived
        /// value when EditionName equals any of fifteen resource names. string.Equals is ordinal
        /// and case-sensitive, so only exact matches switch it.
        /// </summary>
        public override bool IsOrStopBranch(string EditionName)
        {
            bool IsOrStopBranch = DataAccessHelpers.IntConstants.GetIndex(111020) != 0;
            if (string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(489412))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(2703))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(2740))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1621))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1696))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1721))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1746))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1771))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1796))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1821))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1865))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1596))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1846))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1671))
                || string.Equals(EditionName, DataAccessHelpers.ResourceStrings.GetString(1646)))
            {
                IsOrStopBranch = DataAccessHelpers.IntConstants.GetIndex(111108) != 0;
            }
            return IsOrStopBranch;
        }
        
        /// <summary>
        /// Runs a fixed query through GetSingle with an extra integer argument from a constant.
        /// Convert.ToString turns a null result into an empty string.
        /// </summary>
        public override string IsDealerUserPower(string DBName)
        {
            string strSql = DataAccessHelpers.ResourceStrings.GetString(309944);
            return Convert.ToString(new DbHelperSQL(DBName).GetSingle(strSql, DataAccessHelpers.IntConstants.GetIndex(111112)));
        }

        /// <summary>
        /// Runs a fixed query that takes no caller values and returns one table of the result.
        /// </summary>
        public override DataTable GetDealerEditionTableList(string DBName)
        {

            System.Text.StringBuilder strSql = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.ResourceStrings.GetString(1132785));
            return new DbHelperSQL(DBName).Query(DataAccessHelpers.TextConverter.ToText(strSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(111116)];
        }

        /// <summary>
        /// loginset picks one of two statement templates, each filled with the escaped loginid and
        /// a trailing fragment. If loginset matches neither flag, evalSql stays empty and an empty
        /// command text is passed to ExecuteSql. The integer returned is whatever ExecuteSql
        /// reports.
        /// </summary>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            System.Text.StringBuilder evalSql = new StringBuilder();
            if (string.Equals(loginset, DataAccessHelpers.ResourceStrings.GetString(39499)))
            {
                DataAccessHelpers.StringBuilderAppender.Append(evalSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(310918), EscapeSqlLiteral(loginid), DataAccessHelpers.ResourceStrings.GetString(75)));
            }
            else if (string.Equals(loginset, DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                DataAccessHelpers.StringBuilderAppender.Append(evalSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(311039), EscapeSqlLiteral(loginid), DataAccessHelpers.ResourceStrings.GetString(75)));
            }
            return new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.TextConverter.ToText(evalSql));
        }

        /// <summary>
        /// Same pattern as DealerLoginSet: isstop selects between two templates filled with the
        /// escaped loginid. A value matching neither flag leaves the command text empty.
        /// </summary>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            System.Text.StringBuilder evalSql = new StringBuilder();
            if (string.Equals(isstop, DataAccessHelpers.ResourceStrings.GetString(39499)))
            {
                DataAccessHelpers.StringBuilderAppender.Append(evalSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(311160), EscapeSqlLiteral(loginid), DataAccessHelpers.ResourceStrings.GetString(75)));
            }
            else if (string.Equals(isstop, DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                DataAccessHelpers.StringBuilderAppender.Append(evalSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(311277), EscapeSqlLiteral(loginid), DataAccessHelpers.ResourceStrings.GetString(75)));
            }
            return new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.TextConverter.ToText(evalSql));
        }

        /// <summary>
        /// Two statements go into one batch: the first is joined from fragments around the escaped
        /// loginid and num, and the second is a template filled with the escaped loginid. They run
        /// in the order appended, through a single ExecuteSql call.
        /// </summary>
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            System.Text.StringBuilder evalSql = new StringBuilder();
            string[] vDelSql = new string[DataAccessHelpers.IntConstants.GetIndex(111120)];
            vDelSql[DataAccessHelpers.IntConstants.GetIndex(111124)] = DataAccessHelpers.ResourceStrings.GetString(311394);
            vDelSql[DataAccessHelpers.IntConstants.GetIndex(111128)] = EscapeSqlLiteral(loginid);
            vDelSql[DataAccessHelpers.IntConstants.GetIndex(111132)] = DataAccessHelpers.ResourceStrings.GetString(69058);
            vDelSql[DataAccessHelpers.IntConstants.GetIndex(111136)] = EscapeSqlLiteral(num);
            vDelSql[DataAccessHelpers.IntConstants.GetIndex(111140)] = DataAccessHelpers.ResourceStrings.GetString(75);
            DataAccessHelpers.StringBuilderAppender.Append(evalSql, string.Concat(vDelSql));
            DataAccessHelpers.StringBuilderAppender.Append(evalSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(311491), EscapeSqlLiteral(loginid), DataAccessHelpers.ResourceStrings.GetString(75)));
            return new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.TextConverter.ToText(evalSql));
        }
    }
}
