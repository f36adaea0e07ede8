/*
 * Builds SQL statements by joining text fetched from the numbered resource table with caller
 * values passed through EscapeSql, then runs each one against the database named by DBName through
 * a new DbHelperSQL. Read methods return one DataTable from the query result, and write methods
 * return the integer that ExecuteSql reports. GetCusSignimageCountList is the most involved
 * method: it first derives four filter fragments from its arguments and then places them into
 * fixed parts of one long statement. No method keeps state between calls, so they can be called in
 * any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.WEBEditionName
{
   public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// The whole statement comes from one resource format string, and the escaped nub fills its
        /// first placeholder.
        /// </summary>
        public override int DeleteCollectionInfo(string nub, string DBName)
        {
              string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(103497), EscapeSql(nub));
              return new DbHelperSQL(DBName).ExecuteSql(sql);
        }
        /// <summary>
        /// 获取拜访记录
        /// </summary>
        /// <param name="ifs">状态ID</param>
        /// <param name="chk1">rbtTrue确认</param>
        /// <param name="chk2">rbtFalse取消</param>
        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            DataTable tab = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            // where, wherein and WebWhere are three separate filters because each is placed into a
            // different part of the final statement; when no branch below sets them, they stay
            // empty and add nothing.
            string where = "";
            string WebWhere = "";
            string wherein = "";
            // When ifs matches this resource value, only an empty btypeid creates a filter. A
            // non-empty btypeid leaves all three filters empty, although it is still used later as
            // strRef.
            if (string.Equals(ifs, DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                if (string.IsNullOrEmpty(btypeid))
                {
                    // The empty btypeid is replaced with a resource value. That replacement is
                    // what makes strRef empty below, so this branch affects the later parts of the
                    // query as well as where.
                    btypeid = DataAccessHelpers.ResourceStrings.GetString(28256);
                    where = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(103610), btypeid, DataAccessHelpers.ResourceStrings.GetString(103643));
                }
            }
            else
            {
                // In any other status, a non-empty btypeid sets all three filters, each built from
                // its own resource pattern.
                if (!string.IsNullOrEmpty(btypeid))
                {
                    where = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(103706), EscapeSql(btypeid), DataAccessHelpers.ResourceStrings.GetString(103737));
                    wherein = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(103776), EscapeSql(btypeid), DataAccessHelpers.ResourceStrings.GetString(3626));
                    WebWhere = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(103805), EscapeSql(btypeid), DataAccessHelpers.ResourceStrings.GetString(3626));
                }

            }

            string strRef = "";

            // For example, if ifs matches and btypeid is empty, btypeid was replaced above, so
            // strRef becomes "". If btypeid is "X" in any status, strRef becomes EscapeSql("X").
            if (string.Equals(btypeid, DataAccessHelpers.ResourceStrings.GetString(28256)))
            {
                strRef = "";
            }
            else
            {
                strRef = EscapeSql(btypeid);
            }

            // The start time narrows only wherein and WebWhere; the where filter never includes a
            // time bound. Each bound is added to what a btypeid branch may already have built.
            if (!string.IsNullOrEmpty(starttime))
            {
                wherein = DataAccessHelpers.SqlClauseBuilder.Append(wherein, DataAccessHelpers.ResourceStrings.GetString(103838), EscapeSql(starttime), DataAccessHelpers.ResourceStrings.GetString(3626));
                WebWhere = DataAccessHelpers.SqlClauseBuilder.Append(WebWhere, DataAccessHelpers.ResourceStrings.GetString(696676), EscapeSql(starttime), DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            // The end-time fragment for WebWhere closes with a different resource value than the
            // one for wherein, so the two filters must be kept apart when edited.
            if (!string.IsNullOrEmpty(endtime))
            {
                wherein = DataAccessHelpers.SqlClauseBuilder.Append(wherein, DataAccessHelpers.ResourceStrings.GetString(103966), EscapeSql(endtime), DataAccessHelpers.ResourceStrings.GetString(3626));
                WebWhere = DataAccessHelpers.SqlClauseBuilder.Append(WebWhere, DataAccessHelpers.ResourceStrings.GetString(433982), EscapeSql(endtime), DataAccessHelpers.ResourceStrings.GetString(4546));
            }
            // chkSql always ends up with exactly two fragments, one chosen by chk1 and one by
            // chk2, giving four possible combinations that are appended at the very end of the
            // statement.
            string chkSql = string.Empty;
            if (string.Equals(chk1, DataAccessHelpers.ResourceStrings.GetString(104094)))
            {
                chkSql = Support.StringConcatenator3.Concat(chkSql, DataAccessHelpers.ResourceStrings.GetString(104097));
            }
            else
            {
                chkSql = Support.StringConcatenator3.Concat(chkSql, DataAccessHelpers.ResourceStrings.GetString(104134));
            }
            if (string.Equals(chk2, DataAccessHelpers.ResourceStrings.GetString(104175)))
            {
                chkSql = Support.StringConcatenator3.Concat(chkSql, DataAccessHelpers.ResourceStrings.GetString(104178));
            }
            else
            {
                chkSql = Support.StringConcatenator3.Concat(chkSql, DataAccessHelpers.ResourceStrings.GetString(104217));
            }

            // Order matters from here on: each append adds the next fixed piece of one statement,
            // and the filters only make sense in the positions where they are placed.
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.ResourceStrings.GetString(104260));
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.ResourceStrings.GetString(104698));
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.ResourceStrings.GetString(696745));
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.ResourceStrings.GetString(434051));
            // The where filter is wrapped between two fixed pieces; when it is empty, only the
            // wrapping text is added.
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(105329), where, DataAccessHelpers.ResourceStrings.GetString(105511)));

            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.ResourceStrings.GetString(105526));
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.ResourceStrings.GetString(105676));
            // strRef is placed in several parts of the statement below, so an empty strRef changes
            // every one of those parts together.
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(105697), strRef, DataAccessHelpers.ResourceStrings.GetString(105833)));

            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.ResourceStrings.GetString(105910));
            // wherein is appended straight after a fixed prefix with no wrapping, so the prefix
            // has to read correctly whether wherein is empty or not.
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, Support.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(3600), wherein));

            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(105995), strRef, DataAccessHelpers.ResourceStrings.GetString(106072)));
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.ResourceStrings.GetString(106087));

            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(106154), strRef, DataAccessHelpers.ResourceStrings.GetString(106251)));
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.ResourceStrings.GetString(106308));

            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(106315), strRef, DataAccessHelpers.ResourceStrings.GetString(106388)));
            // WebWhere closes this part of the statement in the same way that wherein closes the
            // earlier part.
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, Support.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(106586), WebWhere));

            // strRef appears twice in this final piece, and the check-flag fragments come last.
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, string.Concat(new string[] { DataAccessHelpers.ResourceStrings.GetString(106627), strRef, DataAccessHelpers.ResourceStrings.GetString(106708), strRef, DataAccessHelpers.ResourceStrings.GetString(106827), chkSql }));

            // Only the table at the index given by IntConstants is returned; any other tables in
            // the result are dropped.
            return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(sbSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(104076)];
        }
        /// <summary>
        /// 新增行程安排
        /// </summary>
        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // date is inserted twice, and the current local time is added as text in the resource
            // date format, so the stored time comes from this process's clock, not from the
            // database.
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, string.Concat(new string[] { DataAccessHelpers.ResourceStrings.GetString(106870), EscapeSql(billid), DataAccessHelpers.ResourceStrings.GetString(107232), EscapeSql(etypeid), DataAccessHelpers.ResourceStrings.GetString(13738), EscapeSql(name), DataAccessHelpers.ResourceStrings.GetString(13738), EscapeSql(date), DataAccessHelpers.ResourceStrings.GetString(13738), EscapeSql(date), DataAccessHelpers.ResourceStrings.GetString(107245), DateTime.Now.ToString(DataAccessHelpers.ResourceStrings.GetString(21734)), DataAccessHelpers.ResourceStrings.GetString(107314) }));
            return new DbHelperSQL(DBName).ExecuteSql(Support.SingletonHolder116.ToText(sbSql));
        }
        /// <summary>
        /// 更新行程安排
        /// </summary>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // As in the insert, date fills two positions; billid comes last, just before the
            // closing fragment.
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, string.Concat(new string[] { DataAccessHelpers.ResourceStrings.GetString(107323), EscapeSql(etypeid), DataAccessHelpers.ResourceStrings.GetString(107408), EscapeSql(name), DataAccessHelpers.ResourceStrings.GetString(107435), EscapeSql(date), DataAccessHelpers.ResourceStrings.GetString(107460), EscapeSql(date), DataAccessHelpers.ResourceStrings.GetString(107483), EscapeSql(billid), DataAccessHelpers.ResourceStrings.GetString(22679) }));
            return new DbHelperSQL(DBName).ExecuteSql(Support.SingletonHolder116.ToText(sbSql));
        }

        /// <summary>
        /// 根据 客户 ID查已安排的行程
        /// </summary>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // The rows must match both billid and customerid; an empty table means that nothing
            // matched.
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, string.Concat(new string[] { DataAccessHelpers.ResourceStrings.GetString(107516), EscapeSql(billid), DataAccessHelpers.ResourceStrings.GetString(107627), EscapeSql(customerid), DataAccessHelpers.ResourceStrings.GetString(75) }));
            return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(sbSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(104208)];
        }

        /// <summary>
        /// 分页获取往来单位
        /// </summary>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            string Pagecount = DataAccessHelpers.ResourceStrings.GetString(107664);
            // The total count is read before the page query in a separate call. The cast needs
            // GetSingle to return a boxed int; null or any other type throws.
            count = (int)new DbHelperSQL(DBName).GetSingle(Pagecount);
            StringBuilder sbSql = new StringBuilder();
            // pagesize and page are concatenated into the SQL text as numbers. The text is then
            // passed to string.Format with an array of null arguments, so any placeholders become
            // empty strings, and unbalanced braces in the resource text would throw a
            // FormatException.
            sbSql = DataAccessHelpers.StringBuilderAppender.Append(sbSql, string.Format(string.Concat(new object[] { DataAccessHelpers.ResourceStrings.GetString(696991), pagesize, DataAccessHelpers.ResourceStrings.GetString(697014), page, DataAccessHelpers.ResourceStrings.GetString(697454) }), new object[DataAccessHelpers.IntConstants.GetIndex(104236)]));
            return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(sbSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(104240)];
        }

        /// <summary>
        /// The type parameter is not used; only lodeName and etypeid reach the query.
        /// </summary>
        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            string sql = string.Concat(new string[] { DataAccessHelpers.ResourceStrings.GetString(108440), EscapeSql(lodeName), DataAccessHelpers.ResourceStrings.GetString(108541), EscapeSql(etypeid), DataAccessHelpers.ResourceStrings.GetString(3626) });
            // The row count is the return value, so 0 means no match and any higher number counts
            // the matching rows.
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(104268)].Rows.Count;
        }
    }
}
