/*
 * Reads and writes a handful of business tables for the database named by DBName. Each method
 * builds one SQL string, or a batch of statements, and runs it through SQLHelper; one existence
 * check goes through MicroDbHelper. Values passed in are run through EscapeSqlValue before being
 * placed between single quotes. The methods cover alarm records in CusPtypeAlarmSet, login
 * bindings in BTypeBindLoginID, and a fixed set of eleven SysSetting rows holding attendance
 * settings. SaveAttendanceData writes those eleven IDs and GetAttendanceSetting reads the same
 * list, so a change to one list must be made in the other; UpdateLatitudeLongitude writes one of
 * the eleven rows on its own. No state is kept between calls, and each method returns a flag, a
 * count or a DataTable.
 */
using System;
using System.Text;
using System.Data;
using DBUtility;//Please add references
using System.Security.Cryptography;
namespace DBUtility.WEBEditionName
{
    //Description：SyraNix v8.1+ 特殊业务表
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region 填补datasnap缺失的接口

        #region 删除客户协议进销差价启用记录
        /// <summary>
        /// 删除客户协议进销差价启用记录
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billnumberid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // Both the bill number and the customer ID must match, and only rows with status below
            // 3 are removed. Rows at status 3 or higher stay even when both IDs match.
            string sql = "DELETE FROM CusPtypeAlarmSet WHERE BillNumberID='" + EscapeSqlValue(billnumberid) + "' and BTypeID='" + EscapeSqlValue(btypeid) + "' and status<3 ";

          

            // The count returned by SQLHelper.ExecuteNonQuery becomes the result.
            int nAffectRowCount = SQLHelper.ExecuteNonQuery(DBName, sql);
            // False covers two cases: no row matched, or every matching row had status 3 or more.
            // Callers cannot tell these apart.
            if (nAffectRowCount > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 判断是否有客户协议进销差价启用记录
        /// <summary>
        /// 判断是否有客户协议进销差价启用记录
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // No status filter is applied, so every row for this customer ID comes back with only
            // its status column. An empty table means the customer has no record, and the caller
            // has to interpret the status values itself.
            string sqlstr= "Select status from CusPtypeAlarmSet where btypeid ='" + EscapeSqlValue(btypeid) + "'";
            // The table is returned as produced, with no check for empty results.
            DataTable dtResult = SQLHelper.GetDataTable(DBName, sqlstr);
            return dtResult;

        }
       #endregion

        #region 获取待维护的登陆账号列表
        /// <summary>
        /// 获取待维护的登陆账号列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPersonList(string DBName)
        {
            // There is no WHERE or ORDER BY, so every row of SysLoginID is returned in whatever
            // order the database gives, with only the ID and name columns.
            string sql = "select LoginID,LoginName from SysLoginID  ";
     
            DataTable dtResult = SQLHelper.GetDataTable(DBName, sql);
            return dtResult;
        }
        #endregion

        #region 判断是否客户是否有绑定登陆账号
        /// <summary>
        /// 判断是否客户是否有绑定登陆账号
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int IsHavePerson(string LoginID, string DBName)
        {
            // The query asks the database for a count, and the value returned is that count, so 0
            // means no row has this LoginID.
            string sql = "select count(1) from BTypeBindLoginID  where LoginID ='" + EscapeSqlValue(LoginID) + "' ";
          
            // count(1) with no GROUP BY always yields exactly one row, so Rows[0][0] exists even
            // when nothing matches. Convert.ToInt32 turns that single cell into the result.
            int result = Convert.ToInt32(SQLHelper.GetDataTable(DBName, sql).Rows[0][0]);
            return result;
        }
        #endregion

        #region 保存多个本终端维护的账户数据
        /// <summary>
        /// 保存多个本终端维护的账户数据
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="LoginName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {

            // All pairs are collected into one batch and sent in a single call. LoginName[i] is
            // read for every index of LoginID, so LoginName needs at least as many entries as
            // LoginID. An empty LoginID array leaves the builder empty, and that empty text is
            // still passed on.
            StringBuilder strSql = new StringBuilder();
            // One delete and one insert are appended per index, in array order. For example, two
            // IDs give four statements: delete, insert, delete, insert.
            for (int i = 0; i < LoginID.Length; i++)
            {
                // Deleting first makes each save replace any binding already stored for the same
                // LoginID, whatever its Status. If the array holds the same ID twice, the second
                // delete removes the first insert, so the later name wins and only one row
                // remains.
                strSql.Append("delete from BTypeBindLoginID  where LoginID='" + EscapeSqlValue(LoginID[i]) + "';");
                // Each new row gets BTypeID 0, an empty BTypeFullName and Status 0. AddDate is the
                // local clock formatted yyyy-MM-dd HH:mm:ss. DelPersonData only removes rows with
                // Status 0, so this starting value is what makes a fresh binding deletable there.
                strSql.Append("insert into BTypeBindLoginID (LoginID,LoginName,AddDate,BTypeID,BTypeFullName,Status)values('" + EscapeSqlValue(LoginID[i]) + "','" + EscapeSqlValue(LoginName[i]) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',0,'',0);");
            }
            // The count covers the whole batch, deletes and inserts together, so it is the
            // helper's figure for all statements and not the number of accounts saved.
            int resultcount = SQLHelper.ExecuteNonQuery(DBName, strSql.ToString());
            return resultcount;
        }
        #endregion

        #region 删除1个本终端维护的账户数据
        /// <summary>
        /// 删除1个本终端维护的账户数据
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelPersonData(string LoginID, string DBName)
        {

            // One statement is sent, so the count returned is for that single delete.
            StringBuilder strSql = new StringBuilder();

            // The Status=0 condition leaves any binding whose Status has moved away from 0
            // untouched, and the method then returns 0 for that LoginID.
            strSql.Append("delete from BTypeBindLoginID  where LoginID='" + EscapeSqlValue(LoginID) + "' AND Status=0;");

            // Zero means either no such LoginID or only rows with a Status other than 0.
            int resultcount = SQLHelper.ExecuteNonQuery(DBName, strSql.ToString());
            return resultcount;
        }
        #endregion

        #region 保存考勤记录
        /// <summary>
        /// 保存考勤记录
        /// </summary>
        /// <returns></returns>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat,string Kaoqinrange,string ifPhoto, string DBName)
        {
            // Every value is escaped once here, and the escaped copy is reused in both the insert
            // and the update statements below. Escaping again later would apply it twice.
            KaoqinWeeks = EscapeSqlValue(KaoqinWeeks);
            KaoqinBeginTime = EscapeSqlValue(KaoqinBeginTime);
            KaoqinEndTime = EscapeSqlValue(KaoqinEndTime);
            KaoqinLAteTime = EscapeSqlValue(KaoqinLAteTime);
            KaoqinLAteTime2 = EscapeSqlValue(KaoqinLAteTime2);
            KaoqinoverTime = EscapeSqlValue(KaoqinoverTime);
            KaoqinoverTime2 = EscapeSqlValue(KaoqinoverTime2);
            Kaoqincompanyaddress = EscapeSqlValue(Kaoqincompanyaddress);
            kaoqincompanylat = EscapeSqlValue(kaoqincompanylat);
            Kaoqinrange = EscapeSqlValue(Kaoqinrange);
            ifPhoto = EscapeSqlValue(ifPhoto);

            // Stays false unless the chosen batch reports a positive count.
            bool result = false;
            // Only the KaoqinWeek row is probed to decide the branch. The other ten IDs are not
            // checked here.
            string sqlIsEixtSql = @"select count(1) from SysSetting  where ID='KaoqinWeek' ";

            // When KaoqinWeek exists, the guarded insert-then-update batch runs. Otherwise the
            // plain batch in the else branch inserts all eleven rows with no existence checks.
            // count(1) always returns a number, so Convert.ToInt32 always has a value to convert.
            if (Convert.ToInt32(SQLHelper.ExecuteScalar(DBName, sqlIsEixtSql))>0)
            {
                // Each ID not yet stored gets an insert, and then the update statements set the
                // value on the row with that ID. Either way, each of the eleven IDs ends up holding the
                // value passed in. Each SourceID is one more than the table's current maximum,
                // read inside the same statement, and an empty table gives 1. For example, if the
                // maximum is 40, the first insert gets 41 and the next gets 42. Status is 1 for
                // the week, begin/end time, address, coordinate, range and photo rows, and 0 for
                // the two late-time and two overtime rows.
                string sql = @"if not exists(select 1 from SysSetting where ID='KaoqinWeek') insert into SysSetting " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinWeek','" + KaoqinWeeks + "','考勤周设定',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));        " +
                             "if not exists(select 1 from SysSetting where ID='KaoqinEndTime') insert into SysSetting " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinEndTime','" + KaoqinEndTime + "','考勤结束时间',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));     " +
                             "if not exists(select 1 from SysSetting where ID='KaoqinLAteTime') insert into SysSetting " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinLAteTime','" + KaoqinLAteTime + "','迟到时间',0,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));     " +
                             "if not exists(select 1 from SysSetting where ID='KaoqinLAteTime2') insert into SysSetting " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinLAteTime2','" + KaoqinLAteTime2 + "','迟到时间2',0,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));     " +
                             "if not exists(select 1 from SysSetting where ID='KaoqinoverTime') insert into SysSetting " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinoverTime','" + KaoqinoverTime + "','加班时间1',0,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));     " +
                             "if not exists(select 1 from SysSetting where ID='KaoqinoverTime2') insert into SysSetting " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinoverTime2','" + KaoqinoverTime2 + "','加班时间2',0,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));    " +
                             "if not exists(select 1 from SysSetting where ID='Kaoqincompanyaddress') insert into SysSetting " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('Kaoqincompanyaddress','" + Kaoqincompanyaddress + "','公司地址',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK))); " +
                             "if not exists(select 1 from SysSetting where ID='kaoqincompanylat') insert into SysSetting " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('kaoqincompanylat','" + kaoqincompanylat + "','公司坐标',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK))); " +
                             "if not exists(select 1 from SysSetting where ID='KaoqinBeginTime') insert into SysSetting " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinBeginTime','" + KaoqinBeginTime + "','考勤起始时间',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK))); " +
                             "if not exists(select 1 from SysSetting where ID='Kaoqinrange') insert into SysSetting " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('Kaoqinrange','" + Kaoqinrange + "','考勤范围',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK))); " +
                             "if not exists(select 1 from SysSetting where ID='ifPhoto') insert into SysSetting " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('ifPhoto','" + ifPhoto + "','拍照验证',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK))); " +
                             "update SysSetting set value='" + KaoqinWeeks + "' where ID='KaoqinWeek';  " +
                             "update SysSetting set value='" + KaoqinEndTime + "' where ID='KaoqinEndTime';" +
                             "update SysSetting set value='" + KaoqinLAteTime + "' where ID='KaoqinLAteTime' ;" +
                             "update SysSetting set value='" + KaoqinLAteTime2 + "' where ID='KaoqinLAteTime2'; " +
                             "update SysSetting set value='" + KaoqinoverTime + "' where ID='KaoqinoverTime'; " +
                             "update SysSetting set value='" + KaoqinoverTime2 + "' where ID='KaoqinoverTime2'; " +
                              "update SysSetting set value='" + Kaoqincompanyaddress + "' where ID='Kaoqincompanyaddress'; " +
                              "update SysSetting set value='" + kaoqincompanylat + "' where ID='kaoqincompanylat'; "+
                              "update SysSetting set value='" + KaoqinBeginTime + "' where ID='KaoqinBeginTime' ; " +
                              "update SysSetting set value='" + Kaoqinrange + "' where ID='Kaoqinrange'; " +
                              "update SysSetting set value='" + ifPhoto + "' where ID='ifPhoto' ; " +
                             "delete from SysSetting where ID not in ('KaoqinWeek','KaoqinEndTime','KaoqinLAteTime','KaoqinLAteTime2','KaoqinoverTime','KaoqinoverTime2','Kaoqincompanyaddress','kaoqincompanylat','KaoqinBeginTime','Kaoqinrange','ifPhoto') and id like 'Kaoqin%' ";
                // Both batches end with a delete that removes every SysSetting row whose ID starts
                // with 'Kaoqin' and is not one of the eleven names. Stray keys with that prefix
                // therefore disappear on every save, while IDs outside the prefix, such as other
                // settings, are left alone.
                result = SQLHelper.ExecuteNonQuery(DBName, sql) > 0 ? true : false;
            }
            else
            {
                // This branch runs when the KaoqinWeek row is absent. It uses the same Remark,
                // Status and SourceID rule as the other branch, but every insert is unconditional
                // and there are no update statements, because the values are written directly by
                // the inserts.
                string sql = @"insert into SysSetting                                                     " +
                            "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                            "values                                                                          " +
                             "('KaoqinWeek','" + KaoqinWeeks + "','考勤周设定',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));        " +
                             "insert into SysSetting                                                          " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinEndTime','" + KaoqinEndTime + "','考勤结束时间',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));     " +
                             "insert into SysSetting                                                          " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinLAteTime','" + KaoqinLAteTime + "','迟到时间',0,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));     " +
                             "insert into SysSetting                                                          " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinLAteTime2','" + KaoqinLAteTime2 + "','迟到时间2',0,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));     " +
                             "insert into SysSetting                                                          " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinoverTime','" + KaoqinoverTime + "','加班时间1',0,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));     " +
                             "insert into SysSetting                                                          " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinoverTime2','" + KaoqinoverTime2 + "','加班时间2',0,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK)));    " +
                             "insert into SysSetting                                                          " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('Kaoqincompanyaddress','" + Kaoqincompanyaddress + "','公司地址',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK))); " +
                             "insert into SysSetting                                                          " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('kaoqincompanylat','" + kaoqincompanylat + "','公司坐标',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK))); " +
                             "insert into SysSetting                                                          " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('KaoqinBeginTime','" + KaoqinBeginTime + "','考勤起始时间',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK))); " +
                             "insert into SysSetting                                                          " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('Kaoqinrange','" + Kaoqinrange + "','考勤范围',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK))); " +
                             "insert into SysSetting                                                          " +
                             "(ID,value,Remark,Status,LastUptDate,SourceID)                                   " +
                             "values                                                                          " +
                             "('ifPhoto','" + ifPhoto + "','拍照验证',1,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',(Select IsNull(Max(A.SourceID),0)+1 From SysSetting A WITH (NOLOCK))); " +
                             "delete from SysSetting where ID not in ('KaoqinWeek','KaoqinEndTime','KaoqinLAteTime','KaoqinLAteTime2','KaoqinoverTime','KaoqinoverTime2','Kaoqincompanyaddress','kaoqincompanylat','KaoqinBeginTime','Kaoqinrange','ifPhoto') and id like 'Kaoqin%' ";
                // True whenever the helper reports any affected row for the whole batch, so one
                // successful statement is enough.
                result = SQLHelper.ExecuteNonQuery(DBName, sql) > 0 ? true : false;
            }


                        return result;




        
        }
        #endregion

        #region 保存考勤公司坐标位置
        /// <summary>
        /// 保存考勤公司坐标位置
        /// </summary>
        /// <returns></returns>
        public override bool UpdateLatitudeLongitude(string DBName,string lonLat)
        {

            // The branch depends on whether the coordinate row 'kaoqincompanylat' exists, and
            // both paths write that row.
            string sqlIsEixtSql = @"select count(1) from SysSetting  where ID='kaoqincompanylat' ";
            // Starts empty and is always replaced by one of the two branches before it is
            // executed.
            string sql = string.Empty;
            if (Convert.ToInt32(SQLHelper.ExecuteScalar(DBName, sqlIsEixtSql)) > 0)
             {
                 // Only Value changes here. LastUptDate, Status, Remark and SourceID keep what
                 // they held, unlike a save through SaveAttendanceData.
                 sql = "update SysSetting set Value='"+EscapeSqlValue(lonLat)+"' where ID='kaoqincompanylat' ";
             }
             else
            {

                // This insert sets only ID, Value and AddDate. SaveAttendanceData instead fills
                // Remark, Status, LastUptDate and SourceID and does not set AddDate, so a row
                // created here has different columns filled than a row created there.
                sql = "insert into SysSetting(ID,Value,AddDate) values('kaoqincompanylat','" + EscapeSqlValue(lonLat) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ";
            }
          


            // A single statement runs, so true means that update or insert reported an affected
            // row.
            return SQLHelper.ExecuteNonQuery(DBName,sql) > 0 ? true : false;
        }
        #endregion

        #region 获取考勤设置
        /// <summary>
        /// 获取考勤设置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAttendanceSetting(string DBName)
        {
            // Selects the same eleven IDs SaveAttendanceData writes, returning ID, Value and
            // LastUptDate. An ID missing from the table is simply absent from the result, and no
            // order is requested, so callers should find rows by ID rather than by position.
            string sql = "select ID ,Value,LastUptDate  from SysSetting where ID in ('KaoqinWeek','KaoqinBeginTime','KaoqinEndTime','KaoqinLAteTime','KaoqinLAteTime2','KaoqinoverTime','KaoqinoverTime2','Kaoqincompanyaddress','kaoqincompanylat','Kaoqinrange','ifPhoto')";


            // The table is returned as is. Its row count can be anywhere from zero to eleven, or
            // more if SysSetting holds duplicate IDs.
            DataTable dt = SQLHelper.GetDataTable(DBName, sql);
            return dt;
        }
        #endregion
 
        #region 创建手持端客户根节点

        /// <summary>
        /// 创建手持端客户根节点
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool CreatePromoBtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Existence is decided by the full name alone, so any BType row with that full name
            // counts and stops the insert, wherever it sits.
            string sqlIsEixt = "select count(1) from BType where BTypeFullName ='手持端' ";
            // The check runs through MicroDbHelper while the insert runs through SQLHelper. Both
            // receive the same DBName.
            if (Convert.ToInt32(MicroDbHelper.ExecuteScalar(DBName, sqlIsEixt)) > 0)
            {
                // Returning true here means a second call adds no second row.
                return true;
            }
            else
            {
                strSql = new StringBuilder();
                // Values are positional against this column list: BTypeFullName, BTypeID,
                // BTypeName, BTypeHelp, SortTree, ParentID, GradeID, IsEnd, AddDate, Status.
                // Adding or reordering a column requires moving the matching Append below.
                strSql.Append("insert into BType(BTypeFullName,BTypeID,BTypeName,BTypeHelp,SortTree,ParentID,GradeID,IsEnd,AddDate,Status) values(");
                strSql.Append("'手持端',");
                // The new BTypeID is one more than the current maximum, read inside the same
                // insert, and an empty table gives 1. For example, if the largest BTypeID is 57,
                // the new row gets 58.
                strSql.Append("(SELECT isnull(MAX(BTypeID),0)+1 FROM BType ),");//主键ID
                strSql.Append("'手持端',");
                strSql.Append("'sht',");
                // SortTree, ParentID, GradeID and IsEnd are fixed quoted literals, sent in that
                // order by this and the next three lines.
                strSql.Append("'990000000',");
                strSql.Append("'0',");
                strSql.Append("'0',");
                strSql.Append("'0',");
                // AddDate uses the same yyyy-MM-dd HH:mm:ss local-time format as the other inserts
                // in this class.
                strSql.Append("'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                strSql.Append("'1') ");
                int result = SQLHelper.ExecuteNonQuery(DBName, strSql.ToString());
                // True when the insert reports an affected row, false otherwise.
                return result > 0 ? true : false;
            }

        }

        #endregion

        #endregion
    }
}
