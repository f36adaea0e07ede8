/*
 * Builds and runs a staff member rights query and runs a rights update, both against the database
 * chosen by DBName. The read method assembles SQL text from string-table fragments, the caller's
 * table and column pieces, an escaped parent filter and sometimes the escaped user id, with the
 * shape chosen by UserId or by a user type read from the database. The update method packs its
 * arguments into stored-procedure parameters and reduces the affected-row count to one of two
 * constant results.
 */
namespace DBUtility.WEBEditionName
{
	using System;
	using System.Data;

	#region WebEditionDataAccess
	public partial class WebEditionDataAccess : BaseWEBEditionName
	{
		/// <summary>
		/// Returns one table of rights rows; the SQL shape depends on whether UserId matches a
		/// fixed string-table value or, if not, on the user type that a separate scalar query
		/// returns for that UserId.
		/// </summary>
		public override System.Data.DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
		{
			string sqlText=string.Empty;
			string tableName=string.Empty;
			string columnList=string.Empty;
			string joinTable=Support.StringTable.GetString(45231);
			string joinColumns=string.Empty;
			string parentFilter=string.Empty;
			// A non-empty ParId is escaped and wrapped between two fragments to form a filter; a
			// null or empty ParId uses a different fixed fragment instead, so every branch below
			// always has a parentFilter to append.
			if(!string.IsNullOrEmpty(ParId))
				parentFilter=string.Concat(Support.StringTable.GetString(51129), EscapeSqlLiteral(ParId), Support.StringTable.GetString(75));
			else parentFilter=Support.StringTable.GetString(51156);
			tableName=Support.StringTable.GetString(38728);
			columnList=Support.StringTable.GetString(38749);
			joinTable=Support.StringTable.GetString(38768);
			joinColumns=Support.StringTable.GetString(38787);
			// A UserId equal to this fixed value skips the user type lookup and builds the query
			// directly, still filtering on the escaped UserId.
			if(UserId == Support.StringTable.GetString(38804))
			{
				// The slot indices set the concatenation order, so the fragments must stay in this
				// sequence; string.Concat treats any null slot as empty, so an unfilled slot
				// simply drops out of the SQL.
				string[] parts=new string[Support.IntConstants.GetIndex(26952)];
				parts[Support.IntConstants.GetIndex(26956)]=Support.StringTable.GetString(51238);
				parts[Support.IntConstants.GetIndex(26960)]=columnList;
				parts[Support.IntConstants.GetIndex(26964)]=Support.StringTable.GetString(38866);
				parts[Support.IntConstants.GetIndex(26968)]=joinColumns;
				parts[Support.IntConstants.GetIndex(26972)]=Support.StringTable.GetString(38885);
				parts[Support.IntConstants.GetIndex(26976)]=tableName;
				parts[Support.IntConstants.GetIndex(26980)]=Support.StringTable.GetString(38908);
				parts[Support.IntConstants.GetIndex(26984)]=joinTable;
				parts[Support.IntConstants.GetIndex(26988)]=Support.StringTable.GetString(51253);
				parts[Support.IntConstants.GetIndex(26992)]=tableName;
				parts[Support.IntConstants.GetIndex(26996)]=Support.StringTable.GetString(39094);
				parts[Support.IntConstants.GetIndex(27000)]=EscapeSqlLiteral(UserId);
				parts[Support.IntConstants.GetIndex(27004)]=Support.StringTable.GetString(39129);
				parts[Support.IntConstants.GetIndex(27008)]=parentFilter;
				sqlText=string.Concat(parts);
			}
			else
			{
				// Scalar lookup of the user's type; UserId is escaped before it is embedded in the
				// literal.
				string userQuery=string.Concat(Support.StringTable.GetString(51469), EscapeSqlLiteral(UserId), Support.StringTable.GetString(39298));
				// Convert.ToString turns a null scalar into an empty string, so an unknown user
				// reaches the comparisons below without throwing.
				string userType=Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(userQuery, Support.IntConstants.GetIndex(27012)));
				// This branch and the next reuse the same select, column and join pieces but end
				// with their own fragment plus the parent filter, without a UserId condition.
				if(userType == Support.StringTable.GetString(14008))
				{
					string[] parts=new string[Support.IntConstants.GetIndex(27016)];
					parts[Support.IntConstants.GetIndex(27020)]=Support.StringTable.GetString(51238);
					parts[Support.IntConstants.GetIndex(27024)]=columnList;
					parts[Support.IntConstants.GetIndex(27028)]=Support.StringTable.GetString(38866);
					parts[Support.IntConstants.GetIndex(27032)]=joinColumns;
					parts[Support.IntConstants.GetIndex(27036)]=Support.StringTable.GetString(38885);
					parts[Support.IntConstants.GetIndex(27040)]=tableName;
					parts[Support.IntConstants.GetIndex(27044)]=Support.StringTable.GetString(38908);
					parts[Support.IntConstants.GetIndex(27048)]=joinTable;
					parts[Support.IntConstants.GetIndex(27052)]=Support.StringTable.GetString(51570);
					parts[Support.IntConstants.GetIndex(27056)]=parentFilter;
					sqlText=string.Concat(parts);
				}
				else if(userType == Support.StringTable.GetString(39499))
				{
					string[] parts=new string[Support.IntConstants.GetIndex(27060)];
					parts[Support.IntConstants.GetIndex(27064)]=Support.StringTable.GetString(51238);
					parts[Support.IntConstants.GetIndex(27068)]=columnList;
					parts[Support.IntConstants.GetIndex(27072)]=Support.StringTable.GetString(38866);
					parts[Support.IntConstants.GetIndex(27076)]=joinColumns;
					parts[Support.IntConstants.GetIndex(27080)]=Support.StringTable.GetString(38885);
					parts[Support.IntConstants.GetIndex(27084)]=tableName;
					parts[Support.IntConstants.GetIndex(27088)]=Support.StringTable.GetString(38908);
					parts[Support.IntConstants.GetIndex(27092)]=joinTable;
					parts[Support.IntConstants.GetIndex(27096)]=Support.StringTable.GetString(51744);
					parts[Support.IntConstants.GetIndex(27100)]=parentFilter;
					sqlText=string.Concat(parts);
				}
				else
				{
					// Any other user type falls back to a query that has its own opening fragment
					// and, like the first branch, filters on the escaped UserId before the parent
					// filter.
					string[] parts=new string[Support.IntConstants.GetIndex(27104)];
					parts[Support.IntConstants.GetIndex(27108)]=Support.StringTable.GetString(402261);
					parts[Support.IntConstants.GetIndex(27112)]=columnList;
					parts[Support.IntConstants.GetIndex(27116)]=Support.StringTable.GetString(38866);
					parts[Support.IntConstants.GetIndex(27120)]=joinColumns;
					parts[Support.IntConstants.GetIndex(27124)]=Support.StringTable.GetString(38885);
					parts[Support.IntConstants.GetIndex(27128)]=tableName;
					parts[Support.IntConstants.GetIndex(27132)]=Support.StringTable.GetString(38908);
					parts[Support.IntConstants.GetIndex(27136)]=joinTable;
					parts[Support.IntConstants.GetIndex(27140)]=Support.StringTable.GetString(51916);
					parts[Support.IntConstants.GetIndex(27144)]=tableName;
					parts[Support.IntConstants.GetIndex(27148)]=Support.StringTable.GetString(39094);
					parts[Support.IntConstants.GetIndex(27152)]=EscapeSqlLiteral(UserId);
					parts[Support.IntConstants.GetIndex(27156)]=Support.StringTable.GetString(39129);
					parts[Support.IntConstants.GetIndex(27160)]=parentFilter;
					sqlText=string.Concat(parts);
				}
			}
			// The query runs on the DBName database, and only the table at a fixed index of the
			// result is returned.
			return DbHelperSQL.getDataBase(DBName).Query(sqlText).Tables[Support.IntConstants.GetIndex(27164)];
		}
		/// <summary>
		/// Calls a stored procedure with the user, type, PZT and edition values and returns one
		/// constant if any rows were affected, another if none were.
		/// </summary>
		public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
		{
			string procedureName=Support.StringTable.GetString(8495);
			// Parameter names come from the string table, and the slot order is the order in which
			// the parameters are passed to the procedure.
			System.Data.IDataParameter[] parameters=new IDataParameter[Support.IntConstants.GetIndex(27168)];
			parameters[Support.IntConstants.GetIndex(27172)]=Support.ParameterFactory.CreateParameter(Support.StringTable.GetString(39971),procedureName);
			parameters[Support.IntConstants.GetIndex(27176)]=Support.ParameterFactory.CreateParameter(Support.StringTable.GetString(39992),UserId);
			parameters[Support.IntConstants.GetIndex(27180)]=Support.ParameterFactory.CreateParameter(Support.StringTable.GetString(40009),AtypeId);
			parameters[Support.IntConstants.GetIndex(27184)]=Support.ParameterFactory.CreateParameter(Support.StringTable.GetString(40028),PZT);
			parameters[Support.IntConstants.GetIndex(27188)]=Support.ParameterFactory.CreateParameter(Support.StringTable.GetString(40043),EditionName);
			// Only a zero result selects the second return value; any nonzero count, including a
			// negative one, selects the first.
			if(DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, Support.StringTable.GetString(40068), parameters) != 0)
			{
				return Support.IntConstants.GetIndex(27192);
			}
			return Support.IntConstants.GetIndex(27196);
		}
	}
	#endregion
}
