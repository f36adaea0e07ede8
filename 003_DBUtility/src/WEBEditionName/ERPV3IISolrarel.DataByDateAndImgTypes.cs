/*
 * Each method reads stored query text from Support.StringTable, runs it on the database named by
 * DbName through DbHelperSQL.getDataBase(DbName).Query, and returns one table from the resulting
 * DataSet. The table is picked by an index from Support.IntConstants. The methods share no state
 * and can be called in any order.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Text;
using DBUtility.WEBEditionName;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 按条件获取数据
        /// </summary>
        /// <param name="contion"></param>
        /// <param name="DbName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetDataByDate(string contion, string DbName)
        {
            // The caller's condition is appended as-is after the stored query text, so it must
            // already be valid SQL in that position.
            string cmdText = Support.StringConcatenator3.Concat(Support.StringTable.GetString(344095), contion);
            // The result set must contain the table at the looked-up index, or the Tables indexer
            // throws.
            return DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[Support.IntConstants.GetIndex(55716)];
        }

        /// <summary>
        /// 获取证件类型
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetImgType(string DbName)
        {
            // Unlike GetDataByDate, no caller input enters the query; only the database choice
            // varies.
            string cmdText = Support.StringTable.GetString(344451);
            return DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[Support.IntConstants.GetIndex(55720)];
        }
    }
}
