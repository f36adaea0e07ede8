/*
 * Reads and writes dealer permission rows, dealer price limits and notices in a SQL Server
 * database chosen per call by DBName, using the connection string from
 * ToolsClass.GetConnectionStrToDb. Writes build one batch of statements and run it through
 * ExecuteWithParameters, which opens a new connection for each call, binds values made by Param
 * and returns the affected-row count. Reads go through DBHelperSQL and return the first table of
 * the result. The copy methods delete the target role's rows before inserting copies of the source
 * role's rows, so the order of statements inside each batch matters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess:BaseWEBEditionName
    {
        /// <summary>
        /// Runs the whole batch as one command, so every statement sees the same bound parameters,
        /// and returns the row count that ExecuteNonQuery reports for the batch.
        /// </summary>
        private static int ExecuteWithParameters(string DBName, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(ToolsClass.GetConnectionStrToDb(DBName)))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
        private static SqlParameter Param(string name, string value)
        {
            // A null value becomes DBNull so the parameter is sent as SQL NULL rather than being
            // left without a value.
            return new SqlParameter(name, (object)value ?? DBNull.Value);
        }
        public override int CopyBasicRights(string loginid, string fromid,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The format arguments only insert column names and parameter names, so caller values
            // still reach SQL through @loginid and @fromid. This delete and the next one clear the
            // target's earlier copies, so a rerun replaces rows instead of adding duplicates.
            strSql.AppendFormat(@"DELETE from Basis_RIGHT where RIGHTID IN(
select RIGHTID from Basis_RIGHT,Basis_USER_RIGHT where RIGHTID=RIGHTCODE and {0}={1}) and RIGHTID in (select menuid from basis_menutemp where  {2}={3})  and {4}={5};", "USERIDFM", "@fromid", "RIGHTROLE", "@loginid", "PMASTERID", "@loginid");
            strSql.AppendFormat(@"DELETE from Basis_RIGHT_PERSON where RIGHTID IN(
select RIGHTID from Basis_RIGHT,Basis_USER_RIGHT where RIGHTID=RIGHTCODE and {0}={1}) and RIGHTID in (select menuid from basis_menutemp where  {2}={3})  and {4}={5};", "USERIDFM", "@fromid", "RIGHTROLE", "@loginid", "PMASTERID", "@loginid");
            // Copies keep the source's menu data but get RIGHTSTATE '1' and RIGHTCODE set to the
            // target login. Only menu ids listed for the target in basis_menutemp are copied.
            strSql.AppendFormat(@"INSERT INTO Basis_RIGHT (RIGHTPARENT,RIGHTID,RIGHTTEXT,RIGHTPARAM,RIGHTSTATE,RIGHTCODE,RIGHTORDER) SELECT RIGHTPARENT,RIGHTID,RIGHTTEXT,RIGHTPARAM,'{0}',{1},RIGHTORDER FROM Basis_RIGHT,Basis_USER_RIGHT WHERE RIGHTID=RIGHTCODE and {2}={3} and RIGHTID in (select menuid from basis_menutemp where  {4}={5}) ORDER BY RIGHTPARENT;", "1", "@loginid", "USERIDFM", "@fromid", "RIGHTROLE", "@loginid");
            strSql.AppendFormat(@"INSERT INTO Basis_RIGHT_PERSON (RIGHTID,action_param,RIGHTCODE, action_value) SELECT B.RIGHTID,B.action_param,{1},B.action_value FROM Basis_RIGHT A,Basis_RIGHT_PERSON B WHERE A.RIGHTID=B.RIGHTID AND {0}={2} and A.RIGHTID in (select menuid from basis_menutemp where {3}={4}) ORDER BY A.RIGHTPARENT;", "B.RIGHTCODE", "@loginid", "@fromid", "RIGHTROLE", "@loginid");
            // These updates run after the inserts so that the rows just copied also get PMASTERID
            // set to the target.
            strSql.AppendFormat(@"UPDATE Basis_RIGHT SET {0}={1} WHERE {2}={3};", "PMASTERID", "@loginid", "RIGHTROLE", "@loginid");
            strSql.AppendFormat(@"UPDATE Basis_RIGHT_PERSON SET {0}={1} WHERE {2}={3};", "PMASTERID", "@loginid", "RIGHTROLE", "@loginid");
            // Removes person rows whose action values repeat those on a matching right row.
            // CONVERT to VARCHAR with no length keeps only the first 30 characters, so values that
            // differ only after that count as equal.
            strSql.AppendFormat(@"DELETE Basis_RIGHT_PERSON WHERE RIGHT_PERSONID IN( SELECT RIGHT_PERSONID FROM Basis_RIGHT_PERSON,Basis_RIGHT WHERE Basis_RIGHT.{0}={1} AND Basis_RIGHT.{2}={3} AND {4}=Basis_RIGHT.{5} AND {6}=Basis_RIGHT.{7} AND (CONVERT(VARCHAR,Basis_RIGHT.action_param)=CONVERT(VARCHAR,Basis_RIGHT_PERSON.{8}) and convert(varchar,Basis_RIGHT.action_value)=convert(varchar,Basis_RIGHT_PERSON.{9})));", "RIGHTROLE", "@fromid", "PMASTERID", "@loginid", "Basis_RIGHT_PERSON.RIGHTID", "RIGHTID", "Basis_RIGHT_PERSON.RIGHTCODE", "RIGHTCODE", "action_param", "action_value");
            return ExecuteWithParameters(DBName, strSql.ToString(), Param("@loginid", loginid), Param("@fromid", fromid));
        }
        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only rows with MasterID 'system' are affected. If loginid equals fromid, the delete
            // removes the source rows before the insert reads them, so the batch ends with those
            // rows gone.
            strSql.AppendFormat(@"DELETE from  Basis_RightDealerPrice where RightID IN(
select RightID from Basis_RightDealerPrice where {0}={1} and MasterID='{2}')  and {3}='{4}';", "rolesetting", "@loginid", "system", "MasterID", "system");
            strSql.AppendFormat(@"INSERT INTO Basis_RightDealerPrice (rolesetting,limittype,limitvalue, RightType,MasterID) SELECT {0},limittype,limitvalue,RightType,MasterID from Basis_RightDealerPrice where {1}={2} and MasterID='{3}';", "@loginid", "rolesetting", "@fromid", "system");

            return ExecuteWithParameters(DBName, strSql.ToString(), Param("@loginid", loginid), Param("@fromid", fromid));
        }
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // Changes only rows where isdef is 'N'. When nothing matches, it inserts no row and
            // returns 0.
            strSql.AppendFormat(@"UPDATE Basis_RightDealerPrice SET limitvalue={0} where isdef='N' and rolesetting={1} and limittype={2} and MasterID ='{3}';", "@limitvalue", "@userid", "@limittype", "system");
            return ExecuteWithParameters(DBName, strSql.ToString(), Param("@limitvalue", limitvalue), Param("@userid", userid), Param("@limittype", limittype));
        }
        public override DataTable GetDealerMobileTree(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Gives every menu row except MENUID 100, with rightparent and rightid repeated under
            // the names id and menuid, in APPORDER then MENUID order.
            strSql.AppendFormat(@"SELECT A.*,rightparent as id,rightid as menuid FROM Basis_MENUTEMP A WHERE MENUID<>100 ORDER BY APPORDER,MENUID");
            return DBHelperSQL.Query(ToolsClass.GetConnectionStrToDb(DBName), strSql.ToString()).Tables[0];

        }
        public override DataTable GetDealerSerTree(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The same row shape as GetDealerMobileTree, limited to rows whose ServiceRight is
            // 100.
            strSql.AppendFormat(@"SELECT A.*,rightparent as id,rightid as menuid FROM Basis_MENUTEMP A WHERE ServiceRight=100 and MENUID<>100  ORDER BY APPORDER,MENUID;");
            return DBHelperSQL.Query(ToolsClass.GetConnectionStrToDb(DBName), strSql.ToString()).Tables[0];
        }
        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {
            StringBuilder cmp = new StringBuilder();
            // Only one date branch applies. A lone date matches BeginDate's yyyy-mm-dd text exactly,
            // and two dates bound BeginDate below and EndDate above. A title filter is added to
            // either. Dates compare as text, so they must be in yyyy-mm-dd form to match style 120.
            if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                // Single quotes are doubled so the caller's text stays inside the string literal.
                cmp.Append(@" and CONVERT(CHAR(10),BeginDate,120)='" + enddate.Replace("'", "''") + "'");
            }
            else if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                cmp.Append(@" and CONVERT(CHAR(10),BeginDate,120)='" + begindate.Replace("'", "''") + "'");
            }
            else if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                cmp.Append(@" and CONVERT(CHAR(10),BeginDate,120)>='" + begindate.Replace("'", "''") + "' and CONVERT(CHAR(10),EndDate,120)<='" + enddate.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrEmpty(title))
            {
                // This is a substring match, so % or _ in the title also act as LIKE wildcards.
                cmp.Append(@" and (NoticesTitle like '%" + title.Replace("'", "''") + "%' )");
            }

            else if (string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                // Only when no date or title filter is given does the list get this ORDER BY. It
                // is placed after the status filter in the inner TOP query and the outer query,
                // but not in the count query. If any filter is present the page order is left to the server.
                cmp.Append(" order by NOTICEID desc");
            }
            StringBuilder strSql = new StringBuilder();
            // The ORDER BY is removed here because SQL Server rejects ordering by NOTICEID in an
            // aggregate-only query.
            strSql.Append("select COUNT(*) from Basis_Notices where status='1' " + cmp.ToString().Replace(" order by NOTICEID desc", ""));
            count = ToolsClass.GetInt(DBHelperSQL.GetSingle(ToolsClass.GetConnectionStrToDb(DBName), strSql.ToString()));
            StringBuilder strSql2 = new StringBuilder();
            // Paging skips the first pagesize*page ids, so page is zero-based. For example, with
            // pagesize 10 and page 2, the inner TOP 20 ids are excluded and the next 10 rows are
            // returned. With page 0 the inner TOP 0 excludes nothing.
            strSql2.Append(string.Format(@"SELECT TOP {0}  * FROM Basis_Notices where NOTICEID not in (SELECT TOP ({0}*{1}) NOTICEID FROM Basis_Notices  where status='1' {2})and status='1'{2}", pagesize, page, cmp));
            return DBHelperSQL.Query(ToolsClass.GetConnectionStrToDb(DBName), strSql2.ToString()).Tables[0];
        }
        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Status is set to '1', which is the value DealersNoticesList filters on, so a new
            // notice appears in that list.
            strSql.Append(@"INSERT INTO Basis_Notices (NOTICEID,MASTERID,createtime,begindate, enddate,NoticesTitle,content,Helds4,status) VALUES (@noticeid,@loginid,@createtime,@begindate,@enddate,@title,@content,@imageBytes,'1');");
            // Nulls are replaced with empty strings first, so Param's DBNull branch never runs
            // here and the columns get empty text. On success the result is 1.
            return ExecuteWithParameters(DBName, strSql.ToString(),
                Param("@noticeid", noticeid ?? ""),
                Param("@loginid", loginid ?? ""),
                Param("@createtime", createtime ?? ""),
                Param("@begindate", begindate ?? ""),
                Param("@enddate", enddate ?? ""),
                Param("@title", title ?? ""),
                Param("@content", content ?? ""),
                Param("@imageBytes", imageBytes ?? ""));
        }
    }
}
