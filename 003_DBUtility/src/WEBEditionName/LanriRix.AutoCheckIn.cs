/*
 * Builds SQL text for the time-point attendance system and runs it through DbSqlHelperFactory
 * against the database named by DBName. NewOrUpdateUser turns one operator's data into a
 * semicolon-joined batch of auth_user statements and sends it in one call. The read methods query
 * AutoCheckInManager with a row number and an uppercase hex MD5 of State. GetAutoCheckInList also
 * pages the rows, and UpdateTimeSpanSign writes a new State.
 */
using System;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 时间点系统 i9考勤机
    /// </summary>
    public partial class LanriRix: BaseWEBEditionName
    {
        #region

        /// <summary>
        /// 创建用户
        /// </summary>
        /// <param name="OperationType">类型（NewUser：新增用户；UpdateUser：修改用户）</param>
        /// <param name="SysType">系统类型：1、超级管理员 2、系统管理员 3、指纹管理员 4、统计查询员 5、考勤操作员</param>
        /// <param name="LoginID">登陆名</param>
        /// <param name="LoginName">登陆姓名</param>
        /// <param name="PassWord">登陆密码</param>
        /// <param name="empore">拥有权限的人员工号，填写格式“1，101，102”</param>
        /// <param name="loginset">登陆模式 =0 指纹或密码都可登陆，=1 仅指纹登陆，=2 仅密码登陆</param>
        /// <param name="Comment">备注</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore,
            string loginset, string Comment, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            string emporeStr = empore;
            // empore must have at least four comma-separated parts, read in order as LockFlag,
            // DeptRight, EmpRight and DeviceRight; "0,1,1,1" gives LockFlag '0' and the rest '1'.
            // An empty string splits into one element, so arr[1] would throw.
            string[] arr = emporeStr.Split(",".ToCharArray());
            // The match is exact and case-sensitive; any other OperationType appends no
            // statements.
            if (OperationType == "NewUser")
            {
                // The loginset argument is stored in the EName column, and CreateTime comes from
                // the local clock in yyyy-MM-dd HH:mm:ss form.
                strsql.Append("insert into auth_user(LoginRole,ID,UserName,LockFlag,DeptRight,Pwd,EmpRight,DeviceRight,EName,CreateTime,Comment) values (" + SysType
                              + ",'" + SqlText(LoginID) + "','" + SqlText(LoginName) + "','" + SqlText(arr[0]) + "','" + SqlText(arr[1])
                              + "','" + SqlText(PassWord) + "','" + SqlText(arr[2]) + "','" + SqlText(arr[3]) + "','" + SqlText(loginset)
                              + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(Comment) + "');");
                // Maps the new user to itself in auth_user_emp.
                strsql.Append("insert into auth_user_emp(UserPin,EmpPin)values ('" + SqlText(LoginID) + "','" + SqlText(LoginID) + "') ;");
                // Records the password time in auth_user_pwd with the same timestamp format.
                strsql.Append(string.Format("insert into auth_user_pwd(UserPin,ModifyTime)values ('" + SqlText(LoginID) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');"));
            }
            else if (OperationType == "UpdateUser")
            {
                // Clears the forced password change for the row whose UserPin matches LoginID.
                strsql.Append("update auth_user set ForceModifyPwd=0 where UserPin='" + SqlText(LoginID) + "';");
                strsql.Append("update auth_user set ID='" + SqlText(LoginID) + "',UserName='" + SqlText(LoginName) + "',LockFlag='" + SqlText(arr[0])
                              + "',DeptRight='" + SqlText(arr[1]) + "',EmpRight='" + SqlText(arr[2]) + "',DeviceRight='" + SqlText(arr[3])
                              + "',Pwd='" + SqlText(PassWord) + "',Comment='" + SqlText(Comment) + "' where ID='" + SqlText(LoginID) + "';");
                // Removes every mapping where the user appears on either side, as owner or as
                // member, in the emp, dept, area and dev tables.
                strsql.Append("delete from auth_user_emp where UserPin='" + SqlText(LoginID) + "' or EmpPin='" + SqlText(LoginID) + "';");
                strsql.Append("delete from auth_user_dept where UserPin='" + SqlText(LoginID) + "' or OwnerPin='" + SqlText(LoginID) + "';");
                strsql.Append("delete from auth_user_area where UserPin='" + SqlText(LoginID) + "' or OwnerPin='" + SqlText(LoginID) + "';");
                strsql.Append("delete from auth_user_dev where UserPin='" + SqlText(LoginID) + "' or OwnerPin='" + SqlText(LoginID) + "';");
                // The self mapping is added after the deletes; if it came earlier, the
                // auth_user_emp delete on UserPin would remove it again.
                strsql.Append("insert into auth_user_emp(UserPin,EmpPin)values ('" + SqlText(LoginID) + "','" + SqlText(LoginID) + "') ;");
            }
            // The whole batch goes through a single ExecuteNonQuery call, and its return value is
            // passed back unchanged.
            int iRes = DbSqlHelperFactory.ExecuteNonQuery(DBName, strsql.ToString());
            return iRes;
        }

        /// <summary>
        /// 获取自动签到状态列表
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            // The total is counted in a separate query over all rows, so it does not depend on
            // page or pagesize.
            string sql = @"SELECT COUNT(*) FROM AutoCheckInManager";
            count = Convert.ToInt32(DbSqlHelperFactory.ExecuteScalar(DBName, sql));
            StringBuilder strsql = new StringBuilder();
            // {0} is pagesize and {1} is page, so RowNumber runs from (page-1)*pagesize+1 to
            // page*pagesize. For example, page=3 and pagesize=10 return rows 21 to 30. Rows are
            // numbered by ID ascending. MD5Int is HASHBYTES('MD5', State) turned into 32 uppercase
            // hex characters with no 0x prefix (CONVERT style 2).
            strsql.Append(string.Format(@"SELECT * FROM
 ( SELECT ROW_NUMBER() OVER (ORDER BY ID ) AS RowNumber, * FROM
(SELECT a.*,UPPER(CONVERT(VARCHAR(32), HASHBYTES('MD5', a.State), 2)) as MD5Int FROM AutoCheckInManager a
) as WB ) WB WHERE WB.RowNumber BETWEEN ({1}-1)*{0}+1 AND {1}*{0}", pagesize, page));
            return DbSqlHelperFactory.ExecuteDataSet(DBName, strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取所有自动签到状态列表
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // Same query as the paged list but with no RowNumber filter, so every row is returned.
            strsql.Append(@"SELECT * FROM
 ( SELECT ROW_NUMBER() OVER (ORDER BY ID ) AS RowNumber, * FROM
(SELECT a.*,UPPER(CONVERT(VARCHAR(32), HASHBYTES('MD5', a.State), 2)) as MD5Int 
 FROM AutoCheckInManager a
) as WB ) WB");

            return DbSqlHelperFactory.ExecuteDataSet(DBName, strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取时间点状态
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetTimeSpanSign(string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // Uses the same query text as GetALLAutoCheckInList.
            strsql.Append(@"SELECT * FROM
 ( SELECT ROW_NUMBER() OVER (ORDER BY ID ) AS RowNumber, * FROM
(SELECT a.*,UPPER(CONVERT(VARCHAR(32), HASHBYTES('MD5', a.State), 2)) as MD5Int 
 FROM AutoCheckInManager a
) as WB ) WB");

            return DbSqlHelperFactory.ExecuteDataSet(DBName, strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 更改时间点状态
        /// </summary>
        /// <param name="tine">点数0-15</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // There is no WHERE clause, so every AutoCheckInManager row gets the same State value.
            strsql.Append(string.Format(@" update AutoCheckInManager set State='{0}',Update_time='{1}'", SqlText(tine), "now()"));
            return DbSqlHelperFactory.ExecuteNonQuery(DBName, strsql.ToString());
        }

        #endregion
    }
}
