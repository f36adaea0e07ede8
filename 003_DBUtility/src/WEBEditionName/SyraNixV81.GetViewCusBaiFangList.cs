/*
 * Builds and runs two text SQL queries against the database named by DBName to return one page of
 * salesperson visit rows, each with a visit count and sums of DJAmt and JSAmt. Optional
 * salesperson and date filters become two where fragments: one for the tech_users/roll_users join
 * and one for the user_sex table. The first query's row count goes to the ref count parameter. The
 * second query then takes the page by excluding earlier ids, ordered by zdr.
 */
using System;
using System.Linq;
using System.Data;

namespace DBUtility.WEBEditionName
{
    //夫妥富web版本
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        ///<summary>
        ///取指定拜访分页列表
        ///</summary>
        ///<param name="page">当前页码</param>
        ///<param name="pagesize">分页大小</param>
        ///<param name="count">总记录数</param>
        /// <param name="userid">业务员查询条件</param>
        /// <param name="begindate">起始时间</param>
        /// <param name="enddate">结束时间</param>
        ///<param name="DBName">数据库名</param>
        /// <returns>拜访分页列表</returns>
        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate,string enddate, string DBName)
        {
            // strWhere filters the joined tables; strWhere2 filters the user_sex half of the
            // union.
            string strWhere = string.Empty;
            string strWhere2 = string.Empty;

            // A null or empty userid adds no salesperson filter, and the same holds for each date.
            if (!string.IsNullOrEmpty(userid))
            {
                strWhere = StrHelper.Attach(strWhere, "salman", userid, "=");
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                strWhere = StrHelper.Attach(strWhere, "begindate >=", begindate, "=");
                // to_date(to_char(...)) drops the time part, so BFTime is compared by calendar day
                // only.
                strWhere2 = StrHelper.Attach(strWhere2, "to_date(to_char(BFTime,'yyyy-MM-dd'),'yyyy-MM-dd') >=", begindate, "=");
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strWhere = StrHelper.Attach(strWhere, "enddate <=", enddate, "=");
                strWhere2 = StrHelper.Attach(strWhere2, "to_date(to_char(BFTime,'yyyy-MM-dd'),'yyyy-MM-dd') <=", enddate, "=");
            }
            // Both queries share this column list, so the union and the page have the same
            // columns.
            const string strPK = "salman,zdr,username,sex,org_code,org_name,post_name,sort_id,sort_name,acc_code,acc_name,sex_name,sort_desc";
            // Null becomes an empty string, and each single quote is doubled, so O'x becomes O''x
            // inside the literal.
            string safeBegin = (begindate ?? string.Empty).Replace("'", "''");
            string safeEnd = (enddate ?? string.Empty).Replace("'", "''");

            string strSQL = string.Format("select " + strPK + " from tech_users w inner join roll_users r on w.salman=r.uid where 1=1{0} union select [salman],[zdr],[username],[sex],[org_code],[org_name],[post_name],[sort_id],[sort_name],[acc_code],[acc_name],[sex_name],[sort_desc] from [user_sex] where 1=1{1}", strWhere, strWhere2);

            // The total is the row count of the whole union result, and union drops duplicate
            // rows.
            count = DBManager.ExecuteDataSet(DBName, CommandType.Text, strSQL).Tables[0].Rows.Count;

            // With page 3 and pagesize 10, this takes the top 10 rows whose id is not among the
            // first 3 ids by zdr. cnt counts visits with nstate '1' and BFTime in range, while
            // djamt and jsamt sum over the same rows.
            string strSQL2 = string.Format("select top " + pagesize
                + " " + strPK + ",(select count(1) from tech_users where nstate='1' and salman=w.id and BFTime >='" + safeBegin
                + "' and BFTime <='" + safeEnd
                + "')cnt,(select sum(DJAmt) from tech_users where nstate='1' and salman=w.id and BFTime >='" + safeBegin
                + "' and BFTime<='" + safeEnd
                + "')djamt,(select sum(JSAmt) from tech_users where nstate='1' and salman=w.id and BFTime >='" + safeBegin
                + "' and BFTime <= '" + safeEnd
                + "')jsamt from tech_users w inner join roll_users r on w.salman=r.uid where 1=1" + strWhere
                + " and w.id not in (select top " + page
                + " tmp.id from (select w.id,zdr,(select count(1) from tech_users where nstate='1' and salman=w.id and BFTime >='" + safeBegin
                + "' and BFTime <='" + safeEnd
                + "')cnt,(select sum(DJAmt) from tech_users where nstate='1' and salman=w.id and BFTime >='" + safeBegin
                + "' and BFTime<='" + safeBegin
                + "')djamt,(select sum(JSAmt) from tech_users where nstate='1' and salman=w.id and BFTime >='" + safeBegin
                + "' and BFTime <= '" + safeEnd
                + "')jsamt from tech_users w inner join roll_users r on w.salman=r.uid where 1=1" + strWhere
                + ") tmp order by zdr) order by zdr");

            // Only the first table of the returned DataSet is used.
            DataTable dt = DBManager.ExecuteDataSet(DBName, CommandType.Text, strSQL2).Tables[0];
            return dt;
        }
    }
}
