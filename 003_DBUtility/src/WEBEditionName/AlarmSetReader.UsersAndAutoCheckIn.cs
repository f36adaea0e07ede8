/*
 * Reads and writes user rows and a single global setting through SQL strings built here and run
 * against the connection string resolved from DBName. NewOrUpdateUser unpacks a comma-separated
 * bundle into four user columns and, depending on the operation, sends an insert batch or an
 * update batch in one call. The auto check-in readers select users by the same three filters, so
 * the count from GetAutoCheckInList matches the rows either list can return. Every text value goes
 * through Quote before being placed inside single quotes.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// OperationType is compared case-sensitively, so only the exact strings "add" and "update"
        /// add statements to the batch.
        /// </summary>
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // empore must hold at least four comma-separated parts in a fixed order: "12,3,19,1"
            // gives StoreNumid 12, StoreNumTypeid 3, StoreNumTypeName 19 and EmployeStatus 1.
            // Fewer parts throw IndexOutOfRangeException when the add or update branch indexes
            // them, and a null empore throws here, whatever the operation.
            string strcode = empore;
            char[] charSeparator = new char[] { ',' };
            string[] result = strcode.Split(charSeparator);

            if (OperationType != null)
            {
                if (OperationType.Equals("add"))
                {
                    strSql.Append("insert into t_User(");
                    strSql.Append("SysType,");
                    strSql.Append("LoginID,");
                    strSql.Append("LoginName,");

                    strSql.Append("StoreNumid,");
                    strSql.Append("StoreNumTypeid,");

                    strSql.Append("PassWord,");

                    strSql.Append("StoreNumTypeName,");
                    strSql.Append("EmployeStatus,");

                    strSql.Append("LoginSet,");

                    strSql.Append("LastLoginDateTime,");

                    strSql.Append("Comment");
                    strSql.Append(")");

                    strSql.Append(" values (");

                    strSql.Append("" + SysType + ",");

                    strSql.Append("'" + Quote(LoginID) + "',");
                    strSql.Append("'" + Quote(LoginName) + "',");

                    strSql.Append("'" + Quote(result[0]) + "',");
                    strSql.Append("'" + Quote(result[1]) + "',");

                    strSql.Append("'" + Quote(PassWord) + "',");

                    strSql.Append("'" + Quote(result[2]) + "',");
                    strSql.Append("'" + Quote(result[3]) + "',");

                    strSql.Append("'" + Quote(loginset) + "',");

                    // The login time is the server's local clock, formatted as a quoted literal.
                    strSql.Append("'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");

                    strSql.Append("'" + Quote(Comment) + "');");

                    // StoreNumName is filled after the insert, with the LoginID as its value.
                    strSql.Append(" update t_User set StoreNumName = '" + Quote(LoginID) + "' where LoginID = '" + Quote(LoginID) + "'; ");

                    strSql.Append(string.Format(" insert into t_UserLog(LoginID,LogDateTime) values ('" + Quote(LoginID) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); "));
                }
            }

            if (OperationType != null)
            {
                if (OperationType.Equals("update"))
                {
                    strSql.Append("Select * from t_user where loginid = '" + Quote(LoginID) + "';  ");
                    // The update matches on the LoginID that is passed in, so this call cannot
                    // change a user's LoginID. LoginSet is only written by the add branch.
                    strSql.Append("Update t_user set loginid = '" + Quote(LoginID) + "', loginname = '" + Quote(LoginName) + "', storenumid = '" + Quote(result[0]) + "', storenumtypeid = '" + Quote(result[1]) + "', StoreNumTypeName = '" + Quote(result[2]) + "', employestatus = '" + Quote(result[3]) + "', password = '" + Quote(PassWord) + "', comment = '" + Quote(Comment) + "'  where loginid = '" + Quote(LoginID) + "';  ");
                    strSql.Append("Update t_user set storenumname = '" + Quote(LoginID) + "' where loginid = '" + Quote(LoginID) + "';  ");
                    strSql.Append("Update t_UserRight set loginid = '" + Quote(LoginID) + "'  where loginid = '" + Quote(LoginID) + "';  ");
                    strSql.Append("Update t_UserStore set loginid = '" + Quote(LoginID) + "'  where loginid = '" + Quote(LoginID) + "';  ");
                    strSql.Append("Update t_UserReport set loginid = '" + Quote(LoginID) + "'  where loginid = '" + Quote(LoginID) + "';  ");
                    strSql.Append("Update t_UserLog set loginid = '" + Quote(LoginID) + "' where loginid = '" + Quote(LoginID) + "'; ");
                }
            }
            // All statements built above go to the database together in a single ExecuteSql call,
            // and its result is returned unchanged.
            return DbHelperSQL.ExecuteSql(SQLStringHelper.GetConnectionString(DBName), strSql.ToString());
        }
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            // These filters match the add branch's layout: a StoreNumTypeName of 19 comes from the
            // third part of the comma bundle.
            string sql = @"SELECT count(1) FROM `t_user` where SysType=1 and StoreNumTypeName=19 and EmployeStatus=1";
            count = Common.ObjectToInt(DbHelperSQL.GetSingle(SQLStringHelper.GetConnectionString(DBName),sql));
            StringBuilder sbsql = new StringBuilder();
            // MySQL LIMIT offset,count uses page directly as a row offset, not a page number: page
            // 20 with pagesize 10 returns rows 21 to 30.
            sbsql.AppendFormat(@"SELECT LoginId,StoreNumName FROM `t_user` where SysType=1 and StoreNumTypeName=19 and EmployeStatus=1 limit {0},{1}", page, pagesize);
            return DbHelperSQL.Query(SQLStringHelper.GetConnectionString(DBName), sbsql.ToString()).Tables[0];
        }
        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            StringBuilder sbsql = new StringBuilder();
            // Same filter as the paged query, without LIMIT, so every matching user is returned.
            sbsql.Append(@"SELECT LoginId,StoreNumName FROM `t_user` where SysType=1 and StoreNumTypeName=19 and EmployeStatus=1");
            return DbHelperSQL.Query(SQLStringHelper.GetConnectionString(DBName), sbsql.ToString()).Tables[0];
        }
        public override DataTable GetTimeSpanSign(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns a table with a single value column, which has no rows if the TimeSpanSign
            // key is absent.
            strSql.Append("select value from globalaudit where keyvalue='TimeSpanSign'");
            return DbHelperSQL.Query(SQLStringHelper.GetConnectionString(DBName), strSql.ToString()).Tables[0];
        }
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only the existing TimeSpanSign row is updated. If that key is missing, no row is
            // created.
            strSql.Append("update globalaudit set value='" + Quote(tine) + "' where keyvalue='TimeSpanSign'");
            return DbHelperSQL.ExecuteSql(SQLStringHelper.GetConnectionString(DBName), strSql.ToString());
        }

        /// <summary>
        /// Doubling each single quote lets the value sit inside a single-quoted SQL literal. A null
        /// value stays null, which string concatenation turns into an empty literal.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
