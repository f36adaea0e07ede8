/*
 * Applies an update request, received as JSON text, to the database named by DbName and always
 * returns one fixed result string. UpdatePtype deserializes the request once, runs one main
 * statement, then up to three optional blocks, each guarded by a different request field, that
 * check for existing rows and choose between two statement shapes. Finally it walks a table of
 * base64 images, writes each to disk, reads the bytes back and stores them through parameterised
 * statements. ReadTextOr and ReadNumberOr supply fallback text and numbers for empty fields. Most
 * steps swallow their own exceptions, so later steps still run.
 */
using Model.JsonClass;
using Support;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
namespace DBUtility.PhoneInterface
{
	internal partial class BTypeSaleReportProvider : BusinessBillReport
	{
		/// <summary>
		/// The returned string is the same fixed table entry whether the work succeeded, partly
		/// failed or failed at once, because every exception ends in an empty catch. Callers cannot
		/// detect failure from the return value.
		/// </summary>
		public override string UpdatePtype(string DbName, string BelratorValue)
		{
			// Anything thrown outside the inner try blocks lands in the empty catch at the end. It
			// skips every step still to come, including the image loop, but the method still
			// returns normally.
			try
			{
				// The JSON is deserialized once, and every later step reads its fields from this
				// one object through the holder and reader classes.
				UpdateP updateP = (UpdateP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(UpdateP));
				StringBuilder updateSql = new StringBuilder();
				// Array slots alternate between fixed text from StringTable and request values
				// passed through QuoteLiteral. The array begins and ends with fixed text, so the
				// size constant and the slot indexes must change together.
				string[] updateParts = new string[IntConstants.GetIndex(171644)];
				updateParts[IntConstants.GetIndex(171648)] = StringTable.GetString(1552547);
				updateParts[IntConstants.GetIndex(171652)] = QuoteLiteral(Holder0783.Read(updateP));
				updateParts[IntConstants.GetIndex(171656)] = StringTable.GetString(1552610);
				updateParts[IntConstants.GetIndex(171660)] = QuoteLiteral(Holder0292.Read(updateP));
				updateParts[IntConstants.GetIndex(171664)] = StringTable.GetString(1552635);
				updateParts[IntConstants.GetIndex(171668)] = QuoteLiteral(Holder0202.Read(updateP));
				updateParts[IntConstants.GetIndex(171672)] = StringTable.GetString(1221907);
				updateParts[IntConstants.GetIndex(171676)] = QuoteLiteral(SingletonHolder114.Read(updateP));
				updateParts[IntConstants.GetIndex(171680)] = StringTable.GetString(1221932);
				updateParts[IntConstants.GetIndex(171684)] = QuoteLiteral(SharedHolder094.Read(updateP));
				updateParts[IntConstants.GetIndex(171688)] = StringTable.GetString(1221959);
				updateParts[IntConstants.GetIndex(171692)] = QuoteLiteral(SharedHolder066.Read(updateP));
				updateParts[IntConstants.GetIndex(171696)] = StringTable.GetString(387432);
				updateParts[IntConstants.GetIndex(171700)] = QuoteLiteral(Holder0883.Read(updateP));
				updateParts[IntConstants.GetIndex(171704)] = StringTable.GetString(1221976);
				// The value read by UpdateFieldReader is the key that the check queries, the later
				// statements and the image rows all reuse.
				updateParts[IntConstants.GetIndex(171708)] = QuoteLiteral(UpdateFieldReader.Read(updateP));
				updateParts[IntConstants.GetIndex(171712)] = StringTable.GetString(4546);
				updateSql.Append(string.Concat(updateParts));
				// This main statement runs unconditionally and outside any inner try. If it
				// throws, the outer catch skips all three optional blocks and the image loop.
				DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(updateSql));

				// The first optional block runs only when this field is non-empty after trimming.
				// A value of only spaces counts as empty here.
				if (Holder017.Read(updateP).Trim() != "")
				{
					string fallback = StringTable.GetString(39499);
					// These eleven numbers are not scaled, unlike the two later blocks. Their
					// number conversion and the check query are also not wrapped in an inner try,
					// so a failure here ends the whole method through the outer catch.
					double value1 = ReadNumberOr(FieldReaderA.Read(updateP), fallback);
					double value2 = ReadNumberOr(FieldReaderB.Read(updateP), fallback);
					double value3 = ReadNumberOr(SharedHolder080.Read(updateP), fallback);
					double value4 = ReadNumberOr(SentinelHolder114.Read(updateP), fallback);
					double value5 = ReadNumberOr(SharedSlot130.Read(updateP), fallback);
					double value6 = ReadNumberOr(FieldReaderC.Read(updateP), fallback);
					double value7 = ReadNumberOr(FieldReaderD.Read(updateP), fallback);
					double value8 = ReadNumberOr(SentinelHolder112.Read(updateP), fallback);
					double value9 = ReadNumberOr(SingletonHolder005.Read(updateP), fallback);
					double value10 = ReadNumberOr(Holder047.Read(updateP), fallback);
					double value11 = ReadNumberOr(Ember.Read(updateP), fallback);
					// The check query and the statement in the first branch end with the same
					// fixed piece from StringTable. Keep the two in step if either changes.
					string checkSql = string.Concat(StringTable.GetString(1756068), QuoteLiteral(UpdateFieldReader.Read(updateP)), StringTable.GetString(1756163));
					// The branch depends on how many rows the check returns compared with a
					// constant threshold. Each branch has its own empty catch, so a failing
					// statement does not stop the second and third blocks.
					if (DbHelperSQL.getDataBase(DbName).Query(checkSql).Tables[IntConstants.GetIndex(171804)].Rows.Count > IntConstants.GetIndex(171808))
					{
						try
						{
							// The doubles are boxed into the object array, so string.Concat
							// renders them with double.ToString under the current culture. The
							// other branch formats its numbers through Holder0952.FormatNumber
							// instead.
							object[] parts = new object[IntConstants.GetIndex(171812)];
							parts[IntConstants.GetIndex(171816)] = StringTable.GetString(1756196);
							// value11 is placed first, right after the leading fixed piece, in
							// both statement shapes of every block. The other ten follow in order
							// from value1 to value10.
							parts[IntConstants.GetIndex(171820)] = value11;
							parts[IntConstants.GetIndex(171824)] = StringTable.GetString(1756285);
							parts[IntConstants.GetIndex(171828)] = QuoteLiteral(SentinelHolder006.Read(updateP));
							parts[IntConstants.GetIndex(171832)] = StringTable.GetString(1756310);
							parts[IntConstants.GetIndex(171836)] = QuoteLiteral(Holder017.Read(updateP));
							parts[IntConstants.GetIndex(171840)] = StringTable.GetString(1756339);
							parts[IntConstants.GetIndex(171844)] = value1;
							parts[IntConstants.GetIndex(171848)] = StringTable.GetString(1756372);
							parts[IntConstants.GetIndex(171852)] = value2;
							parts[IntConstants.GetIndex(171856)] = StringTable.GetString(1756403);
							parts[IntConstants.GetIndex(171860)] = value3;
							parts[IntConstants.GetIndex(171864)] = StringTable.GetString(1756434);
							parts[IntConstants.GetIndex(171868)] = value4;
							parts[IntConstants.GetIndex(171872)] = StringTable.GetString(1756465);
							parts[IntConstants.GetIndex(171876)] = value5;
							parts[IntConstants.GetIndex(171880)] = StringTable.GetString(1756496);
							parts[IntConstants.GetIndex(171884)] = value6;
							parts[IntConstants.GetIndex(171888)] = StringTable.GetString(1756527);
							parts[IntConstants.GetIndex(171892)] = value7;
							parts[IntConstants.GetIndex(171896)] = StringTable.GetString(1756558);
							parts[IntConstants.GetIndex(171900)] = value8;
							parts[IntConstants.GetIndex(171904)] = StringTable.GetString(1756589);
							parts[IntConstants.GetIndex(171908)] = value9;
							parts[IntConstants.GetIndex(171912)] = StringTable.GetString(1756620);
							parts[IntConstants.GetIndex(171916)] = value10;
							parts[IntConstants.GetIndex(171920)] = StringTable.GetString(1756653);
							parts[IntConstants.GetIndex(171924)] = QuoteLiteral(UpdateFieldReader.Read(updateP));
							parts[IntConstants.GetIndex(171928)] = StringTable.GetString(1756163);
							string sql = string.Concat(parts);
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sql));
						}
						catch
						{
						}
					}
					else
					{
						// Only the statement shape differs here. The same eleven numbers are used,
						// and the eleventh again comes first.
						try
						{
							if (Holder017.Read(updateP).Trim() != "")
							{
								object[] parts = new object[IntConstants.GetIndex(171932)];
								parts[IntConstants.GetIndex(171936)] = StringTable.GetString(1754782);
								parts[IntConstants.GetIndex(171940)] = value11;
								parts[IntConstants.GetIndex(171944)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(171948)] = QuoteLiteral(SentinelHolder006.Read(updateP));
								parts[IntConstants.GetIndex(171952)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(171956)] = QuoteLiteral(UpdateFieldReader.Read(updateP));
								parts[IntConstants.GetIndex(171960)] = StringTable.GetString(29360);
								// This branch quotes the trimmed guard field, while the first
								// branch quotes it as read, untrimmed.
								parts[IntConstants.GetIndex(171964)] = QuoteLiteral(Holder017.Read(updateP).Trim());
								parts[IntConstants.GetIndex(171968)] = StringTable.GetString(29360);
								// FormatNumber takes each value by ref. Every value from value1 to
								// value10 is passed through it separately, with the same separator
								// piece between them.
								parts[IntConstants.GetIndex(171972)] = Holder0952.FormatNumber(ref value1);
								parts[IntConstants.GetIndex(171976)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(171980)] = Holder0952.FormatNumber(ref value2);
								parts[IntConstants.GetIndex(171984)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(171988)] = Holder0952.FormatNumber(ref value3);
								parts[IntConstants.GetIndex(171992)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(171996)] = Holder0952.FormatNumber(ref value4);
								parts[IntConstants.GetIndex(172000)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172004)] = Holder0952.FormatNumber(ref value5);
								parts[IntConstants.GetIndex(172008)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172012)] = Holder0952.FormatNumber(ref value6);
								parts[IntConstants.GetIndex(172016)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172020)] = Holder0952.FormatNumber(ref value7);
								parts[IntConstants.GetIndex(172024)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172028)] = Holder0952.FormatNumber(ref value8);
								parts[IntConstants.GetIndex(172032)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172036)] = Holder0952.FormatNumber(ref value9);
								parts[IntConstants.GetIndex(172040)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172044)] = Holder0952.FormatNumber(ref value10);
								parts[IntConstants.GetIndex(172048)] = StringTable.GetString(97044);
								string sql = string.Concat(parts);
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sql));
							}
						}
						catch
						{
						}
					}
				}

				// The second optional block is guarded by a different field and has its own try. A
				// failure anywhere inside it, including number conversion, is swallowed, and the
				// third block still runs.
				if (TangoHolder.Read(updateP).Trim() != "")
				{
					try
					{
						string fallback = StringTable.GetString(39499);
						// The scale factor is read from its own field with a different fallback
						// text than the eleven values. Each value is multiplied by it. For
						// example, if the factor field converts to 2 and a value field to 3.5, the
						// stored number is 7.
						double factor = ReadNumberOr(SentinelHolder023.Read(updateP), StringTable.GetString(12982));
						double value1 = ReadNumberOr(FieldReaderA.Read(updateP), fallback) * factor;
						double value2 = ReadNumberOr(FieldReaderB.Read(updateP), fallback) * factor;
						double value3 = ReadNumberOr(SharedHolder080.Read(updateP), fallback) * factor;
						double value4 = ReadNumberOr(SentinelHolder114.Read(updateP), fallback) * factor;
						double value5 = ReadNumberOr(SharedSlot130.Read(updateP), fallback) * factor;
						double value6 = ReadNumberOr(FieldReaderC.Read(updateP), fallback) * factor;
						double value7 = ReadNumberOr(FieldReaderD.Read(updateP), fallback) * factor;
						double value8 = ReadNumberOr(SentinelHolder112.Read(updateP), fallback) * factor;
						double value9 = ReadNumberOr(SingletonHolder005.Read(updateP), fallback) * factor;
						double value10 = ReadNumberOr(Holder047.Read(updateP), fallback) * factor;
						double value11 = ReadNumberOr(Ember.Read(updateP), fallback) * factor;
						// The trailing piece differs from the first block's, and the same piece
						// closes the statement in the first branch below.
						string checkSql = string.Concat(StringTable.GetString(1756068), QuoteLiteral(UpdateFieldReader.Read(updateP)), StringTable.GetString(1756692));
						if (DbHelperSQL.getDataBase(DbName).Query(checkSql).Tables[IntConstants.GetIndex(172140)].Rows.Count > IntConstants.GetIndex(172144))
						{
							try
							{
								object[] parts = new object[IntConstants.GetIndex(172148)];
								parts[IntConstants.GetIndex(172152)] = StringTable.GetString(1756196);
								parts[IntConstants.GetIndex(172156)] = value11;
								parts[IntConstants.GetIndex(172160)] = StringTable.GetString(1756725);
								// The guard field is quoted as read, untrimmed. The statement in
								// the other branch passes it through SingletonHolder116.ToText and
								// trims it before quoting.
								parts[IntConstants.GetIndex(172164)] = QuoteLiteral(TangoHolder.Read(updateP));
								parts[IntConstants.GetIndex(172168)] = StringTable.GetString(1756339);
								parts[IntConstants.GetIndex(172172)] = value1;
								parts[IntConstants.GetIndex(172176)] = StringTable.GetString(1756372);
								parts[IntConstants.GetIndex(172180)] = value2;
								parts[IntConstants.GetIndex(172184)] = StringTable.GetString(1756403);
								parts[IntConstants.GetIndex(172188)] = value3;
								parts[IntConstants.GetIndex(172192)] = StringTable.GetString(1756434);
								parts[IntConstants.GetIndex(172196)] = value4;
								parts[IntConstants.GetIndex(172200)] = StringTable.GetString(1756465);
								parts[IntConstants.GetIndex(172204)] = value5;
								parts[IntConstants.GetIndex(172208)] = StringTable.GetString(1756496);
								parts[IntConstants.GetIndex(172212)] = value6;
								parts[IntConstants.GetIndex(172216)] = StringTable.GetString(1756527);
								parts[IntConstants.GetIndex(172220)] = value7;
								parts[IntConstants.GetIndex(172224)] = StringTable.GetString(1756558);
								parts[IntConstants.GetIndex(172228)] = value8;
								parts[IntConstants.GetIndex(172232)] = StringTable.GetString(1756589);
								parts[IntConstants.GetIndex(172236)] = value9;
								parts[IntConstants.GetIndex(172240)] = StringTable.GetString(1756620);
								parts[IntConstants.GetIndex(172244)] = value10;
								parts[IntConstants.GetIndex(172248)] = StringTable.GetString(1756653);
								parts[IntConstants.GetIndex(172252)] = QuoteLiteral(UpdateFieldReader.Read(updateP));
								parts[IntConstants.GetIndex(172256)] = StringTable.GetString(1756692);
								string sql = string.Concat(parts);
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sql));
							}
							catch
							{
							}
						}
						else
						{
							try
							{
								// The StringBuilder only collects one concatenation, and
								// SingletonHolder116.ToText is applied to the builder itself
								// before execution.
								StringBuilder insertSql = new StringBuilder();
								object[] parts = new object[IntConstants.GetIndex(172260)];
								parts[IntConstants.GetIndex(172264)] = StringTable.GetString(1755216);
								parts[IntConstants.GetIndex(172268)] = value11;
								parts[IntConstants.GetIndex(172272)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172276)] = QuoteLiteral(UpdateFieldReader.Read(updateP));
								parts[IntConstants.GetIndex(172280)] = StringTable.GetString(1755626);
								parts[IntConstants.GetIndex(172284)] = QuoteLiteral(SingletonHolder116.ToText(TangoHolder.Read(updateP)).Trim());
								parts[IntConstants.GetIndex(172288)] = StringTable.GetString(13738);
								// The raw factor text is inserted, not the parsed number. An empty
								// factor field inserts the fallback text unquoted, while a
								// non-empty one is inserted exactly as its text reads.
								parts[IntConstants.GetIndex(172292)] = ReadTextOr(SentinelHolder023.Read(updateP), StringTable.GetString(12982));
								parts[IntConstants.GetIndex(172296)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172300)] = Holder0952.FormatNumber(ref value1);
								parts[IntConstants.GetIndex(172304)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172308)] = Holder0952.FormatNumber(ref value2);
								parts[IntConstants.GetIndex(172312)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172316)] = Holder0952.FormatNumber(ref value3);
								parts[IntConstants.GetIndex(172320)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172324)] = Holder0952.FormatNumber(ref value4);
								parts[IntConstants.GetIndex(172328)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172332)] = Holder0952.FormatNumber(ref value5);
								parts[IntConstants.GetIndex(172336)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172340)] = Holder0952.FormatNumber(ref value6);
								parts[IntConstants.GetIndex(172344)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172348)] = Holder0952.FormatNumber(ref value7);
								parts[IntConstants.GetIndex(172352)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172356)] = Holder0952.FormatNumber(ref value8);
								parts[IntConstants.GetIndex(172360)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172364)] = Holder0952.FormatNumber(ref value9);
								parts[IntConstants.GetIndex(172368)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172372)] = Holder0952.FormatNumber(ref value10);
								parts[IntConstants.GetIndex(172376)] = StringTable.GetString(97044);
								insertSql.Append(string.Concat(parts));
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(insertSql));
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

				// The third optional block mirrors the second, but reads its guard field, factor
				// and trailing check piece from different members. Its try is separate, so it runs
				// even if the second block failed.
				if (SharedHolder068.Read(updateP).Trim() != "")
				{
					try
					{
						string fallback = StringTable.GetString(39499);
						// The factor comes from Holder0143 with the same fallback text as the
						// second block's factor. All eleven values are scaled by it.
						double factor = ReadNumberOr(Holder0143.Read(updateP), StringTable.GetString(12982));
						double value1 = ReadNumberOr(FieldReaderA.Read(updateP), fallback) * factor;
						double value2 = ReadNumberOr(FieldReaderB.Read(updateP), fallback) * factor;
						double value3 = ReadNumberOr(SharedHolder080.Read(updateP), fallback) * factor;
						double value4 = ReadNumberOr(SentinelHolder114.Read(updateP), fallback) * factor;
						double value5 = ReadNumberOr(SharedSlot130.Read(updateP), fallback) * factor;
						double value6 = ReadNumberOr(FieldReaderC.Read(updateP), fallback) * factor;
						double value7 = ReadNumberOr(FieldReaderD.Read(updateP), fallback) * factor;
						double value8 = ReadNumberOr(SentinelHolder112.Read(updateP), fallback) * factor;
						double value9 = ReadNumberOr(SingletonHolder005.Read(updateP), fallback) * factor;
						double value10 = ReadNumberOr(Holder047.Read(updateP), fallback) * factor;
						double value11 = ReadNumberOr(Ember.Read(updateP), fallback) * factor;
						// The check and the statement in the first branch end with the same fixed
						// piece, which differs from the pieces the other two blocks use.
						string checkSql = string.Concat(StringTable.GetString(1756068), QuoteLiteral(UpdateFieldReader.Read(updateP)), StringTable.GetString(1756756));
						if (DbHelperSQL.getDataBase(DbName).Query(checkSql).Tables[IntConstants.GetIndex(172468)].Rows.Count > IntConstants.GetIndex(172472))
						{
							try
							{
								object[] parts = new object[IntConstants.GetIndex(172476)];
								parts[IntConstants.GetIndex(172480)] = StringTable.GetString(1756196);
								parts[IntConstants.GetIndex(172484)] = value11;
								parts[IntConstants.GetIndex(172488)] = StringTable.GetString(1756725);
								parts[IntConstants.GetIndex(172492)] = QuoteLiteral(SharedHolder068.Read(updateP));
								parts[IntConstants.GetIndex(172496)] = StringTable.GetString(1756339);
								parts[IntConstants.GetIndex(172500)] = value1;
								parts[IntConstants.GetIndex(172504)] = StringTable.GetString(1756372);
								parts[IntConstants.GetIndex(172508)] = value2;
								parts[IntConstants.GetIndex(172512)] = StringTable.GetString(1756403);
								parts[IntConstants.GetIndex(172516)] = value3;
								parts[IntConstants.GetIndex(172520)] = StringTable.GetString(1756434);
								parts[IntConstants.GetIndex(172524)] = value4;
								parts[IntConstants.GetIndex(172528)] = StringTable.GetString(1756465);
								parts[IntConstants.GetIndex(172532)] = value5;
								parts[IntConstants.GetIndex(172536)] = StringTable.GetString(1756496);
								parts[IntConstants.GetIndex(172540)] = value6;
								parts[IntConstants.GetIndex(172544)] = StringTable.GetString(1756527);
								parts[IntConstants.GetIndex(172548)] = value7;
								parts[IntConstants.GetIndex(172552)] = StringTable.GetString(1756558);
								parts[IntConstants.GetIndex(172556)] = value8;
								parts[IntConstants.GetIndex(172560)] = StringTable.GetString(1756589);
								parts[IntConstants.GetIndex(172564)] = value9;
								parts[IntConstants.GetIndex(172568)] = StringTable.GetString(1756620);
								parts[IntConstants.GetIndex(172572)] = value10;
								parts[IntConstants.GetIndex(172576)] = StringTable.GetString(1756653);
								parts[IntConstants.GetIndex(172580)] = QuoteLiteral(UpdateFieldReader.Read(updateP));
								parts[IntConstants.GetIndex(172584)] = StringTable.GetString(1756756);
								string sql = string.Concat(parts);
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sql));
							}
							catch
							{
							}
						}
						else
						{
							try
							{
								object[] parts = new object[IntConstants.GetIndex(172588)];
								parts[IntConstants.GetIndex(172592)] = StringTable.GetString(1755641);
								parts[IntConstants.GetIndex(172596)] = value11;
								parts[IntConstants.GetIndex(172600)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172604)] = QuoteLiteral(UpdateFieldReader.Read(updateP));
								parts[IntConstants.GetIndex(172608)] = StringTable.GetString(1756053);
								// This branch trims the guard field before quoting it, while the
								// first branch quotes it untrimmed.
								parts[IntConstants.GetIndex(172612)] = QuoteLiteral(SharedHolder068.Read(updateP).Trim());
								parts[IntConstants.GetIndex(172616)] = StringTable.GetString(13738);
								// As in the second block, the factor is inserted as its raw text
								// or the fallback, not as the scaled number.
								parts[IntConstants.GetIndex(172620)] = ReadTextOr(Holder0143.Read(updateP), StringTable.GetString(12982));
								parts[IntConstants.GetIndex(172624)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172628)] = Holder0952.FormatNumber(ref value1);
								parts[IntConstants.GetIndex(172632)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172636)] = Holder0952.FormatNumber(ref value2);
								parts[IntConstants.GetIndex(172640)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172644)] = Holder0952.FormatNumber(ref value3);
								parts[IntConstants.GetIndex(172648)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172652)] = Holder0952.FormatNumber(ref value4);
								parts[IntConstants.GetIndex(172656)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172660)] = Holder0952.FormatNumber(ref value5);
								parts[IntConstants.GetIndex(172664)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172668)] = Holder0952.FormatNumber(ref value6);
								parts[IntConstants.GetIndex(172672)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172676)] = Holder0952.FormatNumber(ref value7);
								parts[IntConstants.GetIndex(172680)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172684)] = Holder0952.FormatNumber(ref value8);
								parts[IntConstants.GetIndex(172688)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172692)] = Holder0952.FormatNumber(ref value9);
								parts[IntConstants.GetIndex(172696)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(172700)] = Holder0952.FormatNumber(ref value10);
								parts[IntConstants.GetIndex(172704)] = StringTable.GetString(97044);
								string sql = string.Concat(parts);
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(sql));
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

				// The quoted key is computed once and reused by every image statement below.
				string keyValue = QuoteLiteral(UpdateFieldReader.Read(updateP));
				// The image table is deserialized from another request field. If that field is not
				// valid table JSON, the exception goes to the outer catch and no image is
				// processed.
				DataTable pictures = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(Holder0112.Read(updateP));
				int index = IntConstants.GetIndex(172708);
				// Rows are visited from a start constant in steps of another constant, which is
				// added at the end of each pass.
				while (index < pictures.Rows.Count)
				{
					var row = pictures.Rows[index];
					// Rows whose image column is empty or only spaces are skipped entirely, with
					// no file written and no statement run.
					string imageText = row[StringTable.GetString(1224035)].ToString().Trim();
					if (!string.IsNullOrEmpty(imageText))
					{
						// Invalid base64 throws here, outside any inner try, so it ends the loop
						// and the method through the outer catch, and later rows are not
						// processed.
						Bitmap bitmap = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(imageText)));
						// The directory is created under the application base directory if it is
						// missing, before any file is written into it.
						string imageDirectory = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
						if (!Directory.Exists(imageDirectory))
						{
							Directory.CreateDirectory(imageDirectory);
						}
						// rowKey is read from a second column. It becomes part of the file name
						// and of every statement for this row, and it is later parsed as an
						// integer.
						string rowKey = row[StringTable.GetString(1224110)].ToString();
						string[] pathParts = new string[IntConstants.GetIndex(172712)];
						pathParts[IntConstants.GetIndex(172716)] = AppDomain.CurrentDomain.BaseDirectory;
						pathParts[IntConstants.GetIndex(172720)] = StringTable.GetString(1224075);
						// The path and the name are built from the same three parts and suffix,
						// run through FileNamePart, but start with different fixed pieces.
						pathParts[IntConstants.GetIndex(172724)] = FileNamePart(Holder0783.Read(updateP));
						pathParts[IntConstants.GetIndex(172728)] = FileNamePart(SingletonHolder114.Read(updateP));
						pathParts[IntConstants.GetIndex(172732)] = FileNamePart(rowKey);
						pathParts[IntConstants.GetIndex(172736)] = StringTable.GetString(1224127);
						string imagePath = string.Concat(pathParts);
						string[] nameParts = new string[IntConstants.GetIndex(172740)];
						nameParts[IntConstants.GetIndex(172744)] = StringTable.GetString(1224136);
						nameParts[IntConstants.GetIndex(172748)] = FileNamePart(Holder0783.Read(updateP));
						nameParts[IntConstants.GetIndex(172752)] = FileNamePart(SingletonHolder114.Read(updateP));
						nameParts[IntConstants.GetIndex(172756)] = FileNamePart(rowKey);
						nameParts[IntConstants.GetIndex(172760)] = StringTable.GetString(1224127);
						string imageName = string.Concat(nameParts);
						// The bitmap is saved at the base directory combined with imageName, but
						// the bytes are read back from imagePath. Both lists of pieces must stay
						// in step for the read to find the file just written.
						bitmap.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, imageName));
						bitmap.Dispose();
						// The file mode comes from a constant. The whole file is read into memory,
						// with its length converted to int by Convert.ToInt32, and the stream is
						// closed before any database work.
						FileStream stream = new FileStream(imagePath, (FileMode)IntConstants.GetIndex(172764));
						byte[] imageBytes = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.GetLength(stream)));
						stream.Close();
						// The first database step for the image has its own empty catch, so a
						// failure here still lets the second step run.
						try
						{
							string[] checkParts = new string[IntConstants.GetIndex(172768)];
							checkParts[IntConstants.GetIndex(172772)] = StringTable.GetString(1224167);
							checkParts[IntConstants.GetIndex(172776)] = keyValue;
							checkParts[IntConstants.GetIndex(172780)] = StringTable.GetString(1224268);
							checkParts[IntConstants.GetIndex(172784)] = QuoteLiteral(rowKey);
							checkParts[IntConstants.GetIndex(172788)] = StringTable.GetString(4546);
							string imageSql = string.Concat(checkParts);
							// When the check for this key and row key returns more rows than the
							// threshold, a different statement replaces the check text. Either
							// way, the chosen statement runs with the image bytes.
							if (DbHelperSQL.getDataBase(DbName).Query(imageSql).Tables[IntConstants.GetIndex(172792)].Rows.Count > IntConstants.GetIndex(172796))
							{
								string[] updateImageParts = new string[IntConstants.GetIndex(172800)];
								updateImageParts[IntConstants.GetIndex(172804)] = StringTable.GetString(1224303);
								updateImageParts[IntConstants.GetIndex(172808)] = keyValue;
								updateImageParts[IntConstants.GetIndex(172812)] = StringTable.GetString(1224430);
								updateImageParts[IntConstants.GetIndex(172816)] = QuoteLiteral(rowKey);
								updateImageParts[IntConstants.GetIndex(172820)] = StringTable.GetString(4546);
								imageSql = string.Concat(updateImageParts);
							}
							else
							{
								// The current local time is formatted by DateFormatter and
								// included only in the statement for the case where the check
								// found too few rows.
								DateTime now = DateTime.Now;
								imageSql = SqlFormatter.Concat(StringTable.GetString(1224465), keyValue, QuoteLiteral(rowKey), DateFormatter.Format(ref now));
							}
							// Unlike the earlier statements, this call passes the image bytes
							// alongside the text, so the statement receives the binary data as an
							// argument.
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, imageBytes);
						}
						catch
						{
						}
						// The second image step depends on a numeric row key. A key that int.Parse
						// rejects throws here, and the empty catch skips this step while keeping
						// what the first step did.
						try
						{
							object[] lookupParts = new object[IntConstants.GetIndex(172824)];
							lookupParts[IntConstants.GetIndex(172828)] = StringTable.GetString(1552658);
							lookupParts[IntConstants.GetIndex(172832)] = keyValue;
							lookupParts[IntConstants.GetIndex(172836)] = StringTable.GetString(1552767);
							// The lookup uses the row key minus a constant. The same offset is
							// applied wherever the adjusted number appears below.
							lookupParts[IntConstants.GetIndex(172840)] = int.Parse(rowKey.Trim()) - IntConstants.GetIndex(172844);
							lookupParts[IntConstants.GetIndex(172848)] = StringTable.GetString(4546);
							string sql = string.Concat(lookupParts);
							DataTable previous = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(172852)];
							if (previous.Rows.Count > IntConstants.GetIndex(172856))
							{
								// The column value from the first row of the lookup is trimmed and
								// spliced between fixed pieces to form the next query.
								sql = string.Concat(StringTable.GetString(1552804), previous.Rows[IntConstants.GetIndex(172860)][StringTable.GetString(1552879)].ToString().Trim(), StringTable.GetString(3626));
								// If that query returns rows, one statement with the image bytes
								// is enough. Otherwise three statements run in order: one without
								// bytes, one with bytes, then a numbering statement with bytes.
								if (DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(172864)].Rows.Count > IntConstants.GetIndex(172868))
								{
									sql = string.Concat(StringTable.GetString(1552904), previous.Rows[IntConstants.GetIndex(172872)][StringTable.GetString(1552879)].ToString().Trim(), StringTable.GetString(3626));
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, imageBytes);
								}
								else
								{
									object[] insertParts = new object[IntConstants.GetIndex(172876)];
									insertParts[IntConstants.GetIndex(172880)] = StringTable.GetString(1552999);
									insertParts[IntConstants.GetIndex(172884)] = keyValue;
									insertParts[IntConstants.GetIndex(172888)] = StringTable.GetString(1553080);
									insertParts[IntConstants.GetIndex(172892)] = int.Parse(rowKey.Trim()) - IntConstants.GetIndex(172896);
									insertParts[IntConstants.GetIndex(172900)] = StringTable.GetString(21808);
									sql = string.Concat(insertParts);
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
									sql = SharedSlot088.FormatParam(StringTable.GetString(1553119), keyValue);
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, imageBytes);
									// nextNumber starts at a constant and is replaced by the first
									// cell of the first row of the numbering query. If that cell
									// is empty, int.Parse throws and the final statement is
									// skipped.
									int nextNumber = IntConstants.GetIndex(172904);
									string numberSql = StringTable.GetString(1553210);
									DataTable numbers = DbHelperSQL.getDataBase(DbName).Query(numberSql).Tables[IntConstants.GetIndex(172908)];
									if (numbers.Rows.Count > IntConstants.GetIndex(172912))
									{
										nextNumber = int.Parse(numbers.Rows[IntConstants.GetIndex(172916)][IntConstants.GetIndex(172920)].ToString());
									}
									else
									{
										// When the numbering query returns no rows, the starting
										// constant is increased by another constant instead.
										nextNumber += IntConstants.GetIndex(172924);
									}
									object[] numberParts = new object[IntConstants.GetIndex(172928)];
									numberParts[IntConstants.GetIndex(172932)] = StringTable.GetString(1553317);
									numberParts[IntConstants.GetIndex(172936)] = keyValue;
									numberParts[IntConstants.GetIndex(172940)] = StringTable.GetString(13738);
									numberParts[IntConstants.GetIndex(172944)] = int.Parse(rowKey.Trim()) - IntConstants.GetIndex(172948);
									numberParts[IntConstants.GetIndex(172952)] = StringTable.GetString(13738);
									// The statement combines the quoted key, the adjusted row
									// number and nextNumber, and it also receives the image bytes.
									numberParts[IntConstants.GetIndex(172956)] = nextNumber;
									numberParts[IntConstants.GetIndex(172960)] = StringTable.GetString(97044);
									sql = string.Concat(numberParts);
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, imageBytes);
								}
							}
							else
							{
								// When the lookup finds no previous row, the same sequence runs
								// without the first statement that takes no bytes. It has its own
								// try so a failure here is swallowed.
								try
								{
									sql = SharedSlot088.FormatParam(StringTable.GetString(1553119), keyValue);
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, imageBytes);
									int nextNumber = IntConstants.GetIndex(172964);
									string numberSql = StringTable.GetString(1553210);
									DataTable numbers = DbHelperSQL.getDataBase(DbName).Query(numberSql).Tables[IntConstants.GetIndex(172968)];
									if (numbers.Rows.Count > IntConstants.GetIndex(172972))
									{
										nextNumber = int.Parse(numbers.Rows[IntConstants.GetIndex(172976)][IntConstants.GetIndex(172980)].ToString());
									}
									else
									{
										nextNumber += IntConstants.GetIndex(172984);
									}
									object[] numberParts = new object[IntConstants.GetIndex(172988)];
									numberParts[IntConstants.GetIndex(172992)] = StringTable.GetString(1553317);
									numberParts[IntConstants.GetIndex(172996)] = keyValue;
									numberParts[IntConstants.GetIndex(173000)] = StringTable.GetString(13738);
									numberParts[IntConstants.GetIndex(173004)] = int.Parse(rowKey.Trim()) - IntConstants.GetIndex(173008);
									numberParts[IntConstants.GetIndex(173012)] = StringTable.GetString(13738);
									numberParts[IntConstants.GetIndex(173016)] = nextNumber;
									numberParts[IntConstants.GetIndex(173020)] = StringTable.GetString(97044);
									sql = string.Concat(numberParts);
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, imageBytes);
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
					// The index advances here and only here, so the continue-free loop body must
					// always reach this line for each row.
					index += IntConstants.GetIndex(173024);
				}
			}
			catch
			{
			}
			return StringTable.GetString(1179186);
		}

		/// <summary>
		/// Precondition: value must be non-null, because ToString on a null reference throws. Only
		/// an exactly empty string is replaced. A string of spaces is returned as it is, with no
		/// trimming.
		/// </summary>
		private static string ReadTextOr(object value, string fallback)
		{
			string text = value.ToString();
			return (text == "") ? fallback : text;
		}

		private static double ReadNumberOr(object value, string fallback)
		{
			return Holder1153.ToDouble(ReadTextOr(value, fallback));
		}
	}
}
