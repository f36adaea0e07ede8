/*
 * Builds SQL text against JEUser and its related rights tables, then runs it on the database named
 * by DBName through DbHelperSQLP. It covers importing employees as new user rows and finding a
 * user's rights group or login restriction. It also pages user and rights lists, checks for a
 * rights group, and sets or clears the pnoneMode column. Most string inputs pass through
 * SqlLiteral before they are placed inside quoted literals. The paging methods first run a count
 * query and set the ref count, then fetch one row window. No state is kept between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal: it's becomes
        /// it''s. Null stays null, and string.Format and string.Concat insert it as nothing.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Selects the JEUser rows that match the etypeid filter. It then builds one batch that
        /// adds a JEUser row and a JEUserLog row for each selected user and runs the batch in one
        /// ExecuteSql call. Returns the number of selected rows, or 0 when none match. fullName
        /// gets the usernames whose login id was found to exist, separated by newlines.
        /// </summary>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            string roleStr = string.Empty;

            // An empty or null etypeid adds no filter, so every JEUser row is selected.
            if (!string.IsNullOrEmpty(etypeid))
            {
                char[] charSeparator1 = new char[] { ',' };
                string[] strVar = etypeid.Split(charSeparator1);
                for (int i = 0; i < strVar.Length; i++)
                {
                    // Each comma-separated entry is cut before its first '(', so
                    // "12(Sales),7(Store)" yields 12, then 7.
                    string strValue1 = strVar[i].Substring(0, strVar[i].IndexOf('('));
                    if (strValue1.Equals("-1"))
                    {
                        // An entry of -1 adds a jeid = -1 condition instead of a type match.
                        roleStr += string.Format(@" OR jeuser.jeid = {0}", -1);
                    }
                    else if (i == 0)
                    {
                        // Only the first entry is matched exactly; later entries use LIKE. With
                        // "12(..),7(..)", type '12' matches exactly, and so does any etypeid that
                        // contains 7.
                        roleStr += string.Format(@" OR jeuser.etypeid = '{0}'", SqlLiteral(strValue1));
                    }
                    else
                    {
                        roleStr += string.Format(@" OR jeuser.etypeid like '%{0}%'", SqlLiteral(strValue1));
                    }
                }
                // Starting from 1=0 makes the OR chain the whole condition. A single entry 12
                // gives " AND (1=0 OR jeuser.etypeid = '12')".
                roleStr = " AND (1=0" + roleStr + ")";
            }

            string strSql = string.Format(@"SELECT jeuser.jelogid,jeuser.personid,''ptypeid
                                                    ,jeuser.username,'1'validated,98 usertype,isnull(sf_getrightsgroup(),'')rightsgroup, jeuser.* 
                                                    FROM JEUser with(nolock) WHERE 1=1 {0}", roleStr);

            var dt = DbHelperSQLP.Query(DBName, strSql).Tables[0];

            int count = 0;

            if (dt.Rows.Count > 0)
            {
                strSql = string.Empty;
                string loginId = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Looks the selected login id up again in JEUser to choose the id for the new
                    // row.
                    string strExists = "SELECT jelogid FROM JEUser with(nolock) WHERE jelogid = '" + SqlLiteral(dt.Rows[i]["jelogid"].ToString()) + "'";

                    // If the id exists, the new row's id gets "1" appended (abc becomes abc1), and
                    // the username is added to fullName.
                    if (DbHelperSQLP.Query(DBName, strExists).Tables[0].Rows.Count > 0)
                    {
                        fullName = fullName + dt.Rows[i]["username"].ToString() + "\n";
                        loginId = dt.Rows[i]["jelogid"].ToString() + "1";
                    }
                    else
                    {
                        loginId = dt.Rows[i]["jelogid"].ToString();
                    }

                    // Each new user row uses loginId as both jelogid and rightsgroup, with
                    // validated '1' and usertype 98.
                    strSql = string.Concat(new string[]
                    {
                        strSql,
                        @" INSERT INTO JEUser(jelogid,username,personid,validated,usertype,rightsgroup) VALUES('",
                        SqlLiteral(loginId),
                        "','",
                        SqlLiteral(dt.Rows[i]["username"].ToString()),
                        "','",
                        SqlLiteral(dt.Rows[i]["personid"].ToString()),
                        @"','1',98,'",
                        SqlLiteral(loginId),
                        "');"
                    });

                    // The log row records the local time as yyyy-MM-dd HH:mm:ss text.
                    strSql = string.Concat(new string[]
                    {
                        strSql,
                        @" INSERT INTO JEUserLog(jelogid,createdate) VALUES('",
                        SqlLiteral(loginId),
                        "','",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        "');"
                    });
                }

                if (!string.IsNullOrEmpty(fullName))
                {
                    // Removes the trailing newline left by the last appended username.
                    fullName = fullName.Substring(0, fullName.Length - 1);
                }

                // All inserts built in the loop go to the database together in this one call.
                DbHelperSQLP.ExecuteSql(DBName, strSql);
                count = dt.Rows.Count;
            }

            return count;
        }
        /// <summary>
        /// Runs SP_PLATFORM_USER_POWER through ExecuteScalar, passing the column list string, and
        /// returns the scalar result as text.
        /// </summary>
        public override string IsUserPower(string DBName)
        {
            string strSql = "SP_PLATFORM_USER_POWER";

            return DbHelperSQLP.ExecuteScalar(DBName, strSql, "[TASKTYPE],[CONTENT]").ToString();
        }
        /// <summary>
        /// 角色绑定
        /// </summary>
        /// <param name="loginid">自己登录账号</param>
        /// <param name="DBName">账套</param>
        /// <returns></returns>
        public override System.Data.DataTable IsUserLimit(string loginid, string DBName)
        {
            // Returns the JEUser rows whose jelogid equals loginid, each with the value of
            // sf_getrightsgroup(). An unknown loginid yields an empty table.
            string strSql = string.Format(@"SELECT jelogid,sf_getrightsgroup() rightsgroup FROM JEUser with(nolock) WHERE jelogid = '{0}'", SqlLiteral(loginid));

            return DbHelperSQLP.Query(DBName, strSql).Tables[0];
        }
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            // The count uses the same joins as the page query, so the total matches the rows that
            // the paged query can return.
            string strSql = @"SELECT count(1)
	                            FROM (SELECT * FROM JEUser with(nolock) WHERE 1=1) JEUser
	                            LEFT JOIN RightsGroup with(nolock) ON RightsGroup.rightsgroupid=JEUser.rightsgroup
	                            LEFT JOIN sysleveldef with(nolock) ON sysleveldef.typeid = JEUser.etypeid AND sysleveldef.leveltypeid = 'EmployeeType'
	                            LEFT JOIN StockDataRights with(nolock) ON StockDataRights.RightsGroupID = JEUser.rightsgroup 
	                            AND StockDataRights.billno = 'user'";

            count = Convert.ToInt32(DbHelperSQLP.GetSingle(DBName, strSql));

            // page is a row offset, not a page number: page=20 with pagesize=10 returns row_number
            // 21 to 30, ordered by level and then classcode.
            string strSql_2 = string.Format(@";WITH cte as(select jelogid,username,usertypename,classcode,level,RightsGroupJointStr,PersonnelIdsjTb, row_number()over(order by level,classcode)as row_number from (
                                SELECT cast('true' as varchar(10))S,*,isnull(StockDataRights.RightsGroupJoint,'') RightsGroupJointStr
                                ,StockDataRights.PersonnelIds PersonnelIdsjTb
	                            FROM (SELECT * FROM JEUser with(nolock) WHERE 1=1) JEUser
	                            LEFT JOIN RightsGroup with(nolock) ON RightsGroup.rightsgroupid=JEUser.rightsgroup
	                            LEFT JOIN sysleveldef with(nolock) ON sysleveldef.typeid = JEUser.etypeid AND sysleveldef.leveltypeid = 'EmployeeType'
	                            LEFT JOIN StockDataRights with(nolock) ON StockDataRights.RightsGroupID = JEUser.rightsgroup 
	                            AND StockDataRights.billno = 'user') a) 
                                select * from cte where row_number between {0} and {1};", page + 1, page + pagesize);

            return DbHelperSQLP.Query(DBName, strSql_2).Tables[0];
        }

        /// <summary>
        /// 是否被限制人员登陆
        /// </summary>
        /// <param name="typeid">账号</param>
        /// <returns></returns>
        public override System.Data.DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string strEx = "";
            // Without VirualName the condition 1=2 is used, so the query returns no rows.
            if (!string.IsNullOrEmpty(VirualName))
            {
                strEx = string.Format(@" and jeuser.personid = '{0}'", SqlLiteral(VirualName));
            }
            else
            {
                strEx = " and 1=2 ";
            }

            // A row comes back only when typeid equals both the decrypted highest loginid in
            // sys_license and the user's jelogid, and the user has validated '1'.
            string strSql = string.Concat(new string[]
            {
                @"SELECT jeuser.jelogid
		                                                      ,jeuser.personid
		                                                      ,jeuser.ptypeid
		                                                      ,jeuser.username
		                                                      ,jeuser.validated
		                                                      ,jeuser.etypeid
	                                                      FROM (SELECT sf_decrypt(max(s.loginid))loginid FROM sys_license s)sys_license,
	                                                      JEUser WHERE 1=1 and sys_license.loginid = '",
                SqlLiteral(typeid),
                @"' and JEUser.jelogid = '",
                SqlLiteral(typeid),
                @"' and JEUser.validated = '1' ",
                strEx,
                @" ORDER BY jeuser.jelogid"
            });

            return DbHelperSQLP.Query(DBName, strSql).Tables[0];
        }

        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            string strSql = string.Format(@"UPDATE JEUser SET pnoneMode = '{0}' WHERE jelogid = '{1}'", SqlLiteral(guid), SqlLiteral(loginid));

            // Returns true only when at least one row was updated, so an unknown loginid gives
            // false.
            if (DbHelperSQLP.ExecuteSql(DBName, strSql) <= 0)
            {
                return false;
            }

            return true;
        }

        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // Setting pnoneMode to null clears the binding. As with the update, false means no row
            // matched loginid.
            string strSql = string.Format(@"UPDATE JEUser SET pnoneMode = null WHERE jelogid = '{0}'", SqlLiteral(loginid));
            if (DbHelperSQLP.ExecuteSql(DBName, strSql) <= 0)
            {
                return false;
            }

            return true;
        }

        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Uses the same offset window as the user list, ordered by rightsgroupid: page=0 with
            // pagesize=15 gives rows 1 to 15.
            string strSql = string.Format(@";WITH cte as(SELECT *, row_number()over(order by rightsgroupid) as row_number from RightsGroup with(nolock)) 
                                            select * from cte where row_number between {0} and {1}", page + 1, page + pagesize);

            string strSql_2 = string.Format(@"select count(1) from RightsGroup with(nolock)");

            // The count covers the whole RightsGroup table, whatever window is requested.
            count = Convert.ToInt32(DbHelperSQLP.GetSingle(DBName, strSql_2));

            return DbHelperSQLP.Query(DBName, strSql).Tables[0];
        }
        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is appended directly after the table name in both queries, so the count and
            // the page share one filter. It must bring its own leading space and keyword.
            string strSql = @"select count(1) from empowerment" + strWhere;
            count = Convert.ToInt32(DbHelperSQLP.GetSingle(DBName, strSql));

            StringBuilder strSql_2 = new StringBuilder();
            // qxcodedata01 to qxcodedata05 come back as null columns, and Crestorno is renamed
            // New_Crestorno. Rows are windowed by qxid from page+1 to page+pagesize.
            strSql_2.Append(string.Format(@";WITH cte as(SELECT *, row_number()over(order by qxid) as row_number FROM
                                           (SELECT qxid,qxname,qxtypename,qxlevel,qxcodefc,qxcodemain,qxcodetask,qxcodeauditing,qxcodeoutputed,qxcodenodevice,qxcodeyielda,qxcodeexpenses,qxcodecliqueresig,qxcodepinsign,qxcodeproductionorder,qxcodealloted,qxcodestock,qxcodeckhistory,
                                                    qxcodecheckmis,qxcodeassessforya,qxcodestopproduction,qxcodestopworkshop,qxcodestopcollaborate,qxcodestopdepartment,qxcoderequisition,qxcodewagesscale,qxcodeconferment,qxcodereturngoods,
                                                    qxcodeaccessall,qxcodegrantall,qxcodefcall,qxcodedownstop,qxcodeworkreport,qxcodedirectcost,qxcodesampleprocess,qxcodesampleorder,qxcodecheckstandard,qxcodestopofeditor,null qxcodedata01,null qxcodedata02,
                                                    null qxcodedata03,null qxcodedata04,null qxcodedata05,qxcodeweblogin,qxrefreshutil,qxprintutil,Crestorno New_Crestorno
                                           FROM empowerment" + strWhere + @") a)
                                            select * from cte where row_number between {0} and {1};", page + 1, page + pagesize));

            return DbHelperSQLP.Query(DBName, strSql_2.ToString()).Tables[0];
        }
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            string strSql = string.Format(@"SELECT qxid  FROM EmpqxArcType WHERE qxNameCode = '{0}' and qxType = '{1}'", SqlLiteral(limitCode), SqlLiteral(limitName));

            // True only when the first qxid found for the code and type pair is positive. A null
            // result converts to 0 and so reads as false.
            return Convert.ToInt32(DbHelperSQLP.GetSingle(DBName, strSql)) > 0;
        }
    }
}
