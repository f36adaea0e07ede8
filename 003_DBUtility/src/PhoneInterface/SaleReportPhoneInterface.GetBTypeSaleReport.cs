/*
 * Builds one SQL query for a per-client sales report and returns its rows as a DataTable. It first
 * lets getUserPower adjust the permission arguments by reference. It then derives two permission
 * filter fragments from the user and those arguments, a warehouse filter from a delimited KTypeID_
 * list, and an optional extra filter driven by NotZreo. Caller text goes through SqlText before it
 * is spliced in. Fixed text and derived fragments are appended in one set order, and the query
 * runs on the database chosen by DbName.
 */
using Support;
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// KTypeID_ must not be null, because it is trimmed before any other check.
        /// </summary>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate,
            string KTypeID_, string PTypeID_, string ETypeID,
            string BTypeID_, int j, string UserId,
            string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            //基类构造
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable Result = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string link1 = "";
            string link2 = "";//连接字符串
            string StrPriceName = "";
            string StrPriceName1 = "";
            // When BTypeID_ matches a fixed table value, the caller's j is replaced by a constant
            // in every place j is spliced below.
            if (BTypeID_ == StringTable.GetString(28256))
            {
                j = IntConstants.GetIndex(225932);
            }
            // userId is escaped once and reused by every branch that embeds it in link1 or link2.
            string userId = SqlText(UserId);
            // Priority order: a matching UserId sets both links to fixed fragments. Otherwise
            // link1 depends on BNum alone, while link2 checks PNum first, then BNum, and embeds
            // userId twice only when neither matches.
            if (UserId == StringTable.GetString(38804))
            {
                link1 = StringTable.GetString(1334975);
                link2 = StringTable.GetString(2002511);
            }
            else
            {
                if (BNum == StringTable.GetString(12982))
                {
                    link1 = StringTable.GetString(1334975);
                }
                else
                {
                    link1 = String.Concat(StringTable.GetString(2002540), userId, StringTable.GetString(3626));
                }
                if (PNum == StringTable.GetString(12982))
                {
                    link2 = StringTable.GetString(389705);
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    link2 = String.Concat(StringTable.GetString(2356933), userId, StringTable.GetString(1325601));
                }
                else
                {
                    string[] strtext = { StringTable.GetString(2357063), userId, StringTable.GetString(1335565), userId, StringTable.GetString(150322) };
                    link2 = String.Concat(strtext);
                }
            }
            string strkTypeID = "";
            string notzreo;
            // A blank list still emits a fragment, embedding the untrimmed escaped value.
            if (KTypeID_.Trim() == "")
            {
                strkTypeID = String.Concat(StringTable.GetString(2357277), SqlText(KTypeID_), StringTable.GetString(472134));
            }
            else
            {
                string strsec = KTypeID_;
                // Splits on a single separator char with empty entries kept, so two adjacent
                // separators yield an empty id.
                char[] strboule = { (char)IntConstants.GetIndex(225968) };
                string[] strKTypeID = strsec.Split(strboule);
                // When the piece count equals the constant, the whole original string is embedded
                // in one fragment rather than piece by piece.
                if (strKTypeID.Length == IntConstants.GetIndex(225972))
                {
                    strkTypeID = String.Concat(StringTable.GetString(2357322), SqlText(KTypeID_), StringTable.GetString(472134));
                }
                else
                {
                    // Example: pieces X, Y, Z give X with the opening prefix, Y with the joining
                    // prefix and normal suffix, and Z with the joining prefix and closing suffix.
                    // With a single piece the i == 0 branch wins, so no closing suffix is added.
                    int i = 0;
                    while (i < strKTypeID.Length)
                    {
                        if (i == 0)
                        {
                            strkTypeID = String.Concat(strkTypeID, StringTable.GetString(2357365), SqlText(strKTypeID[i]), StringTable.GetString(472134));
                        }
                        else if (i == strKTypeID.Length - 1)
                        {
                            strkTypeID = String.Concat(strkTypeID, StringTable.GetString(2357414), SqlText(strKTypeID[i]), StringTable.GetString(1228787));
                        }
                        else
                        {
                            strkTypeID = String.Concat(strkTypeID, StringTable.GetString(2357414), SqlText(strKTypeID[i]), StringTable.GetString(472134));
                        }

                        i++;
                    }
                }
            }
            notzreo = "";
            // Only exactly 1 adds the extra filter; any other value leaves notzreo empty.
            if (NotZreo == 1)
            {
                notzreo = StringTable.GetString(2357457);
            }
            string bTypeId = SqlText(BTypeID_);
            string beginDate = SqlText(BeginDate);
            string endDate = SqlText(EndDate);
            // Each appended piece lands where the previous one ended, so reordering these lines
            // moves filters to different places in the statement.
            strSql.Append(StringTable.GetString(2357498));
            strSql.Append(StringTable.GetString(2357638));
            strSql.Append(StringTable.GetString(2357920));
            strSql.Append(StringTable.GetString(2358052));
            strSql.Append(String.Concat(StringTable.GetString(2358362), link1, StringTable.GetString(6021)));
            strSql.Append(StringTable.GetString(2358379));
            // j sits in an object array, so String.Concat formats it with ToString.
            strSql.Append(String.Concat(new object[] { StringTable.GetString(2358414), bTypeId, StringTable.GetString(1287715), j, StringTable.GetString(2358491) }));
            strSql.Append(StringTable.GetString(2358534));
            strSql.Append(StringTable.GetString(2358714));
            strSql.Append(StringTable.GetString(2358898));
            strSql.Append(StringTable.GetString(2359078));
            strSql.Append(StringTable.GetString(2359332));
            strSql.Append(StringTable.GetString(2359512));
            strSql.Append(StringTable.GetString(2359637));
            strSql.Append(StringTable.GetString(2359767));
            strSql.Append(StringTable.GetString(2359822));
            strSql.Append(String.Concat(StringTable.GetString(2359954), StrPriceName));
            strSql.Append(StringTable.GetString(2360090));
            strSql.Append(StringTable.GetString(2360226));
            strSql.Append(StringTable.GetString(2360331));
            strSql.Append(StringTable.GetString(2360463));
            strSql.Append(String.Concat(StringTable.GetString(2360566), link2));
            // Both dates are spliced into each of two separate ranges.
            strSql.Append(String.Concat(new string[] { StringTable.GetString(2360691), beginDate, StringTable.GetString(2360732), endDate, StringTable.GetString(21808) }));
            strSql.Append(String.Concat(new string[] { StringTable.GetString(2360773), beginDate, StringTable.GetString(2360898), endDate, StringTable.GetString(21808) }));
            // PTypeID_ and ETypeID are escaped inline, and the warehouse filter built above closes
            // this piece.
            strSql.Append(String.Concat(new string[] { StringTable.GetString(2360939), SqlText(PTypeID_), StringTable.GetString(2360990), SqlText(ETypeID), StringTable.GetString(102952), strkTypeID }));
            strSql.Append(String.Concat(StringTable.GetString(2361045), StrPriceName1));
            strSql.Append(String.Concat(new object[] { StringTable.GetString(2361164), bTypeId, StringTable.GetString(1287715), j, StringTable.GetString(1339291) }));
            strSql.Append(String.Concat(new object[] { StringTable.GetString(2361245), bTypeId, StringTable.GetString(1287715), j, StringTable.GetString(1339291) }));
            // bTypeId is embedded twice within this single piece.
            strSql.Append(String.Concat(new string[] { StringTable.GetString(1340955), bTypeId, StringTable.GetString(1340998), bTypeId, StringTable.GetString(2361340) }));
            strSql.Append(String.Concat(StringTable.GetString(2361560), notzreo));

            // QueryDataTable receives the empty table created above, and its return value is what
            // the caller gets.
            Result = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), Result);
            return Result;
        }

        /// <summary>
        /// Doubles each single quote, the SQL escape for a quote inside a literal; for example ab'c
        /// becomes ab''c. Null stays null, which String.Concat treats as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
