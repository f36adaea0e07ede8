/*
 * Reads and updates per-user company rights on a database chosen by name. GetWTCompaniesRights
 * assembles a SQL query from string-table fragments, picks a template by comparing the user id
 * against a string-table value and otherwise by a value it first fetches with a scalar query, then
 * runs the query and returns one table of the result. UpdateWLTCompaniesRights passes its
 * arguments as named parameters to a stored procedure and maps the call's return value to one of
 * two status values. The two methods share no state, and each resolves its database through
 * DbHelperSQL.getDataBase on every call.
 */
using System;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
	public partial class WebEditionDataAccess : BaseWEBEditionName
	{
		public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			string text5 = "";
			string text6 = "";
			// ParId goes into the filter fragment text2, escaped, when it is not the empty string;
			// the empty case takes a fixed fragment instead, so text2 is assigned before any
			// template reads it.
			if (ParId != "")
			{
				text2 = string.Concat(StringTable.GetString(40111), EscapeSqlLiteral(ParId), StringTable.GetString(75));
			}
			if (ParId == "")
			{
				text2 = StringTable.GetString(40140);
			}
			// These four fragments are shared by every template below, and text3 appears more than
			// once in each of them.
			text3 = StringTable.GetString(40177);
			text4 = StringTable.GetString(40198);
			text5 = StringTable.GetString(38768);
			text6 = StringTable.GetString(38787);
			// A UserId equal to this string-table value skips the database lookup and takes a
			// template that still embeds the escaped UserId and ends with the text2 filter.
			if (UserId == StringTable.GetString(38804))
			{
				string[] parameters = new string[IntConstants.GetIndex(26032)];
				parameters[IntConstants.GetIndex(26036)] = StringTable.GetString(40881);
				parameters[IntConstants.GetIndex(26040)] = text3;
				parameters[IntConstants.GetIndex(26044)] = StringTable.GetString(40266);
				parameters[IntConstants.GetIndex(26048)] = text4;
				parameters[IntConstants.GetIndex(26052)] = StringTable.GetString(38866);
				parameters[IntConstants.GetIndex(26056)] = text6;
				parameters[IntConstants.GetIndex(26060)] = StringTable.GetString(38885);
				parameters[IntConstants.GetIndex(26064)] = text3;
				parameters[IntConstants.GetIndex(26068)] = StringTable.GetString(38908);
				parameters[IntConstants.GetIndex(26072)] = text5;
				parameters[IntConstants.GetIndex(26076)] = StringTable.GetString(40285);
				parameters[IntConstants.GetIndex(26080)] = text3;
				parameters[IntConstants.GetIndex(26084)] = StringTable.GetString(40433);
				parameters[IntConstants.GetIndex(26088)] = EscapeSqlLiteral(UserId);
				parameters[IntConstants.GetIndex(26092)] = StringTable.GetString(40470);
				parameters[IntConstants.GetIndex(26096)] = text2;
				// string.Format treats braces in the concatenated text as format items, so the
				// assembled text is formatted against the argument array rather than used
				// verbatim.
				text = string.Format(string.Concat(parameters), new object[IntConstants.GetIndex(26100)]);
			}
			else
			{
				// Otherwise a scalar query keyed on the escaped UserId fetches a value, and
				// Convert.ToString turns a null result into a string so it can be compared below.
				string whereSuffix = string.Concat(StringTable.GetString(40517), EscapeSqlLiteral(UserId), StringTable.GetString(39298));
				string gSName = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(whereSuffix, IntConstants.GetIndex(26104)));
				// The two matched values select templates that differ only in the fragment placed
				// before text2, and neither puts UserId into the text.
				if (gSName == StringTable.GetString(14008))
				{
					string[] parameters = new string[IntConstants.GetIndex(26108)];
					parameters[IntConstants.GetIndex(26112)] = StringTable.GetString(40618);
					parameters[IntConstants.GetIndex(26116)] = text3;
					parameters[IntConstants.GetIndex(26120)] = StringTable.GetString(40266);
					parameters[IntConstants.GetIndex(26124)] = text4;
					parameters[IntConstants.GetIndex(26128)] = StringTable.GetString(38866);
					parameters[IntConstants.GetIndex(26132)] = text6;
					parameters[IntConstants.GetIndex(26136)] = StringTable.GetString(38885);
					parameters[IntConstants.GetIndex(26140)] = text3;
					parameters[IntConstants.GetIndex(26144)] = StringTable.GetString(38908);
					parameters[IntConstants.GetIndex(26148)] = text5;
					parameters[IntConstants.GetIndex(26152)] = StringTable.GetString(40669);
					parameters[IntConstants.GetIndex(26156)] = text2;
					text = string.Format(string.Concat(parameters), new object[IntConstants.GetIndex(26160)]);
				}
				else if (gSName == StringTable.GetString(39499))
				{
					string[] parameters = new string[IntConstants.GetIndex(26164)];
					parameters[IntConstants.GetIndex(26168)] = StringTable.GetString(40618);
					parameters[IntConstants.GetIndex(26172)] = text3;
					parameters[IntConstants.GetIndex(26176)] = StringTable.GetString(40266);
					parameters[IntConstants.GetIndex(26180)] = text4;
					parameters[IntConstants.GetIndex(26184)] = StringTable.GetString(38866);
					parameters[IntConstants.GetIndex(26188)] = text6;
					parameters[IntConstants.GetIndex(26192)] = StringTable.GetString(38885);
					parameters[IntConstants.GetIndex(26196)] = text3;
					parameters[IntConstants.GetIndex(26200)] = StringTable.GetString(38908);
					parameters[IntConstants.GetIndex(26204)] = text5;
					parameters[IntConstants.GetIndex(26208)] = StringTable.GetString(40776);
					parameters[IntConstants.GetIndex(26212)] = text2;
					text = string.Format(string.Concat(parameters), new object[IntConstants.GetIndex(26216)]);
				}
				else
				{
					// Any other looked-up value lands here; like the first branch, this template
					// embeds the escaped UserId, but with different surrounding fragments.
					string[] parameters = new string[IntConstants.GetIndex(26220)];
					parameters[IntConstants.GetIndex(26224)] = StringTable.GetString(40881);
					parameters[IntConstants.GetIndex(26228)] = text3;
					parameters[IntConstants.GetIndex(26232)] = StringTable.GetString(40266);
					parameters[IntConstants.GetIndex(26236)] = text4;
					parameters[IntConstants.GetIndex(26240)] = StringTable.GetString(38866);
					parameters[IntConstants.GetIndex(26244)] = text6;
					parameters[IntConstants.GetIndex(26248)] = StringTable.GetString(38885);
					parameters[IntConstants.GetIndex(26252)] = text3;
					parameters[IntConstants.GetIndex(26256)] = StringTable.GetString(38908);
					parameters[IntConstants.GetIndex(26260)] = text5;
					parameters[IntConstants.GetIndex(26264)] = StringTable.GetString(40932);
					parameters[IntConstants.GetIndex(26268)] = text3;
					parameters[IntConstants.GetIndex(26272)] = StringTable.GetString(39094);
					parameters[IntConstants.GetIndex(26276)] = EscapeSqlLiteral(UserId);
					parameters[IntConstants.GetIndex(26280)] = StringTable.GetString(40470);
					parameters[IntConstants.GetIndex(26284)] = text2;
					text = string.Format(string.Concat(parameters), new object[IntConstants.GetIndex(26288)]);
				}
			}
			// Every branch above assigns text before this point, and only one table of the
			// returned DataSet is handed back to the caller.
			return DbHelperSQL.getDataBase(DBName).Query(text).Tables[IntConstants.GetIndex(26292)];
		}

		public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
		{
			// value is a fixed string-table entry sent as the first named parameter, ahead of
			// UserId, BCode, BZT and EditionName; the procedure binds them by these names, not by
			// the method's argument order.
			string value = StringTable.GetString(41090);
			IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(26296)];
			parameters[IntConstants.GetIndex(26300)] = ParameterFactory.CreateParameter(StringTable.GetString(39971), value);
			parameters[IntConstants.GetIndex(26304)] = ParameterFactory.CreateParameter(StringTable.GetString(39992), UserId);
			parameters[IntConstants.GetIndex(26308)] = ParameterFactory.CreateParameter(StringTable.GetString(40009), BCode);
			parameters[IntConstants.GetIndex(26312)] = ParameterFactory.CreateParameter(StringTable.GetString(40028), BZT);
			parameters[IntConstants.GetIndex(26316)] = ParameterFactory.CreateParameter(StringTable.GetString(40043), EditionName);
			// Any non-zero result from the stored-procedure call yields the first constant and
			// zero yields the second, so the caller sees only this status and never the raw count.
			if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), parameters) != 0)
			{
				return IntConstants.GetIndex(26320);
			}
			return IntConstants.GetIndex(26324);
		}
	}
}
