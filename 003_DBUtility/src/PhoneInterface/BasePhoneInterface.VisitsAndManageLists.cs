/*
 * Builds and runs SQL for a phone client against the database named by DbName: listing a user's
 * visit customers, saving a visit route plan with its detail rows, reading one unique marker
 * value, and listing notices, promotions and recommended items filtered by a caller-supplied
 * condition. Every query opens its connection through SqlHelper.CreateSearchConnection(DbName).
 * Caller strings placed inside quoted SQL literals in the first two methods pass through SqlQuote.
 * AddBTypeVisit reads two counts before it inserts the plan header and then its detail rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using Model.JsonClass;
namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 获取拜访客户
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionType"></param>
        /// <param name="Btypeid"></param>
        /// <returns></returns>
        public DataTable GetBaiFangData(string DbName, string EditionType, string Btypeid)
        {
            // The result has one row per customer linked to the user in WOO_UserBusinessType with
            // BillTypeNumber 35, carrying id, number, name, coordinates, address and visit
            // probability.
            StringBuilder sbSearchSql = new StringBuilder();
            sbSearchSql.Append("SELECT  WOO_BusinessTypeList.BTypeID,  WOO_BusinessTypeList.BillNumberID,   WOO_BusinessTypeList.BTypeName,");
            sbSearchSql.Append("   WOO_BusinessTypeList.Longitude,  WOO_BusinessTypeList.Latitude,   WOO_BusinessTypeList.LocationAddress,   WOO_BusinessTypeList.Probability");//客户经纬度、地址、拜访概率
            //首先取出该用户下的拜访客户
            sbSearchSql.Append("   FROM   WOO_BusinessTypeList    inner join WOO_UserBusinessType  on WOO_UserBusinessType.BTypeID=WOO_BusinessTypeList.BTypeID     ");
            // "1=1" lets every later condition start with "and".
            sbSearchSql.Append("  where 1=1  and WOO_UserBusinessType.BillTypeNumber=35");
            // The parameter named Btypeid is compared with UserID, so callers pass the user's id
            // here.
            sbSearchSql.Append(" and WOO_UserBusinessType.UserID='" + SqlQuote(Btypeid) + "' ");
            // Rows whose DataType is null are kept as if it were 1.
            sbSearchSql.Append(" and (WOO_BusinessTypeList.DataType=1 or WOO_BusinessTypeList.DataType is null) and WOO_BusinessTypeList.BStatus=0 ");//BStatus=0表示启用
            return SqlHelper.Query(SqlHelper.CreateSearchConnection(DbName), sbSearchSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 新增拜访路线计划
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="BillDate"></param>
        /// <param name="BillNumberID"></param>
        /// <param name="UserID"></param>
        /// <param name="UserName"></param>
        /// <param name="Visitplan"></param>
        /// <returns></returns>
        public string AddBTypeVisit(string DbName, string begindate, string enddate, string BillDate, string BillNumberID, string UserID,string UserName, List<AddBTypeVisitLisit> Visitplan)
        {
            // The return value is one of three status messages, not JSON.
            string StrJosn = "添加失败";
            int old = 0;
            // ListID is the current detail row count; new detail rows get local_id ListID+1
            // upward, e.g. with 12 existing rows and 3 plan items they get 13, 14 and 15. The
            // query below counts the user's non-deleted plans whose plan date, creation or update
            // falls between begindate and enddate, and more than 30 blocks the insert.
            int ListID = int.Parse(SqlHelper.Query(SqlHelper.CreateSearchConnection(DbName), "SELECT count(*) FROM [Belrator_EmBaiCusPlan_list] (NOLOCK)").Tables[0].Rows[0][0].ToString());
            //先根据条件查询重复条数
            DataTable dt = SqlHelper.Query(SqlHelper.CreateSearchConnection(DbName), "SELECT   *  FROM  [Belrator_EmBaiCusPlan] where (deleted=0 or deleted is null)  and FromID='" + SqlQuote(UserID) + "' and ( (plan_date between '" + SqlQuote(begindate) + "' and '" + SqlQuote(enddate) + "') "
                   + "or(created between '" + SqlQuote(begindate) + "' and '" + SqlQuote(enddate) + "') or( [update] between '" + SqlQuote(begindate) + "'and '" + SqlQuote(enddate) + "')) ").Tables[0];
            //计划条数最大为30条
            if (dt.Rows.Count <= 30)
            {
                string strsql = "";
                // When BillDate is empty, this failure text is what gets stored in
                // RemindDateValue.
                string strdate = "添加失败";
                  if(BillDate!="")
                  if (BillDate!="")
                  {
                      // DateTime.Parse throws FormatException on text it cannot read, for BillDate
                      // here and for enddate below.
                      DateTime Time = DateTime.Parse(BillDate);
                      //提醒剩余时间，天数
                      TimeSpan ts = (DateTime.Parse(enddate) - Time);
                      // TimeSpan.Days truncates: a BillDate three and a half days before enddate
                      // gives 3; an enddate before BillDate gives a negative count.
                      int Day = ts.Days;
                      strdate = Day.ToString();
                  }
                // The header row stores enddate as plan_date, today as yyyy-MM-dd in [update], and
                // a fixed local_id of 1.
                strsql += "insert into [Belrator_EmBaiCusPlan] (RemindDateValue,bill_number,local_id,FromID,FromName,BillDate,plan_date,deleted,[update],SecCreated,PitchOn) values('" + strdate
                    + "','" + SqlQuote(BillNumberID) + "','1','" + SqlQuote(UserID) + "','" + SqlQuote(UserName) + "','" + SqlQuote(BillDate) + "','" + SqlQuote(enddate)
                    + "',0,'" + DateTime.Now.ToString("yyyy-MM-dd") + "','1','2')";
                // The affected-row count is kept so success can require that the header insert
                // took effect.
                old = SqlHelper.ExecuteNonQuery(SqlHelper.CreateSearchConnection(DbName), strsql);
                Belrator_EmBaiCusPlan_list plan = new Belrator_EmBaiCusPlan_list();
                strsql = "";
                int index = 0;
                // All detail inserts are joined into one batch and sent in a single
                // ExecuteNonQuery.
                foreach (AddBTypeVisitLisit model in Visitplan)
                {
                    plan.bill_number = BillNumberID;
                    // Each field goes through ToString(), so a null field throws
                    // NullReferenceException.
                    plan.business_typeid = model.BillNumberID.ToString().Trim();
                    plan.business_type = model.BillTypeNumber.ToString().Trim();
                    plan.plan_date = model.PlanDate.ToString().Trim();
                    plan.remark = model.Remark.ToString().Trim();
                    strsql += "INSERT INTO Belrator_EmBaiCusPlan_list (local_id,bill_number,business_typeid,plan_date,FromType,SecCreated,PitchOn,[update]) VALUES('" + (ListID + (index + 1))
                        + "','" + SqlQuote(plan.bill_number) + "','" + SqlQuote(plan.business_typeid) + "','" + SqlQuote(plan.plan_date)
                        + "','SFA_BASE','1','2','" + DateTime.Now.ToString("yyyy-MM-dd") + "') ";
                    index += 1;
                }
                // Success needs rows affected by both the header insert and the detail batch.
                if (SqlHelper.ExecuteNonQuery(SqlHelper.CreateSearchConnection(DbName), strsql) > 0 && old > 0)
                {
                    StrJosn = "添加成功";
                }
                else
                {
                    StrJosn = "添加失败";
                }
            }
            else
            {
                // Reached only when more than 30 matching plans exist in the range.
                StrJosn = "该时间段内存在数据";
            }
            return StrJosn;
        }

        public string ZtUnique(string DbName)
        {
            // TOP 1 without ORDER BY returns an arbitrary row if the table holds several.
            string strSql = "SELECT TOP 1 ZtUnique FROM [WOO_ZtUnique]";
            return SqlHelper.sExecuteScalar(SqlHelper.CreateSearchConnection(DbName), strSql, 0);
        }

        /// <summary>
        /// 获取通知
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable ManageNoticeGetList(string DbName, string strWhere)
        {
            StringBuilder strSqlCount = new StringBuilder();
            strSqlCount.Append("SELECT  *   FROM  [SFA_HRM_AA_ManageNotice]  ");
            strSqlCount.Append(" where 1=1");
            // strWhere is appended unchanged as a SQL condition, so it must be valid SQL; a null
            // strWhere throws on Trim, and a blank one returns the whole table.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSqlCount.Append(" and " + strWhere);
            }
            return SqlHelper.Query(SqlHelper.CreateSearchConnection(DbName), strSqlCount.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取促销活动
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable ManagePromotionGetList(string DbName, string strWhere)
        {
            StringBuilder strSqlCount = new StringBuilder();
            strSqlCount.Append("SELECT  *   FROM  [SFA_HRM_AA_ManagePromotion]  ");
            strSqlCount.Append(" where 1=1");
            // Same filtering rule as the notice list: a blank condition returns every promotion
            // row.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSqlCount.Append(" and " + strWhere);
            }
            return SqlHelper.Query(SqlHelper.CreateSearchConnection(DbName), strSqlCount.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取推荐菜
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable ManageRecommendedGetList(string DbName, string strWhere)
        {
            StringBuilder strSqlCount = new StringBuilder();
            strSqlCount.Append("SELECT  *   FROM  [SFA_HRM_AA_ManageRecommended]  ");
            strSqlCount.Append(" where 1=1");
            // Same filtering rule: a blank condition returns every recommended row.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSqlCount.Append(" and " + strWhere);
            }
            return SqlHelper.Query(SqlHelper.CreateSearchConnection(DbName), strSqlCount.ToString()).Tables[0];
        }

        /// <summary>
        /// Doubling each single quote keeps a value inside its '...' literal, e.g. it's becomes
        /// it''s; null stays null, and concatenating it yields an empty literal.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
