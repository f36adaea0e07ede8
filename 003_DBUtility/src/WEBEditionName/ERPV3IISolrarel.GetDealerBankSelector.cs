/*
 * Builds one SQL statement from stored text fragments, runs it against the database named by
 * DBName, and returns the rows in a table whose columns DataAccessInitializer prepares. First it
 * composes filter pieces from typeId, whose exact value and length decide which fragments are
 * added. Then it picks a statement template: one fixed template when UserId equals a particular
 * stored value, otherwise a mode value read from the database for that user selects among three
 * groups of templates, each again split by typeId. Only the escaped forms of typeId and UserId are
 * placed in the SQL; the raw values drive the comparisons and length checks.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// typeId must not be null: when it differs from the stored value checked below, its Length
        /// is read directly. An empty typeId is the no-type case handled by the empty checks.
        /// </summary>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            // strWhere is the only filter piece that depends on typeId; strWhere1, strWhere2 and
            // the two date pieces are fixed text assigned below.
            string strWhere = "";
            string strWhere1 = "";
            string strWhere2 = "";
            string strWhereDate1 = "";
            string strWhereDate2 = "";
            // Escaped copies are used wherever an identifier is spliced into SQL text; the
            // unescaped values are kept for the equality and length tests that choose the
            // template.
            string sqlTypeId = EscapeSqlLiteral(typeId);
            string sqlUserId = EscapeSqlLiteral(UserId);

            //创建表
            DataTable dt2 = new DataTable();
            //加列
            DataAccessInitializer.BuildColumns(dt2);

            if (typeId != "")
            {
                strWhere = string.Concat(StringTable.GetString(42143), sqlTypeId, StringTable.GetString(75));
            }

            // For an empty typeId the base condition is a fixed fragment with no id in it.
            if (typeId == "")
            {
                strWhere = StringTable.GetString(42172);
            }

            if (typeId != "")
            {
                // A non-empty typeId leaves strWhere as this fragment wrapped around the escaped
                // id, which the branches below extend or replace.
                strWhere = string.Concat(StringTable.GetString(42209), sqlTypeId, StringTable.GetString(75));
            }
            // These four fixed pieces are not changed afterwards; the long templates below splice
            // strWhere1 in twice and place the date pieces in the order each template expects.
            strWhere1 = StringTable.GetString(42240);
            strWhere2 = StringTable.GetString(42263);
            strWhereDate1 = StringTable.GetString(42282);
            strWhereDate2 = StringTable.GetString(38787);

            string strsql = "";
            // strWhere3 is appended only in the template used when UserId equals the stored value
            // tested below, so clearing it for long typeIds affects only that template.
            string strWhere3 = StringTable.GetString(42305);

            // A typeId equal to this stored value gets one extra fragment; any other typeId is
            // classified by its length against three bounds taken from IntConstants.
            if (typeId == StringTable.GetString(28256))
            {
                strWhere = StringConcatenator3.Concat(strWhere, StringTable.GetString(42447));
            }
            else
            {
                // Lengths in the half-open range from the first bound up to but not including the
                // second append two fragments in order; lengths at or above the third bound go to
                // the inner branch; any other length leaves strWhere unchanged.
                if (typeId.Length >= IntConstants.GetIndex(53564) && typeId.Length < IntConstants.GetIndex(53568))
                {
                    strWhere = StringConcatenator3.Concat(strWhere, StringTable.GetString(42506));
                    strWhere = StringConcatenator3.Concat(strWhere, StringTable.GetString(42658));
                }
                else if (typeId.Length >= IntConstants.GetIndex(53572))
                {
                    // For long typeIds strWhere3 is dropped in both cases; one specific stored
                    // value replaces strWhere entirely with a new condition around the escaped id,
                    // while any other long value keeps the base condition and appends to it.
                    if (typeId == StringTable.GetString(42802))
                    {
                        strWhere3 = "";
                        strWhere = string.Concat(StringTable.GetString(42823), sqlTypeId, StringTable.GetString(43663));
                    }
                    else
                    {
                        strWhere3 = "";
                        strWhere = string.Concat(strWhere, StringTable.GetString(43874), sqlTypeId, StringTable.GetString(44742));
                    }
                }
            }

            // A UserId equal to the same stored value compared against typeId above selects a
            // single template that needs no database lookup; every other UserId first reads a mode
            // value.
            if (UserId == StringTable.GetString(28256))
            {
                // Each part goes to the slot named by an IntConstants index, and string.Concat
                // joins the array in slot order, treating any slot left null as empty text, so the
                // indices, not the order of these statements, fix the SQL order. This is the only
                // template that ends with strWhere3.
                string[] sqlParts = new string[IntConstants.GetIndex(53576)];
                sqlParts[IntConstants.GetIndex(53580)] = StringTable.GetString(316173);
                sqlParts[IntConstants.GetIndex(53584)] = strWhere1;
                sqlParts[IntConstants.GetIndex(53588)] = StringTable.GetString(44949);
                sqlParts[IntConstants.GetIndex(53592)] = strWhere2;
                sqlParts[IntConstants.GetIndex(53596)] = StringTable.GetString(44968);
                sqlParts[IntConstants.GetIndex(53600)] = strWhereDate2;
                sqlParts[IntConstants.GetIndex(53604)] = StringTable.GetString(44987);
                sqlParts[IntConstants.GetIndex(53608)] = strWhereDate1;
                sqlParts[IntConstants.GetIndex(53612)] = StringTable.GetString(316206);
                sqlParts[IntConstants.GetIndex(53616)] = strWhere1;
                sqlParts[IntConstants.GetIndex(53620)] = StringTable.GetString(41440);
                sqlParts[IntConstants.GetIndex(53624)] = sqlUserId;
                sqlParts[IntConstants.GetIndex(53628)] = StringTable.GetString(45182);
                sqlParts[IntConstants.GetIndex(53632)] = strWhere;
                sqlParts[IntConstants.GetIndex(53636)] = StringTable.GetString(45231);
                sqlParts[IntConstants.GetIndex(53640)] = strWhere3;
                strsql = string.Concat(sqlParts);
            }
            else
            {
                // The mode lookup embeds the escaped UserId in a stored query and runs on the
                // database chosen by DBName; GetSingle's second argument comes from IntConstants.
                string QuerySql = string.Concat(StringTable.GetString(316392), sqlUserId, StringTable.GetString(39298));
                // Convert.ToString turns a null or DBNull result into an empty string, which is
                // then compared like any other mode value.
                string queryMode = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(QuerySql, IntConstants.GetIndex(53644)));

                // Within each mode, typeId picks one of four templates, tested in order: the
                // stored value or empty, one particular length, one particular value, then
                // everything else.
                if (queryMode == StringTable.GetString(14008))
                {
                    // No-type case: a long template combining the fixed pieces, the escaped UserId
                    // and strWhere, with strWhere1 appearing twice and the fixed pieces ordered
                    // differently from the fixed-user template.
                    if ((typeId == StringTable.GetString(28256)) || typeId.Length == 0)
                    {
                        string[] sqlParts = new string[IntConstants.GetIndex(53648)];
                        sqlParts[IntConstants.GetIndex(53652)] = StringTable.GetString(45335);
                        sqlParts[IntConstants.GetIndex(53656)] = strWhere2;
                        sqlParts[IntConstants.GetIndex(53660)] = StringTable.GetString(44968);
                        sqlParts[IntConstants.GetIndex(53664)] = strWhereDate2;
                        sqlParts[IntConstants.GetIndex(53668)] = StringTable.GetString(44987);
                        sqlParts[IntConstants.GetIndex(53672)] = strWhere1;
                        sqlParts[IntConstants.GetIndex(53676)] = StringTable.GetString(44949);
                        sqlParts[IntConstants.GetIndex(53680)] = strWhereDate1;
                        sqlParts[IntConstants.GetIndex(53684)] = StringTable.GetString(316507);
                        sqlParts[IntConstants.GetIndex(53688)] = strWhere1;
                        sqlParts[IntConstants.GetIndex(53692)] = StringTable.GetString(45564);
                        sqlParts[IntConstants.GetIndex(53696)] = sqlUserId;
                        sqlParts[IntConstants.GetIndex(53700)] = StringTable.GetString(45182);
                        sqlParts[IntConstants.GetIndex(53704)] = strWhere;
                        strsql = string.Concat(sqlParts);
                    }
                    else if ((typeId != StringTable.GetString(28256)) && typeId.Length == IntConstants.GetIndex(53708))
                    {
                        // A typeId of exactly this length, other than the stored value, uses a
                        // template around the escaped typeId alone; UserId and the filter pieces
                        // are not used.
                        strsql = string.Concat(StringTable.GetString(316679), sqlTypeId, StringTable.GetString(317121));
                    }
                    else if (typeId == StringTable.GetString(46647))
                    {
                        // For this particular typeId the template uses both escaped ids; the
                        // catch-all below is the same except for its final fragment.
                        string[] sqlParts = new string[IntConstants.GetIndex(53712)];
                        sqlParts[IntConstants.GetIndex(53716)] = StringTable.GetString(317305);
                        sqlParts[IntConstants.GetIndex(53720)] = sqlUserId;
                        sqlParts[IntConstants.GetIndex(53724)] = StringTable.GetString(47044);
                        sqlParts[IntConstants.GetIndex(53728)] = sqlTypeId;
                        sqlParts[IntConstants.GetIndex(53732)] = StringTable.GetString(47135);
                        strsql = string.Concat(sqlParts);
                    }
                    else
                    {
                        string[] sqlParts = new string[IntConstants.GetIndex(53736)];
                        sqlParts[IntConstants.GetIndex(53740)] = StringTable.GetString(317305);
                        sqlParts[IntConstants.GetIndex(53744)] = sqlUserId;
                        sqlParts[IntConstants.GetIndex(53748)] = StringTable.GetString(47044);
                        sqlParts[IntConstants.GetIndex(53752)] = sqlTypeId;
                        sqlParts[IntConstants.GetIndex(53756)] = StringTable.GetString(47343);
                        strsql = string.Concat(sqlParts);
                    }
                }
                else if (queryMode == StringTable.GetString(39499))
                {
                    // This mode mirrors the previous one; its no-type template differs from the
                    // previous mode's only in the fragment before the second strWhere1.
                    if ((typeId == StringTable.GetString(28256)) || typeId.Length == 0)
                    {
                        string[] sqlParts = new string[IntConstants.GetIndex(53760)];
                        sqlParts[IntConstants.GetIndex(53764)] = StringTable.GetString(45335);
                        sqlParts[IntConstants.GetIndex(53768)] = strWhere2;
                        sqlParts[IntConstants.GetIndex(53772)] = StringTable.GetString(44968);
                        sqlParts[IntConstants.GetIndex(53776)] = strWhereDate2;
                        sqlParts[IntConstants.GetIndex(53780)] = StringTable.GetString(44987);
                        sqlParts[IntConstants.GetIndex(53784)] = strWhere1;
                        sqlParts[IntConstants.GetIndex(53788)] = StringTable.GetString(44949);
                        sqlParts[IntConstants.GetIndex(53792)] = strWhereDate1;
                        sqlParts[IntConstants.GetIndex(53796)] = StringTable.GetString(317695);
                        sqlParts[IntConstants.GetIndex(53800)] = strWhere1;
                        sqlParts[IntConstants.GetIndex(53804)] = StringTable.GetString(45564);
                        sqlParts[IntConstants.GetIndex(53808)] = sqlUserId;
                        sqlParts[IntConstants.GetIndex(53812)] = StringTable.GetString(45182);
                        sqlParts[IntConstants.GetIndex(53816)] = strWhere;
                        strsql = string.Concat(sqlParts);
                    }
                    else if ((typeId != StringTable.GetString(28256)) && typeId.Length == IntConstants.GetIndex(53820))
                    {
                        // The fixed-length template here is the same fragment pair the fallback
                        // group uses.
                        strsql = string.Concat(StringTable.GetString(317865), sqlTypeId, StringTable.GetString(48249));
                    }
                    else if (typeId == StringTable.GetString(48549))
                    {
                        // The typeId compared here is a different stored value from the one tested
                        // in the other two groups, while the template tail matches theirs.
                        string[] sqlParts = new string[IntConstants.GetIndex(53824)];
                        sqlParts[IntConstants.GetIndex(53828)] = StringTable.GetString(318483);
                        sqlParts[IntConstants.GetIndex(53832)] = sqlUserId;
                        sqlParts[IntConstants.GetIndex(53836)] = StringTable.GetString(47044);
                        sqlParts[IntConstants.GetIndex(53840)] = sqlTypeId;
                        sqlParts[IntConstants.GetIndex(53844)] = StringTable.GetString(47135);
                        strsql = string.Concat(sqlParts);
                    }
                    else
                    {
                        // The catch-all shares its head with the specific-value branch above and
                        // its middle and tail fragments with the fallback group's catch-all.
                        string[] sqlParts = new string[IntConstants.GetIndex(53848)];
                        sqlParts[IntConstants.GetIndex(53852)] = StringTable.GetString(318483);
                        sqlParts[IntConstants.GetIndex(53856)] = sqlUserId;
                        sqlParts[IntConstants.GetIndex(53860)] = StringTable.GetString(48946);
                        sqlParts[IntConstants.GetIndex(53864)] = sqlTypeId;
                        sqlParts[IntConstants.GetIndex(53868)] = StringTable.GetString(49037);
                        strsql = string.Concat(sqlParts);
                    }
                }
                else if ((typeId == StringTable.GetString(28256)) || typeId.Length == 0)
                {
                    // Any other mode value lands in this group; its no-type template uses the same
                    // joining fragment before UserId as the fixed-user template.
                    string[] sqlParts = new string[IntConstants.GetIndex(53872)];
                    sqlParts[IntConstants.GetIndex(53876)] = StringTable.GetString(45335);
                    sqlParts[IntConstants.GetIndex(53880)] = strWhere2;
                    sqlParts[IntConstants.GetIndex(53884)] = StringTable.GetString(44968);
                    sqlParts[IntConstants.GetIndex(53888)] = strWhereDate2;
                    sqlParts[IntConstants.GetIndex(53892)] = StringTable.GetString(44987);
                    sqlParts[IntConstants.GetIndex(53896)] = strWhere1;
                    sqlParts[IntConstants.GetIndex(53900)] = StringTable.GetString(44949);
                    sqlParts[IntConstants.GetIndex(53904)] = strWhereDate1;
                    sqlParts[IntConstants.GetIndex(53908)] = StringTable.GetString(318873);
                    sqlParts[IntConstants.GetIndex(53912)] = strWhere1;
                    sqlParts[IntConstants.GetIndex(53916)] = StringTable.GetString(41440);
                    sqlParts[IntConstants.GetIndex(53920)] = sqlUserId;
                    sqlParts[IntConstants.GetIndex(53924)] = StringTable.GetString(45182);
                    sqlParts[IntConstants.GetIndex(53928)] = strWhere;
                    strsql = string.Concat(sqlParts);
                }
                else if ((typeId != StringTable.GetString(28256)) && typeId.Length == IntConstants.GetIndex(53932))
                {
                    // Same template as the fixed-length branch of the second mode.
                    strsql = string.Concat(StringTable.GetString(317865), sqlTypeId, StringTable.GetString(48249));
                }
                else if (typeId == StringTable.GetString(46647))
                {
                    // This head fragment appears only here; the rest matches the first mode's
                    // specific-value branch.
                    string[] sqlParts = new string[IntConstants.GetIndex(53936)];
                    sqlParts[IntConstants.GetIndex(53940)] = StringTable.GetString(319043);
                    sqlParts[IntConstants.GetIndex(53944)] = sqlUserId;
                    sqlParts[IntConstants.GetIndex(53948)] = StringTable.GetString(47044);
                    sqlParts[IntConstants.GetIndex(53952)] = sqlTypeId;
                    sqlParts[IntConstants.GetIndex(53956)] = StringTable.GetString(47135);
                    strsql = string.Concat(sqlParts);
                }
                else
                {
                    // This catch-all builds exactly the same text as the second mode's catch-all.
                    string[] sqlParts = new string[IntConstants.GetIndex(53960)];
                    sqlParts[IntConstants.GetIndex(53964)] = StringTable.GetString(318483);
                    sqlParts[IntConstants.GetIndex(53968)] = sqlUserId;
                    sqlParts[IntConstants.GetIndex(53972)] = StringTable.GetString(48946);
                    sqlParts[IntConstants.GetIndex(53976)] = sqlTypeId;
                    sqlParts[IntConstants.GetIndex(53980)] = StringTable.GetString(49037);
                    strsql = string.Concat(sqlParts);
                }
            }

            // Every path above assigns strsql before this point; the query runs on the database
            // chosen by DBName with the column-prepared table passed alongside, and its result is
            // returned.
            return DbHelperSQL.getDataBase(DBName).QueryDataTable(strsql, dt2);
        }
    }
}
