/*
 * Runs stored SQL texts against the database named by DbName and returns one table from each
 * result set: GetDataByDate appends a caller condition to its query, and GetImgType runs a fixed
 * query.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        public override DataTable GetDataByDate(string contion, string DbName)
        {
            // The condition is appended unchanged after the stored text, so it must already read
            // as valid SQL there.
            string str_sql = Support.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(344095), contion);
            return new DbHelperSQL(DbName).Query(str_sql).Tables[DataAccessHelpers.IntConstants.GetIndex(113392)];
        }

        public override DataTable GetImgType(string DbName)
        {
            string str_sql = DataAccessHelpers.ResourceStrings.GetString(344451);
            return new DbHelperSQL(DbName).Query(str_sql).Tables[DataAccessHelpers.IntConstants.GetIndex(113396)];
        }

    }
}
