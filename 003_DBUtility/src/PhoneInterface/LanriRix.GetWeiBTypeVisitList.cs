/*
 * Builds and runs a query for one login against the database named by DbName, and returns the
 * result as a DataTable. The login and condition texts are quote-escaped first, and the condition
 * type decides the fragment appended at the end of the query. A first probe query runs against the
 * same connection. Its result picks one of three SQL texts: two begin with an insert into
 * t_contact_p, and the third selects from t_log after declaring a start-of-day value.
 */
using System;
using System.Data;
using System.Text;


namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
     
        /// <summary>
        /// Fills the shared DataTable dt from the final query and returns the helper's result.
        /// </summary>
        public override System.Data.DataTable GetWeiBTypeVisitList(string DbName,string LoginID, string ConditionType, string Condition)
        {
            // Both values are spliced into SQL text, so any single quotes are doubled first; a
            // null stays null.
            LoginID = EscapeSqlValue(LoginID);
            Condition = EscapeSqlValue(Condition);
            string vip = "";
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            // Sets vip from ConditionType. "0" joins fixed labels around Condition, and the four
            // listed codes take Condition alone. Any other type leaves vip empty, so the last
            // append in each branch adds nothing.
            if (ConditionType == "0")
            {
                string[] strValues = { "客户联系人", Condition, "客户联系人", Condition, "拜访对象导入", Condition, "重点拜访对象", Condition, "以下是后台表数据" };
                vip = string.Concat(strValues);
            }
            else if (ConditionType == "200000048")
            {
                vip = "" + Condition + "";
            }
            else if (ConditionType == "200000041")
            {
                vip = "" + Condition + "";
            }
            else if (ConditionType == "200000047")
            {
                vip = "" + Condition + "";
            }
            else if (ConditionType == "200000049")
            {
                vip = "" + Condition + "";
            }
            // The probe text is seven pieces joined in order: SELECT, the local time in yyyy-MM-dd
            // HH:mm:ss form twice with a literal between, a comma, the escaped LoginID, and a run
            // of quoted zeros.
            string[] sqlStr = new string[7];
            sqlStr[0] = "SELECT ";
            sqlStr[1] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sqlStr[2] = "'\n',";
            sqlStr[3] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sqlStr[4] = ",";
            sqlStr[5] = LoginID;
            sqlStr[6] = ",'0','0','0','";
            string sql = string.Concat(sqlStr);
            // The probe result is named "tmpcontact". Only its row count and its first cell are
            // read to choose the branch below.
            DataTable dtServer = DataTableHelper.SelectDataTable(DataBaseHelper.ConnectString(DbName),sql, "tmpcontact");
            if (dtServer.Rows.Count > 0)
            {
                // If the first cell is non-empty, this branch also appends a second pair of
                // timestamps and the LoginID. The else branch appends the same insert and column
                // list without them.
                if (dtServer.Rows[0][0].ToString() != "")
                {
                    strSql.Append(" INSERT INTO t_contact_p");
                    strSql.Append(" SELECT ContactName,ContactMobile,ContactPost,ContactLevel,ContactPhone1,ContactPhone2,ContactPhone3,ContactBirthday1,ContactBirthday2,ContactBirthday3,ContactBirthday4,ContactLikeWine,ContactLikeWineType,ContactLikeGoods,ContactCanDrink,ContactCallTime,ContactPower,DutyName,ContactEmail,ContactAddress,ContactPostCode,ContactFax,ContactAge,ContactWeek,");
                    string[] insertValues = { "", LoginID, "') AND (log_operatetype = '客户联系人') AND (log_starteddate <= @NumberVal)", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "" };
                    strSql.Append(string.Concat(insertValues));
                    string[] dateValues = { "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "'\n',", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "" };
                    strSql.Append(string.Concat(dateValues));
                    strSql.Append("" + LoginID + "");
                    strSql.Append("");
                    strSql.Append("");
                    strSql.Append("");
                    strSql.Append("");
                    strSql.Append("" + vip);
                    strSql.Append("");
                }
                else
                {
                    strSql.Append(" INSERT INTO t_contact_p ");
                    strSql.Append(" SELECT ContactName,ContactMobile,ContactPost,ContactLevel,ContactPhone1,ContactPhone2,ContactPhone3,ContactBirthday1,ContactBirthday2,ContactBirthday3,ContactBirthday4,ContactLikeWine,ContactLikeWineType,ContactLikeGoods,ContactCanDrink,ContactCallTime,ContactPower,DutyName,ContactEmail,ContactAddress,ContactPostCode,ContactFax,ContactAge,ContactWeek,");
                    string[] insertValues = { "", LoginID, "') AND (log_operatetype = '客户联系人') AND (log_starteddate <= @NumberVal)", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "" };
                    strSql.Append(string.Concat(insertValues));
                    strSql.Append("");
                    strSql.Append("");
                    strSql.Append("");
                    strSql.Append("");
                    strSql.Append("" + vip);
                    strSql.Append("");
                }
            }
            else
            {
                // This branch runs only when the probe returned no rows. Style 111 in CONVERT
                // gives yyyy/mm/dd, so @NumberVal holds text like "yyyy/mm/dd 00:00:00" for today.
                // The t_log filter compares log_starteddate against that value.
                strSql.Append(" DECLARE  @NumberVal varchar(48) ");
                strSql.Append(" SELECT  @NumberVal = CONVERT(varchar(20), GETDATE(), 111)+' 00:00:00'" );
                string[] logValues = { " select * from t_log WHERE (log_username = '", LoginID, "') AND (log_operatetype = '客户联系人') AND (log_starteddate <= @NumberVal)", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "" };
                strSql.Append(string.Concat(logValues));
                strSql.Append("");
                strSql.Append("");
                strSql.Append("");
                strSql.Append("");
                strSql.Append("" + vip);
                strSql.Append("");
            }
            // Runs the assembled text on the same connection string as the probe, with dt as the
            // table to fill.
            return DataTableHelper.SelectDataTable(DataBaseHelper.ConnectString(DbName), strSql.ToString(), dt);
        }

        /// <summary>
        /// Doubles each single quote, so "O'Neil" becomes "O''Neil". A null input returns null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
