/*
 * Reads and writes sales-staff and attendance settings in the database chosen by DBName. Each
 * method builds one SQL string, runs it through DBManager with the helper from
 * DB_Help.GetSqlDBHelp(DBName), and returns the first result table or a result derived from the
 * affected-row count. Every text value is put into the SQL after a null becomes an empty string
 * and each single quote is doubled. Attendance saving first reads A_KqSetting to decide between
 * inserting a row and updating the existing rows.
 */
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        #region 员工提成
        //删除客户物料提成设置
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // Both BillNumberID and btypeid must match. For example, btypeid "A'1" is written into
            // the SQL as 'A''1'.
            string sql = string.Format(@"delete from CusPtypeAlarmSet where BillNumberID='{0}' and btypeid='{1}'",
                (billnumberid ?? "").Replace("'", "''"), (btypeid ?? "").Replace("'", "''"));
            int resultnum = DBManager.ExecuteNonQuery(DB_Help.GetSqlDBHelp(DBName),sql);
            // The affected-row count becomes the result: 0 rows deleted, for example when nothing
            // matched, gives false, and 1 or more gives true.
            if(resultnum <= 0)
            {
                return false;
            }
            return true;
        }

        //查询客户物料提成设置界面
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Only the first table of the returned DataSet is handed back. When no row has this
            // btypeid, that table has no rows.
            string sql = string.Format(@"SELECT BTypeID,BTypeName from CusPtypeAlarmSet  WHERE btypeid = '{0}'", (btypeid ?? "").Replace("'", "''"));

            DataTable dt = DBManager.ExecuteDataset(DB_Help.GetSqlDBHelp(DBName),sql).Tables[0];
            return dt;
        }

        //得到销售人员
        public override DataTable GetPersonList(string DBName)
        {
            // Rows with JobID '销售员' are returned whatever their specialday value. The ifCmp,
            // IfEnd and PCompanyID filters apply to both the exact title and the LIKE branch.
            string strCom = @"SELECT LoginID,LoginName FROM T_Login WHERE (JobID = '销售员' or  
                              (JobID like '%销%' and specialday = '')) and ifCmp = 0 and IfEnd = 0 and PCompanyID = ''   order by ReMark Desc";
            return DBManager.ExecuteDataset(DB_Help.GetSqlDBHelp(DBName),strCom).Tables[0];
        }

        //是否存在销售人员
        public override int IsHavePerson(string LoginID, string DBName)
        {
            // Every column is selected, but the caller gets only the number of matching rows back.
            string sql = string.Format(@"SELECT * FROM  PersonSalary WHERE   PersonID ='{0}' ", (LoginID ?? "").Replace("'", "''"));
            return Convert.ToInt32(DBManager.ExecuteDataset(DB_Help.GetSqlDBHelp(DBName),sql).Tables[0].Rows.Count);
        }

        //保存
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            // All statements go into one batch so they run in a single ExecuteNonQuery call.
            StringBuilder strSql1 = new StringBuilder();
            // LoginName is read at the same index as LoginID. It must therefore have at least as
            // many elements as LoginID, or the loop throws IndexOutOfRangeException.
            for (int i = 0; i < LoginID.Length; i++)
            {
                // Deleting before inserting leaves one PersonSalary row per person, even if the id
                // was saved before or appears twice in the array.
                strSql1.Append(string.Format(@"delete from PersonSalary where personid='{0}';", (LoginID[i] ?? "").Replace("'", "''")));
                // The INSERT has no column list, so the three values must follow the table's
                // column order: id, name, then the local save time.
                strSql1.Append(string.Format(@"insert into PersonSalary  Values('{0}','{1}','{2}')",
                (LoginID[i] ?? "").Replace("'", "''"), (LoginName[i] ?? "").Replace("'", "''"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));

            }

            // The count comes back for the whole batch of deletes and inserts, not for each
            // person.
            return DBManager.ExecuteNonQuery(DB_Help.GetSqlDBHelp(DBName),strSql1.ToString());
        }


        //删除销售人员
        public override int DelPersonData(string LoginID, string DBName)
        {
            string strSql1 = string.Format("delete from PersonSalary where personid='{0}'", (LoginID ?? "").Replace("'", "''"));
            return DBManager.ExecuteNonQuery(DB_Help.GetSqlDBHelp(DBName),strSql1.ToString());
        }
        #endregion
        #region 考勤设置

        //保存
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            // Shared quoting helper, for example q(null) gives "" and q("O'Neil") gives "O''Neil".
            Func<string, string> q = v => (v ?? "").Replace("'", "''");

            bool result = false;
            string strCom = "SELECT * FROM A_KqSetting";
            using (DataTable dt = DBManager.ExecuteDataset(DB_Help.GetSqlDBHelp(DBName),strCom).Tables[0])
            {
                // An empty A_KqSetting gets its first row, stamped with RECORDDATE. Once any row
                // exists, later saves update it and set ModifyDate instead.
                if (dt.Rows.Count <= 0)
                {
                    string sql;
                    // Column order here differs from the parameter order: KaoqinBeginTime is at
                    // index {8}. The format arguments are listed in the same order.
                    sql = string.Format(@"insert into A_KqSetting(KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,
                               KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,kaoqincompanylat,KaoqinBeginTime,RECORDDATE,Kaoqinrange,ifPhoto)
                               values('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}')",
                               q(KaoqinWeeks), q(KaoqinEndTime), q(KaoqinLAteTime),
                               q(KaoqinLAteTime2), q(KaoqinoverTime), q(KaoqinoverTime2),
                               q(Kaoqincompanyaddress), q(kaoqincompanylat), q(KaoqinBeginTime),
                               DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                               q(Kaoqinrange), q(ifPhoto));

                    result = (DBManager.ExecuteNonQuery(DB_Help.GetSqlDBHelp(DBName),sql) > 0 ? true : false);
                }
                else
                {
                    string sql;
                    // The UPDATE has no WHERE clause, so it changes every row in A_KqSetting.
                    sql = string.Format(@"UPDATE A_KqSetting  SET KaoqinWeeks = '{0}',KaoqinBeginTime = '{1}',KaoqinEndTime = '{2}',KaoqinLAteTime= '{3}',
                          KaoqinLAteTime2= '{4}',KaoqinoverTime= '{5}',KaoqinoverTime2 = '{6}',Kaoqincompanyaddress= '{7}',kaoqincompanylat= '{8}',Kaoqinrange= '{9}',
                          ifPhoto= '{10}',ModifyDate='{11}'",
                             q(KaoqinWeeks), q(KaoqinBeginTime), q(KaoqinEndTime), q(KaoqinLAteTime), q(KaoqinLAteTime2), q(KaoqinoverTime), q(KaoqinoverTime2),
                             q(Kaoqincompanyaddress), q(kaoqincompanylat), q(Kaoqinrange), q(ifPhoto), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    result = (DBManager.ExecuteNonQuery(DB_Help.GetSqlDBHelp(DBName),sql) > 0 ? true : false);
                }
            }
            return result;
        }

        //更新经纬度
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string strCom = "SELECT * FROM A_KqSetting";
            // This version also stamps ModifyDate. The next check replaces it when the table has
            // rows.
            string askSql = string.Format(@"UPDATE A_KqSetting  SET lonLat='{0}',ModifyDate='{1}'", (lonLat ?? "").Replace("'", "''"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // With one or more rows present, only lonLat is updated and ModifyDate keeps its
            // earlier value.
            if (DBManager.ExecuteDataset(DB_Help.GetSqlDBHelp(DBName),strCom).Tables[0].Rows.Count > 0)
            {
                askSql = string.Format(@"UPDATE A_KqSetting  SET lonLat='{0}'", (lonLat ?? "").Replace("'", "''"));
            }

            // The result is true only when at least one row changed.
            return Convert.ToInt32(DBManager.ExecuteNonQuery(DB_Help.GetSqlDBHelp(DBName),askSql)) > 0;
        }

        //考勤设置
        public override DataTable GetAttendanceSetting(string DBName)
        {
            // All settings rows are returned. Once saves have run, this is normally one row.
            string sql = @"SELECT * FROM A_KqSetting ";
            return DBManager.ExecuteDataset(DB_Help.GetSqlDBHelp(DBName),sql).Tables[0];
        }
        #endregion
    }
}
