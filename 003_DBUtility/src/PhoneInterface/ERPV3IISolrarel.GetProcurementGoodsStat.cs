/*
 * Builds one SQL query from a database name, a date range and a set of type filters, runs it, and
 * returns the resulting DataTable. The caller's user settings are loaded first into the PNum, BNum
 * and ENum fields, among others. Those flags, together with whether UserId equals a fixed string,
 * choose the per-user filter fragments. The fragments and the escaped parameters are interleaved
 * with fixed StringTable text in a StringBuilder, in a strict append order, and the finished text
 * is sent to the database chosen by DbName.
 */
using Support;
using System.Data;
using System.Text;
namespace DBUtility.PhoneInterface
{
	public partial class ERPV3IISolrarel : BasePhoneInterface
	{
		public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
		{
			// This call must come before the branches below because it fills PNum, BNum, KNum,
			// ANum, SNum and ENum by reference; only PNum, BNum and ENum are read in this method.
			// It receives UserId before escaping.
			Fuchsia.Load(this, DbName, UserId, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
			// Each value spliced into the query text goes through EscapeSqlLiteral first. UserId
			// is escaped too, so the equality test below compares the escaped form.
			UserId = EscapeSqlLiteral(UserId); BeginDate = EscapeSqlLiteral(BeginDate); EndDate = EscapeSqlLiteral(EndDate); PTypeID_ = EscapeSqlLiteral(PTypeID_);
			BTypeID_ = EscapeSqlLiteral(BTypeID_); KTypeID_ = EscapeSqlLiteral(KTypeID_); ETypeID = EscapeSqlLiteral(ETypeID); DTypeID_ = EscapeSqlLiteral(DTypeID_);
			DataTable @null = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			// text, str, str3, str4 and text2 are filter fragments chosen below, and any left
			// empty adds nothing when concatenated. str2 is appended at the very end as it stands.
			string text = "";
			string str = "";
			string str2 = "";
			string str3 = "";
			string str4 = "";
			string text2 = "";
			// When UserId matches this fixed value, only text and str are set, to the same fixed
			// fragments the other branch uses when the flags match. str3, str4 and text2 stay
			// empty.
			if (UserId == StringTable.GetString(38804))
			{
				text = StringTable.GetString(1284719);
				str = StringTable.GetString(389705);
			}
			else
			{
				// Each flag is compared with the same fixed string. A match selects a fixed
				// fragment, and a mismatch selects fragments that embed the escaped UserId.
				if (this.PNum == StringTable.GetString(12982))
				{
					text = StringTable.GetString(1284719);
				}
				else
				{
					text = string.Concat(StringTable.GetString(1284801), UserId, StringTable.GetString(3626));
					text2 = string.Concat(StringTable.GetString(1335156), UserId, StringTable.GetString(4546));
				}
				// str has three outcomes: a fixed fragment when BNum matches, UserId embedded once
				// when only PNum matches, and the array form below, which embeds UserId twice,
				// when neither matches.
				if (this.BNum == StringTable.GetString(12982))
				{
					str = StringTable.GetString(389705);
				}
				else if (this.PNum == StringTable.GetString(12982))
				{
					str = string.Concat(StringTable.GetString(1418852), UserId, StringTable.GetString(150322));
				}
				else
				{
					// Array slots come from IntConstants, and string.Concat joins them in slot
					// order, so the slot indices decide where each piece lands in the result.
					string[] synthesis = new string[IntConstants.GetIndex(198632)];
					synthesis[IntConstants.GetIndex(198636)] = StringTable.GetString(1418975);
					synthesis[IntConstants.GetIndex(198640)] = UserId;
					synthesis[IntConstants.GetIndex(198644)] = StringTable.GetString(1335565);
					synthesis[IntConstants.GetIndex(198648)] = UserId;
					synthesis[IntConstants.GetIndex(198652)] = StringTable.GetString(150322);
					str = string.Concat(synthesis);
				}
				// A matching ENum sets str3 to a fixed fragment and leaves str4 empty; otherwise
				// str3 takes another fragment and str4 carries UserId.
				if (this.ENum == StringTable.GetString(12982))
				{
					str3 = StringTable.GetString(195092);
				}
				else
				{
					str3 = StringTable.GetString(1335602);
					str4 = string.Concat(StringTable.GetString(1335717), UserId, StringTable.GetString(3626));
				}
			}
			// The appends below must keep their order, since each fragment continues the text of
			// the one before it.
			stringBuilder.Append(StringTable.GetString(1999986));
			stringBuilder.Append(StringTable.GetString(1419529));
			stringBuilder.Append(StringTable.GetString(2000326));
			stringBuilder.Append(StringTable.GetString(2000770));
			stringBuilder.Append(StringTable.GetString(1509312));
			stringBuilder.Append(StringTable.GetString(1420825));
			stringBuilder.Append(string.Concat(StringTable.GetString(1327464), text, StringTable.GetString(2001214)));
			stringBuilder.Append(StringTable.GetString(2001245));
			stringBuilder.Append(StringTable.GetString(2001491));
			// j is stored as an object and turned into text by string.Concat, so for j = 10 that
			// slot contributes "10". The same PTypeID_ and j pair is repeated in two later blocks.
			object[] topParts = new object[IntConstants.GetIndex(198656)];
			topParts[IntConstants.GetIndex(198660)] = StringTable.GetString(1421032);
			topParts[IntConstants.GetIndex(198664)] = PTypeID_;
			topParts[IntConstants.GetIndex(198668)] = StringTable.GetString(1287715);
			topParts[IntConstants.GetIndex(198672)] = j;
			topParts[IntConstants.GetIndex(198676)] = StringTable.GetString(1421103);
			stringBuilder.Append(string.Concat(topParts));
			// str3 and str are placed here, ahead of the PTypeID_ value.
			string[] filterParts = new string[IntConstants.GetIndex(198680)];
			filterParts[IntConstants.GetIndex(198684)] = StringTable.GetString(2001606);
			filterParts[IntConstants.GetIndex(198688)] = str3;
			filterParts[IntConstants.GetIndex(198692)] = StringTable.GetString(2001878);
			filterParts[IntConstants.GetIndex(198696)] = str;
			filterParts[IntConstants.GetIndex(198700)] = StringTable.GetString(2001967);
			filterParts[IntConstants.GetIndex(198704)] = PTypeID_;
			filterParts[IntConstants.GetIndex(198708)] = StringTable.GetString(2002040);
			stringBuilder.Append(string.Concat(filterParts));
			// str4 follows a fixed fragment; when str4 is empty only the fixed fragment remains.
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1421741), str4));
			// BeginDate and EndDate are spliced in as given, after escaping. No date parsing
			// happens here, so their format must already fit the query text.
			string[] dateParts = new string[IntConstants.GetIndex(198712)];
			dateParts[IntConstants.GetIndex(198716)] = StringTable.GetString(1421814);
			dateParts[IntConstants.GetIndex(198720)] = BeginDate;
			dateParts[IntConstants.GetIndex(198724)] = StringTable.GetString(1416180);
			dateParts[IntConstants.GetIndex(198728)] = EndDate;
			dateParts[IntConstants.GetIndex(198732)] = StringTable.GetString(1416221);
			dateParts[IntConstants.GetIndex(198736)] = BTypeID_;
			dateParts[IntConstants.GetIndex(198740)] = StringTable.GetString(472134);
			stringBuilder.Append(string.Concat(dateParts));
			string[] typeParts = new string[IntConstants.GetIndex(198744)];
			typeParts[IntConstants.GetIndex(198748)] = StringTable.GetString(1416336);
			typeParts[IntConstants.GetIndex(198752)] = KTypeID_;
			typeParts[IntConstants.GetIndex(198756)] = StringTable.GetString(1959928);
			typeParts[IntConstants.GetIndex(198760)] = ETypeID;
			typeParts[IntConstants.GetIndex(198764)] = StringTable.GetString(1421898);
			typeParts[IntConstants.GetIndex(198768)] = DTypeID_;
			typeParts[IntConstants.GetIndex(198772)] = StringTable.GetString(102952);
			stringBuilder.Append(string.Concat(typeParts));
			object[] secondTopParts = new object[IntConstants.GetIndex(198776)];
			secondTopParts[IntConstants.GetIndex(198780)] = StringTable.GetString(1421947);
			secondTopParts[IntConstants.GetIndex(198784)] = PTypeID_;
			secondTopParts[IntConstants.GetIndex(198788)] = StringTable.GetString(1287715);
			secondTopParts[IntConstants.GetIndex(198792)] = j;
			secondTopParts[IntConstants.GetIndex(198796)] = StringTable.GetString(2002274);
			stringBuilder.Append(string.Concat(secondTopParts));
			stringBuilder.Append(StringTable.GetString(2002319));
			object[] thirdTopParts = new object[IntConstants.GetIndex(198800)];
			thirdTopParts[IntConstants.GetIndex(198804)] = StringTable.GetString(1422022);
			thirdTopParts[IntConstants.GetIndex(198808)] = PTypeID_;
			thirdTopParts[IntConstants.GetIndex(198812)] = StringTable.GetString(1287715);
			thirdTopParts[IntConstants.GetIndex(198816)] = j;
			thirdTopParts[IntConstants.GetIndex(198820)] = StringTable.GetString(1627763);
			stringBuilder.Append(string.Concat(thirdTopParts));
			stringBuilder.Append(StringTable.GetString(2002382));
			// PTypeID_ appears twice more here, followed by text2 and then str2, either of which
			// may be empty.
			string[] tailParts = new string[IntConstants.GetIndex(198824)];
			tailParts[IntConstants.GetIndex(198828)] = StringTable.GetString(2002429);
			tailParts[IntConstants.GetIndex(198832)] = PTypeID_;
			tailParts[IntConstants.GetIndex(198836)] = StringTable.GetString(1289638);
			tailParts[IntConstants.GetIndex(198840)] = PTypeID_;
			tailParts[IntConstants.GetIndex(198844)] = StringTable.GetString(2002462);
			tailParts[IntConstants.GetIndex(198848)] = text2;
			tailParts[IntConstants.GetIndex(198852)] = StringTable.GetString(195092);
			tailParts[IntConstants.GetIndex(198856)] = str2;
			stringBuilder.Append(string.Concat(tailParts));
			// SingletonHolder116.ToText turns the builder into the query text, and the empty @null
			// table goes along as the second argument. The method returns what QueryDataTable
			// returns.
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), @null);
		}
	}
}
