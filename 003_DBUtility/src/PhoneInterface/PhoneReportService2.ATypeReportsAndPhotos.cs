/*
 * Builds reporting SQL from fixed clauses plus caller values escaped by SqlValue, runs it through
 * DAccess on the connection for DbName, and returns the filled DataTable. The two stock reports
 * first call getUserPower and then narrow rows with store and user subqueries chosen by UserID and
 * ANum. The detail report runs two queries: it fills the caller's dtTotal with totals from before
 * the period, then returns rows for the period. The photo query filters the Buile table by
 * optional date range, document type, user and image type.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 库存统计
    /// </summary>
    internal partial class PhoneReportService2 : SaleReportPhoneInterface
    {
        #region 收发明细表-商品按类别汇总统计表手机端
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // ANum is passed by reference here, so the value tested below is whatever this call
            // leaves in it, not necessarily the caller's argument.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder strSql = new StringBuilder();
            string sqlgroup = "";
            // The trimmed SortID is compared case-sensitively, and only "stypename" or "atypename"
            // picks an ORDER BY column; any other value leaves sqlgroup empty.
            if (SortID != null)
            {
                if (SortID.Trim().Equals("stypename"))
                {
                    sqlgroup = "STypeName";
                }
                else if (SortID.Trim().Equals("atypename"))
                {
                    sqlgroup = "ATypeName";
                }
            }
            string AuthORG = "";
            string AuthORG2 = "";
            // For "admin" both filters stay empty. ANum "3" adds only an always-true clause.
            // Otherwise, rows must have a store listed in AuthMsg, and the Exists clause ties
            // I.GUnitID to this user's AuthMsg rows.
            if (!UserID.Equals("admin"))
            {
                if (ANum.Equals("3"))
                {
                    AuthORG = " and 1=1 ";
                }
                else
                {
                    AuthORG = " and (( InStore in (select MsgID from AuthMsg where DelTag=0)) or ( OutStore in ( select MsgID from AuthMsg where DelTag=0))) ";
                    // The second format argument supplies the closing quote and parenthesis, so
                    // the clause ends as UserID='value').
                    AuthORG2 = string.Format(" and Exists( select a.MsgID from AuthMsg a where a.DelTag=0 and I.GUnitID = a.MsgID and a.UserID='{0}{1}", SqlValue(UserID), "')");
                }
            }
            // Each CASE sends one InOut code to its own column, so one pass yields every total per
            // group. For example, in one group, rows with InOut '1' of 5 and InOut '2' of 3 give
            // TotalInNum 5 and TotalOutNum 3.
            strSql.Append(" select  ATypeID,ATypeName,STypeName , sum(case when InOut = '1' then GoodsNum else 0 end) as TotalInNum , sum(case when InOut = '2' then GoodsNum else 0 end) as TotalOutNum ");
            strSql.Append(" , sum(case when InOut = '3' then GoodsNum else 0 end) as TotalSaleOut , sum(case when InOut = '4' then GoodsNum else 0 end) as TotalBackNum , sum(case when InOut = '5' then GoodsNum else 0 end) as TotalExchangeNum ");
            strSql.Append(" , sum(case when InOut = '11' then GoodsNum else 0 end) as TotalOtherInNum , sum(case when InOut = '12' then GoodsNum else 0 end) as TotalOtherOutNum ");
            strSql.Append(" , sum(case when InOut = '8' then GoodsNum else 0 end) as TotalOutRetailNum , sum(case when InOut = '9' then GoodsNum else 0 end) as TotalInRetailBackNum ");
            // Only rows with DelTag 0, CheckTag 2 and G.Tag 0 are counted. Goods with no matching
            // category row get a fixed label instead of a NULL name.
            strSql.Append(" from ( select I.InOut,I.GoodsNum,G.ATypeID,case when TA.ATypeName is not null then TA.ATypeName else '未指定' end as ATypeName,ST.STypeName from IO I inner join QToL_GoodsMsg G on G.GoodsID = I.GoodsID left join QToL_ATypeMsg TA on TA.ATypeID = G.ATypeID left join QToL_STypeMsg ST on ST.STypeID = I.MainID where I.DelTag = 0 and I.CheckTag = 2 " + AuthORG + " and G.Tag = 0 " + AuthORG2);
            strSql.Append(" ) as K group by ATypeID,ATypeName,STypeName order by " + sqlgroup);

            DataTable dtResult = new DataTable();
            return DAccess.GetDataTable(DAccess.GetConnString(DbName), strSql.ToString(), dtResult);
        }
        /// <summary>
        /// 收发明细表-商品按类别汇总统计报表-2积压明细表(手机端)
        /// </summary>
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder strSql = new StringBuilder();
            //组织机构
            string ORG = "";
            string AuthORG = "";
            if (UserID.Equals("admin"))
            {
                ORG = " and 1 = 1 ";
            }
            // ANum "3" adds no store restriction. Any other value limits rows to stores in AuthMsg
            // and to GUnitIDs owned by this user.
            if (ANum.Equals("3"))
            {
                ORG = " and 1 = 1 ";
            }
            else
            {
                ORG = " and ( I.InStore in (select MsgID from AuthMsg where DelTag=0) or I.OutStore in (select MsgID from AuthMsg where DelTag=0) ) ";
                AuthORG = string.Format(" and I.GUnitID in (select MsgID from AuthMsg where DelTag=0 and UserID='{0}{1}", SqlValue(UserID), "')");
            }

            // The first query gives the opening position: the total quantity and the count of
            // distinct goods. It covers only goods granted to the user in QToL_GoodsTypeAuth whose
            // MainID is an active STypeID.
            strSql.Append(" select sum(I.GoodsNum) as TotalNum,count(distinct I.GoodsID) as GoodsCount from IO I inner join QToL_GoodsMsg G on G.GoodsID = I.GoodsID ");
            strSql.Append(" where I.DelTag = 0 and I.CheckTag = 2 " + ORG);
            strSql.Append(" and G.Tag = 0 ");
            strSql.Append(string.Format(" and I.GoodsID in (select GoodsID from QToL_GoodsTypeAuth where Tag=0 and UserID='{0}{1}", SqlValue(UserID), "') "));
            strSql.Append(" and I.MainID in (select STypeID from QToL_STypeMsg where Tag=0) ");
            // Times are cut to midnight before comparing, and the test is strictly less than
            // BeginDate, so that day's entries fall into the period query instead.
            strSql.Append(" and dateadd(day,0,datediff(day,0,I.IOTime))<'" + SqlValue(BeginDate) + "'" + AuthORG);
            // LIKE with a trailing % plus >= gives a prefix match: "01" matches "01" and "0105"
            // but not "02".
            strSql.Append(" and isnull(G.ATypeID,'') like '" + SqlValue(ATypeID_) + "%' and isnull(G.ATypeID,'') >= '" + SqlValue(ATypeID_) + "'");
            // The result fills the caller's dtTotal by reference; the return value is not used.
            DAccess.GetDataTable(DAccess.GetConnString(DbName), strSql.ToString(), dtTotal);

            strSql = new StringBuilder();
            // The second query sums quantities per category, goods and in/out store pair within
            // BeginDate..EndDate inclusive, and attaches the latest movement time.
            strSql.Append(" select K.ATypeID,K.ATypeName,K.GoodsID,K.InStore,K.OutStore,LI.LastIOTime,sum(K.Num) as TotalNum from ( ");
            strSql.Append(" select G.ATypeID,case when TA.ATypeName is null then '未指定' else TA.ATypeName end as ATypeName,I.ID,I.GoodsNum as Num,I.GoodsID,I.InStore,I.OutStore,I.MainID as STypeID from IO I ");
            strSql.Append(" inner join QToL_GoodsMsg G on G.GoodsID = I.GoodsID and G.Tag = 0 left join QToL_ATypeMsg TA on TA.ATypeID = G.ATypeID ");
            strSql.Append(" where I.DelTag = 0 and I.CheckTag = 2 " + ORG);
            strSql.Append(" and (dateadd(day,0,datediff(day,0,I.IOTime))<='" + SqlValue(EndDate) + "' and dateadd(day,0,datediff(day,0,I.IOTime))>='" + SqlValue(BeginDate) + "')" + AuthORG + " ) as K ");
            // LastIOTime uses all non-deleted IO rows in the range, with no CheckTag or store
            // filter, so it can differ from the rows summed in K.
            strSql.Append(" left join (select I.GoodsID,max(I.IOTime) as LastIOTime from IO I where I.DelTag = 0 and (dateadd(day,0,datediff(day,0,I.IOTime))<='" + SqlValue(EndDate) + "' and dateadd(day,0,datediff(day,0,I.IOTime))>='" + SqlValue(BeginDate) + "') group by I.GoodsID) as LI on LI.GoodsID = K.GoodsID ");
            strSql.Append(" left join QToL_AType ATY on ATY.ATypeID = K.ATypeID where 1 = 1 ");
            strSql.Append(" and isnull(K.ATypeID,'') like '" + SqlValue(ATypeID_) + "%' and isnull(K.ATypeID,'') >= '" + SqlValue(ATypeID_) + "' ");
            strSql.Append(" and K.GoodsID is not null ");
            // STypeID_ is also a prefix match, against MainID, which is exposed as STypeID in the
            // inner query.
            strSql.Append(string.Format(" and isnull(K.STypeID,'') like '{0}{1}", SqlValue(STypeID_), "%' "));
            // ATY.OrderID is grouped only so it can drive the sort: categories follow their
            // OrderID, then their ATypeID.
            strSql.Append(" group by K.ATypeID,K.ATypeName,K.GoodsID,K.InStore,K.OutStore,LI.LastIOTime,ATY.OrderID order by ATY.OrderID,K.ATypeID ");

            DataTable dtResult = new DataTable();
            return DAccess.GetDataTable(DAccess.GetConnString(DbName), strSql.ToString(), dtResult);
        }
        #endregion
        #region 手机单据浏览图片查看功能

        /// <summary>
        /// 获取单据图片
        /// </summary>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {

            DataTable dtResult = new DataTable();
            string strsql = "";
            //增加图片搜索条件
            string strWhere = "";
            //增加时间、类型和用户条件
            string where = "";

            // A date filter is added if either bound is non-blank. mdate is cut to the day, so
            // both bounds are inclusive.
            if (bdate.Trim() != "" || edate.Trim() != "")
            {
                where = @" and dateadd(day,0,datediff(day,0,mdate))>='" + SqlValue(bdate) + @"' 
and dateadd(day,0,datediff(day,0,mdate))<='" + SqlValue(edate) + @"'";
            }
            if (btypeid.Trim() != "")
            {
                where += @" and BType = '" + SqlValue(btypeid) + "'";
            }
            if (userid.Trim() != "")
            {
                where += @" and UserID = '" + SqlValue(userid) + "'";
            }
            // The list is wrapped in commas and searched for ",type,", so only whole entries
            // match: list "3,12" becomes ",3,12,", which does not contain ",1,".
            if (imagetype.Trim() != "")
            {
                strWhere = string.Format(@" and 
(instr(','||approvepicurl||',' ,',{0},{1})>0) ", SqlValue(imagetype), "'");
            }

            // Filters are appended after delTag='0', and results are ordered by mDate, then
            // BuildTime.
            strsql = @"select  * from Buile where  delTag='0' " + strWhere + where + @"
 order by mDate,BuildTime  ";

            return DAccess.GetDataTable(DAccess.GetConnString(DbName), strsql, dtResult);
        }
        #endregion

        /// <summary>
        /// SqlValue doubles single quotes so a value can sit inside a quoted SQL literal: "a'b"
        /// becomes "a''b". A null input returns null, which concatenation then treats as an empty
        /// string.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
