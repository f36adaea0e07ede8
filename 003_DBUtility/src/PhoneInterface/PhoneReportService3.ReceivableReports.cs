/*
 * Builds receivable report tables for a phone client from a database named by DbName.
 * GetBTypeAPTotalLinerReport puts together one SQL statement from looked-up text fragments,
 * narrows it by the user's permission and by the B type id, and runs it. GetReceivableListfz calls
 * two stored procedures: the first fills the caller's totals table through a ref parameter, and
 * the second returns the detail rows. Text resolves every literal through StringTable, and
 * EscapeSql prepares values that are placed straight into SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Model;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class PhoneReportService3 : SaleReportPhoneInterface
    {
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId,
            string BNum)
        {
            // getUserPower takes BNum by ref, so the permission test below reads whatever value it
            // leaves there, which may differ from the caller's argument.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dtlr = new DataTable();

            StringBuilder strSql = new StringBuilder();

            string strCompere = "";

            string strBillDate = "";

            string strB = "";

            if (BTypeID_ == Text(28256))
            {
                j = 1;
            }

            if (UserId == Text(38804))
            {
                strCompere = Text(1325280);
                strBillDate = Text(389705);
            }

            // This branch always assigns both fragments, either the fixed ones or ones built
            // around the escaped user id, so its outcome decides how the query is narrowed per
            // user.
            if (BNum == Text(12982))
            {
                strCompere = Text(1325280);
                strBillDate = Text(389705);
            }
            else
            {
                // The user id is escaped before it is placed in the query text, so a single quote
                // cannot end the SQL literal early.
                strCompere = string.Format(Text(1325299), EscapeSql(UserId), Text(3626));

                strBillDate = string.Format(Text(2127041), EscapeSql(UserId), Text(1325601));
            }

            // Count() here counts the characters of the string, so only ids longer than 10
            // characters add the extra filter strB: a 12-character id gets it, a 10-character one
            // does not. A null BTypeID_ throws ArgumentNullException at this call.
            if (BTypeID_.Count() > 10)
            {
                strB = string.Format(Text(2062284), EscapeSql(BTypeID_), Text(3626));
            }

            // The fragments are appended in a fixed order, and strCompere, strBillDate and strB
            // sit at set positions in it, so reordering these lines changes the SQL.
            strSql.Append(Text(2062315));
            strSql.Append(Text(2062705));
            strSql.Append(Text(1326208));
            strSql.Append(Text(2062889));
            strSql.Append(string.Format(Text(1287592), strCompere, Text(1784908)));
            strSql.Append(Text(2349189));
            strSql.Append(Text(2349262));
            strSql.Append(Text(2349333));
            strSql.Append(Text(2349402));
            strSql.Append(string.Format(Text(2349469), EscapeSql(BTypeID_), Text(2349603)));
            strSql.Append(Text(2349654));
            strSql.Append(Text(2349715));
            strSql.Append(Text(2349871));
            strSql.Append(Text(2350025) + strBillDate);
            strSql.Append(string.Format(Text(2350213), EscapeSql(BTypeID_), Text(2350373)));
            strSql.Append(Text(2350478));
            strSql.Append(Text(2350547));
            strSql.Append(Text(2350584));
            strSql.Append(Text(2350663));
            strSql.Append(Text(2350754));
            strSql.Append(Text(2350795));
            strSql.Append(Text(2350828));
            strSql.Append(Text(2416261) + strB);
            strSql.Append(Text(2063532));

            dtlr = PA.ExecuteDataTable(PA.GetDbLink(DbName), strSql.ToString(), dtlr);

            return dtlr;
        }

        /// <summary>
        /// Returns the detail rows and replaces dtTotal with the summary result, so the caller
        /// receives both tables from one call.
        /// </summary>
        public override DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime,
            string BTypeID_, ref DataTable dtTotal)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            // Every parameter value is fixed except BTypeID_, starttime and STypeID_; this totals
            // call gets only starttime, while the detail call below also gets endtime.
            parameters.Add(Text(2064999), Text(1174334));
            parameters.Add(Text(2065016), Text(2065035));
            parameters.Add(Text(2065056), "");
            parameters.Add(Text(2065075), BTypeID_);
            parameters.Add(Text(2065094), "");
            parameters.Add(Text(2065113), "");
            parameters.Add(Text(2065132), starttime);
            parameters.Add(Text(2065147), "");
            parameters.Add(Text(2065156), "");
            parameters.Add(Text(2057256), STypeID_);
            parameters.Add(Text(2065169), Text(28256));
            parameters.Add(Text(2065190), 1000001);
            parameters.Add(Text(2065203), 1000002);
            parameters.Add(Text(2065222), 1000003);
            parameters.Add(Text(5405), 2);

            // dtTotal is passed in and then overwritten with what GetData returns.
            dtTotal = PA.GetData(PA.GetDbLink(DbName), "usp_appmg_sel_spzxsklbhj", dtTotal, parameters);

            DataTable dtlr = new DataTable();

            var dict = new Dictionary<string, object>()
            {
                {Text(1552303), Text(2065276)},
                {Text(2065281), Text(2065035)},
                {Text(2065300), ""},
                {Text(2065319), BTypeID_},
                {Text(2065338), ""},
                {Text(1429040), ""},
                {Text(2065357), ""},
                {Text(2065374), starttime},
                {Text(2065397), endtime},
                {Text(2065416), Text(39499)},
                {Text(2065425), ""},
                {Text(2065438), ""},
                {Text(2065453), ""},
                {Text(2065466), ""},
                {Text(2065493), ""},
                {Text(2065506), ""},
                {Text(2065523), STypeID_},
                {Text(2065169), Text(28256)},
                {Text(2065540), Text(12982)},
                {Text(2065563), Text(3519)},
                {Text(2065576), Text(3519)},
                {Text(2065601), Text(39499)},
                {Text(2065622), ""},
                {Text(2065643), ""},
                {Text(5405), Text(2065672)}
            };

            dtlr = PA.GetData(PA.GetDbLink(DbName), "usp_appmg_sel_spzxsklbmx", dtlr, dict);

            // When the detail result has more rows than the threshold index and a given cell
            // matches the marker text, the rows are thrown away and an empty table is returned.
            // dtTotal keeps the result of the first call either way.
            if (dtlr.Rows.Count > IntConstants.GetIndex(232484))
            {
                if (dtlr.Rows[IntConstants.GetIndex(232488)][IntConstants.GetIndex(232492)].ToString() == Text(41090))
                {
                    dtlr = new DataTable();
                }
            }

            return dtlr;
        }

        /// <summary>
        /// Looks up the text for the given numeric id in StringTable.
        /// </summary>
        private static string Text(int id)
        {
            return StringTable.GetString(id);
        }

        private static string EscapeSql(string value)
        {
            // A null value comes back as null; otherwise each single quote is doubled, so a'b
            // becomes a''b.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
