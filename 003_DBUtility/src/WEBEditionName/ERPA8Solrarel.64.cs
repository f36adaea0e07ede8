using Model;
using Support;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
	public partial class ERPA8Solrarel : BaseWEBEditionName
	{
		public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
		{
			string text;
			if (dateType == StringTable.GetString(344673))
			{
				text = StringTable.GetString(344684);
			}
			else
			{
				text = StringTable.GetString(344759);
			}
			string[] array = new string[IntConstants.GetIndex(22300)];
			array[IntConstants.GetIndex(22304)] = StringTable.GetString(347210);
			array[IntConstants.GetIndex(22308)] = text;
			array[IntConstants.GetIndex(22312)] = StringTable.GetString(348401);
			array[IntConstants.GetIndex(22316)] = imgType;
			array[IntConstants.GetIndex(22320)] = StringTable.GetString(348991);
			string folder = string.Concat(array);
			DataTable dt = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), folder)), IntConstants.GetIndex(22324));
			StringBuilder stringBuilder2 = new StringBuilder();
			string text2 = StringTable.GetString(345800);
			int num;
			if (Holder0032.FindColumn(Holder135.Resolve(DbName), text2, IntConstants.GetIndex(22328)) == StringTable.GetString(12982))
			{
				stringBuilder2 = new StringBuilder();
				stringBuilder2.Append(StringTable.GetString(345905));
				num = SingletonHolder044.ExecuteNonQuery(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder2));
			}
			stringBuilder2 = new StringBuilder();
			stringBuilder2.Append(StringTable.GetString(345946));
			stringBuilder2.Append(StringTable.GetString(178732));
			stringBuilder2.Append(StringTable.GetString(345993));
			stringBuilder2.Append(StringTable.GetString(346044));
			stringBuilder2.Append(StringTable.GetString(129224));
			stringBuilder2.Append(StringTable.GetString(346093));
			stringBuilder2.Append(StringTable.GetString(346148));
			stringBuilder2.Append(StringTable.GetString(223977));
			stringBuilder2.Append(StringTable.GetString(346205));
			stringBuilder2.Append(StringTable.GetString(129560));
			stringBuilder2.Append(StringTable.GetString(346256));
			stringBuilder2.Append(StringTable.GetString(346311));
			num = SingletonHolder044.ExecuteNonQuery(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder2));
			stringBuilder2 = new StringBuilder();
			DataTable dataTable;
			if (RowCounter.CountOf(Holder1342.GetRows(dt)) > IntConstants.GetIndex(22336))
			{
				int num2 = IntConstants.GetIndex(22340);
				while (num2 < RowCounter.CountOf(Holder1342.GetRows(dt)))
				{
					stringBuilder2.Append(StringTable.GetString(346364));
					StringBuilder stringBuilder3 = stringBuilder2;
					var fileRow = SharedSlot141.GetColumnValue(Holder1342.GetRows(dt), num2);
					string separator = StringTable.GetString(13738);
					string[] array2 = new string[IntConstants.GetIndex(22344)];
					array2[IntConstants.GetIndex(22348)] = StringTable.GetString(346560);
					array2[IntConstants.GetIndex(22352)] = RowFieldAccessor.IsNotNull(fileRow, StringTable.GetString(346583)).ToString();
					array2[IntConstants.GetIndex(22356)] = separator;
					array2[IntConstants.GetIndex(22360)] = RowFieldAccessor.IsNotNull(fileRow, StringTable.GetString(346594)).ToString();
					array2[IntConstants.GetIndex(22364)] = separator;
					array2[IntConstants.GetIndex(22368)] = RowFieldAccessor.IsNotNull(fileRow, StringTable.GetString(149157)).ToString();
					array2[IntConstants.GetIndex(22372)] = separator;
					array2[IntConstants.GetIndex(22376)] = RowFieldAccessor.IsNotNull(fileRow, StringTable.GetString(281703)).ToString();
					array2[IntConstants.GetIndex(22380)] = separator;
					array2[IntConstants.GetIndex(22384)] = RowFieldAccessor.IsNotNull(fileRow, StringTable.GetString(346603)).ToString();
					array2[IntConstants.GetIndex(22388)] = separator;
					array2[IntConstants.GetIndex(22392)] = RowFieldAccessor.IsNotNull(fileRow, StringTable.GetString(346620)).ToString();
					array2[IntConstants.GetIndex(22396)] = separator;
					array2[IntConstants.GetIndex(22400)] = RowFieldAccessor.IsNotNull(fileRow, StringTable.GetString(178510)).ToString();
					array2[IntConstants.GetIndex(22404)] = separator;
					array2[IntConstants.GetIndex(22408)] = RowFieldAccessor.IsNotNull(fileRow, StringTable.GetString(346639)).ToString();
					array2[IntConstants.GetIndex(22412)] = separator;
					array2[IntConstants.GetIndex(22416)] = RowFieldAccessor.IsNotNull(fileRow, StringTable.GetString(346603)).ToString();
					array2[IntConstants.GetIndex(22420)] = separator;
					array2[IntConstants.GetIndex(22424)] = imgType;
					array2[IntConstants.GetIndex(22428)] = StringTable.GetString(97044);
					stringBuilder3.Append(string.Concat(array2));
					num2 += IntConstants.GetIndex(22432);
				}
				num = SingletonHolder044.ExecuteNonQuery(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder2));
			}
			stringBuilder2 = new StringBuilder();
			stringBuilder2.Append(StringTable.GetString(349315));
			num = NonQueryExecutor.ExecuteScalar(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder2));
			stringBuilder2 = new StringBuilder();
			stringBuilder2.Append(StringTable.GetString(346999));
			dataTable = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder2))), IntConstants.GetIndex(22444));
			List<Belrator_UpimageModel> list = ScopedHolder114.Create();
			if (dataTable != null && RowCounter.CountOf(Holder1342.GetRows(dataTable)) != 0)
			{
				Belrator_UpimageModel belrator_UpimageModel = SentinelHolder052.ImageModel;
				for (int i = IntConstants.GetIndex(22448); i < RowCounter.CountOf(Holder1342.GetRows(dataTable)); i += IntConstants.GetIndex(22464))
				{
					var regionRow = SharedSlot141.GetColumnValue(Holder1342.GetRows(dataTable), i);
					if (RowFieldAccessor.IsNotNull(regionRow, StringTable.GetString(281703)).ToString() != StringTable.GetString(12982))
					{
						belrator_UpimageModel = UpimageModelFactory.Create();
						ModelPropertySetter2.Set(belrator_UpimageModel, RowFieldAccessor.IsNotNull(regionRow, StringTable.GetString(347072)).ToString());
						ModelPropertySetter.Set(belrator_UpimageModel, string.Concat(RowFieldAccessor.IsNotNull(regionRow, StringTable.GetString(346654)).ToString(), StringTable.GetString(347083), RowFieldAccessor.IsNotNull(regionRow, StringTable.GetString(149157)).ToString()));
						string whereSql = string.Concat(StringTable.GetString(347102), RowFieldAccessor.IsNotNull(regionRow, StringTable.GetString(149157)).ToString(), StringTable.GetString(347179));
						DataTable dataTable2 = SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), whereSql)), IntConstants.GetIndex(22452));
						List<Belrator_UpimageDetaModel> list2 = InstanceHolder054.Create();
						Belrator_UpimageDetaModel belrator_UpimageDetaModel = UpImageDetailHolder.UpImageDetail;
						if (dataTable2 != null && RowCounter.CountOf(Holder1342.GetRows(dataTable2)) != 0)
						{
							for (int j = IntConstants.GetIndex(22456); j < RowCounter.CountOf(Holder1342.GetRows(dataTable2)); j += IntConstants.GetIndex(22460))
							{
								var detailRow = SharedSlot141.GetColumnValue(Holder1342.GetRows(dataTable2), j);
								belrator_UpimageDetaModel = DetailModelFactory.Create();
								SharedHolder026.Set(belrator_UpimageDetaModel, RowFieldAccessor.IsNotNull(detailRow, StringTable.GetString(346583)).ToString());
								SentinelHolder136.Set(belrator_UpimageDetaModel, RowFieldAccessor.IsNotNull(detailRow, StringTable.GetString(346603)).ToString());
								InstanceHolder118.Set(belrator_UpimageDetaModel, RowFieldAccessor.IsNotNull(detailRow, StringTable.GetString(346620)).ToString());
								SentinelHolder011.Set(belrator_UpimageDetaModel, RowFieldAccessor.IsNotNull(detailRow, StringTable.GetString(178510)).ToString());
								Holder0702.Set(belrator_UpimageDetaModel, RowFieldAccessor.IsNotNull(detailRow, StringTable.GetString(346639)).ToString());
								Holder0543.Set(belrator_UpimageModel, RowFieldAccessor.IsNotNull(regionRow, StringTable.GetString(149157)).ToString());
								SharedHolder050.Set(belrator_UpimageDetaModel, imgType);
								SharedSlot137.Set(belrator_UpimageDetaModel, pagetype);
								InstanceHolder093.Add(list2, belrator_UpimageDetaModel);
							}
						}
						ModelDetailsAssigner.Assign(belrator_UpimageModel, list2);
						SingletonHolder46.Add(list, belrator_UpimageModel);
					}
				}
			}
			stringBuilder2 = new StringBuilder();
			stringBuilder2.Append(StringTable.GetString(345905));
			num = NonQueryExecutor.ExecuteScalar(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder2));
			return list;
		}
	}
}
