/*
 * Reads sign-in records and authorization rows with SQLite-style SQL assembled from optional
 * filters, running each statement through DcHelper.ExecuteDataTable against the database named by
 * DBName. GetBtypeSignList builds one WHERE fragment and runs it twice. The first run is unpaged
 * and only sets count. The second run fetches the requested slice, and the method then adds minute
 * differences against schedule start times. GetCollectionInfoList applies up to three equality
 * filters to Tab_AuthSet. Every string value placed in the SQL passes through EscapeSql, either
 * directly or via QuoteSql.
 */
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Joins each sign record to its point name, to a schedule row for the same point on the
        /// same calendar day, and to that schedule's employee; count receives the total across all
        /// pages, not the size of the returned slice.
        /// </summary>
        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string empty = "";
            string empty2 = "";
            // None of the not exists subqueries below refers to the outer alias a. Each one
            // therefore keeps every row or removes all of them, depending only on what
            // Tab_AndroidConEtype holds for loginid.
            if (!string.IsNullOrEmpty(loginid))
            {
                if (!string.IsNullOrEmpty(EtypeId))
                {
                    // When EtypeId equals loginid, the subquery looks for a link row for loginid
                    // whose Etypeid is both among loginid's own Etypeids and equal to EtypeId.
                    if (EtypeId == loginid)
                    {
                        empty2 = string.Format("EtypeId = '{0}' {1}", EscapeSql(EtypeId), string.Empty);
                        empty = string.Concat(new string[]
                        {
                            "not exists(select Btypeid from Tab_AndroidConEtype where Etypeid in (select Etypeid from Tab_AndroidConEtype where Btypeid=",
                            QuoteSql(loginid),
                            " ) and Btypeid=",
                            QuoteSql(loginid),
                            " and ",
                            empty2,
                            " )"
                        });
                    }
                    else
                    {
                        // Otherwise the subquery just looks for a link row pairing loginid with
                        // EtypeId.
                        empty2 = string.Format("EtypeId = '{0}' {1}", EscapeSql(EtypeId), string.Empty);
                        empty = string.Concat(new string[]
                        {
                            "not exists(select Btypeid from Tab_AndroidConEtype where Btypeid=",
                            QuoteSql(loginid),
                            " and ",
                            empty2,
                            " )"
                        });
                    }
                }
                else
                {
                    // empty2 is still empty here, so this matches any link row for loginid whose
                    // Etypeid is among its own.
                    empty = string.Concat(new string[]
                    {
                        "not exists(select Btypeid from Tab_AndroidConEtype where Etypeid in (select Etypeid from Tab_AndroidConEtype where Btypeid=",
                        QuoteSql(loginid),
                        " ) and Btypeid=",
                        QuoteSql(loginid),
                        " ",
                        empty2,
                        " )"
                    });
                }
                // The leading AND lets the fragment follow the fixed WHERE 1=1, as do the later
                // filters.
                empty = " AND " + empty;
            }
            if (!string.IsNullOrEmpty(BtypeId))
            {
                empty = string.Format("{0} AND a.BtypeId='{1}'", empty, EscapeSql(BtypeId));
            }
            if (!string.IsNullOrEmpty(BeginTime))
            {
                empty = string.Format("{0} AND a.KeyTime>='{1}'", empty, EscapeSql(BeginTime));
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                empty = string.Format("{0} AND a.KeyTime<='{1}'", empty, EscapeSql(EndTime));
            }
            double accuracy;
            // Parsing uses the invariant culture, and "R" writes the number back with a dot, so
            // "12.5" becomes accuracy >= 12.5. Text that does not parse, such as "12,5", drops the
            // bound without any error.
            if (!string.IsNullOrEmpty(minAccuracy) && double.TryParse(minAccuracy, NumberStyles.Float, CultureInfo.InvariantCulture, out accuracy))
            {
                empty = string.Format("{0} AND accuracy >= {1}", empty, accuracy.ToString("R", CultureInfo.InvariantCulture));
            }
            if (!string.IsNullOrEmpty(maxAccuracy) && double.TryParse(maxAccuracy, NumberStyles.Float, CultureInfo.InvariantCulture, out accuracy))
            {
                empty = string.Format("{0} AND accuracy <= {1}", empty, accuracy.ToString("R", CultureInfo.InvariantCulture));
            }
            stringBuilder.Append(" select a.Id,a.TagId,a.BtypeId,a.KeyTime,a.ManualTime,b.BName,a.accuracy,c.JobNumber,c.BeginTime,c.EndTime,d.EName from Tab_BtypeSignList a ");
            stringBuilder.Append("left JOIN Tab_Btype b on a.BtypeId=b.Id ");
            stringBuilder.Append("left JOIN tab_EmployeeSchedule c on strftime('%Y-%m-%d',a.KeyTime)= substr(strftime('%Y-%m-%d',c.StartTime),0,11)  and  a.BtypeId=c.Btypeid ");
            stringBuilder.Append("left JOIN Tab_Etype d on c.EtypeId=d.Id ");
            stringBuilder.Append(string.Concat(" WHERE 1=1 ", empty, " "));
            stringBuilder.Append(" ORDER BY a.Id DESC ");
            // This unpaged run exists only to fill count from its row count.
            dataTable = DcHelper.ExecuteDataTable(DBName, stringBuilder.ToString());
            count = dataTable.Rows.Count;
            stringBuilder = new StringBuilder();
            stringBuilder.Append("select a.Id,a.TagId,a.BtypeId,a.KeyTime,a.ManualTime,b.BName,a.accuracy,c.JobNumber,");
            stringBuilder.Append("c.BeginTime, c.EndTime, d.EName,a.ServerID,c.EtypeId from Tab_BtypeSignList a ");
            stringBuilder.Append(" left JOIN Tab_Btype b on a.BtypeId=b.Id ");
            stringBuilder.Append("left JOIN tab_EmployeeSchedule c on strftime('%Y-%m-%d',a.KeyTime)= substr(strftime('%Y-%m-%d',c.StartTime),0,11)  and  a.BtypeId=c.Btypeid ");
            stringBuilder.Append("left JOIN Tab_Etype d on c.EtypeId=d.Id");
            // LIMIT a,b means offset a and count b, so page acts as a row offset: page=20 with
            // pagesize=10 returns rows 21 to 30. This query also selects EtypeId, which the
            // pairing loop below compares.
            stringBuilder.Append(string.Concat(new object[]
            {
                " WHERE 1=1 ",
                empty,
                " ORDER BY a.Id DESC LIMIT ",
                page,
                ",",
                pagesize,
                Environment.NewLine
            }));
            dataTable = DcHelper.ExecuteDataTable(DBName, stringBuilder.ToString());
            // Both columns hold text such as "15.0" rather than numbers.
            dataTable.Columns.Add("Diff1");
            dataTable.Columns.Add("Diff2");
            int num = 0;
            // Rows are taken in pairs (0,1), (2,3) and so on. Diff1 is only written on
            // even-indexed rows and Diff2 only on the odd row that follows.
            while (num < dataTable.Rows.Count)
            {
                // A record with no matching schedule comes back with a null BeginTime, which
                // Convert.ToString turns into "", so the pair is skipped.
                if (Convert.ToString(dataTable.Rows[num]["BeginTime"]) != "")
                {
                    TimeSpan ts;
                    DateTime t = Convert.ToDateTime(dataTable.Rows[num]["BeginTime"]);
                    ts = t.Subtract(Convert.ToDateTime(dataTable.Rows[num]["KeyTime"]));
                    DataRow dataRow = dataTable.Rows[num];
                    string columnName = "Diff1";
                    // BeginTime 09:00 with KeyTime 08:45 gives "15.0"; signing in after the start
                    // gives a negative value.
                    double value = ts.TotalMinutes;
                    value = Convert.ToDouble(value.ToString());
                    dataRow[columnName] = value.ToString("F1");
                    // An unpaired last row on an odd-sized page gets only Diff1.
                    if (num != dataTable.Rows.Count - 1)
                    {
                        // Diff2 needs the next row to have the same employee, a different
                        // BeginTime text and a KeyTime on the same day.
                        if (Convert.ToString(dataTable.Rows[num]["EtypeId"]) == Convert.ToString(dataTable.Rows[num + 1]["EtypeId"]))
                        {
                            if (Convert.ToString(dataTable.Rows[num]["BeginTime"]) != Convert.ToString(dataTable.Rows[num + 1]["BeginTime"]))
                            {
                                t = Convert.ToDateTime(Convert.ToString(dataTable.Rows[num]["KeyTime"]));
                                string day = t.ToString("yyyy-MM-dd");
                                t = Convert.ToDateTime(Convert.ToString(dataTable.Rows[num + 1]["KeyTime"]));
                                if (day == t.ToString("yyyy-MM-dd"))
                                {
                                    t = Convert.ToDateTime(dataTable.Rows[num + 1]["KeyTime"]);
                                    // The next row's KeyTime is measured against this row's
                                    // BeginTime: 09:00 against 18:00 gives "540.0".
                                    TimeSpan ts2 = t.Subtract(Convert.ToDateTime(dataTable.Rows[num]["BeginTime"]));
                                    DataRow dataRow2 = dataTable.Rows[num + 1];
                                    string columnName2 = "Diff2";
                                    value = ts2.TotalMinutes;
                                    value = Convert.ToDouble(value.ToString());
                                    dataRow2[columnName2] = value.ToString("F1");
                                }
                            }
                        }
                    }
                }
                num += 2;
            }
            return dataTable;
        }

        /// <summary>
        /// Each non-empty argument adds one equality condition on EName, BName or JobNumber; with
        /// all three empty, every Tab_AuthSet row is returned.
        /// </summary>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            string text = string.Empty;
            if (!string.IsNullOrEmpty(fullname))
            {
                text = string.Format("{0} AND EName= '{1}' {2}", text, EscapeSql(fullname), string.Empty);
            }
            if (!string.IsNullOrEmpty(loginname))
            {
                text = string.Format("{0} AND BName= '{1}' {2}", text, EscapeSql(loginname), string.Empty);
            }
            if (!string.IsNullOrEmpty(usercode))
            {
                text = string.Format("{0} AND JobNumber= '{1}' {2}", text, EscapeSql(usercode), string.Empty);
            }
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("SELECT * FROM Tab_AuthSet");
            stringBuilder.Append(string.Concat(" WHERE 1=1 ", text));
            return DcHelper.ExecuteDataTable(DBName, stringBuilder.ToString());
        }

        /// <summary>
        /// Wraps the EscapeSql result in single quotes, so callers insert it into the SQL as a
        /// complete literal.
        /// </summary>
        private static string QuoteSql(string value)
        {
            return "'" + EscapeSql(value) + "'";
        }
    }
}
