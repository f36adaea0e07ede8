/*
 * Builds and runs the SQL behind the customer and customer-card lists on the database chosen by
 * DBName. Each method turns its non-blank arguments into filter text with EscapeSqlNotNull. It
 * places that text into SQL templates read from StringTable by number and returns the first table
 * of the result. The paged methods first run a count query with the same filter and hand its value
 * back through the ref count parameter before they fetch the page. The Excel variants use the same
 * filters without paging, and GetCustomerCardStat runs a fixed order of statements before its
 * final query and also returns a second table through dtTitle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// Null or blank arguments are skipped, so with all three blank both queries run with an
        /// empty filter. Non-blank values are appended in the order loginId, cusname, nub.
        /// </summary>
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string str = "";

            if (!string.IsNullOrWhiteSpace(loginId))
            {
                str += string.Format(StringTable.GetString(201105), EscapeSqlNotNull(loginId)); //用户ID
            }
            if (!string.IsNullOrWhiteSpace(cusname))
            {
                str += string.Format(StringTable.GetString(201148), EscapeSqlNotNull(cusname)); //客户
            }
            if (!string.IsNullOrWhiteSpace(nub))
            {
                str += string.Format(StringTable.GetString(201201), EscapeSqlNotNull(nub)); //单号
            }

            // The template gets page + 1 and page + pageSize, so page=20 and pageSize=10 pass 21
            // and 30. GetContent and GetCustomerCard instead pass page and pageSize unchanged.
            string sqlText = string.Format(StringTable.GetString(201240), page + 1, page + pageSize, str);

            // The count query appends the same filter text to a fixed prefix, so the total uses
            // the same conditions as the page query.
            string AllSQL = StringTable.GetString(202696) + str; //总记录数
            DataTable f_dataTable2 = DbHelperSQL.getDataBase(DBName).Query(AllSQL).Tables[0];
            // The first cell of the first row is parsed as the total. An empty result or a null
            // cell makes the row lookup or int.Parse throw, and then the page query does not run.
            count = int.Parse(f_dataTable2.Rows[0][0].ToString());

            return DbHelperSQL.getDataBase(DBName).Query(sqlText).Tables[0];
        }

        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            string str = "";

            if (!string.IsNullOrWhiteSpace(loginId))
            {
                str += string.Format(StringTable.GetString(201105), EscapeSqlNotNull(loginId)); //用户ID
            }
            if (!string.IsNullOrWhiteSpace(cusname))
            {
                // If the customer value matches the pattern from StringTable or contains the
                // looked-up text, an empty table is returned without querying the database, even
                // when loginId or nub were given.
                if (System.Text.RegularExpressions.Regex.IsMatch(cusname, StringTable.GetString(203805), System.Text.RegularExpressions.RegexOptions.IgnoreCase) || cusname.Contains(StringTable.GetString(204111)))
                {//判断是否中文或含有*
                    return new DataTable();
                }
                // The customer filter here uses a different fragment than GetData's, the same one
                // GetContent uses for customer codes.
                str += string.Format(StringTable.GetString(204184), EscapeSqlNotNull(cusname)); //客户编码
            }
            if (!string.IsNullOrWhiteSpace(nub))
            {
                str += string.Format(StringTable.GetString(201201), EscapeSqlNotNull(nub)); //单号
            }
            // The whole filter string goes into one template, so the export has no count query and
            // no paging.
            str = string.Format(StringTable.GetString(204247), str);
            return DbHelperSQL.getDataBase(DBName).Query(str).Tables[0];

        }

        /// <summary>
        /// Runs one fixed query; only the database name varies.
        /// </summary>
        public override DataTable GetCusName(string DBName)
        {
            string sqlText = StringTable.GetString(205297);
            return DbHelperSQL.getDataBase(DBName).Query(sqlText).Tables[0];
        }


        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string str = "";

            if (!string.IsNullOrWhiteSpace(loginId))
            {
                str += string.Format(StringTable.GetString(201105), EscapeSqlNotNull(loginId)); //用户ID
            }
            if (!string.IsNullOrWhiteSpace(cusname))
            {
                str += string.Format(StringTable.GetString(204184), EscapeSqlNotNull(cusname)); //客户编码
            }
            if (!string.IsNullOrWhiteSpace(nub))
            {
                // The order-number filter here is a different fragment from the one GetData and
                // GetExcelData use.
                str += string.Format(StringTable.GetString(205517), EscapeSqlNotNull(nub)); //单号
            }
            string countSql = StringTable.GetString(205562) + str;

            DataTable f_dataTable2 = DbHelperSQL.getDataBase(DBName).Query(countSql).Tables[0]; //总记录数
            count = int.Parse(f_dataTable2.Rows[0][0].ToString());

            // pageSize and page reach the template unchanged, so any offset arithmetic is left to
            // the template.
            string SQL = string.Format(StringTable.GetString(205886), pageSize, page, str);

            return DbHelperSQL.getDataBase(DBName).Query(SQL).Tables[0];
        }

        /// <summary>
        ///  获得会员卡数据
        /// </summary>
        /// <param name="loginid">客户Id</param>
        /// <param name="begindate">开始日期</param>
        /// <param name="enddate">结束日期</param>
        /// <param name="btypeid">会员卡类型(1正式会员卡2充值卡3初次充值卡)</param>
        /// <param name="pageSize">行数</param>
        /// <param name="page">页数</param>
        /// <param name="count">总记录数</param>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            string str = "";
            // Each filter is a prefix fragment, the escaped value and the same closing fragment
            // 3626. Dates are passed through as text, so their format is whatever the caller
            // supplies.
            if (!string.IsNullOrWhiteSpace(btypeid))
            {
                str += StringTable.GetString(207080) + EscapeSqlNotNull(btypeid) + StringTable.GetString(3626); //卡类型
            }
            if (!string.IsNullOrWhiteSpace(loginid))
            {
                str += StringTable.GetString(207119) + EscapeSqlNotNull(loginid) + StringTable.GetString(3626); //登录Id
            }
            if (!string.IsNullOrWhiteSpace(begindate))
            {
                str += StringTable.GetString(207158) + EscapeSqlNotNull(begindate) + StringTable.GetString(3626); //开始日期
            }
            if (!string.IsNullOrWhiteSpace(enddate))
            {
                str += StringTable.GetString(207221) + EscapeSqlNotNull(enddate) + StringTable.GetString(3626); //结束日期
            }

            string sqlText = string.Format(StringTable.GetString(207284),
                                                          pageSize,
                                                          page,
                                                          str);

            // This method follows the same count-then-page order as GetData. Because count is
            // written before the page query runs, the caller's variable is already updated even if
            // that query throws.
            string AllSQL = StringTable.GetString(208380) + str;
            DataTable f_dataTable2 = DbHelperSQL.getDataBase(DBName).Query(AllSQL).Tables[0];
            count = int.Parse(f_dataTable2.Rows[0][0].ToString());

            return DbHelperSQL.getDataBase(DBName).Query(sqlText).Tables[0];
        }

        /// <summary>
        /// 会员卡统计
        /// </summary>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            StringBuilder sb = new StringBuilder();

            // The GetSingle result is turned into a string with Convert.ToString and compared with
            // a StringTable value. Only when they are equal does the extra statement run before
            // the common batch.
            if (string.Equals(Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(StringTable.GetString(208728), 0)), StringTable.GetString(12982)))//旧的版本
            {
                sb.Remove(0, sb.Length);
                sb.AppendLine(StringTable.GetString(208847));

                int num = DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sb.ToString());
            }

            #region ***** 以下为新版本的部分 *****
            // Clearing the builder before each reuse keeps earlier statements from being sent
            // again with the next batch.
            sb.Remove(0, sb.Length);
            sb.AppendLine(StringTable.GetString(208902));
            sb.AppendLine(StringTable.GetString(178732));
            sb.AppendLine(StringTable.GetString(208963));
            sb.AppendLine(StringTable.GetString(209020));
            sb.AppendLine(StringTable.GetString(209081));
            // The five appended lines are sent together in a single ExecuteNonQuery call.
            int Index = DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sb.ToString());
            #endregion

            // contion is appended as given, without EscapeSqlNotNull, so the caller must pass text
            // that completes this statement. It runs only after the batch above.
            string strjson = StringTable.GetString(209116) + contion;
            int num1 = DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(strjson);

            //需要转列
            string freshStatSQL = StringTable.GetString(209546);
            // dtTitle is replaced through the ref parameter with this query's result. It is read
            // after all the statements above have run.
            dtTitle = DbHelperSQL.getDataBase(DBName).Query(freshStatSQL).Tables[0];
            sb.Remove(0, sb.Length);
            // The final six-line query is built after dtTitle is filled and runs last, so it sees
            // whatever the earlier statements changed in this database.
            sb.AppendLine(StringTable.GetString(209603));
            sb.AppendLine(StringTable.GetString(474041));
            sb.AppendLine(StringTable.GetString(209836));
            sb.AppendLine(StringTable.GetString(210040));
            sb.AppendLine(StringTable.GetString(474207));
            sb.AppendLine(StringTable.GetString(210615));

            return DbHelperSQL.getDataBase(DBName).Query(sb.ToString()).Tables[0];
        }


        /// <summary>
        /// 获得会员卡数据
        /// </summary>
        /// <param name="loginid">客户Id</param>
        /// <param name="begindate">开始日期</param>
        /// <param name="enddate">结束日期</param>
        /// <param name="btypeid">会员卡类型(1正式会员卡2充值卡3初次充值卡)</param>
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            string str = "";
            // These filter conditions are built exactly as in GetCustomerCard, so the export and
            // the paged list apply the same conditions.
            if (!string.IsNullOrWhiteSpace(btypeid))
            {
                str += StringTable.GetString(207080) + EscapeSqlNotNull(btypeid) + StringTable.GetString(3626); //卡类型
            }
            if (!string.IsNullOrWhiteSpace(loginid))
            {
                str += StringTable.GetString(207119) + EscapeSqlNotNull(loginid) + StringTable.GetString(3626); //登录Id
            }
            if (!string.IsNullOrWhiteSpace(begindate))
            {
                str += StringTable.GetString(207158) + EscapeSqlNotNull(begindate) + StringTable.GetString(3626); //开始日期
            }
            if (!string.IsNullOrWhiteSpace(enddate))
            {
                str += StringTable.GetString(207221) + EscapeSqlNotNull(enddate) + StringTable.GetString(3626); //结束日期
            }
            // The filter goes into a single template, with no paging and no count query.
            str = string.Format(StringTable.GetString(210644), str);
            return DbHelperSQL.getDataBase(DBName).Query(str).Tables[0];
        }
    }
}
