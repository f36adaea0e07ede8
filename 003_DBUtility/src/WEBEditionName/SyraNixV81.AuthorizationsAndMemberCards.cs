/*
 * Builds SQL text from strings looked up by numeric id in DataAccessHelpers.ResourceStrings and
 * runs it through a new DbHelperSQL for the caller's DBName, one per statement. The filtered
 * queries share one pattern: each non-empty argument passes through EscapeSqlLiteral into a
 * fragment appended to a condition string. That string is spliced into a count query, whose first
 * cell is parsed into the ref count, and into a paged or full select. AddTrade looks a name up
 * before choosing to update, insert or do nothing, and GetCustomerCardStat runs a fixed order of
 * statements before its two reads.
 */
using System;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 新增客户
        /// </summary>
        /// <param name="tradeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddTrade(string tradeName, string DBName)
        {
            // The escaped trade name is the only value formatted into the lookup.
            string str = string.Format(DataAccessHelpers.ResourceStrings.GetString(200697), EscapeSqlLiteral(tradeName));
            DataTable dt = new DbHelperSQL(DBName).Query(str).Tables[0];

            // There are three outcomes. No row means insert. A first row whose column 200863
            // equals the text of resource 12982 gets an update keyed by its column 200995. Any
            // other existing row returns false without writing.
            if (dt != null && dt.Rows.Count > 0)
            {
                if (dt.Rows[0][DataAccessHelpers.ResourceStrings.GetString(200863)].ToString()
                    == DataAccessHelpers.ResourceStrings.GetString(12982))
                {
                    // Only the first row is read, so duplicate rows for one name are ignored; true
                    // means the update affected at least one row.
                    str = string.Format(DataAccessHelpers.ResourceStrings.GetString(200878),
                        dt.Rows[0][DataAccessHelpers.ResourceStrings.GetString(200995)]);
                    //the data is exist
                    return new DbHelperSQL(DBName).ExecuteSql(str) > 0;
                }

                return false;
            }

            // Reached when the lookup gave a null table or no rows; true means the insert affected
            // at least one row.
            str = string.Format(DataAccessHelpers.ResourceStrings.GetString(201002), EscapeSqlLiteral(tradeName));
            return new DbHelperSQL(DBName).ExecuteSql(str) > 0;
        }

        /// <summary>
        /// 根据登陆用户不同权限、姓名和手机号获得授权详细信息
        /// </summary>
        /// <param name="pageSize">页面大小</param>
        /// <param name="page">页数</param>
        /// <param name="count">记录总数</param>
        /// <returns></returns>
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // Fragments are appended in the order loginId, cusname, nub, and each is skipped when
            // null or empty; with all three empty, contion stays "" and both queries run
            // unfiltered.
            string contion = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                contion = contion + string.Format(DataAccessHelpers.ResourceStrings.GetString(201105), EscapeSqlLiteral(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                contion = contion + string.Format(DataAccessHelpers.ResourceStrings.GetString(201148), EscapeSqlLiteral(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                contion = contion + string.Format(DataAccessHelpers.ResourceStrings.GetString(201201), EscapeSqlLiteral(nub));
            }

            // The first two format arguments come straight from page; for example page 20 and
            // pageSize 10 give 21 and 30.
            string sqlselect = string.Format(DataAccessHelpers.ResourceStrings.GetString(201240), (page + 1), (page + pageSize), contion);
            // The count text is the resource prefix followed directly by contion, so count and
            // page share the same filters.
            string sqlcount = string.Format("{0}{1}", DataAccessHelpers.ResourceStrings.GetString(202696), contion);
            DataTable dt = new DbHelperSQL(DBName).Query(sqlcount).Tables[0];

            // The total is the first cell of the first row; an empty result throws on Rows[0], and
            // a non-numeric value makes int.Parse throw.
            count = int.Parse(dt.Rows[0][0].ToString());

            // The count and the page are two separate queries, so they can disagree if rows change
            // between them.
            return new DbHelperSQL(DBName).Query(sqlselect).Tables[0];
        }

        /// <summary>
        /// 导出Excel号码生成器
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="cusname"></param>
        /// <param name="nub"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            // Filtering matches GetData for loginId and nub, but there is no paging or count, and
            // the whole filtered set is returned.
            string contion = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                contion = contion + string.Format(DataAccessHelpers.ResourceStrings.GetString(201105), EscapeSqlLiteral(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                // The name is tested against two patterns held as resources; a match on either
                // returns a new DataTable with no columns, and no query runs.
                string isTel = DataAccessHelpers.ResourceStrings.GetString(203805);
                string isquota = DataAccessHelpers.ResourceStrings.GetString(204111);
                if (Regex.IsMatch(cusname, isTel, RegexOptions.Compiled) || Regex.IsMatch(cusname, isquota))
                {
                    return new DataTable();
                }
                // The name fragment here is 204184, not the 201148 fragment used by GetData.
                contion = contion + string.Format(DataAccessHelpers.ResourceStrings.GetString(204184), EscapeSqlLiteral(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                contion = contion + string.Format(DataAccessHelpers.ResourceStrings.GetString(201201), EscapeSqlLiteral(nub));
            }
            // contion is the only argument given to this format.
            string sqlselect = string.Format(DataAccessHelpers.ResourceStrings.GetString(204247), contion);
            return new DbHelperSQL(DBName).Query(sqlselect).Tables[0];
        }
        /// <summary>
        /// 获取已绑定的客户名称
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCusName(string DBName)
        {
            // Runs a fixed query that takes no filter or argument.
            string str = DataAccessHelpers.ResourceStrings.GetString(205297);
            return new DbHelperSQL(DBName).Query(str).Tables[0];
        }

        /// <summary>
        /// 授权客户信息
        /// </summary>
        /// <param name="loginId">授权人微信号</param>
        /// <param name="cusname">被授权人姓名</param>
        /// <param name="nub">被授权人手机</param>
        /// <param name="pageSize">页面大小</param>
        /// <param name="page">页数</param>
        /// <param name="count">记录总数</param>
        /// <returns></returns>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // loginId and cusname use the same fragments as GetExcelData, but nub uses 205517
            // rather than 201201.
            string contion = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                contion = contion + string.Format(DataAccessHelpers.ResourceStrings.GetString(201105), EscapeSqlLiteral(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                contion = contion + string.Format(DataAccessHelpers.ResourceStrings.GetString(204184), EscapeSqlLiteral(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                contion = contion + string.Format(DataAccessHelpers.ResourceStrings.GetString(205517), EscapeSqlLiteral(nub));
            }
            // The count text is built by concatenation, and the first cell is parsed, with the
            // same exceptions as in GetData.
            string cmdstr = DataAccessHelpers.ResourceStrings.GetString(745901) + contion;
            DataTable dt = new DbHelperSQL(DBName).Query(cmdstr).Tables[0];
            count = int.Parse(dt.Rows[0][0].ToString());

            // Unlike GetData, pageSize and page go into the format unchanged, so the resource text
            // decides how they become row bounds.
            string sqlselect = string.Format(DataAccessHelpers.ResourceStrings.GetString(205886), pageSize, page, contion);
            return new DbHelperSQL(DBName).Query(sqlselect).Tables[0];
        }
        /// <summary>
        /// 会员领取查询
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="btypeid"></param>
        /// <param name="loginid"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            // Each filter is an opening fragment, the escaped value and closing fragment 3626,
            // appended in the order btypeid, loginid, begindate, enddate; dates stay the strings
            // the caller gave, with no parsing.
            string contion = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                contion = contion + DataAccessHelpers.ResourceStrings.GetString(207080) + EscapeSqlLiteral(btypeid) + DataAccessHelpers.ResourceStrings.GetString(3626);
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                contion = contion + DataAccessHelpers.ResourceStrings.GetString(207119) + EscapeSqlLiteral(loginid) + DataAccessHelpers.ResourceStrings.GetString(3626);
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                contion = contion + DataAccessHelpers.ResourceStrings.GetString(207158) + EscapeSqlLiteral(begindate) + DataAccessHelpers.ResourceStrings.GetString(3626);
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                contion = contion + DataAccessHelpers.ResourceStrings.GetString(207221) + EscapeSqlLiteral(enddate) + DataAccessHelpers.ResourceStrings.GetString(3626);
            }

            // The select is built before the count but runs after it; both use the same contion.
            string sqlselect = string.Format(DataAccessHelpers.ResourceStrings.GetString(207284), pageSize, page, contion);
            string str = DataAccessHelpers.ResourceStrings.GetString(208380) + contion;
            DataTable dt = new DbHelperSQL(DBName).Query(str).Tables[0];
            // An empty or non-numeric count result throws here, before the page query runs.
            count = int.Parse(dt.Rows[0][0].ToString());
            return new DbHelperSQL(DBName).Query(sqlselect).Tables[0];
        }

        /// <summary>
        /// 查询会员领取卡统计
        /// </summary>
        /// <param name="contion"></param>
        /// <param name="dtTitle"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            // contion arrives already built by the caller and is appended as given, with no
            // EscapeSqlLiteral applied here, so the caller decides its content.
            StringBuilder strSql = new StringBuilder();
            string sql = DataAccessHelpers.ResourceStrings.GetString(208728);
            // A scalar is read first; when its text equals resource 12982, one extra statement
            // runs before the main sequence.
            if (string.Equals(Convert.ToString(new DbHelperSQL(DBName).GetSingle(sql, 0)),
                DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                strSql = new StringBuilder();
                strSql.Append(DataAccessHelpers.ResourceStrings.GetString(208847));
                new DbHelperSQL(DBName).ExecuteNonQuery(strSql.ToString());
            }
            // The five fragments are joined with nothing between them and sent as one batch in a
            // single call, in the order appended.
            strSql = new StringBuilder();
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(208902));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(178732));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(208963));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(209020));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(209081));

            // The statements run in fixed order on separate DbHelperSQL instances: this batch,
            // then the statement carrying contion, then the title read and the final select.
            int nub = new DbHelperSQL(DBName).ExecuteNonQuery(strSql.ToString());
            string cmdstr = DataAccessHelpers.ResourceStrings.GetString(209116) + contion;
            int nub2 = new DbHelperSQL(DBName).ExecuteNonQuery(cmdstr);
            // dtTitle is replaced by the first table of this fixed query, whatever the caller
            // passed in.
            string sqlselectHeads = DataAccessHelpers.ResourceStrings.GetString(209546);
            //获取标题
            dtTitle = new DbHelperSQL(DBName).Query(sqlselectHeads).Tables[0];
            // The final select joins six resource fragments and contains no caller input.
            strSql = new StringBuilder();
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(209603));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(746219));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(209836));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(210040));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(746346));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(746770));

            // Only the first table of the final query is returned.
            return new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
        }
    }
}
