/*
 * Implements two data-access overrides: a paged visit-detail query and a call-planning insert.
 * GetVisitDetailList only chooses one of two sets of resource ids and an index base, then hands
 * them to QueryVisitDetail. QueryVisitDetail runs a fixed sequence of statements against one
 * database: a conditional setup step, a table-building statement, a fill from the formatted
 * select, a total count, and then the page query. SaveCallPlanning reads a note for the etype,
 * derives a day count from the two dates, and concatenates an insert from resource fragments and
 * escaped values. All SQL text comes from ResourceStrings, and numeric positions come from
 * IntConstants.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {

        /// <summary>
        /// The state is compared ordinally and case-sensitively to one resource string. A match
        /// selects the first id set; any other value, null included, selects the second.
        /// </summary>
        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            if (string.Equals(state, DataAccessHelpers.ResourceStrings.GetString(39499)))
            {
                return QueryVisitDetail(page, pagesize, ref count, billid, billdate, enddate, DBName, 709291, 129102, 129780, 713055, 62684);
            }
            return QueryVisitDetail(page, pagesize, ref count, billid, billdate, enddate, DBName, 713176, 449092, 587233, 717460, 62724);
        }

        /// <summary>
        /// The five trailing parameters vary by caller. selectId formats the filter, secondColumnId
        /// is the second table fragment, fillId is the fill template, orderId is the ordering
        /// fragment, and indexBase offsets every IntConstants lookup. Each step opens its own
        /// DbHelperSQL on DBName and runs in this fixed order.
        /// </summary>
        private DataTable QueryVisitDetail(int page, int pagesize, ref int count, string billid, string billdate, string enddate, string DBName, int selectId, int secondColumnId, int fillId, int orderId, int indexBase)
        {
            StringBuilder strselect = new StringBuilder();
            // The three filter values go through EscapeSqlLiteral before formatting. The resulting
            // select text is not run on its own; it is embedded later into the fill statement.
            DataAccessHelpers.StringBuilderAppender.Append(strselect, DataAccessHelpers.SqlFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(selectId), EscapeSqlLiteral(billid), EscapeSqlLiteral(billdate), EscapeSqlLiteral(enddate)));

            StringBuilder strtable = new StringBuilder();
            StringBuilder strcheck = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(strcheck, DataAccessHelpers.ResourceStrings.GetString(128867));
            // A scalar check runs first. The extra statement is executed only when the check's
            // result, converted to string, equals a resource string.
            if (string.Equals(Convert.ToString(new DbHelperSQL(DBName).GetSingle(DataAccessHelpers.SingletonHolder116.ToText(strcheck), DataAccessHelpers.IntConstants.GetIndex(indexBase))), DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                strtable = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(strtable, DataAccessHelpers.ResourceStrings.GetString(128986));
                new DbHelperSQL(DBName).ExecuteNonQuery(DataAccessHelpers.SingletonHolder116.ToText(strtable));
            }

            strtable = new StringBuilder();
            // Thirteen fragments are appended in array order into one statement. Only the second
            // fragment differs between the two callers.
            int[] tableParts = { 129041, secondColumnId, 129175, 129224, 129281, 129340, 129397, 129454, 129511, 129560, 129615, 129674, 129731 };
            foreach (int partId in tableParts)
            {
                DataAccessHelpers.StringBuilderAppender.Append(strtable, DataAccessHelpers.ResourceStrings.GetString(partId));
            }
            new DbHelperSQL(DBName).ExecuteNonQuery(DataAccessHelpers.SingletonHolder116.ToText(strtable));

            StringBuilder strfill = new StringBuilder();
            // ScopedHolder092 merges the select builder into the fill template. string.Format then
            // receives an array of nulls sized by IntConstants, so any remaining placeholders
            // become empty.
            DataAccessHelpers.StringBuilderAppender.Append(strfill, string.Format(DataAccessHelpers.ScopedHolder092.Format(DataAccessHelpers.ResourceStrings.GetString(fillId), strselect), new object[DataAccessHelpers.IntConstants.GetIndex(indexBase + 4)]));
            new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.SingletonHolder116.ToText(strfill));

            StringBuilder strpage = new StringBuilder();
            string strTotal = DataAccessHelpers.ResourceStrings.GetString(130072);
            // The total comes from a separate scalar query and is written to count whatever page
            // is requested.
            count = (int)new DbHelperSQL(DBName).GetSingle(strTotal);

            // The page query places two resource fragments, pagesize, page and the order fragment
            // into slots chosen by IntConstants. Unset slots stay null and add nothing to
            // string.Concat.
            object[] pageParts = new object[DataAccessHelpers.IntConstants.GetIndex(indexBase + 8)];
            pageParts[DataAccessHelpers.IntConstants.GetIndex(indexBase + 12)] = DataAccessHelpers.ResourceStrings.GetString(696991);
            pageParts[DataAccessHelpers.IntConstants.GetIndex(indexBase + 16)] = pagesize;
            pageParts[DataAccessHelpers.IntConstants.GetIndex(indexBase + 20)] = DataAccessHelpers.ResourceStrings.GetString(712763);
            pageParts[DataAccessHelpers.IntConstants.GetIndex(indexBase + 24)] = page;
            pageParts[DataAccessHelpers.IntConstants.GetIndex(indexBase + 28)] = DataAccessHelpers.ResourceStrings.GetString(orderId);
            DataAccessHelpers.StringBuilderAppender.Append(strpage, string.Format(string.Concat(pageParts), new object[DataAccessHelpers.IntConstants.GetIndex(indexBase + 32)]));

            // Only one table of the result set, picked by IntConstants, is returned.
            return new DbHelperSQL(DBName).Query(DataAccessHelpers.SingletonHolder116.ToText(strpage)).Tables[DataAccessHelpers.IntConstants.GetIndex(indexBase + 36)];
        }

        /// <summary>
        /// Returns whatever ExecuteSql reports for the single insert statement.
        /// </summary>
        public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
        {
            string note = string.Empty;
            string selectSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(135745), EscapeSqlLiteral(etypeid), DataAccessHelpers.ResourceStrings.GetString(135848));
            DataTable dtBC = new DbHelperSQL(DBName).Query(selectSql).Tables[DataAccessHelpers.IntConstants.GetIndex(62764)];
            // The note stays empty unless the row count exceeds the IntConstants threshold. In
            // that case it is read from one row's resource-named column.
            if (dtBC.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(62768))
            {
                note = dtBC.Rows[DataAccessHelpers.IntConstants.GetIndex(62772)][DataAccessHelpers.ResourceStrings.GetString(135883)].ToString();
            }
            // DateTime.Parse throws on an unparsable strdate or enddate, before anything is
            // written. The span is enddate minus strdate, so it is negative when enddate is
            // earlier.
            DateTime begintime = DateTime.Parse(strdate);
            TimeSpan ts = DateTime.Parse(enddate) - begintime;
            // DayCounter turns the span into a day count, and an IntConstants offset is added to
            // it. The result is inserted as a number, not an escaped literal.
            int days = DataAccessHelpers.DayCounter.GetDays(ref ts) + DataAccessHelpers.IntConstants.GetIndex(62776);

            // Six fragment-and-value pairs are followed by one closing fragment, thirteen items in
            // all.
            object[] values =
            {
                DataAccessHelpers.ResourceStrings.GetString(135902), EscapeSqlLiteral(etypeid),
                DataAccessHelpers.ResourceStrings.GetString(107408), note,
                DataAccessHelpers.ResourceStrings.GetString(107435), EscapeSqlLiteral(strdate),
                DataAccessHelpers.ResourceStrings.GetString(107460), EscapeSqlLiteral(enddate),
                DataAccessHelpers.ResourceStrings.GetString(135991), days,
                DataAccessHelpers.ResourceStrings.GetString(96868), EscapeSqlLiteral(LoginId),
                DataAccessHelpers.ResourceStrings.GetString(136008), EscapeSqlLiteral(billid),
                DataAccessHelpers.ResourceStrings.GetString(75)
            };
            object[] insertParts = new object[DataAccessHelpers.IntConstants.GetIndex(62780)];
            for (int k = 0; k < values.Length; k++)
            {
                // Item k goes to the slot IntConstants returns for 62784 + 4k. For example, k = 0
                // uses 62784 and k = 12 uses 62832. The text order of the insert therefore follows
                // those slots, not necessarily the array order.
                insertParts[DataAccessHelpers.IntConstants.GetIndex(62784 + 4 * k)] = values[k];
            }
            string insertSql = string.Concat(insertParts);

            return new DbHelperSQL(DBName).ExecuteSql(insertSql);
        }
    }
}
