/*
 * Builds a list of Belrator_UpimageModel objects, each carrying its own Belrator_UpimageDetaModel
 * list, for one type id by running a chain of SQL statements against the database named by DbName.
 * GetDataByEmpDetail first reads source rows, then runs a conditional statement and a fixed
 * multi-part statement. It then writes one appended statement per source row in a single batch,
 * runs another statement, and reads an ordered table back. Each kept row of that table becomes a
 * parent model whose details come from a second query keyed on that row. The statement run under
 * the opening check is run again before returning. RowCount and GetFieldText are the row-access
 * helpers every loop shares.
 */
using Model;
using Support;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
	public partial class WebEditionDataAccess : BaseWEBEditionName
	{
		/// <summary>
		/// DbName picks the connection for every query and statement here, while eTypeid is escaped
		/// wherever it enters SQL but copied unescaped onto each detail model.
		/// </summary>
		public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
		{
			string text = "";
			// Any dateType other than the matched string, null included, falls into the second
			// fragment.
			if (dateType == StringTable.GetString(344673))
			{
				text = StringTable.GetString(344684);
			}
			else
			{
				text = StringTable.GetString(344759);
			}
			// Escaped once and reused both in the source query and at the end of every per-row
			// statement.
			string safeTypeId = EscapeSql(eTypeid);
			// The pieces are joined in slot order, so the fragment chosen from dateType sits
			// between fixed text and the escaped type id.
			string[] table = new string[IntConstants.GetIndex(38708)];
			table[IntConstants.GetIndex(38712)] = StringTable.GetString(497245);
			table[IntConstants.GetIndex(38716)] = text;
			table[IntConstants.GetIndex(38720)] = StringTable.GetString(347366);
			table[IntConstants.GetIndex(38724)] = safeTypeId;
			table[IntConstants.GetIndex(38728)] = StringTable.GetString(347946);
			string sql = string.Concat(table);
			DataTable dataTableByCondition = QueryTable(DbName, sql, IntConstants.GetIndex(38732));
			StringBuilder index = new StringBuilder();
			string text2 = StringTable.GetString(345800);
			// The statement run when this single-value check matches is the same one executed just
			// before returning, so it runs here only conditionally but at the end on every normal
			// return.
			if (System.Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(text2, IntConstants.GetIndex(38736))) == StringTable.GetString(12982))
			{
				index = new StringBuilder();
				index.Append(StringTable.GetString(345905));
				DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(index));
			}
			// This fixed statement always runs before any per-row statement is built or executed.
			index = new StringBuilder();
			index.Append(StringTable.GetString(345946));
			index.Append(StringTable.GetString(178732));
			index.Append(StringTable.GetString(345993));
			index.Append(StringTable.GetString(346044));
			index.Append(StringTable.GetString(129224));
			index.Append(StringTable.GetString(346093));
			index.Append(StringTable.GetString(346148));
			index.Append(StringTable.GetString(223977));
			index.Append(StringTable.GetString(346205));
			index.Append(StringTable.GetString(129560));
			index.Append(StringTable.GetString(346256));
			index.Append(StringTable.GetString(346311));
			DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(index));
			index = new StringBuilder();
			// When the row count does not exceed the threshold constant, the loop and its
			// ExecuteSql call are skipped entirely.
			if (RowCount(dataTableByCondition) > IntConstants.GetIndex(38744))
			{
				int i = IntConstants.GetIndex(38748);
				while (i < RowCount(dataTableByCondition))
				{
					// Each row adds a prefix and one statement to the same builder, so all rows go
					// to the database in the single ExecuteSql call after the loop.
					index.Append(StringTable.GetString(346364));
					string[] values = new string[IntConstants.GetIndex(38752)];
					values[IntConstants.GetIndex(38756)] = StringTable.GetString(346560);
					// Every field taken from the source row is escaped before being placed between
					// the separator constants.
					values[IntConstants.GetIndex(38760)] = EscapeSql(GetFieldText(dataTableByCondition, i, StringTable.GetString(346583)));
					values[IntConstants.GetIndex(38764)] = StringTable.GetString(13738);
					values[IntConstants.GetIndex(38768)] = EscapeSql(GetFieldText(dataTableByCondition, i, StringTable.GetString(346594)));
					values[IntConstants.GetIndex(38772)] = StringTable.GetString(13738);
					values[IntConstants.GetIndex(38776)] = EscapeSql(GetFieldText(dataTableByCondition, i, StringTable.GetString(149157)));
					values[IntConstants.GetIndex(38780)] = StringTable.GetString(13738);
					values[IntConstants.GetIndex(38784)] = EscapeSql(GetFieldText(dataTableByCondition, i, StringTable.GetString(281703)));
					values[IntConstants.GetIndex(38788)] = StringTable.GetString(13738);
					values[IntConstants.GetIndex(38792)] = EscapeSql(GetFieldText(dataTableByCondition, i, StringTable.GetString(346603)));
					values[IntConstants.GetIndex(38796)] = StringTable.GetString(13738);
					values[IntConstants.GetIndex(38800)] = EscapeSql(GetFieldText(dataTableByCondition, i, StringTable.GetString(346620)));
					values[IntConstants.GetIndex(38804)] = StringTable.GetString(13738);
					values[IntConstants.GetIndex(38808)] = EscapeSql(GetFieldText(dataTableByCondition, i, StringTable.GetString(178510)));
					values[IntConstants.GetIndex(38812)] = StringTable.GetString(13738);
					values[IntConstants.GetIndex(38816)] = EscapeSql(GetFieldText(dataTableByCondition, i, StringTable.GetString(346639)));
					values[IntConstants.GetIndex(38820)] = StringTable.GetString(13738);
					// This column was already read into an earlier slot, so its value appears
					// twice in the statement.
					values[IntConstants.GetIndex(38824)] = EscapeSql(GetFieldText(dataTableByCondition, i, StringTable.GetString(346620)));
					values[IntConstants.GetIndex(38828)] = StringTable.GetString(13738);
					values[IntConstants.GetIndex(38832)] = safeTypeId;
					values[IntConstants.GetIndex(38836)] = StringTable.GetString(97044);
					index.Append(string.Concat(values));
					i += IntConstants.GetIndex(38840);
				}
				DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(index));
			}
			index = new StringBuilder();
			// Runs after the batch and before the ordered read, whether or not any rows were
			// written.
			index.Append(StringTable.GetString(348069));
			DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(index));
			index = new StringBuilder();
			index.Append(StringTable.GetString(346999));
			DataTable dateTableByOrder = QueryTable(DbName, SingletonHolder116.ToText(index), IntConstants.GetIndex(38852));
			List<Belrator_UpimageModel> list = new List<Belrator_UpimageModel>();
			// A null or empty ordered table yields an empty list, but the closing statement still
			// executes.
			if (dateTableByOrder != null)
			{
				if (RowCount(dateTableByOrder) != 0)
				{
					int j = IntConstants.GetIndex(38856);
					while (j < RowCount(dateTableByOrder))
					{
						// Rows whose field equals the constant from the opening check are skipped
						// and produce no model.
						if (GetFieldText(dateTableByOrder, j, StringTable.GetString(281703)) != StringTable.GetString(12982))
						{
							Belrator_UpimageModel belrator_UpimageModel = new Belrator_UpimageModel();
							ModelPropertySetter2.Set(belrator_UpimageModel, GetFieldText(dateTableByOrder, j, StringTable.GetString(347072)));
							// Two column values are joined with a separator constant into one
							// value.
							ModelPropertySetter.Set(belrator_UpimageModel, string.Concat(GetFieldText(dateTableByOrder, j, StringTable.GetString(346654)), StringTable.GetString(347083), GetFieldText(dateTableByOrder, j, StringTable.GetString(149157))));
							// One detail query per kept parent row, keyed on that row's escaped
							// column value.
							string detailSql = string.Concat(StringTable.GetString(347102), EscapeSql(GetFieldText(dateTableByOrder, j, StringTable.GetString(149157))), StringTable.GetString(347179));
							DataTable detailTable = QueryTable(DbName, detailSql, IntConstants.GetIndex(38860));
							List<Belrator_UpimageDetaModel> list2 = new List<Belrator_UpimageDetaModel>();
							if (detailTable != null)
							{
								if (RowCount(detailTable) != 0)
								{
									int k = IntConstants.GetIndex(38864);
									while (k < RowCount(detailTable))
									{
										Belrator_UpimageDetaModel belrator_UpimageModel2 = new Belrator_UpimageDetaModel();
										SharedHolder026.Set(belrator_UpimageModel2, GetFieldText(detailTable, k, StringTable.GetString(346583)));
										SentinelHolder136.Set(belrator_UpimageModel2, GetFieldText(detailTable, k, StringTable.GetString(346603)));
										InstanceHolder118.Set(belrator_UpimageModel2, GetFieldText(detailTable, k, StringTable.GetString(346620)));
										SentinelHolder011.Set(belrator_UpimageModel2, GetFieldText(detailTable, k, StringTable.GetString(178510)));
										Holder0702.Set(belrator_UpimageModel2, GetFieldText(detailTable, k, StringTable.GetString(346639)));
										// This sets a field on the parent, not the detail, with
										// the same value on each pass, so a parent whose detail
										// query returns no rows never receives it.
										Holder0543.Set(belrator_UpimageModel, GetFieldText(dateTableByOrder, j, StringTable.GetString(149157)));
										SharedHolder050.Set(belrator_UpimageModel2, eTypeid);
										SharedSlot137.Set(belrator_UpimageModel2, pagetype);
										InstanceHolder093.Add(list2, belrator_UpimageModel2);
										k += IntConstants.GetIndex(38868);
									}
								}
							}
							// Assigned even when empty, so every kept parent carries a list.
							ModelDetailsAssigner.Assign(belrator_UpimageModel, list2);
							SingletonHolder46.Add(list, belrator_UpimageModel);
						}
						j += IntConstants.GetIndex(38872);
					}
				}
			}
			index = new StringBuilder();
			index.Append(StringTable.GetString(345905));
			// There is no try/finally, so an exception earlier in the method skips this statement.
			DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(index));
			return list;
		}

		/// <summary>
		/// Throws if table is null, so callers test for null first where a query may return none.
		/// </summary>
		private static int RowCount(DataTable table)
		{
			return table.Rows.Count;
		}

		/// <summary>
		/// A DBNull cell gives an empty string, and a missing column or out-of-range row index
		/// throws.
		/// </summary>
		private static string GetFieldText(DataTable table, int rowIndex, string columnName)
		{
			return table.Rows[rowIndex][columnName].ToString();
		}
	}
}
