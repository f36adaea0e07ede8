/*
 * Implements one edition's punch-list report query, a day lookup, an edition stop check and the
 * dealer account settings, each by building query text and running it through a DbHelperSQL
 * obtained from the DBName string. GetExcelPunchListByUser assembles three filter fragments and an
 * ordering list, then places them in fixed slots of a query string that begins with a numeric
 * code. The dealer methods write UserCheck rows through EditionName.DealerSet, and the read
 * methods return the first table of the result. Every caller-supplied value is passed through
 * SqlText before it is placed inside quotes.
 */
using System;
using System.Data;
using DBUtility;
using System.Text;

namespace DBUtility.WEBEditionName
{

    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// WHERE filters by follower, where and where305strdate filter by date, and FT holds the
        /// ordering. The format call places them as code, WHERE, where, quoted FT, where305strdate,
        /// so the argument indexes {2},{0},{3},{1} are not in order. When aType is neither "week"
        /// nor "month", both date filters and FT stay empty.
        /// </summary>
        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            String TOWEEK;
            DateTime tdd; string StrDate;
            // With no start date, today's short date string is used, so TOWEEK always holds a
            // yyyy-MM-dd value for PreArrivalClosedCount.
            if (!string.IsNullOrEmpty(aStrDate)) { StrDate = aStrDate; }
            else { tdd = DateTime.Today; StrDate = tdd.ToShortDateString(); }
            tdd = Convert.ToDateTime(StrDate);
            TOWEEK = tdd.ToString("yyyy-MM-dd");
            string FT = "";
            StringBuilder WHERE = new StringBuilder();
            // An empty login ID matches every record that has any follower, not records with none.
            if (string.IsNullOrEmpty(aLoginID))
            {
                WHERE.Append(" and RouteRecord.FOLLOWMEN<>''");
            }
            else
            {
                WHERE.AppendFormat(" and RouteRecord.FOLLOWMEN='{0}'", SqlText(aLoginID));
            }
            StringBuilder where = new StringBuilder();
            StringBuilder where305strdate = new StringBuilder();
            if (aType == "week")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    WHERE.Append(" and RouteRecord.arrivaldate is not null");
                    // The week branch expects aStrDate as year-month-day split on '-'. With month
                    // part 3 and day part 15, both filters become month<=3 and Day>=15.
                    string[] StrDat = aStrDate.Split('-');
                    int one = Convert.ToInt32(StrDat[1]);
                    int two = Convert.ToInt32(StrDat[2]);
                    where.AppendFormat(" and  month(RouteRecord.arrivaldate)<={0} and Day(RouteRecord.arrivaldate) >={1}", one, two);
                    where305strdate.AppendFormat(" and  month(te_brand_store_color_plan.TARGETDATE)<={0} and Day(te_brand_store_color_plan.TARGETDATE) >={1}", one, two);
                }

                // Each ProjectNoID from PreArrivalClosedCount is appended after the two fixed sort
                // keys. For example, rows X and Y give "... STARTDATE desc,X,Y". The whole list is
                // then escaped and quoted as a single argument.
                FT = " RouteRecord.arrivaldate desc,EntityRoute.STARTDATE desc";
                DataTable dt1 = this.PreArrivalClosedCount("RouteRecord", TOWEEK, DBName);
                if (dt1.Rows.Count > 0)
                {
                    int iii = 0;
                    while (iii < dt1.Rows.Count)
                    {
                        FT += "," + dt1.Rows[iii]["ProjectNoID"].ToString() + "";
                        iii++;
                    }
                }
            }
            else if (aType == "month")
            {
                // For "month", both fragments filter on RouteRecord.arrivaldate: a between range
                // when both dates are given, or an upper bound when only the start date is given.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    where.AppendFormat(" and  RouteRecord.arrivaldate between '{0}' and '{1}'", SqlText(aStrDate), SqlText(aEndDate));
                    where305strdate.AppendFormat(" and  RouteRecord.arrivaldate between '{0}' and '{1}'", SqlText(aStrDate), SqlText(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    where.AppendFormat(" and RouteRecord.arrivaldate<='{0}'", SqlText(aStrDate));
                    where305strdate.AppendFormat(" and RouteRecord.arrivaldate<='{0}'", SqlText(aStrDate));
                }
            }
            string WhereSql = string.Format("506,{2},{0},'{3}',{1}", where, where305strdate, WHERE, SqlText(FT));

            return ((DbHelperSQL)DBName).Query(WhereSql).Tables[0];
        }
        public DataTable GETdAY(string TYPE, string month, string DBName)
        {
            DbHelperSQL sqlhelp = (DbHelperSQL)DBName;
            // Produces text of the form 507,'TYPE','month', with both values escaped.
            string[] col1 = { "507,'", SqlText(TYPE), "','", SqlText(month), "'" };
            return sqlhelp.Query(string.Concat(col1)).Tables[0];
        }

        /// <summary>
        /// Returns false only for the edition names listed below and true for every other name,
        /// including unknown ones.
        /// </summary>
        public override bool IsOrStopBranch(string EditionName)
        {
            bool ARR = true;
            switch (EditionName)
            {
                case "3.0":
                case "Sollavex":
                case "Background":
                case "Holly":
                case "HP2012Focus":
                case "history":
                case "1.0-不含任务范围权限":
                case "1.0-含任务权限":
                case "1.0-含任务权限(可修改)":
                case "1.0-含任务权限(已为分公司账户)":
                case "1.0-含任务年份":
                case "疫情项目无限权限":
                case "负责人查询未关29日":
                    ARR = false;
                    break;
                default:
                    break;
            }

            return ARR;
        }
        public override string IsDealerUserPower(string DBName)
        {
            // isnull turns a missing flag into 0 before EditionName.SelectColumn reads the column.
            String Column = "isnull(IsDealerUserPower,0) as IsDealerUserPower";
            return EditionName.SelectColumn((DbHelperSQL)DBName, Column, 0);
        }
        public override DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder helpsql = new StringBuilder();
            // Append returns the same builder, so helpsql2 and helpsql refer to one query. The
            // query excludes only the expert-type row named BGSZWEB.
            StringBuilder helpsql2 = helpsql.Append("select id,name as edictionname ,cast(state as bit)  as isstop  from edictionnamelist where type!='专家' or (type='专家' and name!='BGSZWEB') order by sorts,id");
            return ((DbHelperSQL)DBName).Query(helpsql.ToString()).Tables[0];

        }
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            StringBuilder helpsql = new StringBuilder();
            // Only "no" and "yes" add an update. Any other loginset leaves the statement empty
            // when it is passed to DealerSet.
            if (loginset == "no")
            {
                helpsql.Append(string.Format("update UserCheck set logn='no' where loginid='{0}{1}", SqlText(loginid), "';"));
            }
            else if (loginset == "yes")
            {
                helpsql.Append(string.Format("update UserCheck set logn='yes' where loginid='{0}{1}", SqlText(loginid), "';"));
            }
            return EditionName.DealerSet((DbHelperSQL)DBName, helpsql.ToString());
        }
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            StringBuilder helpsql = new StringBuilder();
            if (isstop == "no")
            {
                helpsql.Append(string.Format("update UserCheck set isstop='no' where loginid='{0}{1}", SqlText(loginid), "';"));
            }
            else if (isstop == "yes")
            {
                helpsql.Append(string.Format("update UserCheck set isstop='yes' where loginid='{0}{1}", SqlText(loginid), "';"));
            }
            return EditionName.DealerSet((DbHelperSQL)DBName, helpsql.ToString());
        }
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            StringBuilder helpsql = new StringBuilder();
            // helpsql2 refers to the same builder as helpsql, so the delete comes first and the
            // update follows it in one batch.
            StringBuilder helpsql2 = helpsql;
            string[] col1 = { "delete from UserCheck  where loginid='", SqlText(loginid), "' and num='", SqlText(num), "';" };
            helpsql2.Append(string.Concat(col1));
            // After the row with this num is removed, logn is decremented on the login's remaining
            // rows, but only where logn is numeric. Rows set to 'yes' or 'no' are left unchanged.
            helpsql.Append(string.Format("update UserCheck set logn=logn-1 where loginid='{0}' and isnumeric(logn)=1{1}", SqlText(loginid), ";"));
            return EditionName.DealerSet((DbHelperSQL)DBName, helpsql.ToString());

        }
    }
}
