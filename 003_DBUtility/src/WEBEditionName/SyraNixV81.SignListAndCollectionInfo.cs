/*
 * Builds SQL query text from resource-string fragments and caller filters, with each text value
 * passed through EscapeSql, and runs it against the connection named by DBName. GetBtypeSignList
 * runs its filter twice: once unpaged to fill the ref count, and once bounded to one window of
 * rows. It then post-processes the returned rows in order, writing hour differences into columns
 * of the same DataTable. GetCollectionInfoList adds optional text filters onto one base query and
 * returns the rows as they come.
 */
using Model;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;


namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {
            DataTable tmp = new DataTable();
            StringBuilder strSql=new StringBuilder();
            string strExt = "",strExt2="";
            // The login-based condition is only built when loginid is given; with no loginid,
            // EtypeId is ignored entirely.
            if (!StringHelper.IsNull(loginid))
            {
                if (!StringHelper.IsNull(EtypeId))
                {
                    if (EtypeId == loginid)
                    {
                        // strExt2 holds the EtypeId condition so it can be embedded inside the
                        // larger fragment below.
                        strExt2 = GetResourceStr.GetInfo(99527) + EscapeSql(EtypeId) + GetResourceStr.GetInfo(3626);
                        // Only the first seven slots are filled; string.Concat treats the
                        // remaining null entries as empty.
                        string[] strArr100 = new string[11];
                        strArr100[0] = GetResourceStr.GetInfo(99558);
                        strArr100[1] = EscapeSql(loginid);
                        strArr100[2] = GetResourceStr.GetInfo(99601);
                        strArr100[3] = EscapeSql(loginid);
                        strArr100[4] = GetResourceStr.GetInfo(3626);
                        strArr100[5] = strExt2;
                        strArr100[6] = GetResourceStr.GetInfo(99769);
                        strExt = string.Concat(strArr100);
                    }
                    else
                    {
                        strExt2 = GetResourceStr.GetInfo(99527) + EscapeSql(EtypeId) + GetResourceStr.GetInfo(3626);
                        string[] strArr98 = new string[11];
                        strArr98[0] = GetResourceStr.GetInfo(99788);
                        strArr98[1] = EscapeSql(loginid);
                        strArr98[2] = GetResourceStr.GetInfo(3626);
                        strArr98[3] = strExt2;
                        strArr98[4] = GetResourceStr.GetInfo(99948);
                        strExt = string.Concat(strArr98);
                    }
                }
                else
                {
                    // strExt2 is still empty on this path, so slot 5 adds nothing.
                    string[] strArr99 = new string[7];
                    strArr99[0] = GetResourceStr.GetInfo(99558);
                    strArr99[1] = EscapeSql(loginid);
                    strArr99[2] = GetResourceStr.GetInfo(99965);
                    strArr99[3] = EscapeSql(loginid);
                    strArr99[4] = GetResourceStr.GetInfo(3626);
                    strArr99[5] = strExt2;
                    strArr99[6] = GetResourceStr.GetInfo(100129);
                    strExt = string.Concat(strArr99);
                }
            }
            
            // Each further filter is appended after the login conditions, in the order BtypeId,
            // BeginTime, EndTime, then the accuracy bounds.
            if (!StringHelper.IsNull(BtypeId))
            {
                strExt = strExt + GetResourceStr.GetInfo(100148) + EscapeSql(BtypeId) + GetResourceStr.GetInfo(75);
            }

            if (!StringHelper.IsNull(BeginTime))
            {
                strExt = strExt + GetResourceStr.GetInfo(100179) + EscapeSql(BeginTime) + GetResourceStr.GetInfo(75);
            }

            if (!StringHelper.IsNull(EndTime))
            {
                strExt = strExt + GetResourceStr.GetInfo(100242) + EscapeSql(EndTime) + GetResourceStr.GetInfo(75);
            }

            double accuracyValue;
            // The accuracy text is appended raw, not escaped, so it is only used once it parses as
            // an invariant-culture number: "0.75" is appended, while "abc" or "0,75" is skipped
            // silently.
            if (!StringHelper.IsNull(minAccuracy) && double.TryParse(minAccuracy, NumberStyles.Float, CultureInfo.InvariantCulture, out accuracyValue))
            {
                strExt = strExt + GetResourceStr.GetInfo(100303) + minAccuracy;
            }

            if (!StringHelper.IsNull(maxAccuracy) && double.TryParse(maxAccuracy, NumberStyles.Float, CultureInfo.InvariantCulture, out accuracyValue))
            {
                strExt = strExt + GetResourceStr.GetInfo(100338) + maxAccuracy;
            }
            strSql.Append(GetResourceStr.GetInfo(100373));
            strSql.Append(GetResourceStr.GetInfo(100641));
            strSql.Append(GetResourceStr.GetInfo(100941));
            strSql.Append(GetResourceStr.GetInfo(101185));
            strSql.Append(GetResourceStr.GetInfo(101319) + strExt + GetResourceStr.GetInfo(101342));
            strSql.Append(GetResourceStr.GetInfo(101351));

            // This first query has no paging bounds, so count is the total number of matching
            // rows, not the size of the page.
            tmp = DBAccess.CreateDBAccess(ConnectionDB.GetConnectionString(DBName)).ExecDataTable(strSql.ToString());
            count = tmp.Rows.Count;
                        
            strSql = new StringBuilder();
            strSql.Append(GetResourceStr.GetInfo(101456));
            strSql.Append(GetResourceStr.GetInfo(101646));
            strSql.Append(GetResourceStr.GetInfo(696207));
            strSql.Append(GetResourceStr.GetInfo(102238));
            strSql.Append(GetResourceStr.GetInfo(102480));
            // The window bounds are page+1 and page+pagesize; for example, page=20 and pagesize=10
            // insert 21 and 30.
            strSql.Append(GetResourceStr.GetInfo(102612) + strExt + GetResourceStr.GetInfo(102637) + (page + 1) + GetResourceStr.GetInfo(102801) + (page + pagesize) + GetResourceStr.GetInfo(45231));

            tmp = DBAccess.CreateDBAccess(ConnectionDB.GetConnectionString(DBName)).ExecDataTable(strSql.ToString());

            // Rows are read in the order the query returns them, because each row is compared only
            // with the row right after it.
            for (int i = 0; i < tmp.Rows.Count; i++) 
            {
                // Rows with an empty end-time column get no duration written.
                if (TypeHelper.ObjectToString(tmp.Rows[i][GetResourceStr.GetInfo(102812)]) != "")
                {
                    // Duration is the first column minus the second; for example, 10:30 minus
                    // 08:00 gives 2.5 hours, formatted and suffixed into the target column.
                    TimeSpan strDate = (Convert.ToDateTime(tmp.Rows[i][GetResourceStr.GetInfo(102812)]) - Convert.ToDateTime(tmp.Rows[i][GetResourceStr.GetInfo(102827)]));
                    double hours = Convert.ToDouble(strDate.TotalHours.ToString());
                    tmp.Rows[i][GetResourceStr.GetInfo(102836)] = hours.ToString(GetResourceStr.GetInfo(39499)) + GetResourceStr.GetInfo(102849);
                    // The last row has no successor, so the neighbour check is skipped to stay
                    // inside the table.
                    if (i != tmp.Rows.Count - 1)
                    {
                        // The gap is only computed when both rows share the value in the first key
                        // column but differ in the second.
                        if (TypeHelper.ObjectToString(tmp.Rows[i][GetResourceStr.GetInfo(102854)]) == TypeHelper.ObjectToString(tmp.Rows[i + 1][GetResourceStr.GetInfo(102854)]))
                        {
                            if (TypeHelper.ObjectToString(tmp.Rows[i][GetResourceStr.GetInfo(102875)]) != TypeHelper.ObjectToString(tmp.Rows[i + 1][GetResourceStr.GetInfo(102875)]))
                            {
                                // Both start times are formatted with the same pattern, so the
                                // match is on the formatted text rather than the exact instant.
                                string tmpChildUserTime = Convert.ToDateTime(TypeHelper.ObjectToString(tmp.Rows[i][GetResourceStr.GetInfo(102827)])).ToString(GetResourceStr.GetInfo(94773));
                                string tmpAfterUserTime = Convert.ToDateTime(TypeHelper.ObjectToString(tmp.Rows[i + 1][GetResourceStr.GetInfo(102827)])).ToString(GetResourceStr.GetInfo(94773));
                                if (tmpChildUserTime == tmpAfterUserTime)
                                {
                                    // The gap is the next row's start minus this row's end: for
                                    // example, 11:00 minus 10:30 writes 0.5 hours into the next
                                    // row's column.
                                    TimeSpan Date = (Convert.ToDateTime(tmp.Rows[i + 1][GetResourceStr.GetInfo(102827)]) - Convert.ToDateTime(tmp.Rows[i][GetResourceStr.GetInfo(102812)]));
                                    double afterHours = Convert.ToDouble(Date.TotalHours.ToString());
                                    tmp.Rows[i + 1][GetResourceStr.GetInfo(102890)] = afterHours.ToString(GetResourceStr.GetInfo(39499)) + GetResourceStr.GetInfo(102849);
                                }

                            }
                        }

                    }
                }
            }

            return tmp;
        }

        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            // Filters are optional and independent; with all three empty, strExt stays empty and
            // the base query runs unfiltered.
            string strExt = string.Empty;
            if (!StringHelper.IsNull(fullname))
            {
                strExt = strExt + GetResourceStr.GetInfo(102905) + EscapeSql(fullname) + GetResourceStr.GetInfo(102952);
            }

            if (!StringHelper.IsNull(loginname))
            {
                strExt = strExt + GetResourceStr.GetInfo(102959) + EscapeSql(loginname) + GetResourceStr.GetInfo(102952);
            }

            if (!StringHelper.IsNull(usercode))
            {
                strExt = strExt + GetResourceStr.GetInfo(103008) + EscapeSql(usercode) + GetResourceStr.GetInfo(102952);
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(GetResourceStr.GetInfo(103055));
            // The collected conditions are appended straight after the second base fragment, so
            // any of them must fit onto its end.
            strSql.Append(GetResourceStr.GetInfo(696563) + strExt);
            return DBAccess.CreateDBAccess(ConnectionDB.GetConnectionString(DBName)).ExecDataTable(strSql.ToString());
        }

    }
}
