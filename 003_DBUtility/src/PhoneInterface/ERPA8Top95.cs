/*
 * ERPA8Top95 supplies database work for a phone-facing interface, with each call resolving its
 * database helper through DbHelperSQL.getDataBase(DbName). InsertPtype turns a JSON record into a
 * stored-procedure call and then finds the new row's ID by a separate query. It then runs
 * follow-up updates, links up to three unit rows (creating them if missing) and stores Base64
 * images both on disk and in the database. AddBtype runs another stored procedure, reads back the
 * new ID and hands follow-up work to the interface chosen by edition name. The list methods run
 * fixed query text from StringTable with the caller's filter appended, and GetNoApproved remaps
 * some bill type IDs before calling a stored procedure with named parameters.
 */
using Model.JsonClass;
using Newtonsoft.Json;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// Every public method here overrides a member inherited through ERPA8Top94, so callers that
	/// hold the base type reach these versions.
	/// </summary>
	public class ERPA8Top95 : ERPA8Top94
	{
		public ERPA8Top95()
		{
		}

		/// <summary>
		/// Returns the ID read back after the insert, or "" when that lookup finds no row; failures
		/// in the image steps are discarded and never change the returned value.
		/// </summary>
		public override string InsertPtype(string DbName, string BelratorValue)
		{
			DataTable IDS = new DataTable();
			// Malformed JSON makes DeserializeObject throw here, before any database call is made.
			InsertP insertP = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
			// Dictionary.Add throws ArgumentException on a repeated key, so every StringTable text
			// used as a key below must differ, even where two keys carry the same value
			// (AlphaHolder at two keys, Holder0152 at two keys).
			Dictionary<string, object> para1 = new Dictionary<string, object>();
			// Values that are not taken from insertP are fixed: either empty strings or constant
			// StringTable texts such as 39499 and 12982.
			para1.Add(StringTable.GetString(1226430), "");
			para1.Add(StringTable.GetString(1226455), "");
			para1.Add(StringTable.GetString(1226484), "");
			para1.Add(StringTable.GetString(1226513), "");
			para1.Add(StringTable.GetString(1226544), StringTable.GetString(1226557));
			para1.Add(StringTable.GetString(255796), SentinelHolder085.Invoke(insertP));
			para1.Add(StringTable.GetString(29095), Holder0923.Invoke(insertP));
			para1.Add(StringTable.GetString(29112), AlphaHolder.Invoke(insertP));
			para1.Add(StringTable.GetString(1226568), AddressAccessor.Invoke(insertP));
			para1.Add(StringTable.GetString(1226581), AlphaHolder.Invoke(insertP));
			para1.Add(StringTable.GetString(1226590), ContactNameAccessor.Invoke(insertP));
			para1.Add(StringTable.GetString(1226607), Holder0152.Invoke(insertP));
			para1.Add(StringTable.GetString(1226616), Holder022.Invoke(insertP));
			para1.Add(StringTable.GetString(1226625), StringTable.GetString(12982));
			para1.Add(StringTable.GetString(1226644), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1226663), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1226682), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1226713), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(29375), Holder0942.Invoke(insertP));
			para1.Add(StringTable.GetString(1226740), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1226765), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1226788), InsertOriginReader.Invoke(insertP));
			para1.Add(StringTable.GetString(1226807), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1226824), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1226847), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1226866), "");
			para1.Add(StringTable.GetString(1226877), CreditLimitAccessor.Invoke(insertP));
			// These five fields are read straight from insertP and are sent again in the follow-up
			// update built further down.
			para1.Add(StringTable.GetString(1226902), insertP.txt_fizy);
			para1.Add(StringTable.GetString(1226927), insertP.fuwqtime);
			para1.Add(StringTable.GetString(1226952), insertP.zhucehj);
			para1.Add(StringTable.GetString(1226977), insertP.hegezhh);
			para1.Add(StringTable.GetString(1227002), insertP.zhuchqtime);
			para1.Add(StringTable.GetString(1227025), FieldAccessor.Invoke(insertP));
			para1.Add(StringTable.GetString(1227052), AddressGetter.Invoke(insertP));
			para1.Add(StringTable.GetString(1227079), InstanceHolder25.Invoke(insertP));
			para1.Add(StringTable.GetString(1227106), Holder104.Invoke(insertP));
			para1.Add(StringTable.GetString(1227133), CountryGetter.Invoke(insertP));
			para1.Add(StringTable.GetString(1227160), SharedSlot134.Invoke(insertP));
			para1.Add(StringTable.GetString(1227187), InstanceHolder39.Invoke(insertP));
			para1.Add(StringTable.GetString(1227214), SingletonHolder032.Invoke(insertP));
			para1.Add(StringTable.GetString(1227241), InstanceHolder055.Invoke(insertP));
			para1.Add(StringTable.GetString(1227268), SingletonHolder026.Invoke(insertP));
			para1.Add(StringTable.GetString(1173400), Holder0893.Invoke(insertP));
			para1.Add(StringTable.GetString(1227297), InsertLineReader.Invoke(insertP));
			para1.Add(StringTable.GetString(1227322), Holder1383.Invoke(insertP));
			para1.Add(StringTable.GetString(1227347), "");
			para1.Add(StringTable.GetString(1227358), "");
			para1.Add(StringTable.GetString(1227371), "");
			para1.Add(StringTable.GetString(1227394), "");
			para1.Add(StringTable.GetString(1227419), "");
			para1.Add(StringTable.GetString(1227436), "");
			para1.Add(StringTable.GetString(1227457), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1227470), "");
			para1.Add(StringTable.GetString(1227489), StringTable.GetString(39499));
			// AmountValueReader is the only accessor given a null fallback; it is invoked twice,
			// so it must return the same value both times for the test and the stored value to
			// agree.
			string fieldName = StringTable.GetString(1227504);
			string fieldValue;
			if (AmountValueReader.Invoke(insertP) != null)
			{
				fieldValue = AmountValueReader.Invoke(insertP);
			}
			else
			{
				fieldValue = "";
			}
			para1.Add(fieldName, fieldValue);
			para1.Add(StringTable.GetString(1227519), "");
			para1.Add(StringTable.GetString(1227532), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1227547), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1227564), Holder0152.Invoke(insertP));
			para1.Add(StringTable.GetString(1227593), StringTable.GetString(12982));
			para1.Add(StringTable.GetString(1227614), StringTable.GetString(12982));
			para1.Add(StringTable.GetString(1227637), StringTable.GetString(12982));
			para1.Add(StringTable.GetString(1227656), StringTable.GetString(12982));
			para1.Add(StringTable.GetString(1227677), "");
			para1.Add(StringTable.GetString(1227708), "");
			para1.Add(StringTable.GetString(1227735), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1227764), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1492810), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1492829), StringTable.GetString(14008));
			para1.Add(StringTable.GetString(1492842), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1492853), StringTable.GetString(39499));
			string success = "";
			// The stored procedure named by StringTable 1227791 gets every entry of para1; its
			// result is passed through ProcedureExecutor into IDS.
			IDS = ProcedureExecutor.Invoke(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1227791), IDS, para1));
			// The new record's ID is found by a query keyed on the Holder0923 and AlphaHolder
			// values, each passed through SqlText between StringTable fragments, and not taken
			// from the procedure result.
			string sqlWhere = string.Concat(StringTable.GetString(1227818), SqlText(Holder0923.Invoke(insertP)), StringTable.GetString(1227901), SqlText(AlphaHolder.Invoke(insertP)), StringTable.GetString(3626));
			DataTable TMPDT = DbHelperSQL.getDataBase(DbName).Query(sqlWhere).Tables[0];
			// With no matching row, all follow-up work is skipped and success stays "".
			if (TMPDT.Rows.Count > 0)
			{
				// When several rows match, the first row's first column becomes the ID that every
				// later statement and the return value use.
				success = TMPDT.Rows[0][0].ToString();
				// Builds one statement that starts with the ID and then has sixteen SqlText
				// values, each after the separator StringTable 13738; the order of values must
				// match the fragment layout.
				string sqlPType = string.Concat(new string[]
				{
					StringTable.GetString(1493057), TMPDT.Rows[0][0].ToString(),
					StringTable.GetString(13738), SqlText(CreditLimitAccessor.Invoke(insertP)),
					StringTable.GetString(13738), SqlText(insertP.txt_fizy),
					StringTable.GetString(13738), SqlText(insertP.fuwqtime),
					StringTable.GetString(13738), SqlText(insertP.zhucehj),
					StringTable.GetString(13738), SqlText(insertP.hegezhh),
					StringTable.GetString(13738), SqlText(FieldAccessor.Invoke(insertP)),
					StringTable.GetString(13738), SqlText(AddressGetter.Invoke(insertP)),
					StringTable.GetString(13738), SqlText(InstanceHolder25.Invoke(insertP)),
					StringTable.GetString(13738), SqlText(Holder104.Invoke(insertP)),
					StringTable.GetString(13738), SqlText(CountryGetter.Invoke(insertP)),
					StringTable.GetString(13738), SqlText(SharedSlot134.Invoke(insertP)),
					StringTable.GetString(13738), SqlText(InstanceHolder39.Invoke(insertP)),
					StringTable.GetString(13738), SqlText(Holder0893.Invoke(insertP)),
					StringTable.GetString(13738), SqlText(InsertLineReader.Invoke(insertP)),
					StringTable.GetString(13738), SqlText(insertP.zhuchqtime),
					StringTable.GetString(13738), SqlText(Holder1383.Invoke(insertP)),
					StringTable.GetString(97044)
				});
				DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlPType);
				// sqlUnit collects the statements of the three unit blocks below and runs them
				// together in one call after the last block.
				string sqlUnit = "";
				// A null from Holder072 passes this test, because only the empty string is
				// excluded.
				if (Holder072.Invoke(insertP) != "")
				{
					// Each unit block follows the same pattern: look up the unit by name, insert
					// it when missing, then look it up again to get its generated ID from the
					// column named by StringTable 1223550.
					string sqlFind = string.Concat(StringTable.GetString(1223730), SqlText(Holder072.Invoke(insertP)), StringTable.GetString(16124));
					DataTable unitDT = DbHelperSQL.getDataBase(DbName).Query(sqlFind).Tables[0];
					if (unitDT.Rows.Count > 0)
					{
						string unitID = unitDT.Rows[0][StringTable.GetString(1223550)].ToString();
						// Writes unitID into five slots and filters by the same Holder0923 and
						// AlphaHolder pair used to find the record.
						string sqlUpdate = string.Concat(new string[]
						{
							StringTable.GetString(1227934), unitID,
							StringTable.GetString(1227995), unitID,
							StringTable.GetString(1228022), unitID,
							StringTable.GetString(1228053), unitID,
							StringTable.GetString(1228080), unitID,
							StringTable.GetString(1493579), SqlText(Holder0923.Invoke(insertP)),
							StringTable.GetString(1227901), SqlText(AlphaHolder.Invoke(insertP)),
							StringTable.GetString(151464)
						});
						DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlUpdate);
						// The first block assigns sqlUnit instead of appending, which is only
						// correct because sqlUnit is still "" at this point.
						sqlUnit = string.Concat(StringTable.GetString(1223823), TMPDT.Rows[0][0].ToString(), StringTable.GetString(5400), unitID, StringTable.GetString(1223565));
					}
					else
					{
						// The insert passes the same Holder072 value through SqlText twice, into
						// two separate fields of the new unit row.
						string sqlInsert = string.Concat(StringTable.GetString(1223592), SqlText(Holder072.Invoke(insertP)), StringTable.GetString(13738), SqlText(Holder072.Invoke(insertP)), StringTable.GetString(1223717));
						DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlInsert);
						string sqlFind2 = string.Concat(StringTable.GetString(1223730), SqlText(Holder072.Invoke(insertP)), StringTable.GetString(16124));
						DataTable unitDT2 = DbHelperSQL.getDataBase(DbName).Query(sqlFind2).Tables[0];
						// If the second lookup still finds nothing, neither the link statement nor
						// the update is added.
						if (unitDT2.Rows.Count > 0)
						{
							string unitID = unitDT2.Rows[0][StringTable.GetString(1223550)].ToString();
							sqlUnit = string.Concat(StringTable.GetString(1223823), TMPDT.Rows[0][0].ToString(), StringTable.GetString(5400), unitID, StringTable.GetString(1223565));
							// This branch writes unitID into six slots, with fragments 1228150 and
							// 1228189 in place of the single fragment 1493579 used by the branch
							// for an existing unit.
							string sqlUpdate = string.Concat(new string[]
							{
								StringTable.GetString(1227934), unitID,
								StringTable.GetString(1227995), unitID,
								StringTable.GetString(1228022), unitID,
								StringTable.GetString(1228053), unitID,
								StringTable.GetString(1228080), unitID,
								StringTable.GetString(1228150), unitID,
								StringTable.GetString(1228189), SqlText(Holder0923.Invoke(insertP)),
								StringTable.GetString(1227901), SqlText(AlphaHolder.Invoke(insertP)),
								StringTable.GetString(151464)
							});
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlUpdate);
						}
					}
				}
				// The second block is keyed on InstanceHolder022. It also adds the Holder0722
				// value to the link statement between fragments 1224009 and 1224016.
				if (InstanceHolder022.Invoke(insertP) != "")
				{
					// When Holder0722 is empty, brandcode on insertP is set to StringTable 39499
					// before the lookup.
					if (Holder0722.Invoke(insertP) == "")
					{
						insertP.brandcode = StringTable.GetString(39499);
					}
					string sqlFind = string.Concat(StringTable.GetString(1223730), SqlText(InstanceHolder022.Invoke(insertP)), StringTable.GetString(16124));
					DataTable unitDT = DbHelperSQL.getDataBase(DbName).Query(sqlFind).Tables[0];
					if (unitDT.Rows.Count > 0)
					{
						// Appends to sqlUnit, so statements from earlier blocks are kept.
						sqlUnit = string.Concat(new string[]
						{
							sqlUnit, StringTable.GetString(1223823), TMPDT.Rows[0][0].ToString(),
							StringTable.GetString(5400), unitDT.Rows[0][StringTable.GetString(1223550)].ToString(),
							StringTable.GetString(1224009), Holder0722.Invoke(insertP), StringTable.GetString(1224016)
						});
					}
					else
					{
						string sqlInsert = string.Concat(StringTable.GetString(1223592), SqlText(InstanceHolder022.Invoke(insertP)), StringTable.GetString(13738), SqlText(InstanceHolder022.Invoke(insertP)), StringTable.GetString(1223717));
						DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlInsert);
						string sqlFind2 = string.Concat(StringTable.GetString(1223730), SqlText(InstanceHolder022.Invoke(insertP)), StringTable.GetString(16124));
						DataTable unitDT2 = DbHelperSQL.getDataBase(DbName).Query(sqlFind2).Tables[0];
						if (unitDT2.Rows.Count > 0)
						{
							sqlUnit = string.Concat(new string[]
							{
								sqlUnit, StringTable.GetString(1223823), TMPDT.Rows[0][0].ToString(),
								StringTable.GetString(5400), unitDT2.Rows[0][StringTable.GetString(1223550)].ToString(),
								StringTable.GetString(1224009), Holder0722.Invoke(insertP), StringTable.GetString(1224016)
							});
						}
					}
				}
				// The third block repeats the same pattern for SharedSlot054. It sets origincode
				// when FaxNumberAccessor is empty and puts FaxNumberAccessor's value into the link
				// statement.
				if (SharedSlot054.Invoke(insertP) != "")
				{
					if (FaxNumberAccessor.Invoke(insertP) == "")
					{
						insertP.origincode = StringTable.GetString(39499);
					}
					string sqlFind = string.Concat(StringTable.GetString(1223730), SqlText(SharedSlot054.Invoke(insertP)), StringTable.GetString(16124));
					DataTable unitDT = DbHelperSQL.getDataBase(DbName).Query(sqlFind).Tables[0];
					if (unitDT.Rows.Count > 0)
					{
						sqlUnit = string.Concat(new string[]
						{
							sqlUnit, StringTable.GetString(1223823), TMPDT.Rows[0][0].ToString(),
							StringTable.GetString(5400), unitDT.Rows[0][StringTable.GetString(1223550)].ToString(),
							StringTable.GetString(1224009), FaxNumberAccessor.Invoke(insertP), StringTable.GetString(1224016)
						});
					}
					else
					{
						string sqlInsert = string.Concat(StringTable.GetString(1223592), SqlText(SharedSlot054.Invoke(insertP)), StringTable.GetString(13738), SqlText(SharedSlot054.Invoke(insertP)), StringTable.GetString(1223717));
						DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlInsert);
						string sqlFind2 = string.Concat(StringTable.GetString(1223730), SqlText(SharedSlot054.Invoke(insertP)), StringTable.GetString(16124));
						DataTable unitDT2 = DbHelperSQL.getDataBase(DbName).Query(sqlFind2).Tables[0];
						if (unitDT2.Rows.Count > 0)
						{
							sqlUnit = string.Concat(new string[]
							{
								sqlUnit, StringTable.GetString(1223823), TMPDT.Rows[0][0].ToString(),
								StringTable.GetString(5400), unitDT2.Rows[0][StringTable.GetString(1223550)].ToString(),
								StringTable.GetString(1224009), FaxNumberAccessor.Invoke(insertP), StringTable.GetString(1224016)
							});
						}
					}
				}
				// Runs even when none of the three blocks added a statement, in which case sqlUnit
				// is still "".
				DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlUnit);
				// The outer try means any exception from here on (bad JSON, bad Base64, file
				// errors) ends image processing for all remaining rows but still lets success be
				// returned.
				DataTable imageDT = new DataTable();
				try
				{
					// NovemberHolder must return JSON that Json.NET can read as a DataTable; rows
					// are walked by index.
					imageDT = JsonConvert.DeserializeObject<DataTable>(NovemberHolder.Invoke(insertP));
					int index = 0;
					while (index < imageDT.Rows.Count)
					{
						// Rows whose image column (StringTable 1224035) is blank or whitespace are
						// skipped, but index still advances at the end of the loop.
						if (!string.IsNullOrEmpty(imageDT.Rows[index][StringTable.GetString(1224035)].ToString().Trim()))
						{
							// Convert.FromBase64String throws FormatException on invalid text, and
							// Image.FromStream throws on bytes that are not an image; either one
							// ends the loop via the outer catch.
							Bitmap bitmap = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(imageDT.Rows[index][StringTable.GetString(1224035)].ToString().Trim())));
							string folder = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
							// Directory.CreateDirectory also creates any missing parent folders,
							// so only the existence test is needed.
							if (!Directory.Exists(folder))
							{
								Directory.CreateDirectory(folder);
							}
							// The file name is FileNamePart of the AlphaHolder value, then
							// FileNamePart of the Holder0923 value, then the 1-based row number,
							// then StringTable 1224127; for example, the third row (index 2) gets
							// number 3. fullPath and relativePath must name the same file, because
							// the save uses one and the read-back uses the other.
							string fullPath = string.Concat(new object[] { AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224075), FileNamePart(AlphaHolder.Invoke(insertP)), FileNamePart(Holder0923.Invoke(insertP)), index + 1, StringTable.GetString(1224127) });
							string relativePath = string.Concat(new object[] { StringTable.GetString(1224136), FileNamePart(AlphaHolder.Invoke(insertP)), FileNamePart(Holder0923.Invoke(insertP)), index + 1, StringTable.GetString(1224127) });
							bitmap.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath));
							// The bitmap is disposed once saved; the bytes stored in the database
							// are the ones read back from the file, not the decoded image.
							bitmap.Dispose();
							FileStream fileStream = new FileStream(fullPath, FileMode.Open);
							// Convert.ToInt32 limits the read to files whose length fits in an
							// int.
							byte[] imageBytes = new BinaryReader(fileStream).ReadBytes(Convert.ToInt32(fileStream.Length));
							fileStream.Close();
							string sqlImage;
							// This try covers only the image row; its failure is discarded and the
							// picture step below still runs.
							try
							{
								// Looks for an existing image row matching success and the row's
								// StringTable 1224110 value: if found, it builds an update,
								// otherwise an insert.
								sqlImage = string.Concat(StringTable.GetString(1224167), success, StringTable.GetString(1224268), SqlText(imageDT.Rows[index][StringTable.GetString(1224110)].ToString()), StringTable.GetString(4546));
								if (DbHelperSQL.getDataBase(DbName).Query(sqlImage).Tables[0].Rows.Count > 0)
								{
									sqlImage = string.Concat(StringTable.GetString(1224303), success, StringTable.GetString(1224430), SqlText(imageDT.Rows[index][StringTable.GetString(1224110)].ToString()), StringTable.GetString(4546));
								}
								else
								{
									// The insert text is a format string filled with the ID, the
									// 1-based row number and DateTime.Now in the current culture's
									// default format.
									sqlImage = string.Format(StringTable.GetString(1224465), success, index + 1, DateTime.Now.ToString());
								}
								// imageBytes goes to ExecuteNonQuery as a separate argument rather
								// than being placed in the SQL text.
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlImage, imageBytes);
							}
							catch
							{
							}
							try
							{
								// The picture lookup uses the same key as the image step, but
								// trimmed.
								string sqlPicture = string.Concat(StringTable.GetString(1224597), success, StringTable.GetString(1224853), SqlText(imageDT.Rows[index][StringTable.GetString(1224110)].ToString().Trim()));
								DataTable pictureDT = DbHelperSQL.getDataBase(DbName).Query(sqlPicture).Tables[0];
								if (pictureDT.Rows.Count > 0)
								{
									// An existing picture row is updated by the value of its
									// StringTable 1225038 column, with the ID placed into the
									// statement.
									sqlPicture = string.Concat(StringTable.GetString(1224898), success, StringTable.GetString(1225007), pictureDT.Rows[0][StringTable.GetString(1225038)].ToString().Trim(), StringTable.GetString(3626));
								}
								else
								{
									// The new picture name is the AlphaHolder value, then the
									// current time in the StringTable 21734 format with three
									// characters replaced by the IntConstants codes, then the
									// suffix.
									string pictureName = string.Concat(AlphaHolder.Invoke(insertP), DateTime.Now.ToString(StringTable.GetString(21734)).Replace((char)IntConstants.GetIndex(151156), (char)IntConstants.GetIndex(151160)).Replace((char)IntConstants.GetIndex(151164), (char)IntConstants.GetIndex(151168)).Replace((char)IntConstants.GetIndex(151172), (char)IntConstants.GetIndex(151176)), StringTable.GetString(1224127));
									// The format arguments are, in order: the ID, ThisTypeAccessor
									// of this plus the suffix, the byte count and the generated
									// name.
									sqlPicture = string.Format(StringTable.GetString(1228226), new object[]
									{
										success, string.Concat(ThisTypeAccessor.Invoke(this), StringTable.GetString(1224127)), imageBytes.Length, pictureName
									});
								}
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlPicture, imageBytes);
							}
							catch
							{
							}
						}
						// The increment sits outside the blank test, so skipped rows cannot stall
						// the loop.
						index++;
					}
				}
				catch
				{
				}
			}
			return success;
		}

		/// <summary>
		/// Creates the record through a stored procedure and returns its ID read back by UserCode
		/// and FullName, or "" when the procedure returns no rows. Image1 to Image3, position, line
		/// and reason arguments are used only by the follow-up calls.
		/// </summary>
		public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
		{
			Dictionary<string, object> para1 = new Dictionary<string, object>();
			DataTable IDS = new DataTable();
			para1.Add(StringTable.GetString(1235337), Parid);
			para1.Add(StringTable.GetString(1235348), StringTable.GetString(1174334));
			para1.Add(StringTable.GetString(29095), UserCode);
			para1.Add(StringTable.GetString(29112), FullName);
			string fieldName = StringTable.GetString(1226581);
			string fieldValue;
			// A null FullName throws NullReferenceException here. A longer name is cut to the
			// IntConstants bounds, and Substring throws ArgumentOutOfRangeException if those
			// bounds exceed the string.
			if (FullName.Length <= IntConstants.GetIndex(151184))
			{
				fieldValue = FullName;
			}
			else
			{
				fieldValue = FullName.Substring(IntConstants.GetIndex(151188), IntConstants.GetIndex(151192));
			}
			para1.Add(fieldName, fieldValue);
			para1.Add(StringTable.GetString(1226616), string.Empty);
			para1.Add(StringTable.GetString(1235361), TelAndAddress);
			para1.Add(StringTable.GetString(1235388), string.Empty);
			para1.Add(StringTable.GetString(96117), string.Empty);
			para1.Add(StringTable.GetString(1227470), string.Empty);
			para1.Add(StringTable.GetString(1235405), string.Empty);
			para1.Add(StringTable.GetString(1235432), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1235451), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(29375), LinkComment1);
			para1.Add(StringTable.GetString(1235470), StringTable.GetString(12982));
			para1.Add(StringTable.GetString(1235483), StringTable.GetString(5324));
			para1.Add(StringTable.GetString(1235498), StringTable.GetString(1235521));
			para1.Add(StringTable.GetString(1235530), StringTable.GetString(1235521));
			para1.Add(StringTable.GetString(1235555), LinkTel1);
			para1.Add(StringTable.GetString(1235564), string.Empty);
			para1.Add(StringTable.GetString(1235573), string.Empty);
			para1.Add(StringTable.GetString(1235582), string.Empty);
			para1.Add(StringTable.GetString(1235589), string.Empty);
			para1.Add(StringTable.GetString(1235600), string.Empty);
			para1.Add(StringTable.GetString(1235607), string.Empty);
			para1.Add(StringTable.GetString(1235616), string.Empty);
			para1.Add(StringTable.GetString(1235633), LinkMan1);
			para1.Add(StringTable.GetString(1235650), StringTable.GetString(12982));
			para1.Add(StringTable.GetString(1235667), string.Empty);
			para1.Add(StringTable.GetString(1235694), string.Empty);
			para1.Add(StringTable.GetString(1235711), string.Empty);
			para1.Add(StringTable.GetString(1235730), string.Empty);
			para1.Add(StringTable.GetString(1235747), LinkMobile1);
			para1.Add(StringTable.GetString(1235770), string.Empty);
			para1.Add(StringTable.GetString(1235791), string.Empty);
			para1.Add(StringTable.GetString(1235810), string.Empty);
			para1.Add(StringTable.GetString(1235835), string.Empty);
			para1.Add(StringTable.GetString(1235860), string.Empty);
			para1.Add(StringTable.GetString(1235877), StringTable.GetString(12982));
			para1.Add(StringTable.GetString(1235894), StringTable.GetString(1235921));
			para1.Add(StringTable.GetString(1235960), string.Empty);
			para1.Add(StringTable.GetString(1235977), string.Empty);
			para1.Add(StringTable.GetString(1235996), string.Empty);
			para1.Add(StringTable.GetString(1236013), string.Empty);
			para1.Add(StringTable.GetString(1236036), string.Empty);
			para1.Add(StringTable.GetString(1236057), string.Empty);
			para1.Add(StringTable.GetString(1236076), string.Empty);
			para1.Add(StringTable.GetString(1236101), string.Empty);
			// DateTime.Now.ToString() uses the current culture's default format.
			para1.Add(StringTable.GetString(1236126), DateTime.Now.ToString());
			para1.Add(StringTable.GetString(1236147), StringTable.GetString(12982));
			para1.Add(StringTable.GetString(1236166), StringTable.GetString(12982));
			// This value is derived from FullName by SingletonHolder131.
			para1.Add(StringTable.GetString(1236183), SingletonHolder131.Invoke(FullName));
			para1.Add(StringTable.GetString(1236196), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1236207), "");
			para1.Add(StringTable.GetString(1236228), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(96891), "");
			para1.Add(StringTable.GetString(1236243), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1236260), "");
			para1.Add(StringTable.GetString(1236279), "");
			para1.Add(StringTable.GetString(1236304), "");
			para1.Add(StringTable.GetString(1236337), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1236362), GatherBTypeID);
			para1.Add(StringTable.GetString(1236389), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1236414), StringTable.GetString(39499));
			para1.Add(StringTable.GetString(1492011), StringTable.GetString(12982));
			para1.Add(StringTable.GetString(1496959), StringTable.GetString(12982));
			// Unlike InsertPtype, the row count of this procedure result decides whether any
			// follow-up work happens.
			IDS = ProcedureExecutor.Invoke(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1236437), IDS, para1));
			string success = "";
			if (IDS.Rows.Count > 0)
			{
				DbHelperSQL tempDbPubShow = DbHelperSQL.getDataBase(DbName);
				// Convert.ToString turns a null result from GetSingle into "", so a missed lookup
				// yields an empty ID.
				success = Convert.ToString(tempDbPubShow.GetSingle(string.Concat(StringTable.GetString(1236458), SqlText(UserCode), StringTable.GetString(1227901), SqlText(FullName), StringTable.GetString(3626)), IntConstants.GetIndex(151224)));
				// An empty GatherBTypeID triggers an extra statement that uses the new ID in two
				// places.
				if (GatherBTypeID == "")
				{
					DbHelperSQL tempDbPubShow2 = DbHelperSQL.getDataBase(DbName);
					tempDbPubShow2.ExecuteNonQuery(string.Concat(StringTable.GetString(1236541), success, StringTable.GetString(1236608), success, StringTable.GetString(1236643)));
				}
				// Every exception in the follow-up calls below is discarded, and the ID is
				// returned regardless.
				try
				{
					// Follow-up work is skipped when the ID equals StringTable 3519.
					if (success != StringTable.GetString(3519))
					{
						// The interface for editionname can be a different class than this one, so
						// these two calls run that version's logic.
						BasePhoneInterface baseInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
						// An existing related record is updated with TelAndAddress in two address
						// slots and LinkMobile1 in two slots; otherwise SharedSlot047 creates one
						// through this instance, with loginid passed twice.
						if (baseInterface.UpdateCustomerifexists(DbName, success))
						{
							baseInterface.UpdateCustomerupdate(DbName, success, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype);
						}
						else
						{
							SharedSlot047.Invoke(this, DbName, "", success, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
						}
						// Calling ToString on a null Longitude throws here, and the surrounding
						// catch ends the follow-up steps.
						if (Longitude.ToString() != "")
						{
							LocationUpdater.Invoke(this, DbName, success, Longitude, Latitude);
						}
						// The line step runs only for a non-empty LineID.
						if (!string.IsNullOrEmpty(LineID))
						{
							ScopedHolder012.Invoke(this, DbName, success, LineID, loginid);
						}
					}
				}
				catch
				{
				}
				return success;
			}
			return success;
		}

		/// <summary>
		/// Runs one fixed query text from StringTable 1490567 and returns the table that
		/// QueryDataTable fills.
		/// </summary>
		public override DataTable GetFeiYongCYList(string DbName, string strWhere)
		{
			string sqlWhere = StringTable.GetString(1490567);
			DataTable table9 = new DataTable();
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(sqlWhere, table9);
		}

		/// <summary>
		/// Runs one fixed query text from StringTable 1492018 and returns the filled table.
		/// </summary>
		public override DataTable GetATypeCYList(string DbName, string strWhere)
		{
			string sqlWhere = StringTable.GetString(1492018);
			DataTable table9 = new DataTable();
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(sqlWhere, table9);
		}

		/// <summary>
		/// strWhere is appended as-is at the very end, so it must fit as the tail of the statement;
		/// an empty string leaves only the fixed condition AndWhere.
		/// </summary>
		public override DataTable GetDepartmentCYList(string DbName, string strWhere)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string AndWhere = StringTable.GetString(1498177);
			stringBuilder.Append(string.Concat(StringTable.GetString(1252376), AndWhere, StringTable.GetString(1252640), strWhere));
			DataTable table9 = new DataTable();
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), table9);
		}

		/// <summary>
		/// The statement is three fixed fragments, with AndWhere set between the last two and
		/// strWhere added verbatim at the end.
		/// </summary>
		public override DataTable GetPTypeCYList(string DbName, string strWhere)
		{
			DataTable table = new DataTable();

			StringBuilder stringBuilder = new StringBuilder();
			string AndWhere = StringTable.GetString(1498210);
			stringBuilder.Append(StringTable.GetString(1252790));
			stringBuilder.Append(StringTable.GetString(1253036));
			stringBuilder.Append(string.Concat(StringTable.GetString(1253332), AndWhere, StringTable.GetString(1253480), strWhere));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), table);
		}

		/// <summary>
		/// whereField sits in the middle of the fixed text; strWhere comes last after two more
		/// fragments, so it must fit after StringTable 1255082.
		/// </summary>
		public override DataTable GetBTypeCYList(string DbName, string strWhere)
		{
			DataTable table = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string whereField = StringTable.GetString(1498247);
			stringBuilder.Append(StringTable.GetString(1253707));
			stringBuilder.Append(StringTable.GetString(1253973));
			stringBuilder.Append(string.Concat(StringTable.GetString(1254219), whereField));
			stringBuilder.Append(StringTable.GetString(1254821));
			stringBuilder.Append(StringTable.GetString(1254868));
			stringBuilder.Append(string.Concat(StringTable.GetString(1255082), strWhere));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), table);
		}

		/// <summary>
		/// AndWhere is embedded inside the second fragment and strWhere is appended after
		/// StringTable 1256116.
		/// </summary>
		public override DataTable GetEmployeeCYList(string DbName, string strWhere)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string AndWhere = StringTable.GetString(1498278);
			DataTable table9 = new DataTable();
			stringBuilder.Append(StringTable.GetString(1255639));
			stringBuilder.Append(string.Concat(StringTable.GetString(1255819), AndWhere, StringTable.GetString(1256087)));
			stringBuilder.Append(string.Concat(StringTable.GetString(1256116), strWhere));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), table9);
		}

		/// <summary>
		/// AndWhere is placed between two fragments and strWhere is appended verbatim at the end.
		/// </summary>
		public override DataTable GetStockCYList(string DbName, string strWhere)
		{
			DataTable table = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string AndWhere = StringTable.GetString(1498311);
			stringBuilder.Append(string.Concat(StringTable.GetString(1256231), AndWhere, StringTable.GetString(1256495), strWhere));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), table);
		}

		/// <summary>
		/// Maps five incoming BillTypeID texts to other StringTable values, then calls the stored
		/// procedure StringTable 1243738 with eight named parameters.
		/// </summary>
		public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
		{
			// string.Concat treats null as empty, so a null BillTypeID becomes "" only when
			// EditionName is also blank or whitespace; otherwise a null value is passed on
			// unchanged.
			if (string.Concat(BillTypeID, EditionName).Trim() == "")
			{
				if (BillTypeID == null)
				{
					BillTypeID = "";
				}
			}
			// These checks are separate ifs, not else-if, and run in this order; for example, a
			// value equal to StringTable 805 becomes StringTable 2255 and is then tested against
			// the remaining texts.
			if (BillTypeID == StringTable.GetString(805))
			{
				BillTypeID = StringTable.GetString(2255);
			}
			if (BillTypeID == StringTable.GetString(2341))
			{
				BillTypeID = StringTable.GetString(2222);
			}
			if (BillTypeID == StringTable.GetString(2338))
			{
				BillTypeID = StringTable.GetString(2215);
			}
			if (BillTypeID == StringTable.GetString(2590))
			{
				BillTypeID = StringTable.GetString(2262);
			}
			if (BillTypeID == StringTable.GetString(1243598))
			{
				BillTypeID = StringTable.GetString(2269);
			}
			// Each ParameterFactory call pairs a parameter name from StringTable with one
			// argument; STypeID_ is bound to the StringTable 1243685 name even though it is the
			// first method argument.
			IDataParameter[] StatementY = new IDataParameter[]
			{
				ParameterFactory.Invoke(StringTable.GetString(1243406), OperatorId),
				ParameterFactory.Invoke(StringTable.GetString(1243605), StartDate),
				ParameterFactory.Invoke(StringTable.GetString(1243626), EndDate),
				ParameterFactory.Invoke(StringTable.GetString(1243643), BillCode),
				ParameterFactory.Invoke(StringTable.GetString(1243662), BillTypeID),
				ParameterFactory.Invoke(StringTable.GetString(1243685), STypeID_),
				ParameterFactory.Invoke(StringTable.GetString(1243702), Comment),
				ParameterFactory.Invoke(StringTable.GetString(1243719), AudState)
			};
			DataTable table9 = new DataTable();
			// RunProcite is called statically with the connection string of the helper for DbName
			// and fills table9 with the result.
			return DbHelperSQL.RunProcite(DbHelperSQL.getDataBase(DbName).connectionString, StringTable.GetString(1243738), StatementY, table9);
		}
	}
}
