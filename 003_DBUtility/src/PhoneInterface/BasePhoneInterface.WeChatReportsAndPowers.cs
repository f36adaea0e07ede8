/*
 * Builds MySQL text queries against the database named by DBName and returns result tables for the
 * WeChat mini-program's report and permission screens. The permission methods share one path: find
 * the user row whose FromWeChat matches YZM, take its userTypeId, then read evtetia_userRole rows
 * for that type. String values embedded in quoted literals pass through EscapeSqlAndBackslash
 * first. Every query goes through DBHelperMySQL.Query, and only its first table is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Newtonsoft.Json;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 提供微信小程序一些公用的函数
    /// </summary>
    public abstract partial class BasePhoneInterface
    {

        /// <summary>
        /// 获取汇总数据 期发工资、操作费、管理费、代缴款
        /// </summary>
        public DataTable GetToDayReport(string DBName,string stradate,string enddate)
        {
            // Both bounds are escaped because they are placed inside single-quoted literals below.
            stradate = EscapeSqlAndBackslash(stradate);
            enddate = EscapeSqlAndBackslash(enddate);
            // Four SELECTs joined by UNION ALL return one row each, in this order: the
            // wage_i_master sum with isDaiFa '1' and x '√', then the SalaryHandle handleType 2
            // sums for isSettle '1', '2' and '3'. Callers must read the rows by position. BETWEEN
            // includes both bounds.
            string[] strhandle = new string[] {
                "select sum(factMoney)as 金额 from wage_i_master where isDaiFa = '1' and   x = '√' and Date between ",
                "'",
                stradate,
                "'",
                " and ",
                "'",
                enddate,
                "'",
                " union all select sum(Amount)as 金额 from SalaryHandle where handleType=2 and isSettle ='1' and Date between ",
                "'",
                stradate,
                "'",
                " and ",
                "'",
                enddate,
                "'",
                " union all select sum(Amount)as 金额  from SalaryHandle where handleType=2 and isSettle ='2' and Date between ",
                "'",
                stradate,
                "'",
                " and ",
                "'",
                enddate,
                "'",
                " union all select sum(Amount)as 金额  from SalaryHandle where handleType=2 and   isSettle ='3' and Date between ",
                "'",
                stradate,
                "'",
                " and ",
                "'",
                enddate,
                "'",
                ""
            };
            // The final empty element adds nothing to the query.
            string sqlStr = string.Concat(strhandle);
            return DBHelperMySQL.Query(DBName, sqlStr).Tables[0];
        }

        public DataTable GetBelrator_User(string DBName,string where)
        {
            DataTable dt = new DataTable();
            // The where text is appended after "1=1" unchanged, so it must begin with a connector
            // such as "and"; an empty string returns every row.
            string cmdText = string.Format(@"select * from evtetia_userManagement where 1=1  {0}",where);
            return DBHelperMySQL.Query(DBName, cmdText).Tables[0];
        }

        /// <summary>
        /// Result holder whose returnvalue holds a single-quoted, JSON-like message string.
        /// </summary>
        public class GetReportPower
        {
            /// <summary>
            /// 打印权限  是  否
            /// </summary>
            public string returnvalue { get; set; }
        }
        /// <summary>
        /// 根据账号从userRole表获取权限数据
        /// </summary>
        /// <param name="UserLimitType">普通  高级</param>
        public GetReportPower GetListWeChat(string DBName,string UserLimitType,string YZM)
        {
            GetReportPower GetReportPower1 = new GetReportPower();
            // Starts as the denied message and is only replaced when a matching role row grants
            // access.
            GetReportPower1.returnvalue = "{'message':'对应的账户没有访问报表权限'}";
            // Only the first user row whose FromWeChat equals YZM is used.
            string cmdText = string.Format(@"select * from evtetia_userManagement where FromWeChat={0}", "'"+EscapeSqlAndBackslash(YZM)+"'");
            DataTable dt = DBHelperMySQL.Query(DBName, cmdText).Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    //获取用户类型
                    string userTypeId = dt.Rows[0]["userTypeId"].ToString();
                    // Selects the role entry for the report item 费用报表 that matches both the
                    // requested limit type and the user's type.
                    string[] strhandle1 = new string[]
                    {
                        "SELECT * from evtetia_userRole WHERE userLimitType='",
                        EscapeSqlAndBackslash(UserLimitType),
                        "' and  UserLimitItem = '费用报表' AND  userTypeId = '",
                        EscapeSqlAndBackslash(userTypeId),
                        "'"
                    };
                    string cmdText1= string.Concat(strhandle1);

                    DataTable dt1 = DBHelperMySQL.Query(DBName, cmdText1).Tables[0];
                    if (dt1 != null)
                    {
                        if (dt1.Rows.Count > 0)
                        {
                            // Only the exact value "是" grants access. Any other value, or no
                            // matching user or role row, leaves the denied message.
                            if(dt1.Rows[0]["isHaveLimit"].ToString()=="是")
                            {
                                //权限数据
                                GetReportPower1.returnvalue = "{'message':'对应的账户允许访问报表权限'}";
                            }
                            else
                            {
                                //权限数据
                                GetReportPower1.returnvalue = "{'message':'对应的账户没有访问报表权限'}";
                            }

                        }
                    }
                }
            }

            // Never null, so callers always get a message.
            return GetReportPower1;
        }
        /// <summary>
        /// 根据账户名 获取对应模块权限
        /// </summary>
        public DataTable GetALLListWeChat(string DBName, string YZM)
        {
            List<Belrator_UserLimit> woo_ul = new List<Belrator_UserLimit>();

            string cmdText = string.Format(@"select * from evtetia_userManagement where FromWeChat={0}", "'" + EscapeSqlAndBackslash(YZM) + "'");
            DataTable dt = DBHelperMySQL.Query(DBName, cmdText).Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    //获取用户类型
                    string userTypeId = dt.Rows[0]["userTypeId"].ToString();
                    // Returns every role row for the user's type, with no filter on item or limit
                    // type.
                    string cmdText1 = string.Format(@"select * from evtetia_userRole where userTypeId='{0}'", EscapeSqlAndBackslash(userTypeId));
                    return DBHelperMySQL.Query(DBName, cmdText1).Tables[0];
                }
            }
            // Returned when no user matches YZM, so callers must check for null.
            return null;
        }
        /// <summary>
        /// 获取 userLimit 表数据 
        /// </summary>
        /// <param name="DBName">单位账套</param>
        /// <param name="strWhere">限定条件  没有可以传NULL</param>
        public DataTable GetUserLimitList(string DBName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select UserLimitID,UserLimitType,UserLimitContent,UserLimitText ");
            strSql.Append(" FROM evtetia_userLimit ");
            // A null, empty or whitespace-only condition adds no WHERE clause, so all rows are
            // returned.
            if (strWhere != null && !string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            return DBHelperMySQL.Query(DBName, strSql.ToString()).Tables[0];
        }

        protected static string EscapeSqlAndBackslash(string value)
        {
            // Doubles each backslash so MySQL reads it as a literal character, and doubles each
            // single quote so it stays inside the quoted literal. For example, O'a\b becomes
            // O''a\\b. A null input returns null.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
