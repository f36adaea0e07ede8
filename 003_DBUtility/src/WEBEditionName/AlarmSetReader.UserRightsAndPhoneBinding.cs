/*
 * Reads and writes user rights, phone bindings and employee imports in the database named by
 * DBName. Each method builds a T-SQL string, escaping most text values with EscapeSql, and runs it
 * through SqlDbHelper on the connection string that ConnectionStringManager returns for that name.
 * PLImportEmploee first reads the chosen employees, then writes one PvUserTable row and one
 * EmpDept row per employee in a single batch. The three paged list methods run a count query first
 * and then a page query that skips pagesize * (page - 1) rows, so page is 1-based. The two binding
 * methods set or clear PvUserTable.UserIP for a login id and report whether any row matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        #region 批量导入员工
        /// <summary>
        /// 批量导入员工
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="fullName">待转换的姓名</param>
        /// <param name="etypeid"></param>
        /// <returns></returns>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            // Collects the OR-joined etypeid conditions that go inside AND(...) in the employee
            // query below.
            string ChargeEmp = string.Empty;
            if (!string.IsNullOrEmpty(etypeid))
            {
                // etypeid holds entries separated by ';'. For example, "E01'x;E02'y" gives ids E01
                // and E02 and the condition " etypeid = 'E01' OR etypeid = 'E02' ".
                string[] array = etypeid.Split(new char[] { ';' });
                for (int i = 0; i < array.Length; i++)
                {
                    // The id is the text before the first single quote in the entry, so each entry
                    // must contain one; when IndexOf returns -1, Substring throws
                    // ArgumentOutOfRangeException.
                    string id = array[i].Substring(0, array[i].IndexOf('\''));
                    // The literal text null is replaced by a fixed id condition, and that
                    // condition always gets the OR prefix, wherever it appears.
                    if (id == "null")
                    {
                        ChargeEmp += string.Format("OR etypeid = '{0}' ", 100000000);
                        continue;
                    }
                    // Only the first entry leaves out the OR prefix, so the joined condition
                    // starts with a comparison.
                    if (i == 0)
                    {
                        ChargeEmp += string.Format(" etypeid = '{0}' ", EscapeSql(id));
                        continue;
                    }
                    ChargeEmp += string.Format("OR etypeid = '{0}' ", EscapeSql(id));
                }
            }
            // type & 1 = 1 keeps rows whose lowest bit of type is set; select * is needed because
            // the loop reads etypeid, SName and etypesameid.
            string strEmployeeWhere = string.Format("select * from employee where type & 1 = 1 AND({0})", ChargeEmp);
            DataTable employeeDT = Common.Data.DBHelper.SqlDbHelper.ExecuteDataSet(Common.Data.ConnectionStringManager.GetConnectionString(DBName),
                CommandType.Text,
                strEmployeeWhere).Tables[0];
            int rowcount = 0;
            // When no employee matches, nothing is written and 0 is returned.
            if (employeeDT.Rows.Count > 0)
            {
                DataTable empEtypeidDT = new DataTable();
                // From here, strEmployeeWhere is reused as the buffer for the INSERT batch.
                strEmployeeWhere = string.Empty;
                string subFullName = string.Empty;
                for (int k = 0; k < employeeDT.Rows.Count; k++)
                {
                    // Reads every Employee row with this etypeid, so that an id found on more than
                    // one row can be detected.
                    string strEmpIDWhere = "select etypeid,ename FROM Employee where etypeid = '" + EscapeSql(employeeDT.Rows[k]["etypeid"].ToString()) + "'";

                    empEtypeidDT = Common.Data.DBHelper.SqlDbHelper.ExecuteDataSet(Common.Data.ConnectionStringManager.GetConnectionString(DBName),
                        CommandType.Text,
                        strEmpIDWhere).Tables[0];
                    // An id found on more than one row is marked with the suffix (兼), and the
                    // employee's SName is appended to fullName with a trailing comma. For example,
                    // etypeid E01 on two rows is stored as E01(兼).
                    if (empEtypeidDT.Rows.Count > 1)
                    {
                        fullName = fullName + employeeDT.Rows[k]["SName"].ToString() + ",";
                        subFullName = employeeDT.Rows[k]["etypeid"].ToString() + "(兼)";
                    }
                    else
                    {
                        subFullName = employeeDT.Rows[k]["etypeid"].ToString();
                    }
                    // The same subFullName is stored as both UserName and etypeid, and SName
                    // becomes UserTrueName.
                    strEmployeeWhere = string.Concat(new string[]
                    {
                        strEmployeeWhere,
                        "INSERT INTO PvUserTable (UserName, UserTrueName, etypesameid, etypeid) VALUES ('",
                        EscapeSql(subFullName),
                        "','",
                        EscapeSql(employeeDT.Rows[k]["SName"].ToString()),
                        "','",
                        EscapeSql(employeeDT.Rows[k]["etypesameid"].ToString()),
                        "','",
                        EscapeSql(subFullName),
                        "'); "
                    });
                    // EmpDept records the id with the current local time formatted as yyyy-MM-dd
                    // HH:mm:ss.
                    strEmployeeWhere = string.Concat(new string[]
                    {
                        strEmployeeWhere,
                        "INSERT INTO EmpDept (etypeid, updateDate) VALUES ('",
                        EscapeSql(subFullName),
                        "','",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        "'); "
                    });
                }
                // fullName comes in by ref and may already hold text; the last character is
                // removed, which is the trailing comma when at least one repeated id was appended.
                if (!string.IsNullOrEmpty(fullName))
                {
                    fullName = fullName.Remove(fullName.Length - 1, 1);
                }

                // All INSERT statements run as one batch in a single ExecuteNonQuery call, after
                // every lookup is done.
                Common.Data.DBHelper.SqlDbHelper.ExecuteNonQuery(Common.Data.ConnectionStringManager.GetConnectionString(DBName), CommandType.Text, strEmployeeWhere);
                // The return value is the number of employees read, not the number of rows the
                // batch affected.
                rowcount = employeeDT.Rows.Count;
            }

            return rowcount;
        }
        #endregion

        #region 使用权限
        /// <summary>
        /// 使用权限
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string IsUserPower(string DBName)
        {
            string strdeparts = string.Empty;
            // Gets the Departid of one department with isMonito = 1. When no row exists,
            // ExecuteScalar gives null and Convert.ToString turns it into an empty string.
            string strSql = "SELECT TOP 1 Departid FROM Department WHERE isMonito = 1";

            strdeparts = Convert.ToString(Common.Data.DBHelper.SqlDbHelper.ExecuteScalar(Common.Data.ConnectionStringManager.GetConnectionString(DBName),
                CommandType.Text,
                strSql));
            return strdeparts;
        }

        #endregion

        #region 根据登录工号与数据库名称验证登录工号对应员工是否有效
        /// <summary>
        /// 根据登录工号与数据库名称验证登录工号对应员工是否有效
        /// </summary>
        /// <param name="loginid">登录工号</param>
        /// <param name="DBName">数据据库名称</param>
        /// <returns>是否有效</returns>
        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            // Returns every column of the employee rows that match loginid and have IsMonitor = 1;
            // an empty table means the login is not valid.
            string strWhere = "SELECT * FROM employee WHERE  IsMonitor = 1 AND etypeid = '" + EscapeSql(loginid) + "'";
            return Common.Data.DBHelper.SqlDbHelper.ExecuteDataSet(Common.Data.ConnectionStringManager.GetConnectionString(DBName),
                CommandType.Text,
                strWhere).Tables[0];
        }
        #endregion
        #region 权限管理列表
        /// <summary>
        /// 权限管理列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            string strSql = "SELECT COUNT(*) FROM  PvUserTable WHERE isUserAdmin = 1";
            // count covers all PvUserTable rows with isUserAdmin = 1 and is filled in before the
            // page is fetched.
            count = Convert.ToInt32(Common.Data.DBHelper.SqlDbHelper.ExecuteScalar(Common.Data.ConnectionStringManager.GetConnectionString(DBName), CommandType.Text, strSql));
            // The inner UNION ALL joins a branch of plain PvUserTable rows (t = 0) with a branch
            // joined to employee (t = 1); only t = 1 passes the outer filter. Paging excludes
            // UserIDs among the first pagesize * (page - 1) PvUserTable admin rows. For example,
            // pagesize 20 and page 3 skip 40 and take TOP 20, ordered by UserName. A missing limit
            // date falls back to 2050-12-31.
            strSql = string.Format("SELECT TOP {0} UserName,etypeid,UserTrueName,CONVERT(datetime,UserLimitDate,120) as UserLimitDate,UserIP,UserPhone,QQ,Email ,jbm_etype.etype FROM ( SELECT UserID,UserID AS etypeid,username,propasswd,'' AS UserTrueName,'' AS depart,'2050-12-31 00:00:00' AS UserLimitDate,'' AS UserIP,'' AS UserPhone,'' AS QQ,'' AS Email,0 AS t FROM PvUserTable where isUserAdmin=1 UNION ALL (SELECT employee.etypeid+':'+employee.etypesameid + convert(varchar(20),employee.breakTimes) + REPLICATE('1',PvUserTable.isUserAdmin)as UserID,etypeid,UserName,UserPass as propasswd,(SELECT Ename + convert(varchar(20),employee.breakTimes) + REPLICATE('1',PvUserTable.isUserAdmin) FROM Employee WHERE etypeid = PvUserTable.etypeid ) AS UserTrueName,(SELECT department from Jbm_Department WHERE Departid =(SELECT DIstinct Departid FROM  EmpDept where etypeid =PvUserTable.etypeid ) ) AS depart,convert(varchar(19),isnull(isturenerDate, '2050-12-31 00:00:00'),120) AS UserLimitDate,UserIP,UserPhone,QQ ,Email ,1 as t FROM PvUserTable  INNER JOIN employee on PvUserTable.etypeid=employee.etypeid where isUserAdmin = 1 )) AS a INNER JOIN  jbm_etype on UserTrueName=jbm_etype.etypeid WHERE t =1 AND a.UserID NOT IN (SELECT TOP ({0} * ({1} - 1)) UserID FROM PvUserTable where isUserAdmin=1) {2}",
                pagesize, page, "ORDER BY UserName");
            return Common.Data.DBHelper.SqlDbHelper.ExecuteDataSet(Common.Data.ConnectionStringManager.GetConnectionString(DBName), CommandType.Text, strSql).Tables[0];
        }
        #endregion
        #region

        /// <summary>
        /// Returns PvUserTable users joined to employee whose etypeid is not among the admin rows
        /// of PvUserTable. The rows can be filtered by a substring match on employee.ename. typeid
        /// is inserted as SQL text in the select list and supplies both the UserID and etypeid
        /// columns.
        /// </summary>
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                // VirualName is escaped and wrapped in %, so it matches anywhere in the name.
                strWhere = "employee.ename like '%" + EscapeSql(VirualName) + "%'";
            }
            else
            {
                strWhere = "true";
            }
            string strSql = "SELECT UserName,ename," + typeid + " UserID," + typeid + " etypeid ,propasswd,UserTrueName,CONVERT(datetime,UserLimitDate,120) as  " +
                          "UserLimitDate,UserIP,UserPhone,QQ,Email FROM ( SELECT UserID,UserID AS etypeid,username,propasswd,'' AS UserTrueName,'2050-12-31 00:00:00' AS UserLimitDate,'' AS UserIP,'' AS UserPhone," +
                          "'' AS QQ,'' AS Email,0 AS t FROM  PvUserTable where isUserAdmin=1 UNION ALL (SELECT employee.etypeid + ':'" +
                          "+ employee.etypesameid  + convert(varchar(20),employee.breakTimes) AS UserID,etypeid,username,propasswd,(SELECT Ename FROM  " +
                          "Employee WHERE etypeid = PvUserTable.etypeid ) AS UserTrueName,convert(varchar(19),IsnULL(isturenerDate, '2050-12-31 00:00:00'),120)" +
                          " AS UserLimitDate,UserIP,employee.ename,UserPhone,QQ ,Email ,1 as t FROM  PvUserTable  INNER JOIN employee on PvUserTable.etypeid=employee.etypeid  WHERE isUserAdmin =1  AND " + strWhere + ") AS  a WHERE etypeid NOT IN (SELECT  etypeid FROM  PvUserTable where isUserAdmin=1) ";
            return Common.Data.DBHelper.SqlDbHelper.ExecuteDataSet(Common.Data.ConnectionStringManager.GetConnectionString(DBName), CommandType.Text, strSql).Tables[0];
        }

        #endregion
        #region 更新绑定手机参数
        /// <summary>
        /// 更新绑定手机参数
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="guid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            // The CASE keeps an existing UserIP and writes guid only when the column is empty, so
            // the first binding stays in place; updateDate is set on every matched row.
            string strSql = "UPDATE PvUserTable SET  UserIP = (CASE WHEN UserIP='' THEN '" + EscapeSql(guid) + "' " +
             "  ELSE UserIP END) ,updateDate = GETDATE() WHERE  PvUserTable.etypeid = '" + EscapeSql(loginid) + "'";
            // Returns false when no PvUserTable row has this etypeid. It returns true when at
            // least one row matched, even if UserIP kept its old value.
            if (Common.Data.DBHelper.SqlDbHelper.ExecuteNonQuery(Common.Data.ConnectionStringManager.GetConnectionString(DBName), CommandType.Text, strSql) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #region 取消手机绑定
        /// <summary>
        /// 取消手机绑定
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // Clears UserIP for the login id whatever it held, which undoes the binding that
            // updateBindingPnoneMode sets.
            string strSql = "UPDATE PvUserTable SET  UserIP = '', updateDate=GETDATE() WHERE  etypeid = '" + EscapeSql(loginid) + "'";
            if (Common.Data.DBHelper.SqlDbHelper.ExecuteNonQuery(Common.Data.ConnectionStringManager.GetConnectionString(DBName), CommandType.Text, strSql) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #region 获取当前岗位角色列表
        /// <summary>
        /// 获取当前岗位角色列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Roles are ordered by PrintDBName without its first five characters. The page
            // excludes the first pagesize * (page - 1) of those suffixes, so page 2 with pagesize
            // 10 skips 10. A role whose suffix equals a skipped one is excluded too.
            string strCmdText = string.Format("SELECT TOP {0} Roleid,PrintDBName AS RoleName, '1' AS t,'' AS jbm_flag,'权限查看' AS robtype FROM  rightgroup WHERE RIGHT(PrintDBName,len(PrintDBName) - 5) NOT IN (SELECT TOP ({0} * ({1} - 1)) RIGHT(PrintDBName," + "len(PrintDBName) - 5) FROM  rightgroup ORDER BY RIGHT(PrintDBName,len(PrintDBName) - 5) ASC)",
                      pagesize, page);
            string strCount = "SELECT count(*) FROM  rightgroup";
            // count is the total number of rightgroup rows and does not depend on paging.
            count = Convert.ToInt32(Common.Data.DBHelper.SqlDbHelper.ExecuteScalar(Common.Data.ConnectionStringManager.GetConnectionString(DBName), CommandType.Text,
                strCount));

            return Common.Data.DBHelper.SqlDbHelper.ExecuteDataSet(Common.Data.ConnectionStringManager.GetConnectionString(DBName),
                CommandType.Text, strCmdText).Tables[0];
        }
        #endregion
        #region 获取当前岗位角色群列表
        /// <summary>
        /// 获取当前岗位角色群列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="strWhere"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // Each role appears twice, once with :在职 and once with :待离 appended. strWhere is
            // appended directly after the alias, so when it is not empty it must begin with a
            // space and WHERE. count is the number of distinct suffixed names left after that
            // filter.
            string strCount = "SELECT COUNT(DISTINCT PrintDBName) FROM ( SELECT  distinct Roleid,PrintDBName + ':在职' " +
                              " AS PrintDBName, '1' as t,'在职' AS jbm_flag,'权限查看' AS robtype FROM  rightgroup UNION ALL " +
                              " SELECT  distinct Roleid,PrintDBName + ':待离' AS PrintDBName, '1' as t,'待离' AS jbm_flag,'权限查看' " +
                              " AS robtype FROM  rightgroup) AS rightgroup" + strWhere;
            count = Convert.ToInt32(Common.Data.DBHelper.SqlDbHelper.ExecuteScalar(Common.Data.ConnectionStringManager.GetConnectionString(DBName),
                CommandType.Text, strCount));
            StringBuilder strSql = new StringBuilder();
            // row_number over b numbers the combined rows. The outer filter keeps rows with cc
            // above pagesize * (page - 1) among the first pagesize * page rows, so page 2 with
            // pagesize 10 returns rows 11 to 20. Only column a, the Roleid, is returned.
            strSql.Append(string.Format("SELECT a FROM (SELECT TOP ({1} * {2})  b,a, (row_number()  OVER(ORDER BY b)) as cc, t, jbm_flag, robtype FROM( SELECT " +
                "  Roleid,Roleid AS a,PrintDBName + ':在职' AS b, '1' as t, '在职' as jbm_flag," +
                "'权限查看' as robtype FROM  rightgroup UNION ALL ( SELECT " +
                "Roleid,Roleid AS a,PrintDBName+':待离' AS b,'1' as t,'待离' as jbm_flag,'权限查看' as robtype FROM  rightgroup)) AS a {0}" +
                " ) as b where  cc > {1} * ({2} - 1)", strWhere, pagesize, page));

            return Common.Data.DBHelper.SqlDbHelper.ExecuteDataSet(Common.Data.ConnectionStringManager.GetConnectionString(DBName),
                CommandType.Text, strSql.ToString()).Tables[0];
        }
        #endregion
        #region  查看权限设置是否已定义	
        /// <summary>
        /// 查看权限设置是否已定义		　(导入数据时使用)
        /// </summary>
        /// <param name="limitCode">权限设置编码</param>
        /// <param name="DBName">数据库名称</param>
        /// <param name="limitName">权限名称</param>
        /// <returns>结果值</returns>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // Matches RightGroup rows whose PrintDBName equals the escaped limitName. When no row
            // is found, Convert.ToInt32 turns the null scalar into 0, which gives false.
            string strSql = string.Format("SELECT 0 FROM  RightGroup WHERE PrintDBName = '{1}'", EscapeSql(limitCode), EscapeSql(limitName));

            return Convert.ToInt32(Common.Data.DBHelper.SqlDbHelper.ExecuteScalar(Common.Data.ConnectionStringManager.GetConnectionString(DBName), CommandType.Text, strSql)) > 0;
        }
        #endregion
    }
}
