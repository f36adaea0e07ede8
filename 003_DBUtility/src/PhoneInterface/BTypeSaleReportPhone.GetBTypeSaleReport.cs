/*
 * Builds one report query as a single SQL string and runs it against the database named by DbName.
 * The user's permission flags are reloaded first, and then the sort argument is mapped to a
 * fragment. The rights flags then choose which permission fragments get spliced in. The fragments
 * are joined in a fixed order, with the escaped filter ids and the integer j between them, and the
 * result is returned as a DataTable.
 */
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class BTypeSaleReportPhone : ReportPhoneInterface
    {
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // getUserPower must run first because the rights branches below read PNum, BNum and
            // ENum after it has rewritten them through ref, so the caller's values for these can
            // be replaced.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable table = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            string bTypeRights = "";
            string pTypeRights = "";
            string sortString = "";
            // A null or unmatched SortID leaves sortString empty, so nothing follows bTypeRelevant
            // at the end of the query.
            if (SortID != null)
            {
                // Each comparison trims SortID but matches case-sensitively through Equals, and
                // the first match wins.
                if (SortID.Trim().Equals(StringTable.GetString(12982)))
                {
                    sortString = StringTable.GetString(1256633);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(14008)))
                {
                    sortString = StringTable.GetString(1256718);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(14197)))
                {
                    sortString = StringTable.GetString(1256803);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(889)))
                {
                    sortString = StringTable.GetString(1256894);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(1217111)))
                {
                    sortString = StringTable.GetString(1256983);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(677)))
                {
                    sortString = StringTable.GetString(1257074);
                }
            }

            // SqlText escapes each id before it is spliced into the SQL. BeginDate and EndDate are
            // escaped inline further down.
            string userIdSql = SqlText(UserId);
            string pTypeIdSql = SqlText(PTypeID_);
            string kTypeIdSql = SqlText(KTypeID_);
            string bTypeIdSql = SqlText(BTypeID_);
            string eTypeIdSql = SqlText(ETypeID);
            string dTypeIdSql = SqlText(DTypeID_);
            string eTypeSelect = "";
            string eTypeRights = "";
            string bTypeRelevant = "";
            // This UserId skips all per-user filtering. Both rights fragments get fixed text,
            // while bTypeRelevant, eTypeSelect and eTypeRights stay empty.
            if (UserId == StringTable.GetString(28256))
            {
                bTypeRights = StringTable.GetString(1334975);
                pTypeRights = StringTable.GetString(1507146);
            }
            else
            {
                // When BNum does not match, the user id is embedded into bTypeRelevant, which is
                // appended near the end of the query.
                if (BNum == StringTable.GetString(12982))
                {
                    bTypeRights = StringTable.GetString(1334975);
                }
                else
                {
                    bTypeRights = StringTable.GetString(1507177);
                    bTypeRelevant = StringTable.GetString(1332501) + userIdSql + StringTable.GetString(3626);
                }

                // The product-rights fragment depends on both flags. A matching PNum wins.
                // Otherwise a matching BNum gives a form with the user id once, and if neither
                // matches, the user id appears twice.
                if (PNum == StringTable.GetString(12982))
                {
                    pTypeRights = StringTable.GetString(1507307);
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    pTypeRights = StringTable.GetString(1507336) + userIdSql + StringTable.GetString(150322);
                }
                else
                {
                    pTypeRights = string.Concat(new string[]
                    {
                        StringTable.GetString(1507482), userIdSql,
                        StringTable.GetString(1335565), userIdSql,
                        StringTable.GetString(150322)
                    });
                }

                // eTypeSelect is always set in this branch, but eTypeRights is filled only when
                // ENum does not match.
                if (ENum == StringTable.GetString(12982))
                {
                    eTypeSelect = StringTable.GetString(195092);
                }
                else
                {
                    eTypeSelect = StringTable.GetString(1335602);
                    eTypeRights = StringTable.GetString(1335717) + userIdSql + StringTable.GetString(3626);
                }
            }

            // Each Append continues the SQL of the previous one, so reordering or dropping a line
            // breaks the statement.
            sbSql.Append(StringTable.GetString(1507710));
            sbSql.Append(StringTable.GetString(1507856));
            sbSql.Append(StringTable.GetString(1507992));
            sbSql.Append(StringTable.GetString(1508418));
            sbSql.Append(StringTable.GetString(1508866));
            sbSql.Append(StringTable.GetString(1509312));
            sbSql.Append(StringTable.GetString(1420825));
            // This uses object[] because j is an int, which Concat writes as its decimal text; for
            // example, j = 3 becomes "3".
            sbSql.Append(string.Concat(new object[]
            {
                StringTable.GetString(1509592), bTypeRights,
                StringTable.GetString(1509609), bTypeIdSql,
                StringTable.GetString(1287715), j,
                StringTable.GetString(1509706)
            }));
            sbSql.Append(StringTable.GetString(1509801));
            sbSql.Append(string.Concat(new string[]
            {
                StringTable.GetString(1510131), eTypeSelect,
                StringTable.GetString(1510166), pTypeRights,
                StringTable.GetString(1510189), eTypeRights
            }));
            sbSql.Append(string.Concat(new string[]
            {
                StringTable.GetString(1510465), SqlText(BeginDate),
                StringTable.GetString(1510496), SqlText(EndDate),
                StringTable.GetString(1510527), pTypeIdSql,
                StringTable.GetString(472134)
            }));
            // bTypeIdSql and j each appear twice here, every pair placed between different
            // fragments.
            sbSql.Append(string.Concat(new object[]
            {
                StringTable.GetString(1319431), kTypeIdSql,
                StringTable.GetString(1510570), dTypeIdSql,
                StringTable.GetString(1416379), eTypeIdSql,
                StringTable.GetString(1510623), bTypeIdSql,
                StringTable.GetString(1287715), j,
                StringTable.GetString(1510730), bTypeIdSql,
                StringTable.GetString(1287715), j,
                StringTable.GetString(1339291)
            }));
            // bTypeRelevant and sortString close the statement, and either may be empty.
            sbSql.Append(string.Concat(new string[]
            {
                StringTable.GetString(1510823), bTypeIdSql,
                StringTable.GetString(1340998), bTypeIdSql,
                StringTable.GetString(1510868), bTypeRelevant,
                sortString
            }));

            // The connection target is resolved from DbName, and the rows are filled into the new
            // empty table.
            return DbHelperSQL.Query(DbHelperSQL.getDataBase(DbName), sbSql.ToString(), table);
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal; for example,
        /// O'Neil becomes O''Neil. Null is returned unchanged, and Concat then inserts nothing in
        /// its place.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
