/*
 * Builds SQL filters for punch records from a login ID, a date range and a type code, then runs
 * them through DbHelperSQL on the connection that DBName resolves to. Both overrides build the
 * same filters: a user clause keyed by badge number, and then, by type, either a year/month clause
 * with an OR-list of employee-flow values or a signtime range. GetPunchListByUser then runs
 * several statements in a fixed order, stores a total in recordCount and returns one page.
 * GetExcelPunchListByUser returns the result of a single query with no paging.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Model;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// The steps run in order: an optional statement when a scalar returns "AL_OVER90", then a
        /// batch, the main query, a count query that fills recordCount, and finally the page query
        /// whose table is returned.
        /// </summary>
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType,int pageSize,int page, ref int recordCount, string order,string DBName)
        {

            #region 过程
            string strDate = "";
            // With no start date, the current time is used, so datet for the per-line lookup comes
            // from now rather than from the caller.
            if (ERPCOMM.StringIsEmpty(aStrDate))
            {
                strDate = DateTime.Now.ToString();
            }
            else
            {
                strDate = aStrDate;
            }

            DateTime d = ERPCOMM.StrToDateTime(strDate);
            string datet = d.ToString("");
            string dt = "";
            StringBuilder StrSqlW = new StringBuilder();
            if (ERPCOMM.StringIsEmpty(aLoginID))//如果登陆名为空，就不取登录名
            {
                StrSqlW.Append(@"");
            }
            else
            {
                // Single quotes are doubled so the badge number stays inside its SQL literal. The
                // scalar subquery gives NULL, matching no rows, when no badge matches, and SQL
                // Server raises an error if several rows match.
                StrSqlW.AppendFormat(@" and punch.userinfo_userid=(select userid from userinfo where badgenumber='{0}')", aLoginID.Replace("'", "''"));
            }
            StringBuilder StrSqlW1 = new StringBuilder();

            StringBuilder StrSqlW2 = new StringBuilder();

            // Only the codes "OT_OVER90" and "AL_OVER90" add type filters; any other value keeps
            // just the user clause.
            if (aType == "OT_OVER90")
            {
                if (!ERPCOMM.StringIsEmpty(aStrDate))
                {
                    StrSqlW.Append(@" and starttime>'1970-01-01'");
                    // The start date is split on '-' and its first two parts become i and j, so
                    // "a-b-c" gives i = StrToInt("a") and j = StrToInt("b"). A value without '-'
                    // makes a[1] throw IndexOutOfRangeException. Both are ints, so no quote
                    // escaping is needed.
                    string[] a = aStrDate.ToString().Split(new char[] { '-' });
                    int i = ERPCOMM.StrToInt(a[0]);
                    int j = ERPCOMM.StrToInt(a[1]);
                    StrSqlW1.AppendFormat(@" and kqtfhj='{0}' and kqtfhj2='{1}'", i, j);
                    StrSqlW2.AppendFormat(@"", i, j);
                }

                // This fixed condition ends in "and", so the OR-group appended below and the later
                // fragments join it as further conjunctions.
                dt = @" ta.bb74z_pyxm = '三月超时（需核实）' and ";

                DataTable dtPer = new DataTable();
                dtPer = this.Get_E_TAutoOrdWithPerByMonlyLine("", datet, DBName);
                if (dtPer.Rows.Count > 0)
                {
                    int i = 0;
                    // Row 0 opens "(" and each later row is prefixed " or ". The last row closes
                    // with ") and ". With rows a and b this gives "(ta.bbair_bbz_empflow=N'a' or
                    // ta.bbair_bbz_empflow=N'b') and ", and with one row "(…=N'a') and ". With
                    // zero rows nothing is added. The N prefix makes each value a Unicode literal.
                    while (i <= dtPer.Rows.Count - 1)
                    {
                        dt = dt + (i == 0 ? "(" : " or ") + "ta.bbair_bbz_empflow=N'" + dtPer.Rows[i]["bbair_bbz_empflow1"].ToString().Replace("'", "''") + "'" + (i == dtPer.Rows.Count - 1 ? ") and " : "");
                        i = i + 1;
                    }
                }
            }
            else if (aType == "AL_OVER90")
            {
                if (!ERPCOMM.StringIsEmpty(aStrDate))
                {
                    // Both bounds are inclusive. Without an end date only the lower bound is
                    // applied, and without a start date no signtime filter is added at all.
                    if (!ERPCOMM.StringIsEmpty(aEndDate))
                    {
                        StrSqlW1.AppendFormat(@" and signtime>= '{0}' and signtime<='{1}' ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                        StrSqlW2.AppendFormat(@" and signtime>= '{0}' and signtime<='{1}' ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                    }
                    else if (!ERPCOMM.StringIsEmpty(aStrDate))
                    {
                        StrSqlW1.AppendFormat(@" and signtime>= '{0}' ", aStrDate.Replace("'", "''"));
                        StrSqlW2.AppendFormat(@" and signtime>= '{0}' ", aStrDate.Replace("'", "''"));
                    }
                }
            }

            string strSql = "";
            // The argument order fixes the placeholder indexes: StrSqlW1 is {0}, StrSqlW2 {1},
            // StrSqlW {2} and dt {3}. The StringBuilders are written through their ToString.
            strSql = string.Format("", new object[] { StrSqlW1, StrSqlW2, StrSqlW, dt });

            StringBuilder StrSqlW3 = new StringBuilder();
            DataTable dt2 = new DataTable();
            string sql1 = "";
            string sql2 = "";
            string sql3 = "";
            sql1 = "";
            // Convert.ToString turns a null scalar into an empty string, so a missing result skips
            // the extra statement and does not throw.
            if (Convert.ToString(DbHelperSQL.GetSingle(DbHelperSQL.GetConnectionString(DBName), sql1)) == "AL_OVER90")
            {
                StrSqlW3 = new StringBuilder();
                StrSqlW3.Append("");
                DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), StrSqlW3.ToString());
            }
            StrSqlW3 = new StringBuilder();
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            StrSqlW3.Append("");
            DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), StrSqlW3.ToString());
            sql2 = "" + strSql;
            DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DBName), sql2);
            sql3 = "";
            dt2 = DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DBName), sql3).Tables[0];
            // Reads the first cell of the first row of the count query. An empty result throws
            // here, and a non-numeric cell depends on how StrToInt handles it.
            recordCount = ERPCOMM.StrToInt(dt2.Rows[0][0].ToString());
            // page is used as a zero-based row offset. For page = 20 and pageSize = 10 the bounds
            // passed are 21 and 30.
            sql3 = string.Format("", page + 1, page + pageSize);
            dt2 = DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DBName), sql3.ToString()).Tables[0];
            return dt2;
            #endregion
        }

        /// <summary>
        /// Applies the same user, type and date filters as GetPunchListByUser but skips the
        /// preparatory statements, the count and the paging, so the whole filtered set comes back
        /// in one query.
        /// </summary>
        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            #region 过程
            string strDate = "";
            if (ERPCOMM.StringIsEmpty(aStrDate))
            {
                strDate = DateTime.Now.ToString();
            }
            else
            {
                strDate = aStrDate;
            }

            DateTime d = ERPCOMM.StrToDateTime(strDate);
            string datet = d.ToString("");
            string dt = "";
            StringBuilder StrSqlW = new StringBuilder();
            if (ERPCOMM.StringIsEmpty(aLoginID))//如果登陆名为空，就不取登录名
            {
                StrSqlW.Append(@"");
            }
            else
            {
                StrSqlW.AppendFormat(@" and punch.userinfo_userid=(select userid from userinfo where badgenumber='{0}')", aLoginID.Replace("'", "''"));
            }
            StringBuilder StrSqlW1 = new StringBuilder();

            StringBuilder StrSqlW2 = new StringBuilder();

            if (aType == "OT_OVER90")
            {
                if (!ERPCOMM.StringIsEmpty(aStrDate))
                {
                    StrSqlW.Append(@" and starttime>'1970-01-01'");
                    string[] a = aStrDate.ToString().Split(new char[] { '-' });
                    int i = ERPCOMM.StrToInt(a[0]);
                    int j = ERPCOMM.StrToInt(a[1]);
                    StrSqlW1.AppendFormat(@" and kqtfhj='{0}' and kqtfhj2='{1}'", i, j);
                    StrSqlW2.AppendFormat(@"", i, j);
                }

                dt = @" ta.bb74z_pyxm = '三月超时（需核实）' and ";

                DataTable dtPer = new DataTable();
                // The per-line lookup receives datet, which comes from the start date or, when
                // that is empty, the current time, so an OT_OVER90 export without dates still
                // filters by the current period's employee-flow values.
                dtPer = this.Get_E_TAutoOrdWithPerByMonlyLine("", datet, DBName);
                if (dtPer.Rows.Count > 0)
                {
                    int i = 0;
                    while (i <= dtPer.Rows.Count - 1)
                    {
                        dt = dt + (i == 0 ? "(" : " or ") + "ta.bbair_bbz_empflow=N'" + dtPer.Rows[i]["bbair_bbz_empflow1"].ToString().Replace("'", "''") + "'" + (i == dtPer.Rows.Count - 1 ? ") and " : "");
                        i = i + 1;
                    }
                }
            }
            else if (aType == "AL_OVER90")
            {
                if (!ERPCOMM.StringIsEmpty(aStrDate))
                {
                    if (!ERPCOMM.StringIsEmpty(aEndDate))
                    {
                        StrSqlW1.AppendFormat(@" and signtime>= '{0}' and signtime<='{1}' ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                        StrSqlW2.AppendFormat(@" and signtime>= '{0}' and signtime<='{1}' ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                    }
                    else if (!ERPCOMM.StringIsEmpty(aStrDate))
                    {
                        StrSqlW1.AppendFormat(@" and signtime>= '{0}' ", aStrDate.Replace("'", "''"));
                        StrSqlW2.AppendFormat(@" and signtime>= '{0}' ", aStrDate.Replace("'", "''"));
                    }
                }
            }

            string strSql = "";
            strSql = string.Format("", new object[] { StrSqlW1, StrSqlW2, StrSqlW, dt });
            // Only the first table of the returned DataSet is used.
            return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DBName), strSql).Tables[0];
            #endregion

        }

      
    }
}
