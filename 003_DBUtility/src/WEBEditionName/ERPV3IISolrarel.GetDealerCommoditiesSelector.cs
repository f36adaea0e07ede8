/*
 * Builds SQL query text from stored string fragments and the caller's parent and user identifiers,
 * runs it against the database chosen by DBName, and returns one table of the result. The parent
 * identifier selects one of two filter fragments. The user identifier either matches a stored
 * value directly, or is first looked up with a scalar query whose answer picks one of three query
 * shapes. Every shape joins the same alias, panel, where and filter fragments in a fixed order, so
 * the order of entries in each parts array defines the final SQL.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Makes at most two database calls on the same DBName connection. The scalar lookup runs
        /// only when userid differs from the stored value; the main query always runs.
        /// </summary>
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            // Every branch below assigns visibility, so the SQL handed to Query is never left
            // empty by this method.
            string visibility = "";
            string check = "";
            string alias = "";
            string ispanel = "";
            string where = "";
            string panel = "";
            // Doubling single quotes keeps a quote in parid or userid inside the SQL literal that
            // the surrounding fragments open and close. A null value stays null, and string.Concat
            // treats it as empty text.
            string safeParid = parid == null ? null : parid.Replace("'", "''");
            string safeUserid = userid == null ? null : userid.Replace("'", "''");
            // For example, a parid of "42" passes only this test, so check embeds '42' between two
            // fragments. A null parid passes both tests, so the assignment below replaces this
            // one.
            if ((parid != "") || parid == null)
                check = string.Concat(StringTable.GetString(38662), safeParid, StringTable.GetString(75));
            // An empty or null parid yields a fixed fragment that contains no parent value.
            if ((parid == "") || parid == null)
                check = StringTable.GetString(38691);
            // These four fragments are shared by every query shape below.
            alias = StringTable.GetString(38728);
            ispanel = StringTable.GetString(38749);
            where = StringTable.GetString(38768);
            panel = StringTable.GetString(38787);
            // A userid equal to this stored value skips the database lookup and builds its query
            // directly, including its own user filter.
            if (userid == StringTable.GetString(38804))
            {
                // The entries are concatenated in array order, so changing which index a fragment
                // goes to reorders the SQL text.
                string[] parts = new string[IntConstants.GetIndex(53268)];
                parts[IntConstants.GetIndex(53272)] = StringTable.GetString(315673);
                parts[IntConstants.GetIndex(53276)] = ispanel;
                parts[IntConstants.GetIndex(53280)] = StringTable.GetString(38866);
                parts[IntConstants.GetIndex(53284)] = panel;
                parts[IntConstants.GetIndex(53288)] = StringTable.GetString(38885);
                parts[IntConstants.GetIndex(53292)] = alias;
                parts[IntConstants.GetIndex(53296)] = StringTable.GetString(38908);
                parts[IntConstants.GetIndex(53300)] = alias;
                parts[IntConstants.GetIndex(53304)] = StringTable.GetString(38923);
                parts[IntConstants.GetIndex(53308)] = where;
                parts[IntConstants.GetIndex(53312)] = StringTable.GetString(315722);
                parts[IntConstants.GetIndex(53316)] = alias;
                parts[IntConstants.GetIndex(53320)] = StringTable.GetString(39094);
                // The escaped userid sits between the fragment after the alias and the fragment
                // that closes the user filter.
                parts[IntConstants.GetIndex(53324)] = safeUserid;
                parts[IntConstants.GetIndex(53328)] = StringTable.GetString(39129);
                parts[IntConstants.GetIndex(53332)] = check;
                parts[IntConstants.GetIndex(53336)] = StringTable.GetString(39176);
                parts[IntConstants.GetIndex(53340)] = panel;
                // The argument array's entries are all null, so any {n} placeholder in the joined
                // text formats as empty text. An index past the array's length, or an unmatched
                // brace, throws FormatException.
                visibility = string.Format(string.Concat(parts), new object[IntConstants.GetIndex(53344)]);
            }
            else
            {
                StringBuilder SbVisibility = new StringBuilder();
                // The lookup query is just the escaped userid wrapped by two fragments.
                SbVisibility.Append(string.Concat(StringTable.GetString(315886), safeUserid, StringTable.GetString(39298)));

                // GetSingle's scalar result passes through Convert.ToString, which turns a null
                // result into an empty string, so a missing row reaches the comparisons below as
                // text rather than null.
                string DbtVisibility = System.Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(SingletonHolder116.ToText(SbVisibility), IntConstants.GetIndex(53348)));
                // This shape and the next one leave out the user filter. They differ from each
                // other only in their opening fragment and in the fragment just before check.
                if (DbtVisibility == StringTable.GetString(14008))
                {
                    string[] parts = new string[IntConstants.GetIndex(53352)];
                    parts[IntConstants.GetIndex(53356)] = StringTable.GetString(39341);
                    parts[IntConstants.GetIndex(53360)] = alias;
                    parts[IntConstants.GetIndex(53364)] = StringTable.GetString(38923);
                    parts[IntConstants.GetIndex(53368)] = ispanel;
                    parts[IntConstants.GetIndex(53372)] = StringTable.GetString(38866);
                    parts[IntConstants.GetIndex(53376)] = panel;
                    parts[IntConstants.GetIndex(53380)] = StringTable.GetString(38885);
                    parts[IntConstants.GetIndex(53384)] = alias;
                    parts[IntConstants.GetIndex(53388)] = StringTable.GetString(38908);
                    parts[IntConstants.GetIndex(53392)] = where;
                    parts[IntConstants.GetIndex(53396)] = StringTable.GetString(39392);
                    parts[IntConstants.GetIndex(53400)] = check;
                    parts[IntConstants.GetIndex(53404)] = StringTable.GetString(39176);
                    parts[IntConstants.GetIndex(53408)] = panel;
                    visibility = string.Format(string.Concat(parts), new object[IntConstants.GetIndex(53412)]);
                }
                else if (DbtVisibility == StringTable.GetString(39499))
                {
                    string[] parts = new string[IntConstants.GetIndex(53416)];
                    parts[IntConstants.GetIndex(53420)] = StringTable.GetString(39502);
                    parts[IntConstants.GetIndex(53424)] = alias;
                    parts[IntConstants.GetIndex(53428)] = StringTable.GetString(38923);
                    parts[IntConstants.GetIndex(53432)] = ispanel;
                    parts[IntConstants.GetIndex(53436)] = StringTable.GetString(38866);
                    parts[IntConstants.GetIndex(53440)] = panel;
                    parts[IntConstants.GetIndex(53444)] = StringTable.GetString(38885);
                    parts[IntConstants.GetIndex(53448)] = alias;
                    parts[IntConstants.GetIndex(53452)] = StringTable.GetString(38908);
                    parts[IntConstants.GetIndex(53456)] = where;
                    parts[IntConstants.GetIndex(53460)] = StringTable.GetString(39555);
                    parts[IntConstants.GetIndex(53464)] = check;
                    parts[IntConstants.GetIndex(53468)] = StringTable.GetString(39176);
                    parts[IntConstants.GetIndex(53472)] = panel;
                    visibility = string.Format(string.Concat(parts), new object[IntConstants.GetIndex(53476)]);
                }
                else
                {
                    // Any other lookup result, including a missing row, uses the previous shape's
                    // opening fragment plus a user filter built the same way as in the direct
                    // branch above.
                    string[] parts = new string[IntConstants.GetIndex(53480)];
                    parts[IntConstants.GetIndex(53484)] = StringTable.GetString(39502);
                    parts[IntConstants.GetIndex(53488)] = alias;
                    parts[IntConstants.GetIndex(53492)] = StringTable.GetString(38923);
                    parts[IntConstants.GetIndex(53496)] = ispanel;
                    parts[IntConstants.GetIndex(53500)] = StringTable.GetString(38866);
                    parts[IntConstants.GetIndex(53504)] = panel;
                    parts[IntConstants.GetIndex(53508)] = StringTable.GetString(38885);
                    parts[IntConstants.GetIndex(53512)] = alias;
                    parts[IntConstants.GetIndex(53516)] = StringTable.GetString(38908);
                    parts[IntConstants.GetIndex(53520)] = where;
                    parts[IntConstants.GetIndex(53524)] = StringTable.GetString(316001);
                    parts[IntConstants.GetIndex(53528)] = alias;
                    parts[IntConstants.GetIndex(53532)] = StringTable.GetString(39094);
                    parts[IntConstants.GetIndex(53536)] = safeUserid;
                    parts[IntConstants.GetIndex(53540)] = StringTable.GetString(39129);
                    parts[IntConstants.GetIndex(53544)] = check;
                    parts[IntConstants.GetIndex(53548)] = StringTable.GetString(39176);
                    parts[IntConstants.GetIndex(53552)] = panel;
                    visibility = string.Format(string.Concat(parts), new object[IntConstants.GetIndex(53556)]);
                }
            }

            // Query's result exposes Tables, and only the table at the looked-up index is
            // returned, so any other result sets produced by the SQL are dropped.
            return DbHelperSQL.getDataBase(DBName).Query(visibility).Tables[IntConstants.GetIndex(53560)];
        }
    }
}
