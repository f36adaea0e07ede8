/*
 * Builds SQL text by joining quote-escaped arguments and runs it through MssqlHelper against the
 * database named by DBName. It covers per-customer alarm rows in CustomizePrice, the Persion staff
 * list, the attendance settings in Attendance_TCV5 and a Promo_Btype table created on demand.
 * Every string argument except DBName passes through SqlValue before it is placed between single
 * quotes. The attendance methods first count rows in Attendance_TCV5, then update every existing
 * row or insert a first one. Dates are written as local-clock text in yyyy/MM/dd form.
 */
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, and both string.Concat and the + and Format joins
        /// below render it as nothing, giving an empty literal ''.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 删除某个客户的某个报警设置
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billnumberid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // SQL text and escaped values alternate by index, and string.Concat joins them in
            // array order, so the quotes in the even slots must wrap the odd slots.
            var para = new string[5];
            para[0] = "Delete From dbo.CustomizePrice Where CustomizePriceID='";
            para[1] = SqlValue(billnumberid);
            para[2] = "' And BTypeID='";
            para[3] = SqlValue(btypeid);
            para[4] = "'";
            var SqlWhere = string.Concat(para);

            var count = MssqlHelper.ExecuteNonQuery(DBName, SqlWhere);
            // True only when at least one row matched both CustomizePriceID and BTypeID; a missing
            // pair yields false rather than an exception.
            if (count <= 0)
                return false;
            return true;

        }

        /// <summary>
        /// 根据客户编码检查审版报警设置
        /// </summary>
        /// <param name="btypeid">客户编码</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>审版报警设置明细</returns>
        public override System.Data.DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Matches on BTypeID alone, so every alarm row of that customer is returned.
            string SqlWhere = string.Format("Select CustomizeTitle,PtypeID,CustomizePriceID,CustomizePrice,Remark from dbo.CustomizePrice Where BTypeID = '{0}'", SqlValue(btypeid));

            return MssqlHelper.GetDataTable(DBName, SqlWhere);
        }

        /// <summary>
        /// 获取人员
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPersonList(string DBName)
        {
            // Rows come back sorted by LoginName.
            string SqlWhere = "Select * from dbo.Persion Order By LoginName";

            return MssqlHelper.GetDataTable(DBName, SqlWhere);
        }

        /// <summary>
        /// 判断该dbname里面是有人员
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int IsHavePerson(string LoginID, string DBName)
        {
            string SqlWhere = "Select * From Persion Where LoginID='" + SqlValue(LoginID) + "'";

            // Returns the number of matching rows, so 0 means no such LoginID, and duplicate
            // LoginID rows are all counted.
            return MssqlHelper.GetDataTable(DBName, SqlWhere).Rows.Count;
        }

        /// <summary>
        /// For each index i, the rows for LoginID[i] are deleted and one row with LoginName[i] is
        /// inserted, so saving an existing ID replaces it instead of duplicating it. LoginName must
        /// be at least as long as LoginID or indexing throws. All pairs go to the database in one
        /// batch, and the returned count is what ExecuteNonQuery reports for that whole batch.
        /// </summary>
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            var SqlWhere = new System.Text.StringBuilder();
            for (var i = 0; i < LoginID.Length; i++)
            {
                SqlWhere.Append("Delete From Persion Where LoginID='" + SqlValue(LoginID[i]) + "'");
                // The verbatim string starts with a line break, which separates this Insert from
                // the preceding Delete in the batch; Remark is always stored empty.
                SqlWhere.Append(@"
Insert into Persion(LoginID,LoginName,CreateDate,Remark) 
Values('" + SqlValue(LoginID[i]) + "','" + SqlValue(LoginName[i]) + "','" + System.DateTime.Now.ToString("yyyy/MM/dd") + "','')");
            }


            return MssqlHelper.ExecuteNonQuery(DBName, SqlWhere.ToString());
        }

        public override int DelPersonData(string LoginID, string DBName)
        {
            // The LoginID literal carries the N prefix for Unicode text.
            string SqlWhere = "Delete From Persion Where LoginID=N'" + SqlValue(LoginID) + "'";

            return MssqlHelper.ExecuteNonQuery(DBName, SqlWhere);
        }

        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime,
            string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress,
            string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
            bool issuccess = false;

            string SqlWhere = "Select Count(*) From Attendance_TCV5";
            string SqlCmd = null;

            // The count comes back as text, and any value other than "0" selects the update
            // branch.
            if (MssqlHelper.GetDataTable(DBName, SqlWhere).Rows[0][0].ToString() != "0")
            {
                var para = new string[25];
                // This Update has no Where clause, so every row in Attendance_TCV5 receives these
                // values, and CreateDate is reset to today on each save.
                para[0] = @"Update Attendance_TCV5 Set KaoqinWeeks='";
                para[1] = SqlValue(KaoqinWeeks);
                para[2] = "',KaoqinEndTime='";
                para[3] = SqlValue(KaoqinEndTime);
                para[4] = "',KaoqinLAteTime='";
                para[5] = SqlValue(KaoqinLAteTime);
                para[6] = "',KaoqinLAteTime2='";
                para[7] = SqlValue(KaoqinLAteTime2);
                para[8] = "',KaoqinoverTime='";
                para[9] = SqlValue(KaoqinoverTime);
                para[10] = "',KaoqinoverTime2='";
                para[11] = SqlValue(KaoqinoverTime2);
                para[12] = "',Kaoqincompanyaddress='";
                para[13] = SqlValue(Kaoqincompanyaddress);
                para[14] = "',kaoqincompanylat='";
                para[15] = SqlValue(kaoqincompanylat);
                para[16] = "',KaoqinBeginTime='";
                para[17] = SqlValue(KaoqinBeginTime);
                para[18] = "',CreateDate='";
                para[19] = System.DateTime.Now.ToString("yyyy/MM/dd");
                para[20] = "',Kaoqinrange='";
                para[21] = SqlValue(Kaoqinrange);
                para[22] = "',ifPhoto='";
                para[23] = SqlValue(ifPhoto);
                para[24] = "'";
                SqlCmd = string.Concat(para);
            }
            else
            {
                var para = new string[25];
                // The column list order must match the order of the values in the odd slots below;
                // lonLat is not written here.
                para[0] = @"Insert Into Attendance_TCV5(KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,kaoqincompanylat,KaoqinBeginTime,CreateDate,Kaoqinrange,ifPhoto) Values('";
                para[1] = SqlValue(KaoqinWeeks);
                para[2] = "','";
                para[3] = SqlValue(KaoqinEndTime);
                para[4] = "','";
                para[5] = SqlValue(KaoqinLAteTime);
                para[6] = "','";
                para[7] = SqlValue(KaoqinLAteTime2);
                para[8] = "','";
                para[9] = SqlValue(KaoqinoverTime);
                para[10] = "','";
                para[11] = SqlValue(KaoqinoverTime2);
                para[12] = "','";
                para[13] = SqlValue(Kaoqincompanyaddress);
                para[14] = "','";
                para[15] = SqlValue(kaoqincompanylat);
                para[16] = "','";
                para[17] = SqlValue(KaoqinBeginTime);
                para[18] = "','";
                para[19] = System.DateTime.Now.ToString("yyyy/MM/dd");
                para[20] = "','";
                para[21] = SqlValue(Kaoqinrange);
                para[22] = "','";
                para[23] = SqlValue(ifPhoto);
                para[24] = "')";
                SqlCmd = string.Concat(para);
            }

            // True when the statement affected at least one row.
            issuccess = MssqlHelper.ExecuteNonQuery(DBName, SqlCmd) > 0 ? true : false;
            return issuccess;
        }

        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string SqlWhere = "Select Count(*) From Attendance_TCV5";
            string SqlCmd = string.Empty;

            // Uses ExecuteScalar for the count. With rows present only lonLat is updated, on every
            // row. Otherwise a first row is seeded with lonLat, KaoqinWeeks '5', zero for the six
            // time columns, KaoqinRange 1000 and today's date. ifPhoto and kaoqincompanylat are
            // left out of that insert.
            if (System.Convert.ToInt32(MssqlHelper.ExecuteScalar(DBName, SqlWhere)) > 0)
                SqlCmd = string.Format(@"Update Attendance_TCV5 Set lonLat='{0}'", SqlValue(lonLat));
            else
                SqlCmd = string.Format(@"Insert Into Attendance_TCV5(lonLat,KaoqinWeeks,KaoqinBeginTime,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,KaoqinRange,CreateDate) Values('{0}','5',0,0,0,0,0,0,0,1000,'{1}')", SqlValue(lonLat), System.DateTime.Now.ToString("yyyy/MM/dd"));

            return MssqlHelper.ExecuteNonQuery(DBName, SqlCmd) > 0 ? true : false;
        }

        /// <summary>
        /// 获取考勤设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetAttendanceSetting(string DBName)
        {
            // Returns every column of every row, including lonLat set by UpdateLatitudeLongitude.
            string SqlWhere = "Select * From Attendance_TCV5";

            return MssqlHelper.GetDataTable(DBName, SqlWhere);
        }

        public bool CreatePromoBtype(string DBName)
        {
            var SqlWhere = new System.Text.StringBuilder();
            var SqlCheck = "Select Count(*) From sysobjects Where name='Promo_Btype'";

            // Looks up Promo_Btype by name in sysobjects; a count of exactly 1 means it already
            // exists, and the method returns at once.
            if (System.Convert.ToString(MssqlHelper.ExecuteScalar(DBName, SqlCheck)) == "1")
                return true;


            // Replaces the builder created above before the CREATE TABLE text is assembled.
            SqlWhere = new System.Text.StringBuilder();
            SqlWhere.Append(@"CREATE TABLE [dbo].[Promo_Btype](");
            SqlWhere.Append(@"[FBillNo] [varchar](100) NOT NULL,");
            SqlWhere.Append(@"[BTypeID] [varchar](20) NOT NULL,");
            SqlWhere.Append(@"[Remark] [varchar](200) NOT NULL,");
            SqlWhere.Append(@"[Date] [datetime] NOT NULL,");
            SqlWhere.Append(@"[UserName] [varchar](50) NOT NULL) ON [PRIMARY]");

            // The result of the CREATE is not checked, so true is returned whenever this call
            // comes back.
            MssqlHelper.ExecuteNonQuery(DBName, SqlWhere.ToString());
            return true;
        }
    }
}
