/*
 * Builds and runs a SQL query against the database named by DbName, shaped by ConditionType,
 * Condition, LoginID and the current time. An optional filter fragment is chosen first, then a
 * probe query is run, and its first result picks one of three query shapes assembled from
 * StringTable fragments. Condition and LoginID have quotes doubled by EscapeVisitSqlValue before
 * being spliced into the SQL text. The finished text goes to QueryDataTable together with an empty
 * DataTable, and that call's result is returned.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        #region 公用方法
        /// <summary>
        /// 获取拜访列表
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="LoginID">登录ID</param>
        /// <param name="ConditionType">检索条件类型</param>
        /// <param name="Condition">检索条件</param>
        /// <returns>拜访列表</returns>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition)
        {
            // If ConditionType matches none of the five branches, condition stays empty and adds
            // nothing to the SQL built later.
            string condition = "";
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            // Both values are spliced into SQL text by concatenation or string.Format, so they are
            // escaped here, before any branch uses them.
            Condition = EscapeVisitSqlValue(Condition);
            LoginID = EscapeVisitSqlValue(LoginID);

            // Branches are tested in order with ordinary string equality, and only the first match
            // sets condition. This branch places Condition four times among five fixed fragments.
            if (ConditionType == StringTable.GetString(1459038))
            {
                string[] condList = {
                    StringTable.GetString(1459045),
                    Condition,
                    StringTable.GetString(1459092),
                    Condition,
                    StringTable.GetString(1459141),
                    Condition,
                    StringTable.GetString(1459190),
                    Condition,
                    StringTable.GetString(1459233) };
                condition = string.Concat(condList);
            }
            else if (ConditionType == StringTable.GetString(1459248))
            {
                // {0} receives Condition and {1} receives fragment 102952. The next three branches
                // pass the same arguments and differ only in their format fragment.
                condition = string.Format(StringTable.GetString(1459261), Condition, StringTable.GetString(102952));
            }
            else if (ConditionType == StringTable.GetString(29095))
            {
                condition = string.Format(StringTable.GetString(1459308), Condition, StringTable.GetString(102952));
            }
            else if (ConditionType == StringTable.GetString(29112))
            {
                condition = string.Format(StringTable.GetString(1459359), Condition, StringTable.GetString(102952));
            }
            else if (ConditionType == StringTable.GetString(1459410))
            {
                condition = string.Format(StringTable.GetString(1459425), Condition, StringTable.GetString(102952));
            }

            // The probe query uses the current time twice, both formatted with fragment 94773, and
            // then LoginID.
            string[] list = {
                StringTable.GetString(1459468),
                DateTime.Now.ToString(StringTable.GetString(94773)),
                StringTable.GetString(1459608),
                DateTime.Now.ToString(StringTable.GetString(94773)),
                StringTable.GetString(1459671),
                LoginID,
                StringTable.GetString(1459712)
            };
            string sql = string.Concat(list);

            // Only the first table of the returned result set is read.
            DataTable dtVisit = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[0];
            if (dtVisit.Rows.Count > 0)
            {
                // A DBNull first cell also gives "" through ToString, so a null cell takes this
                // branch as well.
                if (dtVisit.Rows[0][0].ToString() == "")
                {
                    // First shape: the probe returned rows but the first cell is empty. The
                    // fragments are appended in a fixed order, and condition is inserted inside s5
                    // rather than at the end.
                    strSql.Append(StringTable.GetString(1459749));
                    strSql.Append(StringTable.GetString(1460521));
                    string[] s3 = {
                        StringTable.GetString(1460707),
                        LoginID,
                        StringTable.GetString(1460857),
                        DateTime.Now.ToString(StringTable.GetString(94773)),
                        StringTable.GetString(1460896),
                        DateTime.Now.ToString(StringTable.GetString(94773)),
                        StringTable.GetString(4546)
                    };
                    strSql.Append(string.Concat(s3));
                    string[] s4 = {
                        StringTable.GetString(1460937),
                        DateTime.Now.ToString(StringTable.GetString(94773)),
                        StringTable.GetString(1459608),
                        DateTime.Now.ToString(StringTable.GetString(94773)),
                        StringTable.GetString(1461131)
                    };
                    strSql.Append(string.Concat(s4));
                    // LoginID fills {0}. Fragment 1461209 fills {1}.
                    strSql.Append(string.Format(StringTable.GetString(1461176), LoginID, StringTable.GetString(1461209)));
                    strSql.Append(StringTable.GetString(1461246));
                    strSql.Append(StringTable.GetString(1461688));
                    strSql.Append(StringTable.GetString(1461775));
                    strSql.Append(StringTable.GetString(1461963));
                    strSql.Append(StringTable.GetString(1462253));
                    string[] s5 = {
                        StringTable.GetString(1462320),
                        DateTime.Now.ToString(StringTable.GetString(94773)),
                        StringTable.GetString(1462393),
                        DateTime.Now.ToString(StringTable.GetString(94773)),
                        StringTable.GetString(3626),
                        condition,
                        StringTable.GetString(1462460)
                    };
                    strSql.Append(string.Concat(s5));
                }
                else
                {
                    // Second shape: the probe's first cell has a value. s6 uses the same parts as
                    // s3 apart from its opening fragment.
                    strSql.Append(StringTable.GetString(1462944));
                    strSql.Append(StringTable.GetString(1463694));
                    string[] s6 = {
                        StringTable.GetString(1463878),
                        LoginID,
                        StringTable.GetString(1460857),
                        DateTime.Now.ToString(StringTable.GetString(94773)),
                        StringTable.GetString(1460896),
                        DateTime.Now.ToString(StringTable.GetString(94773)),
                        StringTable.GetString(4546)
                    };
                    strSql.Append(string.Concat(s6));
                    strSql.Append(StringTable.GetString(1464024));
                    strSql.Append(StringTable.GetString(1464354));
                    strSql.Append(StringTable.GetString(1464439));
                    strSql.Append(StringTable.GetString(1464623));
                    // The filter follows fragment 1464911, so an empty condition leaves that
                    // fragment with nothing after it.
                    strSql.Append(string.Concat(StringTable.GetString(1464911), condition));
                    strSql.Append(StringTable.GetString(1464996));
                }
            }
            else
            {
                // Third shape: the probe returned no rows. It shares 1463694, the s6 layout,
                // 1464354 and 1464623 with the second shape and differs in the other fragments.
                strSql.Append(StringTable.GetString(1465478));
                strSql.Append(StringTable.GetString(1463694));
                string[] s7 = {
                    StringTable.GetString(1463878),
                    LoginID,
                    StringTable.GetString(1460857),
                    DateTime.Now.ToString(StringTable.GetString(94773)),
                    StringTable.GetString(1460896),
                    DateTime.Now.ToString(StringTable.GetString(94773)),
                    StringTable.GetString(4546)
                };
                strSql.Append(string.Concat(s7));
                strSql.Append(StringTable.GetString(1466218));
                strSql.Append(StringTable.GetString(1464354));
                strSql.Append(StringTable.GetString(1466548));
                strSql.Append(StringTable.GetString(1464623));
                strSql.Append(string.Concat(StringTable.GetString(1466730), condition));
                strSql.Append(StringTable.GetString(1466813));
            }
            // The same DbName selects the database for both the probe and this final query. The
            // empty dt is passed in along with the SQL text.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        /// <summary>
        /// Doubles every single quote, so O'Neil becomes O''Neil. A null input is returned as null,
        /// and other characters are left unchanged.
        /// </summary>
        private static string EscapeVisitSqlValue(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

        #endregion
    }
}
