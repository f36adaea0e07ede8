/*
 * Returns every row of Belrator_Sysdata from the named database as a DataSet through
 * DbHelperSQLP.Query, and keeps no state between calls.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//Please add references
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_Sysdata
    /// </summary>
    public class DBBelrator_Sysdata
    {
        public DBBelrator_Sysdata()
        { }
        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Data.DataSet GetCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // No where clause is built, so the result is always the whole table.
            strSql.Append("select * from Belrator_Sysdata ");
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }
        #endregion  ExtensionMethod
    }
}
