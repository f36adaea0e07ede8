/*
 * Runs queries on the database chosen by DbName and returns one DataTable from each result set,
 * picked by an index from Support.IntConstants.GetIndex.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        public override DataTable GetDataByDate(string contion, string DbName)
        {
            // The caller's condition text is inserted into the SqlDao.getDataByDate3 template as
            // its first format argument.
            string strSql = string.Format(SqlDao.getDataByDate3, contion);
            return DbHelperSQL.getDataBase(DbName).Query(strSql).Tables[Support.IntConstants.GetIndex(130116)];
        }

        public override DataTable GetImgType(string DbName)
        {
            string strSql = "SELECT * FROM paikebiao_ysimgType";
            return DbHelperSQL.getDataBase(DbName).Query(strSql).Tables[Support.IntConstants.GetIndex(130120)];
        }
    }
}
