/*
 * Builds SQL text for customer and call-planning lookups and runs it through a new DbHelperSQL
 * bound to DBName. Each method returns either one table of the query result, picked by a looked-up
 * index, or the value ExecuteSql reports. Two methods share the same loop, which turns a delimited
 * customer id string into a clause; they differ only in how that clause is wrapped. No method
 * reads or writes fields, so the calls can be made in any order.
 */
namespace DBUtility.WEBEditionName
{
	using System;
	using System.Data;
	using System.Text;
	public partial class LanriRix : BaseWEBEditionName
	{
		public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
		{
			// For an empty customerid this array has zero slots, so the loop below runs zero
			// times. A non-empty id replaces it with the split result.
			string[] customers = new string[customerid.Length];
			string customerString = string.Empty;
			if (!string.IsNullOrEmpty(customerid))
			{
				char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(89860)];
				separators[DataAccessHelpers.IntConstants.GetIndex(89864)] = (char)DataAccessHelpers.IntConstants.GetIndex(89868);
				customers = customerid.Split(separators);
			}
			else
			{
				// For empty input the clause starts from a fixed resource text instead of being
				// built from entries.
				customerString = DataAccessHelpers.ResourceStrings.GetString(157894);
			}
			StringBuilder PartSql = new StringBuilder();
			int j = DataAccessHelpers.IntConstants.GetIndex(89872);
			while (j < customers.Length)
			{
				char[] fieldSeparators = new char[DataAccessHelpers.IntConstants.GetIndex(89876)];
				fieldSeparators[DataAccessHelpers.IntConstants.GetIndex(89880)] = (char)DataAccessHelpers.IntConstants.GetIndex(89884);
				// Each entry is split again into fields. The field at one looked-up index picks
				// the clause form, and the field at another index supplies the value.
				string[] strArry = customers[j].Split(fieldSeparators);
				if (string.Equals(strArry[DataAccessHelpers.IntConstants.GetIndex(89888)], DataAccessHelpers.ResourceStrings.GetString(39499)))
				{
					// Single quotes in the value are doubled, the usual SQL string-literal escape,
					// before the value goes between the prefix and suffix texts.
					customerString = DataAccessHelpers.SqlClauseBuilder.Append(customerString, DataAccessHelpers.ResourceStrings.GetString(618583), strArry[DataAccessHelpers.IntConstants.GetIndex(89892)].Replace("'", "''"), DataAccessHelpers.ResourceStrings.GetString(157942));
				}
				else if (string.Equals(strArry[DataAccessHelpers.IntConstants.GetIndex(89896)], DataAccessHelpers.ResourceStrings.GetString(28256)))
				{
					// This form appends only a fixed text and takes no value from the entry.
					customerString = Support.StringConcatenator3.Concat(customerString, DataAccessHelpers.ResourceStrings.GetString(975690));
				}
				else
				{
					customerString = DataAccessHelpers.SqlClauseBuilder.Append(customerString, DataAccessHelpers.ResourceStrings.GetString(618583), strArry[DataAccessHelpers.IntConstants.GetIndex(89900)].Replace("'", "''"), DataAccessHelpers.ResourceStrings.GetString(158004));
				}
				j += DataAccessHelpers.IntConstants.GetIndex(89904);
			}
			// Cuts a looked-up count of characters near the end of the accumulated clause. This
			// also runs for empty input, and String.Remove throws ArgumentOutOfRangeException if
			// the clause is shorter than the offset.
			customerString = customerString.Remove(customerString.Length - DataAccessHelpers.IntConstants.GetIndex(89908), DataAccessHelpers.IntConstants.GetIndex(89912));
			// The query is five pieces joined in order: leading text, customer clause, connecting
			// text, billid and closing text.
			string[] sqlParts = new string[DataAccessHelpers.IntConstants.GetIndex(89916)];
			sqlParts[DataAccessHelpers.IntConstants.GetIndex(89920)] = DataAccessHelpers.ResourceStrings.GetString(975743);
			sqlParts[DataAccessHelpers.IntConstants.GetIndex(89924)] = customerString;
			sqlParts[DataAccessHelpers.IntConstants.GetIndex(89928)] = DataAccessHelpers.ResourceStrings.GetString(976547);
			// billid is passed through EscapeSql, not through the quote-doubling used for the
			// customer values.
			sqlParts[DataAccessHelpers.IntConstants.GetIndex(89932)] = EscapeSql(billid);
			sqlParts[DataAccessHelpers.IntConstants.GetIndex(89936)] = DataAccessHelpers.ResourceStrings.GetString(22323);
			DataAccessHelpers.StringBuilderAppender.Append(PartSql, string.Concat(sqlParts));
			return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(PartSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(89940)];
		}

		public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
		{
			StringBuilder sql = new StringBuilder();
			// issave changes only the last format argument. The template and the parsed count are
			// the same in both branches.
			if (string.Equals(issave, DataAccessHelpers.ResourceStrings.GetString(158985)))
			{
				// count goes through SqlIntegerParsed before it is formatted into the statement.
				DataAccessHelpers.StringBuilderAppender.Append(sql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(158990), SqlIntegerParsed(count), DataAccessHelpers.ResourceStrings.GetString(159109)));
			}
			else
			{
				DataAccessHelpers.StringBuilderAppender.Append(sql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(158990), SqlIntegerParsed(count), DataAccessHelpers.ResourceStrings.GetString(159216)));
			}
			// Runs the statement as a non-query and returns whatever integer ExecuteSql reports.
			return new DbHelperSQL(DBName).ExecuteSql(Support.SingletonHolder116.ToText(sql));
		}

		/// <summary>
		/// Parses the entries and builds the clause the same way as GetSelectCustomersToSimple. The
		/// clause is then placed into a single format template, and no bill filter is added.
		/// </summary>
		public override DataTable GetSimpleCustomeres(string customerid, string DBName)
		{
			string[] customers = new string[customerid.Length];
			string customerString = string.Empty;
			if (!string.IsNullOrEmpty(customerid))
			{
				char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(89944)];
				separators[DataAccessHelpers.IntConstants.GetIndex(89948)] = (char)DataAccessHelpers.IntConstants.GetIndex(89952);
				customers = customerid.Split(separators);
			}
			else
			{
				customerString = DataAccessHelpers.ResourceStrings.GetString(157894);
			}
			StringBuilder PartSql = new StringBuilder();
			int j = DataAccessHelpers.IntConstants.GetIndex(89956);
			while (j < customers.Length)
			{
				char[] fieldSeparators = new char[DataAccessHelpers.IntConstants.GetIndex(89960)];
				fieldSeparators[DataAccessHelpers.IntConstants.GetIndex(89964)] = (char)DataAccessHelpers.IntConstants.GetIndex(89968);
				string[] strArry = customers[j].Split(fieldSeparators);
				if (string.Equals(strArry[DataAccessHelpers.IntConstants.GetIndex(89972)], DataAccessHelpers.ResourceStrings.GetString(39499)))
				{
					customerString = DataAccessHelpers.SqlClauseBuilder.Append(customerString, DataAccessHelpers.ResourceStrings.GetString(618583), strArry[DataAccessHelpers.IntConstants.GetIndex(89976)].Replace("'", "''"), DataAccessHelpers.ResourceStrings.GetString(157942));
				}
				else if (string.Equals(strArry[DataAccessHelpers.IntConstants.GetIndex(89980)], DataAccessHelpers.ResourceStrings.GetString(28256)))
				{
					customerString = Support.StringConcatenator3.Concat(customerString, DataAccessHelpers.ResourceStrings.GetString(975690));
				}
				else
				{
					customerString = DataAccessHelpers.SqlClauseBuilder.Append(customerString, DataAccessHelpers.ResourceStrings.GetString(618583), strArry[DataAccessHelpers.IntConstants.GetIndex(89984)].Replace("'", "''"), DataAccessHelpers.ResourceStrings.GetString(158004));
				}
				j += DataAccessHelpers.IntConstants.GetIndex(89988);
			}
			// Same end trim as in GetSelectCustomersToSimple, so the clause must be at least as
			// long as the looked-up offset.
			customerString = customerString.Remove(customerString.Length - DataAccessHelpers.IntConstants.GetIndex(89992), DataAccessHelpers.IntConstants.GetIndex(89996));
			// The customer clause is the middle argument, placed between a leading template and a
			// closing resource text.
			DataAccessHelpers.StringBuilderAppender.Append(PartSql, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(976729), customerString, DataAccessHelpers.ResourceStrings.GetString(12543)));
			return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(PartSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(90000)];
		}

		public override DataTable GetDealersSysdata(string DBName)
		{
			// Runs a fixed query text that takes no caller input. Only the database name varies.
			StringBuilder sql = new StringBuilder(DataAccessHelpers.ResourceStrings.GetString(977561));
			return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(sql)).Tables[DataAccessHelpers.IntConstants.GetIndex(90004)];
		}
	}
}
