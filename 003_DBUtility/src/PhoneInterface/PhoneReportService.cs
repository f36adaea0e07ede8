/*
 * Adds business records and builds report queries against a database chosen by name. The code
 * fetches a DbHelperSQL through DbHelperSQL.getDataBase(DbName) at each use. SQL text, parameter
 * keys and literal values all come from StringTable.GetString by numeric id, and array sizes and
 * slot indexes come from IntConstants.GetIndex. AddBtype fills a parameter dictionary and runs a
 * stored procedure, then looks up an id and updates or inserts follow-up details.
 * Belrator_PriceType_BasicInfoData_FillSqlite runs statements in order and then a chain of
 * display-text updates. The three report methods call Fuchsia.Load with by-ref number fields
 * before branching on them, then join fragments and caller values into one query returned as a
 * DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// Overrides BusinessTypeWriter members and declares no fields of its own. The four private
	/// static helpers at the end hold the logic that the public methods share.
	/// </summary>
	internal class PhoneReportService : BusinessTypeWriter
	{
		/// <summary>
		/// Returns the id text that the lookup after the stored procedure finds. It returns "" when
		/// the procedure's row count fails the first check, and also when it passes the first check
		/// but fails the second, because text2 is only assigned inside the inner block.
		/// </summary>
		public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
		{
			// Procedure parameters keyed by names taken from StringTable; each Holder0542.Set call
			// below writes one key of this dictionary.
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			// This empty table is passed into RunProcedure and then replaced by whatever
			// ProcedureExecutor.Execute returns, so its own contents never reach the caller.
			DataTable dataTable = new DataTable();
			Holder0542.Set(dictionary, StringTable.GetString(1235337), Parid);
			Holder0542.Set(dictionary, StringTable.GetString(1226544), StringTable.GetString(1174334));
			// FullName is written under two different keys here and on the next line.
			Holder0542.Set(dictionary, StringTable.GetString(29112), FullName);
			Holder0542.Set(dictionary, StringTable.GetString(1226581), FullName);
			Holder0542.Set(dictionary, StringTable.GetString(29095), UserCode);
			Holder0542.Set(dictionary, StringTable.GetString(1226616), LinkTel1);
			Holder0542.Set(dictionary, StringTable.GetString(1235361), TelAndAddress);
			// Many keys below get a fixed value rather than a caller value: either string.Empty or
			// the same StringTable constant (id 39499), which is shared across several keys.
			Holder0542.Set(dictionary, StringTable.GetString(1235388), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(96117), LinkMan1);
			Holder0542.Set(dictionary, StringTable.GetString(1227470), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1559339), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1235432), StringTable.GetString(39499));
			Holder0542.Set(dictionary, StringTable.GetString(1235451), StringTable.GetString(39499));
			Holder0542.Set(dictionary, StringTable.GetString(29375), LinkComment1);
			Holder0542.Set(dictionary, StringTable.GetString(1554287), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1559354), StringTable.GetString(12982));
			Holder0542.Set(dictionary, StringTable.GetString(1559371), GatherBTypeID);
			Holder0542.Set(dictionary, StringTable.GetString(1559388), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1559409), string.Empty);
			// Maps pricetype to the code stored under key 1559460. When no branch matches, text
			// stays "" and that empty string is sent. For example, pricetype equal to
			// StringTable.GetString(38804) sends StringTable.GetString(14008).
			string text = "";
			if (pricetype == StringTable.GetString(38804))
			{
				text = StringTable.GetString(14008);
			}
			else if (pricetype == StringTable.GetString(660909))
			{
				text = StringTable.GetString(14197);
			}
			else if (pricetype == StringTable.GetString(1559416))
			{
				text = StringTable.GetString(889);
			}
			else if (pricetype == StringTable.GetString(661033))
			{
				text = StringTable.GetString(1217111);
			}
			else if (pricetype == StringTable.GetString(1559427))
			{
				text = StringTable.GetString(677);
			}
			else if (pricetype == StringTable.GetString(1559438))
			{
				text = StringTable.GetString(2378);
			}
			else if (pricetype == StringTable.GetString(1559449))
			{
				text = StringTable.GetString(2338);
			}
			// The mapped price code goes in only after the if-chain, so every branch and the
			// no-match case set the same key.
			Holder0542.Set(dictionary, StringTable.GetString(1559460), text);
			Holder0542.Set(dictionary, StringTable.GetString(1559477), StringTable.GetString(39499));
			Holder0542.Set(dictionary, StringTable.GetString(1559498), StringTable.GetString(39499));
			Holder0542.Set(dictionary, StringTable.GetString(1559513), StringTable.GetString(39499));
			Holder0542.Set(dictionary, StringTable.GetString(200863), StringTable.GetString(39499));
			Holder0542.Set(dictionary, StringTable.GetString(1559524), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1235589), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1559545), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1559560), StringTable.GetString(39499));
			Holder0542.Set(dictionary, StringTable.GetString(1559577), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1559590), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(96147), LinkMobile1);
			Holder0542.Set(dictionary, StringTable.GetString(1758779), StringTable.GetString(39499));
			Holder0542.Set(dictionary, StringTable.GetString(1555009), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1555026), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1555043), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1555060), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1555077), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1555094), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1555111), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1555128), string.Empty);
			Holder0542.Set(dictionary, StringTable.GetString(1559609), "");
			// Runs the procedure whose name has id 1559628 with the dictionary built above; its
			// output, wrapped by ProcedureExecutor.Execute, becomes dataTable and only its row
			// count is used.
			dataTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1559628), dataTable, dictionary));
			string text2 = "";
			// Two row-count thresholds, both from IntConstants. The lookup that assigns text2 runs
			// only when the inner one also passes.
			if (dataTable.Rows.Count > IntConstants.GetIndex(174852))
			{
				if (dataTable.Rows.Count > IntConstants.GetIndex(174856))
				{
					DbHelperSQL dbHelperSQL = DbHelperSQL.getDataBase(DbName);
					// Builds the lookup query from five pieces: fixed text, UserCode, fixed text,
					// FullName, and fixed text. A null value becomes "" and every apostrophe is
					// doubled, so O'Neil is inserted as O''Neil.
					string[] array = new string[IntConstants.GetIndex(174860)];
					array[IntConstants.GetIndex(174864)] = StringTable.GetString(1236458);
					array[IntConstants.GetIndex(174868)] = (UserCode ?? "").Replace("'", "''");
					array[IntConstants.GetIndex(174872)] = StringTable.GetString(1227901);
					array[IntConstants.GetIndex(174876)] = (FullName ?? "").Replace("'", "''");
					array[IntConstants.GetIndex(174880)] = StringTable.GetString(3626);
					// Convert.ToString turns a null scalar into "", so a missing row leaves text2
					// empty rather than null.
					text2 = Convert.ToString(dbHelperSQL.GetSingle(string.Concat(array), IntConstants.GetIndex(174884)));
				}
				// Errors thrown by the follow-up updates inside this block are caught with no
				// handling, and text2 is returned either way.
				try
				{
					// Follow-up writes are skipped when the looked-up id equals the StringTable
					// value with id 3519.
					if (!(text2 == StringTable.GetString(3519)))
					{
						// The edition-specific interface is chosen from editionname, and its
						// UpdateCustomerifexists result decides between an update and an insert
						// for text2.
						BasePhoneInterface basePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
						if (basePhoneInterface.UpdateCustomerifexists(DbName, text2))
						{
							// TelAndAddress fills two consecutive arguments and LinkMobile1
							// appears twice, matching the positions the update method takes.
							basePhoneInterface.UpdateCustomerupdate(DbName, text2, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype);
						}
						else
						{
							// The insert path passes "" before the id and passes loginid twice,
							// once after UpdateReason's group and once near the end.
							SharedSlot047.Insert(this, DbName, "", text2, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
						}
						// Location is written only when Longitude's text is non-empty; Latitude is
						// passed along without its own check.
						if (SingletonHolder116.ToText(Longitude) != "")
						{
							LocationUpdater.Update(this, DbName, text2, Longitude, Latitude);
						}
						// The line assignment runs only when LineID is neither null nor empty,
						// independent of the location step above.
						if (!string.IsNullOrEmpty(LineID))
						{
							ScopedHolder012.Update(this, DbName, text2, LineID, loginid);
						}
					}
				}
				catch
				{
				}
				// Returned after the follow-up block regardless of whether the updates ran or
				// threw.
				return text2;
			}
			// Reached when the first row-count check fails, with text2 still "".
			return text2;
		}

		/// <summary>
		/// Runs a sequence of statements, checking each row count against an IntConstants threshold
		/// and returning the current result at the first shortfall. Next it checks that a user
		/// table exists. It then picks two display texts from a query result and runs thirteen
		/// UpdateDisplayText calls in fixed order, stopping at the first that returns false.
		/// </summary>
		public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
		{
			// Initial result, returned by every early exit before the ExistsObjectId call
			// reassigns it.
			bool result = IntConstants.GetIndex(174888) != 0;
			StringBuilder stringBuilder = new StringBuilder();
			AppendText(stringBuilder, 1259847);
			bool flag = IsSpecialEdition(EditionName);
			if (flag)
			{
				AppendText(stringBuilder, 1687951, 1688099, 1688313, 1688631);
			}
			else
			{
				// Fragment 1259919 is appended before each of the other ids, so the same text
				// separates every piece of this statement.
				AppendText(stringBuilder, 1259919, 1688829, 1259919, 1688918, 1259919, 1689007, 1259919, 1689096, 1259919, 1689185, 1259919, 1689274, 1259919, 1585947);
			}
			// ExecuteNonQuery returns the affected-row count, and a count below the constant ends
			// the method before any later statement runs.
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder)) < IntConstants.GetIndex(174892))
			{
				return result;
			}
			// Setting Length clears the builder so the next statement contains only fragment
			// 1260810 and none of the earlier text.
			stringBuilder.Length = IntConstants.GetIndex(174896);
			AppendText(stringBuilder, 1260810);
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder)) < IntConstants.GetIndex(174900))
			{
				return result;
			}
			// The extra statement runs only for the editions IsSpecialEdition accepts, after the
			// two statements above have both passed.
			if (IsSpecialEdition(EditionName))
			{
				stringBuilder.Length = IntConstants.GetIndex(174904);
				AppendText(stringBuilder, 1689365);
				if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder)) < IntConstants.GetIndex(174908))
				{
					return result;
				}
			}
			// A fresh builder is used here; this statement's row count is not checked, so the
			// method continues whatever it returns.
			stringBuilder = new StringBuilder();
			AppendText(stringBuilder, 1586121, 1261288, 1261426);
			DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder));
			stringBuilder = new StringBuilder();
			AppendText(stringBuilder, 1261606);
			string format = StringTable.GetString(1689759);
			// The current time is formatted with the format string of id 21734 and placed between
			// fragments 1689759 and 1689919 inside this statement.
			DateTime now = DateTime.Now;
			stringBuilder.Append(string.Concat(format, ScopedHolder101.Format(ref now, StringTable.GetString(21734)), StringTable.GetString(1689919)));
			AppendText(stringBuilder, 1689968, 1262231, 1690093);
			if (DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder)) < IntConstants.GetIndex(174912))
			{
				return result;
			}
			// "U" is the SQL Server object-type code for a user table. From here on result holds
			// whether the named table exists, and a false value is returned at once.
			result = DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U");
			if (!result)
			{
				return result;
			}
			// text and text2 are picked from the first cell of the first table returned by query
			// 399676.
			string text = "";
			string text2 = "";
			string text3 = StringTable.GetString(399676);
			DataTable table = DbHelperSQL.getDataBase(DbName).Query(text3).Tables[IntConstants.GetIndex(174916)];
			// With rows present, the cell is compared against an empty string and four StringTable
			// values in turn; any other value takes the final else pair. With no rows, a separate
			// pair is used.
			if (table.Rows.Count > IntConstants.GetIndex(174920))
			{
				if (table.Rows[IntConstants.GetIndex(174924)][IntConstants.GetIndex(174928)].ToString() == "")
				{
					text = StringTable.GetString(1690160);
					text2 = StringTable.GetString(1691086);
				}
				else if (table.Rows[IntConstants.GetIndex(174932)][IntConstants.GetIndex(174936)].ToString() == StringTable.GetString(399816))
				{
					text = StringTable.GetString(1691844);
					text2 = StringTable.GetString(1692824);
				}
				else if (table.Rows[IntConstants.GetIndex(174940)][IntConstants.GetIndex(174944)].ToString() == StringTable.GetString(400288))
				{
					text = StringTable.GetString(1693506);
					text2 = StringTable.GetString(1694558);
				}
				else if (table.Rows[IntConstants.GetIndex(174948)][IntConstants.GetIndex(174952)].ToString() == StringTable.GetString(1596459))
				{
					text = StringTable.GetString(1698421);
					text2 = StringTable.GetString(1699447);
				}
				else if (table.Rows[IntConstants.GetIndex(174956)][IntConstants.GetIndex(174960)].ToString() == StringTable.GetString(1695360))
				{
					text = StringTable.GetString(1695377);
					text2 = StringTable.GetString(1696621);
				}
				else
				{
					text = StringTable.GetString(1700375);
					text2 = StringTable.GetString(1701371);
				}
			}
			else
			{
				text = StringTable.GetString(1702067);
				text2 = StringTable.GetString(1702991);
			}
			// Thirteen updates run in this order, each pairing display text with an SQL string id
			// resolved inside UpdateDisplayText; the first failure returns a constant and skips
			// the rest.
			if (!UpdateDisplayText(DbName, text, 1264526, connectstr, EditionName))
			{
				return IntConstants.GetIndex(174964) != 0;
			}
			if (!UpdateDisplayText(DbName, text2, 1263465, connectstr, EditionName))
			{
				return IntConstants.GetIndex(174968) != 0;
			}
			if (!UpdateDisplayText(DbName, StringTable.GetString(1703731), 1265535, connectstr, EditionName))
			{
				return IntConstants.GetIndex(174972) != 0;
			}
			if (!UpdateDisplayText(DbName, StringTable.GetString(1704859), 1270053, connectstr, EditionName))
			{
				return IntConstants.GetIndex(174976) != 0;
			}
			if (!UpdateDisplayText(DbName, StringTable.GetString(1589330), 1271557, connectstr, EditionName))
			{
				return IntConstants.GetIndex(174980) != 0;
			}
			if (!UpdateDisplayText(DbName, StringTable.GetString(1705995), 1274282, connectstr, EditionName))
			{
				return IntConstants.GetIndex(174984) != 0;
			}
			if (!UpdateDisplayText(DbName, StringTable.GetString(1756789), 1279363, connectstr, EditionName))
			{
				return IntConstants.GetIndex(174988) != 0;
			}
			if (!UpdateDisplayText(DbName, StringTable.GetString(1591516), 1280682, connectstr, EditionName))
			{
				return IntConstants.GetIndex(174992) != 0;
			}
			if (!UpdateDisplayText(DbName, StringTable.GetString(1592008), 1281475, connectstr, EditionName))
			{
				return IntConstants.GetIndex(174996) != 0;
			}
			if (!UpdateDisplayText(DbName, StringTable.GetString(1592360), 1282286, connectstr, EditionName))
			{
				return IntConstants.GetIndex(175000) != 0;
			}
			if (!UpdateDisplayText(DbName, StringTable.GetString(1592722), 1593066, connectstr, EditionName))
			{
				return IntConstants.GetIndex(175004) != 0;
			}
			if (!UpdateDisplayText(DbName, StringTable.GetString(1708581), 1283966, connectstr, EditionName))
			{
				return IntConstants.GetIndex(175008) != 0;
			}
			if (!UpdateDisplayText(DbName, StringTable.GetString(1593935), 1284395, connectstr, EditionName))
			{
				return IntConstants.GetIndex(175012) != 0;
			}
			// Reached only after all thirteen updates succeed.
			return IntConstants.GetIndex(175016) != 0;
		}

		/// <summary>
		/// Builds one aggregate query for BTypeID_ and j and returns the filled DataTable. The user
		/// filter fragments depend on UserId and on BNum after Fuchsia.Load has run.
		/// </summary>
		public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
		{
			// Only BTypeID_ goes through EscapeSqlText here; UserId is concatenated into text and
			// text2 as passed.
			BTypeID_ = EscapeSqlText(BTypeID_);
			// Fuchsia.Load receives BNum and the other number fields by ref, so the BNum test
			// below sees the value after this call, not necessarily the caller's argument.
			Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			DataTable result = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string text = "";
			string text2 = "";
			// The fixed pair 1325280/389705 is used when UserId equals the StringTable value with
			// id 28256 or when BNum equals the value with id 12982; otherwise UserId is embedded
			// in both filters.
			if (UserId == StringTable.GetString(28256))
			{
				text = StringTable.GetString(1325280);
				text2 = StringTable.GetString(389705);
			}
			else if (BNum == StringTable.GetString(12982))
			{
				text = StringTable.GetString(1325280);
				text2 = StringTable.GetString(389705);
			}
			else
			{
				text = string.Concat(StringTable.GetString(1325299), UserId, StringTable.GetString(3626));
				text2 = string.Concat(StringTable.GetString(1504745), UserId, StringTable.GetString(1325601));
			}
			AppendText(stringBuilder, 1504877, 1505063, 1505447, 1505785, 1506169);
			stringBuilder.Append(string.Concat(StringTable.GetString(1334322), text, StringTable.GetString(1506505)));
			// An object array is used because j is an int; string.Concat converts it to text in
			// place.
			object[] array = new object[IntConstants.GetIndex(175020)];
			array[IntConstants.GetIndex(175024)] = StringTable.GetString(1506534);
			array[IntConstants.GetIndex(175028)] = BTypeID_;
			array[IntConstants.GetIndex(175032)] = StringTable.GetString(1287715);
			array[IntConstants.GetIndex(175036)] = j;
			array[IntConstants.GetIndex(175040)] = StringTable.GetString(1506601);
			array[IntConstants.GetIndex(175044)] = text2;
			array[IntConstants.GetIndex(175048)] = StringTable.GetString(1506861);
			stringBuilder.Append(string.Concat(array));
			object[] array2 = new object[IntConstants.GetIndex(175052)];
			array2[IntConstants.GetIndex(175056)] = StringTable.GetString(1506930);
			array2[IntConstants.GetIndex(175060)] = BTypeID_;
			array2[IntConstants.GetIndex(175064)] = StringTable.GetString(1287715);
			array2[IntConstants.GetIndex(175068)] = j;
			array2[IntConstants.GetIndex(175072)] = StringTable.GetString(1507001);
			stringBuilder.Append(string.Concat(array2));
			// BTypeID_ is inserted twice in this last piece.
			string[] array3 = new string[IntConstants.GetIndex(175076)];
			array3[IntConstants.GetIndex(175080)] = StringTable.GetString(1332178);
			array3[IntConstants.GetIndex(175084)] = BTypeID_;
			array3[IntConstants.GetIndex(175088)] = StringTable.GetString(1507068);
			array3[IntConstants.GetIndex(175092)] = BTypeID_;
			array3[IntConstants.GetIndex(175096)] = StringTable.GetString(1507101);
			stringBuilder.Append(string.Concat(array3));
			// QueryDataTable is given the assembled text and the empty result table and returns
			// the table.
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), result);
		}

		/// <summary>
		/// Builds a sale report query filtered by dates, ids, j and user-dependent clauses. SortID
		/// picks the trailing order clause through GetSortClause.
		/// </summary>
		public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
		{
			// Seven text inputs go through EscapeSqlText before use; UserId is later concatenated
			// without that step.
			BeginDate = EscapeSqlText(BeginDate);
			EndDate = EscapeSqlText(EndDate);
			PTypeID_ = EscapeSqlText(PTypeID_);
			KTypeID_ = EscapeSqlText(KTypeID_);
			DTypeID_ = EscapeSqlText(DTypeID_);
			ETypeID = EscapeSqlText(ETypeID);
			BTypeID_ = EscapeSqlText(BTypeID_);
			// PNum, BNum and ENum are parameters here but are passed by ref, so Fuchsia.Load can
			// replace the caller's values before the branches below read them.
			Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			DataTable result = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string text = "";
			string text2 = "";
			// "" when SortID is null or matches none of GetSortClause's keys, in which case the
			// query ends without an order clause.
			string text3 = GetSortClause(SortID);
			string text4 = "";
			string text5 = "";
			string text6 = "";
			// When UserId equals the StringTable value with id 28256, only text and text2 are set;
			// text4, text5 and text6 stay "" and add nothing to the query.
			if (UserId == StringTable.GetString(28256))
			{
				text = StringTable.GetString(1334975);
				text2 = StringTable.GetString(1507146);
			}
			else
			{
				// BNum decides the base fragment text and whether text6 adds a UserId filter.
				if (BNum == StringTable.GetString(12982))
				{
					text = StringTable.GetString(1334975);
				}
				else
				{
					text = StringTable.GetString(1507177);
					text6 = string.Concat(StringTable.GetString(1332501), UserId, StringTable.GetString(3626));
				}
				// PNum is tested first, then BNum. When both hold the value with id 12982, the
				// PNum branch wins and UserId is not embedded in text2.
				if (PNum == StringTable.GetString(12982))
				{
					text2 = StringTable.GetString(1507307);
				}
				else if (BNum == StringTable.GetString(12982))
				{
					text2 = string.Concat(StringTable.GetString(1507336), UserId, StringTable.GetString(150322));
				}
				else
				{
					string[] array = new string[IntConstants.GetIndex(175100)];
					array[IntConstants.GetIndex(175104)] = StringTable.GetString(1507482);
					array[IntConstants.GetIndex(175108)] = UserId;
					array[IntConstants.GetIndex(175112)] = StringTable.GetString(1335565);
					array[IntConstants.GetIndex(175116)] = UserId;
					array[IntConstants.GetIndex(175120)] = StringTable.GetString(150322);
					text2 = string.Concat(array);
				}
				// ENum selects text4, and only the non-matching branch adds the UserId filter in
				// text5.
				if (ENum == StringTable.GetString(12982))
				{
					text4 = StringTable.GetString(195092);
				}
				else
				{
					text4 = StringTable.GetString(1335602);
					text5 = string.Concat(StringTable.GetString(1335717), UserId, StringTable.GetString(3626));
				}
			}
			AppendText(stringBuilder, 1507710, 1507856, 1507992, 1508418, 1508866, 1509312, 1420825);
			// This piece embeds text, BTypeID_ and j; j again relies on string.Concat's conversion
			// of the boxed int.
			object[] array2 = new object[IntConstants.GetIndex(175124)];
			array2[IntConstants.GetIndex(175128)] = StringTable.GetString(1509592);
			array2[IntConstants.GetIndex(175132)] = text;
			array2[IntConstants.GetIndex(175136)] = StringTable.GetString(1509609);
			array2[IntConstants.GetIndex(175140)] = BTypeID_;
			array2[IntConstants.GetIndex(175144)] = StringTable.GetString(1287715);
			array2[IntConstants.GetIndex(175148)] = j;
			array2[IntConstants.GetIndex(175152)] = StringTable.GetString(1509706);
			stringBuilder.Append(string.Concat(array2));
			AppendText(stringBuilder, 1509801);
			string[] array3 = new string[IntConstants.GetIndex(175156)];
			array3[IntConstants.GetIndex(175160)] = StringTable.GetString(1510131);
			array3[IntConstants.GetIndex(175164)] = text4;
			array3[IntConstants.GetIndex(175168)] = StringTable.GetString(1510166);
			array3[IntConstants.GetIndex(175172)] = text2;
			array3[IntConstants.GetIndex(175176)] = StringTable.GetString(1510189);
			array3[IntConstants.GetIndex(175180)] = text5;
			stringBuilder.Append(string.Concat(array3));
			string[] array4 = new string[IntConstants.GetIndex(175184)];
			array4[IntConstants.GetIndex(175188)] = StringTable.GetString(1510465);
			array4[IntConstants.GetIndex(175192)] = BeginDate;
			array4[IntConstants.GetIndex(175196)] = StringTable.GetString(1510496);
			array4[IntConstants.GetIndex(175200)] = EndDate;
			array4[IntConstants.GetIndex(175204)] = StringTable.GetString(1510527);
			array4[IntConstants.GetIndex(175208)] = PTypeID_;
			array4[IntConstants.GetIndex(175212)] = StringTable.GetString(472134);
			stringBuilder.Append(string.Concat(array4));
			// BTypeID_ and j each appear twice in this piece, with KTypeID_, DTypeID_ and ETypeID
			// before them.
			object[] array5 = new object[IntConstants.GetIndex(175216)];
			array5[IntConstants.GetIndex(175220)] = StringTable.GetString(1319431);
			array5[IntConstants.GetIndex(175224)] = KTypeID_;
			array5[IntConstants.GetIndex(175228)] = StringTable.GetString(1510570);
			array5[IntConstants.GetIndex(175232)] = DTypeID_;
			array5[IntConstants.GetIndex(175236)] = StringTable.GetString(1416379);
			array5[IntConstants.GetIndex(175240)] = ETypeID;
			array5[IntConstants.GetIndex(175244)] = StringTable.GetString(1510623);
			array5[IntConstants.GetIndex(175248)] = BTypeID_;
			array5[IntConstants.GetIndex(175252)] = StringTable.GetString(1287715);
			array5[IntConstants.GetIndex(175256)] = j;
			array5[IntConstants.GetIndex(175260)] = StringTable.GetString(1510730);
			array5[IntConstants.GetIndex(175264)] = BTypeID_;
			array5[IntConstants.GetIndex(175268)] = StringTable.GetString(1287715);
			array5[IntConstants.GetIndex(175272)] = j;
			array5[IntConstants.GetIndex(175276)] = StringTable.GetString(1339291);
			stringBuilder.Append(string.Concat(array5));
			string[] array6 = new string[IntConstants.GetIndex(175280)];
			array6[IntConstants.GetIndex(175284)] = StringTable.GetString(1510823);
			array6[IntConstants.GetIndex(175288)] = BTypeID_;
			array6[IntConstants.GetIndex(175292)] = StringTable.GetString(1340998);
			array6[IntConstants.GetIndex(175296)] = BTypeID_;
			array6[IntConstants.GetIndex(175300)] = StringTable.GetString(1510868);
			array6[IntConstants.GetIndex(175304)] = text6;
			array6[IntConstants.GetIndex(175308)] = text3;
			// text6 and then the sort clause text3 are the last two values, so the order clause
			// always closes the query.
			stringBuilder.Append(string.Concat(array6));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), result);
		}

		/// <summary>
		/// Builds a stock-by-area query from PTypeID_ and KTypeID_. It derives two id fragments and
		/// an extra filter string str, then appends the sort clause from GetSortClause at the very
		/// end.
		/// </summary>
		public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
		{
			PTypeID_ = EscapeSqlText(PTypeID_);
			KTypeID_ = EscapeSqlText(KTypeID_);
			// KNum and PNum are parameters that Fuchsia.Load may overwrite by ref; this method
			// does not read them after the call.
			Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			DataTable result = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string text = GetSortClause(SortID);
			string str = "";
			string text2 = "";
			string str2 = "";
			// When the trimmed id equals the StringTable value with id 28256, fragment 1552352 is
			// used alone; otherwise the id is prefixed to it. For example, "P1" becomes "P1"
			// followed by that fragment.
			if (PTypeID_.Trim() == StringTable.GetString(28256))
			{
				text2 = StringTable.GetString(1552352);
			}
			else
			{
				text2 = StringConcatenator3.Concat(PTypeID_, StringTable.GetString(1552352));
			}
			if (KTypeID_.Trim() == StringTable.GetString(28256))
			{
				str2 = StringTable.GetString(1552352);
			}
			else
			{
				str2 = StringConcatenator3.Concat(KTypeID_, StringTable.GetString(1552352));
			}
			// str gains one filter fragment per non-empty id, so with both ids set it holds both
			// filters, product first.
			if (PTypeID_.Trim() != "")
			{
				str = string.Concat(str, StringTable.GetString(1720167), PTypeID_, StringTable.GetString(75));
			}
			if (KTypeID_.Trim() != "")
			{
				str = string.Concat(str, StringTable.GetString(1720202), KTypeID_, StringTable.GetString(75));
			}
			AppendText(stringBuilder, 1720237, 1720695, 1720975, 1721032, 1721164, 1721356, 1721558, 1721641, 1721660, 1721838);
			string[] array = new string[IntConstants.GetIndex(175312)];
			array[IntConstants.GetIndex(175316)] = StringTable.GetString(1722064);
			// text2 and str2 are inserted together into several pieces below, not always in the
			// same order: array4 and array5 put str2 first.
			array[IntConstants.GetIndex(175320)] = text2;
			array[IntConstants.GetIndex(175324)] = StringTable.GetString(1722117);
			array[IntConstants.GetIndex(175328)] = str2;
			array[IntConstants.GetIndex(175332)] = StringTable.GetString(1722170);
			stringBuilder.Append(string.Concat(array));
			AppendText(stringBuilder, 1722279, 1722479, 1722667, 1722696, 1722908, 1723102, 1723298, 1723357, 1723575);
			string[] array2 = new string[IntConstants.GetIndex(175336)];
			array2[IntConstants.GetIndex(175340)] = StringTable.GetString(1723813);
			array2[IntConstants.GetIndex(175344)] = text2;
			array2[IntConstants.GetIndex(175348)] = StringTable.GetString(1723957);
			array2[IntConstants.GetIndex(175352)] = str2;
			array2[IntConstants.GetIndex(175356)] = StringTable.GetString(1648636);
			stringBuilder.Append(string.Concat(array2));
			AppendText(stringBuilder, 1724012, 1724212, 1724418, 1724614, 1724758, 1724785, 1724880, 1725068, 1725260, 1725458, 1725539, 1725773);
			string[] array3 = new string[IntConstants.GetIndex(175360)];
			array3[IntConstants.GetIndex(175364)] = StringTable.GetString(1725981);
			array3[IntConstants.GetIndex(175368)] = text2;
			array3[IntConstants.GetIndex(175372)] = StringTable.GetString(1723957);
			array3[IntConstants.GetIndex(175376)] = str2;
			array3[IntConstants.GetIndex(175380)] = StringTable.GetString(1726054);
			stringBuilder.Append(string.Concat(array3));
			AppendText(stringBuilder, 1726103, 1726307, 1726475, 1726669, 1726813, 1726838, 1726929, 1727133, 1727273, 1727392);
			string[] array4 = new string[IntConstants.GetIndex(175384)];
			array4[IntConstants.GetIndex(175388)] = StringTable.GetString(1727620);
			array4[IntConstants.GetIndex(175392)] = str2;
			array4[IntConstants.GetIndex(175396)] = StringTable.GetString(1727659);
			array4[IntConstants.GetIndex(175400)] = text2;
			array4[IntConstants.GetIndex(175404)] = StringTable.GetString(1727716);
			stringBuilder.Append(string.Concat(array4));
			AppendText(stringBuilder, 1727801, 1727999, 1728187, 1722667, 1728335, 1728402);
			string[] array5 = new string[IntConstants.GetIndex(175408)];
			array5[IntConstants.GetIndex(175412)] = StringTable.GetString(1728632);
			array5[IntConstants.GetIndex(175416)] = str2;
			array5[IntConstants.GetIndex(175420)] = StringTable.GetString(1728677);
			array5[IntConstants.GetIndex(175424)] = text2;
			array5[IntConstants.GetIndex(175428)] = StringTable.GetString(1728728);
			stringBuilder.Append(string.Concat(array5));
			AppendText(stringBuilder, 1728803, 1729001, 1729187, 1729335, 1729362, 1729447, 1729579, 1729670, 1729874, 1730084, 1730248, 1730452);
			stringBuilder.Append(string.Concat(StringTable.GetString(1730656), str2, StringTable.GetString(1730800)));
			stringBuilder.Append(string.Concat(StringTable.GetString(1730821), text2, StringTable.GetString(1730858)));
			AppendText(stringBuilder, 1730996, 1731186, 1731384, 1731471, 1731474, 1731543);
			// str and the sort clause are the last two values appended, after all the fixed
			// fragments.
			stringBuilder.Append(string.Concat(StringTable.GetString(1731614), str, StringTable.GetString(1731647), text));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), result);
		}

		/// <summary>
		/// Builds a stock report whose user filters come from UserId, PNum and KNum after
		/// Fuchsia.Load. The query is assembled from many fixed fragments interleaved with the
		/// seven text variables and the two id fragments.
		/// </summary>
		public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
		{
			PTypeID_ = EscapeSqlText(PTypeID_);
			KTypeID_ = EscapeSqlText(KTypeID_);
			Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			DataTable result = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			// Unlike GetSortClause, this inline mapping falls back to fragment 1284428 for any
			// unmatched non-null SortID, and only a null SortID leaves it "".
			string text = "";
			if (SortID != null)
			{
				string sortKey = SingletonHolder116.ToText(SortID).Trim();
				if (sortKey == StringTable.GetString(12982))
				{
					text = StringTable.GetString(1256633);
				}
				else if (sortKey == StringTable.GetString(14008))
				{
					text = StringTable.GetString(1256718);
				}
				else if (sortKey == StringTable.GetString(14197))
				{
					text = StringTable.GetString(1256803);
				}
				else if (sortKey == StringTable.GetString(889))
				{
					text = StringTable.GetString(1256894);
				}
				else
				{
					text = StringTable.GetString(1284428);
				}
			}
			string text2 = "";
			string text3 = "";
			string text4 = "";
			string text5 = "";
			string text6 = "";
			string text7 = "";
			string text8 = "";
			string text9 = "";
			string text10 = "";
			// text9 and text10 follow the same rule as in GetXNStockAreaReport: the bare fragment
			// 1552352 for the constant 28256, otherwise the id followed by it.
			if (PTypeID_.Trim() == StringTable.GetString(28256))
			{
				text9 = StringTable.GetString(1552352);
			}
			else
			{
				text9 = StringConcatenator3.Concat(PTypeID_, StringTable.GetString(1552352));
			}
			if (KTypeID_.Trim() == StringTable.GetString(28256))
			{
				text10 = StringTable.GetString(1552352);
			}
			else
			{
				text10 = StringConcatenator3.Concat(KTypeID_, StringTable.GetString(1552352));
			}
			// This method compares UserId with the value of id 38804, not 28256 as the other
			// reports do. A match sets all seven user fragments to fixed text.
			if (UserId == StringTable.GetString(38804))
			{
				text4 = StringTable.GetString(1284719);
				text2 = StringTable.GetString(1731901);
				text3 = StringTable.GetString(1731944);
				text5 = StringTable.GetString(1731971);
				text6 = StringTable.GetString(1732000);
				text7 = StringTable.GetString(1732029);
				text8 = StringTable.GetString(1732062);
			}
			else
			{
				// PNum chooses text4 and text5; when it does not match, UserId is embedded in
				// both.
				if (PNum == StringTable.GetString(12982))
				{
					text4 = StringTable.GetString(1284719);
					text5 = StringTable.GetString(1732099);
				}
				else
				{
					text5 = string.Concat(StringTable.GetString(1732126), UserId, StringTable.GetString(150322));
					text4 = string.Concat(StringTable.GetString(1649505), UserId, StringTable.GetString(1649677));
				}
				// The KNum test comes first, and only when it fails does PNum choose between the
				// two UserId-embedding variants. text3 gets the same value in both of those
				// variants.
				if (KNum == StringTable.GetString(12982))
				{
					text8 = StringTable.GetString(1732062);
					text6 = StringTable.GetString(1732274);
					text7 = StringTable.GetString(1732305);
					text2 = StringTable.GetString(1731901);
					text3 = StringTable.GetString(1731944);
				}
				else if (PNum == StringTable.GetString(12982))
				{
					text8 = string.Concat(StringTable.GetString(1732336), UserId, StringTable.GetString(150322));
					text7 = string.Concat(StringTable.GetString(1732482), UserId, StringTable.GetString(150322));
					text6 = string.Concat(StringTable.GetString(1732630), UserId, StringTable.GetString(150322));
					text3 = string.Concat(StringTable.GetString(1732782), UserId, StringTable.GetString(1732928));
					text2 = string.Concat(StringTable.GetString(1732945), UserId, StringTable.GetString(150322));
				}
				else
				{
					string[] array = new string[IntConstants.GetIndex(175432)];
					array[IntConstants.GetIndex(175436)] = StringTable.GetString(1733101);
					array[IntConstants.GetIndex(175440)] = UserId;
					array[IntConstants.GetIndex(175444)] = StringTable.GetString(1335565);
					array[IntConstants.GetIndex(175448)] = UserId;
					array[IntConstants.GetIndex(175452)] = StringTable.GetString(150322);
					text8 = string.Concat(array);
					text7 = string.Concat(StringTable.GetString(1733333), UserId, StringTable.GetString(150322));
					text6 = string.Concat(StringTable.GetString(1733591), UserId, StringTable.GetString(150322));
					text3 = string.Concat(StringTable.GetString(1732782), UserId, StringTable.GetString(1732928));
					string[] array2 = new string[IntConstants.GetIndex(175456)];
					array2[IntConstants.GetIndex(175460)] = StringTable.GetString(1733843);
					array2[IntConstants.GetIndex(175464)] = UserId;
					array2[IntConstants.GetIndex(175468)] = StringTable.GetString(1335565);
					array2[IntConstants.GetIndex(175472)] = UserId;
					array2[IntConstants.GetIndex(175476)] = StringTable.GetString(150322);
					text2 = string.Concat(array2);
				}
			}
			AppendText(stringBuilder, 1734087, 1760295, 1734605, 1734658, 1734934, 1735130, 1735412, 1735674, 1735866, 1736122, 1736394);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1305880), text4));
			AppendText(stringBuilder, 1736425, 1736452);
			// j is inserted through SingletonHolder45.Format between two fixed fragments; it
			// appears again in the same way near the end.
			stringBuilder.Append(SingletonHolder45.Format(StringTable.GetString(1736778), (object)j, StringTable.GetString(1736825)));
			AppendText(stringBuilder, 1737003, 1737249, 1737505);
			// text2, text3, text5 and the id fragments are each appended several times below, so a
			// change to one of them affects every repeated section.
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1291631), text2));
			string[] array3 = new string[IntConstants.GetIndex(175480)];
			array3[IntConstants.GetIndex(175484)] = StringTable.GetString(1652007);
			array3[IntConstants.GetIndex(175488)] = text9;
			array3[IntConstants.GetIndex(175492)] = StringTable.GetString(1737715);
			array3[IntConstants.GetIndex(175496)] = text10;
			array3[IntConstants.GetIndex(175500)] = StringTable.GetString(97044);
			stringBuilder.Append(string.Concat(array3));
			stringBuilder.Append(string.Concat(StringTable.GetString(1737766), text3, StringTable.GetString(45231)));
			AppendText(stringBuilder, 1737875, 1737912);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1737985), text5));
			AppendText(stringBuilder, 1738094, 1738215, 1738276, 1738448, 1738618, 1738858, 1739080);
			string[] array4 = new string[IntConstants.GetIndex(175504)];
			array4[IntConstants.GetIndex(175508)] = StringTable.GetString(1739276);
			array4[IntConstants.GetIndex(175512)] = text9;
			array4[IntConstants.GetIndex(175516)] = StringTable.GetString(1739416);
			array4[IntConstants.GetIndex(175520)] = text10;
			array4[IntConstants.GetIndex(175524)] = StringTable.GetString(97044);
			stringBuilder.Append(string.Concat(array4));
			AppendText(stringBuilder, 1739469);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1739619), text3));
			AppendText(stringBuilder, 1739680, 1739785);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1739842), text5));
			AppendText(stringBuilder, 1739901, 1740004, 1740107, 1740132, 1740316, 1740492, 1740754, 1740769, 1740989);
			string[] array5 = new string[IntConstants.GetIndex(175528)];
			array5[IntConstants.GetIndex(175532)] = StringTable.GetString(1741181);
			array5[IntConstants.GetIndex(175536)] = text9;
			array5[IntConstants.GetIndex(175540)] = StringTable.GetString(1739416);
			array5[IntConstants.GetIndex(175544)] = text10;
			array5[IntConstants.GetIndex(175548)] = StringTable.GetString(1741323);
			stringBuilder.Append(string.Concat(array5));
			AppendText(stringBuilder, 1741366);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1741479), text3));
			AppendText(stringBuilder, 1741538, 1741577, 1739785);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1739842), text5));
			AppendText(stringBuilder, 1741648, 1647746, 1741850, 1742080, 1742262);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1742416), text6));
			stringBuilder.Append(string.Concat(StringTable.GetString(1742437), text10, StringTable.GetString(1178186)));
			stringBuilder.Append(string.Concat(StringTable.GetString(1742589), text9, StringTable.GetString(1742636)));
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1742713), text3));
			AppendText(stringBuilder, 1742772, 1742883);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1739842), text5));
			AppendText(stringBuilder, 1742944, 1743057);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1743285), text7));
			string[] array6 = new string[IntConstants.GetIndex(175552)];
			array6[IntConstants.GetIndex(175556)] = StringTable.GetString(1743308);
			array6[IntConstants.GetIndex(175560)] = text10;
			array6[IntConstants.GetIndex(175564)] = StringTable.GetString(1743419);
			array6[IntConstants.GetIndex(175568)] = text9;
			array6[IntConstants.GetIndex(175572)] = StringTable.GetString(1178186);
			stringBuilder.Append(string.Concat(array6));
			AppendText(stringBuilder, 1743468);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1743527), text3));
			AppendText(stringBuilder, 1743588, 1743701);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1743760), text5));
			AppendText(stringBuilder, 1743817, 1743932, 1744007, 1744171, 1744250, 1744602, 1744705, 1745075);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1745207), text8));
			string[] array7 = new string[IntConstants.GetIndex(175576)];
			array7[IntConstants.GetIndex(175580)] = StringTable.GetString(1745236);
			array7[IntConstants.GetIndex(175584)] = text10;
			array7[IntConstants.GetIndex(175588)] = StringTable.GetString(1743419);
			array7[IntConstants.GetIndex(175592)] = text9;
			array7[IntConstants.GetIndex(175596)] = StringTable.GetString(1178186);
			stringBuilder.Append(string.Concat(array7));
			AppendText(stringBuilder, 1745349);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1745412), text3));
			AppendText(stringBuilder, 1745473);
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1743760), text5));
			AppendText(stringBuilder, 1745631, 1745742);
			stringBuilder.Append(SingletonHolder45.Format(StringTable.GetString(1745835), (object)j, StringTable.GetString(1745892)));
			// PTypeID_ is inserted twice, followed by the sort clause text as the final value.
			string[] array8 = new string[IntConstants.GetIndex(175600)];
			array8[IntConstants.GetIndex(175604)] = StringTable.GetString(1745963);
			array8[IntConstants.GetIndex(175608)] = PTypeID_;
			array8[IntConstants.GetIndex(175612)] = StringTable.GetString(1627889);
			array8[IntConstants.GetIndex(175616)] = PTypeID_;
			array8[IntConstants.GetIndex(175620)] = StringTable.GetString(1746000);
			array8[IntConstants.GetIndex(175624)] = text;
			stringBuilder.Append(string.Concat(array8));
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), result);
		}

		/// <summary>
		/// Appends the StringTable text for each id in the order given. Repeated ids append their
		/// text again, and no ids append nothing. For example, AppendText(sb, 1736425, 1736452)
		/// adds those two fragments in that order.
		/// </summary>
		private static void AppendText(StringBuilder stringBuilder, params int[] textIds)
		{
			foreach (int textId in textIds)
			{
				stringBuilder.Append(StringTable.GetString(textId));
			}
		}

		/// <summary>
		/// True only when EditionName equals one of the four StringTable values with ids 460, 475,
		/// 490 and 505.
		/// </summary>
		private static bool IsSpecialEdition(string EditionName)
		{
			return (EditionName == StringTable.GetString(460)) || (EditionName == StringTable.GetString(475)) || (EditionName == StringTable.GetString(490)) || (EditionName == StringTable.GetString(505));
		}

		/// <summary>
		/// The caller passes the display text already resolved but the SQL as an id, which is
		/// resolved here before DbTable.ISunTable is called with the database for DbName.
		/// </summary>
		private static bool UpdateDisplayText(string DbName, string text, int sqlId, string connectstr, string EditionName)
		{
			return DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), text, StringTable.GetString(sqlId), connectstr, EditionName);
		}

		/// <summary>
		/// Maps a trimmed SortID to one of six order-clause fragments, and returns "" for null or
		/// any unmatched key. For example, a SortID whose trimmed text equals
		/// StringTable.GetString(677) returns fragment 1257074.
		/// </summary>
		private static string GetSortClause(string SortID)
		{
			string text = "";
			if (SortID != null)
			{
				string sortKey = SingletonHolder116.ToText(SortID).Trim();
				if (sortKey == StringTable.GetString(12982))
				{
					text = StringTable.GetString(1256633);
				}
				else if (sortKey == StringTable.GetString(14008))
				{
					text = StringTable.GetString(1256718);
				}
				else if (sortKey == StringTable.GetString(14197))
				{
					text = StringTable.GetString(1256803);
				}
				else if (sortKey == StringTable.GetString(889))
				{
					text = StringTable.GetString(1256894);
				}
				else if (sortKey == StringTable.GetString(1217111))
				{
					text = StringTable.GetString(1256983);
				}
				else if (sortKey == StringTable.GetString(677))
				{
					text = StringTable.GetString(1257074);
				}
			}
			return text;
		}
	}
}
