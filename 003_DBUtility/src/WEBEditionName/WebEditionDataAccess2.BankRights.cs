/*
 * Reads and updates per-user bank rights records in the database named by DBName. GetWLTBankRights
 * builds SQL text from resource fragments, the escaped typeId and UserId, and a filter clause,
 * then returns one table from the query result. It picks one of four query shapes: first by
 * comparing UserId with a resource value, and otherwise by a scalar value looked up for that user.
 * UpdateWLTBankRights passes its arguments as named parameters to a stored procedure and reduces
 * the outcome to one of two integer constants. The two methods share no state, and each creates
 * its own DbHelperSQL for the given database name.
 */
using System;
using System.Data;
using Model;
using DBUtility.WEBEditionName.DataAccessHelpers;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// The query is assembled in three stages: a filter clause in sqlWhere derived from typeId,
        /// then fixed fragments loaded into the str_ locals, then one of four concatenations
        /// selected by UserId and by flg.
        /// </summary>
        public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            string sql = "";
            string sqlWhere = "";
            string str_syjh = "";
            string str_spjg = "";
            string str_rownum = "";
            string str_username = "";

            DataTable tab = new DataTable();
            // For a non-null typeId these two tests are exact opposites, so exactly one of the two
            // assignments sets sqlWhere before anything is appended to it.
            if (typeId != "")
            {
                sqlWhere = TextFormatter.Format(ResourceStrings.GetString(42143), EscapeSqlValue(typeId), ResourceStrings.GetString(75));
            }
            if (string.Equals(typeId, ""))
            {
                sqlWhere = ResourceStrings.GetString(42172);
            }

            string AuxCondition = "";

            AuxCondition = ResourceStrings.GetString(857676);
            // The same resource value is compared against UserId below. A matching typeId gets one
            // extra fragment, and only a non-matching one is checked against the length constant,
            // so the two fragments are never both appended.
            if (string.Equals(typeId, ResourceStrings.GetString(28256)))
            {
                sqlWhere = Support.StringConcatenator3.Concat(sqlWhere, ResourceStrings.GetString(857747));
            }
            else if (typeId.Length >= IntConstants.GetIndex(74724))
            {
                sqlWhere = Support.StringConcatenator3.Concat(sqlWhere, ResourceStrings.GetString(857828));
            }

            // These four fragments are shared by every branch below, and str_syjh appears twice in
            // the two branches that embed UserId.
            str_syjh = ResourceStrings.GetString(401463);
            str_username = ResourceStrings.GetString(42263);
            str_spjg = ResourceStrings.GetString(38768);
            str_rownum = ResourceStrings.GetString(38787);

            // When UserId equals the resource value, the query is built directly, with no lookup
            // against the database.
            if (string.Equals(UserId, ResourceStrings.GetString(28256)))
            {
                // string.Concat joins the array in index order, and every index comes from
                // IntConstants. The final SQL order is therefore set by those constants, not by
                // the order of these assignments, and any slot left unassigned is null and adds
                // nothing.
                string[] nsArray = new string[IntConstants.GetIndex(74728)];
                nsArray[IntConstants.GetIndex(74732)] = ResourceStrings.GetString(858094);
                nsArray[IntConstants.GetIndex(74736)] = str_username;
                nsArray[IntConstants.GetIndex(74740)] = ResourceStrings.GetString(858127);
                nsArray[IntConstants.GetIndex(74744)] = str_rownum;
                nsArray[IntConstants.GetIndex(74748)] = ResourceStrings.GetString(44987);
                nsArray[IntConstants.GetIndex(74752)] = str_syjh;
                nsArray[IntConstants.GetIndex(74756)] = ResourceStrings.GetString(44949);
                nsArray[IntConstants.GetIndex(74760)] = str_spjg;
                nsArray[IntConstants.GetIndex(74764)] = ResourceStrings.GetString(858162);
                nsArray[IntConstants.GetIndex(74768)] = str_syjh;
                nsArray[IntConstants.GetIndex(74772)] = ResourceStrings.GetString(41440);
                // typeId and UserId are the only caller-supplied texts that enter the query, and
                // both always pass through EscapeSqlValue first.
                nsArray[IntConstants.GetIndex(74776)] = EscapeSqlValue(UserId);
                nsArray[IntConstants.GetIndex(74780)] = ResourceStrings.GetString(401742);

                // In every branch the typeId filter and the fixed auxiliary condition join the
                // query in these two slots.
                nsArray[IntConstants.GetIndex(74784)] = sqlWhere;
                nsArray[IntConstants.GetIndex(74788)] = AuxCondition;

                sql = string.Concat(nsArray);
            }
            else
            {
                // For any other user, a scalar lookup keyed by the escaped UserId decides the
                // query shape. Convert.ToString turns a null or DBNull result into an empty
                // string, so a user with no row is compared like any other value.
                string CompositionType = TextFormatter.Format(ResourceStrings.GetString(45234), EscapeSqlValue(UserId), ResourceStrings.GetString(39298));
                string flg = Convert.ToString(new DbHelperSQL(DBName).GetSingle(CompositionType, IntConstants.GetIndex(74792)));
                if (string.Equals(flg, ResourceStrings.GetString(14008)))
                {
                    // Inside this flg case typeId is tested again against the same resource value.
                    // The two arrays below share every slot except three fixed fragments
                    // (858314/401519, 858345/858588 and 858489/858695).
                    if (string.Equals(typeId, ResourceStrings.GetString(28256)))
                    {
                        string[] tempArray = new string[IntConstants.GetIndex(74796)];
                        tempArray[IntConstants.GetIndex(74800)] = ResourceStrings.GetString(51238);
                        tempArray[IntConstants.GetIndex(74804)] = str_username;
                        tempArray[IntConstants.GetIndex(74808)] = ResourceStrings.GetString(858314);
                        tempArray[IntConstants.GetIndex(74812)] = str_rownum;
                        tempArray[IntConstants.GetIndex(74816)] = ResourceStrings.GetString(401789);
                        tempArray[IntConstants.GetIndex(74820)] = str_syjh;
                        tempArray[IntConstants.GetIndex(74824)] = ResourceStrings.GetString(44949);
                        tempArray[IntConstants.GetIndex(74828)] = str_spjg;
                        tempArray[IntConstants.GetIndex(74832)] = ResourceStrings.GetString(858345);
                        tempArray[IntConstants.GetIndex(74836)] = sqlWhere;
                        tempArray[IntConstants.GetIndex(74840)] = AuxCondition;
                        tempArray[IntConstants.GetIndex(74844)] = ResourceStrings.GetString(858489);
                        sql = string.Concat(tempArray);
                    }
                    else
                    {

                        string[] tempArray = new string[IntConstants.GetIndex(74848)];
                        tempArray[IntConstants.GetIndex(74852)] = ResourceStrings.GetString(51238);
                        tempArray[IntConstants.GetIndex(74856)] = str_username;
                        tempArray[IntConstants.GetIndex(74860)] = ResourceStrings.GetString(401519);
                        tempArray[IntConstants.GetIndex(74864)] = str_rownum;
                        tempArray[IntConstants.GetIndex(74868)] = ResourceStrings.GetString(401789);
                        tempArray[IntConstants.GetIndex(74872)] = str_syjh;
                        tempArray[IntConstants.GetIndex(74876)] = ResourceStrings.GetString(44949);
                        tempArray[IntConstants.GetIndex(74880)] = str_spjg;
                        tempArray[IntConstants.GetIndex(74884)] = ResourceStrings.GetString(858588);
                        tempArray[IntConstants.GetIndex(74888)] = sqlWhere;
                        tempArray[IntConstants.GetIndex(74892)] = AuxCondition;
                        tempArray[IntConstants.GetIndex(74896)] = ResourceStrings.GetString(858695);
                        sql = string.Concat(tempArray);
                    }
                }
                else if (string.Equals(flg, ResourceStrings.GetString(39499)))
                {
                    string[] tempArray = new string[IntConstants.GetIndex(74900)];
                    tempArray[IntConstants.GetIndex(74904)] = ResourceStrings.GetString(51238);
                    tempArray[IntConstants.GetIndex(74908)] = str_username;
                    tempArray[IntConstants.GetIndex(74912)] = ResourceStrings.GetString(401519);
                    tempArray[IntConstants.GetIndex(74916)] = str_rownum;
                    tempArray[IntConstants.GetIndex(74920)] = ResourceStrings.GetString(401789);
                    tempArray[IntConstants.GetIndex(74924)] = str_syjh;
                    tempArray[IntConstants.GetIndex(74928)] = ResourceStrings.GetString(44949);
                    tempArray[IntConstants.GetIndex(74932)] = str_spjg;
                    tempArray[IntConstants.GetIndex(74936)] = ResourceStrings.GetString(858792);
                    tempArray[IntConstants.GetIndex(74940)] = sqlWhere;
                    tempArray[IntConstants.GetIndex(74944)] = AuxCondition;
                    tempArray[IntConstants.GetIndex(74948)] = ResourceStrings.GetString(858695);
                    sql = string.Concat(tempArray);
                }
                else
                {
                    // Any other flg value falls back to a query laid out like the UserId branch at
                    // the top, embedding the escaped UserId again. Three fixed fragments differ
                    // from that branch (401519, 401789 and 661533 in place of 858127, 44987 and
                    // 858162), and nothing follows AuxCondition.
                    string[] tempArray = new string[IntConstants.GetIndex(74952)];
                    tempArray[IntConstants.GetIndex(74956)] = ResourceStrings.GetString(858094);
                    tempArray[IntConstants.GetIndex(74960)] = str_username;
                    tempArray[IntConstants.GetIndex(74964)] = ResourceStrings.GetString(401519);
                    tempArray[IntConstants.GetIndex(74968)] = str_rownum;
                    tempArray[IntConstants.GetIndex(74972)] = ResourceStrings.GetString(401789);
                    tempArray[IntConstants.GetIndex(74976)] = str_syjh;
                    tempArray[IntConstants.GetIndex(74980)] = ResourceStrings.GetString(44949);
                    tempArray[IntConstants.GetIndex(74984)] = str_spjg;
                    tempArray[IntConstants.GetIndex(74988)] = ResourceStrings.GetString(661533);
                    tempArray[IntConstants.GetIndex(74992)] = str_syjh;
                    tempArray[IntConstants.GetIndex(74996)] = ResourceStrings.GetString(41440);
                    tempArray[IntConstants.GetIndex(75000)] = EscapeSqlValue(UserId);
                    tempArray[IntConstants.GetIndex(75004)] = ResourceStrings.GetString(401742);
                    tempArray[IntConstants.GetIndex(75008)] = sqlWhere;
                    tempArray[IntConstants.GetIndex(75012)] = AuxCondition;
                    sql = string.Concat(tempArray);
                }
            }


            // Every path reaches this single Query call, which creates a fresh DbHelperSQL even
            // when one was already used for the flg lookup. The returned table is chosen by a
            // constant index into the result set.
            return new DbHelperSQL(DBName).Query(sql).Tables[IntConstants.GetIndex(75016)];
        }

        /// <summary>
        /// Unlike the read method, no SQL text is built from input here. All five values reach the
        /// stored procedure as named parameters, and the first parameter carries a fixed resource
        /// value rather than a caller argument.
        /// </summary>
        public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            string StrUpDateSQL = ResourceStrings.GetString(7942);
            IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(75020)];
            parameters[IntConstants.GetIndex(75024)] = Support.ParameterFactory.Create(ResourceStrings.GetString(39971), StrUpDateSQL);
            parameters[IntConstants.GetIndex(75028)] = Support.ParameterFactory.Create(ResourceStrings.GetString(39992), UserId);
            parameters[IntConstants.GetIndex(75032)] = Support.ParameterFactory.Create(ResourceStrings.GetString(40009), AtypeId);
            parameters[IntConstants.GetIndex(75036)] = Support.ParameterFactory.Create(ResourceStrings.GetString(40028), PZT);
            parameters[IntConstants.GetIndex(75040)] = Support.ParameterFactory.Create(ResourceStrings.GetString(40043), EditionName);
            // A non-zero result from NonQuery returns one constant and zero returns the other, so
            // callers see only these two values and never the raw result.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, ResourceStrings.GetString(40068), parameters) != 0)
            {
                return IntConstants.GetIndex(75044);
            }
            return IntConstants.GetIndex(75048);
        }
    }
}
