/*
 * Builds the SQL text for one bill's detail report and runs it against the database named by
 * DbName, returning the resulting DataTable. The query is assembled from StringTable fragments
 * looked up by numeric key, with the bill number and bill type spliced in between them. IsBusiness
 * picks one of four fragment sets by matching StringTable values; inside the first two sets,
 * BillTypeID picks a sub-variant. SortID optionally adds a product filter clause at the end of the
 * query.
 */
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Model;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.Common;
using DBUtility;
using System.Data.SQLite;
using Microsoft.Win32;
using Support;
namespace DBUtility.PhoneInterface
{
    partial class CmbNetBusinessReport : ReportPhoneInterface
    {
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Accumulates the query fragments in order; the text built here is the only SQL that
            // is run.
            StringBuilder strSqladp = new StringBuilder();
            // Stays empty unless SortID is 13, 14, 15 or 9, so other sort values add no product
            // filter.
            string sqlPage = "";
            // Doubles single quotes because BillNumberID and BillTypeID are concatenated into the
            // SQL text; without this, an apostrophe would close the string literal early.
            if (BillNumberID != null) BillNumberID = BillNumberID.Replace("'", "''");
            if (BillTypeID != null) BillTypeID = BillTypeID.Replace("'", "''");
            // A null SortID skips filter selection entirely and leaves sqlPage empty.
            if (SortID != null)
            {
                // The literal is parsed to the integer 13 and compared with the converted SortID;
                // this case matches the text anywhere inside the product name, mark or code.
                if (NConvert.ToInt32(SortID) == int.Parse("13"))
                {
                    sqlPage = "AND  (ProductName like '%'+@ProductName+'%' or ProductMark like '%'+@ProductMark+'%' or ProductCode like '%'+@ProductCode+'%')";
                }
                else if (NConvert.ToInt32(SortID) == int.Parse("14"))
                {
                    // Matches only names or marks that begin with the given text, rather than
                    // containing it anywhere.
                    sqlPage = "AND (ProductName like @ProductNameNEW+'%' or ProductMark like @ProductMark+'%')";
                }
                else if (NConvert.ToInt32(SortID) == int.Parse("15"))
                {
                    // SortID 15 produces the same prefix-match clause as 14.
                    sqlPage = "AND  (ProductName like @ProductNameNEW+'%' or ProductMark like @ProductMark+'%')";
                }
                else if (NConvert.ToInt32(SortID) == int.Parse("9"))
                {
                    // An exact match on ProductCode or PrintproductCode, both compared against the
                    // same @ProductCode name.
                    sqlPage = "AND (ProductCode = @ProductCode or PrintproductCode = @ProductCode)";
                }
            }


            // This is the first of the four fragment sets; each IsBusiness branch appends a
            // different series of fragments.
            if (IsBusiness == StringTable.GetString(1198805))
            {
                // Bill types 11, 9, 5 and 17 are compared as raw strings, so "011" would fall to
                // the else branch.
                if (BillTypeID == "11" || BillTypeID == "9" || BillTypeID == "5" || BillTypeID == "17")
                {
                    strSqladp.Append(StringTable.GetString(1526997));
                    strSqladp.Append(StringTable.GetString(1527561));
                    strSqladp.Append(StringTable.GetString(1527839));
                    strSqladp.Append(StringTable.GetString(1527872));
                    strSqladp.Append(StringTable.GetString(1528228));
                    strSqladp.Append(StringTable.GetString(1528271));
                    strSqladp.Append(StringTable.GetString(1528312));
                    strSqladp.Append(StringTable.GetString(1528704));
                    // The bill number is inserted between a pair of fragments; later lines repeat
                    // this pattern with other fragment pairs.
                    strSqladp.Append(StringTable.GetString(1529264) + BillNumberID + StringTable.GetString(1529373));
                    strSqladp.Append(StringTable.GetString(1529388) + BillNumberID + StringTable.GetString(1529534));
                    // The bill type and filter come last, so sqlPage is appended immediately after
                    // the closing fragment keyed 151464.
                    strSqladp.Append(StringTable.GetString(1529545) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + sqlPage);
                }
                else
                {
                    // The other bill types splice both the bill number and the bill type into each
                    // of these first two fragments before the common body is added.
                    strSqladp.Append(StringTable.GetString(1529623) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    strSqladp.Append(StringTable.GetString(1529844) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    strSqladp.Append(StringTable.GetString(1530216));
                    strSqladp.Append(StringTable.GetString(1530964));
                    strSqladp.Append(StringTable.GetString(1531246));
                    strSqladp.Append(StringTable.GetString(1531628));
                    strSqladp.Append(StringTable.GetString(1531986));
                    strSqladp.Append(StringTable.GetString(1532398));
                    strSqladp.Append(StringTable.GetString(1532846));
                    strSqladp.Append(StringTable.GetString(1528704));
                    strSqladp.Append(StringTable.GetString(1533254) + BillNumberID + StringTable.GetString(1529373));
                    strSqladp.Append(StringTable.GetString(1533548) + BillNumberID + StringTable.GetString(1533710));
                    strSqladp.Append(StringTable.GetString(1533723));
                    strSqladp.Append(StringTable.GetString(1533810) + BillNumberID + StringTable.GetString(1533974));
                    strSqladp.Append(StringTable.GetString(1529545) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + sqlPage);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198824))
            {
                if (BillTypeID == "11" || BillTypeID == "9" || BillTypeID == "5" || BillTypeID == "17")
                {
                    strSqladp.Append(StringTable.GetString(1533989));
                    strSqladp.Append(StringTable.GetString(1534551));
                    strSqladp.Append(StringTable.GetString(1527839));
                    strSqladp.Append(StringTable.GetString(1534831));
                    strSqladp.Append(StringTable.GetString(1535187));
                    strSqladp.Append(StringTable.GetString(1528271));
                    strSqladp.Append(StringTable.GetString(1535226));
                    strSqladp.Append(StringTable.GetString(1535620));
                    strSqladp.Append(StringTable.GetString(1536178) + BillNumberID + StringTable.GetString(1529373));
                    strSqladp.Append(StringTable.GetString(1536287) + BillNumberID + StringTable.GetString(1533710));
                    strSqladp.Append(StringTable.GetString(1533723));
                    strSqladp.Append(StringTable.GetString(1533810) + BillNumberID + StringTable.GetString(1536449));
                    strSqladp.Append(StringTable.GetString(1536462) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + sqlPage);
                }
                else
                {
                    string unitTable = StringTable.GetString(1536505);
                    // For example, if BillTypeID equals the StringTable value for key 665 or 677,
                    // the fragment keyed 1536528 is used instead of the default.
                    if (BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677))
                    {
                        unitTable = StringTable.GetString(1536528);
                    }
                    else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695))
                    {
                        unitTable = StringTable.GetString(1536545);
                    }
                    strSqladp.Append(StringTable.GetString(1536564) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    strSqladp.Append(StringTable.GetString(1536744) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    strSqladp.Append(StringTable.GetString(1537084));
                    strSqladp.Append(StringTable.GetString(1527561));
                    strSqladp.Append(StringTable.GetString(1531246));
                    strSqladp.Append(StringTable.GetString(1534831));
                    strSqladp.Append(StringTable.GetString(1537800));
                    strSqladp.Append(StringTable.GetString(1538216));
                    strSqladp.Append(StringTable.GetString(1538666));
                    strSqladp.Append(StringTable.GetString(1528704));
                    // The chosen unit fragment goes in ahead of the bill number, so this fragment
                    // depends on the branch above.
                    strSqladp.Append(StringTable.GetString(1539076) + unitTable + StringTable.GetString(1539169) + BillNumberID + StringTable.GetString(1529373));
                    strSqladp.Append(StringTable.GetString(1533548) + BillNumberID + StringTable.GetString(1533710));
                    strSqladp.Append(StringTable.GetString(1539347));
                    strSqladp.Append(StringTable.GetString(1539430) + BillNumberID + StringTable.GetString(1539469));
                    // This ends the same way as the first set's sub-variants, but uses the opening
                    // fragment keyed 1536462 in place of 1529545.
                    strSqladp.Append(StringTable.GetString(1536462) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + sqlPage);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // In this set the bill type is remapped before use; the two checks run in
                // sequence, so a value changed by the first is also tested by the second.
                if (BillTypeID == StringTable.GetString(2215))
                {
                    BillTypeID = StringTable.GetString(615);
                }
                if (BillTypeID == StringTable.GetString(2222))
                {
                    BillTypeID = StringTable.GetString(639);
                }
                strSqladp.Append(StringTable.GetString(1539516));
                strSqladp.Append(StringTable.GetString(1540144));
                strSqladp.Append(StringTable.GetString(1531246));
                strSqladp.Append(StringTable.GetString(1540500));
                strSqladp.Append(StringTable.GetString(1540858));
                strSqladp.Append(StringTable.GetString(1528271));
                strSqladp.Append(StringTable.GetString(1540899));
                strSqladp.Append(StringTable.GetString(1541291));
                strSqladp.Append(StringTable.GetString(1541879));
                strSqladp.Append(StringTable.GetString(1541910) + BillNumberID + StringTable.GetString(1541947));
                strSqladp.Append(StringTable.GetString(1542074) + BillNumberID + StringTable.GetString(1542474));
                // The remapped BillTypeID is spliced in here, and this line closes with fragment
                // 1542567 rather than 151464.
                strSqladp.Append(StringTable.GetString(1529545) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(1542567));
                strSqladp.Append(StringTable.GetString(1542733));
                strSqladp.Append(StringTable.GetString(1542834));
                // Unlike the other sets, the filter is appended only after three more fragments,
                // not right after the bill type.
                strSqladp.Append(StringTable.GetString(1542939) + sqlPage);
            }
            else
            {
                // An unmatched or null IsBusiness uses this single fragment and ignores the bill
                // number, bill type and SortID.
                strSqladp.Append(StringTable.GetString(45231));
            }

            // A new empty table is passed to QueryDataTable, and whatever table that call returns
            // is handed back to the caller.
            System.Data.DataTable dataTable = new System.Data.DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSqladp.ToString(), dataTable);
        }
    }
}
