/*
 * Returns one page of rows from the named database, along with a count of the matching rows,
 * filtered by optional user and date-range arguments. Filter fragments are built once, from stored
 * text pieces and values passed through EscapeSqlText, and then reused by two queries. The count
 * query runs first and sets the ref count. The page query runs next, and its selected table is
 * returned.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// page and pagesize reach only the page query, and count is overwritten on every call. A
        /// null or empty userid, begindate or enddate adds no condition.
        /// </summary>
        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
  
            #region 条件

            // sqlwhere gathers the user and date conditions. sqlwherebaifang gathers only the date
            // conditions, so it stays empty when only userid is supplied.
            string sqlwhere = string.Empty;
            string sqlwherebaifang = string.Empty;
            if (!string.IsNullOrEmpty(userid))
            {
                sqlwhere = string.Concat(sqlwhere, StringTable.GetString(117140), EscapeSqlText(userid), StringTable.GetString(3626));
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                // Each date goes into both fragments, each with its own leading piece, so both
                // filters share the same bound.
                sqlwhere = string.Concat(sqlwhere, StringTable.GetString(117177), EscapeSqlText(begindate), StringTable.GetString(3626));
                sqlwherebaifang = string.Concat(sqlwherebaifang, StringTable.GetString(117214), EscapeSqlText(begindate), StringTable.GetString(3626));
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                sqlwhere = string.Concat(sqlwhere, StringTable.GetString(117289), EscapeSqlText(enddate), StringTable.GetString(3626));
                sqlwherebaifang = string.Concat(sqlwherebaifang, StringTable.GetString(117326), EscapeSqlText(enddate), StringTable.GetString(3626));
            }
            // The template takes sqlwhere first and sqlwherebaifang second.
            string where = InstanceHolder012.FormatCommand(StringTable.GetString(575587),
                 sqlwhere, 
                 sqlwherebaifang
                 );
            #endregion
            // count is the number of rows in the indexed result table, so every matching row is
            // fetched just to be counted.
            count = DbHelperSQL.getDataBase(DBName).Query(where).Tables[IntConstants.GetIndex(104848)].Rows.Count;

            // These are escaped once and reused in each date slot below.
            string safeBegindate = EscapeSqlText(begindate);
            string safeEnddate = EscapeSqlText(enddate);
            // The slots alternate stored text and values in the order of the final SQL text, so
            // inserting or moving a slot shifts every later index. pagesize appears once near the
            // start. page sits between two identical runs of date bounds followed by sqlwhere.
            object[] fromsql = new object[IntConstants.GetIndex(104852)];
            fromsql[IntConstants.GetIndex(104856)] = StringTable.GetString(696991);
            fromsql[IntConstants.GetIndex(104860)] = pagesize;
            fromsql[IntConstants.GetIndex(104864)] = StringTable.GetString(704520);
            fromsql[IntConstants.GetIndex(104868)] = safeBegindate;
            fromsql[IntConstants.GetIndex(104872)] = StringTable.GetString(323663);
            fromsql[IntConstants.GetIndex(104876)] = safeEnddate;
            fromsql[IntConstants.GetIndex(104880)] = StringTable.GetString(706382);
            fromsql[IntConstants.GetIndex(104884)] = safeBegindate;
            fromsql[IntConstants.GetIndex(104888)] = StringTable.GetString(706920);
            fromsql[IntConstants.GetIndex(104892)] = safeEnddate;
            fromsql[IntConstants.GetIndex(104896)] = StringTable.GetString(706939);
            fromsql[IntConstants.GetIndex(104900)] = safeBegindate;
            fromsql[IntConstants.GetIndex(104904)] = StringTable.GetString(707657);
            fromsql[IntConstants.GetIndex(104908)] = safeEnddate;
            fromsql[IntConstants.GetIndex(104912)] = StringTable.GetString(4546);
            fromsql[IntConstants.GetIndex(104916)] = sqlwhere;
            fromsql[IntConstants.GetIndex(104920)] = StringTable.GetString(707702);
            fromsql[IntConstants.GetIndex(104924)] = page;
            fromsql[IntConstants.GetIndex(104928)] = StringTable.GetString(707763);
            fromsql[IntConstants.GetIndex(104932)] = safeBegindate;
            fromsql[IntConstants.GetIndex(104936)] = StringTable.GetString(323663);
            fromsql[IntConstants.GetIndex(104940)] = safeEnddate;
            fromsql[IntConstants.GetIndex(104944)] = StringTable.GetString(706382);
            fromsql[IntConstants.GetIndex(104948)] = safeBegindate;
            fromsql[IntConstants.GetIndex(104952)] = StringTable.GetString(706920);
            fromsql[IntConstants.GetIndex(104956)] = safeEnddate;
            fromsql[IntConstants.GetIndex(104960)] = StringTable.GetString(706939);
            fromsql[IntConstants.GetIndex(104964)] = safeBegindate;
            fromsql[IntConstants.GetIndex(104968)] = StringTable.GetString(707657);
            fromsql[IntConstants.GetIndex(104972)] = safeEnddate;
            fromsql[IntConstants.GetIndex(104976)] = StringTable.GetString(4546);
            fromsql[IntConstants.GetIndex(104980)] = sqlwhere;
            fromsql[IntConstants.GetIndex(104984)] = StringTable.GetString(708741);
            // Concat joins every slot and turns the ints into text. The argument array is new, so
            // all its elements are null and any placeholder becomes empty text. A lone brace in
            // the joined text makes Format throw.
            string fromtable = string.Format(string.Concat(fromsql), new object[IntConstants.GetIndex(104988)]);

            // This runs against the same DBName as the count query.
            return DbHelperSQL.getDataBase(DBName).Query(fromtable).Tables[IntConstants.GetIndex(104992)];
        }
    }
}
