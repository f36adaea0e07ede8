/*
 * Builds SQL text for returned purchase bills, employees, originators and users, then runs it on
 * the database that DBName selects. Caller-supplied values go through EscapeSql and are inserted
 * into fragments from StringTable or into BaseSpClass format templates. Each query passes through
 * MainSQL.XPlusTop90DB with the connection string from DBHelperSQL.ConnectionStringList before
 * DbHelperSQL executes it. No state is shared between the methods.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 标准版 网页版 退补采购
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 获取待退补采购单
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            // The appended bounds are page + 1 and page + pagesize; with page 20 and pagesize 10
            // they are 21 and 30, so page is added directly and is not multiplied by pagesize.
            string BranchBackSql = StringTable.GetString(166782) + EscapeSql(parid) + StringTable.GetString(165848) + (page + 1) +
                                   StringTable.GetString(98173) + (page + pagesize) + StringTable.GetString(98184);

            // Only the first result table of the query is returned.
            return DbHelperSQL.Query(MainSQL.XPlusTop90DB(DBHelperSQL.ConnectionStringList(DBName), BranchBackSql)).Tables[0];
        }
        /// <summary>
        /// 获取待退补采购单记录数
        /// </summary>
        /// <returns></returns>
        public override int GetBranchCountBack(string parid, string DBName)
        {
            string whereSql = ""; 
            whereSql += StringTable.GetString(167134) + EscapeSql(parid) + StringTable.GetString(97044);
            // Returns the count that DbHelperSQL computes for this built statement, for use
            // alongside the paged GetBranchBack.
            return DbHelperSQL.GetCount(MainSQL.XPlusTop90DB(DBHelperSQL.ConnectionStringList(DBName), whereSql));
        }

        /// <summary>
        /// 查询职员
        /// </summary>
        /// <returns></returns>
        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            string whereSql = string.Empty; //开启单据归类查询
            // A blank parid uses EmployeeCloseWhere, "0" leaves whereSql empty, and any other
            // value fills EmployeeParidWhere; a non-numeric value makes Convert.ToInt32 throw.
            if (!string.IsNullOrWhiteSpace(parid))
            {
                if (Convert.ToInt32(parid) != 0)
                {
                    whereSql = string.Format(BaseSpClass.EmployeeParidWhere, parid);
                }
            }
            else
            {
                whereSql = BaseSpClass.EmployeeCloseWhere;
            }

            // A non-empty search condition replaces the parid filter instead of adding to it, and
            // an empty condition keeps that filter.
            if (aSel == "按帐号编号" && aCondition != "")
            {
                whereSql = string.Format(BaseSpClass.EmployeeNumberWhere, EscapeSql(aCondition));
            }
            else if (aSel == "按帐号名称" && aCondition != "")
            {
                whereSql = string.Format(BaseSpClass.EmployeeNameWhere, EscapeSql(aCondition));
            }

            string strSql = string.Format(BaseSpClass.EmployeeListSql, whereSql);
            return DbHelperSQL.Query(MainSQL.XPlusTop90DB(DBHelperSQL.ConnectionStringList(DBName), strSql)).Tables[0];
        }
        /// <summary>
        /// 获取客户资料
        /// </summary>
        /// <returns></returns>
        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string whereSql = string.Empty;
            // There is no empty-condition check here, so an empty aCondition still produces a
            // filter; any other aSel leaves whereSql empty.
            if (aSel == "按帐号编号")
            {
                whereSql = string.Format(BaseSpClass.OriginatorNumberWhere, EscapeSql(aCondition));
            }
            else if (aSel == "按帐号名称")
            {
                whereSql = string.Format(BaseSpClass.OriginatorNameWhere, EscapeSql(aCondition));
            }
            string strSql = string.Format(BaseSpClass.OriginatorListSql, whereSql);

            return DbHelperSQL.Query(MainSQL.XPlusTop90DB(DBHelperSQL.ConnectionStringList(DBName), strSql)).Tables[0];
        }
        /// <summary>
        /// 获取用户资料
        /// </summary>
        /// <returns></returns>
        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            string whereSql = string.Empty;
            if (aSel == "按帐号编号")
            {
                whereSql = string.Format(BaseSpClass.UserNumberWhere, EscapeSql(aCondition));
            }
            else if (aSel == "按帐号名称")
            {
                whereSql = string.Format(BaseSpClass.UserNameWhere, EscapeSql(aCondition));
            }

            string strSql = string.Format(BaseSpClass.UserListSql, whereSql);

            // strWhere is appended without EscapeSql, so callers pass finished SQL; a null
            // strWhere passes this test and ?? turns it into an empty string.
            if (strWhere != "")
            {
                strSql += (strWhere ?? "");
            }
            return DbHelperSQL.Query(MainSQL.XPlusTop90DB(DBHelperSQL.ConnectionStringList(DBName), strSql)).Tables[0];

        }
    }
}
