/*
 * Handles an update request that arrives as JSON. It deserializes the payload into UpdatePFZ and
 * runs a fixed sequence of SQL statements and stored procedures against the database that DbName
 * selects through DbHelperSQL.getDataBase. Two count queries act as guards and can end the call
 * early with their own result strings. After them come conditional updates and a large procedure
 * call. Only when a lookup keyed on two request values returns one fixed row count does a chain of
 * follow-up inserts, per-item statements and an optional image store run. The SQL text is
 * assembled by concatenating StringTable fragments with request values passed through SqlText or
 * FileNamePart, and the value from StringConverter.Get(updatePFZ) appears in most statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class PhoneBillDataSource : PhoneReportService2
	{
		/// <summary>
		/// DbName picks the database for every call, and BelratorValue must be JSON that maps onto
		/// UpdatePFZ. The method returns one of three StringTable strings: one from each guard, or
		/// the final result string. Any other outcome reaches the caller as an exception.
		/// </summary>
		public override string UpdatePtypeFZ(string DbName, string BelratorValue)
		{
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			DataTable dataTable = new DataTable();
			// Deserialization runs before the try block, so malformed JSON throws from Json.NET
			// straight to the caller. Every later step reads its inputs through static getters on
			// this one updatePFZ instance, and two steps write back into it.
			UpdatePFZ updatePFZ = (UpdatePFZ)JsonConvert.DeserializeObject(BelratorValue, typeof(UpdatePFZ));
			// dictionary2 is first the parameter set for the main procedure. Each later insert
			// assigns a new instance before adding keys, because Dictionary.Add would throw on a
			// key left over from the previous use.
			Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
			try
			{
				// First guard: five fragments are concatenated into a query, with the IdFormatter
				// and StringConverter values of the request in the two value slots. Both values
				// pass through SqlText before they are spliced into the text.
				string[] array = new string[IntConstants.GetIndex(221812)];
				array[IntConstants.GetIndex(221816)] = StringTable.GetString(2029717);
				array[IntConstants.GetIndex(221820)] = SqlText(IdFormatter.Get(updatePFZ));
				array[IntConstants.GetIndex(221824)] = StringTable.GetString(2028941);
				array[IntConstants.GetIndex(221828)] = SqlText(StringConverter.Get(updatePFZ));
				array[IntConstants.GetIndex(221832)] = StringTable.GetString(3626);
				string cmdText = string.Concat(array);
				DataTable dataTable2 = DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[IntConstants.GetIndex(221836)];
				// The chosen cell of the result must exist and parse as an integer. An empty
				// result or a non-numeric cell throws, and the outer catch passes that exception
				// on. A number above the threshold ends the call with its own result string before
				// anything is written.
				if (int.Parse(dataTable2.Rows[IntConstants.GetIndex(221840)][IntConstants.GetIndex(221844)].ToString()) > IntConstants.GetIndex(221848))
				{
					return StringTable.GetString(2027848);
				}
				string text = "";
				// Looks up one value for the StringConverter key, and text stays empty when no row
				// comes back. The same StringTable key names the column read here and the
				// procedure parameter that later carries text, so the value is passed on under the
				// name it was read from.
				cmdText = string.Concat(StringTable.GetString(2029816), SqlText(StringConverter.Get(updatePFZ)), StringTable.GetString(3626));
				dataTable2 = DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[IntConstants.GetIndex(221852)];
				if (dataTable2.Rows.Count > IntConstants.GetIndex(221856))
				{
					text = dataTable2.Rows[IntConstants.GetIndex(221860)][StringTable.GetString(2029887)].ToString();
				}
				// Second guard, same pattern as the first but with the StringConverter value in
				// both slots and a different closing fragment. The same template is built again
				// later for countSql, with a cell from registerTable in the first slot.
				string[] array3 = new string[IntConstants.GetIndex(221868)];
				array3[IntConstants.GetIndex(221872)] = StringTable.GetString(2027863);
				array3[IntConstants.GetIndex(221876)] = SqlText(StringConverter.Get(updatePFZ));
				array3[IntConstants.GetIndex(221880)] = StringTable.GetString(2028941);
				array3[IntConstants.GetIndex(221884)] = SqlText(StringConverter.Get(updatePFZ));
				array3[IntConstants.GetIndex(221888)] = StringTable.GetString(4546);
				cmdText = string.Concat(array3);
				dataTable2 = DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[IntConstants.GetIndex(221892)];
				if (int.Parse(dataTable2.Rows[IntConstants.GetIndex(221896)][IntConstants.GetIndex(221900)].ToString()) > IntConstants.GetIndex(221904))
				{
					return StringTable.GetString(2029906);
				}
				// Each of the next three blocks runs one statement only when its request value is
				// non-empty after SingletonHolder116.ToText. They share the middle and closing
				// fragments and all take the StringConverter value in the last value slot, so a
				// request can touch any subset of the three.
				if (SingletonHolder116.ToText(IdFormatter.Get(updatePFZ)) != "")
				{
					string[] startParts = new string[IntConstants.GetIndex(221908)];
					startParts[IntConstants.GetIndex(221912)] = StringTable.GetString(2029921);
					startParts[IntConstants.GetIndex(221916)] = SqlText(IdFormatter.Get(updatePFZ));
					startParts[IntConstants.GetIndex(221920)] = StringTable.GetString(2029978);
					startParts[IntConstants.GetIndex(221924)] = SqlText(StringConverter.Get(updatePFZ));
					startParts[IntConstants.GetIndex(221928)] = StringTable.GetString(3626);
					cmdText = string.Concat(startParts);
					DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(cmdText);
				}
				if (SingletonHolder116.ToText(SharedHolder142.Get(updatePFZ)) != "")
				{
					string[] endParts = new string[IntConstants.GetIndex(221932)];
					endParts[IntConstants.GetIndex(221936)] = StringTable.GetString(2030015);
					endParts[IntConstants.GetIndex(221940)] = SqlText(SharedHolder142.Get(updatePFZ));
					endParts[IntConstants.GetIndex(221944)] = StringTable.GetString(2029978);
					endParts[IntConstants.GetIndex(221948)] = SqlText(StringConverter.Get(updatePFZ));
					endParts[IntConstants.GetIndex(221952)] = StringTable.GetString(3626);
					cmdText = string.Concat(endParts);
					DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(cmdText);
				}
				if (SingletonHolder116.ToText(InstanceHolder018.Get(updatePFZ)) != "")
				{
					string[] viewParts = new string[IntConstants.GetIndex(221956)];
					viewParts[IntConstants.GetIndex(221960)] = StringTable.GetString(2030072);
					viewParts[IntConstants.GetIndex(221964)] = SqlText(InstanceHolder018.Get(updatePFZ));
					viewParts[IntConstants.GetIndex(221968)] = StringTable.GetString(2029978);
					viewParts[IntConstants.GetIndex(221972)] = SqlText(StringConverter.Get(updatePFZ));
					viewParts[IntConstants.GetIndex(221976)] = StringTable.GetString(3626);
					cmdText = string.Concat(viewParts);
					DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(cmdText);
				}
				// Runs a stored procedure with two fixed parameters and splices the chosen cell of
				// its result into a statement that also carries the StringConverter value. Any
				// failure here, including an empty procedure result, is caught and discarded, so
				// the rest of the method still runs.
				try
				{
					dictionary = new Dictionary<string, object>();
					dictionary.Add(StringTable.GetString(1174317), StringTable.GetString(1226557));
					dictionary.Add(StringTable.GetString(1174345), "");
					DataTable procTable = new DataTable();
					procTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1174364), procTable, dictionary));
					string[] procParts = new string[IntConstants.GetIndex(221980)];
					procParts[IntConstants.GetIndex(221984)] = StringTable.GetString(2030127);
					procParts[IntConstants.GetIndex(221988)] = procTable.Rows[IntConstants.GetIndex(221992)][IntConstants.GetIndex(221996)].ToString();
					procParts[IntConstants.GetIndex(222000)] = StringTable.GetString(1174458);
					procParts[IntConstants.GetIndex(222004)] = SqlText(StringConverter.Get(updatePFZ));
					procParts[IntConstants.GetIndex(222008)] = StringTable.GetString(1173964);
					cmdText = string.Concat(procParts);
					DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(cmdText);
				}
				catch
				{
				}
				// str3 is chosen by matching the Verbena value against three fixed strings in
				// order. A value that matches none leaves str3 empty, and the lookup below then
				// runs with nothing between its two fragments.
				string str2 = "";
				string str3 = "";
				if (Verbena.Get(updatePFZ) == StringTable.GetString(12982))
				{
					str3 = StringTable.GetString(2027985);
				}
				else if (Verbena.Get(updatePFZ) == StringTable.GetString(14008))
				{
					str3 = StringTable.GetString(2027990);
				}
				else if (Verbena.Get(updatePFZ) == StringTable.GetString(14197))
				{
					str3 = StringTable.GetString(2028007);
				}
				// str2 takes the chosen cell when the lookup returns at least one row and that
				// cell is non-empty. Otherwise it falls back to StringTable.GetString(12982). str2
				// is later passed both to the main procedure and to the follow-up insert.
				DataTable dataTable4 = DbHelperSQL.getDataBase(DbName).Query(string.Concat(StringTable.GetString(2028024), str3, StringTable.GetString(75))).Tables[IntConstants.GetIndex(222012)];
				if (dataTable4.Rows.Count > IntConstants.GetIndex(222016))
				{
					if (dataTable4.Rows[IntConstants.GetIndex(222020)][IntConstants.GetIndex(222024)].ToString() != "")
					{
						str2 = dataTable4.Rows[IntConstants.GetIndex(222028)][IntConstants.GetIndex(222032)].ToString();
					}
					else
					{
						str2 = StringTable.GetString(12982);
					}
				}
				else
				{
					str2 = StringTable.GetString(12982);
				}
				// Every branch below assigns StringTable.GetString(12982), so text3 holds that
				// string whatever the first and second field values are. It is passed to the main
				// procedure.
				string text3 = StringTable.GetString(12982);
				if (FirstFieldGetter.Get(updatePFZ).Length == 0)
				{
					if (SecondFieldGetter.Get(updatePFZ).Length == 0)
					{
						text3 = StringTable.GetString(12982);
					}
					else
					{
						text3 = StringTable.GetString(12982);
					}
				}
				else if (SecondFieldGetter.Get(updatePFZ).Length == 0)
				{
					text3 = StringTable.GetString(12982);
				}
				else
				{
					text3 = StringTable.GetString(12982);
				}
				// First, blank first and second fields are written back through
				// SingletonHolder010.Set and Holder1133.Set. Then value is set by comparing the
				// two getters with StringTable.GetString(12982): both equal gives 14197, only the
				// first equal gives 14008, only the second equal gives 12982, and neither keeps
				// 39499.
				string value = StringTable.GetString(39499);
				if (SingletonHolder116.ToText(FirstFieldGetter.Get(updatePFZ)).Trim() == "")
				{
					SingletonHolder010.Set(updatePFZ, StringTable.GetString(12982));
				}
				if (SingletonHolder116.ToText(SecondFieldGetter.Get(updatePFZ)).Trim() == "")
				{
					Holder1133.Set(updatePFZ, StringTable.GetString(12982));
				}
				if (FirstFieldGetter.Get(updatePFZ) == StringTable.GetString(12982))
				{
					if (SecondFieldGetter.Get(updatePFZ) == StringTable.GetString(12982))
					{
						value = StringTable.GetString(14197);
					}
					else
					{
						value = StringTable.GetString(14008);
					}
				}
				else if (SecondFieldGetter.Get(updatePFZ) == StringTable.GetString(12982))
				{
					value = StringTable.GetString(12982);
				}
				// Builds the main procedure's parameters from request values, the derived text,
				// str2, text3 and value, plus fixed StringTable strings or IntConstants numbers.
				// Dictionary.Add throws on a repeated key, so each parameter name may appear once.
				// ParameterGetter's value is passed twice under different names.
				try
				{
					dictionary2.Add(StringTable.GetString(248932), StringConverter.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1226544), StringTable.GetString(2028123));
					dictionary2.Add(StringTable.GetString(29112), SharedHolder142.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1226581), ParameterGetter.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(29095), IdFormatter.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1226590), ThirdFieldGetter.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1226607), SentinelHolder135.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1226616), SixthFieldGetter.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1554190), SeventhFieldGetter.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1554201), NinthFieldGetter.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1226644), StringTable.GetString(12982));
					dictionary2.Add(StringTable.GetString(1226663), SentinelHolder130.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1554300), SharedHolder078.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1554319), Holder003.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1554338), FourthFileNameGetter.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1554357), FifthFileNameGetter.Get(updatePFZ));
					// Both of these entries test Holder0222. When it is empty, both get
					// StringTable.GetString(39499). Otherwise the first carries Holder0222's value
					// and the second Holder0353's, so Holder0353 is passed only when Holder0222 is
					// non-empty.
					dictionary2.Add(StringTable.GetString(2028134), (Holder0222.Get(updatePFZ) == "") ? StringTable.GetString(39499) : Holder0222.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(2028157), (Holder0222.Get(updatePFZ) == "") ? StringTable.GetString(39499) : Holder0353.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1554236), IntConstants.GetIndex(222036));
					dictionary2.Add(StringTable.GetString(1554255), IntConstants.GetIndex(222040));
					dictionary2.Add(StringTable.GetString(1554270), IntConstants.GetIndex(222044));
					dictionary2.Add(StringTable.GetString(29375), Holder019.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(1554287), ParameterGetter.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(2028174), InstanceHolder018.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(2028189), Holder1042.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(2028212), text3);
					dictionary2.Add(StringTable.GetString(2028237), IntConstants.GetIndex(222048));
					dictionary2.Add(StringTable.GetString(2028273), value);
					dictionary2.Add(StringTable.GetString(2028297), IntConstants.GetIndex(222052));
					dictionary2.Add(StringTable.GetString(2028314), IntConstants.GetIndex(222056));
					dictionary2.Add(StringTable.GetString(2028327), IntConstants.GetIndex(222060));
					dictionary2.Add(StringTable.GetString(2028344), IntConstants.GetIndex(222064));
					dictionary2.Add(StringTable.GetString(2030190), str2);
					dictionary2.Add(StringTable.GetString(2028353), IntConstants.GetIndex(222068));
					dictionary2.Add(StringTable.GetString(2028364), IntConstants.GetIndex(222072));
					dictionary2.Add(StringTable.GetString(2028373), IntConstants.GetIndex(222076));
					dictionary2.Add(StringTable.GetString(2028390), IntConstants.GetIndex(222080));
					dictionary2.Add(StringTable.GetString(2028409), IntConstants.GetIndex(222084));
					dictionary2.Add(StringTable.GetString(2028428), IntConstants.GetIndex(222088));
					dictionary2.Add(StringTable.GetString(2030207), IntConstants.GetIndex(222092));
					dictionary2.Add(StringTable.GetString(2028447), StringTable.GetString(2028464));
					dictionary2.Add(StringTable.GetString(2028485), FirstFieldGetter.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(2028508), SecondFieldGetter.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(2028529), IntConstants.GetIndex(222096));
					dictionary2.Add(StringTable.GetString(2028538), IntConstants.GetIndex(222100));
					dictionary2.Add(StringTable.GetString(2028547), IntConstants.GetIndex(222104));
					dictionary2.Add(StringTable.GetString(2028556), IntConstants.GetIndex(222108));
					dictionary2.Add(StringTable.GetString(2029887), text);
					dictionary2.Add(StringTable.GetString(1554685), "");
					dictionary2.Add(StringTable.GetString(1554700), "");
					dictionary2.Add(StringTable.GetString(1554715), "");
					dictionary2.Add(StringTable.GetString(1554730), "");
					dictionary2.Add(StringTable.GetString(1554745), "");
					dictionary2.Add(StringTable.GetString(96339), SentinelHolder035.Get(updatePFZ));
					dictionary2.Add(StringTable.GetString(2028584), IntConstants.GetIndex(222112));
					dictionary2.Add(StringTable.GetString(2028605), IntConstants.GetIndex(222116));
					dictionary2.Add(StringTable.GetString(2028626), IntConstants.GetIndex(222120));
					dictionary2.Add(StringTable.GetString(2028641), IntConstants.GetIndex(222124));
					dictionary2.Add(StringTable.GetString(2028658), IntConstants.GetIndex(222128));
					dictionary2.Add(StringTable.GetString(2028671), IntConstants.GetIndex(222132));
					dictionary2.Add(StringTable.GetString(2028690), IntConstants.GetIndex(222136));
					dictionary2.Add(StringTable.GetString(2028715), IntConstants.GetIndex(222140));
					dictionary2.Add(StringTable.GetString(2028740), IntConstants.GetIndex(222144));
					dictionary2.Add(StringTable.GetString(2028765), IntConstants.GetIndex(222148));
					dictionary2.Add(StringTable.GetString(2028790), IntConstants.GetIndex(222152));
					dictionary2.Add(StringTable.GetString(2028815), IntConstants.GetIndex(222156));
					dictionary2.Add(StringTable.GetString(2028840), IntConstants.GetIndex(222160));
					dictionary2.Add(StringTable.GetString(2028865), IntConstants.GetIndex(222164));
					dictionary2.Add(StringTable.GetString(2030230), IntConstants.GetIndex(222168));
					dictionary2.Add(StringTable.GetString(2028890), StringTable.GetString(39499));
					dictionary2.Add(StringTable.GetString(2028905), StringTable.GetString(39499));
					dictionary2.Add(StringTable.GetString(2030255), StringTable.GetString(39499));
					// RunProcedure's result is handed to ProcedureExecutor.Execute. A statement
					// built from the SentinelHolder035 value and the StringConverter value then
					// runs through ExecuteSql.
					dataTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2030262), dataTable, dictionary2));
					string[] logParts = new string[IntConstants.GetIndex(222172)];
					logParts[IntConstants.GetIndex(222176)] = StringTable.GetString(2030281);
					logParts[IntConstants.GetIndex(222180)] = SqlText(SentinelHolder035.Get(updatePFZ));
					logParts[IntConstants.GetIndex(222184)] = StringTable.GetString(2030336);
					logParts[IntConstants.GetIndex(222188)] = SqlText(StringConverter.Get(updatePFZ));
					logParts[IntConstants.GetIndex(222192)] = StringTable.GetString(75);
					string logSql = string.Concat(logParts);
					DbHelperSQL.getDataBase(DbName).ExecuteSql(logSql);
				}
				catch
				{
					// The catch only rethrows, so a failing procedure or follow-up statement ends
					// the method with that exception. Nothing in this method reverses the
					// conditional updates that already ran.
					throw;
				}
				// Looks up rows matching the IdFormatter and SharedHolder142 values. All remaining
				// work runs only when the row count equals one fixed count; any other count skips
				// straight to the final result. A cell from this result is spliced into each later
				// statement.
				string[] registerParts = new string[IntConstants.GetIndex(222196)];
				registerParts[IntConstants.GetIndex(222200)] = StringTable.GetString(1227818);
				registerParts[IntConstants.GetIndex(222204)] = SqlText(IdFormatter.Get(updatePFZ));
				registerParts[IntConstants.GetIndex(222208)] = StringTable.GetString(1227901);
				registerParts[IntConstants.GetIndex(222212)] = SqlText(SharedHolder142.Get(updatePFZ));
				registerParts[IntConstants.GetIndex(222216)] = StringTable.GetString(3626);
				string registerSql = string.Concat(registerParts);
				DataTable registerTable = DbHelperSQL.getDataBase(DbName).Query(registerSql).Tables[IntConstants.GetIndex(222220)];
				if (registerTable.Rows.Count == IntConstants.GetIndex(222224))
				{
					// Builds the second guard's template with registerTable's chosen cell in the
					// first slot. The insert below runs only when that number is at or below the
					// threshold.
					string[] countParts = new string[IntConstants.GetIndex(222228)];
					countParts[IntConstants.GetIndex(222232)] = StringTable.GetString(2027863);
					countParts[IntConstants.GetIndex(222236)] = registerTable.Rows[IntConstants.GetIndex(222240)][IntConstants.GetIndex(222244)].ToString();
					countParts[IntConstants.GetIndex(222248)] = StringTable.GetString(2028941);
					countParts[IntConstants.GetIndex(222252)] = SqlText(StringConverter.Get(updatePFZ));
					countParts[IntConstants.GetIndex(222256)] = StringTable.GetString(4546);
					string countSql = string.Concat(countParts);
					if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(countSql).Tables[IntConstants.GetIndex(222260)].Rows[IntConstants.GetIndex(222264)][IntConstants.GetIndex(222268)].ToString()) <= IntConstants.GetIndex(222272))
					{
						// The insert repeats str2, value and the InstanceHolder018 value. It
						// replaces empty first and second fields with StringTable.GetString(12982)
						// and fills the other columns with fixed strings or empty text. Its
						// failures are discarded.
						try
						{
							dictionary2 = new Dictionary<string, object>();
							dictionary2.Add(StringTable.GetString(2028256), str2);
							dictionary2.Add(StringTable.GetString(2028972), registerTable.Rows[IntConstants.GetIndex(222276)][IntConstants.GetIndex(222280)].ToString());
							dictionary2.Add(StringTable.GetString(2028273), value);
							dictionary2.Add(StringTable.GetString(2028174), InstanceHolder018.Get(updatePFZ));
							dictionary2.Add(StringTable.GetString(2028485), (SingletonHolder116.ToText(FirstFieldGetter.Get(updatePFZ)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FirstFieldGetter.Get(updatePFZ)));
							dictionary2.Add(StringTable.GetString(2028508), (SecondFieldGetter.Get(updatePFZ) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(SecondFieldGetter.Get(updatePFZ)));
							dictionary2.Add(StringTable.GetString(2028690), StringTable.GetString(39499));
							dictionary2.Add(StringTable.GetString(2028715), StringTable.GetString(39499));
							dictionary2.Add(StringTable.GetString(2028740), StringTable.GetString(39499));
							dictionary2.Add(StringTable.GetString(2028765), StringTable.GetString(39499));
							dictionary2.Add(StringTable.GetString(2028790), StringTable.GetString(39499));
							dictionary2.Add(StringTable.GetString(2028815), StringTable.GetString(39499));
							dictionary2.Add(StringTable.GetString(2028840), StringTable.GetString(39499));
							dictionary2.Add(StringTable.GetString(2028865), StringTable.GetString(39499));
							dictionary2.Add(StringTable.GetString(1554116), "");
							dictionary2.Add(StringTable.GetString(7168), "");
							dictionary2.Add(StringTable.GetString(1226590), "");
							dictionary2.Add(StringTable.GetString(3607), "");
							DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2028987), dictionary2);
						}
						catch
						{
						}
					}
					// Runs only when the first field has text after trimming. If the field
					// contains StringTable.GetString(64), it is split on one separator character
					// and one statement runs per item; otherwise a single statement runs with the
					// whole value. Each statement combines the StringConverter value, the item
					// twice and registerTable's cell.
					try
					{
						if (FirstFieldGetter.Get(updatePFZ).Trim().Length > IntConstants.GetIndex(222284))
						{
							if (FirstFieldGetter.Get(updatePFZ).Contains(StringTable.GetString(64)))
							{
								string firstValues = FirstFieldGetter.Get(updatePFZ);
								char[] separator = new char[IntConstants.GetIndex(222288)];
								separator[IntConstants.GetIndex(222292)] = (char)IntConstants.GetIndex(222296);
								// string.Split keeps empty entries, so a leading, doubled or
								// trailing separator yields an empty item that still gets its own
								// statement. Items are not trimmed. An exception on any item
								// leaves the loop, the catch discards it, and the remaining items
								// are skipped.
								string[] items = firstValues.Split(separator);
								int index = IntConstants.GetIndex(222300);
								while (index < items.Length)
								{
									DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
									string[] parts = new string[IntConstants.GetIndex(222304)];
									parts[IntConstants.GetIndex(222308)] = StringTable.GetString(2030369);
									parts[IntConstants.GetIndex(222312)] = SqlText(StringConverter.Get(updatePFZ));
									parts[IntConstants.GetIndex(222316)] = StringTable.GetString(2030446);
									parts[IntConstants.GetIndex(222320)] = SqlText(SingletonHolder116.ToText(items[index]));
									parts[IntConstants.GetIndex(222324)] = StringTable.GetString(2030477);
									parts[IntConstants.GetIndex(222328)] = registerTable.Rows[IntConstants.GetIndex(222332)][IntConstants.GetIndex(222336)].ToString();
									parts[IntConstants.GetIndex(222340)] = StringTable.GetString(13738);
									parts[IntConstants.GetIndex(222344)] = SqlText(SingletonHolder116.ToText(items[index]));
									parts[IntConstants.GetIndex(222348)] = StringTable.GetString(21909);
									helper.ExecuteNonQuery(string.Concat(parts));
									index += IntConstants.GetIndex(222352);
								}
							}
							else
							{
								// In the single-value branch the whole field goes into the
								// statement untrimmed, although the length check above trims it.
								DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
								string[] parts = new string[IntConstants.GetIndex(222356)];
								parts[IntConstants.GetIndex(222360)] = StringTable.GetString(2030602);
								parts[IntConstants.GetIndex(222364)] = SqlText(StringConverter.Get(updatePFZ));
								parts[IntConstants.GetIndex(222368)] = StringTable.GetString(2030446);
								parts[IntConstants.GetIndex(222372)] = SqlText(FirstFieldGetter.Get(updatePFZ));
								parts[IntConstants.GetIndex(222376)] = StringTable.GetString(2030477);
								parts[IntConstants.GetIndex(222380)] = registerTable.Rows[IntConstants.GetIndex(222384)][IntConstants.GetIndex(222388)].ToString();
								parts[IntConstants.GetIndex(222392)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(222396)] = SqlText(FirstFieldGetter.Get(updatePFZ));
								parts[IntConstants.GetIndex(222400)] = StringTable.GetString(21909);
								helper.ExecuteNonQuery(string.Concat(parts));
							}
						}
					}
					catch
					{
					}
					// Mirrors the first-field block for the second field, using its own statement
					// fragments. A failure here leaves the first-field statements that already ran
					// in place.
					try
					{
						if (SecondFieldGetter.Get(updatePFZ).Trim().Length > IntConstants.GetIndex(222404))
						{
							if (SecondFieldGetter.Get(updatePFZ).Contains(StringTable.GetString(64)))
							{
								string secondValues = SecondFieldGetter.Get(updatePFZ);
								char[] separator = new char[IntConstants.GetIndex(222408)];
								separator[IntConstants.GetIndex(222412)] = (char)IntConstants.GetIndex(222416);
								string[] items = secondValues.Split(separator);
								int index = IntConstants.GetIndex(222420);
								while (index < items.Length)
								{
									DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
									string[] parts = new string[IntConstants.GetIndex(222424)];
									parts[IntConstants.GetIndex(222428)] = StringTable.GetString(2084227);
									parts[IntConstants.GetIndex(222432)] = SqlText(StringConverter.Get(updatePFZ));
									parts[IntConstants.GetIndex(222436)] = StringTable.GetString(2030760);
									parts[IntConstants.GetIndex(222440)] = SqlText(SingletonHolder116.ToText(items[index]));
									parts[IntConstants.GetIndex(222444)] = StringTable.GetString(2030789);
									parts[IntConstants.GetIndex(222448)] = registerTable.Rows[IntConstants.GetIndex(222452)][IntConstants.GetIndex(222456)].ToString();
									parts[IntConstants.GetIndex(222460)] = StringTable.GetString(13738);
									parts[IntConstants.GetIndex(222464)] = SqlText(SingletonHolder116.ToText(items[index]));
									parts[IntConstants.GetIndex(222468)] = StringTable.GetString(21909);
									helper.ExecuteNonQuery(string.Concat(parts));
									index += IntConstants.GetIndex(222472);
								}
							}
							else
							{
								DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
								string[] parts = new string[IntConstants.GetIndex(222476)];
								parts[IntConstants.GetIndex(222480)] = StringTable.GetString(2084304);
								parts[IntConstants.GetIndex(222484)] = SqlText(StringConverter.Get(updatePFZ));
								parts[IntConstants.GetIndex(222488)] = StringTable.GetString(2030760);
								parts[IntConstants.GetIndex(222492)] = SqlText(SecondFieldGetter.Get(updatePFZ));
								parts[IntConstants.GetIndex(222496)] = StringTable.GetString(2084379);
								parts[IntConstants.GetIndex(222500)] = registerTable.Rows[IntConstants.GetIndex(222504)][IntConstants.GetIndex(222508)].ToString();
								parts[IntConstants.GetIndex(222512)] = StringTable.GetString(13738);
								parts[IntConstants.GetIndex(222516)] = SqlText(SecondFieldGetter.Get(updatePFZ));
								parts[IntConstants.GetIndex(222520)] = StringTable.GetString(21909);
								helper.ExecuteNonQuery(string.Concat(parts));
							}
						}
					}
					catch
					{
					}
					// One statement combines the InstanceHolder018 value, both field values and
					// registerTable's cell. Its failure is discarded.
					try
					{
						DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
						string[] parts = new string[IntConstants.GetIndex(222524)];
						parts[IntConstants.GetIndex(222528)] = StringTable.GetString(2344871);
						parts[IntConstants.GetIndex(222532)] = SqlText(InstanceHolder018.Get(updatePFZ));
						parts[IntConstants.GetIndex(222536)] = StringTable.GetString(2344942);
						parts[IntConstants.GetIndex(222540)] = SqlText(FirstFieldGetter.Get(updatePFZ));
						parts[IntConstants.GetIndex(222544)] = StringTable.GetString(2344965);
						parts[IntConstants.GetIndex(222548)] = SqlText(SecondFieldGetter.Get(updatePFZ));
						parts[IntConstants.GetIndex(222552)] = StringTable.GetString(2344986);
						parts[IntConstants.GetIndex(222556)] = registerTable.Rows[IntConstants.GetIndex(222560)][IntConstants.GetIndex(222564)].ToString();
						parts[IntConstants.GetIndex(222568)] = StringTable.GetString(75);
						helper.ExecuteNonQuery(string.Concat(parts));
					}
					catch
					{
					}
					// Inserts the StringConverter value once through InsertTable. Then one row
					// goes in through Insert for each non-empty value among the getters below,
					// each tagged with a fixed StringTable string, and InstanceHolder01 and
					// EighthFileNameGetter share a tag. All of these sit in one try, so the first
					// failure skips every remaining row and is discarded.
					try
					{
						dictionary2 = new Dictionary<string, object>();
						dictionary2.Add(StringTable.GetString(17660), StringConverter.Get(updatePFZ));
						DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2029335), dictionary2);
						if (Holder0222.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(1173423));
							dictionary2.Add(StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							dictionary2.Add(StringTable.GetString(3666), Holder0222.Get(updatePFZ));
							DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (SharedHolder078.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029424));
							dictionary2.Add(StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							dictionary2.Add(StringTable.GetString(3666), SharedHolder078.Get(updatePFZ));
							DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (Holder003.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029435));
							dictionary2.Add(StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							dictionary2.Add(StringTable.GetString(3666), Holder003.Get(updatePFZ));
							DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (FourthFileNameGetter.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029446));
							dictionary2.Add(StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							dictionary2.Add(StringTable.GetString(3666), FourthFileNameGetter.Get(updatePFZ));
							DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (FifthFileNameGetter.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029457));
							dictionary2.Add(StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							dictionary2.Add(StringTable.GetString(3666), FifthFileNameGetter.Get(updatePFZ));
							DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (InstanceHolder01.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029468));
							dictionary2.Add(StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							dictionary2.Add(StringTable.GetString(3666), InstanceHolder01.Get(updatePFZ));
							DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (EighthFileNameGetter.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029468));
							dictionary2.Add(StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							dictionary2.Add(StringTable.GetString(3666), EighthFileNameGetter.Get(updatePFZ));
							DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (Holder1273.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029479));
							dictionary2.Add(StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							dictionary2.Add(StringTable.GetString(3666), Holder1273.Get(updatePFZ));
							DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
					}
					catch
					{
					}
					// Image storage runs only when Holder1023 is non-empty. The value is decoded
					// from base64 separately in each of the two try blocks below, so a failure in
					// the first does not stop the second.
					if (Holder1023.Get(updatePFZ) != "")
					{
						try
						{
							// Invalid base64 throws FormatException, and a loaded object that is
							// not a Bitmap throws InvalidCastException. The catch(Exception) below
							// swallows either, which skips the file write and the first database
							// store.
							Bitmap bitmap = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(Holder1023.Get(updatePFZ))));
							// Creates the folder under the application base directory when it is
							// missing. Directory.CreateDirectory also creates any missing parent
							// folders.
							string text5 = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
							if (!Directory.Exists(text5))
							{
								Directory.CreateDirectory(text5);
							}
							// text6 is the absolute path the file is read back from: the base
							// directory, a folder fragment, FileNamePart of the SharedHolder142
							// and IdFormatter values, and a closing fragment. text7 is the save
							// path; it uses its own leading fragment with the same parts and is
							// joined to the base directory by Path.Combine.
							string[] pathParts = new string[IntConstants.GetIndex(222572)];
							pathParts[IntConstants.GetIndex(222576)] = AppDomain.CurrentDomain.BaseDirectory;
							pathParts[IntConstants.GetIndex(222580)] = StringTable.GetString(1224075);
							pathParts[IntConstants.GetIndex(222584)] = FileNamePart(SharedHolder142.Get(updatePFZ));
							pathParts[IntConstants.GetIndex(222588)] = FileNamePart(IdFormatter.Get(updatePFZ));
							pathParts[IntConstants.GetIndex(222592)] = StringTable.GetString(1224127);
							string text6 = string.Concat(pathParts);
							string text7 = string.Concat(StringTable.GetString(1224136), FileNamePart(SharedHolder142.Get(updatePFZ)), FileNamePart(IdFormatter.Get(updatePFZ)), StringTable.GetString(1224127));
							// Dispose releases the GDI+ resources of the decoded image once it has
							// been saved.
							bitmap.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, text7));
							bitmap.Dispose();
							FileStream fileStream = new FileStream(text6, (FileMode)IntConstants.GetIndex(222596));
							byte[] imageBytes;
							using (fileStream)
							using (var reader = StreamReaderFactory.Create(fileStream))
							{
								// Reads as many bytes as Sage.Size reports for the stream.
								// Convert.ToInt32 throws OverflowException for a size beyond the
								// int range. The stream and the reader are both disposed when the
								// using block ends.
								imageBytes = reader.ReadBytes(Convert.ToInt32(Sage.Size(fileStream)));
							}
							try
							{
								// Queries for a row matching registerTable's cell and a fixed
								// number. If one exists, the alk template is used. Otherwise
								// SqlFormatter.Format builds the statement from the row id, the
								// fixed number and the formatted local time. Either statement runs
								// with imageBytes passed alongside, and any failure is discarded.
								object[] akn = new object[IntConstants.GetIndex(222600)];
								akn[IntConstants.GetIndex(222604)] = StringTable.GetString(1224167);
								akn[IntConstants.GetIndex(222608)] = registerTable.Rows[IntConstants.GetIndex(222612)][IntConstants.GetIndex(222616)].ToString();
								akn[IntConstants.GetIndex(222620)] = StringTable.GetString(1224268);
								akn[IntConstants.GetIndex(222624)] = IntConstants.GetIndex(222628);
								akn[IntConstants.GetIndex(222632)] = StringTable.GetString(4546);
								string sql = string.Concat(akn);
								if (DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(222636)].Rows.Count > IntConstants.GetIndex(222640))
								{
									object[] alk = new object[IntConstants.GetIndex(222644)];
									alk[IntConstants.GetIndex(222648)] = StringTable.GetString(1224303);
									alk[IntConstants.GetIndex(222652)] = registerTable.Rows[IntConstants.GetIndex(222656)][IntConstants.GetIndex(222660)].ToString();
									alk[IntConstants.GetIndex(222664)] = StringTable.GetString(1224430);
									alk[IntConstants.GetIndex(222668)] = IntConstants.GetIndex(222672);
									alk[IntConstants.GetIndex(222676)] = StringTable.GetString(4546);
									sql = string.Concat(alk);
								}
								else
								{
									string str6 = StringTable.GetString(1224465);
									string rowId = registerTable.Rows[IntConstants.GetIndex(222680)][IntConstants.GetIndex(222684)].ToString();
									object flagValue = IntConstants.GetIndex(222688);
									// DateTime.Now gives local time. It is copied into a local so
									// that DateFormatter.Format can take it by ref.
									DateTime now = DateTime.Now;
									sql = SqlFormatter.Format(str6, rowId, flagValue, DateFormatter.Format(ref now));
								}
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, imageBytes);
							}
							catch
							{
							}
						}
						catch (Exception)
						{
						}
						try
						{
							// A second store of the same image. The base64 text is decoded again
							// into bytes bound to a SqlParameter. A statement built around
							// registerTable's cell runs first without parameters. A second
							// statement using that cell twice then runs through ExecuteSql with
							// the parameter. Failures are discarded.
							byte[] array15 = Convert.FromBase64String(Holder1023.Get(updatePFZ));
							SqlParameter[] array16 = new SqlParameter[IntConstants.GetIndex(222692)];
							array16[IntConstants.GetIndex(222696)] = new SqlParameter(StringTable.GetString(3258), array15);
							cmdText = string.Concat(StringTable.GetString(2029492), registerTable.Rows[IntConstants.GetIndex(222700)][IntConstants.GetIndex(222704)].ToString(), StringTable.GetString(97044));
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(cmdText);
							string[] insertParts = new string[IntConstants.GetIndex(222708)];
							insertParts[IntConstants.GetIndex(222712)] = StringTable.GetString(2029579);
							insertParts[IntConstants.GetIndex(222716)] = registerTable.Rows[IntConstants.GetIndex(222720)][IntConstants.GetIndex(222724)].ToString();
							insertParts[IntConstants.GetIndex(222728)] = StringTable.GetString(2029652);
							insertParts[IntConstants.GetIndex(222732)] = registerTable.Rows[IntConstants.GetIndex(222736)][IntConstants.GetIndex(222740)].ToString();
							insertParts[IntConstants.GetIndex(222744)] = StringTable.GetString(75);
							cmdText = string.Concat(insertParts);
							DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(cmdText), array16);
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
				// A bare throw keeps the original stack trace, so failures from the guards, the
				// main procedure and the registerTable lookup reach the caller unchanged.
				throw;
			}
			// Returned on every path that neither returned early nor threw, including the one
			// where registerTable's row count did not match and all follow-up work was skipped.
			return StringTable.GetString(1179186);
		}
	}
}
