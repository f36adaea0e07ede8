/*
 * Builds SQL text from numbered resource strings and runs a multi-step database sequence on the
 * connection named by DbName, then returns a list of models with their detail lists. Source rows
 * are read with a query filtered by eTypeid. Preparatory statements run next, and each source row
 * is then written back through one batched statement. A result query is read, and each kept row
 * gets its own child query for detail rows. Each step opens a new DbHelperSQL on the same DbName,
 * and the steps only work in this order because each later query reads what earlier statements
 * wrote.
 */
using Model;
using Support;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
	public partial class AlarmSetReader : BaseWEBEditionName
	{
		/// <summary>
		/// The dateType argument only selects a fragment of the first query, eTypeid is embedded in
		/// the SQL text and copied onto every detail, and pagetype is only copied onto details.
		/// </summary>
		public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
		{
			string text = "";
			// When dateType equals the resource string, the first fragment is used; any other
			// value, including null, falls to the second.
			if (string.Equals(dateType, DataAccessHelpers.ResourceStrings.GetString(344673)))
			{
				text = DataAccessHelpers.ResourceStrings.GetString(344684);
			}
			else
			{
				text = DataAccessHelpers.ResourceStrings.GetString(344759);
			}
			// The first query is built from five parts: fixed text, the chosen fragment, fixed
			// text, the escaped eTypeid, and closing text.
			string[] array = new string[5];
			array[0] = DataAccessHelpers.ResourceStrings.GetString(347210);
			array[1] = text;
			array[2] = DataAccessHelpers.ResourceStrings.GetString(347366);
			array[3] = EscapeSql(eTypeid);
			array[4] = DataAccessHelpers.ResourceStrings.GetString(347946);
			string s = string.Concat(array);
			// Only the first table of the result set is used, and its rows feed the loop at 54.
			DataTable qdxsalebase = new DbHelperSQL(DbName).Query(s).Tables[0];
			StringBuilder stringBuilder2 = new StringBuilder();
			string text2 = DataAccessHelpers.ResourceStrings.GetString(345800);
			// The scalar result, converted to a string, is compared with resource string 12982.
			// Only on a match does statement 345905 run here, the same statement that always runs
			// at the end.
			if (string.Equals(System.Convert.ToString(new DbHelperSQL(DbName).GetSingle(text2, 0)), DataAccessHelpers.ResourceStrings.GetString(12982)))
			{
				stringBuilder2 = new StringBuilder();
				stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(345905));
				new DbHelperSQL(DbName).ExecuteNonQuery(stringBuilder2.ToString());
			}
			// Twelve fragments are appended in order and run as one statement before any per-row
			// text is added.
			stringBuilder2 = new StringBuilder();
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(345946));
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(178732));
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(345993));
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(346044));
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(129224));
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(346093));
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(346148));
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(223977));
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(346205));
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(129560));
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(346256));
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(346311));
			new DbHelperSQL(DbName).ExecuteNonQuery(stringBuilder2.ToString());
			stringBuilder2 = new StringBuilder();
			// With zero source rows, nothing is appended and no batch is executed.
			if (qdxsalebase.Rows.Count > 0)
			{
				int num2 = 0;
				while (num2 < qdxsalebase.Rows.Count)
				{
					DataRow row = qdxsalebase.Rows[num2];
					// Each row appends its own statement to the same builder, so all rows go to
					// the database in the single ExecuteSql call at 87. For example, three rows
					// give three concatenated statements in one call.
					stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(346364));
					string separator = DataAccessHelpers.ResourceStrings.GetString(13738);
					// The 21 parts are an opening, nine values split by the separator, and a
					// closing. Each value passes through EscapeSql. The column read at 74 is read
					// again at 80, so its value appears twice.
					string[] array2 = new string[21];
					array2[0] = DataAccessHelpers.ResourceStrings.GetString(346560);
					array2[1] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(346583)].ToString());
					array2[2] = separator;
					array2[3] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(346594)].ToString());
					array2[4] = separator;
					array2[5] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(149157)].ToString());
					array2[6] = separator;
					array2[7] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(281703)].ToString());
					array2[8] = separator;
					array2[9] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(346603)].ToString());
					array2[10] = separator;
					array2[11] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(346620)].ToString());
					array2[12] = separator;
					array2[13] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(178510)].ToString());
					array2[14] = separator;
					array2[15] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(346639)].ToString());
					array2[16] = separator;
					array2[17] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(346620)].ToString());
					array2[18] = separator;
					array2[19] = EscapeSql(eTypeid);
					array2[20] = DataAccessHelpers.ResourceStrings.GetString(97044);
					stringBuilder2.Append(string.Concat(array2));
					num2++;
				}
				new DbHelperSQL(DbName).ExecuteSql(stringBuilder2.ToString());
			}
			// This statement runs after the batch, so it sees any rows the batch wrote.
			stringBuilder2 = new StringBuilder();
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(348069));
			new DbHelperSQL(DbName).ExecuteSql(stringBuilder2.ToString());
			stringBuilder2 = new StringBuilder();
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(346999));
			DataTable list = new DbHelperSQL(DbName).Query(stringBuilder2.ToString()).Tables[0];
			List<Belrator_UpimageModel> value = new List<Belrator_UpimageModel>();
			if (list != null)
			{
				if (list.Rows.Count != 0)
				{
					Belrator_UpimageModel item = null;
					int num5 = 0;
					while (num5 < list.Rows.Count)
					{
						DataRow row = list.Rows[num5];
						// A row whose column matches resource string 12982, the same value tested
						// at 33, is skipped and yields no model.
						if (row[DataAccessHelpers.ResourceStrings.GetString(281703)].ToString() != DataAccessHelpers.ResourceStrings.GetString(12982))
						{
							item = new Belrator_UpimageModel();
							ModelPropertySetter2.Set(item, row[DataAccessHelpers.ResourceStrings.GetString(347072)].ToString());
							ModelPropertySetter.Set(item, row[DataAccessHelpers.ResourceStrings.GetString(346654)].ToString() + DataAccessHelpers.ResourceStrings.GetString(347083) + row[DataAccessHelpers.ResourceStrings.GetString(149157)].ToString());
							// One child query runs per kept row, so N kept rows cost N extra round
							// trips.
							string childSql = DataAccessHelpers.ResourceStrings.GetString(347102) + EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(149157)].ToString()) + DataAccessHelpers.ResourceStrings.GetString(347179);
							DataTable childDt = new DbHelperSQL(DbName).Query(childSql).Tables[0];
							List<Belrator_UpimageDetaModel> list2 = new List<Belrator_UpimageDetaModel>();
							if (childDt != null && childDt.Rows.Count != 0)
							{
								for (int i = 0; i < childDt.Rows.Count; i++)
								{
									DataRow childRow = childDt.Rows[i];
									Belrator_UpimageDetaModel belrator_UpimageDetaModel = new Belrator_UpimageDetaModel();
									// Each child row becomes one detail model, and eTypeid and
									// pagetype are copied onto it unchanged.
									SharedHolder026.Set(belrator_UpimageDetaModel, childRow[DataAccessHelpers.ResourceStrings.GetString(346583)].ToString());
									SentinelHolder136.Set(belrator_UpimageDetaModel, childRow[DataAccessHelpers.ResourceStrings.GetString(346603)].ToString());
									InstanceHolder118.Set(belrator_UpimageDetaModel, childRow[DataAccessHelpers.ResourceStrings.GetString(346620)].ToString());
									SentinelHolder011.Set(belrator_UpimageDetaModel, childRow[DataAccessHelpers.ResourceStrings.GetString(178510)].ToString());
									Holder0702.Set(belrator_UpimageDetaModel, childRow[DataAccessHelpers.ResourceStrings.GetString(346639)].ToString());
									Holder0543.Set(item, row[DataAccessHelpers.ResourceStrings.GetString(149157)].ToString());
									SharedHolder050.Set(belrator_UpimageDetaModel, eTypeid);
									SharedSlot137.Set(belrator_UpimageDetaModel, pagetype);
									list2.Add(belrator_UpimageDetaModel);
								}
							}
							// The detail list is assigned even when it is empty, so every returned
							// model carries a list.
							ModelDetailsAssigner.Assign(item, list2);
							value.Add(item);
						}
						num5++;
					}
				}
			}
			// Statement 345905 runs here on every normal return. If an earlier call throws, this
			// line is never reached.
			stringBuilder2 = new StringBuilder();
			stringBuilder2.Append(DataAccessHelpers.ResourceStrings.GetString(345905));
			new DbHelperSQL(DbName).ExecuteSql(stringBuilder2.ToString());
			// The list is empty when the result table has no rows or every row was skipped.
			return value;
		}
	}
}
