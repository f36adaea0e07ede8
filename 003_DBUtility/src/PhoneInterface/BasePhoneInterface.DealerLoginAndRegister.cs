/*
 * Checks dealer passwords, changes them and reads registration and usage flags for the phone
 * interface. Each method builds a T-SQL string, either a stored procedure call or a select, and
 * runs it through DbHelperSQL on a connection from makeConnectTORTERA. The connection is for the
 * given database name or the literal "..". Each method then reduces the returned table to a bool,
 * a string or the table itself. Caller-supplied values are embedded only after SqlValue escapes
 * them, and the methods share no state, so they can be called in any order.
 */
using System;
using System.Data;

using System.Web;
using Model;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机接口部分基本接口。
    /// </summary>
    public abstract partial class BasePhoneInterface
    {

        #region 经销商

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="userid">用户名</param>
        /// <param name="oldpwd">密码（原密码）</param>
        /// <param name="newpwd">新密码</param>
        /// <returns></returns>
        public string UpdateDelarsPassword(string DbName, string userid, string oldpwd, string newpwd)
        {
            // The empty string is returned when no user row matches. So callers see "1" for
            // success, one of two messages for failure, or "" for an unknown user.
            string returnstring = "";
            // The stored procedure is called by name with one quoted argument; a user id such as
            // O'Neil is sent as 'O''Neil'.
            string sql1 = "USER_SEL_BYSERCHARID '" + SqlValue(userid) + "'";
            DataTable dt = DbHelperSQL.QueryTable(DbHelperSQL.makeConnectTORTERA(DbName), sql1);
            //判断此登录编号记录是否存在
            if (dt.Rows.Count > 0)
            {
                //判断密码是否正确
                if (dt.Rows[0]["realtelnum"].ToString() == oldpwd)
                {
                    //修改密码
                    string[] strSql = new string[5];
                    // The pieces are concatenated in order, e.g. newpwd "abc" and userid "u1" give
                    // UPDATE Frame_User SET realtelnum='abc',ModifyDate=getdate() WHERE Logid =
                    // 'u1'. This is the same column the old password was compared against above.
                    strSql[0] = "UPDATE Frame_User SET realtelnum='";
                    strSql[1] = SqlValue(newpwd);
                    strSql[2] = "',ModifyDate=getdate() WHERE Logid = '";
                    strSql[3] = SqlValue(userid);
                    strSql[4] = "'";
                    //同步修改方法
                    if (DbHelperSQL.ExecuteSql(DbHelperSQL.makeConnectTORTERA(DbName), string.Concat(strSql)) > 0)
                    {
                        // Success is reported only when ExecuteSql returns a positive affected-row
                        // count.
                        returnstring = "1";
                    }
                    else
                    {
                        // A zero count means the UPDATE ran but matched no Logid row.
                        returnstring = "修改失败！";
                    }
                }
                else
                {
                    // The old password check is an exact, case-sensitive string comparison against
                    // the stored value.
                    returnstring = "原密码错误！";
                }
            }
            return returnstring;
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="UserID">用户ID</param>
        /// <param name="PassWord">密码</param>
        /// <returns></returns>
        public bool GetDelarsLogin(string DbName, string UserID, string PassWord)
        {
            bool returnbool = false;
            // UserID is passed twice, followed by the password and a literal '0'; user "a" and
            // password "b" give USER_USERLOGIN 'a','a','b','0'.
            string sql1 = string.Concat(new string[] { "USER_USERLOGIN '", SqlValue(UserID), "','", SqlValue(UserID), "','", SqlValue(PassWord), "','0'" });
            DataTable dt = DbHelperSQL.QueryTable(DbHelperSQL.makeConnectTORTERA(DbName), sql1);
            //判断是否有记录与之对应
            if (dt.Rows.Count > 0)
            {
                // Any returned row counts as a successful login; the row's contents are not
                // inspected.
                returnbool = true;
            }
            return returnbool;
        }
        #endregion

        #region 接口公共部分
        /// <summary>
        /// 判断用户是否绑定
        /// </summary>
        /// <param name="DbName">数据库编号</param>
        /// <param name="IfUpdate">是否更改  1：真  0：假</param>
        /// <param name="imie">手机IMIE</param>
        /// <param name="Loginid">序列号</param>
        /// <param name="UserName">用户名</param>
        /// <param name="UsePeople">使用人</param>
        /// <param name="PhoneType">手机型号</param>
        /// <param name="PhoneTel">手机号码</param>
        /// <returns></returns>
        public bool ifbangg(string DbName, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            bool returnbool = false;
            // Only imie reaches the query; the other parameters do not affect the result.
            string sql1 = "select imie from Frame_PhoneInterface Where Imie='" + SqlValue(imie) + "'";
            DataTable dt = DbHelperSQL.QueryTable(DbHelperSQL.makeConnectTORTERA(DbName), sql1);
            if (dt.Rows.Count > 0)
            {
                // long.Parse throws FormatException or OverflowException if the stored value is
                // not an integer that fits in a long. A stored value of 0 or below leaves the
                // result false.
                if (long.Parse(dt.Rows[0]["imie"].ToString()) > 0)
                {
                    returnbool = true;
                }
            }
            return returnbool;
        }
        /// <summary>
        /// 判断是属于哪个号码？
        /// </summary>
        /// <param name="DbName">数据库编号</param>
        /// <param name="Phonenum">手机IMIE</param>
        /// <returns></returns>
        public bool iflizhi(string DbName, string Phonenum)
        {
            bool returnbool = false;
            string sql1 = "select imie from Frame_PhoneInterface Where Imie='" + SqlValue(Phonenum) + "'";
            DataTable dt = DbHelperSQL.QueryTable(DbHelperSQL.makeConnectTORTERA(DbName), sql1);
            // True only when the first matching row's value reads exactly "1", so any other text,
            // including "01", gives false.
            if (dt.Rows.Count > 0)
            {
                //判断是属于哪个号码？
                if (dt.Rows[0]["imie"].ToString() == "1")
                {
                    returnbool = true;
                }
            }
            return returnbool;
        }

        /// <summary>
        /// 判断是否可以注册
        /// </summary>
        /// <returns></returns>
        public bool GetRegister()
        {
            // The switch value is read from the tortera/kaiguan node of the XML source named by
            // connectionStringkaoshi. Only "1", "2" or "3" allow registration; any other value,
            // including empty, does not.
            string kaiguanstring = Xml.SelectSingleNodeString(DbHelperSQL.connectionStringkaoshi(), "tortera/kaiguan");
            if (kaiguanstring == "1" || kaiguanstring == "2" || kaiguanstring == "3")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取停用标志
        /// </summary>
        /// <returns></returns>
        public string GetIfISSTOP()
        {
            string returnstring = "";
            // The LogId is a fixed literal, so no caller input enters this query. The stored value
            // goes through Config.Desencode, and "" is returned when no row exists.
            string sql1 = "select imie from Frame_PhoneInterface Where LogId='LogI_d'";
            DataTable dt = DbHelperSQL.QueryTable(DbHelperSQL.makeConnectTORTERA(".."), sql1);
            if (dt.Rows.Count > 0)
            {
                //判断是属于哪个号码？
                returnstring = Config.Desencode(dt.Rows[0]["imie"].ToString());
            }
            return returnstring;
        }

        /// <summary>
        /// 判断是否可以注册？     True：可以   False：不可以
        /// </summary>
        /// <returns></returns>
        public string GetIfRegister()
        {
            string returnstring = "";
            // Although the summary speaks of True or False, the method returns whatever string
            // Config.Desencode produces, or "" when no row exists.
            string sql1 = "select imie from Frame_PhoneInterface Where LogId='LogID'";
            DataTable dt = DbHelperSQL.QueryTable(DbHelperSQL.makeConnectTORTERA(".."), sql1);
            if (dt.Rows.Count > 0)
            {
                returnstring = Config.Desencode(dt.Rows[0]["imie"].ToString());
            }
            return returnstring;
        }

        /// <summary>
        /// 获取使用年限
        /// </summary>
        /// <returns></returns>
        public string GetShiyong()
        {
            string returnstring = "";
            // The value is returned as stored, without Config.Desencode.
            string sql1 = "select imie from Frame_PhoneInterface Where LogId='LogID0'";
            DataTable dt = DbHelperSQL.QueryTable(DbHelperSQL.makeConnectTORTERA(".."), sql1);
            if (dt.Rows.Count > 0)
            {
                returnstring = dt.Rows[0]["imie"].ToString();
            }
            return returnstring;
        }

        /// <summary>
        /// 获取使用年限
        /// </summary>
        /// <returns></returns>
        public string NewGetShiyong()
        {
            string returnstring = "";
            // Same query and result as GetShiyong.
            string sql1 = "select imie from Frame_PhoneInterface Where LogId='LogID0'";
            DataTable dt = DbHelperSQL.QueryTable(DbHelperSQL.makeConnectTORTERA(".."), sql1);
            if (dt.Rows.Count > 0)
            {
                returnstring = dt.Rows[0]["imie"].ToString();
            }
            return returnstring;
        }

        /// <summary>
        /// 获取单位名称
        /// </summary>
        /// <returns></returns>
        public DataTable GetData()
        {
            DataTable returntable = new DataTable();
            string sql1 = "select realname from Frame_FrameUnit Where UnitNumber='LogID0'";
            // The table created above is replaced by the query result, so callers receive whatever
            // QueryTable returns for UnitNumber 'LogID0'.
            returntable = DbHelperSQL.QueryTable(DbHelperSQL.makeConnectTORTERA(".."), sql1);
            return returntable;
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted T-SQL literal. A null value
        /// stays null, and string concatenation then treats it as empty, so a null user id becomes
        /// ''.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
