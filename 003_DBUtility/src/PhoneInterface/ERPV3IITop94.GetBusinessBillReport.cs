/*
 * Builds a single query text for a business bill report, runs it against the database named by the
 * caller, and returns the resulting table. GetBusinessBillReport first resolves a sort fragment
 * from SortID, a bill-type fragment from BillTypeID, and a grouping flag that covers four bill
 * types. IsBusiness then picks a query layout, and each layout joins fixed fragments with the
 * escaped bill number and bill type. If IsBusiness matches no layout, a single fixed fragment is
 * sent instead. EscapeSqlLiteral is applied to both caller-supplied identifiers before either one
 * enters the text.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	public partial class ERPV3IITop94 : ERPV3IISolrarel
	{
		/// <summary>
		/// DbName only selects the connection through DbHelperSQL.getDataBase. IsBusiness, SortID
		/// and BillTypeID choose which fragments are joined. BillNumberID and BillTypeID are also
		/// embedded, escaped, in the query text.
		/// </summary>
		public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// The escaped copies are used in every concatenation below. The raw BillTypeID is
			// still used for all the comparisons.
			string billNumber = EscapeSqlLiteral(BillNumberID);
			string billType = EscapeSqlLiteral(BillTypeID);
			// Holds the sort fragment. It stays "" when SortID is null or matches none of the four
			// keys, so it adds nothing to the final filter.
			string empty = "";
			if (SortID != null)
			{
				// Trim strips leading and trailing whitespace, so a padded value still matches its
				// key. Comparisons after that are exact and case-sensitive.
				string sort = SortID.ToString().Trim();
				if (sort == StringTable.GetString(12982))
				{
					empty = StringTable.GetString(1198161);
				}
				else if (sort == StringTable.GetString(14008))
				{
					empty = StringTable.GetString(1198252);
				}
				else if (sort == StringTable.GetString(14197))
				{
					empty = StringTable.GetString(1198343);
				}
				else if (sort == StringTable.GetString(889))
				{
					empty = StringTable.GetString(1198440);
				}
			}
			// Default bill-type fragment, kept when BillTypeID matches none of the keys below.
			string text = StringTable.GetString(1198535);
			string text2 = "";
			string text3 = "";
			string text4 = "";
			string text5 = "";
			// These two tests stand outside the else-if chain that starts at the third test. Each
			// matching test overwrites text, so the last matching assignment is the one that is
			// kept.
			if (BillTypeID == StringTable.GetString(601))
			{
				text = StringTable.GetString(1198552);
			}
			if (BillTypeID == StringTable.GetString(677))
			{
				text = StringTable.GetString(1198569);
			}
			if (BillTypeID == StringTable.GetString(695))
			{
				text = StringTable.GetString(1198592);
			}
			else if (BillTypeID == StringTable.GetString(665))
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
			else if (BillTypeID == StringTable.GetString(2255) || BillTypeID == StringTable.GetString(985))
			{
				text = StringTable.GetString(2236);
			}
			else if (BillTypeID == StringTable.GetString(2351))
			{
				text = StringTable.GetString(1198659);
			}
			else if (BillTypeID == StringTable.GetString(2426))
			{
				text = StringTable.GetString(1198705);
			}
			else if (BillTypeID == StringTable.GetString(2262) || BillTypeID == StringTable.GetString(2269))
			{
				text = StringTable.GetString(1198676);
			}
			else if (BillTypeID == StringTable.GetString(753))
			{
				text = StringTable.GetString(1198726);
			}
			else if (BillTypeID == StringTable.GetString(2229))
			{
				text = StringTable.GetString(1198743);
			}

			// Computed once so the first two layouts test the same four keys. The third layout
			// does not read it.
			bool isSalesGroup = BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(2255) || BillTypeID == StringTable.GetString(985);

			// The first layout accepts either of two IsBusiness values. It fills text2 to text5
			// per bill-type group and then appends them in a fixed order.
			if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198805))
			{
				if (isSalesGroup)
				{
					// With text3 left empty, the append that uses text3 contributes only its fixed
					// prefix.
					text2 = StringTable.GetString(1198866);
					text3 = "";
					text4 = StringTable.GetString(1198895);
					text5 = StringTable.GetString(1198930);
				}
				else if (BillTypeID == StringTable.GetString(2229))
				{
					text2 = StringTable.GetString(1198965);
					// The slot count and positions come from IntConstants. string.Concat joins the
					// slots in array order, and the escaped bill number appears twice.
					string[] obj = new string[IntConstants.GetIndex(186592)];
					obj[IntConstants.GetIndex(186596)] = StringTable.GetString(1199323);
					obj[IntConstants.GetIndex(186600)] = billNumber;
					obj[IntConstants.GetIndex(186604)] = StringTable.GetString(1387324);
					obj[IntConstants.GetIndex(186608)] = billNumber;
					obj[IntConstants.GetIndex(186612)] = StringTable.GetString(1199915);
					text3 = string.Concat(obj);
					text4 = StringTable.GetString(1200010);
					text5 = StringTable.GetString(1200466);
				}
				else
				{
					text2 = StringTable.GetString(1201038);
					// This is the only filter in the first layout that embeds the bill-type
					// fragment text, followed by the bill number.
					string[] obj2 = new string[IntConstants.GetIndex(186616)];
					obj2[IntConstants.GetIndex(186620)] = StringTable.GetString(1201418);
					obj2[IntConstants.GetIndex(186624)] = text;
					obj2[IntConstants.GetIndex(186628)] = StringTable.GetString(1201483);
					obj2[IntConstants.GetIndex(186632)] = billNumber;
					obj2[IntConstants.GetIndex(186636)] = StringTable.GetString(1201532);
					text3 = string.Concat(obj2);
					text4 = StringTable.GetString(1201541);
					text5 = StringTable.GetString(1202021);
				}
				// The pieces are joined with nothing between them, so reordering these appends
				// changes the query text itself.
				stringBuilder.Append(StringTable.GetString(1904066));
				stringBuilder.Append(string.Concat(StringTable.GetString(1905048), text2));
				stringBuilder.Append(string.Concat(StringTable.GetString(1203985), text4, text5));
				stringBuilder.Append(StringTable.GetString(1204419));
				stringBuilder.Append(string.Concat(StringTable.GetString(1905424), text3));
				// The closing filter combines the escaped bill number, the escaped bill type and
				// the sort fragment. If BillNumberID was null, its slot is null, and string.Concat
				// treats that as empty.
				string[] obj3 = new string[IntConstants.GetIndex(186640)];
				obj3[IntConstants.GetIndex(186644)] = StringTable.GetString(1205695);
				obj3[IntConstants.GetIndex(186648)] = billNumber;
				obj3[IntConstants.GetIndex(186652)] = StringTable.GetString(1205746);
				obj3[IntConstants.GetIndex(186656)] = billType;
				obj3[IntConstants.GetIndex(186660)] = StringTable.GetString(1205785);
				obj3[IntConstants.GetIndex(186664)] = empty;
				stringBuilder.Append(string.Concat(obj3));
			}
			else if (IsBusiness == StringTable.GetString(1198824))
			{
				// The second layout builds no text3 for the grouped types. Only fixed fragments
				// and the closing filter are appended.
				if (isSalesGroup)
				{
					stringBuilder.Append(StringTable.GetString(1906600));
					stringBuilder.Append(StringTable.GetString(1206582));
					stringBuilder.Append(StringTable.GetString(1203985));
					stringBuilder.Append(StringTable.GetString(1206942));
					stringBuilder.Append(StringTable.GetString(1206979));
					stringBuilder.Append(StringTable.GetString(1204419));
					stringBuilder.Append(StringTable.GetString(1207016));
					stringBuilder.Append(StringTable.GetString(1907264));
					stringBuilder.Append(StringTable.GetString(1211136));
					stringBuilder.Append(StringTable.GetString(1207913));
					string[] obj4 = new string[IntConstants.GetIndex(186668)];
					obj4[IntConstants.GetIndex(186672)] = StringTable.GetString(1208016);
					obj4[IntConstants.GetIndex(186676)] = billNumber;
					obj4[IntConstants.GetIndex(186680)] = StringTable.GetString(1205746);
					obj4[IntConstants.GetIndex(186684)] = billType;
					obj4[IntConstants.GetIndex(186688)] = StringTable.GetString(1208063);
					obj4[IntConstants.GetIndex(186692)] = empty;
					stringBuilder.Append(string.Concat(obj4));
				}
				else if (BillTypeID == StringTable.GetString(753))
				{
					if (BillTypeID == StringTable.GetString(2229))
					{
						string[] obj5 = new string[IntConstants.GetIndex(186696)];
						obj5[IntConstants.GetIndex(186700)] = StringTable.GetString(1199323);
						obj5[IntConstants.GetIndex(186704)] = billNumber;
						obj5[IntConstants.GetIndex(186708)] = StringTable.GetString(1387324);
						obj5[IntConstants.GetIndex(186712)] = billNumber;
						obj5[IntConstants.GetIndex(186716)] = StringTable.GetString(1199915);
						text3 = string.Concat(obj5);
					}
					else
					{
						// Embeds the bill-type fragment and the escaped bill number into text3,
						// which is appended after its fixed prefix further down.
						string[] obj6 = new string[IntConstants.GetIndex(186720)];
						obj6[IntConstants.GetIndex(186724)] = StringTable.GetString(1201418);
						obj6[IntConstants.GetIndex(186728)] = text;
						obj6[IntConstants.GetIndex(186732)] = StringTable.GetString(1201483);
						obj6[IntConstants.GetIndex(186736)] = billNumber;
						obj6[IntConstants.GetIndex(186740)] = StringTable.GetString(1208132);
						text3 = string.Concat(obj6);
					}
					// This sequence matches the one in the final else branch except for the second
					// and fourth fragments after 1209221. Editing one branch therefore does not
					// update the other.
					stringBuilder.Append(StringTable.GetString(1906600));
					stringBuilder.Append(StringTable.GetString(1907552));
					stringBuilder.Append(StringTable.GetString(1209221));
					stringBuilder.Append(StringTable.GetString(1209601));
					stringBuilder.Append(StringTable.GetString(1201541));
					stringBuilder.Append(StringTable.GetString(1210051));
					stringBuilder.Append(StringTable.GetString(1204419));
					stringBuilder.Append(string.Concat(StringTable.GetString(1210691), text3));
					stringBuilder.Append(StringTable.GetString(1387036));
					stringBuilder.Append(StringTable.GetString(1211136));
					stringBuilder.Append(StringTable.GetString(1211602));
					// Same closing filter shape as the grouped case: bill number, bill type, then
					// the sort fragment, each between fixed pieces.
					string[] obj7 = new string[IntConstants.GetIndex(186744)];
					obj7[IntConstants.GetIndex(186748)] = StringTable.GetString(1208016);
					obj7[IntConstants.GetIndex(186752)] = billNumber;
					obj7[IntConstants.GetIndex(186756)] = StringTable.GetString(1205746);
					obj7[IntConstants.GetIndex(186760)] = billType;
					obj7[IntConstants.GetIndex(186764)] = StringTable.GetString(1208063);
					obj7[IntConstants.GetIndex(186768)] = empty;
					stringBuilder.Append(string.Concat(obj7));
				}
				else
				{
					// Chooses between the filter that uses the bill number twice and the filter
					// built from text with the bill number.
					if (BillTypeID == StringTable.GetString(2229))
					{
						string[] obj8 = new string[IntConstants.GetIndex(186772)];
						obj8[IntConstants.GetIndex(186776)] = StringTable.GetString(1199323);
						obj8[IntConstants.GetIndex(186780)] = billNumber;
						obj8[IntConstants.GetIndex(186784)] = StringTable.GetString(1387324);
						obj8[IntConstants.GetIndex(186788)] = billNumber;
						obj8[IntConstants.GetIndex(186792)] = StringTable.GetString(1199915);
						text3 = string.Concat(obj8);
					}
					else
					{
						string[] obj9 = new string[IntConstants.GetIndex(186796)];
						obj9[IntConstants.GetIndex(186800)] = StringTable.GetString(1201418);
						obj9[IntConstants.GetIndex(186804)] = text;
						obj9[IntConstants.GetIndex(186808)] = StringTable.GetString(1201483);
						obj9[IntConstants.GetIndex(186812)] = billNumber;
						obj9[IntConstants.GetIndex(186816)] = StringTable.GetString(1208132);
						text3 = string.Concat(obj9);
					}
					// The appended order must stay aligned with the text3 built just above,
					// because text3 follows the 1210691 fragment directly.
					stringBuilder.Append(StringTable.GetString(1906600));
					stringBuilder.Append(StringTable.GetString(1907552));
					stringBuilder.Append(StringTable.GetString(1209221));
					stringBuilder.Append(StringTable.GetString(1203985));
					stringBuilder.Append(StringTable.GetString(1201541));
					stringBuilder.Append(StringTable.GetString(1202021));
					stringBuilder.Append(StringTable.GetString(1204419));
					stringBuilder.Append(string.Concat(StringTable.GetString(1210691), text3));
					stringBuilder.Append(StringTable.GetString(1387036));
					stringBuilder.Append(StringTable.GetString(1211136));
					stringBuilder.Append(StringTable.GetString(1211602));
					string[] obj10 = new string[IntConstants.GetIndex(186820)];
					obj10[IntConstants.GetIndex(186824)] = StringTable.GetString(1208016);
					obj10[IntConstants.GetIndex(186828)] = billNumber;
					obj10[IntConstants.GetIndex(186832)] = StringTable.GetString(1205746);
					obj10[IntConstants.GetIndex(186836)] = billType;
					obj10[IntConstants.GetIndex(186840)] = StringTable.GetString(1208063);
					obj10[IntConstants.GetIndex(186844)] = empty;
					stringBuilder.Append(string.Concat(obj10));
				}
			}
			else if (IsBusiness == StringTable.GetString(1198847))
			{
				// The third layout ignores isSalesGroup, text and text3. It embeds the bill number
				// once inside the fixed pieces and again in the closing filter.
				stringBuilder.Append(StringTable.GetString(1907926));
				stringBuilder.Append(StringTable.GetString(1908928));
				stringBuilder.Append(StringTable.GetString(1213283));
				stringBuilder.Append(StringTable.GetString(1213667));
				stringBuilder.Append(StringTable.GetString(1503186));
				stringBuilder.Append(StringTable.GetString(1909330));
				stringBuilder.Append(StringTable.GetString(1909806));
				stringBuilder.Append(StringTable.GetString(1910526));
				// The escaped bill number sits between two fixed fragments, so a quote in it
				// cannot end the surrounding literal early.
				stringBuilder.Append(string.Concat(StringTable.GetString(1216769), billNumber, StringTable.GetString(1910882)));
				string[] obj11 = new string[IntConstants.GetIndex(186848)];
				obj11[IntConstants.GetIndex(186852)] = StringTable.GetString(1205695);
				obj11[IntConstants.GetIndex(186856)] = billNumber;
				obj11[IntConstants.GetIndex(186860)] = StringTable.GetString(1205746);
				obj11[IntConstants.GetIndex(186864)] = billType;
				obj11[IntConstants.GetIndex(186868)] = StringTable.GetString(1216986);
				obj11[IntConstants.GetIndex(186872)] = empty;
				stringBuilder.Append(string.Concat(obj11));
			}
			else
			{
				// For any other IsBusiness value, including null, only this fixed fragment is
				// sent. No bill values or sort fragment are included.
				stringBuilder.Append(StringTable.GetString(45231));
			}
			// A new, empty DataTable is passed to QueryDataTable together with the built text. The
			// table that call returns is what the caller receives.
			DataTable dtEmpty = new DataTable();
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dtEmpty);
		}

		/// <summary>
		/// Doubles every apostrophe, so "O'Neil" becomes "O''Neil", and leaves all other characters
		/// untouched. A null input returns null, which the later concatenations treat as an empty
		/// string.
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
