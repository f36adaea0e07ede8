/*
 * Builds SQL text by concatenation and runs it against the database named by DBName, creating a
 * fresh DbHelperSQL helper in each method that touches data. The methods read, update and delete
 * rows in P_OPERATOR and P_USERPOWER. New or updated users get permission rows copied from the
 * p_userpower rows of login mrerp in [MDMR4A]. Comma-separated login lists from callers go through
 * ToSqlInList before reaching an IN clause, and single values are quoted by doubling apostrophes.
 * No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPA8Solrarel
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 獲取某月中每天的信息
        /// </summary>
        /// <param name="TYPE">類型</param>
        /// <param name="month">月份</param>
        /// <param name="DBName">帳套</param>
        /// <returns></returns>
        public DataTable GetMonthlyReport(string TYPE, string month, string DBName)
        {
            DbHelperSQL SQLHelp = DbHelperSQL.CreateSqlHelper(DBName);

            // Passes TYPE and month to hsofmaxmonth as quoted literals with apostrophes doubled,
            // so O'B becomes 'O''B'; only the first result set is returned.
            return SQLHelp.Query("exec hsofmaxmonth '" + TYPE.Replace("'", "''") + "','" + month.Replace("'", "''") + "'").Tables[0];
        }

        /// <summary>
        /// Turns a comma-separated list into quoted SQL literals, trimming each item and unwrapping
        /// items already in single quotes so quoted and bare input give the same result. Example:
        /// "a, 'b', c'd" becomes 'a','b','c''d'. An empty string yields ''.
        /// </summary>
        private static string ToSqlInList(string list)
        {
            return string.Join(",", list.Split(',').Select(v =>
            {
                string s = v.Trim();
                // The length check stops a lone apostrophe from being read as an empty quoted
                // item; it is escaped to '''' instead.
                if (s.Length >= 2 && s[0] == '\'' && s[s.Length - 1] == '\'')
                {
                    s = s.Substring(1, s.Length - 2).Replace("''", "'");
                }
                return "'" + s.Replace("'", "''") + "'";
            }));
        }


        public override bool IsOrStopBranch(string EditionName)
        {
            // Returns true for every edition name without reading the argument.
            return true;
        }


        public override string IsDealerUserPower(string DBName)
        {
            // Returns the MRERP login plus every operator with p_type 1, newest first;
            // InsertDealerUsers writes p_type 1, so imported users appear here.
            string strSQL = "select NUM,LOGINID,LOGINSET,NAME,ISSTOP from p_operator where loginid='MRERP' or p_type=1 order by create_date desc";
            // The rows come back as a JSON string built by DBHelper.JsonStr.
            return DBHelper.JsonStr(DbHelperSQL.CreateSqlHelper(DBName), strSQL, 0);
        }

        public override DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder strSQL = new StringBuilder();
            // Sorted by ISOVERBDAMT even though only name and num are returned.
            strSQL.Append("select name,num from CONST_GROUP order by ISOVERBDAMT");
            return DbHelperSQL.CreateSqlHelper(DBName).Query(strSQL.ToString()).Tables[0];
        }

        /// <summary>
        /// 視圖用戶名的啟用帳套或者禁用再啟用帳套
        /// </summary>
        /// <param name="loginid">用戶名</param>
        /// <param name="loginset">啟用帳套</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            StringBuilder strSQL = new StringBuilder();
            // A loginset of "1" deletes the listed operators and "0" sets their LOGINSET to 0; any
            // other value appends nothing.
            if (loginset == "1")
            {
                strSQL.Append("DELETE FROM P_OPERATOR WHERE LOGINID IN (" + ToSqlInList(loginid) + ")");
            }
            else if (loginset == "0")
            {
                strSQL.Append("UPDATE P_OPERATOR SET LOGINSET=0 WHERE LOGINID IN (" + ToSqlInList(loginid) + ")");
            }
            return DbHelperSQL.CreateSqlHelper(DBName).ExecuteSql(strSQL.ToString());
        }


        /// <summary>
        /// 視圖用戶名的禁用批准通過與否狀態
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="isstop"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            StringBuilder strSQL = new StringBuilder();
            if (isstop == "1")
            {
                // isnull treats a NULL ISSTOP as 1, so only rows with ISSTOP 1 or NULL are deleted
                // and rows with ISSTOP 0 stay.
                strSQL.Append("DELETE FROM P_OPERATOR WHERE isnull(ISSTOP,1)=1 and LOGINID IN (" + ToSqlInList(loginid) + ")");
            }
            else if (isstop == "0")
            {
                // "0" clears the stop flag on every listed login whatever its current value.
                strSQL.Append("UPDATE P_OPERATOR SET ISSTOP=0 WHERE LOGINID IN (" + ToSqlInList(loginid) + ")");
            }
            return DbHelperSQL.CreateSqlHelper(DBName).ExecuteSql(strSQL.ToString());
        }


        /// <summary>
        /// 刪除用戶帳套
        /// </summary>
        /// <param name="num"></param>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            StringBuilder strSQL = new StringBuilder();
            // Both statements run as one batch, joined by a space. Permission rows matching any
            // listed login and any listed BTYPE go first, then the operator rows. Example: num
            // "A,B" with loginid "u1" removes u1's A and B rows, then u1.
            strSQL.Append("DELETE FROM P_USERPOWER WHERE ID IN (" + ToSqlInList(loginid) + ") AND BTYPE IN (" + ToSqlInList(num) + ")");
            strSQL.Append(" DELETE FROM P_OPERATOR WHERE LOGINID IN (" + ToSqlInList(loginid) + ")");
            return DbHelperSQL.CreateSqlHelper(DBName).ExecuteSql(strSQL.ToString());
        }



        /// <summary>
        /// 查詢用戶名的啟用帳套狀態
        /// </summary>
        /// <param name="customerid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            StringBuilder strSQL = new StringBuilder();
            string strStrSubsbuder = string.Empty;

            string[] Arrcustomerid = new string[customerid.Length];

            // An empty customerid gives a zero-length array, so the loop is skipped and the query
            // asks only for MRERP.
            if (customerid != "")
            {
                Arrcustomerid = customerid.Split(new char[] { ',' });
            }
            else
            {
                strStrSubsbuder = "'MRERP',";
            }

            for (int i = 0; i < Arrcustomerid.Length; i++)
            {
                string[] num = Arrcustomerid[i].Split(new char[] { '!' });
                // Items are read as login!flag. A flag of "0" adds 'MRERP' instead of the login,
                // so "u1!1,u2!0" gives 'u1','MRERP'. An item without '!' makes num[1] throw
                // IndexOutOfRangeException.
                if (num[1] == "0")
                {
                    strStrSubsbuder = strStrSubsbuder + "'MRERP',";
                }
                else
                {
                    strStrSubsbuder = strStrSubsbuder + "'" + num[0].Replace("'", "''") + "',";
                }
            }
            // Removes the trailing comma left after the last quoted item.
            strStrSubsbuder = strStrSubsbuder.Remove(strStrSubsbuder.Length - 1, 1);


            // id1 and id2 are the nine characters of LOGINSET from 1-based positions 5 and 15, and
            // id3 and id4 are the single characters at 4 and 14. A NULL LOGINSET gives '其他' for
            // id1/id2 and '!' for id3/id4.
            strSQL.Append("select p_operator.NUM,p_operator.LOGINID,p_operator.NAME,isnull(substring(p_operator.LOGINSET,5,9),'其他') id1,");
            strSQL.Append(" isnull(substring(p_operator.LOGINSET,15,9),'其他') id2,");
            strSQL.Append(" isnull(substring(p_operator.LOGINSET,4,1),'!') id3,isnull(substring(p_operator.LOGINSET,14,1),'!') id4,");
            strSQL.Append(" isstop,LOGINSET from p_operator where loginid in (" + strStrSubsbuder + ") order by create_date");
            return DbHelperSQL.CreateSqlHelper(DBName).Query(strSQL.ToString()).Tables[0];
        }


        /// <summary>
        /// d導入用戶
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
            StringBuilder strSQL = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int ii = 0; ii < dt.Rows.Count; ii++)
                {
                    // Each row inserts an operator, using column 登錄拋 for both NUM and NAME and
                    // today's date as CREATE_DATE, with fixed values for the remaining columns,
                    // including p_type 1 and ISSTOP 1.
                    strSQL.Append("INSERT INTO P_OPERATOR(LOGINID,NUM,CREATE_DATE,Department,NAME,LOGINSET,PASSWORD,p_type,ISSTOP,epower,ISCHANGEPYS) VALUES ('"
                        + dt.Rows[ii]["登錄名"].ToString().Replace("'", "''")
                        + "','"
                        + dt.Rows[ii]["登錄拋"].ToString().Replace("'", "''")
                        + "','"
                        + DateTime.Now.ToString("yyyy-MM-dd")
                        + "','"
                        + dt.Rows[ii]["單據類型"].ToString().Replace("'", "''")
                        + "','"
                        + dt.Rows[ii]["登錄拋"].ToString().Replace("'", "''")
                        + "',0,123,1,1,9999999999999,0) ");
                    // The user's existing P_USERPOWER rows are then deleted and replaced by a copy
                    // of every mrerp row in MDMR4A, so the user starts with that login's
                    // permissions.
                    strSQL.Append("DELETE FROM P_USERPOWER WHERE ID IN ('"
                        + dt.Rows[ii]["登錄名"].ToString().Replace("'", "''")
                        + "') INSERT INTO P_USERPOWER SELECT BTYPE,pgid BPRG,'"
                        + dt.Rows[ii]["登錄名"].ToString().Replace("'", "''")
                        + "' ID,'0' ISSELF,code CODE FROM [MDMR4A].[dbo].p_userpower WHERE loginid='mrerp' ");
                }
            }
            // All rows go in one batch. With an empty table strSQL stays empty. ExecuteSql's
            // result is returned unchanged.
            return DbHelperSQL.CreateSqlHelper(DBName).ExecuteSql(strSQL.ToString());
        }



        /// <summary>
        /// 设置用户权限
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="DBName"></param>
        public override int SetNextDealerUsers(string id, string name, string DBName)
        {
            StringBuilder strSQL = new StringBuilder();
            // Escaped once up front because id and name each appear twice in the statement below.
            id = id.Replace("'", "''");
            name = name.Replace("'", "''");
            // Replaces the permissions for the single BTYPE given by name. The id's rows for that
            // BTYPE are deleted, then mrerp's rows for it are copied from MDMR4A under this id.
            // Other BTYPEs are untouched.
            strSQL.Append("DELETE FROM P_USERPOWER WHERE ID IN ('" + id + "') AND BTYPE='" + name
                + "' INSERT INTO P_USERPOWER(BTYPE,BPRG,ID,ISSELF,code) SELECT BTYPE,PGID BPRG,'" + id
                + "' ID,'0' ISSELF,code FROM [MDMR4A].[dbo].p_userpower WHERE loginid='mrerp' AND BTYPE='" + name + "'");
            return DbHelperSQL.CreateSqlHelper(DBName).ExecuteSql(strSQL.ToString());
        }

    }
}
