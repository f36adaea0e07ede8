/*
 * Builds and runs SQLite queries for selecting customers: the first overload of each pair returns
 * one page of rows, and the second returns the matching total. Both filter customers by a parent
 * id, and the first pair can also filter by a code or name search term. Each pair builds its SQL
 * text through DbHelperSQL.FormatSql. Each query runs on the SQLite connection that DALUtil picks
 * for DBName.
 */
using DBUtility;
using Maticsoft.DBUtility;
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
	/// <summary>
	/// 实例化特定版本的基类
	/// </summary>
	public partial class AlarmSetReader : BaseWEBEditionName
	{
        /// <summary>
        /// 通过条件查询客户基本资料(客户信息选择)
        /// </summary>
        /// <param name="selType">选择类型（根据名称模糊，根据编码模糊）</param>
        /// <param name="nameORcode">输入的名称或者编码</param>
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strWhere = "";
            string subWhere = "";
            // An empty parid leaves only the always-true (1=1) condition, so no parent filter
            // applies; otherwise the escaped parid is joined onto it through StrSqlAddAnd.
            if (string.IsNullOrEmpty(parid))
            {
                subWhere = "(1=1) ";
            }
            else
            {
                subWhere = DbHelperSQL.StrSqlAddAnd("(1=1) ", EscapeSqlText(parid));
            }
            // The search term filters only when selType is exactly "code" or "name", because
            // Equals is case-sensitive; any other selType leaves the parent condition as it is.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType.Equals("code"))
                {
                    subWhere = DbHelperSQL.StrSqlAddAnd("odCustomer.code LIKE", EscapeSqlText(nameORcode));
                }
                else if (selType.Equals("name"))
                {
                    subWhere = DbHelperSQL.StrSqlAddAnd("customer.name LIKE", EscapeSqlText(nameORcode));
                }
            }
            // {0} is the WHERE text, {1} the page size and {2} the 1-based page number. For
            // example, pagesize 20 and page 3 give OFFSET (3-1)*20 = 40, which returns rows 41 to
            // 60. The CASE has no ELSE, so an isLocked value other than 0 or 1 yields a NULL
            // status.
            strWhere = DbHelperSQL.FormatSql(@"SELECT customer.parentId,customer.id,odCustomer.code AS number,customer.name,customer.mnemonicCode,customer.sort,customer.districtId,sUserInfo.userName AS adminName,customer.address,CASE isLocked WHEN 0 THEN ('启用') WHEN 1 THEN ('锁定') END status,customer.remark,customer.linkman,customer.tel,customer.mobile,customer.fax,customer.email,customer.isLocked,customer.parentType
											 FROM (cust)customer
											 LEFT JOIN odCustomer
											 ON odCustomer.id=customer.odCustomerid
											 LEFT JOIN sUserInfo 
											 ON sUserInfo.id=customer.adminId
											 WHERE {0} limit {1} offset ({2}-1)*{1}", subWhere, pagesize, page);
            // Query returns a DataSet, and only its first table is handed back.
            return DbHelperSQL.Query(DALUtil.ConnectionName(DALUtil.EnumsDatasource.SQLITECONN, DBName), strWhere).Tables[0];
        }
        /// <summary>
        /// 客户信息选择 总数量
        /// </summary>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            // Builds the same WHERE text as the paged overload, so the count covers the same rows
            // the pages are cut from.
            string strWhere = "";
            string subWhere = "";
            if (string.IsNullOrEmpty(parid))
            {
                subWhere = "(1=1) ";
            }
            else
            {
                subWhere = DbHelperSQL.StrSqlAddAnd("(1=1) ", EscapeSqlText(parid));
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType.Equals("code"))
                {
                    subWhere = DbHelperSQL.StrSqlAddAnd("odCustomer.code LIKE", EscapeSqlText(nameORcode));
                }
                else if (selType.Equals("name"))
                {
                    subWhere = DbHelperSQL.StrSqlAddAnd("customer.name LIKE", EscapeSqlText(nameORcode));
                }
            }
            strWhere = DbHelperSQL.FormatSql(@"SELECT COUNT(*) 
                                            FROM (cust)customer
                                            LEFT JOIN odCustomer
                                            ON odCustomer.id=customer.odCustomerid
                                            LEFT JOIN sUserInfo 
                                            ON sUserInfo.id=customer.adminId
                                            WHERE {0}", subWhere);
            // The single COUNT(*) value is converted with Convert.ToInt32 to give the total for
            // paging.
            return Convert.ToInt32(DbHelperSQL.GetSingle(DALUtil.ConnectionName(DALUtil.EnumsDatasource.SQLITECONN, DBName), strWhere));
        }
        /// <summary>
        /// 供应商信息选择列表
        /// </summary>
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            if (string.IsNullOrEmpty(parid))
            {
                parid = "#01"; //如果为空 则默认类别为供应商
            }
            // Arguments map by position: {0} is pagesize, {1} is page and {2} is the escaped
            // parid. The parid lands inside a quoted string literal. Page 1 gives OFFSET 0.
            string strWhere = DbHelperSQL.FormatSql(@"SELECT customer.*
		                                                                 FROM(c) [customer]
		                                                                 WHERE customer.parentId = '{2}' 
	                                                                LIMIT {0} OFFSET ({1}-1)*{0}  ", pagesize, page, EscapeSqlText(parid));
            return DbHelperSQL.Query(DALUtil.ConnectionName(DALUtil.EnumsDatasource.SQLITECONN, DBName), strWhere).Tables[0];
        }
        /// <summary>
        /// 供应商信息选择 总数
        /// </summary>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            // Here parid is used exactly as passed, with no empty-value default, and placed inside
            // the quoted literal.
            string strWhere = DbHelperSQL.FormatSql(@"SELECT count(*)
		                                                                 FROM(c) [customer]
		                                                                 WHERE customer.parentId = '{0}' ", EscapeSqlText(parid));
            // GetSingle returns the one count value, which is converted to int for the caller.
            return Convert.ToInt32(DbHelperSQL.GetSingle(DALUtil.ConnectionName(DALUtil.EnumsDatasource.SQLITECONN, DBName), strWhere));
        }
	}
}//Namespace
