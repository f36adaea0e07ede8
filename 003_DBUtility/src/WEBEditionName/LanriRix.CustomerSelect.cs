/*
 * Reads store login users and the customer table (med_client) from a database chosen per call,
 * building SQL text and running it through SQLHelper on a connection derived from
 * BaseSystemInfo.ConnStr and the given database name. The customer queries come in pairs: an
 * overload returning one page of rows and an overload returning the matching total. The front-end
 * pair filters by parid, then by name or code. The back-end pair filters by BS_Flag. Each pair
 * builds the same filter, so its page and total describe the same set of rows.
 */
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        #region 根据数据库名称，返回登录的用户
        /// <summary>
        /// 根据数据库名称，返回登录的用户
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        public override DataTable GetLoginUserList(string DbName)
        {
            // Only users whose trimmed usertype is 门店, with enabled = 1 and del = '0', are
            // returned, sorted by userid.
            string strSql = @"SELECT userid, cname 
                             FROM  dbo.HA_USER_REG 
                             WHERE (LTRIM(RTRIM(usertype)) = '门店') AND (enabled = 1) AND (del = '0') 
                             ORDER BY userid";

            // The text has no braces, so string.Format returns it unchanged.
            string strSql2 = string.Format(strSql);
            return SQLHelper.OpenSql(SQLHelper.GetSqlCon(SQLHelper.ModifySqlConnDbName(BaseSystemInfo.ConnStr, DbName)), strSql2);
        }

        #endregion

        #region 客户资料（前台下单）

        #region 获取客户资料DataTable
        /// <summary>
        /// 获取客户资料DataTable
        /// </summary>
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strSql = "";
            string strWhere = "";
            // Without parid the query starts from the not-deleted condition only; with parid it
            // starts from Functions.GetSearchWhere applied to the client column.
            if (String.IsNullOrEmpty(parid))
            {
                // 没有登录，就只看看本公司的，禁止其他公司的也能看的情况
                strWhere = @" WHERE word_del in ('False','0') ";
            }
            else
            {
                strWhere = Functions.GetSearchWhere("WHERE", parid, "client");
            }

            // An empty search text adds no filter, and so does a selType other than exactly "NAME"
            // or "CODE", because Equals is case-sensitive.
            if (!String.IsNullOrEmpty(nameORcode))
            {
                if (selType.Equals("NAME"))
                { // 按客户名称检索
                    // The clause built so far is passed back in, so the name filter is added to
                    // the parid filter.
                    strWhere = Functions.GetSearchWhere(strWhere, nameORcode, "cname");
                }
                else if (selType.Equals("CODE"))
                { // 按客户编码检索
                    strWhere = Functions.GetSearchWhere(strWhere, nameORcode, "client");
                }
            }

            // 增加分页查询，只读出没有删除的
            strSql = strSql + string.Format(@"SELECT * FROM (SELECT TOP {1} *, ROW_NUMBER() OVER (ORDER BY client) AS rno1 FROM med_client {0} and word_del in ('False','0') ORDER BY client
                                 ) AS t WHERE rno1 > {2}", strWhere, pagesize, page);

            // The page query numbers rows by client, so the order of rows is the same on every
            // call.
            return SQLHelper.OpenSql(SQLHelper.GetSqlCon(SQLHelper.ModifySqlConnDbName(BaseSystemInfo.ConnStr,DBName)), strSql);
        }

        #endregion


        #region 获取客户资料的总数
        /// <summary>
        /// 获取客户资料的总数
        /// </summary>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string strSql = "";
            string strSql2 = "";
            if (String.IsNullOrEmpty(parid))
            {
                // 没有登录，就只看看本公司的，禁止其他公司的也能看的情况
                strSql2 = @" WHERE word_del in ('False','0') ";
            }
            else
            {
                strSql2 = Functions.GetSearchWhere("WHERE", parid, "client");
            }

            // Keep this logic the same as in the paged overload, or the total will not match the
            // pages.
            if (!String.IsNullOrEmpty(nameORcode))
            {
                if (selType.Equals("NAME"))
                { // 按客户名称检索
                    strSql2 = Functions.GetSearchWhere(strSql2, nameORcode, "cname");
                }
                else if (selType.Equals("CODE"))
                { // 按客户编码检索
                    strSql2 = Functions.GetSearchWhere(strSql2, nameORcode, "client");
                }
            }

            // 只读出没有删除的
            strSql = strSql + @"SELECT COUNT(client) AS _xz_ 
                            FROM med_client " + strSql2 + " and word_del in ('False','0') ";

            // COUNT always yields exactly one row, so Rows[0] exists. Its _xz_ value is read as
            // text, trimmed and parsed to int.
            return int.Parse(SQLHelper.OpenSql(SQLHelper.GetSqlCon(SQLHelper.ModifySqlConnDbName(BaseSystemInfo.ConnStr, DBName)), strSql).Rows[0]["_xz_"].ToString().Trim());
        }


        /// <summary>
        /// 获取客户资料DataTable
        /// </summary>
        /// <param name="pagesize">显示条数</param>
        /// <param name="page">页数</param>
        /// <param name="parid">登录者BS_FLAG</param>
        /// <param name="DBName">数据库连接</param>
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            // An empty parid falls back to the BS_Flag value 8888888, as in the matching count
            // overload.
            if(String.IsNullOrEmpty(parid))
            {
                parid = "8888888";
            }

            // The page value is compared directly with rno1, so it acts as a row offset. For
            // example, pagesize 10 and page 20 return rows 21 to 30. Single quotes in parid are
            // doubled so that the value stays inside the string literal.
            string strSql = string.Format(@"SELECT TOP {0} * FROM (
                                    SELECT *, ROW_NUMBER() OVER (ORDER BY client) AS rno1
                                FROM med_client WHERE BS_Flag = '{2}' 
                                and word_del in ('False','0')
                                ) AS t
                                WHERE rno1 > {1}", pagesize, page, parid.Replace("'", "''"));

            return SQLHelper.OpenSql(SQLHelper.GetSqlCon(SQLHelper.ModifySqlConnDbName(BaseSystemInfo.ConnStr, DBName)), strSql);
        }

        /// <summary>
        /// 获取客户资料的总数,后台用的
        /// </summary>
        /// <param name="parid">BS_FLAG</param>
        /// <param name="DBName">数据库连接名</param>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            string strSql2 = "";

            // The count uses the same BS_Flag choice as GetBackcustomerSelect, including the
            // 8888888 default, so the total matches the pages it returns.
            if (!String.IsNullOrEmpty(parid))
            {
                // 没有登录，就只看看本公司的，禁止其他公司的也能看的情况
                strSql2 = " WHERE BS_Flag = '" + parid.Replace("'", "''") + "' ";
            }
            else
            {
                strSql2 = @" WHERE BS_Flag = '8888888' ";
            }
            string strSql = string.Format(@"SELECT COUNT (client) _xz_
                                FROM med_client {0} and word_del in ('False','0') ", strSql2);

            // The single COUNT row is parsed the same way as in the front-end total.
            return int.Parse(SQLHelper.OpenSql(SQLHelper.GetSqlCon(SQLHelper.ModifySqlConnDbName(BaseSystemInfo.ConnStr, DBName)), strSql).Rows[0]["_xz_"].ToString().Trim());
        }


        #endregion

        #endregion
    }
}
