/*
 * Provides two phone-report queries against the database chosen by DbName. One runs a stored
 * procedure with a named-parameter dictionary. The other builds a SQL statement as text and runs
 * it as a query. Every parameter name, text fragment and procedure name comes from
 * StringTable.GetString. The detail report first calls getUserPower, whose ref results decide
 * which fragments go into the statement, and each caller value placed in that text passes through
 * EscapeSqlLiteral.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
	{
		/// <summary>
		/// Maps each procedure parameter name to a value and passes the map to RunProcedure. Some
		/// values are fixed strings from StringTable, many are empty strings and the rest come from
		/// the arguments. Dictionary.Add throws ArgumentException if two ids resolve to the same
		/// name, so any added entry needs a distinct key.
		/// </summary>
		public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
		{
            DataTable dataTable = new DataTable();
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add(StringTable.GetString(2057212), StringTable.GetString(14197));
            dictionary.Add(StringTable.GetString(2057241), StringTable.GetString(39499));
            dictionary.Add(StringTable.GetString(1554064), BeginDate);
            dictionary.Add(StringTable.GetString(1429197), EndDate);
            dictionary.Add(StringTable.GetString(2057256), StypeID_);
            dictionary.Add(StringTable.GetString(1554131), KtypeID_);
            dictionary.Add(StringTable.GetString(1554116), "");
            dictionary.Add(StringTable.GetString(2057273), State);
            dictionary.Add(StringTable.GetString(277953), PtypeID_);
            dictionary.Add(StringTable.GetString(2057292), EtypeID_);
            dictionary.Add(StringTable.GetString(1778191), "");
            dictionary.Add(StringTable.GetString(2057307), "");
            dictionary.Add(StringTable.GetString(2057322), BillCode);
            dictionary.Add(StringTable.GetString(1013216), "");
            dictionary.Add(StringTable.GetString(29375), "");
            dictionary.Add(StringTable.GetString(2057335), "");
            dictionary.Add(StringTable.GetString(2057354), "");
            dictionary.Add(StringTable.GetString(2057371), "");
            dictionary.Add(StringTable.GetString(2057388), "");
            dictionary.Add(StringTable.GetString(2057405), "");
            dictionary.Add(StringTable.GetString(2057422), StringTable.GetString(39499));
            dictionary.Add(StringTable.GetString(2057431), StringTable.GetString(3519));
            dictionary.Add(StringTable.GetString(2057448), StringTable.GetString(28256));
            dictionary.Add(StringTable.GetString(2057477), StringTable.GetString(827));
            dictionary.Add(StringTable.GetString(2057500), "");
            dictionary.Add(StringTable.GetString(2057527), SaveBeginDate);
            dictionary.Add(StringTable.GetString(2057554), StringTable.GetString(2057577));
            dictionary.Add(StringTable.GetString(5430), "");
            // The procedure name is also looked up by id. The new empty dataTable is passed with
            // the map, and whatever RunProcedure returns is returned unchanged.
            return DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2057598), dataTable, dictionary);
        }

		/// <summary>
		/// Builds the sale detail statement in a StringBuilder from fixed fragments,
		/// permission-dependent fragments and escaped arguments, then runs it through
		/// QueryDataTable.
		/// </summary>
		public override DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
		{
            // PNum, BNum, ENum and the KNum, ANum and SNum fields are passed by ref. The PNum and
            // BNum tests below therefore see the values left after this call, not necessarily the
            // caller's.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref ENum);
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            // This fragment is appended only at the very end of the statement, after fragment
            // 195092.
            string text = StringTable.GetString(2057657);
            string text2 = "";
            string text3 = "";
            string text4 = "";
            string text5 = "";
            string text6 = "";
            // When PNum equals the fixed value, text2 and text4 both take fixed fragments.
            // Otherwise text4 wraps the escaped UserId between two fragments, tying that part of
            // the query to the user.
            if (string.Equals(PNum, StringTable.GetString(12982)))
            {
                text2 = StringTable.GetString(3600);
                text4 = StringTable.GetString(45231);
            }
            else
            {
                text2 = StringTable.GetString(2057698);
                text4 = StringTable.GetString(1335156) + EscapeSqlLiteral(UserId) + StringTable.GetString(4546);
            }
            // Same choice for BNum. In the matching case text5 stays empty, so nothing follows
            // text4 in that append except the empty text6.
            if (string.Equals(BNum, StringTable.GetString(12982)))
            {
                text3 = StringTable.GetString(3600);
                text5 = "";
            }
            else
            {
                text3 = StringTable.GetString(2057803);
                text5 = StringTable.GetString(1396840) + EscapeSqlLiteral(UserId) + StringTable.GetString(75);
            }
            string text8 = "";
            // A blank STypeID_ gets the same filter shape as a single id: the escaped value sits
            // between fragments 2057918 and 472134.
            if (STypeID_.ToString().Trim() == "")
            {
                text8 = StringTable.GetString(2057918) + EscapeSqlLiteral(STypeID_) + StringTable.GetString(472134);
            }
            else
            {
                char[] separator = new char[1];
                // The separator character comes from IntConstants. Split with a char array keeps
                // empty entries, so a trailing separator yields an empty last part.
                separator[0] = (char)IntConstants.GetIndex(234784);
                string[] array = STypeID_.Split(separator);
                if (array.Length == 1)
                {
                    text8 = StringTable.GetString(2057918) + EscapeSqlLiteral(STypeID_) + StringTable.GetString(472134);
                }
                else
                {
                    // Each part is escaped and wrapped. For three parts, the first gets prefix
                    // 2057965 with suffix 472134, the second gets prefix 2058014 with suffix
                    // 472134, and the third gets prefix 2058014 with closing suffix 1228787.
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (i == 0)
                        {
                            text8 = text8 + StringTable.GetString(2057965) + EscapeSqlLiteral(array[i]) + StringTable.GetString(472134);
                        }
                        else if (i == array.Length - 1)
                        {
                            text8 = text8 + StringTable.GetString(2058014) + EscapeSqlLiteral(array[i]) + StringTable.GetString(1228787);
                        }
                        else
                        {
                            text8 = text8 + StringTable.GetString(2058014) + EscapeSqlLiteral(array[i]) + StringTable.GetString(472134);
                        }
                    }
                }
            }
            // The fragments are appended in a fixed order. Each spliced value lands between the
            // fragments around it, so moving an append changes the statement text.
            stringBuilder.Append(StringTable.GetString(2058059));
            stringBuilder.Append(StringTable.GetString(2058507));
            stringBuilder.Append(StringTable.GetString(2058538));
            stringBuilder.Append(StringTable.GetString(2058772));
            stringBuilder.Append(StringTable.GetString(2058938));
            stringBuilder.Append(StringTable.GetString(2059542));
            stringBuilder.Append(StringTable.GetString(2059669));
            stringBuilder.Append(StringTable.GetString(2059817));
            // Both permission-dependent column fragments chosen above go in here.
            stringBuilder.Append(StringTable.GetString(2059993) + text2 + StringTable.GetString(2060123) + text3);
            stringBuilder.Append(StringTable.GetString(2060148));
            stringBuilder.Append(StringTable.GetString(2060506) + text4 + text5 + text6);
            stringBuilder.Append(StringTable.GetString(2060676));
            // The escaped dates and the store filter built above are joined in one append, with
            // text8 last.
            stringBuilder.Append(string.Concat(new string[]
            {
                StringTable.GetString(2060866),
                EscapeSqlLiteral(BeginDate),
                StringTable.GetString(1510496),
                EscapeSqlLiteral(EndDate),
                StringTable.GetString(3626),
                text8
            }));
            stringBuilder.Append(string.Concat(new string[]
            {
                StringTable.GetString(1324306),
                EscapeSqlLiteral(PTypeID_),
                StringTable.GetString(1324347),
                EscapeSqlLiteral(BTypeID_),
                StringTable.GetString(1324400)
            }));
            stringBuilder.Append(string.Concat(new string[]
            {
                StringTable.GetString(1959883),
                EscapeSqlLiteral(KTypeID_),
                StringTable.GetString(1959928),
                EscapeSqlLiteral(ETypeID),
                StringTable.GetString(1408475)
            }));
            stringBuilder.Append(StringTable.GetString(2060897));
            stringBuilder.Append(StringTable.GetString(195092) + text);
            // The finished text runs as a single query on the selected database, and its result is
            // returned.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
        }

        /// <summary>
        /// Doubles every single quote so a value stays inside a quoted SQL literal, for example a'b
        /// becomes a''b. A null value returns null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
