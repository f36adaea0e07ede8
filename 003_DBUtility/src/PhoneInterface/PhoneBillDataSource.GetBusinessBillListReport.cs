/*
 * Builds one report query for a bill from text fragments held in StringTable, runs it against the
 * database named by DbName, and returns the first result table. IsBusiness picks one of three
 * query families, and BillTypeID picks the template inside the first two of them. SortID picks an
 * ordering fragment that most templates append as their final piece. The bill number and bill type
 * are spliced between fixed fragments after passing through SqlText. The finished text is handed
 * to a DBHelper built from DBHelper.DecodeSHA1(DbName), and everything between the input and that
 * call lives in local variables.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class PhoneBillDataSource : PhoneReportService2
    {
        /// <summary>
        /// Choosing the text happens in three stages: IsBusiness first, then BillTypeID, then
        /// SortID. Each stage is an exact, case-sensitive ordinal comparison against a string table
        /// entry, so a value that differs only in case or spacing falls through to the default
        /// branch of that stage.
        /// </summary>
        public override DataTable GetBusinessBillListReport(String DbName, String SortID, String UsedType, String IsBusiness, String BillTypeID, String BillNumberID)
        {
            StringBuilder cStrSql = new StringBuilder();
            // BillNumberID is replaced by its SqlText form once, here, so every later
            // concatenation uses the processed value. BillTypeID is handled differently: it is
            // compared in its raw form and passed through SqlText only at each point where it is
            // spliced into the query.
            BillNumberID = SqlText(BillNumberID);
            DataTable _ReturnValue = new DataTable();
            // The empty default means that a null SortID, or one that matches none of the six
            // entries below, adds nothing after a template's last fragment, and the query runs
            // without an ordering piece.
            String sSortTypeID = "";

            // SortID is trimmed before each comparison, so surrounding spaces do not stop a match.
            // If several entries were equal, the first matching branch in this chain would win.
            if (SortID != null)
            {
                if (String.Equals(SortID.Trim(), StringTable.GetString(12982)))
                {
                    sSortTypeID = StringTable.GetString(2142884);
                }
                else if (String.Equals(SortID.Trim(), StringTable.GetString(14008)))
                {
                    sSortTypeID = StringTable.GetString(2142977);
                }
                else if (String.Equals(SortID.Trim(), StringTable.GetString(14197)))
                {
                    sSortTypeID = StringTable.GetString(2143070);
                }
                else if (String.Equals(SortID.Trim(), StringTable.GetString(889)))
                {
                    sSortTypeID = StringTable.GetString(2143161);
                }
                else if (String.Equals(SortID.Trim(), StringTable.GetString(1217111)))
                {
                    sSortTypeID = StringTable.GetString(2143250);
                }
                else if (String.Equals(SortID.Trim(), StringTable.GetString(677)))
                {
                    sSortTypeID = StringTable.GetString(2143341);
                }
            }

            // Each of the three recognised IsBusiness values builds its own family of queries.
            // Many fragment ids are shared across branches, for example 2311296 and 2147384, so
            // editing one shared entry changes several templates at once.
            if (String.Equals(IsBusiness, StringTable.GetString(1198805)))
            {
                // Each template appends fixed fragments and then ends with one composite append: a
                // prefix, the bill number, a separator, the bill type, a tail and, in most cases,
                // the sort fragment. That order has to stay intact, because the sort piece is
                // expected to come last in the text.
                if (String.Equals(BillTypeID, StringTable.GetString(2567)))
                {
                    cStrSql.Append(StringTable.GetString(2309240));
                    cStrSql.Append(StringTable.GetString(2309894));
                    cStrSql.Append(StringTable.GetString(2310290));
                    cStrSql.Append(StringTable.GetString(2310702));
                    cStrSql.Append(StringTable.GetString(2311122));
                    cStrSql.Append(StringTable.GetString(2311296));
                    cStrSql.Append(StringTable.GetString(2311820));
                    cStrSql.Append(StringTable.GetString(2312428));
                    cStrSql.Append(StringTable.GetString(2147268));
                    cStrSql.Append(StringTable.GetString(2313104));
                    cStrSql.Append(StringTable.GetString(2147384));
                    cStrSql.Append(StringTable.GetString(2272270));
                    cStrSql.Append(StringTable.GetString(2313388));
                    // For example, with a SortID that matches entry 12982, the query ends with
                    // fragment 2147901, then BillNumberID, then 2147932, then SqlText(BillTypeID),
                    // then 151464, then fragment 2142884.
                    cStrSql.Append(StringTable.GetString(2147901) + BillNumberID + StringTable.GetString(2147932) + SqlText(BillTypeID) + StringTable.GetString(151464) + sSortTypeID);
                }
                else if (String.Equals(BillTypeID, StringTable.GetString(2533)))
                {
                    cStrSql.Append(StringTable.GetString(2313497));
                    cStrSql.Append(StringTable.GetString(2148377));
                    cStrSql.Append(StringTable.GetString(2313909));
                    cStrSql.Append(StringTable.GetString(2314309));
                    cStrSql.Append(StringTable.GetString(2314721));
                    cStrSql.Append(StringTable.GetString(2311122));
                    cStrSql.Append(StringTable.GetString(2311296));
                    cStrSql.Append(StringTable.GetString(2315141));
                    cStrSql.Append(StringTable.GetString(2315747));
                    cStrSql.Append(StringTable.GetString(2316427));
                    cStrSql.Append(StringTable.GetString(2147384));
                    cStrSql.Append(StringTable.GetString(2316641));
                    cStrSql.Append(StringTable.GetString(2316961));
                    // This template uses its own set of fragments and a different tail, 2151078,
                    // before the sort fragment, but it splices in the parameters in the same
                    // order.
                    cStrSql.Append(StringTable.GetString(2147901) + BillNumberID + StringTable.GetString(2147932) + SqlText(BillTypeID) + StringTable.GetString(2151078) + sSortTypeID);
                }
                else if (String.Equals(BillTypeID, StringTable.GetString(889)))
                {
                    cStrSql.Append(StringTable.GetString(2274118));
                    cStrSql.Append(StringTable.GetString(2317068));
                    cStrSql.Append(StringTable.GetString(2317310));
                    cStrSql.Append(StringTable.GetString(2317584));
                    cStrSql.Append(StringTable.GetString(2317842));
                    cStrSql.Append(StringTable.GetString(2318104));
                    cStrSql.Append(StringTable.GetString(2318372));
                    cStrSql.Append(StringTable.GetString(2318636));
                    cStrSql.Append(StringTable.GetString(2318868));
                    cStrSql.Append(StringTable.GetString(2319044));
                    cStrSql.Append(StringTable.GetString(2319272));
                    cStrSql.Append(StringTable.GetString(2152483));
                    // This template starts its last piece with 2181477 and ends with 2319540, and
                    // it appends no sort fragment, so SortID has no effect for this bill type.
                    cStrSql.Append(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2147932) + SqlText(BillTypeID) + StringTable.GetString(2319540));
                }
                else if (String.Equals(BillTypeID, StringTable.GetString(2538)))
                {
                    cStrSql.Append(StringTable.GetString(2319804));
                    cStrSql.Append(StringTable.GetString(2320434));
                    cStrSql.Append(StringTable.GetString(2320832));
                    cStrSql.Append(StringTable.GetString(2310702));
                    cStrSql.Append(StringTable.GetString(2321244));
                    cStrSql.Append(StringTable.GetString(2311296));
                    cStrSql.Append(StringTable.GetString(2315141));
                    cStrSql.Append(StringTable.GetString(2321418));
                    cStrSql.Append(StringTable.GetString(2147268));
                    cStrSql.Append(StringTable.GetString(2322194));
                    cStrSql.Append(StringTable.GetString(2147384));
                    cStrSql.Append(StringTable.GetString(2275827));
                    cStrSql.Append(StringTable.GetString(2313388));
                    // This branch shares its last piece, including tail 151464 and the sort
                    // fragment, with the first branch and the default branch. The three differ
                    // only in the fragments chosen before it.
                    cStrSql.Append(StringTable.GetString(2147901) + BillNumberID + StringTable.GetString(2147932) + SqlText(BillTypeID) + StringTable.GetString(151464) + sSortTypeID);
                }
                else
                {
                    // Any BillTypeID that matches none of the four entries above, including one
                    // that differs only by case or spaces, builds this default template.
                    cStrSql.Append(StringTable.GetString(2322484));
                    cStrSql.Append(StringTable.GetString(2320434));
                    cStrSql.Append(StringTable.GetString(2323136));
                    cStrSql.Append(StringTable.GetString(2323548));
                    cStrSql.Append(StringTable.GetString(2311122));
                    cStrSql.Append(StringTable.GetString(2311296));
                    cStrSql.Append(StringTable.GetString(2315141));
                    cStrSql.Append(StringTable.GetString(2323968));
                    cStrSql.Append(StringTable.GetString(2147268));
                    cStrSql.Append(StringTable.GetString(2322194));
                    cStrSql.Append(StringTable.GetString(2147384));
                    cStrSql.Append(StringTable.GetString(2275827));
                    cStrSql.Append(StringTable.GetString(2313388));
                    cStrSql.Append(StringTable.GetString(2147901) + BillNumberID + StringTable.GetString(2147932) + SqlText(BillTypeID) + StringTable.GetString(151464) + sSortTypeID);
                }
            }
            else if (String.Equals(IsBusiness, StringTable.GetString(1198824)))
            {
                // The second IsBusiness family mirrors the structure of the first, with four
                // specific bill types and a default, but it draws on its own fragment ids.
                if (String.Equals(BillTypeID, StringTable.GetString(2567)))
                {
                    cStrSql.Append(StringTable.GetString(2324642));
                    cStrSql.Append(StringTable.GetString(2325290));
                    cStrSql.Append(StringTable.GetString(2314309));
                    cStrSql.Append(StringTable.GetString(2314721));
                    cStrSql.Append(StringTable.GetString(2325684));
                    cStrSql.Append(StringTable.GetString(2325858));
                    cStrSql.Append(StringTable.GetString(2326382));
                    cStrSql.Append(StringTable.GetString(2326990));
                    cStrSql.Append(StringTable.GetString(2162611));
                    cStrSql.Append(StringTable.GetString(2327668));
                    cStrSql.Append(StringTable.GetString(2162632));
                    cStrSql.Append(StringTable.GetString(2327954));
                    cStrSql.Append(StringTable.GetString(2328174));
                    cStrSql.Append(StringTable.GetString(2147901) + BillNumberID + StringTable.GetString(2147932) + SqlText(BillTypeID) + StringTable.GetString(151464) + sSortTypeID);
                }
                else if (String.Equals(BillTypeID, StringTable.GetString(2533)))
                {
                    cStrSql.Append(StringTable.GetString(2328283));
                    cStrSql.Append(StringTable.GetString(2329255));
                    cStrSql.Append(StringTable.GetString(2310290));
                    cStrSql.Append(StringTable.GetString(2314721));
                    cStrSql.Append(StringTable.GetString(2329647));
                    cStrSql.Append(StringTable.GetString(2329823));
                    cStrSql.Append(StringTable.GetString(2326382));
                    cStrSql.Append(StringTable.GetString(2312428));
                    cStrSql.Append(StringTable.GetString(2330347));
                    cStrSql.Append(StringTable.GetString(2162632));
                    cStrSql.Append(StringTable.GetString(2330563));
                    cStrSql.Append(StringTable.GetString(2330883));
                    // Here the tail before the sort fragment is 2330994 rather than 151464.
                    cStrSql.Append(StringTable.GetString(2147901) + BillNumberID + StringTable.GetString(2147932) + SqlText(BillTypeID) + StringTable.GetString(2330994) + sSortTypeID);
                }
                else if (String.Equals(BillTypeID, StringTable.GetString(889)))
                {
                    cStrSql.Append(StringTable.GetString(2284097));
                    cStrSql.Append(StringTable.GetString(2165773));
                    cStrSql.Append(StringTable.GetString(2165814));
                    cStrSql.Append(StringTable.GetString(2331053));
                    cStrSql.Append(StringTable.GetString(2331265));
                    cStrSql.Append(StringTable.GetString(2166291));
                    cStrSql.Append(StringTable.GetString(2166406));
                    cStrSql.Append(StringTable.GetString(2331382));
                    cStrSql.Append(StringTable.GetString(2166709));
                    // The parameters go into the second-to-last piece, and the closing fragment
                    // 2284933 follows them. As in the matching branch of the first family, no sort
                    // fragment is added.
                    cStrSql.Append(StringTable.GetString(2166907) + BillNumberID + StringTable.GetString(2147932) + SqlText(BillTypeID) + StringTable.GetString(2166948));
                    cStrSql.Append(StringTable.GetString(2284933));
                }
                else if (String.Equals(BillTypeID, StringTable.GetString(2538)))
                {
                    cStrSql.Append(StringTable.GetString(2331632));
                    cStrSql.Append(StringTable.GetString(2320434));
                    cStrSql.Append(StringTable.GetString(2314309));
                    cStrSql.Append(StringTable.GetString(2332260));
                    cStrSql.Append(StringTable.GetString(2329647));
                    cStrSql.Append(StringTable.GetString(2311296));
                    cStrSql.Append(StringTable.GetString(2311820));
                    cStrSql.Append(StringTable.GetString(2332680));
                    cStrSql.Append(StringTable.GetString(2333454));
                    cStrSql.Append(StringTable.GetString(2313104));
                    cStrSql.Append(StringTable.GetString(2162632));
                    cStrSql.Append(StringTable.GetString(2333473));
                    cStrSql.Append(StringTable.GetString(2330883));
                    // Tail 75 separates the bill type from the sort fragment. The default branch
                    // below reuses it, adding an optional condition and fragment 195092 after it.
                    cStrSql.Append(StringTable.GetString(2147901) + BillNumberID + StringTable.GetString(2147932) + SqlText(BillTypeID) + StringTable.GetString(75) + sSortTypeID);
                }

                else
                {
                    // sTypeCondition stays empty unless BillTypeID equals entry 753. That check
                    // runs only after the four bill types above have failed to match, so entry 753
                    // can select the extra condition only if it differs from all four of them.
                    String sTypeCondition = "";
                    if (String.Equals(BillTypeID, StringTable.GetString(753)))
                    {
                        sTypeCondition = StringTable.GetString(2167197);
                    }
                    cStrSql.Append(StringTable.GetString(2333605));
                    cStrSql.Append(StringTable.GetString(2334255));
                    cStrSql.Append(StringTable.GetString(2310290));
                    cStrSql.Append(StringTable.GetString(2334653));
                    cStrSql.Append(StringTable.GetString(2335073));
                    cStrSql.Append(StringTable.GetString(2311296));
                    cStrSql.Append(StringTable.GetString(2335249));
                    cStrSql.Append(StringTable.GetString(2335857));
                    cStrSql.Append(StringTable.GetString(2333454));
                    cStrSql.Append(StringTable.GetString(2313104));
                    cStrSql.Append(StringTable.GetString(2162632));
                    cStrSql.Append(StringTable.GetString(2333473));
                    cStrSql.Append(StringTable.GetString(2330883));
                    // The pieces are joined in this order: prefix, number, separator, type, tail
                    // 75, the optional condition, 195092, and then the sort fragment. When
                    // BillTypeID is not entry 753, 195092 follows tail 75 directly.
                    cStrSql.Append(StringTable.GetString(2147901) + BillNumberID + StringTable.GetString(2147932) + SqlText(BillTypeID) + StringTable.GetString(75) + sTypeCondition + StringTable.GetString(195092) + sSortTypeID);
                }

            }
            else if (String.Equals(IsBusiness, StringTable.GetString(1198847)))
            {
                // The third family does not branch on BillTypeID. It splices the bill number and
                // bill type into the opening piece, using separator 1529809 and tail 2169863, and
                // then splices them again further down.
                cStrSql.Append(StringTable.GetString(2336535) + BillNumberID + StringTable.GetString(1529809) + SqlText(BillTypeID) + StringTable.GetString(2169863));
                cStrSql.Append(StringTable.GetString(2337263));
                cStrSql.Append(StringTable.GetString(2337683));
                cStrSql.Append(StringTable.GetString(2338091));
                cStrSql.Append(StringTable.GetString(2338507));
                cStrSql.Append(StringTable.GetString(2338941));
                cStrSql.Append(StringTable.GetString(2339423));
                cStrSql.Append(StringTable.GetString(1344795));
                cStrSql.Append(StringTable.GetString(2172490));
                cStrSql.Append(StringTable.GetString(2339913));
                cStrSql.Append(StringTable.GetString(2340619));
                cStrSql.Append(StringTable.GetString(2340875));
                cStrSql.Append(StringTable.GetString(2341215));
                cStrSql.Append(StringTable.GetString(2341547));
                cStrSql.Append(StringTable.GetString(2341887));
                cStrSql.Append(StringTable.GetString(2342261));
                cStrSql.Append(StringTable.GetString(2343157));
                cStrSql.Append(StringTable.GetString(2343853));
                cStrSql.Append(StringTable.GetString(2176452));
                cStrSql.Append(StringTable.GetString(2344295));
                // This is the second place where the same processed bill number and
                // SqlText(BillTypeID) appear, this time with different surrounding fragments. Both
                // occurrences must receive the same values for the query to be consistent.
                cStrSql.Append(StringTable.GetString(2176643) + BillNumberID + StringTable.GetString(1511989) + SqlText(BillTypeID) + StringTable.GetString(4546));
                cStrSql.Append(StringTable.GetString(2344354));
                cStrSql.Append(StringTable.GetString(2290367));
                cStrSql.Append(StringTable.GetString(2344449));
                // In this family the sort fragment is attached directly to the last fixed piece,
                // 2344579.
                cStrSql.Append(StringTable.GetString(2344579) + sSortTypeID);
            }
            else
            {
                // Any IsBusiness value that matches none of the three entries runs this single
                // fixed fragment. BillNumberID, BillTypeID and SortID are all ignored here.
                cStrSql.Append(StringTable.GetString(45231));
            }

            // The decoded DbName selects the database for DBHelper, and GetDataSet runs the
            // assembled text. The method keeps only the first table of the returned set, copied so
            // that it stands apart from that set. This replaces the empty DataTable that was
            // created earlier.
            _ReturnValue = ((new DBHelper(DBHelper.DecodeSHA1(DbName))).GetDataSet(cStrSql.ToString())).Tables[0].Copy();

            return _ReturnValue;
        }
    }
}
