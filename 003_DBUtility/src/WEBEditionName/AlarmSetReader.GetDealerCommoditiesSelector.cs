/*
 * Builds one SQL statement that selects dealer commodities and returns its rows as a DataTable.
 * The statement is pieced together from fragments looked up in DataAccessHelpers.ResourceStrings,
 * four shared pattern and condition fragments, a parid-dependent region fragment and, in some
 * layouts, the escaped userid. The layout is picked first by whether userid equals a fixed
 * resource value, and otherwise by a state value read from the database for that user. Each
 * database call opens its own DbHelperSQL on DBName.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            string partnerSqlWhere = "";
            string rptParentRegionsql = "";
            string patternser1 = "";
            string patternser2 = "";
            string condition1 = "";
            string condition2 = "";
            // This check and the next are complements, so exactly one runs: a non-empty parid is
            // escaped into a formatted region fragment, while a null or empty parid gets a fixed
            // fragment instead.
            if ((parid != "") && parid != null)
            {
                rptParentRegionsql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(38662), EscapeSqlValue(parid), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            if (string.Equals(parid, "") || parid == null)
            {
                rptParentRegionsql = DataAccessHelpers.ResourceStrings.GetString(660405);
            }
            // These four fragments appear in every layout below, some more than once, so changing
            // one of these resources changes all branches.
            patternser1 = DataAccessHelpers.ResourceStrings.GetString(38728);
            patternser2 = DataAccessHelpers.ResourceStrings.GetString(38749);
            condition1 = DataAccessHelpers.ResourceStrings.GetString(38768);
            condition2 = DataAccessHelpers.ResourceStrings.GetString(38787);
            // A userid equal to this resource value skips the state lookup and gets its own
            // layout, which still filters on the escaped userid.
            if (string.Equals(userid, DataAccessHelpers.ResourceStrings.GetString(38804)))
            {
                // string.Format treats each null argument as an empty string, so any placeholders
                // in the joined text are replaced with nothing. Literal braces in a fragment must
                // be doubled, and the IntConstants array length must exceed the highest
                // placeholder index, or Format throws.
                string[] patArray1 = {
			DataAccessHelpers.ResourceStrings.GetString(315673),
			patternser2,
			DataAccessHelpers.ResourceStrings.GetString(38866),
			condition2,
			DataAccessHelpers.ResourceStrings.GetString(38885),
			patternser1,
			DataAccessHelpers.ResourceStrings.GetString(38908),
			patternser1,
			DataAccessHelpers.ResourceStrings.GetString(38923),
			condition1,
			DataAccessHelpers.ResourceStrings.GetString(315722),
			patternser1,
			DataAccessHelpers.ResourceStrings.GetString(39094),
			EscapeSqlValue(userid),
			DataAccessHelpers.ResourceStrings.GetString(39129),
			rptParentRegionsql,
			DataAccessHelpers.ResourceStrings.GetString(39176),
			condition2
		}; partnerSqlWhere = string.Format(string.Concat(patArray1), new object[DataAccessHelpers.IntConstants.GetIndex(111508)]);
            }
            else
            {
                StringBuilder strSql = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(315886), EscapeSqlValue(userid), DataAccessHelpers.ResourceStrings.GetString(39298)));
                // Convert.ToString turns a null or DBNull scalar into an empty string, so a user
                // with no state row matches neither comparison below and falls through to the last
                // layout.
                string getpartnerState = Convert.ToString(new DbHelperSQL(DBName).GetSingle(Support.SingletonHolder116.ToText(strSql), DataAccessHelpers.IntConstants.GetIndex(111512)));
                if (string.Equals(getpartnerState, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    // Cat2 and Cat3 differ only in their first and eleventh fragments, and neither
                    // adds the escaped userid, unlike the other two layouts.
                    string[] Cat2 = {
				DataAccessHelpers.ResourceStrings.GetString(39341),
				patternser1,
				DataAccessHelpers.ResourceStrings.GetString(38923),
				patternser2,
				DataAccessHelpers.ResourceStrings.GetString(38866),
				condition2,
				DataAccessHelpers.ResourceStrings.GetString(38885),
				patternser1,
				DataAccessHelpers.ResourceStrings.GetString(38908),
				condition1,
				DataAccessHelpers.ResourceStrings.GetString(39392),
				rptParentRegionsql,
				DataAccessHelpers.ResourceStrings.GetString(39176),
				condition2
			}; partnerSqlWhere = string.Format(string.Concat(Cat2), new object[DataAccessHelpers.IntConstants.GetIndex(111576)]);
                }
                else if (string.Equals(getpartnerState, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    string[] Cat3 = {
				DataAccessHelpers.ResourceStrings.GetString(39502),
				patternser1,
				DataAccessHelpers.ResourceStrings.GetString(38923),
				patternser2,
				DataAccessHelpers.ResourceStrings.GetString(38866),
				condition2,
				DataAccessHelpers.ResourceStrings.GetString(38885),
				patternser1,
				DataAccessHelpers.ResourceStrings.GetString(38908),
				condition1,
				DataAccessHelpers.ResourceStrings.GetString(39555),
				rptParentRegionsql,
				DataAccessHelpers.ResourceStrings.GetString(39176),
				condition2
			}; partnerSqlWhere = string.Format(string.Concat(Cat3), new object[DataAccessHelpers.IntConstants.GetIndex(111640)]);
                }
                else
                {
                    // Cat4 begins like Cat3 but replaces its eleventh fragment with one followed
                    // by patternser1 and the escaped userid before the region fragment, making it
                    // the only state-driven layout tied to the user.
                    string[] Cat4 = {
				DataAccessHelpers.ResourceStrings.GetString(39502),
				patternser1,
				DataAccessHelpers.ResourceStrings.GetString(38923),
				patternser2,
				DataAccessHelpers.ResourceStrings.GetString(38866),
				condition2,
				DataAccessHelpers.ResourceStrings.GetString(38885),
				patternser1,
				DataAccessHelpers.ResourceStrings.GetString(38908),
				condition1,
				DataAccessHelpers.ResourceStrings.GetString(316001),
				patternser1,
				DataAccessHelpers.ResourceStrings.GetString(39094),
				EscapeSqlValue(userid),
				DataAccessHelpers.ResourceStrings.GetString(39129),
				rptParentRegionsql,
				DataAccessHelpers.ResourceStrings.GetString(39176),
				condition2
			}; partnerSqlWhere = string.Format(string.Concat(Cat4), new object[DataAccessHelpers.IntConstants.GetIndex(111720)]);
                }
            }
            // Runs the assembled text on a new DbHelperSQL for DBName and returns the table found
            // at the IntConstants index in the result's Tables.
            return new DbHelperSQL(DBName).Query(partnerSqlWhere).Tables[DataAccessHelpers.IntConstants.GetIndex(111724)];
        }
    }
}
