/*
 * Builds and runs three SQL queries against the database named by DbName for a given time range.
 * The method returns one result set and hands the other two back through the ref tables atypeDt
 * and dts. getUserPower first loads the user's permission values into the instance fields PNum,
 * BNum, KNum and others. Those values become two filter fragments: condition, and condition2,
 * which gets a LoginID clause for each of PNum, KNum and BNum that does not match the comparison
 * string. A third fragment, condition3, holds the start and end times and an optional stypeid, and
 * all three fragments are spliced into every query.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using System.IO;
using System.Web;
using System.Security.Cryptography;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns the table from the third query, while atypeDt and dts are replaced by the
        /// results of the first two queries.
        /// </summary>
        public override DataTable GetListFZ(string DbName, string editionname, string stypeid, string StartTime, string EndTime, string type, string LoginID, ref DataTable atypeDt, ref DataTable dts)
        {

            // Runs before the escaping below, so getUserPower receives LoginID as passed in. It
            // fills the shared fields that the branches below compare.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // These four inputs are escaped once here, and every later use puts them straight into
            // SQL text, so they must stay in this escaped form from here on.
            LoginID = EscapeSqlAndBackslash(LoginID);
            StartTime = EscapeSqlAndBackslash(StartTime);
            EndTime = EscapeSqlAndBackslash(EndTime);
            stypeid = EscapeSqlAndBackslash(stypeid);
            ENum = StringTable.GetString(12982);
            string condition = "";
            string condition2 = "";
            string condition3 = "";
            // Each of the three checks compares one permission field with the same string. A match
            // appends one shared fragment to condition. A mismatch adds a field-specific fragment
            // to condition and a LoginID clause to condition2. Example: if only KNum mismatches,
            // condition2 holds one LoginID clause; if all three match, condition2 stays empty.
            if (PNum == StringTable.GetString(12982))
            {
                condition = StringConcatenator3.Concat(condition, StringTable.GetString(195092));
            }
            else
            {
                // This is plain assignment rather than an append, but condition is still empty at
                // this point, so the result is the same as appending.
                condition = StringTable.GetString(2087594);
                condition2 = string.Concat(StringTable.GetString(1410957), LoginID, StringTable.GetString(151464));
            }
            if (KNum == StringTable.GetString(12982))
            {
                condition = StringConcatenator3.Concat(condition, StringTable.GetString(195092));
            }
            else
            {
                condition = StringConcatenator3.Concat(condition, StringTable.GetString(2087711));
                condition2 = string.Concat(condition2, StringTable.GetString(1411111), LoginID, StringTable.GetString(151464));
            }
            if (BNum == StringTable.GetString(12982))
            {
                condition = StringConcatenator3.Concat(condition, StringTable.GetString(195092));
            }
            else
            {
                condition = StringConcatenator3.Concat(condition, StringTable.GetString(2087830));
                condition2 = string.Concat(condition2, StringTable.GetString(1396840), LoginID, StringTable.GetString(151464));
            }

            // condition3 starts as a fragment that wraps StartTime and EndTime. Both branches use
            // the same string fragments and differ only in the array size and positions taken from
            // IntConstants.
            if (type == StringTable.GetString(12982))
            {
                string[] strArr = new string[IntConstants.GetIndex(209624)];
                strArr[IntConstants.GetIndex(209628)] = StringTable.GetString(2087949);
                strArr[IntConstants.GetIndex(209632)] = StartTime;
                strArr[IntConstants.GetIndex(209636)] = StringTable.GetString(2087978);
                strArr[IntConstants.GetIndex(209640)] = EndTime;
                strArr[IntConstants.GetIndex(209644)] = StringTable.GetString(75);
                condition3 = string.Concat(strArr);
            }
            else
            {
                string[] strArr2 = new string[IntConstants.GetIndex(209648)];
                strArr2[IntConstants.GetIndex(209652)] = StringTable.GetString(2087949);
                strArr2[IntConstants.GetIndex(209656)] = StartTime;
                strArr2[IntConstants.GetIndex(209660)] = StringTable.GetString(2087978);
                strArr2[IntConstants.GetIndex(209664)] = EndTime;
                strArr2[IntConstants.GetIndex(209668)] = StringTable.GetString(75);
                condition3 = string.Concat(strArr2);
            }
            // An empty stypeid adds no type filter. A null one still passes this test, and
            // string.Concat treats the null as empty, so the surrounding fragments are appended
            // with nothing between them.
            if (stypeid != "")
            {
                condition3 = string.Concat(condition3, StringTable.GetString(2088009), stypeid, StringTable.GetString(192957));
            }

            // First query: fixed fragments, then condition, then condition3 followed by
            // condition2.
            System.Text.StringBuilder strpaper = new StringBuilder();
            strpaper.Append(StringTable.GetString(2088048));
            strpaper.Append(StringTable.GetString(2088119));
            strpaper.Append(StringTable.GetString(2088224));
            strpaper.Append(StringTable.GetString(2088644));
            strpaper.Append(StringTable.GetString(2089068));
            strpaper.Append(StringTable.GetString(2089228));
            strpaper.Append(StringTable.GetString(2089388));
            strpaper.Append(StringTable.GetString(2089696));
            strpaper.Append(StringTable.GetString(2089994));
            strpaper.Append(StringTable.GetString(2090428));
            strpaper.Append(StringTable.GetString(2090864));
            strpaper.Append(StringTable.GetString(2091164));
            strpaper.Append(StringTable.GetString(2091456));
            strpaper.Append(StringTable.GetString(2091896));
            strpaper.Append(StringConcatenator3.Concat(StringTable.GetString(2092332), condition));
            strpaper.Append(string.Concat(StringTable.GetString(2092439), condition3, condition2));
            strpaper.Append(StringTable.GetString(2092480));
            strpaper.Append(StringTable.GetString(2092654));
            strpaper.Append(StringTable.GetString(2092844));
            strpaper.Append(StringTable.GetString(2092984));
            strpaper.Append(StringTable.GetString(2093190));
            strpaper.Append(StringTable.GetString(2093460));
            // The result is assigned back to the ref parameter so the caller receives it.
            atypeDt = MySqlHelper.Query(DbStringHelp.ConnectString(DbName), strpaper.ToString(), atypeDt);

            // Second query shares the long middle run of fragments with the first query but has
            // its own head and tail. It splices in the same three conditions in the same order,
            // and its result replaces dts.
            strpaper = new StringBuilder();
            strpaper.Append(StringTable.GetString(2093523));
            strpaper.Append(StringTable.GetString(2093759));
            strpaper.Append(StringTable.GetString(2093891));
            strpaper.Append(StringTable.GetString(2094031));
            strpaper.Append(StringTable.GetString(2094171));
            strpaper.Append(StringTable.GetString(2094309));
            strpaper.Append(StringTable.GetString(2094469));
            strpaper.Append(StringTable.GetString(2094590));
            strpaper.Append(StringTable.GetString(2094874));
            strpaper.Append(StringTable.GetString(2088644));
            strpaper.Append(StringTable.GetString(2089068));
            strpaper.Append(StringTable.GetString(2089228));
            strpaper.Append(StringTable.GetString(2089388));
            strpaper.Append(StringTable.GetString(2089696));
            strpaper.Append(StringTable.GetString(2089994));
            strpaper.Append(StringTable.GetString(2090428));
            strpaper.Append(StringTable.GetString(2090864));
            strpaper.Append(StringTable.GetString(2091164));
            strpaper.Append(StringTable.GetString(2091456));
            strpaper.Append(StringTable.GetString(2091896));
            strpaper.Append(StringConcatenator3.Concat(StringTable.GetString(2095028), condition));
            strpaper.Append(string.Concat(StringTable.GetString(2095135), condition3, condition2));
            strpaper.Append(StringTable.GetString(2092480));
            strpaper.Append(StringTable.GetString(2095172));
            strpaper.Append(StringTable.GetString(2092844));
            strpaper.Append(StringTable.GetString(2092984));
            strpaper.Append(StringTable.GetString(2093190));
            strpaper.Append(StringTable.GetString(2095364));
            dts = MySqlHelper.Query(DbStringHelp.ConnectString(DbName), strpaper.ToString(), dts);

            // Third query is built from a fixed head and then four sub-parts. Each sub-part
            // carries condition, condition3 and condition2, and each is followed by the same
            // closing fragment.
            strpaper = new StringBuilder();
            strpaper.Append(StringTable.GetString(2095467));
            strpaper.Append(StringTable.GetString(2095737));
            strpaper.Append(StringTable.GetString(2096019));
            strpaper.Append(StringTable.GetString(2096185));
            strpaper.Append(StringTable.GetString(1327464));
            strpaper.Append(StringTable.GetString(1234000));
            strpaper.Append(StringTable.GetString(2096304));

            string[] firstPart = new string[IntConstants.GetIndex(209672)];
            firstPart[IntConstants.GetIndex(209676)] = StringTable.GetString(2096620);
            firstPart[IntConstants.GetIndex(209680)] = condition;
            firstPart[IntConstants.GetIndex(209684)] = StringTable.GetString(2096645);
            firstPart[IntConstants.GetIndex(209688)] = condition3;
            firstPart[IntConstants.GetIndex(209692)] = condition2;
            strpaper.Append(string.Concat(firstPart));
            strpaper.Append(StringTable.GetString(2096777));
            strpaper.Append(StringTable.GetString(2096826));
            strpaper.Append(StringTable.GetString(2096841));

            string[] secondPart = new string[IntConstants.GetIndex(209696)];
            secondPart[IntConstants.GetIndex(209700)] = StringTable.GetString(2097145);
            secondPart[IntConstants.GetIndex(209704)] = condition;
            secondPart[IntConstants.GetIndex(209708)] = StringTable.GetString(2097178);
            secondPart[IntConstants.GetIndex(209712)] = condition3;
            secondPart[IntConstants.GetIndex(209716)] = condition2;
            strpaper.Append(string.Concat(secondPart));
            strpaper.Append(StringTable.GetString(2096777));
            strpaper.Append(StringTable.GetString(2096826));
            strpaper.Append(StringTable.GetString(2097372));

            // Unlike the other three sub-parts, this one places condition2 before condition3.
            string[] thirdPart = new string[IntConstants.GetIndex(209720)];
            thirdPart[IntConstants.GetIndex(209724)] = StringTable.GetString(2097145);
            thirdPart[IntConstants.GetIndex(209728)] = condition;
            thirdPart[IntConstants.GetIndex(209732)] = StringTable.GetString(2097682);
            thirdPart[IntConstants.GetIndex(209736)] = condition2;
            thirdPart[IntConstants.GetIndex(209740)] = condition3;
            strpaper.Append(string.Concat(thirdPart));
            strpaper.Append(StringTable.GetString(2096777));
            strpaper.Append(StringTable.GetString(2096826));
            strpaper.Append(StringTable.GetString(2097838));

            string[] fourthPart = new string[IntConstants.GetIndex(209744)];
            fourthPart[IntConstants.GetIndex(209748)] = StringTable.GetString(2097145);
            fourthPart[IntConstants.GetIndex(209752)] = condition;
            fourthPart[IntConstants.GetIndex(209756)] = StringTable.GetString(2098148);
            fourthPart[IntConstants.GetIndex(209760)] = condition3;
            fourthPart[IntConstants.GetIndex(209764)] = condition2;
            strpaper.Append(string.Concat(fourthPart));
            strpaper.Append(StringTable.GetString(2096777));
            strpaper.Append(StringTable.GetString(2098197));

            // The table returned by Query, not the empty one passed in, is what the method
            // returns.
            DataTable dt = new DataTable();
            dt = MySqlHelper.Query(DbStringHelp.ConnectString(DbName), strpaper.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// Doubles every backslash and every single quote so the value can be placed inside a
        /// quoted SQL literal, and returns null for null. Example: a\b'c becomes a\\b''c. Replacing
        /// quotes adds no backslashes, so the two replacements give the same result in either
        /// order.
        /// </summary>
        private static string EscapeSqlAndBackslash(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
