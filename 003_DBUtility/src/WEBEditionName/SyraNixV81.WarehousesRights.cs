/*
 * Builds and runs a rights query for a user against the database named by DBName, and updates
 * those rights through a stored procedure. The read method first fixes a parent filter, then picks
 * one of four SQL forms. It does so by comparing the user id with a fixed value, or else by a
 * user-type value it fetches from the same database. It joins that form from lookup-table
 * fragments, runs it and returns one result table. The write method passes its arguments to a
 * stored procedure and maps the procedure's return to one of two integer codes. Both methods
 * resolve the database on each call and keep no shared state.
 */
using System;
using Model;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
	public partial class SyraNixV81 : BaseWEBEditionName
	{
		/// <summary>
		/// Assembles the query text in sqlStr from string-table fragments, then runs it. A user
		/// with the fixed id takes the first form at once. Every other user costs one extra
		/// database read to learn their type before the text can be built.
		/// </summary>
		public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
		{
			string sqlStr = "";
			string parentFilter = "";
			string fragment1 = "";
			string fragment2 = "";
			string fragment3 = "";
			string fragment4 = "";
			// These two tests are complementary, so exactly one sets parentFilter. A non-empty
			// ParId is escaped and wrapped between two fragments; an empty one gets a fixed
			// fragment instead.
			if (ParId != "")
			{
				parentFilter = string.Concat(StringTable.GetString(41093), EscapeSql(ParId), StringTable.GetString(75));
			}
			bool hasNoParent = ParId == "";
			if (hasNoParent)
			{
				parentFilter = StringTable.GetString(660479);
			}
			// All four fragments appear in every branch at the same slots, so editing one changes
			// all four query forms at once.
			fragment1 = StringTable.GetString(41159);
			fragment2 = StringTable.GetString(41180);
			fragment3 = StringTable.GetString(38768);
			fragment4 = StringTable.GetString(38787);
			bool isSuperUser = UserId == StringTable.GetString(38804);
			if (isSuperUser)
			{
				// Each parts array is filled slot by slot through index lookups and then
				// concatenated. This form and the final fallback embed the escaped UserId, while
				// the two type-specific forms leave it out.
				string[] parts = new string[IntConstants.GetIndex(59100)];
				parts[IntConstants.GetIndex(59104)] = StringTable.GetString(41199);
				parts[IntConstants.GetIndex(59108)] = fragment1;
				parts[IntConstants.GetIndex(59112)] = StringTable.GetString(41250);
				parts[IntConstants.GetIndex(59116)] = fragment2;
				parts[IntConstants.GetIndex(59120)] = StringTable.GetString(41269);
				parts[IntConstants.GetIndex(59124)] = fragment4;
				parts[IntConstants.GetIndex(59128)] = StringTable.GetString(38885);
				parts[IntConstants.GetIndex(59132)] = fragment1;
				parts[IntConstants.GetIndex(59136)] = StringTable.GetString(38908);
				parts[IntConstants.GetIndex(59140)] = fragment3;
				parts[IntConstants.GetIndex(59144)] = StringTable.GetString(41288);
				parts[IntConstants.GetIndex(59148)] = fragment1;
				parts[IntConstants.GetIndex(59152)] = StringTable.GetString(41440);
				parts[IntConstants.GetIndex(59156)] = EscapeSql(UserId);
				parts[IntConstants.GetIndex(59160)] = StringTable.GetString(41477);
				parts[IntConstants.GetIndex(59164)] = parentFilter;
				parts[IntConstants.GetIndex(59168)] = StringTable.GetString(39176);
				parts[IntConstants.GetIndex(59172)] = fragment4;
				// The joined text goes through string.Format with an object array, so any brace
				// pair inside the fragments is read as a format item rather than as literal text.
				sqlStr = string.Format(string.Concat(parts), new object[IntConstants.GetIndex(59176)]);
			}
			else
			{
				string userQuery = string.Concat(StringTable.GetString(41524), EscapeSql(UserId), StringTable.GetString(39298));
				// Convert.ToString turns a null scalar into an empty string, which is then
				// compared in the two tests below like any other value.
				string userType = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(userQuery, IntConstants.GetIndex(59180)));
				bool isFirstType = userType == StringTable.GetString(14008);
				// The two type-specific forms share every shared fragment and the parent filter.
				// They differ only in their opening piece and the piece placed before
				// parentFilter.
				if (isFirstType)
				{
					string[] parts2 = new string[IntConstants.GetIndex(59184)];
					parts2[IntConstants.GetIndex(59188)] = StringTable.GetString(41625);
					parts2[IntConstants.GetIndex(59192)] = fragment1;
					parts2[IntConstants.GetIndex(59196)] = StringTable.GetString(41250);
					parts2[IntConstants.GetIndex(59200)] = fragment2;
					parts2[IntConstants.GetIndex(59204)] = StringTable.GetString(41269);
					parts2[IntConstants.GetIndex(59208)] = fragment4;
					parts2[IntConstants.GetIndex(59212)] = StringTable.GetString(38885);
					parts2[IntConstants.GetIndex(59216)] = fragment1;
					parts2[IntConstants.GetIndex(59220)] = StringTable.GetString(38908);
					parts2[IntConstants.GetIndex(59224)] = fragment3;
					parts2[IntConstants.GetIndex(59228)] = StringTable.GetString(41672);
					parts2[IntConstants.GetIndex(59232)] = parentFilter;
					parts2[IntConstants.GetIndex(59236)] = StringTable.GetString(39176);
					parts2[IntConstants.GetIndex(59240)] = fragment4;
					sqlStr = string.Format(string.Concat(parts2), new object[IntConstants.GetIndex(59244)]);
				}
				else
				{
					bool isSecondType = userType == StringTable.GetString(39499);
					if (isSecondType)
					{
						string[] parts3 = new string[IntConstants.GetIndex(59248)];
						parts3[IntConstants.GetIndex(59252)] = StringTable.GetString(41779);
						parts3[IntConstants.GetIndex(59256)] = fragment1;
						parts3[IntConstants.GetIndex(59260)] = StringTable.GetString(41250);
						parts3[IntConstants.GetIndex(59264)] = fragment2;
						parts3[IntConstants.GetIndex(59268)] = StringTable.GetString(41269);
						parts3[IntConstants.GetIndex(59272)] = fragment4;
						parts3[IntConstants.GetIndex(59276)] = StringTable.GetString(38885);
						parts3[IntConstants.GetIndex(59280)] = fragment1;
						parts3[IntConstants.GetIndex(59284)] = StringTable.GetString(38908);
						parts3[IntConstants.GetIndex(59288)] = fragment3;
						parts3[IntConstants.GetIndex(59292)] = StringTable.GetString(41826);
						parts3[IntConstants.GetIndex(59296)] = parentFilter;
						parts3[IntConstants.GetIndex(59300)] = StringTable.GetString(39176);
						parts3[IntConstants.GetIndex(59304)] = fragment4;
						sqlStr = string.Format(string.Concat(parts3), new object[IntConstants.GetIndex(59308)]);
					}
					else
					{
						// Fallback for any type matching neither test. It has the same shape as
						// the first form but its own opening and middle pieces, so the escaped
						// user id is embedded again.
						string[] parts4 = new string[IntConstants.GetIndex(59312)];
						parts4[IntConstants.GetIndex(59316)] = StringTable.GetString(41931);
						parts4[IntConstants.GetIndex(59320)] = fragment1;
						parts4[IntConstants.GetIndex(59324)] = StringTable.GetString(41250);
						parts4[IntConstants.GetIndex(59328)] = fragment2;
						parts4[IntConstants.GetIndex(59332)] = StringTable.GetString(41269);
						parts4[IntConstants.GetIndex(59336)] = fragment4;
						parts4[IntConstants.GetIndex(59340)] = StringTable.GetString(38885);
						parts4[IntConstants.GetIndex(59344)] = fragment1;
						parts4[IntConstants.GetIndex(59348)] = StringTable.GetString(38908);
						parts4[IntConstants.GetIndex(59352)] = fragment3;
						parts4[IntConstants.GetIndex(59356)] = StringTable.GetString(41980);
						parts4[IntConstants.GetIndex(59360)] = fragment1;
						parts4[IntConstants.GetIndex(59364)] = StringTable.GetString(41440);
						parts4[IntConstants.GetIndex(59368)] = EscapeSql(UserId);
						parts4[IntConstants.GetIndex(59372)] = StringTable.GetString(41477);
						parts4[IntConstants.GetIndex(59376)] = parentFilter;
						parts4[IntConstants.GetIndex(59380)] = StringTable.GetString(39176);
						parts4[IntConstants.GetIndex(59384)] = fragment4;
						sqlStr = string.Format(string.Concat(parts4), new object[IntConstants.GetIndex(59388)]);
					}
				}
			}
			// The text runs on the same named database used for the type lookup, and only one
			// table of the returned set is kept.
			return DbHelperSQL.getDataBase(DBName).Query(sqlStr).Tables[IntConstants.GetIndex(59392)];
		}

		/// <summary>
		/// Calls a stored procedure through a connection string resolved from DBName and reports
		/// the outcome as one of two integer codes rather than a row count.
		/// </summary>
		public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
		{
			string sql = StringTable.GetString(42140);
			IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(59396)];
			// The first slot carries the text read into sql, not a caller value. The other four
			// pass UserId, SCode, SZT and EditionName in that order.
			parameters[IntConstants.GetIndex(59400)] = ParameterFactory.Create(StringTable.GetString(39971), sql);
			parameters[IntConstants.GetIndex(59404)] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
			parameters[IntConstants.GetIndex(59408)] = ParameterFactory.Create(StringTable.GetString(40009), SCode);
			parameters[IntConstants.GetIndex(59412)] = ParameterFactory.Create(StringTable.GetString(40028), SZT);
			parameters[IntConstants.GetIndex(59416)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
			// Any non-zero return from NonQuery counts as success, negative values included; only
			// zero selects the second code.
			bool succeeded = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), parameters) != 0;
			int result;
			if (succeeded)
			{
				result = IntConstants.GetIndex(59420);
			}
			else
			{
				result = IntConstants.GetIndex(59424);
			}
			return result;
		}
	}
}
