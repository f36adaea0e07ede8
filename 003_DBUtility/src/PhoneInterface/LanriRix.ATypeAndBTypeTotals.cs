/*
 * Builds and runs report queries against the database named by DbName. Each query is assembled in
 * one StringBuilder from StringTable fragments and caller values passed through SqlText, then run
 * with DbHelperSQL.getDataBase(DbName).QueryDataTable into a new DataTable. Each query method
 * first calls Fuchsia.Load with the instance and the PNum, BNum, KNum, ANum, SNum and ENum values
 * by reference. Where a method has a BNum parameter, that parameter takes the field's place. Each
 * method then branches on the user or one of those loaded values to pick filter fragments.
 * GetBillLookFujin runs no query and throws instead.
 */
using Support;

namespace DBUtility.PhoneInterface
{
	public partial class LanriRix : BasePhoneInterface
	{
		public override System.Data.DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref System.Data.DataTable dtTotal)
		{
			// Load runs before the filter choice because the ANum branch below reads whatever
			// value Load leaves in the ANum field.
			Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			string text = "";
			// Three-way choice of the filter fragment. The first two branches produce the same
			// fragment, so a UserID equal to the first StringTable entry or an ANum equal to the
			// second both take it. Any other user gets a fragment that embeds UserID through
			// SqlText.
			if (UserID == StringTable.GetString(28256))
			{
				text = StringTable.GetString(2508085);
			}
			else if (ANum == StringTable.GetString(12982))
			{
				text = StringTable.GetString(2508085);
			}
			else
			{
				text = string.Concat(StringTable.GetString(2508106), SqlText(UserID), StringTable.GetString(4546));
			}
			// Fragments are appended in a fixed order, and the SQL text depends on that order, so
			// moving or inserting an Append changes the statement. Every Append returns the same
			// builder, so all the sb locals refer to stringBuilder.
			System.Text.StringBuilder sb = stringBuilder.Append(StringTable.GetString(2508412));
			System.Text.StringBuilder sb2 = stringBuilder.Append(StringTable.GetString(2508662));
			System.Text.StringBuilder sb3 = stringBuilder.Append(StringTable.GetString(2508856));
			System.Text.StringBuilder sb4 = stringBuilder.Append(StringTable.GetString(2508879));
			System.Text.StringBuilder sb5 = stringBuilder.Append(StringTable.GetString(2509035));
			System.Text.StringBuilder sb6 = stringBuilder.Append(StringTable.GetString(2509169));
			System.Text.StringBuilder sb7 = stringBuilder.Append(StringTable.GetString(2509365));
			System.Text.StringBuilder sb8 = stringBuilder.Append(StringTable.GetString(2509557));
			System.Text.StringBuilder sb9 = stringBuilder.Append(StringTable.GetString(2509636));
			System.Text.StringBuilder sb10 = stringBuilder.Append(StringTable.GetString(2509717));
			System.Text.StringBuilder sb11 = stringBuilder.Append(StringTable.GetString(2509869));
			System.Text.StringBuilder sb12 = stringBuilder.Append(StringTable.GetString(2510055));
			// The filter text chosen above is spliced in here, directly after its prefix fragment.
			System.Text.StringBuilder sb13 = stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2510084), text));
			System.Text.StringBuilder sb14 = stringBuilder.Append(StringTable.GetString(2510105));
			System.Text.StringBuilder sb15 = stringBuilder;
			// Slots are filled through IntConstants indices, and string.Concat joins them in array
			// order. This interleaves fixed fragments with the BeginDate, EndDate and ATypeID_
			// values.
			string[] obj = new string[IntConstants.GetIndex(240332)];
			obj[IntConstants.GetIndex(240336)] = StringTable.GetString(2510126);
			obj[IntConstants.GetIndex(240340)] = SqlText(BeginDate);
			obj[IntConstants.GetIndex(240344)] = StringTable.GetString(323663);
			obj[IntConstants.GetIndex(240348)] = SqlText(EndDate);
			obj[IntConstants.GetIndex(240352)] = StringTable.GetString(2510167);
			obj[IntConstants.GetIndex(240356)] = SqlText(ATypeID_);
			obj[IntConstants.GetIndex(240360)] = StringTable.GetString(102952);
			System.Text.StringBuilder sb16 = sb15.Append(string.Concat(obj));
			System.Text.StringBuilder sb17 = stringBuilder.Append(StringTable.GetString(2510218));
			System.Text.StringBuilder sb18 = stringBuilder.Append(StringTable.GetString(2510343));
			System.Text.StringBuilder sb19 = stringBuilder.Append(StringTable.GetString(2510360));
			System.Text.StringBuilder sb20 = stringBuilder.Append(StringTable.GetString(2510475));
			System.Text.StringBuilder sb21 = stringBuilder.Append(StringTable.GetString(2510609));
			System.Text.StringBuilder sb22 = stringBuilder;
			// This second date-bounded block reuses BeginDate and EndDate with the same separator
			// fragment as the first block, but it does not include ATypeID_.
			string[] obj2 = new string[IntConstants.GetIndex(240364)];
			obj2[IntConstants.GetIndex(240368)] = StringTable.GetString(2510779);
			obj2[IntConstants.GetIndex(240372)] = SqlText(BeginDate);
			obj2[IntConstants.GetIndex(240376)] = StringTable.GetString(323663);
			obj2[IntConstants.GetIndex(240380)] = SqlText(EndDate);
			obj2[IntConstants.GetIndex(240384)] = StringTable.GetString(3626);
			System.Text.StringBuilder sb23 = sb22.Append(string.Concat(obj2));
			System.Text.StringBuilder sb24 = stringBuilder.Append(StringTable.GetString(2510957));
			System.Text.StringBuilder sb25 = stringBuilder.Append(StringTable.GetString(2511147));
			System.Data.DataTable tableSource = new System.Data.DataTable();
			// SingletonHolder116.ToText renders the finished builder, and the table from
			// QueryDataTable is returned as is.
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), tableSource);
		}
		public override System.Data.DataTable GetBillLookFujin(string DbName, string BillNumberID)
		{
			// Throws the exception returned by Ash.Create, so callers of this override get no
			// table.
			throw Ash.Create();
		}
		public override System.Data.DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int TopCount, string CountNub, string UserId, string BNum)
		{
			// BNum here is the method parameter, not the field. Load receives the parameter by
			// reference, so the check below compares whatever value it holds after Load returns.
			Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			System.Data.DataTable tableSource = new System.Data.DataTable();
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			string text = "";
			string text2 = "";
			string text3 = "";
			// Same three-way pattern as the A-type method, keyed on BNum, but it yields up to
			// three fragments. The first two branches set text and text2 and leave text3 empty.
			// Any other user gets text plus a text2 and a text3 built around UserId.
			if (UserId == StringTable.GetString(28256))
			{
				text = StringTable.GetString(1325280);
				text2 = StringTable.GetString(389705);
			}
			else if (BNum == StringTable.GetString(12982))
			{
				text = StringTable.GetString(1325280);
				text2 = StringTable.GetString(389705);
			}
			else
			{
				text = StringTable.GetString(2511377);
				text3 = string.Concat(StringTable.GetString(1335156), SqlText(UserId), StringTable.GetString(3626));
				text2 = string.Concat(StringTable.GetString(2511651), SqlText(UserId), StringTable.GetString(1325601));
			}
			System.Text.StringBuilder sb = stringBuilder.Append(StringTable.GetString(2511961));
			System.Text.StringBuilder sb2 = stringBuilder.Append(StringTable.GetString(1332842));
			System.Text.StringBuilder sb3 = stringBuilder.Append(StringTable.GetString(1333214));
			System.Text.StringBuilder sb4 = stringBuilder.Append(StringTable.GetString(2512151));
			System.Text.StringBuilder sb5 = stringBuilder.Append(StringTable.GetString(1333954));
			System.Text.StringBuilder sb6 = stringBuilder.Append(string.Concat(StringTable.GetString(1334322), text, StringTable.GetString(2512523)));
			System.Text.StringBuilder sb7 = stringBuilder;
			// An object array is used so TopCount can be stored as an int. string.Concat calls
			// ToString on each element, so a TopCount of 10 becomes "10" in the statement.
			object[] array = new object[IntConstants.GetIndex(240388)];
			array[IntConstants.GetIndex(240392)] = StringTable.GetString(2512552);
			array[IntConstants.GetIndex(240396)] = SqlText(BTypeID_);
			array[IntConstants.GetIndex(240400)] = StringTable.GetString(1287715);
			array[IntConstants.GetIndex(240404)] = TopCount;
			array[IntConstants.GetIndex(240408)] = StringTable.GetString(2512621);
			System.Text.StringBuilder sb8 = sb7.Append(string.Concat(array));
			System.Text.StringBuilder sb9 = stringBuilder.Append(string.Concat(StringTable.GetString(1334620), text2, StringTable.GetString(1334647)));
			System.Text.StringBuilder sb10 = stringBuilder;
			// This second block repeats the BTypeID_ and TopCount pair with different surrounding
			// fragments, after the text2 fragment has been spliced in.
			object[] array2 = new object[IntConstants.GetIndex(240412)];
			array2[IntConstants.GetIndex(240416)] = StringTable.GetString(2512857);
			array2[IntConstants.GetIndex(240420)] = SqlText(BTypeID_);
			array2[IntConstants.GetIndex(240424)] = StringTable.GetString(1287715);
			array2[IntConstants.GetIndex(240428)] = TopCount;
			array2[IntConstants.GetIndex(240432)] = StringTable.GetString(2512930);
			System.Text.StringBuilder sb11 = sb10.Append(string.Concat(array2));
			System.Text.StringBuilder sb12 = stringBuilder;
			// BTypeID_ appears twice in this block, and text3 is placed last. When either of the
			// first two user branches ran, text3 is empty and the statement ends with the
			// preceding fixed fragment.
			string[] obj = new string[IntConstants.GetIndex(240436)];
			obj[IntConstants.GetIndex(240440)] = StringTable.GetString(2512993);
			obj[IntConstants.GetIndex(240444)] = SqlText(BTypeID_);
			obj[IntConstants.GetIndex(240448)] = StringTable.GetString(2513068);
			obj[IntConstants.GetIndex(240452)] = SqlText(BTypeID_);
			obj[IntConstants.GetIndex(240456)] = StringTable.GetString(2513103);
			obj[IntConstants.GetIndex(240460)] = text3;
			System.Text.StringBuilder sb13 = sb12.Append(string.Concat(obj));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), tableSource);
		}
		public override System.Data.DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int CountNub, string UserId, string BNum)
		{
			// As in GetBTypeAPTotalReport, Load receives the BNum parameter by reference, and the
			// user branch below reads it afterwards.
			Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			System.Data.DataTable tableSource = new System.Data.DataTable();
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			// text4 is chosen from BTypeID_ first. A value equal to the first StringTable entry
			// takes a fixed fragment, and any other value is passed through SqlText into a
			// specific fragment.
			if (BTypeID_ == StringTable.GetString(28256))
			{
				text4 = StringTable.GetString(195092);
			}
			else
			{
				text4 = string.Concat(StringTable.GetString(1332335), SqlText(BTypeID_), StringTable.GetString(472134));
			}
			// The user choice mirrors GetBTypeAPTotalReport, but the third branch builds its own
			// text, text2 and text3 fragments.
			if (UserId == StringTable.GetString(28256))
			{
				text = StringTable.GetString(1325280);
				text2 = StringTable.GetString(389705);
			}
			else if (BNum == StringTable.GetString(12982))
			{
				text = StringTable.GetString(1325280);
				text2 = StringTable.GetString(389705);
			}
			else
			{
				text = StringTable.GetString(1332378);
				text3 = string.Concat(StringTable.GetString(1332501), SqlText(UserId), StringTable.GetString(4546));
				text2 = string.Concat(StringTable.GetString(1332536), SqlText(UserId), StringTable.GetString(1325601));
			}
			System.Text.StringBuilder sb = stringBuilder.Append(StringTable.GetString(1332670));
			System.Text.StringBuilder sb2 = stringBuilder.Append(StringTable.GetString(1332842));
			System.Text.StringBuilder sb3 = stringBuilder.Append(StringTable.GetString(1333214));
			System.Text.StringBuilder sb4 = stringBuilder.Append(StringTable.GetString(1333584));
			System.Text.StringBuilder sb5 = stringBuilder.Append(StringTable.GetString(1333954));
			// text goes between fixed fragments here, and text2 follows two appends later, so both
			// user fragments sit in fixed positions within the statement.
			System.Text.StringBuilder sb6 = stringBuilder.Append(string.Concat(StringTable.GetString(1334322), text, StringTable.GetString(1334337)));
			System.Text.StringBuilder sb7 = stringBuilder.Append(StringTable.GetString(1334362));
			System.Text.StringBuilder sb8 = stringBuilder.Append(string.Concat(StringTable.GetString(1334620), text2, StringTable.GetString(1334647)));
			System.Text.StringBuilder sb9 = stringBuilder.Append(StringTable.GetString(1334716));
			// text4 and text3 are joined back to back, so the B-type condition always precedes the
			// user condition. In the first two user branches, text3 is empty and only text4
			// contributes.
			System.Text.StringBuilder sb10 = stringBuilder.Append(string.Concat(StringTable.GetString(1334813), text4, text3, StringTable.GetString(1334858)));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), tableSource);
		}
	}
}
