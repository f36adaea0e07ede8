/*
 * Assembles a report DataTable from three MySQL queries run against the database chosen by DbName.
 * getUserPower runs first and fills the shared permission fields PNum, BNum, KNum and ANum, which,
 * together with Loginid, decide which filter fragments go into each query. The first query
 * supplies the report rows; the second and third each supply one row whose values are copied into
 * every report row as added string columns. The escaped login and KTypeID_ are spliced directly
 * into the SQL text through EscapeSqlAndBackslash.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Model;
using Newtonsoft.Json;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns the rows of the first query, widened by three columns filled from the later
        /// queries. KTypeID_ must not be null, because ToString is called on it before any null
        /// check.
        /// </summary>
        public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            //获取用户的权限 
            getUserPower(DbName, Loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);



            DataTable retTable = new DataTable();
            StringBuilder b = new StringBuilder();

            // These start empty because the branch at 36 never assigns strStockID. The four Kc
            // fragments are assigned on every path below.
            string strStockID = "";
            string stocktongji = "";
            string strStockIDKc = "";
            string strStockIDKc1 = "";
            string strStockIDKc2 = "";
            string strStockIDKc3 = "";

            // This login, matched against a fixed table entry, gets the same four fragments as the
            // KNum case at 57 and skips the PNum and KNum checks entirely.
            if (Loginid == StringTable.GetString(38804))
            {
                strStockIDKc = StringTable.GetString(1575798);
                strStockIDKc1 = StringTable.GetString(1575831);
                strStockIDKc2 = StringTable.GetString(1575866);
                strStockIDKc3 = StringTable.GetString(1575899);
            }
            else
            {
                // Entry 12982 is the value that PNum, KNum, ANum and BNum are each compared
                // against in this method.
                if (PNum == StringTable.GetString(12982))
                {
                    strStockID = StringTable.GetString(1284719);
                }
                else
                {
                    strStockID = string.Format(StringTable.GetString(1284801), EscapeSqlAndBackslash(Loginid), StringTable.GetString(3626));
                }


                // The three-way choice runs in a fixed order. A KNum match takes the fragments
                // without the login; otherwise a PNum match formats the login in once; otherwise
                // each fragment embeds the login twice.
                if (KNum == StringTable.GetString(12982))
                {
                    strStockIDKc = StringTable.GetString(1575798);
                    strStockIDKc1 = StringTable.GetString(1575831);
                    strStockIDKc2 = StringTable.GetString(1575866);
                    strStockIDKc3 = StringTable.GetString(1575899);
                }
                else if (PNum == StringTable.GetString(12982))
                {
                    strStockIDKc = string.Format(StringTable.GetString(1575936), EscapeSqlAndBackslash(Loginid), StringTable.GetString(150322));
                    strStockIDKc1 = string.Format(StringTable.GetString(1576082), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1576230));
                    strStockIDKc2 = string.Format(StringTable.GetString(1576241), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1576230));
                    strStockIDKc3 = string.Format(StringTable.GetString(1576387), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1576230));
                }
                else
                {
                    // Each array is joined by string.Concat with no separators, so the fixed
                    // pieces must carry their own spacing and quotes around the escaped login.
                    string[] ss1 = { StringTable.GetString(1637283), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1335565), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1576230) };
                    strStockIDKc = string.Concat(ss1);
                    string[] ss2 = { StringTable.GetString(1637519), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1335565), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1576230) };
                    strStockIDKc1 = string.Concat(ss2);
                    string[] ss3 = { StringTable.GetString(1637759), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1335565), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1576230) };
                    strStockIDKc2 = string.Concat(ss3);
                    string[] ss4 = { StringTable.GetString(1637995), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1335565), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1576230) };
                    strStockIDKc3 = string.Concat(ss4);
                }

            }
            // A non-empty KTypeID_ overwrites whatever strStockID the permission branches chose.
            if (KTypeID_.ToString() != "")
            {
                strStockID = string.Format(StringTable.GetString(1434368), EscapeSqlAndBackslash(KTypeID_), StringTable.GetString(102952));
            }

            // The SQL is built by appending pieces in order. Each of the four parts pairs one Kc
            // fragment with the escaped KTypeID_, so reordering the appends changes the query
            // text.
            b.Append(StringTable.GetString(1638237));

            b.Append(StringTable.GetString(1638342));

            string[] part1 = { StringTable.GetString(1638552), strStockIDKc, StringTable.GetString(1638565), EscapeSqlAndBackslash(KTypeID_), StringTable.GetString(1638596) };
            b.Append(string.Concat(part1));

            b.Append(StringTable.GetString(1638734));

            string[] part2 = { StringTable.GetString(1638552), strStockIDKc1, StringTable.GetString(1638958), EscapeSqlAndBackslash(KTypeID_), StringTable.GetString(1639083) };
            b.Append(string.Concat(part2));

            // The same closing piece follows parts 2 and 3.
            b.Append(StringTable.GetString(1639190));

            b.Append(StringTable.GetString(1639281));

            string[] part3 = { StringTable.GetString(1638552), strStockIDKc2, StringTable.GetString(1638958), EscapeSqlAndBackslash(KTypeID_), StringTable.GetString(1639505) };
            b.Append(string.Concat(part3));

            b.Append(StringTable.GetString(1639190));

            b.Append(StringTable.GetString(1639647));

            string[] part4 = { StringTable.GetString(1638552), strStockIDKc3, StringTable.GetString(1639871), EscapeSqlAndBackslash(KTypeID_), StringTable.GetString(1639992) };
            b.Append(string.Concat(part4));

            b.Append(StringTable.GetString(1640176));
            // Only the first result set of the returned DataSet is kept.
            retTable = DbHelperMySQL.Query(BaseDbHelper.ChangeConnDataBase(DbName), b.ToString()).Tables[0];

            // The column is added only when the query did not return it, so the assignment by name
            // at 195 cannot fail on a missing column.
            if (!retTable.Columns.Contains(StringTable.GetString(1434571)))
            {
                DataColumn cola = retTable.Columns.Add(StringTable.GetString(1434571), typeof(string));
            }
            // A fresh builder keeps the first query's text out of the second query.
            b = new StringBuilder();

            strStockID = "";
            stocktongji = "";
            string strStockID1 = "";
            string strStockID2 = "";

            // Login match or an ANum match yields the same pair, with an empty second filter.
            // Otherwise both filter pieces are set, and the second carries the escaped login.
            if (Loginid == StringTable.GetString(38804))
            {
                strStockID1 = StringTable.GetString(1594763);
                strStockID2 = "";
            }
            else if (ANum == StringTable.GetString(12982))
            {
                strStockID1 = StringTable.GetString(1594763);
                strStockID2 = "";
            }
            else
            {
                strStockID1 = StringTable.GetString(1640310);
                strStockID2 = string.Format(StringTable.GetString(1595062), EscapeSqlAndBackslash(Loginid), StringTable.GetString(4546));
            }
            // This fixed query takes no user input. Only the first cell of its first row is read
            // below.
            string strsqlLS = StringTable.GetString(399676);
            DataTable facTable = DbHelperMySQL.Query(BaseDbHelper.ChangeConnDataBase(DbName), strsqlLS).Tables[0];
            if (facTable.Rows.Count > 0)
            {
                // A DBNull cell also takes this branch, since DBNull.ToString returns an empty
                // string. Each branch, including the no-rows case at 183, appends the same pieces
                // around strStockID1 and strStockID2.
                if (facTable.Rows[0][0].ToString() == "")
                {
                    b.Append(StringTable.GetString(1595097));
                    b.Append(StringTable.GetString(1597296));
                    string[] q1 = { StringTable.GetString(1327464), strStockID1, StringTable.GetString(1640437), strStockID2, StringTable.GetString(1595974) };
                    b.Append(string.Concat(q1));

                }
                else if (facTable.Rows[0][0].ToString() == StringTable.GetString(399816))
                {
                    b.Append(StringTable.GetString(1595097));
                    b.Append(StringTable.GetString(1597296));
                    string[] q2 = { StringTable.GetString(1327464), strStockID1, StringTable.GetString(1640437), strStockID2, StringTable.GetString(1595974) };
                    b.Append(string.Concat(q2));

                }
                else if (facTable.Rows[0][0].ToString() == StringTable.GetString(400288))
                {
                    b.Append(StringTable.GetString(1595097));
                    b.Append(StringTable.GetString(1597296));
                    string[] q3 = { StringTable.GetString(1327464), strStockID1, StringTable.GetString(1640437), strStockID2, StringTable.GetString(1595974) };
                    b.Append(string.Concat(q3));

                }
                else
                {

                    b.Append(StringTable.GetString(1595097));
                    b.Append(StringTable.GetString(1597296));
                    string[] q4 = { StringTable.GetString(1327464), strStockID1, StringTable.GetString(1640437), strStockID2, StringTable.GetString(1595974) };
                    b.Append(string.Concat(q4));

                }
            }
            else
            {

                b.Append(StringTable.GetString(1595097));
                b.Append(StringTable.GetString(1597296));
                string[] q5 = { StringTable.GetString(1327464), strStockID1, StringTable.GetString(1640437), strStockID2, StringTable.GetString(1595974) };
                b.Append(string.Concat(q5));

            }

            // This query runs with whichever text the branches above built.
            DataTable dt1 = DbHelperMySQL.Query(BaseDbHelper.ChangeConnDataBase(DbName), b.ToString()).Tables[0];
            // Only the first row of dt1 is read, and its value is written into every report row.
            // If dt1 has no rows, a column added at 118 keeps DBNull in each row.
            if (dt1.Rows.Count > 0)
            {
                foreach (DataRow row in retTable.Rows)
                {
                    row[StringTable.GetString(1434571)] = dt1.Rows[0][StringTable.GetString(1567884)].ToString();
                }
            }

            // These two columns are ensured before the loop at 239 writes to them by name.
            if (!retTable.Columns.Contains(StringTable.GetString(1435147)))
            {
                DataColumn colb = retTable.Columns.Add(StringTable.GetString(1435147), typeof(string));
            }
            if (!retTable.Columns.Contains(StringTable.GetString(1435162)))
            {
                DataColumn colc = retTable.Columns.Add(StringTable.GetString(1435162), typeof(string));
            }

            // This login check uses a different table entry (28256) from the one at 36 and 127,
            // and here it is paired with BNum.
            if (Loginid == StringTable.GetString(28256))
            {
                strStockID = StringTable.GetString(1325280);
                stocktongji = StringTable.GetString(389705);
            }
            else if (BNum == StringTable.GetString(12982))
            {
                strStockID = StringTable.GetString(1325280);
                stocktongji = StringTable.GetString(389705);
            }
            else
            {
                // Both fragments are formatted with the escaped login, each followed by its own
                // fixed closing piece.
                strStockID = string.Format(StringTable.GetString(1325299), EscapeSqlAndBackslash(Loginid), StringTable.GetString(3626));
                stocktongji = string.Format(StringTable.GetString(1504745), EscapeSqlAndBackslash(Loginid), StringTable.GetString(1325601));
            }


            // The third query places strStockID and stocktongji through string.Format into two
            // separate pieces, between fixed header and trailer pieces.
            b = new StringBuilder();
            b.Append(StringTable.GetString(1580530));
            b.Append(StringTable.GetString(1505063));
            b.Append(StringTable.GetString(1640801));
            b.Append(string.Format(StringTable.GetString(1334322), strStockID, StringTable.GetString(1506505)));
            b.Append(string.Format(StringTable.GetString(1641137), stocktongji, StringTable.GetString(1506861)));

            b.Append(StringTable.GetString(1641369));
            b.Append(StringTable.GetString(1641525));

            DataTable dt = DbHelperMySQL.Query(BaseDbHelper.ChangeConnDataBase(DbName), b.ToString()).Tables[0];

            // As at 191, only row 0 is read and its two values are repeated across all report
            // rows. With no rows, both columns stay as they were.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in retTable.Rows)
                {
                    row[StringTable.GetString(1435147)] = dt.Rows[0][StringTable.GetString(1435147)].ToString();
                    row[StringTable.GetString(1435162)] = dt.Rows[0][StringTable.GetString(1435162)].ToString();
                }
            }




            // With no rows in retTable, the loops above do nothing, and the returned table still
            // carries the added columns.
            return retTable;


        }

        /// <summary>
        /// Doubles each backslash and each single quote, and passes null through unchanged. For
        /// example, the input O'Neil\A becomes O''Neil\\A. The result is meant to sit inside a
        /// quoted SQL literal that the caller supplies.
        /// </summary>
        private static string EscapeSqlAndBackslash(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }


    }
}
