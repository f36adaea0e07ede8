/*
 * Builds a report query text for a business bill and runs it against the database named by DbName,
 * returning the rows as a DataTable. Every literal fragment of the query comes from
 * Support.StringTable by numeric id through Text, and array sizes and positions come from
 * Support.IntConstants through Slot. GetBusinessBillReport first picks a sort suffix from SortID
 * and a fragment from BillTypeID. It then chooses a query shape by IsBusiness and BillTypeID,
 * splicing in the quote-escaped BillNumberID and BillTypeID. The helpers hold no state.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
namespace DBUtility.PhoneInterface
{
	public partial class DraviDexV40 : BasePhoneInterface
	{
		/// <summary>
		/// Parameters are compared with exact, case-sensitive equality, so a value that differs
		/// only in case or surrounding spaces falls to the later or default branches; only SortID
		/// is trimmed.
		/// </summary>
		public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
		{
			// Escaping happens before any comparison, so the BillTypeID tests below see the
			// escaped value; for example a'b becomes a''b.
			BillTypeID = EscapeQuotes(BillTypeID);
			BillNumberID = EscapeQuotes(BillNumberID);
			StringBuilder stringBuilder = new StringBuilder();
			string text = "";
			// text is the sort suffix appended at the end of every branch except the final
			// fallback; a null SortID, or one matching none of the four table strings, leaves it
			// empty.
			if (SortID != null)
			{
				if (Support.SingletonHolder116.ToText(SortID).Trim() == Text(12982))
				{
					text = Text(1198161);
				}
				else if (Support.SingletonHolder116.ToText(SortID).Trim() == Text(14008))
				{
					text = Text(1198252);
				}
				else if (Support.SingletonHolder116.ToText(SortID).Trim() == Text(14197))
				{
					text = Text(1198343);
				}
				else if (Support.SingletonHolder116.ToText(SortID).Trim() == Text(889))
				{
					text = Text(1198440);
				}
			}
			// text2 starts with a default fragment and is replaced according to BillTypeID; it is
			// spliced into the filter parts only.
			string text2 = Text(1198535);
			string text3 = "";
			string text4 = "";
			string text5 = "";
			string text6 = "";
			// These two checks stand apart from the else-if chain that follows, so a match in that
			// chain replaces what they set.
			if (IsText(BillTypeID, 601))
			{
				text2 = Text(1198552);
			}
			if (IsText(BillTypeID, 677))
			{
				text2 = Text(1198569);
			}
			if (IsText(BillTypeID, 695))
			{
				text2 = Text(1198592);
			}
			else if (IsText(BillTypeID, 665))
			{
				text2 = Text(1198617);
			}
			else if (IsText(BillTypeID, 921))
			{
				text2 = Text(926);
			}
			else if (IsText(BillTypeID, 889))
			{
				text2 = Text(1198632);
			}
			else if (IsText(BillTypeID, 2255) || IsText(BillTypeID, 985))
			{
				text2 = Text(2236);
			}
			else if (IsText(BillTypeID, 2351))
			{
				text2 = Text(1198659);
			}
			else if (IsText(BillTypeID, 2426))
			{
				text2 = Text(1198705);
			}
			else if (IsText(BillTypeID, 2262) || IsText(BillTypeID, 2269))
			{
				text2 = Text(1198676);
			}
			else if (IsText(BillTypeID, 753))
			{
				text2 = Text(1198726);
			}
			else if (IsText(BillTypeID, 2229))
			{
				text2 = Text(1198743);
			}
			// In this case text3, text4, text5 and text6 fill a shared template; for the first
			// group of bill types text4 stays empty, so no bill-number filter goes into that slot.
			if (IsText(IsBusiness, 1198786) || IsText(IsBusiness, 1198805))
			{
				if (IsText(BillTypeID, 889) || IsText(BillTypeID, 921) || IsText(BillTypeID, 2255) || IsText(BillTypeID, 985))
				{
					text3 = Text(1198866);
					text4 = "";
					text5 = Text(1198895);
					text6 = Text(1198930);
				}
				else if (IsText(BillTypeID, 2229))
				{
					// This bill type puts BillNumberID into the filter without the text2 fragment.
					text4 = string.Concat(Text(2846999), BillNumberID, Text(1201532));
					text3 = Text(2847151);
					text5 = Text(1198895);
					text6 = Text(1198930);
				}
				else
				{
					text3 = Text(2769359);
					// The filter is joined from parts whose array length and positions come from
					// Slot; an index outside the length would throw IndexOutOfRangeException.
					string[] filterParts = new string[Slot(262204)];
					filterParts[Slot(262208)] = Text(2847180);
					filterParts[Slot(262212)] = text2;
					filterParts[Slot(262216)] = Text(1201483);
					filterParts[Slot(262220)] = BillNumberID;
					filterParts[Slot(262224)] = Text(1201532);
					text4 = string.Concat(filterParts);
					text5 = Text(2847243);
					text6 = Text(2847719);
				}
				AppendTexts(stringBuilder, 2848339);
				stringBuilder.Append(Support.StringConcatenator3.Concat(Text(2848925), text3));
				stringBuilder.Append(string.Concat(Text(1499606), text5, text6));
				AppendTexts(stringBuilder, 1500036, 2849277);
				stringBuilder.Append(Support.StringConcatenator3.Concat(Text(2849669), text4));
				// The tail holds BillNumberID and BillTypeID followed by the sort suffix in text.
				string[] tailParts = new string[Slot(262228)];
				tailParts[Slot(262232)] = Text(1205695);
				tailParts[Slot(262236)] = BillNumberID;
				tailParts[Slot(262240)] = Text(2850013);
				tailParts[Slot(262244)] = BillTypeID;
				tailParts[Slot(262248)] = Text(1205785);
				tailParts[Slot(262252)] = text;
				stringBuilder.Append(string.Concat(tailParts));
			}
			else if (IsText(IsBusiness, 1198824))
			{
				// One group of bill types uses a fixed body with no text2 fragment; the 753 type
				// and all remaining types add a text2 filter and differ only in the fragments
				// before it.
				if (IsText(BillTypeID, 889) || IsText(BillTypeID, 921) || IsText(BillTypeID, 2255) || IsText(BillTypeID, 985) || IsText(BillTypeID, 665) || IsText(BillTypeID, 677) || IsText(BillTypeID, 695))
				{
					AppendTexts(stringBuilder, 2850048, 2850538, 1499606, 1206942, 1206979, 1500036, 2850894, 2851009, 2851389);
					string[] tailParts = new string[Slot(262256)];
					tailParts[Slot(262260)] = Text(1208016);
					tailParts[Slot(262264)] = BillNumberID;
					tailParts[Slot(262268)] = Text(2850013);
					tailParts[Slot(262272)] = BillTypeID;
					tailParts[Slot(262276)] = Text(1208063);
					tailParts[Slot(262280)] = text;
					stringBuilder.Append(string.Concat(tailParts));
				}
				else if (IsText(BillTypeID, 753))
				{
					AppendTexts(stringBuilder, 2850048, 2851577, 2851927, 2847243, 2847719, 2851970);
					string[] filterParts = new string[Slot(262284)];
					filterParts[Slot(262288)] = Text(2852438);
					filterParts[Slot(262292)] = text2;
					filterParts[Slot(262296)] = Text(1201483);
					filterParts[Slot(262300)] = BillNumberID;
					filterParts[Slot(262304)] = Text(1208132);
					stringBuilder.Append(string.Concat(filterParts));
					AppendTexts(stringBuilder, 2851009, 1211602);
					string[] tailParts = new string[Slot(262308)];
					tailParts[Slot(262312)] = Text(1208016);
					tailParts[Slot(262316)] = BillNumberID;
					tailParts[Slot(262320)] = Text(2850013);
					tailParts[Slot(262324)] = BillTypeID;
					tailParts[Slot(262328)] = Text(1208063);
					tailParts[Slot(262332)] = text;
					stringBuilder.Append(string.Concat(tailParts));
				}
				else
				{
					AppendTexts(stringBuilder, 2850048, 2851577, 2851927, 1499606, 2847243, 2847719, 1500036);
					string[] filterParts = new string[Slot(262336)];
					filterParts[Slot(262340)] = Text(2852438);
					filterParts[Slot(262344)] = text2;
					filterParts[Slot(262348)] = Text(1201483);
					filterParts[Slot(262352)] = BillNumberID;
					filterParts[Slot(262356)] = Text(1208132);
					stringBuilder.Append(string.Concat(filterParts));
					AppendTexts(stringBuilder, 2851009, 1211602);
					string[] tailParts = new string[Slot(262360)];
					tailParts[Slot(262364)] = Text(1208016);
					tailParts[Slot(262368)] = BillNumberID;
					tailParts[Slot(262372)] = Text(2850013);
					tailParts[Slot(262376)] = BillTypeID;
					tailParts[Slot(262380)] = Text(1208063);
					tailParts[Slot(262384)] = text;
					stringBuilder.Append(string.Concat(tailParts));
				}
			}
			else if (IsText(IsBusiness, 1198847))
			{
				// This case puts BillNumberID both in its own filter and in the tail, with a
				// separate closing fragment before the sort suffix.
				AppendTexts(stringBuilder, 2852574, 2853160, 2777453, 1499606, 2853562, 2853603, 2854271, 2854699);
				stringBuilder.Append(string.Concat(Text(1216769), BillNumberID, Text(2855383)));
				string[] tailParts = new string[Slot(262388)];
				tailParts[Slot(262392)] = Text(1205695);
				tailParts[Slot(262396)] = BillNumberID;
				tailParts[Slot(262400)] = Text(2850013);
				tailParts[Slot(262404)] = BillTypeID;
				tailParts[Slot(262408)] = Text(1216986);
				tailParts[Slot(262412)] = text;
				stringBuilder.Append(string.Concat(tailParts));
			}
			else
			{
				// Any other IsBusiness value runs one fixed query text that uses no parameters and
				// no sort suffix.
				AppendTexts(stringBuilder, 45231);
			}
			DataTable result = new DataTable();
			// The new DataTable is handed to QueryDataTable with the built text, and whatever that
			// call returns is the result.
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(Support.SingletonHolder116.ToText(stringBuilder), result);
		}

		private static string Text(int id)
		{
			return Support.StringTable.GetString(id);
		}

		/// <summary>
		/// Compares with string ==, which is ordinal and case-sensitive.
		/// </summary>
		private static bool IsText(string value, int id)
		{
			return value == Text(id);
		}

		/// <summary>
		/// Supplies the array lengths and indices used when joining query parts.
		/// </summary>
		private static int Slot(int id)
		{
			return Support.IntConstants.GetIndex(id);
		}

		/// <summary>
		/// Appends the table strings in argument order, so the order of ids is the order of the
		/// text in the query.
		/// </summary>
		private static void AppendTexts(StringBuilder stringBuilder, params int[] ids)
		{
			foreach (int id in ids)
			{
				stringBuilder.Append(Text(id));
			}
		}

		private static string EscapeQuotes(string value)
		{
			// Null passes through unchanged; otherwise each single quote is doubled.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
