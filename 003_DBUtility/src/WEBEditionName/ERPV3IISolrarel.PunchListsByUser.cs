/*
 * Builds and runs SQL for a user's punch list, once as a page with a total count and once in full
 * for export. Both public methods build the same filter pieces and use them to fill a stored
 * format template. The pieces are a login clause, a date clause that depends on aType and is
 * appended to two builders, and, for one type, a string grown from rows of a lookup query keyed by
 * a formatted date. The paged method then issues a fixed series of commands against the DBName
 * database before reading the count and the requested rows. The export method runs its own
 * template's query directly. QuoteSql doubles quotes in caller text before it is spliced into SQL.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using Model;

using System.Web;
using System.IO;

using Support;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of rows and sets recordCount to the total. The commands after the
        /// template is filled run in a fixed order, and the count and page are read last.
        /// </summary>
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {
            string kq1 = "";

            string sql = "";

            DateTime dt = new DateTime();
            string strdate = "";
            // An empty start date falls back to today's date. A supplied start date must parse
            // with Convert.ToDateTime under the current culture, or that call throws.
            if (!string.IsNullOrEmpty(aStrDate))
            {
                strdate = aStrDate;
            }
            else
            {
                dt = DateTime.Now;

                strdate = ScopedHolder015.ToDateString(ref dt);
            }

            dt = Convert.ToDateTime(strdate);
            // minDate is consumed only by the lookup query in the first aType branch.
            string minDate = ScopedHolder101.FormatDate(ref dt, StringTable.GetString(181070));
            StringBuilder sqlstr = new StringBuilder();
            // With no login ID a fixed clause is used. Otherwise the ID is quoted and formatted
            // into a different clause.
            if (string.IsNullOrEmpty(aLoginID))
            {
                sqlstr.Append(StringTable.GetString(292455));
            }
            else
            {
                Upland.AppendFormat(sqlstr, StringTable.GetString(292480), QuoteSql(aLoginID));
            }

            StringBuilder sqlBuilder = new StringBuilder();
            StringBuilder sqlBuilderType = new StringBuilder();

            // Only two aType values add filters. Any other value leaves sqlBuilder, sqlBuilderType
            // and kq1 empty, and the template is filled with those blanks.
            if (aType == StringTable.GetString(39499))
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    // Here the start date is also split on a single separator character, and two
                    // of its pieces are parsed as integers. The same text must satisfy both this
                    // split and the Convert.ToDateTime call above. Too few pieces makes the array
                    // indexer throw, and a non-numeric piece makes int.Parse throw.
                    sqlstr.Append(StringTable.GetString(292551));
                    char[] separator = new char[IntConstants.GetIndex(52676)];
                    separator[IntConstants.GetIndex(52680)] = (char)IntConstants.GetIndex(52684);
                    string[] strarr = SingletonHolder116.ToText(aStrDate).Split(separator);
                    int dateBegin = int.Parse(strarr[IntConstants.GetIndex(52688)]);
                    int dateEnd = int.Parse(strarr[IntConstants.GetIndex(52692)]);

                    SharedHolder036.AppendFormat(sqlBuilder, StringTable.GetString(292646), dateBegin, dateEnd);
                    SharedHolder036.AppendFormat(sqlBuilderType, StringTable.GetString(292944), dateBegin, dateEnd);
                }
                // kq1 is reset to a fixed prefix even when no start date was given. When the
                // lookup on minDate returns rows, it grows by one wrapped column value per visited
                // row: values A and B give prefix + open + A + close + open + B + close.
                kq1 = StringTable.GetString(195092);
                DataTable Kqtemp = DataQueryRunner.Query(this, StringTable.GetString(14008), minDate, DBName);
                if (Kqtemp.Rows.Count > IntConstants.GetIndex(52696))
                {
                    for (int i = IntConstants.GetIndex(52700); i < Kqtemp.Rows.Count; i += IntConstants.GetIndex(52704))
                    {
                        kq1 = string.Concat(kq1, StringTable.GetString(293238), Kqtemp.Rows[i][StringTable.GetString(293277)].ToString(), StringTable.GetString(151464));
                    }
                }
            }
            else if (aType == StringTable.GetString(12982))
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    // When both dates are present, the same two-value template receives both
                    // quoted dates for each builder. When only a start date is present, a one-date
                    // template is used instead.
                    if (!string.IsNullOrEmpty(aEndDate))
                    {
                        SharedHolder036.AppendFormat(sqlBuilder, StringTable.GetString(293298), QuoteSql(aStrDate), QuoteSql(aEndDate));
                        SharedHolder036.AppendFormat(sqlBuilderType, StringTable.GetString(293298), QuoteSql(aStrDate), QuoteSql(aEndDate));
                    }
                    else if (!string.IsNullOrEmpty(aStrDate))
                    {
                        Upland.AppendFormat(sqlBuilder, StringTable.GetString(293454), QuoteSql(aStrDate));
                        Upland.AppendFormat(sqlBuilderType, StringTable.GetString(293454), QuoteSql(aStrDate));
                    }
                }
            }
            // The four pieces are slotted by index into the template. string.Format turns the
            // StringBuilders into text, so they must be complete before this point.
            object[] sqlArgs = new object[IntConstants.GetIndex(52708)];
            sqlArgs[IntConstants.GetIndex(52712)] = sqlBuilder;
            sqlArgs[IntConstants.GetIndex(52716)] = sqlBuilderType;
            sqlArgs[IntConstants.GetIndex(52720)] = sqlstr;
            sqlArgs[IntConstants.GetIndex(52724)] = kq1;
            sql = string.Format(StringTable.GetString(293529), sqlArgs);

            StringBuilder sqlLog = new StringBuilder();
            string sqlTempLogName = StringTable.GetString(300259);
            // A scalar probe decides whether an extra command runs first. The text it is compared
            // against is the same one that selects the second aType branch.
            if (DbHelperSQL.getDataBase(DBName).GetSingle(sqlTempLogName).ToString() == StringTable.GetString(12982))
            {
                sqlLog = new StringBuilder();
                sqlLog.Append(StringTable.GetString(300372));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(sqlLog));
            }

            // A fixed multi-part command is assembled and executed on every call. It runs after
            // the optional command above and before the composed query.
            sqlLog = new StringBuilder();
            sqlLog.Append(StringTable.GetString(300421));
            sqlLog.Append(StringTable.GetString(183101));
            sqlLog.Append(StringTable.GetString(223922));
            sqlLog.Append(StringTable.GetString(300476));
            sqlLog.Append(StringTable.GetString(300533));
            sqlLog.Append(StringTable.GetString(300586));
            sqlLog.Append(StringTable.GetString(300651));
            sqlLog.Append(StringTable.GetString(300716));
            sqlLog.Append(StringTable.GetString(300777));
            sqlLog.Append(StringTable.GetString(300840));
            sqlLog.Append(StringTable.GetString(300899));
            sqlLog.Append(StringTable.GetString(300956));
            sqlLog.Append(StringTable.GetString(301021));
            sqlLog.Append(StringTable.GetString(301086));
            sqlLog.Append(StringTable.GetString(301149));
            sqlLog.Append(StringTable.GetString(301200));
            sqlLog.Append(StringTable.GetString(301251));
            sqlLog.Append(StringTable.GetString(301314));
            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(sqlLog));

            // The composed query runs behind a fixed prefix. Its returned data is not used here;
            // the count and the page are read by the separate queries that follow.
            string sqlResult = StringConcatenator3.Concat(StringTable.GetString(301375), sql);
            DbHelperSQL.getDataBase(DBName).Query(sqlResult);

            string sqlLog2 = StringTable.GetString(301807);
            DataTable dataTable = DbHelperSQL.getDataBase(DBName).Query(sqlLog2).Tables[IntConstants.GetIndex(52732)];

            // The total comes from a single cell of the count result. An empty result table makes
            // the row indexer throw, and a non-numeric cell makes int.Parse throw.
            recordCount = int.Parse(dataTable.Rows[IntConstants.GetIndex(52736)][IntConstants.GetIndex(52740)].ToString());

            // Both bounds are offsets from page: the lower is page plus a constant and the upper
            // is page plus pageSize. So page acts as a row offset, not a page number; for example,
            // page 20 with pageSize 10 gives an upper bound of 30.
            sqlLog2 = InstanceHolder012.FormatCommand(StringTable.GetString(301876), page + IntConstants.GetIndex(52744), page + pageSize);

            DataTable dataTable1 = DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(sqlLog2)).Tables[IntConstants.GetIndex(52748)];

            return dataTable1;
        }

        /// <summary>
        /// Builds exactly the same filter pieces as GetPunchListByUser but fills a different
        /// template and has no paging or count. It returns the whole result for export.
        /// </summary>
        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            string kq1 = "";

            string sql = "";

            DateTime dt = new DateTime();
            string strdate = "";
            if (!string.IsNullOrEmpty(aStrDate))
            {
                strdate = aStrDate;
            }
            else
            {
                dt = DateTime.Now;

                strdate = ScopedHolder015.ToDateString(ref dt);
            }

            dt = Convert.ToDateTime(strdate);

            string minDate = ScopedHolder101.FormatDate(ref dt, StringTable.GetString(181070));

            StringBuilder sqlstr = new StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
            {
                sqlstr.Append(StringTable.GetString(292455));
            }
            else
            {
                Upland.AppendFormat(sqlstr, StringTable.GetString(292480), QuoteSql(aLoginID));
            }

            StringBuilder sqlBuilder = new StringBuilder();
            StringBuilder sqlBuilderType = new StringBuilder();

            if (aType == StringTable.GetString(39499))
            {
                // As in the paged method, a start date here must both parse as a date and split
                // into two integer pieces.
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    sqlstr.Append(StringTable.GetString(292551));

                    char[] separator = new char[IntConstants.GetIndex(52752)];
                    separator[IntConstants.GetIndex(52756)] = (char)IntConstants.GetIndex(52760);
                    string[] strarr = SingletonHolder116.ToText(aStrDate).Split(separator);

                    int dateBegin = int.Parse(strarr[IntConstants.GetIndex(52764)]);
                    int dateEnd = int.Parse(strarr[IntConstants.GetIndex(52768)]);

                    SharedHolder036.AppendFormat(sqlBuilder, StringTable.GetString(292646), dateBegin, dateEnd);
                    SharedHolder036.AppendFormat(sqlBuilderType, StringTable.GetString(292944), dateBegin, dateEnd);
                }
                kq1 = StringTable.GetString(195092);
                DataTable Kqtemp = DataQueryRunner.Query(this, StringTable.GetString(14008), minDate, DBName);
                if (Kqtemp.Rows.Count > IntConstants.GetIndex(52772))
                {
                    for (int i = IntConstants.GetIndex(52776); i < Kqtemp.Rows.Count; i += IntConstants.GetIndex(52780))
                    {
                        kq1 = string.Concat(kq1, StringTable.GetString(293238), Kqtemp.Rows[i][StringTable.GetString(293277)].ToString(), StringTable.GetString(151464));
                    }
                }
            }
            else if (aType == StringTable.GetString(12982))
            {
                // The date clause is chosen the same way as in the paged method: both dates when
                // present, otherwise only the start date.
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    if (!string.IsNullOrEmpty(aEndDate))
                    {
                        SharedHolder036.AppendFormat(sqlBuilder, StringTable.GetString(293298), QuoteSql(aStrDate), QuoteSql(aEndDate));
                        SharedHolder036.AppendFormat(sqlBuilderType, StringTable.GetString(293298), QuoteSql(aStrDate), QuoteSql(aEndDate));
                    }
                    else if (!string.IsNullOrEmpty(aStrDate))
                    {
                        Upland.AppendFormat(sqlBuilder, StringTable.GetString(293454), QuoteSql(aStrDate));
                        Upland.AppendFormat(sqlBuilderType, StringTable.GetString(293454), QuoteSql(aStrDate));
                    }
                }
            }
            object[] sqlArgs = new object[IntConstants.GetIndex(52784)];
            sqlArgs[IntConstants.GetIndex(52788)] = sqlBuilder;
            sqlArgs[IntConstants.GetIndex(52792)] = sqlBuilderType;
            sqlArgs[IntConstants.GetIndex(52796)] = sqlstr;
            sqlArgs[IntConstants.GetIndex(52800)] = kq1;
            // Only the template differs from the paged method. No setup commands run before this
            // query, and a table from its result is returned directly.
            sql = string.Format(StringTable.GetString(302784), sqlArgs);

            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(52804)];
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal; for
        /// example, it's becomes it''s. Null is returned unchanged.
        /// </summary>
        private static string QuoteSql(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

    }
}
