/*
 * Builds SQL text for a data-access class and runs it against the database named by DBName. There
 * are four operations: reading branch rows with code, name and price columns, updating a user's
 * rights through a stored procedure, reading copy-rights rows, and deleting rights rows for a
 * login. Query text is put together from indexed resource strings, with caller values spliced in,
 * and most of those values go through EscapeSqlValue first. Each method makes its own DbHelperSQL
 * from DBName, so no connection or state carries over between calls.
 */
using System;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        #region IISolrarel
        /// <summary>
        /// Returns branch rows under a parent. The query shape depends on UserId: one fixed value
        /// gets its own shape, and any other user gets a shape chosen by a rights keyword read from
        /// the database first.
        /// </summary>
        public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string _Sql = "";
            string _FatherIDWhere = "";
            string _Code = "";
            string _Name = "";
            string _Isprice = "";
            string _Isbuyprice = "";
            // Escaped once here and reused by the rights lookup and by both query shapes that
            // embed the user id.
            string _SafeUserId = EscapeSqlValue(UserId);
            // A non-empty ParId becomes an escaped parent filter. A null ParId also lands here,
            // because null is not equal to the empty string.
            if (ParId != "")
            {
                _FatherIDWhere = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(38662), EscapeSqlValue(ParId), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            // An empty ParId replaces the filter with a fixed fragment.
            if (string.Equals(ParId, ""))
            {
                _FatherIDWhere = DataAccessHelpers.ResourceStrings.GetString(38691);
            }
            // These four column fragments are shared by every query shape. The shapes place them
            // in different orders: this first shape puts Name before Code, and the others put Code
            // first.
            _Code = DataAccessHelpers.ResourceStrings.GetString(38728);
            _Name = DataAccessHelpers.ResourceStrings.GetString(38749);
            _Isprice = DataAccessHelpers.ResourceStrings.GetString(38768);
            _Isbuyprice = DataAccessHelpers.ResourceStrings.GetString(38787);
            // UserId is compared raw, not escaped, against a fixed resource value.
            if (string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(38804)))
            {
                // Sixteen pieces are joined. _Code appears three times, and the escaped user id
                // and the parent filter come last.
                string[] arr = new string[16];
                arr[0] = DataAccessHelpers.ResourceStrings.GetString(38815);
                arr[1] = _Name;
                arr[2] = DataAccessHelpers.ResourceStrings.GetString(38866);
                arr[3] = _Isbuyprice;
                arr[4] = DataAccessHelpers.ResourceStrings.GetString(38885);
                arr[5] = _Code;
                arr[6] = DataAccessHelpers.ResourceStrings.GetString(38908);
                arr[7] = _Code;
                arr[8] = DataAccessHelpers.ResourceStrings.GetString(38923);
                arr[9] = _Isprice;
                arr[10] = DataAccessHelpers.ResourceStrings.GetString(52140);
                arr[11] = _Code;
                arr[12] = DataAccessHelpers.ResourceStrings.GetString(39094);
                arr[13] = _SafeUserId;
                arr[14] = DataAccessHelpers.ResourceStrings.GetString(39129);
                arr[15] = _FatherIDWhere;
                // The object array holds only nulls, and its length comes from IntConstants.
                // string.Format writes any placeholder it fills from this array as empty text.
                _Sql = string.Format(String.Concat(arr), new object[DataAccessHelpers.IntConstants.GetIndex(43528)]);
            }
            else
            {
                // This lookup query embeds the escaped user id. It only runs for users other than
                // the fixed one.
                string _SqlRights = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(52290), _SafeUserId, DataAccessHelpers.ResourceStrings.GetString(39298));
                // Convert.ToString turns a null GetSingle result into an empty string, which is
                // then compared like any other keyword.
                string _keyworld = Convert.ToString(new DbHelperSQL(DBName).GetSingle(_SqlRights, DataAccessHelpers.IntConstants.GetIndex(43532)));
                // This keyword value selects a twelve-piece query that carries no user id. Only
                // the parent filter narrows the rows.
                if (string.Equals(_keyworld, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    string[] arr = new string[12];
                    arr[0] = DataAccessHelpers.ResourceStrings.GetString(39502);
                    arr[1] = _Code;
                    arr[2] = DataAccessHelpers.ResourceStrings.GetString(38923);
                    arr[3] = _Name;
                    arr[4] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    arr[5] = _Isbuyprice;
                    arr[6] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    arr[7] = _Code;
                    arr[8] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    arr[9] = _Isprice;
                    arr[10] = DataAccessHelpers.ResourceStrings.GetString(52391);
                    arr[11] = _FatherIDWhere;
                    _Sql = string.Format(String.Concat(arr), new object[DataAccessHelpers.IntConstants.GetIndex(43588)]);
                }
                else if (string.Equals(_keyworld, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    string[] arr = new string[12];
                    arr[0] = DataAccessHelpers.ResourceStrings.GetString(39502);
                    arr[1] = _Code;
                    arr[2] = DataAccessHelpers.ResourceStrings.GetString(38923);
                    arr[3] = _Name;
                    arr[4] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    arr[5] = _Isbuyprice;
                    arr[6] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    arr[7] = _Code;
                    arr[8] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    arr[9] = _Isprice;
                    arr[10] = DataAccessHelpers.ResourceStrings.GetString(52498);
                    arr[11] = _FatherIDWhere;
                    _Sql = string.Format(String.Concat(arr), new object[DataAccessHelpers.IntConstants.GetIndex(43644)]);
                }
                else
                {
                    // Any other keyword falls back to a sixteen-piece query. It embeds the user id
                    // the way the fixed-user shape does, but its column order and its fragments at
                    // indexes 0 and 10 differ.
                    string[] arr = new string[16];
                    arr[0] = DataAccessHelpers.ResourceStrings.GetString(39502);
                    arr[1] = _Code;
                    arr[2] = DataAccessHelpers.ResourceStrings.GetString(38923);
                    arr[3] = _Name;
                    arr[4] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    arr[5] = _Isbuyprice;
                    arr[6] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    arr[7] = _Code;
                    arr[8] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    arr[9] = _Isprice;
                    arr[10] = DataAccessHelpers.ResourceStrings.GetString(52603);
                    arr[11] = _Code;
                    arr[12] = DataAccessHelpers.ResourceStrings.GetString(39094);
                    arr[13] = _SafeUserId;
                    arr[14] = DataAccessHelpers.ResourceStrings.GetString(39129);
                    arr[15] = _FatherIDWhere;
                    _Sql = string.Format(String.Concat(arr), new object[DataAccessHelpers.IntConstants.GetIndex(43716)]);
                }
            }
            // Runs whichever query was built and returns the table at the index given by
            // IntConstants.
            return new DbHelperSQL(DBName).Query(_Sql).Tables[DataAccessHelpers.IntConstants.GetIndex(43720)];
        }

        /// <summary>
        /// Passes UserId, PCode, PZT and EditionName as parameters to a stored procedure, together
        /// with a resource text value. The parameters carry these values, so they are not escaped
        /// here.
        /// </summary>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            string _Sql = DataAccessHelpers.ResourceStrings.GetString(52761);
            IDataParameter[] parameters = {
					Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), _Sql),
					Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), UserId),
					Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), PCode),
					Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), PZT),
					Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName)};
            // A non-zero NonQuery result maps to one IntConstants value, and zero maps to the
            // other.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), parameters) != 0)
            {
                return DataAccessHelpers.IntConstants.GetIndex(43748);
            }
            else
            {
                return DataAccessHelpers.IntConstants.GetIndex(43752);
            }
        }

        /// <summary>
        /// The where argument goes into the text as given, with no escaping. Callers must supply a
        /// well-formed fragment.
        /// </summary>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {

            StringBuilder arr = new StringBuilder();
            StringBuilder _Sql = arr.Append(DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(52764), where, DataAccessHelpers.ResourceStrings.GetString(53330)));

            // Returns the table at the index given by IntConstants.
            return new DbHelperSQL(DBName).Query(arr.ToString()).Tables[DataAccessHelpers.IntConstants.GetIndex(43756)];
        }

        /// <summary>
        /// Runs two statements in one ExecuteSql call and returns its result. The first statement
        /// uses only the escaped login id, and the second uses both the login id and FromID.
        /// </summary>
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
        {
            string _SafeLoginID = EscapeSqlValue(_LoginID);
            StringBuilder arr = new StringBuilder();
            StringBuilder _Sql = arr.Append(DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(53361), _SafeLoginID, DataAccessHelpers.ResourceStrings.GetString(16124)));
            // _Sql1 is the same builder as arr, so the second statement is appended directly after
            // the first.
            StringBuilder _Sql1 = arr;
            string[] _str = new string[5];
            _str[0] = DataAccessHelpers.ResourceStrings.GetString(53456);
            _str[1] = _SafeLoginID;
            _str[2] = DataAccessHelpers.ResourceStrings.GetString(53738);
            // FromID is escaped here at the point of use, unlike the login id, which was escaped
            // once above.
            _str[3] = EscapeSqlValue(FromID);
            _str[4] = DataAccessHelpers.ResourceStrings.GetString(75);
            StringBuilder _Sql2 = _Sql1.Append(String.Concat(_str));
            // arr now holds both statements in order, and they are sent in a single call.
            return new DbHelperSQL(DBName).ExecuteSql(arr.ToString());

        }

        #endregion
    }
}
