/*
 * Builds and runs SQL Server statements for a punch list export, a daily report, edition checks
 * and dealer login, stop and edition records. Each method gets a helper for the database named by
 * DBName through DbHelperSQL.getDbHelperSQL and builds a SQL string, passing caller text through
 * EscapeSql before quoting it. It then runs the string with Query, GetSingle or ExecuteSql. Apart
 * from DBName, no state passes between methods, so they can be called in any order.
 */
using System;
using System.Text;
using System.Data;
using DBUtility;


namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Reads WQSYDBILL rows filtered by login, by date and, for type "1", by bill number and
        /// vehicle bans, and returns the first result table.
        /// </summary>
        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            string selDate;
            {
                string date;
                // selDate falls back to the current time when no start date is given, and is
                // always reduced to a yyyy-MM-dd string.
                if (string.IsNullOrEmpty(aStrDate))
                {
                    DateTime time1 = DateTime.Now;
                    date = time1.ToString();
                }
                else
                {
                    date = aStrDate;
                }
                // An unparsable aStrDate throws a FormatException here, before any query runs.
                DateTime dt = DateTime.Parse(date);
                selDate = dt.ToString("yyyy-MM-dd");
            }

            string strwhere = "";
            StringBuilder strCont = new StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                // With no login, a filler condition keeps the placeholder non-empty and puts no
                // restriction on JYNO.
                strCont.Append(" and 1=1 ");
            }
            else
            {
                strCont.AppendFormat(" and JYNO='{0}'", EscapeSql(aLoginID));
            }
            StringBuilder free = new StringBuilder();
            StringBuilder free3 = new StringBuilder();
            if (aType == "1")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    // LIKE '%' excludes only rows whose SENDDATE is null.
                    strCont.Append(" and SENDDATE like '%' ");
                    // The first two dash-separated parts become year and month; fewer than two
                    // parts or non-numeric text throws here.
                    string[] parts = aStrDate.ToString().Split(new char[] { '-' });
                    int year = int.Parse(parts[0]);
                    int month = int.Parse(parts[1]);
                    // free and free3 get identical text, so the finished query repeats the
                    // condition.
                    free.AppendFormat(" and YEAR={0} and MONTH={1}", year, month);
                    free3.AppendFormat(" and YEAR={0} and MONTH={1}", year, month);
                }
                DataTable dtcar = null;
                // Restricts results to the highest BILLNO found in WQSYPSH.
                strwhere = " and BILLNO = (select max(BILLNO) from WQSYPSH)";
                // Each row returned by Search for selDate adds one NOT IN clause, which excludes
                // vehicles forbidden with an INVALIDDATE on or after that row's SENDDATE. Three
                // rows produce three clauses.
                dtcar = DbHelperSQL.Search(this, "WQSYDBILL", selDate, DBName);
                if (dtcar.Rows.Count > 0)
                {
                    for (int i = 0; i < dtcar.Rows.Count; i = i + 1)
                    {
                        strwhere += " and VEHNO NOT IN (SELECT VEHNO FROM WQSYCARD WHERE FORBIDSTATUS='Y' AND INVALIDDATE>='" + EscapeSql(dtcar.Rows[i]["SENDDATE"].ToString()) + "')";
                    }
                    
                }
            }
            else if (aType == "2")
            {
                // Both dates give an inclusive BETWEEN range, and a start date alone gives a
                // suffix match. Without a start date there is no date filter.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    free.AppendFormat(" and SENDDATE between '{0}' and '{1}'", EscapeSql(aStrDate), EscapeSql(aEndDate));
                    free3.AppendFormat(" and SENDDATE between '{0}' and '{1}'", EscapeSql(aStrDate), EscapeSql(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    // '%{0}' matches any SENDDATE that ends with the given text.
                    free.AppendFormat(" and SENDDATE like '%{0}'", EscapeSql(aStrDate));
                    free3.AppendFormat(" and SENDDATE like '%{0}'", EscapeSql(aStrDate));
                }
            }
            // The login filter {2} comes first, then free, free3 and strwhere. Any aType other
            // than "1" or "2" leaves only the login filter.
            string sqlFormat = "SELECT * FROM [WQSYDBILL] WHERE 1=1 {2}{0}{1}{3}";
            string sql = string.Format(sqlFormat, new object[] { free, free3, strCont, strwhere });
            return DbHelperSQL.getDbHelperSQL(DBName).Query(sql).Tables[0];
        }

        public DataTable GetDailyReport(string TYPE, string month,string DBName)
        {
            DbHelperSQL myComm = DbHelperSQL.getDbHelperSQL(DBName);
            // Concatenates an EXEC of WQEB_WQMGetLastData, with today's date expression as
            // @fldName, TYPE and month as quoted arguments and an empty @strWhere.
            string[] sqlqueryString = new string[] { "EXEC [WQEB_WQMGetLastData] @fldName='convert(char(10),getdate(),120)', @TYPE='", EscapeSql(TYPE), "', @zcField='WQSYDSH', @getlastfld='", EscapeSql(month), "', @strWhere=''" };
            return myComm.Query(string.Concat(sqlqueryString)).Tables[0];

        }

        /// <summary>
        /// 是否停用旧版本
        /// </summary> 
        /// <returns></returns>
        public override bool IsOrStopBranch(string EditionName)
        {
            // Returns true for every edition string listed in the switch and false for any other
            // value; a null string falls to default.
            bool result = true;
            switch (EditionName)
            {
                case "5.0":
                    result = true;
                    break;
                case "6.0":
                    result = true;
                    break;
                case "7.0":
                    result = true;
                    break;
                case "7.5":
                    result = true;
                    break;
                case "5.1":
                    result = true;
                    break;
                case "5.2":
                    result = true;
                    break;
                case "5.3":
                    result = true;
                    break;
                case "5.4":
                    result = true;
                    break;
                case "5.5":
                    result = true;
                    break;
                case "5.6":
                    result = true;
                    break;
                case "5.7":
                    result = true;
                    break;
                case "5.8":
                    result = true;
                    break;
                case "5.9":
                    result = true;
                    break;
                case "6.2":
                    result = true;
                    break;
                case "7.1":
                    result = true;
                    break;
                case "7.2":
                    result = true;
                    break;
                case "7.3":
                    result = true;
                    break;
                case "7.4":
                    result = true;
                    break;
                case "7.6":
                    result = true;
                    break;
                case "7.7":
                    result = true;
                    break;
                case "7.8":
                    result = true;
                    break;
                case "7.9":
                    result = true;
                    break;
                case "7.10":
                    result = true;
                    break;
                case "7.11":
                    result = true;
                    break;
                case "7.12":
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }

            return result;
        }

        public override string IsDealerUserPower(string DBName)
        {
            // Reads column PW08 from the WQSYPWSH row with PWID 12.
            string SQL = "SELECT PW08 FROM WQSYPWSH WHERE PWID = 12";
             return DbHelperSQL.getDbHelperSQL(DBName).GetSingle(SQL, 0);
        }

        public override DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Lists dealer edition IDs and grades, sorted by grade.
            strSql.Append("  SELECT [ID],[LISGRADE] FROM [WQSYLISE] ORDER BY [LISGRADE] ");
            return DbHelperSQL.getDbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
        }

        public override int DealerLoginSet(string loginid, string loginset,string DBName)
        {
            StringBuilder strCon = new StringBuilder();
            // "true" stamps LINCDATE and "false" stamps LOUTCDATE with today's date as a
            // 10-character yyyy-mm-dd string. Any other value sends an empty command to
            // ExecuteSql.
            if (loginset == "true")
            {
                strCon.Append("UPDATE [WQSYLINF] SET [LINCDATE] =Convert(char(10),getdate(),120) WHERE [ID]='" + EscapeSql(loginid) + "'");
            }
            else if (loginset == "false")
            {
                strCon.Append("UPDATE [WQSYLINF] SET [LOUTCDATE] =Convert(char(10),getdate(),120) WHERE [ID]='" + EscapeSql(loginid) + "'");
            }
            return DbHelperSQL.getDbHelperSQL(DBName).ExecuteSql(strCon.ToString());
        }

        public override int DealerIsStop(string loginid, string isstop,string DBName)
        {
            StringBuilder strCon = new StringBuilder();
            // "true" stamps STOPDATE and "false" stamps ORDATE with today's date. Any other value
            // leaves the command empty.
            if (isstop == "true")
            {
                strCon.Append("UPDATE [WQSYLINF] SET [STOPDATE] =Convert(char(10),getdate(),120) WHERE [ID]='" + EscapeSql(loginid) + "'");
            }
            else if (isstop == "false")
            {
                strCon.Append("UPDATE [WQSYLINF] SET [ORDATE] =Convert(char(10),getdate(),120) WHERE [ID]='" + EscapeSql(loginid) + "'");
            }
            return DbHelperSQL.getDbHelperSQL(DBName).ExecuteSql(strCon.ToString());
        }

        public override int DelDealerEditions(string num, string loginid,string DBName)
        {
            StringBuilder strCon = new StringBuilder();
            // strTableName refers to the same builder as strCon, so both names see the same DELETE
            // text. Only the row matching both ID and LISGRADE is removed.
            StringBuilder strTableName = strCon.Append("DELETE FROM WQSYLISE WHERE [ID] = '" + EscapeSql(loginid) + "' and " + "[LISGRADE]='" + EscapeSql(num) + "'");
            // The leading space separates the UPDATE from the DELETE in one batch. It clears
            // LISGRADE for the login whether or not the DELETE matched any row.
            strCon.Append(" UPDATE [WQSYLINF] SET [LISGRADE] = NULL WHERE [ID]='" + EscapeSql(loginid) + "'");
            return DbHelperSQL.getDbHelperSQL(DBName).ExecuteSql(strCon.ToString());
        }
    }
}
