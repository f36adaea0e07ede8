/*
 * Builds one SQL text for a bill list report, runs it through DbHelperSQL.FillTable against the
 * connection string for DbName, and returns the filled DataTable. IsBusiness picks one of four
 * branches and BillTypeID picks the query shape inside each one. SortID is turned into a column
 * name that is appended to the text. One branch also adds an OrderIDs column and a DataLimit
 * column, and fills them with extra queries per row. Every caller-supplied value spliced into a
 * quoted literal goes through SqlText first.
 */
namespace DBUtility.PhoneInterface
{
    using System;
    using System.Data;
    using System.Text;

    internal partial class BusinessBillReport : ReportPhoneInterface
    {
        /// <summary>
        /// The result is always the DataTable built at the top, filled by whichever branch
        /// IsBusiness matches. When IsBusiness matches none of the listed values, the last branch
        /// runs a query built only from an empty string.
        /// </summary>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder str = new StringBuilder();
            DataTable dt = new DataTable();
            // This stays empty when SortID is null or matches none of the six codes, and the empty
            // value is still appended to every query below.
            string orderby = "";
            // Each comparison trims SortID first, so " 144 " selects SortID just as "144" does.
            if (SortID != null)
            {
                if (SortID.Trim() == "144")
                {
                    orderby = "SortID";
                }
                else if (SortID.Trim() == "179")
                {
                    orderby = "CustomName";
                }
                else if (SortID.Trim() == "324")
                {
                    orderby = "SendCustomerDate";
                }
                else if (SortID.Trim() == "889")
                {
                    orderby = "RepairPersonTime";
                }
                else if (SortID.Trim() == "222")
                {
                    orderby = "FailureTime";
                }
                else if (SortID.Trim() == "677")
                {
                    orderby = "SendTime";
                }
            }
            if (IsBusiness == "收费人转公司")
            {
                // Only these four bill type codes get the short join over Bill_Main and
                // Dict_UserInfo. Any other code takes the wide join in the else part.
                if (((BillTypeID == "921") || (BillTypeID == "889")) || ((BillTypeID == "805") || (BillTypeID == "985")))
                {
                    str.Append("Select * from report_CustomerReportForm (nolock) a inner join Bill_Main (nolock) b on a.serviceid=b.ServiceID left join Dict_UserInfo u on a.SPName=u.Alias  ");
                    str.Append("");
                    str.Append("exec sp_CustomerAmountDetail_List \t'" + SqlText(BillNumberID) + "','" + SqlText(BillTypeID) + "'\\VJ'");
                    // The b. prefix makes the sort column resolve against the Bill_Main alias in
                    // the join above.
                    str.Append(" order by b." + orderby);
                }
                else
                {
                    str.Append("Select * from report_CustomerReportForm (nolock) a left join Bill_ItemInfoMulti (nolock) c on a.orderno=c.OrderID with(index(bill_itemInfomulti_orderid_index)) left join Bill_Repairshop s on a.orderno=s.OrderID left join Bill_Tracking t on a.OrderNo=t.OrderID with(index(bill_tracking_orderid_index)) left join Bill_Main (nolock) b on a.serviceid=b.ServiceID left join Dict_Product (nolock) e on (case when b.[ByRepeatOrOrdersCode] not in (' ','') then b.[ByRepeatOrOrdersCode] else c.ProductID end)=e.ProductID left join Dict_ProductBand (nolock) f on (case when b.[ByRepeatOrOrdersCode] not in (' ','') then b.ByRepeatOrOrdersCode else c.ProductID end)=f.ProductID left join Bill_Fee (nolock) g on a.orderno=g.orderno with (index(bill_fee_orderid_index)) left join Dict_UserInfo u on a.SPName=u.Alias left join Dict_Repairshop r on s.RepairShopID=r.ID ");
                    str.Append("");
                    str.Append("");
                    str.Append("");
                    str.Append("");
                    str.Append("");
                    str.Append("");
                    str.Append("");
                    str.Append("" + SqlText(BillNumberID) + "', '");
                    str.Append("");
                    // In this shape orderby is appended straight after the exec text, with no
                    // "order by" keyword and no alias.
                    str.Append("exec sp_CustomerAmountDetail_List \t'" + SqlText(BillNumberID) + "','" + SqlText(BillTypeID) + "'\\VJ'" + orderby);
                }
                // FillTable receives the empty dt created at the top, and its return value
                // replaces dt.
                dt = DbHelperSQL.FillTable(DbHelperSQL.GetConnectionString(DbName), CommandType.Text, str.ToString(), null, dt);
            }
            else if ((IsBusiness == "厂家直派订单") || (IsBusiness == "公司内部往来"))
            {
                // This list matches the first branch's four codes plus 941.
                if (((BillTypeID == "921") || (BillTypeID == "889")) || (((BillTypeID == "805") || (BillTypeID == "985")) || (BillTypeID == "941")))
                {
                    str.Append("Select * from report_CustomerReportForm (nolock) a left join service_record (nolock) b on a.orderNo=b.ServiceNo where a.BillNumber=");
                    str.Append("");
                    str.Append("exec sp_CustomerAmountDetail_List \t'" + SqlText(BillNumberID) + "','" + SqlText(BillTypeID) + "'\\VJ'");
                    str.Append("" + orderby);
                    dt = DbHelperSQL.FillTable(DbHelperSQL.GetConnectionString(DbName), CommandType.Text, str.ToString(), null, dt);
                }
                else
                {
                    // The name defaults to "temp". Codes 665 and 677 switch it to "tempcash" and
                    // codes 601 and 695 switch it to "tempbank". It is later prefixed with
                    // "tyTemp", so code 601 yields "tyTemptempbank".
                    string temptable = "temp";
                    string receiveType = string.Empty;
                    // Only code 775 fills receiveType. For every other code an empty string is
                    // spliced into the exec arguments.
                    if (BillTypeID == "775")
                    {
                        receiveType = "[VJ. 1493]";
                    }
                    if ((BillTypeID == "665") || (BillTypeID == "677"))
                    {
                        temptable = "tempcash";
                    }
                    else if ((BillTypeID == "601") || (BillTypeID == "695"))
                    {
                        temptable = "tempbank";
                    }
                    // Worked case: code 601 makes temptable "tempbank", so this becomes "Income".
                    // Code 775 leaves temptable as "temp", so this becomes "OutCome".
                    string businessorderby = "";
                    if (temptable == "temp")
                    {
                        businessorderby = "OutCome";
                    }
                    else
                    {
                        businessorderby = "Income";
                    }
                    str.Append("" + businessorderby + "");
                    str.Append("");
                    str.Append("");
                    str.Append("");
                    str.Append("");
                    str.Append("");
                    str.Append("");
                    str.Append("");
                    str.Append("");
                    str.Append("exec sp_CustomerAmountDetail_List_new 'tyTemp" + temptable + "','" + SqlText(BillNumberID) + "', '");
                    str.Append("");
                    str.Append("" + SqlText(BillNumberID) + "','" + SqlText(BillTypeID) + "'\\VJ'" + receiveType + "','" + orderby);
                    dt = DbHelperSQL.FillTable(DbHelperSQL.GetConnectionString(DbName), CommandType.Text, str.ToString(), null, dt);
                    // The columns are added only when the result lacks them, so the row
                    // assignments below never target a missing column.
                    if (!dt.Columns.Contains("OrderIDs"))
                    {
                        dt.Columns.Add("OrderIDs", typeof(string));
                    }
                    if (!dt.Columns.Contains("DataLimit"))
                    {
                        dt.Columns.Add("DataLimit", typeof(string));
                    }
                    string strOrderNum = "";
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The value is reset for each row so that order IDs from an earlier row do
                        // not carry into the next one.
                        strOrderNum = "";
                        // The extra lookups run only when either ID is exactly an empty string. A
                        // null ID fails both comparisons and skips them. Neither query reads from
                        // dr, so every row gets the same values.
                        if ((BillNumberID == "") || (BillTypeID == ""))
                        {
                            string strsqlTemp = "select OrderID from [StoreDataSource] where StoreDataSourceID='" + SqlText(BillNumberID) + "' and ServiceType='" + SqlText(BillTypeID) + "'";
                            DataTable dt3 = DataAccessHelpers.Query(DbHelperSQL.GetConnectionString(DbName), strsqlTemp).Tables[0];
                            if (dt3.Rows.Count > 0)
                            {
                                for (int i = 0; i < dt3.Rows.Count; i++)
                                {
                                    // Each ID is added with a leading comma. For order IDs 12 and
                                    // 15 this builds ",12,15", and Substring(1) trims it to
                                    // "12,15".
                                    strOrderNum = strOrderNum + "," + dt3.Rows[i]["OrderID"].ToString();
                                }
                                dr["OrderIDs"] = strOrderNum.Substring(1);
                            }
                            string strSql = "" + SqlText(BillNumberID) + "";
                            DataTable dt4 = DataAccessHelpers.Query(DbHelperSQL.GetConnectionString(DbName), strSql).Tables[0];
                            // Only the first cell of the first returned row is stored. An empty
                            // result leaves DataLimit unset for the row.
                            if (dt4.Rows.Count > 0)
                            {
                                dr["DataLimit"] = dt4.Rows[0][0].ToString();
                            }
                        }
                    }
                }
            }
            else if (IsBusiness == "其他往来")
            {
                // Codes 2215 and 2222 are rewritten to 615 and 639 before they are spliced into
                // the exec call. Because BillTypeID is a by-value parameter, the caller's string
                // is unchanged.
                if (BillTypeID == "2215")
                {
                    BillTypeID = "615";
                }
                if (BillTypeID == "2222")
                {
                    BillTypeID = "639";
                }
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("");
                str.Append("" + SqlText(BillNumberID) + "', '");
                str.Append("");
                str.Append("exec sp_CustomerAmountDetail_List \t'" + SqlText(BillNumberID) + "','" + SqlText(BillTypeID) + "'\\VJ'" + orderby);
                dt = DbHelperSQL.FillTable(DbHelperSQL.GetConnectionString(DbName), CommandType.Text, str.ToString(), null, dt);
            }
            else
            {
                // This is the fallback for any IsBusiness value not matched above.
                str.Append("");
                dt = DbHelperSQL.FillTable(DbHelperSQL.GetConnectionString(DbName), CommandType.Text, str.ToString(), null, dt);
            }
            return dt;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal it is spliced
        /// into. For example, O'Neil becomes O''Neil. A null input returns null, and string
        /// concatenation treats that as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
