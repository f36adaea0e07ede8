/*
 * Builds and runs a SQL query that returns a rights table for one user, and calls a stored
 * procedure that updates those rights. GetWLTBankRights first turns typeId into a filter fragment.
 * It then picks one of four query templates: one for a fixed UserId value, or, for any other
 * UserId, one chosen by a value read from the database for that user. The chosen pieces are joined
 * and the query result is returned. UpdateWLTBankRights passes its arguments as stored-procedure
 * parameters and maps the row count to one of two integers. Each call opens its own DbHelperSQL
 * for DBName, so the two methods share no state.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using Support2 = global::Support;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the first table of a query assembled from resource fragments, the typeId filter
        /// and the escaped UserId. It always issues at least one query, and two when UserId is not
        /// the fixed special value.
        /// </summary>
        public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            // Every UserId branch below assigns strSql, so the empty initial value never reaches
            // the final Query call.
            string strSql = "";
            string strBankRights = "";
            string strRight = "";
            string strdanjuid = "";
            string strSumRight = "";
            string strdanjuname = "";
            // A non-empty typeId first gets a formatted fragment with the escaped typeId spliced
            // in. Later branches may overwrite this fragment or keep it.
            if (typeId != "")
            {
                strBankRights = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(42143), EscapeSql(typeId), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            // An empty typeId, or one equal to the fixed resource value, throws away the fragment
            // from the previous step and takes a fixed fragment instead.
            if (string.Equals(typeId, "") || string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(28256)))
            {
                strBankRights = DataAccessHelpers.ResourceStrings.GetString(660516);
            }
            // This repeats the preceding condition, so the same inputs also append a second fixed
            // fragment to the one just assigned.
            if (string.Equals(typeId, "") || string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(28256)))
            {
                strBankRights = Support2.StringConcatenator3.Concat(strBankRights, DataAccessHelpers.ResourceStrings.GetString(660555));
            }
            else if (typeId.Length <= DataAccessHelpers.IntConstants.GetIndex(59428))
            {
                // Only three specific short values are replaced by fixed fragments. Any other
                // typeId within the length limit keeps the formatted fragment built at the top.
                if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(38804)))
                {
                    strBankRights = DataAccessHelpers.ResourceStrings.GetString(660723);
                }
                else if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(660909)))
                {
                    strBankRights = DataAccessHelpers.ResourceStrings.GetString(660920);
                }
                else if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(661033)))
                {
                    strBankRights = DataAccessHelpers.ResourceStrings.GetString(661044);
                }
            }
            else
            {
                // A typeId longer than the limit is formatted again, with a different trailing
                // piece than the first Format call.
                strBankRights = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(42143), EscapeSql(typeId), DataAccessHelpers.ResourceStrings.GetString(3626));
            }

            // These four fragments are reused as pieces of every query template below.
            strRight = DataAccessHelpers.ResourceStrings.GetString(401463);
            strdanjuid = DataAccessHelpers.ResourceStrings.GetString(42263);
            strSumRight = DataAccessHelpers.ResourceStrings.GetString(38768);
            strdanjuname = DataAccessHelpers.ResourceStrings.GetString(38787);
            // This UserId value takes a template that needs no database lookup first. Unlike the
            // first two templates in the other branch, it also puts the escaped UserId into the
            // text.
            if (string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(28256)))
            {
                // The array length and every slot index come from IntConstants. A slot index at or
                // past the length would throw IndexOutOfRangeException, and any unfilled slot
                // stays null, which string.Concat treats as empty.
                string[] sdata = new string[DataAccessHelpers.IntConstants.GetIndex(59432)];
                sdata[DataAccessHelpers.IntConstants.GetIndex(59436)] = DataAccessHelpers.ResourceStrings.GetString(401484);
                sdata[DataAccessHelpers.IntConstants.GetIndex(59440)] = strdanjuid;
                sdata[DataAccessHelpers.IntConstants.GetIndex(59444)] = DataAccessHelpers.ResourceStrings.GetString(401519);
                sdata[DataAccessHelpers.IntConstants.GetIndex(59448)] = strdanjuname;
                sdata[DataAccessHelpers.IntConstants.GetIndex(59452)] = DataAccessHelpers.ResourceStrings.GetString(44987);
                sdata[DataAccessHelpers.IntConstants.GetIndex(59456)] = strRight;
                sdata[DataAccessHelpers.IntConstants.GetIndex(59460)] = DataAccessHelpers.ResourceStrings.GetString(44949);
                sdata[DataAccessHelpers.IntConstants.GetIndex(59464)] = strSumRight;
                sdata[DataAccessHelpers.IntConstants.GetIndex(59468)] = DataAccessHelpers.ResourceStrings.GetString(661161);
                sdata[DataAccessHelpers.IntConstants.GetIndex(59472)] = strRight;
                sdata[DataAccessHelpers.IntConstants.GetIndex(59476)] = DataAccessHelpers.ResourceStrings.GetString(41440);
                // UserId is escaped before it is placed in the SQL text, as typeId was above.
                sdata[DataAccessHelpers.IntConstants.GetIndex(59480)] = EscapeSql(UserId);
                sdata[DataAccessHelpers.IntConstants.GetIndex(59484)] = DataAccessHelpers.ResourceStrings.GetString(401742);
                sdata[DataAccessHelpers.IntConstants.GetIndex(59488)] = strBankRights;
                strSql = string.Concat(sdata);
            }
            else
            {
                // Reads one scalar value for this user. Convert.ToString turns a null or DBNull
                // result into an empty string, and that goes to the final else branch unless the
                // empty string matches one of the two compared values.
                string tempStr = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(45234), EscapeSql(UserId), DataAccessHelpers.ResourceStrings.GetString(39298));
                string strtemp = Convert.ToString(new DbHelperSQL(DBName).GetSingle(tempStr, DataAccessHelpers.IntConstants.GetIndex(59492)));
                // The first matching value selects a template that has no UserId filter. It shares
                // its opening pieces with the other templates but has its own closing piece.
                if (string.Equals(strtemp, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    string[] sdata = new string[DataAccessHelpers.IntConstants.GetIndex(59496)];
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59500)] = DataAccessHelpers.ResourceStrings.GetString(51238);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59504)] = strdanjuid;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59508)] = DataAccessHelpers.ResourceStrings.GetString(401519);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59512)] = strdanjuname;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59516)] = DataAccessHelpers.ResourceStrings.GetString(401789);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59520)] = strRight;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59524)] = DataAccessHelpers.ResourceStrings.GetString(44949);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59528)] = strSumRight;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59532)] = DataAccessHelpers.ResourceStrings.GetString(661315);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59536)] = strBankRights;
                    strSql = string.Concat(sdata);
                }
                else if (string.Equals(strtemp, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    // This template has the same shape as the one above and differs only in the
                    // piece placed before strBankRights.
                    string[] sdata = new string[DataAccessHelpers.IntConstants.GetIndex(59540)];
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59544)] = DataAccessHelpers.ResourceStrings.GetString(51238);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59548)] = strdanjuid;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59552)] = DataAccessHelpers.ResourceStrings.GetString(401519);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59556)] = strdanjuname;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59560)] = DataAccessHelpers.ResourceStrings.GetString(401789);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59564)] = strRight;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59568)] = DataAccessHelpers.ResourceStrings.GetString(44949);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59572)] = strSumRight;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59576)] = DataAccessHelpers.ResourceStrings.GetString(661424);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59580)] = strBankRights;
                    strSql = string.Concat(sdata);
                }
                else
                {
                    // Any other looked-up value falls back to this template. Like the special-user
                    // one, it filters on the escaped UserId and reuses strRight, but its opening
                    // and middle pieces differ.
                    string[] sdata = new string[DataAccessHelpers.IntConstants.GetIndex(59584)];
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59588)] = DataAccessHelpers.ResourceStrings.GetString(51238);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59592)] = strdanjuid;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59596)] = DataAccessHelpers.ResourceStrings.GetString(401519);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59600)] = strdanjuname;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59604)] = DataAccessHelpers.ResourceStrings.GetString(402040);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59608)] = strRight;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59612)] = DataAccessHelpers.ResourceStrings.GetString(44949);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59616)] = strSumRight;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59620)] = DataAccessHelpers.ResourceStrings.GetString(661533);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59624)] = strRight;
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59628)] = DataAccessHelpers.ResourceStrings.GetString(41440);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59632)] = EscapeSql(UserId);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59636)] = DataAccessHelpers.ResourceStrings.GetString(401742);
                    sdata[DataAccessHelpers.IntConstants.GetIndex(59640)] = strBankRights;
                    strSql = string.Concat(sdata);
                }
            }
            // The DataSet table index is a looked-up constant, not a literal zero.
            return new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(59644)];
        }
        /// <summary>
        /// Runs a stored procedure with five parameters and returns one of two looked-up integers
        /// depending on whether the call reported a non-zero count.
        /// </summary>
        public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // The first parameter's value is a fixed resource string, not a caller argument.
            string tempStr = DataAccessHelpers.ResourceStrings.GetString(7942);
            // Parameter names come from resource strings. Unlike the query method, the values are
            // bound as parameters and not spliced into SQL text, so they are not escaped here.
            IDataParameter[] sqlParameters = new IDataParameter[DataAccessHelpers.IntConstants.GetIndex(59648)];
            sqlParameters[DataAccessHelpers.IntConstants.GetIndex(59652)] = Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), tempStr);
            sqlParameters[DataAccessHelpers.IntConstants.GetIndex(59656)] = Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), UserId);
            sqlParameters[DataAccessHelpers.IntConstants.GetIndex(59660)] = Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), AtypeId);
            sqlParameters[DataAccessHelpers.IntConstants.GetIndex(59664)] = Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), PZT);
            sqlParameters[DataAccessHelpers.IntConstants.GetIndex(59668)] = Support2.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName);
            // The result depends only on whether NonQuery returned zero. The actual count,
            // including any negative value, is not passed back to the caller.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), sqlParameters) != 0)
            {
                return DataAccessHelpers.IntConstants.GetIndex(59672);
            }
            else
            {
                return DataAccessHelpers.IntConstants.GetIndex(59676);
            }
        }
    }
}
