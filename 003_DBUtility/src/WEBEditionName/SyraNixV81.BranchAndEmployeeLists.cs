/*
 * These methods build SQL command text by joining resource strings with caller-supplied values,
 * run it on the database named by DBName through DbHelperSQL, and return either one table of the
 * result or, for the count, a single scalar. Caller values go straight into the text, and filter
 * branches are picked by matching aSel against two resource strings.
 */
using System.Data;
using System.IO;
using System.Text;
using DBUtility.WEBEditionName.DataAccessHelpers;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            object[] objArray = new object[IntConstants.GetIndex(64032)];
            objArray[IntConstants.GetIndex(64036)] = ResourceStrings.GetString(166782);
            objArray[IntConstants.GetIndex(64040)] = parid;
            objArray[IntConstants.GetIndex(64044)] = ResourceStrings.GetString(165848);
            // The row bounds come from page, not page times pagesize, so page acts as a row
            // offset: with page 20 and pagesize 10, the upper bound is 30.
            objArray[IntConstants.GetIndex(64048)] = page + IntConstants.GetIndex(64052);
            objArray[IntConstants.GetIndex(64056)] = ResourceStrings.GetString(98173);
            objArray[IntConstants.GetIndex(64060)] = page + pagesize;
            objArray[IntConstants.GetIndex(64064)] = ResourceStrings.GetString(98184);
            string sql = string.Concat(objArray);
            return new DbHelperSQL(DBName).Query(sql).Tables[IntConstants.GetIndex(64068)];
        }

        public override int GetBranchCountBack(string parid, string DBName)
        {
            string aCondition = "";
            aCondition = SqlClauseBuilder.Append(aCondition, ResourceStrings.GetString(167134), parid, ResourceStrings.GetString(97044));
            // Convert.ToInt32 turns a null scalar into 0.
            return System.Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(aCondition));
        }

        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            string condition = string.Empty;
            // A non-empty parid gives a parid filter, and a null or empty one gives a fixed
            // default condition.
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid.Length != 0)
                {
                    condition = TextFormatter.Format(ResourceStrings.GetString(163986), parid, ResourceStrings.GetString(3626));
                }
            }
            else
            {
                condition = ResourceStrings.GetString(164011);
            }
            // A matching aSel with a non-null, non-empty aCondition replaces the parid condition
            // entirely. A null aCondition passes this check.
            if ((string.Equals(aSel, ResourceStrings.GetString(39499))) && (aCondition != ""))
            {
                condition = TextFormatter.Format(ResourceStrings.GetString(98283), aCondition, ResourceStrings.GetString(102952));
            }
            else if ((string.Equals(aSel, ResourceStrings.GetString(12982))) && (aCondition != ""))
            {
                condition = TextFormatter.Format(ResourceStrings.GetString(167341), aCondition, ResourceStrings.GetString(102952));
            }
            string cmdText = StringConcatenator3.Concat(ResourceStrings.GetString(167386), condition);
            return new DbHelperSQL(DBName).Query(cmdText).Tables[IntConstants.GetIndex(64072)];
        }

        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string strOne = string.Empty;
            // If aSel matches neither key, strOne stays empty and the base command runs with no
            // added clause. An empty aCondition is still inserted when a key matches.
            if (string.Equals(aSel, ResourceStrings.GetString(39499)))
            {
                strOne = SqlClauseBuilder.Append(strOne, ResourceStrings.GetString(167578), aCondition, ResourceStrings.GetString(102952));
            }
            else if (string.Equals(aSel, ResourceStrings.GetString(12982)))
            {
                strOne = SqlClauseBuilder.Append(strOne, ResourceStrings.GetString(167623), aCondition, ResourceStrings.GetString(102952));
            }
            string cmdText = StringConcatenator3.Concat(ResourceStrings.GetString(736992), strOne);
            return new DbHelperSQL(DBName).Query(cmdText).Tables[IntConstants.GetIndex(64076)];
        }

        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            string strOne = string.Empty;
            if (string.Equals(aSel, ResourceStrings.GetString(39499)))
            {
                strOne = SqlClauseBuilder.Append(strOne, ResourceStrings.GetString(167922), aCondition, ResourceStrings.GetString(102952));
            }
            else if (string.Equals(aSel, ResourceStrings.GetString(12982)))
            {
                strOne = SqlClauseBuilder.Append(strOne, ResourceStrings.GetString(167965), aCondition, ResourceStrings.GetString(102952));
            }
            string cmdText = StringConcatenator3.Concat(ResourceStrings.GetString(168012), strOne);
            if (strWhere != "")
            {
                // A null strWhere passes the check above, and ?? then makes it append nothing.
                cmdText = StringConcatenator3.Concat(cmdText, strWhere ?? "");
            }
            return new DbHelperSQL(DBName).Query(cmdText).Tables[IntConstants.GetIndex(64080)];
        }
    }
}
