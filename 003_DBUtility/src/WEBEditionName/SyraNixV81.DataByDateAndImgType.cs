/*
 * Runs two SQL queries on a database picked by name, one with a caller-supplied condition and one
 * fixed, each returning one table from the result.
 */
using System.Data;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override DataTable GetDataByDate(string contion, string DbName)
        {
            // The condition is appended unchanged after the stored query text, so it must be valid
            // SQL for that spot.
            string cndstr = Support.StringConcatenator3.Concat(Support.StringTable.GetString(344095), contion);
            return DbHelperSQL.getDataBase(DbName).Query(cndstr).Tables[Support.IntConstants.GetIndex(71060)];
        }
        public override DataTable GetImgType(string DbName)
        {
            string cndstr = Support.StringTable.GetString(344451);
            return DbHelperSQL.getDataBase(DbName).Query(cndstr).Tables[Support.IntConstants.GetIndex(71064)];
        }
    }
}
