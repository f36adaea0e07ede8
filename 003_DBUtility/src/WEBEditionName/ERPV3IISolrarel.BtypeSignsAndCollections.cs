/*
 * Builds and runs two queries against the database named by DBName, each as SQL text put together
 * from resource-table fragments, with caller text escaped by EscapeSqlValue and numeric bounds
 * rewritten by FormatSqlNumber. GetBtypeSignList composes one filter string from its optional
 * arguments and runs a first query over it only to set count. It then reuses the same filter in a
 * second query bounded by the page arguments, and fills two computed columns of that result by
 * comparing datetime values within a row and between neighbouring rows. GetCollectionInfoList
 * appends up to three optional filters to a fixed query.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Data;
using System.Globalization;
using System.Web.UI.WebControls;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPV3-II
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {

        #region 【座机管理】基本资料-No.5【Btype考勤报表】点击Btype下钻资料

        /// <summary>
        /// 【座机管理】基本资料-No.5【Btype考勤报表】点击Btype下钻资料
        /// </summary>
        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {

            DataTable table = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Accumulates the filter; each later step appends to it, so the order of the if-blocks
            // sets the order of the fragments in the SQL.
            string strWhere = "";

            // Stays empty unless EtypeId is given, and is concatenated into the filter in every
            // loginid branch.
            string tblName = "";

            // With no loginid, no login-scoped fragment is added and the filter holds only what
            // the optional filters below append.
            if (!string.IsNullOrEmpty(loginid))
            {
                if (!string.IsNullOrEmpty(EtypeId))
                {
                    // The requested person being the logged-in one selects a different opening
                    // fragment and one that repeats loginid; otherwise loginid appears once.
                    if (EtypeId == loginid)
                    {
                        tblName = string.Concat(DataAccessHelpers.ResourceStrings.GetString(99527), EscapeSqlValue(EtypeId), DataAccessHelpers.ResourceStrings.GetString(3626));
                        strWhere = string.Concat(new string[]
                        {
                            DataAccessHelpers.ResourceStrings.GetString(99558),
                            EscapeSqlValue(loginid),
                            DataAccessHelpers.ResourceStrings.GetString(99601),
                            EscapeSqlValue(loginid),
                            DataAccessHelpers.ResourceStrings.GetString(3626),
                            tblName,
                            DataAccessHelpers.ResourceStrings.GetString(99769)
                        });
                    }
                    else
                    {
                        tblName = string.Concat(DataAccessHelpers.ResourceStrings.GetString(99527), EscapeSqlValue(EtypeId), DataAccessHelpers.ResourceStrings.GetString(3626));
                        strWhere = string.Concat(new string[]
                        {
                            DataAccessHelpers.ResourceStrings.GetString(99788),
                            EscapeSqlValue(loginid),
                            DataAccessHelpers.ResourceStrings.GetString(3626),
                            tblName,
                            DataAccessHelpers.ResourceStrings.GetString(99948)
                        });
                    }
                }
                else
                {
                    strWhere = string.Concat(new string[]
                    {
                        DataAccessHelpers.ResourceStrings.GetString(99558),
                        EscapeSqlValue(loginid),
                        DataAccessHelpers.ResourceStrings.GetString(99965),
                        EscapeSqlValue(loginid),
                        DataAccessHelpers.ResourceStrings.GetString(3626),
                        tblName,
                        DataAccessHelpers.ResourceStrings.GetString(100129)
                    });
                }
            }

            // Each text filter is escaped and closed by fragment 75, and is added only when the
            // argument is non-empty.
            if (!string.IsNullOrEmpty(BtypeId))
            {
                strWhere = string.Concat(strWhere, DataAccessHelpers.ResourceStrings.GetString(100148), EscapeSqlValue(BtypeId), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            if (!string.IsNullOrEmpty(BeginTime))
            {
                strWhere = string.Concat(strWhere, DataAccessHelpers.ResourceStrings.GetString(100179), EscapeSqlValue(BeginTime), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strWhere = string.Concat(strWhere, DataAccessHelpers.ResourceStrings.GetString(100242), EscapeSqlValue(EndTime), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            // Accuracy bounds are not quoted; FormatSqlNumber parses them first, so a non-numeric
            // bound throws before any query runs.
            if (!string.IsNullOrEmpty(minAccuracy))
            {
                strWhere = string.Concat(strWhere, DataAccessHelpers.ResourceStrings.GetString(100303), FormatSqlNumber(minAccuracy));
            }
            if (!string.IsNullOrEmpty(maxAccuracy))
            {
                strWhere = string.Concat(strWhere, DataAccessHelpers.ResourceStrings.GetString(100338), FormatSqlNumber(maxAccuracy));
            }
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(100373));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(100641));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(100941));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(101185));
            strSql.Append(string.Concat(DataAccessHelpers.ResourceStrings.GetString(101319), strWhere, DataAccessHelpers.ResourceStrings.GetString(101342)));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(101351));
            // The first query's rows are counted, so count is the total number of matching rows,
            // not the size of the page returned below.
            table = DBHelperSQLP.QuerySP(new DbHelperSQL(DBName), strSql.ToString()).Tables[0];
            count = table.Rows.Count;

            strSql = new StringBuilder();
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(101456));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(101646));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(433140));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(102238));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(102480));
            // page acts as a row offset: page 0 with pagesize 20 puts 1 and 20 into the range, and
            // page 20 puts 21 and 40.
            strSql.Append(string.Concat(new object[]
            {
                DataAccessHelpers.ResourceStrings.GetString(102612),
                strWhere,
                DataAccessHelpers.ResourceStrings.GetString(102637),
                page + 1,
                DataAccessHelpers.ResourceStrings.GetString(102801),
                page + pagesize,
                DataAccessHelpers.ResourceStrings.GetString(45231)
            }));

            table = DBHelperSQLP.QuerySP(new DbHelperSQL(DBName), strSql.ToString()).Tables[0];

            // Walks the page in the order the second query returned it, since each row is compared
            // with the one after it.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Rows whose column 102812 is empty get neither computed value.
                if (table.Rows[i][DataAccessHelpers.ResourceStrings.GetString(102812)].ToString() != "")
                {
                    DateTime beginTime = Convert.ToDateTime(table.Rows[i][DataAccessHelpers.ResourceStrings.GetString(102812)]);
                    TimeSpan beginTime2 = beginTime.Subtract(Convert.ToDateTime(table.Rows[i][DataAccessHelpers.ResourceStrings.GetString(102827)]));
                    DataRow row = table.Rows[i];
                    string column = DataAccessHelpers.ResourceStrings.GetString(102836);

                    // The difference between the row's two datetimes is floored to whole
                    // milliseconds, formatted with format 39499 and given suffix 102849; for
                    // example 10:00:05.7 minus 10:00:00 gives 5700 ms.
                    double plancounts = beginTime2.TotalMilliseconds;
                    plancounts = Convert.ToDouble(Math.Floor(plancounts));
                    row[column] = string.Concat(plancounts.ToString(DataAccessHelpers.ResourceStrings.GetString(39499)), DataAccessHelpers.ResourceStrings.GetString(102849));

                    // The last row has no successor, so only its own duration is filled.
                    if (i != table.Rows.Count - 1)
                    {
                        // Only neighbouring rows that share the value in column 102854 and differ
                        // in column 102875 are compared.
                        if (table.Rows[i][DataAccessHelpers.ResourceStrings.GetString(102854)].ToString() == table.Rows[i + 1][DataAccessHelpers.ResourceStrings.GetString(102854)].ToString())
                        {
                            if (table.Rows[i][DataAccessHelpers.ResourceStrings.GetString(102875)].ToString() != table.Rows[i + 1][DataAccessHelpers.ResourceStrings.GetString(102875)].ToString())
                            {
                                beginTime = Convert.ToDateTime(table.Rows[i][DataAccessHelpers.ResourceStrings.GetString(102827)].ToString());
                                string day = beginTime.ToString(DataAccessHelpers.ResourceStrings.GetString(94773));
                                beginTime = Convert.ToDateTime(table.Rows[i + 1][DataAccessHelpers.ResourceStrings.GetString(102827)].ToString());
                                // The two rows' column 102827 values must also match when
                                // formatted with format 94773 before a gap is written.
                                if (day == beginTime.ToString(DataAccessHelpers.ResourceStrings.GetString(94773)))
                                {
                                    beginTime = Convert.ToDateTime(table.Rows[i + 1][DataAccessHelpers.ResourceStrings.GetString(102827)]);
                                    // The gap runs from the current row's column 102812 value to
                                    // the next row's column 102827 value and is stored on the next
                                    // row, so each row receives at most one gap from the row
                                    // before it.
                                    TimeSpan gap = beginTime.Subtract(Convert.ToDateTime(table.Rows[i][DataAccessHelpers.ResourceStrings.GetString(102812)]));
                                    DataRow nextRow = table.Rows[i + 1];
                                    string nextColumn = DataAccessHelpers.ResourceStrings.GetString(102890);
                                    plancounts = gap.TotalMilliseconds;
                                    plancounts = Convert.ToDouble(Math.Floor(plancounts));
                                    nextRow[nextColumn] = string.Concat(plancounts.ToString(DataAccessHelpers.ResourceStrings.GetString(39499)), DataAccessHelpers.ResourceStrings.GetString(102849));
                                }
                            }
                        }
                    }
                }
            }
            return table;
        }
        #endregion 【座机管理】基本资料-No.5【Btype考勤报表】点击Btype下钻资料

        #region 【收藏管理】基本资料-No.5【7450】点击收藏管理,弹出收藏列表

        /// <summary>
        /// 【收藏管理】基本资料-No.5【7450】点击收藏管理,弹出收藏列表
        /// </summary>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            // Stays empty when all three filters are empty, and then the fixed query runs with
            // nothing appended.
            string endStr = string.Empty;//拼接结果
            // Each filter is escaped and closed by the shared fragment 102952, and the three are
            // appended in this order.
            if (!string.IsNullOrEmpty(fullname))
            {
                //使用拼接将结果进行拼接
                endStr = string.Concat(endStr, DataAccessHelpers.ResourceStrings.GetString(102905), EscapeSqlValue(fullname), DataAccessHelpers.ResourceStrings.GetString(102952));
            }
            if (!string.IsNullOrEmpty(loginname))
            {
                endStr = string.Concat(endStr, DataAccessHelpers.ResourceStrings.GetString(102959), EscapeSqlValue(loginname), DataAccessHelpers.ResourceStrings.GetString(102952));
            }
            if (!string.IsNullOrEmpty(usercode))
            {
                endStr = string.Concat(endStr, DataAccessHelpers.ResourceStrings.GetString(103008), EscapeSqlValue(usercode), DataAccessHelpers.ResourceStrings.GetString(102952));
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(103055));
            // The filters are appended after fragment 571963, so every filter fragment has to
            // continue the clause that fragment opens.
            strSql.Append(string.Concat(DataAccessHelpers.ResourceStrings.GetString(571963), endStr));
            return DBHelperSQLP.QuerySP(new DbHelperSQL(DBName), strSql.ToString()).Tables[0];
        }
        #endregion 【收藏管理】基本资料-No.5【7450】点击收藏管理,弹出收藏列表

        /// <summary>
        /// Parses the text as a decimal with invariant culture and writes it back out, so only a
        /// plain decimal number reaches the SQL; for example " 1e2 " becomes "100" and "0.50" stays
        /// "0.50", while text that does not parse throws a FormatException.
        /// </summary>
        private static string FormatSqlNumber(string value)
        {
            decimal number = decimal.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            return number.ToString(CultureInfo.InvariantCulture);
        }
    }
}
