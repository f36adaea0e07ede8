/*
 * Builds a list of summary models, each holding its own detail models, from the database named by
 * DbName. It first reads source rows filtered by imgType, then runs a fixed series of statements:
 * an optional one, a multi-part one, and a batch built from the source rows. After that it reads a
 * grouped result back and runs one detail query per qualifying group row. Every call goes through
 * DbHelperSQL.getDataBase(DbName), and later reads come after the earlier statements, so the order
 * of the steps matters. Row values and imgType pass through SqlText before they are concatenated
 * into SQL.
 */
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
		/// <summary>
		/// Returns an empty list when the grouped read has no rows, but every statement before and
		/// after that read still runs.
		/// </summary>
		public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
		{
			string text;
			// dateType picks one of two fragments. Any value other than the compared string takes
			// the second fragment.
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
			// imgType is the only caller input in the source query, and it goes through SqlText
			// first.
			array[IntConstants.GetIndex(22316)] = SqlText(imgType);
			array[IntConstants.GetIndex(22320)] = StringTable.GetString(348991);
			string folder = string.Concat(array);
			// Only the first table of the result set is used. Later steps depend on its rows.
			DataTable dt = DbHelperSQL.getDataBase(DbName).Query(folder).Tables[IntConstants.GetIndex(22324)];
			StringBuilder stringBuilder2 = new StringBuilder();
			string text2 = StringTable.GetString(345800);
			int num;
			// The scalar result is compared as a string, so a non-string scalar only matches when
			// its text form equals the table entry.
			if (System.Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(text2, IntConstants.GetIndex(22328))) == StringTable.GetString(12982))
			{
				stringBuilder2 = new StringBuilder();
				stringBuilder2.Append(StringTable.GetString(345905));
				num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder2));
			}
			// Each statement starts from a fresh builder, so text from one step never carries into
			// the next.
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
			num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder2));
			stringBuilder2 = new StringBuilder();
			DataTable dataTable;
			// The batch is built and executed only when the source row count exceeds the threshold
			// from IntConstants. Otherwise the batch is skipped and the method moves on.
			if (dt.Rows.Count > IntConstants.GetIndex(22336))
			{
				int num2 = IntConstants.GetIndex(22340);
				while (num2 < dt.Rows.Count)
				{
					// Each source row appends the same leading fragment and then its own value
					// list, so one builder holds a statement per row.
					stringBuilder2.Append(StringTable.GetString(346364));
					StringBuilder stringBuilder3 = stringBuilder2;
					var fileRow = dt.Rows[num2];
					string separator = StringTable.GetString(13738);
					string[] array2 = new string[IntConstants.GetIndex(22344)];
					array2[IntConstants.GetIndex(22348)] = StringTable.GetString(346560);
					// Every column value goes through SqlText, and the separator goes between
					// values. imgType is added as the final value in every row.
					array2[IntConstants.GetIndex(22352)] = SqlText(fileRow[StringTable.GetString(346583)].ToString());
					array2[IntConstants.GetIndex(22356)] = separator;
					array2[IntConstants.GetIndex(22360)] = SqlText(fileRow[StringTable.GetString(346594)].ToString());
					array2[IntConstants.GetIndex(22364)] = separator;
					array2[IntConstants.GetIndex(22368)] = SqlText(fileRow[StringTable.GetString(149157)].ToString());
					array2[IntConstants.GetIndex(22372)] = separator;
					array2[IntConstants.GetIndex(22376)] = SqlText(fileRow[StringTable.GetString(281703)].ToString());
					array2[IntConstants.GetIndex(22380)] = separator;
					array2[IntConstants.GetIndex(22384)] = SqlText(fileRow[StringTable.GetString(346603)].ToString());
					array2[IntConstants.GetIndex(22388)] = separator;
					array2[IntConstants.GetIndex(22392)] = SqlText(fileRow[StringTable.GetString(346620)].ToString());
					array2[IntConstants.GetIndex(22396)] = separator;
					array2[IntConstants.GetIndex(22400)] = SqlText(fileRow[StringTable.GetString(178510)].ToString());
					array2[IntConstants.GetIndex(22404)] = separator;
					array2[IntConstants.GetIndex(22408)] = SqlText(fileRow[StringTable.GetString(346639)].ToString());
					array2[IntConstants.GetIndex(22412)] = separator;
					array2[IntConstants.GetIndex(22416)] = SqlText(fileRow[StringTable.GetString(346603)].ToString());
					array2[IntConstants.GetIndex(22420)] = separator;
					array2[IntConstants.GetIndex(22424)] = SqlText(imgType);
					array2[IntConstants.GetIndex(22428)] = StringTable.GetString(97044);
					stringBuilder3.Append(string.Concat(array2));
					num2 += IntConstants.GetIndex(22432);
				}
				// The whole batch runs in one ExecuteNonQuery call after the loop, not once per
				// row.
				num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder2));
			}
			stringBuilder2 = new StringBuilder();
			stringBuilder2.Append(StringTable.GetString(349315));
			num = DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(stringBuilder2));
			stringBuilder2 = new StringBuilder();
			stringBuilder2.Append(StringTable.GetString(346999));
			// This read returns the grouped rows that drive the models. It runs after the batch
			// above.
			dataTable = DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(stringBuilder2)).Tables[IntConstants.GetIndex(22444)];
			List<Belrator_UpimageModel> list = new List<Belrator_UpimageModel>();
			// A null table or zero rows skips model building and leaves the list empty.
			if (dataTable != null && dataTable.Rows.Count != 0)
			{
				Belrator_UpimageModel belrator_UpimageModel = new Belrator_UpimageModel();
				for (int i = IntConstants.GetIndex(22448); i < dataTable.Rows.Count; i += IntConstants.GetIndex(22464))
				{
					var regionRow = dataTable.Rows[i];
					// Rows whose column equals the compared table string produce no model and no
					// detail query.
					if (regionRow[StringTable.GetString(281703)].ToString() != StringTable.GetString(12982))
					{
						belrator_UpimageModel = new Belrator_UpimageModel();
						ModelPropertySetter2.Set(belrator_UpimageModel, regionRow[StringTable.GetString(347072)].ToString());
						// The second property joins two columns of the group row with a fixed
						// joining string.
						ModelPropertySetter.Set(belrator_UpimageModel, string.Concat(regionRow[StringTable.GetString(346654)].ToString(), StringTable.GetString(347083), regionRow[StringTable.GetString(149157)].ToString()));
						// One extra query runs for each qualifying group row. It is built from
						// that row's column value.
						string whereSql = string.Concat(StringTable.GetString(347102), regionRow[StringTable.GetString(149157)].ToString(), StringTable.GetString(347179));
						DataTable dataTable2 = DbHelperSQL.getDataBase(DbName).Query(whereSql).Tables[IntConstants.GetIndex(22452)];
						List<Belrator_UpimageDetaModel> list2 = new List<Belrator_UpimageDetaModel>();
						Belrator_UpimageDetaModel belrator_UpimageDetaModel = new Belrator_UpimageDetaModel();
						if (dataTable2 != null && dataTable2.Rows.Count != 0)
						{
							for (int j = IntConstants.GetIndex(22456); j < dataTable2.Rows.Count; j += IntConstants.GetIndex(22460))
							{
								var detailRow = dataTable2.Rows[j];
								belrator_UpimageDetaModel = new Belrator_UpimageDetaModel();
								SharedHolder026.Set(belrator_UpimageDetaModel, detailRow[StringTable.GetString(346583)].ToString());
								SentinelHolder136.Set(belrator_UpimageDetaModel, detailRow[StringTable.GetString(346603)].ToString());
								InstanceHolder118.Set(belrator_UpimageDetaModel, detailRow[StringTable.GetString(346620)].ToString());
								SentinelHolder011.Set(belrator_UpimageDetaModel, detailRow[StringTable.GetString(178510)].ToString());
								Holder0702.Set(belrator_UpimageDetaModel, detailRow[StringTable.GetString(346639)].ToString());
								// This value is set on the parent model, not the detail. It runs
								// once per detail row, so a group with no detail rows never gets
								// it set.
								Holder0543.Set(belrator_UpimageModel, regionRow[StringTable.GetString(149157)].ToString());
								SharedHolder050.Set(belrator_UpimageDetaModel, imgType);
								SharedSlot137.Set(belrator_UpimageDetaModel, pagetype);
								InstanceHolder093.Add(list2, belrator_UpimageDetaModel);
							}
						}
						// Details are assigned even when the list is empty, so every returned
						// model has a detail list.
						ModelDetailsAssigner.Assign(belrator_UpimageModel, list2);
						SingletonHolder46.Add(list, belrator_UpimageModel);
					}
				}
			}
			// The statement that ran only under the scalar check near the start now runs
			// unconditionally before returning.
			stringBuilder2 = new StringBuilder();
			stringBuilder2.Append(StringTable.GetString(345905));
			num = DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(stringBuilder2));
			return list;
		}
	}
}
