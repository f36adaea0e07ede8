/*
 * Reads and writes customer alarm settings, staff person records and attendance settings in the
 * account database named by DBName. Each method builds a command string by joining fixed column
 * fragments with values passed through EscapeSqlValue, opens a connection with
 * OpenConnection(DBName) and hands the string to DBHelper or DBHelperOra.DBHelper. Query methods
 * return a DataTable read with CommandBehavior.CloseConnection. Write methods return an
 * affected-row count or a bool derived from it. None of these methods keeps state of its own; each
 * call opens its own connection.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 企培系统
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 修改供应链客户预警设置状态
        /// </summary>
        /// <param name="btypeid">往来单位ID</param>
        /// <param name="billnumberid">单据ID</param>
        /// <param name="DBName">账套库名</param>
        /// <returns>删除成功（true/false）</returns>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // The array has 20 slots but only the first five are filled; string.Concat treats the
            // null entries as empty strings, so they add nothing to the command.
            string[] sqlParam = new string[20];
            sqlParam[0] = "checkPerson";
            sqlParam[1] = EscapeSqlValue(billnumberid);
            sqlParam[2] = "CHECKDATE";
            sqlParam[3] = EscapeSqlValue(btypeid);
            sqlParam[4] = "'";
            string sql = string.Concat(sqlParam);
            // Success means at least one row changed: a command that matches no row returns 0 and
            // yields false.
            if (DBHelperOra.DBHelper.ExecuteNonQuery(OpenConnection(DBName), sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 检查数据是否设置供应链客户预警记录
        /// </summary>
        /// <param name="btypeid">往来单位ID</param>
        /// <param name="DBName">账套库名</param>
        /// <returns></returns>
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Only the customer id comes from the caller and is escaped before it goes inside the
            // quoted literal; the state value '7' is fixed.
            string sql = string.Format("CusPtypeAlarmSetState = '7'" + " and CUSTOMERID='{0}'", EscapeSqlValue(btypeid));
            return DBHelperOra.DBHelper.QueryDataTable(DBHelperOra.DBHelper.ExecuteSql(OpenConnection(DBName), sql), CommandBehavior.CloseConnection);
        }

        public override DataTable GetPersonList(string DBName)
        {
            string sql = "STAFF=1";
            // CloseConnection ties the connection opened here to the reader, so the connection
            // closes when that reader is closed.
            return DBHelper.QueryDataTable(DBHelper.ExecuteSql(OpenConnection(DBName), sql), CommandBehavior.CloseConnection);
        }

        public override int IsHavePerson(string LoginID, string DBName)
        {
            string sql = "STAFF=1 and EASUSERID='" + EscapeSqlValue(LoginID) + "'";
            // Returns the number of matching rows, so 0 means no staff record for this login id
            // and more than 1 means several records match.
            return DBHelper.QueryDataTable(DBHelper.ExecuteSql(OpenConnection(DBName), sql), CommandBehavior.CloseConnection).Rows.Count;
        }

        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // LoginName is read with the same index, so it needs at least as many entries as
            // LoginID or an IndexOutOfRangeException is thrown partway through.
            for (int i = 0; i < LoginID.Length; i++)
            {
                str.Append("TEL='" + EscapeSqlValue(LoginID[i]) + "'");
                // str2 refers to the same builder as str, not a copy, so both appends for each
                // login land in one growing command string in input order.
                StringBuilder str2 = str;
                string[] sqlParam = new string[10];
                sqlParam[0] = "EASUSERID";
                sqlParam[1] = EscapeSqlValue(LoginID[i]);
                sqlParam[2] = "PType";
                sqlParam[3] = EscapeSqlValue(LoginName[i]);
                sqlParam[4] = "STARTDATE";
                // DateTime.Now is read again on each pass, so entries built in one call can carry
                // different timestamps, formatted with a 24-hour clock.
                sqlParam[5] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                sqlParam[6] = "STAFF1'";
                str2.Append(string.Concat(sqlParam));
            }
            // All logins go to the database as one command in a single call; an empty LoginID
            // array sends an empty string.
            return DBHelper.ExecuteNonQuery(OpenConnection(DBName), str.ToString());
        }

        public override int DelPersonData(string LoginID, string DBName)
        {
            // Only the login id is caller data and is escaped; the rest of the condition is fixed
            // text.
            string sql = "EASUSERID='" + EscapeSqlValue(LoginID) + "' and TEL='null''";
            return DBHelper.ExecuteNonQuery(OpenConnection(DBName), sql);
        }

        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            bool flag = false;
            string sql1 = "KAOQIN_ADDRESS='X'";
            // Only the first cell of the first row is compared with "0"; if the query returns no
            // rows, Rows[0] throws before either branch runs.
            if (DBHelper.QueryDataTable(DBHelper.ExecuteSql(OpenConnection(DBName), sql1), CommandBehavior.CloseConnection).Rows[0][0].ToString() == "0")
            {
                // The array has 40 slots but only 25 are filled, and the unused null entries
                // concatenate as empty strings.
                string[] sqlParam = new string[40];
                sqlParam[0] = "KAOQIN_WEEKS";
                sqlParam[1] = EscapeSqlValue(KaoqinWeeks);
                sqlParam[2] = "KAOQIN_ENDTIME";
                sqlParam[3] = EscapeSqlValue(KaoqinEndTime);
                sqlParam[4] = "KAOQIN_LATETIME";
                sqlParam[5] = EscapeSqlValue(KaoqinLAteTime);
                sqlParam[6] = "KAOQIN_LATETIME2";
                sqlParam[7] = EscapeSqlValue(KaoqinLAteTime2);
                sqlParam[8] = "KAOQIN_OVERTIME";
                sqlParam[9] = EscapeSqlValue(KaoqinoverTime);
                sqlParam[10] = "KAOQIN_OVERTIME2";
                sqlParam[11] = EscapeSqlValue(KaoqinoverTime2);
                sqlParam[12] = "KAOQIN_ADDRESS";
                sqlParam[13] = EscapeSqlValue(Kaoqincompanyaddress);
                sqlParam[14] = "KAOQIN_COMPANYLAT";
                sqlParam[15] = EscapeSqlValue(kaoqincompanylat);
                sqlParam[16] = "KAOQIN_BEGINTIME";
                sqlParam[17] = EscapeSqlValue(KaoqinBeginTime);
                sqlParam[18] = "CHANGEDATE";
                sqlParam[19] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                sqlParam[20] = "KAOQIN_RANGE";
                sqlParam[21] = EscapeSqlValue(Kaoqinrange);
                sqlParam[22] = "KAOQIN_IFPHOTO";
                sqlParam[23] = EscapeSqlValue(ifPhoto);
                sqlParam[24] = "'";
                string sql2 = string.Concat(sqlParam);
                // The result is true whenever the helper returns zero or more, so a command that
                // changes no rows still counts as saved, unlike DelCusPtypeAlarmSet, which needs
                // more than zero.
                flag = (DBHelper.ExecuteNonQuery(OpenConnection(DBName), sql2) >= 0 ? true : false);
            }
            else
            {
                // This branch builds exactly the same text as the first one, so the check above
                // does not change what is sent.
                string[] sqlParam = new string[40];
                sqlParam[0] = "KAOQIN_WEEKS";
                sqlParam[1] = EscapeSqlValue(KaoqinWeeks);
                sqlParam[2] = "KAOQIN_ENDTIME";
                sqlParam[3] = EscapeSqlValue(KaoqinEndTime);
                sqlParam[4] = "KAOQIN_LATETIME";
                sqlParam[5] = EscapeSqlValue(KaoqinLAteTime);
                sqlParam[6] = "KAOQIN_LATETIME2";
                sqlParam[7] = EscapeSqlValue(KaoqinLAteTime2);
                sqlParam[8] = "KAOQIN_OVERTIME";
                sqlParam[9] = EscapeSqlValue(KaoqinoverTime);
                sqlParam[10] = "KAOQIN_OVERTIME2";
                sqlParam[11] = EscapeSqlValue(KaoqinoverTime2);
                sqlParam[12] = "KAOQIN_ADDRESS";
                sqlParam[13] = EscapeSqlValue(Kaoqincompanyaddress);
                sqlParam[14] = "KAOQIN_COMPANYLAT";
                sqlParam[15] = EscapeSqlValue(kaoqincompanylat);
                sqlParam[16] = "KAOQIN_BEGINTIME";
                sqlParam[17] = EscapeSqlValue(KaoqinBeginTime);
                sqlParam[18] = "CHANGEDATE";
                sqlParam[19] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                sqlParam[20] = "KAOQIN_RANGE";
                sqlParam[21] = EscapeSqlValue(Kaoqinrange);
                sqlParam[22] = "KAOQIN_IFPHOTO";
                sqlParam[23] = EscapeSqlValue(ifPhoto);
                sqlParam[24] = "'";
                string sql2 = string.Concat(sqlParam);
                flag = (DBHelper.ExecuteNonQuery(OpenConnection(DBName), sql2) >= 0 ? true : false);
            }
            return flag;
        }

        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string sql1 = "KAOQIN_ADDRESS='X'";
            string sql = string.Empty;
            // Convert.ToInt32 turns a null scalar into 0, which selects the second branch; that
            // branch also writes the current time to CHANGEDATE.
            if (Convert.ToInt32(DBHelper.ExecuteScalar(OpenConnection(DBName), sql1)) > 0)
            {
                sql = string.Format("KAOQIN_COMPANYLAT='{0}'", EscapeSqlValue(lonLat));
            }
            else
            {
                sql = string.Format("KAOQIN_COMPANYLAT='{0}'," + "CHANGEDATE='{1}'", EscapeSqlValue(lonLat), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            // Returns true only when at least one row changed.
            return DBHelperOra.DBHelper.ExecuteNonQuery(OpenConnection(DBName), sql) > 0;
        }

        public override DataTable GetAttendanceSetting(string DBName)
        {
            // Selects the settings rows whose TYPENAME is the fixed label for company information.
            string sql = "TYPENAME = '公司信息'";
            return DBHelper.QueryDataTable(DBHelper.ExecuteSql(OpenConnection(DBName), sql), CommandBehavior.CloseConnection);
        }
    }
}
