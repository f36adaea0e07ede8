/*
 * Builds branch and user list queries and sends them, with a database name, through RESTfulFul,
 * turning the replies into a DataTable or an int. The branch methods send a JSON request object,
 * while the user methods send a "tUser where 1=1 ..." clause. The user methods pick filters from
 * aSel: "1" selects by EmployeeID and "4" by branch.
 */
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region EmployeeOrUserListBack

        /// <summary>
        /// 获取机构分页列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid">父ID</param>
        /// <returns></returns>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            // page is used as a zero-based row offset, not a page number: for page=20 and
            // pagesize=10 the range is startnum 21 to endnum 30.
            string strSql = "{\"parid\":\"" + parid + "\",\"startnum\":" + (page + 1) + ",\"ordertype\":\"desc\",\"endnum\":" + (page + pagesize) + ",\"tablename\":\"tBranch\"}";
            return QueryForTable(RESTfulFul(DBName, strSql), GetBranchBack1);
        }

        /// <summary>
        /// 获取机构数目
        /// </summary>
        /// <param name="parid">父ID</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetBranchCountBack(string parid, string DBName)
        {
            string strWhere = "";
            // The isgetpagecount flag asks for a count instead of rows; the reply is parsed to
            // int.
            strWhere += "{\"tablename\":\"tBranch\",\"where\":\"ID=" + parid + " and Status=0 and BranchTypeID =2\",\"isgetpagecount\":\"pagecount\"}";//默认不选择已经删除的机构
            return ParseHelper<int>(QueryForInt(RESTfulFul(DBName, strWhere)));
        }
        #endregion EmployeeOrUserListBack

        #region 分层审批流程

        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            string strWhere = string.Empty;
            if (!string.IsNullOrWhiteSpace(parid))
            {
                // When parid parses to 0, no branch filter is added; an empty or blank parid
                // filters on tBranch.Status instead.
                if (ParseHelper<int>(parid) != 0)
                {
                    strWhere = " and cepid = '" + EscapeSqlText(parid) + "' and Status=0";
                }
            }
            else
            {
                strWhere = " and tBranch.Status=0";
            }
            // This assignment replaces the parid filter chosen above instead of adding to it.
            if (aSel == "1" && aCondition != "")
            {
                strWhere = " and EmployeeID = '" + EscapeSqlText(aCondition) + "'";
            }
            else if (aSel == "4")
            {
                if (aCondition != "")
                {
                    strWhere = " and cepid = '" + EscapeSqlText(aCondition) + "' ";
                }
            }
            // "1=1" lets every filter start with " and"; active-user status is added whatever aSel
            // is.
            string strSql = "tUser where 1=1" + strWhere + " and tUser.status=0";
            return QueryForTable(RESTfulFul(DBName, strSql), GetOriginatorSList1);
        }

        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string strWhere = string.Empty;
            // Any aSel other than "1" or "4" adds no filter, so all tUser rows are asked for.
            if (aSel == "1")
            {
                strWhere += " and tUser.EmployeeID='" + EscapeSqlText(aCondition) + "'";
            }
            else if (aSel == "4")
            {
                strWhere += " and tUser.currentbranchid='" + EscapeSqlText(aCondition) + "'";
            }
            string strSql = "tUser where 1=1" + strWhere;
            return QueryForTable(RESTfulFul(DBName, strSql), GetOriginatorSList1);
        }

        /// <summary>
        /// 获取用户列表
        /// </summary>
        /// <param name="aSel"></param>
        /// <param name="aCondition"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            string strWhere1 = string.Empty;
            if (aSel == "1")
            {
                strWhere1 += " and tUser.EmployeeID='" + EscapeSqlText(aCondition) + "'";
            }
            else if (aSel == "4")
            {
                strWhere1 += " and tUser.currentbranchid='" + EscapeSqlText(aCondition) + "'";
            }
            string strSql = "tUser where 1=1" + strWhere1;
            // The caller's strWhere is appended as is, so it must begin with a connective such as
            // " and".
            if (strWhere != "")
            {
                strSql += strWhere + "";
            }
            // The rows are mapped with GetOriginatorSList2, not the GetOriginatorSList1 used by
            // the other user lists.
            return QueryForTable(RESTfulFul(DBName, strSql), GetOriginatorSList2);
        }
        #endregion 分层审批流程
    }
}
