/*
 * Builds one SQL text for a bill-browsing report, runs it with SqlHelper.ExecuteDataTable against
 * the database named by DbName, and returns the table. IsBusiness picks the overall query shape,
 * and BillTypeID picks fragments and a sort clause within it. The query is concatenated from
 * StringTable fragments fetched by number, with quote-doubled bill number and type values spliced
 * in. SortID picks an optional subquery that is appended to the end of the query.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top96 : ERPA8Top95
    {
        /// <summary>
        /// 5.9.4	单据浏览报表
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Fragments are appended in a fixed order and the result is plain text, so every value
            // reaches the query through string concatenation rather than parameters.
            StringBuilder sql = new StringBuilder();
            // Each single quote is doubled so the value can sit inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil. A null value stays null, and string.Concat later
            // turns it into empty text.
            string safeBillNumberID = BillNumberID == null ? null : BillNumberID.Replace("'", "''");
            string safeBillTypeID = BillTypeID == null ? null : BillTypeID.Replace("'", "''");
            // This stays empty when SortID is null or matches none of the four codes, and it then
            // adds nothing to the final concatenation.
            string about_business_sql = "";
            if (SortID != null)
            {
                // The value is trimmed before the comparison, so a SortID of " 10 " still matches.
                if ((SortID ?? "").Trim().ToUpper() == "10")
                {
                    about_business_sql = "select saleid as id from officeauto.dbo.CusSaleSort";
                }
                else if ((SortID ?? "").Trim().ToUpper() == "20")
                {
                    about_business_sql = "select saleid as id from officeauto.dbo.CusProSortExt";
                }
                else if ((SortID ?? "").Trim().ToUpper() == "30")
                {
                    about_business_sql = "select saleid as id from officeauto.dbo.CusHandSort";
                }
                else if ((SortID ?? "").Trim().ToUpper() == "889")
                {
                    // Code 889 reads from a different database than the other three sort codes.
                    about_business_sql = "select saleid as id from OAIntegration.dbo.CustomerInfo";
                }
            }
            // BillDate descending is the default sort. BillTypeID is compared exactly, with no
            // trimming.
            string over_by = "BillDate desc";
            string report_type = "";
            string extraParameterStr = "";
            string report_fields = "";
            string report_values = "";
            // The 601 and 677 checks are separate ifs placed before the chain, and the chain tests
            // other codes. For example, with 677 the sort becomes a.BillNumberID desc, nothing in
            // the chain matches, and that value is kept.
            if (BillTypeID == "601")
            {
                over_by = "SafetyId desc";
            }
            if (BillTypeID == "677")
            {
                over_by = "a.BillNumberID desc";
            }
            // The first match in this chain wins, and bill types not listed here keep BillDate
            // desc.
            if (BillTypeID == "695")
            {
                over_by = "RecordID desc";
            }
            else if (BillTypeID == "665")
            {
                over_by = "RecordID desc";
            }
            else if (BillTypeID == "921")
            {
                over_by = "BillTime desc";
            }
            else if (BillTypeID == "889")
            {
                over_by = "penetrateCount desc";
            }
            else if ((BillTypeID == "941") || (BillTypeID == "985") || (BillTypeID == "2255"))
            {
                over_by = "BillNumberID desc";
            }
            else if (BillTypeID == "2351")
            {
                over_by = "BillDate desc";
            }
            else if ((BillTypeID == "2262") || (BillTypeID == "2269"))
            {
                over_by = "BillTime desc";
            }
            else if (BillTypeID == "2426")
            {
                over_by = "BillDate desc";
            }
            else if (BillTypeID == "753")
            {
                over_by = "a.BillDate desc";
            }
            else if (BillTypeID == "2229")
            {
                over_by = "BillTime desc";
            }
            // IsBusiness values "0" and "1" share one builder.
            if (IsBusiness == "0" || IsBusiness == "1")
            {
                // For these four bill types the extra parameter is empty, and fixed field and
                // value fragments are used. As a result, neither over_by nor the bill number
                // enters the report part, although the bill number still appears in the tail built
                // below.
                if (BillTypeID == "889" || BillTypeID == "921" || BillTypeID == "2255" || BillTypeID == "985")
                {
                    report_type = StringTable.GetString(1198866);
                    extraParameterStr = "";
                    report_fields = StringTable.GetString(1198895);
                    report_values = StringTable.GetString(1198930);
                }
                else if (BillTypeID == "2229")
                {
                    report_type = StringTable.GetString(1198965);
                    // Bill type 2229 puts the bill number in twice, with a fragment between the
                    // two copies. over_by is not used in this branch.
                    string[] _mysql = new string[]{
                        StringTable.GetString(1199323), safeBillNumberID,
                        StringTable.GetString(1380780), safeBillNumberID,
                        StringTable.GetString(1199915)
                    };
                    extraParameterStr = string.Concat(_mysql);
                    report_fields = StringTable.GetString(1200010);
                    report_values = StringTable.GetString(1200466);
                }
                else
                {
                    report_type = StringTable.GetString(1201038);
                    // In the general case the extra parameter is a fragment, the chosen sort
                    // clause, a fragment, the bill number, and a closing fragment.
                    string[] _mysql = new string[]{
                        StringTable.GetString(1201418), over_by,
                        StringTable.GetString(1201483), safeBillNumberID,
                        StringTable.GetString(1201532)
                    };
                    extraParameterStr = string.Concat(_mysql);
                    report_fields = StringTable.GetString(1201541);
                    report_values = StringTable.GetString(1202021);
                }
                // report_type, report_fields, report_values and extraParameterStr are spliced in
                // at fixed points, so reordering these appends changes the SQL text.
                sql.Append(StringTable.GetString(1202645));
                sql.Append(StringTable.GetString(1203611) + report_type);
                sql.Append(StringTable.GetString(1499606) + report_fields + report_values);
                sql.Append(StringTable.GetString(1500036));
                sql.Append(StringTable.GetString(1500480) + extraParameterStr);
                // The tail appends the bill number, then the bill type, then the SortID subquery.
                // The subquery is empty when no sort code matched.
                string[] hd = {
                    StringTable.GetString(1205695), safeBillNumberID,
                    StringTable.GetString(1205746), safeBillTypeID,
                    StringTable.GetString(1205785), about_business_sql
                };
                sql.Append(string.Concat(hd));
            }
            else if (IsBusiness == "2")
            {
                // These are the same four bill types as in the "0"/"1" branch, but in mode "2"
                // they get their own fixed sequence of fragments and no sort clause.
                if (BillTypeID == "889" || BillTypeID == "921" || BillTypeID == "2255" || BillTypeID == "985")
                {
                    sql.Append(StringTable.GetString(1205854));
                    sql.Append(StringTable.GetString(1206582));
                    sql.Append(StringTable.GetString(1203985));
                    sql.Append(StringTable.GetString(1206942));
                    sql.Append(StringTable.GetString(1206979));
                    sql.Append(StringTable.GetString(1204419));
                    sql.Append(StringTable.GetString(1207016));
                    sql.Append(StringTable.GetString(1501312));
                    sql.Append(StringTable.GetString(1207445));
                    sql.Append(StringTable.GetString(1207913));
                    string[] hd = {
                        StringTable.GetString(1208016), safeBillNumberID,
                        StringTable.GetString(1205746), safeBillTypeID,
                        StringTable.GetString(1208063), about_business_sql
                    };
                    sql.Append(string.Concat(hd));
                }
                else if (BillTypeID == "753")
                {
                    // Bill type 753 builds its extra parameter the same way as the general case,
                    // so its sort clause is a.BillDate desc from the chain above.
                    string[] _mysql = new string[]{
                        StringTable.GetString(1201418), over_by,
                        StringTable.GetString(1201483), safeBillNumberID,
                        StringTable.GetString(1208132)
                    };
                    extraParameterStr = string.Concat(_mysql);
                    sql.Append(StringTable.GetString(1208143));
                    sql.Append(StringTable.GetString(1208871));
                    sql.Append(StringTable.GetString(1209221));
                    // The 753 sequence differs from the general mode "2" sequence at this
                    // position, and it uses 1502138 where the general sequence uses 1389319.
                    sql.Append(StringTable.GetString(1501688));
                    sql.Append(StringTable.GetString(1201541));
                    sql.Append(StringTable.GetString(1210051));
                    sql.Append(StringTable.GetString(1204419));
                    sql.Append(StringTable.GetString(1389240) + extraParameterStr);
                    sql.Append(StringTable.GetString(1502138));
                    sql.Append(StringTable.GetString(1211136));
                    sql.Append(StringTable.GetString(1211602));
                    string[] hd = {
                        StringTable.GetString(1208016), safeBillNumberID,
                        StringTable.GetString(1211752), safeBillTypeID,
                        StringTable.GetString(1208063), about_business_sql
                    };
                    sql.Append(string.Concat(hd));
                }
                else
                {
                    // In mode "2", bill type 2229 uses fragment 1387324 between its two bill
                    // numbers, where the "0"/"1" branch uses 1380780.
                    if (BillTypeID == "2229")
                    {
                        string[] _mysql = new string[]{
                            StringTable.GetString(1199323), safeBillNumberID,
                            StringTable.GetString(1387324), safeBillNumberID,
                            StringTable.GetString(1199915)
                        };
                        extraParameterStr = string.Concat(_mysql);
                    }
                    else
                    {
                        // Here, as in the 753 branch, the closing fragment is 1208132, not the
                        // 1201532 used by the "0"/"1" branch.
                        string[] _mysql = new string[]{
                            StringTable.GetString(1201418), over_by,
                            StringTable.GetString(1201483), safeBillNumberID,
                            StringTable.GetString(1208132)
                        };
                        extraParameterStr = string.Concat(_mysql);
                    }
                    sql.Append(StringTable.GetString(1208143));
                    sql.Append(StringTable.GetString(1208871));
                    sql.Append(StringTable.GetString(1209221));
                    sql.Append(StringTable.GetString(1203985));
                    sql.Append(StringTable.GetString(1201541));
                    sql.Append(StringTable.GetString(1202021));
                    sql.Append(StringTable.GetString(1204419));
                    sql.Append(StringTable.GetString(1389240) + extraParameterStr);
                    sql.Append(StringTable.GetString(1389319));
                    sql.Append(StringTable.GetString(1211136));
                    sql.Append(StringTable.GetString(1211602));
                    // This tail shares its first and last fragments with the 753 tail and differs
                    // from the "0"/"1" tail.
                    string[] hd = {
                        StringTable.GetString(1208016), safeBillNumberID,
                        StringTable.GetString(1211752), safeBillTypeID,
                        StringTable.GetString(1208063), about_business_sql
                    };
                    sql.Append(string.Concat(hd));
                }
            }
            else if (IsBusiness == "3")
            {
                // Mode "3" has a single sequence regardless of bill type and ignores over_by.
                sql.Append(StringTable.GetString(1391623));
                sql.Append(StringTable.GetString(1212883));
                sql.Append(StringTable.GetString(1213283));
                sql.Append(StringTable.GetString(1502512));
                sql.Append(StringTable.GetString(1503186));
                sql.Append(StringTable.GetString(1215041));
                sql.Append(StringTable.GetString(1503890));
                sql.Append(StringTable.GetString(1216421));
                // In mode "3" the bill number is inserted between two fragments here and again in
                // the tail.
                sql.Append(StringTable.GetString(1216769) + safeBillNumberID + StringTable.GetString(1216816));
                string[] hd = {
                    StringTable.GetString(1205695), safeBillNumberID,
                    StringTable.GetString(1205746), safeBillTypeID,
                    StringTable.GetString(1216986), about_business_sql
                };
                sql.Append(string.Concat(hd));
            }
            else
            {
                // Any other IsBusiness value, including null or "4", yields one fixed fragment
                // that contains no input values.
                sql.Append(StringTable.GetString(195092));
            }
            // The query runs on the database named by DbName, and the table it returns is handed
            // back unchanged.
            DataTable dt_order = SqlHelper.ExecuteDataTable(DbName, sql.ToString());
            return dt_order;
        }
    }
}
