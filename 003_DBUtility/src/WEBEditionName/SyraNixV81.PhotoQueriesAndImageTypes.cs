/*
 * Builds SQL text from stored resource strings and runs it against the database named by the
 * DBName argument. The methods cover per-week lookups, a user table, photo search (filtered export
 * and paged list) and image-type list, update and insert. Each call creates its own DbHelperSQL
 * for the given name, and the methods share no fields. User text passes through SqlText before it
 * is spliced into the SQL in most places. Result tables are picked by an index taken from
 * IntConstants.
 */
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Runs a query keyed on the sanitized weeks value and joins one column of every returned
        /// row into one string, putting a resource-string prefix before each value. The loop start
        /// and step both come from IntConstants. After the loop, Substring cuts a leading count of
        /// characters from the joined text. If no rows come back, the empty string is returned
        /// unchanged. Substring throws ArgumentOutOfRangeException if that count is longer than the
        /// joined text.
        /// </summary>
        public override string ifdatecount(string weeks, string DBName)
        {
            string text = "";
            string sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(185018), SqlText(weeks), DataAccessHelpers.ResourceStrings.GetString(181232));
            DataTable dataTable = new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(65420)];
            if (dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(65424))
            {
                int num = DataAccessHelpers.IntConstants.GetIndex(65428);
                while (num < dataTable.Rows.Count)
                {
                    text = Support.StringConcatenator3.Concat(text, Support.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(64), dataTable.Rows[num][DataAccessHelpers.ResourceStrings.GetString(185196)].ToString()));
                    num += DataAccessHelpers.IntConstants.GetIndex(65432);
                }
                text = text.Substring(DataAccessHelpers.IntConstants.GetIndex(65436));
            }
            return text;
        }

        /// <summary>
        /// Starts from a default flag and changes it only when the query for the sanitized weeks
        /// value returns rows. In that case, a single cell is compared with a fixed resource
        /// string, and a match or a mismatch picks between two constant-derived flags.
        /// string.Equals compares by ordinal and is case-sensitive.
        /// </summary>
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool result = DataAccessHelpers.IntConstants.GetIndex(65440) != 0;
            string sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(181090), SqlText(weeks), DataAccessHelpers.ResourceStrings.GetString(185203));
            DataTable dataTable = new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(65444)];
            if (dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(65448))
            {
                if (string.Equals(dataTable.Rows[DataAccessHelpers.IntConstants.GetIndex(65452)][DataAccessHelpers.IntConstants.GetIndex(65456)].ToString(), DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    result = DataAccessHelpers.IntConstants.GetIndex(65460) != 0;
                }
                else
                {
                    result = DataAccessHelpers.IntConstants.GetIndex(65464) != 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs a fixed query with no parameters and returns the selected table of its result.
        /// </summary>
        public override DataTable GetUserDataTable(string DBName)
        {
            string sql = DataAccessHelpers.ResourceStrings.GetString(185236);
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(65468)];
        }

        /// <summary>
        /// Builds a filter string by appending one formatted fragment for each non-empty argument,
        /// in this order: bdate, edate, btypeid, etypeid, imagetype. Empty or null arguments add
        /// nothing, so with no filters the outer query gets an empty string. The fragment used for
        /// etypeid differs from the one GetPhotoQueryList uses, so the two builders must be edited
        /// separately.
        /// </summary>
        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            string text = "";
            // Each argument is passed through SqlText before the IsNullOrEmpty checks, so those
            // checks test the processed value.
            bdate = SqlText(bdate);
            edate = SqlText(edate);
            etypeid = SqlText(etypeid);
            btypeid = SqlText(btypeid);
            imagetype = SqlText(imagetype);
            if (!string.IsNullOrEmpty(bdate))
            {
                text = Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(185390), bdate);
            }
            if (!string.IsNullOrEmpty(edate))
            {
                text = Support.StringConcatenator3.Concat(text, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(185469), edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                text = Support.StringConcatenator3.Concat(text, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(185550), btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                text = Support.StringConcatenator3.Concat(text, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(187894), etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                text = Support.StringConcatenator3.Concat(text, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(185634), imagetype));
            }
            // The joined filter text goes into one outer query template, and its selected table is
            // returned.
            string sql = Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(187941), text);
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(65472)];
        }

        /// <summary>
        /// Builds the same kind of filter as GetPhotoQueryUrl, then runs a chain of statements in a
        /// fixed order, all through fresh helpers on DBName. First it fills count, then it may run
        /// a conditional command, then it runs a multi-part command. Next it runs the list query
        /// with a prefix, and finally it runs a page statement built from pagesize and page. Only
        /// the last statement's table is returned. The statements in between run only for their
        /// effect on the database, so reordering or dropping them changes what the final statement
        /// sees.
        /// </summary>
        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            string text = "";
            bdate = SqlText(bdate);
            edate = SqlText(edate);
            etypeid = SqlText(etypeid);
            btypeid = SqlText(btypeid);
            imagetype = SqlText(imagetype);
            if (!string.IsNullOrEmpty(bdate))
            {
                text = Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(185390), bdate);
            }
            if (!string.IsNullOrEmpty(edate))
            {
                text = Support.StringConcatenator3.Concat(text, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(185469), edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                text = Support.StringConcatenator3.Concat(text, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(185550), btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                text = Support.StringConcatenator3.Concat(text, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(185593), etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                text = Support.StringConcatenator3.Concat(text, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(185634), imagetype));
            }
            string s = string.Empty;
            // chk1 chooses between two resource fragments. The chosen fragment is used twice in
            // both the count query and the list query, so the two queries stay consistent.
            if (string.Equals(chk1, DataAccessHelpers.ResourceStrings.GetString(104094)))
            {
                s = DataAccessHelpers.ResourceStrings.GetString(185685);
            }
            else
            {
                s = DataAccessHelpers.ResourceStrings.GetString(185716);
            }
            // The count query is built from seven assigned parts: fixed fragments around the chk1
            // fragment (twice) and the filter text.
            string[] countParts = new string[DataAccessHelpers.IntConstants.GetIndex(65476)];
            countParts[DataAccessHelpers.IntConstants.GetIndex(65480)] = DataAccessHelpers.ResourceStrings.GetString(738164);
            countParts[DataAccessHelpers.IntConstants.GetIndex(65484)] = s;
            countParts[DataAccessHelpers.IntConstants.GetIndex(65488)] = DataAccessHelpers.ResourceStrings.GetString(186507);
            countParts[DataAccessHelpers.IntConstants.GetIndex(65492)] = text;
            countParts[DataAccessHelpers.IntConstants.GetIndex(65496)] = DataAccessHelpers.ResourceStrings.GetString(187843);
            countParts[DataAccessHelpers.IntConstants.GetIndex(65500)] = s;
            countParts[DataAccessHelpers.IntConstants.GetIndex(65504)] = DataAccessHelpers.ResourceStrings.GetString(150335);
            string sql2 = string.Concat(countParts);
            DataTable dataTable = new DbHelperSQL(DBName).Query(sql2).Tables[DataAccessHelpers.IntConstants.GetIndex(65508)];
            // count is the number of rows the count query returns, not a scalar value read from
            // it. The caller receives it through the ref parameter even though the returned page
            // holds fewer rows.
            count = dataTable.Rows.Count;
            // The list query uses the same pieces as the count query, except for its first part
            // and the last fixed part, which is left off. The query is kept as text here and is
            // executed only later, behind a prefix.
            string[] listParts = new string[DataAccessHelpers.IntConstants.GetIndex(65512)];
            listParts[DataAccessHelpers.IntConstants.GetIndex(65516)] = DataAccessHelpers.ResourceStrings.GetString(738462);
            listParts[DataAccessHelpers.IntConstants.GetIndex(65520)] = s;
            listParts[DataAccessHelpers.IntConstants.GetIndex(65524)] = DataAccessHelpers.ResourceStrings.GetString(186507);
            listParts[DataAccessHelpers.IntConstants.GetIndex(65528)] = text;
            listParts[DataAccessHelpers.IntConstants.GetIndex(65532)] = DataAccessHelpers.ResourceStrings.GetString(187843);
            listParts[DataAccessHelpers.IntConstants.GetIndex(65536)] = s;
            string sqlString = string.Concat(listParts) ?? "";
            StringBuilder stringBuilder = new StringBuilder();
            string text2 = DataAccessHelpers.ResourceStrings.GetString(739126);
            // Reads a scalar with an extra argument from IntConstants and converts it to a string.
            // The command built next runs only when that string equals a fixed resource value.
            if (string.Equals(System.Convert.ToString(new DbHelperSQL(DBName).GetSingle(text2, DataAccessHelpers.IntConstants.GetIndex(65540))), DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                stringBuilder = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(739241));
                new DbHelperSQL(DBName).ExecuteNonQuery(Support.SingletonHolder116.ToText(stringBuilder));
            }
            // Assembles a single command from fifteen resource fragments in the order shown, then
            // executes it as one non-query statement.
            stringBuilder = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(739292));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(183101));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(739349));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(739402));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(739449));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(129560));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(346148));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(739512));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(129224));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(739567));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(739624));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(739679));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(739734));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(129340));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(739789));
            new DbHelperSQL(DBName).ExecuteNonQuery(Support.SingletonHolder116.ToText(stringBuilder));
            // Prefixes the saved list query and runs it through Query. The returned DataSet is
            // discarded, so only the database side effect of this call matters.
            string sql3 = Support.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(739838), sqlString);
            new DbHelperSQL(DBName).Query(sql3);
            // Interleaves fixed strings with pagesize and page into one statement. string.Concat
            // turns the two ints into their decimal text. The table selected from this statement's
            // result is the page returned to the caller.
            object[] values = new object[DataAccessHelpers.IntConstants.GetIndex(65548)];
            values[DataAccessHelpers.IntConstants.GetIndex(65552)] = DataAccessHelpers.ResourceStrings.GetString(183997);
            values[DataAccessHelpers.IntConstants.GetIndex(65556)] = pagesize;
            values[DataAccessHelpers.IntConstants.GetIndex(65560)] = DataAccessHelpers.ResourceStrings.GetString(740164);
            values[DataAccessHelpers.IntConstants.GetIndex(65564)] = page;
            values[DataAccessHelpers.IntConstants.GetIndex(65568)] = DataAccessHelpers.ResourceStrings.GetString(740476);
            string procedureName = string.Concat(values);
            return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(procedureName)).Tables[DataAccessHelpers.IntConstants.GetIndex(65572)];
        }

        /// <summary>
        /// The argument array is created with a length from IntConstants, and every slot holds
        /// null. string.Format renders null arguments as empty text, so each placeholder in the
        /// template expands to nothing.
        /// </summary>
        public override DataTable ImageType(string DBName)
        {
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(188579), new object[DataAccessHelpers.IntConstants.GetIndex(65576)]);
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(65580)];
        }

        /// <summary>
        /// Fills the update template with isstop and typeusercode and runs it. The flag returned
        /// depends on whether the affected-row count is at most a threshold from IntConstants or
        /// above it.
        /// </summary>
        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            bool result;
            string sql = Support.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(188827), isstop, typeusercode);
            if (new DbHelperSQL(DBName).ExecuteSql(sql) <= DataAccessHelpers.IntConstants.GetIndex(65584))
            {
                result = DataAccessHelpers.IntConstants.GetIndex(65588) != 0;
            }
            else
            {
                result = DataAccessHelpers.IntConstants.GetIndex(65592) != 0;
            }
            return result;
        }

        /// <summary>
        /// Derives the next type code from a stored one, then inserts typename under that code. The
        /// scalar read is converted to a string, a tail is taken from an offset given by
        /// IntConstants, and the tail is parsed as int. An increment is added, and the sum is
        /// formatted with a resource pattern. For example, if the tail reads "41", num is 41 plus
        /// the increment. int.Parse throws FormatException if the tail is not numeric, and
        /// OverflowException if it lies outside the int range.
        /// </summary>
        public override bool AddImgType(string typename, string DBName)
        {
            string sql = DataAccessHelpers.ResourceStrings.GetString(188963);
            string s = new DbHelperSQL(DBName).GetSingle(sql).ToString();
            string empty = string.Empty;
            int num = int.Parse(s.Substring(DataAccessHelpers.IntConstants.GetIndex(65596))) + DataAccessHelpers.IntConstants.GetIndex(65600);
            empty = string.Format(DataAccessHelpers.ResourceStrings.GetString(189105), (object)num);
            string sql2 = Support.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(189114), empty, SqlText(typename));
            bool result;
            // As in UpdateImgType, the affected-row count compared with a constant threshold
            // decides which flag is returned.
            if (new DbHelperSQL(DBName).ExecuteSql(sql2) <= DataAccessHelpers.IntConstants.GetIndex(65608))
            {
                result = DataAccessHelpers.IntConstants.GetIndex(65612) != 0;
            }
            else
            {
                result = DataAccessHelpers.IntConstants.GetIndex(65616) != 0;
            }
            return result;
        }
    }
}
