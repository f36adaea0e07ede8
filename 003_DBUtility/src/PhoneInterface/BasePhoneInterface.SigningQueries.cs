/*
 * Stores and reads check-in records in the BelratorSign table of the database that
 * SQLiteLibrary.Connection opens for DbName, with each query built as SQL text and run through
 * SQLHelperOledb. savedata inserts a row stamped with the current local time. TodayExists,
 * GetLoadTime and GetBetweenTime read an employee's rows to tell whether, and how many minutes
 * ago, a check-in happened. BelratorSignCountUpdate marks a row with reserve3=1 and an obligate
 * value, and GetMaxId looks for the closest earlier row whose obligate is neither 1 nor 2.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Model;
namespace DBUtility.PhoneInterface
{
   public abstract partial class  BasePhoneInterface
    {
        #region 签到打卡
        public bool savedata(string DbName, string btypeid, string Longitude, string Latitude)
        {
            // Only an empty Latitude stops the insert; an empty Longitude is still written.
            if (Latitude != "")
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into BelratorSign(");
                strSql.Append("EmployeeID,obligate,Longitude,accurate,Latitude,createtime,remark)");
                strSql.Append(" values (");
                // obligate, accurate and remark start at 0, and createtime is written as
                // yyyy-MM-dd HH:mm:ss text, so the >= comparisons in the other queries order these
                // strings by time.
                strSql.Append("'" + EscapeSqlValue(btypeid) + "',0,'" + EscapeSqlValue(Longitude) + "',0,'" + EscapeSqlValue(Latitude) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',0");
                strSql.Append(")");
                // Succeeds only when at least one row is inserted.
                if (SQLHelperOledb.ExecteNonquery(SQLiteLibrary.Connection(DbName), strSql.ToString()) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 今天是否有打卡记录
        /// </summary>
        public bool TodayExists(string DbName, Model.Belrator_Signing Signing)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) ");
            strSql.Append("from BelratorSign where ");
            // The bound is midnight of the day in Signing.createtime, not the day the method runs.
            // For example, a createtime at 14:30 counts any row from 00:00:00 of that day onward,
            // later days included.
            strSql.Append("EmployeeID='" + EscapeSqlValue(Signing.EmployeeID) + "' and createtime>='" + Convert.ToDateTime(Signing.createtime).ToString("yyyy-MM-dd 00:00:00") + "'");
            return SQLiteLibrary.Exists(SQLiteLibrary.Connection(DbName), strSql.ToString());
        }
        /// <summary>
        /// 获取打卡时间
        /// </summary>
        public string GetLoadTime(string DbName, Belrator_Signing model)
        {
            string times = "0分";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from BelratorSign where ");
            // Rows are sorted by id, so row 0 is the first check-in since that midnight.
            strSql.Append("createtime>='" + Convert.ToDateTime(model.createtime).ToString("yyyy-MM-dd 00:00:00") + "' and EmployeeID='" + EscapeSqlValue(model.EmployeeID) + "' order by id");
            DataTable dt = SQLHelperOledb.Query(SQLiteLibrary.Connection(DbName), strSql.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(dt.Rows[0]["createtime"].ToString()))
                {
                    // The result is the minutes from that first check-in to model.createtime. A
                    // first row at 08:00 and a model at 09:30 give 90, returned as the bare number
                    // without the 分 that the default value carries.
                    TimeSpan span = Convert.ToDateTime(model.createtime).Subtract(Convert.ToDateTime(dt.Rows[0]["createtime"]));
                    double d = span.TotalMinutes;
                    times = d.ToString();
                }
            }
            return times;
        }
        /// <summary>
        /// 获取停留时间
        /// </summary>
        public string GetBetweenTime(string DbName, Belrator_Signing model)
        {
            string times = "0分";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from BelratorSign where ");
            // The subquery takes the smallest id with this employee and Longitude, so all such
            // rows are kept. Row 0 is then the earliest check-in at this Longitude on any day, and
            // Latitude plays no part.
            strSql.Append("EmployeeID='" + EscapeSqlValue(model.EmployeeID) + "' and Longitude='" + EscapeSqlValue(model.Longitude) + "' and id>=(select min(id) from BelratorSign where EmployeeID='" + EscapeSqlValue(model.EmployeeID) + "' and Longitude='" + EscapeSqlValue(model.Longitude) + "') order by id");
            DataTable dt = SQLHelperOledb.Query(SQLiteLibrary.Connection(DbName), strSql.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // This branch does not check for an empty createtime, unlike GetLoadTime.
                TimeSpan span = Convert.ToDateTime(model.createtime).Subtract(Convert.ToDateTime(dt.Rows[0]["createtime"]));
                double d = span.TotalMinutes;
                times = d.ToString();
            }
            return times;
        }
        /// <summary>
        /// 获取打卡记录
        /// </summary>
        public DataSet BelratorSigningGetList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select w.*,r.name as EmployeeName,r.TelePhone FROM BelratorSign as w ");
            strSql.Append(" left join rolemember as r on w.employeeid=r.memberid");
            strSql.Append(" where 1=1 ");
            // strWhere is added after "where 1=1", so a non-empty filter has to start with a
            // connector such as "and".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" " + strWhere);
            }
            strSql.Append(" order by w.createtime desc,w.reserve3 desc");
            // Returns at most 30 rows, newest createtime first, with reserve3 breaking ties.
            strSql.Append(" Limit 0,30");
            return SQLHelperOledb.Query(SQLiteLibrary.Connection(DbName), strSql.ToString());
        }
        /// <summary>
        /// 更新已上传节点打卡条数
        /// </summary>
        public bool BelratorSignCountUpdate(string DbName, string EmployeeID, string Time, string obligate)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update BelratorSign set ");
            strSql.Append("obligate='" + EscapeSqlValue(obligate) + "',reserve3=1");
            // The EmployeeID argument is compared with the id column, and Time has to match the
            // stored createtime text exactly.
            strSql.Append(" where id='" + EscapeSqlValue(EmployeeID) + "' and createtime='" + EscapeSqlValue(Time) + "' ");
            if (SQLHelperOledb.ExecteNonquery(SQLiteLibrary.Connection(DbName), strSql.ToString()) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 获取当前节点最大打卡id
        /// </summary>
        public int GetMaxId(string DbName, string EmployeeID, string Time, string SomeID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT ID FROM BelratorSign ");
            // SomeID is compared as quoted text. Only rows of the same employee with the exact
            // same createtime text count.
            strSql.Append(" where id<'" + EscapeSqlValue(SomeID) + "' and EmployeeID='" + EscapeSqlValue(EmployeeID) + "' and createtime='" + EscapeSqlValue(Time) + "' and (obligate!=1 and obligate!=2) ");
            strSql.Append(" ORDER BY id desc Limit 0,1");
            object obj = SQLHelperOledb.GetSingle(SQLiteLibrary.Connection(DbName), strSql.ToString());
            // Returns 0 when no earlier row matches.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj.ToString());
            }
        }
        #endregion
    }
}
