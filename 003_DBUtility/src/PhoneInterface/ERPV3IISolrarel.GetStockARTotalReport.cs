/*
 * Runs a stock report query against the SQLite database chosen by DbName, then stamps every row of
 * its result with values taken from two further queries. Permission fields set by getUserPower
 * decide which SQL fragment each query uses, and the login id passes through SqlText before it
 * goes into the text. The result gets up to three added string columns, which stay empty when
 * their query returns no rows.
 */
namespace DBUtility.PhoneInterface
{
	using Model;
	using Support;
	using System;
	using System.Data;
	using System.Text;

	public partial class ERPV3IISolrarel : DBUtility.PhoneInterface.BasePhoneInterface
	{
		/// <summary>
		/// The filters are skipped when stypeid or KTypeID_ is empty, but a null argument throws at
		/// its ToString call.
		/// </summary>
		public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
		{
			// This must run first, because PNum, BNum, KNum and ANum are read below, and each
			// branch chain compares them or the login id against fixed table strings.
			getUserPower(DbName, Loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			DataTable result = new DataTable();
			StringBuilder builder = new StringBuilder();
			string str = "";
			string str2 = "";
			string str3 = "";
			if (!"".Equals(stypeid.ToString()))
			{
				str3 = string.Format(StringTable.GetString(1433721), SqlText(stypeid), StringTable.GetString(102952));
			}
			// Picks the permission fragment for the main query. A match on the login id itself
			// comes before KNum, which comes before PNum; otherwise the login id is put into the
			// fragment twice.
			if (StringTable.GetString(28256).Equals(Loginid))
			{
				str2 = StringTable.GetString(1433762);
			}
			else if (StringTable.GetString(12982).Equals(KNum))
			{
				str2 = StringTable.GetString(1433762);
			}
			else if (StringTable.GetString(12982).Equals(PNum))
			{
				str2 = string.Format(StringTable.GetString(1433821), SqlText(Loginid), StringTable.GetString(1434007));
			}
			else
			{
				string[] strArray = new string[5];
				strArray[0] = StringTable.GetString(1434024);
				strArray[1] = SqlText(Loginid);
				strArray[2] = StringTable.GetString(1434212);
				strArray[3] = SqlText(Loginid);
				strArray[4] = StringTable.GetString(150322);
				str2 = string.Concat(strArray);
			}
			if (!"".Equals(KTypeID_.ToString()))
			{
				str = string.Format(StringTable.GetString(1434368), SqlText(KTypeID_), StringTable.GetString(102952));
			}
			// The order here fixes the query text: base text, permission fragment, more fixed
			// text, then the KTypeID_ filter, then the stypeid filter.
			builder.Append(string.Concat(new string[] { StringTable.GetString(1434407), str2, StringTable.GetString(1434498), str, str3 }));
			result = DBHelperSQLite.Query(PubConstant.GetConnectionString(DbName), builder.ToString()).Tables[0];
			// The column is added only if the query didn't already return it, so a repeated name
			// doesn't throw.
			if (!result.Columns.Contains(StringTable.GetString(1434571)))
			{
				DataColumn column = result.Columns.Add(StringTable.GetString(1434571), typeof(string));
			}
			builder = new StringBuilder();
			str = "";
			str2 = "";
			if (StringTable.GetString(28256).Equals(Loginid))
			{
				str2 = StringTable.GetString(1434596);
			}
			else if (StringTable.GetString(12982).Equals(ANum))
			{
				str2 = StringTable.GetString(1434629);
			}
			else
			{
				str2 = string.Format(StringTable.GetString(1434664), SqlText(Loginid), StringTable.GetString(21808));
			}
			builder.Append(string.Format(StringTable.GetString(1434818), str2, StringTable.GetString(1434885)));
			DataTable table2 = DBHelperSQLite.Query(PubConstant.GetConnectionString(DbName), builder.ToString()).Tables[0];
			// Only the first cell of the first row is used, copied as a string into every result
			// row; if this query returns nothing, the column stays empty.
			if (table2.Rows.Count > 0)
			{
				foreach (DataRow row in result.Rows)
				{
					row[StringTable.GetString(1434571)] = table2.Rows[0][0].ToString();
				}
			}
			if (!result.Columns.Contains(StringTable.GetString(1435147)))
			{
				DataColumn column2 = result.Columns.Add(StringTable.GetString(1435147), typeof(string));
			}
			if (!result.Columns.Contains(StringTable.GetString(1435162)))
			{
				DataColumn column3 = result.Columns.Add(StringTable.GetString(1435162), typeof(string));
			}
			// str is reused here as a trailing clause that only the last branch sets, and it is
			// appended after the final fixed fragment.
			builder = new StringBuilder();
			str = "";
			str2 = "";
			if (StringTable.GetString(28256).Equals(Loginid))
			{
				str2 = StringTable.GetString(1435177);
			}
			else if (StringTable.GetString(12982).Equals(BNum))
			{
				str2 = StringTable.GetString(1435202);
			}
			else
			{
				str2 = StringTable.GetString(1435229);
				str = string.Format(StringTable.GetString(1335156), SqlText(Loginid), StringTable.GetString(3626));
			}
			builder.Append(StringTable.GetString(1435365));
			builder.Append(StringTable.GetString(1435633));
			builder.Append(StringTable.GetString(1435921));
			builder.Append(string.Format(StringTable.GetString(1436191), str2, StringTable.GetString(1436397)));
			builder.Append(StringTable.GetString(1436434));
			builder.Append(StringTable.GetString(1436656));
			builder.Append(StringTable.GetString(1436910) + str);
			table2 = DBHelperSQLite.Query(PubConstant.GetConnectionString(DbName), builder.ToString()).Tables[0];
			// Both values are read from the first row by column name, so this query must return
			// columns named like the two added above.
			if (table2.Rows.Count > 0)
			{
				foreach (DataRow row2 in result.Rows)
				{
					row2[StringTable.GetString(1435147)] = table2.Rows[0][StringTable.GetString(1435147)].ToString();
					row2[StringTable.GetString(1435162)] = table2.Rows[0][StringTable.GetString(1435162)].ToString();
				}
			}
			return result;
		}
	}
}
