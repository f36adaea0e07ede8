/*
 * Builds SQL text for the SQLite file that GetSQLitePath resolves from DBName, then runs it
 * through the base class's ExecuteNonQuery, ExecuteScalar or ExecuteDataTable helpers.
 * NewOrUpdateUser writes one login across the falogin, fauser and UserID tables as a single
 * multi-statement command. The other methods page or list UserID rows and read or change
 * TimeSpanSign rules. String inputs go through SqlValue before being placed inside quoted
 * literals.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace DBUtility.WEBEditionName
{
   public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
       #region 新建用户
       /// <summary>
       /// 新建用户
       /// </summary>
       /// <param name="OperationType">操作类型</param>
       /// <param name="SysType">系统类型</param>
       /// <param name="LoginID">登陆账户</param>
       /// <param name="LoginName">登陆名称</param>
       /// <param name="PassWord">登陆密码</param>
       /// <param name="empore">工号（管理员和员工合并，下拉选择）</param>
       /// <param name="loginset">账户权限</param>
       /// <param name="DBName">数据库名字</param>
       public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
       {
           string[] hcdate;
           StringBuilder Sql = new StringBuilder();
           LoginID = SqlValue(LoginID);
           LoginName = SqlValue(LoginName);
           PassWord = SqlValue(PassWord);
           loginset = SqlValue(loginset);
           Comment = SqlValue(Comment);
           string empore2 = SqlValue(empore);
           char[] sp = new char[] { '(' };
           // empore is expected in the form "A(B": hcdate[0] ("A") fills both Eno and Ename, and
           // hcdate[1] ("B") fills both Dep and DepName. If there is no '(', hcdate[1] throws
           // IndexOutOfRangeException. A null empore throws at Split.
           hcdate = empore2.Split(sp);
           // The match on "NEW" or "UPDATE" is case-sensitive. Any other value leaves Sql empty,
           // and that empty text is still handed to ExecuteNonQuery.
           if (!string.IsNullOrEmpty(OperationType))
           {
               if (OperationType.Equals("NEW"))
               {
                   Sql.Append(new StringBuilder().AppendFormat("INSERT INTO falogin (syschoice,LoginID,LoginName,Eno,Ename,PassWord,Dep,DepName,rowset,addtime,comment) VALUES ({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}');", SysType, LoginID, LoginName, hcdate[0], hcdate[0], PassWord, hcdate[1], hcdate[1], loginset, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), Comment));
                   // The fauser row stores LoginID in both Login and f1, with a fixed placeholder
                   // in f13. It must be inserted before the next statement, which sets logintime
                   // on it.
                   Sql.Append(new StringBuilder().AppendFormat("INSERT INTO fauser (Login,f1,f13,state1) VALUES ('{0}','{1}','0000-00-00 00:00:00',null);", LoginID, LoginID));
                   Sql.Append(new StringBuilder().AppendFormat("UPDATE fauser SET logintime='{1}' where Login ='{0}';", LoginID, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")));
               }
           }
           if (!string.IsNullOrEmpty(OperationType))
           {
               if (OperationType.Equals("UPDATE"))
               {
                   // Rows for this LoginID with state 3 are removed first. This statement has no
                   // trailing semicolon, so the next one begins with ';' to separate them.
                   Sql.Append(new StringBuilder().AppendFormat("DELETE FROM falogin WHERE LoginID = '{0}'{1}", LoginID, " AND state = 3"));
                   // Every WHERE here matches on the same LoginID it writes. The row keeps its ID,
                   // and only the name, employee, department, password and comment columns take
                   // new values.
                   Sql.Append(new StringBuilder().AppendFormat(";UPDATE falogin SET LoginID='{0}',LoginName='{1}' ,Eno='{2}' ,Ename='{3}' ,Dep='{4}' ,DepName='{5}' ,PassWord='{6}' ,comment='{7}' where LoginID ='{8}';", LoginID, LoginName, hcdate[0], hcdate[0], hcdate[1], hcdate[1], PassWord, Comment, LoginID));
                   Sql.Append(new StringBuilder().AppendFormat("UPDATE fauser SET Login='{0}' where Login ='{1}';", LoginID, LoginID));
                   Sql.Append(new StringBuilder().AppendFormat("UPDATE fauser SET f1='{0}' where f1 ='{1}';", LoginID, LoginID));
                   Sql.Append(new StringBuilder().AppendFormat("UPDATE UserID SET Uid='{0}' where Uid ='{1}';", LoginID, LoginID));
                   Sql.Append(new StringBuilder().AppendFormat("UPDATE falogin SET hcid='{0}' where hcid ='{1}';", LoginID, LoginID));
                   Sql.Append(new StringBuilder().AppendFormat("UPDATE falogin SET f15='{0}' where f15 ='{1}'", LoginID, LoginID));
               }
           }
           return ExecuteNonQuery(GetSQLitePath(DBName), CommandType.Text, Sql.ToString());
       }
       #endregion

        #region 查询自动签到人列表
            /// <summary>
            /// 查询自动签到人列表
            /// </summary>
        public override DataTable GetAutoCheckInList(int page, int pagesize,ref  int count, string DBName)
        {
            string sql = "select count(0) from UserID";
            // count gets the total number of UserID rows, whatever page is asked for, and is
            // returned to the caller through ref.
            count =Convert.ToInt32( ExecuteScalar(GetSQLitePath(DBName),CommandType.Text,sql));
            StringBuilder Sql = new StringBuilder();
            // page acts as a zero-based row offset, not a page number, and both bounds are
            // inclusive. For example, page=20 and pagesize=10 selects rowno 21 through 30. Paging
            // depends on the rowno column stored in UserID.
            Sql.Append(new StringBuilder().AppendFormat("select id,Uid,word,eno as Eno,empcn as Ename,dimensionality from (select rowno,* from UserID) where  rowno >= {0} and rowno <= {1}", page + 1, page + pagesize));
            return ExecuteDataTable(GetSQLitePath(DBName), CommandType.Text, Sql.ToString());

        }
        #endregion

            #region 查询所有自动签到人
            /// <summary>
            /// 查询所有自动签到人
            /// </summary>
            /// <param name="DBName"></param>
            public override DataTable GetALLAutoCheckInList(string DBName)
            {
                StringBuilder Sql = new StringBuilder();
                // Returns every UserID row without paging and with fewer columns than
                // GetAutoCheckInList.
                Sql.Append(new StringBuilder().AppendFormat("select id,Uid,eno as Eno from UserID"));
                return ExecuteDataTable(GetSQLitePath(DBName), CommandType.Text, Sql.ToString());

            }
            #endregion

            #region  查询时间规则
            public override DataTable GetTimeSpanSign(string DBName)
            {
                StringBuilder Sql = new StringBuilder();
                // The aliases give callers the column names Name, TimeSpan and NoRolesTime.
                Sql.Append(new StringBuilder().AppendFormat("select id,sign as Name,timespan as TimeSpan,timesetting as NoRolesTime from TimeSpanSign"));
                return ExecuteDataTable(GetSQLitePath(DBName), CommandType.Text, Sql.ToString());

            }
            #endregion

            #region  修改时间规则
            public override int UpdateTimeSpanSign(string tine, string DBName)
            {
                StringBuilder Sql = new StringBuilder();
                // Only the rule whose sign equals the fixed "自动签到" text is changed. The new
                // timespan is quote-escaped.
                Sql.Append(new StringBuilder().AppendFormat("update  TimeSpanSign set timespan = '{0}' where  sign ='{1}'", SqlValue(tine), "自动签到"));
                return ExecuteNonQuery(GetSQLitePath(DBName), CommandType.Text, Sql.ToString());

            }
            #endregion

            /// <summary>
            /// Doubles each single quote so the value can sit inside a '...' literal, for example
            /// O'Neil becomes O''Neil. Null is returned unchanged, and AppendFormat then writes it
            /// as an empty string.
            /// </summary>
            private static string SqlValue(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }

        }
}
