/*
 * Builds and runs a SQL query that returns a selector table for a dealer or user. The query
 * depends on a type identifier, a user identifier and, for most users, a role value read from the
 * database first. Filter fragments from resource strings are first assembled into local clause
 * variables. Which fragments are used depends on whether typeId is empty, equals a fixed marker,
 * or falls into certain length ranges. The user identifier then picks a template family, and the
 * finished text runs against the named database with a pre-shaped DataTable.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Compilation;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// typeId must be non-null, because its Length is read whenever it does not equal the
        /// marker string. Both identifiers shape the SQL text directly rather than being sent as
        /// parameters.
        /// </summary>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            string sql = "";
            string SupplierGuid = "";
            string supcode = "";
            string supcode_weixin = "";
            string email = "";
            string contactorname = "";
            string areaname = "";
            // Raw typeId and UserId drive every comparison and length test. Only these escaped
            // copies are spliced into SQL text.
            string safeTypeId = EscapeSqlValue(typeId);
            string safeUserId = EscapeSqlValue(UserId);
            DataTable db = new DataTable();
            // Columns are added before any query runs. The same table instance is handed to
            // QueryDataTable at the end, so the returned shape starts here.
            Support.DataAccessInitializer.AddFormBillFields(db);
            if (typeId != "")
            {
                SupplierGuid = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(42143), safeTypeId, DataAccessHelpers.ResourceStrings.GetString(75));
            }

            // An empty typeId gets a fixed clause with no identifier spliced in.
            if (string.Equals(typeId, ""))
            {
                SupplierGuid = DataAccessHelpers.ResourceStrings.GetString(42172);
            }

            // This runs under the same condition as the first check. So for any non-empty typeId,
            // this template is what SupplierGuid holds when the type tests below begin.
            if (typeId != "")
            {
                SupplierGuid = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(42209), safeTypeId, DataAccessHelpers.ResourceStrings.GetString(75));
            }

            // These fragments are the same on every path. They reach the query only through the
            // concatenated templates.
            supcode = DataAccessHelpers.ResourceStrings.GetString(42240);
            supcode_weixin = DataAccessHelpers.ResourceStrings.GetString(42263);
            email = DataAccessHelpers.ResourceStrings.GetString(42282);
            areaname = DataAccessHelpers.ResourceStrings.GetString(38787);
            // This is cleared on the long-typeId branches, so a template using it gets an empty
            // segment there.
            string contactorname_weixin = DataAccessHelpers.ResourceStrings.GetString(42305);
            // A marker match appends one fragment. Otherwise the length of the raw typeId decides
            // what is added.
            if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(28256)))
            {
                SupplierGuid = Support.StringConcatenator3.Concat(SupplierGuid, DataAccessHelpers.ResourceStrings.GetString(42447));
            }
            else
            {
                // The first range is half-open, from the first bound up to but not including the
                // second. Lengths inside it get two fragments appended in order. Lengths at or
                // above the third bound go to the inner test. Shorter lengths leave SupplierGuid
                // as set above.
                if (typeId.Length >= DataAccessHelpers.IntConstants.GetIndex(19796) && typeId.Length < DataAccessHelpers.IntConstants.GetIndex(19800))
                {
                    SupplierGuid = Support.StringConcatenator3.Concat(SupplierGuid, DataAccessHelpers.ResourceStrings.GetString(42506));
                    SupplierGuid = Support.StringConcatenator3.Concat(SupplierGuid, DataAccessHelpers.ResourceStrings.GetString(42658));
                }
                else if (typeId.Length >= DataAccessHelpers.IntConstants.GetIndex(19804))
                {
                    if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(42802)))
                    {
                        contactorname_weixin = "";
                        // The special typeId replaces SupplierGuid with a new template instead of
                        // extending it.
                        SupplierGuid = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(42823), safeTypeId, DataAccessHelpers.ResourceStrings.GetString(43663));
                        contactorname = DataAccessHelpers.ResourceStrings.GetString(43829);
                    }
                    else
                    {
                        contactorname_weixin = "";
                        // contactorname starts empty here, so after this line it equals
                        // SupplierGuid as it stood before the append on the next line. Swapping
                        // the two lines would copy the extended clause instead.
                        contactorname = Support.StringConcatenator3.Concat(contactorname, SupplierGuid);
                        SupplierGuid = DataAccessHelpers.SqlClauseBuilder.Append(SupplierGuid, DataAccessHelpers.ResourceStrings.GetString(43874), safeTypeId, DataAccessHelpers.ResourceStrings.GetString(44742));
                    }
                }
            }

            // A marker UserId skips the role lookup, so no extra query is run. Its template also
            // includes contactorname_weixin and the supcode fragment twice.
            if (string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(28256)))
            {
                String[] sArray = {
                    DataAccessHelpers.ResourceStrings.GetString(316173), supcode, DataAccessHelpers.ResourceStrings.GetString(44949), supcode_weixin,
                    DataAccessHelpers.ResourceStrings.GetString(44968), areaname, DataAccessHelpers.ResourceStrings.GetString(44987), email,
                    DataAccessHelpers.ResourceStrings.GetString(316206), supcode, DataAccessHelpers.ResourceStrings.GetString(41440), safeUserId,
                    DataAccessHelpers.ResourceStrings.GetString(45182), SupplierGuid, DataAccessHelpers.ResourceStrings.GetString(45231), contactorname_weixin
                };
                sql = string.Concat(sArray);
            }
            else
            {
                // The single value this lookup returns selects one of three template families
                // below.
                string userSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(316392), safeUserId, DataAccessHelpers.ResourceStrings.GetString(39298));
                // Convert.ToString turns a null scalar into an empty string, which is then
                // compared with the two markers like any other value. A separate DbHelperSQL is
                // created for the lookup and another for the final query, both on DBName.
                string chk = Convert.ToString(new DbHelperSQL(DBName).GetSingle(userSql, DataAccessHelpers.IntConstants.GetIndex(19876)));
                if (string.Equals(chk, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    // Within each family, tests run in this order: marker-or-empty typeId, then
                    // exact length, then one specific typeId value, then everything else. A typeId
                    // equal to the specific value that also has the exact length takes the length
                    // branch.
                    if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(28256)) || typeId.Length == 0)
                    {
                        String[] sArray2 = {
                            DataAccessHelpers.ResourceStrings.GetString(45335), supcode_weixin, DataAccessHelpers.ResourceStrings.GetString(44968), areaname,
                            DataAccessHelpers.ResourceStrings.GetString(44987), supcode, DataAccessHelpers.ResourceStrings.GetString(44949), email,
                            DataAccessHelpers.ResourceStrings.GetString(316507), supcode, DataAccessHelpers.ResourceStrings.GetString(45564), safeUserId,
                            DataAccessHelpers.ResourceStrings.GetString(45182), SupplierGuid
                        };
                        sql = string.Concat(sArray2);
                    }
                    else if ((typeId != DataAccessHelpers.ResourceStrings.GetString(28256)) && typeId.Length == DataAccessHelpers.IntConstants.GetIndex(19940))
                    {
                        // Only typeId is spliced in here; the user id and the prebuilt clauses are
                        // not used.
                        sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(316679), safeTypeId, DataAccessHelpers.ResourceStrings.GetString(317121));
                    }
                    else if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(46647)))
                    {
                        // This differs from the closing else only in its final fragment. Both
                        // splice the user id and then the type id.
                        String[] sArray4 = {
                            DataAccessHelpers.ResourceStrings.GetString(317305), safeUserId, DataAccessHelpers.ResourceStrings.GetString(47044),
                            safeTypeId, DataAccessHelpers.ResourceStrings.GetString(47135)
                        };
                        sql = string.Concat(sArray4);
                    }
                    else
                    {
                        String[] sArray3 = {
                            DataAccessHelpers.ResourceStrings.GetString(317305), safeUserId, DataAccessHelpers.ResourceStrings.GetString(47044),
                            safeTypeId, DataAccessHelpers.ResourceStrings.GetString(47343)
                        };
                        sql = string.Concat(sArray3);
                    }
                }
                else if (string.Equals(chk, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(28256)) || typeId.Length == 0)
                    {
                        String[] sArray2 = {
                            DataAccessHelpers.ResourceStrings.GetString(45335), supcode_weixin, DataAccessHelpers.ResourceStrings.GetString(44968), areaname,
                            DataAccessHelpers.ResourceStrings.GetString(44987), supcode, DataAccessHelpers.ResourceStrings.GetString(44949), email,
                            DataAccessHelpers.ResourceStrings.GetString(317695), supcode, DataAccessHelpers.ResourceStrings.GetString(45564), safeUserId,
                            DataAccessHelpers.ResourceStrings.GetString(45182), SupplierGuid
                        };
                        sql = string.Concat(sArray2);
                    }
                    else if ((typeId != DataAccessHelpers.ResourceStrings.GetString(28256)) && typeId.Length == DataAccessHelpers.IntConstants.GetIndex(20052))
                    {
                        // The fallback chain reuses this template pair for its length branch.
                        sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(317865), safeTypeId, DataAccessHelpers.ResourceStrings.GetString(48249));
                    }
                    else if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(48549)))
                    {
                        String[] sArray4 = {
                            DataAccessHelpers.ResourceStrings.GetString(318483), safeUserId, DataAccessHelpers.ResourceStrings.GetString(47044),
                            safeTypeId, DataAccessHelpers.ResourceStrings.GetString(47135)
                        };
                        sql = string.Concat(sArray4);
                    }
                    else
                    {
                        String[] sArray3 = {
                            DataAccessHelpers.ResourceStrings.GetString(318483), safeUserId, DataAccessHelpers.ResourceStrings.GetString(48946),
                            safeTypeId, DataAccessHelpers.ResourceStrings.GetString(49037)
                        };
                        sql = string.Concat(sArray3);
                    }
                }
                else if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(28256)) || typeId.Length == 0)
                {
                    String[] sql_ary = {
                        DataAccessHelpers.ResourceStrings.GetString(45335), supcode_weixin, DataAccessHelpers.ResourceStrings.GetString(44968), areaname,
                        DataAccessHelpers.ResourceStrings.GetString(44987), supcode, DataAccessHelpers.ResourceStrings.GetString(44949), email,
                        DataAccessHelpers.ResourceStrings.GetString(318873), supcode, DataAccessHelpers.ResourceStrings.GetString(41440), safeUserId,
                        DataAccessHelpers.ResourceStrings.GetString(45182), SupplierGuid
                    };
                    sql = string.Concat(sql_ary);
                }
                else if ((typeId != DataAccessHelpers.ResourceStrings.GetString(28256)) && typeId.Length == DataAccessHelpers.IntConstants.GetIndex(20164))
                {
                    sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(317865), safeTypeId, DataAccessHelpers.ResourceStrings.GetString(48249));
                }
                else if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(46647)))
                {
                    String[] sArray = {
                        DataAccessHelpers.ResourceStrings.GetString(319043), safeUserId, DataAccessHelpers.ResourceStrings.GetString(47044),
                        safeTypeId, DataAccessHelpers.ResourceStrings.GetString(47135)
                    };
                    sql = string.Concat(sArray);
                }
                else
                {
                    String[] sArray = {
                        DataAccessHelpers.ResourceStrings.GetString(318483), safeUserId, DataAccessHelpers.ResourceStrings.GetString(48946),
                        safeTypeId, DataAccessHelpers.ResourceStrings.GetString(49037)
                    };
                    sql = string.Concat(sArray);
                }
            }

            // Every path through the branches above assigns sql, so the text executed here is
            // always one of the templates built above.
            return new DbHelperSQL(DBName).QueryDataTable(sql, db);
        }
    }
}
