/*
 * Answers login, permission and seal-image questions for a named database by overriding members of
 * BaseWEBEditionName. Each public method builds SQL text from looked-up string fragments plus
 * caller values, which pass through EscapeSqlText, then runs it through ConnectionFactory or
 * DbHelper. Query methods read only the first cell of the first row and turn it into a status
 * code, while the image methods return the integer that DbHelper.OperateSqliteDataBase gives back.
 * No state is kept between calls, and each public method takes the database name as a parameter.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        #region
        /// <summary>
        /// 验证登录，判断是不是管理员
        /// </summary>
        /// <param name="limit">权限条件</param>
        /// <param name="loginid">登录者id</param>
        /// <param name="DBname">数据库名字</param>
        /// <returns></returns>
        public override int Permissions(string limit,string loginid,string DBname)
        {
            // -1问题数据
            int pd = -1;
            // The limit value goes into the template as given, while loginid has its single quotes
            // doubled first.
            System.Text.StringBuilder str_WhereSql = new System.Text.StringBuilder(string.Format(StringTable.GetString(12650), limit, EscapeSqlText(loginid)));
            // Only the first table of the returned set is read.
            DataTable permissions = ConnectionFactory.Build(Convert.ToString(DBname), str_WhereSql.ToString()).Tables[0];
            if (permissions.Rows.Count > 0)
            {
                // Only the first column of the first row is checked: the text "1" gives 0, and any
                // other value gives 1, including a DBNull, whose ToString is empty.
                if (permissions.Rows[0][0].ToString() == "1")
                {
                    pd = 0;//有权限登录
                }
                else
                {
                    pd = 1;//没权限登录
                }
            }
            else
            {
                // No matching row is reported as 2, so every path overwrites the starting value.
                pd = 2;//没数据
            }
            // Result codes are 0 for permitted, 1 for denied and 2 for no matching row.
            return pd;
        }

        /// <summary>
        /// 开发员登录验证
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override bool DeveloperLogin(string username, string password, string DBName)
        {
            string pasword = "passwords";
            System.Text.StringBuilder str_WhereSql = new System.Text.StringBuilder();
            // The table name comes from GetSystemrights_PersonalInformation for the database file
            // name with the sqlite extension. The userid filter is escaped, SqlAdmin is appended
            // as a further condition, and DBCommandSQLText wraps the whole statement.
            str_WhereSql.Append( DBCommandSQLText(DBName,string.Format("SELECT passwords FROM "+ GetSystemrights_PersonalInformation(DBName + CommonClass.sqliteExt, "AlarmSetReader") + " WHERE userid='{0}' and "+WEBEditionName.SqlText.SqlAdmin +"", EscapeSqlText(username))));
            DataTable passwordTable = DbHelper.returnDataTable(str_WhereSql, DBName + CommonClass.sqliteExt);
            // When no user row matches, the method returns false without any comparison.
            if (passwordTable.Rows.Count > 0)
            {
                if (DbHelper.ReturnParameter(password) == DbHelper.ReturnParameter(pasword))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 打开信息权限
        /// </summary>
        /// <param name="loginid">登录id</param>
        /// <param name="DBName">数据库名字</param>
        /// <returns></returns>
        public override int OpenMessageRights(string loginid,string DBName)
        {
            // This default is kept when the registry value is "1", the name is not in the list and
            // the user query returns no rows.
            int rights = IntConstants.GetIndex(99200);
            string authenticodeAuthentication = "authenticode_Authentication";
            // The authenticode_Authentication registry value is read for this database, and any
            // value other than "1" leads to the 99340 code.
            if (string.Equals(SystemRegistryKey.GetValue(Convert.ToString(DBName), authenticodeAuthentication, 0), "1"))
            {
                string[] exclusiveDatabases =
                {
                    StringTable.GetString(1884), StringTable.GetString(1903), StringTable.GetString(1922),
                    StringTable.GetString(1941), StringTable.GetString(13271), StringTable.GetString(1960),
                    StringTable.GetString(1998), StringTable.GetString(1979), StringTable.GetString(2017),
                    StringTable.GetString(2053), StringTable.GetString(2036), StringTable.GetString(2070),
                    StringTable.GetString(2087), StringTable.GetString(2164), StringTable.GetString(2181),
                    StringTable.GetString(2100), StringTable.GetString(2113), StringTable.GetString(2130),
                    StringTable.GetString(2147)
                };

                // Array.IndexOf uses default string equality, so the name must match an entry
                // exactly, case included, to skip the user query.
                if (Array.IndexOf(exclusiveDatabases, DBName) >= 0)
                {
                    rights = IntConstants.GetIndex(99312);
                }
                else
                {
                    // The escaped loginid sits between two looked-up fragments of the query.
                    string wherestr = StringTable.GetString(13290) + EscapeSqlText(loginid) + StringTable.GetString(13405);
                    DataTable dtuserTable = ConnectionFactory.Build(Convert.ToString(DBName), wherestr).Tables[0];

                    if (dtuserTable.Rows.Count > 0)
                    {
                        // As in Permissions, a first cell of "1" selects one code and any other
                        // value selects the other.
                        if (dtuserTable.Rows[0][0].ToString() == "1")
                        {
                            rights = IntConstants.GetIndex(99332);
                        }
                        else
                        {
                            rights = IntConstants.GetIndex(99336);
                        }
                    }
                }
            }
            else
            {
                rights = IntConstants.GetIndex(99340);
            }
            return rights;
        }

        /// <summary>
        /// 判断现有图纸是否图片存在
        /// </summary>
        /// <param name="ptypeid">报备编码</param>
        /// <param name="nubcount">数量</param>
        /// <param name="DBName">数据库名字</param>
        /// <returns></returns>
        public override int IfCommoditiesImagesExists(string ptypeid,string nubcount,string DBName)
        {
            System.Text.StringBuilder str_WhereSql = new System.Text.StringBuilder();
            // Both caller values are escaped, and the count returned by OperateSqliteDataBase is
            // passed straight back.
            str_WhereSql.Append(StringTable.GetString(13456) + EscapeSqlText(ptypeid) + StringTable.GetString(13565) + EscapeSqlText(nubcount) + StringTable.GetString(75));
            return DbHelper.OperateSqliteDataBase(Convert.ToString(DBName), str_WhereSql.ToString());
        }

        /// <summary>
        /// 生成章子
        /// </summary>
        /// <param name="ptypeid">备案编号</param>
        /// <param name="nub">编号</param>
        /// <param name="imageBytes">章子图片</param>
        /// <param name="DBName">数据库名字</param>
        /// <returns></returns>
        public override int NewSeal(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            System.Text.StringBuilder str_WhereSql = new System.Text.StringBuilder();
            // The image is not written into the SQL text; it goes as a separate argument to
            // OperateSqliteDataBase with the query.
            str_WhereSql.Append(string.Format(StringTable.GetString(13598) + EscapeSqlText(ptypeid) + StringTable.GetString(13738) + EscapeSqlText(nub) + StringTable.GetString(13745)));
            return DbHelper.OperateSqliteDataBase(Convert.ToString(DBName), str_WhereSql.ToString(), imageBytes);
        }

        private static string EscapeSqlText(string value)
        {
            // A null value is returned unchanged. For example, O'Brien becomes O''Brien, which SQL
            // reads back as a single quote inside a quoted literal.
            return value == null ? value : value.Replace("'", "''");
        }

        #endregion
    }
}
