/*
 * Runs user, rights-group and phone-binding SQL against Sys_Users, SE_UserGroup, HSystemMenus,
 * ctmain and ctlimit, always handing the statement text to SqlHelper as the @strSql parameter of
 * Procedures.PR_Sys_GeneralSelect. Reads return DataTables or scalars, and writes go through
 * ExecuteNonqueryTran, with success judged by the affected row count. Paged lists first run a
 * count query into the ref count argument, then select a row_number window from page+1 to
 * page+pagesize. Employee import reads matching users, checks each one against ctmain, and sends
 * all inserts as one batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// etypeid is a comma list whose entries look like "id|rest". For example "A01|x,B02|y"
        /// becomes " and (e.LoginId like 'A01') or e.LoginId like 'B02' ". Returns the number of
        /// users read, including renamed ones, and adds already-imported names to fullName.
        /// </summary>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            string etypeids = string.Empty;
            if (!string.IsNullOrWhiteSpace(etypeid))
            {
                string[] arEmpID = etypeid.Split(new char[] { ',' });
                for (int i = 0; i < arEmpID.Length; i++)
                {
                    // Takes the text before the first '|' and doubles single quotes. Each entry
                    // must contain '|', otherwise IndexOf returns -1 and Substring throws.
                    string tmpArEmpId = arEmpID[i].Substring(0, arEmpID[i].IndexOf('|')).Replace("'", "''");
                    if (tmpArEmpId.Equals("AllEmpId"))
                    {
                        // " or 1=1" makes the whole where clause true, because and binds tighter
                        // than or, so every user is imported.
                        etypeids = etypeids + string.Format(" or {0}=1", 1);
                    }
                    else if (i == 0)
                    { etypeids = etypeids + string.Format(" and (e.LoginId like '{0}')", tmpArEmpId); }
                    else
                    {
                        etypeids = etypeids + string.Format(" or e.LoginId like '{0}' ", tmpArEmpId);
                    }
                }
            }

            // The left joins keep users with no department or position row, and isnull turns those
            // columns into empty strings.
            string strSql = string.Format(@"select e.CtAutoID CTMainAutoId,isnull(e2.LoginId,'') DeptLoginId,e.isOnJob,e.LoginId,isnull(e1.[Name],'') Position,e.[Name],null as Port from Sys_Users e left JOIN Sys_Users e2 on e.DeptCtid=e2.CtAutoID left join SE_WLPosition e1 on e.PositionCtid=e1.CtAutoID where 1=1 {0}", etypeids);
            System.Data.DataTable emptb = SqlHelper.ExecuteDataTable(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", strSql));

            int impNum = 0;
            if (emptb.Rows.Count > 0)
            {
                strSql = string.Empty;
                string loginId = string.Empty;
                for (int w = 0; w < emptb.Rows.Count; w++)
                {
                    // Runs one existence query per user, before that user's inserts are built.
                    string existSql = "select ctmainloginid from ctmain where ctmainloginid='" + emptb.Rows[w]["LoginId"].ToString().Replace("'", "''") + "'";
                    if (SqlHelper.ExecuteDataTable(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", existSql)).Rows.Count > 0)
                    {
                        // A user already in ctmain is listed in fullName, with a trailing comma,
                        // and imported under loginId plus "_1", so "zhang" becomes "zhang_1".
                        fullName = fullName + emptb.Rows[w]["Name"].ToString() + ",";
                        loginId = emptb.Rows[w]["LoginId"].ToString().Replace("'", "''") + "_1";
                    }
                    else
                    {
                        loginId = emptb.Rows[w]["LoginId"].ToString().Replace("'", "''");
                    }
                    // The same loginId fills both ctmainloginid and ctmainvirtualname, with
                    // on-work '1' and source '0'.
                    strSql = string.Concat(new string[] { strSql, " insert into ctmain(ctmainloginid,ctmainname,ctmainposition,ctmainonwork,ctmainsource,ctmainvirtualname) values('", loginId, "','", emptb.Rows[w]["Name"].ToString().Replace("'", "''"), "','", emptb.Rows[w]["Position"].ToString().Replace("'", "''"), "','1','0','", loginId, "')" });
                    // The limit time is the server's local current time at second precision.
                    strSql = string.Concat(new string[] { strSql, " insert into ctlimit(ctmainloginid,ctlimittime) values('", loginId, "','", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "')" });
                }
                if (!string.IsNullOrWhiteSpace(fullName))
                {
                    // Drops the last trailing comma added above.
                    fullName = fullName.Remove(fullName.Length - 1, 1);
                }
                // All inserts for all users are sent in a single call.
                SqlHelper.ExecuteNonqueryTran(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", strSql));
                impNum = emptb.Rows.Count;
            }
            return impNum;
        }

        /// <summary>
        /// Returns the count as text.
        /// </summary>
        public override string IsUserPower(string DBName)
        {
            string strSql = @"select count(1) from HSystemMenus where LoginId = @UserID";
            return SqlHelper.ExecuteScalar(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", strSql)).ToString();
        }
        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            // Only on-job users match. Password is selected twice, the second copy under the alias
            // OldSecret.
            string strSql = "select LoginId,Password,Password OldSecret,UserCtid  from Sys_Users where LoginId='" + loginid.Replace("'", "''") + "'and IsOnJob='1'";
            return SqlHelper.ExecuteDataTable(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", strSql));
        }
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            String sqlusercount = "select count(*) as count1 from  Sys_Users where isOnJob='1'";
            // The total ignores paging, so callers can compute the page count.
            count = Convert.ToInt32(SqlHelper.ExecuteDataTable(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", sqlusercount)).Rows[0][0]);
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // page is a zero-based row offset, not a page number: page=20 and pagesize=10 return
            // rows 21 to 30, ordered by ctLoginName.
            strSql.Append(@"select * from (select row_number() over(order by ctLoginName) r, [Name],LoginId,LimitIsBack,UserGroupCtid UserId,UserCtid CTMainAutoId  from Sys_Users where isOnJob='1') AS tmp where r between " + (page + 1) + " and " + (page + pagesize) + "");
            return SqlHelper.ExecuteDataTable(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", strSql.ToString()));
        }
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string wherestr = "";
            if (!string.IsNullOrWhiteSpace(VirualName))
            {
                // A non-empty VirualName matches anywhere inside LoginId; otherwise the filter is
                // the always-true "1=1".
                wherestr = string.Format(@" LoginId like'%{0}%'", VirualName.Replace("'", "''"));
            }
            else
            {
                wherestr = @" 1=1 ";
            }
            // typeid names a column, so it is bracket-quoted rather than escaped as a string
            // literal.
            string typeColumn = QuoteColumnName(typeid);
            // Lists users who are not stopped, on job, of source type 0, with BindingPhoneMode 0
            // (the value delBindingPnoneMode writes) and a typeid column other than '0'. The
            // collation makes ordering case, accent, kana and width sensitive.
            string sql = @"SELECT LoginID,Name,CtAutoID CTMainAutoId," + typeColumn + @" from Sys_Users where StopType!='1' and isOnJob='1' and UserSourceType='0' and  BindingPhoneMode=0  and " + typeColumn + @"!='0' and " + wherestr + "order by ctLoginName COLLATE Chinese_PRC_CS_AS_KS_WS";
            return SqlHelper.ExecuteDataTable(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", sql));
        }

        /// <summary>
        /// Wraps a name in brackets and doubles any inner ']'. An already-bracketed name is
        /// unwrapped first, so it is not quoted twice. Examples: "a]b" becomes "[a]]b]", "[x]"
        /// stays "[x]", and null becomes "[]".
        /// </summary>
        private static string QuoteColumnName(string name)
        {
            string column = (name ?? string.Empty).Trim();
            if (column.Length > 1 && column.StartsWith("[") && column.EndsWith("]"))
            {
                column = column.Substring(1, column.Length - 2).Replace("]]", "]");
            }
            return "[" + column.Replace("]", "]]") + "]";
        }

        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            // loginid and guid go as separate parameters next to @strSql, and guid is stored as
            // the binding mode. Returns true when at least one row changed.
            if (SqlHelper.ExecuteNonqueryTran(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", @"Update Sys_Users set BindingPhoneMode=@BindingPhoneMode Where LoginId = @UserName"), new SqlParameter("@UserName", loginid), new SqlParameter("@BindingPhoneMode", guid)) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // Resetting to '0' makes the user appear again in GetisstopUserRegister's list.
            string strSql = "Update Sys_Users set BindingPhoneMode='0' where LoginId='" + loginid.Replace("'", "''") + "'";
            if (SqlHelper.ExecuteNonqueryTran(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", strSql)) > 0)
            {
                return true;
            }
            else { return false; }
        }

        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Only active groups (state '1') are listed, newest CreateTime first, using the same
            // zero-based row offset as the other pages.
            string strSql = "select * from (select row_number() over(order by CreateTime desc) r,LoginId,CtAutoID CTHRGMAUTOID,[Name] CTNAME,Remarks CTBAK,Remarks Bak from SE_UserGroup Where state ='1' ) as exam where exam.r between " + (page + 1) + " and " + (page + pagesize) + "  ";
            string Sqlcount = "select count(*) from SE_UserGroup Where state ='1'";
            count = Convert.ToInt32(SqlHelper.ExecuteDataTable(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", Sqlcount)).Rows[0][0]);
            return SqlHelper.ExecuteDataTable(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", strSql));
        }

        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is appended unchanged after "LimitIsBack=0", so it must begin with a
            // connector such as " and ...". The same text goes into both queries, so count and
            // page agree.
            string sqlusercount = "select count(*) as count1 from  Sys_Users  where 1=1 and LimitIsBack=0" + strWhere;
            count = Convert.ToInt32(SqlHelper.ExecuteDataTable(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", sqlusercount)).Rows[0][0]);
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select * from (select row_number() over(order by ctLoginName COLLATE Chinese_PRC_CS_AS_KS_WS) r, * from (select ctLoginName,ctMainLoginId,ctLimitTime,DepJob,CtMainAutoID as Userid   from  Sys_Users where 1=1 and LimitIsBack=0" + strWhere + ") tmp) temp1 where  temp1.r between " + (page + 1) + " and " + (page + pagesize) + "  ");
            return SqlHelper.ExecuteDataTable(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", strSql.ToString()));
        }

        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // Placeholder {0} is limitCode and is compared with CTNAME, while {1} is limitName and
            // is compared with CTURL.
            string strSql = string.Format("select count(1) from HSystemMenus where CTURL='{1}' and CTNAME='{0}'", limitCode.Replace("'", "''"), limitName.Replace("'", "''"));
            // True when one or more matching rows exist.
            return Convert.ToInt32(SqlHelper.ExecuteDataTable(DBName, Procedures.PR_Sys_GeneralSelect, new SqlParameter("@strSql", strSql)).Rows[0][0]) > 0;
        }
    }
}
