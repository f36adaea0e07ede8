/*
 * Builds a stock detail report for the phone interface by assembling query text from StringTable
 * fragments and escaped caller values, then running it against the database chosen by DbName. A
 * second query returns one value, which is copied into an extra decimal column on every report
 * row. EscapeSql is applied to each caller value that is placed in the query text; the sort suffix
 * and the date, company, staff and warehouse filters are all spliced in as text rather than passed
 * as parameters.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        #region 库存盘点表
        /// <summary>
        /// Returns the first result set of the report query, with the StringTable(1301444) column
        /// added if missing and filled on every row. SortID picks the suffix appended at the end of
        /// the query. STypeID_ and UserId are accepted but not read here.
        /// </summary>
        public override DataTable GetStockDetailReport(
            string DbName,
            string SortID, string BeginDate, string EndDate,
            string PTypeID_, string BTypeID_, 
            string ETypeID_, string KTypeID_, string STypeID_, 
            string UserId
            )
        {
            DataTable dt = new DataTable();

            StringBuilder strSerach = new StringBuilder();
            // Stays empty when SortID is null or matches none of the four keys, so the query then
            // ends without a sort suffix.
            string StrSortName = "";

            if (SortID != null)
            {
                // The comparison is ordinal and case-sensitive after trimming, so " key " matches
                // "key" but "Key" does not. The first matching branch wins.
                if (String.Equals(SortID.ToString().Trim(), StringTable.GetString(12982)))
                {
                    StrSortName = StringTable.GetString(1217025);
                }
                else if (String.Equals(SortID.ToString().Trim(), StringTable.GetString(14008)))
                {
                    StrSortName = StringTable.GetString(1217068);
                }
                else if (String.Equals(SortID.ToString().Trim(), StringTable.GetString(1217111)))
                {
                    StrSortName = StringTable.GetString(1217114);
                }
                else if (String.Equals(SortID.ToString().Trim(), StringTable.GetString(677)))
                {
                    StrSortName = StringTable.GetString(1217169);
                }
            }

            // The fixed parts of the query text are appended in this exact order. Some fragments
            // repeat (1218088, 1218370, 1219103), so reordering or removing one changes the query.
            strSerach.Append(StringTable.GetString(1924604));
            strSerach.Append(StringTable.GetString(1217414));
            strSerach.Append(StringTable.GetString(1217541));
            strSerach.Append(StringTable.GetString(1217831));
            strSerach.Append(StringTable.GetString(1217987));
            strSerach.Append(StringTable.GetString(1218088));
            strSerach.Append(StringTable.GetString(1218370));
            strSerach.Append(StringTable.GetString(1218524));
            strSerach.Append(StringTable.GetString(1218561));
            strSerach.Append(StringTable.GetString(1218088));
            strSerach.Append(StringTable.GetString(1218684));
            strSerach.Append(StringTable.GetString(1218840));
            strSerach.Append(StringTable.GetString(1218088));
            strSerach.Append(StringTable.GetString(1218370));
            strSerach.Append(StringTable.GetString(1218939));
            strSerach.Append(StringTable.GetString(1218976));
            strSerach.Append(StringTable.GetString(1219051));
            strSerach.Append(StringTable.GetString(1219078));
            strSerach.Append(StringTable.GetString(1219103));
            strSerach.Append(StringTable.GetString(1219128));
            strSerach.Append(StringTable.GetString(1924794));
            strSerach.Append(StringTable.GetString(1219186));
            strSerach.Append(StringTable.GetString(1924889));
            strSerach.Append(StringTable.GetString(1219334));
            strSerach.Append(StringTable.GetString(1219387));
            strSerach.Append(StringTable.GetString(1219523));
            strSerach.Append(StringTable.GetString(1219552));
            strSerach.Append(StringTable.GetString(1219573));
            strSerach.Append(StringTable.GetString(1219608));
            strSerach.Append(StringTable.GetString(1219635));
            strSerach.Append(StringTable.GetString(1219662));
            strSerach.Append(StringTable.GetString(1219691));
            strSerach.Append(StringTable.GetString(1219720));
            strSerach.Append(StringTable.GetString(1219749));
            strSerach.Append(StringTable.GetString(1219774));
            strSerach.Append(StringTable.GetString(1219103));
            strSerach.Append(StringTable.GetString(1219799));
            strSerach.Append(StringTable.GetString(1219852));
            strSerach.Append(StringTable.GetString(1219905));
            strSerach.Append(StringTable.GetString(1219922));
            strSerach.Append(StringTable.GetString(1219943));
            strSerach.Append(StringTable.GetString(1219998));
            strSerach.Append(StringTable.GetString(1220029));
            strSerach.Append(StringTable.GetString(1924944));
            strSerach.Append(StringTable.GetString(1220113));
            strSerach.Append(StringTable.GetString(1220138));
            strSerach.Append(StringTable.GetString(1220165));
            strSerach.Append(StringTable.GetString(1220196));
            strSerach.Append(StringTable.GetString(1220219));
            strSerach.Append(StringTable.GetString(1220244));
            strSerach.Append(StringTable.GetString(1924969));
            strSerach.Append(StringTable.GetString(1220354));
            strSerach.Append(StringTable.GetString(1220534));
            strSerach.Append(StringTable.GetString(1220625));
            strSerach.Append(StringTable.GetString(1220716));
            strSerach.Append(StringTable.GetString(1220813));
            // Each caller value is wrapped between two fixed fragments. EscapeSql doubles single
            // quotes first, so a value such as O'Brien is inserted as O''Brien.
            strSerach.Append(string.Concat(StringTable.GetString(1220914), EscapeSql(PTypeID_), StringTable.GetString(472134)));
            strSerach.Append(StringTable.GetString(1221062));
            strSerach.Append(StringTable.GetString(1221143));
            strSerach.Append(StringTable.GetString(1221246));
            // BeginDate is inserted as text with only quote doubling, so its format must be
            // whatever the surrounding fragments expect.
            strSerach.Append(string.Concat(StringTable.GetString(1221416), EscapeSql(BeginDate), StringTable.GetString(4546)));

            // The fragments and values here alternate in order: end date, then warehouse, company
            // and staff filters, closed by the same fragment 472134 used after the product filter.
            string[] a = { 
                             StringTable.GetString(1221493), 
                             EscapeSql(EndDate), 
                             StringTable.GetString(1925058), 
                             EscapeSql(KTypeID_), 
                             StringTable.GetString(1925107), 
                             EscapeSql(BTypeID_), 
                             StringTable.GetString(1221622), 
                             EscapeSql(ETypeID_), 
                             StringTable.GetString(472134)
                         };
            strSerach.Append(string.Concat(a));

            // StrSortName is appended unescaped and last, so the sort fragment must form the tail
            // of the query.
            strSerach.Append(string.Concat(StringTable.GetString(1925156), EscapeSql(PTypeID_), StringTable.GetString(1221753), StrSortName));

            // Only the first table of the returned DataSet is used. Any further result sets are
            // ignored.
            dt = SqlHelper.ExecuteDataset(Connections.GetConnectionstring(DbName), strSerach.ToString()).Tables[0];
            // The column is added only when the query did not return it, so rows gain a decimal
            // column that starts as DBNull until filled below.
            if (!dt.Columns.Contains(StringTable.GetString(1301444)))
            {
                DataColumn dcl = dt.Columns.Add(StringTable.GetString(1301444), typeof(decimal));
            }
            // Defaults to 0 and stays 0 when the second query returns no rows or an empty first
            // cell.
            decimal npd = default(decimal);

            // Builds the second query from the product and warehouse IDs, each inserted twice with
            // quotes doubled.
            string[] PDTemp = { 
                                StringTable.GetString(1925199), 
                                EscapeSql(PTypeID_), 
                                StringTable.GetString(1925401), 
                                EscapeSql(KTypeID_), 
                                StringTable.GetString(1925436), 
                                EscapeSql(PTypeID_), 
                                StringTable.GetString(1925584), 
                                EscapeSql(KTypeID_), 
                                StringTable.GetString(1925619) };

            string BCText = string.Concat(PDTemp);

            DataTable dtStock = SqlHelper.ExecuteDataset(Connections.GetConnectionstring(DbName), BCText).Tables[0];
            if (dtStock.Rows.Count > 0)
            {
                // A DBNull cell turns into "" through ToString(), so this check leaves npd at 0
                // instead of calling Convert.ToDecimal on it. Non-numeric text would still throw a
                // FormatException.
                if (dtStock.Rows[0][0].ToString() != "")
                {
                    npd = Convert.ToDecimal(dtStock.Rows[0][0].ToString());
                }
            }

            // Every row receives the same npd value. An empty report table simply returns with the
            // column added and no rows changed.
            IEnumerator IE = dt.Rows.GetEnumerator();

                // The as cast yields null when the enumerator is not disposable, and a using block
                // over null is allowed in C#, so no dispose happens then.
                using (IDisposable disp = IE as IDisposable)
                {
                    while (IE.MoveNext())
                    {
                        ((DataRow)IE.Current)[StringTable.GetString(1301444)] = npd;

                    }
                }
                return dt;
            
            }

        /// <summary>
        /// Makes a value fit inside a quoted literal by doubling each single quote. A null input
        /// returns null, which string.Concat treats as empty, so that filter value drops out of the
        /// query text.
        /// </summary>
        protected static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
