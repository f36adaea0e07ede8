/*
 * Runs two read-only queries: each picks the database named by DbName through DbHelperSQL, runs
 * one SQL string and returns a single table from the resulting DataSet.
 */
using System.Data;
using System.Text;
using System.Data.OleDb;
using System.Data.Common;
using Support;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 类 名 称：WebEditionDataAccess
    /// 命名空间：DBUtility.WEBEditionName
    /// 文件版本：1.0
    /// 功能描述：方法类
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {

        /// <summary>
        /// 按条件获取数据
        /// </summary>
        /// <param name="contion">查询条件</param>
        /// <param name="DbName">数据库名称</param>
        /// <returns>数据表</returns>
        public override DataTable GetDataByDate(string contion,string DbName)
        {
                // The caller's condition is appended unchanged after a fixed SQL prefix from the
                // string table, so it must already be valid SQL there.
                string sql = StringConcatenator3.Concat(StringTable.GetString(344095), contion);
                // Returns one table, at an index resolved through IntConstants.
                return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(38528)];
        }

        /// <summary>
        /// 获取文件类型信息
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <returns>数据表</returns>
        public override DataTable GetImgType(string DbName)
        {
                // No caller input is added; the whole query comes from the string table.
                string sql = StringTable.GetString(344451);
                return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(38532)];
        }

    }
}
