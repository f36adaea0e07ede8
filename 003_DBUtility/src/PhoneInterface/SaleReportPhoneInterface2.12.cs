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
			bool flag = Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(StringConcatenator2.Concat(BillTypeID, EditionName))), "");
			StringBuilder stringBuilder = Jonquil.Create();
			string value = "";
			if (SortID != null)
			{
				if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(12982)))
				{
					value = StringTable.GetString(1198161);
				}
				else if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(14008)))
				{
					value = StringTable.GetString(1198252);
				}
				else if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(14197)))
				{
					value = StringTable.GetString(1198343);
				}
				else if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(889)))
				{
					value = StringTable.GetString(1198440);
				}
			}
			string text = StringTable.GetString(1198535);
			string key4 = "";
			string key5 = "";
			string str = "";
			string str2 = "";
			if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(601)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(695)))
			{
				text = StringTable.GetString(1198552);
			}
			else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(665)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(677)))
			{
				text = StringTable.GetString(1198617);
			}
			else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(921)))
			{
				text = StringTable.GetString(926);
			}
			else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(889)))
			{
				text = StringTable.GetString(1198632);
			}
			else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(2255)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(985)))
			{
				text = StringTable.GetString(2236);
			}
			BillNumberID = EscapeSqlText(BillNumberID);
			BillTypeID = EscapeSqlText(BillTypeID);
			if (Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198786)) || Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198805)))
			{
				if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(889)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(921)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(2255)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(985)))
				{
					key4 = StringTable.GetString(1198866);
					key5 = "";
					str = StringTable.GetString(1198895);
					str2 = StringTable.GetString(1198930);
				}
				else
				{
					key4 = StringTable.GetString(2769359);
					string[] array = StringArrayFactory.CreateArray(IntConstants.GetIndex(257256));
					array[IntConstants.GetIndex(257260)] = StringTable.GetString(2769735);
					array[IntConstants.GetIndex(257264)] = text;
					array[IntConstants.GetIndex(257268)] = StringTable.GetString(2769804);
					array[IntConstants.GetIndex(257272)] = BillNumberID;
					array[IntConstants.GetIndex(257276)] = StringTable.GetString(1201532);
					key5 = StringJoiner.Join(array);
					str = StringTable.GetString(2769841);
					str2 = StringTable.GetString(2770293);
				}
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2770889));
				StringBuilderAppender.Append(stringBuilder, StringConcatenator3.Concat(StringTable.GetString(2771593), key4));
				StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(1499606), str, str2));
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1500036));
				StringBuilderAppender.Append(stringBuilder, StringConcatenator3.Concat(StringTable.GetString(2771947), key5));
				string[] parts = StringArrayFactory.CreateArray(IntConstants.GetIndex(257280));
				parts[IntConstants.GetIndex(257284)] = StringTable.GetString(2772645);
				parts[IntConstants.GetIndex(257288)] = BillNumberID;
				parts[IntConstants.GetIndex(257292)] = StringTable.GetString(1205746);
				parts[IntConstants.GetIndex(257296)] = BillTypeID;
				parts[IntConstants.GetIndex(257300)] = StringTable.GetString(1205785);
				parts[IntConstants.GetIndex(257304)] = value;
				StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(parts));
			}
			else if (Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198824)))
			{
				if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(889)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(921)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(2255)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(985)))
				{
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2772684));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2773276));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1499606));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1206942));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1206979));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1500036));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1207016));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2773616));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2774036));
					string[] parts = StringArrayFactory.CreateArray(IntConstants.GetIndex(257308));
					parts[IntConstants.GetIndex(257312)] = StringTable.GetString(2691780);
					parts[IntConstants.GetIndex(257316)] = BillNumberID;
					parts[IntConstants.GetIndex(257320)] = StringTable.GetString(1205746);
					parts[IntConstants.GetIndex(257324)] = BillTypeID;
					parts[IntConstants.GetIndex(257328)] = StringTable.GetString(1208063);
					parts[IntConstants.GetIndex(257332)] = value;
					StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(parts));
				}
				else
				{
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2774113));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2774813));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2775163));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1499606));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2769841));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2770293));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1500036));
					string[] columns = StringArrayFactory.CreateArray(IntConstants.GetIndex(257336));
					columns[IntConstants.GetIndex(257340)] = StringTable.GetString(2775539);
					columns[IntConstants.GetIndex(257344)] = text;
					columns[IntConstants.GetIndex(257348)] = StringTable.GetString(2775681);
					columns[IntConstants.GetIndex(257352)] = BillNumberID;
					columns[IntConstants.GetIndex(257356)] = StringTable.GetString(1208132);
					StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(columns));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2775720));
					StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2776272));
					string[] parts = StringArrayFactory.CreateArray(IntConstants.GetIndex(257360));
					parts[IntConstants.GetIndex(257364)] = StringTable.GetString(2691780);
					parts[IntConstants.GetIndex(257368)] = BillNumberID;
					parts[IntConstants.GetIndex(257372)] = StringTable.GetString(1205746);
					parts[IntConstants.GetIndex(257376)] = BillTypeID;
					parts[IntConstants.GetIndex(257380)] = StringTable.GetString(1208063);
					parts[IntConstants.GetIndex(257384)] = value;
					StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(parts));
				}
			}
			else if (Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198847)))
			{
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2776385));
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2777097));
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2777453));
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1499606));
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1206942));
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2777833));
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2778265));
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2778296));
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2778846));
				StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(2779054), BillNumberID, StringTable.GetString(2779089)));
				string[] parts = StringArrayFactory.CreateArray(IntConstants.GetIndex(257388));
				parts[IntConstants.GetIndex(257392)] = StringTable.GetString(2772645);
				parts[IntConstants.GetIndex(257396)] = BillNumberID;
				parts[IntConstants.GetIndex(257400)] = StringTable.GetString(1205746);
				parts[IntConstants.GetIndex(257404)] = BillTypeID;
				parts[IntConstants.GetIndex(257408)] = StringTable.GetString(3626);
				parts[IntConstants.GetIndex(257412)] = value;
				StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(parts));
			}
			else
			{
				StringBuilderAppender.Append(stringBuilder, StringTable.GetString(45231));
			}
			DataTable dataTable = SharedSlot139.CreateTable();
			return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder), dataTable);
		}
	}
}
