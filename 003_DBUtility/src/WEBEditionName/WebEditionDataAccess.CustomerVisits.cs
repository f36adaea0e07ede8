/*
 * Implements the three customer-visit operations declared abstract on BaseWEBEditionName. Each
 * builds SQL text from StringTable fragments and caller values passed through EscapeSqlText, then
 * runs it against the database that DbHelperSQL.getDataBase returns for DBName. The two list
 * methods page their results with bounds taken from page and pagesize, and they set the ref count
 * before fetching the page. GetVisitDetailList runs a fixed chain of statements before counting
 * and paging. SaveCallPlanning first looks up a value by etypeid and then builds one statement
 * from it, the dates, a day count, LoginId and billid.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using System.Data.SqlClient;
using Support;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 功能概要：根据版本执行相应操作
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 获取客户拜访列表（一人对应一个客户）在同一查询时间段内多次拜访只显示一次
        /// </summary>
        /// <param name="page">起始条数</param>
        /// <param name="pagesize">每页显示数</param>
        /// <param name="count">总记录条数</param>
        /// <param name="userid"> 用户账号组</param>
        /// <param name="begindate">拜访时间查询绑定</param>
        /// <param name="enddate">拜访时间查询绑定</param>
        /// <param name="DBName">数据帐套</param>
        /// <returns></returns>
        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            // strSql1 collects the filter for the count template and the first slot of the page
            // template. strSql2 collects only the date conditions, so userid never reaches it.
            // Both start empty and stay empty when every input is null or empty.
            string strSql1 = string.Empty;
            string strSql2 = string.Empty;
            // Each present input adds a prefix fragment, the EscapeSqlText form of the value and
            // the shared closing fragment, in the order userid, begindate, enddate.
            if (!string.IsNullOrEmpty(userid))
            {
                strSql1 = string.Concat(strSql1, StringTable.GetString(117140), EscapeSqlText(userid), StringTable.GetString(3626));
            }
            // Each date is written into both fragments, with a different prefix text in each.
            if (!string.IsNullOrEmpty(begindate))
            {
                strSql1 = string.Concat(strSql1, StringTable.GetString(152682), EscapeSqlText(begindate), StringTable.GetString(3626));
                strSql2 = string.Concat(strSql2, StringTable.GetString(117214), EscapeSqlText(begindate), StringTable.GetString(3626));
            }

            if (!string.IsNullOrEmpty(enddate))
            {
                strSql1 = string.Concat(strSql1, StringTable.GetString(437443), EscapeSqlText(enddate), StringTable.GetString(3626));
                strSql2 = string.Concat(strSql2, StringTable.GetString(117326), EscapeSqlText(enddate), StringTable.GetString(3626));
            }
            // The count query is the template with both fragments put in by
            // InstanceHolder012.FormatCommand.
            string strSql = InstanceHolder012.FormatCommand(StringTable.GetString(437480), strSql1, strSql2);

            // count is the number of rows in the returned table, so every matching row is fetched
            // just to be counted. It is assigned before the page is read.
            count = DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(29968)].Rows.Count;


            string sql = StringTable.GetString(440742);
            object[] parms = new object[IntConstants.GetIndex(29972)];
            parms[IntConstants.GetIndex(29976)] = strSql1;
            parms[IntConstants.GetIndex(29980)] = strSql2;
            // The upper bound is page + pagesize and the lower bound is page plus a fixed offset.
            // With page 20 and pagesize 10 the upper bound is 30, so page is a row offset, not a
            // page number.
            parms[IntConstants.GetIndex(29984)] = page + IntConstants.GetIndex(29988);
            parms[IntConstants.GetIndex(29992)] = page + pagesize;
            // string.Format fills the template's placeholders from these slots. The slot positions
            // come from IntConstants, so the template and the indexes must change together.
            string execSql = string.Format(sql, parms);

            return DbHelperSQL.getDataBase(DBName).Query(execSql).Tables[IntConstants.GetIndex(29996)];

        }

        /// <summary>
        /// 获取客户拜访记录列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="state"></param>
        /// <param name="billid"></param>
        /// <param name="billdate"></param>
        /// <param name="enddate"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            StringBuilder strSql1;
            StringBuilder strSql2;
            StringBuilder strSql3;
            StringBuilder strSql4;
            StringBuilder strSql5;
            string strSql6;
            // Both branches run the same sequence. They differ only in strSql1 (billid alone here;
            // billid, billdate and enddate in the else branch) and in the second fragment appended
            // to strSql2. Any other state, null included, takes the else branch.
            if (state == StringTable.GetString(39499))
            {
                strSql1 = new StringBuilder();
                // SharedSlot088.FormatParam places the escaped billid into the fragment. billdate
                // and enddate are ignored in this branch.
                strSql1.Append(SharedSlot088.FormatParam(StringTable.GetString(445510), EscapeSqlText(billid)));
                strSql2 = new StringBuilder();
                strSql3 = new StringBuilder();
                strSql3.Append(StringTable.GetString(128867));
                // This scalar query decides whether the next block runs: it runs only when the
                // scalar's text equals StringTable value 12982. Convert.ToString turns a null
                // scalar into an empty string instead of throwing.
                if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(SingletonHolder116.ToText(strSql3), IntConstants.GetIndex(30000))) == StringTable.GetString(12982))
                {
                    strSql2 = new StringBuilder();
                    strSql2.Append(StringTable.GetString(128986));
                    DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(strSql2));

                }
                // strSql2 is rebuilt from thirteen fragments and executed as one statement. When
                // the conditional statement above runs, it runs before this one.
                strSql2 = new StringBuilder();
                strSql2.Append(StringTable.GetString(129041));
                // This is the only one of the thirteen fragments that differs from the else
                // branch.
                strSql2.Append(StringTable.GetString(449092));
                strSql2.Append(StringTable.GetString(129175));
                strSql2.Append(StringTable.GetString(129224));
                strSql2.Append(StringTable.GetString(129281));
                strSql2.Append(StringTable.GetString(129340));
                strSql2.Append(StringTable.GetString(129397));
                strSql2.Append(StringTable.GetString(129454));
                strSql2.Append(StringTable.GetString(129511));
                strSql2.Append(StringTable.GetString(129560));
                strSql2.Append(StringTable.GetString(129615));
                strSql2.Append(StringTable.GetString(129674));
                strSql2.Append(StringTable.GetString(129731));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(strSql2));

                strSql4 = new StringBuilder();
                // ScopedHolder092.Format combines template 129780 with strSql1. The result then
                // goes to string.Format with a new object array whose elements are all null, so
                // any placeholders left in it format as empty text.
                strSql4.Append(string.Format(ScopedHolder092.Format(StringTable.GetString(129780), strSql1), new object[IntConstants.GetIndex(30004)]));
                DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(strSql4));

                strSql5 = new StringBuilder();
                strSql6 = StringTable.GetString(130072);
                // Neither the count query nor the page query includes strSql1. billid and the
                // dates can therefore affect their results only through the statements run before
                // them on the same DBName, so this order must be kept. The cast needs a boxed int:
                // a null scalar throws NullReferenceException and any other type throws
                // InvalidCastException.
                count = (int)DbHelperSQL.getDataBase(DBName).GetSingle(strSql6);

                // The bounds work as in GetViewCusBaiFangList: the upper bound is page + pagesize
                // and the lower bound is page plus a fixed offset.
                strSql5.Append(string.Format(StringTable.GetString(130143), (object)(page + IntConstants.GetIndex(30008)), (object)(page + pagesize)));
                return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(strSql5)).Tables[IntConstants.GetIndex(30012)];
            }
            else
            {
                strSql1 = new StringBuilder();
                // SqlFormatter.Format fills the template with billid, billdate and enddate, each
                // passed through EscapeSqlText first.
                strSql1.Append(SqlFormatter.Format(StringTable.GetString(449163), EscapeSqlText(billid), EscapeSqlText(billdate), EscapeSqlText(enddate)));
                strSql2 = new StringBuilder();
                strSql3 = new StringBuilder();
                strSql3.Append(StringTable.GetString(128867));
                if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(SingletonHolder116.ToText(strSql3), IntConstants.GetIndex(30016))) == StringTable.GetString(12982))
                {
                    strSql2 = new StringBuilder();
                    strSql2.Append(StringTable.GetString(128986));
                    DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(strSql2));

                }
                strSql2 = new StringBuilder();
                strSql2.Append(StringTable.GetString(129041));
                strSql2.Append(StringTable.GetString(129102));
                strSql2.Append(StringTable.GetString(129175));
                strSql2.Append(StringTable.GetString(129224));
                strSql2.Append(StringTable.GetString(129281));
                strSql2.Append(StringTable.GetString(129340));
                strSql2.Append(StringTable.GetString(129397));
                strSql2.Append(StringTable.GetString(129454));
                strSql2.Append(StringTable.GetString(129511));
                strSql2.Append(StringTable.GetString(129560));
                strSql2.Append(StringTable.GetString(129615));
                strSql2.Append(StringTable.GetString(129674));
                strSql2.Append(StringTable.GetString(129731));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(strSql2));

                strSql4 = new StringBuilder();
                strSql4.Append(string.Format(ScopedHolder092.Format(StringTable.GetString(129780), strSql1), new object[IntConstants.GetIndex(30020)]));
                DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(strSql4));

                strSql5 = new StringBuilder();
                strSql6 = StringTable.GetString(130072);
                count = (int)DbHelperSQL.getDataBase(DBName).GetSingle(strSql6);

                strSql5.Append(string.Format(StringTable.GetString(130143), (object)(page + IntConstants.GetIndex(30024)), (object)(page + pagesize)));
                return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(strSql5)).Tables[IntConstants.GetIndex(30028)];
            }
        }
        /// <summary>
        /// 当人员隶属某个部门职位时，查询该部门下的所有人员的拜访计划条数
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="strdate">拜访时间</param>
        /// <param name="enddate">截止时间</param>
        /// <param name="etypeid">职能部门ID</param>
        /// <param name="LoginId"></param>
        /// <param name="DBName">数据帐套</param>
        /// <returns></returns> 
        public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
        {
            string beginuserid = string.Empty;
            // The lookup query places the escaped etypeid between two fixed fragments.
            string strSql2 = string.Concat(StringTable.GetString(135745), EscapeSqlText(etypeid), StringTable.GetString(135848));

            System.Data.DataTable dt = DbHelperSQL.getDataBase(DBName).Query(strSql2).Tables[IntConstants.GetIndex(30032)];
            // beginuserid is read from the named column of one row only when the lookup returns
            // more rows than the IntConstants threshold. Otherwise it stays empty, and the empty
            // text goes into the final statement.
            if (dt.Rows.Count > IntConstants.GetIndex(30036))
            {
                beginuserid = dt.Rows[IntConstants.GetIndex(30040)][StringTable.GetString(135883)].ToString();
            }
            // DateTime.Parse uses the current culture and throws before anything is written:
            // FormatException for unreadable text, ArgumentNullException for null. The statement
            // receives the raw strdate and enddate strings, not the parsed values.
            DateTime begindate = DateTime.Parse(strdate);
            // The span is negative when enddate is earlier than strdate. It is passed by ref to
            // DayCounter.GetDays.
            TimeSpan t2 = DateTime.Parse(enddate) - begindate;

            int dayCount = DayCounter.GetDays(ref t2) + IntConstants.GetIndex(30044);

            // parms alternates fixed StringTable fragments with values in this order: etypeid,
            // beginuserid, strdate, enddate, dayCount, LoginId, billid, then a closing fragment.
            object[] parms = new object[IntConstants.GetIndex(30048)];
            parms[IntConstants.GetIndex(30052)] = StringTable.GetString(135902);
            parms[IntConstants.GetIndex(30056)] = EscapeSqlText(etypeid);
            parms[IntConstants.GetIndex(30060)] = StringTable.GetString(107408);
            parms[IntConstants.GetIndex(30064)] = beginuserid;
            parms[IntConstants.GetIndex(30068)] = StringTable.GetString(107435);
            parms[IntConstants.GetIndex(30072)] = EscapeSqlText(strdate);
            parms[IntConstants.GetIndex(30076)] = StringTable.GetString(107460);
            parms[IntConstants.GetIndex(30080)] = EscapeSqlText(enddate);
            parms[IntConstants.GetIndex(30084)] = StringTable.GetString(135991);
            parms[IntConstants.GetIndex(30088)] = dayCount;
            parms[IntConstants.GetIndex(30092)] = StringTable.GetString(96868);
            parms[IntConstants.GetIndex(30096)] = EscapeSqlText(LoginId);
            parms[IntConstants.GetIndex(30100)] = StringTable.GetString(136008);
            parms[IntConstants.GetIndex(30104)] = EscapeSqlText(billid);
            parms[IntConstants.GetIndex(30108)] = StringTable.GetString(75);

            // string.Concat(object[]) converts each element to text, dayCount through its
            // ToString, and treats null elements as empty.
            string sql = string.Concat(parms);

            // The method returns whatever ExecuteSql returns, unchanged.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql);

        }
    }
}
