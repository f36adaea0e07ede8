/*
 * Builds one report query as text and runs it against a named database, returning the rows as a
 * DataTable. SortID is first mapped to a fragment held in _UsedType, and BillNumberID and
 * BillTypeID are passed through EscapeSqlValue. IsBusiness and BillTypeID then choose which
 * sequence of StringTable fragments is appended to a StringBuilder, with those prepared values
 * spliced in at fixed points. The finished text is handed to DbHelperSQL through the helper chosen
 * by DbName. The mapping and escaping must come before the branches, since every branch reads
 * those prepared locals.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;


namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Every input except DbName can change the query text, while DbName only chooses where it
        /// runs. A null IsBusiness, or any value not matched below, still yields a query, built
        /// from the single fallback fragment.
        /// </summary>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
          // Nothing is inserted between appends except what each fragment itself contains, so the
          // order of the Append calls is exactly the order of the query text.
          StringBuilder sbSql = new StringBuilder();
          DataTable dt = new DataTable();

          // _UsedType stays empty unless SortID matches one of the six table entries below. When
          // it is empty, the branches that splice it in add nothing at that point.
          string _UsedType = "";
          // The escaped copies are what get spliced into the text. The branch tests below compare
          // the raw BillTypeID instead, so escaping never changes which branch is taken.
          string _BillNumberID = EscapeSqlValue(BillNumberID);
          string _BillTypeID = EscapeSqlValue(BillTypeID);

          // The null check guards the ToString and ToUpper calls. The chain stops at the first
          // match, so if two table entries were equal, only the earlier one's fragment would be
          // used.
          if (SortID != null)
          {
            // SortID is upper-cased before every comparison, so lower-case input matches the same
            // entry as its upper-case form. The table entries themselves are compared exactly as
            // returned.
            if (SortID.ToString().ToUpper() == StringTable.GetString(12982))
            {
              _UsedType = StringTable.GetString(2142884);
            }
            else if (SortID.ToString().ToUpper() == StringTable.GetString(14008))
            {
              _UsedType = StringTable.GetString(2142977);
            }
            else if (SortID.ToString().ToUpper() == StringTable.GetString(14197))
            {
              _UsedType = StringTable.GetString(2143070);
            }
            else if (SortID.ToString().ToUpper() == StringTable.GetString(889))
            {
              _UsedType = StringTable.GetString(2143161);
            }
            else if (SortID.ToString().ToUpper() == StringTable.GetString(1217111))
            {
              _UsedType = StringTable.GetString(2143250);
            }
            else if (SortID.ToString().ToUpper() == StringTable.GetString(677))
            {
              _UsedType = StringTable.GetString(2143341);
            }
          }


          // IsBusiness selects one of three query families by exact, case-sensitive string
          // equality. Anything else, including null, falls through to the fallback at the end.
          if (IsBusiness == StringTable.GetString(1198805))
          {
            // Within each family BillTypeID picks the fragment list. Tests run top to bottom, so
            // an id named in more than one test is handled by the first test that names it.
            if (BillTypeID == StringTable.GetString(2567))
            {
              // Many fragment ids recur across branches, for example 2144480 and 2144888. Changing
              // one table entry therefore alters every branch that appends it, not just this one.
              sbSql.Append(StringTable.GetString(2143430));
              sbSql.Append(StringTable.GetString(2144086));
              sbSql.Append(StringTable.GetString(2144480));
              sbSql.Append(StringTable.GetString(2144888));
              sbSql.Append(StringTable.GetString(2145304));
              sbSql.Append(StringTable.GetString(2145476));
              sbSql.Append(StringTable.GetString(2145996));
              sbSql.Append(StringTable.GetString(2146600));
              sbSql.Append(StringTable.GetString(2147268));
              sbSql.Append(StringTable.GetString(2147289));
              sbSql.Append(StringTable.GetString(2147384));
              sbSql.Append(StringTable.GetString(2147451));
              sbSql.Append(StringTable.GetString(2147673));
              // The last append splices the escaped bill number, then the escaped bill type, then
              // _UsedType, each between fixed fragments. With SortID null, _UsedType adds nothing
              // and the text ends with fragment 151464.
              sbSql.Append(StringTable.GetString(2147901) + _BillNumberID + StringTable.GetString(2147932) + _BillTypeID + StringTable.GetString(151464) + _UsedType);
            }
            else if (BillTypeID == StringTable.GetString(2533))
            {
              sbSql.Append(StringTable.GetString(2147967));
              sbSql.Append(StringTable.GetString(2148377));
              sbSql.Append(StringTable.GetString(2144086));
              sbSql.Append(StringTable.GetString(2144480));
              sbSql.Append(StringTable.GetString(2144888));
              sbSql.Append(StringTable.GetString(2145304));
              sbSql.Append(StringTable.GetString(2148861));
              sbSql.Append(StringTable.GetString(2149391));
              sbSql.Append(StringTable.GetString(2150013));
              sbSql.Append(StringTable.GetString(2150683));
              sbSql.Append(StringTable.GetString(2147384));
              sbSql.Append(StringTable.GetString(2150708));
              sbSql.Append(StringTable.GetString(2147673));
              // Same splice order as the first branch, but the fragment before _UsedType is
              // 2151078 rather than 151464.
              sbSql.Append(StringTable.GetString(2147901) + _BillNumberID + StringTable.GetString(2147932) + _BillTypeID + StringTable.GetString(2151078) + _UsedType);
            }
            else if (BillTypeID == StringTable.GetString(889))
            {
              sbSql.Append(StringTable.GetString(2151133));
              sbSql.Append(StringTable.GetString(2151545));
              sbSql.Append(StringTable.GetString(2151586));
              sbSql.Append(StringTable.GetString(2151683));
              sbSql.Append(StringTable.GetString(2151939));
              sbSql.Append(StringTable.GetString(2152058));
              sbSql.Append(StringTable.GetString(2152101));
              sbSql.Append(StringTable.GetString(2152158));
              sbSql.Append(StringTable.GetString(2152209));
              sbSql.Append(StringTable.GetString(2152483));
              // _UsedType is not appended here, so SortID has no effect on the query for this bill
              // type.
              sbSql.Append(StringTable.GetString(2152655) + _BillNumberID + StringTable.GetString(2147932) + _BillTypeID + StringTable.GetString(2152690));
            }
            else if (BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677))
            {
              sbSql.Append(StringTable.GetString(2152892));
              sbSql.Append(StringTable.GetString(2153514));
              sbSql.Append(StringTable.GetString(2144480));
              sbSql.Append(StringTable.GetString(2144888));
              sbSql.Append(StringTable.GetString(2153904));
              sbSql.Append(StringTable.GetString(2145476));
              sbSql.Append(StringTable.GetString(2154074));
              sbSql.Append(StringTable.GetString(2154718));
              sbSql.Append(StringTable.GetString(2155386));
              sbSql.Append(StringTable.GetString(2147289));
              sbSql.Append(StringTable.GetString(2147384));
              sbSql.Append(StringTable.GetString(2155407));
              sbSql.Append(StringTable.GetString(2155583));
              sbSql.Append(StringTable.GetString(2147901) + _BillNumberID + StringTable.GetString(2147932) + _BillTypeID + StringTable.GetString(151464) + _UsedType);
            }
            else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(2533))
            {
              sbSql.Append(StringTable.GetString(2155809));
              sbSql.Append(StringTable.GetString(2153514));
              sbSql.Append(StringTable.GetString(2144480));
              sbSql.Append(StringTable.GetString(2144888));
              sbSql.Append(StringTable.GetString(2153904));
              sbSql.Append(StringTable.GetString(2148861));
              sbSql.Append(StringTable.GetString(2156435));
              sbSql.Append(StringTable.GetString(2157079));
              sbSql.Append(StringTable.GetString(2147268));
              sbSql.Append(StringTable.GetString(2147289));
              sbSql.Append(StringTable.GetString(2147384));
              sbSql.Append(StringTable.GetString(2155407));
              sbSql.Append(StringTable.GetString(2155583));
              sbSql.Append(StringTable.GetString(2147901) + _BillNumberID + StringTable.GetString(2147932) + _BillTypeID + StringTable.GetString(151464) + _UsedType);
            }
            else if (BillTypeID == StringTable.GetString(2538))
            {
              sbSql.Append(StringTable.GetString(2157751));
              sbSql.Append(StringTable.GetString(2153514));
              sbSql.Append(StringTable.GetString(2144480));
              sbSql.Append(StringTable.GetString(2144888));
              sbSql.Append(StringTable.GetString(2153904));
              sbSql.Append(StringTable.GetString(2148861));
              sbSql.Append(StringTable.GetString(2156435));
              sbSql.Append(StringTable.GetString(2158377));
              sbSql.Append(StringTable.GetString(2147268));
              sbSql.Append(StringTable.GetString(2147289));
              sbSql.Append(StringTable.GetString(2147384));
              sbSql.Append(StringTable.GetString(2155407));
              sbSql.Append(StringTable.GetString(2155583));
              sbSql.Append(StringTable.GetString(2147901) + _BillNumberID + StringTable.GetString(2147932) + _BillTypeID + StringTable.GetString(151464) + _UsedType);
            }
            else
            {
              // Any BillTypeID not matched above in this family lands here. It shares its opening
              // fragments with the two-id branch above but appends 2159047 and 2159687 in the
              // middle.
              sbSql.Append(StringTable.GetString(2152892));
              sbSql.Append(StringTable.GetString(2153514));
              sbSql.Append(StringTable.GetString(2144480));
              sbSql.Append(StringTable.GetString(2144888));
              sbSql.Append(StringTable.GetString(2153904));
              sbSql.Append(StringTable.GetString(2145476));
              sbSql.Append(StringTable.GetString(2159047));
              sbSql.Append(StringTable.GetString(2159687));
              sbSql.Append(StringTable.GetString(2147268));
              sbSql.Append(StringTable.GetString(2147289));
              sbSql.Append(StringTable.GetString(2147384));
              sbSql.Append(StringTable.GetString(2155407));
              sbSql.Append(StringTable.GetString(2155583));
              sbSql.Append(StringTable.GetString(2147901) + _BillNumberID + StringTable.GetString(2147932) + _BillTypeID + StringTable.GetString(151464) + _UsedType);
            }

          }
          else if (IsBusiness == StringTable.GetString(1198824))
          {
            // The second family repeats the first family's tests for its first three bill types,
            // but with different fragment lists.
            if (BillTypeID == StringTable.GetString(2567))
            {
              sbSql.Append(StringTable.GetString(2160355));
              sbSql.Append(StringTable.GetString(2153514));
              sbSql.Append(StringTable.GetString(2144480));
              sbSql.Append(StringTable.GetString(2144888));
              sbSql.Append(StringTable.GetString(2161125));
              sbSql.Append(StringTable.GetString(2145476));
              sbSql.Append(StringTable.GetString(2161297));
              sbSql.Append(StringTable.GetString(2161939));
              sbSql.Append(StringTable.GetString(2162611));
              sbSql.Append(StringTable.GetString(2147289));
              sbSql.Append(StringTable.GetString(2162632));
              sbSql.Append(StringTable.GetString(2162701));
              sbSql.Append(StringTable.GetString(2162927));
              sbSql.Append(StringTable.GetString(2147901) + _BillNumberID + StringTable.GetString(2147932) + _BillTypeID + StringTable.GetString(151464) + _UsedType);
            }
            else if (BillTypeID == StringTable.GetString(2533))
            {
              sbSql.Append(StringTable.GetString(2147967));
              sbSql.Append(StringTable.GetString(2148377));
              sbSql.Append(StringTable.GetString(2144086));
              sbSql.Append(StringTable.GetString(2144480));
              sbSql.Append(StringTable.GetString(2144888));
              sbSql.Append(StringTable.GetString(2145304));
              sbSql.Append(StringTable.GetString(2145476));
              sbSql.Append(StringTable.GetString(2163149));
              sbSql.Append(StringTable.GetString(2163761));
              sbSql.Append(StringTable.GetString(2164433));
              sbSql.Append(StringTable.GetString(2162632));
              sbSql.Append(StringTable.GetString(2164460));
              sbSql.Append(StringTable.GetString(2147673));
              // Unlike the other branches, three more fragments follow _UsedType, so here
              // _UsedType does not end the text.
              sbSql.Append(StringTable.GetString(2147901) + _BillNumberID + StringTable.GetString(2147932) + _BillTypeID + StringTable.GetString(2151078) + _UsedType);
              sbSql.Append(StringTable.GetString(2164830));
              sbSql.Append(StringTable.GetString(2165156));
              sbSql.Append(StringTable.GetString(2165241));
            }
            else if (BillTypeID == StringTable.GetString(889))
            {
              sbSql.Append(StringTable.GetString(2165391));
              sbSql.Append(StringTable.GetString(2165773));
              sbSql.Append(StringTable.GetString(2165814));
              sbSql.Append(StringTable.GetString(2165966));
              sbSql.Append(StringTable.GetString(2166176));
              sbSql.Append(StringTable.GetString(2166291));
              sbSql.Append(StringTable.GetString(2166406));
              sbSql.Append(StringTable.GetString(2166461));
              sbSql.Append(StringTable.GetString(2166709));
              // As in the matching branch of the first family, _UsedType is not used. A closing
              // fragment follows the spliced bill type.
              sbSql.Append(StringTable.GetString(2166907) + _BillNumberID + StringTable.GetString(2147932) + _BillTypeID + StringTable.GetString(2166948));
              sbSql.Append(StringTable.GetString(2167124));
            }
            else
            {
              // Extra condition text is set only when BillTypeID equals the table entry for 753.
              // For every other bill type reaching this branch it stays empty, and the splice
              // below adds nothing at that point.
              string _BillTypeCondition = "";
              if (BillTypeID == StringTable.GetString(753))
              {
                _BillTypeCondition = StringTable.GetString(2167197);
              }
              sbSql.Append(StringTable.GetString(2167236));
              sbSql.Append(StringTable.GetString(2153514));
              sbSql.Append(StringTable.GetString(2144480));
              sbSql.Append(StringTable.GetString(2144888));
              sbSql.Append(StringTable.GetString(2161125));
              sbSql.Append(StringTable.GetString(2145476));
              sbSql.Append(StringTable.GetString(2167862));
              sbSql.Append(StringTable.GetString(2168466));
              sbSql.Append(StringTable.GetString(2162611));
              sbSql.Append(StringTable.GetString(2147289));
              sbSql.Append(StringTable.GetString(2162632));
              sbSql.Append(StringTable.GetString(2155407));
              sbSql.Append(StringTable.GetString(2162927));
              // Splice order here is bill number, bill type, _BillTypeCondition, then _UsedType,
              // each separated by a fixed fragment.
              sbSql.Append(StringTable.GetString(2169132) + _BillNumberID + StringTable.GetString(2147932) + _BillTypeID + StringTable.GetString(3626) + _BillTypeCondition + StringTable.GetString(195092) + _UsedType);
            }

          }
          else if (IsBusiness == StringTable.GetString(1198847))
          {
            // The third family does not branch on BillTypeID. It splices the escaped bill number
            // and type here at the start and again further down, separated by fragments 1529809
            // and 1511989 rather than 2147932.
            sbSql.Append(StringTable.GetString(2169165) + _BillNumberID + StringTable.GetString(1529809) + _BillTypeID + StringTable.GetString(2169863));
            sbSql.Append(StringTable.GetString(2170461));
            sbSql.Append(StringTable.GetString(2170877));
            sbSql.Append(StringTable.GetString(2171281));
            sbSql.Append(StringTable.GetString(2171725));
            sbSql.Append(StringTable.GetString(2172295));
            sbSql.Append(StringTable.GetString(2172447));
            sbSql.Append(StringTable.GetString(2172490));
            sbSql.Append(StringTable.GetString(2173006));
            // Fragment 2173708 is appended twice, before and after 2174602, so any edit to that
            // table entry shows up in both places.
            sbSql.Append(StringTable.GetString(2173708));
            sbSql.Append(StringTable.GetString(2174602));
            sbSql.Append(StringTable.GetString(2173708));
            sbSql.Append(StringTable.GetString(2175306));
            sbSql.Append(StringTable.GetString(2176008));
            sbSql.Append(StringTable.GetString(2176452));
            sbSql.Append(StringTable.GetString(2176582));
            sbSql.Append(StringTable.GetString(2176643) + _BillNumberID + StringTable.GetString(1511989) + _BillTypeID + StringTable.GetString(4546));
            sbSql.Append(StringTable.GetString(2176684));
            sbSql.Append(StringTable.GetString(2176793));
            sbSql.Append(StringTable.GetString(2177003));
            // _UsedType closes the text for this family. When SortID was null or unmatched, the
            // text simply ends with fragment 2177141.
            sbSql.Append(StringTable.GetString(2177141) + _UsedType);
          }
          else
          {
            // This is the fallback for an unmatched IsBusiness: a single fixed fragment. SortID,
            // BillNumberID and BillTypeID never reach the query here, although the mapping and
            // escaping above have already run.
            sbSql.Append(StringTable.GetString(45231));
          }
          // The assembled text runs on the helper chosen by DbName. The empty table created at the
          // top is passed in, and the returned table replaces it, so dt is whatever QueryDataTable
          // hands back.
          dt = DbHelperSQL.getDataBase(DbName).QueryDataTable(sbSql.ToString(), dt);
          
          return dt;
        }
    }
}
