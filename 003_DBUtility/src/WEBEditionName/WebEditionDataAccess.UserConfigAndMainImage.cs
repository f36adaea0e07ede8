/*
 * Builds MySQL-style SQL text for per-database settings: the customer drop-down list, the dealer
 * system-settings row, and the store picture and logo. Each method puts SqlExt(DBName) in front of
 * its statement so it runs against the chosen database. Reads go through Get and ExecuteDataTable
 * with MySqlParam.UserSADabName. Writes go through ExecuteNonQueryCount and report success only
 * when at least one row changed. Values are placed inline in the SQL text: text passes through
 * SqlTextWithBackslash and numbers through SqlNumber.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {

        #region 获取基础数据

        /// <summary>
        /// 获取客户下拉列表
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetSimpleCustomeres(string customerid, string DBName)
        {

            // When customerid is null or empty this array has length 0, so the loop below never
            // runs and only the customerid=0 condition is used.
            string[] strcids = new string[(customerid ?? string.Empty).Length];
            string CustmeridWhereStr = string.Empty;

            if (!string.IsNullOrEmpty(customerid))
            {
                //加过滤态状条件
                strcids = customerid.Split(new char[] { ',' });
            }
            else
            {
                CustmeridWhereStr = " customerid=0 or";
            }

            System.Text.StringBuilder sSql = new System.Text.StringBuilder();
            int j = 0;
            while (j < strcids.Length)
            {
                string cdis = strcids[j];
                // Every entry except "-1_" must contain a colon with the id after it, because
                // Keys[1] is read.
                string[] Keys = cdis.Split(new char[] { ':' });
                if (Keys[0].Equals("0_"))
                {
                    CustmeridWhereStr = CustmeridWhereStr + " customerid=" + SqlNumber(Keys[1]) + " or";
                }
                else if (Keys[0].Equals("-1_"))
                {
                    CustmeridWhereStr += " customerid> 0 or";
                }
                else
                {
                    // AND binds tighter than OR, so each entry stays a separate alternative. For
                    // example, "0_:5,2_:7" gives " customerid=5 or customerid=7 and Shared_UserID
                    // > 0 or" before the trim.
                    CustmeridWhereStr = CustmeridWhereStr + " customerid=" + SqlNumber(Keys[1]) + " and Shared_UserID > 0 or";
                }

                j = j + 1;
            }
            // Drops the trailing "or" that every branch appends, so the WHERE clause ends on a
            // condition.
            CustmeridWhereStr = CustmeridWhereStr.Remove(CustmeridWhereStr.Length - 3, 3);
            sSql.Append(string.Format(@"select CustomerName,CustomerID,chineseSpelling from s_cmdty_simplecustomer where {0} order by {1} asc", CustmeridWhereStr, "chineseSpelling"));
            return ExecuteDataTable(Get(SqlExt(DBName) + sSql.ToString()), MySqlParam.UserSADabName);


        }
        /// <summary>
        /// 获取店铺设置信息
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetDealersSysdata(string DBName)
        {
            // There is no WHERE clause, so all rows of the settings table are returned.
            System.Text.StringBuilder sSql = new System.Text.StringBuilder(@"SELECT DefaultStock,UsePriceTrack,IfNewDataUpdate,DefaultPriceWay,Defaultpriceset,
UserPower,StockStandards,IsDefaultPrice FROM  s_management_dealerssysdata");
            return ExecuteDataTable(Get(SqlExt(DBName) + sSql.ToString()), MySqlParam.UserSADabName);
        }
        /// <summary>
        /// 设置更新用户设置信息,true-成功,false-失败
        /// </summary>
        /// <returns></returns>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset,
            string UserPower, string StockStandards, string IsDefaultPrice, string DBName)
        {
            string sSet = "";
            if (!string.IsNullOrEmpty(DefaultStock))
            {
                // The column name comes from the parameter's own name through GetVarName. Renaming
                // a parameter therefore changes the column it updates.
                sSet += string.Format(" {1}='{0}',", SqlTextWithBackslash(DefaultStock), GetVarName(p => DefaultStock));
            }
            if (!string.IsNullOrEmpty(UsePriceTrack))
            {
                sSet += string.Format(" {1}='{0}',", SqlTextWithBackslash(UsePriceTrack), GetVarName(p => UsePriceTrack));
            }
            if (!string.IsNullOrEmpty(IfNewDataUpdate))
            {
                sSet += string.Format(" {1}='{0}',", SqlTextWithBackslash(IfNewDataUpdate), GetVarName(p => IfNewDataUpdate));
            }
            if (!string.IsNullOrEmpty(DefaultPriceWay))
            {
                sSet += string.Format(" {1}='{0}',", SqlTextWithBackslash(DefaultPriceWay), GetVarName(p => DefaultPriceWay));
            }
            if (!string.IsNullOrEmpty(Defaultpriceset))
            {
                sSet += string.Format(" {1}='{0}',", SqlTextWithBackslash(Defaultpriceset), GetVarName(p => Defaultpriceset));
            }
            if (!string.IsNullOrEmpty(UserPower))
            {
                sSet += string.Format(" {1}='{0}',", SqlTextWithBackslash(UserPower), GetVarName(p => UserPower));
            }
            if (!string.IsNullOrEmpty(StockStandards))
            {
                sSet += string.Format(" {1}='{0}',", SqlTextWithBackslash(StockStandards), GetVarName(p => StockStandards));
            }
            if (!string.IsNullOrEmpty(IsDefaultPrice))
            {
                sSet += string.Format(" {1}='{0}',", SqlTextWithBackslash(IsDefaultPrice), GetVarName(p => IsDefaultPrice));
            }
            // When every argument is null or empty, sql stays empty and no UPDATE is built. The
            // UPDATE has no WHERE clause, so it applies to every row.
            string sql = sSet.Length > 0 ? "update s_management_dealerssysdata set" + sSet.TrimEnd(',') : sSet;
            if (ExecuteNonQueryCount(SqlExt(DBName), sql) > 0)
                return true;
            else
                return false;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 获取属性名称（实体类）
        /// </summary>
        public override string GetVarName(Expression<Func<string, string>> exp)
        {
            // The body must be a plain member access such as p => SomeParam; any other expression
            // makes this cast throw. The lambda's own parameter p is ignored.
            return ((MemberExpression)exp.Body).Member.Name;
        }

        private static string SqlTextWithBackslash(string value)
        {
            // Backslashes are doubled and quotes are doubled, for string literals where backslash
            // acts as an escape. For example, O'B\x becomes O''B\\x. Null passes through as null.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private static string SqlNumber(string value)
        {
            long number;
            // Uses the default integer parsing, so " 12" gives "12", while "abc" or a value beyond
            // the long range gives "0". The result is always digits, optionally with a leading
            // minus sign.
            return long.TryParse(value, out number) ? number.ToString() : "0";
        }

        #endregion


        #region  饮端模式

        /// <summary>
        /// 更新主图： Picture  store
        /// </summary>
        /// <param name="DBName">数据库名字</param>
        /// <param name="path">相对路径</param>
        /// <returns>状态码</returns>
        public override bool UpdateMainImage(string DBName, string path)
        {
            // Only the settings row with id 0 is touched. The method returns false when no such
            // row exists.
            string sql = string.Format(@"update s_onlineshop_storesettings set {1} = '{0}' where id =0;", SqlTextWithBackslash(path), "picture");
            return ExecuteNonQueryCount(SqlExt(DBName), sql) > 0;
        }

        /// <summary>
        /// 更新LOGO：StoreLogo
        /// </summary>
        /// <param name="DBName">数据库名字</param>
        /// <param name="path">相对路径</param>
        /// <returns>状态码</returns>
        public override bool UpdateMainLog(string DBName, string path)
        {
            // Same as UpdateMainImage, but it writes the StoreLogo column of row id 0.
            string sql = string.Format(@"update s_onlineshop_storesettings set {1} = '{0}' where id =0;", SqlTextWithBackslash(path), "StoreLogo");
            return ExecuteNonQueryCount(SqlExt(DBName), sql) > 0;
        }

        /// <summary>
        ///   select picture from s_onlineshop_storesettings;
        /// </summary>
        /// <param name="DBName">数据库名字</param>
        /// <returns>相对路径</returns>
        public override System.Data.DataTable seleceMainImage(string DBName)
        {
            // Reads the same id 0 row that UpdateMainImage writes.
            string sql = @" selecT picture from s_onlineshop_storesettings where id =0 ";
            return ExecuteDataTable(Get(SqlExt(DBName) + sql), MySqlParam.UserSADabName);
        }

        #endregion
    }
}
