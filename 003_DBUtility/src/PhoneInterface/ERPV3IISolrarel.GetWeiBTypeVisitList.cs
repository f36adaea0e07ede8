/*
 * Builds and runs the query behind the list of view types on the work-log and visit-record viewing
 * page for one login. A filter fragment is first built from ConditionType and Condition. A check
 * query for the login and the current month then decides which of three SQL shapes to assemble: a
 * blank first cell in the check, a filled one, or no check rows at all. Each shape puts the same
 * filter fragment near its end, and the result comes back as a DataTable.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Model;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// APP3.2.2.云ERPV3II TOP90数据库接口
    /// </summary>
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {

        /// <summary>
        /// 获取工作日志、拜访记录查看页面的查看类型列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="ConditionType"></param>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition)
        {
            // Stays empty when ConditionType is none of "1" to "5", so every shape below splices
            // in an empty string where the filter would go.
            string WhereStr = "";
            StringBuilder strSql = new StringBuilder();
            DataTable tb = new DataTable();

            // ConditionType is compared as text, so "1" matches but " 1" or "01" falls through to
            // no filter.
            if (ConditionType == "1")
            {
                // Condition is escaped and then placed four times, between five fixed fragments,
                // so the same search text appears at four points of one condition.
                string[] ss = new string[9];
                ss[0] = StringTable.GetString(1459045);
                ss[1] = EscapeSqlText(Condition);
                ss[2] = StringTable.GetString(1459092);
                ss[3] = EscapeSqlText(Condition);
                ss[4] = StringTable.GetString(1459141);
                ss[5] = EscapeSqlText(Condition);
                ss[6] = StringTable.GetString(1459190);
                ss[7] = EscapeSqlText(Condition);
                ss[8] = StringTable.GetString(1459233);
                WhereStr = string.Concat(ss);
            }
            else if (ConditionType == "2")
            {
                // Types 2 to 5 differ only in the employee column: EmployeeID, DepartmentID,
                // PositionID or Level. StringHelper turns Condition into the fragment for that
                // column with an empty third argument.
                WhereStr = StringHelper.GetInIDStr("emp.EmployeeID", Condition, "");
            }
            else if (ConditionType == "3")
            {
                WhereStr = StringHelper.GetInIDStr("emp.DepartmentID", Condition, "");
            }
            else if (ConditionType == "4")
            {
                WhereStr = StringHelper.GetInIDStr("emp.PositionID", Condition, "");
            }
            else if (ConditionType == "5")
            {
                WhereStr = StringHelper.GetInIDStr("emp.Level", Condition, "");
            }
            // The check query joins fixed fragments with the current month, twice, and the escaped
            // LoginID.
            string[] s1 = new string[7];
            s1[0] = StringTable.GetString(1459468);
            DateTime t1 =DateTime.Now;
            // The "yyyy-MM" format gives the four-digit year, a hyphen and the two-digit month, so
            // month values compare only by year and month.
            s1[1] = t1.ToString("yyyy-MM");
            s1[2] = StringTable.GetString(1459608);
            t1 =DateTime.Now;
            s1[3] = t1.ToString("yyyy-MM");
            s1[4] = StringTable.GetString(1459671);
            s1[5] = EscapeSqlText(LoginID);
            s1[6] = StringTable.GetString(1459712);
            string CheckSql = string.Concat(s1);
            // The connection string is resolved from DbName, and only the first table of the
            // returned set is read.
            DataTable CheckTb = DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), CheckSql).Tables[0];
            if (CheckTb.Rows.Count > 0)
            {
                // A database null in the first cell also converts to "", so a null and an empty
                // value both take this first shape.
                if (CheckTb.Rows[0][0].ToString() == "")
                {
                    // This shape alone adds a LoginID-based ID-list clause and a second month pair
                    // before the filter, which goes between fragments 3626 and 1462460.
                    strSql.Append(StringTable.GetString(1459749));
                    strSql.Append(StringTable.GetString(1460521));
                    string[] s2 = new string[7];
                    s2[0] = StringTable.GetString(1460707);
                    s2[1] = EscapeSqlText(LoginID);
                    s2[2] = StringTable.GetString(1460857);
                    t1 = DateTime.Now;
                    s2[3] = t1.ToString("yyyy-MM");
                    s2[4] = StringTable.GetString(1460896);
                    t1 = DateTime.Now;
                    s2[5] = t1.ToString("yyyy-MM");
                    s2[6] = StringTable.GetString(4546);
                    strSql.Append(string.Concat(s2));
                    string[] s3 = new string[5];
                    s3[0] = StringTable.GetString(1460937);
                    t1 = DateTime.Now;
                    s3[1] = t1.ToString("yyyy-MM");
                    s3[2] = StringTable.GetString(1459608);
                    t1 = DateTime.Now;
                    s3[3] = t1.ToString("yyyy-MM");
                    s3[4] = StringTable.GetString(1461131);
                    strSql.Append(string.Concat(s3));
                    // StringHelper builds this clause from LoginID, using fixed fragments for the
                    // column, on the left, and the closing text, on the right.
                    strSql.Append(StringHelper.GetInIDStr(StringTable.GetString(1461176), LoginID, StringTable.GetString(1461209)));
                    strSql.Append(StringTable.GetString(1461246));
                    strSql.Append(StringTable.GetString(1461688));
                    strSql.Append(StringTable.GetString(1461775));
                    strSql.Append(StringTable.GetString(1461963));
                    strSql.Append(StringTable.GetString(1462253));
                    string[] s4 = new string[7];
                    s4[0] = StringTable.GetString(1462320);
                    t1 = DateTime.Now;
                    s4[1] = t1.ToString("yyyy-MM");
                    s4[2] = StringTable.GetString(1462393);
                    t1 = DateTime.Now;
                    s4[3] = t1.ToString("yyyy-MM");
                    s4[4] = StringTable.GetString(3626);
                    // WhereStr is spliced in as it stands. Any escaping was already applied when
                    // it was built above.
                    s4[5] = WhereStr;
                    s4[6] = StringTable.GetString(1462460);
                    strSql.Append(string.Concat(s4));
                }
                else
                {
                    // The check found a non-blank first cell. This shape shares the
                    // login-and-month block with the no-row branch below, but it uses different
                    // leading and middle fragments.
                    strSql.Append(StringTable.GetString(1462944));
                    strSql.Append(StringTable.GetString(1463694));
                    string[] s5 = new string[7];
                    s5[0] = StringTable.GetString(1463878);
                    s5[1] = EscapeSqlText(LoginID);
                    s5[2] = StringTable.GetString(1460857);
                    t1 = DateTime.Now;
                    s5[3] = t1.ToString("yyyy-MM");
                    s5[4] = StringTable.GetString(1460896);
                    t1 = DateTime.Now;
                    s5[5] = t1.ToString("yyyy-MM");
                    s5[6] = StringTable.GetString(4546);
                    strSql.Append(string.Concat(s5));
                    strSql.Append(StringTable.GetString(1464024));
                    strSql.Append(StringTable.GetString(1464354));
                    strSql.Append(StringTable.GetString(2022024));
                    strSql.Append(StringTable.GetString(1464623));
                    // The filter is appended right after a fixed fragment, so that fragment must
                    // end where the filter text can follow directly.
                    strSql.Append(StringTable.GetString(1464911) + WhereStr);
                    strSql.Append(StringTable.GetString(1464996));
                }
            }
            else
            {
                // The check returned no rows. The structure matches the filled-cell branch, and
                // only the fragments at 1465478, 1466218, 2022206, 1466730 and 1466813 differ.
                strSql.Append(StringTable.GetString(1465478));
                strSql.Append(StringTable.GetString(1463694));
                string[] s6 = new string[7];
                s6[0] = StringTable.GetString(1463878);
                s6[1] = EscapeSqlText(LoginID);
                s6[2] = StringTable.GetString(1460857);
                t1 = DateTime.Now;
                s6[3] = t1.ToString("yyyy-MM");
                s6[4] = StringTable.GetString(1460896);
                t1 = DateTime.Now;
                s6[5] = t1.ToString("yyyy-MM");
                s6[6] = StringTable.GetString(4546);
                strSql.Append(string.Concat(s6));
                strSql.Append(StringTable.GetString(1466218));
                strSql.Append(StringTable.GetString(1464354));
                strSql.Append(StringTable.GetString(2022206));
                strSql.Append(StringTable.GetString(1464623));
                strSql.Append(StringTable.GetString(1466730) + WhereStr);
                strSql.Append(StringTable.GetString(1466813));
            }
            // The assembled SQL runs against the same database as the check, with the empty table
            // tb supplied to the call.
            return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), strSql.ToString(), tb);
        }
    }
}
