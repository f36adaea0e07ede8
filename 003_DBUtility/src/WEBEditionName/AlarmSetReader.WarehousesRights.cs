/*
 * Reads and updates WLTWarehousesRights data for a named database through DbHelperSQL. The read
 * path joins resource-table fragments into one SQL text. It picks one of four variants by
 * comparing the user id with a fixed resource value and, if that fails, with the scalar result of
 * a lookup query. The chosen text runs through Query, and one table of the result is returned. The
 * update path passes five parameters to a stored procedure and maps its affected-row count to one
 * of two constants. All strings, array sizes and indexes come from DataAccessHelpers lookups, so
 * the shape of every command depends on those tables.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;

    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Builds and runs a query whose text is joined from resource fragments. ParId and UserId
        /// each pass through EscapeSqlValue before reaching the text, and DBName selects the
        /// database for both the lookup and the final query.
        /// </summary>
        public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string text = "";
            string scode = "";
            string text3 = "";
            string text4 = "";
            string text5 = "";
            string text6 = "";
            // The escaped user id is computed once and reused by the lookup query and by the two
            // variants that embed it.
            string safeUserId = EscapeSqlValue(UserId);
            // scode is the ParId-dependent piece of every variant. A non-empty ParId is escaped
            // and wrapped between two fragments by TextFormatter, while an empty ParId gets a
            // fixed fragment instead. A null ParId compares unequal to "" and so takes this first
            // branch.
            if (ParId != "")
            {
                scode = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(41093), EscapeSqlValue(ParId), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            if (string.Equals(ParId, ""))
            {
                scode = DataAccessHelpers.ResourceStrings.GetString(660479);
            }
            // These four fragments recur several times inside every variant, so they are fetched
            // once here. Each variant opens with its own fragment followed by the same shared
            // sequence built from text3, text4, text6 and text5. Each variant closes with the same
            // fragment and text6.
            text3 = DataAccessHelpers.ResourceStrings.GetString(41159);
            text4 = DataAccessHelpers.ResourceStrings.GetString(41180);
            text5 = DataAccessHelpers.ResourceStrings.GetString(38768);
            text6 = DataAccessHelpers.ResourceStrings.GetString(38787);
            // A UserId equal to this fixed resource value skips the lookup query. It uses a
            // variant that embeds both the escaped user id and scode.
            if (string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(38804)))
            {
                // The array length and every slot index come from IntConstants. The indexes must
                // stay distinct and below the length. Otherwise a slot is left null, which
                // string.Concat treats as empty, or an IndexOutOfRangeException is thrown.
                string[] rights = new string[DataAccessHelpers.IntConstants.GetIndex(101412)];
                rights[DataAccessHelpers.IntConstants.GetIndex(101416)] = DataAccessHelpers.ResourceStrings.GetString(41199);
                rights[DataAccessHelpers.IntConstants.GetIndex(101420)] = text3;
                rights[DataAccessHelpers.IntConstants.GetIndex(101424)] = DataAccessHelpers.ResourceStrings.GetString(41250);
                rights[DataAccessHelpers.IntConstants.GetIndex(101428)] = text4;
                rights[DataAccessHelpers.IntConstants.GetIndex(101432)] = DataAccessHelpers.ResourceStrings.GetString(41269);
                rights[DataAccessHelpers.IntConstants.GetIndex(101436)] = text6;
                rights[DataAccessHelpers.IntConstants.GetIndex(101440)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                rights[DataAccessHelpers.IntConstants.GetIndex(101444)] = text3;
                rights[DataAccessHelpers.IntConstants.GetIndex(101448)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                rights[DataAccessHelpers.IntConstants.GetIndex(101452)] = text5;
                rights[DataAccessHelpers.IntConstants.GetIndex(101456)] = DataAccessHelpers.ResourceStrings.GetString(41288);
                rights[DataAccessHelpers.IntConstants.GetIndex(101460)] = text3;
                rights[DataAccessHelpers.IntConstants.GetIndex(101464)] = DataAccessHelpers.ResourceStrings.GetString(41440);
                rights[DataAccessHelpers.IntConstants.GetIndex(101468)] = safeUserId;
                rights[DataAccessHelpers.IntConstants.GetIndex(101472)] = DataAccessHelpers.ResourceStrings.GetString(41477);
                rights[DataAccessHelpers.IntConstants.GetIndex(101476)] = scode;
                rights[DataAccessHelpers.IntConstants.GetIndex(101480)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                rights[DataAccessHelpers.IntConstants.GetIndex(101484)] = text6;
                // string.Format runs over the joined text with an argument array whose entries are
                // all null. Any placeholder therefore formats as empty, and doubled braces
                // collapse to single ones. A placeholder index at or beyond the array length
                // throws FormatException.
                text = string.Format(string.Concat(rights), new object[DataAccessHelpers.IntConstants.GetIndex(101488)]);
            }
            else
            {
                // For any other user, a lookup text is built around the escaped user id and run
                // through GetSingle on the same database. Its scalar result, converted with
                // Convert.ToString, selects one of the three variants below.
                string spName = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(41524), safeUserId, DataAccessHelpers.ResourceStrings.GetString(39298));
                string text7 = Convert.ToString(new DbHelperSQL(DBName).GetSingle(spName, DataAccessHelpers.IntConstants.GetIndex(101492)));
                // This variant puts only scode in the middle section, without the user id.
                if (string.Equals(text7, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    string[] rights2 = new string[DataAccessHelpers.IntConstants.GetIndex(101496)];
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101500)] = DataAccessHelpers.ResourceStrings.GetString(41625);
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101504)] = text3;
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101508)] = DataAccessHelpers.ResourceStrings.GetString(41250);
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101512)] = text4;
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101516)] = DataAccessHelpers.ResourceStrings.GetString(41269);
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101520)] = text6;
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101524)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101528)] = text3;
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101532)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101536)] = text5;
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101540)] = DataAccessHelpers.ResourceStrings.GetString(41672);
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101544)] = scode;
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101548)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    rights2[DataAccessHelpers.IntConstants.GetIndex(101552)] = text6;
                    text = string.Format(string.Concat(rights2), new object[DataAccessHelpers.IntConstants.GetIndex(101556)]);
                }
                else if (string.Equals(text7, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    string[] rights3 = new string[DataAccessHelpers.IntConstants.GetIndex(101560)];
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101564)] = DataAccessHelpers.ResourceStrings.GetString(41779);
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101568)] = text3;
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101572)] = DataAccessHelpers.ResourceStrings.GetString(41250);
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101576)] = text4;
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101580)] = DataAccessHelpers.ResourceStrings.GetString(41269);
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101584)] = text6;
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101588)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101592)] = text3;
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101596)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101600)] = text5;
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101604)] = DataAccessHelpers.ResourceStrings.GetString(41826);
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101608)] = scode;
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101612)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    rights3[DataAccessHelpers.IntConstants.GetIndex(101616)] = text6;
                    text = string.Format(string.Concat(rights3), new object[DataAccessHelpers.IntConstants.GetIndex(101620)]);
                }
                else
                {
                    string[] rights4 = new string[DataAccessHelpers.IntConstants.GetIndex(101624)];
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101628)] = DataAccessHelpers.ResourceStrings.GetString(41931);
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101632)] = text3;
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101636)] = DataAccessHelpers.ResourceStrings.GetString(41250);
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101640)] = text4;
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101644)] = DataAccessHelpers.ResourceStrings.GetString(41269);
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101648)] = text6;
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101652)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101656)] = text3;
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101660)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101664)] = text5;
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101668)] = DataAccessHelpers.ResourceStrings.GetString(41980);
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101672)] = text3;
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101676)] = DataAccessHelpers.ResourceStrings.GetString(41440);
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101680)] = safeUserId;
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101684)] = DataAccessHelpers.ResourceStrings.GetString(41477);
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101688)] = scode;
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101692)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    rights4[DataAccessHelpers.IntConstants.GetIndex(101696)] = text6;
                    text = string.Format(string.Concat(rights4), new object[DataAccessHelpers.IntConstants.GetIndex(101700)]);
                }
            }
            // A fresh DbHelperSQL for DBName runs the assembled text. The table returned is the
            // one at a constant-table index of the DataSet, so a DataSet with fewer tables throws
            // IndexOutOfRangeException.
            return new DbHelperSQL(DBName).Query(text).Tables[DataAccessHelpers.IntConstants.GetIndex(101704)];
        }
        /// <summary>
        /// Calls a stored procedure whose name is a resource string, passing five parameters. The
        /// first parameter carries the resource string cmdText as its value. The others carry
        /// UserId, SCode, SZT and EditionName, in that order.
        /// </summary>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            string cmdText = DataAccessHelpers.ResourceStrings.GetString(42140);
            // As in the query builder, the length and slot indexes come from IntConstants and must
            // agree. An unfilled slot would pass a null parameter to NonQuery.
            IDataParameter[] array = new IDataParameter[DataAccessHelpers.IntConstants.GetIndex(101708)];
            array[DataAccessHelpers.IntConstants.GetIndex(101712)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), cmdText);
            array[DataAccessHelpers.IntConstants.GetIndex(101716)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), UserId);
            array[DataAccessHelpers.IntConstants.GetIndex(101720)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), SCode);
            array[DataAccessHelpers.IntConstants.GetIndex(101724)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), SZT);
            array[DataAccessHelpers.IntConstants.GetIndex(101728)] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName);
            // NonQuery uses the connection string of a DbHelperSQL built for DBName. Any non-zero
            // result, including a negative one, maps to the first constant, and only zero maps to
            // the second.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), array) != 0)
            {
                return DataAccessHelpers.IntConstants.GetIndex(101732);
            }
            return DataAccessHelpers.IntConstants.GetIndex(101736);
        }
    }


}
