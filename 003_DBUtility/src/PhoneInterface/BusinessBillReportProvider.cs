/*
 * Takes a JSON request describing a record, saves it through a stored procedure, then adds
 * measurement rows and uploaded images for the saved record. InsertPtype first deserializes the
 * request into an InsertP, fills a parameter dictionary and runs the procedure. A status lookup
 * decides whether the first result cell is kept as the new record's key. With a key, up to three
 * optional measurement rows are written, each scaled differently, and every non-empty base64 image
 * in the request is saved to disk and stored in two tables. All this later work reuses that key
 * and the same DbName lookup, and the key is what the caller gets back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using Model.JsonClass;
using Newtonsoft.Json;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class BusinessBillReportProvider : PhoneBillAuditor
	{
		/// <summary>
		/// Returns the key produced by the stored procedure, or an empty string when the status
		/// lookup does not match. DbName selects the database through DbHelperSQL.getDataBase for
		/// every call in the method. BelratorValue must be JSON that Json.NET can map onto InsertP;
		/// otherwise the deserialize call throws to the caller, because it sits outside every try
		/// block.
		/// </summary>
		public override string InsertPtype(string DbName, string BelratorValue)
		{
			// Starts empty and is passed into RunProcedure. The result, after
			// ProcedureExecutor.Invoke, replaces it and supplies the key read below.
			DataTable dataTable = new DataTable();
			InsertP insert = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
			// Holds the parameter names and values for the procedure. Dictionary.Add throws
			// ArgumentException on a duplicate key, so every name added here must resolve to a
			// distinct string.
			Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
			// The whole request is serialized again and sent as one parameter, in addition to the
			// individual fields that follow.
			dictionary2.Add(StringTable.GetString(1235337), JsonConvert.SerializeObject(insert));
			dictionary2.Add(StringTable.GetString(1226544), StringTable.GetString(1226557));
			dictionary2.Add(StringTable.GetString(29112), insert.PrintDetailId);
			dictionary2.Add(StringTable.GetString(1554116), insert.FabricId);
			// Several parameters are sent as empty strings and many others as the same StringTable
			// default, so the procedure receives its full parameter set even though the request
			// fills only some values.
			dictionary2.Add(StringTable.GetString(1554131), "");
			dictionary2.Add(StringTable.GetString(1554146), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554171), StringTable.GetString(38804));
			dictionary2.Add(StringTable.GetString(1226581), insert.PrintDetailId);
			dictionary2.Add(StringTable.GetString(29095), insert.Status);
			dictionary2.Add(StringTable.GetString(1226590), insert.EditeMan);
			dictionary2.Add(StringTable.GetString(1226607), insert.Remarks);
			dictionary2.Add(StringTable.GetString(1226616), insert.StandType);
			dictionary2.Add(StringTable.GetString(1554190), insert.IsCyvl);
			dictionary2.Add(StringTable.GetString(1554201), insert.IsCapfr);
			dictionary2.Add(StringTable.GetString(1554212), insert.IsCybw);
			dictionary2.Add(StringTable.GetString(1554223), "");
			// An empty PieceUnit falls back to the StringTable default. The next line does the
			// same for ProcessUnit with its test inverted. Both scaling blocks further down repeat
			// this fallback, so the stored unit and the multiplier agree.
			dictionary2.Add(StringTable.GetString(1226644), (insert.PieceUnit.ToString() != "") ? insert.PieceUnit : StringTable.GetString(12982));
			dictionary2.Add(StringTable.GetString(1226663), (insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit);
			dictionary2.Add(StringTable.GetString(1554236), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554255), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554270), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(29375), insert.ClothList);
			dictionary2.Add(StringTable.GetString(1554287), insert.AnalyseId);
			dictionary2.Add(StringTable.GetString(1554300), insert.fabricLength);
			dictionary2.Add(StringTable.GetString(1554319), insert.Length);
			dictionary2.Add(StringTable.GetString(1554338), insert.Width);
			dictionary2.Add(StringTable.GetString(1554357), insert.BoardLength);
			dictionary2.Add(StringTable.GetString(1554376), insert.BoardWidth);
			dictionary2.Add(StringTable.GetString(1554395), insert.CrimpW);
			dictionary2.Add(StringTable.GetString(1554414), insert.ColorCoordinates);
			dictionary2.Add(StringTable.GetString(1554427), insert.Kd);
			// A fixed run of defaults. Changing one here changes only what the procedure receives,
			// not the later SQL statements, which compute their own values.
			dictionary2.Add(StringTable.GetString(1554452), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554473), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554496), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554509), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554522), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554537), "");
			dictionary2.Add(StringTable.GetString(200863), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554556), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554575), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554596), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554611), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554630), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554647), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554664), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554685), "");
			dictionary2.Add(StringTable.GetString(1554700), "");
			dictionary2.Add(StringTable.GetString(1554715), "");
			dictionary2.Add(StringTable.GetString(1554730), "");
			dictionary2.Add(StringTable.GetString(1554745), "");
			dictionary2.Add(StringTable.GetString(1554760), "");
			dictionary2.Add(StringTable.GetString(1554777), "");
			dictionary2.Add(StringTable.GetString(1554796), "");
			dictionary2.Add(StringTable.GetString(1554811), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554842), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554859), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554876), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554893), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554910), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554927), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554944), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554969), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1554988), StringTable.GetString(39499));
			dictionary2.Add(StringTable.GetString(1555009), "");
			dictionary2.Add(StringTable.GetString(1555026), "");
			dictionary2.Add(StringTable.GetString(1555043), "");
			dictionary2.Add(StringTable.GetString(1555060), "");
			dictionary2.Add(StringTable.GetString(1555077), "");
			dictionary2.Add(StringTable.GetString(1555094), "");
			dictionary2.Add(StringTable.GetString(1555111), "");
			dictionary2.Add(StringTable.GetString(1555128), "");
			dictionary2.Add(StringTable.GetString(1555145), "");
			dictionary2.Add(StringTable.GetString(1555160), "");
			dictionary2.Add(StringTable.GetString(1555177), "");
			dictionary2.Add(StringTable.GetString(1754741), "");
			dictionary2.Add(StringTable.GetString(1754760), "");
			// The last parameters mix the unit default with a separate StringTable value. Any new
			// parameter must be added before the call below, since this dictionary is used only
			// there.
			dictionary2.Add(StringTable.GetString(1754775), StringTable.GetString(12982));
			dictionary2.Add(StringTable.GetString(1778191), StringTable.GetString(1778206));
			dictionary2.Add(StringTable.GetString(1760609), StringTable.GetString(12982));
			dictionary2.Add(StringTable.GetString(1760642), StringTable.GetString(12982));
			dictionary2.Add(StringTable.GetString(1776900), StringTable.GetString(12982));
			// Runs the procedure against the selected database and passes its output through
			// ProcedureExecutor.Invoke before the result table is stored.
			dataTable = ProcedureExecutor.Invoke(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1555194), dataTable, dictionary2));
			// Holds the new key. It stays empty unless the status check below succeeds, and an
			// empty value skips all remaining work.
			string text = "";
			// Builds a lookup on the request status. A null status becomes an empty string and
			// each single quote is doubled, so O'Neil becomes O''Neil inside the quoted SQL
			// literal.
			string text2 = StringTable.GetString(1555221) + (insert.Status ?? "").Replace("'", "''") + StringTable.GetString(3626);
			// The procedure's result is used as the key only when this lookup returns exactly the
			// row count given by IntConstants.
			if (DbHelperSQL.getDataBase(DbName).Query(text2).Tables[0].Rows.Count == IntConstants.GetIndex(181112))
			{
				// Reads the first cell of the first row, so the procedure must return at least one
				// row with at least one column. This line is outside any try block, and an empty
				// result table would throw to the caller.
				text = dataTable.Rows[0][0].ToString();
			}
			// A key made only of whitespace counts as empty. In that case the untrimmed value is
			// returned and nothing else is written.
			if (text.Trim() != "")
			{
				// Any exception in the measurement parsing, the first optional write or the image
				// loop ends this block without a message. The key is still returned either way.
				try
				{
					double num = 0.0;
					double num2 = 0.0;
					double num3 = 0.0;
					double num4 = 0.0;
					double num5 = 0.0;
					double num6 = 0.0;
					double num7 = 0.0;
					double num8 = 0.0;
					double num9 = 0.0;
					double num10 = 0.0;
					double num11 = 0.0;
					num = Convert.ToDouble((insert.fabricLength.ToString() == "") ? StringTable.GetString(39499) : insert.fabricLength.ToString());
					num2 = Convert.ToDouble((insert.Length.ToString() == "") ? StringTable.GetString(39499) : insert.Length.ToString());
					num3 = Convert.ToDouble((insert.Width.ToString() == "") ? StringTable.GetString(39499) : insert.Width.ToString());
					num4 = Convert.ToDouble((insert.BoardLength.ToString() == "") ? StringTable.GetString(39499) : insert.BoardLength.ToString());
					num5 = Convert.ToDouble((insert.BoardWidth.ToString() == "") ? StringTable.GetString(39499) : insert.BoardWidth.ToString());
					num6 = Convert.ToDouble((insert.CrimpW.ToString() == "") ? StringTable.GetString(39499) : insert.CrimpW.ToString());
					num7 = Convert.ToDouble((insert.UpRoundValue.ToString() == "") ? StringTable.GetString(39499) : insert.UpRoundValue.ToString());
					num8 = Convert.ToDouble((insert.DownRoundValue.ToString() == "") ? StringTable.GetString(39499) : insert.DownRoundValue.ToString());
					num9 = Convert.ToDouble((insert.FillColors.ToString() == "") ? StringTable.GetString(39499) : insert.FillColors.ToString());
					num10 = Convert.ToDouble((insert.OrderGsm.ToString() == "") ? StringTable.GetString(39499) : insert.OrderGsm.ToString());
					num11 = Convert.ToDouble((insert.ColorCoordinates.ToString() == "") ? StringTable.GetString(39499) : insert.ColorCoordinates.ToString());
					// The first optional row is written only when IsCyvl has non-blank text. Its
					// values are the parsed measurements with no unit factor applied.
					if (insert.IsCyvl.Trim() != "")
					{
						// The user name and IsCyvl have their quotes doubled; the key and the
						// numbers are inserted as text. num11 goes in through string.Concat's own
						// ToString, so all numbers use current-culture formatting, and a culture
						// with a comma decimal separator writes 2,5 rather than 2.5.
						string text3 = string.Concat(new object[]
						{
							StringTable.GetString(1776929),
							(insert.eUserName ?? "").Replace("'", "''"),
							StringTable.GetString(13738),
							text,
							StringTable.GetString(29360),
							insert.IsCyvl.Trim().Replace("'", "''"),
							StringTable.GetString(29360),
							num11,
							StringTable.GetString(13738),
							num.ToString(),
							StringTable.GetString(13738),
							num2.ToString(),
							StringTable.GetString(13738),
							num3.ToString(),
							StringTable.GetString(13738),
							num4.ToString(),
							StringTable.GetString(13738),
							num5.ToString(),
							StringTable.GetString(13738),
							num6.ToString(),
							StringTable.GetString(13738),
							num7.ToString(),
							StringTable.GetString(13738),
							num8.ToString(),
							StringTable.GetString(13738),
							num9.ToString(),
							StringTable.GetString(13738),
							num10.ToString(),
							StringTable.GetString(97044)
						});
						// This write is inside only the outer try, so if it fails, the PieceUnit
						// and ProcessUnit rows and every image are abandoned as well.
						DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(text3);
					}
					// The second optional row applies when IsCapfr is non-blank. Its own try means
					// a parsing or SQL failure here skips only this row, and processing continues
					// with IsCybw.
					if (insert.IsCapfr.ToString().Trim() != "")
					{
						try
						{
							// Each measurement is parsed again from the request and multiplied by
							// the PieceUnit factor. With fabricLength "2.5" and PieceUnit "4", num
							// becomes 10.0; an empty fabricLength uses the StringTable default
							// instead.
							num = Convert.ToDouble((insert.fabricLength.ToString() == "") ? StringTable.GetString(39499) : insert.fabricLength.ToString()) * Convert.ToDouble((insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString());
							num2 = Convert.ToDouble((insert.Length.ToString() == "") ? StringTable.GetString(39499) : insert.Length.ToString()) * Convert.ToDouble((insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString());
							num3 = Convert.ToDouble((insert.Width.ToString() == "") ? StringTable.GetString(39499) : insert.Width.ToString()) * Convert.ToDouble((insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString());
							num4 = Convert.ToDouble((insert.BoardLength.ToString() == "") ? StringTable.GetString(39499) : insert.BoardLength.ToString()) * Convert.ToDouble((insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString());
							num5 = Convert.ToDouble((insert.BoardWidth.ToString() == "") ? StringTable.GetString(39499) : insert.BoardWidth.ToString()) * Convert.ToDouble((insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString());
							num6 = Convert.ToDouble((insert.CrimpW.ToString() == "") ? StringTable.GetString(39499) : insert.CrimpW.ToString()) * Convert.ToDouble((insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString());
							num7 = Convert.ToDouble((insert.UpRoundValue.ToString() == "") ? StringTable.GetString(39499) : insert.UpRoundValue.ToString()) * Convert.ToDouble((insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString());
							num8 = Convert.ToDouble((insert.DownRoundValue.ToString() == "") ? StringTable.GetString(39499) : insert.DownRoundValue.ToString()) * Convert.ToDouble((insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString());
							num9 = Convert.ToDouble((insert.FillColors.ToString() == "") ? StringTable.GetString(39499) : insert.FillColors.ToString()) * Convert.ToDouble((insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString());
							num10 = Convert.ToDouble((insert.OrderGsm.ToString() == "") ? StringTable.GetString(39499) : insert.OrderGsm.ToString()) * Convert.ToDouble((insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString());
							num11 = Convert.ToDouble((insert.ColorCoordinates.ToString() == "") ? StringTable.GetString(39499) : insert.ColorCoordinates.ToString()) * Convert.ToDouble((insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString());
							// The statement is built from a fixed prefix and a values part. The
							// factor is stored next to the scaled numbers, in the order key,
							// num11, IsCapfr, factor, then num through num10.
							StringBuilder stringBuilder = new StringBuilder();
							stringBuilder.Append(StringTable.GetString(1777363));
							stringBuilder.Append(string.Concat(new object[]
							{
								StringTable.GetString(1777609),
								text,
								StringTable.GetString(1755626),
								num11,
								StringTable.GetString(13738),
								insert.IsCapfr.ToString().Trim(),
								StringTable.GetString(13738),
								(insert.PieceUnit.ToString() == "") ? StringTable.GetString(12982) : insert.PieceUnit.ToString(),
								StringTable.GetString(13738),
								num.ToString(),
								StringTable.GetString(13738),
								num2.ToString(),
								StringTable.GetString(13738),
								num3.ToString(),
								StringTable.GetString(13738),
								num4.ToString(),
								StringTable.GetString(13738),
								num5.ToString(),
								StringTable.GetString(13738),
								num6.ToString(),
								StringTable.GetString(13738),
								num7.ToString(),
								StringTable.GetString(13738),
								num8.ToString(),
								StringTable.GetString(13738),
								num9.ToString(),
								StringTable.GetString(13738),
								num10.ToString(),
								StringTable.GetString(97044)
							}));
							// Executed through a fresh database lookup; nothing is read back from
							// it.
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(stringBuilder.ToString());
						}
						catch
						{
						}
					}
					// The third optional row mirrors the IsCapfr block but scales by ProcessUnit.
					// It again has its own try, so a failure skips only this row.
					if (insert.IsCybw.Trim() != "")
					{
						try
						{
							// Same fallbacks as the block above: with Width "3" and ProcessUnit
							// "2", num3 becomes 6.0.
							num = Convert.ToDouble((insert.fabricLength.ToString() == "") ? StringTable.GetString(39499) : insert.fabricLength.ToString()) * Convert.ToDouble((insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString());
							num2 = Convert.ToDouble((insert.Length.ToString() == "") ? StringTable.GetString(39499) : insert.Length.ToString()) * Convert.ToDouble((insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString());
							num3 = Convert.ToDouble((insert.Width.ToString() == "") ? StringTable.GetString(39499) : insert.Width.ToString()) * Convert.ToDouble((insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString());
							num4 = Convert.ToDouble((insert.BoardLength.ToString() == "") ? StringTable.GetString(39499) : insert.BoardLength.ToString()) * Convert.ToDouble((insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString());
							num5 = Convert.ToDouble((insert.BoardWidth.ToString() == "") ? StringTable.GetString(39499) : insert.BoardWidth.ToString()) * Convert.ToDouble((insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString());
							num6 = Convert.ToDouble((insert.CrimpW.ToString() == "") ? StringTable.GetString(39499) : insert.CrimpW.ToString()) * Convert.ToDouble((insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString());
							num7 = Convert.ToDouble((insert.UpRoundValue.ToString() == "") ? StringTable.GetString(39499) : insert.UpRoundValue.ToString()) * Convert.ToDouble((insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString());
							num8 = Convert.ToDouble((insert.DownRoundValue.ToString() == "") ? StringTable.GetString(39499) : insert.DownRoundValue.ToString()) * Convert.ToDouble((insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString());
							num9 = Convert.ToDouble((insert.FillColors.ToString() == "") ? StringTable.GetString(39499) : insert.FillColors.ToString()) * Convert.ToDouble((insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString());
							num10 = Convert.ToDouble((insert.OrderGsm.ToString() == "") ? StringTable.GetString(39499) : insert.OrderGsm.ToString()) * Convert.ToDouble((insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString());
							num11 = Convert.ToDouble((insert.ColorCoordinates.ToString() == "") ? StringTable.GetString(39499) : insert.ColorCoordinates.ToString()) * Convert.ToDouble((insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString());
							// The column order differs from the PieceUnit row: here IsCybw and the
							// factor come before num11. If the columns change, the two statements
							// must be edited separately.
							string text4 = string.Concat(new object[]
							{
								StringTable.GetString(1777779),
								text,
								StringTable.GetString(1756053),
								insert.IsCybw.Trim(),
								StringTable.GetString(13738),
								(insert.ProcessUnit.ToString() == "") ? StringTable.GetString(12982) : insert.ProcessUnit.ToString(),
								StringTable.GetString(13738),
								num11,
								StringTable.GetString(13738),
								num.ToString(),
								StringTable.GetString(13738),
								num2.ToString(),
								StringTable.GetString(13738),
								num3.ToString(),
								StringTable.GetString(13738),
								num4.ToString(),
								StringTable.GetString(13738),
								num5.ToString(),
								StringTable.GetString(13738),
								num6.ToString(),
								StringTable.GetString(13738),
								num7.ToString(),
								StringTable.GetString(13738),
								num8.ToString(),
								StringTable.GetString(13738),
								num9.ToString(),
								StringTable.GetString(13738),
								num10.ToString(),
								StringTable.GetString(97044)
							});
							// Once the three optional writes finish or are skipped, the image
							// upload runs no matter which flags were set.
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(text4);
						}
						catch
						{
						}
					}
					// ImgList must be JSON that Json.NET turns into a DataTable. A null or
					// malformed value throws into the outer catch, and no image is processed.
					DataTable dataTable2 = JsonConvert.DeserializeObject<DataTable>(insert.ImgList);
					int num12 = 0;
					// num12 is the zero-based row index. Shifted by IntConstants values, it also
					// appears in file names and stored positions.
					while (num12 < dataTable2.Rows.Count)
					{
						// Rows whose image column is empty or whitespace are skipped, but they
						// still advance the index, so file names keep each row's original
						// position.
						if (!string.IsNullOrEmpty(dataTable2.Rows[num12][StringTable.GetString(1224035)].ToString().Trim()))
						{
							// The column holds base64 image data. Invalid base64 or unrecognised
							// image bytes throw, which ends the whole loop through the outer
							// catch.
							Bitmap bitmap = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(dataTable2.Rows[num12][StringTable.GetString(1224035)].ToString().Trim())));
							// The image folder under the application root is created on first use.
							// CreateDirectory also creates any missing parent folders.
							string text5 = HttpRuntime.AppDomainAppPath + StringTable.GetString(1224046);
							if (!Directory.Exists(text5))
							{
								Directory.CreateDirectory(text5);
							}
							// A physical file path built from the application root, PrintDetailId,
							// Status and the shifted row index. The bytes stored in the database
							// are read from this path.
							string text6 = string.Concat(new object[]
							{
								HttpRuntime.AppDomainAppPath,
								StringTable.GetString(1224075),
								insert.PrintDetailId,
								insert.Status,
								num12 + IntConstants.GetIndex(181600),
								StringTable.GetString(1224127)
							});
							// A second, virtual path built the same way but with its own prefix
							// and offset. The bitmap is written where MapPath resolves it.
							string text7 = string.Concat(new object[]
							{
								StringTable.GetString(1224136),
								insert.PrintDetailId,
								insert.Status,
								num12 + IntConstants.GetIndex(181628),
								StringTable.GetString(1224127)
							});
							// HttpContext.Current is null outside a request, so calling this
							// method off a request thread throws here into the outer catch.
							bitmap.Save(HttpContext.Current.Server.MapPath(text7));
							// Disposed right after saving, so the image's GDI+ resources are
							// released before the file read below.
							bitmap.Dispose();
							byte[] array;
							// OpenOrCreate creates an empty file if nothing exists at the physical
							// path. In that case zero bytes are read and stored.
							using (FileStream fileStream = File.Open(text6, FileMode.OpenOrCreate))
							{
								array = new BinaryReader(fileStream).ReadBytes(Convert.ToInt32(fileStream.Length));
							}
							// Each of the two image writes has its own try, so a failure storing
							// to the first table still lets the second be attempted.
							try
							{
								// Checks whether an image row already exists for this key and the
								// row's position value, with quotes doubled.
								string text8 = string.Concat(new string[]
								{
									StringTable.GetString(1224167),
									text,
									StringTable.GetString(1224268),
									dataTable2.Rows[num12][StringTable.GetString(1224110)].ToString().Replace("'", "''"),
									StringTable.GetString(4546)
								});
								// An existing row is updated in place; otherwise a new one is
								// inserted. A repeated upload for the same key and position
								// therefore replaces the data rather than adding a second row.
								if (DbHelperSQL.getDataBase(DbName).Query(text8).Tables[0].Rows.Count > 0)
								{
									text8 = string.Concat(new string[]
									{
										StringTable.GetString(1224303),
										text,
										StringTable.GetString(1224430),
										dataTable2.Rows[num12][StringTable.GetString(1224110)].ToString().Replace("'", "''"),
										StringTable.GetString(4546)
									});
								}
								else
								{
									DateTime now = DateTime.Now;
									// The insert format takes the key, the shifted row index and
									// the current local time formatted by the current culture.
									text8 = string.Format(StringTable.GetString(1224465), text, num12 + IntConstants.GetIndex(181696), now.ToString());
								}
								// The file bytes are passed to ExecuteNonQuery as a separate
								// argument rather than inside the SQL text.
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(text8, array);
							}
							catch
							{
							}
							try
							{
								// The second table is looked up with the position value parsed as
								// an integer and shifted by an IntConstants offset. A non-numeric
								// position throws and skips only this table for this row.
								string text9 = string.Concat(new object[]
								{
									StringTable.GetString(1552658),
									text,
									StringTable.GetString(1552767),
									Convert.ToInt32(dataTable2.Rows[num12][StringTable.GetString(1224110)].ToString().Trim()) - IntConstants.GetIndex(181720),
									StringTable.GetString(4546)
								});
								DataTable dataTable3 = DbHelperSQL.getDataBase(DbName).Query(text9).Tables[0];
								if (dataTable3.Rows.Count > 0)
								{
									// When a match exists, the update targets the id read from its
									// first row.
									text9 = StringTable.GetString(1552904) + dataTable3.Rows[0][StringTable.GetString(1552879)].ToString().Trim() + StringTable.GetString(3626);
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(text9, array);
								}
								else
								{
									// Otherwise the bytes are first stored through a separate
									// statement for the key, and then a linking row is added.
									text9 = string.Format(StringTable.GetString(1553119), text);
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(text9, array);
									// num13 starts from an IntConstants value. If the next query
									// returns 57 in its first cell, num13 becomes 57 whatever the
									// starting value was; an empty result adds another offset
									// instead.
									int num13 = IntConstants.GetIndex(181740);
									string text10 = StringTable.GetString(1553210);
									DataTable dataTable4 = DbHelperSQL.getDataBase(DbName).Query(text10).Tables[0];
									if (dataTable4.Rows.Count > 0)
									{
										num13 = Convert.ToInt32(dataTable4.Rows[0][0].ToString());
									}
									else
									{
										// This is the only branch where num13 keeps and adjusts
										// its starting value.
										num13 += IntConstants.GetIndex(181760);
									}
									// Adds the linking row from the key, the shifted position and
									// num13; the same bytes are passed again.
									text9 = string.Concat(new object[]
									{
										StringTable.GetString(1553317),
										text,
										StringTable.GetString(13738),
										Convert.ToInt32(dataTable2.Rows[num12][StringTable.GetString(1224110)].ToString().Trim()) - IntConstants.GetIndex(181784),
										StringTable.GetString(13738),
										num13,
										StringTable.GetString(97044)
									});
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(text9, array);
								}
							}
							catch
							{
							}
						}
						// Advances on every row, skipped ones included, so each row is visited
						// once.
						num12++;
					}
				}
				catch
				{
				}
			}
			// Returns the procedure's key even if some or all of the later writes failed, or an
			// empty string when no key was taken.
			return text;
		}
	}
}
