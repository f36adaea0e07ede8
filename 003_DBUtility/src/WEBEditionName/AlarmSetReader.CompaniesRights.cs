/*
 * Reads and writes company rights in a database picked by name on each call. The read builds SQL
 * text by joining fragments from the string table with quote-doubled ParId and UserId values. It
 * picks one of four layouts: one for a single fixed UserId, and otherwise one of three chosen by a
 * value fetched for that user by a first query. The write sends its inputs as stored-procedure
 * parameters instead of placing them in the SQL text, and reduces the procedure's result to one of
 * two constants.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Returns only the first table of the query result. ParId and UserId reach the SQL text
        /// solely through EscapeLiteral, while the other parts come from the string table.
        /// </summary>
        public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string sql = "";
            string parIdFilter = "";
            string fragment1 = "";
            string fragment2 = "";
            string fragment3 = "";
            string fragment4 = "";
            // A null ParId also passes this test, because null differs from "". EscapeLiteral then
            // returns null and string.Concat treats null as empty, so the filter is the two fixed
            // pieces with nothing between them. Only an actual empty string reaches the next
            // branch.
            if (ParId != "")
            {
                parIdFilter = string.Concat(StringTable.GetString(40111), EscapeLiteral(ParId), StringTable.GetString(75));
            }

            if (ParId == "")
            {
                parIdFilter = StringTable.GetString(660442);
            }

            // These four fragments appear in several slots of every layout below, so editing one
            // changes all four queries at once.
            fragment1 = StringTable.GetString(40177);
            fragment2 = StringTable.GetString(40198);
            fragment3 = StringTable.GetString(38768);
            fragment4 = StringTable.GetString(38787);
            // A UserId equal to this fixed string skips the per-user lookup and gets its own
            // layout, which also places the escaped UserId in the text.
            if (UserId == StringTable.GetString(38804))
            {
                // The size of the array and each slot position come from IntConstants. The order
                // of the joined parts is therefore set by those indexes, not by the order of these
                // assignment lines.
                string[] sqlParts = new string[IntConstants.GetIndex(101084)];
                sqlParts[IntConstants.GetIndex(101088)] = StringTable.GetString(40217);
                sqlParts[IntConstants.GetIndex(101092)] = fragment1;
                sqlParts[IntConstants.GetIndex(101096)] = StringTable.GetString(40266);
                sqlParts[IntConstants.GetIndex(101100)] = fragment2;
                sqlParts[IntConstants.GetIndex(101104)] = StringTable.GetString(38866);
                sqlParts[IntConstants.GetIndex(101108)] = fragment4;
                sqlParts[IntConstants.GetIndex(101112)] = StringTable.GetString(38885);
                sqlParts[IntConstants.GetIndex(101116)] = fragment1;
                sqlParts[IntConstants.GetIndex(101120)] = StringTable.GetString(38908);
                sqlParts[IntConstants.GetIndex(101124)] = fragment3;
                sqlParts[IntConstants.GetIndex(101128)] = StringTable.GetString(40285);
                sqlParts[IntConstants.GetIndex(101132)] = fragment1;
                sqlParts[IntConstants.GetIndex(101136)] = StringTable.GetString(40433);
                sqlParts[IntConstants.GetIndex(101140)] = EscapeLiteral(UserId);
                sqlParts[IntConstants.GetIndex(101144)] = StringTable.GetString(40470);
                sqlParts[IntConstants.GetIndex(101148)] = parIdFilter;
                sqlParts[IntConstants.GetIndex(101152)] = StringTable.GetString(39176);
                sqlParts[IntConstants.GetIndex(101156)] = fragment4;
                // new object[n] contains only nulls, so any placeholder in the joined text formats
                // as empty. A single literal brace in a fragment would make string.Format throw
                // FormatException.
                sql = string.Format(string.Concat(sqlParts), new object[IntConstants.GetIndex(101160)]);
            }
            else
            {
                // The escaped UserId is placed inside fixed text to build a scalar query whose
                // single result picks the layout below.
                string userFilter = string.Concat(StringTable.GetString(40517), EscapeLiteral(UserId), StringTable.GetString(39298));
                // Convert.ToString turns a null scalar result, for example when no row matches,
                // into an empty string, which is then compared like any other value.
                string columnValue = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(userFilter, IntConstants.GetIndex(101164)));
                // This branch and the next start with the same piece and differ only in the piece
                // placed before parIdFilter. Neither of them puts UserId into the text.
                if (columnValue == StringTable.GetString(14008))
                {
                    string[] sqlParts = new string[IntConstants.GetIndex(101168)];
                    sqlParts[IntConstants.GetIndex(101172)] = StringTable.GetString(40618);
                    sqlParts[IntConstants.GetIndex(101176)] = fragment1;
                    sqlParts[IntConstants.GetIndex(101180)] = StringTable.GetString(40266);
                    sqlParts[IntConstants.GetIndex(101184)] = fragment2;
                    sqlParts[IntConstants.GetIndex(101188)] = StringTable.GetString(38866);
                    sqlParts[IntConstants.GetIndex(101192)] = fragment4;
                    sqlParts[IntConstants.GetIndex(101196)] = StringTable.GetString(38885);
                    sqlParts[IntConstants.GetIndex(101200)] = fragment1;
                    sqlParts[IntConstants.GetIndex(101204)] = StringTable.GetString(38908);
                    sqlParts[IntConstants.GetIndex(101208)] = fragment3;
                    sqlParts[IntConstants.GetIndex(101212)] = StringTable.GetString(40669);
                    sqlParts[IntConstants.GetIndex(101216)] = parIdFilter;
                    sqlParts[IntConstants.GetIndex(101220)] = StringTable.GetString(39176);
                    sqlParts[IntConstants.GetIndex(101224)] = fragment4;
                    sql = string.Format(string.Concat(sqlParts), new object[IntConstants.GetIndex(101228)]);
                }
                else if (columnValue == StringTable.GetString(39499))
                {
                    // Same structure as the branch above, with a different piece before the parent
                    // filter.
                    string[] sqlParts = new string[IntConstants.GetIndex(101232)];
                    sqlParts[IntConstants.GetIndex(101236)] = StringTable.GetString(40618);
                    sqlParts[IntConstants.GetIndex(101240)] = fragment1;
                    sqlParts[IntConstants.GetIndex(101244)] = StringTable.GetString(40266);
                    sqlParts[IntConstants.GetIndex(101248)] = fragment2;
                    sqlParts[IntConstants.GetIndex(101252)] = StringTable.GetString(38866);
                    sqlParts[IntConstants.GetIndex(101256)] = fragment4;
                    sqlParts[IntConstants.GetIndex(101260)] = StringTable.GetString(38885);
                    sqlParts[IntConstants.GetIndex(101264)] = fragment1;
                    sqlParts[IntConstants.GetIndex(101268)] = StringTable.GetString(38908);
                    sqlParts[IntConstants.GetIndex(101272)] = fragment3;
                    sqlParts[IntConstants.GetIndex(101276)] = StringTable.GetString(40776);
                    sqlParts[IntConstants.GetIndex(101280)] = parIdFilter;
                    sqlParts[IntConstants.GetIndex(101284)] = StringTable.GetString(39176);
                    sqlParts[IntConstants.GetIndex(101288)] = fragment4;
                    sql = string.Format(string.Concat(sqlParts), new object[IntConstants.GetIndex(101292)]);
                }
                else
                {
                    // Fallback for every other looked-up value. Like the fixed-user layout, it
                    // places the escaped UserId in the text, but with different opening and
                    // joining pieces.
                    string[] sqlParts = new string[IntConstants.GetIndex(101296)];
                    sqlParts[IntConstants.GetIndex(101300)] = StringTable.GetString(40881);
                    sqlParts[IntConstants.GetIndex(101304)] = fragment1;
                    sqlParts[IntConstants.GetIndex(101308)] = StringTable.GetString(40266);
                    sqlParts[IntConstants.GetIndex(101312)] = fragment2;
                    sqlParts[IntConstants.GetIndex(101316)] = StringTable.GetString(38866);
                    sqlParts[IntConstants.GetIndex(101320)] = fragment4;
                    sqlParts[IntConstants.GetIndex(101324)] = StringTable.GetString(38885);
                    sqlParts[IntConstants.GetIndex(101328)] = fragment1;
                    sqlParts[IntConstants.GetIndex(101332)] = StringTable.GetString(38908);
                    sqlParts[IntConstants.GetIndex(101336)] = fragment3;
                    sqlParts[IntConstants.GetIndex(101340)] = StringTable.GetString(40932);
                    sqlParts[IntConstants.GetIndex(101344)] = fragment1;
                    sqlParts[IntConstants.GetIndex(101348)] = StringTable.GetString(39094);
                    sqlParts[IntConstants.GetIndex(101352)] = EscapeLiteral(UserId);
                    sqlParts[IntConstants.GetIndex(101356)] = StringTable.GetString(40470);
                    sqlParts[IntConstants.GetIndex(101360)] = parIdFilter;
                    sqlParts[IntConstants.GetIndex(101364)] = StringTable.GetString(39176);
                    sqlParts[IntConstants.GetIndex(101368)] = fragment4;
                    sql = string.Format(string.Concat(sqlParts), new object[IntConstants.GetIndex(101372)]);
                }
            }

            // The connection is resolved by DBName a second time in the lookup path. Only table
            // index IntConstants.GetIndex(101376) of the returned DataSet is handed back.
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(101376)];
        }

        /// <summary>
        /// Each input travels as a named in-parameter, so no quote doubling is applied here, unlike
        /// the read method.
        /// </summary>
        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            // A fixed value from the string table, sent as the first parameter on every call.
            string operation = StringTable.GetString(41090);
            // The parameter names and array slots both come from lookups, so the procedure has to
            // expect exactly these names.
            IDataParameter[] pars = new IDataParameter[IntConstants.GetIndex(101380)];
            pars[IntConstants.GetIndex(101384)] = ParameterFactory.MakeInParam(StringTable.GetString(39971), operation);
            pars[IntConstants.GetIndex(101388)] = ParameterFactory.MakeInParam(StringTable.GetString(39992), UserId);
            pars[IntConstants.GetIndex(101392)] = ParameterFactory.MakeInParam(StringTable.GetString(40009), BCode);
            pars[IntConstants.GetIndex(101396)] = ParameterFactory.MakeInParam(StringTable.GetString(40028), BZT);
            pars[IntConstants.GetIndex(101400)] = ParameterFactory.MakeInParam(StringTable.GetString(40043), EditionName);
            // Any nonzero value from NonQuery, negative included, takes the first return. Only
            // exactly zero falls through to the second.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), pars) != 0)
            {
                return IntConstants.GetIndex(101404);
            }

            // Returned when NonQuery reports zero.
            return IntConstants.GetIndex(101408);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null input returns null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
