/*
 * Both methods build a query for the AccountNo, LoginName, OperatorName and OperatorNo of
 * operbaseinfo rows whose AccountNo appears as an OperatorID in myqengineopeinfo. They run it on
 * the named database through DbHelperSQL and return one table of the result. aSel decides how
 * aCondition is added: as a raw clause, as a quoted OrgCode comparison, or, for any other value,
 * not at all. GetUserListMore also appends strWhere to the end of the query.
 */
using System;
using System.Data;
using System.Linq;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader: BaseWEBEditionName
    {
        /// <summary>
        /// 获取操作员列表
        /// </summary>
        /// <param name="aSel">查询类型</param>
        /// <param name="aCondition">查询条件</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>AccountNo 账户，LoginName 登录名，OperatorName 操作员名称，OperatorNo 操作员编号</returns>
        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string strSql = string.Empty;
            // For this selector aCondition is inserted verbatim after "and", so it must already be
            // a complete SQL predicate.
            if (aSel == "39499")
            {
                strSql += string.Format(@" and {0} ", aCondition);
            }
            else if (aSel == "12982")
            {
                // Null becomes empty and each single quote is doubled to keep one string literal,
                // e.g. O'Hara gives 'O''Hara'.
                strSql += string.Format(@" and  OrgBasisInfo.OrgCode = '{0}' ", (aCondition ?? "").Replace("'", "''"));
            }
   
            // strSql is empty or starts with " and ", so it can follow the IN subquery directly.
            var strFormat = string.Format(@"SELECT
operbaseinfo.AccountNo,operbaseinfo.LoginName,operbaseinfo.OperatorName,operbaseinfo.OperatorNo
from
operbaseinfo where  AccountNo in (select OperatorID from myqengineopeinfo) {0}", strSql);
            return new DbHelperSQL(DBName).Query(strFormat).Tables[DataAccessHelpers.IntConstants.GetIndex(106388)];
        }

        /// <summary>
        /// 获取操作员列表  
        /// </summary>
        /// <param name="aSel">查询类型</param>
        /// <param name="aCondition">查询条件</param>
        /// <param name="strWhere">附加查询条件</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>AccountNo 账户，LoginName 登录名，OperatorName 操作员名称，OperatorNo 操作员编号</returns>
        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            string strSql = string.Empty;
            if (aSel == "39499")
            {
                strSql += string.Format(@" and {0} ", aCondition);
            }
            else if (aSel == "12982")
            {
                strSql += string.Format(@" and  OrgBasisInfo.OrgCode = '{0}' ", (aCondition ?? "").Replace("'", "''"));
            }
   
            var strFormat = string.Format(@"SELECT
operbaseinfo.AccountNo,operbaseinfo.LoginName,operbaseinfo.OperatorName,operbaseinfo.OperatorNo
from
operbaseinfo where  AccountNo  in (select OperatorID from myqengineopeinfo) {0}", strSql);
            // strWhere is appended with no separator, so it must bring its own leading space. A
            // null strWhere passes this test, but null + "" yields an empty string, so nothing is
            // added.
            if (strWhere != "")
            {
                strFormat = strFormat + (strWhere + "");            
            }
            
            return new DbHelperSQL(DBName).Query(strFormat).Tables[DataAccessHelpers.IntConstants.GetIndex(106392)];
        }
    }
}
