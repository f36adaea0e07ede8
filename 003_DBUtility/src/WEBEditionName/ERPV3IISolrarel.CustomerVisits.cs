/*
 * Reads and writes customer-visit data for the ERP database named by DBName, building SQL text by
 * concatenation and running it through sqlHelperERP_V3_II. The visit list groups CusVisitingCard
 * rows by client and pages them with a row-number window. The detail list copies one client's
 * cards into the real table CusVisitDetailTemp, which is dropped and recreated on every call, then
 * counts and pages from it. That table therefore holds only the latest call's rows and is shared
 * by every caller of the same database. Saving a call plan looks up the manager for a tracking
 * item and passes the dates and a day count to a stored procedure. In all paging, page is a row
 * offset: rows page+1 through page+pagesize are returned.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERP_V3_II_Top90网站版
    /// </summary>
    public partial class ERPV3IISolrarel: BaseWEBEditionName
    {
        /// <summary>
        /// 获取拜访客户列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="userid">登陆人ID</param>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            #region 数据权限
            // strWhere filters CusVisitingCard without an alias and is used for the count and the
            // page window; strWhere1 repeats only the date filters with alias v for the outer
            // select, so the employee filter is not applied there.
            string strWhere = string.Empty;//数据权限
            string strWhere1 = string.Empty;
            // A null or empty userid leaves out the employee filter, so visits of all employees
            // are counted and paged.
            if (!string.IsNullOrEmpty(userid))
            {
                strWhere += " and employeeid='" + EscapeSql(userid) + "'";
            }
            //拜访起始时间
            if (!string.IsNullOrEmpty(begindate))
            {
                // Style 120 cut to varchar(10) keeps yyyy-mm-dd, so the bounds compare as text by
                // whole day and both ends are inclusive; begindate and enddate must use that same
                // form to compare correctly.
                strWhere += " and convert(varchar(10),visiteddate,120) >= '" + EscapeSql(begindate) + "'";
                strWhere1 += " and convert(varchar(10),v.visiteddate,120) >= '" + EscapeSql(begindate) + "'";
            }
            //拜访截止时间
            if (!string.IsNullOrEmpty(enddate))
            {
                strWhere += " and convert(varchar(10),visiteddate,120) <= '" + EscapeSql(enddate) + "'";
                strWhere1 += " and convert(varchar(10),v.visiteddate,120) <= '" + EscapeSql(enddate) + "'";
            }
            #endregion

            StringBuilder strSql = new StringBuilder();
            // count is the number of distinct clients with at least one matching card, not the
            // number of cards, and it does not depend on the page window.
            strSql.Append("select distinct Clientid from dbo.CusVisitingCard where 1=1 " + strWhere + "");
            //获取统计条数
            count = Convert.ToInt32(sqlHelperERP_V3_II.ExecuteDataRow(DBName, CommandType.Text, "select count(1) as count from (" + strSql.ToString() + ") as aa").ItemArray[0]);

            StringBuilder strSql1 = new StringBuilder();
            // LastVisitDate falls back to LastVisitDate1 when b.pcount is null or 0; otherwise it
            // shows pcount followed by 天, so a pcount of 5 gives '5天'.
            strSql1.Append("select a.*,(case isnull(b.pcount,'0') when '0' then LastVisitDate1 else convert(varchar(10),b.pcount)+'天' end ) as LastVisitDate ,b.pcount,b.klasst,b.burem,b.bklasst ");
            // LastVisitDate1 is whole days from the visit to now. A visit today gives 0, and a
            // null date gives the '0' fallback; both show as '-'. A visit three days ago shows as
            // '3天'.
            strSql1.Append("from (select c.clientname,Provinceid,Cityid,SellWayName,kunnrname,emname, v.clientid,(case isnull(convert(varchar(10),DATEDIFF(DAY, v.visiteddate, getdate())),'0') when '0' then '-' else convert(varchar(10),DATEDIFF(DAY, v.visiteddate, getdate()))+'天' end) as LastVisitDate1 ");
            // Only each client's card with the highest itemid is kept, which gives one row per
            // client.
            strSql1.Append("from CusVisitingCard v left join dbo.vCustomer c on v.clientid=c.clientid where v.itemid in (select max(itemid) from CusVisitingCard group by ClientID) ");
            // Clients matching strWhere are numbered by their smallest itemid, and only numbers
            // page+1 to page+pagesize are kept; page 20 with pagesize 10 keeps clients 21 to 30.
            // The date filters are then checked again against the latest card, so a client in the
            // window whose latest card falls outside the range is left out of the page.
            strSql1.Append("and v.clientid in (select clientid from (select ROW_NUMBER() OVER (ORDER BY min(itemid)) AS ROWID,clientid from dbo.CusVisitingCard where 1=1 " + strWhere + " group by clientid) k where ROWID between " + (page + 1) + " and " + (page + pagesize) + ") " + strWhere1 + ") a ");
            strSql1.Append("left join (select Max(/*case isnull(convert(varchar(10),DATEDIFF(DAY,m.visiteddate ,n.visiteddate)),'0') when '0' then case isnull(convert(varchar(10),DATEDIFF(DAY,m.visiteddate ,getdate())),'0') when '0' then '' else FORMAT(getdate(),'yyyy-MM-dd') end else */ ");
            strSql1.Append("DATEDIFF(DAY,m.visiteddate ,n.visiteddate) /*end*/ ");
            // m holds, per clientid, the state-1 card with the highest itemid.
            strSql1.Append(") as pcount,m.CusTrackingitemid,m.klasst,n.burem,n.api01 as bklasst from (select CusTrackingitemid,klasst,visiteddate from dbo.CusVisitingCard where VisitingState=1 ");
            // n numbers all state-1 cards by Itemid starting at 2, because of the plus one, and
            // keeps only the same page+1 to page+pagesize window.
            strSql1.Append("and itemid in (select max(itemid) from CusVisitingCard where VisitingState=1 group by clientid)) m left join (select * from (select ROW_NUMBER() OVER (ORDER BY Itemid ) +1 AS ROWID,Itemid,CusTrackingitemid,burem,api01,visiteddate from dbo.CusVisitingCard where VisitingState=1) k where ROWID between " + (page + 1) + " and " + (page + pagesize) + ") n ");
            // pcount is the largest day gap from m's visit to a paired n visit on the same
            // CusTrackingitemid, and b joins back to a by matching the client id to
            // CusTrackingitemid.
            strSql1.Append("on m.CusTrackingitemid=n.CusTrackingitemid group by m.CusTrackingitemid,m.klasst,n.burem,n.api01) b on a.clientid=b.CusTrackingitemid ");
            return sqlHelperERP_V3_II.ExecuteDataRow(DBName, CommandType.Text, strSql1.ToString()).Table;
        }

        /// <summary>
        /// 获取拜访客户明细列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="state">0：搜索list列表，1：搜索map详情列表</param>
        /// <param name="billid">客户id</param>
        /// <param name="billdate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            // A state of "1" lists all of the client's cards without date limits; any other value,
            // null included, takes the else branch, which also bounds visiteddate by billdate and
            // enddate.
            if (state == "1")
            {
                StringBuilder strbillid = new StringBuilder();
                // Each card of client billid with itemid other than 0 becomes one row. The visit
                // date, the latest CusVisitingitemid, burem and picCount come from correlated
                // subqueries over all cards sharing its CusTrackingitemid, so cards of one
                // tracking item repeat those values. burem is taken only from state-0 cards, and
                // picCount counts Dingdan2 pictures attached to the latest CusVisitingitemid.
                strbillid.Append(string.Format("select a.CusTrackingitemid,c.clientname,(select top 1 visiteddate from CusVisitingCard where CusTrackingitemid= v.CusTrackingitemid order by visiteddate desc) as visiteddate, "
                    + " a.klasst,a.api06 as klasstname,e.emname as employeename, v.Address,v.VisitingState,(case VisitingState when '0' then '正常记录'  else '异常记录' end ) as zt,(case VisitingState when '0' then ''  else '拜访异常,请等待经理批准' end ) as beizhu, "
                    + " (select top 1 CusVisitingitemid from CusVisitingCard where  CusTrackingitemid = v.CusTrackingitemid  order by CusVisitingitemid desc) CusVisitingitemid, "
                    + " (select Top 1 burem from CusVisitingCard where  CusTrackingitemid = v.CusTrackingitemid  and VisitingState=0 order by visiteddate desc) as burem , "
                    + " (select count(*) from Cuspictures where modulename='Dingdan2' and mainitemid=(select top 1 CusVisitingitemid from CusVisitingCard where  CusTrackingitemid = v.CusTrackingitemid  order by CusVisitingitemid desc)) as picCount,(case isnull(convert(varchar(10),DATEDIFF(DAY, v.visiteddate, getdate())),'0') when '0' then '-' else convert(varchar(10),DATEDIFF(DAY, v.visiteddate, getdate()))+'天' end) as LastVisitDate1  "
                    + " from dbo.CusVisitingCard v left join dbo.cuscustomer a on v.CusTrackingitemid=a.CusTrackingitemid "
                    + " left join dbo.vCustomer c on a.Clientid=c.Clientid left join dbo.wEmployee e on v.employeeid=e.etypeid  where v.Clientid='{0}' and v.itemid<>0 ", EscapeSql(billid)));
                StringBuilder strdrop = new StringBuilder();
                StringBuilder strexists = new StringBuilder();
                strexists.Append("select count(1) from sysobjects where id=object_id(N'CusVisitDetailTemp') and type='U'");
                // The table must be dropped when present because the create below fails if it
                // already exists; the sysobjects count is 1 only when a user table of that name
                // exists.
                if (sqlHelperERP_V3_II.ExecuteScalar(DBName, CommandType.Text, strexists.ToString()).ToString() == "1")
                {
                    strdrop = new StringBuilder();
                    strdrop.Append("drop table CusVisitDetailTemp");
                    sqlHelperERP_V3_II.ExecuteNonQuery(DBName, strdrop.ToString());
                }
                strdrop = new StringBuilder();
                // ROWID is an identity starting at 1, so it numbers rows in the order the insert
                // writes them; the paging and ORDER BY below rely on it.
                strdrop.Append("create table CusVisitDetailTemp(ROWID int identity(1,1),");
                strdrop.Append("CusTrackingitemid int,");
                strdrop.Append("clientname varchar(200),");
                strdrop.Append("visiteddate datetime,");
                strdrop.Append("klasst varchar(50),");
                strdrop.Append("klasstname varchar(100),");
                strdrop.Append("employeename varchar(50),");
                strdrop.Append("Address varchar(500),");
                strdrop.Append("VisitingState int,");
                strdrop.Append("zt varchar(20),");
                strdrop.Append("beizhu varchar(100),");
                strdrop.Append("CusVisitingitemid int,");
                strdrop.Append("burem varchar(500),picCount int,LastVisitDate1 varchar(20))");
                sqlHelperERP_V3_II.ExecuteNonQuery(DBName, strdrop.ToString());
                StringBuilder strinsert = new StringBuilder();
                // Insert-select matches columns by position, so the select list in strbillid must
                // keep the same order and number of columns as this column list.
                strinsert.Append("insert into CusVisitDetailTemp(CusTrackingitemid,clientname,visiteddate,klasst,klasstname,employeename,Address,VisitingState,zt,beizhu,CusVisitingitemid,burem,picCount,LastVisitDate1) " + strbillid.ToString());
                sqlHelperERP_V3_II.ExecuteNonQuery(DBName, strinsert.ToString());
                StringBuilder strdepartment = new StringBuilder();
                //获取统计条数
                string strcount = "select count(1) from CusVisitDetailTemp";
                // count is the full number of rows inserted for this call, taken before the page
                // window is applied.
                count = Convert.ToInt32(sqlHelperERP_V3_II.ExecuteScalar(DBName, strcount));
                // With page 0 and pagesize 15, this returns ROWID 1 to 15.
                strdepartment.Append(string.Format("select * from CusVisitDetailTemp where ROWID between {0} and {1} ORDER BY ROWID ", page + 1, page + pagesize));
                return sqlHelperERP_V3_II.ExecuteDataRow(DBName, CommandType.Text, strdepartment.ToString()).Table;
            }
            else
            {
                #region
                StringBuilder strbillid = new StringBuilder();
                // These are the same columns as the state-1 query, plus inclusive bounds that
                // compare visiteddate with the billdate and enddate strings; if visiteddate
                // carries a time, a date-only enddate excludes visits later that day.
                strbillid.Append(string.Format("select a.CusTrackingitemid,"
                    + " c.clientname,(select top 1 visiteddate from CusVisitingCard where CusTrackingitemid= v.CusTrackingitemid order by visiteddate desc) as visiteddate,a.klasst,a.api06 as klasstname,e.emname as employeename,"
                    + " v.Address,VisitingState,(case VisitingState when '0' then '正常记录'  else '异常记录' end ) as zt,  "
                    + " (case VisitingState when '0' then ''  else '拜访异常,请等待经理批准' end ) as beizhu ,"
                    + " (select top 1 CusVisitingitemid from CusVisitingCard where  CusTrackingitemid = v.CusTrackingitemid  order by CusVisitingitemid desc) CusVisitingitemid, "
                    + " (select Top 1 burem from CusVisitingCard where  CusTrackingitemid = v.CusTrackingitemid  and VisitingState=0 order by visiteddate desc) as burem , "
                    + " (select count(*) from Cuspictures where modulename='Dingdan2' and mainitemid=(select top 1 CusVisitingitemid from CusVisitingCard where  CusTrackingitemid = v.CusTrackingitemid  order by CusVisitingitemid desc)) as picCount,(case isnull(convert(varchar(10),DATEDIFF(DAY, v.visiteddate, getdate())),'0') when '0' then '-' else convert(varchar(10),DATEDIFF(DAY, v.visiteddate, getdate()))+'天' end) as LastVisitDate1  "
                    + " from dbo.CusVisitingCard v  "
                    + " left join dbo.cuscustomer a on v.CusTrackingitemid=a.CusTrackingitemid "
                    + " left join dbo.vCustomer c on a.Clientid=c.Clientid left join dbo.wEmployee e on v.employeeid=e.etypeid  "
                    + " where v.Clientid='{0}' and v.itemid<>0 and v.visiteddate>='{1}' and v.visiteddate<='{2}' ", EscapeSql(billid), EscapeSql(billdate), EscapeSql(enddate)));
                StringBuilder strdrop = new StringBuilder();
                StringBuilder strexists = new StringBuilder();
                strexists.Append("select count(1) from sysobjects where id=object_id(N'CusVisitDetailTemp') and type='U'");
                // The drop, create, insert, count and page steps repeat the state-1 branch, so any
                // change to the table layout or column list must be made in both branches.
                if (sqlHelperERP_V3_II.ExecuteScalar(DBName, CommandType.Text, strexists.ToString()).ToString() == "1")
                {
                    strdrop = new StringBuilder();
                    strdrop.Append("drop table CusVisitDetailTemp");
                    sqlHelperERP_V3_II.ExecuteNonQuery(DBName, strdrop.ToString());
                }
                strdrop = new StringBuilder();
                strdrop.Append("create table CusVisitDetailTemp(ROWID int identity(1,1),");
                strdrop.Append("CusTrackingitemid int,");
                strdrop.Append("clientname varchar(200),");
                strdrop.Append("visiteddate datetime,");
                strdrop.Append("klasst varchar(50),");
                strdrop.Append("klasstname varchar(100),");
                strdrop.Append("employeename varchar(50),");
                strdrop.Append("Address varchar(500),");
                strdrop.Append("VisitingState int,");
                strdrop.Append("zt varchar(20),");
                strdrop.Append("beizhu varchar(100),");
                strdrop.Append("CusVisitingitemid int,");
                strdrop.Append("burem varchar(500),picCount int,LastVisitDate1 varchar(20))");
                sqlHelperERP_V3_II.ExecuteNonQuery(DBName, strdrop.ToString());
                StringBuilder strinsert = new StringBuilder();
                strinsert.Append("insert into CusVisitDetailTemp(CusTrackingitemid,clientname,visiteddate,klasst,klasstname,employeename,Address,VisitingState,zt,beizhu,CusVisitingitemid,burem,picCount,LastVisitDate1) " + strbillid.ToString());
                sqlHelperERP_V3_II.ExecuteNonQuery(DBName, strinsert.ToString());
                StringBuilder strdepartment = new StringBuilder();
                //获取统计条数
                string strcount = "select count(1) from CusVisitDetailTemp";
                count = Convert.ToInt32(sqlHelperERP_V3_II.ExecuteScalar(DBName, strcount));
                strdepartment.Append(string.Format("select * from CusVisitDetailTemp where ROWID between {0} and {1} ORDER BY ROWID ", page + 1, page + pagesize));
                return sqlHelperERP_V3_II.ExecuteDataRow(DBName, CommandType.Text, strdepartment.ToString()).Table;
                #endregion
            }
        }
        #region 保存拜访计划
        /// <summary>
        /// 保存拜访计划
        /// </summary>
        public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
        {
            string emid = string.Empty;//客户经理
            // etypeid is used as the cusTrackingItemid key of CusTracking, and the first matching
            // row's emId becomes the manager id; with no match, emid stays empty and is still
            // passed on.
            string cusT = " select * from CusTracking where cusTrackingItemid='" + EscapeSql(etypeid) + "' ";
            DataTable dt = sqlHelperERP_V3_II.ExecuteDataRow(DBName, CommandType.Text, cusT).Table;
            //获取客户经理
            if (dt.Rows.Count > 0)
            {
                emid = dt.Rows[0]["emId"].ToString();
            }
            // Convert.ToDateTime throws FormatException on text it cannot parse, which stops the
            // save before the procedure is called; a null string yields DateTime.MinValue.
            DateTime time1 = Convert.ToDateTime(strdate);
            TimeSpan DValue = (Convert.ToDateTime(enddate)) - time1;
            // Days counts whole days, and the plus one makes the range inclusive: a start and end
            // two days apart give 3, the same day gives 1, and an end one day before the start
            // gives 0.
            int days = Convert.ToInt32(DValue.Days) + 1;//计划天数
            #region 明细数据
            StringBuilder strSql2 = new StringBuilder();
            // Arguments reach SP_PlanManager3 by position: 1, the tracking id, emid, 2, both date
            // strings as given, days, LoginId and billid; the procedure gets the original date
            // text, while days comes from the parsed values.
            strSql2.Append("SP_PlanManager3 1,'" + EscapeSql(etypeid) + "','" + EscapeSql(emid) + "',2,'" + EscapeSql(strdate) + "','" + EscapeSql(enddate) + "'," + days + ",'" + EscapeSql(LoginId) + "','" + EscapeSql(billid) + "'");
            #endregion
            // The return value is whatever the helper's ExecuteNonQuery reports for the procedure
            // call.
            return sqlHelperERP_V3_II.ExecuteNonQuery(DBName, strSql2.ToString());
        }
        #endregion
    }
}
