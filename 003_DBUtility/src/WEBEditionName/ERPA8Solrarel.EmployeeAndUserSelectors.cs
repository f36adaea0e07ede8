/*
 * Builds SQL Server query text by string concatenation and runs it against the connection that
 * SqlDBUtility.SqlConn resolves from DBName. Each method returns the first table of the result, or
 * a single converted value. GetBranchBack and GetBranchCountBack share one filter: documents in
 * cus_Ass_w whose Dok_State is not 5 and that have a receipt row in cus_shoukuan_w for the given
 * view_bmid dated on or before the document date. The count can therefore size the pages that
 * GetBranchBack returns. The user-list methods narrow WEB_User_cw by the role string aSel plus
 * aCondition.
 */
using System;
using System.Linq;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            // page is a row offset, not a page index: rows page+1 through page+pagesize are
            // returned, so page=20 and pagesize=10 gives rows 21 to 30 in order of newest
            // dok_ddate, with dok_BillNo breaking ties. priceFor and priceZB sum receipts up to
            // the document date, using csh_je when host is 1 and CST_Jine otherwise, and give 0
            // when no receipt matches. date1 and date are built from Year, Month and Day without
            // zero padding.
            object[] obj = { "select *,'' as dok_Type,ltrim(str(Year(dok_ddate)))+'-'+ltrim(str(Month(dok_ddate)))+'-'+ltrim(str(Day(dok_ddate))) as date1,ltrim(str(Year(dok_ddate)))+'年'+ltrim(str(Month(dok_ddate)))+'月'+ltrim(str(Day(dok_ddate)))+'日' as date from  ( SELECT  row_number() over(order by dok_ddate desc,dok_BillNo) as rownumber,(SELECT isnull(sum(case host when 1 then csh_je else CST_Jine end),0) FROM cus_shoukuan_w WHERE  view_fs=0 and src_id=AutomaticNumber and csh_regdate<=dok_ddate)  as priceFor,(SELECT isnull(sum(case host when 1 then csh_je else CST_Jine end),0) FROM cus_shoukuan_w WHERE view_zb=1 and src_id=AutomaticNumber and csh_regdate<=dok_ddate)  as priceZB,* FROM  cus_Ass_w WHERE  Dok_State<>5  and	Exists (select top(1) AutomaticNumber from cus_shoukuan_w where view_bmid='", EscapeSql(parid), "' and src_id=AutomaticNumber and csh_regdate<=dok_ddate) ) as T where rownumber between ", page + 1, " and ", page + pagesize, " order by rownumber" };
            string strSql = string.Concat(obj);
            return SqlDBUtility.GetSqlDataSet(SqlDBUtility.SqlConn(DBName), strSql).Tables[0];
        }
        public override int GetBranchCountBack(string parid, string DBName)
        {
            // Uses the same WHERE clause as GetBranchBack, so this total matches the rows that
            // method pages through.
            string strSql = @"SELECT COUNT(*) AS cnt FROM cus_Ass_w WHERE Dok_State<>5  and	Exists (select top(1) AutomaticNumber from cus_shoukuan_w where view_bmid='" + EscapeSql(parid) + "' and src_id=AutomaticNumber and csh_regdate<=dok_ddate)";

            return Convert.ToInt32(SqlDBUtility.GetSqlObjectValue(SqlDBUtility.SqlConn(DBName), strSql));
        }
        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            // Starting from 1 = 1 returns every user when parid is non-empty but
            // SqlDBUtility.StrToInt turns it into 0.
            string strWhere = " 1 = 1 ";
            if (!string.IsNullOrEmpty(parid))
            {
                if (SqlDBUtility.StrToInt(parid) != 0)
                {
                    strWhere = string.Format(@" ISNULL(Employee.pid,'')='{0}'  ", EscapeSql(parid));
                }
            }
            else
            {
                // A null or empty parid selects only users with no pid.
                strWhere = @" ISNULL(Employee.pid,'')=''";
            }
            // For either role, a non-empty aCondition replaces the parid filter completely and
            // matches pid against aCondition instead.
            if (aSel == "站长")
            {
                if (aCondition != "")
                {
                    strWhere = string.Format("  ISNULL(Employee.pid,'')='{0}'  ", EscapeSql(aCondition));
                }
            }
            else if (aSel == "销售员")
            {
                if (aCondition != "")
                {
                    strWhere = string.Format(@" ISNULL(Employee.pid,'')='{0}' ", EscapeSql(aCondition));
                }
            }
            // The self-join supplies the parent user's name as pMB. The join to Branch_cw supplies
            // the short branch name as pbm. Both are left joins, so users without a parent or
            // branch still appear, with nulls in those columns.
            string aSQL = @"  SELECT Employee.*, Branch.brh_NmShort as pbm,parMB.user_name as pMB FROM   WEB_User_cw Employee with(nolock) LEFT OUTER JOIN WEB_User_cw parMB with(nolock)  ON Employee.pid = parMB.view_ID  LEFT OUTER JOIN  Branch_cw Branch with(nolock)  ON Branch.Branch = Employee.user_bmno WHERE (1 = 1) AND " + strWhere;
            return SqlDBUtility.GetSqlDataSet(SqlDBUtility.SqlConn(DBName), aSQL).Tables[0];
        }

        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string strWhere = string.Empty;
            // When aSel is neither role, no filter is added and every user with user_sel=0 is
            // returned.
            if (aSel == "站长")
            {
                strWhere = string.Format(@"  AND ISNULL(Originator.user_pid,'')='{0}' ", EscapeSql(aCondition));

            }
            else if (aSel == "销售员")
            {
                strWhere = string.Format(@"  AND ISNULL(Originator.user_id,'')='{0}' ", EscapeSql(aCondition));

            }
            string aSQL = @"  SELECT  view_ID,user_no,user_name,user_bmno,user_id FROM WEB_User_cw Originator with(nolock)  WHERE user_sel=0   " + strWhere;
            return SqlDBUtility.GetSqlDataSet(SqlDBUtility.SqlConn(DBName), aSQL).Tables[0];
        }

        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            string strSQLexpres = string.Empty;
            if (aSel == "站长")
            {
                strSQLexpres = string.Format(@"  and user_pid='{0}'  ", EscapeSql(aCondition));
            }
            else if (aSel == "销售员")
            {
                strSQLexpres = string.Format(@"  and user_id='{0}'  ", EscapeSql(aCondition));
            }
            // The result is a one-row, one-column table that holds the count, not the user rows.
            string Sql = @" select count(1) from WEB_User_cw with(nolock) where 1=1   " + strSQLexpres;
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is appended as given after the role filter, so it must begin with its
                // own connector such as " and ".
                Sql = Sql + strWhere;
            }
            return SqlDBUtility.GetSqlDataSet(SqlDBUtility.SqlConn(DBName), Sql).Tables[0];
        }
    }
}
