/*
 * Builds SQL text from resource-table fragments and caller values and runs it through DbHelperSQL
 * against the database named in each call, for promotion bill product lists and dealer
 * registration records. The statements, format strings, separators, array sizes, indexes and
 * comparison thresholds all come from DataAccessHelpers lookups, so the literal SQL and most
 * return values are set by those tables rather than by this code. Most caller text goes through
 * SqlText before it is placed into a statement; the column name in SetPriceOrQtyOrComment is
 * checked with IsColumnName instead. Each call creates its own DbHelperSQL, so no state or
 * transaction is shared between methods or between the statements one method runs. Several
 * overrides return an empty table or a looked-up flag without touching the database.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Collections;
    using System.Data;

    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// Turns the delimited btypeid list into a SQL fragment and queries rows with it. For each
        /// row it then runs a further statement that combines the row with billNid, the current
        /// time and the current user. The result comes from a constant lookup, not from how many
        /// rows were read or written.
        /// </summary>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            // Both the size of the separator set passed to Split and its character come from
            // lookups.
            char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(81560)];
            separators[DataAccessHelpers.IntConstants.GetIndex(81564)] = (char)DataAccessHelpers.IntConstants.GetIndex(81568);
            // An empty btypeid still yields one empty piece, and that piece reaches the Substring
            // below and throws.
            string[] strArray = btypeid.Split(separators);
            string str1 = string.Empty;
            // Walks the split pieces from a looked-up start with a looked-up step and appends one
            // fragment to str1 for each visited piece.
            for (int index = DataAccessHelpers.IntConstants.GetIndex(81572); index < strArray.Length; index += DataAccessHelpers.IntConstants.GetIndex(81588))
            {
                // Each piece is cut at the first occurrence of a marker character. If the marker
                // is missing, IndexOf returns -1 and Substring throws ArgumentOutOfRangeException,
                // which leaves this method because nothing here catches it.
                string str2 = SqlText(strArray[index].Substring(DataAccessHelpers.IntConstants.GetIndex(81576), strArray[index].IndexOf((char)DataAccessHelpers.IntConstants.GetIndex(81580))));
                // A piece equal to this resource string is replaced by a fixed fragment built from
                // a constant. Other pieces keep their own text, and the piece at index 0 uses a
                // different format from later pieces, so the leading fragment can differ from
                // those that follow.
                if (string.Equals(str2, DataAccessHelpers.ResourceStrings.GetString(28256)))
                    str1 = Support.StringConcatenator3.Concat(str1, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(61341), DataAccessHelpers.IntConstants.GetIndex(81584)));
                else if (index == 0)
                    str1 = Support.StringConcatenator3.Concat(str1, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(251571), str2));
                else
                    str1 = Support.StringConcatenator3.Concat(str1, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(251648), str2));
            }
            string commandText = Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(329259), str1);
            // Picks one table of the returned DataSet by a looked-up index, and the null and
            // row-count check below guards the per-row work.
            DataTable dataTable = new DbHelperSQL(DBName).Query(commandText).Tables[DataAccessHelpers.IntConstants.GetIndex(81592)];
            if (dataTable != null && dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(81596))
            {
                // Works like a foreach over the rows: the finally disposes the enumerator if it
                // implements IDisposable, even when a statement throws partway through the loop.
                IEnumerator enumerator = dataTable.Rows.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DataRow dataRow = (DataRow)enumerator.Current;
                        string format = DataAccessHelpers.ResourceStrings.GetString(329328);
                        // Fills the arguments for the row's statement with billNid through
                        // SqlText, a column read from the row by a resource name, DateTime.Now and
                        // the user info from SentinelHolder041. The index lookups decide which
                        // slot each value lands in.
                        object[] args = new object[DataAccessHelpers.IntConstants.GetIndex(81600)];
                        args[DataAccessHelpers.IntConstants.GetIndex(81604)] = SqlText(billNid);
                        args[DataAccessHelpers.IntConstants.GetIndex(81608)] = dataRow[DataAccessHelpers.ResourceStrings.GetString(248932)];
                        args[DataAccessHelpers.IntConstants.GetIndex(81612)] = DateTime.Now;
                        args[DataAccessHelpers.IntConstants.GetIndex(81616)] = Support.SentinelHolder041.GetUserInfo(this);
                        string sqlStr = string.Format(format, args);
                        // Each row runs as its own statement on a new DbHelperSQL with no
                        // enclosing transaction, so if one throws, the statements for earlier rows
                        // have already executed.
                        new DbHelperSQL(DBName).ExecuteSql(sqlStr);
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
            }
            return DataAccessHelpers.IntConstants.GetIndex(81620) != 0;
        }

        /// <summary>
        /// Runs the creation batch only when the text of a checked scalar differs from a resource
        /// value. Once the check matches, later calls return early and skip the batch.
        /// </summary>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            string commandText = DataAccessHelpers.ResourceStrings.GetString(330822);
            // GetSingle's result is converted with ToString, so a null scalar raises
            // NullReferenceException instead of taking either branch.
            if (string.Equals(new DbHelperSQL(DBName).GetSingle(commandText).ToString(), DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                return DataAccessHelpers.IntConstants.GetIndex(81624) != 0;
            }

            stringBuilder = new System.Text.StringBuilder();
            // The nine fragments are joined in this order into one command, so reordering the
            // Append calls changes the SQL that runs.
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(330941));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(239420));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(239507));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(331006));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(331093));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(254172));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(331174));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(254004));
            DataAccessHelpers.StringBuilderAppender.Append(stringBuilder, DataAccessHelpers.ResourceStrings.GetString(254249));
            // The whole batch goes through a single ExecuteSql call, and its affected-row count
            // does not feed the result.
            new DbHelperSQL(DBName).ExecuteSql(Support.SingletonHolder116.ToText(stringBuilder));
            return DataAccessHelpers.IntConstants.GetIndex(81628) != 0;
        }

        /// <summary>
        /// Builds the same kind of fragment list as CopyHttpbill from ptypeId and uses it with
        /// billNid in a single statement. The catch has no filter, so a bad piece, a format error
        /// or a database error all return the value looked up for the catch branch, and callers
        /// cannot tell which step failed.
        /// </summary>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {
                char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(81632)];
                separators[DataAccessHelpers.IntConstants.GetIndex(81636)] = (char)DataAccessHelpers.IntConstants.GetIndex(81640);
                string[] strArray = ptypeId.Split(separators);
                string str1 = string.Empty;
                for (int index = DataAccessHelpers.IntConstants.GetIndex(81644); index < strArray.Length; index += DataAccessHelpers.IntConstants.GetIndex(81660))
                {
                    // Uses the same marker cut as CopyHttpbill; a piece without the marker throws
                    // here and ends in the catch.
                    string str2 = SqlText(strArray[index].Substring(DataAccessHelpers.IntConstants.GetIndex(81648), strArray[index].IndexOf((char)DataAccessHelpers.IntConstants.GetIndex(81652))));
                    if (string.Equals(str2, DataAccessHelpers.ResourceStrings.GetString(28256)))
                    {
                        str1 = Support.StringConcatenator3.Concat(str1, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(61341), DataAccessHelpers.IntConstants.GetIndex(81656)));
                    }
                    else if (index == 0)
                    {
                        str1 = Support.StringConcatenator3.Concat(str1, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(251571), str2));
                    }
                    else
                    {
                        str1 = Support.StringConcatenator3.Concat(str1, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(251648), str2));
                    }
                }
                // The fragment list and billNid fill an inner command, which is then placed inside
                // an outer template so that only one ExecuteSql call is made.
                string selectStr = Support.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(331259), str1, SqlText(billNid));
                string sqlStr = Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(331513), selectStr);
                new DbHelperSQL(DBName).ExecuteSql(sqlStr);
                return DataAccessHelpers.IntConstants.GetIndex(81664) != 0;
            }
            catch
            {
                return DataAccessHelpers.IntConstants.GetIndex(81668) != 0;
            }
        }

        /// <summary>
        /// Returns a new table with no columns or rows and runs no query; count keeps whatever
        /// value the caller passed in.
        /// </summary>
        public override DataTable GetHttpPtype(
            string btypeid,
            string billNid,
            int pagesize,
            int page,
            ref int count,
            string DBName)
        {
            return new DataTable();
        }

        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            // qty goes to the format before price, the reverse of the parameter order, so the
            // template's placeholders follow that order. Success means the affected-row count
            // exceeds the looked-up threshold.
            string sqlStr = Support.SqlFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(333187), SqlText(qty), SqlText(price), SqlText(billNid));
            return new DbHelperSQL(DBName).ExecuteSql(sqlStr) > DataAccessHelpers.IntConstants.GetIndex(81672);
        }

        /// <summary>
        /// field names a column and is placed into the statement as it stands, so IsColumnName
        /// checks it first; value and tyepid go through SqlText.
        /// </summary>
        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName)
        {
            if (!IsColumnName(field))
            {
                // An unrecognised column name returns false before any database work.
                return false;
            }
            string sqlStr = Support.SqlFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(333337), field, SqlText(value), SqlText(tyepid));
            return new DbHelperSQL(DBName).ExecuteSql(sqlStr) > DataAccessHelpers.IntConstants.GetIndex(81676);
        }

        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            string commandText = Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(774031), SqlText(billnumberId));
            // Convert.ToInt32 maps a null scalar to 0 but throws on DBNull or non-numeric values
            // before the threshold comparison.
            return Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(commandText)) > DataAccessHelpers.IntConstants.GetIndex(81680);
        }

        /// <summary>
        /// Takes the bill fields but runs no SQL; the result is a looked-up constant.
        /// </summary>
        public override bool SaveAddHttpBill(
            string billnumberId,
            string httpBillName,
            string btypeid,
            string staDate,
            string endDate,
            string LoginID,
            string DBName)
        {
            return DataAccessHelpers.IntConstants.GetIndex(81684) != 0;
        }

        /// <summary>
        /// Takes the bill fields but runs no SQL; the result is a looked-up constant.
        /// </summary>
        public override bool SaveUpdateHttpBill(
            string billnumberId,
            string httpBillName,
            string btypeid,
            string staDate,
            string endDate,
            string LoginID,
            string DBName)
        {
            return DataAccessHelpers.IntConstants.GetIndex(81688) != 0;
        }

        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            // The connection check runs before the statement is built or executed for this DBName.
            Support.ConnectionChecker.Check(this, DBName);
            string sqlStr = Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(493525), SqlText(billNid));
            return new DbHelperSQL(DBName).ExecuteSql(sqlStr) > DataAccessHelpers.IntConstants.GetIndex(81692);
        }

        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // billnid fills the template's first argument and typeid the second, the reverse of
            // the parameter order.
            string sqlStr = Support.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(336791), SqlText(billnid), SqlText(typeid));
            return new DbHelperSQL(DBName).ExecuteSql(sqlStr) > DataAccessHelpers.IntConstants.GetIndex(81696);
        }

        public override bool ClearHttpPromoPtype(string DBName)
        {
            // string.Format gets an array of null arguments, and null arguments format as empty
            // text, so every placeholder the template uses becomes an empty string.
            string sqlStr = string.Format(DataAccessHelpers.ResourceStrings.GetString(336921), new object[DataAccessHelpers.IntConstants.GetIndex(81700)]);
            // Which of the two return values is used depends on whether the affected-row count
            // stays at or below the threshold.
            if (new DbHelperSQL(DBName).ExecuteSql(sqlStr) <= DataAccessHelpers.IntConstants.GetIndex(81704))
                return DataAccessHelpers.IntConstants.GetIndex(81708) != 0;
            return DataAccessHelpers.IntConstants.GetIndex(81712) != 0;
        }

        /// <summary>
        /// Takes dates and ids but runs no SQL; the result is a looked-up constant.
        /// </summary>
        public override bool IntoHttpBill(
            string staDate,
            string endDate,
            string btypeid,
            string billNid,
            string DBName)
        {
            return DataAccessHelpers.IntConstants.GetIndex(81716) != 0;
        }

        public override bool IsHaveDealersData(string DbName)
        {
            string commandText = DataAccessHelpers.ResourceStrings.GetString(339808);
            // Only the row count of the selected table, compared with a threshold, decides the
            // answer; the row contents are not read.
            if (new DbHelperSQL(DbName).Query(commandText).Tables[DataAccessHelpers.IntConstants.GetIndex(81720)].Rows.Count > DataAccessHelpers.IntConstants.GetIndex(81724))
                return DataAccessHelpers.IntConstants.GetIndex(81728) != 0;
            return DataAccessHelpers.IntConstants.GetIndex(81732) != 0;
        }

        /// <summary>
        /// Returns a new empty table without querying; both arguments go unused.
        /// </summary>
        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            return new DataTable();
        }

        /// <summary>
        /// Returns a new empty table without querying; both arguments go unused.
        /// </summary>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            return new DataTable();
        }

        /// <summary>
        /// Builds one statement by joining fixed fragments with the SqlText form of each field,
        /// followed by a tail chosen by virtualname.
        /// </summary>
        public override bool UpdateDealersRegisterInfo(
            string Cusercode,
            string Company,
            string Sheng,
            string Shi,
            string RegisterType,
            string Person,
            string Tel,
            string Usercount,
            string Payfor,
            string banben,
            string id,
            string virtualname,
            string DbName)
        {
            string str1 = "";
            // A non-null, non-empty virtualname is formatted into the tail with a second resource
            // string; otherwise a fixed tail is used.
            if (!string.IsNullOrEmpty(virtualname))
                str1 = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(191056), virtualname, DataAccessHelpers.ResourceStrings.GetString(75));
            else
                str1 = DataAccessHelpers.ResourceStrings.GetString(192881);
            // string.Concat joins the array by index, so the looked-up index constants, not the
            // order of these assignments, decide where each value sits. Any slot left unset is
            // null, and Concat treats it as empty.
            string[] parts = new string[DataAccessHelpers.IntConstants.GetIndex(81736)];
            parts[DataAccessHelpers.IntConstants.GetIndex(81740)] = DataAccessHelpers.ResourceStrings.GetString(340357);
            parts[DataAccessHelpers.IntConstants.GetIndex(81744)] = SqlText(Cusercode);
            parts[DataAccessHelpers.IntConstants.GetIndex(81748)] = DataAccessHelpers.ResourceStrings.GetString(192631);
            parts[DataAccessHelpers.IntConstants.GetIndex(81752)] = SqlText(Company);
            parts[DataAccessHelpers.IntConstants.GetIndex(81756)] = DataAccessHelpers.ResourceStrings.GetString(192654);
            parts[DataAccessHelpers.IntConstants.GetIndex(81760)] = SqlText(Sheng);
            parts[DataAccessHelpers.IntConstants.GetIndex(81764)] = DataAccessHelpers.ResourceStrings.GetString(192673);
            parts[DataAccessHelpers.IntConstants.GetIndex(81768)] = SqlText(Shi);
            parts[DataAccessHelpers.IntConstants.GetIndex(81772)] = DataAccessHelpers.ResourceStrings.GetString(192688);
            parts[DataAccessHelpers.IntConstants.GetIndex(81776)] = SqlText(RegisterType);
            parts[DataAccessHelpers.IntConstants.GetIndex(81780)] = DataAccessHelpers.ResourceStrings.GetString(192721);
            parts[DataAccessHelpers.IntConstants.GetIndex(81784)] = SqlText(Person);
            parts[DataAccessHelpers.IntConstants.GetIndex(81788)] = DataAccessHelpers.ResourceStrings.GetString(192742);
            parts[DataAccessHelpers.IntConstants.GetIndex(81792)] = SqlText(Tel);
            parts[DataAccessHelpers.IntConstants.GetIndex(81796)] = DataAccessHelpers.ResourceStrings.GetString(192759);
            parts[DataAccessHelpers.IntConstants.GetIndex(81800)] = SqlText(Usercount);
            parts[DataAccessHelpers.IntConstants.GetIndex(81804)] = DataAccessHelpers.ResourceStrings.GetString(192786);
            parts[DataAccessHelpers.IntConstants.GetIndex(81808)] = SqlText(Payfor);
            parts[DataAccessHelpers.IntConstants.GetIndex(81812)] = DataAccessHelpers.ResourceStrings.GetString(192807);
            parts[DataAccessHelpers.IntConstants.GetIndex(81816)] = SqlText(banben);
            parts[DataAccessHelpers.IntConstants.GetIndex(81820)] = DataAccessHelpers.ResourceStrings.GetString(192828);
            parts[DataAccessHelpers.IntConstants.GetIndex(81824)] = SqlText(id);
            parts[DataAccessHelpers.IntConstants.GetIndex(81828)] = DataAccessHelpers.ResourceStrings.GetString(192942);
            parts[DataAccessHelpers.IntConstants.GetIndex(81832)] = str1;
            parts[DataAccessHelpers.IntConstants.GetIndex(81836)] = DataAccessHelpers.ResourceStrings.GetString(192957);
            string sqlStr = string.Concat(parts);
            // The result depends on whether the affected-row count falls below the looked-up
            // threshold.
            if (new DbHelperSQL(DbName).ExecuteSql(sqlStr) < DataAccessHelpers.IntConstants.GetIndex(81840))
                return DataAccessHelpers.IntConstants.GetIndex(81844) != 0;
            return DataAccessHelpers.IntConstants.GetIndex(81848) != 0;
        }

        /// <summary>
        /// Returns a new empty table without querying; both arguments go unused.
        /// </summary>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            return new DataTable();
        }
    }
}
