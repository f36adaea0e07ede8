/*
 * Builds SQL statements by joining fixed text with values passed through EscapeSqlText, then runs
 * them with the base class's static helpers on the connection that GetWEBConnection returns for
 * DBName. The statements cover four areas: alarm settings of type 0 for a btype, login records
 * where LoginFlag is '1', a settings row for each year in DynamicAttendanceSet, and one BTYPE row
 * whose id is '9'. No state is kept in memory between calls; everything lives in the database. The
 * attendance methods take the current year from DateTime.Now and match it against m_year, so calls
 * on either side of a year change read and write different rows.
 */
using System;
using System.Text;
using System.Data;
namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Deletes the type-0 alarm setting for one bill and btype, and returns true only when the
        /// reported count is above zero.
        /// </summary>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
			string[] _obj = new string[]
			{
				"delete CusPtypeAlarmSet where BILLNUMBERID='", 
				EscapeSqlText(billnumberid), 
				"' and AlarmType=0 and Btypeid='", 
				EscapeSqlText(btypeid), 
				"' "
			};
			string cmdText = string.Concat(_obj);
			bool result;
            if (BaseWEBEditionName.ExecuteNonQueryStr(BaseWEBEditionName.GetWEBConnection(DBName), cmdText) <= 0)
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
        }

        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
			// Returns only the Flag column; when no type-0 setting exists for the btype, the table
			// has no rows.
			string cmdText = string.Format("select Flag from CusPtypeAlarmSet where AlarmType=0 and Btypeid='{0}'", EscapeSqlText(btypeid));
			return BaseWEBEditionName.GetTeamWorkTeamDataInfo(BaseWEBEditionName.GetWEBConnection(DBName), cmdText).Tables[0];
        }

        public override DataTable GetPersonList(string DBName)
        {
			string cmdText = "select * from loginfo where LoginFlag='1'";
			return BaseWEBEditionName.GetTeamWorkTeamDataInfo(BaseWEBEditionName.GetWEBConnection(DBName), cmdText).Tables[0];
        }

        public override int IsHavePerson(string LoginID, string DBName)
        {
			string cmdText = string.Concat(new string[]
			{
				"select LoginID from loginfo where LoginFlag='1' and LoginID='", 
				EscapeSqlText(LoginID), 
				"' "
			});
			// The row count is the answer, so 0 means no active login has this id and a value
			// above 1 means duplicates.
			return BaseWEBEditionName.GetTeamWorkTeamDataInfo(BaseWEBEditionName.GetWEBConnection(DBName), cmdText).Tables[0].Rows.Count;
        }

        /// <summary>
        /// Builds one batch for all logins and runs it in a single call, so the caller gets one
        /// count for the whole batch. LoginName is read at each index of LoginID, so it must be at
        /// least as long.
        /// </summary>
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
			StringBuilder strSql = new StringBuilder();
			int i = 0;
			while (i < LoginID.Length)
			{
				// Deleting first makes the save a replace: an existing id, active or not, ends up
				// as one fresh active row.
				strSql.Append(string.Concat(" delete loginfo where LoginID='", EscapeSqlText(LoginID[i]), "' "));
				// Each new login gets the current four-digit year, the fixed password '8888',
				// LoginFlag '1' and SUBCOMMON 0.
				string[] _obj2 = new string[]
				{
					"insert into LOGINFO (LoginID,Loginname,year,Password,LoginFlag,SUBCOMMON) values (N'", 
					EscapeSqlText(LoginID[i]), 
					"','", 
					EscapeSqlText(LoginName[i]), 
					"','", 
					DateTime.Now.ToString("yyyy"), 
					"','8888','1',0)"
				};
				strSql.Append(string.Concat(_obj2));
				i++;
			}
			return BaseWEBEditionName.ExecuteNonQueryStr(BaseWEBEditionName.GetWEBConnection(DBName), strSql.ToString());
        }

        public override int DelPersonData(string LoginID, string DBName)
        {
			string cmdText = string.Concat(new string[]
			{
				"delete loginfo where LoginID='", 
				EscapeSqlText(LoginID), 
				"'"
			});
			return BaseWEBEditionName.ExecuteNonQueryStr(BaseWEBEditionName.GetWEBConnection(DBName), cmdText);
        }

        /// <summary>
        /// Parameters do not follow column names: KaoqinEndTime goes to endTime1, KaoqinLAteTime to
        /// endTime2, KaoqinLAteTime2 to beginTime2, KaoqinoverTime to overtimetoDay and
        /// KaoqinoverTime2 to changeovertoDay. Both branches keep this mapping.
        /// </summary>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName)
        {
			bool result = false;
			string cmdText = "select  recordid  from DynamicAttendanceSet where m_year='" + DateTime.Now.ToString("yyyy") + "'";
			DateTime dateTime;
			// Reads only the first cell of the first row; no row or "0" in recordid selects the
			// insert branch, any other value the update.
			DataTable setTable = BaseWEBEditionName.GetTeamWorkTeamDataInfo(BaseWEBEditionName.GetWEBConnection(DBName), cmdText).Tables[0];
			bool flag = setTable.Rows.Count == 0 || setTable.Rows[0][0].ToString() == "0";
			if (flag)
			{
				string[] _obj2 = new string[25];
				_obj2[0] = "insert into  DynamicAttendanceSet (Week,endTime1,endTime2,beginTime2,overtimetoDay,changeovertoDay,companyaddress,companylat,beginTime1,year,m_year,range,IfUploadPhoto) values ('";
				_obj2[1] = EscapeSqlText(KaoqinWeeks);
				_obj2[2] = "','";
				_obj2[3] = EscapeSqlText(KaoqinEndTime);
				_obj2[4] = "','";
				_obj2[5] = EscapeSqlText(KaoqinLAteTime);
				_obj2[6] = "','";
				_obj2[7] = EscapeSqlText(KaoqinLAteTime2);
				_obj2[8] = "','";
				_obj2[9] = EscapeSqlText(KaoqinoverTime);
				_obj2[10] = "','";
				_obj2[11] = EscapeSqlText(KaoqinoverTime2);
				_obj2[12] = "','";
				_obj2[13] = EscapeSqlText(Kaoqincompanyaddress);
				_obj2[14] = "','";
				_obj2[15] = EscapeSqlText(kaoqincompanylat);
				_obj2[16] = "','";
				_obj2[17] = EscapeSqlText(KaoqinBeginTime);
				_obj2[18] = "','";
				// Reads the clock once, so year and m_year get the same value.
				dateTime = DateTime.Now;
				// This one slot holds two values joined by the quote-comma-quote separator. That
				// is why the array has 25 entries for 13 columns.
				_obj2[19] = dateTime.ToString("yyyy") + "','" + dateTime.ToString("yyyy");
				_obj2[20] = "','";
				_obj2[21] = EscapeSqlText(Kaoqinrange);
				_obj2[22] = "','";
				_obj2[23] = EscapeSqlText(ifPhoto);
				_obj2[24] = "')";
				string cmdText3 = string.Concat(_obj2);
				// The insert sets both year and m_year, which the lookups filter on.
				result = (BaseWEBEditionName.ExecuteNonQueryStr(BaseWEBEditionName.GetWEBConnection(DBName), cmdText3) > 0);
			}
			else
			{
				string[] _obj = new string[25];
				// This update is limited by m_year, so only the current year's row gets these
				// values.
				_obj[0] = " update DynamicAttendanceSet set Week='";
				_obj[1] = EscapeSqlText(KaoqinWeeks);
				_obj[2] = "',endTime1='";
				_obj[3] = EscapeSqlText(KaoqinEndTime);
				_obj[4] = "',endTime2='";
				_obj[5] = EscapeSqlText(KaoqinLAteTime);
				_obj[6] = "',beginTime2='";
				_obj[7] = EscapeSqlText(KaoqinLAteTime2);
				_obj[8] = "',overtimetoDay='";
				_obj[9] = EscapeSqlText(KaoqinoverTime);
				_obj[10] = "',changeovertoDay='";
				_obj[11] = EscapeSqlText(KaoqinoverTime2);
				_obj[12] = "',companyaddress='";
				_obj[13] = EscapeSqlText(Kaoqincompanyaddress);
				_obj[14] = "',companylat='";
				_obj[15] = EscapeSqlText(kaoqincompanylat);
				_obj[16] = "',beginTime1='";
				_obj[17] = EscapeSqlText(KaoqinBeginTime);
				_obj[18] = "',year='";
				// The same DateTime is reused for the where clause, so the year that is set always
				// equals the m_year that is matched.
				dateTime = DateTime.Now;
				_obj[19] = dateTime.ToString("yyyy");
				_obj[20] = "',range='";
				_obj[21] = EscapeSqlText(Kaoqinrange);
				_obj[22] = "',IfUploadPhoto='";
				_obj[23] = EscapeSqlText(ifPhoto);
				_obj[24] = "' where m_year='" + dateTime.ToString("yyyy") + "'";
				string cmdText2 = string.Concat(_obj);
				result = (BaseWEBEditionName.ExecuteNonQueryStr(BaseWEBEditionName.GetWEBConnection(DBName), cmdText2) > 0);
			}
			return result;
        }

        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
			string cmdText = "select  recordid  from DynamicAttendanceSet where m_year='" + DateTime.Now.ToString("yyyy") + "'";
			string empty = string.Empty;
			// GetObjectSingle gives the first cell. Convert.ToInt32 turns a null result into 0, so
			// when there is no row for this year, or the recordid is zero or negative, the method
			// inserts.
			bool flag = Convert.ToInt32(BaseWEBEditionName.GetObjectSingle(BaseWEBEditionName.GetWEBConnection(DBName), cmdText)) > 0;
			if (flag)
			{
				// Limited by m_year, so lat_long is written to the current year's row only.
				empty = string.Format("update DynamicAttendanceSet set lat_long='{0}' where m_year='{1}'", EscapeSqlText(lonLat), DateTime.Now.ToString("yyyy"));
			}
			else
			{
				// {0} is the escaped lonLat and {1} the year, used for both m_year and year.
				// startdate, enddate, range and IfUploadPhoto start as empty strings.
				string text = "insert into  DynamicAttendanceSet (m_year,lat_long,year,startdate,enddate,range,IfUploadPhoto) values ('{1}','{0}','{1}','','','','')";
				string text2 = EscapeSqlText(lonLat);
				DateTime dateTime = DateTime.Now;
				empty = string.Format(text, text2, dateTime.ToString("yyyy"));
			}
			return BaseWEBEditionName.ExecuteNonQueryStr(BaseWEBEditionName.GetWEBConnection(DBName), empty) > 0;
        }

        public override DataTable GetAttendanceSetting(string DBName)
        {
			// All columns of the current year's settings; the table is empty until this year's row
			// has been saved.
			string sql = "select * from DynamicAttendanceSet where m_year='" + DateTime.Now.ToString("yyyy") + "'";
			return BaseWEBEditionName.GetTeamWorkTeamDataInfo(BaseWEBEditionName.GetWEBConnection(DBName), sql).Tables[0];
        }
		/// <summary>
		/// Adds the BTYPE row with id '9' once. Returns false if the row is already there,
		/// otherwise true after running the insert.
		/// </summary>
		public bool CreatePromoBtype(string DBName)
		{
			StringBuilder strSql = new StringBuilder();
			string cmdText = "select  * from [BTYPE] where [BTYPEID]='9'";
			bool result;
			// Compares the first cell of the first row that comes back with the text '9'.
			if (BaseWEBEditionName.GetObjectSingle(BaseWEBEditionName.GetWEBConnection(DBName), cmdText).ToString() == "9")
			{
				result = false;
			}
			else
			{
				strSql = new StringBuilder();
				strSql.Append("insert into [BTYPE] ([BTYPEID] ,[BTYPENAME]	");
				strSql.Append(",[BTypeLevel] ,[BTypeTreeID] ,[BKM] ");
				strSql.Append(",[BMCID] ,[BCOMMON] ,[BDEALFLAG]  ) values ");
				// Values in column order: id '9', a Unicode name, BTypeLevel 1, BTypeTreeID 9, BKM
				// '', BMCID 1, BCOMMON 0 and BDEALFLAG 0.
				strSql.Append("('9' , N'促销费'");
				strSql.Append(" ,1  , 9 ,'' ,1 ");
				strSql.Append(" ,0  ,0  )");
				int num = BaseWEBEditionName.ExecuteNonQueryStr(BaseWEBEditionName.GetWEBConnection(DBName), strSql.ToString());
				result = true;
			}
			return result;
		}
	}
}
