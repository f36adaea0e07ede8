/*
 * Builds a paged visit list and inserts call-plan rows, each time against the database picked by
 * DBName through DbHelperSQL. GetVisitDetailList runs a fixed order of steps: a check query, an
 * optional statement, a statement batch, a filtered listing statement, a row count and then the
 * page query. SaveCallPlanning reads any existing CallPlanning row for the type id and then
 * inserts through INSERT ... SELECT. Both methods build SQL by joining StringTable fragments with
 * caller values, and those values pass through QuoteSqlValue first.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 获得回访清单
        /// </summary>
        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            // Only the exact string "0" takes this branch; null or any other value goes to the
            // else branch. The two branches differ only in the where-clause table id, the
            // GetSingle index and the page-query fragment.
            if (state == "0")
            {
                StringBuilder sWhere1 = new StringBuilder();
                // The where clause comes from the bill id and the date range. All three values
                // have their apostrophes doubled before SqlFormatter receives them.
                sWhere1.Append(SqlFormatter.GetSQOrFPOrDate(StringTable.GetString(949731), QuoteSqlValue(billid), QuoteSqlValue(billdate), QuoteSqlValue(enddate)));
                StringBuilder sWhere2 = new StringBuilder();
                StringBuilder sWhere3 = new StringBuilder();
                sWhere3.Append(StringTable.GetString(128867));
                // Convert.ToString turns a null scalar into an empty string. The extra statement
                // below runs only when the result equals the stored string exactly; otherwise the
                // code goes straight to the batch.
                if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(sWhere3.ToString(), IntConstants.GetIndex(89048))) == StringTable.GetString(12982))
                {
                    sWhere2 = new StringBuilder();
                    sWhere2.Append(StringTable.GetString(128986));
                    DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sWhere2.ToString());
                }
                // This batch of thirteen concatenated fragments runs on every call, after the
                // optional statement and before the listing statement and the count.
                sWhere2 = new StringBuilder();
                sWhere2.Append(StringTable.GetString(129041));
                sWhere2.Append(StringTable.GetString(129102));
                sWhere2.Append(StringTable.GetString(129175));
                sWhere2.Append(StringTable.GetString(129224));
                sWhere2.Append(StringTable.GetString(129281));
                sWhere2.Append(StringTable.GetString(129340));
                sWhere2.Append(StringTable.GetString(129397));
                sWhere2.Append(StringTable.GetString(129454));
                sWhere2.Append(StringTable.GetString(129511));
                sWhere2.Append(StringTable.GetString(129560));
                sWhere2.Append(StringTable.GetString(587127));
                sWhere2.Append(StringTable.GetString(129615));
                sWhere2.Append(StringTable.GetString(587174));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sWhere2.ToString());
                StringBuilder sqlList = new StringBuilder();
                // The where clause is appended to the stored statement prefix, and ExecuteSql runs
                // the result before the count is read.
                sqlList.Append(string.Format(StringTable.GetString(587233) + sWhere1));
                DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlList.ToString());
                StringBuilder sqlPage = new StringBuilder();
                string sql = StringTable.GetString(130072);
                // The total comes back through the ref parameter. Convert.ToInt32 returns 0 for a
                // null scalar.
                count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sql));
                // The row limit is pagesize and the page number sits between two stored fragments.
                // For example, pagesize 20 and page 3 put "top 20" and "3" into the query text.
                sqlPage.Append(string.Format("select top " + pagesize + StringTable.GetString(712763) + page + StringTable.GetString(713055)));
                return DbHelperSQL.getDataBase(DBName).Query(sqlPage.ToString()).Tables[0];
            }
            else
            {
                StringBuilder sWhere1 = new StringBuilder();
                sWhere1.Append(SqlFormatter.GetSQOrFPOrDate(StringTable.GetString(953399), QuoteSqlValue(billid), QuoteSqlValue(billdate), QuoteSqlValue(enddate)));
                StringBuilder sWhere2 = new StringBuilder();
                StringBuilder sWhere3 = new StringBuilder();
                sWhere3.Append(StringTable.GetString(128867));
                if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(sWhere3.ToString(), IntConstants.GetIndex(89088))) == StringTable.GetString(12982))
                {
                    sWhere2 = new StringBuilder();
                    sWhere2.Append(StringTable.GetString(128986));
                    DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sWhere2.ToString());
                }
                sWhere2 = new StringBuilder();
                sWhere2.Append(StringTable.GetString(129041));
                sWhere2.Append(StringTable.GetString(129102));
                sWhere2.Append(StringTable.GetString(129175));
                sWhere2.Append(StringTable.GetString(129224));
                sWhere2.Append(StringTable.GetString(129281));
                sWhere2.Append(StringTable.GetString(129340));
                sWhere2.Append(StringTable.GetString(129397));
                sWhere2.Append(StringTable.GetString(129454));
                sWhere2.Append(StringTable.GetString(129511));
                sWhere2.Append(StringTable.GetString(129560));
                sWhere2.Append(StringTable.GetString(587127));
                sWhere2.Append(StringTable.GetString(129615));
                sWhere2.Append(StringTable.GetString(587174));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sWhere2.ToString());
                StringBuilder sqlList = new StringBuilder();
                sqlList.Append(string.Format(StringTable.GetString(587233) + sWhere1));
                DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlList.ToString());
                StringBuilder sqlPage = new StringBuilder();
                string sql = StringTable.GetString(130072);
                count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sql));
                // Only the middle fragment differs from the state "0" page query.
                sqlPage.Append(string.Format("select top " + pagesize + StringTable.GetString(957569) + page + StringTable.GetString(713055)));
                return DbHelperSQL.getDataBase(DBName).Query(sqlPage.ToString()).Tables[0];
            }
        }
        /// <summary>
        /// 通过电话计划书方式激活客户
        /// </summary>
        public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
        {
            string sqlStr = string.Empty;
            // Existing plans for the type are looked up first, so the new row can record one of
            // their PlanID values.
            string strSql = "select * from CallPlanning WHERE EnTypeID='" + QuoteSqlValue(etypeid) + StringTable.GetString(135848);
            DataTable dt = DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[0];

            // Only the first returned row is used. With no rows, sqlStr stays empty and that empty
            // value is written to EpPlanID.
            if (dt.Rows.Count > 0)
            {
                sqlStr = dt.Rows[0]["PlanID"].ToString();
            }
            // DateTime.Parse throws on null or unparseable input, so nothing is inserted in that
            // case. TimeSpan.Days counts whole days only. For example, an end 10 days 6 hours
            // after the start gives 10, so DelayDay is 25; an end 3 days before the start gives
            // -3, so DelayDay is 12.
            DateTime dtstr = DateTime.Parse(strdate);
            TimeSpan ts =DateTime.Parse(enddate).Subtract(dtstr);
            int day = ts.Days + 15;
            // The type id, the earlier PlanID, both dates, the delay, the login id and the bill id
            // are all spliced in as quoted literals. The method returns whatever ExecuteSql
            // reports.
            strSql = "INSERT INTO CallPlanning(EnTypeID,PlanID,EpPlanID,EmpID,DataGuid,StartDate,EndDate,DelayDay,PlanTitle,CreateId,state) " +
                "SELECT '" + QuoteSqlValue(etypeid) + "',installPlanID,'" + QuoteSqlValue(sqlStr) + StringTable.GetString(107435) + QuoteSqlValue(strdate) + "','" + QuoteSqlValue(enddate) + StringTable.GetString(135991) + day + StringTable.GetString(96868) + QuoteSqlValue(LoginId) + StringTable.GetString(136008) + QuoteSqlValue(billid) + "'";
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strSql);
        }

        /// <summary>
        /// Doubles each apostrophe so a value stays inside its quoted SQL literal; for example,
        /// it's becomes it''s. Null is returned as null, and string concatenation then treats it as
        /// empty.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
