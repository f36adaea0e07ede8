/*
 * Builds a report query for one bill as text and runs it against the database named by DbName,
 * returning the rows as a DataTable. The IsBusiness category picks the query's shape first, and
 * BillTypeID picks it within that category. Each shape appends a fixed sequence of fragments into
 * one StringBuilder and splices in the quote-escaped bill number and bill type. A matching SortID
 * sets a condition text that every shape except the final fallback appends last. BillNumberID and
 * BillTypeID go through EscapeSqlText wherever they are spliced in, while the internal mytable and
 * sbShareSql texts are appended unchanged.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 打印股务单据
    /// </summary>
    partial class BusinessBillReportProvider : DBUtility.PhoneInterface.PhoneBillAuditor
    {
        /// <summary>
        /// Returns the rows for one bill. BillNumberID and BillTypeID reach the SQL text only
        /// through EscapeSqlText, and DbName is used only to choose the database for execution.
        /// </summary>
        public override System.Data.DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // Stays empty unless SortID matches below, so appending it at the end of a shape then
            // adds nothing.
            string mytable = "";
            if (SortID != null)
            {
                // SortID is trimmed before each comparison, so a value with surrounding spaces
                // still matches. All four accepted values set the same condition text, and a null
                // SortID skips the check entirely.
                if (BasicConvert.toString(SortID).Trim() == "12982")
                {
                    mytable = "ODPID=CHANGETYPE";
                }
                else if (BasicConvert.toString(SortID).Trim() == "14008")
                {
                    mytable = "ODPID=CHANGETYPE";
                }
                else if (BasicConvert.toString(SortID).Trim() == "14197")
                {
                    mytable = "ODPID=CHANGETYPE";
                }
                else if (BasicConvert.toString(SortID).Trim() == "889")
                {
                    mytable = "ODPID=CHANGETYPE";
                }
            }

            // IsBusiness is compared exactly, with no trimming or case folding, so a value with
            // extra spaces falls through to the final else.
            if (IsBusiness == "印花")
            {
                // These three bill types share one query shape. Any type not listed in this
                // category uses the default shape in the else branch.
                if (BillTypeID == "921" ||
                    BillTypeID == "889" ||
                     BillTypeID == "805")
                {
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    // Ends the shape with the escaped type followed by the SortID condition. For
                    // example, with BillTypeID "805" and SortID "889", this line ends with the
                    // escaped "805" and then "ODPID=CHANGETYPE".
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   " + mytable);
                }
                else if (BillTypeID == "985")
                {
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   " + mytable);
                }
                else if (BillTypeID == "775")
                {
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   " + mytable);
                }
                else
                {
                    // The default shape names the bill number and type together at the start as
                    // well as at the end, unlike the listed types, which give only the bill number
                    // until the last line.
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   " + mytable);
                }
            }
            else if ((IsBusiness == "TA客户端") ||
                   (IsBusiness == "股务"))
            {
                // This category uses its own fragment sequences, so a change to the matching 印花
                // branch above does not carry over here.
                if (BillTypeID == "921" ||
                    BillTypeID == "889" ||
                     BillTypeID == "805")
                {
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   " + mytable);
                }
                else if (BillTypeID == "985")
                {
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    // For type 985 the number and type pair is spliced in at this point and again
                    // on the last line, so both places take the same escaped values.
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   " + mytable);
                }
                else
                {
                    // Holds the fragment spliced in before the bill number further down. Types
                    // 665/677 and 601/695 each assign it in their own branch, and every other type
                    // keeps this initial value.
                    string sbShareSql = " ";
                    if (BillTypeID == "665" || BillTypeID == "677")
                    {
                        sbShareSql = " ";
                    }
                    else if (BillTypeID == "601" || BillTypeID == "695")
                    {
                        sbShareSql = " ";
                    }
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    // The only place in this method where sbShareSql enters the query.
                    sbSql.Append("   " + sbShareSql + "   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                    sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   " + mytable);
                }
            }
            else if (IsBusiness == "   ")
            {
                // Maps certain incoming type codes onto another code before they are spliced in.
                // For example, "2215" becomes "615", and the query then filters on "615". Because
                // the parameter itself is overwritten, the second check sees the already mapped
                // value.
                if (BillTypeID == "2215")
                {
                    BillTypeID = "615";
                }
                if (BillTypeID == "2222")
                {
                    BillTypeID = "639";
                }
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                sbSql.Append("   ");
                sbSql.Append("   ");
                sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   ");
                sbSql.Append("   " + EscapeSqlText(BillNumberID) + "   " + EscapeSqlText(BillTypeID) + "   ");
                sbSql.Append("   ");
                // The condition text follows a separate fragment here, not the bill type directly.
                sbSql.Append("   " + mytable);
            }
            else
            {                
                // Any other category gets one fixed fragment with no bill number, type or SortID
                // condition in it.
                sbSql.Append("   ");
            }
            DataTable dt1 = new DataTable();
            // The finished builder is turned into a string and run against the named database
            // together with a fresh, empty DataTable. The helper's result is returned directly,
            // with no further checks in this method.
            return BasicDbHelper.DBHelper.ExecuteDataTable(BasicConvert.toString(DbName), BasicConvert.toString(sbSql), dt1);
        }

        /// <summary>
        /// Doubles every single quote so that a value can sit inside a quoted SQL literal. For
        /// example, a'b becomes a''b.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Null is passed through unchanged. When it is concatenated into the query, C# treats
            // it as an empty string, so the literal becomes empty.
            return value == null ? value : value.Replace("'", "''");
        }

    }
}
