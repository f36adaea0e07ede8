/*
 * Applies one JSON update request to the database named by DbName, through a fixed series of
 * queries, statements and stored procedures. Two count queries act as gates: either can end the
 * call early with a looked-up message before anything is written. After the gates come conditional
 * updates, then a large stored-procedure call whose parameters mix request values with values
 * derived here. A last lookup returns a single row whose cells key the follow-up writes: related
 * rows, one statement per listed item, file-name rows and image data, all inside try blocks that
 * discard their failures. Every database step goes through DbHelperSQL.getDataBase(DbName).
 */
using Model.JsonClass;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;

namespace DBUtility.PhoneInterface
{
	internal partial class PhoneReportService2 : SaleReportPhoneInterface
	{
		/// <summary>
		/// Returns StringTable.GetString(1179186) once every stage has run, and a different
		/// StringTable message when either gate count is too high. Exceptions from the unguarded
		/// steps reach the caller. DbName is passed unchanged to every DbHelperSQL.getDataBase
		/// call, and BelratorValue must be JSON that Newtonsoft can map onto UpdatePFZ.
		/// </summary>
		public override string UpdatePtypeFZ(string DbName, string BelratorValue)
		{
			// Parameter set for the smaller stored procedure call further down; it is replaced by
			// a new dictionary right before that call fills it.
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			// Passed to the main stored procedure as its table argument and then replaced by the
			// table that call returns.
			DataTable dataTable = new DataTable();
			// Deserialization runs before the try, so malformed JSON throws straight to the
			// caller. Type.GetTypeFromHandle on the type's own handle yields typeof(UpdatePFZ), so
			// this is an ordinary typed deserialize followed by a cast. Every later request value
			// is read from updatePFZ through the static getter classes.
			UpdatePFZ updatePFZ = (UpdatePFZ)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(UpdatePFZ).TypeHandle));
			// Holds the main procedure's parameters first; later, reassigned to a fresh dictionary
			// each time, it carries the column values for each follow-up insert.
			Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
			string result;
			// The outer catch only rethrows, so any exception not swallowed by an inner block ends
			// the method without a return value.
			try
			{
				// First gate: five parts, literal text alternating with the escaped IdFormatter
				// and StringConverter values, joined into one count query. Array sizes and slot
				// positions throughout this method come from IntConstants, so each array's layout
				// must stay in step with those constants.
				string[] text = new string[IntConstants.GetIndex(206532)];
				text[IntConstants.GetIndex(206536)] = StringTable.GetString(2029717);
				text[IntConstants.GetIndex(206540)] = EscapeSql(IdFormatter.Get(updatePFZ));
				text[IntConstants.GetIndex(206544)] = StringTable.GetString(2028941);
				text[IntConstants.GetIndex(206548)] = EscapeSql(StringConverter.Get(updatePFZ));
				text[IntConstants.GetIndex(206552)] = StringTable.GetString(3626);
				string sql = string.Concat(text);
				// Only one result table is read, at the index IntConstants gives.
				DataTable dataTable2 = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(206556)];
				// The count cell is parsed with int.Parse, which throws on non-numeric text; the
				// row access throws if the result has no rows. Either error reaches the caller
				// through the outer rethrow. A count above the threshold returns early.
				if (int.Parse(dataTable2.Rows[IntConstants.GetIndex(206560)][IntConstants.GetIndex(206564)].ToString()) > IntConstants.GetIndex(206568))
				{
					return StringTable.GetString(2027848);
				}
				string text2 = "";
				// Looks up the row for the StringConverter value so one named column can be picked
				// up for the main procedure.
				sql = string.Concat(StringTable.GetString(2029816), EscapeSql(StringConverter.Get(updatePFZ)), StringTable.GetString(3626));
				dataTable2 = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(206572)];
				// When this lookup finds no rows, text2 stays empty. That empty text is what later
				// goes into the main procedure, under a key built from the same StringTable entry
				// as the column name read here.
				if (dataTable2.Rows.Count > IntConstants.GetIndex(206576))
				{
					text2 = dataTable2.Rows[IntConstants.GetIndex(206580)][StringTable.GetString(2029887)].ToString();
					string dstFileName = dataTable2.Rows[IntConstants.GetIndex(206584)][StringTable.GetString(2028447)].ToString();
				}
				// Second gate, with the same shape as the first but a different leading literal
				// and the StringConverter value in both value slots.
				string[] text3 = new string[IntConstants.GetIndex(206588)];
				text3[IntConstants.GetIndex(206592)] = StringTable.GetString(2027863);
				text3[IntConstants.GetIndex(206596)] = EscapeSql(StringConverter.Get(updatePFZ));
				text3[IntConstants.GetIndex(206600)] = StringTable.GetString(2028941);
				text3[IntConstants.GetIndex(206604)] = EscapeSql(StringConverter.Get(updatePFZ));
				text3[IntConstants.GetIndex(206608)] = StringTable.GetString(4546);
				sql = string.Concat(text3);
				dataTable2 = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(206612)];
				// Exceeding this threshold returns a different StringTable entry from the first
				// gate. Only queries have run so far, so nothing has been written when either gate
				// returns.
				if (int.Parse(dataTable2.Rows[IntConstants.GetIndex(206616)][IntConstants.GetIndex(206620)].ToString()) > IntConstants.GetIndex(206624))
				{
					return StringTable.GetString(2029906);
				}
				// Each of the next three blocks runs only when its request value, converted by
				// SingletonHolder116.ToText, is non-empty. Each block pairs that escaped value
				// with the escaped StringConverter value, so an empty value skips its statement
				// entirely.
				if (SingletonHolder116.ToText(IdFormatter.Get(updatePFZ)) != "")
				{
					string[] array = new string[IntConstants.GetIndex(206628)];
					array[IntConstants.GetIndex(206632)] = StringTable.GetString(2029921);
					array[IntConstants.GetIndex(206636)] = EscapeSql(IdFormatter.Get(updatePFZ));
					array[IntConstants.GetIndex(206640)] = StringTable.GetString(2029978);
					array[IntConstants.GetIndex(206644)] = EscapeSql(StringConverter.Get(updatePFZ));
					array[IntConstants.GetIndex(206648)] = StringTable.GetString(3626);
					sql = string.Concat(array);
					int num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
				}
				// Same pattern for the SharedHolder142 value, with its own leading literal.
				if (SingletonHolder116.ToText(SharedHolder142.Get(updatePFZ)) != "")
				{
					string[] array2 = new string[IntConstants.GetIndex(206652)];
					array2[IntConstants.GetIndex(206656)] = StringTable.GetString(2030015);
					array2[IntConstants.GetIndex(206660)] = EscapeSql(SharedHolder142.Get(updatePFZ));
					array2[IntConstants.GetIndex(206664)] = StringTable.GetString(2029978);
					array2[IntConstants.GetIndex(206668)] = EscapeSql(StringConverter.Get(updatePFZ));
					array2[IntConstants.GetIndex(206672)] = StringTable.GetString(3626);
					sql = string.Concat(array2);
					int num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
				}
				// Same pattern for the InstanceHolder018 value, with its own leading literal.
				if (SingletonHolder116.ToText(InstanceHolder018.Get(updatePFZ)) != "")
				{
					string[] array3 = new string[IntConstants.GetIndex(206676)];
					array3[IntConstants.GetIndex(206680)] = StringTable.GetString(2030072);
					array3[IntConstants.GetIndex(206684)] = EscapeSql(InstanceHolder018.Get(updatePFZ));
					array3[IntConstants.GetIndex(206688)] = StringTable.GetString(2029978);
					array3[IntConstants.GetIndex(206692)] = EscapeSql(StringConverter.Get(updatePFZ));
					array3[IntConstants.GetIndex(206696)] = StringTable.GetString(3626);
					sql = string.Concat(array3);
					int num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
				}
				// A stored procedure called with two fixed parameters returns a table, and one of
				// its cells is spliced into the next statement together with the escaped
				// StringConverter value. If the call fails or returns no rows, the empty catch
				// drops the error and the method carries on without this statement.
				try
				{
					dictionary = new Dictionary<string, object>();
					Holder0542.Add(dictionary, StringTable.GetString(1174317), StringTable.GetString(1226557));
					Holder0542.Add(dictionary, StringTable.GetString(1174345), "");
					DataTable dataTable3 = new DataTable();
					// The empty table and the two-entry dictionary are the procedure's inputs;
					// ProcedureExecutor.GetTable extracts the result table from what RunProcedure
					// returns.
					dataTable3 = ProcedureExecutor.GetTable(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1174364), dataTable3, dictionary));
					string[] array4 = new string[IntConstants.GetIndex(206700)];
					array4[IntConstants.GetIndex(206704)] = StringTable.GetString(2030127);
					array4[IntConstants.GetIndex(206708)] = dataTable3.Rows[IntConstants.GetIndex(206712)][IntConstants.GetIndex(206716)].ToString();
					array4[IntConstants.GetIndex(206720)] = StringTable.GetString(1174458);
					array4[IntConstants.GetIndex(206724)] = EscapeSql(StringConverter.Get(updatePFZ));
					array4[IntConstants.GetIndex(206728)] = StringTable.GetString(1173964);
					sql = string.Concat(array4);
					int num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
				}
				catch
				{
				}
				// strB selects a lookup literal from the Verbena value. A match with
				// StringTable.GetString(12982), (14008) or (14197) picks (2027985), (2027990) or
				// (2028007) respectively. Any other value leaves strB empty, and the lookup query
				// is then built with an empty middle part.
				string strA = "";
				string strB = "";
				if (Verbena.Get(updatePFZ) == StringTable.GetString(12982))
				{
					strB = StringTable.GetString(2027985);
				}
				else if (Verbena.Get(updatePFZ) == StringTable.GetString(14008))
				{
					strB = StringTable.GetString(2027990);
				}
				else if (Verbena.Get(updatePFZ) == StringTable.GetString(14197))
				{
					strB = StringTable.GetString(2028007);
				}
				// strA takes the looked-up cell when the lookup returns more rows than the
				// threshold and that cell is non-empty; an empty result or a blank cell both fall
				// back to StringTable.GetString(12982). For example, a Verbena value equal to
				// (14008) queries with the (2027990) literal, and a blank cell still leaves strA
				// at the (12982) default. strA feeds both the main procedure and the follow-up
				// insert.
				DataTable dataTable4 = DbHelperSQL.getDataBase(DbName).Query(string.Concat(StringTable.GetString(2028024), strB, StringTable.GetString(75))).Tables[IntConstants.GetIndex(206732)];
				if (dataTable4.Rows.Count > IntConstants.GetIndex(206736))
				{
					if (dataTable4.Rows[IntConstants.GetIndex(206740)][IntConstants.GetIndex(206744)].ToString() != "")
					{
						strA = dataTable4.Rows[IntConstants.GetIndex(206748)][IntConstants.GetIndex(206752)].ToString();
					}
					else
					{
						strA = StringTable.GetString(12982);
					}
				}
				else
				{
					strA = StringTable.GetString(12982);
				}
				string strB2 = StringTable.GetString(12982);
				if (FirstFieldGetter.Get(updatePFZ).Length == 0)
				{
					if (SecondFieldGetter.Get(updatePFZ).Length == 0)
					{
						strB2 = StringTable.GetString(12982);
					}
					else
					{
						strB2 = StringTable.GetString(12982);
					}
				}
				else if (SecondFieldGetter.Get(updatePFZ).Length == 0)
				{
					strB2 = StringTable.GetString(12982);
				}
				else
				{
					strB2 = StringTable.GetString(12982);
				}
				// stringB starts at StringTable.GetString(39499) and is replaced according to
				// which of the two fields equals (12982), after the blank checks just below have
				// run.
				string stringB = StringTable.GetString(39499);
				// A blank or whitespace-only value is overwritten through the setter with
				// StringTable.GetString(12982). The comparisons that follow call the getters again
				// after these writes, rather than reusing the earlier readings.
				if (SingletonHolder116.ToText(FirstFieldGetter.Get(updatePFZ)).Trim() == "")
				{
					SingletonHolder010.Set(updatePFZ, StringTable.GetString(12982));
				}
				if (SingletonHolder116.ToText(SecondFieldGetter.Get(updatePFZ)).Trim() == "")
				{
					Holder1133.Set(updatePFZ, StringTable.GetString(12982));
				}
				// Case table: both fields equal to (12982) gives (14197); only the first equal
				// gives (14008); only the second equal gives (12982); neither equal keeps (39499).
				// For example, a first field of (12982) and a second field holding any other text
				// yields (14008).
				if (FirstFieldGetter.Get(updatePFZ) == StringTable.GetString(12982))
				{
					if (SecondFieldGetter.Get(updatePFZ) == StringTable.GetString(12982))
					{
						stringB = StringTable.GetString(14197);
					}
					else
					{
						stringB = StringTable.GetString(14008);
					}
				}
				else if (SecondFieldGetter.Get(updatePFZ) == StringTable.GetString(12982))
				{
					stringB = StringTable.GetString(12982);
				}
				// Builds the parameter set for the main stored procedure from request values, the
				// derived strA, strB2, stringB and text2, IntConstants values and fixed
				// StringTable texts. Unlike the other inner blocks, this catch rethrows. A failure
				// here, or in the statement run after the call, therefore ends the whole method
				// with an exception.
				try
				{
					Holder0542.Add(dictionary2, StringTable.GetString(248932), StringConverter.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1226544), StringTable.GetString(2028123));
					Holder0542.Add(dictionary2, StringTable.GetString(29112), SharedHolder142.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1226581), ParameterGetter.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(29095), IdFormatter.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1226590), FieldGetterA.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1226607), SentinelHolder135.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1226616), FieldGetterB.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1554190), FieldGetterC.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1554201), FieldGetterD.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1226644), StringTable.GetString(12982));
					Holder0542.Add(dictionary2, StringTable.GetString(1226663), SentinelHolder130.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1554300), SharedHolder078.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1554319), Holder003.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1554338), FourthFileNameGetter.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1554357), FifthFileNameGetter.Get(updatePFZ));
					// Both of these entries depend on whether Holder0222's value is empty. When it
					// is, both get StringTable.GetString(39499); otherwise the first gets
					// Holder0222's value and the second gets Holder0353's value.
					Holder0542.Add(dictionary2, StringTable.GetString(2028134), (Holder0222.Get(updatePFZ) == "") ? StringTable.GetString(39499) : Holder0222.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(2028157), (Holder0222.Get(updatePFZ) == "") ? StringTable.GetString(39499) : Holder0353.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1554236), IntConstants.GetIndex(206756));
					Holder0542.Add(dictionary2, StringTable.GetString(1554255), IntConstants.GetIndex(206760));
					Holder0542.Add(dictionary2, StringTable.GetString(1554270), IntConstants.GetIndex(206764));
					Holder0542.Add(dictionary2, StringTable.GetString(29375), Holder019.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(1554287), ParameterGetter.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(2028174), InstanceHolder018.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(2028189), Holder1042.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(2028212), strB2);
					Holder0542.Add(dictionary2, StringTable.GetString(2028237), IntConstants.GetIndex(206768));
					Holder0542.Add(dictionary2, StringTable.GetString(2028273), stringB);
					Holder0542.Add(dictionary2, StringTable.GetString(2028297), IntConstants.GetIndex(206772));
					Holder0542.Add(dictionary2, StringTable.GetString(2028314), IntConstants.GetIndex(206776));
					Holder0542.Add(dictionary2, StringTable.GetString(2028327), IntConstants.GetIndex(206780));
					Holder0542.Add(dictionary2, StringTable.GetString(2028344), IntConstants.GetIndex(206784));
					Holder0542.Add(dictionary2, StringTable.GetString(2030190), strA);
					Holder0542.Add(dictionary2, StringTable.GetString(2028353), IntConstants.GetIndex(206788));
					Holder0542.Add(dictionary2, StringTable.GetString(2028364), IntConstants.GetIndex(206792));
					Holder0542.Add(dictionary2, StringTable.GetString(2028373), IntConstants.GetIndex(206796));
					Holder0542.Add(dictionary2, StringTable.GetString(2028390), IntConstants.GetIndex(206800));
					Holder0542.Add(dictionary2, StringTable.GetString(2028409), IntConstants.GetIndex(206804));
					Holder0542.Add(dictionary2, StringTable.GetString(2028428), IntConstants.GetIndex(206808));
					Holder0542.Add(dictionary2, StringTable.GetString(2030207), IntConstants.GetIndex(206812));
					Holder0542.Add(dictionary2, StringTable.GetString(2028447), StringTable.GetString(2028464));
					Holder0542.Add(dictionary2, StringTable.GetString(2028485), FirstFieldGetter.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(2028508), SecondFieldGetter.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(2028529), IntConstants.GetIndex(206816));
					Holder0542.Add(dictionary2, StringTable.GetString(2028538), IntConstants.GetIndex(206820));
					Holder0542.Add(dictionary2, StringTable.GetString(2028547), IntConstants.GetIndex(206824));
					Holder0542.Add(dictionary2, StringTable.GetString(2028556), IntConstants.GetIndex(206828));
					// text2 from the earlier lookup, empty when that lookup found no row.
					Holder0542.Add(dictionary2, StringTable.GetString(2029887), text2);
					Holder0542.Add(dictionary2, StringTable.GetString(1554685), "");
					Holder0542.Add(dictionary2, StringTable.GetString(1554700), "");
					Holder0542.Add(dictionary2, StringTable.GetString(1554715), "");
					Holder0542.Add(dictionary2, StringTable.GetString(1554730), "");
					Holder0542.Add(dictionary2, StringTable.GetString(1554745), "");
					// The SentinelHolder035 value also goes, escaped, into the statement run right
					// after the procedure.
					Holder0542.Add(dictionary2, StringTable.GetString(96339), SentinelHolder035.Get(updatePFZ));
					Holder0542.Add(dictionary2, StringTable.GetString(2028584), IntConstants.GetIndex(206832));
					Holder0542.Add(dictionary2, StringTable.GetString(2028605), IntConstants.GetIndex(206836));
					Holder0542.Add(dictionary2, StringTable.GetString(2028626), IntConstants.GetIndex(206840));
					Holder0542.Add(dictionary2, StringTable.GetString(2028641), IntConstants.GetIndex(206844));
					Holder0542.Add(dictionary2, StringTable.GetString(2028658), IntConstants.GetIndex(206848));
					Holder0542.Add(dictionary2, StringTable.GetString(2028671), IntConstants.GetIndex(206852));
					Holder0542.Add(dictionary2, StringTable.GetString(2028690), IntConstants.GetIndex(206856));
					Holder0542.Add(dictionary2, StringTable.GetString(2028715), IntConstants.GetIndex(206860));
					Holder0542.Add(dictionary2, StringTable.GetString(2028740), IntConstants.GetIndex(206864));
					Holder0542.Add(dictionary2, StringTable.GetString(2028765), IntConstants.GetIndex(206868));
					Holder0542.Add(dictionary2, StringTable.GetString(2028790), IntConstants.GetIndex(206872));
					Holder0542.Add(dictionary2, StringTable.GetString(2028815), IntConstants.GetIndex(206876));
					Holder0542.Add(dictionary2, StringTable.GetString(2028840), IntConstants.GetIndex(206880));
					Holder0542.Add(dictionary2, StringTable.GetString(2028865), IntConstants.GetIndex(206884));
					Holder0542.Add(dictionary2, StringTable.GetString(2030230), IntConstants.GetIndex(206888));
					Holder0542.Add(dictionary2, StringTable.GetString(2028890), StringTable.GetString(39499));
					Holder0542.Add(dictionary2, StringTable.GetString(2028905), StringTable.GetString(39499));
					Holder0542.Add(dictionary2, StringTable.GetString(2030255), StringTable.GetString(39499));
					// dataTable is passed in as the procedure's table argument and then replaced
					// by the table extracted from the result.
					dataTable = ProcedureExecutor.GetTable(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2030262), dataTable, dictionary2));
					// After the procedure, a statement pairing the escaped SentinelHolder035 value
					// with the escaped StringConverter value is run through ExecuteSql.
					string[] array5 = new string[IntConstants.GetIndex(206892)];
					array5[IntConstants.GetIndex(206896)] = StringTable.GetString(2030281);
					array5[IntConstants.GetIndex(206900)] = EscapeSql(SentinelHolder035.Get(updatePFZ));
					array5[IntConstants.GetIndex(206904)] = StringTable.GetString(2030336);
					array5[IntConstants.GetIndex(206908)] = EscapeSql(StringConverter.Get(updatePFZ));
					array5[IntConstants.GetIndex(206912)] = StringTable.GetString(75);
					string sqlText = string.Concat(array5);
					int num = DbHelperSQL.getDataBase(DbName).ExecuteSql(sqlText);
				}
				catch
				{
					throw;
				}
				// Looks up the row matching the escaped IdFormatter and SharedHolder142 values,
				// reusing dataTable4 to hold it. The rest of the method acts only when the row
				// count equals the IntConstants value. Cells of that row then key every statement
				// in this stage.
				string[] array6 = new string[IntConstants.GetIndex(206916)];
				array6[IntConstants.GetIndex(206920)] = StringTable.GetString(1227818);
				array6[IntConstants.GetIndex(206924)] = EscapeSql(IdFormatter.Get(updatePFZ));
				array6[IntConstants.GetIndex(206928)] = StringTable.GetString(1227901);
				array6[IntConstants.GetIndex(206932)] = EscapeSql(SharedHolder142.Get(updatePFZ));
				array6[IntConstants.GetIndex(206936)] = StringTable.GetString(3626);
				string sql2 = string.Concat(array6);
				dataTable4 = DbHelperSQL.getDataBase(DbName).Query(sql2).Tables[IntConstants.GetIndex(206940)];
				if (dataTable4.Rows.Count == IntConstants.GetIndex(206944))
				{
					// Counts existing rows for the row key together with the escaped
					// StringConverter value.
					string[] array7 = new string[IntConstants.GetIndex(206948)];
					array7[IntConstants.GetIndex(206952)] = StringTable.GetString(2027863);
					array7[IntConstants.GetIndex(206956)] = dataTable4.Rows[IntConstants.GetIndex(206960)][IntConstants.GetIndex(206964)].ToString();
					array7[IntConstants.GetIndex(206968)] = StringTable.GetString(2028941);
					array7[IntConstants.GetIndex(206972)] = EscapeSql(StringConverter.Get(updatePFZ));
					array7[IntConstants.GetIndex(206976)] = StringTable.GetString(4546);
					string sql3 = string.Concat(array7);
					// The insert inside runs only when that count is at or below the threshold, so
					// a call that finds more rows skips it. A failure of the insert itself is
					// discarded by the empty catch.
					if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(sql3).Tables[IntConstants.GetIndex(206980)].Rows[IntConstants.GetIndex(206984)][IntConstants.GetIndex(206988)].ToString()) <= IntConstants.GetIndex(206992))
					{
						try
						{
							dictionary2 = new Dictionary<string, object>();
							Holder0542.Add(dictionary2, StringTable.GetString(2028256), strA);
							Holder0542.Add(dictionary2, StringTable.GetString(2028972), dataTable4.Rows[IntConstants.GetIndex(206996)][IntConstants.GetIndex(207000)].ToString());
							Holder0542.Add(dictionary2, StringTable.GetString(2028273), stringB);
							Holder0542.Add(dictionary2, StringTable.GetString(2028174), InstanceHolder018.Get(updatePFZ));
							// The first-field entry tests the ToText form for emptiness, while the
							// second-field entry tests the raw getter value. In both cases an
							// empty value becomes StringTable.GetString(12982).
							Holder0542.Add(dictionary2, StringTable.GetString(2028485), (SingletonHolder116.ToText(FirstFieldGetter.Get(updatePFZ)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FirstFieldGetter.Get(updatePFZ)));
							Holder0542.Add(dictionary2, StringTable.GetString(2028508), (SecondFieldGetter.Get(updatePFZ) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(SecondFieldGetter.Get(updatePFZ)));
							Holder0542.Add(dictionary2, StringTable.GetString(2028690), StringTable.GetString(39499));
							Holder0542.Add(dictionary2, StringTable.GetString(2028715), StringTable.GetString(39499));
							Holder0542.Add(dictionary2, StringTable.GetString(2028740), StringTable.GetString(39499));
							Holder0542.Add(dictionary2, StringTable.GetString(2028765), StringTable.GetString(39499));
							Holder0542.Add(dictionary2, StringTable.GetString(2028790), StringTable.GetString(39499));
							Holder0542.Add(dictionary2, StringTable.GetString(2028815), StringTable.GetString(39499));
							Holder0542.Add(dictionary2, StringTable.GetString(2028840), StringTable.GetString(39499));
							Holder0542.Add(dictionary2, StringTable.GetString(2028865), StringTable.GetString(39499));
							Holder0542.Add(dictionary2, StringTable.GetString(1554116), "");
							Holder0542.Add(dictionary2, StringTable.GetString(7168), "");
							Holder0542.Add(dictionary2, StringTable.GetString(1226590), "");
							Holder0542.Add(dictionary2, StringTable.GetString(3607), "");
							bool flag = DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2028987), dictionary2);
						}
						catch
						{
						}
					}
					// When the first field, trimmed, is longer than the IntConstants threshold, it
					// is written either as a list or as one value. The choice depends on whether
					// it contains the StringTable.GetString(64) text.
					try
					{
						if (FirstFieldGetter.Get(updatePFZ).Trim().Length > IntConstants.GetIndex(207004))
						{
							// The split character comes from an IntConstants value cast to char.
							// String.Split keeps empty pieces, so two split characters in a row
							// yield an empty piece that is still converted, escaped and written.
							// Each piece appears twice in its statement, alongside the
							// StringConverter value and the row key.
							if (FirstFieldGetter.Get(updatePFZ).Contains(StringTable.GetString(64)))
							{
								string strListStr = FirstFieldGetter.Get(updatePFZ);
								char[] array8 = new char[IntConstants.GetIndex(207008)];
								array8[IntConstants.GetIndex(207012)] = (char)IntConstants.GetIndex(207016);
								string[] array9 = strListStr.Split(array8);
								int num2 = IntConstants.GetIndex(207020);
								// Pieces are walked from the IntConstants start index by the
								// IntConstants step, with one statement per visited piece. If a
								// statement throws, the exception leaves the loop and the empty
								// catch drops it, so pieces after the failing one are not written.
								while (num2 < array9.Length)
								{
									DbHelperSQL dbHelperSQL = DbHelperSQL.getDataBase(DbName);
									string[] array10 = new string[IntConstants.GetIndex(207024)];
									array10[IntConstants.GetIndex(207028)] = StringTable.GetString(2030369);
									array10[IntConstants.GetIndex(207032)] = EscapeSql(StringConverter.Get(updatePFZ));
									array10[IntConstants.GetIndex(207036)] = StringTable.GetString(2030446);
									array10[IntConstants.GetIndex(207040)] = EscapeSql(SingletonHolder116.ToText(array9[num2]));
									array10[IntConstants.GetIndex(207044)] = StringTable.GetString(2030477);
									array10[IntConstants.GetIndex(207048)] = dataTable4.Rows[IntConstants.GetIndex(207052)][IntConstants.GetIndex(207056)].ToString();
									array10[IntConstants.GetIndex(207060)] = StringTable.GetString(13738);
									array10[IntConstants.GetIndex(207064)] = EscapeSql(SingletonHolder116.ToText(array9[num2]));
									array10[IntConstants.GetIndex(207068)] = StringTable.GetString(21909);
									int r0 = dbHelperSQL.ExecuteNonQuery(string.Concat(array10));
									num2 += IntConstants.GetIndex(207072);
								}
							}
							else
							{
								// Without the list marker, the whole untrimmed value goes into a
								// single statement of the same layout. It is escaped but not
								// passed through ToText.
								DbHelperSQL dbHelperSQL2 = DbHelperSQL.getDataBase(DbName);
								string[] array11 = new string[IntConstants.GetIndex(207076)];
								array11[IntConstants.GetIndex(207080)] = StringTable.GetString(2030602);
								array11[IntConstants.GetIndex(207084)] = EscapeSql(StringConverter.Get(updatePFZ));
								array11[IntConstants.GetIndex(207088)] = StringTable.GetString(2030446);
								array11[IntConstants.GetIndex(207092)] = EscapeSql(FirstFieldGetter.Get(updatePFZ));
								array11[IntConstants.GetIndex(207096)] = StringTable.GetString(2030477);
								array11[IntConstants.GetIndex(207100)] = dataTable4.Rows[IntConstants.GetIndex(207104)][IntConstants.GetIndex(207108)].ToString();
								array11[IntConstants.GetIndex(207112)] = StringTable.GetString(13738);
								array11[IntConstants.GetIndex(207116)] = EscapeSql(FirstFieldGetter.Get(updatePFZ));
								array11[IntConstants.GetIndex(207120)] = StringTable.GetString(21909);
								int r = dbHelperSQL2.ExecuteNonQuery(string.Concat(array11));
							}
						}
					}
					catch
					{
					}
					// The second field follows the same list-or-single rule with its own statement
					// texts. Its list and single-value forms differ in the leading and closing
					// literals, while the first field's two forms share their middle and closing
					// literals.
					try
					{
						if (SecondFieldGetter.Get(updatePFZ).Trim().Length > IntConstants.GetIndex(207124))
						{
							if (SecondFieldGetter.Get(updatePFZ).Contains(StringTable.GetString(64)))
							{
								string strListStr2 = SecondFieldGetter.Get(updatePFZ);
								char[] array12 = new char[IntConstants.GetIndex(207128)];
								array12[IntConstants.GetIndex(207132)] = (char)IntConstants.GetIndex(207136);
								string[] array13 = strListStr2.Split(array12);
								int num3 = IntConstants.GetIndex(207140);
								while (num3 < array13.Length)
								{
									DbHelperSQL dbHelperSQL3 = DbHelperSQL.getDataBase(DbName);
									string[] array14 = new string[IntConstants.GetIndex(207144)];
									array14[IntConstants.GetIndex(207148)] = StringTable.GetString(2084227);
									array14[IntConstants.GetIndex(207152)] = EscapeSql(StringConverter.Get(updatePFZ));
									array14[IntConstants.GetIndex(207156)] = StringTable.GetString(2030760);
									array14[IntConstants.GetIndex(207160)] = EscapeSql(SingletonHolder116.ToText(array13[num3]));
									array14[IntConstants.GetIndex(207164)] = StringTable.GetString(2030789);
									array14[IntConstants.GetIndex(207168)] = dataTable4.Rows[IntConstants.GetIndex(207172)][IntConstants.GetIndex(207176)].ToString();
									array14[IntConstants.GetIndex(207180)] = StringTable.GetString(13738);
									array14[IntConstants.GetIndex(207184)] = EscapeSql(SingletonHolder116.ToText(array13[num3]));
									array14[IntConstants.GetIndex(207188)] = StringTable.GetString(21909);
									int r2 = dbHelperSQL3.ExecuteNonQuery(string.Concat(array14));
									num3 += IntConstants.GetIndex(207192);
								}
							}
							else
							{
								DbHelperSQL dbHelperSQL4 = DbHelperSQL.getDataBase(DbName);
								string[] array15 = new string[IntConstants.GetIndex(207196)];
								array15[IntConstants.GetIndex(207200)] = StringTable.GetString(2084304);
								array15[IntConstants.GetIndex(207204)] = EscapeSql(StringConverter.Get(updatePFZ));
								array15[IntConstants.GetIndex(207208)] = StringTable.GetString(2030760);
								array15[IntConstants.GetIndex(207212)] = EscapeSql(SecondFieldGetter.Get(updatePFZ));
								array15[IntConstants.GetIndex(207216)] = StringTable.GetString(2084379);
								array15[IntConstants.GetIndex(207220)] = dataTable4.Rows[IntConstants.GetIndex(207224)][IntConstants.GetIndex(207228)].ToString();
								array15[IntConstants.GetIndex(207232)] = StringTable.GetString(13738);
								array15[IntConstants.GetIndex(207236)] = EscapeSql(SecondFieldGetter.Get(updatePFZ));
								array15[IntConstants.GetIndex(207240)] = StringTable.GetString(21909);
								int r3 = dbHelperSQL4.ExecuteNonQuery(string.Concat(array15));
							}
						}
					}
					catch
					{
					}
					// Records the StringConverter value in one table through InsertTable. Then,
					// through Insert, it adds one row per non-empty value among eight request
					// values, each tagged with its own StringTable text and carrying the
					// StringConverter value. All these inserts share one try, so the first failure
					// skips every insert after it.
					try
					{
						dictionary2 = new Dictionary<string, object>();
						Holder0542.Add(dictionary2, StringTable.GetString(17660), StringConverter.Get(updatePFZ));
						bool flag2 = DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2029335), dictionary2);
						if (Holder0222.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							Holder0542.Add(dictionary2, StringTable.GetString(2029368), StringTable.GetString(1173423));
							Holder0542.Add(dictionary2, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							Holder0542.Add(dictionary2, StringTable.GetString(3666), Holder0222.Get(updatePFZ));
							bool flag3 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (SharedHolder078.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							Holder0542.Add(dictionary2, StringTable.GetString(2029368), StringTable.GetString(2029424));
							Holder0542.Add(dictionary2, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							Holder0542.Add(dictionary2, StringTable.GetString(3666), SharedHolder078.Get(updatePFZ));
							bool flag4 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (Holder003.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							Holder0542.Add(dictionary2, StringTable.GetString(2029368), StringTable.GetString(2029435));
							Holder0542.Add(dictionary2, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							Holder0542.Add(dictionary2, StringTable.GetString(3666), Holder003.Get(updatePFZ));
							bool flag5 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (FourthFileNameGetter.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							Holder0542.Add(dictionary2, StringTable.GetString(2029368), StringTable.GetString(2029446));
							Holder0542.Add(dictionary2, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							Holder0542.Add(dictionary2, StringTable.GetString(3666), FourthFileNameGetter.Get(updatePFZ));
							bool flag6 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (FifthFileNameGetter.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							Holder0542.Add(dictionary2, StringTable.GetString(2029368), StringTable.GetString(2029457));
							Holder0542.Add(dictionary2, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							Holder0542.Add(dictionary2, StringTable.GetString(3666), FifthFileNameGetter.Get(updatePFZ));
							bool flag7 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						// The InstanceHolder01 and EighthFileNameGetter values are tagged with the
						// same StringTable text.
						if (InstanceHolder01.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							Holder0542.Add(dictionary2, StringTable.GetString(2029368), StringTable.GetString(2029468));
							Holder0542.Add(dictionary2, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							Holder0542.Add(dictionary2, StringTable.GetString(3666), InstanceHolder01.Get(updatePFZ));
							bool flag8 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (EighthFileNameGetter.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							Holder0542.Add(dictionary2, StringTable.GetString(2029368), StringTable.GetString(2029468));
							Holder0542.Add(dictionary2, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							Holder0542.Add(dictionary2, StringTable.GetString(3666), EighthFileNameGetter.Get(updatePFZ));
							bool flag9 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
						if (Holder1273.Get(updatePFZ) != "")
						{
							dictionary2 = new Dictionary<string, object>();
							Holder0542.Add(dictionary2, StringTable.GetString(2029368), StringTable.GetString(2029479));
							Holder0542.Add(dictionary2, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
							Holder0542.Add(dictionary2, StringTable.GetString(3666), Holder1273.Get(updatePFZ));
							bool flag10 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary2);
						}
					}
					catch
					{
					}
					// Image data arrives as base64 in the Holder1023 value, and an empty value
					// skips both image sub-blocks. The two sub-blocks are guarded separately, so
					// the direct parameter store still runs when the file-based store fails.
					if (Holder1023.Get(updatePFZ) != "")
					{
						try
						{
							// Convert.FromBase64String throws FormatException on bad input, and
							// the cast throws if ScopedHolder045 returns something other than a
							// Bitmap. Both errors are swallowed by the catch further down.
							Bitmap image = (Bitmap)ScopedHolder045.ToImage(new MemoryStream(Convert.FromBase64String(Holder1023.Get(updatePFZ))));
							// Creates the target folder under the application base directory if it
							// is missing, before anything is saved there.
							string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
							if (!Directory.Exists(folder))
							{
								DirectoryInfo directoryInfo = Directory.CreateDirectory(folder);
							}
							// filePath and fileName share the same two FileNamePart values and
							// suffix but take their prefixes from different StringTable entries.
							// The image is saved under fileName and read back from filePath, so
							// both prefixes must resolve to the same location under the base
							// directory.
							string[] array16 = new string[IntConstants.GetIndex(207244)];
							array16[IntConstants.GetIndex(207248)] = AppDomain.CurrentDomain.BaseDirectory;
							array16[IntConstants.GetIndex(207252)] = StringTable.GetString(1224075);
							array16[IntConstants.GetIndex(207256)] = FileNamePart(SharedHolder142.Get(updatePFZ));
							array16[IntConstants.GetIndex(207260)] = FileNamePart(IdFormatter.Get(updatePFZ));
							array16[IntConstants.GetIndex(207264)] = StringTable.GetString(1224127);
							string filePath = string.Concat(array16);
							string fileName = string.Concat(StringTable.GetString(1224136), FileNamePart(SharedHolder142.Get(updatePFZ)), FileNamePart(IdFormatter.Get(updatePFZ)), StringTable.GetString(1224127));
							image.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
							// The bitmap is disposed right after saving, before the file is
							// reopened for reading.
							image.Dispose();
							// The file mode comes from IntConstants. Both the stream and the
							// reader are disposed when the using block ends.
							FileStream fileStream = new FileStream(filePath, (FileMode)IntConstants.GetIndex(207268));
							byte[] array17;
							using (fileStream)
							using (var reader = StreamReaderFactory.Create(fileStream))
							{
								// The checked cast throws OverflowException for a length beyond
								// int range instead of wrapping. The bytes kept are those
								// ReadBytes returns.
								array17 = new byte[checked((int)Sage.GetLength(fileStream))];
								array17 = reader.ReadBytes(Convert.ToInt32(Sage.GetLength(fileStream)));
							}
							try
							{
								// A probe query built from the row key and an IntConstants value
								// decides which statement stores the bytes. When it returns rows,
								// a statement is built from another literal pair; otherwise one is
								// formatted from the key, an IntConstants value and the current
								// time.
								object[] obj = new object[IntConstants.GetIndex(207272)];
								obj[IntConstants.GetIndex(207276)] = StringTable.GetString(1224167);
								obj[IntConstants.GetIndex(207280)] = dataTable4.Rows[IntConstants.GetIndex(207284)][IntConstants.GetIndex(207288)].ToString();
								obj[IntConstants.GetIndex(207292)] = StringTable.GetString(1224268);
								obj[IntConstants.GetIndex(207296)] = IntConstants.GetIndex(207300);
								obj[IntConstants.GetIndex(207304)] = StringTable.GetString(4546);
								string insertSql = string.Concat(obj);
								if (DbHelperSQL.getDataBase(DbName).Query(insertSql).Tables[IntConstants.GetIndex(207308)].Rows.Count > IntConstants.GetIndex(207312))
								{
									object[] array18 = new object[IntConstants.GetIndex(207316)];
									array18[IntConstants.GetIndex(207320)] = StringTable.GetString(1224303);
									array18[IntConstants.GetIndex(207324)] = dataTable4.Rows[IntConstants.GetIndex(207328)][IntConstants.GetIndex(207332)].ToString();
									array18[IntConstants.GetIndex(207336)] = StringTable.GetString(1224430);
									array18[IntConstants.GetIndex(207340)] = IntConstants.GetIndex(207344);
									array18[IntConstants.GetIndex(207348)] = StringTable.GetString(4546);
									insertSql = string.Concat(array18);
								}
								else
								{
									string format = StringTable.GetString(1224465);
									string strA2 = dataTable4.Rows[IntConstants.GetIndex(207352)][IntConstants.GetIndex(207356)].ToString();
									object objB = IntConstants.GetIndex(207360);
									DateTime dateTime = DateTime.Now;
									// The time is read here with DateTime.Now, in local time, and
									// formatted through DateFormatter before going into the
									// statement.
									insertSql = SqlFormatter.Format(format, strA2, objB, DateFormatter.Format(ref dateTime));
								}
								// This ExecuteNonQuery overload receives the file bytes read back
								// from disk along with the statement text.
								int imageRows = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(insertSql, array17);
							}
							catch
							{
							}
						}
						catch (Exception)
						{
						}
						// Stores the same base64 data a second way: the string is decoded again
						// into bytes held in a SqlParameter. A statement keyed on the row cell
						// runs first, then a second statement, with the key spliced in twice, runs
						// with that parameter. Failures, including bad base64, are discarded.
						try
						{
							byte[] value = Convert.FromBase64String(Holder1023.Get(updatePFZ));
							SqlParameter[] array19 = new SqlParameter[IntConstants.GetIndex(207364)];
							// The parameter name comes from StringTable.GetString(3258), and the
							// second statement's text must refer to that same name for the bytes
							// to bind.
							array19[IntConstants.GetIndex(207368)] = ParameterFactory.Create(StringTable.GetString(3258), value);
							sql = string.Concat(StringTable.GetString(2029492), dataTable4.Rows[IntConstants.GetIndex(207372)][IntConstants.GetIndex(207376)].ToString(), StringTable.GetString(97044));
							int deletedRows = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
							string[] array20 = new string[IntConstants.GetIndex(207380)];
							array20[IntConstants.GetIndex(207384)] = StringTable.GetString(2029579);
							array20[IntConstants.GetIndex(207388)] = dataTable4.Rows[IntConstants.GetIndex(207392)][IntConstants.GetIndex(207396)].ToString();
							array20[IntConstants.GetIndex(207400)] = StringTable.GetString(2029652);
							array20[IntConstants.GetIndex(207404)] = dataTable4.Rows[IntConstants.GetIndex(207408)][IntConstants.GetIndex(207412)].ToString();
							array20[IntConstants.GetIndex(207416)] = StringTable.GetString(75);
							sql = string.Concat(array20);
							int insertedRows = DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(sql), array19);
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
				// throw; keeps the original stack trace. It covers failures from the gates, the
				// conditional updates, the main procedure block and the final lookup.
				throw;
			}
			// Reached only when neither gate returned early and no unguarded step threw.
			result = StringTable.GetString(1179186);
			return result;
		}
	}
}
