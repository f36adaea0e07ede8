/*
 * Builds SQL text for two list queries, runs each through DbHandler.Query against the connection
 * chosen by DBManage.DataOperation(DBName), and returns the first result table. GetBtypeSignList
 * gathers optional filters into one where fragment. It uses that fragment twice: once for an
 * unpaged query that gives the total count, and once for a numbered, paged query. It then fills
 * computed duration columns on the returned page. GetCollectionInfoList looks up users by
 * exact-match fields. Both methods embed text values as quoted literals after passing them through
 * EscapeSqlNotNull.
 */
using System;
using System.Globalization;
using System.Text;
using System.Data;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess:BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of sign records and sets count to the total number of matching rows.
        /// The page parameter is a row offset, not a page index: page=20 and pagesize=10 select
        /// RowNum 21 through 30.
        /// </summary>
        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Every condition is appended with a leading " and ", so the fragment can follow
            // "where 1=1" in both queries unchanged.
            string strWhere = "";
            string AsSqlstr = "";
            // When loginid is empty, none of the user or Dtype 'L24' conditions are added, so only
            // the remaining filters apply.
            if (!string.IsNullOrEmpty(loginid))
            {
                if (!string.IsNullOrEmpty(EtypeId))
                {
                    // When EtypeId equals loginid, both tables must belong to the login and
                    // t2.Dtype_3_Descr must be '三包签收'. For any other EtypeId, only t2.userId is
                    // tied to the login, and t2.Dtype_6_Descr must be '已签收'.
                    if (string.Equals(EtypeId, loginid))
                    {
                        AsSqlstr = string.Concat(" and t.EtypeId='", EscapeSqlNotNull(EtypeId), "'");
                        string[] Cons = { " and t.Dtype='L24' and t.UserId='", EscapeSqlNotNull(loginid), "' and isnull(t2.Dtype_3_Descr,'')='三包签收' and t2.userId='", EscapeSqlNotNull(loginid), "'", AsSqlstr, " and t.RowGuid=t2.RowGuid" };
                        strWhere = string.Concat(Cons);
                    }
                    else
                    {
                        AsSqlstr = string.Concat(" and t.EtypeId='", EscapeSqlNotNull(EtypeId), "'");
                        string[] Cons = { " and t.Dtype='L24' and t2.userId='", EscapeSqlNotNull(loginid), "'", AsSqlstr, " and isnull(t2.Dtype_6_Descr,'')='已签收' and t.RowGuid=t2.RowGuid" };
                        strWhere = string.Concat(Cons);
                    }
                }
                else
                {
                    // With no EtypeId, AsSqlstr is still empty here. The row must belong to the
                    // login and match either description, and the second alternative also requires
                    // t2.userId to be the login.
                    string[] Cons = { " and t.Dtype='L24' and t.UserId='", EscapeSqlNotNull(loginid), "' and t.RowGuid=t2.RowGuid and (isnull(t2.Dtype_3_Descr,'')='三包签收' or (isnull(t2.Dtype_6_Descr,'')='已签收' and t2.userId='", EscapeSqlNotNull(loginid), "'", AsSqlstr, "))" };
                    strWhere = string.Concat(Cons);
                }
            }
            if (!string.IsNullOrEmpty(BtypeId))
            {
                strWhere = string.Concat(strWhere, " and t.BtypeId='", EscapeSqlNotNull(BtypeId), "'");
            }
            // Both time bounds are inclusive and are compared as quoted strings, so the caller's
            // format must be one the database can convert.
            if (!string.IsNullOrEmpty(BeginTime))
            {
                strWhere = string.Concat(strWhere, " and t.DateTimeStamp>='", EscapeSqlNotNull(BeginTime), "'");
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strWhere = string.Concat(strWhere, " and t.DateTimeStamp<='", EscapeSqlNotNull(EndTime), "'");
            }
            double accuracy;
            // An accuracy bound that fails to parse is dropped silently rather than raising an
            // error. A parsed value is written back with the invariant culture, so "1,5" in a
            // comma-decimal culture does not reach the SQL.
            if (!string.IsNullOrEmpty(minAccuracy) && double.TryParse(minAccuracy, NumberStyles.Float, CultureInfo.InvariantCulture, out accuracy))
            {
                strWhere = string.Concat(strWhere, " and t.Accuracy>=", accuracy.ToString(CultureInfo.InvariantCulture));
            }
            if (!string.IsNullOrEmpty(maxAccuracy) && double.TryParse(maxAccuracy, NumberStyles.Float, CultureInfo.InvariantCulture, out accuracy))
            {
                strWhere = string.Concat(strWhere, " and t.Accuracy<=", accuracy.ToString(CultureInfo.InvariantCulture));
            }
            // This first query returns every matching row only so that its row count can become
            // count.
            strSql.Append("select case when ISNULL(t.tag,0)=3 then 1 else 0 end tag,t.BtypeId,t2.*,d.DTypeName as Dtype,");
            strSql.Append("case when t.GenerateType=15 then (select dtypename from dtype where dtype.id=(select Dtype_14 from cdefine_Child_one where cdefine_Child_one.UserId=t.UserId and cdefine_Child_one.FormCode='314' and rowguid=t.GenerateTypeRowGuid)) else t.GenerateTypeDescr end GenerateTypeDescr,");
            strSql.Append("case when ISNULL(t.TypeId,0)=1 then '线下已签收' else case when t.GenerateType=4 then dbo.Get_ReceiveState(t2.Dtype_5_Descr) else '' end end as ReceiveState");
            strSql.Append(" from stock_file t left join CDefine_Child_one t2 on t.RowGuid=t2.RowGuid left join DType d on d.Id=t.Dtype");
            strSql.Append(string.Concat(" where 1=1", strWhere, " "));
            strSql.Append("order by t.DateTimeStamp desc");
            dt = DbHandler.Query(DBManage.DataOperation(DBName), strSql.ToString()).Tables[0];
            // count is the size of the whole filtered set, not of the page.
            count = dt.Rows.Count;
            strSql = new StringBuilder();
            strSql.Append("select RowNum,BtypeId as Id,rowguid as SysRowId,");
            strSql.Append("CONVERT(varchar(50),DateTimeStamp,20) as DataTimeStamp,Dtype,GenerateTypeDescr,SignTime,'' as SignDuration,'' as IntervalDuration,");
            // RowNum is assigned in ascending time order, so page offset 0 holds the oldest rows.
            // Each page is then re-sorted newest first, which means row i-1 in the loop below is
            // newer than row i.
            strSql.Append("[ReceiveState],tag from (select row_number() OVER(ORDER BY t.DateTimeStamp Asc) AS RowNum,");
            strSql.Append("case when ISNULL(t.tag,0)=3 then 1 else 0 end tag,t2.*,DType.DTypeName as Dtype,(case when t.GenerateType=15 then (select dtypename from Dtype where dtype.Id=(select Dtype_14 from CDefine_Child_one where CDefine_Child_one.rowguid=t.GenerateTypeRowGuid and CDefine_Child_one.UserId=t.UserId and CDefine_Child_one.FormCode='313')) else t.GenerateTypeDescr end) as GenerateTypeDescr,t.DateTimeStamp,");
            strSql.Append("case when ISNULL(t.TypeId,0)=1 then '线下已签收' else case when t.GenerateType=4 then dbo.Get_ReceiveState(t2.Dtype_5_Descr) else '' end end as ReceiveState");
            // Numbers are concatenated as boxed ints. page+1 and page+pagesize give the inclusive
            // RowNum range.
            object[] Cons2 = { " from stock_file t left join CDefine_Child_one t2 on t.RowGuid=t2.RowGuid left join DType on DType.Id=t.Dtype where 1=1", strWhere, ") as tableTemp where RowNum between ", page + 1, " and ", page + pagesize, " ORDER BY DataTimeStamp desc" };
            strSql.Append(string.Concat(Cons2));
            dt = DbHandler.Query(DBManage.DataOperation(DBName), strSql.ToString()).Tables[0];
            // Rows with an empty SignTime get no SignDuration. They also never supply an interval
            // to the newer row before them.
            int i = 0;
            while (i < dt.Rows.Count)
            {
                if (dt.Rows[i]["SignTime"].ToString() != "")
                {
                    TimeSpan span;
                    // SignDuration is SignTime minus the row's own stamp. A stamp of 09:00 and a
                    // SignTime of 10:30 give "1.50h", and a SignTime before the stamp gives a
                    // negative value.
                    DateTime time = Convert.ToDateTime(dt.Rows[i]["SignTime"]);
                    span = time.Subtract(Convert.ToDateTime(dt.Rows[i]["DataTimeStamp"]));
                    DataRow row = dt.Rows[i];
                    string column = "SignDuration";
                    double hours = span.TotalHours;
                    // Converting to text and back uses the current culture in both directions. The
                    // value is then formatted to two decimals.
                    hours = Convert.ToDouble(hours.ToString());
                    row[column] = string.Concat(hours.ToString("0.00"), "h");
                    // The first row on the page is the newest and has no next (newer) row to
                    // compare with, so it never fills the interval of a following row.
                    if (i != 0)
                    {
                        // An interval is written only between neighbouring rows with the same Id
                        // and a different Dtype whose timestamps fall on the same calendar day. It
                        // runs from this row's SignTime to the next (newer) row's DataTimeStamp: a
                        // SignTime of 10:00 and a next stamp of 11:30 give "1.50h".
                        if (dt.Rows[i]["Id"].ToString() == dt.Rows[i - 1]["Id"].ToString())
                        {
                            if (dt.Rows[i]["Dtype"].ToString() != dt.Rows[i - 1]["Dtype"].ToString())
                            {
                                // Only the date parts of the two stamps are compared, so rows one
                                // minute apart across midnight get no interval.
                                time = Convert.ToDateTime(dt.Rows[i]["DataTimeStamp"].ToString());
                                string day = time.ToString("yyyy-MM-dd");
                                time = Convert.ToDateTime(dt.Rows[i - 1]["DataTimeStamp"].ToString());
                                if (day == time.ToString("yyyy-MM-dd"))
                                {
                                    time = Convert.ToDateTime(dt.Rows[i - 1]["DataTimeStamp"]);
                                    TimeSpan gap = time.Subtract(Convert.ToDateTime(dt.Rows[i]["SignTime"]));
                                    DataRow nextRow = dt.Rows[i - 1];
                                    string nextColumn = "IntervalDuration";
                                    hours = gap.TotalHours;
                                    hours = Convert.ToDouble(hours.ToString());
                                    nextRow[nextColumn] = string.Concat(hours.ToString("0.00"), "h");
                                }
                            }
                        }
                    }
                }
                i += 1;
            }
            return dt;
        }

        /// <summary>
        /// Returns users whose AreaCode is 1, narrowed by each non-empty argument. When all three
        /// arguments are empty, every user with AreaCode 1 is returned.
        /// </summary>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(fullname))
            {
                // The collation makes the comparison case-, accent-, kana- and width-sensitive, so
                // "abc" does not match "ABC".
                strWhere = string.Concat(strWhere, " and FullName='", EscapeSqlNotNull(fullname), "' COLLATE Chinese_PRC_CS_AS_KS_WS");
            }
            if (!string.IsNullOrEmpty(loginname))
            {
                strWhere = string.Concat(strWhere, " and LoginName='", EscapeSqlNotNull(loginname), "' COLLATE Chinese_PRC_CS_AS_KS_WS");
            }
            if (!string.IsNullOrEmpty(usercode))
            {
                strWhere = string.Concat(strWhere, " and UserCode='", EscapeSqlNotNull(usercode), "' COLLATE Chinese_PRC_CS_AS_KS_WS");
            }
            StringBuilder SqlStr = new StringBuilder();
            SqlStr.Append("select UserId,LoginName,FullName,UserCode from SysUser");
            SqlStr.Append(string.Concat(" where AreaCode=1", strWhere));
            return DbHandler.Query(DBManage.DataOperation(DBName), SqlStr.ToString()).Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal, turning "a'b"
        /// into "a''b". Callers check IsNullOrEmpty first, since a null value would throw here.
        /// </summary>
        private static string EscapeSqlNotNull(string value)
        {
            return value.Replace("'", "''");
        }
    }
}
