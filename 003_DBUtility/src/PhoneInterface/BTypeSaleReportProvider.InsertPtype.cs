/*
 * Deserializes a JSON InsertP payload, runs a stored procedure with a parameter dictionary built
 * from it, and returns a code read from the procedure's result when a follow-up lookup query
 * matches. When the code is not blank, it writes an origin row and up to two unit rows whose
 * amounts are multiplied by a rate. It then decodes base64 images from a JSON table in the
 * payload, saves them under the application base directory, reads their bytes back, and stores
 * them with insert-or-update statements. Exceptions in these follow-up steps are caught and
 * ignored, so the returned code does not show whether they succeeded.
 */
using Model.JsonClass;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;

namespace DBUtility.PhoneInterface
{
	internal partial class BTypeSaleReportProvider : BusinessBillReport
	{
		/// <summary>
		/// DbName picks the database through DbHelperSQL.getDataBase, and BelratorValue must be
		/// JSON that deserializes to InsertP. The method returns an empty string when the lookup
		/// does not match or the chosen cell is blank.
		/// </summary>
		public override string InsertPtype(string DbName, string BelratorValue)
		{
			// This table starts empty, is passed to RunProcedure, and is then replaced by the
			// executor's result, which supplies the code.
			DataTable dataTable = new DataTable();
			InsertP insertP = (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
			// These fallback strings stand in for blank fields: defaultAmount for amount
			// parameters and parsed amounts, defaultRate for the two rate parameters and the
			// scaling rates.
			string defaultAmount = StringTable.GetString(39499);
			string defaultRate = StringTable.GetString(12982);
			// Put uses Dictionary.Add, so two key ids that resolve to the same string would throw
			// before the procedure runs.
			Dictionary<string, object> values = new Dictionary<string, object>();
			Put(values, 1235337, SentinelHolder085.Get(insertP));
			Put(values, 1226544, StringTable.GetString(1226557));
			Put(values, 29112, AlphaHolder.Get(insertP));
			Put(values, 1554116, AmountValueReader.Get(insertP));
			Put(values, 1554131, "");
			Put(values, 1554146, defaultAmount);
			Put(values, 1554171, StringTable.GetString(38804));
			Put(values, 1226581, AlphaHolder.Get(insertP));
			Put(values, 29095, Holder0923.Get(insertP));
			Put(values, 1226590, ContactNameAccessor.Get(insertP));
			Put(values, 1226607, Holder0152.Get(insertP));
			Put(values, 1226616, Holder022.Get(insertP));
			Put(values, 1554190, Holder072.Get(insertP));
			Put(values, 1554201, InstanceHolder022.Get(insertP));
			Put(values, 1554212, SharedSlot054.Get(insertP));
			Put(values, 1554223, "");
			// A rate field whose text is empty is replaced by defaultRate; otherwise the original
			// object is passed unchanged. For example, an empty Holder0722 sends defaultRate.
			Put(values, 1226644, !(SingletonHolder116.ToText(Holder0722.Get(insertP)) == "") ? Holder0722.Get(insertP) : defaultRate);
			Put(values, 1226663, (SingletonHolder116.ToText(FaxNumberAccessor.Get(insertP)) == "") ? defaultRate : FaxNumberAccessor.Get(insertP));
			Put(values, 1554236, defaultAmount);
			Put(values, 1554255, defaultAmount);
			Put(values, 1554270, defaultAmount);
			Put(values, 29375, Holder0942.Get(insertP));
			Put(values, 1554287, AddressAccessor.Get(insertP));
			Put(values, 1554300, FieldAccessor.Get(insertP));
			Put(values, 1554319, AddressGetter.Get(insertP));
			Put(values, 1554338, InstanceHolder25.Get(insertP));
			Put(values, 1554357, Holder104.Get(insertP));
			Put(values, 1554376, CountryGetter.Get(insertP));
			Put(values, 1554395, SharedSlot134.Get(insertP));
			Put(values, 1554414, Holder0893.Get(insertP));
			Put(values, 1554427, Holder1383.Get(insertP));
			// The remaining parameters are filled in fixed groups with defaultAmount or an empty
			// string, whatever the payload holds.
			foreach (int keyId in new int[] { 1554452, 1554473, 1554496, 1554509, 1554522 })
			{
				Put(values, keyId, defaultAmount);
			}
			Put(values, 1554537, "");
			foreach (int keyId in new int[] { 200863, 1554556, 1554575, 1554596, 1554611, 1554630, 1554647, 1554664 })
			{
				Put(values, keyId, defaultAmount);
			}
			foreach (int keyId in new int[] { 1554685, 1554700, 1554715, 1554730, 1554745, 1554760, 1554777, 1554796 })
			{
				Put(values, keyId, "");
			}
			foreach (int keyId in new int[] { 1554811, 1554842, 1554859, 1554876, 1554893, 1554910, 1554927, 1554944, 1554969, 1554988 })
			{
				Put(values, keyId, defaultAmount);
			}
			foreach (int keyId in new int[] { 1555009, 1555026, 1555043, 1555060, 1555077, 1555094, 1555111, 1555128, 1555145, 1555160, 1555177, 1754741, 1754760 })
			{
				Put(values, keyId, "");
			}
			Put(values, 1754775, defaultRate);
			dataTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1555194), dataTable, values));
			string code = "";
			// Single quotes in the Holder0923 text are doubled before it is embedded in the
			// lookup, so ab'c becomes ab''c.
			string lookupSql = string.Concat(StringTable.GetString(1555221), SingletonHolder116.ToText(Holder0923.Get(insertP)).Replace("'", "''"), StringTable.GetString(3626));
			// The code is read only when the lookup's row count equals this constant. Otherwise
			// code stays empty, every follow-up step is skipped, and "" is returned.
			if (CountRows(Query(DbName, lookupSql, IntConstants.GetIndex(170948))) == IntConstants.GetIndex(170952))
			{
				code = dataTable.Rows[IntConstants.GetIndex(170956)][IntConstants.GetIndex(170960)].ToString();
			}
			if (code.Trim() != "")
			{
				// Any exception that escapes the steps below stops the rest silently, and the code
				// is still returned.
				try
				{
					string separator = StringTable.GetString(13738);
					// ReadAmounts yields eleven values. The last one is written as its own value,
					// and JoinAmounts joins only the first ten.
					double[] amounts = ReadAmounts(insertP, defaultAmount);
					if (Holder072.Get(insertP).Trim() != "")
					{
						string originSql = string.Concat(new object[]
						{
							StringTable.GetString(1754782),
							amounts[amounts.Length - 1],
							separator,
							InsertOriginReader.Get(insertP),
							separator,
							code,
							StringTable.GetString(29360),
							Holder072.Get(insertP).Trim(),
							StringTable.GetString(29360),
							JoinAmounts(amounts, separator),
							StringTable.GetString(97044)
						});
						DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(originSql));
					}
					if (InstanceHolder022.Get(insertP).Trim() != "")
					{
						try
						{
							// The rate comes from Holder0722, with defaultRate when it is blank.
							// Scale multiplies a freshly read array in place, so amounts [2, 3] at
							// rate 1.5 become [3, 4.5], and the origin amounts above are not
							// affected.
							double rate = ReadAmount(Holder0722.Get(insertP), defaultRate);
							double[] scaled = Scale(ReadAmounts(insertP, defaultAmount), rate);
							string unitSql = string.Concat(new object[]
							{
								StringTable.GetString(1755216),
								scaled[scaled.Length - 1],
								separator,
								code,
								StringTable.GetString(1755626),
								SingletonHolder116.ToText(InstanceHolder022.Get(insertP)).Trim(),
								separator,
								TextOrDefault(Holder0722.Get(insertP), defaultRate),
								separator,
								JoinAmounts(scaled, separator),
								StringTable.GetString(97044)
							});
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(unitSql));
						}
						catch
						{
						}
					}
					// The second unit follows the same pattern with the FaxNumberAccessor rate and
					// its own templates. A failure here is swallowed separately and does not skip
					// the images.
					if (SharedSlot054.Get(insertP).Trim() != "")
					{
						try
						{
							double rate = ReadAmount(FaxNumberAccessor.Get(insertP), defaultRate);
							double[] scaled = Scale(ReadAmounts(insertP, defaultAmount), rate);
							string unitSql = string.Concat(new object[]
							{
								StringTable.GetString(1755641),
								scaled[scaled.Length - 1],
								separator,
								code,
								StringTable.GetString(1756053),
								SharedSlot054.Get(insertP).Trim(),
								separator,
								TextOrDefault(FaxNumberAccessor.Get(insertP), defaultRate),
								separator,
								JoinAmounts(scaled, separator),
								StringTable.GetString(97044)
							});
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(unitSql));
						}
						catch
						{
						}
					}
					// NovemberHolder supplies a JSON table. Each row carries base64 image text in
					// one column and a sequence number in another, and rows with blank image text
					// are skipped.
					DataTable imageTable = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(NovemberHolder.Get(insertP));
					for (int index = IntConstants.GetIndex(171412); index < CountRows(imageTable); index += IntConstants.GetIndex(171640))
					{
						var imageRow = imageTable.Rows[index];
						string imageText = imageRow[StringTable.GetString(1224035)].ToString().Trim();
						if (string.IsNullOrEmpty(imageText))
						{
							continue;
						}
						Bitmap image = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(imageText)));
						string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
						// The target folder is created when missing so that saving the image does
						// not fail.
						if (!Directory.Exists(folder))
						{
							Directory.CreateDirectory(folder);
						}
						// The file stem is built from the AlphaHolder and Holder0923 text. Each
						// row's index plus an offset keeps the names for different rows apart.
						string imageStem = FileNamePart(SingletonHolder116.ToText(AlphaHolder.Get(insertP)) + SingletonHolder116.ToText(Holder0923.Get(insertP)));
						string imagePath = string.Concat(new object[]
						{
							AppDomain.CurrentDomain.BaseDirectory,
							StringTable.GetString(1224075),
							imageStem,
							index + IntConstants.GetIndex(171440),
							StringTable.GetString(1224127)
						});
						string imageName = string.Concat(new object[]
						{
							StringTable.GetString(1224136),
							imageStem,
							index + IntConstants.GetIndex(171468),
							StringTable.GetString(1224127)
						});
						// The image is saved under imageName and then read back through imagePath,
						// so the read succeeds only if imagePath resolves to the file just saved.
						image.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, imageName));
						image.Dispose();
						byte[] imageBytes;
						using (FileStream stream = new FileStream(imagePath, (FileMode)IntConstants.GetIndex(171476)))
						{
							imageBytes = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.LengthOf(stream)));
						}
						try
						{
							// The sequence is parsed and re-rendered, so " 07 " becomes "7". A
							// non-numeric value throws and skips this store only.
							string sequenceText = int.Parse(imageRow[StringTable.GetString(1224110)].ToString().Trim()).ToString();
							string sql = string.Concat(new string[]
							{
								StringTable.GetString(1224167),
								code,
								StringTable.GetString(1224268),
								sequenceText,
								StringTable.GetString(4546)
							});
							// When a row already exists for this code and sequence, the update
							// statement is used. Otherwise an insert stamped with the current time
							// is built.
							if (CountRows(Query(DbName, sql, IntConstants.GetIndex(171504))) > IntConstants.GetIndex(171508))
							{
								sql = string.Concat(new string[]
								{
									StringTable.GetString(1224303),
									code,
									StringTable.GetString(1224430),
									sequenceText,
									StringTable.GetString(4546)
								});
							}
							else
							{
								DateTime now = DateTime.Now;
								sql = SqlFormatter.Format(StringTable.GetString(1224465), code, index + IntConstants.GetIndex(171536), DateFormatter.Format(ref now));
							}
							// The image bytes are passed alongside the statement text rather than
							// concatenated into it.
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, imageBytes);
						}
						catch
						{
						}
						try
						{
							// The second store keys on the sequence minus an offset. An existing
							// row's id is reused for an update.
							string sql = string.Concat(new object[]
							{
								StringTable.GetString(1552658),
								code,
								StringTable.GetString(1552767),
								int.Parse(imageRow[StringTable.GetString(1224110)].ToString().Trim()) - IntConstants.GetIndex(171560),
								StringTable.GetString(4546)
							});
							DataTable existing = Query(DbName, sql, IntConstants.GetIndex(171568));
							if (CountRows(existing) > IntConstants.GetIndex(171572))
							{
								sql = string.Concat(StringTable.GetString(1552904), existing.Rows[IntConstants.GetIndex(171576)][StringTable.GetString(1552879)].ToString().Trim(), StringTable.GetString(3626));
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, imageBytes);
							}
							else
							{
								// With no existing row, the bytes are written first, then a
								// follow-up row is inserted with the code, the adjusted sequence
								// and nextId.
								sql = SharedSlot088.FormatParam(StringTable.GetString(1553119), code);
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, imageBytes);
								// nextId is parsed from the max query's first cell when that query
								// returns rows; otherwise the starting constant is incremented.
								int nextId = IntConstants.GetIndex(171580);
								string maxSql = StringTable.GetString(1553210);
								DataTable maxTable = Query(DbName, maxSql, IntConstants.GetIndex(171584));
								if (CountRows(maxTable) > IntConstants.GetIndex(171588))
								{
									nextId = int.Parse(maxTable.Rows[IntConstants.GetIndex(171592)][IntConstants.GetIndex(171596)].ToString());
								}
								else
								{
									nextId += IntConstants.GetIndex(171600);
								}
								sql = string.Concat(new object[]
								{
									StringTable.GetString(1553317),
									code,
									separator,
									int.Parse(imageRow[StringTable.GetString(1224110)].ToString().Trim()) - IntConstants.GetIndex(171624),
									separator,
									nextId,
									StringTable.GetString(97044)
								});
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, imageBytes);
							}
						}
						catch
						{
						}
					}
				}
				catch
				{
				}
			}
			// This returns the code even when the image or unit writes failed.
			return code;
		}

		/// <summary>
		/// Converts the numeric key id to its parameter name through StringTable. Add throws if
		/// that name is already present.
		/// </summary>
		private static void Put(Dictionary<string, object> values, int keyId, object value)
		{
			values.Add(StringTable.GetString(keyId), value);
		}

		/// <summary>
		/// Only an exact empty string is replaced, so whitespace text is kept. ToString on a null
		/// value throws.
		/// </summary>
		private static string TextOrDefault(object value, string fallback)
		{
			string text = value.ToString();
			return (text == "") ? fallback : text;
		}

		private static double ReadAmount(object value, string fallback)
		{
			return Holder1153.ToDouble(TextOrDefault(value, fallback));
		}

		/// <summary>
		/// The order of these sources fixes each amount's position, and the last one, Holder0893,
		/// is the value written separately from the joined list.
		/// </summary>
		private static double[] ReadAmounts(InsertP insertP, string defaultAmount)
		{
			object[] sources = new object[]
			{
				FieldAccessor.Get(insertP),
				AddressGetter.Get(insertP),
				InstanceHolder25.Get(insertP),
				Holder104.Get(insertP),
				CountryGetter.Get(insertP),
				SharedSlot134.Get(insertP),
				InstanceHolder39.Get(insertP),
				SingletonHolder032.Get(insertP),
				InstanceHolder055.Get(insertP),
				SingletonHolder026.Get(insertP),
				Holder0893.Get(insertP)
			};
			double[] amounts = new double[sources.Length];
			for (int index = 0; index < sources.Length; index++)
			{
				amounts[index] = ReadAmount(sources[index], defaultAmount);
			}
			return amounts;
		}

		/// <summary>
		/// The array is changed in place and the same instance is returned. Callers pass a freshly
		/// read array so that no shared copy is altered.
		/// </summary>
		private static double[] Scale(double[] amounts, double rate)
		{
			for (int index = 0; index < amounts.Length; index++)
			{
				amounts[index] *= rate;
			}
			return amounts;
		}

		/// <summary>
		/// The last element is left out. Three values a, b and c with separator "|" give "a|b" in
		/// Holder0952's format, and an empty or single-element array gives "".
		/// </summary>
		private static string JoinAmounts(double[] amounts, string separator)
		{
			StringBuilder text = new StringBuilder();
			for (int index = 0; index < amounts.Length - 1; index++)
			{
				if (index > 0)
				{
					text.Append(separator);
				}
				text.Append(Holder0952.Format(ref amounts[index]));
			}
			return text.ToString();
		}

		/// <summary>
		/// mode selects a table by index from the returned DataSet, and an index outside its range
		/// throws.
		/// </summary>
		private static DataTable Query(string dbName, string sql, int mode)
		{
			return DbHelperSQL.getDataBase(dbName).Query(sql).Tables[mode];
		}

		/// <summary>
		/// A null table throws here, which the surrounding try blocks absorb.
		/// </summary>
		private static int CountRows(DataTable table)
		{
			return table.Rows.Count;
		}
	}
}
