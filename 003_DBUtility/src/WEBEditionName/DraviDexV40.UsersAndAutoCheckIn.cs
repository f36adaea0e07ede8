/*
 * Builds SQL text for user records, auto check-in lists and a time-span setting, and runs it
 * against the database named by DBName through a new DbHelperSQL per call, so no state is kept
 * between calls. Statement fragments come from ResourceStrings by numeric ID and are joined with
 * caller values, with string arguments passed through SqlText first. NewOrUpdateUser picks a batch
 * of statements by operation code, the list methods return the first table of a query, and the
 * time-span pair reads and writes M_TimeSpan in For_Parameter.
 */
namespace DBUtility.WEBEditionName
{
	using System;
	using System.Data;
	using System.Globalization;
	using System.Text;
	using System.Web;
	using DBUtility.WEBEditionName.DataAccessHelpers;

	public partial class DraviDexV40 : BaseWEBEditionName
	{
		/// <summary>
		/// Builds one batch for code "A" (three statements) or "E" (seven statements) and returns
		/// ExecuteSql's result; any other code still calls ExecuteSql with an empty batch.
		/// </summary>
		public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
		{
			StringBuilder stringBuilder = new StringBuilder();

			string text = empore;
			char[] separator = new char[1]
			{
				'@'
			};
			// empore carries four '@'-separated parts. For example, "a@b@c@d" gives array[0]="a"
			// through array[3]="d". Both branches read indexes 0 to 3, so fewer than three '@'
			// throws IndexOutOfRangeException there, and extra parts are ignored.
			string[] array = text.Split(separator);

			if ("A".Equals(OperationType))
			{
				// SysType is inserted unquoted, and fragment 13738 separates each later value; the
				// time comes from DateTime.Now in the resource pattern, not from the database.
				stringBuilder.Append(string.Concat(new object[23]
				{
					ResourceStrings.GetString(403811),
					SysType,
					ResourceStrings.GetString(65462),
					SqlText(LoginID),
					ResourceStrings.GetString(13738),
					SqlText(LoginName),
					ResourceStrings.GetString(13738),
					SqlText(array[0]),
					ResourceStrings.GetString(13738),
					SqlText(array[1]),
					ResourceStrings.GetString(13738),
					SqlText(PassWord),
					ResourceStrings.GetString(13738),
					SqlText(array[2]),
					ResourceStrings.GetString(13738),
					SqlText(array[3]),
					ResourceStrings.GetString(13738),
					SqlText(loginset),
					ResourceStrings.GetString(13738),
					DateTime.Now.ToString(ResourceStrings.GetString(21734)),
					ResourceStrings.GetString(13738),
					SqlText(Comment),
					ResourceStrings.GetString(65467)
				}));

				stringBuilder.Append(string.Concat(new string[5]
				{
					ResourceStrings.GetString(65476),
					SqlText(LoginID),
					ResourceStrings.GetString(65571),
					SqlText(LoginID),
					ResourceStrings.GetString(29602)
				}));

				// The joined text is used as a format string with five null arguments, so
				// placeholders {0} to {4} become empty and braces in the joined values are parsed
				// as format syntax.
				stringBuilder.Append(string.Format(string.Concat(new string[5]
				{
					ResourceStrings.GetString(29770),
					SqlText(LoginID),
					ResourceStrings.GetString(13738),
					DateTime.Now.ToString(ResourceStrings.GetString(21734)),
					ResourceStrings.GetString(29924)
				}), new object[5]));
			}
			else if ("E".Equals(OperationType))
			{
				// This branch uses neither SysType nor loginset. A statement keyed on LoginID
				// comes first, then one carrying LoginName, the four empore parts, PassWord and
				// Comment, with LoginID last.
				stringBuilder.Append(string.Concat(ResourceStrings.GetString(65794), SqlText(LoginID), ResourceStrings.GetString(16124)));

				stringBuilder.Append(string.Concat(new string[19]
				{
					ResourceStrings.GetString(65901),
					SqlText(LoginID),
					ResourceStrings.GetString(65996),
					SqlText(LoginName),
					ResourceStrings.GetString(66023),
					SqlText(array[0]),
					ResourceStrings.GetString(28025),
					SqlText(array[1]),
					ResourceStrings.GetString(66046),
					SqlText(array[2]),
					ResourceStrings.GetString(28050),
					SqlText(array[3]),
					ResourceStrings.GetString(66071),
					SqlText(PassWord),
					ResourceStrings.GetString(26393),
					SqlText(Comment),
					ResourceStrings.GetString(66098),
					SqlText(LoginID),
					ResourceStrings.GetString(16124)
				}));

				stringBuilder.Append(string.Concat(new string[5]
				{
					ResourceStrings.GetString(66133),
					SqlText(LoginID),
					ResourceStrings.GetString(66214),
					SqlText(LoginID),
					ResourceStrings.GetString(16124)
				}));

				// The next three statements share fragment 66334 and differ only in their leading
				// fragment, each placing LoginID twice.
				stringBuilder.Append(string.Concat(new string[5]
				{
					ResourceStrings.GetString(66249),
					SqlText(LoginID),
					ResourceStrings.GetString(66334),
					SqlText(LoginID),
					ResourceStrings.GetString(16124)
				}));

				stringBuilder.Append(string.Concat(new string[5]
				{
					ResourceStrings.GetString(66369),
					SqlText(LoginID),
					ResourceStrings.GetString(66334),
					SqlText(LoginID),
					ResourceStrings.GetString(16124)
				}));

				stringBuilder.Append(string.Concat(new string[5]
				{
					ResourceStrings.GetString(66454),
					SqlText(LoginID),
					ResourceStrings.GetString(66334),
					SqlText(LoginID),
					ResourceStrings.GetString(16124)
				}));

				stringBuilder.Append(string.Concat(new string[5]
				{
					ResourceStrings.GetString(66539),
					SqlText(LoginID),
					ResourceStrings.GetString(66630),
					SqlText(LoginID),
					ResourceStrings.GetString(22679)
				}));
			}

			return new DbHelperSQL(DBName).ExecuteSql(stringBuilder.ToString());
		}

		public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
		{
			string text = ResourceStrings.GetString(66705);

			// A null scalar becomes 0 through Convert.ToInt32, and the count is read by its own
			// query before the page.
			count = Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(text));

			StringBuilder stringBuilder = new StringBuilder();
			
				// page is a zero-based row offset, not a page number: page=20, pagesize=10 passes
				// bounds 21 and 30.
				stringBuilder.Append(string.Format(ResourceStrings.GetString(67051), page + 1, page + pagesize));

			return new DbHelperSQL(DBName).Query(stringBuilder.ToString()).Tables[0];
		}

		public override DataTable GetALLAutoCheckInList(string DBName)
		{
			StringBuilder stringBuilder = new StringBuilder();
		
				stringBuilder.Append(ResourceStrings.GetString(67907));
				
			return new DbHelperSQL(DBName).Query(stringBuilder.ToString()).Tables[0];
		}

		public override DataTable GetTimeSpanSign(string DBName)
		{
			StringBuilder stringBuilder = new StringBuilder();
		
				// Reads every row of For_Parameter, while the update limits itself to M_MID=0 and
				// M_Type=0, so several rows may come back.
				stringBuilder.Append("select  M_TimeSpan from For_Parameter ");
			

			return new DbHelperSQL(DBName).Query(stringBuilder.ToString()).Tables[0];
		}

		public override int UpdateTimeSpanSign(string tine, string DBName)
		{
			decimal timeSpanValue;
			// Input that does not parse as a number in invariant culture, such as "1,5", returns 0
			// without touching the database; the original string, not the parsed decimal, is
			// written into the statement.
			if (!decimal.TryParse(tine, NumberStyles.Float, CultureInfo.InvariantCulture, out timeSpanValue))
			{
				return 0;
			}

			StringBuilder stringBuilder = new StringBuilder();
			
				stringBuilder.Append(string.Format("update For_Parameter set M_TimeSpan={0} where M_MID=0 and M_Type=0 ", tine));
				
			return new DbHelperSQL(DBName).ExecuteSql(stringBuilder.ToString());
		}
	}
}
