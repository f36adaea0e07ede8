/*
 * Builds and runs a SQL Server report of flow bills related to one requested bill and returns the
 * rows as a DataTable. The method first checks that both bill identifiers are integers. It then
 * runs a lookup query that finds bills sharing the requested bill's flow and joins their type IDs,
 * numbers and display numbers into comma lists. Those lists, plus filter fragments chosen from
 * SortID and IsBusiness, are put into one of several union queries picked by IsBusiness and
 * BillTypeID. The final text runs against the connection string looked up from DbName through
 * DBHelperSQLP.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Globalization;
namespace DBUtility.PhoneInterface
{
    partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// Checks that the text parses as a 64-bit integer under invariant culture, so only integer
        /// text is put into the SQL strings built below. For example "601" passes, and "601 or 1=1"
        /// throws ArgumentException naming the parameter.
        /// </summary>
        private static string RequireInteger(string value, string name)
        {
            long number;
            // NumberStyles.Integer allows leading and trailing white space and a leading sign, so
            // " -5 " passes. Null, empty or out-of-range text fails TryParse and throws.
            if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException(name + " must be an integer.", name);
            }
            // Returns the original string, not the parsed number, so any white space the parse
            // accepted stays in the text that callers put into SQL.
            return value;
        }

        /// <summary>
        /// Returns related bill rows for BillTypeID/BillNumberID. IsBusiness picks the query family
        /// ("0", "1", "2"); any other value gives an empty table. IsBusiness must not be null,
        /// because Equals is called on it directly.
        /// </summary>
        public override System.Data.DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // The validation must run before any string building, because both values are later
            // appended straight into the SQL text.
            BillTypeID = RequireInteger(BillTypeID, "BillTypeID");
            BillNumberID = RequireInteger(BillNumberID, "BillNumberID");
            StringBuilder sb = new StringBuilder();
            // The default condition "1=1" keeps the trailing "and " + sqlcondition in every branch
            // well formed when SortID is null or is not one of 11–14.
            string sqlcondition = "1=1";
            // SortID is trimmed before comparison, so " 12 " selects the same fragment as "12". A
            // null SortID keeps the default.
            if (SortID != null)
            {
                if (SortID.Trim().Equals("11"))
                {
                    sqlcondition = "1=1";
                }
                else if (SortID.Trim().Equals("12"))
                {
                    // The 12 and 13 fragments differ only in the admin-user exclusion. Fragment 14
                    // keeps that exclusion and drops the tbsys condition.
                    sqlcondition = @" and ((ISNULL(tbsys.BillID,'')<>'' and tbsys.UID=convert(nvarchar(36),u.UID)) or(ISNULL(tbsys.BillID,'')='' )) and tb.FormID in(1287,1400,1419) and ISNULL(u.Username,'')<>'admin'";
                }
                else if (SortID.Trim().Equals("13"))
                {
                    sqlcondition = " and ((ISNULL(tbsys.BillID,'')<>'' and tbsys.UID=convert(nvarchar(36),u.UID)) or(ISNULL(tbsys.BillID,'')='' )) and tb.FormID in(1287,1400,1419)";
                }
                else if (SortID.Trim().Equals("14"))
                {
                    sqlcondition = " and tb.FormID in(1287,1400,1419) and ISNULL(u.Username,'')<>'admin'";
                }
            }

            // Extra filter for the lookup query below. It stays empty when IsBusiness is neither
            // "0" nor "1", so that lookup then has no template restriction.
            string sqlcondition1 = "";
            if (IsBusiness.Equals("0"))
            {
                sqlcondition1 = "and pf.DocTemplateXINHID='1199767' ";
            }
            else if (IsBusiness.Equals("1"))
            {
                sqlcondition1 = "and pf.DocTemplateXINHID='1199786'";
            }

            // Lookup query. It finds sheets with OperationID 75 whose bill has the same FlowUID as
            // the requested bill, which gives the bills in the same flow. BillNumberID is put in
            // with string.Format, after validation.
            string sql = string.Format(@"select s.BillTypeID,s.BillNumberID,IDBillNumberShow
                        from t_FlowSheet s
                        left join tb_BillBaseInfo pf on pf.BillID=s.BillNumberID
                        where s.OperationID=75 " + sqlcondition1 + @" and pf.FlowUID in(select FlowUID from tb_BillBaseInfo where BillID={0})", BillNumberID);
            DataTable dt3 = new DataTable();
            // The table returned by the helper replaces the empty one passed in, and dt3 is read
            // only through that return value.
            dt3 = DBHelperSQLP.QueryDataTable(AppConfig.GetConfigString(DbName), sql, dt3);
            string q1 = string.Empty;
            string q2 = string.Empty;
            string q3 = string.Empty;
            DataTable dt;
            // Each list ends with a comma. Two rows with types 601 and 2538 give q1 "601,2538,",
            // which the queries close with a trailing 0 as in(601,2538,0). With no rows the
            // clauses become in(0).
            if (dt3.Rows.Count > 0)
            {
                for (int i = 0; i < dt3.Rows.Count; i++)
                {
                    q1 += dt3.Rows[i]["BillTypeID"].ToString() + ",";
                    q2 += dt3.Rows[i]["BillNumberID"].ToString() + ",";
                    // Single quotes in display numbers are doubled, because q3 is placed inside a
                    // quoted T-SQL string literal below.
                    q3 += dt3.Rows[i]["IDBillNumberShow"].ToString().Replace("'", "''") + ",";
                }
            }

            // IsBusiness "0" selects the query family whose bill-level amounts come from
            // TotalPayNumber. Inside it, BillTypeID picks the template IDs and source types used
            // in the second and third union parts.
            if (IsBusiness.Equals("0"))
            {
                if (BillTypeID.Equals("601"))
                {
                    // First union part: the requested bill itself, with its applicant's user name.
                    // Second part: bills from the lookup lists, with FlowPerson empty. The
                    // charindex test wraps both sides in commas, so only whole tokens match: with
                    // q3 "A1,B2," the search text is ",A1,B2," and ",B2," is found but ",B," is
                    // not.
                    sb.Append("select * from (select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.PayNumber,u.Username as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " left join v_UserInfoBase u on u.UID=s.ApplierUID where s.BillTypeID=" + BillTypeID + " and s.BillNumberID=" + BillNumberID
                        + " union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.PayNumber,'' as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " where tbr.DocTemplateXINHID='1415637' and b.BillTypeID in(" + q1 + "0) and b.BillID in(" + q2 + "0) and charindex(','+IDBillNumberShow+',',',"
                        + q3 + "')>0 and Status in(1,2,3)");
                    // Third part: per-bill outstanding amount, total pay minus the summed
                    // payments. For example, TotalPayNumber 1000 with payments 300 and 200 gives
                    // 500. ISNULL makes a bill with no payments count its full total.
                    sb.Append(" union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,");
                    sb.Append("SUM(tbr.TotalPayNumber)-ISNULL(SUM(paym.Amount),0) as PayNumber,u.Username as FlowPerson,tbr.FlowUID");
                    sb.Append(" from tb_FlowRunInfoBaseBA0001 b");
                    sb.Append(" left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID");
                    sb.Append(" left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID");
                    sb.Append(" left join v_UserInfoBase u on u.UID=s.ApplierUID");
                    // Payments are summed per BillID in a derived table first, limited to
                    // OperationID 75 and Status 1, and then joined to each sheet.
                    sb.Append(" left join (select BillID,SUM(Amount) as Amount from tb_FlowRunBuyPayMent where OperationID=75 and Status=1 group by BillID) paym on paym.BillID=s.BillNumberID");
                    sb.Append(" where Status in(1,2,3) and s.OperationID=75 and tbr.TotalPayNumber>0");
                    sb.Append(" and s.BillTypeID in(1287,1400,1419)");
                    sb.Append(" and tbr.DocTemplateXINHID='1415638'");
                    sb.Append(" group by s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,u.Username,tbr.FlowUID");
                    sb.Append(") t");
                    // The outer filter keeps only rows with a positive remaining amount and a bill
                    // number. This removes rows that came from the left joins without a matching
                    // sheet.
                    sb.Append(" where ISNULL(t.PayNumber,0)>0");
                    sb.Append(" and t.BillNumberID is not null");
                    // Rows whose number and type both match the requested bill are excluded, so
                    // the result lists other bills. The chosen SortID fragment follows the
                    // trailing "and".
                    sb.Append(" and (BillNumberID<>" + BillNumberID + " or BillTypeID<>" + BillTypeID + ") and " + sqlcondition);
                }
                else if (BillTypeID.Equals("2538"))
                {
                    // Same three-part layout as the 601 case. Here the first part reports
                    // TotalPayNumber directly, and the second part requires OperationID 75 instead
                    // of a status filter.
                    sb.Append("select * from (select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.TotalPayNumber as PayNumber,u.Username as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " left join v_UserInfoBase u on u.UID=s.ApplierUID where s.BillTypeID=" + BillTypeID + " and s.BillNumberID=" + BillNumberID
                        + " union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.PayNumber,'' as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " where tbr.DocTemplateXINHID='1545389' and b.BillTypeID in(" + q1 + "0) and b.BillID in(" + q2 + "0) and charindex(','+IDBillNumberShow+',',',"
                        + q3 + "')>0 and s.OperationID=75");
                    sb.Append(" union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,");
                    // This branch's third part does not subtract payments: the amount is the plain
                    // sum of TotalPayNumber, even though the payment table is still joined.
                    sb.Append("SUM(tbr.TotalPayNumber) as PayNumber,u.Username as FlowPerson,tbr.FlowUID");
                    sb.Append(" from tb_FlowRunInfoBaseBA0001 b");
                    sb.Append(" left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID");
                    sb.Append(" left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID");
                    sb.Append(" left join v_UserInfoBase u on u.UID=s.ApplierUID");
                    sb.Append(" left join (select BillID,SUM(Amount) as Amount from tb_FlowRunBuyPayMent where OperationID=75 and Status=1 group by BillID) paym on paym.BillID=s.BillNumberID");
                    sb.Append(" where Status in(1,2,3) and s.OperationID=75 and tbr.TotalPayNumber>0");
                    // Source bill types for the aggregated part. The 601 case above used a
                    // different set, so the set changes with the requested type.
                    sb.Append(" and s.BillTypeID in(601,2538)");
                    sb.Append(" and tbr.DocTemplateXINHID='1545389'");
                    sb.Append(" group by s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,u.Username,tbr.FlowUID");
                    sb.Append(") t");
                    sb.Append(" where ISNULL(t.PayNumber,0)>0");
                    sb.Append(" and t.BillNumberID is not null");
                    // Rows matching both the requested number and type are dropped here too, with
                    // the SortID fragment added after "and".
                    sb.Append(" and (BillNumberID<>" + BillNumberID + " or BillTypeID<>" + BillTypeID + ") and " + sqlcondition);
                }
                else if (BillTypeID.Equals("753") || BillTypeID.Equals("2533"))
                {
                    // Shared by types 753 and 2533. The first part looks up whichever of the two
                    // was requested, because BillTypeID is put in as given.
                    sb.Append("select * from (select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.TotalPayNumber as PayNumber,u.Username as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " left join v_UserInfoBase u on u.UID=s.ApplierUID where s.BillTypeID=" + BillTypeID + " and s.BillNumberID=" + BillNumberID
                        + " union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.PayNumber,'' as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " where tbr.DocTemplateXINHID='1545389' and b.BillTypeID in(" + q1 + "0) and b.BillID in(" + q2 + "0) and charindex(','+IDBillNumberShow+',',',"
                        + q3 + "')>0 and s.OperationID=75");
                    sb.Append(" union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,");
                    // Remaining amount as in the 601 case: summed total pay minus summed payments,
                    // with missing payments counted as zero.
                    sb.Append("SUM(tbr.TotalPayNumber)-ISNULL(SUM(paym.Amount),0) as PayNumber,u.Username as FlowPerson,tbr.FlowUID");
                    sb.Append(" from tb_FlowRunInfoBaseBA0001 b");
                    sb.Append(" left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID");
                    sb.Append(" left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID");
                    sb.Append(" left join v_UserInfoBase u on u.UID=s.ApplierUID");
                    sb.Append(" left join (select BillID,SUM(Amount) as Amount from tb_FlowRunBuyPayMent where OperationID=75 and Status=1 group by BillID) paym on paym.BillID=s.BillNumberID");
                    sb.Append(" where Status in(1,2,3) and s.OperationID=75 and tbr.TotalPayNumber>0");
                    sb.Append(" and s.BillTypeID in(601,2538)");
                    sb.Append(" and tbr.DocTemplateXINHID='1646097'");
                    sb.Append(" group by s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,u.Username,tbr.FlowUID");
                    sb.Append(") t");
                    sb.Append(" where ISNULL(t.PayNumber,0)>0");
                    sb.Append(" and t.BillNumberID is not null");
                    // Written as not (number equal and type equal). This excludes the same rows as
                    // the "<> or <>" form used in the other branches.
                    sb.Append(" and not (BillNumberID=" + BillNumberID + " and BillTypeID=" + BillTypeID + ") and " + sqlcondition);
                }
                else
                {
                    // Fallback for any other BillTypeID under IsBusiness "0". Its second part
                    // requires a positive TotalPayNumber instead of an operation or status filter.
                    sb.Append("select * from (select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.TotalPayNumber as PayNumber,u.Username as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " left join v_UserInfoBase u on u.UID=s.ApplierUID where s.BillTypeID=" + BillTypeID + " and s.BillNumberID=" + BillNumberID
                        + " union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.PayNumber,'' as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " where tbr.DocTemplateXINHID='1646097' and b.BillTypeID in(" + q1 + "0) and b.BillID in(" + q2 + "0) and charindex(','+IDBillNumberShow+',',',"
                        + q3 + "')>0 and tbr.TotalPayNumber>0");
                    // Aggregated part with payments subtracted. It uses source types 601 and 2538
                    // and a template ID that differs from the one in the second part above.
                    sb.Append(" union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,");
                    sb.Append("SUM(tbr.TotalPayNumber)-ISNULL(SUM(paym.Amount),0) as PayNumber,u.Username as FlowPerson,tbr.FlowUID");
                    sb.Append(" from tb_FlowRunInfoBaseBA0001 b");
                    sb.Append(" left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID");
                    sb.Append(" left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID");
                    sb.Append(" left join v_UserInfoBase u on u.UID=s.ApplierUID");
                    sb.Append(" left join (select BillID,SUM(Amount) as Amount from tb_FlowRunBuyPayMent where OperationID=75 and Status=1 group by BillID) paym on paym.BillID=s.BillNumberID");
                    sb.Append(" where Status in(1,2,3) and s.OperationID=75 and tbr.TotalPayNumber>0");
                    sb.Append(" and s.BillTypeID in(601,2538)");
                    sb.Append(" and tbr.DocTemplateXINHID='1545389'");
                    sb.Append(" group by s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,u.Username,tbr.FlowUID");
                    sb.Append(") t");
                    sb.Append(" where ISNULL(t.PayNumber,0)>0");
                    sb.Append(" and t.BillNumberID is not null");
                    sb.Append(" and (BillNumberID<>" + BillNumberID + " or BillTypeID<>" + BillTypeID + ") and " + sqlcondition);
                }
            }
            else if (IsBusiness.Equals("1"))
            {
                // IsBusiness "1" selects the query family that filters on DiscountAmount1 and, in
                // most parts, reports it as the amount. The inner result is aliased tt instead of
                // t.
                if (BillTypeID.Equals("601"))
                {
                    // For a 601 request, the first part still reports TotalPayNumber. The second
                    // part keeps only linked bills with a positive DiscountAmount1.
                    sb.Append("select * from (select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.TotalPayNumber as PayNumber,u.Username as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " left join v_UserInfoBase u on u.UID=s.ApplierUID where s.BillTypeID=" + BillTypeID + " and s.BillNumberID=" + BillNumberID
                        + " union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.PayNumber,'' as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " where tbr.DocTemplateXINHID='1415637' and b.BillTypeID in(" + q1 + "0) and b.BillID in(" + q2 + "0) and charindex(','+IDBillNumberShow+',',',"
                        + q3 + "')>0 and tbr.DiscountAmount1>0");
                    // Outstanding amount per bill for source types 753 and 2533. Bills without a
                    // positive discount are skipped.
                    sb.Append(" union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,");
                    sb.Append("SUM(tbr.TotalPayNumber)-ISNULL(SUM(paym.Amount),0) as PayNumber,u.Username as FlowPerson,tbr.FlowUID");
                    sb.Append(" from tb_FlowRunInfoBaseBA0001 b");
                    sb.Append(" left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID");
                    sb.Append(" left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID");
                    sb.Append(" left join v_UserInfoBase u on u.UID=s.ApplierUID");
                    sb.Append(" left join (select BillID,SUM(Amount) as Amount from tb_FlowRunBuyPayMent where OperationID=75 and Status=1 group by BillID) paym on paym.BillID=s.BillNumberID");
                    sb.Append(" where Status in(1,2,3) and s.OperationID=75 and tbr.TotalPayNumber>0");
                    sb.Append(" and s.BillTypeID in(753,2533)");
                    sb.Append(" and tbr.DiscountAmount1>0");
                    // HAVING drops groups whose summed TotalPayNumber is not positive. The per-row
                    // WHERE already requires TotalPayNumber > 0, so this acts on the summed value
                    // after grouping.
                    sb.Append(" group by s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,u.Username,tbr.FlowUID having SUM(tbr.TotalPayNumber)>0");
                    sb.Append(") tt");
                    // This family keeps any non-zero amount, including negative ones, where the
                    // IsBusiness "0" family required a positive amount.
                    sb.Append(" where ISNULL(tt.PayNumber,0)<>0");
                    sb.Append(" and tt.BillNumberID is not null");
                    // The exclusion also needs FormID<>0, so a row for the requested bill with
                    // FormID 0 is kept in the result.
                    sb.Append(" and not (BillNumberID=" + BillNumberID + " and FormID<>0 and BillTypeID=" + BillTypeID + ") and " + sqlcondition);
                }
                else if (BillTypeID.Equals("753") || BillTypeID.Equals("2533"))
                {
                    // For 753 and 2533 requests, the first two parts report DiscountAmount1 as
                    // PayNumber. The second part accepts any non-zero discount.
                    sb.Append("select * from (select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.DiscountAmount1 as PayNumber,u.Username as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " left join v_UserInfoBase u on u.UID=s.ApplierUID where s.BillTypeID=" + BillTypeID + " and s.BillNumberID=" + BillNumberID
                        + " union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.DiscountAmount1 as PayNumber,'' as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " where tbr.DocTemplateXINHID='1199786' and b.BillTypeID in(" + q1 + "0) and b.BillID in(" + q2 + "0) and charindex(','+IDBillNumberShow+',',',"
                        + q3 + "')>0 and tbr.DiscountAmount1<>0");
                    // Here the aggregated part is joined with UNION ALL. The first two parts are
                    // still deduplicated against each other by UNION, but rows from this part are
                    // appended without duplicate removal.
                    sb.Append(" union all select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,");
                    sb.Append("SUM(tbr.TotalPayNumber)-ISNULL(SUM(paym.Amount),0) as PayNumber,u.Username as FlowPerson,tbr.FlowUID");
                    // The NOLOCK hint applies only to this part's base table, so its rows may
                    // include uncommitted changes.
                    sb.Append(" from tb_FlowRunInfoBaseBA0001 b with(nolock)");
                    sb.Append(" left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID");
                    sb.Append(" left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID");
                    sb.Append(" left join v_UserInfoBase u on u.UID=s.ApplierUID");
                    sb.Append(" left join (select BillID,SUM(Amount) as Amount from tb_FlowRunBuyPayMent where OperationID=75 and Status=1 group by BillID) paym on paym.BillID=s.BillNumberID");
                    sb.Append(" where Status in(1,2,3) and s.OperationID=75 and tbr.TotalPayNumber>0");
                    // Only source type 2369 feeds the aggregated part in the IsBusiness "1"
                    // branches for 753/2533 and the fallback.
                    sb.Append(" and s.BillTypeID in(2369)");
                    sb.Append(" and tbr.DocTemplateXINHID='1199786'");
                    sb.Append(" group by s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,u.Username,tbr.FlowUID having SUM(tbr.TotalPayNumber)>0");
                    sb.Append(") tt");
                    sb.Append(" where ISNULL(tt.PayNumber,0)<>0");
                    sb.Append(" and tt.BillNumberID is not null");
                    // Same exclusion as the 601 case: only rows for the requested bill with
                    // non-zero FormID are removed.
                    sb.Append(" and not (BillNumberID=" + BillNumberID + " and FormID<>0 and BillTypeID=" + BillTypeID + ") and " + sqlcondition);
                }
                else
                {
                    // Fallback for other bill types under IsBusiness "1". It differs from the
                    // 753/2533 branch in the second part's template ID and its positive (not just
                    // non-zero) discount test.
                    sb.Append("select * from (select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.DiscountAmount1 as PayNumber,u.Username as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " left join v_UserInfoBase u on u.UID=s.ApplierUID where s.BillTypeID=" + BillTypeID + " and s.BillNumberID=" + BillNumberID
                        + " union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.DiscountAmount1 as PayNumber,'' as FlowPerson,tbr.FlowUID"
                        + " from tb_FlowRunInfoBaseBA0001 b left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID"
                        + " where tbr.DocTemplateXINHID='1199767' and b.BillTypeID in(" + q1 + "0) and b.BillID in(" + q2 + "0) and charindex(','+IDBillNumberShow+',',',"
                        + q3 + "')>0 and tbr.DiscountAmount1>0");
                    // Aggregated part with 2369 sources, UNION ALL and NOLOCK, built the same way
                    // as in the 753/2533 branch.
                    sb.Append(" union all select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,");
                    sb.Append("SUM(tbr.TotalPayNumber)-ISNULL(SUM(paym.Amount),0) as PayNumber,u.Username as FlowPerson,tbr.FlowUID");
                    sb.Append(" from tb_FlowRunInfoBaseBA0001 b with(nolock)");
                    sb.Append(" left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID");
                    sb.Append(" left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID");
                    sb.Append(" left join v_UserInfoBase u on u.UID=s.ApplierUID");
                    sb.Append(" left join (select BillID,SUM(Amount) as Amount from tb_FlowRunBuyPayMent where OperationID=75 and Status=1 group by BillID) paym on paym.BillID=s.BillNumberID");
                    sb.Append(" where Status in(1,2,3) and s.OperationID=75 and tbr.TotalPayNumber>0");
                    sb.Append(" and s.BillTypeID in(2369)");
                    sb.Append(" and tbr.DocTemplateXINHID='1199786'");
                    sb.Append(" group by s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,u.Username,tbr.FlowUID having SUM(tbr.TotalPayNumber)>0");
                    sb.Append(") tt");
                    sb.Append(" where ISNULL(tt.PayNumber,0)<>0");
                    sb.Append(" and tt.BillNumberID is not null");
                    // The outer filter keeps non-zero amounts and non-null bill numbers and
                    // removes the requested bill's rows that have non-zero FormID.
                    sb.Append(" and not (BillNumberID=" + BillNumberID + " and FormID<>0 and BillTypeID=" + BillTypeID + ") and " + sqlcondition);
                }
            }
            else if (IsBusiness.Equals("2"))
            {
                // IsBusiness "2" adds a SourceBillTypeID column. In the first part it holds the
                // requested BillTypeID, so the last outer filter can match these rows by type.
                sb.Append("select * from (select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.DiscountAmount1 as PayNumber,'' as FlowPerson,tbr.FlowUID," + BillTypeID + " as SourceBillTypeID");
                sb.Append(" from tb_FlowRunInfoBaseBA0001 b");
                sb.Append(" left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID");
                sb.Append(" left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID");
                // Payments here are joined row by row through the bill's FlowUID, without
                // pre-aggregation as in the other families, and only Status 1 payments match.
                sb.Append(" left join tb_FlowRunBuyPayMent paym on paym.OperationID=s.OperationID and paym.Status=1 and paym.BillID=tbr.FlowUID");
                // First part: the requested bill as a 2369 sheet under a flow-run row of the
                // requested type, included only when no matching payment amount exists. ISNULL
                // treats a missing payment as zero.
                sb.Append(" where s.BillTypeID in (2369) and s.BillNumberID=" + BillNumberID + " and b.BillTypeID=" + BillTypeID + " and ISNULL(paym.Amount,0)=0");
                sb.Append(" union select s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,");
                // Second part: each 2369 bill's discount minus its summed payments.
                // DiscountAmount1 is in the GROUP BY so it can be used outside an aggregate.
                sb.Append("tbr.DiscountAmount1-ISNULL(SUM(paym.Amount),0) as PayNumber,'' as FlowPerson,tbr.FlowUID,s.BillTypeID as SourceBillTypeID");
                sb.Append("  from tb_FlowRunInfoBaseBA0001 b");
                sb.Append("  left join t_FlowSheet s on b.SheetInstanceID=s.SheetInstanceID");
                sb.Append("  left join tb_BillBaseInfo tbr on tbr.BillID=s.BillNumberID");
                sb.Append("  left join tb_FlowRunBuyPayMent paym on paym.OperationID=s.OperationID and paym.Status=1 and paym.BillID=tbr.FlowUID");
                sb.Append(" where s.BillTypeID in (2369)");
                sb.Append(" and Status in(1,2,3)");
                sb.Append(" and tbr.DiscountAmount1>0");
                sb.Append(" group by s.BillTypeID,s.BillNumberID,IDBillNumberShow,s.FormID,tbr.OperationID,tbr.DiscountAmount1,tbr.FlowUID");
                // Keeps only bills with money left. For example, a discount of 500 with payments
                // of 200 and 100 leaves 200 and is kept, while payments totalling 500 leave 0 and
                // the bill is dropped.
                sb.Append(" having tbr.DiscountAmount1-ISNULL(SUM(paym.Amount),0)>0");
                sb.Append(") t where 1=1");
                // Limits rows to the requested bill or to bills sharing its FlowUID. The next
                // condition also drops rows with a null or empty FlowUID.
                sb.Append(" and (BillNumberID=" + BillNumberID + " or FlowUID in(select FlowUID from tb_BillBaseInfo");
                sb.Append(" where BillID=" + BillNumberID + "))");
                sb.Append(" and ISNULL(FlowUID,'')<>''");
                // Excludes the requested bill when it has any payment row with Status 2.
                sb.Append(" and BillNumberID not in(select BillID from tb_FlowRunBuyPayMent where Status=2 and BillID=" + BillNumberID + ")");
                sb.Append(" and PayNumber>0");
                // A row passes if it is the requested bill or if its SourceBillTypeID equals the
                // requested type. Second-part rows carry their own sheet type there.
                sb.Append(" and (BillNumberID=" + BillNumberID + " or SourceBillTypeID=" + BillTypeID + ") and " + sqlcondition);
            }
            else
            {
                // Any other IsBusiness value runs a query that can return no rows, so the caller
                // gets an empty table with t_FlowSheet's columns instead of an exception.
                sb.Append("select * from t_FlowSheet where 1=2");
            }

            dt = new DataTable();
            // Runs the assembled query on the same connection as the lookup query and returns
            // whatever table the helper gives back.
            dt = DBHelperSQLP.QueryDataTable(AppConfig.GetConfigString(DbName), sb.ToString(), dt);
            return dt;
        }
    }
}
