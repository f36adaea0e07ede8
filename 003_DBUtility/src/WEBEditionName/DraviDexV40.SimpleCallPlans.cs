/*
 * Builds SQL text for call-plan headers (T_CallPlanning), their detail rows (T_CallPlanningDetail)
 * and candidate customer lists (T_Customer). Each query runs against the database that DbHelperSQL
 * picks by DBName. Read methods return one DataTable from the result set, and delete methods
 * return the value ExecuteSql gives back. Most caller values are wrapped in EscapeSql before they
 * are inlined, and the methods share no state. Deleting detail rows by customer can also remove
 * the header once a follow-up query finds nothing left.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using Support;

    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Each non-empty argument adds one AND filter, and an empty argument drops its filter. For
        /// example, customerid "C1" with only enddate set yields the order EXISTS clause plus a
        /// single DateCreated upper bound.
        /// </summary>
        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid, string DBName)
        {
            string str = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                // A plan is kept only if at least one T_Order row points at it with this customer.
                str = str + " AND " + "EXISTS(SELECT TOP(1) 1  FROM T_Order WITH(NOLOCK) WHERE CallPlanningID=T_CallPlanning.BillID AND CustomerID='" + EscapeSql(customerid) + "' ) ";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                str = str + " AND " + "EXISTS(SELECT TOP(1) 1 FROM T_CallPlanningDetail WITH(NOLOCK) WHERE CallPlanningID=T_CallPlanning.BillID AND EntertainmentTypeiD='" + EscapeSql(etypeid) + "') ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                // Both date bounds are strict, so plans created exactly at begindate or enddate
                // are left out.
                str = str + " AND DateCreated>" + "'" + EscapeSql(begindate) + "'";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                str = str + " AND DateCreated<" + "'" + EscapeSql(enddate) + "'";
            }
            // Returns at most the 1000 newest plans, with each ID and name pair joined by '-'.
            string sqlStr = "SELECT TOP(1000) BillID,DateCreated,EstablishOrganizationId + '-' + EstablishOrganizationName AS EstablishOrganizationName,EstablishContactID+'-'+EstablishContactName AS EstablishContactName,CustomerID+'-'+CustomerName AS CustomerName,ExecutedOrganizationId+'-'+ExecutedOrganizationName AS ExecutedOrganizationName,ExecutedContactID+'-'+ExecutedContactName AS ExecutedContactName,MAX_Number FROM T_CallPlanning WITH(NOLOCK) WHERE Deleted=0" + str + " ORDER BY DateCreated DESC";
            return DbHelperSQL.getDataBase(DBName).Query(sqlStr).Tables[IntConstants.GetIndex(121016)];
        }

        /// <summary>
        /// Same columns and ordering as the filtered list, but with no filters and a cap of 2000
        /// rows.
        /// </summary>
        public override DataTable GetSimpleCallPlannings(string DBName)
        {
            StringBuilder builder = new StringBuilder();
            StringBuilder builder2 = builder.Append("SELECT TOP(2000) BillID,DateCreated,EstablishOrganizationId + '-' + EstablishOrganizationName AS EstablishOrganizationName,EstablishContactID+'-'+EstablishContactName AS EstablishContactName,CustomerID+'-'+CustomerName AS CustomerName,ExecutedOrganizationId+'-'+ExecutedOrganizationName AS ExecutedOrganizationName,ExecutedContactID+'-'+ExecutedContactName AS ExecutedContactName,MAX_Number FROM T_CallPlanning WITH(NOLOCK) WHERE Deleted=0 ORDER BY DateCreated DESC");
            return DbHelperSQL.getDataBase(DBName).Query(builder.ToString()).Tables[IntConstants.GetIndex(121020)];
        }

        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // The middle of this statement comes from StringTable, and billid is inserted on both
            // sides of it.
            StringBuilder builder2 = builder.Append("DELETE T_CallPlanningDetail WHERE BillID IN(SELECT BillID FROM T_CallPlanning WITH(NOLOCK) WHERE CallPlanningID='" + EscapeSql(billid) + StringTable.GetString(155316) + EscapeSql(billid) + "'");
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(builder.ToString());
        }

        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Lists a plan's non-deleted detail rows, with the entertainment type shown as
            // ID-name.
            StringBuilder builder2 = builder.Append("SELECT DetailID, EntertainmentTypeiD + '-' + EntertainmentTypeName AS EntertainmentTypeName,DaysCount FROM T_CallPlanningDetail WITH(NOLOCK) WHERE CallPlanningID='" + EscapeSql(billid) + "' AND Deleted=0");
            return DbHelperSQL.getDataBase(DBName).Query(builder.ToString()).Tables[IntConstants.GetIndex(121048)];
        }

        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Reads the same detail rows as above, but shows the customer joined with '~' and adds
            // CountDay.
            StringBuilder builder2 = builder.Append("SELECT DetailID,CustomerID+'~'+CustomerName AS CustomerName,DaysCount,CountDay FROM T_CallPlanningDetail WITH(NOLOCK) WHERE CallPlanningID='" + EscapeSql(billid) + "' AND Deleted=0");
            return DbHelperSQL.getDataBase(DBName).Query(builder.ToString()).Tables[IntConstants.GetIndex(121052)];
        }

        /// <summary>
        /// Deletes a plan's non-deleted detail rows for one customer and DaysCount value. The
        /// return value is only the number of detail rows removed. For example, removing 2 rows
        /// returns 2 even when the header is deleted afterwards.
        /// </summary>
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            StringBuilder builder2 = builder.Append("DELETE T_CallPlanningDetail WITH(ROWLOCK) WHERE CallPlanningID='" + EscapeSql(billid) + "' AND CustomerID='" + EscapeSql(customerid) + "' AND DaysCount='" + EscapeSql(num) + "' AND Deleted=0");
            int num2 = DbHelperSQL.getDataBase(DBName).ExecuteSql(builder.ToString());
            // The follow-up check runs only when the first delete actually removed something.
            if (num2 > 0)
            {
                StringBuilder builder3 = new StringBuilder();
                StringBuilder builder4 = builder3.Append(StringTable.GetString(149347) + EscapeSql(billid) + StringTable.GetString(149479) + EscapeSql(num) + StringTable.GetString(149500));
                // Both appends go into builder3, so the query is the StringTable pieces around
                // billid and num, followed by the second piece and billid.
                StringBuilder builder5 = builder3.Append(StringTable.GetString(149505) + EscapeSql(billid) + "'");
                // If that query returns no rows, the header row for billid is deleted as well.
                if (DbHelperSQL.getDataBase(DBName).Query(builder3.ToString()).Tables[IntConstants.GetIndex(121116)].Rows.Count <= 0)
                {
                    StringBuilder builder9 = new StringBuilder();
                    StringBuilder builder10 = builder9.Append("DELETE T_CallPlanning WITH(ROWLOCK) WHERE BillID='" + EscapeSql(billid) + "'");
                    DbHelperSQL.getDataBase(DBName).ExecuteSql(builder9.ToString());
                }
            }
            return num2;
        }

        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // The where argument is inserted right after Deleted=0 without EscapeSql, so it must
            // be empty or a complete fragment that begins with AND. Customers already in this
            // plan's non-deleted details are excluded.
            StringBuilder builder2 = builder.Append("SELECT DISTINCT TOP(1000) CustomerID,CustomerName FROM T_Customer WITH(NOLOCK) WHERE Deleted=0" + where + " AND Enabled=1 AND Active=1 AND LastLodeDate IS NULL AND VisitFrequency>0  AND CustomerID NOT IN(SELECT CustomerID FROM T_CallPlanningDetail WITH(NOLOCK) WHERE CallPlanningID='" + EscapeSql(billid) + "'  AND Deleted=0)");
            return DbHelperSQL.getDataBase(DBName).Query(builder.ToString()).Tables[IntConstants.GetIndex(121148)];
        }

        /// <summary>
        /// customerid holds records split on single quotes, and each record holds comma-separated
        /// fields with the name first. For example, "A,男,x'B,女,已对账" adds a name condition for A. B
        /// has third field "已对账", so it adds isReceiveOnly=0 instead of a name. A record needs two
        /// fields, or three when the second is not "男".
        /// </summary>
        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            string[] strArray = new string[customerid.Length];
            string names = string.Empty;
            string str = string.Empty;
            // When customerid is empty, strArray keeps length 0 and the loop never runs, so no
            // name filter is added.
            if (!string.IsNullOrEmpty(customerid))
            {
                string expression = customerid;
                char[] chArray2 = new char[] { '\'' };
                strArray = expression.Split(chArray2);
            }
            else
            {
                str = " AND Deleted=0";
            }
            StringBuilder builder = new StringBuilder();
            int num = 0;
            while (num < strArray.Length)
            {
                string[] strArray3 = strArray[num].Split(new char[] { ',' });
                if (strArray3[1] == "男")
                {
                    names = names + "CustomerName='" + EscapeSql(strArray3[0]) + "' OR ";
                }
                else if (strArray3[2] == "已对账")
                {
                    str = str + " AND isReceiveOnly=0";
                }
                else
                {
                    names = names + "CustomerName='" + EscapeSql(strArray3[0]) + "' OR ";
                }
                num += 1;
            }
            if (names.Length > 0)
            {
                // Strips the trailing " OR " (4 characters). For example, "CustomerName='A' OR
                // CustomerName='C' OR " becomes "CustomerName='A' OR CustomerName='C'".
                str = str + " AND (" + names.Remove(names.Length - 4, 4) + ")";
            }
            StringBuilder builder2 = builder;
            // isReceiveOnly is mapped to one of two labels, and "已对账" is the same literal the loop
            // tests in a record's third field. Results are sorted by name.
            StringBuilder builder3 = builder2.Append("SELECT CustomerID,CustomerName,isReceiveOnly=CASE WHEN isReceiveOnly=1 THEN'已对账'ELSE'未对账'END FROM T_Customer WITH(NOLOCK) WHERE Deleted=0 AND Enabled=1 AND Active=1 AND LastLodeDate IS NULL AND VisitFrequency>0" + str + " AND CustomerID NOT IN(SELECT CustomerID FROM T_CallPlanningDetail WITH(NOLOCK) WHERE CallPlanningID='" + EscapeSql(billid) + "'  AND Deleted=0) ORDER BY CustomerName");
            return DbHelperSQL.getDataBase(DBName).Query(builder.ToString()).Tables[IntConstants.GetIndex(121232)];
        }

        /// <summary>
        /// The count argument is used as the header BillID. With issave "Y", one batch deletes that
        /// header, then detail rows with an empty CallPlanningID, then detail rows whose
        /// CallPlanningID matches no header. Any other issave value deletes only the header.
        /// </summary>
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            if (issave == "Y")
            {
                StringBuilder builder2 = builder.Append("DELETE T_CallPlanning WITH(ROWLOCK) WHERE BillID='" + EscapeSql(count) + "' DELETE T_CallPlanningDetail WITH(ROWLOCK) WHERE CallPlanningID='' AND Deleted=0 DELETE T_CallPlanningDetail WITH(ROWLOCK) WHERE CallPlanningID NOT IN(SELECT BillID FROM T_CallPlanning WITH(NOLOCK))  AND Deleted=0");
            }
            else
            {
                StringBuilder builder3 = builder.Append("DELETE T_CallPlanning WITH(ROWLOCK) WHERE BillID='" + EscapeSql(count) + "'");
            }
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(builder.ToString());
        }
    }
}
