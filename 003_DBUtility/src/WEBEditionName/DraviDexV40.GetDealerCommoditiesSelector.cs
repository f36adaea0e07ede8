/*
 * Builds one SQL query from resource-table text, runs it against the database named by DBName and
 * returns one table from the result. A filter fragment is first derived from parid, and four fixed
 * fragments are loaded. One of several templates is then chosen: one when userid equals a fixed
 * resource value, otherwise one of three picked by a scalar looked up for that user in the same
 * database. Each template interleaves resource text with the fragments, so the order of each array
 * decides the final SQL text.
 */
using System;
using System.Linq;
using System.Web;
using DBUtility;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 代理下级分销 getdealercommodities
        /// </summary>
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            // Holds the finished SQL text; every branch below assigns it before the query runs at
            // the end.
            string until = "";
            string sqlPanicBuyWhere = "";
            string sqlC_Price = "";
            string sqlInfoID = "";
            string sqlCateGoryID = "";
            string sqlCMID = "";
            // When parid is null both conditions hold, so the assignment in the next block is the
            // one that takes effect.
            if ((parid != "0") || parid == null)
            {
                sqlPanicBuyWhere = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(38662), EscapeSqlLiteral(parid), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            // A parid of "0" or null replaces the parid-specific filter with a fixed fragment that
            // carries no caller input.
            if (string.Equals(parid, "0") || parid == null)
            {
                sqlPanicBuyWhere = DataAccessHelpers.ResourceStrings.GetString(38691);
            }
            // These four fragments do not depend on any argument and are reused, some more than
            // once, by every template below.
            sqlC_Price = DataAccessHelpers.ResourceStrings.GetString(38728);
            sqlInfoID = DataAccessHelpers.ResourceStrings.GetString(38749);
            sqlCateGoryID = DataAccessHelpers.ResourceStrings.GetString(38768);
            sqlCMID = DataAccessHelpers.ResourceStrings.GetString(38787);
            // Compared with string.Equals, so the match is exact and case-sensitive, and a null
            // userid does not match.
            if (string.Equals(userid, DataAccessHelpers.ResourceStrings.GetString(38804)))
            {
                // In this template and the last one, userid is inserted through EscapeSqlLiteral;
                // the other two templates leave it out.
                string[] str = {DataAccessHelpers.ResourceStrings.GetString(315673), sqlInfoID
                            , DataAccessHelpers.ResourceStrings.GetString(38866), sqlCMID
                            , DataAccessHelpers.ResourceStrings.GetString(38885), sqlC_Price
                            , DataAccessHelpers.ResourceStrings.GetString(38908), sqlC_Price
                            , DataAccessHelpers.ResourceStrings.GetString(38923), sqlCateGoryID
                            , DataAccessHelpers.ResourceStrings.GetString(315722), sqlC_Price
                            , DataAccessHelpers.ResourceStrings.GetString(39094), EscapeSqlLiteral(userid)
                            , DataAccessHelpers.ResourceStrings.GetString(39129), sqlPanicBuyWhere
                            , DataAccessHelpers.ResourceStrings.GetString(39176), sqlCMID };
                // The joined text is used as a format string with an array of null elements, so
                // any placeholder it contains becomes empty text, and one with an index beyond the
                // array length throws FormatException.
                until = string.Format(string.Concat(str), new object[DataAccessHelpers.IntConstants.GetIndex(127544)]);
            }
            else
            {
                System.Text.StringBuilder userWhere = new StringBuilder();
                // Builds the lookup text in userWhere, and the next line reads it back from that
                // builder.
                StringBuilder sbUserwhere = DataAccessHelpers.StringBuilderAppender.Append(userWhere, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(315886), EscapeSqlLiteral(userid), DataAccessHelpers.ResourceStrings.GetString(39298)));
                // Convert.ToString turns a null or DBNull scalar into an empty string, so an
                // unknown user matches neither value below and falls to the last template.
                string IdId = Convert.ToString(new DbHelperSQL(DBName).GetSingle(SingletonHolder116.ToText(userWhere), DataAccessHelpers.IntConstants.GetIndex(127548)));
                // The scalar is compared as text, so a value stored with different casing or
                // spacing does not match here.
                if (string.Equals(IdId, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    string[] str = {DataAccessHelpers.ResourceStrings.GetString(39341), sqlC_Price
                                , DataAccessHelpers.ResourceStrings.GetString(38923), sqlInfoID
                                , DataAccessHelpers.ResourceStrings.GetString(38866), sqlCMID
                                , DataAccessHelpers.ResourceStrings.GetString(38885), sqlC_Price
                                , DataAccessHelpers.ResourceStrings.GetString(38908), sqlCateGoryID
                                , DataAccessHelpers.ResourceStrings.GetString(39392), sqlPanicBuyWhere
                                , DataAccessHelpers.ResourceStrings.GetString(39176), sqlCMID };
                    until = string.Format(string.Concat(str), new object[DataAccessHelpers.IntConstants.GetIndex(127612)]);
                }
                else if (string.Equals(IdId, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    // This template differs from the one above only in the resource text before
                    // sqlPanicBuyWhere.
                    string[] str = {DataAccessHelpers.ResourceStrings.GetString(39502), sqlC_Price
                                , DataAccessHelpers.ResourceStrings.GetString(38923), sqlInfoID
                                , DataAccessHelpers.ResourceStrings.GetString(38866), sqlCMID
                                , DataAccessHelpers.ResourceStrings.GetString(38885), sqlC_Price
                                , DataAccessHelpers.ResourceStrings.GetString(38908), sqlCateGoryID
                                , DataAccessHelpers.ResourceStrings.GetString(39555), sqlPanicBuyWhere
                                , DataAccessHelpers.ResourceStrings.GetString(39176), sqlCMID };
                    until = string.Format(string.Concat(str), new object[DataAccessHelpers.IntConstants.GetIndex(127676)]);
                }
                else
                {
                    // Shares its opening pieces with the template above, then adds an extra price
                    // fragment and the escaped userid before the parid filter.
                    string[] str = {DataAccessHelpers.ResourceStrings.GetString(39502), sqlC_Price
                                , DataAccessHelpers.ResourceStrings.GetString(38923), sqlInfoID
                                , DataAccessHelpers.ResourceStrings.GetString(38866), sqlCMID
                                , DataAccessHelpers.ResourceStrings.GetString(38885), sqlC_Price
                                , DataAccessHelpers.ResourceStrings.GetString(38908), sqlCateGoryID
                                , DataAccessHelpers.ResourceStrings.GetString(316001), sqlC_Price
                                , DataAccessHelpers.ResourceStrings.GetString(39094), EscapeSqlLiteral(userid)
                                , DataAccessHelpers.ResourceStrings.GetString(39129), sqlPanicBuyWhere
                                , DataAccessHelpers.ResourceStrings.GetString(39176), sqlCMID };
                    until = string.Format(string.Concat(str), new object[DataAccessHelpers.IntConstants.GetIndex(127756)]);
                }
            }
            // Query returns a DataSet, and a table is picked from it by an index read from
            // IntConstants, so the SQL must produce at least that many result sets.
            return new DbHelperSQL(DBName).Query(until).Tables[DataAccessHelpers.IntConstants.GetIndex(127760)];
        }
    }
}
