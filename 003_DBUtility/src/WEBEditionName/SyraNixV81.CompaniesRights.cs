/*
 * Reads and updates records in the database named by DBName. GetWTCompaniesRights assembles SQL
 * text from resource fragments, field names and caller input, then runs it and returns one table
 * of the result. The text takes one of four shapes: a fixed one when UserId matches a configured
 * value, or else one picked by a value first read from the database for that user.
 * UpdateWLTCompaniesRights passes its inputs as bound parameters to a stored procedure and maps
 * the call's result to one of two constants. Each method creates its own DbHelperSQL for DBName on
 * every call, so the two share no state and need no call order.
 */
using System.Data;
using System.Text;
using System.Web;
using System.IO;
using Model;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {

        /// <summary>
        /// Builds the query text in steps: a parent filter from ParId, four field names, then a
        /// user-dependent body; the sqlWhere and order arguments take no part in the text.
        /// </summary>
        public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string str_where = "";
            string sqlWhere2 = "";
            string filed1 = "";
            string filed2 = "";
            string filed3 = "";
            string filed4 = "";

            // A null ParId also takes this branch, because neither check treats null as equal to
            // the empty string; ParId goes through EscapeSql before it is placed in the fragment.
            if (ParId != "")
            {
                 sqlWhere2 = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(40111), EscapeSql(ParId), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            // Only an exact empty string reaches this fixed fragment, so sqlWhere2 is always set
            // by one of the two checks.
            if (string.Equals(ParId, ""))
            {
                sqlWhere2 = DataAccessHelpers.ResourceStrings.GetString(660442);
            }

             // These four names are reused across every branch below, so each one is read once
             // here rather than in each branch.
             filed1 =  DataAccessHelpers.ResourceStrings.GetString(40177);
             filed2 =  DataAccessHelpers.ResourceStrings.GetString(40198);
             filed3 =  DataAccessHelpers.ResourceStrings.GetString(38768);
             filed4 =  DataAccessHelpers.ResourceStrings.GetString(38787);

            // UserId is inserted unescaped only in this branch, where it must already equal the
            // configured string, so the inserted text is that string's value.
            if (string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(38804)))
            {
                // string.Concat joins slots in array index order, not in the order of the
                // assignments below, so the fragment order depends on the GetIndex values; any
                // slot left unassigned is null and adds nothing.
                string[] str_arr = new string[DataAccessHelpers.IntConstants.GetIndex(58772)];
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58776)] = DataAccessHelpers.ResourceStrings.GetString(40217);
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58780)] = filed1;
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58784)] = DataAccessHelpers.ResourceStrings.GetString(40266);
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58788)] = filed2;
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58792)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58796)] = filed4;
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58800)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58804)] = filed1;
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58808)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58812)] = filed3;
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58816)] = DataAccessHelpers.ResourceStrings.GetString(40285);
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58820)] = filed1;
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58824)] = DataAccessHelpers.ResourceStrings.GetString(40433);
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58828)] = UserId;
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58832)] = DataAccessHelpers.ResourceStrings.GetString(40470);
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58836)] = sqlWhere2;
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58840)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                str_arr[DataAccessHelpers.IntConstants.GetIndex(58844)] = filed4;

                // The argument array holds only nulls, so any numbered placeholder in the joined
                // text is replaced with an empty string; a placeholder past the array's length
                // throws FormatException, and literal braces in a fragment must be doubled.
                str_where = string.Format(string.Concat(str_arr), new object[DataAccessHelpers.IntConstants.GetIndex(58848)]);
            }
            else
            {

                // The user id is escaped and placed in a lookup query whose single result picks
                // which query shape to build.
                string sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(40517), EscapeSql(UserId), DataAccessHelpers.ResourceStrings.GetString(39298));
                // Convert.ToString turns a null result into an empty string, and that is compared
                // below like any other value.
                string rst = System.Convert.ToString(new DbHelperSQL(DBName).GetSingle(sql, DataAccessHelpers.IntConstants.GetIndex(58852)));
                // This branch and the next share every fragment except the one before sqlWhere2,
                // and unlike the other two shapes neither includes UserId.
                if (string.Equals(rst, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    string[] str_arr = new string[DataAccessHelpers.IntConstants.GetIndex(58856)];
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58860)] = DataAccessHelpers.ResourceStrings.GetString(40618);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58864)] = filed1;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58868)] = DataAccessHelpers.ResourceStrings.GetString(40266);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58872)] = filed2;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58876)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58880)] = filed4;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58884)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58888)] = filed1;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58892)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58896)] = filed3;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58900)] = DataAccessHelpers.ResourceStrings.GetString(40669);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58904)] = sqlWhere2;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58908)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58912)] = filed4;

                    str_where = string.Format(string.Concat(str_arr), new object[DataAccessHelpers.IntConstants.GetIndex(58916)]);
                }
                else if (string.Equals(rst, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    string[] str_arr = new string[DataAccessHelpers.IntConstants.GetIndex(58920)];
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58924)] = DataAccessHelpers.ResourceStrings.GetString(40618);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58928)] = filed1;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58932)] = DataAccessHelpers.ResourceStrings.GetString(40266);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58936)] = filed2;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58940)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58944)] = filed4;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58948)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58952)] = filed1;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58956)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58960)] = filed3;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58964)] = DataAccessHelpers.ResourceStrings.GetString(40776);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58968)] = sqlWhere2;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58972)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58976)] = filed4;

                    str_where = string.Format(string.Concat(str_arr), new object[DataAccessHelpers.IntConstants.GetIndex(58980)]);
                }
                else
                {
                    // Matches the fixed-user shape above except for its first fragment and the
                    // fragments around the user value.
                    string[] str_arr = new string[DataAccessHelpers.IntConstants.GetIndex(58984)];
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58988)] = DataAccessHelpers.ResourceStrings.GetString(40881);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58992)] = filed1;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(58996)] = DataAccessHelpers.ResourceStrings.GetString(40266);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59000)] = filed2;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59004)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59008)] = filed4;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59012)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59016)] = filed1;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59020)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59024)] = filed3;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59028)] = DataAccessHelpers.ResourceStrings.GetString(40932);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59032)] = filed1;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59036)] = DataAccessHelpers.ResourceStrings.GetString(39094);
                    // Unlike the fixed-user branch, the value here comes from the caller without a
                    // match check, so it passes through EscapeSql.
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59040)] = EscapeSql(UserId);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59044)] = DataAccessHelpers.ResourceStrings.GetString(40470);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59048)] = sqlWhere2;
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59052)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    str_arr[DataAccessHelpers.IntConstants.GetIndex(59056)] = filed4;

                    str_where = string.Format(string.Concat(str_arr), new object[DataAccessHelpers.IntConstants.GetIndex(59060)]);
                }
            }

            // Query returns a DataSet, and one configured table index picks the table handed back.
            return new DbHelperSQL(DBName).Query(str_where).Tables[DataAccessHelpers.IntConstants.GetIndex(59064)];
        }

        /// <summary>
        /// Sends a stored procedure call and reduces its result to one of two configured return
        /// values.
        /// </summary>
        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            // This resource text is not executed here; it goes to the procedure as the value of
            // the first parameter.
            string sql = DataAccessHelpers.ResourceStrings.GetString(41090);

            // All five values are bound as parameters rather than joined into SQL text, so none of
            // them passes through EscapeSql.
            IDataParameter[] p = new IDataParameter[DataAccessHelpers.IntConstants.GetIndex(59068)];
            p[DataAccessHelpers.IntConstants.GetIndex(59072)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), sql);
            p[DataAccessHelpers.IntConstants.GetIndex(59076)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), UserId);
            p[DataAccessHelpers.IntConstants.GetIndex(59080)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), BCode);
            p[DataAccessHelpers.IntConstants.GetIndex(59084)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), BZT);
            p[DataAccessHelpers.IntConstants.GetIndex(59088)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName);

            // The static NonQuery takes the connection string of a fresh DbHelperSQL for DBName,
            // and the procedure name also comes from the resource table.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), p) != 0)
            {
                // Any non-zero result from the call returns this constant; a result of exactly
                // zero returns the other one.
                return DataAccessHelpers.IntConstants.GetIndex(59092);
            }
            else
            {
                return DataAccessHelpers.IntConstants.GetIndex(59096);
            }
        }


    }

}
