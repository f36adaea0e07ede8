/*
 * Provides three database routines for AlarmSetReader. Each one opens a new DbHelperSQL on the
 * given DBName. Each builds its SQL by joining text fragments from the resource table with caller
 * values passed through EscapeSqlValue. GetCusPtypeAlarmSet reads, then may write, then reads
 * again: it looks up a value for btypeid and writes one when none is found, optionally writes rows
 * for the listed ptype items, and returns a filtered query. GetExcelPtypeStock assembles one long
 * query with optional filters, and UpdatePtypeAlarmSetValue picks one of three statement templates
 * by type.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// The returned table always comes from the same query template formatted with btypeFilter.
        /// ptypeid only decides whether a write step runs before that query.
        /// </summary>
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            string sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(225849), EscapeSqlValue(btypeid), DataAccessHelpers.ResourceStrings.GetString(64635));
            // A fresh DbHelperSQL is built for every call in this method. Only the table at a
            // configured index of the result set is used.
            DataTable btypeTable = new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(109204)];
            string creditValue = string.Empty;
            // When the lookup returns more rows than the configured threshold, the value is read
            // from a named column of a configured row. Otherwise SharedSlot100 produces a value,
            // which is written back with an update built from it and btypeid.
            if (btypeTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(109208))
            {
                // ToString turns a DBNull column value into an empty string rather than throwing.
                creditValue = btypeTable.Rows[DataAccessHelpers.IntConstants.GetIndex(109212)][DataAccessHelpers.ResourceStrings.GetString(225968)].ToString();
            }
            else
            {
                creditValue = DataAccessHelpers.SharedSlot100.Evaluate(this);
                // The pieces are joined in array order, so creditValue and the escaped btypeid sit
                // between fixed fragments. Moving an assignment to another slot changes the
                // statement.
                string[] updateParts = new string[DataAccessHelpers.IntConstants.GetIndex(109216)];
                updateParts[DataAccessHelpers.IntConstants.GetIndex(109220)] = DataAccessHelpers.ResourceStrings.GetString(225993);
                updateParts[DataAccessHelpers.IntConstants.GetIndex(109224)] = creditValue;
                updateParts[DataAccessHelpers.IntConstants.GetIndex(109228)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                updateParts[DataAccessHelpers.IntConstants.GetIndex(109232)] = EscapeSqlValue(btypeid);
                updateParts[DataAccessHelpers.IntConstants.GetIndex(109236)] = DataAccessHelpers.ResourceStrings.GetString(226171);
                sql = string.Concat(updateParts);
                // This write runs before the branch on ptypeid, so creditValue is set on both
                // lookup paths before the batch loop below reuses it.
                new DbHelperSQL(DBName).ExecuteSql(sql);
            }
            // Stays empty when btypeid is null or empty, and the final query is then formatted
            // with no btype condition.
            string btypeFilter = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                btypeFilter = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(226194), EscapeSqlValue(btypeid), DataAccessHelpers.ResourceStrings.GetString(4546));
            }
            string ptypeFilter = string.Empty;
            string querySql = string.Empty;
            // With no ptypeid the write step is skipped and the filtered query runs at once.
            if (string.IsNullOrEmpty(ptypeid))
            {
                querySql = DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(476198), btypeFilter);
                return new DbHelperSQL(DBName).Query(querySql).Tables[DataAccessHelpers.IntConstants.GetIndex(109240)];
            }
            string ptypeList = ptypeid;
            // ptypeid is split on a single separator character taken from the constant table.
            // Split keeps empty entries, so leading, trailing or doubled separators produce empty
            // items.
            char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(109244)];
            separators[DataAccessHelpers.IntConstants.GetIndex(109248)] = (char)DataAccessHelpers.IntConstants.GetIndex(109252);
            string[] ptypeItems = ptypeList.Split(separators);
            string missingSql;
            DataTable missingTable;
            int index = DataAccessHelpers.IntConstants.GetIndex(109256);
            while (index < ptypeItems.Length)
            {
                // Each item is cut using the position of a marker character as the Substring
                // length. An item without that character, including an empty item, gives IndexOf
                // -1, and Substring then throws ArgumentOutOfRangeException.
                string ptypeNo = ptypeItems[index].Substring(DataAccessHelpers.IntConstants.GetIndex(109260), ptypeItems[index].IndexOf((char)DataAccessHelpers.IntConstants.GetIndex(109264)));
                // An item equal to a special resource value adds a condition formatted with an
                // integer constant instead of the item text.
                if (string.Equals(ptypeNo, DataAccessHelpers.ResourceStrings.GetString(28256)))
                {
                    ptypeFilter = DataAccessHelpers.StringConcatenator3.Concat(ptypeFilter, DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(227301), DataAccessHelpers.IntConstants.GetIndex(109268)));
                }
                else if (index == 0)
                {
                    ptypeFilter = DataAccessHelpers.StringConcatenator3.Concat(ptypeFilter, DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(227336), EscapeSqlValue(ptypeNo)));
                }
                else
                {
                    ptypeFilter = DataAccessHelpers.StringConcatenator3.Concat(ptypeFilter, DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(227421), EscapeSqlValue(ptypeNo)));
                }
                index += DataAccessHelpers.IntConstants.GetIndex(109272);
            }
            // Queries rows that match the built ptype conditions together with btypeid. Each
            // returned row drives one statement of the write batch.
            missingSql = DataAccessHelpers.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(477214), ptypeFilter, EscapeSqlValue(btypeid));
            missingTable = new DbHelperSQL(DBName).Query(missingSql).Tables[DataAccessHelpers.IntConstants.GetIndex(109276)];
            if (missingTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(109280))
            {
                string insertSql = string.Empty;
                int row = DataAccessHelpers.IntConstants.GetIndex(109284);
                // insertSql is put in the first slot of each new array, so every pass appends one
                // statement after all earlier ones. Example: three returned rows give one string
                // holding the template three times, each copy carrying creditValue and that row's
                // column value.
                while (row < missingTable.Rows.Count)
                {
                    string[] insertParts = new string[DataAccessHelpers.IntConstants.GetIndex(109288)];
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109292)] = insertSql;
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109296)] = DataAccessHelpers.ResourceStrings.GetString(228504);
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109300)] = creditValue;
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109304)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109308)] = missingTable.Rows[row][DataAccessHelpers.ResourceStrings.GetString(228740)].ToString();
                    insertParts[DataAccessHelpers.IntConstants.GetIndex(109312)] = DataAccessHelpers.ResourceStrings.GetString(228753);
                    insertSql = string.Concat(insertParts);
                    row += DataAccessHelpers.IntConstants.GetIndex(109316);
                }
                // The whole batch goes to the database in a single ExecuteSql call. That happens
                // only when the query returned more rows than the threshold.
                new DbHelperSQL(DBName).ExecuteSql(insertSql);
            }
            // Runs after the batch so the returned table includes the rows just written. The query
            // text matches the path taken when ptypeid is empty.
            querySql = DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(476198), btypeFilter);
            return new DbHelperSQL(DBName).Query(querySql).Tables[DataAccessHelpers.IntConstants.GetIndex(109320)];
        }

        /// <summary>
        /// The four inputs are optional filters. Each non-empty one adds an escaped condition to
        /// dtp, in the order StartTime, EndTime, cusid, empid. If all four are empty, dtp stays
        /// empty and the query runs without those conditions.
        /// </summary>
        public override DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            var dtp = "";
            if (!string.IsNullOrEmpty(StartTime))
                dtp = DataAccessHelpers.SqlClauseBuilder.Append(dtp, DataAccessHelpers.ResourceStrings.GetString(217440), EscapeSqlValue(StartTime), DataAccessHelpers.ResourceStrings.GetString(3626));
            if (!string.IsNullOrEmpty(EndTime))
                dtp = DataAccessHelpers.SqlClauseBuilder.Append(dtp, DataAccessHelpers.ResourceStrings.GetString(217483), EscapeSqlValue(EndTime), DataAccessHelpers.ResourceStrings.GetString(3626));
            if (!string.IsNullOrEmpty(cusid))
                dtp = DataAccessHelpers.SqlClauseBuilder.Append(dtp, DataAccessHelpers.ResourceStrings.GetString(217528), EscapeSqlValue(cusid), DataAccessHelpers.ResourceStrings.GetString(3626));
            if (!string.IsNullOrEmpty(empid))
                dtp = DataAccessHelpers.SqlClauseBuilder.Append(dtp, DataAccessHelpers.ResourceStrings.GetString(217565), EscapeSqlValue(empid), DataAccessHelpers.ResourceStrings.GetString(3626));

            // The query is a fixed sequence of resource fragments whose order is the order of the
            // statement. Adding, removing or moving one changes the SQL.
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(228800));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(228833));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(218464));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(218596));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(218796));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(218946));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(219098));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(219464));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(219620));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(219828));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(220042));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(220390));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(220590));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(220788));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(220986));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(221190));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(221372));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(221558));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(221768));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(221972));
            // The collected filter is spliced in only here, right after one fragment, so every
            // optional condition lands at this point of the statement.
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(475741), dtp));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(222267));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(222405));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(222607));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(222817));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(223011));
            DataAccessHelpers.StringBuilderAppender.Append(sb, DataAccessHelpers.ResourceStrings.GetString(229763));
            // The builder is turned into text once and run as a single query. The table at a
            // configured index is returned.
            return new DbHelperSQL(DBName).Query(DataAccessHelpers.SingletonHolder116.ToText(sb)).Tables[DataAccessHelpers.IntConstants.GetIndex(109324)];
        }

        /// <summary>
        /// type chooses the statement template. The first branch writes both fieldValue and
        /// fieldValue2; the other two write only fieldValue. All three place btypeid and
        /// billnumberid between the same trailing fragments.
        /// </summary>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            var sql = "";
            if (string.Equals(type, DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                string[] parts = new string[DataAccessHelpers.IntConstants.GetIndex(109328)];
                parts[DataAccessHelpers.IntConstants.GetIndex(109332)] = DataAccessHelpers.ResourceStrings.GetString(229937);
                parts[DataAccessHelpers.IntConstants.GetIndex(109336)] = EscapeSqlValue(fieldValue);
                parts[DataAccessHelpers.IntConstants.GetIndex(109340)] = DataAccessHelpers.ResourceStrings.GetString(230048);
                parts[DataAccessHelpers.IntConstants.GetIndex(109344)] = EscapeSqlValue(fieldValue2);
                parts[DataAccessHelpers.IntConstants.GetIndex(109348)] = DataAccessHelpers.ResourceStrings.GetString(230073);
                parts[DataAccessHelpers.IntConstants.GetIndex(109352)] = EscapeSqlValue(btypeid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109356)] = DataAccessHelpers.ResourceStrings.GetString(230108);
                parts[DataAccessHelpers.IntConstants.GetIndex(109360)] = EscapeSqlValue(billnumberid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109364)] = DataAccessHelpers.ResourceStrings.GetString(75);
                sql = string.Concat(parts);
            }
            else if (string.Equals(type, DataAccessHelpers.ResourceStrings.GetString(14008)))
            {
                string[] parts = new string[DataAccessHelpers.IntConstants.GetIndex(109368)];
                parts[DataAccessHelpers.IntConstants.GetIndex(109372)] = DataAccessHelpers.ResourceStrings.GetString(230149);
                parts[DataAccessHelpers.IntConstants.GetIndex(109376)] = EscapeSqlValue(fieldValue);
                parts[DataAccessHelpers.IntConstants.GetIndex(109380)] = DataAccessHelpers.ResourceStrings.GetString(230073);
                parts[DataAccessHelpers.IntConstants.GetIndex(109384)] = EscapeSqlValue(btypeid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109388)] = DataAccessHelpers.ResourceStrings.GetString(230108);
                parts[DataAccessHelpers.IntConstants.GetIndex(109392)] = EscapeSqlValue(billnumberid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109396)] = DataAccessHelpers.ResourceStrings.GetString(75);
                sql = string.Concat(parts);
            }
            else if (string.Equals(type, DataAccessHelpers.ResourceStrings.GetString(14197)))
            {
                string[] parts = new string[DataAccessHelpers.IntConstants.GetIndex(109400)];
                parts[DataAccessHelpers.IntConstants.GetIndex(109404)] = DataAccessHelpers.ResourceStrings.GetString(230254);
                parts[DataAccessHelpers.IntConstants.GetIndex(109408)] = EscapeSqlValue(fieldValue);
                parts[DataAccessHelpers.IntConstants.GetIndex(109412)] = DataAccessHelpers.ResourceStrings.GetString(230073);
                parts[DataAccessHelpers.IntConstants.GetIndex(109416)] = EscapeSqlValue(btypeid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109420)] = DataAccessHelpers.ResourceStrings.GetString(230108);
                parts[DataAccessHelpers.IntConstants.GetIndex(109424)] = EscapeSqlValue(billnumberid);
                parts[DataAccessHelpers.IntConstants.GetIndex(109428)] = DataAccessHelpers.ResourceStrings.GetString(75);
                sql = string.Concat(parts);
            }
            // If type matches none of the three resource values, sql is still the empty string and
            // that is what ExecuteSql receives. The method returns whatever int ExecuteSql gives
            // back.
            return new DbHelperSQL(DBName).ExecuteSql(sql);
        }
    }
}
