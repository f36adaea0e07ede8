/*
 * Builds SQL for dealer rights and dealer notices by joining text fragments, fetched from
 * ResourceStrings by numeric id, with caller values passed through SqlValue, and runs it against
 * the database named by DBName. Each method creates its own DbHelperSQL for that name, so calls
 * share no connection or state. Write methods return the integer from ExecuteSql, and the tree
 * lookups return the first table of a Query result. The notice list runs a count query and then a
 * page query, both built from one filter fragment.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;
    using DBUtility.WEBEditionName.DataAccessHelpers;

    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Copies rights from fromid to loginid in one batch: the whole statement is built first
        /// and sent in a single ExecuteSql call. DateTime.Now is read three times while the array
        /// is built, so the three timestamps come from separate reads and may differ slightly.
        /// </summary>
        public override int CopyBasicRights(string loginid, string fromid, string DBName)
        {
            StringBuilder fromEntity = new StringBuilder();
            // strSql refers to the same builder as fromEntity, so the text appended here is
            // exactly what fromEntity.ToString() sends below.
            StringBuilder strSql = fromEntity;
            strSql.Append(string.Concat(new string[] {
                ResourceStrings.GetString(321240), SqlValue(loginid),
                ResourceStrings.GetString(321343), SqlValue(loginid),
                ResourceStrings.GetString(321452), SqlValue(loginid),
                ResourceStrings.GetString(321561), SqlValue(loginid),
                ResourceStrings.GetString(321729), DateTime.Now.ToString(ResourceStrings.GetString(21734)),
                ResourceStrings.GetString(321766), SqlValue(fromid),
                ResourceStrings.GetString(321857), SqlValue(loginid),
                ResourceStrings.GetString(321729), DateTime.Now.ToString(ResourceStrings.GetString(21734)),
                ResourceStrings.GetString(322025), SqlValue(fromid),
                ResourceStrings.GetString(322116), SqlValue(loginid),
                ResourceStrings.GetString(321729), DateTime.Now.ToString(ResourceStrings.GetString(21734)),
                ResourceStrings.GetString(322284), SqlValue(fromid),
                ResourceStrings.GetString(16124) }));
            return new DbHelperSQL(DBName).ExecuteSql(fromEntity.ToString());
        }

        /// <summary>
        /// Works like CopyBasicRights but with no timestamp: loginid is spliced in twice before
        /// fromid, and the joined text runs as one statement.
        /// </summary>
        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            StringBuilder fromEntity = new StringBuilder();
            StringBuilder strSql = fromEntity;
            strSql.Append(string.Concat(new string[] {
                ResourceStrings.GetString(322375), SqlValue(loginid),
                ResourceStrings.GetString(322484), SqlValue(loginid),
                ResourceStrings.GetString(56346), SqlValue(fromid),
                ResourceStrings.GetString(16124) }));
            return new DbHelperSQL(DBName).ExecuteSql(fromEntity.ToString());
        }

        /// <summary>
        /// Values go in the order limitvalue, userid, limittype, so swapping the arguments puts
        /// each value in a different place in the statement.
        /// </summary>
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            StringBuilder fromEntity = new StringBuilder();
            StringBuilder strSql = fromEntity;
            strSql.Append(string.Concat(new string[] {
                ResourceStrings.GetString(322640), SqlValue(limitvalue),
                ResourceStrings.GetString(37287), SqlValue(userid),
                ResourceStrings.GetString(37322), SqlValue(limittype),
                ResourceStrings.GetString(16124) }));
            return new DbHelperSQL(DBName).ExecuteSql(fromEntity.ToString());
        }

        /// <summary>
        /// DBName is the only input: the whole query is one resource string, and only the first
        /// result table is returned.
        /// </summary>
        public override DataTable GetDealerMobileTree(string DBName)
        {
            StringBuilder fromEntity = new StringBuilder();
            fromEntity.Append(ResourceStrings.GetString(322741));
            return new DbHelperSQL(DBName).Query(fromEntity.ToString()).Tables[0];
        }

        /// <summary>
        /// Works like GetDealerMobileTree, using a different stored query.
        /// </summary>
        public override DataTable GetDealerSerTree(string DBName)
        {
            StringBuilder fromEntity = new StringBuilder();
            fromEntity.Append(ResourceStrings.GetString(323123));
            return new DbHelperSQL(DBName).Query(fromEntity.ToString()).Tables[0];
        }

        /// <summary>
        /// The filter fragment built here is reused verbatim in both queries, so the total and the
        /// page rows use the same conditions; count is assigned before the page query runs.
        /// </summary>
        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {
            StringBuilder fromEntity = new StringBuilder();
            // If only begindate or only enddate is given, both use fragment 323481 with that one
            // date; if both are given, the two-part fragment is used; if there are no dates and no
            // title, the code falls back to 45231.
            if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                fromEntity.Append(string.Concat(ResourceStrings.GetString(323481), SqlValue(begindate), ResourceStrings.GetString(75)));
            }
            else if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                fromEntity.Append(string.Concat(ResourceStrings.GetString(323481), SqlValue(enddate), ResourceStrings.GetString(75)));
            }
            else if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                fromEntity.Append(string.Concat(new string[] {
                    ResourceStrings.GetString(323564), SqlValue(begindate),
                    ResourceStrings.GetString(323663), SqlValue(enddate),
                    ResourceStrings.GetString(75) }));
            }
            else if (string.IsNullOrEmpty(title))
            {
                fromEntity.Append(ResourceStrings.GetString(45231));
            }
            // The title condition is appended after any date condition; when no dates are given,
            // it is the only fragment.
            if (!string.IsNullOrEmpty(title))
            {
                fromEntity.Append(string.Concat(ResourceStrings.GetString(323678), SqlValue(title), ResourceStrings.GetString(323727)));
            }
            StringBuilder builder = new StringBuilder();
            // The filter fills placeholder {0} of the count format string.
            builder.Append(string.Format(ResourceStrings.GetString(323732), fromEntity));
            // Convert.ToInt32 turns a null scalar into 0, so an empty result yields count 0.
            count = Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(builder.ToString()));
            StringBuilder builder2 = new StringBuilder();
            // pagesize fills {0}, page fills {1} and the filter fills {2}; whether page starts at
            // 0 or 1 depends on that format string, not on this code.
            builder2.Append(string.Format(ResourceStrings.GetString(323839), pagesize, page, fromEntity));
            return new DbHelperSQL(DBName).Query(builder2.ToString()).Tables[0];
        }

        /// <summary>
        /// The values are joined by fragment 13738 in the order noticeid, loginid, createtime,
        /// begindate, enddate, title, content, imageBytes, then the current time. All of them,
        /// imageBytes included, arrive as strings, so callers must format them first.
        /// </summary>
        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName)
        {
            StringBuilder fromEntity = new StringBuilder();
            StringBuilder strSql = fromEntity;
            strSql.Append(string.Concat(new string[] {
                ResourceStrings.GetString(324561), SqlValue(noticeid),
                ResourceStrings.GetString(13738), SqlValue(loginid),
                ResourceStrings.GetString(13738), SqlValue(createtime),
                ResourceStrings.GetString(13738), SqlValue(begindate),
                ResourceStrings.GetString(13738), SqlValue(enddate),
                ResourceStrings.GetString(13738), SqlValue(title),
                ResourceStrings.GetString(13738), SqlValue(content),
                ResourceStrings.GetString(13738), SqlValue(imageBytes),
                ResourceStrings.GetString(13738), DateTime.Now.ToString(ResourceStrings.GetString(21734)),
                ResourceStrings.GetString(22323) }));
            return new DbHelperSQL(DBName).ExecuteSql(fromEntity.ToString());
        }
    }
}
