/*
 * Builds SQL batches by string concatenation for one tenant database, chosen by DBName through
 * SyraNixSql.GetConnectionString, and runs them through SyraNixSql. One method inserts or updates
 * a login user and keeps its UserPower and UserLog rows in step; the others page through or read
 * the AutoCheckIn table and read or set the ifcompletebackweek value in TimeSpanSign. Every
 * caller-supplied string is passed through SqlText before it goes into the SQL.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;


namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region 新增或更新登录用户
        /// <summary>
        /// 新增或更新登录用户
        /// </summary>
        /// <param name="OperationType">操作重成</param>
        /// <param name="SysType">系统类型</param>
        /// <param name="LoginID">登录名</param>
        /// <param name="LoginName">用户名</param>
        /// <param name="PassWord">登录密码</param>
        /// <param name="empore">员工权限</param>
        /// <param name="loginset">登录设置</param>
        /// <param name="Comment">备注</param>
        /// <param name="DBName">企业名称</param>
        /// <returns>更新结果（0=失败，否则=成功）</returns>
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // empore must hold at least four ';'-separated parts, or arraystring[3] throws; for
            // "A;B;C;D", StaffNo=A, StaffNo2=B, StaffNo3=C and StaffNo4=D.
            string[] arraystring = empore.Split(';');

            // The match ignores case, so "Insert" also counts; if OperationType is neither insert
            // nor update, an empty batch is passed to RunSql.
            if (!string.IsNullOrEmpty(OperationType) && OperationType.ToLower() == "insert")
            {
                strSql.Append("insert into UserTable(SystemType,LoginID,LoginName,StaffNo,StaffNo2,Pwd,StaffNo3,StaffNo4,LoginWebset,AddTime,Comment) values (");
                // Pwd sits between StaffNo2 and StaffNo3 in the column list, and the values follow
                // that same order; AddTime here comes from the application's clock, while the
                // update branch uses the server's getdate().
                strSql.Append(SysType + ",'" + SqlText(LoginID) + "','" + SqlText(LoginName) + "','" + SqlText(arraystring[0]) + "','" + SqlText(arraystring[1]) + "','" + SqlText(PassWord) + "','" + SqlText(arraystring[2]) + "','" + SqlText(arraystring[3]) + "','" + SqlText(loginset) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(Comment) + "') ");
                // Deleting first means the login ends up with exactly one UserPower row after the
                // batch.
                strSql.Append("delete from UserPower where LoginID='" + SqlText(LoginID) + "' insert into UserPower(LoginID) values('" + SqlText(LoginID) + "') ");
                strSql.Append("insert into UserLog(LoginID,AddTime) values('" + SqlText(LoginID) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ");
            }
            if (!string.IsNullOrEmpty(OperationType) && OperationType.ToLower() == "update")
            {
                // All earlier UserLog rows for the login are cleared, and a single new entry is
                // added at the end of this branch.
                strSql.Append("delete from UserLog where LoginID='" + SqlText(LoginID) + "' ");
                strSql.Append("update UserTable set ");
                strSql.Append("LoginID='" + SqlText(LoginID) + "'");
                strSql.Append(",LoginName='" + SqlText(LoginName) + "'");
                strSql.Append(",StaffNo='" + SqlText(arraystring[0]) + "'");
                strSql.Append(",StaffNo2='" + SqlText(arraystring[1]) + "'");
                strSql.Append(",StaffNo3='" + SqlText(arraystring[2]) + "'");
                strSql.Append(",StaffNo4='" + SqlText(arraystring[3]) + "'");
                strSql.Append(",Pwd='" + SqlText(PassWord) + "'");
                strSql.Append(",Comment='" + SqlText(Comment) + "'");
                strSql.Append(",AddTime=getdate()  ");
                strSql.Append(" where LoginID='" + SqlText(LoginID) + "' ");
                strSql.Append("update UserPower set LoginID='" + SqlText(LoginID) + "' where LoginID='" + SqlText(LoginID) + "' ");
                strSql.Append("update UserFloor set LoginID='" + SqlText(LoginID) + "' where LoginID='" + SqlText(LoginID) + "' ");
                strSql.Append("update UserDept set LoginID='" + SqlText(LoginID) + "' where LoginID='" + SqlText(LoginID) + "' ");
                strSql.Append("update UserPrintSet set LoginID='" + SqlText(LoginID) + "' where LoginID='" + SqlText(LoginID) + "' ");
                strSql.Append("insert into UserLog(LoginID,Comment) values('" + SqlText(LoginID) + "','" + SqlText(LoginID) + "') ");
            }
            // All statements go to the server as one batch, and the caller gets RunSql's result,
            // documented above as 0 for failure.
            return SyraNixSql.RunSql(SyraNixSql.GetConnectionString(DBName), strSql.ToString());
        }
        #endregion

        //自动签单临时表数据ZW1912062901
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            string querycountSql = "select count(*) from AutoCheckIn";

            // count is returned through ref and covers the whole table, not just the current page.
            count = Convert.ToInt32(SyraNixSql.GetSingle(SyraNixSql.GetConnectionString(DBName), querycountSql));
            StringBuilder strSql = new StringBuilder();
            // The page is the first pagesize rows whose posid is not among the first
            // (page-1)*pagesize posids; page 3 with pagesize 10 skips 20 posids and takes the next
            // 10, and page 1 gives top (0), so nothing is skipped.
            strSql.AppendFormat("select top {0} *  from AutoCheckIn WHERE posid NOT in (select top (({1}-1)*{0}) posid from  AutoCheckIn) ", pagesize, page);
            return SyraNixSql.Query(SyraNixSql.GetConnectionString(DBName), strSql.ToString()).Tables[0];
        }
        
        //ZW1912062902获取所有自动签单临时表数据
        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select posid,tableid,isuse from AutoCheckIn ");
            return SyraNixSql.Query(SyraNixSql.GetConnectionString(DBName), strSql.ToString()).Tables[0];
        }
        //ZW1912101601获取TimeSpanSign表中ifcompletebackweek值  
        public override DataTable GetTimeSpanSign(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every row of TimeSpanSign; callers read the ifcompletebackweek column.
            strSql.Append("select ifcompletebackweek from TimeSpanSign ");
            return SyraNixSql.Query(SyraNixSql.GetConnectionString(DBName), strSql.ToString()).Tables[0];
        }
        //ZW1912101602修改TimeSpanSign表中ifcompletebackweek值   
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // There is no WHERE clause, so every row of TimeSpanSign gets the new value.
            strSql.Append("update TimeSpanSign set ifcompletebackweek='" + SqlText(tine) + "' ");
            
            return SyraNixSql.RunSql(SyraNixSql.GetConnectionString(DBName), strSql.ToString());
        }
    }
}
