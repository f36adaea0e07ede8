/*
 * Builds and runs the SQL that returns customer, employee and department lists for a named
 * database, each as a DataTable. The customer and employee methods first run three lookup queries
 * that set three flag strings, then choose between a query tied to the escaped login id and a
 * broader one, and add a filter built from the parent id and, for customers, search text. Every
 * query is built by joining StringTable entries with EscapeSql-escaped arguments, and every query
 * runs through ExecuteQuery, which returns one table of the result set by index. Department
 * listing skips the flag lookups.
 */
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// 说明：获取客户列表
        public override DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
        {
            // Each flag ends up holding either the StringTable 12982 value or the 39499 value.
            // rightStr and publicStr stay empty when their lookup returns null or no rows, and the
            // final test treats empty as not matching.
            string rightStr = "";
            string userstoreStr = "";
            string publicStr = "";

            // This first lookup takes no arguments, so it is the same for every login. rightStr
            // depends only on one field, which ReadField reads from a fixed row index and a named
            // column.
            string SQLSelect = StringTable.GetString(1486049);
            DataTable result = ExecuteQuery(DBName, SQLSelect, IntConstants.GetIndex(268392));
            if (result != null)
            {
                if (HasRows(result))
                {
                    if (ReadField(result, IntConstants.GetIndex(268396), StringTable.GetString(354677)) == StringTable.GetString(354698))
                    {
                        rightStr = StringTable.GetString(12982);
                    }
                    else
                    {
                        rightStr = StringTable.GetString(39499);
                    }
                }
            }

            // userstoreStr is set to the matching value whenever this login's lookup returns any
            // row, and to the other value on null or no rows, so unlike the other two flags it is
            // never left empty.
            SQLSelect = string.Concat(StringTable.GetString(1488176), EscapeSql(loginid), StringTable.GetString(1487519));
            result = ExecuteQuery(DBName, SQLSelect, IntConstants.GetIndex(268400));
            if (result != null && HasRows(result))
            {
                userstoreStr = StringTable.GetString(12982);
            }
            else
            {
                userstoreStr = StringTable.GetString(39499);
            }

            // publicStr compares the field directly with the same 12982 value that it later
            // stores.
            SQLSelect = string.Concat(StringTable.GetString(1486332), EscapeSql(loginid), StringTable.GetString(16124));
            result = ExecuteQuery(DBName, SQLSelect, IntConstants.GetIndex(268404));
            if (result != null)
            {
                if (HasRows(result))
                {
                    if (ReadField(result, IntConstants.GetIndex(268408), StringTable.GetString(1486419)) == StringTable.GetString(12982))
                    {
                        publicStr = StringTable.GetString(12982);
                    }
                    else
                    {
                        publicStr = StringTable.GetString(39499);
                    }
                }
            }

            string sql = "";
            // The base where fragment stays unchanged when neither parid nor usercode has text.
            string SQLWhere = StringTable.GetString(272482);
            // parid is escaped once for each of its two places between the fixed fragments.
            if (!string.IsNullOrEmpty(parid))
            {
                string[] str = new string[IntConstants.GetIndex(268412)];
                str[IntConstants.GetIndex(268416)] = SQLWhere;
                str[IntConstants.GetIndex(268420)] = StringTable.GetString(1486434);
                str[IntConstants.GetIndex(268424)] = EscapeSql(parid);
                str[IntConstants.GetIndex(268428)] = StringTable.GetString(1486467);
                str[IntConstants.GetIndex(268432)] = EscapeSql(parid);
                str[IntConstants.GetIndex(268436)] = StringTable.GetString(1486500);
                SQLWhere = string.Concat(str);
            }

            // When usercode has text, SQLWhere is rebuilt from the base fragment, so any parid
            // filter built above is replaced rather than combined. usercode, fullname and py are
            // each trimmed and escaped into this search filter.
            if (!string.IsNullOrEmpty(usercode.Trim()))
            {
                SQLWhere = StringTable.GetString(272482);
                string[] str = new string[IntConstants.GetIndex(268440)];
                str[IntConstants.GetIndex(268444)] = SQLWhere;
                str[IntConstants.GetIndex(268448)] = StringTable.GetString(1488312);
                str[IntConstants.GetIndex(268452)] = EscapeSql(usercode.Trim());
                str[IntConstants.GetIndex(268456)] = StringTable.GetString(1486597);
                str[IntConstants.GetIndex(268460)] = EscapeSql(fullname.Trim());
                str[IntConstants.GetIndex(268464)] = StringTable.GetString(1687073);
                str[IntConstants.GetIndex(268468)] = EscapeSql(py.Trim());
                str[IntConstants.GetIndex(268472)] = StringTable.GetString(849695);
                SQLWhere = string.Concat(str);
            }

            // The query tied to loginid is chosen only when rightStr matches, publicStr does not
            // (an empty publicStr counts as not matching) and userstoreStr does not. For example,
            // rightStr matching, publicStr empty and userstoreStr holding the 39499 value takes
            // this branch, while userstoreStr matching sends the call to the general query below.
            if ((rightStr == StringTable.GetString(12982)) && (publicStr != StringTable.GetString(12982))
                && !(userstoreStr == StringTable.GetString(12982)))
            {
                string[] str = new string[IntConstants.GetIndex(268476)];
                str[IntConstants.GetIndex(268480)] = StringTable.GetString(1687118);
                str[IntConstants.GetIndex(268484)] = SQLWhere;
                str[IntConstants.GetIndex(268488)] = StringTable.GetString(1487320);
                str[IntConstants.GetIndex(268492)] = EscapeSql(loginid);
                str[IntConstants.GetIndex(268496)] = StringTable.GetString(1488996);
                sql = string.Concat(str);
            }
            else
            {
                sql = string.Concat(StringTable.GetString(1488449), SQLWhere, StringTable.GetString(1488655));
            }

            // The result is whichever table of the returned set the IntConstants index selects.
            DataTable dt = ExecuteQuery(DBName, sql, IntConstants.GetIndex(268500));

            return dt;
        }

        /// <summary>
        /// Uses the same three-flag logic as GetCustomerList, except that the userstore lookup uses
        /// different query fragments. Its only filter is the parent-id company clause.
        /// </summary>
        public override System.Data.DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {
            string rightStr = "";
            string userstoreStr = "";
            string publicStr = "";

            string SQLSelect = StringTable.GetString(1486049);
            DataTable result = ExecuteQuery(DBName, SQLSelect, IntConstants.GetIndex(268504));
            if (result != null)
            {
                if (HasRows(result))
                {
                    if (ReadField(result, IntConstants.GetIndex(268508), StringTable.GetString(354677)) == StringTable.GetString(354698))
                    {
                        rightStr = StringTable.GetString(12982);
                    }
                    else
                    {
                        rightStr = StringTable.GetString(39499);
                    }
                }
            }

            SQLSelect = string.Concat(StringTable.GetString(1489115), EscapeSql(loginid), StringTable.GetString(1486255));
            result = ExecuteQuery(DBName, SQLSelect, IntConstants.GetIndex(268512));
            if (result != null && HasRows(result))
            {
                userstoreStr = StringTable.GetString(12982);
            }
            else
            {
                userstoreStr = StringTable.GetString(39499);
            }

            SQLSelect = string.Concat(StringTable.GetString(1486332), EscapeSql(loginid), StringTable.GetString(16124));
            result = ExecuteQuery(DBName, SQLSelect, IntConstants.GetIndex(268516));
            if (result != null)
            {
                if (HasRows(result))
                {
                    if (ReadField(result, IntConstants.GetIndex(268520), StringTable.GetString(1486419)) == StringTable.GetString(12982))
                    {
                        publicStr = StringTable.GetString(12982);
                    }
                    else
                    {
                        publicStr = StringTable.GetString(39499);
                    }
                }
            }

            // The company filter is built from parid first. It is then reset to the base fragment
            // when parid equals the StringTable 1486543 value, so that value lists employees with
            // no parent filter.
            string strCompany = StringTable.GetString(272482);
            string sqlStr = "";
            string[] str = new string[IntConstants.GetIndex(268524)];
            str[IntConstants.GetIndex(268528)] = strCompany;
            str[IntConstants.GetIndex(268532)] = StringTable.GetString(1489206);
            str[IntConstants.GetIndex(268536)] = EscapeSql(parid);
            str[IntConstants.GetIndex(268540)] = StringTable.GetString(1487623);
            str[IntConstants.GetIndex(268544)] = EscapeSql(parid);
            str[IntConstants.GetIndex(268548)] = StringTable.GetString(1489267);
            strCompany = string.Concat(str);
            if (parid == StringTable.GetString(1486543))
            {
                strCompany = StringTable.GetString(272482);
            }

            // Applies the same rule as the customer list: rightStr must match, while publicStr and
            // userstoreStr must not.
            if ((rightStr == StringTable.GetString(12982)) && (publicStr != StringTable.GetString(12982))
                && !(userstoreStr == StringTable.GetString(12982)))
            {
                string[] userStr = new string[IntConstants.GetIndex(268552)];
                userStr[IntConstants.GetIndex(268556)] = StringTable.GetString(1687586);
                userStr[IntConstants.GetIndex(268560)] = strCompany;
                userStr[IntConstants.GetIndex(268564)] = StringTable.GetString(1487320);
                userStr[IntConstants.GetIndex(268568)] = EscapeSql(loginid);
                userStr[IntConstants.GetIndex(268572)] = StringTable.GetString(1487353);
                sqlStr = string.Concat(userStr);
            }
            else
            {
                // StringConcatenator3.Concat joins the general employee select with the company
                // filter.
                sqlStr = StringConcatenator3.Concat(StringTable.GetString(1687416), strCompany);
            }

            return ExecuteQuery(DBName, sqlStr, IntConstants.GetIndex(268576));
        }

        /// <summary>
        /// Builds a single query with Parid escaped into two places and runs it directly, without
        /// the three flag lookups used by the customer and employee methods.
        /// </summary>
        public override DataTable GetDepartmentList(string DBName, string loginid, string Parid)
        {
            string[] str = new string[IntConstants.GetIndex(268580)];
            str[IntConstants.GetIndex(268584)] = StringTable.GetString(1489742);
            str[IntConstants.GetIndex(268588)] = EscapeSql(Parid);
            str[IntConstants.GetIndex(268592)] = StringTable.GetString(1487623);
            str[IntConstants.GetIndex(268596)] = EscapeSql(Parid);
            str[IntConstants.GetIndex(268600)] = StringTable.GetString(1489912);
            string sqlStr = string.Concat(str);
            return ExecuteQuery(DBName, sqlStr, IntConstants.GetIndex(268604));
        }

        /// <summary>
        /// Each call gets a database object from DbHelperSQL.getDataBase by name, runs the whole
        /// SQL text, and returns Tables[option], so option must be a valid index into the returned
        /// set.
        /// </summary>
        private static DataTable ExecuteQuery(string DBName, string sql, int option)
        {
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[option];
        }

        private static bool HasRows(DataTable table)
        {
            // Returns true when the table has at least one row. Callers check for null before
            // calling it.
            return table.Rows.Count != 0;
        }

        private static string ReadField(DataTable table, int column, string defaultValue)
        {
            // The int argument selects the row and the string argument names the column, whatever
            // the parameter names suggest. The cell is returned through ToString, so a DBNull cell
            // comes back as an empty string.
            return table.Rows[column][defaultValue].ToString();
        }
    }
}
