using System.Data;

namespace BLL.SysOptions
{
    /// <summary>The system options (table sys_options) of the default connection.</summary>
    public class sys_options
    {
        /// <summary>The options that the where-clause picks; all of them when it is blank.</summary>
        public DataSet GetList(string strWhere)
        {
            string sql = "select * from sys_options";
            if (strWhere != null && strWhere.Trim() != "")
            {
                sql += " where " + strWhere;
            }
            return DBUtility.DbHelperSQL.Query(sql);
        }
    }
}
