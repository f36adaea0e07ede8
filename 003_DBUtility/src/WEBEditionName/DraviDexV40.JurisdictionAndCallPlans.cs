/*
 * Builds SQL text for listing salespeople, maintaining business rights, and reading, creating and
 * deleting visit plans. It runs that SQL through SQLHelper against the database named by DBName
 * and returns a DataTable or an ExecuteNonquery result. Paged methods first run a COUNT query to
 * fill the ref count, then a row_number() query over the same data that keeps rows page+1 through
 * page+pagesize, so page acts as a zero-based row offset. String inputs are spliced into the SQL
 * after passing through SqlText, or through SqlList for quoted lists. GetNewCallPlanningList
 * writes detail rows before it reads them back, so its statements must run in that order.
 */
using System.Data;
using System.Text;
using System;
using System.Linq;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 获取外勤通标准记账方式
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义以','分隔的SQL字符串列表中的单引号
        /// </summary>
        private static string SqlList(string value)
        {
            // Splits on the ',' separator, passes each item through SqlText and rejoins them, so
            // the separators themselves are never passed to SqlText; for example "A','B" becomes
            // SqlText("A") + "','" + SqlText("B"). Callers wrap the result in IN('...'), and a
            // null result concatenates as an empty string, giving IN('').
            return value == null ? null : string.Join("','", value.Split(new[] { "','" }, StringSplitOptions.None).Select(SqlText));
        }
        /// <summary>
        /// 获取业务员列表
        /// </summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            string employeeE = "";//业务员
            // Only type "3" narrows the client-employee rows to those whose employeeID equals
            // pPTypeID; any other value, including null, leaves the filter empty.
            if (String.Equals(type,"3"))//客户类型为3 查询客户业务员
            {
                employeeE = "and c.employeeID=c.pPTypeID ";
            }
            // Counts employees whose ptypeid appears among the distinct pptypeid values of
            // t_clientemployee under the same filter the page query uses, so count matches the
            // full result the pages are cut from.
            string strtxt = string.Format(" set dateformat ymd select count(*) from T_Employee where ptypeid in(select ptypeid from  "
                + " (select pptypeid from t_clientemployee as c  where 1=1 {0}"
                + " group by pptypeid) c)", employeeE);

            count = Convert.ToInt32(SQLHelper.ExecuteScalar(DBName, strtxt));//总条数
            StringBuilder sqlstr = new StringBuilder();
            // Rows are numbered by PTypeID and kept when rn is between page+1 and page+pagesize;
            // with page 20 and pagesize 10 this returns rows 21 to 30.
            sqlstr.Append(string.Format(@"set dateformat ymd select * from (select e.ID,*,row_number() over(order by e.PTypeID) rn from T_Employee as e
inner join (select pptypeid from t_clientemployee as c  where 1=1 {0}"
            + " group by pptypeid) c on e.ptypeid=c.pptypeid )as u where u.rn between {1} and {2}  ", employeeE, (page + 1), (page + pagesize)));
            return SQLHelper.ReaderToTable(SQLHelper.ExecuteReader(DBName, sqlstr.ToString()), 1);
        }
        #region 新加
        /// <summary>
        /// 获取没有业务权限的人员
        /// </summary>
        /// <param name="loginid">登陆人</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>没有业务权限的人员</returns>
        public override DataTable GetNotInRights(string loginid, string DBName)
        {
            string strSQL = string.Format(@"SELECT * FROM dbo.V_NotInRights WHERE LoginID='{0}'", SqlText(loginid));
            return SQLHelper.ReaderToTable(SQLHelper.ExecuteReader(DBName, strSQL), 1);
        }
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // Counts the login's V_NotInRights rows whose pPTypeID has no T_Right entry for the
            // same login; the login value fills both uses of {0}.
            string strSQL = string.Format(@"SELECT COUNT(*) FROM [V_NotInRights] WHERE LoginID='{0}' AND pPTypeID NOT IN( SELECT pPTypeID FROM dbo.T_Right WHERE LoginID='{0}')", SqlText(loginid));
            count = Convert.ToInt32(SQLHelper.ExecuteScalar(DBName, strSQL));
            StringBuilder builderSQL = new StringBuilder();
            // Left-joins every employee to the login's V_NotInRights rows and keeps those where
            // the joined Name is null, which includes employees with no matching row, then pages
            // them by PTypeID as rows page+1 to page+pagesize.
            builderSQL.AppendFormat(@"SELECT * FROM ( SELECT e.ID, * ,row_number() OVER(ORDER BY e.PTypeID) rn  
FROM dbo.T_Employee e LEFT JOIN(SELECT Name, pPTypeID, LoginID,Code, FullName, Address, Tele, Linkman, Steel, SummaryStationCode, MTel FROM dbo.[V_NotInRights] WHERE LoginID = '{0}') c ON e.PTypeID = c.pPTypeID WHERE Name IS NULL ) as u where u.rn between {1} and {2} ",
                SqlText(loginid), page + 1, page + pagesize);
            return SQLHelper.ReaderToTable(SQLHelper.ExecuteReader(DBName, builderSQL.ToString()), 1);
        }
        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            // Executes sqlstr exactly as the caller built it; nothing here adds escaping.
            return SQLHelper.ExecuteNonquery(DBName, sqlstr);
        }
        /// <summary>
        /// 删除业务权限
        /// </summary>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            StringBuilder builderSQL = new StringBuilder();
            // num is the inside of a quoted list, so "E1','E2" gives pPTypeID IN('E1','E2'); only
            // rows with that ID and a listed pPTypeID are deleted.
            builderSQL.Append("DELETE FROM T_Right WHERE ID='" + SqlText(rightid) + "' AND pPTypeID IN('" + SqlList(num) + "')");
            return SQLHelper.ExecuteNonquery(DBName, builderSQL.ToString());
        }
        #endregion
        #region 拜访计划
        /// <summary>
        /// 获取拜访计划主表数据
        /// </summary>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count, string loginid, string date, string endDate, string DBName)
        {
            StringBuilder builderSql = new StringBuilder();
            // Each filter is appended only when its argument is non-empty, and the same fragment
            // feeds both the count and the page query; loginid may hold several IDs in the
            // ','-joined form SqlList expects.
            if (!String.IsNullOrEmpty(loginid))
            {
                builderSql.Append(" AND PEmpID IN ('" + SqlList(loginid) + "')");
            }
            if (!string.IsNullOrEmpty(date))
            {
                // date and endDate are inclusive bounds on St, converted by SQL Server; either may
                // be omitted to leave that side open.
                builderSql.Append(" AND St >= CONVERT(datetime,'" + SqlText(date) + "')");
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                builderSql.Append(" AND St <= CONVERT(datetime,'" + SqlText(endDate) + "')");
            }
            string strSQL = string.Format(@"SELECT COUNT(*) FROM dbo.V_CallPlanningN WHERE 1=1 {0}", builderSql.ToString());
            count = Convert.ToInt32(SQLHelper.ExecuteScalar(DBName, strSQL));
            StringBuilder builderSQL = new StringBuilder();
            // Pages by Billid, returning rows page+1 through page+pagesize of the filtered view.
            builderSQL.AppendFormat(@"SELECT * FROM ( SELECT Billid,Code,Name,Contact,Tele,RegionName,Address,NRemarks,JDTime,rn=row_number() over( order by Billid) from V_CallPlanningN WHERE 1=1 {0} ) a where a.rn between {1} and {2} ", builderSql.ToString(), page + 1, page + pagesize);
            return SQLHelper.ReaderToTable(SQLHelper.ExecuteReader(DBName, builderSQL.ToString()), 1);
        }
        /// <summary>
        /// 获取拜访计划主表所有数据
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns>拜访计划主表所有数据</returns>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder builderSQL = new StringBuilder();
            // Unpaged and unfiltered, this returns every row of the view with the same columns as
            // the paged list.
            builderSQL.Append(@"SELECT Billid,Code,Name,Contact,Tele,RegionName,Address,NRemarks,JDTime FROM dbo.V_CallPlanningN");
            return SQLHelper.ReaderToTable(SQLHelper.ExecuteReader(DBName, builderSQL.ToString()), 1);
        }

        /// <summary>
        /// 删除拜访计划
        /// </summary>
        /// <param name="billid">索引</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>是否成功</returns>
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder builderSQL = new StringBuilder();
            // Removes the plan head and its detail rows in one batch sent through a single
            // ExecuteNonquery call.
            builderSQL.Append("DELETE FROM t_CallPlanning WHERE Billid='" + SqlText(billid) + "';");
            builderSQL.Append("DELETE FROM t_CallPlanningDetail WHERE Billid='" + SqlText(billid) + "';");
            return SQLHelper.ExecuteNonquery(DBName, builderSQL.ToString());
        }
        /// <summary>
        /// 获取拜访计划详细
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <param name="date">日期</param>
        /// <returns>拜访计划详细</returns>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            // pEmpID and ToDate are matched by exact text equality, so date must be in the form
            // the view stores; the count and the page query use identical conditions.
            string strSQL = string.Format(@"SELECT COUNT(*) FROM dbo.V_CallPlanningN1 WHERE 1=1 AND pEmpID='{0}' AND ToDate='{1}'", SqlText(loginid), SqlText(date));
            count = Convert.ToInt32(SQLHelper.ExecuteScalar(DBName, strSQL));
            StringBuilder builderSQL = new StringBuilder();
            builderSQL.AppendFormat(@"SELECT * FROM ( SELECT Billid,Code,Name,EName,Contact,Tele,RegionName,RouteName,Address,Remarks,JDTime,BusinessRemark,OFlag,rn=row_number() over( order by Billid) FROM dbo.V_CallPlanningN1  WHERE 1=1 AND pEmpID='{0}' AND ToDate='{1}' ) a where a.rn between {2} and {3} ", SqlText(loginid), SqlText(date), page + 1, page + pagesize);
            return SQLHelper.ReaderToTable(SQLHelper.ExecuteReader(DBName, builderSQL.ToString()), 1);
        }
        /// <summary>
        /// 新增拜访计划
        /// </summary>
        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {
            StringBuilder builderSQL = new StringBuilder();
            // builderSQL keeps this SELECT, so it is also part of the batch executed below.
            builderSQL.Append("SELECT * FROM dbo.t_CallPlanning WHERE Billid='" + SqlText(Billid) + "';");
            DataTable dtend = SQLHelper.ReaderToTable(SQLHelper.ExecuteReader(DBName, builderSQL.ToString()), 1);
            if (dtend.Rows.Count > 0)
            {
                // Details are generated only when the first plan row has no FKClientApply; a
                // DBNull value converts to an empty string here, so it counts as missing.
                if (String.IsNullOrEmpty(dtend.Rows[0]["FKClientApply"].ToString()))
                {
                    int number = 0;
                    int row = 0;
                    while (row < dtend.Rows.Count)
                    {
                        number += 1;
                        // Adds one INSERT per plan row, numbering them from 1, so three rows give
                        // Number 1, 2 and 3. Each INSERT copies BillID, FKClientApply, Code and
                        // FromStationID from t_CallPlanning, maps StartTime to JGoDateTime and
                        // sets a fixed OFlag.
                        builderSQL.Append("INSERT INTO dbo.t_CallPlanningDetail(BillID,Number,FKClientApply,Code,OFlag,JGoDateTime,FromStationID) SELECT BillID ," + number + ",FKClientApply,Code,'估0',StartTime,FromStationID FROM t_CallPlanning WHERE BillID='" + SqlText(Billid) + "' AND Code='" + SqlText(dtend.Rows[row]["Code"].ToString()) + "';");
                        row += 1;
                    }
                }
  
            }

            // Runs the batch before the detail query so rows inserted above are returned; when no
            // INSERT was added, only the SELECT runs.
            int isSuccess = SQLHelper.ExecuteNonquery(DBName, builderSQL.ToString());
            StringBuilder detailSQL = new StringBuilder();
            detailSQL.Append(string.Format(@"SELECT * FROM dbo.v_CallPlanningD WHERE Billid='{0}'", SqlText(Billid)));
            builderSQL = new StringBuilder();
            builderSQL.Append(string.Format(@"SELECT TOP 1 * FROM dbo.v_CallPlanningN2 WHERE Billid='{0}'", SqlText(Billid)));
            DataTable dtlist = SQLHelper.ReaderToTable(SQLHelper.ExecuteReader(DBName, builderSQL.ToString()), 1);
            // etypeid and date are overwritten only when v_CallPlanningN2 has a row for the bill;
            // otherwise the caller's values stay unchanged.
            if (dtlist.Rows.Count > 0)
            {
                etypeid = dtlist.Rows[0]["pEmpID"].ToString();
                date = dtlist.Rows[0]["Date"].ToString();
            }
            // Returns the bill's rows from v_CallPlanningD, read after the inserts.
            return SQLHelper.ReaderToTable(SQLHelper.ExecuteReader(DBName, detailSQL.ToString()), 1);
        }
        #endregion
    }
}
