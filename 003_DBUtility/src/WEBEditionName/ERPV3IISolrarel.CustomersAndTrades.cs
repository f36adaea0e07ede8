/*
 * Reads and writes user, customer and trade rows in SQL Server databases picked by name through
 * PubConstant.GetConnectionString, running each statement through DbHelperSQLP. Each method builds
 * its own SQL text by concatenation. Two private helpers shape caller values before they are
 * spliced in: text values are quote-doubled and numeric filters are parsed to integers. Paired
 * methods share identical WHERE clauses, so a page query and its count query agree on the same row
 * set.
 */
using System;
using System.Text;
using System.Data;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside a '...' literal, e.g. O'Neil becomes
        /// O''Neil; null passes through, and string.Concat then treats it as empty.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses with NumberStyles.Integer, which accepts a leading sign and surrounding
        /// whitespace, so " -7 " returns "-7". Text that is not an integer or overflows long throws
        /// ArgumentException, so the statement never runs.
        /// </summary>
        private static string ToSqlInteger(string value)
        {
            long number;
            if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("Value must be an integer.", "value");
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns true when the update touched at least one row; an unmatched id gives false
        /// rather than an error.
        /// </summary>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            // A virtual name selects a per-name user table: any ] is doubled so the bracketed
            // identifier cannot close early, e.g. a]b gives [a]]b_User] under the
            // PubConstant.pelvivan database prefix.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = PubConstant.pelvivan + "_WEBUserDB..[" + VirualName.Replace("]", "]]") + "_User]";
            }
            else
            {
                VirualName = "pelvivan_WEBUserDB..[User]";
            }
            string[] array = new string[7];
            array[0] = "update ";
            array[1] = VirualName;
            array[2] = " set deleted='";
            array[3] = EscapeSqlText(deleted);
            array[4] = "' where id='";
            array[5] = EscapeSqlText(Guid);
            array[6] = "'";
            string sql = string.Concat(array);
            return DbHelperSQLP.ExecuteSql(PubConstant.GetConnectionString(DbName), sql) > 0;
        }

        /// <summary>
        /// First counts rows in the selected user table whose uniqueid matches with LicenceType 50.
        /// A positive count makes the method return true without writing anything. Otherwise it
        /// runs the update and returns whether any row changed. If the count query returns no rows,
        /// the result stays false.
        /// </summary>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string text = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                text = PubConstant.pelvivan + "_WEBUserDB..[" + virualname.Replace("]", "]]") + "_User]";
            }
            else
            {
                text = "pelvivan_WEBUserDB..[User]";
            }
            StringBuilder stringBuilder = new StringBuilder();
            bool result = false;
            string cmdText = string.Format("select count(*) from {2} where LicenceType={1} and uniqueid='{0}'", EscapeSqlText(uniqueid), "50", text);
            DataTable dataTable = DbHelperSQLP.Query(PubConstant.GetConnectionString(DbName), cmdText).Tables[0];
            if (dataTable.Rows.Count > 0)
            {
                if (int.Parse(dataTable.Rows[0][0].ToString()) > 0)
                {
                    result = true;
                }
                else
                {
                    // Every field goes in as a quoted, quote-escaped literal, including usercount.
                    // The raw virualname is stored as lastmodifiername, even when it is empty.
                    string[] array = new string[27];
                    array[0] = "update pelvivan_WEBUserDB..[User] set type='";
                    array[1] = EscapeSqlText(type);
                    array[2] = "',uniqueid = '";
                    array[3] = EscapeSqlText(uniqueid);
                    array[4] = "' , pcid = '";
                    array[5] = EscapeSqlText(pcid);
                    array[6] = "' , cusercode = '";
                    array[7] = EscapeSqlText(Cusercode);
                    array[8] = "' , company = '";
                    array[9] = EscapeSqlText(Company);
                    array[10] = "' , sheng = '";
                    array[11] = EscapeSqlText(Sheng);
                    array[12] = "' , shi = '";
                    array[13] = EscapeSqlText(Shi);
                    array[14] = "' , person = '";
                    array[15] = EscapeSqlText(Person);
                    array[16] = "' , tel = '";
                    array[17] = EscapeSqlText(Tel);
                    array[18] = "' , usercount = '";
                    array[19] = EscapeSqlText(Usercount);
                    array[20] = "' , payfor = '";
                    array[21] = EscapeSqlText(PayFor);
                    array[22] = "' , banben = '";
                    array[23] = EscapeSqlText(banben);
                    array[24] = "' , lastmodifiername = '";
                    array[25] = EscapeSqlText(virualname);
                    array[26] = "'";
                    stringBuilder.Append(string.Concat(array));
                    result = (DbHelperSQLP.ExecuteSql(PubConstant.GetConnectionString(DbName), stringBuilder.ToString()) > 0);
                }
            }
            return result;
        }

        /// <summary>
        /// page is a row offset, not a page number: with page 20 and pagesize 10 the ROW_NUMBER
        /// window is rows 21 to 30, newest ID first.
        /// </summary>
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            string text;
            // parid goes through ToSqlInteger, so non-numeric input throws. With no parid, the
            // fixed value -99999 is used in its place. This filter must stay identical to the one
            // in GetCustomerCount so that totals match the paged rows.
            if (!string.IsNullOrEmpty(parid))
            {
                text = string.Format("where parid={0}  and datasourceid=1", ToSqlInteger(parid));
            }
            else
            {
                text = string.Format("where parid={0}  and datasourceid=1", "-99999");
            }
            if (!string.IsNullOrEmpty(name))
            {
                // The escaped name appears twice in the pattern ({0} reused), matching either
                // company or Abbreviation as a substring. The N prefix keeps the pattern Unicode.
                text += string.Format(" and (company like N'%{0}%' or Abbreviation like N'%{0}%')", EscapeSqlText(name));
            }
            string cmdText = string.Format("select * from (select ROW_NUMBER() over (order by ID desc) as rownum, ID,code,company,ArtificialPerson,Status,BusinessScope,tel from ns_customer2 {0}) t where rownum between {1} and {2}", text, page + 1, page + pagesize);
            return DbHelperSQLP.Query(PubConstant.GetConnectionString(DBName), cmdText).Tables[0];
        }

        /// <summary>
        /// With no parid, the query is unfiltered and returns every row. The value "1" selects a
        /// fixed list of area ids. Any other value is matched as text against SalesMen.
        /// </summary>
        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string text = "";
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid == "1")
                {
                    text = string.Format("{0} where ag.Areaid in ({1})", text, "4,5,9,10,11");
                }
                else
                {
                    text = string.Format("{0} where ag.SalesMen='{1}'", text, EscapeSqlText(parid));
                }
            }
            string cmdText = string.Format("select id,ag.IsUse ,shortname name, ag.LinkAddress address from ns_customer12 ag  {0}", text);
            return DbHelperSQLP.Query(PubConstant.GetConnectionString(DBName), cmdText).Tables[0];
        }

        /// <summary>
        /// Counts the same row set that GetCustomer pages through, using an identical WHERE clause.
        /// </summary>
        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            string text;
            if (!string.IsNullOrEmpty(parid))
            {
                text = string.Format("where parid={0}  and datasourceid=1", ToSqlInteger(parid));
            }
            else
            {
                text = string.Format("where parid={0}  and datasourceid=1", "-99999");
            }
            if (!string.IsNullOrEmpty(name))
            {
                text += string.Format(" and (company like N'%{0}%' or Abbreviation like N'%{0}%')", EscapeSqlText(name));
            }
            string cmdText = string.Format("select count(*) from ns_customer2 {0}", text);
            return Convert.ToInt32(DbHelperSQLP.GetSingle(PubConstant.GetConnectionString(DBName), cmdText));
        }

        /// <summary>
        /// Same offset paging as GetCustomer, but filtered only by parid. parid is required here,
        /// since null or empty input makes ToSqlInteger throw.
        /// </summary>
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            string cmdText = string.Format("select * from (select ROW_NUMBER() over (order by ID desc) as rownum, ID,company,shortname from ns_customer2 where parid = {0}) t where rownum between {1} and {2}", ToSqlInteger(parid), page + 1, page + pagesize);
            return DbHelperSQLP.Query(PubConstant.GetConnectionString(DBName), cmdText).Tables[0];
        }

        /// <summary>
        /// Companion count for GetCustomerBack, built on the same parid filter.
        /// </summary>
        public override int GetCustomerCountBack(string parid, string DBName)
        {
            string cmdText = string.Format("select count(*) from ns_customer2 where parid = {0}", ToSqlInteger(parid));
            return Convert.ToInt32(DbHelperSQLP.GetSingle(PubConstant.GetConnectionString(DBName), cmdText));
        }

        public override DataTable GetIndustryType(string DBName)
        {
            string cmdText = "select  ID,Code,Name  from ns_tccd ";
            return DbHelperSQLP.Query(PubConstant.GetConnectionString(DBName), cmdText).Tables[0];
        }

        /// <summary>
        /// Nothing is deleted here. It returns true only when DbHelperSQLP.GetCount reports no
        /// ns_tccd rows whose parid equals Nub.
        /// </summary>
        public override bool DelTrade(int Nub, string DBName)
        {
            string cmdText = string.Format("select * from ns_tccd where parid ={0}", Nub);
            return DbHelperSQLP.GetCount(PubConstant.GetConnectionString(DBName), cmdText) <= 0;
        }

        /// <summary>
        /// tradeName must parse as an integer, because it is first used as a parid filter.
        /// </summary>
        public override bool AddTrade(string tradeName, string DBName)
        {
            string cmdText = string.Format("select * from ns_tccd where parid ={0}", ToSqlInteger(tradeName));
            DataTable dataTable = DbHelperSQLP.Query(PubConstant.GetConnectionString(DBName), cmdText).Tables[0];
            // Only the first matching row is examined. A type other than "1" returns false, and
            // type "1" compares the GetCount result for min(code)-1 with 999.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                if (dataTable.Rows[0]["type"].ToString() == "1")
                {
                    cmdText = string.Format("select (min(code)-1) from ns_tccd where id <> '{0}'", dataTable.Rows[0]["id"]);
                    if (DbHelperSQLP.GetCount(PubConstant.GetConnectionString(DBName), cmdText) > 999)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            // Reached only when no row has that parid. It returns true when the GetCount result
            // for max(code)+1, excluding the row whose id equals tradeName, is at most 999.
            cmdText = string.Format("select (max(code)+1) from ns_tccd where id <> '{0}' and code not like '%9000,9999%'", EscapeSqlText(tradeName));
            return DbHelperSQLP.GetCount(PubConstant.GetConnectionString(DBName), cmdText) <= 999;
        }
    }
}
