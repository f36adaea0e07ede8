/*
 * Builds and runs the SQL behind three commodity-rights operations, each against the database
 * chosen by DBName through DbHelperSQL.getDataBase. The list method assembles its query text from
 * fixed StringTable fragments and picks one of four layouts from the user id. For most users it
 * first reads a value from the database with a separate query to make that choice. Caller input is
 * passed through EscapeSql before it is spliced into the text. The group lookup formats one
 * escaped code into a single template, and the update hands its inputs to a stored procedure as
 * parameters and maps the outcome to one of two integer results.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            // Holds the final query text, which each branch below sets exactly once before it is
            // run.
            string where = "";
            string parTypeCode = "";
            string parentType = "";
            string lTypeCode = "";
            string ZTName = "";
            string rightzt = "";
            // An empty ParId selects a fixed fragment. Any other value, null included since null
            // does not equal an empty string, is escaped and wrapped between two fixed fragments.
            if (ParId != "")
            {
                parTypeCode = string.Concat(StringTable.GetString(38662), EscapeSql(ParId), StringTable.GetString(75));
            }
            if (ParId == "")
            {
                parTypeCode = StringTable.GetString(660405);
            }
            // These four fragments do not depend on input and fill several slots in every layout
            // below, so changing one alters all four layouts at once.
            parentType = StringTable.GetString(38728);
            lTypeCode = StringTable.GetString(38749);
            rightzt = StringTable.GetString(38768);
            ZTName = StringTable.GetString(38787);
            // A UserId equal to one fixed value skips the database lookup and uses a layout that
            // splices the escaped UserId and the parent-code fragment directly into the text.
            if (UserId == StringTable.GetString(38804))
            {
                // Slot positions come from IntConstants, so the order of pieces in the joined text
                // follows those indices rather than the order of these assignments. The array
                // length must cover every index, or an IndexOutOfRangeException is thrown.
                string[] strings = new string[IntConstants.GetIndex(58440)];
                strings[IntConstants.GetIndex(58444)] = StringTable.GetString(38815);
                strings[IntConstants.GetIndex(58448)] = lTypeCode;
                strings[IntConstants.GetIndex(58452)] = StringTable.GetString(38866);
                strings[IntConstants.GetIndex(58456)] = ZTName;
                strings[IntConstants.GetIndex(58460)] = StringTable.GetString(38885);
                strings[IntConstants.GetIndex(58464)] = parentType;
                strings[IntConstants.GetIndex(58468)] = StringTable.GetString(38908);
                strings[IntConstants.GetIndex(58472)] = parentType;
                strings[IntConstants.GetIndex(58476)] = StringTable.GetString(38923);
                strings[IntConstants.GetIndex(58480)] = rightzt;
                strings[IntConstants.GetIndex(58484)] = StringTable.GetString(38944);
                strings[IntConstants.GetIndex(58488)] = parentType;
                strings[IntConstants.GetIndex(58492)] = StringTable.GetString(39094);
                strings[IntConstants.GetIndex(58496)] = EscapeSql(UserId);
                strings[IntConstants.GetIndex(58500)] = StringTable.GetString(39129);
                strings[IntConstants.GetIndex(58504)] = parTypeCode;
                strings[IntConstants.GetIndex(58508)] = StringTable.GetString(39176);
                // The filled pieces are then joined and passed to string.Format with an argument
                // array whose elements are all null, so any placeholder in the joined text renders
                // as empty. Literal braces in a fragment must be doubled or formatting throws.
                strings[IntConstants.GetIndex(58512)] = ZTName;
                where = string.Format(string.Concat(strings), new object[IntConstants.GetIndex(58516)]);
            }
            else
            {
                // For every other user, a separate single-value query keyed by the escaped UserId
                // runs first, and its result decides which of the three layouts below is used.
                string cmdText = string.Concat(StringTable.GetString(39197), EscapeSql(UserId), StringTable.GetString(39298));
                // Convert.ToString maps a null or DBNull result to an empty string, so a user with
                // no row is compared as empty text instead of throwing.
                string TableValue = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(cmdText, IntConstants.GetIndex(58520)));
                if (TableValue == StringTable.GetString(14008))
                {
                    // Neither this layout nor the next one embeds UserId, so for these users the
                    // text depends only on the looked-up value and ParId.
                    string[] strings2 = new string[IntConstants.GetIndex(58524)];
                    strings2[IntConstants.GetIndex(58528)] = StringTable.GetString(39341);
                    strings2[IntConstants.GetIndex(58532)] = parentType;
                    strings2[IntConstants.GetIndex(58536)] = StringTable.GetString(38923);
                    strings2[IntConstants.GetIndex(58540)] = lTypeCode;
                    strings2[IntConstants.GetIndex(58544)] = StringTable.GetString(38866);
                    strings2[IntConstants.GetIndex(58548)] = ZTName;
                    strings2[IntConstants.GetIndex(58552)] = StringTable.GetString(38885);
                    strings2[IntConstants.GetIndex(58556)] = parentType;
                    strings2[IntConstants.GetIndex(58560)] = StringTable.GetString(38908);
                    strings2[IntConstants.GetIndex(58564)] = rightzt;
                    strings2[IntConstants.GetIndex(58568)] = StringTable.GetString(39392);
                    strings2[IntConstants.GetIndex(58572)] = parTypeCode;
                    strings2[IntConstants.GetIndex(58576)] = StringTable.GetString(39176);
                    strings2[IntConstants.GetIndex(58580)] = ZTName;
                    where = string.Format(string.Concat(strings2), new object[IntConstants.GetIndex(58584)]);
                }
                else if (TableValue == StringTable.GetString(39499))
                {
                    // Uses the same slot layout as the branch above and differs only in the
                    // opening fragment and the fragment placed before the parent code.
                    string[] strings3 = new string[IntConstants.GetIndex(58588)];
                    strings3[IntConstants.GetIndex(58592)] = StringTable.GetString(39502);
                    strings3[IntConstants.GetIndex(58596)] = parentType;
                    strings3[IntConstants.GetIndex(58600)] = StringTable.GetString(38923);
                    strings3[IntConstants.GetIndex(58604)] = lTypeCode;
                    strings3[IntConstants.GetIndex(58608)] = StringTable.GetString(38866);
                    strings3[IntConstants.GetIndex(58612)] = ZTName;
                    strings3[IntConstants.GetIndex(58616)] = StringTable.GetString(38885);
                    strings3[IntConstants.GetIndex(58620)] = parentType;
                    strings3[IntConstants.GetIndex(58624)] = StringTable.GetString(38908);
                    strings3[IntConstants.GetIndex(58628)] = rightzt;
                    strings3[IntConstants.GetIndex(58632)] = StringTable.GetString(39555);
                    strings3[IntConstants.GetIndex(58636)] = parTypeCode;
                    strings3[IntConstants.GetIndex(58640)] = StringTable.GetString(39176);
                    strings3[IntConstants.GetIndex(58644)] = ZTName;
                    where = string.Format(string.Concat(strings3), new object[IntConstants.GetIndex(58648)]);
                }
                else
                {
                    // Any other looked-up value reuses the previous branch's opening fragment.
                    // Like the fixed-user layout, it also splices in a parent-type fragment and
                    // the escaped UserId ahead of the parent code.
                    string[] strings4 = new string[IntConstants.GetIndex(58652)];
                    strings4[IntConstants.GetIndex(58656)] = StringTable.GetString(39502);
                    strings4[IntConstants.GetIndex(58660)] = parentType;
                    strings4[IntConstants.GetIndex(58664)] = StringTable.GetString(38923);
                    strings4[IntConstants.GetIndex(58668)] = lTypeCode;
                    strings4[IntConstants.GetIndex(58672)] = StringTable.GetString(38866);
                    strings4[IntConstants.GetIndex(58676)] = ZTName;
                    strings4[IntConstants.GetIndex(58680)] = StringTable.GetString(38885);
                    strings4[IntConstants.GetIndex(58684)] = parentType;
                    strings4[IntConstants.GetIndex(58688)] = StringTable.GetString(38908);
                    strings4[IntConstants.GetIndex(58692)] = rightzt;
                    strings4[IntConstants.GetIndex(58696)] = StringTable.GetString(39660);
                    strings4[IntConstants.GetIndex(58700)] = parentType;
                    strings4[IntConstants.GetIndex(58704)] = StringTable.GetString(39094);
                    strings4[IntConstants.GetIndex(58708)] = EscapeSql(UserId);
                    strings4[IntConstants.GetIndex(58712)] = StringTable.GetString(39129);
                    strings4[IntConstants.GetIndex(58716)] = parTypeCode;
                    strings4[IntConstants.GetIndex(58720)] = StringTable.GetString(39176);
                    strings4[IntConstants.GetIndex(58724)] = ZTName;
                    where = string.Format(string.Concat(strings4), new object[IntConstants.GetIndex(58728)]);
                }
            }
            // Runs the chosen text on the DBName database and returns one table of the resulting
            // set, selected by an IntConstants index.
            return DbHelperSQL.getDataBase(DBName).Query(where).Tables[IntConstants.GetIndex(58732)];
        }

        /// <summary>
        /// Formats the escaped PtypeCode into one stored template, runs it on the DBName database
        /// and returns one table of the result. The builder only ever holds that single piece.
        /// </summary>
        public override DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(SharedSlot088.FormatParam(StringTable.GetString(39818), EscapeSql(PtypeCode)));
            return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(stringBuilder)).Tables[IntConstants.GetIndex(58736)];
        }

        /// <summary>
        /// Calls a named stored procedure with five parameters. Unlike the two queries above, the
        /// caller's values are bound as parameters rather than spliced into text, so they are not
        /// passed through EscapeSql.
        /// </summary>
        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // This fixed StringTable value is sent as the first procedure parameter, ahead of the
            // caller's four inputs.
            string where = StringTable.GetString(39968);
            IDataParameter[] array = new IDataParameter[IntConstants.GetIndex(58740)];
            array[IntConstants.GetIndex(58744)] = ParameterFactory.Create(StringTable.GetString(39971), where);
            array[IntConstants.GetIndex(58748)] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            array[IntConstants.GetIndex(58752)] = ParameterFactory.Create(StringTable.GetString(40009), PCode);
            array[IntConstants.GetIndex(58756)] = ParameterFactory.Create(StringTable.GetString(40028), PZT);
            array[IntConstants.GetIndex(58760)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            // NonQuery takes the raw connection string and the procedure name. Any non-zero value
            // it returns selects the first result constant, and zero selects the second.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), array) != 0)
            {
                return IntConstants.GetIndex(58764);
            }
            return IntConstants.GetIndex(58768);
        }
    }
}
