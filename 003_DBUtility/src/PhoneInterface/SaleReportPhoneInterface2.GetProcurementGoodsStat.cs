/*
 * Builds one command text from StringTable fragments, the caller's filter values and
 * user-dependent pieces, then runs it against the named database and returns the result table.
 * Fuchsia.Load first fills the PNum, BNum, ENum and related flag fields for the user. Those flags
 * and the user id decide three fragments that are spliced into the text. Filter values are passed
 * through SqlText and written into the text itself. DbHelperSQL resolves the database and executes
 * the finished text.
 */
using System.Data;
using System.Text;
using System.Linq;
using Support;
namespace DBUtility.PhoneInterface
{
	public partial class SaleReportPhoneInterface2 : BasePhoneInterface
	{
		public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
		{
			// This must run first, because the branches below read PNum, BNum and ENum. It also
			// receives UserId before SqlText is applied to it.
			Fuchsia.Load(this, DbName, UserId, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
			// From here on, every value concatenated into the command uses these SqlText results
			// rather than the caller's raw arguments.
			UserId = SqlText(UserId); BeginDate = SqlText(BeginDate); EndDate = SqlText(EndDate); PTypeID_ = SqlText(PTypeID_);
			BTypeID_ = SqlText(BTypeID_); KTypeID_ = SqlText(KTypeID_); ETypeID = SqlText(ETypeID); DTypeID_ = SqlText(DTypeID_);
			DataTable dataTable = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			// When UserId equals this one entry, text and text2 take fixed fragments and text4
			// stays empty, so no flag field is consulted.
			if (UserId == StringTable.GetString(28256))
			{
				text = StringTable.GetString(1284719);
				text2 = StringTable.GetString(389705);
			}
			else
			{
				// If PNum matches, text uses the same fixed fragment as the first branch and text4
				// stays empty. Otherwise both text and text4 wrap UserId.
				if (this.PNum == StringTable.GetString(12982))
				{
					text = StringTable.GetString(1284719);
				}
				else
				{
					text = string.Concat(StringTable.GetString(1284801), UserId, StringTable.GetString(3626));
					text4 = string.Concat(StringTable.GetString(2002696), UserId, StringTable.GetString(21808));
				}
				// text2 comes from the first test that holds, checked in the order BNum, PNum,
				// ENum. The last two cases embed UserId twice.
				if (this.BNum == StringTable.GetString(12982))
				{
					text2 = StringTable.GetString(389705);
				}
				else if (this.PNum == StringTable.GetString(12982))
				{
					text2 = string.Concat(StringTable.GetString(2798693), UserId, StringTable.GetString(150322));
				}
				else if (this.ENum == StringTable.GetString(12982))
				{
					// The pieces end up in the order of the slots that IntConstants returns, not
					// in the order of these assignments. string.Concat turns any unassigned null
					// slot into an empty string.
					string[] array = new string[IntConstants.GetIndex(258520)];
					array[IntConstants.GetIndex(258524)] = StringTable.GetString(2798816);
					array[IntConstants.GetIndex(258528)] = UserId;
					array[IntConstants.GetIndex(258532)] = StringTable.GetString(1335565);
					array[IntConstants.GetIndex(258536)] = UserId;
					array[IntConstants.GetIndex(258540)] = StringTable.GetString(150322);
					text2 = string.Concat(array);
				}
				else
				{
					// This has the same layout as the ENum case and differs only in its leading
					// fragment.
					string[] array = new string[IntConstants.GetIndex(258544)];
					array[IntConstants.GetIndex(258548)] = StringTable.GetString(2799026);
					array[IntConstants.GetIndex(258552)] = UserId;
					array[IntConstants.GetIndex(258556)] = StringTable.GetString(1335565);
					array[IntConstants.GetIndex(258560)] = UserId;
					array[IntConstants.GetIndex(258564)] = StringTable.GetString(150322);
					text2 = string.Concat(array);
				}
			}
			stringBuilder.Append(StringTable.GetString(1625062));
			stringBuilder.Append(StringTable.GetString(2799322));
			stringBuilder.Append(StringTable.GetString(2799405));
			stringBuilder.Append(StringTable.GetString(2800039));
			// This is the first place a user-dependent fragment is inserted. text is never null,
			// because it has a value on every path above.
			stringBuilder.Append(string.Concat(StringTable.GetString(1327464), text, StringTable.GetString(2001214)));
			// An object array is used so that the int j can be concatenated; string.Concat
			// converts each element with ToString.
			object[] value = new object[IntConstants.GetIndex(258568)];
			value[IntConstants.GetIndex(258572)] = StringTable.GetString(2673711);
			value[IntConstants.GetIndex(258576)] = PTypeID_;
			value[IntConstants.GetIndex(258580)] = StringTable.GetString(1287715);
			// PTypeID_ and j are paired here and again in value2 and value3, so a change to one
			// pairing may need to match the others.
			value[IntConstants.GetIndex(258584)] = j;
			value[IntConstants.GetIndex(258588)] = StringTable.GetString(1421103);
			stringBuilder.Append(string.Concat(value));
			stringBuilder.Append(StringTable.GetString(1421178));
			// text2 is inserted here. When the user-id branch or the BNum branch was taken, it
			// holds a fixed fragment.
			stringBuilder.Append(string.Concat(StringTable.GetString(2800953), text2, StringTable.GetString(2801199)));
			stringBuilder.Append(StringTable.GetString(2801465));
			// BeginDate, EndDate and BTypeID_ are written in as plain text, so their format must
			// already suit the command.
			string[] dateParts = new string[IntConstants.GetIndex(258592)];
			dateParts[IntConstants.GetIndex(258596)] = StringTable.GetString(1421814);
			dateParts[IntConstants.GetIndex(258600)] = BeginDate;
			dateParts[IntConstants.GetIndex(258604)] = StringTable.GetString(1416180);
			dateParts[IntConstants.GetIndex(258608)] = EndDate;
			dateParts[IntConstants.GetIndex(258612)] = StringTable.GetString(2801651);
			dateParts[IntConstants.GetIndex(258616)] = BTypeID_;
			dateParts[IntConstants.GetIndex(258620)] = StringTable.GetString(472134);
			stringBuilder.Append(string.Concat(dateParts));
			// KTypeID_, DTypeID_ and ETypeID are inserted in that order between fixed fragments.
			string[] filterParts = new string[IntConstants.GetIndex(258624)];
			filterParts[IntConstants.GetIndex(258628)] = StringTable.GetString(2801700);
			filterParts[IntConstants.GetIndex(258632)] = KTypeID_;
			filterParts[IntConstants.GetIndex(258636)] = StringTable.GetString(2801741);
			filterParts[IntConstants.GetIndex(258640)] = DTypeID_;
			filterParts[IntConstants.GetIndex(258644)] = StringTable.GetString(2801796);
			filterParts[IntConstants.GetIndex(258648)] = ETypeID;
			filterParts[IntConstants.GetIndex(258652)] = StringTable.GetString(166666);
			stringBuilder.Append(string.Concat(filterParts));
			object[] value2 = new object[IntConstants.GetIndex(258656)];
			value2[IntConstants.GetIndex(258660)] = StringTable.GetString(2801845);
			value2[IntConstants.GetIndex(258664)] = PTypeID_;
			value2[IntConstants.GetIndex(258668)] = StringTable.GetString(1287715);
			value2[IntConstants.GetIndex(258672)] = j;
			value2[IntConstants.GetIndex(258676)] = StringTable.GetString(1380503);
			stringBuilder.Append(string.Concat(value2));
			object[] value3 = new object[IntConstants.GetIndex(258680)];
			value3[IntConstants.GetIndex(258684)] = StringTable.GetString(1422022);
			value3[IntConstants.GetIndex(258688)] = PTypeID_;
			value3[IntConstants.GetIndex(258692)] = StringTable.GetString(1287715);
			value3[IntConstants.GetIndex(258696)] = j;
			value3[IntConstants.GetIndex(258700)] = StringTable.GetString(1627763);
			stringBuilder.Append(string.Concat(value3));
			stringBuilder.Append(StringTable.GetString(2002382));
			// PTypeID_ appears twice, followed by text4 and text3. text4 is empty whenever the
			// user-id branch or the PNum branch was taken.
			string[] groupParts = new string[IntConstants.GetIndex(258704)];
			groupParts[IntConstants.GetIndex(258708)] = StringTable.GetString(2002429);
			groupParts[IntConstants.GetIndex(258712)] = PTypeID_;
			groupParts[IntConstants.GetIndex(258716)] = StringTable.GetString(1289638);
			groupParts[IntConstants.GetIndex(258720)] = PTypeID_;
			groupParts[IntConstants.GetIndex(258724)] = StringTable.GetString(2801918);
			groupParts[IntConstants.GetIndex(258728)] = text4;
			groupParts[IntConstants.GetIndex(258732)] = StringTable.GetString(195092);
			groupParts[IntConstants.GetIndex(258736)] = text3;
			stringBuilder.Append(string.Concat(groupParts));
			// DbName is resolved here, while the raw DbName was already given to Fuchsia.Load
			// above.
			string dbName = DbHelperSQL.getDataBase(DbName);
			string cmdText = SingletonHolder116.ToText(stringBuilder);
			// The new, empty dataTable is handed to Query, and Query's return value becomes the
			// method's result.
			return DbHelperSQL.Query(dbName, cmdText, dataTable);
		}
	}
}
