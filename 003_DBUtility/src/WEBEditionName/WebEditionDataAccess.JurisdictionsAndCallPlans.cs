/*
 * Runs paged and unpaged Oracle queries and update or delete statements for rater permissions,
 * per-login rights and call plans, each against the database named by the DBName argument. The
 * paged methods share one pattern: a first query fills the ref count, then the same joins are
 * wrapped in a ROWNUM window that returns the rows after the page offset. String arguments go
 * through EscapeSql before being pasted into SQL text, and several statement fragments come from
 * DataAccessHelpers.ResourceStrings by numeric key. Call plans are stored as a model_callplanning
 * header plus model_callplanningaccount rows linked by billid.
 */
using Model;
using Support;
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// Here page is a row offset, not a page number: rows with rn greater than page and at most
        /// page + pagesize are returned, so page 20 with pagesize 10 gives rows 21 to 30.
        /// </summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            string searchWhere = string.Empty;
            // Only the exact value "CarModelCheck" adds the peitem filter. Any other value,
            // including null, lists every permission row with a non-null mtypevalue.
            if (type == "CarModelCheck")
            {
                searchWhere = "and t2.peitem='汽车型号检查'";
            }
            string strCount = string.Format(" SELECT t.name,p.etypeid,p.etypename,p.lastyeardate,t1.status,t2.pkid,t2.loginid,t2.mtypevalue,t2.frommodify,t2.NOTES,t2.treepath FROM ehr_mpersoninfo t LEFT JOIN model_belrator t1 ON t.number=t1.belratorloginid LEFT JOIN model_belratorpermission t2 ON t.number=t2.loginid LEFT JOIN ehr_minfo p on t.number=p.number where t2.mtypevalue is not null {0} ", searchWhere);
            // The ref count is set from the single value the first query returns, cast to int,
            // before the page query runs.
            count = (int)new DbHelperSQL(DBName).GetSingle(strCount);
            StringBuilder strWhere = new StringBuilder();
            // ROWNUM is assigned inside the subquery before the outer rn filter. There is no ORDER
            // BY, so row order, and so page contents, follows whatever order the database returns.
            StringBuilder selectSql = strWhere.Append(string.Format(@"SELECT * FROM (SELECT ROWNUM rn,t.name,p.etypeid,p.etypename,p.lastyeardate,t1.status,t2.pkid,t2.loginid,t2.mtypevalue,t2.frommodify,t2.NOTES,t2.treepath FROM ehr_mpersoninfo t LEFT JOIN model_belrator t1 ON t.number=t1.belratorloginid LEFT JOIN model_belratorpermission t2 ON t.number=t2.loginid  left join ehr_minfo p on t.number=p.number  where t2.mtypevalue is not null {0}) t WHERE rn> {1} AND rn<={2}", searchWhere, (page + 0), (page + pagesize)));
            return new DbHelperSQL(DBName).Query(selectSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns the row for one login number only when the person's flag is 'T', the joined
        /// vgculpermission is 'T' (null counts as 'F'), and the number is absent from the
        /// ehr_mpermission loginid subquery. When no model_belrator row matches, status falls back
        /// to a fixed label through nvl.
        /// </summary>
        public override System.Data.DataTable GetNotInRights(string loginid, string DBName)
        {
            string strWhere = string.Format(@"select p.etypeid,p.etypename,p.lastyeardate,nvl(t3.status,'白名单开卡工号') as status,t.name,t2.peitem,t1.treepath from ehr_mpersoninfo t 
                                              left join model_belrator t3 on t.number=t3.belratorloginid 
                                              left join ehr_mpermission t1 on t.number=t1.loginid
                                              left join ehr_mmpermissionsubset t2 on t1.pkid=t2.rolename
                                              left join ehr_minfo p on t.number=p.number
                                              where nvl(t1.vgculpermission,'F')='T' 
                                              and t.number not in(select t.loginid from ehr_mpermission t 
                                              left join ehr_mpersoninfo t1 on t.loginid=t1.number
                                              left join ehr_mmpermissionsubset t2 on t.pkid=t2.rolename
                                              ) and t.flag='T' and t.number='{0}' ", EscapeSql(loginid));
            return new DbHelperSQL(DBName).Query(strWhere).Tables[0];
        }

        /// <summary>
        /// Lists model_belratorpermission rows for one loginid where the joined ehr_mpermission has
        /// vgculpermission 'T'. It uses the same offset window as GetBelratorUser, so page 0 with
        /// pagesize 15 returns rn 1 to 15.
        /// </summary>
        public override System.Data.DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            string strCount = string.Format(@"select p.mtypevalue,p.peitem,p.pkid,p.loginid,p.frommodify,p.treepath,p.notes,g.status,n.etypeid,n.etypename,n.lastyeardate,t.name from ehr_mpersoninfo t left join ehr_mpermission t1 on t.number=t1.loginid
                                              left join ehr_mmpermissionsubset t2 on t1.pkid=t2.rolename
                                              left join model_belratorpermission p on t.number=p.loginid
                                              left join model_belrator g on t.number=g.belratorloginid
                                              left join ehr_minfo n on t.number=n.number
                                              where nvl(t1.vgculpermission,'F')='T' 
                                              and p.loginid='{0}' ", EscapeSql(loginid));
            // The count comes from GetSingle on the first query and is cast to int.
            count = (int)new DbHelperSQL(DBName).GetSingle(strCount);
            StringBuilder strWhere = new StringBuilder();
            StringBuilder selectSql = strWhere.Append(string.Format(@"select *  from(   select rownum rn, p.mtypevalue,p.peitem,p.pkid,p.loginid,p.frommodify,p.treepath,p.notes,g.status,n.etypeid,n.etypename,n.lastyeardate,t.name from ehr_mpersoninfo t left join ehr_mpermission t1 on t.number=t1.loginid
                                              left join ehr_mmpermissionsubset t2 on t1.pkid=t2.rolename
                                              left join model_belratorpermission p on t.number=p.loginid
                                              left join model_belrator g on t.number=g.belratorloginid
                                              left join ehr_minfo n on t.number=n.number
                                              where nvl(t1.vgculpermission,'F')='T' 
                                              and p.loginid='{0}' ) t where rn>{1} and rn<={2}", EscapeSql(loginid), (page + 0), (page + pagesize)));
            return new DbHelperSQL(DBName).Query(selectSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Runs the caller-built SQL text as is and returns the ExecuteSql result. Nothing here
        /// escapes or checks sqlstr, and loginid does not take part in the statement.
        /// </summary>
        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            return new DbHelperSQL(DBName).ExecuteSql(sqlstr);
        }

        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            StringBuilder strWhere = new StringBuilder();
            // The statement text is put together from resource strings wrapped around the escaped
            // rightid and num. The ExecuteSql result is returned.
            StringBuilder selectSql = strWhere.Append(DataAccessHelpers.ResourceStrings.GetString(137923) + EscapeSql(rightid) + DataAccessHelpers.ResourceStrings.GetString(69058) + EscapeSql(num) + DataAccessHelpers.ResourceStrings.GetString(75));
            return new DbHelperSQL(DBName).ExecuteSql(selectSql.ToString());
        }

        /// <summary>
        /// Each filter is added only when its argument is non-empty, so with all three empty the
        /// query lists every call plan. The loginid filter matches any t1.number ending in that
        /// text (leading '%'), and date and endDate bound callplanningdate from below and above.
        /// </summary>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count,string loginid,string date,string endDate, string DBName)
        {
            StringBuilder searchSql = new StringBuilder();

            if (!string.IsNullOrEmpty(loginid))
            {
                // The same resource string closes each of the three appended clauses after the
                // escaped value.
                searchSql.Append(" and  t1.number like '%" + EscapeSql(loginid) + DataAccessHelpers.ResourceStrings.GetString(75));
            }
            if (!string.IsNullOrEmpty(date))
            {
                searchSql.Append(" and t.callplanningdate>=to_date('" + EscapeSql(date) + DataAccessHelpers.ResourceStrings.GetString(75));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                searchSql.Append(" and t.callplanningdate<=to_date('" + EscapeSql(endDate) + DataAccessHelpers.ResourceStrings.GetString(75));
            }

            // The count wraps the same joins and filters in count(*), so it agrees with the rows
            // the page query can window.
            string strCount = string.Format(" select count(*) from(select t.objectid,t1.name,t.callplanningdate,(t.total-t.complete)as complete,t2.etypename,t2.deptname from model_callplanning t left join ehr_mpersoninfo t1 on t.createid=t1.number left join ehr_minfo t2 on t.createid=t2.number where 1=1 {0}) t ", searchSql);
            count = (int)new DbHelperSQL(DBName).GetSingle(strCount);
            StringBuilder strWhere = new StringBuilder();
            // The window here is rn greater than page and at most page + pagesize, as in the other
            // paged methods.
            StringBuilder selectSql = strWhere.Append(string.Format(@"select * from (select rownum rn, t.objectid,t1.name,t.callplanningdate,(t.total-t.complete)as complete,t2.etypename,t2.deptname from model_callplanning t left join ehr_mpersoninfo t1 on t.createid=t1.number left join ehr_minfo t2 on t.createid=t2.number where 1=1 {0}) t1 where rn<={2} and rn>{1} ", searchSql, (page + 0), (page + pagesize)));
            return new DbHelperSQL(DBName).Query(selectSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns every call plan header with the creator's name and total minus complete as
        /// complete, with no paging or filter.
        /// </summary>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder selectSql = new StringBuilder();
            selectSql.Append(@"select * from(select t.objectid,t1.name,t.callplanningdate,(t.total-t.complete)as complete from model_callplanning t left join ehr_mpersoninfo t1 on t.createid=t1.number) t");
            return new DbHelperSQL(DBName).Query(selectSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Deletes the header first and then all account rows sharing that billid, each as its own
        /// ExecuteSql call. It returns the sum of both results, so one header with 4 accounts
        /// yields 5 when ExecuteSql reports affected rows.
        /// </summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder selectSql = new StringBuilder();
            selectSql.Append(" delete from model_callplanning where objectid='" + EscapeSql(billid) + "'");
            int result = new DbHelperSQL(DBName).ExecuteSql(selectSql.ToString());
            selectSql = new StringBuilder();
            selectSql.Append(" delete from model_callplanningaccount where billid='" + EscapeSql(billid) + "'");
            return result + new DbHelperSQL(DBName).ExecuteSql(selectSql.ToString());
        }

        /// <summary>
        /// Both queries keep plans whose createid contains loginid anywhere and whose
        /// callplanningdate falls on the same calendar day as date. The day is compared as
        /// yyyy-mm-dd text, so time of day is ignored.
        /// </summary>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            // The date argument must parse with the 'YYYY-MM-DD hh24:mi:ss' mask; otherwise Oracle
            // rejects the query before count is set.
            string strCount = string.Format(@"select count(*) from (select t.objectid,t.customername,t.accountid,t.createid as createid,t1.name,t1.loginid,(t.total-t.complete)as flag from model_callplanning t left join ehr_mpersoninfo t1 on t.createid=t1.number where t.createid like '%{0}%' and to_char(t.callplanningdate,'yyyy-mm-dd')=to_char(to_date('{1}', 'YYYY-MM-DD hh24:mi:ss'),'yyyy-mm-dd')) t1", EscapeSql(loginid), EscapeSql(date));
            count = (int)new DbHelperSQL(DBName).GetSingle(strCount);
            StringBuilder strWhere = new StringBuilder();
            StringBuilder selectSql = strWhere.Append(string.Format(@"select * from(select rownum rn,t.objectid,t.customername,t.accountid,t.createid as createid,t1.name,t1.loginid,(t.total-t.complete)as flag from model_callplanning t left join ehr_mpersoninfo t1 on t.createid=t1.number where t.createid like '%{0}%' and to_char(t.callplanningdate,'yyyy-mm-dd')=to_char(to_date('{1}', 'YYYY-MM-DD hh24:mi:ss'),'yyyy-mm-dd')) t1 where rn >{2} and rn <={3}", EscapeSql(loginid), EscapeSql(date), (page + 0), (page + pagesize)));
            return new DbHelperSQL(DBName).Query(selectSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Numbers the account rows of one bill with row_number ordered by customername, accountid
        /// and lastyeardate. The query derives flag2 text (flag 0 versus any other value) and a
        /// colour in flag: 0 gives '#FF3300', 2 gives 'Black', and anything else gives 'blue'.
        /// </summary>
        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {
            StringBuilder selectSql = new StringBuilder();
            // flag1 is '#FF3300' only when both lastyeardate and endate, cut to the day, are later
            // than 15 days before today and flag is not 2; otherwise it is 'Black'.
            selectSql.Append(@"select rn,customername,objectid,accountid,customerid,createid,department,(case when flag=0 then '已派工'else '未派工' end) as flag2,lastyeardate,endate,(case when flag=0 then '#FF3300'when flag=2 then 'Black' else 'blue' end) as flag,(case when (to_date(to_char(lastyeardate,'YYYY-MM-DD'),'yyyy-MM-dd')>to_date(to_char(sysdate,'YYYY-MM-DD'),'yyyy-MM-dd')- 15 and to_date(to_char(endate,'YYYY-MM-DD'),'yyyy-MM-dd')>to_date(to_char(sysdate,'YYYY-MM-DD'),'yyyy-MM-dd')- 15 and flag<>2) then '#FF3300'else 'Black' end) as flag1 from(select row_number()over(order by customername,accountid,lastyeardate)as rn,customername,objectid,accountid,customerid,createid,department,flag,to_char(lastyeardate,'YYYY-MM-DD') as lastyeardate,to_char(endate,'YYYY-MM-DD') as endate from model_callplanningaccount where billid='" + EscapeSql(Billid) + "')");
            DataTable dtEmployee = new DbHelperSQL(DBName).Query(selectSql.ToString()).Tables[0];
            if (dtEmployee.Rows.Count > 0)
            {
                // Only the first row's department is checked. If it is empty, one statement per
                // row is built for the whole bill.
                if (string.IsNullOrEmpty(dtEmployee.Rows[0]["department"].ToString()))
                {
                    selectSql = new StringBuilder();
                    // i starts at 10 and grows by 10 before use, so the first row gets 20, the
                    // second 30 and the third 40. All statements are concatenated into one batch
                    // keyed by billid and each row's objectid.
                    for (int i = 10, iCur = 0; iCur < dtEmployee.Rows.Count; iCur++)
                    {
                        i += 10;
                        selectSql.Append(string.Concat(new object[] { DataAccessHelpers.ResourceStrings.GetString(145342), i, DataAccessHelpers.ResourceStrings.GetString(107483), EscapeSql(Billid), DataAccessHelpers.ResourceStrings.GetString(69058), EscapeSql(dtEmployee.Rows[iCur]["objectid"].ToString()), DataAccessHelpers.ResourceStrings.GetString(22679) }));
                    }
                }
            }
            int count = new DbHelperSQL(DBName).ExecuteSql(selectSql.ToString());
            selectSql = new StringBuilder();
            // Counts the bill's accounts whose flag is 0 or 1, and this count is the table
            // returned at the end. The second query counts all accounts of the bill.
            selectSql.Append(string.Format("select count(*) from model_callplanningaccount where flag<=1 and billid='{0}'", EscapeSql(Billid)));
            StringBuilder selectSql2 = new StringBuilder();
            selectSql2.Append(string.Format("select count(*) from model_callplanningaccount where billid='{0}'", EscapeSql(Billid)));
            dtEmployee = new DbHelperSQL(DBName).Query(selectSql2.ToString()).Tables[0];
            if (dtEmployee.Rows.Count > 0)
            {
                // The ref outputs are read from the first row of the all-accounts result, using
                // column names taken from resource strings. They stay unchanged when that result
                // has no rows.
                etypeid = dtEmployee.Rows[0][DataAccessHelpers.ResourceStrings.GetString(96891)].ToString();
                date = dtEmployee.Rows[0][DataAccessHelpers.ResourceStrings.GetString(149157)].ToString();
            }
            return new DbHelperSQL(DBName).Query(selectSql.ToString()).Tables[0];
        }
    }
}
