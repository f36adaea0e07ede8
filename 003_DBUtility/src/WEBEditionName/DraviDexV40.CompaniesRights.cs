/*
 * Builds and runs queries that read and update per-user company rights in a database picked by
 * name. The read path assembles SQL text by joining fragments from a resource-string table with
 * shared pieces, such as an escaped parent id and an escaped user id. It chooses one of four
 * layouts. The first test compares the user id with a resource value. Otherwise a scalar is read
 * first from the same database and decides the layout. The update path instead sends named
 * parameters to a stored procedure and maps its return value to one of two constants. Each
 * database call creates its own DbHelperSQL, so the methods share no state.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Reads the rights rows for UserId, optionally narrowed by ParId, from the database named
        /// DBName. Only ParId and UserId reach the SQL text. Both pass through EscapeSql before
        /// being embedded, because the text is concatenated rather than parameterized.
        /// </summary>
        public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {

            string strSql = "";
            string strOrderWhere = "";
            string strFirstID = "";
            string strMethodID = "";
            string strshareState = "";
            string strOpenState = "";
            // A non-empty ParId gets a filter that wraps the escaped id between two resource
            // fragments. A null ParId also takes this branch, because null != "" is true, so its
            // result then depends on how EscapeSql and the formatter treat null.
            if (ParId != "")
            {
                strOrderWhere = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(40111), EscapeSql(ParId), DataAccessHelpers.ResourceStrings.GetString(75));
            }

            // Only an exactly empty ParId gets the fixed resource filter. For non-null input this
            // test and the one above are exact opposites, so only one of the two assignments runs.
            if (string.Equals(ParId, ""))
            {
                strOrderWhere = DataAccessHelpers.ResourceStrings.GetString(40140);
            }

            // These four fragments are read once and reused across every branch below, some of
            // them more than once in the same query. Changing one changes all layouts at once.
            strFirstID = DataAccessHelpers.ResourceStrings.GetString(40177);
            strMethodID = DataAccessHelpers.ResourceStrings.GetString(40198);
            strshareState = DataAccessHelpers.ResourceStrings.GetString(38768);
            strOpenState = DataAccessHelpers.ResourceStrings.GetString(38787);
            // A UserId equal to this resource value skips the count lookup and gets its own
            // layout, which embeds the escaped UserId directly.
            if (string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(38804)))
            {
                // Each slot is filled by index and the array is joined in slot order. The fragment
                // order in the SQL therefore follows the index values, not the order of these
                // assignment lines.
                string[] strcolums = new string[DataAccessHelpers.IntConstants.GetIndex(116476)];
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116480)] = DataAccessHelpers.ResourceStrings.GetString(40217);
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116484)] = strFirstID;
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116488)] = DataAccessHelpers.ResourceStrings.GetString(40266);
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116492)] = strMethodID;
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116496)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116500)] = strOpenState;
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116504)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116508)] = strFirstID;
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116512)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116516)] = strshareState;
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116520)] = DataAccessHelpers.ResourceStrings.GetString(40285);
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116524)] = strFirstID;
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116528)] = DataAccessHelpers.ResourceStrings.GetString(40433);
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116532)] = EscapeSql(UserId);
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116536)] = DataAccessHelpers.ResourceStrings.GetString(40470);
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116540)] = strOrderWhere;
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116544)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                strcolums[DataAccessHelpers.IntConstants.GetIndex(116548)] = strOpenState;
                // string.Concat joins the parts, then string.Format runs over the result with a
                // fresh array whose elements are all null. Any {n} placeholder therefore formats
                // as empty text, and braces inside the fragments are parsed as format items.
                strSql = string.Format(string.Concat(strcolums), new object[DataAccessHelpers.IntConstants.GetIndex(116552)]);

            }
            else
            {
                // This count query embeds the escaped UserId between two fragments and runs before
                // any rights query. Its scalar, converted to text, selects which of the three
                // layouts below is used.
                string strRights = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(40517), EscapeSql(UserId), DataAccessHelpers.ResourceStrings.GetString(39298));

                // The scalar is compared as a string, so each match below is exact text against a
                // resource value, not a numeric comparison.
                string rightCount = Convert.ToString(new DbHelperSQL(DBName).GetSingle(strRights, DataAccessHelpers.IntConstants.GetIndex(116556)));
                // This layout and the next one are the same slot for slot, except for the fragment
                // placed just before strOrderWhere. Neither embeds UserId, so any user filter
                // comes only from the fixed fragments.
                if (string.Equals(rightCount, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    string[] strcolums = new string[DataAccessHelpers.IntConstants.GetIndex(116560)];
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116564)] = DataAccessHelpers.ResourceStrings.GetString(40618);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116568)] = strFirstID;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116572)] = DataAccessHelpers.ResourceStrings.GetString(40266);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116576)] = strMethodID;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116580)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116584)] = strOpenState;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116588)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116592)] = strFirstID;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116596)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116600)] = strshareState;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116604)] = DataAccessHelpers.ResourceStrings.GetString(40669);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116608)] = strOrderWhere;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116612)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116616)] = strOpenState;
                    strSql = string.Format(string.Concat(strcolums), new object[DataAccessHelpers.IntConstants.GetIndex(116620)]);
                }
                else if (string.Equals(rightCount, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    // Differs from the layout above only in the fragment before strOrderWhere.
                    // Keep the shared slots of the two in step when editing either one.
                    string[] strcolums = new string[DataAccessHelpers.IntConstants.GetIndex(116624)];
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116628)] = DataAccessHelpers.ResourceStrings.GetString(40618);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116632)] = strFirstID;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116636)] = DataAccessHelpers.ResourceStrings.GetString(40266);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116640)] = strMethodID;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116644)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116648)] = strOpenState;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116652)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116656)] = strFirstID;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116660)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116664)] = strshareState;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116668)] = DataAccessHelpers.ResourceStrings.GetString(40776);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116672)] = strOrderWhere;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116676)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116680)] = strOpenState;
                    strSql = string.Format(string.Concat(strcolums), new object[DataAccessHelpers.IntConstants.GetIndex(116684)]);
                }
                else
                {
                    // Any count text that matches neither resource value lands here. This layout
                    // uses strFirstID a third time and embeds the escaped UserId, like the first
                    // branch.
                    string[] strcolums = new string[DataAccessHelpers.IntConstants.GetIndex(116688)];
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116692)] = DataAccessHelpers.ResourceStrings.GetString(40881);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116696)] = strFirstID;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116700)] = DataAccessHelpers.ResourceStrings.GetString(40266);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116704)] = strMethodID;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116708)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116712)] = strOpenState;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116716)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116720)] = strFirstID;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116724)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116728)] = strshareState;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116732)] = DataAccessHelpers.ResourceStrings.GetString(40932);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116736)] = strFirstID;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116740)] = DataAccessHelpers.ResourceStrings.GetString(39094);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116744)] = EscapeSql(UserId);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116748)] = DataAccessHelpers.ResourceStrings.GetString(40470);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116752)] = strOrderWhere;
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116756)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    strcolums[DataAccessHelpers.IntConstants.GetIndex(116760)] = strOpenState;
                    strSql = string.Format(string.Concat(strcolums), new object[DataAccessHelpers.IntConstants.GetIndex(116764)]);
                }
            }

            // A new DbHelperSQL for DBName runs the assembled text, and the returned table is
            // picked by an index from the constants table. strSql is never left empty here,
            // because every branch above assigns it. Exceptions from the query are not caught and
            // reach the caller.
            return new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(116768)];
        }


        /// <summary>
        /// Writes one rights change for UserId through a stored procedure instead of concatenated
        /// SQL, so none of these inputs is escaped here. The parameter names and the procedure name
        /// all come from resource strings.
        /// </summary>
        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            string updateStr = DataAccessHelpers.ResourceStrings.GetString(41090);
            IDataParameter[] parameters = new IDataParameter[DataAccessHelpers.IntConstants.GetIndex(116772)];
            // The first parameter carries a fixed resource value rather than a caller input. The
            // other four pass UserId, BCode, BZT and EditionName through unchanged.
            parameters[DataAccessHelpers.IntConstants.GetIndex(116776)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), updateStr);
            parameters[DataAccessHelpers.IntConstants.GetIndex(116780)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), UserId);
            parameters[DataAccessHelpers.IntConstants.GetIndex(116784)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), BCode);
            parameters[DataAccessHelpers.IntConstants.GetIndex(116788)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), BZT);
            parameters[DataAccessHelpers.IntConstants.GetIndex(116792)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName);
            // The connection string comes from a fresh DbHelperSQL for DBName and is passed to the
            // static NonQuery. Any nonzero result, positive or negative, takes the first return,
            // and only zero takes the second. Exceptions from the call are not caught here.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), parameters) != 0)
            {
                return DataAccessHelpers.IntConstants.GetIndex(116796);
            }
            else
            {
                return DataAccessHelpers.IntConstants.GetIndex(116800);
            }
        }
    }
}
