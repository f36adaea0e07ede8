/*
 * Builds SQL text for customer records and industry categories and runs it through DbHelperSQL
 * against the database named by the caller. Customer queries scope rows by the ClientManager
 * column, falling back to 'sysadmin' or to the isdelete flag when no operator is given. isdelete 0
 * marks active customers and 1 marks returned customers. Each paged customer query has a count
 * query with the same filter, so a total and a page of rows can be fetched consistently. Industry
 * categories are restored when a deleted name is added again, but DelTrade removes the row
 * outright.
 */
using System;
using System.Data;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// DraviDexV40版本
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region 公共

        /// <summary>
        /// 暂缓或删除客户
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="deleted"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            // With an operator name, the update only reaches rows that operator manages; without
            // one, it only reaches rows whose isdelete is 0. The filter text replaces VirualName
            // itself and is appended to the WHERE clause.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = string.Format(" and @CustomerInfo.ClientManager='{0}'", SqlText(VirualName));
            }
            else
            {
                VirualName = " and @CustomerInfo.isdelete=0";
            }
            // The deleted value is written as a quoted string into Deleted; Guid plus the scope
            // filter decide which rows change.
            string sql = string.Concat("update @customerinfo set Deleted='", SqlText(deleted), "',LastModifyTime=getdate() where Guid='", SqlText(Guid), "' ", VirualName);
            // Unlike the query methods, the database name and SQL go to ExecuteSql as two
            // arguments instead of being combined through SQLStringAddSqlOrders.
            int rtn = DbHelperSQL.ExecuteSql(DbName, sql);
            // Zero affected rows also results when the Guid does not exist, not only when the
            // operator lacks ownership.
            if (rtn > 0)//当前操作者为当前客户所有者时，返回true
                return true;
            else
                return false;//操作者不为当前客户所有者，则操作无权限
        }

        /// <summary>
        /// 更新客户图片（Update the customer picture)
        /// </summary>
        /// <param name="type">区分是单击或双击图片</param>
        /// <param name="uniqueid">唯一ID</param>
        /// <param name="pcid">显示号</param>
        /// <param name="Cusercode">客户编号</param>
        /// <param name="Company">客户名称</param>
        /// <param name="Sheng">省</param>
        /// <param name="Shi">市</param>
        /// <param name="Person">联系人</param>
        /// <param name="Tel">电话</param>
        /// <param name="Usercount">客户经营人数</param>
        /// <param name="PayFor">付款方式</param>
        /// <param name="banben">客户使用版本</param>
        /// <param name="virualname">默认操作者姓名</param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company,
            string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            // Same scoping rule as LeavingorRestong: the operator's own customers, or only
            // non-deleted ones when no operator is given.
            string _virualname = "";
            if (!string.IsNullOrEmpty(virualname))//如果操作者不为空时
            {
                _virualname = string.Format(" and @CustomerInfo.ClientManager='{0}'", SqlText(virualname));//操作者只能操作当前客户的所有者
            }
            else { _virualname = " and @CustomerInfo.isdelete=0"; }
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            bool rtn = false;
            // Counts customers with this Uniqueid inside the scope; the count decides whether
            // anything is inserted.
            string _message = string.Format("select count(1) from @CustomerInfo where Uniqueid ='{0}' {1}", SqlText(uniqueid), _virualname);
            DataTable dt = DbHelperSQL.Query(DbHelperSQL.SQLStringAddSqlOrders(DbName, _message)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // A nonzero count returns true at once and writes nothing; the insert into
                // @CustomerBangInfo runs only when the count is zero.
                if (Convert.ToInt32(dt.Rows[0][0].ToString()) != 0)
                {
                    rtn = true;
                }
                else
                {
                    //新图片设定新的参数到数据库
                    str.Append(string.Concat(new string[] {
                        "insert into @CustomerBangInfo (imgbz,Uniqueid,pcid,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,PayFor,Banben,ManagerName,ManagerId) values ('",
                        SqlText(type), "','",
                        SqlText(uniqueid), "','",
                        SqlText(pcid), "','",
                        SqlText(Cusercode), "','",
                        SqlText(Company), "','",
                        SqlText(Sheng), "','",
                        SqlText(Shi), "','",
                        SqlText(Person), "','",
                        SqlText(Tel), "','",
                        SqlText(Usercount), "','",
                        SqlText(PayFor), "','",
                        SqlText(banben), "','",
                        SqlText(virualname), "','*')" }));
                    // ManagerId is always the literal '*', and virualname is stored as ManagerName
                    // even when empty. rtn becomes true only if the insert affected a row.
                    rtn = (DbHelperSQL.ExecuteSql(DbName, str.ToString()) > 0) ? true : false;
                }
            }

            // rtn stays false if the count query returned no rows.
            return rtn;
        }


        #endregion
        #region 客户资料
        //获取客戶數據
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(parid))
            {
                str = string.Format("@CustomerInfo.ClientManager='{0}'", SqlText(parid));
            }
            else
            {
                // Without parid, the list falls back to customers managed by 'sysadmin'.
                str = string.Format("@CustomerInfo.ClientManager='{0}'", "sysadmin");
            }
            if (!string.IsNullOrEmpty(name))
            {
                str += string.Format(" and @CustomerInfo.Company like '%{0}%'", SqlText(name));
            }
            // row_number numbers the filtered non-deleted rows by AutoId, and the window runs from
            // page+1 to page+pagesize, so page acts as a row offset: page=20 and pagesize=10
            // return rows 21 to 30. The outer isdelete=0 repeats the inner filter.
            str = string.Format("select * from @CustomerInfo where @CustomerInfo.AutoId in (select AutoId from (select AutoId,row_number() over(order by AutoId) as rownum from @CustomerInfo where {0} and @CustomerInfo.isdelete=0) t where rownum between {1} and {2}) and @CustomerInfo.isdelete=0 order by @CustomerInfo.AutoId", str, (page + 1), (page + pagesize));
            return DbHelperSQL.Query(DbHelperSQL.SQLStringAddSqlOrders(DBName, str)).Tables[0];
        }


        /// <summary>
        /// 计算出客户人数
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string TempStr = "";

            if (!string.IsNullOrEmpty(parid))
            {
                // For sysadmin, the count also includes customers whose ClientManager contains a
                // comma.
                if (parid.Equals("sysadmin"))
                {
                    TempStr = string.Concat(TempStr, string.Format(" and (@CustomerInfo.ClientManager='sysadmin' or @CustomerInfo.ClientManager like '%,%') "));
                }
                else
                {
                    TempStr = string.Concat(TempStr, string.Format(" and @CustomerInfo.ClientManager='{0}'", SqlText(parid)));
                }
            }
            // With an empty parid, TempStr stays empty and every non-deleted customer is counted.
            // The result is a one-cell table rather than an int.
            string strc = string.Format("select count(1) from @CustomerInfo where @CustomerInfo.isdelete=0 {0}", TempStr);
            return DbHelperSQL.Query(DbHelperSQL.SQLStringAddSqlOrders(DBName, strc)).Tables[0];
        }
        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            string str = "";
            if (!string.IsNullOrEmpty(parid))
            {
                // The opening parenthesis is closed by the final format string below, so the
                // manager, name and isdelete conditions form one group.
                str = string.Format("(@CustomerInfo.ClientManager='{0}'", SqlText(parid));
            }
            else
            {
                str = string.Format("(@CustomerInfo.ClientManager='{0}'", "sysadmin");
            }
            if (!string.IsNullOrEmpty(name))
            {
                str += string.Format(" and @CustomerInfo.Company like '%{0}%'", SqlText(name));
            }
            // Uses the same manager and name filters as GetCustomer, so this total matches the
            // rows GetCustomer pages through.
            str = string.Format("select count(1) from @CustomerInfo where {0} and @CustomerInfo.isdelete=0)", str);
            // The single count cell is converted to int directly.
            return Convert.ToInt32(DbHelperSQL.Query(DbHelperSQL.SQLStringAddSqlOrders(DBName, str)).Tables[0].Rows[0][0]);
        }
        //获取客戶回流數據
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // Same offset windowing as GetCustomer but over isdelete=1 rows. There is no sysadmin
            // fallback when parid is empty.
            string str = string.Format("select * from @CustomerInfo where @CustomerInfo.AutoId in (select AutoId from (select AutoId,row_number() over(order by AutoId) as rownum from @CustomerInfo where @CustomerInfo.ClientManager='{0}' and @CustomerInfo.isdelete=1) t where rownum between {1} and {2}) and @CustomerInfo.isdelete=1 order by @CustomerInfo.AutoId", SqlText(parid), (page + 1), (page + pagesize));
            return DbHelperSQL.Query(DbHelperSQL.SQLStringAddSqlOrders(DBName, str)).Tables[0];
        }
        /// <summary>
        /// 客戶回流數量
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // Counts the same isdelete=1 set that GetCustomerBack pages through for this parid.
            string str = string.Format("select count(1) from @CustomerInfo where @CustomerInfo.ClientManager='{0}' and @CustomerInfo.isdelete=1", SqlText(parid));
            return Convert.ToInt32(DbHelperSQL.Query(DbHelperSQL.SQLStringAddSqlOrders(DBName, str)).Tables[0].Rows[0][0]);
        }

        #endregion

        #region 数据信息

        /// <summary>
        /// 获取行业分类
        /// </summary>
        /// <returns></returns>
        public override DataTable GetIndustryType(string DBName)
        {
            // No deleted filter is applied, so trades marked deleted are listed too.
            string str = "select @ClientTrade.autoid,@ClientTrade.name,@ClientTrade.createtime from @ClientTrade ";
            return DbHelperSQL.Query(DbHelperSQL.SQLStringAddSqlOrders(DBName, str)).Tables[0];

        }
        /// <summary>
        /// 删除行业分类
        /// </summary>
        /// <returns></returns>
        public override bool DelTrade(int Nub, string DBName)
        {
            // Removes the row physically rather than setting deleted. Nub is an int, so it is
            // embedded without SqlText, and the method returns false when no row has that autoid.
            string str = string.Format("delete from @ClientTrade where autoid={0}", Nub);
            if (DbHelperSQL.ExecuteSql(DbHelperSQL.SQLStringAddSqlOrders(DBName, str)) > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 添加行业分类
        /// </summary>
        /// <returns></returns>
        public override bool AddTrade(string tradeName, string DBName)
        {
            string str = string.Format("select @ClientTrade.* from @ClientTrade where @ClientTrade.name='{0}'", SqlText(tradeName));
            DataTable dt = DbHelperSQL.Query(DbHelperSQL.SQLStringAddSqlOrders(DBName, str)).Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // Only the first row with this name is inspected. A deleted match is restored
                    // by clearing deleted and stamping deletetime, instead of inserting a
                    // duplicate.
                    if (Convert.ToBoolean(dt.Rows[0]["deleted"]) == true)
                    {
                        string _s = string.Format("update @ClientTrade set deleted=0,deletetime=getdate() where autoid={0}", Convert.ToInt32(dt.Rows[0]["autoid"]));
                        if (DbHelperSQL.ExecuteSql(DbHelperSQL.SQLStringAddSqlOrders(DBName, _s)) > 0)
                        {
                            return true;
                        }
                        return false;
                    }
                    // A live trade with this name already exists, so the method returns false
                    // without inserting.
                    return false;
                }
            }

            // Reached only when no row has this name; the new trade starts with deleted=0 and the
            // current time as createtime.
            string s1 = string.Format("insert into @ClientTrade (name,createtime,deleted) values ('{0}',getDate(),0)", SqlText(tradeName));
            if (DbHelperSQL.ExecuteSql(DbHelperSQL.SQLStringAddSqlOrders(DBName, s1)) > 0)
                return true;
            else
                return false;

        }


        #endregion
    }
}
