/*
 * Builds one report query as text, runs it through DbHelperSQL against the database named by
 * DbName, and returns the rows as a DataTable. IsBusiness picks one of four query shapes, and
 * BillTypeID picks a variant within some of them. SortID picks a suffix that is appended to the
 * end of the query in every shape except the last. Caller values are passed through EscapeSql
 * before they are put into the text. In one shape, two string columns are also added and then
 * filled for each row by two further queries.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BasicInfoSqliteWriter : ReportPhoneInterface
    {
		/// <summary>
		/// Each call runs exactly one of the branches below. When IsBusiness is null or matches
		/// none of the compared values, the last branch runs a fixed query that takes no
		/// parameters.
		/// </summary>
		public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// This empty table is passed into QueryDataTable, and the table that call returns
			// replaces it.
			DataTable dataTable = new DataTable();
			// The sort suffix stays empty when SortID is null or matches none of the six values.
			// SortID is trimmed before each check, so surrounding spaces do not matter, and the
			// first match wins.
			string text = "";
			if (SortID != null)
			{
				if (SortID.Trim() == StringTable.GetString(12982))
				{
					text = StringTable.GetString(1341086);
				}
				else if (SortID.Trim() == StringTable.GetString(14008))
				{
					text = StringTable.GetString(1341179);
				}
				else if (SortID.Trim() == StringTable.GetString(14197))
				{
					text = StringTable.GetString(1256803);
				}
				else if (SortID.Trim() == StringTable.GetString(889))
				{
					text = StringTable.GetString(1256894);
				}
				else if (SortID.Trim() == StringTable.GetString(1217111))
				{
					text = StringTable.GetString(1256983);
				}
				else if (SortID.Trim() == StringTable.GetString(677))
				{
					text = StringTable.GetString(1257074);
				}
			}
			if (IsBusiness == StringTable.GetString(1198805))
			{
				// Only these four BillTypeID values get the short query. Any other value,
				// including null, gets the longer query in the else block.
				if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985))
				{
					stringBuilder.Append(StringTable.GetString(1601941));
					stringBuilder.Append(StringTable.GetString(1511411));
					// EscapeSql doubles single quotes, so each value stays inside its quoted
					// literal in the SQL text.
					stringBuilder.Append(StringTable.GetString(1602429) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(3626));
					stringBuilder.Append(StringTable.GetString(1602809) + text);
				}
				else
				{
					stringBuilder.Append(StringTable.GetString(1749770));
					stringBuilder.Append(StringTable.GetString(1612331));
					stringBuilder.Append(StringTable.GetString(1612799));
					stringBuilder.Append(StringTable.GetString(1513681));
					stringBuilder.Append(StringTable.GetString(1372902));
					stringBuilder.Append(StringTable.GetString(1604860));
					stringBuilder.Append(StringTable.GetString(1514563));
					stringBuilder.Append(StringTable.GetString(1515043));
					stringBuilder.Append(StringTable.GetString(1750732) + EscapeSql(BillNumberID) + StringTable.GetString(1380503));
					stringBuilder.Append(StringTable.GetString(1711179));
					stringBuilder.Append(StringTable.GetString(1516411) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(3626) + text);
				}
				// This one call runs whichever query text either sub-branch built.
				dataTable = DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
			}
			else if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198824))
			{
				// This list has the same four values as the first branch plus a fifth, taken from
				// StringTable entry 941.
				if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(941))
				{
					stringBuilder.Append(StringTable.GetString(1607034));
					stringBuilder.Append(StringTable.GetString(1511411));
					stringBuilder.Append(StringTable.GetString(1517055) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(3626));
					stringBuilder.Append(StringTable.GetString(1607526) + text);
					dataTable = DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
				}
				else
				{
					// text2 keeps its default unless BillTypeID falls into one of the two pairs
					// below. text3 is set only for the value from entry 775, which is in neither
					// pair, so for that value text2 keeps its default.
					string text2 = StringTable.GetString(1607617);
					string text3 = string.Empty;
					if (BillTypeID == StringTable.GetString(775))
					{
						text3 = StringTable.GetString(1517535);
					}
					if (BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677))
					{
						text2 = StringTable.GetString(1607638);
					}
					else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695))
					{
						text2 = StringTable.GetString(1607655);
					}
					string text4 = "";
					// The check compares text2 by value, so it finds out whether text2 kept its
					// default and picks text4 to match.
					if (text2 == StringTable.GetString(1607617))
					{
						text4 = StringTable.GetString(1711719);
					}
					else
					{
						text4 = StringTable.GetString(1711750);
					}
					stringBuilder.Append(StringTable.GetString(1751168) + text4 + StringTable.GetString(1747487));
					stringBuilder.Append(StringTable.GetString(1608462));
					stringBuilder.Append(StringTable.GetString(1608932));
					stringBuilder.Append(StringTable.GetString(1519146));
					stringBuilder.Append(StringTable.GetString(1519554));
					stringBuilder.Append(StringTable.GetString(1609398));
					stringBuilder.Append(StringTable.GetString(1520458));
					stringBuilder.Append(StringTable.GetString(1520940));
					stringBuilder.Append(StringTable.GetString(1521480));
					stringBuilder.Append(StringTable.GetString(1521563) + text2 + StringTable.GetString(1751356) + EscapeSql(BillNumberID) + StringTable.GetString(1380503));
					stringBuilder.Append(StringTable.GetString(1712845));
					// After the bill filter come text3, a fixed piece, and then the sort suffix.
					stringBuilder.Append(StringTable.GetString(1522304) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(3626) + text3 + StringTable.GetString(195092) + text);
					dataTable = DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
					// A column is added only if the query did not already return it. Adding a name
					// that already exists would throw DuplicateNameException.
					if (!dataTable.Columns.Contains(StringTable.GetString(1610848)))
					{
						dataTable.Columns.Add(StringTable.GetString(1610848), typeof(string));
					}
					if (!dataTable.Columns.Contains(StringTable.GetString(1610879)))
					{
						dataTable.Columns.Add(StringTable.GetString(1610879), typeof(string));
					}
					string text5 = "";
					// The lookups depend only on the arguments and not on the row, so every row
					// runs the same two queries with the same values.
					foreach (DataRow row in dataTable.Rows)
					{
						text5 = "";
						// The lookups are skipped only when both values are exactly empty. A null
						// value is not equal to "", so it lets the lookups run, and
						// EscapeSql(null) then adds nothing to the query text.
						if (BillNumberID != "" || BillTypeID != "")
						{
							string text6 = StringTable.GetString(1610896) + EscapeSql(BillNumberID) + StringTable.GetString(1611110) + EscapeSql(BillTypeID) + StringTable.GetString(1611147);
							DataTable dataTable2 = DbHelperSQL.getDataBase(DbName).Query(text6).Tables[IntConstants.GetIndex(169264)];
							if (dataTable2.Rows.Count > 0)
							{
								int num2 = 0;
								while (num2 < dataTable2.Rows.Count)
								{
									// Each value is added after the piece from entry 64, so the
									// joined text starts with that piece. Substring then cuts the
									// text at an offset taken from IntConstants.
									text5 = text5 + StringTable.GetString(64) + dataTable2.Rows[num2][StringTable.GetString(29112)].ToString();
									num2 += 1;
								}
								// This column is set only when the lookup returns rows. Otherwise
								// the cell stays DBNull.
								row[StringTable.GetString(1610848)] = text5.Substring(IntConstants.GetIndex(169280));
							}
							string text7 = StringTable.GetString(1611196) + EscapeSql(BillNumberID) + StringTable.GetString(1611460);
							DataTable dataTable3 = DbHelperSQL.getDataBase(DbName).Query(text7).Tables[IntConstants.GetIndex(169284)];
							if (dataTable3.Rows.Count > 0)
							{
								// One cell of the lookup, picked by IntConstants for both row and
								// column, becomes this column's value.
								row[StringTable.GetString(1610879)] = dataTable3.Rows[IntConstants.GetIndex(169292)][IntConstants.GetIndex(169296)].ToString();
							}
						}
					}
				}
			}
			else if (IsBusiness == StringTable.GetString(1198847))
			{
				// BillTypeID itself is reassigned, so the mapped value, not the caller's value,
				// goes into the query below.
				if (BillTypeID == StringTable.GetString(2215))
				{
					BillTypeID = StringTable.GetString(615);
				}
				if (BillTypeID == StringTable.GetString(2222))
				{
					BillTypeID = StringTable.GetString(639);
				}
				stringBuilder.Append(StringTable.GetString(1713381));
				stringBuilder.Append(StringTable.GetString(1751686));
				// These six pieces are the same ones the first branch's long query uses, in the
				// same order.
				stringBuilder.Append(StringTable.GetString(1612799));
				stringBuilder.Append(StringTable.GetString(1513681));
				stringBuilder.Append(StringTable.GetString(1372902));
				stringBuilder.Append(StringTable.GetString(1604860));
				stringBuilder.Append(StringTable.GetString(1514563));
				stringBuilder.Append(StringTable.GetString(1515043));
				stringBuilder.Append(StringTable.GetString(1613285));
				stringBuilder.Append(StringTable.GetString(1613589));
				stringBuilder.Append(StringTable.GetString(1613781));
				stringBuilder.Append(StringTable.GetString(1614113));
				stringBuilder.Append(StringTable.GetString(1614433));
				stringBuilder.Append(StringTable.GetString(1614777));
				stringBuilder.Append(StringTable.GetString(1615119));
				stringBuilder.Append(StringTable.GetString(1615429));
				stringBuilder.Append(StringTable.GetString(1615763));
				// The six pieces from 1613781 through 1615429 appear twice, once on each side of
				// 1615763. Dropping either copy changes the query text.
				stringBuilder.Append(StringTable.GetString(1613781));
				stringBuilder.Append(StringTable.GetString(1614113));
				stringBuilder.Append(StringTable.GetString(1614433));
				stringBuilder.Append(StringTable.GetString(1614777));
				stringBuilder.Append(StringTable.GetString(1615119));
				stringBuilder.Append(StringTable.GetString(1615429));
				stringBuilder.Append(StringTable.GetString(1616075));
				stringBuilder.Append(StringTable.GetString(1616385) + EscapeSql(BillNumberID) + StringTable.GetString(1380503));
				stringBuilder.Append(StringTable.GetString(1616753));
				stringBuilder.Append(StringTable.GetString(1526808) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(3626) + text);
				dataTable = DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
			}
			else
			{
				// No argument is added here, so DbName is the only input this query uses.
				stringBuilder.Append(StringTable.GetString(45231));
				dataTable = DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
			}
			return dataTable;
		}

		/// <summary>
		/// Doubles each single quote, so that a'b becomes a''b. A null value gives back null, and
		/// string concatenation then treats it as empty.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

	}
}
