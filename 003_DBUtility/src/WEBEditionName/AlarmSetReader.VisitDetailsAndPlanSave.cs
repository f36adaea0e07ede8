/*
 * Lists visit or plan-call rows page by page, and inserts a call-planning record, by building SQL
 * and running it on the database named by DBName. GetVisitDetailList builds a filter query over
 * V_Plan_Calls joined to departinfo. It may run a setup statement, depending on the RankId
 * setting. It then runs a batch assembled from resource strings, runs a statement that wraps the
 * filter query, reads a total count and fetches one page. SaveCallPlanning reads the highest
 * existing ID prefix for an Etypeid and inserts a row that carries the inclusive day span.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
   public  partial class AlarmSetReader:BaseWEBEditionName
    {
       /// <summary>
       /// Resource ids whose strings are concatenated, in this order, into one batch. The two
       /// arrays differ only in their second entry.
       /// </summary>
       private static readonly int[] VisitTableParts = { 129041, 129102, 129175, 129224, 129281, 129340, 129397, 129454, 129511, 129560, 129615, 129674, 129731 };
       private static readonly int[] PlanTableParts = { 129041, 449092, 129175, 129224, 129281, 129340, 129397, 129454, 129511, 129560, 129615, 129674, 129731 };

       /// <summary>
       /// Every SQL fragment that is not written inline comes from this lookup by numeric resource
       /// id.
       /// </summary>
       private static string Text(int id)
       {
            return DataAccessHelpers.ResourceStrings.GetString(id);
       }

       /// <summary>
       /// When state is "3", VisitTableParts and the statements 129780 and 713055 are used. Any
       /// other state uses PlanTableParts and the statements 587233 and 717460. Both paths set
       /// count through the ref parameter.
       /// </summary>
       public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
       {
            StringBuilder strCustomerCode;
            StringBuilder strWhere;
            StringBuilder strCustomerIDs = new StringBuilder();
            string strCountSql;
            if (state == "3")
            {
                strCustomerCode = new StringBuilder();
                strCustomerCode.Append("SELECT t.id, d.name, t.customerid, t.begintime, t.endtime,t.Etypeid FROM V_Plan_Calls t ");
                // An empty billid or billdate disables its own condition through the '{0}'=''
                // test. enddate has no such test, so it always bounds begintime.
                strCustomerCode = strCustomerCode.Append("LEFT JOIN departinfo d ON t.operatorid=d.ID " + string.Format("WHERE (t.customerid='{0}' OR '{0}'='') AND (t.begintime>='{1}' OR '{1}'='') AND t.begintime<='{2}' ", EscapeSqlValue(billid), EscapeSqlValue(billdate), EscapeSqlValue(enddate)));
                StringBuilder strtemp = new StringBuilder();
                strtemp.Append("SELECT DISTINCT Value FROM settinginfo WHERE NAME='RankId'");
                // Convert.ToString turns a null scalar into an empty string, so the extra
                // statement runs only when RankId equals resource 12982.
                if (Convert.ToString(SQLHelper.ExecuteScalar(DBName, strtemp.ToString())) == Text(12982))
                {
                    strCustomerIDs = new StringBuilder();
                    strCustomerIDs.Append(Text(128986));
                    SQLHelper.ExecuteNonQuery(DBName, strCustomerIDs.ToString());
                }
                strCustomerIDs = new StringBuilder();
                // The fragments are joined with no separator, so each one must carry its own
                // spacing.
                foreach (int part in VisitTableParts)
                {
                    strCustomerIDs.Append(Text(part));
                }
                SQLHelper.ExecuteNonQuery(DBName, strCustomerIDs.ToString());
                strtemp = new StringBuilder();
                // The filter SQL built above is substituted as {0} into resource 129780.
                strtemp.Append(string.Format(string.Format(Text(129780), strCustomerCode)));
                SQLHelper.ExecuteScalar(DBName, strtemp.ToString());
                strWhere = new StringBuilder();
                strCountSql = Text(130072);
                // The total row count is read by its own statement and stored in count before the
                // page is fetched.
                count = Convert.ToInt32(SQLHelper.GetSingle(DBName, strCountSql));
                // pagesize and page are spliced in as plain numbers. For example, pagesize 20 and
                // page 3 give fragment + "20" + fragment + "3" + fragment.
                strWhere.Append(string.Format(Text(696991) + pagesize + Text(712763) + page + Text(713055)));
                return SQLHelper.GetTable(DBName, strWhere.ToString());
            }
            strCustomerCode = new StringBuilder();
            strCustomerCode.Append("SELECT t.id, d.name, t.customerid, t.begintime, t.endtime,t.Etypeid FROM V_Plan_Calls t ");
            strCustomerCode = strCustomerCode.Append("LEFT JOIN departinfo d  ON t.operatorid=d.ID " + string.Format("WHERE (t.customerid='{0}' OR '{0}'='') AND (t.begintime>='{1}' OR '{1}'='') AND t.begintime<='{2}' ", EscapeSqlValue(billid), EscapeSqlValue(billdate), EscapeSqlValue(enddate)));
            strCustomerIDs = new StringBuilder();
            StringBuilder strtemp1 = new StringBuilder();
            strtemp1.Append("SELECT DISTINCT Value FROM settinginfo WHERE NAME='RankId'");
            if (Convert.ToString(SQLHelper.ExecuteScalar(DBName, strtemp1.ToString())) == Text(12982))
            {
                strCustomerIDs = new StringBuilder();
                strCustomerIDs.Append(Text(128986));
                SQLHelper.ExecuteNonQuery(DBName, strCustomerIDs.ToString());
            }
            strCustomerIDs = new StringBuilder();
            foreach (int part in PlanTableParts)
            {
                strCustomerIDs.Append(Text(part));
            }
            SQLHelper.ExecuteNonQuery(DBName, strCustomerIDs.ToString());
            strtemp1 = new StringBuilder();
            strtemp1.Append(string.Format(string.Format(Text(587233), strCustomerCode)));
            SQLHelper.ExecuteScalar(DBName, strtemp1.ToString());
            strWhere = new StringBuilder();
            strCountSql = Text(130072);
            count = Convert.ToInt32(SQLHelper.GetSingle(DBName, strCountSql));
            strWhere.Append(string.Format(Text(696991) + pagesize + Text(712763) + page + Text(717460)));
            return SQLHelper.GetTable(DBName, strWhere.ToString()); 
        }



       public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
       {
            string strBillID = string.Empty;
            // This takes the highest text before the first underscore among IDs for this etypeid
            // that contain the resource marker. MAX compares these prefixes as text.
            string strScalar = string.Format("SELECT MAX(LEFT([ID],CHARINDEX('_',[ID])-1)) FROM Plan_Calls WHERE CHARINDEX('_',[ID])>0 AND [EtypeID]='{0}' AND CHARINDEX('{1}',[ID])>0 ", EscapeSqlValue(etypeid), Text(135848));
            DataTable dtw = SQLHelper.GetTable(DBName, strScalar);
            // An aggregate query returns a row even when nothing matches. In that case the DBNull
            // value's ToString leaves strBillID empty.
            if (dtw.Rows.Count > 0)
            {
                strBillID = dtw.Rows[0][Text(135883)].ToString();
            }

            DateTime now = Convert.ToDateTime(strdate);
            TimeSpan sp = Convert.ToDateTime(enddate) - now;

            // The day count is inclusive: a start on the 1st and an end on the 3rd give sp.Days 2,
            // so order is 3. Partial days are dropped by Days.
            int order = sp.Days + 1;
            // Escaped text values are spliced between resource fragments, while order goes in
            // unquoted as a number. The insert's scalar result is returned as an int.
            string strInsert = Text(135902) + EscapeSqlValue(etypeid) + Text(107408) + EscapeSqlValue(strBillID) + Text(107435) + EscapeSqlValue(strdate) + Text(107460) + EscapeSqlValue(enddate) + Text(135991) + order + Text(96868) + EscapeSqlValue(LoginId) + Text(136008) + EscapeSqlValue(billid) + Text(75);
            return Convert.ToInt32(SQLHelper.ExecuteScalar(DBName, strInsert));
        }
    }
}
