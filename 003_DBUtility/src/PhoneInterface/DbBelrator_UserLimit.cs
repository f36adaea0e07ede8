/*
 * Reads Belrator_UserLimit or Belrator_UserPriceLimit rows that match a caller-supplied where
 * condition from a named database, through DbHelperSQLP.Query. Both queries sort rows by row_id
 * from highest to lowest.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//Please add references
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_UserLimit
    /// </summary>
    public class DbBelrator_UserLimit
    {
        public DbBelrator_UserLimit()
        { }
        #region  ExtensionMethod
        /// <summary>
        /// 获得用户限制数据列表
        /// </summary>
        public DataSet GetCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_UserLimit ");
            strSql.Append(@" where " + strWhere);
            // The order by is appended after the caller's condition. strWhere must therefore be a
            // bare condition and cannot carry its own order by.
            strSql.Append(@" order by row_id desc ");
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }

        /// <summary>
        /// 获得用户价格限制数据列表
        /// </summary>
        public DataSet GetPriceCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" select * from Belrator_UserPriceLimit ");
            strSql.Append(@" where " + strWhere);
            strSql.Append(@" order by row_id desc ");
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }
        #endregion  ExtensionMethod
    }
}
