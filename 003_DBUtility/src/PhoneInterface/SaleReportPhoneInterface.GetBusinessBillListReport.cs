/*
 * Builds and runs one SQL query for a bill-list report, assembling its text entirely from
 * StringTable fragments chosen by the caller's arguments. SortID picks a table-name fragment,
 * IsBusiness picks one of three query families or a fallback, and within the first two families
 * BillTypeID picks the variant. The bill number and bill type, both passed through SqlText, are
 * spliced into the chosen text, and the finished string is run against the database named by
 * DbName. The method keeps no state between calls and builds each query from scratch.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // The query grows only by appending, so the order of the Append calls below is the
            // order of the fragments in the final SQL.
            StringBuilder strSql = new StringBuilder();
            // Handed to QueryDataTable at the end. The method returns whatever that call returns,
            // which need not be this instance.
            DataTable dt = new DataTable();
            // Stays empty when SortID is null or matches none of the six values below. Branches
            // that append TbName then end with no table-name fragment.
            string TbName = "";
            // Only these SqlText results are spliced into the SQL, while the raw BillTypeID is
            // used only to choose a branch. Both are computed once, even when the chosen branch
            // does not use them, as with the fallback at the end.
            string billNumber = SqlText(BillNumberID);
            string billType = SqlText(BillTypeID);
            // SortID is trimmed before each comparison, so surrounding spaces do not affect the
            // match, but each comparison is still exact and case-sensitive. The first matching
            // value decides TbName.
            if (SortID != null)
            {
                if (SortID.Trim() == StringTable.GetString(12982))
                {
                    TbName = StringTable.GetString(2142884);
                }
                else if (SortID.Trim() == StringTable.GetString(14008))
                {
                    TbName = StringTable.GetString(2142977);
                }
                else if (SortID.Trim() == StringTable.GetString(14197))
                {
                    TbName = StringTable.GetString(2143070);
                }
                else if (SortID.Trim() == StringTable.GetString(889))
                {
                    // StringTable string 889 is compared against SortID here and against
                    // BillTypeID later. The two checks are independent of each other.
                    TbName = StringTable.GetString(2143161);
                }
                else if (SortID.Trim() == StringTable.GetString(1217111))
                {
                    TbName = StringTable.GetString(2143250);
                }
                else if (SortID.Trim() == StringTable.GetString(677))
                {
                    TbName = StringTable.GetString(2143341);
                }
            }
            // IsBusiness is compared untrimmed and case-sensitively against three StringTable
            // values. Any other value, including null, falls through to the fixed query at the
            // end.
            if (IsBusiness == StringTable.GetString(1198805))
            {
                // Within this family, BillTypeID selects one of four fixed variants or the
                // default. The checks run in order, so only the first matching branch builds text.
                if (BillTypeID == StringTable.GetString(2567))
                {
                    strSql.Append(StringTable.GetString(2309240));
                    strSql.Append(StringTable.GetString(2144086));
                    strSql.Append(StringTable.GetString(2361742));
                    strSql.Append(StringTable.GetString(2362146));
                    strSql.Append(StringTable.GetString(2362558));
                    strSql.Append(StringTable.GetString(2362728));
                    strSql.Append(StringTable.GetString(2363240));
                    strSql.Append(StringTable.GetString(2363840));
                    strSql.Append(StringTable.GetString(2147268));
                    strSql.Append(StringTable.GetString(2313104));
                    strSql.Append(StringTable.GetString(2147384));
                    strSql.Append(StringTable.GetString(2272270));
                    strSql.Append(StringTable.GetString(2313388));
                    // The closing fragment splices in the bill number, then the bill type, then
                    // TbName, each between fixed fragments, so the finished text depends on all
                    // three values.
                    strSql.Append(StringTable.GetString(2147901) + billNumber + StringTable.GetString(2147932) + billType + StringTable.GetString(151464) + TbName);
                }
                else if (BillTypeID == StringTable.GetString(2533))
                {
                    strSql.Append(StringTable.GetString(2313497));
                    strSql.Append(StringTable.GetString(2148377));
                    strSql.Append(StringTable.GetString(2144086));
                    strSql.Append(StringTable.GetString(2361742));
                    strSql.Append(StringTable.GetString(2362146));
                    strSql.Append(StringTable.GetString(2362558));
                    strSql.Append(StringTable.GetString(2364514));
                    strSql.Append(StringTable.GetString(2365032));
                    strSql.Append(StringTable.GetString(2365630));
                    strSql.Append(StringTable.GetString(2316427));
                    strSql.Append(StringTable.GetString(2147384));
                    strSql.Append(StringTable.GetString(2316641));
                    strSql.Append(StringTable.GetString(2316961));
                    // The splice order matches the first variant, but a different fixed fragment
                    // comes before TbName.
                    strSql.Append(StringTable.GetString(2147901) + billNumber + StringTable.GetString(2147932) + billType + StringTable.GetString(2151078) + TbName);
                }
                else if (BillTypeID == StringTable.GetString(889))
                {
                    // This variant and the next share the same fragments except in four of their
                    // fourteen Append calls. Neither appends TbName, so SortID has no effect on
                    // them.
                    strSql.Append(StringTable.GetString(2274118));
                    strSql.Append(StringTable.GetString(2366300));
                    strSql.Append(StringTable.GetString(2366542));
                    strSql.Append(StringTable.GetString(2366812));
                    strSql.Append(StringTable.GetString(2367066));
                    strSql.Append(StringTable.GetString(2318104));
                    strSql.Append(StringTable.GetString(2367320));
                    strSql.Append(StringTable.GetString(2318636));
                    strSql.Append(StringTable.GetString(2367576));
                    strSql.Append(StringTable.GetString(2367748));
                    strSql.Append(StringTable.GetString(2367974));
                    strSql.Append(StringTable.GetString(2368019));
                    strSql.Append(StringTable.GetString(2152483));
                    // The text ends after the bill type and its closing fragment, with no table
                    // name.
                    strSql.Append(StringTable.GetString(2181477) + billNumber + StringTable.GetString(2147932) + billType + StringTable.GetString(2319540));
                }
                else if (BillTypeID == StringTable.GetString(2538))
                {
                    strSql.Append(StringTable.GetString(2274118));
                    strSql.Append(StringTable.GetString(2366300));
                    strSql.Append(StringTable.GetString(2366542));
                    strSql.Append(StringTable.GetString(2368255));
                    strSql.Append(StringTable.GetString(2367066));
                    strSql.Append(StringTable.GetString(2318104));
                    strSql.Append(StringTable.GetString(2368505));
                    strSql.Append(StringTable.GetString(2318636));
                    strSql.Append(StringTable.GetString(2367576));
                    strSql.Append(StringTable.GetString(2367748));
                    strSql.Append(StringTable.GetString(2368761));
                    strSql.Append(StringTable.GetString(2368810));
                    strSql.Append(StringTable.GetString(2152483));
                    strSql.Append(StringTable.GetString(2181477) + billNumber + StringTable.GetString(2147932) + billType + StringTable.GetString(2319540));
                }
                else
                {
                    // This is the default for any other BillTypeID, including null or unlisted
                    // values. It still splices in the bill number, the bill type and TbName in the
                    // same order as the first variant.
                    strSql.Append(StringTable.GetString(2322484));
                    strSql.Append(StringTable.GetString(2144086));
                    strSql.Append(StringTable.GetString(2369146));
                    strSql.Append(StringTable.GetString(2369550));
                    strSql.Append(StringTable.GetString(2362558));
                    strSql.Append(StringTable.GetString(2369964));
                    strSql.Append(StringTable.GetString(2370484));
                    strSql.Append(StringTable.GetString(2371086));
                    strSql.Append(StringTable.GetString(2147268));
                    strSql.Append(StringTable.GetString(2322194));
                    strSql.Append(StringTable.GetString(2147384));
                    strSql.Append(StringTable.GetString(2275827));
                    strSql.Append(StringTable.GetString(2313388));
                    strSql.Append(StringTable.GetString(2147901) + billNumber + StringTable.GetString(2147932) + billType + StringTable.GetString(151464) + TbName);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198824))
            {
                // The second family checks the same four BillTypeID values as the first family,
                // but maps each one to a different set of fragments.
                if (BillTypeID == StringTable.GetString(2567))
                {
                    strSql.Append(StringTable.GetString(2324642));
                    strSql.Append(StringTable.GetString(2371754));
                    strSql.Append(StringTable.GetString(2372150));
                    strSql.Append(StringTable.GetString(2372554));
                    strSql.Append(StringTable.GetString(2372966));
                    strSql.Append(StringTable.GetString(2325858));
                    strSql.Append(StringTable.GetString(2326382));
                    strSql.Append(StringTable.GetString(2373140));
                    strSql.Append(StringTable.GetString(2162611));
                    strSql.Append(StringTable.GetString(2327668));
                    strSql.Append(StringTable.GetString(2162632));
                    strSql.Append(StringTable.GetString(2327954));
                    strSql.Append(StringTable.GetString(2328174));
                    strSql.Append(StringTable.GetString(2147901) + billNumber + StringTable.GetString(2147932) + billType + StringTable.GetString(151464) + TbName);
                }
                else if (BillTypeID == StringTable.GetString(2533))
                {
                    strSql.Append(StringTable.GetString(2328283));
                    strSql.Append(StringTable.GetString(2329255));
                    strSql.Append(StringTable.GetString(2320832));
                    strSql.Append(StringTable.GetString(2314721));
                    strSql.Append(StringTable.GetString(2329647));
                    strSql.Append(StringTable.GetString(2373812));
                    strSql.Append(StringTable.GetString(2311820));
                    strSql.Append(StringTable.GetString(2374336));
                    strSql.Append(StringTable.GetString(2330347));
                    strSql.Append(StringTable.GetString(2162632));
                    strSql.Append(StringTable.GetString(2330563));
                    strSql.Append(StringTable.GetString(2330883));
                    strSql.Append(StringTable.GetString(2147901) + billNumber + StringTable.GetString(2147932) + billType + StringTable.GetString(2330994) + TbName);
                }
                else if (BillTypeID == StringTable.GetString(889))
                {
                    strSql.Append(StringTable.GetString(2284097));
                    strSql.Append(StringTable.GetString(2165773));
                    strSql.Append(StringTable.GetString(2165814));
                    strSql.Append(StringTable.GetString(2331053));
                    strSql.Append(StringTable.GetString(2375012));
                    strSql.Append(StringTable.GetString(2166291));
                    strSql.Append(StringTable.GetString(2166406));
                    strSql.Append(StringTable.GetString(2375129));
                    strSql.Append(StringTable.GetString(2166709));
                    // Here the bill values are spliced into a middle fragment and one more
                    // fragment follows. As in the matching case of the first family, no TbName is
                    // added.
                    strSql.Append(StringTable.GetString(2166907) + billNumber + StringTable.GetString(2147932) + billType + StringTable.GetString(2166948));
                    strSql.Append(StringTable.GetString(2284933));
                }
                else if (BillTypeID == StringTable.GetString(2538))
                {
                    strSql.Append(StringTable.GetString(2331632));
                    strSql.Append(StringTable.GetString(2320434));
                    strSql.Append(StringTable.GetString(2314309));
                    strSql.Append(StringTable.GetString(2323548));
                    strSql.Append(StringTable.GetString(2335073));
                    strSql.Append(StringTable.GetString(2311296));
                    strSql.Append(StringTable.GetString(2375375));
                    strSql.Append(StringTable.GetString(2332680));
                    strSql.Append(StringTable.GetString(2333454));
                    strSql.Append(StringTable.GetString(2313104));
                    strSql.Append(StringTable.GetString(2162632));
                    strSql.Append(StringTable.GetString(2333473));
                    strSql.Append(StringTable.GetString(2330883));
                    // This variant ends with the fragment from index 75 before TbName, which is
                    // the same fragment the default branch below uses at that point.
                    strSql.Append(StringTable.GetString(2147901) + billNumber + StringTable.GetString(2147932) + billType + StringTable.GetString(75) + TbName);
                }
                else
                {
                    // This extra fragment applies to a single bill type. For every other
                    // BillTypeID that reaches this branch it stays empty and adds nothing to the
                    // query.
                    string GO1 = "";
                    if (BillTypeID == StringTable.GetString(753))
                    {
                        GO1 = StringTable.GetString(2167197);
                    }
                    strSql.Append(StringTable.GetString(2333605));
                    strSql.Append(StringTable.GetString(2313909));
                    strSql.Append(StringTable.GetString(2320832));
                    strSql.Append(StringTable.GetString(2310702));
                    strSql.Append(StringTable.GetString(2329647));
                    strSql.Append(StringTable.GetString(2373812));
                    strSql.Append(StringTable.GetString(2335249));
                    strSql.Append(StringTable.GetString(2323968));
                    strSql.Append(StringTable.GetString(2333454));
                    strSql.Append(StringTable.GetString(2313104));
                    strSql.Append(StringTable.GetString(2162632));
                    strSql.Append(StringTable.GetString(2333473));
                    strSql.Append(StringTable.GetString(2330883));
                    // GO1 sits between two fixed fragments. The query for the bill type checked
                    // above therefore differs from the other default cases only by that inserted
                    // text.
                    strSql.Append(StringTable.GetString(2147901) + billNumber + StringTable.GetString(2147932) + billType + StringTable.GetString(75) + GO1 + StringTable.GetString(195092) + TbName);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // The third family does not branch on BillTypeID. One query is built for all bill
                // types, with the bill number and bill type spliced in here and again further
                // down.
                strSql.Append(StringTable.GetString(2375983) + billNumber + StringTable.GetString(1529809) + billType + StringTable.GetString(2169863));
                strSql.Append(StringTable.GetString(2337263));
                strSql.Append(StringTable.GetString(2376755));
                strSql.Append(StringTable.GetString(2377163));
                strSql.Append(StringTable.GetString(2377611));
                strSql.Append(StringTable.GetString(2378189));
                strSql.Append(StringTable.GetString(1344795));
                strSql.Append(StringTable.GetString(2172490));
                strSql.Append(StringTable.GetString(2339913));
                strSql.Append(StringTable.GetString(2340619));
                strSql.Append(StringTable.GetString(2340875));
                strSql.Append(StringTable.GetString(2341215));
                strSql.Append(StringTable.GetString(2341547));
                strSql.Append(StringTable.GetString(2341887));
                strSql.Append(StringTable.GetString(2342261));
                strSql.Append(StringTable.GetString(2378711));
                strSql.Append(StringTable.GetString(2343853));
                strSql.Append(StringTable.GetString(2176452));
                strSql.Append(StringTable.GetString(2344295));
                // This is the second splice of the same two values, with different fixed fragments
                // around them than the first splice.
                strSql.Append(StringTable.GetString(2176643) + billNumber + StringTable.GetString(1511989) + billType + StringTable.GetString(4546));
                strSql.Append(StringTable.GetString(2379415));
                strSql.Append(StringTable.GetString(2176793));
                strSql.Append(StringTable.GetString(2177003));
                // TbName is appended last. With a null or unmatched SortID, nothing follows this
                // fragment.
                strSql.Append(StringTable.GetString(2344579) + TbName);
            }
            else
            {
                // This fallback runs when IsBusiness matches none of the three values. It is a
                // single fixed fragment with no bill values or table name, so the method still
                // runs a query rather than returning the empty table directly.
                strSql.Append(StringTable.GetString(45231));
            }
            // DbName chooses the database through DbHelperSQL, and the assembled text is run
            // there. The returned DataTable replaces dt. Nothing in this method catches errors
            // from the query, so any exception reaches the caller.
            dt = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
            return dt;
        }
    }
}
