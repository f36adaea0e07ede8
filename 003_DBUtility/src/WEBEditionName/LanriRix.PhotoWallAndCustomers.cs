/*
 * Runs photo-wall, image, customer and location statements against the database that each method's
 * DBName argument selects. Each method assembles SQL text from fragments looked up in StringTable
 * and joins them with caller values, some of which pass through EscapeSqlText first. It then hands
 * the text to DbHelperSQL.getDataBase(DBName). Query methods return one table from the resulting
 * DataSet, and statement methods return the row count that ExecuteSql reports. The methods share
 * no state, so call order does not matter, though InsertImages and SaveLatLong chain statements
 * internally based on affected rows.
 */
using Support;

namespace DBUtility.WEBEditionName {

    public partial class LanriRix : BaseWEBEditionName {

        public override System.Data.DataTable GetPhotosList(string numcount, string ptypeid, string DBName) {
            System.Text.StringBuilder where = new System.Text.StringBuilder();
            // The filter, including numcount, is added only when ptypeid is not exactly the empty
            // string. A whitespace-only id still produces a filter, unlike in GetWallShowPhotoes,
            // and with an empty id numcount is ignored entirely.
            if (ptypeid != "") {
                string[] parts = new string[IntConstants.GetIndex(83188)];
                parts[IntConstants.GetIndex(83192)] = StringTable.GetString(16288);
                // Both caller values go through EscapeSqlText before being spliced between the
                // fixed fragments of the filter.
                parts[IntConstants.GetIndex(83196)] = EscapeSqlText(ptypeid);
                parts[IntConstants.GetIndex(83200)] = StringTable.GetString(13565);
                parts[IntConstants.GetIndex(83204)] = EscapeSqlText(numcount);
                parts[IntConstants.GetIndex(83208)] = StringTable.GetString(75);
                where.Append(string.Concat(parts));
            }
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            // The filter text, which may be empty, is placed into the template between its fixed
            // parts by SingletonHolder45.Format.
            sql.Append(SingletonHolder45.Format(StringTable.GetString(16321), where, StringTable.GetString(16465)));
            return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(sql)).Tables[IntConstants.GetIndex(83212)];
        }

        public override System.Data.DataTable GetPhotosWallList(string ptypeid, string DBName) {
            System.Text.StringBuilder where = new System.Text.StringBuilder();
            // Only the type id narrows this query; unlike the other photo lists, it takes no count
            // argument.
            if (ptypeid != "") {
                where.Append(string.Concat(StringTable.GetString(16288), EscapeSqlText(ptypeid), StringTable.GetString(3626)));
            }
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append(ScopedHolder092.Format(StringTable.GetString(16321), where));
            return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(sql)).Tables[IntConstants.GetIndex(83216)];
        }

        public override System.Data.DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName) {
            System.Text.StringBuilder where = new System.Text.StringBuilder();
            // ptypeid is converted with ToText and trimmed before the check, so a blank or
            // whitespace-only id leaves the query unfiltered.
            if (SingletonHolder116.ToText(ptypeid).Trim() != "") {
                string[] parts = new string[IntConstants.GetIndex(83220)];
                parts[IntConstants.GetIndex(83224)] = StringTable.GetString(16288);
                parts[IntConstants.GetIndex(83228)] = EscapeSqlText(ptypeid);
                parts[IntConstants.GetIndex(83232)] = StringTable.GetString(16500);
                parts[IntConstants.GetIndex(83236)] = EscapeSqlText(numcount);
                parts[IntConstants.GetIndex(83240)] = StringTable.GetString(3626);
                where.Append(string.Concat(parts));
            }
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append(SingletonHolder45.Format(StringTable.GetString(886497), where, StringTable.GetString(16919)));
            return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(sql)).Tables[IntConstants.GetIndex(83244)];
        }

        /// <summary>
        /// Tries up to three statements in turn, each built by wrapping typeid between fixed
        /// fragments. The next statement runs only when the previous one affected no more rows than
        /// the threshold. At most one of the three increments is added to the starting result, so
        /// the return value shows which statement took effect, or keeps its initial value if none
        /// did.
        /// </summary>
        public override int InsertImages(string typeid, string DBName) {
            System.Text.StringBuilder first = new System.Text.StringBuilder();
            int result = IntConstants.GetIndex(83248);
            first.Append(string.Concat(StringTable.GetString(886879), typeid, StringTable.GetString(887117)));
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(first)) > IntConstants.GetIndex(83252)) {
                result += IntConstants.GetIndex(83256);
            } else {
                System.Text.StringBuilder second = new System.Text.StringBuilder();
                second.Append(string.Concat(StringTable.GetString(887291), typeid, StringTable.GetString(887529)));
                if (DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(second)) > IntConstants.GetIndex(83260)) {
                    result += IntConstants.GetIndex(83264);
                } else {
                    System.Text.StringBuilder third = new System.Text.StringBuilder();
                    third.Append(string.Concat(StringTable.GetString(887699), typeid, StringTable.GetString(887937)));
                    if (DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(third)) > IntConstants.GetIndex(83268)) {
                        result += IntConstants.GetIndex(83272);
                    }
                }
            }
            return result;
        }

        public override System.Data.DataTable GetUnitName(string typeid, string DBName) {
            // FormatParam substitutes the type id into a single template, and the first table of
            // the result is returned.
            string sql = SharedSlot088.FormatParam(StringTable.GetString(18262), typeid);
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(83276)];
        }

        /// <summary>
        /// Fills count with the total number of matching rows through a scalar query, then returns
        /// one page of rows. Both queries are built from the same where text, so they agree on the
        /// row set.
        /// </summary>
        public override System.Data.DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName) {
            string where = string.Concat(StringTable.GetString(845049), typeid, StringTable.GetString(888107));
            // A non-empty level switches to a wider filter that uses typeid twice. The level text
            // itself is never placed in the SQL; only its presence matters.
            if (!string.IsNullOrEmpty(leveal)) {
                if (leveal != "") {
                    string[] parts = new string[IntConstants.GetIndex(83280)];
                    parts[IntConstants.GetIndex(83284)] = StringTable.GetString(18492);
                    parts[IntConstants.GetIndex(83288)] = typeid;
                    parts[IntConstants.GetIndex(83292)] = StringTable.GetString(845133);
                    parts[IntConstants.GetIndex(83296)] = typeid;
                    parts[IntConstants.GetIndex(83300)] = StringTable.GetString(888182);
                    where = string.Concat(parts);
                }
            }
            string countSql = SharedSlot088.FormatParam(StringTable.GetString(845263), where);
            // The scalar is unboxed straight to int, so a null or non-int result makes this cast
            // throw before the page query runs.
            count = (int)DbHelperSQL.getDataBase(DBName).GetSingle(countSql);
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            // SqlFormatter.Format receives the filter, the page size and the page number; how page
            // maps to a row offset is decided by its template.
            sql.Append(SqlFormatter.Format(StringTable.GetString(846105), where, pagesize, page));
            return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(sql)).Tables[IntConstants.GetIndex(83304)];
        }

        /// <summary>
        /// Writes coordinates for typeid. The first statement's affected-row count decides whether
        /// a second, differently shaped statement with the same values is needed. The count from
        /// whichever statement ran last is returned.
        /// </summary>
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName) {
            string[] parts = new string[IntConstants.GetIndex(83308)];
            parts[IntConstants.GetIndex(83312)] = StringTable.GetString(21589);
            parts[IntConstants.GetIndex(83316)] = Long;
            parts[IntConstants.GetIndex(83320)] = StringTable.GetString(21676);
            parts[IntConstants.GetIndex(83324)] = Lat;
            parts[IntConstants.GetIndex(83328)] = StringTable.GetString(21703);
            int dateIndex = IntConstants.GetIndex(83332);
            System.DateTime now = System.DateTime.Now;
            // The current local time, formatted with a fixed pattern, is embedded in the statement
            // text.
            parts[dateIndex] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734));
            parts[IntConstants.GetIndex(83336)] = StringTable.GetString(21773);
            parts[IntConstants.GetIndex(83340)] = typeid;
            parts[IntConstants.GetIndex(83344)] = StringTable.GetString(21808);
            string sql = string.Concat(parts);
            int result = DbHelperSQL.getDataBase(DBName).ExecuteSql(sql);
            // Zero rows affected means the first statement changed nothing, so the second
            // statement is built and its count replaces the first.
            if (result == 0) {
                string[] insertParts = new string[IntConstants.GetIndex(83348)];
                insertParts[IntConstants.GetIndex(83352)] = StringTable.GetString(21819);
                insertParts[IntConstants.GetIndex(83356)] = typeid;
                insertParts[IntConstants.GetIndex(83360)] = StringTable.GetString(13738);
                insertParts[IntConstants.GetIndex(83364)] = Long;
                insertParts[IntConstants.GetIndex(83368)] = StringTable.GetString(21900);
                insertParts[IntConstants.GetIndex(83372)] = Lat;
                insertParts[IntConstants.GetIndex(83376)] = StringTable.GetString(13738);
                int insertDateIndex = IntConstants.GetIndex(83380);
                // The clock is read again here, so this timestamp can differ slightly from the one
                // in the first statement.
                now = System.DateTime.Now;
                insertParts[insertDateIndex] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734));
                insertParts[IntConstants.GetIndex(83384)] = StringTable.GetString(395167);
                sql = string.Concat(insertParts);
                result = DbHelperSQL.getDataBase(DBName).ExecuteSql(sql);
            }
            return result;
        }

        /// <summary>
        /// Runs one fixed statement that takes no caller input and returns its first table.
        /// </summary>
        public override System.Data.DataTable GetWLTCustomersTreeList(string DBName) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append(StringTable.GetString(888297));
            return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(sql)).Tables[IntConstants.GetIndex(83388)];
        }

        /// <summary>
        /// Builds one statement from a fixed prefix plus the id, longitude, latitude and current
        /// timestamp, separated by a repeated fragment, and returns the affected-row count.
        /// </summary>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName) {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            // The prefix is appended first, and the value list built below is appended directly
            // after it.
            sql.Append(StringTable.GetString(22164));
            string[] parts = new string[IntConstants.GetIndex(83392)];
            parts[IntConstants.GetIndex(83396)] = StringTable.GetString(22316);
            parts[IntConstants.GetIndex(83400)] = btypeid;
            parts[IntConstants.GetIndex(83404)] = StringTable.GetString(13738);
            parts[IntConstants.GetIndex(83408)] = Longitude;
            parts[IntConstants.GetIndex(83412)] = StringTable.GetString(13738);
            parts[IntConstants.GetIndex(83416)] = Latitude;
            parts[IntConstants.GetIndex(83420)] = StringTable.GetString(13738);
            int dateIndex = IntConstants.GetIndex(83424);
            System.DateTime now = System.DateTime.Now;
            parts[dateIndex] = ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734));
            parts[IntConstants.GetIndex(83428)] = StringTable.GetString(22323);
            sql.Append(string.Concat(parts));
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(sql));
        }
    }
}
