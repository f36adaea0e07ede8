using System.Data;
using DBUtility;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 版本三映射
    /// 功能概要：解决版本升级过程中版本前后需要执行操作和操作语句一样，但所引用参数不同的问题
    /// 例如：用户功能A在version3.0 需要执行语句B，即view.cusbaifang 语句
    /// 版本3.5时检索条件改变。。。。。。版本2.8时检索条件也改变。。。。。。。
    /// </summary>
    /// 
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>
        /// 获取客户拜访列表（一人对应一个客户）在同一查询时间段内多次拜访只显示一次
        /// </summary>
        /// <param name="page">起始条数</param>
        /// <param name="pagesize">每页显示数</param>
        /// <param name="count">总记录条数</param>
        /// <param name="userid"> 用户账号组</param>
        /// <param name="begindate">拜访时间查询绑定</param>
        /// <param name="enddate">拜访时间查询绑定</param>
        /// <param name="DBName">数据帐套</param>
        /// <returns></returns>
        public abstract DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName);

        /// <summary>
        /// 获取客户拜访记录列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="state"></param>
        /// <param name="billid"></param>
        /// <param name="billdate"></param>
        /// <param name="enddate"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public abstract DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName);

        /// <summary>
        /// 当人员隶属某个部门职位时，查询该部门下的所有人员的拜访计划条数
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="strdate">拜访时间</param>
        /// <param name="enddate">截止时间</param>
        /// <param name="etypeid">职能部门ID</param>
        /// <param name="LoginId"></param>
        /// <param name="DBName">数据帐套</param>
        /// <returns></returns> 
        public abstract int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName);

        /// <summary>
        /// Whether a name can stand as a column name in SQL: letters, digits and '_' only.
        /// Null or empty input returns false.
        /// </summary>
        protected static bool IsColumnName(string name)
        {
            // Null and "" are rejected before the loop, because an empty string would skip the
            // loop and return true.
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            foreach (char c in name)
            {
                // char.IsLetterOrDigit uses Unicode categories, so Chinese characters and
                // full-width digits pass as well as ASCII ones. A character outside the BMP
                // arrives as two surrogate chars, which are not letters, so it is rejected.
                // Spaces, '.', '[' and ']' fail, so "dbo.col" and "[col]" return false.
                if (!char.IsLetterOrDigit(c) && c != '_')
                {
                    return false;
                }
            }
            // Only the kind of each character is checked, not its position, so "1col" returns
            // true.
            return true;
        }
    }
}
