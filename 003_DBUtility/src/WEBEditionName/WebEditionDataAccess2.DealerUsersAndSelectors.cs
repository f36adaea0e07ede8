/*
 * Builds SQL text for a dealer-user back office and runs it against the database named by DBName,
 * which each method wraps in a new DbHelperSQL. Most methods assemble statements from numbered
 * resource fragments plus caller values passed through EscapeSqlValue, then hand the whole batch
 * to SQLHelper.ExecuteSql and return its integer result. GetCustomerById instead runs a query and
 * returns the first result table. UpdateCommoditiesRights calls a stored procedure with
 * SqlParameter values rather than building text. The selector and rights-list methods return a new
 * empty DataTable without touching the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using Microsoft.Win32 ;
using Model;
using System.Web.UI;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 内网64位版本
    /// </summary>
    public partial class WebEditionDataAccess2 : BaseWEBEditionName 
    {
        //客户端>操作员基础资料   删除经销商用户
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The two escaped values are placed between fixed fragments, so the array order
            // decides where loginid and num land in the statement.
            string[] x = { DataAccessHelpers.ResourceStrings.GetString(311394), EscapeSqlValue(loginid), DataAccessHelpers.ResourceStrings.GetString(69058), EscapeSqlValue(num), DataAccessHelpers.ResourceStrings.GetString(75) };
            strSql.Append(string.Concat(x));
            // A second statement is appended to the same builder, so both run as one batch in a
            // single ExecuteSql call.
            strSql.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(311491), EscapeSqlValue(loginid), DataAccessHelpers.ResourceStrings.GetString(75)));
            return SQLHelper.ExecuteSql(new DbHelperSQL(DBName), strSql.ToString());
        }

        /// <summary>
        /// 经销商信息（内网）
        /// </summary>
        /// <returns>返回DataTable,用于绑定grid控件</returns>
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string customerids = string.Empty;

            // Starts empty so the loop below does nothing when no ids are given and only the
            // resource value set in the else branch is used.
            string[] strarrra = new string[0];
            if (!string.IsNullOrEmpty(customerid))
            {
                strarrra = customerid.Split(',');
            }
            else 
            {
                //全部选中时
                customerids = DataAccessHelpers.ResourceStrings.GetString(157894);
            }

            for (int i = 0; i < strarrra.Length; i++)
            {
                // Each comma-separated entry is split on '='. A first part of "0" selects the
                // second part with one suffix fragment; anything else uses the first part with
                // another. For example, "0=A12,B7=x" yields ",A12" plus the first suffix, then
                // ",B7" plus the second.
                string[] dealernums1sss = strarrra[i].Split('=');
                if (dealernums1sss[0] == "0") 
                {
                    customerids = customerids + "," + EscapeSqlValue(dealernums1sss[1]) + DataAccessHelpers.ResourceStrings.GetString(157942);
                }
                else
                {

                    customerids = customerids + "," + EscapeSqlValue(dealernums1sss[0]) + DataAccessHelpers.ResourceStrings.GetString(158004);
                }
            }

            //剔除末尾字符
            customerids = customerids.Remove(customerids.Length - 1, 1);

            // The built id list is inserted as format argument {0} and another resource fragment
            // as {1}.
            strSql.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(885635), customerids, DataAccessHelpers.ResourceStrings.GetString(12543)));
            DataSet dtsq = SQLHelper.Query(new DbHelperSQL(DBName), strSql.ToString());
            // Only the first table of the returned DataSet is used.
            return dtsq.Tables[0];
        }

        //客户端>操作员基础资料   设置为经销商用户
        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
            //判断并插入经销商信息
            StringBuilder strSql = new StringBuilder();
            // With zero rows nothing is appended, and an empty command text is passed to
            // ExecuteSql.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The first statement for each row uses the row's value in column 29095, the
                    // value in column 312986 twice, the current time formatted with a resource
                    // pattern, and the value in column 96339.
                    string[] x = {
                        DataAccessHelpers.ResourceStrings.GetString(312533),
                        EscapeSqlValue(dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(29095)].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(312975),
                        EscapeSqlValue(dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(312986)].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(313005),
                        DateTime.Now.ToString(DataAccessHelpers.ResourceStrings.GetString(21734)),
                        DataAccessHelpers.ResourceStrings.GetString(313070),
                        EscapeSqlValue(dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(96339)].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(13738),
                        EscapeSqlValue(dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(312986)].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(313079)
                    };
                    strSql.Append(string.Concat(x));

                    // The second statement for the same row uses the column 29095 value twice, so
                    // every row adds two statements to one batch.
                    string[] y = {
                        DataAccessHelpers.ResourceStrings.GetString(313114),
                        EscapeSqlValue(dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(29095)].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(313221),
                        EscapeSqlValue(dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(29095)].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(313445)
                    };
                    strSql.Append(string.Concat(y));
                }
            }
             return SQLHelper.ExecuteSql(new DbHelperSQL(DBName), strSql.ToString());
        }


        //客户端>操作员基础资料   设置为经销商用户
        public override int SetNextDealerUsers(string id, string name, string DBName)
        {   
                StringBuilder strSql = new StringBuilder();
                //隔离登录
                strSql.Append("Update DMS_NEW_PERSON set LoginName='" + EscapeSqlValue(id) + "' where LoginName='" + EscapeSqlValue(name) + "' ");//[登陆名]登陆名+[系统登录名]登陆名
                //隔离业务表
                strSql.Append("Update dms_Stemp set InputUserId='" + EscapeSqlValue(id) + "' where InputUserId='" + EscapeSqlValue(name) + "' ");//[业务表]录入员

               return SQLHelper.ExecuteSql(new DbHelperSQL(DBName), strSql.ToString());
        }

        //客户端>设置业务经办人标识
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {   
               StringBuilder strSql = new StringBuilder();

                // A row is changed only when both btypeId and fullname match, and infoSource is
                // set to the literal '1'.
                strSql.Append("Update dms_straction set infoSource='1' where btypeId='" + EscapeSqlValue(btypeid) + "' and fullname='" + EscapeSqlValue(fullname) + "' ");

               return SQLHelper.ExecuteSql(new DbHelperSQL(DBName), strSql.ToString());
        }

        //客户端>台账用户权限设置  修改经销商权限用户信息
        public override int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {   
               StringBuilder strSql = new StringBuilder();

                // The array order, starting with clientname and ending with LoginName, differs
                // from the parameter order and must match placeholders {0} to {8} in resource
                // format 314005.
                object[] x = { EscapeSqlValue(clientname), EscapeSqlValue(clientid), EscapeSqlValue(empname), EscapeSqlValue(empid), EscapeSqlValue(salname), EscapeSqlValue(salid), EscapeSqlValue(password), EscapeSqlValue(comment), EscapeSqlValue(LoginName) };
                strSql.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(314005), x));

                return SQLHelper.ExecuteSql(new DbHelperSQL(DBName), strSql.ToString());
          }

         //客户端>台账用户权限设置   修改经销商权限用户信息
        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {
            // Returns an empty table with no columns and does not use its arguments.
            return new DataTable();
        }

        //客户端>操作员权限设置  显示经销商权限
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            return new DataTable();
        }

         //客户端>操作员权限设置  显示经销商权限
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName) 
        {
            return new DataTable();
        }
        //客户端>操作员权限设置  显示经销商权限
        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            return new DataTable();
        }

        //客户端>操作员权限设置  增加经销商权限
        public override int UpdateCommoditiesRights(string EditionName,string pcode,string zt, string userid, string DBName)
        {   
                // Runs a stored procedure by name with typed parameters, so these values are not
                // escaped as text.
                string sSql = "spSaveUserLimitForStore";
                IDataParameter[] parameters = {
					new SqlParameter("@usertype", "ZD16"),
					new SqlParameter("@userid", userid),
                    new SqlParameter("@pcode", pcode),
                    new SqlParameter("@zt", zt),
                    new SqlParameter("@editionName", EditionName)
					};
                SQLHelper.RunProc(new DbHelperSQL(DBName), sSql, parameters);

            // Returns 1 whatever RunProc yields, because its result is not read.
            return 1;
        }
    }
}
