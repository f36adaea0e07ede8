/*
 * Builds SQL text against a database chosen by name and returns customer, employee and department
 * lists as a DataTable. The customer and employee methods first run three lookup queries. Each
 * lookup reduces its result to one of two flag strings. The methods then build a filter fragment
 * from the caller's arguments. The combination of the three flags picks one of two final query
 * shapes. Every caller-supplied value is passed through EscapeSqlLiteral before it is spliced into
 * query text.
 */
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// The three option variables start empty and are filled by the lookups below. If the first
        /// or third lookup returns no rows, its option keeps its empty initial value. The final
        /// branch tests these values.
        /// </summary>
        public override DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
        {
            string basicOption = "";
            string loginOption = "";
            string ownerOption = "";
            string sql = StringTable.GetString(1486049);
            // Only one table is taken from the returned DataSet. The row count is checked before a
            // row is indexed, so an empty result leaves basicOption unset instead of throwing.
            DataTable table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(231052)];
            if (table != null && table.Rows.Count != 0)
            {
                // The column value is turned into a string and compared against a fixed string
                // table entry. A match stores the shared "set" value, and anything else stores the
                // alternative.
                var value = table.Rows[IntConstants.GetIndex(231056)][StringTable.GetString(354677)].ToString();
                if (value == StringTable.GetString(354698))
                {
                    basicOption = StringTable.GetString(12982);
                }
                else
                {
                    basicOption = StringTable.GetString(39499);
                }
            }

            // loginid is escaped before it is concatenated. loginOption depends only on whether
            // any row came back, not on a column value, so one of the two branches always assigns
            // it.
            sql = string.Concat(StringTable.GetString(1488176), EscapeSqlLiteral(loginid), StringTable.GetString(1487519));
            table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(231060)];
            if (table != null && table.Rows.Count != 0)
            {
                loginOption = StringTable.GetString(12982);
            }
            else
            {
                loginOption = StringTable.GetString(39499);
            }

            sql = string.Concat(StringTable.GetString(1486332), EscapeSqlLiteral(loginid), StringTable.GetString(16124));
            table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(231064)];
            if (table != null && table.Rows.Count != 0)
            {
                // The column is compared against the same entry that is stored as the "set" value.
                // The stored value therefore mirrors the database value when it matches.
                var value = table.Rows[IntConstants.GetIndex(231068)][StringTable.GetString(1486419)].ToString();
                if (value == StringTable.GetString(12982))
                {
                    ownerOption = StringTable.GetString(12982);
                }
                else
                {
                    ownerOption = StringTable.GetString(39499);
                }
            }

            string query = "";
            string innerSql = StringTable.GetString(272482);
            // The escaped parid is inserted twice into the fragment. If parid equals a specific
            // string table entry, the fragment is reset to the base it started from. That value
            // therefore produces no parid filter.
            if (!string.IsNullOrEmpty(parid))
            {
                string safeParid = EscapeSqlLiteral(parid);
                string[] parts = new string[IntConstants.GetIndex(231072)];
                parts[IntConstants.GetIndex(231076)] = innerSql;
                parts[IntConstants.GetIndex(231080)] = StringTable.GetString(1486434);
                parts[IntConstants.GetIndex(231084)] = safeParid;
                parts[IntConstants.GetIndex(231088)] = StringTable.GetString(1486467);
                parts[IntConstants.GetIndex(231092)] = safeParid;
                parts[IntConstants.GetIndex(231096)] = StringTable.GetString(1486500);
                innerSql = string.Concat(parts);
                if (parid == StringTable.GetString(1486543))
                {
                    innerSql = StringTable.GetString(272482);
                }
            }
            // A non-empty usercode first resets innerSql to the base fragment. This discards any
            // parid filter built above, so the code, name and py search replaces the parent filter
            // rather than combining with it.
            if (!string.IsNullOrEmpty(usercode.Trim()))
            {
                innerSql = StringTable.GetString(272482);
                string[] parts = new string[IntConstants.GetIndex(231100)];
                parts[IntConstants.GetIndex(231104)] = innerSql;
                parts[IntConstants.GetIndex(231108)] = StringTable.GetString(2413042);
                parts[IntConstants.GetIndex(231112)] = EscapeSqlLiteral(usercode.Trim());
                parts[IntConstants.GetIndex(231116)] = StringTable.GetString(1486597);
                parts[IntConstants.GetIndex(231120)] = EscapeSqlLiteral(fullname.Trim());
                parts[IntConstants.GetIndex(231124)] = StringTable.GetString(1687073);
                parts[IntConstants.GetIndex(231128)] = EscapeSqlLiteral(py.Trim());
                parts[IntConstants.GetIndex(231132)] = StringTable.GetString(849695);
                innerSql = string.Concat(parts);
            }

            // The loginid-restricted shape is used only when basicOption is set, ownerOption is
            // not, and loginOption is not. For example, with the flags set, unset and unset, the
            // loginid query runs. Any other combination, including all three empty, falls to the
            // plain wrapper.
            if ((basicOption == StringTable.GetString(12982))
                && (ownerOption != StringTable.GetString(12982))
                && !(loginOption == StringTable.GetString(12982)))
            {
                string[] parts = new string[IntConstants.GetIndex(231136)];
                parts[IntConstants.GetIndex(231140)] = StringTable.GetString(1687118);
                parts[IntConstants.GetIndex(231144)] = innerSql;
                parts[IntConstants.GetIndex(231148)] = StringTable.GetString(1487320);
                parts[IntConstants.GetIndex(231152)] = EscapeSqlLiteral(loginid);
                parts[IntConstants.GetIndex(231156)] = StringTable.GetString(1488996);
                query = string.Concat(parts);
            }
            else
            {
                query = string.Concat(StringTable.GetString(1488449), innerSql, StringTable.GetString(1488655));
            }
            return DbHelperSQL.getDataBase(DBName).Query(query).Tables[IntConstants.GetIndex(231160)];
        }

        /// <summary>
        /// Works like GetCustomerList, but the second lookup uses different query text. There is no
        /// usercode, name or py search.
        /// </summary>
        public override DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {
            string basicOption = "";
            string loginOption = "";
            string ownerOption = "";
            string sql = StringTable.GetString(1486049);
            DataTable table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(231164)];
            if (table != null && table.Rows.Count != 0)
            {
                var value = table.Rows[IntConstants.GetIndex(231168)][StringTable.GetString(354677)].ToString();
                if (value == StringTable.GetString(354698))
                {
                    basicOption = StringTable.GetString(12982);
                }
                else
                {
                    basicOption = StringTable.GetString(39499);
                }
            }

            sql = string.Concat(StringTable.GetString(1489115), EscapeSqlLiteral(loginid), StringTable.GetString(1486255));
            table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(231172)];
            if (table != null && table.Rows.Count != 0)
            {
                loginOption = StringTable.GetString(12982);
            }
            else
            {
                loginOption = StringTable.GetString(39499);
            }

            sql = string.Concat(StringTable.GetString(1486332), EscapeSqlLiteral(loginid), StringTable.GetString(16124));
            table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(231176)];
            if (table != null && table.Rows.Count != 0)
            {
                var value = table.Rows[IntConstants.GetIndex(231180)][StringTable.GetString(1486419)].ToString();
                if (value == StringTable.GetString(12982))
                {
                    ownerOption = StringTable.GetString(12982);
                }
                else
                {
                    ownerOption = StringTable.GetString(39499);
                }
            }

            string innerSql = StringTable.GetString(272482);
            string query = "";
            // Unlike the customer list, the parid filter is always built here. A null parid
            // escapes to null, and string.Concat treats null elements as empty, so that slot
            // contributes nothing.
            string safeParid = EscapeSqlLiteral(parid);
            string[] parts = new string[IntConstants.GetIndex(231184)];
            parts[IntConstants.GetIndex(231188)] = innerSql;
            parts[IntConstants.GetIndex(231192)] = StringTable.GetString(1489206);
            parts[IntConstants.GetIndex(231196)] = safeParid;
            parts[IntConstants.GetIndex(231200)] = StringTable.GetString(1487623);
            parts[IntConstants.GetIndex(231204)] = safeParid;
            parts[IntConstants.GetIndex(231208)] = StringTable.GetString(1489267);
            innerSql = string.Concat(parts);
            // The same special parid value as in the customer list resets the fragment to the
            // base. This removes the parent filter.
            if (parid == StringTable.GetString(1486543))
            {
                innerSql = StringTable.GetString(272482);
            }

            // The branch condition is the same three-flag test as in the customer list. Only the
            // wrapping text around innerSql and the escaped loginid differs.
            if ((basicOption == StringTable.GetString(12982))
                && (ownerOption != StringTable.GetString(12982))
                && !(loginOption == StringTable.GetString(12982)))
            {
                string[] unionParts = new string[IntConstants.GetIndex(231212)];
                unionParts[IntConstants.GetIndex(231216)] = StringTable.GetString(1687586);
                unionParts[IntConstants.GetIndex(231220)] = innerSql;
                unionParts[IntConstants.GetIndex(231224)] = StringTable.GetString(1487320);
                unionParts[IntConstants.GetIndex(231228)] = EscapeSqlLiteral(loginid);
                unionParts[IntConstants.GetIndex(231232)] = StringTable.GetString(1487353);
                query = string.Concat(unionParts);
            }
            else
            {
                query = StringConcatenator3.Concat(StringTable.GetString(1687416), innerSql);
            }
            return DbHelperSQL.getDataBase(DBName).Query(query).Tables[IntConstants.GetIndex(231236)];
        }

        /// <summary>
        /// Runs a single query with no lookups. The escaped Parid is inserted twice between fixed
        /// string table fragments, and one table from the result is returned.
        /// </summary>
        public override DataTable GetDepartmentList(string DBName, string loginid, string Parid)
        {
            string safeParid = EscapeSqlLiteral(Parid);
            string[] parts = new string[IntConstants.GetIndex(231240)];
            parts[IntConstants.GetIndex(231244)] = StringTable.GetString(1489742);
            parts[IntConstants.GetIndex(231248)] = safeParid;
            parts[IntConstants.GetIndex(231252)] = StringTable.GetString(1487623);
            parts[IntConstants.GetIndex(231256)] = safeParid;
            parts[IntConstants.GetIndex(231260)] = StringTable.GetString(1489912);
            string sql = string.Concat(parts);
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(231264)];
        }

        /// <summary>
        /// Doubles each single quote so that a value placed inside a quoted SQL literal keeps its
        /// text. For example, it's becomes it''s. A null value is returned as null, and Replace is
        /// not called on it.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
