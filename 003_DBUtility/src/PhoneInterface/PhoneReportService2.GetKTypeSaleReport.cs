/*
 * Builds one SQL query from fragments held in StringTable, fills it with the caller's escaped
 * filters and with clauses chosen from the user's rights, and runs it against the database named
 * DbName, returning the result as a DataTable. getUserPower runs first because the rights it sets
 * decide which fragments go into str, str1, str2, str3, str4 and str5. Those pieces are then
 * spliced into the text in a fixed order. KTypeID_ and j each appear in two places in the text.
 */
using Model;
using Support;
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class PhoneReportService2 : SaleReportPhoneInterface
    {
        public override DataTable GetKTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            // This must run before the branches below, which compare PNum, BNum and KNum as set
            // here for UserId in DbName rather than as the caller passed them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // STypeID_ and KTypeID_ are escaped once here because each is pasted into the query
            // more than once; the other text inputs are escaped where they are appended.
            STypeID_ = EscapeSql(STypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string str = "";
            string str1 = "";
            string str2 = "";
            string str3 = "";
            // When KTypeID_ equals this fixed table string, the caller's j is replaced by a
            // constant before it is embedded in the query.
            if (StringTable.GetString(28256) == KTypeID_)
            {
                j = IntConstants.GetIndex(205432);
            }
            string str4 = "";
            string str5 = "";
            // A UserId equal to the same fixed string takes fixed fragments and adds no per-user
            // clause. Otherwise each right below picks either a plain fragment or a restricting
            // one that embeds UserId.
            if (UserId == StringTable.GetString(28256))
            {
                str = StringTable.GetString(3600);
                str1 = StringTable.GetString(195092);
            }
            else
            {
                if (StringTable.GetString(12982) == PNum)
                {
                    str = str + StringTable.GetString(195092);
                }
                else
                {
                    str = str + StringTable.GetString(2065747);
                    str1 = string.Concat(str1, StringTable.GetString(1332501), UserId, StringTable.GetString(75));
                }
                if (StringTable.GetString(12982) == BNum)
                {
                    str = str + StringTable.GetString(3600);
                }
                else
                {
                    str = str + StringTable.GetString(2065858);
                    str1 = string.Concat(str1, StringTable.GetString(1396577), UserId, StringTable.GetString(75));
                }
                // KNum decides four pieces at once: str4 and str2 are always set, while str5 and
                // str3 carry UserId only in the restricted branch.
                if (StringTable.GetString(12982) == KNum)
                {
                    str4 = str4 + StringTable.GetString(3600);
                    str2 = StringTable.GetString(1238380);
                }
                else
                {
                    str4 = str4 + StringTable.GetString(2065975);
                    str5 = string.Concat(str5, StringTable.GetString(2066098), UserId, StringTable.GetString(3626));
                    str2 = StringTable.GetString(2066133);
                    str3 = string.Concat(StringTable.GetString(2066256), UserId, StringTable.GetString(3626));
                }
            }
            string str6 = "";
            // An empty S type list, or one whose split count equals a constant, becomes a single
            // wrapped fragment. Otherwise the pieces are chained into one clause: index 0 gets its
            // own prefix, the piece at a constant offset from the end gets a different closing
            // fragment, and the rest get a joining prefix.
            if (STypeID_.ToString().Trim() == "")
            {
                str6 = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
            }
            else
            {
                string str7 = STypeID_;
                // The separator character is taken from the constant table, and the split works on
                // the already escaped text.
                char[] chrArray = { (char)IntConstants.GetIndex(205444) };
                string[] strArrays = str7.Split(chrArray);
                if (strArrays.Length == IntConstants.GetIndex(205448))
                {
                    str6 = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                }
                else
                {
                    for (int i = IntConstants.GetIndex(205452); i < strArrays.Length; i += IntConstants.GetIndex(205460))
                    {
                        if (i == 0)
                        {
                            str6 = string.Concat(str6, StringTable.GetString(2057965), strArrays[i], StringTable.GetString(472134));
                        }
                        else if (i == strArrays.Length - IntConstants.GetIndex(205456))
                        {
                            str6 = string.Concat(str6, StringTable.GetString(2058014), strArrays[i], StringTable.GetString(1228787));
                        }
                        else
                        {
                            str6 = string.Concat(str6, StringTable.GetString(2058014), strArrays[i], StringTable.GetString(472134));
                        }
                    }
                }
            }
            string str8 = "";
            // str8 stays empty unless NotZreo equals this constant, so the final fragment at the
            // end of the query is sent alone by default.
            if (IntConstants.GetIndex(205464) == NotZreo)
            {
                str8 = StringTable.GetString(2066293);
            }
            // The appends below form one statement in sequence, so reordering them changes the
            // query text itself.
            stringBuilder.Append(StringTable.GetString(2066330));
            stringBuilder.Append(string.Concat(StringTable.GetString(2066600), str4, StringTable.GetString(2067020)));
            // KTypeID_ and j are inserted here and again further down, and both places take the
            // same values.
            stringBuilder.Append(string.Concat(new object[] { StringTable.GetString(2067045), KTypeID_, StringTable.GetString(1287715), j, StringTable.GetString(2067118) }));
            stringBuilder.Append(StringTable.GetString(2067532));
            stringBuilder.Append(StringTable.GetString(2067836) + str2);
            stringBuilder.Append(StringTable.GetString(2067879));
            stringBuilder.Append(StringTable.GetString(2067998));
            stringBuilder.Append(StringTable.GetString(2068117));
            stringBuilder.Append(StringTable.GetString(2068242));
            stringBuilder.Append(StringTable.GetString(2068361));
            stringBuilder.Append(StringTable.GetString(2068488) + str);
            // The escaped date range is followed directly by str1 and str3, so the user
            // restrictions chosen above sit next to the date filter.
            stringBuilder.Append(string.Concat(new string[] { StringTable.GetString(2068589), EscapeSql(BeginDate), StringTable.GetString(2068638), EscapeSql(EndDate), StringTable.GetString(4546), str1, str3 }));
            stringBuilder.Append(string.Concat(new string[] { StringTable.GetString(2068681), EscapeSql(BTypeID_), StringTable.GetString(2068732), EscapeSql(PTypeID_), StringTable.GetString(2068779), EscapeSql(ETypeID), StringTable.GetString(1324400), str6 }));
            stringBuilder.Append(StringTable.GetString(2068826));
            stringBuilder.Append(StringTable.GetString(2069034));
            stringBuilder.Append(string.Concat(new object[] { StringTable.GetString(2069149), KTypeID_, StringTable.GetString(1287715), j, StringTable.GetString(2069224) }));
            stringBuilder.Append(string.Concat(new string[] { StringTable.GetString(2069295), KTypeID_, StringTable.GetString(2069348), KTypeID_, StringTable.GetString(1178186), str5 }));
            stringBuilder.Append(StringTable.GetString(2069439) + str8);
            // The table created at the start is passed in, and the table returned by the query
            // replaces it.
            dataTable = DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
            return dataTable;
        }
    }
}
