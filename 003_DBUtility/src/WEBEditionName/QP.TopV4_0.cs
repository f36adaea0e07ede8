/*
 * Builds SQL text for a dealer money report, dealer login settings, operation records and customer
 * lookups, and runs it on the connection that GetDBConnection picks for DBName. Values spliced
 * into the SQL first pass through two private helpers. EscapeSql doubles single quotes for values
 * placed inside quoted literals, and SqlNumber rejects anything not shaped like a decimal number
 * before it is inserted unquoted. Several methods append more than one statement to one
 * StringBuilder, so those statements go to the database as one batch in a single ExecuteSql call.
 * IsOrStopBranch is a plain name lookup with no database access.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;//正则
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 获得用户资金日报表
        /// </summary>
        /// <returns></returns>
        public DataTable GetDayReport(string TYPE, string month, string DBName)
        {
            // The stored procedure call is joined from five parts. TYPE and month sit inside
            // single quotes, so they are escaped: a TYPE of a'b is sent as 'a''b'. @ltab is always
            // passed as an empty string.
            DbHelperSQL db = GetDBConnection(DBName);
            string[] sKeyInfo = new string[5];
            sKeyInfo[0] = "exec QPSpQPUSERMoneyReport @Type='";
            sKeyInfo[1] = EscapeSql(TYPE);
            sKeyInfo[2] = "',@dayTime='";
            sKeyInfo[3] = EscapeSql(month);
            sKeyInfo[4] = "',@ltab=''";
            return db.GetDataTable(string.Concat(sKeyInfo), CommandType.Text);
        }
        /// <summary>
        /// 判断是否为不适合的分公司
        /// </summary>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public override bool IsOrStopBranch(string EditionName)
        {
            // The result is true only for the names listed in the cases. Any other name, including
            // null, falls to default and gives false.
            bool Isresults = false;
            switch (EditionName)
            {
                case "苏宁彩票":
                    Isresults = true;
                    break;
                case "天龙":
                    Isresults = true;
                    break;
                case "狗仔":
                    Isresults = true;
                    break;
                case "lanratix":
                    Isresults = true;
                    break;
                case "dalberex":
                    Isresults = true;
                    break;
                case "belvavel":
                    Isresults = true;
                    break;
                case "dorsato":
                    Isresults = true;
                    break;
                case "凯发二级":
                    Isresults = true;
                    break;
                case "dravinia":
                    Isresults = true;
                    break;
                case "摩海金狗":
                    Isresults = true;
                    break;
                case "valnovan":
                    Isresults = true;
                    break;
                case "gallavel":
                    Isresults = true;
                    break;
                case "seltadex":
                    Isresults = true;
                    break;
                case "lanrifen":
                    Isresults = true;
                    break;
                case "cylenor":
                    Isresults = true;
                    break;
                case "华夏阳光国投":
                    Isresults = true;
                    break;
                case "gallalia":
                    Isresults = true;
                    break;
                case "pritazo":
                    Isresults = true;
                    break;
                case "lorvenia":
                    Isresults = true;
                    break;
                default:
                    break;
            }
            return Isresults;
        }
        /// <summary>
        /// 无权限显示
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string IsDealerUserPower(string DBName)
        {
            String sql = "";
            // isnull turns a NULL AgentName into an empty string. The value is read from the
            // QP_System row whose systemtype is 'default' and returned as a string.
            sql = "select isnull(AgentName,'') as EditionName from QP_System where systemtype='default'";
            return BaseHelperProxy.GetScalarToStr(GetDBConnection(DBName), sql, CommandType.Text);
        }

        /// <summary>
        /// 获得经销商版本类型列表
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Lists only rows with LoginType 1. The query takes no outside values.
            strSql.Append("select EditionName from [polo_dealer_LoginSet] where LoginType=1 ");
            return BaseHelperProxy.GetDataTable(GetDBConnection(DBName), strSql.ToString());
        }
        /// <summary>
        /// 设置经销商版本
        /// </summary>
        /// <returns></returns>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only the two recognised loginset values add an insert, and each uses its own fixed
            // logintype code. For any other value the command text stays empty. A non-numeric
            // loginid makes SqlNumber throw FormatException before anything is sent.
            if (loginset == "客服")
            {
                strSql.Append(string.Format("insert into [polo_dealer_Operations] (logintype,loginid) values (39499,{0}){1}", SqlNumber(loginid), " "));
            }
            else if (loginset == "渠道")
            {
                strSql.Append(string.Format("insert into [polo_dealer_Operations] (logintype,loginid) values (12982,{0}){1}", SqlNumber(loginid), " "));
            }
            return BaseHelperProxy.ExecuteSql(GetDBConnection(DBName), strSql.ToString());
        }
        /// <summary>
        /// 冻结经销商用户
        /// </summary>
        /// <returns></returns>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Makes the same two-way choice as DealerLoginSet, driven by isstop, and writes the
            // same inserts.
            if (isstop == "客服")
            {
                strSql.Append(string.Format("insert into [polo_dealer_Operations] (logintype,loginid) values (39499,{0}){1}", SqlNumber(loginid), " "));
            }
            else if (isstop == "渠道")
            {
                strSql.Append(string.Format("insert into [polo_dealer_Operations] (logintype,loginid) values (12982,{0}){1}", SqlNumber(loginid), " "));
            }
            return BaseHelperProxy.ExecuteSql(GetDBConnection(DBName), strSql.ToString());
        }
        /// <summary>
        /// 删除经销商用户及用户权限
        /// </summary>
        /// <returns></returns>
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string[] sqlParts = new string[5];
            // Two deletes are batched in one command. The first removes the login-set row that
            // matches both loginid and num. The second removes every operations row for loginid.
            // The trailing spaces keep the two statements apart.
            sqlParts[0] = "delete [polo_dealer_Loginset] where loginid=";
            sqlParts[1] = SqlNumber(loginid);
            sqlParts[2] = " and num=";
            sqlParts[3] = SqlNumber(num);
            sqlParts[4] = " ";
            strSql.Append(string.Concat(sqlParts));
            strSql.Append(string.Format("delete polo_dealer_Operations where loginid={0}{1}", SqlNumber(loginid), " "));
            return BaseHelperProxy.ExecuteSql(GetDBConnection(DBName), strSql.ToString());
        }
        /// <summary>
        /// Id集合查询客服数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string strid = "";
            // customerid is read as space-separated key=number pairs. For an empty string, arrId
            // stays empty and strid starts as a single space.
            string[] arrId = new string[customerid.Length];
            if (!string.IsNullOrEmpty(customerid))
            {
                arrId = customerid.Split(new char[] { ' ' });
            }
            else
            {
                strid = " ";
            }
            for (int i = 0; i < arrId.Length; i++)
            {
                // Each pair is split on '=', and the number after it becomes one OR clause on
                // LoginCount.
                string[] sid = arrId[i].Split(new char[] { '=' });
                if (sid[0] == "客服")
                {
                    strid += string.Format("{0}{1}{2}", " or LoginCount =", SqlNumber(sid[1]), " ");
                }
                else if (sid[0] == "28256")
                {
                    // For this key, the value's last character is dropped before the number check.
                    // For example, 28256=15x gives (LoginCount =15).
                    strid += string.Format("{0}{1}{2}", " or (LoginCount =", SqlNumber(sid[1].Substring(0, sid[1].Length - 1)), ") ");
                }
                else
                {
                    strid += string.Format("{0}{1}{2}", " or (LoginCount =", SqlNumber(sid[1]), ") ");
                }
            }
            // Removes the trailing space of the last clause. With empty input this turns " " into
            // "", which leaves no OR clauses.
            strid = strid.Substring(0, strid.Length - 1);
            // 1!=1 is always false, so rows come only from the OR clauses. For example, input x=5
            // gives where 1!=1  or (LoginCount =5), and empty input returns no rows.
            strSql.Append(string.Format("select * from polo_dealer_Operations where 1!=1 {0}{1}", strid, " "));
            return BaseHelperProxy.GetDataTable(GetDBConnection(DBName), strSql.ToString());
        }

        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps the value inside its surrounding quoted literal. null
            // is returned as null, which string.Concat then treats as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string SqlNumber(string value)
        {
            // Accepts an optional sign, digits and an optional fraction, with whitespace around
            // them. For example, " 12.5 " returns 12.5, while 1e3, an empty string or null throws.
            if (value == null || !Regex.IsMatch(value, @"^\s*[-+]?[0-9]+(\.[0-9]+)?\s*$"))
            {
                throw new FormatException("Value is not a number.");
            }
            return value.Trim();
        }
    }
}
