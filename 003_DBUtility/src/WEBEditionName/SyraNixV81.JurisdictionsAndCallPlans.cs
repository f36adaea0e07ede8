/*
 * Reads and changes per-user menu permission rows, member records and call-planning records in a
 * SQL Server database selected by DBName through GetMasterConnectionString. The paged readers
 * first run a COUNT query to fill the ref count, then run a ROW_NUMBER common table expression
 * that returns only the requested page's slice. Caller strings are passed through EscapeSql before
 * being spliced into the SQL text, except the statement UpdateJurisdiction runs as given. No state
 * is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 直销WEB管理版 在 食博汇V81 的基础实现
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Pages members from the union of View_Belrator and View_HiScrattyCard, newest 获得时间 first,
        /// and sets count from a matching COUNT query. When type is "1", only rows with no matching
        /// Table_User row are kept; any other type applies no filter. 单据数量 is the Table_VIP 积分
        /// matched on member, department and company, and is null when no Table_VIP row matches.
        /// </summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            // The same fragment goes into both the count and the page query, so the total and the
            // rows use the same filter.
            string UserType = string.Empty;
            if (type == "1")//中奖会员
            {
                UserType = "WHERE r.Q_UserID IS NULL";
            }
            string strCountSql = "SELECT COUNT(A.VIP_INTERID) AS NUM FROM (SELECT * FROM View_Belrator UNION ALL SELECT * FROM View_HiScrattyCard) AS A LEFT JOIN Table_User AS r ON A.VIP_INTERID=r.Q_UserID " + UserType;
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(GetMasterConnectionString(DBName), strCountSql));
            var SQLString = new StringBuilder();
            SQLString.Append(";WITH PlanningBill AS(");
            // Page bounds are exclusive below and inclusive above: page 3 with pagesize 20 gives
            // RowNumber 41 through 60.
            SQLString.AppendFormat(" SELECT *,ROW_NUMBER() OVER({0}) AS RowNumber FROM (SELECT * FROM View_Belrator UNION ALL SELECT * FROM View_HiScrattyCard) AS A LEFT JOIN Table_User AS r ON A.VIP_INTERID=r.Q_UserID {1}) SELECT PlanningBill.* , PartBill.单据数量 FROM PlanningBill LEFT JOIN (SELECT 公司编号,销售人员,部门ID,VIP_INTERID,等级,积分 AS 单据数量 FROM dbo.Table_VIP ) AS PartBill ON PlanningBill.VIP_INTERID=PartBill.VIP_INTERID AND PlanningBill.部门ID=PartBill.部门ID AND PlanningBill.公司编号=PartBill.公司编号 WHERE RowNumber>{2} AND RowNumber<={3}"
                , "ORDER BY A.获得时间 DESC", UserType, (page - 1) * pagesize, page * pagesize);
            return SqlHelper.ExecuteDataTable(GetMasterConnectionString(DBName), SQLString.ToString());
        }
        /// <summary>
        /// Lists visible, enabled menu entries whose permission number the user does not already
        /// hold as a RightNum in Table_Purview, ordered by menu code. 是否选中 is always the literal
        /// 'False'.
        /// </summary>
        public override DataTable GetNotInRights(string loginid, string DBName)
        {
            string strSql = string.Format(" AND not exists (SELECT m.RightNum FROM Table_Purview AS m WHERE m.RightNum = a.Q_Permission AND m.UserID = '{0}') ", EscapeSql(loginid));
            return SqlHelper.ExecuteDataTable(GetMasterConnectionString(DBName), "SELECT a.Q_ID AS 菜单ID,b.MI_Lvl AS 级别,b.MI_Code AS 编码,a.Q_ChinaName AS 菜单名称,a.Q_Permission AS 菜单权限,dbo.GetPermissionClass(a.Q_Permission) AS 权限分类名,'False' AS 是否选中 FROM dbo.Table_Purview AS a INNER JOIN dbo.Table_MenuOrder AS b ON a.Q_ID=b.MI_ID WHERE IsHide= '1'  AND Q_UseOrNot='1' " + strSql + " ORDER BY b.MI_Code ASC");
        }
        /// <summary>
        /// Paged form of GetNotInRights: it uses the same NOT EXISTS filter and paging by MI_Code
        /// order.
        /// </summary>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // This count reads Table_Purview alone, without the Table_MenuOrder join that the page
            // query uses.
            string strCountSql = string.Format(" SELECT COUNT(*) FROM Table_Purview AS a  WHERE IsHide= '1' AND Q_UseOrNot='1' AND not exists (SELECT m.RightNum FROM Table_Purview AS m WHERE m.RightNum = a.Q_Permission AND m.UserID = '{0}')  ", EscapeSql(loginid));
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(this.GetMasterConnectionString(DBName), strCountSql));
            StringBuilder SQLString = new StringBuilder();
            string strSql = string.Format(" AND not exists (SELECT m.RightNum FROM Table_Purview AS m WHERE m.RightNum = a.Q_Permission AND m.UserID = '{0}') ", EscapeSql(loginid));
            SQLString.Append(string.Format(";WITH table1 AS (SELECT a.Q_ID AS 菜单ID,b.MI_Lvl AS 级别,b.MI_Code AS 编码,a.Q_ChinaName AS 菜单名称,a.Q_Permission AS 菜单权限,dbo.GetPermissionClass(a.Q_Permission) AS 权限分类名,'False' AS 是否选中,ROW_NUMBER() OVER(ORDER BY b.MI_Code ASC) AS RowNumber FROM dbo.Table_Purview AS a INNER JOIN dbo.Table_MenuOrder AS b ON a.Q_ID=b.MI_ID WHERE IsHide= '1'  AND Q_UseOrNot='1' " + strSql + ") SELECT * FROM table1 WHERE RowNumber>{0} AND RowNumber<={1};", (page - 1) * pagesize, page * pagesize));
            return SqlHelper.ExecuteDataTable(GetMasterConnectionString(DBName), SQLString.ToString());
        }

        /// <summary>
        /// Runs the caller-built statement unchanged and returns the value from ExecuteNonQuery;
        /// loginid is not used in building it.
        /// </summary>
        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            return SqlHelper.ExecuteNonQuery(GetMasterConnectionString(DBName), sqlstr);
        }
        /// <summary>
        /// Removes a user's permission rows for one department. rightid is matched to UserID and
        /// num to DeptID.
        /// </summary>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            StringBuilder SQLString = new StringBuilder();
            string str = string.Format("DELETE FROM dbo.Table_Purview WHERE UserID='{0}' AND DeptID='{1}' ", EscapeSql(rightid), EscapeSql(num));
            SQLString.Append(str);
            return SqlHelper.ExecuteNonQuery(GetMasterConnectionString(DBName), SQLString.ToString());
        }
        /// <summary>
        /// 获取策划单列表
        /// </summary>
        /// <param name="page">获取的第几页数据</param>
        /// <param name="pagesize">每页数据数量</param>
        /// <param name="count">符合搜索器的总数量</param>
        /// <param name="loginid">登陆人ID</param>
        /// <param name="DBName">数据库名称</param>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count, string loginid, string date, string endDate, string DBName)
        {
            // Collects optional filters as " AND ..." fragments. Empty or null arguments add
            // nothing, so with no arguments every joined plan is counted.
            StringBuilder UserType = new StringBuilder();
            if (!string.IsNullOrEmpty(loginid))
            {
                UserType.AppendFormat(" {0}='{1}' {2}", "AND VIP_INTERID", EscapeSql(loginid), string.Empty);
            }
            if (!string.IsNullOrEmpty(date))
            {
                // DATEDIFF(day, date, CRT_TIME) >= 0 keeps plans created on or after the start
                // day, ignoring the time of day.
                UserType.AppendFormat(" {0}DateDIFF(day,'{1}',[CRT_TIME])>=0{2}", "AND ", EscapeSql(date), string.Empty);
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                // A negative DATEDIFF keeps only plans created before the end day, so that day is
                // excluded: start day D and end day E cover D through the day before E.
                UserType.AppendFormat(" {0}DateDIFF(day,'{1}',[CRT_TIME])<0{2}", "AND ", EscapeSql(endDate), string.Empty);
            }
            // The inner joins drop plans whose CRT_USER has no Table_Purview RightNum or whose
            // VIP_INTERID has no Table_User row. The count always uses "WHERE 1=1" followed by the
            // fragments.
            string strCountSql = string.Format(" SELECT COUNT(A.Interid) AS NUM FROM (SELECT [Interid],[PlanningNumber],[PlanningTitle],[PlanTime],[BillID],[CRT_USER],[CRT_TIME],[Remark],r.[Q_ChinaName],VIP_INTERID FROM (SELECT [Interid],[PlanningNumber],[PlanningTitle],[PlanTime],[BillID],[CRT_USER],[CRT_TIME],[Remark],VIP_INTERID FROM [Table_CallPlanning] WHERE 1=1 {0}) AS A INNER JOIN  Table_Purview AS r ON A.[CRT_USER]=r.[RightNum] INNER JOIN [Table_User] AS E ON A.VIP_INTERID=E.[Q_UserID] ) AS A  ", UserType);
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(this.GetMasterConnectionString(DBName), strCountSql));
            StringBuilder SQLString = new StringBuilder();

            // Format argument {1} has no placeholder in the template. {2} adds the WHERE clause
            // only when at least one filter exists, and rows are numbered by Interid descending.
            SQLString.AppendFormat(";WITH PlanningBill AS(SELECT *,ROW_NUMBER() OVER({0}) AS RowNumber FROM   (SELECT [Interid],[PlanningNumber],[PlanningTitle],[PlanTime],[BillID],[CRT_USER],[CRT_TIME],[Remark],r.[Q_ChinaName],VIP_INTERID FROM (SELECT [Interid],[PlanningNumber],[PlanningTitle],[PlanTime],[BillID],[CRT_USER],[CRT_TIME],[Remark],VIP_INTERID FROM [Table_CallPlanning] {2}) AS A INNER JOIN  Table_Purview AS r ON A.[CRT_USER]=r.[RightNum] INNER JOIN [Table_User] AS E ON A.VIP_INTERID=E.[Q_UserID] ) AS A ) SELECT PlanningBill.* FROM PlanningBill WHERE RowNumber>{3} AND RowNumber<={4}", "ORDER BY Interid DESC", string.Empty, (UserType.Length > 0 ? " WHERE 1=1" + UserType.ToString() : string.Empty), (page - 1) * pagesize, page * pagesize);

            return SqlHelper.ExecuteDataTable(GetMasterConnectionString(DBName), SQLString.ToString());
        }
        /// <summary>
        /// 获取所有策划日记单
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder SQLString = new StringBuilder();
            SQLString.Append("SELECT [Interid],[PlanningNumber],[PlanningTitle],[PlanTime],[BillID],[CRT_USER],[CRT_TIME],[Remark],r.[Q_ChinaName],A.VIP_INTERID,IntID FROM [Table_CallPlanning] AS A INNER JOIN  Table_Purview AS r ON A.[CRT_USER]=r.[RightNum] INNER JOIN [Table_User] AS E ON A.VIP_INTERID=E.[Q_UserID] ");
            return SqlHelper.ExecuteDataTable(GetMasterConnectionString(DBName), SQLString.ToString());
        }

        /// <summary>
        /// 删除策划日记单及详细
        /// </summary>
        /// <param name="billid">主表单据ID</param>
        /// <param name="DBName">数据库名称</param>
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder SQLString = new StringBuilder();
            // Both deletes run as one batch on one call, first the plan header and then its detail
            // rows sharing the same Interid.
            SQLString.Append(string.Format("DELETE FROM [Table_CallPlanning] WHERE [Interid]='{0}' ", EscapeSql(billid)));
            SQLString.Append(string.Format(" DELETE FROM [Table_CallPlanningDetail] WHERE [Interid]='{0}' ", EscapeSql(billid)));
            return SqlHelper.ExecuteNonQuery(GetMasterConnectionString(DBName), SQLString.ToString());
        }

        /// <summary>
        /// 获取策划单详情列表
        /// </summary>
        /// <param name="page">获取的第几页数据</param>
        /// <param name="pagesize">每页数据数量</param>
        /// <param name="count">符合搜索器的总数量</param>
        /// <param name="loginid">登陆人ID</param>
        /// <param name="DBName">数据库名称</param>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            // CONVERT style 120 turns CRT_TIME into 'yyyy-mm-dd', so date must be in exactly that
            // form to match.
            string strCountSql = string.Format(" SELECT COUNT(*) FROM [Table_CallPlanningDetail] WHERE [CRT_USER] = '{0}' AND '{1}' = CONVERT(VARCHAR(10), [CRT_TIME], 120) ", EscapeSql(loginid), EscapeSql(date));
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(this.GetMasterConnectionString(DBName), strCountSql));
            StringBuilder SQLString = new StringBuilder();

            // Only PlanTime, TelNumber, PlanningRemark and RowNumber are returned, numbered by
            // Interid descending.
            SQLString.AppendFormat(";WITH PlanningBill AS(SELECT PlanTime,TelNumber,PlanningRemark,ROW_NUMBER() OVER({0}) AS RowNumber FROM [Table_CallPlanningDetail] where  '{1}' = CONVERT(VARCHAR(10), [CRT_TIME], 120) and [CRT_USER]='{2}' ) SELECT PlanningBill.* FROM PlanningBill WHERE RowNumber>{3} AND RowNumber<={4}", "ORDER BY Interid DESC"
                , EscapeSql(date), EscapeSql(loginid), (page - 1) * pagesize, page * pagesize);

            return SqlHelper.ExecuteDataTable(GetMasterConnectionString(DBName), SQLString.ToString());
        }
    }
}
