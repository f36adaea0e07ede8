/*
 * Builds one SQL statement from resource-held fragments and runs it against the database named by
 * DBName, returning one table of the result. Escaped forms of typeId and UserId go into the text,
 * while the raw values pick which fragments are used. First a filter fragment (t2) is built from
 * typeId. Then either UserId matches a fixed resource value and the query is assembled at once, or
 * a scalar is read for the user and its value picks a mode. Within that mode, typeId's emptiness,
 * value or length picks the final shape. Fragment order in each assembly sets the shape of the
 * SQL, so slots must stay in step with the resources they join.
 */
using DBUtility;
using DBUtility.WEBEditionName.DataAccessHelpers;
using Model;
using System;
using System.Data;
using System.Linq;
using System.Web;

namespace DBUtility.WEBEditionName
{
 public   partial class ERPV3IISolrarel:BaseWEBEditionName
    {
        /// <summary>
        /// Only typeId, UserId and DBName are read below. The same DBName serves both the user
        /// lookup and the final query, so both run against one database.
        /// </summary>
        public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            // Fragments start empty, so any fragment no branch sets joins into the SQL as nothing.
            string sql = ""; string t2 = ""; string t4 = "";
            string t6 = ""; string t10 = ""; string t12 = "";
            string t14 = ""; string ShenPiShuoMin = "";
            // The DataTable passed here is created inline and not kept, so nothing later in this
            // method reads it.
            Support.DataAccessInitializer.Initialize(new DataTable());
            // From here on only the escaped copies are placed into SQL text. The raw typeId and
            // UserId are still used for every comparison and length test.
            string sqlTypeId = EscapeSqlValue(typeId);
            string sqlUserId = EscapeSqlValue(UserId);

            // The three blocks below all write t2, and later ones overwrite earlier ones.
            if (typeId != CommonCs.FLOW_REFUSE_APPROVAL)
            {
                t2 = TextFormatter.Format(ResourceStrings.GetString(42143), sqlTypeId, ResourceStrings.GetString(75));
            }

            if (string.Equals(typeId, CommonCs.FLOW_FINISH_ID))
            {
                t2 = ResourceStrings.GetString(42172);
            }

            // This block runs last, so whenever typeId differs from FLOW_NEXTBANKID its template
            // replaces whatever the two blocks above produced. The earlier results survive only
            // when typeId equals FLOW_NEXTBANKID.
            if (typeId != CommonCs.FLOW_NEXTBANKID)
            {
                t2 = TextFormatter.Format(ResourceStrings.GetString(42209), sqlTypeId, ResourceStrings.GetString(75));
            }

            // These fragments are the same on every path. Several assemblies below reuse them,
            // some placing t4 twice.
            t4 = ResourceStrings.GetString(42240);
            t6 = ResourceStrings.GetString(42263);
            t10 = ResourceStrings.GetString(42282);
            t14 = ResourceStrings.GetString(38787);
            ShenPiShuoMin = ResourceStrings.GetString(42305);

            // The resource value compared here is also the value UserId is tested against below.
            // For this typeId the filter gets one extra fragment instead of the length-based ones.
            if (string.Equals(typeId, ResourceStrings.GetString(28256)))
            {
                t2 = Support.StringConcatenator3.Concat(t2, ResourceStrings.GetString(42447));
            }
            else
            {
                // Length is read directly, so typeId must not be null here. Ids whose length falls
                // in this band get two fragments appended to t2 in this order.
                if (typeId.Length >= IntConstants.GetIndex(42592) && typeId.Length < IntConstants.GetIndex(42596))
                {
                    t2 = Support.StringConcatenator3.Concat(t2, ResourceStrings.GetString(42506));
                    t2 = Support.StringConcatenator3.Concat(t2, ResourceStrings.GetString(42658));
                }
                else if (typeId.Length >= IntConstants.GetIndex(42600))
                {
                    // Ids at or above the upper length threshold either take a wholly new t2 for
                    // one specific value, or have t2 wrapped around the escaped id.
                    if (string.Equals(typeId, ResourceStrings.GetString(42802)))
                    {
                        // ShenPiShuoMin is only used as the last slot of the UserId-match
                        // assembly, so clearing it drops that trailing fragment from that query
                        // alone.
                        ShenPiShuoMin = "";
                        t2 = TextFormatter.Format(ResourceStrings.GetString(42823), sqlTypeId, ResourceStrings.GetString(43663));
                        t12 = ResourceStrings.GetString(43829);
                    }
                    else
                    {
                        ShenPiShuoMin = "";
                        t12 = Support.StringConcatenator3.Concat(t12, t2);
                        // The current t2 is passed in as the first argument, so the earlier filter
                        // is carried into the new value rather than discarded.
                        t2 = SqlClauseBuilder.Append(t2, ResourceStrings.GetString(43874), sqlTypeId, ResourceStrings.GetString(44742));
                    }
                }
            }

            // When UserId equals the resource value, no database lookup is made and typeId only
            // matters through the t2 filter built above.
            if (string.Equals(UserId, ResourceStrings.GetString(28256)))
            {
                // The array is sized and indexed by constants, and string.Concat joins slots in
                // array order. The index constant, not the order of these lines, decides where
                // each fragment lands, and an unset slot joins as empty.
                string[] strNewsql = new string[IntConstants.GetIndex(42604)];
                strNewsql[IntConstants.GetIndex(42608)] = ResourceStrings.GetString(44906);
                strNewsql[IntConstants.GetIndex(42612)] = t4;
                strNewsql[IntConstants.GetIndex(42616)] = ResourceStrings.GetString(44949);
                strNewsql[IntConstants.GetIndex(42620)] = t6;
                strNewsql[IntConstants.GetIndex(42624)] = ResourceStrings.GetString(44968);
                strNewsql[IntConstants.GetIndex(42628)] = t14;
                strNewsql[IntConstants.GetIndex(42632)] = ResourceStrings.GetString(44987);
                strNewsql[IntConstants.GetIndex(42636)] = t10;
                strNewsql[IntConstants.GetIndex(42640)] = ResourceStrings.GetString(45010);
                strNewsql[IntConstants.GetIndex(42644)] = t4;
                strNewsql[IntConstants.GetIndex(42648)] = ResourceStrings.GetString(41440);
                strNewsql[IntConstants.GetIndex(42652)] = sqlUserId;
                strNewsql[IntConstants.GetIndex(42656)] = ResourceStrings.GetString(45182);
                // The escaped user id is followed by the filter, so t2 must read as a continuation
                // of the clause it opens.
                strNewsql[IntConstants.GetIndex(42660)] = t2;
                strNewsql[IntConstants.GetIndex(42664)] = ResourceStrings.GetString(45231);
                strNewsql[IntConstants.GetIndex(42668)] = ShenPiShuoMin;
                sql = string.Concat(strNewsql);
            }
            else
            {
                // The user's mode is read with one scalar query on the same database.
                // Convert.ToString turns a missing or DBNull result into an empty string, so the
                // comparisons below never see null.
                string userSql = TextFormatter.Format(ResourceStrings.GetString(45234), sqlUserId, ResourceStrings.GetString(39298));
                string dbMode = Convert.ToString(new DbHelperSQL(DBName).GetSingle(userSql, IntConstants.GetIndex(42672)));

                // Each mode runs its own chain of typeId tests; within a chain the first matching
                // branch wins.
                if (string.Equals(dbMode, ResourceStrings.GetString(14008)))
                {
                    // An empty typeId gets the general assembly with the user id and the t2 filter
                    // but no closing fragment.
                    if (typeId.Length == 0)
                    {
                        string[] strNewsql = new string[IntConstants.GetIndex(42676)];
                        strNewsql[IntConstants.GetIndex(42680)] = ResourceStrings.GetString(45335);
                        strNewsql[IntConstants.GetIndex(42684)] = t6;
                        strNewsql[IntConstants.GetIndex(42688)] = ResourceStrings.GetString(44968);
                        strNewsql[IntConstants.GetIndex(42692)] = t14;
                        strNewsql[IntConstants.GetIndex(42696)] = ResourceStrings.GetString(44987);
                        strNewsql[IntConstants.GetIndex(42700)] = t4;
                        strNewsql[IntConstants.GetIndex(42704)] = ResourceStrings.GetString(44949);
                        strNewsql[IntConstants.GetIndex(42708)] = t10;
                        strNewsql[IntConstants.GetIndex(42712)] = ResourceStrings.GetString(45406);
                        strNewsql[IntConstants.GetIndex(42716)] = t4;
                        strNewsql[IntConstants.GetIndex(42720)] = ResourceStrings.GetString(45564);
                        strNewsql[IntConstants.GetIndex(42724)] = sqlUserId;
                        strNewsql[IntConstants.GetIndex(42728)] = ResourceStrings.GetString(45182);
                        strNewsql[IntConstants.GetIndex(42732)] = t2;
                        sql = string.Concat(strNewsql);
                    }
                    else if (string.Equals(typeId, ResourceStrings.GetString(28256)))
                    {
                        // Same slots as the empty-id case plus one closing fragment, so this array
                        // needs one more slot.
                        string[] strNewsql = new string[IntConstants.GetIndex(42736)];
                        strNewsql[IntConstants.GetIndex(42740)] = ResourceStrings.GetString(45335);
                        strNewsql[IntConstants.GetIndex(42744)] = t6;
                        strNewsql[IntConstants.GetIndex(42748)] = ResourceStrings.GetString(44968);
                        strNewsql[IntConstants.GetIndex(42752)] = t14;
                        strNewsql[IntConstants.GetIndex(42756)] = ResourceStrings.GetString(44987);
                        strNewsql[IntConstants.GetIndex(42760)] = t4;
                        strNewsql[IntConstants.GetIndex(42764)] = ResourceStrings.GetString(44949);
                        strNewsql[IntConstants.GetIndex(42768)] = t10;
                        strNewsql[IntConstants.GetIndex(42772)] = ResourceStrings.GetString(45406);
                        strNewsql[IntConstants.GetIndex(42776)] = t4;
                        strNewsql[IntConstants.GetIndex(42780)] = ResourceStrings.GetString(45564);
                        strNewsql[IntConstants.GetIndex(42784)] = sqlUserId;
                        strNewsql[IntConstants.GetIndex(42788)] = ResourceStrings.GetString(45182);
                        strNewsql[IntConstants.GetIndex(42792)] = t2;
                        strNewsql[IntConstants.GetIndex(42796)] = ResourceStrings.GetString(45603);
                        sql = string.Concat(strNewsql);
                    }
                    else if ((typeId != ResourceStrings.GetString(28256))
                        && typeId.Length == IntConstants.GetIndex(42800))
                    {
                        // For an id of exactly this length the whole statement comes from one
                        // template with only the escaped typeId. The user id and the shared
                        // fragments are not used, so the rows do not depend on the user. Because
                        // this test comes first, such an id never reaches the exact-value test
                        // below.
                        sql = TextFormatter.Format(ResourceStrings.GetString(45823), sqlTypeId, ResourceStrings.GetString(46459));
                    }
                    else if (string.Equals(typeId, ResourceStrings.GetString(46647)))
                    {
                        // Here the user id and typeId are both inserted directly between fixed
                        // fragments, with no t2 filter.
                        string[] strNewsql = new string[IntConstants.GetIndex(42804)];
                        strNewsql[IntConstants.GetIndex(42808)] = ResourceStrings.GetString(46668);
                        strNewsql[IntConstants.GetIndex(42812)] = sqlUserId;
                        strNewsql[IntConstants.GetIndex(42816)] = ResourceStrings.GetString(47044);
                        strNewsql[IntConstants.GetIndex(42820)] = sqlTypeId;
                        strNewsql[IntConstants.GetIndex(42824)] = ResourceStrings.GetString(47135);
                        sql = string.Concat(strNewsql);
                    }
                    else
                    {
                        // Same prefix as the branch above; only the final fragment differs.
                        string[] strNewsql = new string[IntConstants.GetIndex(42828)];
                        strNewsql[IntConstants.GetIndex(42832)] = ResourceStrings.GetString(46668);
                        strNewsql[IntConstants.GetIndex(42836)] = sqlUserId;
                        strNewsql[IntConstants.GetIndex(42840)] = ResourceStrings.GetString(47044);
                        strNewsql[IntConstants.GetIndex(42844)] = sqlTypeId;
                        strNewsql[IntConstants.GetIndex(42848)] = ResourceStrings.GetString(47343);
                        sql = string.Concat(strNewsql);
                    }
                }
                else if (string.Equals(dbMode, ResourceStrings.GetString(39499)))
                {
                    // In this mode the sentinel value and an empty id share one branch, so both
                    // get the same statement with no closing fragment.
                    if (string.Equals(typeId, ResourceStrings.GetString(28256))
                        || typeId.Length == 0)
                    {
                        string[] strNewsql = new string[IntConstants.GetIndex(42852)];
                        strNewsql[IntConstants.GetIndex(42856)] = ResourceStrings.GetString(45335);
                        strNewsql[IntConstants.GetIndex(42860)] = t6;
                        strNewsql[IntConstants.GetIndex(42864)] = ResourceStrings.GetString(44968);
                        strNewsql[IntConstants.GetIndex(42868)] = t14;
                        strNewsql[IntConstants.GetIndex(42872)] = ResourceStrings.GetString(44987);
                        strNewsql[IntConstants.GetIndex(42876)] = t4;
                        strNewsql[IntConstants.GetIndex(42880)] = ResourceStrings.GetString(44949);
                        strNewsql[IntConstants.GetIndex(42884)] = t10;
                        strNewsql[IntConstants.GetIndex(42888)] = ResourceStrings.GetString(47489);
                        strNewsql[IntConstants.GetIndex(42892)] = t4;
                        strNewsql[IntConstants.GetIndex(42896)] = ResourceStrings.GetString(45564);
                        strNewsql[IntConstants.GetIndex(42900)] = sqlUserId;
                        strNewsql[IntConstants.GetIndex(42904)] = ResourceStrings.GetString(45182);
                        strNewsql[IntConstants.GetIndex(42908)] = t2;
                        sql = string.Concat(strNewsql);
                    }
                    else if ((typeId != ResourceStrings.GetString(28256))
                        && typeId.Length == IntConstants.GetIndex(42912))
                    {
                        // Same rule as in the first mode: an id of this length gets a
                        // self-contained template keyed only on typeId.
                        sql = TextFormatter.Format(ResourceStrings.GetString(47645), sqlTypeId, ResourceStrings.GetString(48249));
                    }
                    else if (string.Equals(typeId, ResourceStrings.GetString(48549)))
                    {
                        // Uses this mode's own opening fragment, shared by the two branches below,
                        // in place of the one used in the first mode.
                        string[] strNewsql = new string[IntConstants.GetIndex(42916)];
                        strNewsql[IntConstants.GetIndex(42920)] = ResourceStrings.GetString(48570);
                        strNewsql[IntConstants.GetIndex(42924)] = sqlUserId;
                        strNewsql[IntConstants.GetIndex(42928)] = ResourceStrings.GetString(47044);
                        strNewsql[IntConstants.GetIndex(42932)] = sqlTypeId;
                        strNewsql[IntConstants.GetIndex(42936)] = ResourceStrings.GetString(47135);
                        sql = string.Concat(strNewsql);
                    }
                    else
                    {
                        string[] strNewsql = new string[IntConstants.GetIndex(42940)];
                        strNewsql[IntConstants.GetIndex(42944)] = ResourceStrings.GetString(48570);
                        strNewsql[IntConstants.GetIndex(42948)] = sqlUserId;
                        // The fallback differs from the branch above in its middle and closing
                        // fragments, not just the tail.
                        strNewsql[IntConstants.GetIndex(42952)] = ResourceStrings.GetString(48946);
                        strNewsql[IntConstants.GetIndex(42956)] = sqlTypeId;
                        strNewsql[IntConstants.GetIndex(42960)] = ResourceStrings.GetString(49037);
                        sql = string.Concat(strNewsql);
                    }
                }
                else if (typeId.Length == 0)
                {
                    string[] strNewsql = new string[IntConstants.GetIndex(42964)];
                    strNewsql[IntConstants.GetIndex(42968)] = ResourceStrings.GetString(45335);
                    strNewsql[IntConstants.GetIndex(42972)] = t6;
                    strNewsql[IntConstants.GetIndex(42976)] = ResourceStrings.GetString(44968);
                    strNewsql[IntConstants.GetIndex(42980)] = t14;
                    strNewsql[IntConstants.GetIndex(42984)] = ResourceStrings.GetString(44987);
                    strNewsql[IntConstants.GetIndex(42988)] = t4;
                    strNewsql[IntConstants.GetIndex(42992)] = ResourceStrings.GetString(44949);
                    strNewsql[IntConstants.GetIndex(42996)] = t10;
                    strNewsql[IntConstants.GetIndex(43000)] = ResourceStrings.GetString(49197);
                    strNewsql[IntConstants.GetIndex(43004)] = t4;
                    strNewsql[IntConstants.GetIndex(43008)] = ResourceStrings.GetString(41440);
                    strNewsql[IntConstants.GetIndex(43012)] = sqlUserId;
                    strNewsql[IntConstants.GetIndex(43016)] = ResourceStrings.GetString(45182);
                    strNewsql[IntConstants.GetIndex(43020)] = t2;
                    strNewsql[IntConstants.GetIndex(43024)] = ResourceStrings.GetString(3600);
                    sql = string.Concat(strNewsql);
                }
                else if (string.Equals(typeId, ResourceStrings.GetString(28256)))
                {
                    // Differs from the empty-id branch above only in the fragment after t10 and
                    // the closing fragment.
                    string[] strNewsql = new string[IntConstants.GetIndex(43028)];
                    strNewsql[IntConstants.GetIndex(43032)] = ResourceStrings.GetString(45335);
                    strNewsql[IntConstants.GetIndex(43036)] = t6;
                    strNewsql[IntConstants.GetIndex(43040)] = ResourceStrings.GetString(44968);
                    strNewsql[IntConstants.GetIndex(43044)] = t14;
                    strNewsql[IntConstants.GetIndex(43048)] = ResourceStrings.GetString(44987);
                    strNewsql[IntConstants.GetIndex(43052)] = t4;
                    strNewsql[IntConstants.GetIndex(43056)] = ResourceStrings.GetString(44949);
                    strNewsql[IntConstants.GetIndex(43060)] = t10;
                    strNewsql[IntConstants.GetIndex(43064)] = ResourceStrings.GetString(49353);
                    strNewsql[IntConstants.GetIndex(43068)] = t4;
                    strNewsql[IntConstants.GetIndex(43072)] = ResourceStrings.GetString(41440);
                    strNewsql[IntConstants.GetIndex(43076)] = sqlUserId;
                    strNewsql[IntConstants.GetIndex(43080)] = ResourceStrings.GetString(45182);
                    strNewsql[IntConstants.GetIndex(43084)] = t2;
                    strNewsql[IntConstants.GetIndex(43088)] = ResourceStrings.GetString(49521);
                    sql = string.Concat(strNewsql);
                }
                else if ((typeId != ResourceStrings.GetString(28256))
                    && typeId.Length == IntConstants.GetIndex(43092))
                {
                    // Same length rule as in the two modes above, with this path's own template.
                    sql = TextFormatter.Format(ResourceStrings.GetString(49721), sqlTypeId, ResourceStrings.GetString(50387));
                }
                else if (string.Equals(typeId, ResourceStrings.GetString(46647)))
                {
                    // This path's opening fragment is used by this branch and the fallback below.
                    string[] strNewsql = new string[IntConstants.GetIndex(43096)];
                    strNewsql[IntConstants.GetIndex(43100)] = ResourceStrings.GetString(50569);
                    strNewsql[IntConstants.GetIndex(43104)] = sqlUserId;
                    strNewsql[IntConstants.GetIndex(43108)] = ResourceStrings.GetString(47044);
                    strNewsql[IntConstants.GetIndex(43112)] = sqlTypeId;
                    strNewsql[IntConstants.GetIndex(43116)] = ResourceStrings.GetString(47135);
                    sql = string.Concat(strNewsql);
                }
                else
                {
                    // Final fallback for any other typeId, differing from the branch above only in
                    // its closing fragment.
                    string[] strNewsql = new string[IntConstants.GetIndex(43120)];
                    strNewsql[IntConstants.GetIndex(43124)] = ResourceStrings.GetString(50569);
                    strNewsql[IntConstants.GetIndex(43128)] = sqlUserId;
                    strNewsql[IntConstants.GetIndex(43132)] = ResourceStrings.GetString(47044);
                    strNewsql[IntConstants.GetIndex(43136)] = sqlTypeId;
                    strNewsql[IntConstants.GetIndex(43140)] = ResourceStrings.GetString(50979);
                    sql = string.Concat(strNewsql);
                }
            }

            // A new helper runs the assembled text on DBName, and the table picked by a constant
            // index is returned. Any error from the query is not caught here.
            return new DbHelperSQL(DBName).Query(sql).Tables[IntConstants.GetIndex(43144)];
        }
    }
}
