/*
 * Builds the SQL text of a report for one bill from string-table fragments, runs it against the
 * database named by DbName and returns the resulting table. IsBusiness chooses which of three
 * query families is built, with a fixed fallback query for any other value. BillTypeID picks a
 * fragment and decides between two query shapes inside the first two families. SortID picks a
 * fragment that goes last in the query. The bill number and bill type are escaped before they are
 * spliced into the text.
 */
using System;
using System.Data;
using System.Text;
using Support;
namespace DBUtility.PhoneInterface
{
	public partial class SaleReportPhoneInterface2 : BasePhoneInterface
	{
		public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
		{
			bool flag = SingletonHolder116.ToText(string.Concat(BillTypeID, EditionName)).Trim() == "";
			StringBuilder stringBuilder = new StringBuilder();
			string value = "";
			// When SortID is null, or after trimming matches none of the four fragments, value
			// stays empty, so nothing follows the bill type part at the end of the query.
			if (SortID != null)
			{
				// SortID goes through ToText and Trim before each comparison, so surrounding
				// spaces still match.
				if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982))
				{
					value = StringTable.GetString(1198161);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008))
				{
					value = StringTable.GetString(1198252);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
				{
					value = StringTable.GetString(1198343);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
				{
					value = StringTable.GetString(1198440);
				}
			}
			// text starts as a default fragment and is replaced only for the bill types listed
			// below. These comparisons use the raw BillTypeID, before the escaping a few lines
			// down. text is used only in the non-fixed shapes, in key5 and in the columns array.
			string text = StringTable.GetString(1198535);
			string key4 = "";
			string key5 = "";
			string str = "";
			string str2 = "";
			if ((BillTypeID == StringTable.GetString(601)) || (BillTypeID == StringTable.GetString(695)))
			{
				text = StringTable.GetString(1198552);
			}
			else if ((BillTypeID == StringTable.GetString(665)) || (BillTypeID == StringTable.GetString(677)))
			{
				text = StringTable.GetString(1198617);
			}
			else if (BillTypeID == StringTable.GetString(921))
			{
				text = StringTable.GetString(926);
			}
			else if (BillTypeID == StringTable.GetString(889))
			{
				text = StringTable.GetString(1198632);
			}
			else if ((BillTypeID == StringTable.GetString(2255)) || (BillTypeID == StringTable.GetString(985)))
			{
				text = StringTable.GetString(2236);
			}
			// Both ids are escaped here, before either is joined into the query text. Every later
			// use, including the bill type checks in the IsBusiness branches, sees the escaped
			// value.
			BillNumberID = EscapeSqlText(BillNumberID);
			BillTypeID = EscapeSqlText(BillTypeID);
			// These two IsBusiness values share this branch and build the same query.
			if ((IsBusiness == StringTable.GetString(1198786)) || (IsBusiness == StringTable.GetString(1198805)))
			{
				// The four bill types listed here get fixed fragments and an empty key5. Every
				// other type gets a key5 built from text and the bill number.
				if ((BillTypeID == StringTable.GetString(889)) || (BillTypeID == StringTable.GetString(921)) || (BillTypeID == StringTable.GetString(2255)) || (BillTypeID == StringTable.GetString(985)))
				{
					key4 = StringTable.GetString(1198866);
					key5 = "";
					str = StringTable.GetString(1198895);
					str2 = StringTable.GetString(1198930);
				}
				else
				{
					key4 = StringTable.GetString(2769359);
					// The array holds five pieces that string.Concat joins in index order, with
					// text and BillNumberID each placed between fixed fragments.
					string[] array = new string[IntConstants.GetIndex(257256)];
					array[IntConstants.GetIndex(257260)] = StringTable.GetString(2769735);
					array[IntConstants.GetIndex(257264)] = text;
					array[IntConstants.GetIndex(257268)] = StringTable.GetString(2769804);
					array[IntConstants.GetIndex(257272)] = BillNumberID;
					array[IntConstants.GetIndex(257276)] = StringTable.GetString(1201532);
					key5 = string.Concat(array);
					str = StringTable.GetString(2769841);
					str2 = StringTable.GetString(2770293);
				}
				// The fragments are appended in a fixed order, and key4, str, str2 and key5 fill
				// the slots the branch above chose. Reordering these appends changes the query
				// text.
				stringBuilder.Append(StringTable.GetString(2770889));
				stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2771593), key4));
				stringBuilder.Append(string.Concat(StringTable.GetString(1499606), str, str2));
				stringBuilder.Append(StringTable.GetString(1500036));
				stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2771947), key5));
				// This closing part joins the bill number, the bill type and the SortID fragment
				// in that order, so value always ends the statement.
				string[] parts = new string[IntConstants.GetIndex(257280)];
				parts[IntConstants.GetIndex(257284)] = StringTable.GetString(2772645);
				parts[IntConstants.GetIndex(257288)] = BillNumberID;
				parts[IntConstants.GetIndex(257292)] = StringTable.GetString(1205746);
				parts[IntConstants.GetIndex(257296)] = BillTypeID;
				parts[IntConstants.GetIndex(257300)] = StringTable.GetString(1205785);
				parts[IntConstants.GetIndex(257304)] = value;
				stringBuilder.Append(string.Concat(parts));
			}
			else if (IsBusiness == StringTable.GetString(1198824))
			{
				// These are the same four bill types as in the first branch. Here they select a
				// fully fixed query shape with no text fragment.
				if ((BillTypeID == StringTable.GetString(889)) || (BillTypeID == StringTable.GetString(921)) || (BillTypeID == StringTable.GetString(2255)) || (BillTypeID == StringTable.GetString(985)))
				{
					stringBuilder.Append(StringTable.GetString(2772684));
					stringBuilder.Append(StringTable.GetString(2773276));
					stringBuilder.Append(StringTable.GetString(1499606));
					stringBuilder.Append(StringTable.GetString(1206942));
					stringBuilder.Append(StringTable.GetString(1206979));
					stringBuilder.Append(StringTable.GetString(1500036));
					stringBuilder.Append(StringTable.GetString(1207016));
					stringBuilder.Append(StringTable.GetString(2773616));
					stringBuilder.Append(StringTable.GetString(2774036));
					string[] parts = new string[IntConstants.GetIndex(257308)];
					parts[IntConstants.GetIndex(257312)] = StringTable.GetString(2691780);
					parts[IntConstants.GetIndex(257316)] = BillNumberID;
					parts[IntConstants.GetIndex(257320)] = StringTable.GetString(1205746);
					parts[IntConstants.GetIndex(257324)] = BillTypeID;
					parts[IntConstants.GetIndex(257328)] = StringTable.GetString(1208063);
					parts[IntConstants.GetIndex(257332)] = value;
					stringBuilder.Append(string.Concat(parts));
				}
				else
				{
					stringBuilder.Append(StringTable.GetString(2774113));
					stringBuilder.Append(StringTable.GetString(2774813));
					stringBuilder.Append(StringTable.GetString(2775163));
					stringBuilder.Append(StringTable.GetString(1499606));
					stringBuilder.Append(StringTable.GetString(2769841));
					stringBuilder.Append(StringTable.GetString(2770293));
					stringBuilder.Append(StringTable.GetString(1500036));
					// These pieces are joined in index order and place text and BillNumberID
					// between fixed fragments, like key5 in the first branch.
					string[] columns = new string[IntConstants.GetIndex(257336)];
					columns[IntConstants.GetIndex(257340)] = StringTable.GetString(2775539);
					columns[IntConstants.GetIndex(257344)] = text;
					columns[IntConstants.GetIndex(257348)] = StringTable.GetString(2775681);
					columns[IntConstants.GetIndex(257352)] = BillNumberID;
					columns[IntConstants.GetIndex(257356)] = StringTable.GetString(1208132);
					stringBuilder.Append(string.Concat(columns));
					stringBuilder.Append(StringTable.GetString(2775720));
					stringBuilder.Append(StringTable.GetString(2776272));
					// The closing part mirrors the fixed-type case above: bill number, bill type,
					// then value last.
					string[] parts = new string[IntConstants.GetIndex(257360)];
					parts[IntConstants.GetIndex(257364)] = StringTable.GetString(2691780);
					parts[IntConstants.GetIndex(257368)] = BillNumberID;
					parts[IntConstants.GetIndex(257372)] = StringTable.GetString(1205746);
					parts[IntConstants.GetIndex(257376)] = BillTypeID;
					parts[IntConstants.GetIndex(257380)] = StringTable.GetString(1208063);
					parts[IntConstants.GetIndex(257384)] = value;
					stringBuilder.Append(string.Concat(parts));
				}
			}
			else if (IsBusiness == StringTable.GetString(1198847))
			{
				stringBuilder.Append(StringTable.GetString(2776385));
				stringBuilder.Append(StringTable.GetString(2777097));
				stringBuilder.Append(StringTable.GetString(2777453));
				stringBuilder.Append(StringTable.GetString(1499606));
				stringBuilder.Append(StringTable.GetString(1206942));
				stringBuilder.Append(StringTable.GetString(2777833));
				stringBuilder.Append(StringTable.GetString(2778265));
				stringBuilder.Append(StringTable.GetString(2778296));
				stringBuilder.Append(StringTable.GetString(2778846));
				// BillNumberID appears twice in this query: once here and again in the closing
				// part below.
				stringBuilder.Append(string.Concat(StringTable.GetString(2779054), BillNumberID, StringTable.GetString(2779089)));
				string[] parts = new string[IntConstants.GetIndex(257388)];
				parts[IntConstants.GetIndex(257392)] = StringTable.GetString(2772645);
				parts[IntConstants.GetIndex(257396)] = BillNumberID;
				parts[IntConstants.GetIndex(257400)] = StringTable.GetString(1205746);
				parts[IntConstants.GetIndex(257404)] = BillTypeID;
				parts[IntConstants.GetIndex(257408)] = StringTable.GetString(3626);
				parts[IntConstants.GetIndex(257412)] = value;
				stringBuilder.Append(string.Concat(parts));
			}
			else
			{
				// Any other IsBusiness value, including null, runs one fixed query that uses none
				// of the inputs except DbName.
				stringBuilder.Append(StringTable.GetString(45231));
			}
			DataTable dataTable = new DataTable();
			// A new empty DataTable is passed with the built text to QueryDataTable, which runs
			// the query on the database that DbHelperSQL resolves for DbName.
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), dataTable);
		}
	}
}
