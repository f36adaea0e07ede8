/*
 * Builds dealer lookup queries and drives permission updates against one database, and each method
 * gets its connection string by passing DBName to GeneralMethod.GetDLLString.
 * GetDealerBankSelector first turns a type code into a pcode filter, then picks a query shape by
 * user: a supervisor union, a list of all active rows, or a list limited to the user's own active
 * rows. The three Update*Rights methods send the same five parameters to one stored procedure and
 * differ only in the @gemeth value. The copy-rights pair lists dealers by a caller-supplied filter
 * and rebuilds a login's rights from another id.
 */
using System;
using System.Text;
using System.Data;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Builds the filter into where, then assembles the SQL by joining string arrays, then runs
        /// it with QueryTable into a new empty DataTable.
        /// </summary>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            string strSql = "";
            string where = "";
            string tableName = "";
            string fast = "";
            string orders = "";
            string columns = "";
            DataTable dt = new DataTable();
            if (typeId != "")
            {
                where = " and pcode like '" + EscapeSql(typeId) + "%'";
            }
            // For "0", the like filter set just above is replaced here, and the next block appends
            // to it, so both "" and "0" end as " and pcode='2' and parid='0'".
            if ("".Equals(typeId) || "0".Equals(typeId))
            {
                where = " and pcode='2'";
            }
            // Any other typeId must parse as an integer or Convert.ToInt32 throws. For example,
            // "2" gives " and pcode='8'" and "5" gives " and pcode like '5%'".
            if ("".Equals(typeId) || "0".Equals(typeId))
            {
                where = where + " and parid='0'";
            }
            else if (Convert.ToInt32(typeId) <= 3)
            {
                where = " and pcode='8'";
            }
            else
            {
                where = " and pcode like '" + EscapeSql(typeId) + "%'";
            }
            tableName = "dealer";
            fast = "a.compid,a.compname,";
            orders = "compname";
            columns = "'+add,'+add";
            // The supervisor query unions every matching row with the matching rows marked
            // psta='true' for this office. Because UNION removes duplicate rows, a dealer that
            // matches both parts appears once.
            if (UserId == "supervisor")
            {
                string[] s = new string[14];
                s[0] = "SELECT  ";
                s[1] = fast;
                s[2] = "cast('' as varchar(1000)) as tempstr";
                s[3] = columns;
                s[4] = " from ";
                s[5] = tableName;
                s[6] = " a where 1=1 ";
                s[7] = where;
                s[8] = " union  SELECT  " + fast + "cast('' as varchar(1000)) as tempstr" + columns + " from ";
                s[9] = tableName;
                s[10] = " a where a.psta='true' and a.office='";
                s[11] = EscapeSql(UserId);
                s[12] = "'" + where;
                s[13] = " order by " + orders;
                strSql = string.Concat(s);
            }
            else
            {
                // Counts this user's staff rows whose other column contains
                // OnlyTheBankingDivision. The count comes back as a string from SqlInjection and
                // decides which query is built below.
                string staffSql = "select count(*) from staff where stafid='" + EscapeSql(UserId) + "' and (other like '%OnlyTheBankingDivision%')";
                string str_zb = BaseCommonName.Common_Parand.SqlInjection(GeneralMethod.GetDLLString(DBName), staffSql, 5);
                // The "8" and "0" branches build the same text: active dealers (psta='true') of
                // all offices, with no office filter.
                if (str_zb == "8")
                {
                    string[] s = new string[10];
                    s[0] = "SELECT  ";
                    s[1] = fast;
                    s[2] = "cast('' as varchar(1000)) as tempstr";
                    s[3] = columns;
                    s[4] = " FROM ";
                    s[5] = tableName;
                    s[6] = " a where 1=1 ";
                    s[7] = where;
                    s[8] = " and a.psta='true' ";
                    s[9] = " order by " + orders;
                    strSql = string.Concat(s);
                }
                else if (str_zb == "0")
                {
                    string[] s = new string[10];
                    s[0] = "SELECT  ";
                    s[1] = fast;
                    s[2] = "cast('' as varchar(1000)) as tempstr";
                    s[3] = columns;
                    s[4] = " FROM ";
                    s[5] = tableName;
                    s[6] = " a where 1=1 ";
                    s[7] = where;
                    s[8] = " and a.psta='true'  ";
                    s[9] = " order by " + orders;
                    strSql = string.Concat(s);
                }
                else
                {
                    // Any other count limits the result to compids that this user holds as active
                    // rows in dealer, matched through the IN subquery.
                    string[] s = new string[14];
                    s[0] = "SELECT  ";
                    s[1] = fast;
                    s[2] = "cast('' as varchar(1000)) as tempstr";
                    s[3] = columns;
                    s[4] = " from ";
                    s[5] = tableName;
                    s[6] = " a where 1=1 ";
                    s[7] = where;
                    s[8] = " and compid in (SELECT compid from ";
                    s[9] = tableName;
                    s[10] = " where psta='true' and office='";
                    s[11] = EscapeSql(UserId);
                    s[12] = "')";
                    s[13] = " order by " + orders;
                    strSql = string.Concat(s);
                }
            }
            return Common_CommonPage.QueryTable(GeneralMethod.GetDLLString(DBName), strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns an empty table without querying, and none of the arguments are read.
        /// </summary>
        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            DataTable dt = new DataTable();
            return dt;
        }
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            string sqlCommand = "sp_Commodity";
            IDataParameter[] param = new IDataParameter[5];
            param[0] = DBUtil.MakeInParam("@gemeth", sqlCommand);
            param[1] = DBUtil.MakeInParam("@office", userid);
            param[2] = DBUtil.MakeInParam("@pcode", pcode);
            param[3] = DBUtil.MakeInParam("@psta", zt);
            param[4] = DBUtil.MakeInParam("@edition", EditionName);
            bool issuccess = DBUtil.ExecuteSPBool(GeneralMethod.GetDLLString(DBName), "sp_PermissionsCroup", param);
            return 1;
        }
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            string sqlCommand = "sp_Bank";
            IDataParameter[] param = new IDataParameter[5];
            param[0] = DBUtil.MakeInParam("@gemeth", sqlCommand);
            param[1] = DBUtil.MakeInParam("@office", userid);
            param[2] = DBUtil.MakeInParam("@pcode", atypeid);
            param[3] = DBUtil.MakeInParam("@psta", zt);
            param[4] = DBUtil.MakeInParam("@edition", EditionName);
            bool issuccess = DBUtil.ExecuteSPBool(GeneralMethod.GetDLLString(DBName), "sp_PermissionsCroup", param);
            return 1;
        }
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            string sqlCommand = "sp_DealerBranch";
            IDataParameter[] param = new IDataParameter[5];
            param[0] = DBUtil.MakeInParam("@gemeth", sqlCommand);
            param[1] = DBUtil.MakeInParam("@office", userid);
            param[2] = DBUtil.MakeInParam("@pcode", pcode);
            param[3] = DBUtil.MakeInParam("@psta", zt);
            param[4] = DBUtil.MakeInParam("@edition", EditionName);
            bool issuccess = DBUtil.ExecuteSPBool(GeneralMethod.GetDLLString(DBName), "sp_PermissionsCroup", param);
            return 1;
        }
        /// <summary>
        /// strWhere is appended as it is after "where 1=1", so it must be empty or start with " and
        /// ...". Rows are ordered by compsort ascending, and only the first table of the result set
        /// is returned.
        /// </summary>
        public override DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select compid,compname,parid from dealer  where 1=1 " + strWhere + "  ORDER BY compsort asc ");
            DataTable dt = Common_CommonPage.Query(GeneralMethod.GetDLLString(DBName), sb.ToString()).Tables[0];
            return dt;
        }
        /// <summary>
        /// Sends a single batch that first deletes the login's staffcommodity rows and then runs
        /// sp_SetMemberRightsByRightsID with the login, the source id and '1'. The return value is
        /// whatever ExcuteNonQuery reports for that batch.
        /// </summary>
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete staffcommodity  where 1=1 and office='" + EscapeSql(loginid) + "'");
            sb.Append(" exec sp_SetMemberRightsByRightsID '" + EscapeSql(loginid) + "','" + EscapeSql(fromid) + "','1'");
            return Common_CommonPage.ExcuteNonQuery(GeneralMethod.GetDLLString(DBName), sb.ToString());
        }
    }

}
