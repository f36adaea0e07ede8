/*
 * Builds a query string from StringTable fragments for a bill-list report and returns the rows it
 * yields for the database named by DbName. The sort clause is chosen first from SortID. IsBusiness
 * then picks one of three query families, or a fixed fallback. Inside the first two families,
 * BillTypeID picks the exact fragment sequence. The escaped bill number and bill type are spliced
 * into whichever sequence is built. Everything goes into one StringBuilder, so the append order is
 * the final query order, and the finished text runs once at the end.
 */
using Model;
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// Raw BillTypeID and IsBusiness are used only to choose a branch. The text that reaches
        /// the query comes from the escaped copies made below. DbName only reaches the connection
        /// lookup. UsedType is not read anywhere in this body.
        /// </summary>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // A single builder collects every fragment. The builderNNN variables further down are
            // aliases of this same object, not separate buffers.
            StringBuilder sqlStr = new StringBuilder();
            // An empty table is passed into CreateDataTable at the end, and the returned table
            // replaces it.
            DataTable table = new DataTable();
            // The default sort fragment stays in place when SortID is null or matches none of the
            // six keys below.
            string str = StringTable.GetString(2422130);
            // These escaped copies are what get concatenated into the query text. The unescaped
            // originals are only compared against StringTable keys.
            string billTypeId = EscapeSql(BillTypeID);
            string billNumberId = EscapeSql(BillNumberID);
            // The null check must come first because Trim is called on SortID in every comparison
            // below.
            if (SortID != null)
            {
                if (SortID.Trim() == StringTable.GetString(12982))
                {
                    str = StringTable.GetString(2142884);
                }
                else if (SortID.Trim() == StringTable.GetString(14008))
                {
                    str = StringTable.GetString(2142977);
                }
                else if (SortID.Trim() == StringTable.GetString(14197))
                {
                    str = StringTable.GetString(2143070);
                }
                else if (SortID.Trim() == StringTable.GetString(889))
                {
                    str = StringTable.GetString(2143161);
                }
                else if (SortID.Trim() == StringTable.GetString(1217111))
                {
                    str = StringTable.GetString(2143250);
                }
                else if (SortID.Trim() == StringTable.GetString(677))
                {
                    str = StringTable.GetString(2143341);
                }
            }
            // IsBusiness selects the query family. The three checks are exact string equality, so
            // any other value, including null, reaches the fixed fallback query at the end.
            if (IsBusiness == StringTable.GetString(1198805))
            {
                if (BillTypeID == StringTable.GetString(2567))
                {
                    // The thirteen fixed fragments must be appended in this order. They form one
                    // contiguous piece of query text, and reordering them changes the statement.
                    sqlStr.Append(StringTable.GetString(2422195));
                    sqlStr.Append(StringTable.GetString(2144086));
                    sqlStr.Append(StringTable.GetString(2144480));
                    sqlStr.Append(StringTable.GetString(2144888));
                    sqlStr.Append(StringTable.GetString(2145304));
                    sqlStr.Append(StringTable.GetString(2145476));
                    sqlStr.Append(StringTable.GetString(2145996));
                    sqlStr.Append(StringTable.GetString(2163761));
                    sqlStr.Append(StringTable.GetString(2147268));
                    sqlStr.Append(StringTable.GetString(2313104));
                    sqlStr.Append(StringTable.GetString(2147384));
                    sqlStr.Append(StringTable.GetString(2272270));
                    sqlStr.Append(StringTable.GetString(2313388));
                    // This alias points at sqlStr, so the Append below continues the same query
                    // rather than starting a new one.
                    StringBuilder builder100 = sqlStr;
                    // Parameter tail: an opening fragment, the escaped bill number, a joining
                    // fragment, the escaped bill type, a closing fragment, then the chosen sort
                    // fragment.
                    string[] strArray2 = new string[] { StringTable.GetString(2422851), billNumberId, StringTable.GetString(1511989), billTypeId, StringTable.GetString(151464), str };
                    builder100.Append(string.Concat(strArray2));
                }
                else if (BillTypeID == StringTable.GetString(2533))
                {
                    sqlStr.Append(StringTable.GetString(2422886));
                    sqlStr.Append(StringTable.GetString(2148377));
                    sqlStr.Append(StringTable.GetString(2144086));
                    sqlStr.Append(StringTable.GetString(2144480));
                    sqlStr.Append(StringTable.GetString(2144888));
                    sqlStr.Append(StringTable.GetString(2145304));
                    sqlStr.Append(StringTable.GetString(2145476));
                    sqlStr.Append(StringTable.GetString(2423298));
                    sqlStr.Append(StringTable.GetString(2272647));
                    sqlStr.Append(StringTable.GetString(2316427));
                    sqlStr.Append(StringTable.GetString(2147384));
                    sqlStr.Append(StringTable.GetString(2316641));
                    sqlStr.Append(StringTable.GetString(2316961));
                    StringBuilder builder101 = sqlStr;
                    // Same tail shape as the first sub-branch, but the closing fragment before str
                    // uses a different key.
                    string[] strArray3 = new string[] { StringTable.GetString(2422851), billNumberId, StringTable.GetString(1511989), billTypeId, StringTable.GetString(2151078), str };
                    builder101.Append(string.Concat(strArray3));
                }
                else if (BillTypeID == StringTable.GetString(889))
                {
                    // This sub-branch uses a separate fragment set and appends no sort fragment.
                    // Whatever SortID selected is ignored when BillTypeID matches this key.
                    sqlStr.Append(StringTable.GetString(2423900));
                    sqlStr.Append(StringTable.GetString(2317068));
                    sqlStr.Append(StringTable.GetString(2424286));
                    sqlStr.Append(StringTable.GetString(2151683));
                    sqlStr.Append(StringTable.GetString(2424558));
                    sqlStr.Append(StringTable.GetString(2318104));
                    sqlStr.Append(StringTable.GetString(2424816));
                    sqlStr.Append(StringTable.GetString(2318636));
                    sqlStr.Append(StringTable.GetString(2425076));
                    sqlStr.Append(StringTable.GetString(2367748));
                    sqlStr.Append(StringTable.GetString(2367974));
                    sqlStr.Append(StringTable.GetString(2368019));
                    sqlStr.Append(StringTable.GetString(2152483));
                    StringBuilder builder102 = sqlStr;
                    // Only five pieces are joined here, with str left out, so the query ends with
                    // the fragment from key 2319540.
                    string[] strArray4 = new string[] { StringTable.GetString(1529545), billNumberId, StringTable.GetString(1511989), billTypeId, StringTable.GetString(2319540) };
                    builder102.Append(string.Concat(strArray4));
                }
                else if (BillTypeID == StringTable.GetString(2538))
                {
                    // This sub-branch and the final else share most fragments. They differ only in
                    // the leading fragment and the one at the seventh position, so a change to the
                    // shared ones usually belongs in both.
                    sqlStr.Append(StringTable.GetString(2425250));
                    sqlStr.Append(StringTable.GetString(2144086));
                    sqlStr.Append(StringTable.GetString(2144480));
                    sqlStr.Append(StringTable.GetString(2144888));
                    sqlStr.Append(StringTable.GetString(2145304));
                    sqlStr.Append(StringTable.GetString(2145476));
                    sqlStr.Append(StringTable.GetString(2423298));
                    sqlStr.Append(StringTable.GetString(2425878));
                    sqlStr.Append(StringTable.GetString(2147268));
                    sqlStr.Append(StringTable.GetString(2322194));
                    sqlStr.Append(StringTable.GetString(2147384));
                    sqlStr.Append(StringTable.GetString(2275827));
                    sqlStr.Append(StringTable.GetString(2313388));
                    StringBuilder builder105 = sqlStr;
                    string[] strArray7 = new string[] { StringTable.GetString(2422851), billNumberId, StringTable.GetString(1511989), billTypeId, StringTable.GetString(151464), str };
                    builder105.Append(string.Concat(strArray7));
                }
                else
                {
                    // Catch-all for any BillTypeID not matched above in this family, including
                    // null, since the comparisons are plain equality.
                    sqlStr.Append(StringTable.GetString(2426656));
                    sqlStr.Append(StringTable.GetString(2144086));
                    sqlStr.Append(StringTable.GetString(2144480));
                    sqlStr.Append(StringTable.GetString(2144888));
                    sqlStr.Append(StringTable.GetString(2145304));
                    sqlStr.Append(StringTable.GetString(2145476));
                    sqlStr.Append(StringTable.GetString(2423298));
                    sqlStr.Append(StringTable.GetString(2272647));
                    sqlStr.Append(StringTable.GetString(2147268));
                    sqlStr.Append(StringTable.GetString(2322194));
                    sqlStr.Append(StringTable.GetString(2147384));
                    sqlStr.Append(StringTable.GetString(2275827));
                    sqlStr.Append(StringTable.GetString(2313388));
                    StringBuilder builder106 = sqlStr;
                    string[] strArray8 = new string[] { StringTable.GetString(2422851), billNumberId, StringTable.GetString(1511989), billTypeId, StringTable.GetString(151464), str };
                    builder106.Append(string.Concat(strArray8));
                }
            }
            else if (IsBusiness == StringTable.GetString(1198824))
            {
                // The second family uses a different opening and joining fragment around the
                // parameters (keys 2147901 and 2147932) than the first family does.
                if (BillTypeID == StringTable.GetString(2567))
                {
                    sqlStr.Append(StringTable.GetString(2427346));
                    sqlStr.Append(StringTable.GetString(2153514));
                    sqlStr.Append(StringTable.GetString(2144480));
                    sqlStr.Append(StringTable.GetString(2144888));
                    sqlStr.Append(StringTable.GetString(2161125));
                    sqlStr.Append(StringTable.GetString(2145476));
                    sqlStr.Append(StringTable.GetString(2145996));
                    sqlStr.Append(StringTable.GetString(2280663));
                    sqlStr.Append(StringTable.GetString(2162611));
                    sqlStr.Append(StringTable.GetString(2327668));
                    sqlStr.Append(StringTable.GetString(2162632));
                    sqlStr.Append(StringTable.GetString(2327954));
                    sqlStr.Append(StringTable.GetString(2328174));
                    StringBuilder builder107 = sqlStr;
                    // Bill number precedes bill type, and the sort fragment closes the query,
                    // matching the first family's ordering.
                    string[] strArray9 = new string[] { StringTable.GetString(2147901), billNumberId, StringTable.GetString(2147932), billTypeId, StringTable.GetString(151464), str };
                    builder107.Append(string.Concat(strArray9));
                }
                else if (BillTypeID == StringTable.GetString(2533))
                {
                    sqlStr.Append(StringTable.GetString(2427994));
                    sqlStr.Append(StringTable.GetString(2428966));
                    sqlStr.Append(StringTable.GetString(2144480));
                    sqlStr.Append(StringTable.GetString(2144888));
                    sqlStr.Append(StringTable.GetString(2429354));
                    sqlStr.Append(StringTable.GetString(2145476));
                    sqlStr.Append(StringTable.GetString(2145996));
                    sqlStr.Append(StringTable.GetString(2150013));
                    sqlStr.Append(StringTable.GetString(2330347));
                    sqlStr.Append(StringTable.GetString(2162632));
                    sqlStr.Append(StringTable.GetString(2330563));
                    sqlStr.Append(StringTable.GetString(2330883));
                    StringBuilder builder108 = sqlStr;
                    // The sort fragment is still appended last, after the closing fragment from
                    // key 2330994.
                    string[] strArray10 = new string[] { StringTable.GetString(2147901), billNumberId, StringTable.GetString(2147932), billTypeId, StringTable.GetString(2330994), str };
                    builder108.Append(string.Concat(strArray10));
                }
                else if (BillTypeID == StringTable.GetString(889))
                {
                    // As in the first family, this sub-branch has its own nine-fragment body and
                    // ignores the sort fragment.
                    sqlStr.Append(StringTable.GetString(2429528));
                    sqlStr.Append(StringTable.GetString(2165773));
                    sqlStr.Append(StringTable.GetString(2165814));
                    sqlStr.Append(StringTable.GetString(2165966));
                    sqlStr.Append(StringTable.GetString(2166176));
                    sqlStr.Append(StringTable.GetString(2166291));
                    sqlStr.Append(StringTable.GetString(2166406));
                    sqlStr.Append(StringTable.GetString(2284689));
                    sqlStr.Append(StringTable.GetString(2166709));
                    StringBuilder builder109 = sqlStr;
                    // The parameters are joined without str. An extra fragment is appended after
                    // them on the next line.
                    string[] strArray11 = new string[] { StringTable.GetString(2166907), billNumberId, StringTable.GetString(2147932), billTypeId, StringTable.GetString(2166948) };
                    builder109.Append(string.Concat(strArray11));
                    // This trailing fragment must follow the parameter tail. Moving it before the
                    // concatenation would split the bill-type value from its closing text.
                    sqlStr.Append(StringTable.GetString(2284933));
                }
                else if (BillTypeID == StringTable.GetString(2538))
                {
                    // The leading fragment is the same key as the matching sub-branch of the first
                    // family, but most of the body differs.
                    sqlStr.Append(StringTable.GetString(2425250));
                    sqlStr.Append(StringTable.GetString(2144086));
                    sqlStr.Append(StringTable.GetString(2144480));
                    sqlStr.Append(StringTable.GetString(2144888));
                    sqlStr.Append(StringTable.GetString(2429354));
                    sqlStr.Append(StringTable.GetString(2145476));
                    sqlStr.Append(StringTable.GetString(2145996));
                    sqlStr.Append(StringTable.GetString(2429912));
                    sqlStr.Append(StringTable.GetString(2333454));
                    sqlStr.Append(StringTable.GetString(2313104));
                    sqlStr.Append(StringTable.GetString(2162632));
                    sqlStr.Append(StringTable.GetString(2333473));
                    sqlStr.Append(StringTable.GetString(2330883));
                    StringBuilder builder112 = sqlStr;
                    string[] strArray14 = new string[] { StringTable.GetString(2147901), billNumberId, StringTable.GetString(2147932), billTypeId, StringTable.GetString(3626), str };
                    builder112.Append(string.Concat(strArray14));
                }
                else
                {
                    string str2 = "";
                    // Only a BillTypeID equal to this key adds the extra fragment. Every other
                    // value reaching this else gets the empty string.
                    if (BillTypeID == StringTable.GetString(753))
                    {
                        str2 = StringTable.GetString(2167197);
                    }
                    sqlStr.Append(StringTable.GetString(2430684));
                    sqlStr.Append(StringTable.GetString(2144086));
                    sqlStr.Append(StringTable.GetString(2144480));
                    sqlStr.Append(StringTable.GetString(2144888));
                    sqlStr.Append(StringTable.GetString(2429354));
                    sqlStr.Append(StringTable.GetString(2145476));
                    sqlStr.Append(StringTable.GetString(2145996));
                    sqlStr.Append(StringTable.GetString(2431334));
                    sqlStr.Append(StringTable.GetString(2333454));
                    sqlStr.Append(StringTable.GetString(2313104));
                    sqlStr.Append(StringTable.GetString(2162632));
                    sqlStr.Append(StringTable.GetString(2333473));
                    sqlStr.Append(StringTable.GetString(2330883));
                    StringBuilder builder113 = sqlStr;
                    // Eight pieces are joined: the opening text, bill number, joining text, bill
                    // type, a fragment, the optional str2, another fragment, and the sort fragment
                    // last.
                    string[] strArray15 = new string[] { StringTable.GetString(2147901), billNumberId, StringTable.GetString(2147932), billTypeId, StringTable.GetString(75), str2, StringTable.GetString(195092), str };
                    builder113.Append(string.Concat(strArray15));
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // The third family puts the parameter tail first, and it never uses the sort
                // fragment.
                StringBuilder builder114 = sqlStr;
                string[] strArray16 = new string[] { StringTable.GetString(2432008), billNumberId, StringTable.GetString(1529809), billTypeId, StringTable.GetString(2169863) };
                builder114.Append(string.Concat(strArray16));
                sqlStr.Append(StringTable.GetString(2170461));
                sqlStr.Append(StringTable.GetString(2170877));
                sqlStr.Append(StringTable.GetString(2171281));
                sqlStr.Append(StringTable.GetString(2432704));
                sqlStr.Append(StringTable.GetString(2433166));
                sqlStr.Append(StringTable.GetString(2433644));
                sqlStr.Append(StringTable.GetString(2434162));
                sqlStr.Append(StringTable.GetString(2434322));
                sqlStr.Append(StringTable.GetString(2434562));
                sqlStr.Append(StringTable.GetString(2434681));
                sqlStr.Append(StringTable.GetString(2343853));
                sqlStr.Append(StringTable.GetString(2176452));
                sqlStr.Append(StringTable.GetString(2344295));
                StringBuilder builder115 = sqlStr;
                string[] strArray17 = new string[] { StringTable.GetString(2176643), billNumberId, StringTable.GetString(1511989), billTypeId, StringTable.GetString(4546) };
                builder115.Append(string.Concat(strArray17));
                // These four fragments close the statement and must stay after the second
                // parameter block.
                sqlStr.Append(StringTable.GetString(2379415));
                sqlStr.Append(StringTable.GetString(2176793));
                sqlStr.Append(StringTable.GetString(2434981));
                sqlStr.Append(StringTable.GetString(2435127));
            }
            else
            {
                // Fallback for an IsBusiness value that matches none of the three keys. It is a
                // fixed query with no bill number, bill type or sort inserted.
                sqlStr.Append(StringTable.GetString(45231));
            }
            // The finished builder text runs once against the connection built from DbName. The
            // table returned by CreateDataTable becomes the method's result.
            table = BX_IIV.CreateDataTable(GB_String.GetConnectionSQLite(DbName), sqlStr.ToString(), table);
            // The table is returned as CreateDataTable produced it, with no further filtering or
            // reshaping here.
            return table;
        }
    }
}
