/*
 * Builds one SQL query from filter arguments and per-user flags, runs it on the database named by
 * DbName and returns the rows as a DataTable. Flags are loaded first and seven inputs escaped.
 * Text fragments are then derived from the flags, the STypeID_ list and NotZreo. They are appended
 * in a fixed order into one StringBuilder with the dates, KTypeID_ and j.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class PhoneReportService3 : SaleReportPhoneInterface
	{
		public override DataTable GetKTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
		{
			// Load receives the flags by reference, so the PNum, BNum and KNum compared below are
			// whatever it leaves there. The caller's BNum, KNum and ENum may be replaced, so this
			// call must come before any branch that reads them.
			Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			// These seven values are escaped because they are concatenated straight into the SQL
			// text. UserId is concatenated too but is not passed through EscapeSql.
			BeginDate = EscapeSql(BeginDate);
			EndDate = EscapeSql(EndDate);
			BTypeID_ = EscapeSql(BTypeID_);
			PTypeID_ = EscapeSql(PTypeID_);
			ETypeID = EscapeSql(ETypeID);
			STypeID_ = EscapeSql(STypeID_);
			KTypeID_ = EscapeSql(KTypeID_);
			DataTable kStable = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string condNum = "";
			string nameStr = "";
			string strD = "";
			string condstr2 = "";
			// When KTypeID_ matches this string, the caller's j is replaced by a constant, and
			// that j is placed after KTypeID_ both times it appears in the query.
			if (KTypeID_ == StringTable.GetString(28256))
			{
				j = IntConstants.GetIndex(232280);
			}
			string storeCondNum = "";
			string storeNameStr = "";
			// A UserId equal to the same string sets fixed condNum and nameStr and skips the flag
			// checks, so storeCondNum, storeNameStr, strD and condstr2 stay empty.
			if (UserId == StringTable.GetString(28256))
			{
				condNum = StringTable.GetString(3600);
				nameStr = StringTable.GetString(195092);
			}
			else
			{
				// Each flag equal to this string adds only a fixed fragment. Any other value adds
				// a different fragment and, for PNum and BNum, a nameStr clause that embeds
				// UserId.
				if (PNum == StringTable.GetString(12982))
				{
					condNum = StringConcatenator3.Concat(condNum, StringTable.GetString(195092));
				}
				else
				{
					condNum = StringConcatenator3.Concat(condNum, StringTable.GetString(2065747));
					nameStr = string.Concat(nameStr, StringTable.GetString(1332501), UserId, StringTable.GetString(75));
				}
				if (BNum == StringTable.GetString(12982))
				{
					condNum = StringConcatenator3.Concat(condNum, StringTable.GetString(3600));
				}
				else
				{
					condNum = StringConcatenator3.Concat(condNum, StringTable.GetString(2065858));
					nameStr = string.Concat(nameStr, StringTable.GetString(1396577), UserId, StringTable.GetString(75));
				}
				// In the matching case KNum fills only storeCondNum and strD. Otherwise it also
				// builds storeNameStr and condstr2 around UserId.
				if (KNum == StringTable.GetString(12982))
				{
					storeCondNum = StringConcatenator3.Concat(storeCondNum, StringTable.GetString(3600));
					strD = StringTable.GetString(1238380);
				}
				else
				{
					storeCondNum = StringConcatenator3.Concat(storeCondNum, StringTable.GetString(2065975));
					storeNameStr = string.Concat(storeNameStr, StringTable.GetString(2066098), UserId, StringTable.GetString(3626));
					strD = StringTable.GetString(2066133);
					condstr2 = string.Concat(StringTable.GetString(2066256), UserId, StringTable.GetString(3626));
				}
			}
			string condType = "";
			// Blank STypeID_ (after ToText and Trim) still yields one clause wrapping the raw
			// value; only non-blank input is split.
			if (SingletonHolder116.ToText(STypeID_).Trim() == "")
			{
				condType = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
			}
			else
			{
				string input = STypeID_;
				char[] separator = new char[IntConstants.GetIndex(232284)];
				separator[IntConstants.GetIndex(232288)] = (char)IntConstants.GetIndex(232292);
				// An input whose part count equals the constant below takes the same single-clause
				// form as blank input.
				string[] array = input.Split(separator);
				if (array.Length == IntConstants.GetIndex(232296))
				{
					condType = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
				}
				else
				{
					// The part at index 0 takes the opening fragment, the last part takes the
					// closing suffix, and any other part uses the joining fragment. Index 0 is
					// tested first, so it wins even if it is also the last part.
					int num = IntConstants.GetIndex(232300);
					while (num < array.Length)
					{
						if (num == 0)
						{
							condType = string.Concat(condType, StringTable.GetString(2057965), array[num], StringTable.GetString(472134));
						}
						else
						{
							if (num == array.Length - IntConstants.GetIndex(232304))
							{
								condType = string.Concat(condType, StringTable.GetString(2058014), array[num], StringTable.GetString(1228787));
							}
							else
							{
								condType = string.Concat(condType, StringTable.GetString(2058014), array[num], StringTable.GetString(472134));
							}
						}
						num += IntConstants.GetIndex(232308);
					}
				}
			}
			string str = "";
			// Only when NotZreo equals this constant does str hold a fragment; otherwise an empty
			// string is appended at the very end.
			if (NotZreo == IntConstants.GetIndex(232312))
			{
				str = StringTable.GetString(2066293);
			}
			stringBuilder.Append(StringTable.GetString(2066330));
			stringBuilder.Append(string.Concat(StringTable.GetString(2350966), storeCondNum, StringTable.GetString(2067020)));
			StringBuilder arg_A31_0 = stringBuilder;
			// object[] is needed because j is an int, which string.Concat(object[]) turns into
			// text. The constant slot indexes fix the order of the pieces.
			object[] arg_A23_0 = new object[IntConstants.GetIndex(232316)];
			arg_A23_0[IntConstants.GetIndex(232320)] = StringTable.GetString(2067045);
			arg_A23_0[IntConstants.GetIndex(232324)] = KTypeID_;
			arg_A23_0[IntConstants.GetIndex(232328)] = StringTable.GetString(1287715);
			arg_A23_0[IntConstants.GetIndex(232332)] = j;
			arg_A23_0[IntConstants.GetIndex(232336)] = StringTable.GetString(2351386);
			arg_A31_0.Append(string.Concat(arg_A23_0));
			stringBuilder.Append(StringTable.GetString(2067532));
			// strD, set by the KNum branch, is appended here, so every flag branch must finish
			// before building starts.
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2067836), strD));
			stringBuilder.Append(StringTable.GetString(2067879));
			stringBuilder.Append(StringTable.GetString(2067998));
			stringBuilder.Append(StringTable.GetString(2068117));
			stringBuilder.Append(StringTable.GetString(2068242));
			stringBuilder.Append(StringTable.GetString(2068361));
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2068488), condNum));
			StringBuilder arg_E65_0 = stringBuilder;
			// The escaped date range is followed by nameStr and then condstr2; condstr2 is empty
			// unless KNum took its non-matching branch.
			string[] arg_E50_0 = new string[IntConstants.GetIndex(232340)];
			arg_E50_0[IntConstants.GetIndex(232344)] = StringTable.GetString(2068589);
			arg_E50_0[IntConstants.GetIndex(232348)] = BeginDate;
			arg_E50_0[IntConstants.GetIndex(232352)] = StringTable.GetString(2068638);
			arg_E50_0[IntConstants.GetIndex(232356)] = EndDate;
			arg_E50_0[IntConstants.GetIndex(232360)] = StringTable.GetString(4546);
			arg_E50_0[IntConstants.GetIndex(232364)] = nameStr;
			arg_E50_0[IntConstants.GetIndex(232368)] = condstr2;
			arg_E65_0.Append(string.Concat(arg_E50_0));
			StringBuilder arg_F04_0 = stringBuilder;
			string[] arg_EF1_0 = new string[IntConstants.GetIndex(232372)];
			arg_EF1_0[IntConstants.GetIndex(232376)] = StringTable.GetString(2068681);
			arg_EF1_0[IntConstants.GetIndex(232380)] = BTypeID_;
			arg_EF1_0[IntConstants.GetIndex(232384)] = StringTable.GetString(2068732);
			arg_EF1_0[IntConstants.GetIndex(232388)] = PTypeID_;
			arg_EF1_0[IntConstants.GetIndex(232392)] = StringTable.GetString(2068779);
			arg_EF1_0[IntConstants.GetIndex(232396)] = ETypeID;
			arg_EF1_0[IntConstants.GetIndex(232400)] = StringTable.GetString(1324400);
			arg_EF1_0[IntConstants.GetIndex(232404)] = condType;
			arg_F04_0.Append(string.Concat(arg_EF1_0));
			stringBuilder.Append(StringTable.GetString(2068826));
			stringBuilder.Append(StringTable.GetString(2069034));
			StringBuilder arg_102C_0 = stringBuilder;
			// KTypeID_ and j appear a second time, using the same possibly replaced j.
			object[] arg_1018_0 = new object[IntConstants.GetIndex(232408)];
			arg_1018_0[IntConstants.GetIndex(232412)] = StringTable.GetString(2069149);
			arg_1018_0[IntConstants.GetIndex(232416)] = KTypeID_;
			arg_1018_0[IntConstants.GetIndex(232420)] = StringTable.GetString(1287715);
			arg_1018_0[IntConstants.GetIndex(232424)] = j;
			arg_1018_0[IntConstants.GetIndex(232428)] = StringTable.GetString(2069224);
			arg_102C_0.Append(string.Concat(arg_1018_0));
			StringBuilder arg_10E0_0 = stringBuilder;
			// KTypeID_ is placed twice more, followed by storeNameStr, which is empty unless KNum
			// took its non-matching branch.
			string[] arg_10C7_0 = new string[IntConstants.GetIndex(232432)];
			arg_10C7_0[IntConstants.GetIndex(232436)] = StringTable.GetString(2069295);
			arg_10C7_0[IntConstants.GetIndex(232440)] = KTypeID_;
			arg_10C7_0[IntConstants.GetIndex(232444)] = StringTable.GetString(2069348);
			arg_10C7_0[IntConstants.GetIndex(232448)] = KTypeID_;
			arg_10C7_0[IntConstants.GetIndex(232452)] = StringTable.GetString(1178186);
			arg_10C7_0[IntConstants.GetIndex(232456)] = storeNameStr;
			arg_10E0_0.Append(string.Concat(arg_10C7_0));
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2069439), str));
			// The text runs on the connection chosen by DbName; the new kStable is handed to
			// QueryDataTable, whose returned DataTable is the result.
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), kStable);
		}
	}
}
