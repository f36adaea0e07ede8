/*
 * Builds and runs a report query for a given name and date against the database named by DbName. A
 * first query is assembled from StringTable fragments, the date and an optional name filter, then
 * run. Whether it returns rows, and whether the first cell of its first row is non-empty, decides
 * which of three shapes the final query takes. Each query goes through SQLHelper.ChangeSql and
 * runs on a connection from SQLHelper.GetConn, and the final result table is returned.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using System.Security.Cryptography;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class PhoneReportService2 : SaleReportPhoneInterface
    {
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable dtTable = new DataTable();
            string strSQL = "";
            string fzqyfzr = "";
            string jsfzr = "";
            string jpr = "";
            // Single quotes are doubled so the date stays inside a quoted SQL literal; a null date
            // becomes empty.
            string safeDate = (edate ?? "").Replace("'", "''");
            // With an empty name the three filter fragments stay empty, so no query carries a name
            // condition.
            if (!string.IsNullOrEmpty(DataConvert.ChangeString(ename)))
            {
                string safeName = (ename ?? "").Replace("'", "''");
                fzqyfzr = StringTable.GetString(1310227) + safeName + StringTable.GetString(3626);
                jpr = StringTable.GetString(1310264) + safeName + StringTable.GetString(3626);
                jsfzr = StringTable.GetString(1308796) + safeName + StringTable.GetString(3626);
            }
            strSQL = StringTable.GetString(1310301) + safeDate + StringTable.GetString(4546) + jpr + StringTable.GetString(1310439);
            DataTable sjrinfo = new DataTable();
            sjrinfo = SQLHelper.ExecuteInsertSQL(SQLHelper.GetConn(DbName), SQLHelper.ChangeSql(strSQL), sjrinfo);
            // No rows, an empty first cell and a non-empty first cell each give a different final
            // query; only the last uses jsfzr and repeats the date three times.
            if (sjrinfo.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(DataConvert.ChangeString(sjrinfo.Rows[0][0])))
                {
                    strSQL = StringTable.GetString(1310476) + fzqyfzr + StringTable.GetString(1310932) + safeDate
                        + StringTable.GetString(1310971) + safeDate + StringTable.GetString(4546) + jsfzr
                        + StringTable.GetString(1311165) + safeDate + StringTable.GetString(1311541);
                }
                else
                {
                    strSQL = StringTable.GetString(1310476) + fzqyfzr + StringTable.GetString(1311703) + safeDate
                        + StringTable.GetString(1311740);

                }
            }
            else
            {
                strSQL = StringTable.GetString(1312068) + fzqyfzr + StringTable.GetString(1311703) + safeDate
                    + StringTable.GetString(1312526);

            }
            // The final query fills the empty dtTable created at the start.
            return SQLHelper.ExecuteInsertSQL(SQLHelper.GetConn(DbName), SQLHelper.ChangeSql(strSQL), dtTable);

        }


    }
}
