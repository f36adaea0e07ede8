using Support;

namespace DBUtility.PhoneInterface
{
	public partial class LanriRix : BasePhoneInterface
	{
		public override System.Data.DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref System.Data.DataTable dtTotal)
		{
			Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			System.Text.StringBuilder stringBuilder = Jonquil.Create();
			string text = "";
			if (Holder1332.AreEqual(UserID, StringTable.GetString(28256)))
			{
				text = StringTable.GetString(2508085);
			}
			else if (Holder1332.AreEqual(ANum, StringTable.GetString(12982)))
			{
				text = StringTable.GetString(2508085);
			}
			else
			{
				text = SentinelHolder013.Format(StringTable.GetString(2508106), SqlText(UserID), StringTable.GetString(4546));
			}
			System.Text.StringBuilder sb = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2508412));
			System.Text.StringBuilder sb2 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2508662));
			System.Text.StringBuilder sb3 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2508856));
			System.Text.StringBuilder sb4 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2508879));
			System.Text.StringBuilder sb5 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2509035));
			System.Text.StringBuilder sb6 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2509169));
			System.Text.StringBuilder sb7 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2509365));
			System.Text.StringBuilder sb8 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2509557));
			System.Text.StringBuilder sb9 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2509636));
			System.Text.StringBuilder sb10 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2509717));
			System.Text.StringBuilder sb11 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2509869));
			System.Text.StringBuilder sb12 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2510055));
			System.Text.StringBuilder sb13 = StringBuilderAppender.Append(stringBuilder, StringConcatenator3.Concat(StringTable.GetString(2510084), text));
			System.Text.StringBuilder sb14 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2510105));
			System.Text.StringBuilder sb15 = stringBuilder;
			string[] obj = StringArrayFactory.Create(IntConstants.GetIndex(240332));
			obj[IntConstants.GetIndex(240336)] = StringTable.GetString(2510126);
			obj[IntConstants.GetIndex(240340)] = SqlText(BeginDate);
			obj[IntConstants.GetIndex(240344)] = StringTable.GetString(323663);
			obj[IntConstants.GetIndex(240348)] = SqlText(EndDate);
			obj[IntConstants.GetIndex(240352)] = StringTable.GetString(2510167);
			obj[IntConstants.GetIndex(240356)] = SqlText(ATypeID_);
			obj[IntConstants.GetIndex(240360)] = StringTable.GetString(102952);
			System.Text.StringBuilder sb16 = StringBuilderAppender.Append(sb15, StringJoiner.Join(obj));
			System.Text.StringBuilder sb17 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2510218));
			System.Text.StringBuilder sb18 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2510343));
			System.Text.StringBuilder sb19 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2510360));
			System.Text.StringBuilder sb20 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2510475));
			System.Text.StringBuilder sb21 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2510609));
			System.Text.StringBuilder sb22 = stringBuilder;
			string[] obj2 = StringArrayFactory.Create(IntConstants.GetIndex(240364));
			obj2[IntConstants.GetIndex(240368)] = StringTable.GetString(2510779);
			obj2[IntConstants.GetIndex(240372)] = SqlText(BeginDate);
			obj2[IntConstants.GetIndex(240376)] = StringTable.GetString(323663);
			obj2[IntConstants.GetIndex(240380)] = SqlText(EndDate);
			obj2[IntConstants.GetIndex(240384)] = StringTable.GetString(3626);
			System.Text.StringBuilder sb23 = StringBuilderAppender.Append(sb22, StringJoiner.Join(obj2));
			System.Text.StringBuilder sb24 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2510957));
			System.Text.StringBuilder sb25 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2511147));
			System.Data.DataTable tableSource = SharedSlot139.CreateTable();
			return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder), tableSource);
		}
		public override System.Data.DataTable GetBillLookFujin(string DbName, string BillNumberID)
		{
			throw Ash.Create();
		}
		public override System.Data.DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int TopCount, string CountNub, string UserId, string BNum)
		{
			Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			System.Data.DataTable tableSource = SharedSlot139.CreateTable();
			System.Text.StringBuilder stringBuilder = Jonquil.Create();
			string text = "";
			string text2 = "";
			string text3 = "";
			if (Holder1332.AreEqual(UserId, StringTable.GetString(28256)))
			{
				text = StringTable.GetString(1325280);
				text2 = StringTable.GetString(389705);
			}
			else if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
			{
				text = StringTable.GetString(1325280);
				text2 = StringTable.GetString(389705);
			}
			else
			{
				text = StringTable.GetString(2511377);
				text3 = SentinelHolder013.Format(StringTable.GetString(1335156), SqlText(UserId), StringTable.GetString(3626));
				text2 = SentinelHolder013.Format(StringTable.GetString(2511651), SqlText(UserId), StringTable.GetString(1325601));
			}
			System.Text.StringBuilder sb = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2511961));
			System.Text.StringBuilder sb2 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1332842));
			System.Text.StringBuilder sb3 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1333214));
			System.Text.StringBuilder sb4 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2512151));
			System.Text.StringBuilder sb5 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1333954));
			System.Text.StringBuilder sb6 = StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(1334322), text, StringTable.GetString(2512523)));
			System.Text.StringBuilder sb7 = stringBuilder;
			object[] array = ObjectArrayFactory.Create(IntConstants.GetIndex(240388));
			array[IntConstants.GetIndex(240392)] = StringTable.GetString(2512552);
			array[IntConstants.GetIndex(240396)] = SqlText(BTypeID_);
			array[IntConstants.GetIndex(240400)] = StringTable.GetString(1287715);
			array[IntConstants.GetIndex(240404)] = TopCount;
			array[IntConstants.GetIndex(240408)] = StringTable.GetString(2512621);
			System.Text.StringBuilder sb8 = StringBuilderAppender.Append(sb7, ScopedHolder093.Join(array));
			System.Text.StringBuilder sb9 = StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(1334620), text2, StringTable.GetString(1334647)));
			System.Text.StringBuilder sb10 = stringBuilder;
			object[] array2 = ObjectArrayFactory.Create(IntConstants.GetIndex(240412));
			array2[IntConstants.GetIndex(240416)] = StringTable.GetString(2512857);
			array2[IntConstants.GetIndex(240420)] = SqlText(BTypeID_);
			array2[IntConstants.GetIndex(240424)] = StringTable.GetString(1287715);
			array2[IntConstants.GetIndex(240428)] = TopCount;
			array2[IntConstants.GetIndex(240432)] = StringTable.GetString(2512930);
			System.Text.StringBuilder sb11 = StringBuilderAppender.Append(sb10, ScopedHolder093.Join(array2));
			System.Text.StringBuilder sb12 = stringBuilder;
			string[] obj = StringArrayFactory.Create(IntConstants.GetIndex(240436));
			obj[IntConstants.GetIndex(240440)] = StringTable.GetString(2512993);
			obj[IntConstants.GetIndex(240444)] = SqlText(BTypeID_);
			obj[IntConstants.GetIndex(240448)] = StringTable.GetString(2513068);
			obj[IntConstants.GetIndex(240452)] = SqlText(BTypeID_);
			obj[IntConstants.GetIndex(240456)] = StringTable.GetString(2513103);
			obj[IntConstants.GetIndex(240460)] = text3;
			System.Text.StringBuilder sb13 = StringBuilderAppender.Append(sb12, StringJoiner.Join(obj));
			return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder), tableSource);
		}
		public override System.Data.DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int CountNub, string UserId, string BNum)
		{
			Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			System.Data.DataTable tableSource = SharedSlot139.CreateTable();
			System.Text.StringBuilder stringBuilder = Jonquil.Create();
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			if (Holder1332.AreEqual(BTypeID_, StringTable.GetString(28256)))
			{
				text4 = StringTable.GetString(195092);
			}
			else
			{
				text4 = SentinelHolder013.Format(StringTable.GetString(1332335), SqlText(BTypeID_), StringTable.GetString(472134));
			}
			if (Holder1332.AreEqual(UserId, StringTable.GetString(28256)))
			{
				text = StringTable.GetString(1325280);
				text2 = StringTable.GetString(389705);
			}
			else if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
			{
				text = StringTable.GetString(1325280);
				text2 = StringTable.GetString(389705);
			}
			else
			{
				text = StringTable.GetString(1332378);
				text3 = SentinelHolder013.Format(StringTable.GetString(1332501), SqlText(UserId), StringTable.GetString(4546));
				text2 = SentinelHolder013.Format(StringTable.GetString(1332536), SqlText(UserId), StringTable.GetString(1325601));
			}
			System.Text.StringBuilder sb = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1332670));
			System.Text.StringBuilder sb2 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1332842));
			System.Text.StringBuilder sb3 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1333214));
			System.Text.StringBuilder sb4 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1333584));
			System.Text.StringBuilder sb5 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1333954));
			System.Text.StringBuilder sb6 = StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(1334322), text, StringTable.GetString(1334337)));
			System.Text.StringBuilder sb7 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1334362));
			System.Text.StringBuilder sb8 = StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(1334620), text2, StringTable.GetString(1334647)));
			System.Text.StringBuilder sb9 = StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1334716));
			System.Text.StringBuilder sb10 = StringBuilderAppender.Append(stringBuilder, Nimbus.Append(StringTable.GetString(1334813), text4, text3, StringTable.GetString(1334858)));
			return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder), tableSource);
		}
	}
}
