/*
 * Runs several report and lookup queries against the database named by DbName, returning
 * DataTables or, in one case, a bool. Each method takes fixed SQL fragments from StringTable,
 * doubles single quotes in caller values, and joins them with String.Concat or a StringBuilder.
 * The text then goes through SingletonHolder116.ToText to DbHelperSQL.getDataBase(DbName). Array
 * sizes and slot positions come from IntConstants.GetIndex rather than literals. The methods share
 * no state; GetWeifang alone runs two queries, and the first decides the shape of the second.
 */
using System;
using Support;
namespace DBUtility.PhoneInterface
{
	public partial class DraviDexV40 : BasePhoneInterface
	{
		/// <summary>
		/// Runs a probe query on edate and the ename filter, then builds one of three second
		/// queries depending on two things: whether the probe returned rows, and whether its first
		/// cell is non-empty. Only the second query's result is returned.
		/// </summary>
		public override System.Data.DataTable GetWeifang(string ename, string edate, string DbName)
		{
			System.Data.DataTable table = new System.Data.DataTable();
			string strSQL2 = "";
			// Single quotes are doubled so a value spliced inside a quoted SQL literal cannot end
			// the literal early; for example O'Neil becomes O''Neil. A null value stays null.
			edate = edate?.Replace("'", "''");
			ename = ename?.Replace("'", "''");
			string text = "";
			string text2 = "";
			string text3 = "";
			// When ename is blank after trimming, text, text2 and text3 stay empty, so the
			// concatenated SQL carries no name condition at all.
			if (ename.Trim() != "")
			{
				text = string.Concat(StringTable.GetString(1310227), ename, StringTable.GetString(3626));
				text3 = string.Concat(StringTable.GetString(1310264), ename, StringTable.GetString(3626));
				text2 = string.Concat(StringTable.GetString(1308796), ename, StringTable.GetString(3626));
			}
			// Fragments are placed by index rather than appended, so their order in the final SQL
			// follows the GetIndex values. String.Concat treats any unfilled (null) slot as an
			// empty string.
			string[] array = new string[IntConstants.GetIndex(266656)];
			array[IntConstants.GetIndex(266660)] = StringTable.GetString(1310301);
			array[IntConstants.GetIndex(266664)] = edate;
			array[IntConstants.GetIndex(266668)] = StringTable.GetString(4546);
			array[IntConstants.GetIndex(266672)] = text3;
			array[IntConstants.GetIndex(266676)] = StringTable.GetString(1310439);
			string strSQL = System.String.Concat(array);
			// Only the first table of the probe's DataSet is read.
			System.Data.DataTable MX = DbHelperSQL.getDataBase(DbName).Query(strSQL).Tables[IntConstants.GetIndex(266680)];
			if (MX.Rows.Count > IntConstants.GetIndex(266684))
			{
				// DBNull.ToString() returns an empty string, so a database NULL in the first cell
				// takes the else branch, the same as an empty value.
				if (MX.Rows[IntConstants.GetIndex(266688)][IntConstants.GetIndex(266692)].ToString() != "")
				{
					string[] array2 = new string[IntConstants.GetIndex(266696)];
					array2[IntConstants.GetIndex(266700)] = StringTable.GetString(1310476);
					array2[IntConstants.GetIndex(266704)] = text;
					array2[IntConstants.GetIndex(266708)] = StringTable.GetString(1310932);
					array2[IntConstants.GetIndex(266712)] = edate;
					array2[IntConstants.GetIndex(266716)] = StringTable.GetString(1310971);
					array2[IntConstants.GetIndex(266720)] = edate;
					array2[IntConstants.GetIndex(266724)] = StringTable.GetString(4546);
					array2[IntConstants.GetIndex(266728)] = text2;
					array2[IntConstants.GetIndex(266732)] = StringTable.GetString(1311165);
					array2[IntConstants.GetIndex(266736)] = edate;
					array2[IntConstants.GetIndex(266740)] = StringTable.GetString(1311541);
					strSQL2 = System.String.Concat(array2);
				}
				else
				{
					// Uses the same leading fragment as the non-empty branch, but with a shorter
					// tail that embeds edate once and omits the text2 filter.
					string[] array3 = new string[IntConstants.GetIndex(266744)];
					array3[IntConstants.GetIndex(266748)] = StringTable.GetString(1310476);
					array3[IntConstants.GetIndex(266752)] = text;
					array3[IntConstants.GetIndex(266756)] = StringTable.GetString(1311703);
					array3[IntConstants.GetIndex(266760)] = edate;
					array3[IntConstants.GetIndex(266764)] = StringTable.GetString(1311740);
					strSQL2 = System.String.Concat(array3);
				}
			}
			else
			{
				// Runs when the probe returns no rows. It uses a different leading fragment but
				// the same filter and edate tail fragment as the empty-cell branch.
				string[] array4 = new string[IntConstants.GetIndex(266768)];
				array4[IntConstants.GetIndex(266772)] = StringTable.GetString(1312068);
				array4[IntConstants.GetIndex(266776)] = text;
				array4[IntConstants.GetIndex(266780)] = StringTable.GetString(1311703);
				array4[IntConstants.GetIndex(266784)] = edate;
				array4[IntConstants.GetIndex(266788)] = StringTable.GetString(1312526);
				strSQL2 = System.String.Concat(array4);
			}
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL2), table);
		}
		/// <summary>
		/// The query text is a single fixed StringTable entry, so the result depends only on the
		/// contents of the selected database.
		/// </summary>
		public override System.Data.DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)
		{
			System.Data.DataTable table = new System.Data.DataTable();
			string strSQL = "";

			strSQL = StringTable.GetString(2684605);
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), table);
		}
		/// <summary>
		/// Like the card-type list, this reads one fixed StringTable query with nothing spliced in.
		/// </summary>
		public override System.Data.DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
		{
			System.Data.DataTable table = new System.Data.DataTable();
			string strSQL = "";

			strSQL = StringTable.GetString(2731869);
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), table);
		}
		/// <summary>
		/// Turns SortID into an ordering tail s, then builds the query from fixed fragments plus
		/// the quote-escaped PTypeID_ and KTypeID_, and returns the first result table.
		/// </summary>
		public override System.Data.DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			string s = "";
			bool flag = SortID != null;
			if (flag)
			{
				// Each test trims the ToText form of SortID, so surrounding spaces do not block a
				// match. The first matching value wins; a null or unmatched SortID leaves s empty.
				bool flag2 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982);
				if (flag2)
				{
					s = StringTable.GetString(1256633);
				}
				else
				{
					bool flag3 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008);
					if (flag3)
					{
						s = StringTable.GetString(1256718);
					}
					else
					{
						bool flag4 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197);
						if (flag4)
						{
							s = StringTable.GetString(1256803);
						}
						else
						{
							bool flag5 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889);
							if (flag5)
							{
								s = StringTable.GetString(1256894);
							}
							else
							{
								bool flag6 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111);
								if (flag6)
								{
									s = StringTable.GetString(1256983);
								}
								else
								{
									bool flag7 = SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(677);
									if (flag7)
									{
										s = StringTable.GetString(1257074);
									}
								}
							}
						}
					}
				}
			}
			stringBuilder.Append(StringTable.GetString(2961502));
			string[] obj = new string[IntConstants.GetIndex(266816)];
			obj[IntConstants.GetIndex(266820)] = StringTable.GetString(2963700);
			obj[IntConstants.GetIndex(266824)] = PTypeID_?.Replace("'", "''");
			obj[IntConstants.GetIndex(266828)] = StringTable.GetString(1428186);
			obj[IntConstants.GetIndex(266832)] = KTypeID_?.Replace("'", "''");
			obj[IntConstants.GetIndex(266836)] = StringTable.GetString(166666);
			stringBuilder.Append(System.String.Concat(obj));
			// s is appended after the last fixed fragment, so with an empty s the query ends at
			// that fragment.
			stringBuilder.Append(System.String.Concat(StringTable.GetString(2963856), s));
			return DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(stringBuilder)).Tables[IntConstants.GetIndex(266840)];
		}
		/// <summary>
		/// Builds a single query in which edate appears twice. The ename conditions text and text2
		/// are spliced in only when ename is non-blank after trimming.
		/// </summary>
		public override System.Data.DataTable GetXuyifang(string ename, string edate, string DbName)
		{
			System.Data.DataTable table = new System.Data.DataTable();
			string strSQL = "";
			edate = edate?.Replace("'", "''");
			ename = ename?.Replace("'", "''");
			string text = "";
			string text2 = "";
			if (ename.Trim() != "")
			{
				text = string.Concat(StringTable.GetString(1308763), ename, StringTable.GetString(4546));
				text2 = string.Concat(StringTable.GetString(1308796), ename, StringTable.GetString(3626));
			}
			string[] array = new string[IntConstants.GetIndex(266844)];
			array[IntConstants.GetIndex(266848)] = StringTable.GetString(1308835);
			array[IntConstants.GetIndex(266852)] = edate;
			array[IntConstants.GetIndex(266856)] = StringTable.GetString(3626);
			array[IntConstants.GetIndex(266860)] = text;
			array[IntConstants.GetIndex(266864)] = StringTable.GetString(1309467);
			array[IntConstants.GetIndex(266868)] = edate;
			array[IntConstants.GetIndex(266872)] = StringTable.GetString(3626);
			array[IntConstants.GetIndex(266876)] = text2;
			array[IntConstants.GetIndex(266880)] = StringTable.GetString(1309761);
			strSQL = System.String.Concat(array);
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSQL), table);
		}
		/// <summary>
		/// Returns the initial result unless the count query's first cell parses as an integer
		/// above the GetIndex threshold.
		/// </summary>
		public override bool ifoverExists(string DbName, string billtypeid, string vchcode)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			// Query text is appended only when billtypeid equals one of the two StringTable
			// values; for any other bill type the StringBuilder stays empty.
			if ((billtypeid == StringTable.GetString(2338)) || (billtypeid == StringTable.GetString(2341)))
			{
				stringBuilder.Append(string.Concat(StringTable.GetString(2723167), vchcode?.Replace("'", "''"), StringTable.GetString(151464)));
			}
			bool result = IntConstants.GetIndex(266884) != 0;
			System.Data.DataTable MX = DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(stringBuilder)).Tables[IntConstants.GetIndex(266888)];
			if (MX.Rows.Count > IntConstants.GetIndex(266892))
			{
				// int.Parse throws FormatException if the first cell is not an integer string, for
				// example a DBNull value, whose ToString() is empty.
				bool flag2 = int.Parse(MX.Rows[IntConstants.GetIndex(266896)][IntConstants.GetIndex(266900)].ToString()) > IntConstants.GetIndex(266904);
				if (flag2)
				{
					result = IntConstants.GetIndex(266908) != 0;
				}
			}
			return result;
		}
	}
}
