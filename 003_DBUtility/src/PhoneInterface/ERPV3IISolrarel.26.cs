using Support;
using System.Data;
using System.Text;
namespace DBUtility.PhoneInterface
{
	public partial class ERPV3IISolrarel : BasePhoneInterface
	{
		public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
		{
			Fuchsia.Load(this, DbName, UserId, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
			UserId = EscapeSqlLiteral(UserId); BeginDate = EscapeSqlLiteral(BeginDate); EndDate = EscapeSqlLiteral(EndDate); PTypeID_ = EscapeSqlLiteral(PTypeID_);
			BTypeID_ = EscapeSqlLiteral(BTypeID_); KTypeID_ = EscapeSqlLiteral(KTypeID_); ETypeID = EscapeSqlLiteral(ETypeID); DTypeID_ = EscapeSqlLiteral(DTypeID_);
			DataTable @null = SharedSlot139.CreateTable();
			StringBuilder stringBuilder = Jonquil.Create();
			string text = "";
			string str = "";
			string str2 = "";
			string str3 = "";
			string str4 = "";
			string text2 = "";
			if (Holder1332.AreEqual(UserId, StringTable.GetString(38804)))
			{
				text = StringTable.GetString(1284719);
				str = StringTable.GetString(389705);
			}
			else
			{
				if (Holder1332.AreEqual(this.PNum, StringTable.GetString(12982)))
				{
					text = StringTable.GetString(1284719);
				}
				else
				{
					text = SentinelHolder013.Format(StringTable.GetString(1284801), UserId, StringTable.GetString(3626));
					text2 = SentinelHolder013.Format(StringTable.GetString(1335156), UserId, StringTable.GetString(4546));
				}
				if (Holder1332.AreEqual(this.BNum, StringTable.GetString(12982)))
				{
					str = StringTable.GetString(389705);
				}
				else if (Holder1332.AreEqual(this.PNum, StringTable.GetString(12982)))
				{
					str = SentinelHolder013.Format(StringTable.GetString(1418852), UserId, StringTable.GetString(150322));
				}
				else
				{
					string[] synthesis = StringArrayFactory.Create(IntConstants.GetIndex(198632));
					synthesis[IntConstants.GetIndex(198636)] = StringTable.GetString(1418975);
					synthesis[IntConstants.GetIndex(198640)] = UserId;
					synthesis[IntConstants.GetIndex(198644)] = StringTable.GetString(1335565);
					synthesis[IntConstants.GetIndex(198648)] = UserId;
					synthesis[IntConstants.GetIndex(198652)] = StringTable.GetString(150322);
					str = StringJoiner.Join(synthesis);
				}
				if (Holder1332.AreEqual(this.ENum, StringTable.GetString(12982)))
				{
					str3 = StringTable.GetString(195092);
				}
				else
				{
					str3 = StringTable.GetString(1335602);
					str4 = SentinelHolder013.Format(StringTable.GetString(1335717), UserId, StringTable.GetString(3626));
				}
			}
			StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1999986));
			StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1419529));
			StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2000326));
			StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2000770));
			StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1509312));
			StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1420825));
			StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(1327464), text, StringTable.GetString(2001214)));
			StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2001245));
			StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2001491));
			object[] topParts = ObjectArrayFactory.Create(IntConstants.GetIndex(198656));
			topParts[IntConstants.GetIndex(198660)] = StringTable.GetString(1421032);
			topParts[IntConstants.GetIndex(198664)] = PTypeID_;
			topParts[IntConstants.GetIndex(198668)] = StringTable.GetString(1287715);
			topParts[IntConstants.GetIndex(198672)] = j;
			topParts[IntConstants.GetIndex(198676)] = StringTable.GetString(1421103);
			StringBuilderAppender.Append(stringBuilder, ScopedHolder093.Join(topParts));
			string[] filterParts = StringArrayFactory.Create(IntConstants.GetIndex(198680));
			filterParts[IntConstants.GetIndex(198684)] = StringTable.GetString(2001606);
			filterParts[IntConstants.GetIndex(198688)] = str3;
			filterParts[IntConstants.GetIndex(198692)] = StringTable.GetString(2001878);
			filterParts[IntConstants.GetIndex(198696)] = str;
			filterParts[IntConstants.GetIndex(198700)] = StringTable.GetString(2001967);
			filterParts[IntConstants.GetIndex(198704)] = PTypeID_;
			filterParts[IntConstants.GetIndex(198708)] = StringTable.GetString(2002040);
			StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(filterParts));
			StringBuilderAppender.Append(stringBuilder, StringConcatenator3.Concat(StringTable.GetString(1421741), str4));
			string[] dateParts = StringArrayFactory.Create(IntConstants.GetIndex(198712));
			dateParts[IntConstants.GetIndex(198716)] = StringTable.GetString(1421814);
			dateParts[IntConstants.GetIndex(198720)] = BeginDate;
			dateParts[IntConstants.GetIndex(198724)] = StringTable.GetString(1416180);
			dateParts[IntConstants.GetIndex(198728)] = EndDate;
			dateParts[IntConstants.GetIndex(198732)] = StringTable.GetString(1416221);
			dateParts[IntConstants.GetIndex(198736)] = BTypeID_;
			dateParts[IntConstants.GetIndex(198740)] = StringTable.GetString(472134);
			StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(dateParts));
			string[] typeParts = StringArrayFactory.Create(IntConstants.GetIndex(198744));
			typeParts[IntConstants.GetIndex(198748)] = StringTable.GetString(1416336);
			typeParts[IntConstants.GetIndex(198752)] = KTypeID_;
			typeParts[IntConstants.GetIndex(198756)] = StringTable.GetString(1959928);
			typeParts[IntConstants.GetIndex(198760)] = ETypeID;
			typeParts[IntConstants.GetIndex(198764)] = StringTable.GetString(1421898);
			typeParts[IntConstants.GetIndex(198768)] = DTypeID_;
			typeParts[IntConstants.GetIndex(198772)] = StringTable.GetString(102952);
			StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(typeParts));
			object[] secondTopParts = ObjectArrayFactory.Create(IntConstants.GetIndex(198776));
			secondTopParts[IntConstants.GetIndex(198780)] = StringTable.GetString(1421947);
			secondTopParts[IntConstants.GetIndex(198784)] = PTypeID_;
			secondTopParts[IntConstants.GetIndex(198788)] = StringTable.GetString(1287715);
			secondTopParts[IntConstants.GetIndex(198792)] = j;
			secondTopParts[IntConstants.GetIndex(198796)] = StringTable.GetString(2002274);
			StringBuilderAppender.Append(stringBuilder, ScopedHolder093.Join(secondTopParts));
			StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2002319));
			object[] thirdTopParts = ObjectArrayFactory.Create(IntConstants.GetIndex(198800));
			thirdTopParts[IntConstants.GetIndex(198804)] = StringTable.GetString(1422022);
			thirdTopParts[IntConstants.GetIndex(198808)] = PTypeID_;
			thirdTopParts[IntConstants.GetIndex(198812)] = StringTable.GetString(1287715);
			thirdTopParts[IntConstants.GetIndex(198816)] = j;
			thirdTopParts[IntConstants.GetIndex(198820)] = StringTable.GetString(1627763);
			StringBuilderAppender.Append(stringBuilder, ScopedHolder093.Join(thirdTopParts));
			StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2002382));
			string[] tailParts = StringArrayFactory.Create(IntConstants.GetIndex(198824));
			tailParts[IntConstants.GetIndex(198828)] = StringTable.GetString(2002429);
			tailParts[IntConstants.GetIndex(198832)] = PTypeID_;
			tailParts[IntConstants.GetIndex(198836)] = StringTable.GetString(1289638);
			tailParts[IntConstants.GetIndex(198840)] = PTypeID_;
			tailParts[IntConstants.GetIndex(198844)] = StringTable.GetString(2002462);
			tailParts[IntConstants.GetIndex(198848)] = text2;
			tailParts[IntConstants.GetIndex(198852)] = StringTable.GetString(195092);
			tailParts[IntConstants.GetIndex(198856)] = str2;
			StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(tailParts));
			return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder), @null);
		}
	}
}
