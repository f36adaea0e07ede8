/*
 * Builds SQL text from fragments held in StringTable and runs it against the database named by
 * DbName, returning the rows as a DataTable. GetEmployeeSale first lets getUserPower adjust the
 * permission values, escapes the caller's values and adds per-user filter pieces before assembling
 * its query. The two list methods just append a caller-supplied condition to fixed text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection.Emit;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	public partial class DraviDexV40 : BasePhoneInterface
	{
		public override DataTable GetEmployeeSale(String DbName, String SortID, String STypeID_, String BeginDate, String EndDate, String KTypeID_, String PTypeID_, String ETypeID, String BTypeID_, String UserId, String PNum, String BNum, String KNum, int j, String ENum)
		{
			// The ANum and SNum fields are copied into locals, so getUserPower can change them by
			// ref for this call while leaving the instance fields untouched.
			String ANum = this.ANum;
			String SNum = this.SNum;
			getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			DataTable dataTable = new DataTable();
			StringBuilder builder = new StringBuilder();
			String otherSearchConn = "";
			String otherSearchvalues = "";
			String Sconn = "";
			String ConvertResStatistics = "";
			// When ETypeID matches this table entry, both ETypeID and j are replaced. This happens
			// before escaping, so the substituted value is escaped like any caller value.
			if (StringTable.GetString(28256) == ETypeID)
			{
				ETypeID = StringTable.GetString(38804);
				j = IntConstants.GetIndex(263948);
			}
			ETypeID = EscapeSql(ETypeID);
			UserId = EscapeSql(UserId);
			BeginDate = EscapeSql(BeginDate);
			EndDate = EscapeSql(EndDate);
			BTypeID_ = EscapeSql(BTypeID_);
			KTypeID_ = EscapeSql(KTypeID_);
			// UserId is compared only after escaping. When it differs from this entry, the B, P
			// and K checks each add exactly one piece to Sconn. Any value that is not entry 12982
			// also adds a UserId-bound clause to otherSearchvalues. When UserId matches, all four
			// filter strings stay empty.
			if (StringTable.GetString(38804) != UserId)
			{
				if (StringTable.GetString(12982) == BNum)
				{
					Sconn = Sconn + StringTable.GetString(45231);
				}
				else
				{
					Sconn = Sconn + StringTable.GetString(1993963);
					otherSearchvalues = StringTable.GetString(1396840) + UserId + StringTable.GetString(3626);
				}
				if (StringTable.GetString(12982) == PNum)
				{
					Sconn = Sconn + StringTable.GetString(45231);
				}
				else
				{
					Sconn = Sconn + StringTable.GetString(1994082);
					otherSearchvalues = otherSearchvalues + StringTable.GetString(1994201) + UserId + StringTable.GetString(3626);
				}
				if (StringTable.GetString(12982) == KNum)
				{
					Sconn = Sconn + StringTable.GetString(45231);
				}
				else
				{
					Sconn = Sconn + StringTable.GetString(1994240);
					otherSearchvalues = otherSearchvalues + StringTable.GetString(1411111) + UserId + StringTable.GetString(3626);
				}
				// ENum does not touch Sconn. Instead it sets the extra join text in
				// otherSearchConn and the per-user clause in ConvertResStatistics.
				if (StringTable.GetString(12982) == ENum)
				{
					otherSearchConn = "";
				}
				else
				{
					otherSearchConn = StringTable.GetString(1994359);
					ConvertResStatistics = StringTable.GetString(1411269) + UserId + StringTable.GetString(4546);
				}
			}
			// The append order matters, because each fragment continues the text of the one before
			// it. ETypeID and j appear in several places, and the filter strings are spliced in
			// after the date range.
			builder.Append(StringTable.GetString(1994484));
			builder.Append(StringTable.GetString(1994670));
			builder.Append(StringTable.GetString(1994802));
			builder.Append(StringTable.GetString(1994964));
			builder.Append(StringTable.GetString(1995116));
			builder.Append(StringTable.GetString(1995248));
			builder.Append(StringTable.GetString(1995285));
			builder.Append(StringTable.GetString(1995310) + ETypeID + StringTable.GetString(1287715) + j + StringTable.GetString(2907680));
			builder.Append(StringTable.GetString(1995529));
			builder.Append(StringTable.GetString(1995723) + otherSearchConn);
			builder.Append(StringTable.GetString(45231) + Sconn + StringTable.GetString(45231));
			builder.Append(StringTable.GetString(1995776));
			builder.Append(StringTable.GetString(1995871) + BeginDate + StringTable.GetString(1995912) + EndDate + StringTable.GetString(151464) + ConvertResStatistics + otherSearchvalues);
			builder.Append(StringTable.GetString(1995953) + BTypeID_ + StringTable.GetString(1996000) + KTypeID_ + StringTable.GetString(1996049) + ETypeID + StringTable.GetString(472134));
			builder.Append(StringTable.GetString(1996098) + ETypeID + StringTable.GetString(1287715) + j + StringTable.GetString(1996177));
			builder.Append(StringTable.GetString(1996262) + ETypeID + StringTable.GetString(1416712) + ETypeID + StringTable.GetString(2907820));
			return DBCommon.CreateInstance(DBSource.GetDbConnection(DbName)).ExecDataTable(builder.ToString(), dataTable);
		}
		/// <summary>
		/// strWhere is appended as given after the two fixed fragments, so the caller supplies the
		/// complete condition text.
		/// </summary>
		public override DataTable GetEmployeeCYList(String DbName, String strWhere)
		{
			DataTable dataTable = new DataTable();
			StringBuilder builder = new StringBuilder();
			builder.Append(StringTable.GetString(2737707));
			builder.Append(StringTable.GetString(2737877));
			builder.Append(StringTable.GetString(2738217) + strWhere);
			return DBCommon.CreateInstance(DBSource.GetDbConnection(DbName)).ExecDataTable(builder.ToString(), dataTable);
		}
		/// <summary>
		/// This is a single fixed fragment followed by strWhere unchanged, run the same way as
		/// GetEmployeeCYList.
		/// </summary>
		public override DataTable GetDepartmentCYList(String DbName, String strWhere)
		{
			DataTable dataTable = new DataTable();
			StringBuilder builder = new StringBuilder();
			builder.Append(StringTable.GetString(2735445) + strWhere);
			return DBCommon.CreateInstance(DBSource.GetDbConnection(DbName)).ExecDataTable(builder.ToString(), dataTable);
		}
	}
}
