/*
 * Builds and runs a SQL query that returns dealer bank account rows for one user, optionally
 * filtered by account type. The query is put together from fragments that `StringTable` and
 * `IntConstants` supply by key. First it reads a lookup table from the same database and uses its
 * row count and cell values to pick how `AddAccountType` extends the type filter. Then it chooses
 * one of four query layouts: one for a fixed `UserId` value, and three chosen by a user-type value
 * read from the database. Only two inputs reach the SQL text: `typeId`, with its quotes doubled,
 * and `UserId`, reduced to an integer.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 招商银行直联1.3
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 重写获取经销商帐户信息
        /// </summary>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            string strSql = "";

            string strAccountType = "";
            string strSeparator = "";
            string strSelectColumns = "";
            string strCondition = "";
            string strAccountName = "";

            // Doubling single quotes keeps `typeId` inside its SQL string literal, so `O'Neil`
            // becomes `O''Neil`; a null `typeId` stays null.
            string safeTypeId = typeId == null ? null : typeId.Replace("'", "''");
            int userSn;
            // `TryParse` leaves `userSn` at 0 when parsing fails, so `"abc"` becomes `"0"` and
            // `"42"` stays `"42"`. Only this integer text reaches the user-type lookup and the
            // last query layout.
            int.TryParse(UserId, out userSn);
            string safeUserId = userSn.ToString();

            // Nothing adds parameters to this table before it is passed to `QueryDataTable`, so
            // the query runs with an empty parameter set.
            DataTable parameterTable = new DataTable();
            string strManufacturerSql = StringTable.GetString(399676);
            DataTable aparidTable = DbHelperSQL.getDataBase(DBName).Query(strManufacturerSql).Tables[IntConstants.GetIndex(36504)];
            // These two checks exclude each other, so exactly one starting filter is set. A null
            // `typeId` fails the first check and passes the second, and `string.Concat` then
            // inserts the null as empty text.
            if (typeId == "")
            {
                strAccountType = StringTable.GetString(42172);
            }
            if (typeId != "")
            {
                strAccountType = string.Concat(StringTable.GetString(42143), safeTypeId, StringTable.GetString(75));
            }

            // If the lookup table has enough rows, its cells choose which length key and suffix
            // key go to `AddAccountType`. If the first checked cell is empty, the filter is left
            // as set above. If the table is too short, the last call below uses its own keys.
            if (aparidTable.Rows.Count > IntConstants.GetIndex(36508))
            {
                if (!(CellText(aparidTable, IntConstants.GetIndex(36512), IntConstants.GetIndex(36516)) == ""))
                {
                    if (CellText(aparidTable, IntConstants.GetIndex(36520), IntConstants.GetIndex(36524)) == StringTable.GetString(399816))
                    {
                        strAccountType = AddAccountType(strAccountType, typeId, safeTypeId, 36528, 399966);
                    }
                    else if (CellText(aparidTable, IntConstants.GetIndex(36532), IntConstants.GetIndex(36536)) == StringTable.GetString(400288))
                    {
                        strAccountType = AddAccountType(strAccountType, typeId, safeTypeId, 36540, 400301);
                    }
                    else if (CellText(aparidTable, IntConstants.GetIndex(36544), IntConstants.GetIndex(36548)) == StringTable.GetString(491355))
                    {
                        // This branch uses the same suffix key as the one above but a different
                        // minimum-length key, so only the length threshold differs.
                        strAccountType = AddAccountType(strAccountType, typeId, safeTypeId, 36552, 400301);
                    }
                    else
                    {
                        strAccountType = AddAccountType(strAccountType, typeId, safeTypeId, 36556, 400623);
                    }
                }

            }
            else
            {
                strAccountType = AddAccountType(strAccountType, typeId, safeTypeId, 36560, 400947);
            }

            // These four fragments are shared by every query layout below, so changing one changes
            // all of them.
            strSeparator = StringTable.GetString(401463);
            strSelectColumns = StringTable.GetString(42263);
            strCondition = StringTable.GetString(38768);
            strAccountName = StringTable.GetString(38787);
            // The raw `UserId` is compared before any parsing. On this path the text appended
            // later is therefore exactly the looked-up string.
            if (UserId == StringTable.GetString(38804))
            {
                // `string.Concat(string[])` joins the slots in index order, not in the order they
                // are assigned, and treats unset slots as empty. The index keys therefore decide
                // where each fragment lands in the SQL.
                string[] OneArrayone = new string[IntConstants.GetIndex(36564)];
                OneArrayone[IntConstants.GetIndex(36568)] = StringTable.GetString(401484);
                OneArrayone[IntConstants.GetIndex(36572)] = strSelectColumns;
                OneArrayone[IntConstants.GetIndex(36576)] = StringTable.GetString(491372);
                OneArrayone[IntConstants.GetIndex(36580)] = strAccountName;
                OneArrayone[IntConstants.GetIndex(36584)] = StringTable.GetString(44987);
                OneArrayone[IntConstants.GetIndex(36588)] = strSeparator;
                OneArrayone[IntConstants.GetIndex(36592)] = StringTable.GetString(401552);
                OneArrayone[IntConstants.GetIndex(36596)] = strSeparator;
                OneArrayone[IntConstants.GetIndex(36600)] = StringTable.GetString(401569);
                OneArrayone[IntConstants.GetIndex(36604)] = strCondition;
                OneArrayone[IntConstants.GetIndex(36608)] = StringTable.GetString(491405);
                OneArrayone[IntConstants.GetIndex(36612)] = strSeparator;
                OneArrayone[IntConstants.GetIndex(36616)] = StringTable.GetString(41440);
                OneArrayone[IntConstants.GetIndex(36620)] = UserId;
                OneArrayone[IntConstants.GetIndex(36624)] = StringTable.GetString(401742);
                OneArrayone[IntConstants.GetIndex(36628)] = strAccountType;
                strSql = string.Concat(OneArrayone);
            }
            else
            {
                // The user-type lookup uses the parsed integer text, so a non-numeric `UserId` is
                // looked up as user 0.
                string strUserSql = string.Concat(StringTable.GetString(316392), safeUserId, StringTable.GetString(39298));
                // `Convert.ToString` turns a null or `DBNull` result into an empty string, so a
                // missing user falls through to whichever branch that value matches, normally the
                // last one.
                string UserType = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(strUserSql, IntConstants.GetIndex(36632)));

                if (UserType == StringTable.GetString(14008))
                {
                    // This layout and the next differ only in the single fragment placed before
                    // the type filter, and neither adds a user-id condition.
                    string[] OneArrayone = new string[IntConstants.GetIndex(36636)];
                    OneArrayone[IntConstants.GetIndex(36640)] = StringTable.GetString(51238);
                    OneArrayone[IntConstants.GetIndex(36644)] = strSelectColumns;
                    OneArrayone[IntConstants.GetIndex(36648)] = StringTable.GetString(491372);
                    OneArrayone[IntConstants.GetIndex(36652)] = strAccountName;
                    OneArrayone[IntConstants.GetIndex(36656)] = StringTable.GetString(401789);
                    OneArrayone[IntConstants.GetIndex(36660)] = strSeparator;
                    OneArrayone[IntConstants.GetIndex(36664)] = StringTable.GetString(401552);
                    OneArrayone[IntConstants.GetIndex(36668)] = strSeparator;
                    OneArrayone[IntConstants.GetIndex(36672)] = StringTable.GetString(401569);
                    OneArrayone[IntConstants.GetIndex(36676)] = strCondition;
                    OneArrayone[IntConstants.GetIndex(36680)] = StringTable.GetString(401814);
                    OneArrayone[IntConstants.GetIndex(36684)] = strAccountType;
                    strSql = string.Concat(OneArrayone);
                }
                else if (UserType == StringTable.GetString(39499))
                {
                    string[] OneArrayone = new string[IntConstants.GetIndex(36688)];
                    OneArrayone[IntConstants.GetIndex(36692)] = StringTable.GetString(51238);
                    OneArrayone[IntConstants.GetIndex(36696)] = strSelectColumns;
                    OneArrayone[IntConstants.GetIndex(36700)] = StringTable.GetString(491372);
                    OneArrayone[IntConstants.GetIndex(36704)] = strAccountName;
                    OneArrayone[IntConstants.GetIndex(36708)] = StringTable.GetString(401789);
                    OneArrayone[IntConstants.GetIndex(36712)] = strSeparator;
                    OneArrayone[IntConstants.GetIndex(36716)] = StringTable.GetString(401552);
                    OneArrayone[IntConstants.GetIndex(36720)] = strSeparator;
                    OneArrayone[IntConstants.GetIndex(36724)] = StringTable.GetString(401569);
                    OneArrayone[IntConstants.GetIndex(36728)] = strCondition;
                    OneArrayone[IntConstants.GetIndex(36732)] = StringTable.GetString(401927);
                    OneArrayone[IntConstants.GetIndex(36736)] = strAccountType;
                    strSql = string.Concat(OneArrayone);
                }
                else
                {
                    // Only this layout and the first one append a user-id condition. This one uses
                    // the parsed `safeUserId`.
                    string[] OneArrayone = new string[IntConstants.GetIndex(36740)];
                    OneArrayone[IntConstants.GetIndex(36744)] = StringTable.GetString(51238);
                    OneArrayone[IntConstants.GetIndex(36748)] = strSelectColumns;
                    OneArrayone[IntConstants.GetIndex(36752)] = StringTable.GetString(491372);
                    OneArrayone[IntConstants.GetIndex(36756)] = strAccountName;
                    OneArrayone[IntConstants.GetIndex(36760)] = StringTable.GetString(402040);
                    OneArrayone[IntConstants.GetIndex(36764)] = strSeparator;
                    OneArrayone[IntConstants.GetIndex(36768)] = StringTable.GetString(401552);
                    OneArrayone[IntConstants.GetIndex(36772)] = strSeparator;
                    OneArrayone[IntConstants.GetIndex(36776)] = StringTable.GetString(401569);
                    OneArrayone[IntConstants.GetIndex(36780)] = strCondition;
                    OneArrayone[IntConstants.GetIndex(36784)] = StringTable.GetString(491577);
                    OneArrayone[IntConstants.GetIndex(36788)] = strSeparator;
                    OneArrayone[IntConstants.GetIndex(36792)] = StringTable.GetString(41440);
                    OneArrayone[IntConstants.GetIndex(36796)] = safeUserId;
                    OneArrayone[IntConstants.GetIndex(36800)] = StringTable.GetString(401742);
                    OneArrayone[IntConstants.GetIndex(36804)] = strAccountType;
                    strSql = string.Concat(OneArrayone);
                }
            }


            // The query runs on the same database as both lookups, selected by `DBName`.
            return DbHelperSQL.getDataBase(DBName).QueryDataTable(strSql, parameterTable);
        }

        /// <summary>
        /// Reads one cell as text, where a `DBNull` cell becomes an empty string. An index outside
        /// the table throws `IndexOutOfRangeException`.
        /// </summary>
        private static string CellText(DataTable table, int rowIndex, int columnIndex)
        {
            return table.Rows[rowIndex][columnIndex].ToString();
        }

        /// <summary>
        /// Extends or replaces the type filter. A `typeId` equal to one fixed string appends a
        /// fixed fragment to the existing filter. A `typeId` at least as long as the threshold
        /// behind `minLengthKey` replaces the filter with a new clause around `safeTypeId`,
        /// followed by the fragment behind `suffixKey`. Any other `typeId` leaves the filter
        /// unchanged.
        /// </summary>
        private static string AddAccountType(string strAccountType, string typeId, string safeTypeId, int minLengthKey, int suffixKey)
        {
            // The fixed-value test comes first, so that value keeps the earlier filter even when
            // it would also pass the length test.
            if (typeId == StringTable.GetString(28256))
            {
                return StringConcatenator3.Concat(strAccountType, StringTable.GetString(399829));
            }
            if (typeId.Length >= IntConstants.GetIndex(minLengthKey))
            {
                // This discards the filter built from `typeId` earlier in the caller; only the new
                // clause and its suffix remain.
                strAccountType = string.Concat(StringTable.GetString(399886), safeTypeId, StringTable.GetString(399919));
                return StringConcatenator3.Concat(strAccountType, StringTable.GetString(suffixKey));
            }
            return strAccountType;
        }
    }
}
