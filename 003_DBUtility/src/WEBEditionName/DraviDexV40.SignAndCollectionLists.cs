/*
 * Builds SQL text for two list queries and runs it against the database that
 * DBHelperFactory.GetOldHelperBy picks by name. The sign-list method builds one WHERE fragment
 * from permission, business-type, time and accuracy filters. It runs the query twice: once without
 * paging to set count, and once with LIMIT to fetch the page. It then rewrites SignHour and
 * SignType on the page rows as minute durations. The collection-info method builds optional
 * exact-match filters and returns one unpaged table. Quoted values have their single quotes
 * doubled, and accuracy bounds are parsed as numbers before they are inserted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;
using Support;
using Model;


namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of sign records and sets count to the total number of matching rows.
        /// </summary>
        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count,string DBName,string maxAccuracy,string minAccuracy)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            string strWhere = "";
            string strAnd = "";
            // Permission filters apply only when a login is given; with no login, every sign row
            // that passes the other filters is visible.
            if (!string.IsNullOrWhiteSpace(loginid))
            {
                if (!string.IsNullOrWhiteSpace(EtypeId))
                {
                    // When the requested employee is the login itself, the UserEtypeDetail row
                    // must carry IsEdit=1; for anyone else, IsQuery=1 is required.
                    if (EtypeId == loginid)
                    {
                        strAnd = " and EtypeId='" + EtypeId.Replace("'", "''") + "'";

                        string[] arrWhere = new string[7];
                        arrWhere[0] = " and EXISTS(select 1 from UserEtypeDetail where LoginName='";
                        arrWhere[1] = loginid.Replace("'", "''");
                        arrWhere[2] = "' and IsEdit=1 and LoginName='";
                        arrWhere[3] = loginid.Replace("'", "''");
                        arrWhere[4] = "'";
                        arrWhere[5] = strAnd;
                        arrWhere[6] = " and BtypeDetail.EtypeId=UserEtypeDetail.EtypeId) ";
                        strWhere = string.Concat(arrWhere);
                    }
                    else
                    {
                        strAnd = " and EtypeId='" + EtypeId.Replace("'", "''") + "'";

                        string[] arrWhere = new string[5];
                        arrWhere[0] = " and EXISTS(select 1 from UserEtypeDetail where IsQuery=1 and LoginName='";
                        arrWhere[1] = loginid.Replace("'", "''");
                        arrWhere[2] = "'";
                        arrWhere[3] = strAnd;
                        arrWhere[4] = " and BtypeDetail.EtypeId=UserEtypeDetail.EtypeId)";
                        strWhere = string.Concat(arrWhere);
                    }
                }
                else
                {
                    // With no EtypeId, strAnd is still empty here, so the subquery matches any
                    // employee the login may query.
                    string[] arrWhere = new string[7];
                    arrWhere[0] = " and EXISTS(select 1 from UserEtypeDetail where LoginName='";
                    arrWhere[1] = loginid.Replace("'", "''");
                    arrWhere[2] = "' and IsQuery=1 and LoginName='";
                    arrWhere[3] = loginid.Replace("'", "''");
                    arrWhere[4] = "'";
                    arrWhere[5] = strAnd;
                    arrWhere[6] = " and BtypeDetail.EtypeId=UserEtypeDetail.EtypeId ) ";
                    strWhere = string.Concat(arrWhere);
                }
            }
            if (!string.IsNullOrWhiteSpace(BtypeId))
            {
                strWhere = strWhere + " and BtypeDetail.BtypeId='" + BtypeId.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrWhiteSpace(BeginTime))
            {
                strWhere = strWhere + " and BtypeDetail.SignTime>='" + BeginTime.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrWhiteSpace(EndTime))
            {
                strWhere = strWhere + " and BtypeDetail.SignTime<='" + EndTime.Replace("'", "''") + "'";
            }

            // Parsing with the invariant culture means "0.5" is accepted and "0,5" is not;
            // non-numeric text makes double.Parse throw before any query runs. Because SignInfo is
            // left-joined, a row with no SignInfo has NULL Accuracy and fails either bound.
            if (!string.IsNullOrWhiteSpace(minAccuracy))
            {
                strWhere = strWhere + " and SignInfo.Accuracy > " + double.Parse(minAccuracy, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrWhiteSpace(maxAccuracy))
            {
                strWhere = strWhere + " and SignInfo.Accuracy < " + double.Parse(maxAccuracy, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }

            strSql.Append(@"Select	BtypeDetail.SignId
						   ,BtypeDetail.BtypeId
						   ,BtypeDetail.EtypeId
						   ,BtypeDetail.Longitude
						   ,BtypeDetail.SignDate
						   ,BtypeDetail.SignFlag
						   ,BtypeDetail.SignHour
						   ,BtypeDetail.SignTime
						   ,BtypeDetail.SignType
						   ,BtypeDetail.Latitude
	                       ,BtypeDetail.Addr
	                       ,BtypeDigiCertificate.UpPhoto
	                       ,BtypeDigiCertificate.YanZheng
	                       ,BtypeDigiCertificate.LivingVal
                           ,case when SignInfo.IsLeave='Y' then '离开' else '定位' end LeaveFlag
						   from BtypeDetail
	                             inner join Btype on Btype.BtypeId=BtypeDetail.BtypeId
	                              left outer join BtypeDigiCertificate on BtypeDetail.SignId=BtypeDigiCertificate.TgtKeyId
                                  LEFT JOIN dbo.SignInfo ON Btypedetail.SignId=SignInfo.signid
                                  where 1=1 "+ strWhere + @" order by BtypeDetail.SignTime desc");

            
            // This first run has the same filters and no LIMIT; its row count becomes the total
            // for paging.
            dt = DBHelperFactory.GetOldHelperBy(DBName).GetDataTable(strSql.ToString());

            count = dt.Rows.Count;

            strSql = new StringBuilder();
            // Same SELECT and WHERE as above, with the two-argument LIMIT added. The first
            // argument is the number of rows skipped, so page=20 with pagesize=10 returns matches
            // 21 to 30.
            strSql.Append(@"Select	BtypeDetail.SignId
						   ,BtypeDetail.BtypeId
						   ,BtypeDetail.EtypeId
						   ,BtypeDetail.Longitude
						   ,BtypeDetail.SignDate
						   ,BtypeDetail.SignFlag
						   ,BtypeDetail.SignHour
						   ,BtypeDetail.SignTime
						   ,BtypeDetail.SignType
						   ,BtypeDetail.Latitude
	                       ,BtypeDetail.Addr
	                       ,BtypeDigiCertificate.UpPhoto
	                       ,BtypeDigiCertificate.YanZheng
	                       ,BtypeDigiCertificate.LivingVal
                           ,case when SignInfo.IsLeave='Y' then '离开' else '定位' end LeaveFlag
						   from BtypeDetail
	                             inner join Btype on Btype.BtypeId=BtypeDetail.BtypeId
	                              left outer join BtypeDigiCertificate on BtypeDetail.SignId=BtypeDigiCertificate.TgtKeyId
                                  LEFT JOIN dbo.SignInfo ON Btypedetail.SignId=SignInfo.signid
                                  where 1=1 " + strWhere + @" order by BtypeDetail.SignTime desc
                                limit " + page + "," + pagesize + "");

            dt = DBHelperFactory.GetOldHelperBy(DBName).GetDataTable(strSql.ToString());

            // Works only on the fetched page, whose rows are sorted by SignTime, newest first.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows with an empty SignTime keep their stored SignHour and SignType and are not
                // compared with a neighbour.
                if ("" != dt.Rows[i]["SignTime"].ToString())
                {
                    DateTime dDate = Convert.ToDateTime(dt.Rows[i]["SignTime"]);
                    TimeSpan tm = dDate.Subtract(Convert.ToDateTime(dt.Rows[i]["SignDate"]));
                    DataRow dr = dt.Rows[i];
                    string sKey = "SignHour";
                    // SignHour is replaced by the minutes from SignDate to SignTime, rounded by
                    // the "0" format. For example, SignDate 08:00 and SignTime 08:24:40 give 24.67
                    // minutes, shown as "25" plus the minute suffix.
                    double dValue = tm.TotalMinutes;
                    dValue = Convert.ToDouble(dValue.ToString());
                    dr[sKey] = dValue.ToString("0") + "分钟";
                    // The last row on the page has no following row, so only its own SignHour is
                    // set.
                    if (i != dt.Rows.Count - 1)
                    {
                        // A gap is written only between adjacent rows that have the same business
                        // type, different SignFlag values and SignDate values on the same calendar
                        // day.
                        if (dt.Rows[i]["BtypeId"].ToString() == dt.Rows[i + 1]["BtypeId"].ToString())
                        {
                            if (dt.Rows[i]["SignFlag"].ToString() != dt.Rows[i + 1]["SignFlag"].ToString())
                            {
                                dDate = DateTime.Parse(dt.Rows[i]["SignDate"].ToString());
                                string sDay = dDate.ToString("yyyy-MM-dd");
                                dDate = DateTime.Parse(dt.Rows[i + 1]["SignDate"].ToString());
                                if (sDay == dDate.ToString("yyyy-MM-dd"))
                                {
                                    dDate = Convert.ToDateTime(dt.Rows[i + 1]["SignDate"]);
                                    // The next row's SignType becomes the minutes from this row's
                                    // SignTime to the next row's SignDate. It is stored as text
                                    // with the minute suffix.
                                    TimeSpan tms = dDate.Subtract(Convert.ToDateTime(dt.Rows[i]["SignTime"]));
                                    DataRow drNext = dt.Rows[i + 1];
                                    string sKeys = "SignType";
                                    dValue = tms.TotalMinutes;
                                    dValue = Convert.ToDouble(dValue.ToString());
                                    drNext[sKeys] = dValue.ToString("0") + "分钟";
                                }
                            }
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns LoginName, Fullname and UserCode rows from GXZY_GCSJ_QYGLGH, with each non-blank
        /// argument added as an exact-match filter.
        /// </summary>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            string strWhere = string.Empty;

            if (!string.IsNullOrWhiteSpace(fullname)) {

                strWhere += string.Concat(" AND Fullname = '", fullname.Replace("'", "''"), "'");

            }

            if (!string.IsNullOrWhiteSpace(loginname))
            {

                strWhere += string.Concat(" AND LoginName = '", loginname.Replace("'", "''"), "'");

            }

            if (!string.IsNullOrWhiteSpace(usercode))
            {

                strWhere += string.Concat(" AND UserCode = '", usercode.Replace("'", "''"), "'");

            }


            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"SELECT	LoginName
						   ,Fullname
						   ,UserCode
                        from GXZY_GCSJ_QYGLGH");
            // "WHERE 1=1" lets each optional filter start with AND. With all three arguments
            // blank, every row in the table is returned, without paging.
            strSql.Append(" WHERE 1=1 " + strWhere);


            return DBHelperFactory.GetOldHelperBy(DBName).GetDataTable(strSql.ToString());

        }
    }
}
