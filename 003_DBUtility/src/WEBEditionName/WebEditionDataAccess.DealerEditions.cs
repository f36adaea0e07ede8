/*
 * Dealer and edition lookups and updates. Apart from IsOrStopBranch, a pure name check, each
 * method opens a DbHelperSQL for the given database name and builds SQL text from fixed fragments
 * and EscapeSql-processed arguments. Query results come back as the first DataTable, and updates
 * return the int from ExecuteSqlSum. Per-dealer rows live in a table named "mext_and_num" plus the
 * login id, which TableName brackets. The methods share no instance state, so they can be called
 * in any order.
 */
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 13个月版本
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {

        #region 13个月版本
        /// <summary>
        /// 获取状态报告查询
        /// </summary>
        /// <param name="TYPE">类型</param>
        /// <param name="month">月份</param>
        /// <param name="DBName">获取数据库</param>
        /// <returns></returns>
        public DataTable GETdAY(string TYPE, string month, string DBName)
        {
            // Each call opens its own helper for the named database; nothing is kept on the
            // instance between calls.
            DbHelperSQL dbBase = DbHelperSQL.ConnectSQL(DBName);
            List<string> list = new List<string>();
            // The fixed fragments alternate with the two escaped arguments, so TYPE always sits
            // between the first and second fragment and month between the second and third.
            list.Add("และสัน ");
            list.Add(EscapeSql(TYPE));
            list.Add("เบอร์สัน");
            list.Add(EscapeSql(month));
            list.Add("サン");
            // Only the first table of the returned set is handed back; any further result sets are
            // dropped.
            return dbBase.Query(string.Concat(list)).Tables[0];
        }
        #endregion
        //add start20240409分支停止项目
        /// <summary>
        /// 判断分支停止项目方法
        /// </summary>
        /// <param name="EditionName">版本名字</param>
        /// <returns>true或者false</returns>
        public override bool IsOrStopBranch(string EditionName)
        {
            bool issucc = false;
            // Matching is an exact, case-sensitive string comparison: "华润V2" returns true, "华润v2"
            // returns false, and a null name falls to default and returns false.
            switch (EditionName)
            {
                case "melrator":
                case "solsafen":
                case "优酷视频2023":
                case "加拿大大华":
                case "创绎视频":
                case "teldafen":
                case "华润版":
                case "山姆检测数据版":
                case "加拿大19年大华":
                case "红枫林美国查经版":
                case "山姆代查验问题":
                case "优酷旧版":
                case "猫超旧版":
                case "drametra":
                case "华润V2":
                case "华润全码旧版":
                case "华润旧版":
                case "京东对接2":
                case "猫超京东对接2":
                case "猫超京东对接测试":
                case "聚名对接":
                    issucc = true;
                    break;
                default:
                    break;
            }
            return issucc;
        }
        //add end20240409分支停止项目
        //add start20240312管理员不可添加经销商包含的数据
        /// <summary>
        /// 获取经销商用户权限
        /// </summary>
        /// <param name="DBName">获取数据库</param>
        /// <returns></returns>
        public override string IsDealerUserPower(string DBName)
        {
            DbHelperSQL dbBase = DbHelperSQL.ConnectSQL(DBName);
            // Convert.ToString turns a null scalar into an empty string, so callers get "" rather
            // than null when nothing is found.
            return Convert.ToString(dbBase.GetSingle("经销商账号", 0));
        }
        //add end20240312管理员不可添加经销商包含的数据
        /// <summary>
        /// 获取经销商版本
        /// </summary>
        /// <param name="DBName">获取数据库</param>
        /// <returns></returns>
        public override DataTable GetDealerEditionTableList(string DBName)
        {
            DbHelperSQL dbBase = DbHelperSQL.ConnectSQL(DBName);
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" SELECT and_account,and_num FROM mext_and_num{0} ");
            // The returned table carries the and_account and and_num columns.
            return dbBase.Query(sbSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 启停用用户版本
        /// </summary>
        /// <param name="loginid">登录用户</param>
        /// <param name="loginset">用户启停用</param>
        /// <param name="DBName">获取数据库</param>
        /// <returns></returns>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            DbHelperSQL dbBase = DbHelperSQL.ConnectSQL(DBName);
            StringBuilder sbSql = new StringBuilder();
            // Only the exact strings "True" and "False" build a statement; any other value,
            // including "true", leaves the builder empty and that empty text is still passed to
            // ExecuteSqlSum.
            if (loginset == "True")
            {
                // The same loginid both picks the table and filters and_account; loginid "a01"
                // targets [mext_and_numa01] where and_account='a01'.
                sbSql.Append(string.Format("update {0} set and_activate=1 where and_account='{1}'", TableName("mext_and_num", loginid), EscapeSql(loginid)));
            }
            else if (loginset == "False")
            {
                sbSql.Append(string.Format("update {0} set and_activate=0 where and_account='{1}'", TableName("mext_and_num", loginid), EscapeSql(loginid)));
            }
            return dbBase.ExecuteSqlSum(sbSql.ToString());
        }

        /// <summary>
        /// 经销商是否停用
        /// </summary>
        /// <param name="loginid">登录用户</param>
        /// <param name="isstop">是否停用</param>
        /// <param name="DBName">获取数据库</param>
        /// <returns></returns>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            DbHelperSQL dbBase = DbHelperSQL.ConnectSQL(DBName);
            StringBuilder sbSql = new StringBuilder();
            // Same "True"/"False" rule as DealerLoginSet, but this writes and_isstop instead of
            // and_activate.
            if (isstop == "True")
            {
                sbSql.Append(string.Format("update {0} set and_isstop=1 where and_account='{1}'", TableName("mext_and_num", loginid), EscapeSql(loginid)));
            }
            else if (isstop == "False")
            {
                sbSql.Append(string.Format("update {0} set and_isstop=0 where and_account='{1}'", TableName("mext_and_num", loginid), EscapeSql(loginid)));
            }

            return dbBase.ExecuteSqlSum(sbSql.ToString());
        }

        /// <summary>
        /// 删除经销商版本
        /// </summary>
        /// <param name="num">要删除的类型</param>
        /// <param name="DBName">获取数据库</param>
        /// <returns></returns>
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            DbHelperSQL dbBase = DbHelperSQL.ConnectSQL(DBName);
            StringBuilder sbSql = new StringBuilder();
            // The whole num string is placed between one pair of quotes, so the IN list is given a
            // single value.
            sbSql.Append(string.Concat(new List<string> { " delete from ", TableName("mext_and_num", loginid), " where and_num in ('", EscapeSql(num), "')" }));
            sbSql.Append(string.Format("", EscapeSql(loginid), "'"));
            return dbBase.ExecuteSqlSum(sbSql.ToString());
        }
        /// <summary>
        /// 根据代理id,修改不包含发送比对查询和混合查询
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            DbHelperSQL dbBase = DbHelperSQL.ConnectSQL(DBName);
            StringBuilder sbSql = new StringBuilder();
            string token = string.Empty;
            string[] qz_free_emp_state = new string[0];
            // customerid holds pipe-separated entries of the form "flag,value"; "True,12|False,7"
            // yields two entries, and an empty or null id yields none.
            if (!string.IsNullOrEmpty(customerid))
            {
                qz_free_emp_state = customerid.Split('|');
            }
            else
            {
                token = "";
            }
            for (int i = 0; i < qz_free_emp_state.Length; i++)
            {
                // An entry without a comma has no element [1] and throws IndexOutOfRangeException
                // when it is read below.
                string[] qz_kq_date_duration_array = qz_free_emp_state[i].Split(',');
                // Only the exact flag "True" selects the 已勾选 text; any other flag, such as "true",
                // takes the 未勾选 branch.
                if (qz_kq_date_duration_array[0] == "True")
                {
                    token = string.Concat(token, "','", EscapeSql(qz_kq_date_duration_array[1]), "',0)),'') <>0 THEN '<font color=red> 已勾选 </font>'ELSE '' END,'')");
                }
                else
                {
                    token = string.Concat(token, "','", EscapeSql(qz_kq_date_duration_array[1]), "',0)),'') <>0 THEN '<font color=red> 未勾选 </font>'ELSE '' END,'')");
                }
            }
            // Every appended fragment ends in ')', so this drops the closing parenthesis of the
            // last fragment only.
            token = token.Remove(token.Length - 1, 1);
            sbSql.Append(string.Format("", token, ""));
            return dbBase.Query(sbSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Joins prefix and suffix into one bracketed identifier, doubling any ']' so it cannot end
        /// the name early; ("mext_and_num", "x]y") gives "[mext_and_numx]]y]".
        /// </summary>
        private static string TableName(string prefix, string suffix)
        {
            return "[" + (prefix + suffix).Replace("]", "]]") + "]";
        }
    }
}
