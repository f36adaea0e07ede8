/*
 * Reads and writes three tables (BD_CusPtype alarm settings, the BD_PType person roster and the
 * BD_Kaoqin attendance settings) by building SQL text and running it through the ConnectDB
 * singleton against the database named by DBName. Every string value is passed through SqlText
 * before being placed inside quotes. BD_Kaoqin is handled as one settings record:
 * SaveAttendanceData and UpdateLatitudeLongitude first read the table to choose between insert and
 * update. Their updates have no where clause, so they change every row present.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPA8Solrarel
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        #region AL预警

        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // Deletes only the rows matching both btypeid and billnumberid whose Birthdate, Contry
            // and InvType are all empty strings. The method returns true when ExecuteSql reports a
            // value above 0, and false for 0, for example when nothing matched.
            string[] strSql = {"delete BD_CusPtype where BTypeID = '", SqlText(btypeid), "' and billnumberid ='", SqlText(billnumberid), "' and Birthdate = '' and Contry = '' and InvType = ''"};
            string cusPtypen = string.Concat(strSql);
            return ConnectDB.getInstance().ExecuteSql(DBName, cusPtypen) > 0;
        }

        /// <summary>
        /// 查询是否有预警设置
        /// </summary>
        /// <returns></returns>
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Returns every column for the BTypeID whose birthdate equals 0, an empty table
            // meaning none. with(nolock) reads without shared locks, so uncommitted rows can
            // appear.
            string sql = string.Format(@"select * from BD_CusPtype with(nolock) where BTypeID = '{0}' and birthdate = 0", SqlText(btypeid));
            return ConnectDB.getInstance().Select(DBName, sql); 
        }
        #endregion

        #region 人事

        public override DataTable GetPersonList(string DBName)
        {
            // Lists the whole roster sorted by PTypeNumber, again read with nolock.
            string sql = @"SELECT * FROM BD_PType with(nolock)
ORDER BY PTypeNumber";
            return ConnectDB.getInstance().Select(DBName, sql);
        }



        public override int IsHavePerson(string LoginID, string DBName)
        {
            string sql = string.Format(@"select count(*) from BD_PType where PTypeNumber ='{0}'", SqlText(LoginID));
            // count(*) always yields exactly one row, so Rows[0][0] exists. The result is the
            // number of roster rows with that PTypeNumber, 0 when there are none.
            return DataConvert.ToInt(ConnectDB.getInstance().Select(DBName, sql).Rows[0][0]);
        }
        /// <summary>
        /// LoginID and LoginName are paired by index, so LoginName needs at least as many entries
        /// as LoginID.
        /// </summary>
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // Each ID adds a delete then an insert, which replaces any existing entry instead of
            // duplicating it. Two IDs give four statements, all sent in one ExecuteSql call.
            for (int i = 0; i < LoginID.Length; i++)
            {
                sbSql.Append(string.Format("delete BD_PType where PTypeNumber ='{0}' ", SqlText(LoginID[i])));
                // WriteTime is the application's local clock as text; Remark is empty and Status
                // is 0.
                sbSql.Append(string.Format("insert into BD_PType (PTypeNumber,AuthName,WriteTime,Remark,Status)  values ('{0}','{1}','{2}','',0) ",
                                       SqlText(LoginID[i]), SqlText(LoginName[i]), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            }
            return ConnectDB.getInstance().ExecuteSql(DBName, sbSql.ToString());
        }



        public override int DelPersonData(string LoginID, string DBName)
        {
            // Removes every roster row with that PTypeNumber and returns ExecuteSql's result.
            string sql = string.Format(@"delete BD_PType where PTypeNumber ='{0}'", SqlText(LoginID));
            return ConnectDB.getInstance().ExecuteSql(DBName, sql);
        }
        #endregion



        #region 考勤
        /// <summary>
        /// 保存考勤设置
        /// <param name="KaoqinWeeks">出勤周</param>
        /// <param name="KaoqinBeginTime">开始时间</param>
        /// <param name="KaoqinEndTime">结束时间</param>
        /// <param name="KaoqinLAteTime">允许迟到时间</param>
        /// <param name="KaoqinLAteTime2">允许早退时间</param>
        /// <param name="KaoqinoverTime">加班开始时间</param> 
        /// <param name="KaoqinoverTime2">加班结束时间</param> 
        /// <param name="Kaoqincompanyaddress">公司地址</param> 
        /// <param name="kaoqincompanylat">公司经纬度</param> 
        /// <param name="Kaoqinrange">位置范围</param> 
        /// <param name="ifPhoto">是否拍照</param>
        /// 
        /// </summary>
        /// <returns></returns>
        public override bool SaveAttendanceData(string KaoqinWeeks,
                                                string KaoqinBeginTime,
                                                string KaoqinEndTime,
                                                string KaoqinLAteTime,
                                                string KaoqinLAteTime2,
                                                string KaoqinoverTime,
                                                string KaoqinoverTime2,
                                                string Kaoqincompanyaddress,
                                                string kaoqincompanylat,
                                                string Kaoqinrange,
                                                string ifPhoto,
                                                string DBName)
        {
            bool returnBool = true;

            // Only the first returned row is inspected, even if the table holds several.
            string sqlCheck = "select KaoqinWeeks from BD_Kaoqin";
            // Reads KaoqinWeeks from the first returned row. If there is no row or that value
            // converts to 0, a new row is inserted; any other value updates the existing settings.
            DataTable dtCheck = ConnectDB.getInstance().Select(DBName, sqlCheck);
            if (dtCheck.Rows.Count == 0 || DataConvert.ToInt(dtCheck.Rows[0][0]) == 0)
            {
                // Placeholders follow the column list, not the parameter order, so {1} is
                // KaoqinEndTime and {7} is KaoqinBeginTime. WriteTime comes from the database
                // server's getdate().
                string sql = string.Format(@"insert into BD_Kaoqin(KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime, KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,KaoqinBeginTime,kaoqincompanylat,Kaoqinrange, ifPhoto,WriteTime)
                                                            values ('{0}', '{1}', '{2}', '{3}' ,'{4}', '{5}', '{6}' ,'{7}' ,'{8}' ,'{9}','{10}',getdate())",
                    SqlText(KaoqinWeeks), SqlText(KaoqinEndTime), SqlText(KaoqinLAteTime), SqlText(KaoqinLAteTime2), SqlText(KaoqinoverTime), SqlText(KaoqinoverTime2), SqlText(Kaoqincompanyaddress), SqlText(KaoqinBeginTime), SqlText(kaoqincompanylat), SqlText(Kaoqinrange), SqlText(ifPhoto));
                returnBool = ConnectDB.getInstance().ExecuteSql(DBName, sql) > 0 ? true : false;
            }
            else
            {
                // With no where clause this overwrites every BD_Kaoqin row with the same values.
                // That keeps all rows identical, so reading the first row stays consistent.
                string sql = string.Format(@"update BD_Kaoqin set KaoqinWeeks='{0}',
                                                                      KaoqinEndTime='{1}',
                                                                      KaoqinLAteTime='{2}',
                                                                      KaoqinLAteTime2='{3}',
                                                                      KaoqinoverTime='{4}',
                                                                      KaoqinoverTime2='{5}',
                                                                      Kaoqincompanyaddress='{6}',
                                                                      KaoqinBeginTime='{7}',
                                                                      kaoqincompanylat='{8}',
                                                                      Kaoqinrange='{9}', 
                                                                      ifPhoto='{10}',
                                                                      WriteTime=getdate()",
                    SqlText(KaoqinWeeks), SqlText(KaoqinEndTime), SqlText(KaoqinLAteTime), SqlText(KaoqinLAteTime2), SqlText(KaoqinoverTime), SqlText(KaoqinoverTime2), SqlText(Kaoqincompanyaddress), SqlText(KaoqinBeginTime), SqlText(kaoqincompanylat), SqlText(Kaoqinrange), SqlText(ifPhoto));
                returnBool = ConnectDB.getInstance().ExecuteSql(DBName, sql) > 0 ? true : false;
            }

            return returnBool;
        }

        /// <summary>
        /// Unlike the other methods, DBName comes first here and lonLat second.
        /// </summary>
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string sqlCheck = "select KaoqinWeeks from BD_Kaoqin";
            string sql = string.Empty;
            // Only the row count decides the branch. Unlike SaveAttendanceData, a row whose
            // KaoqinWeeks converts to 0 still takes the update path.
            if (DataConvert.ToInt(ConnectDB.getInstance().Select(DBName, sqlCheck).Rows.Count) > 0)
            {
                // Changes only the coordinates on every row and leaves the schedule as it is.
                sql = string.Format(@"update BD_Kaoqin set kaoqincompanylat='{0}'", SqlText(lonLat));
            }
            else
            {
                // Creates a default settings row around the given coordinates. Values map to the
                // columns by position, so KaoqinWeeks gets '1,2,3,4,5', KaoqinBeginTime '8:15',
                // KaoqinEndTime '8:30', Kaoqinrange '500' and ifPhoto 'True'. WriteTime is local
                // application time here, not getdate().
                sql = string.Format(@"insert into BD_Kaoqin( KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime, KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,KaoqinBeginTime,kaoqincompanylat,Kaoqinrange,ifPhoto,WriteTime)
                                                            values ('1,2,3,4,5','8:30','8:45', '17:15','18:30','18:30','', '8:15','{0}','500','True','{1}')", SqlText(lonLat), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            // Succeeds when ExecuteSql's converted result is above 0.
            return DataConvert.ToInt(ConnectDB.getInstance().ExecuteSql(DBName, sql)) > 0;
        }

        /// <summary>
        /// 得到通用考勤设置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAttendanceSetting(string DBName)
        {
            // Returns every row and column; callers expecting one settings record should read the
            // first row.
            string sql = @"select * from BD_Kaoqin";
            return ConnectDB.getInstance().Select(DBName, sql);
        }
        #endregion
    }
}
