/*
 * Applies an update request sent as JSON to the database chosen by DbName, then returns one of
 * three string-table messages. UpdatePtypeFZ deserializes the JSON into UpdatePFZ and runs two
 * count checks, either of which can return early before any write. It then runs a fixed sequence
 * of statements and procedure calls. First come three optional updates, a logging procedure, and a
 * main stored procedure whose arguments include typeValue, flagValue, modeValue and serial, all
 * derived earlier. Next it runs a delete and a lookup into dt whose first row keys the later
 * inserts, item updates, attachment rows and image storage. Failures in the logging step and in
 * most later steps are caught and ignored, while failures in the checks and the main procedure
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Web.Security;
using System.Web.SessionState;
using DBUtility;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Text;
using Model.JsonClass;
using System.Security.Cryptography;
using Model;
using Support;
namespace DBUtility.PhoneInterface
{
	internal partial class DefaultPhoneInterface : SaleReportPhoneInterface
	{
		/// <summary>
		/// DbName is passed to DbHelperSQL.getDataBase afresh for every statement, so each query
		/// and write below is issued on its own call. The string result comes from the string
		/// table: entry 2027848 or 2029906 when a count check rejects the request, and 1179186
		/// after the whole sequence finishes.
		/// </summary>
		public override string UpdatePtypeFZ(string DbName, string BelratorValue)
		{
			Dictionary<string, object> param = new Dictionary<string, object>();
			DataTable strRetDt = new DataTable();
			// This deserialization sits outside the try, so malformed JSON throws straight to the
			// caller before any database work starts.
			UpdatePFZ jsonObj = (UpdatePFZ)JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(UpdatePFZ).TypeHandle));
			// param1 is the argument dictionary for the main procedure. It is replaced by new
			// dictionaries for each later insert, so the main procedure's arguments are gone once
			// it has run.
			Dictionary<string, object> param1 = new Dictionary<string, object>();
			try
			{
				// First count check: values from the request pass through EscapeSqlText before
				// they are concatenated between string-table fragments. The first cell of the
				// first result row is parsed with int.Parse; a non-numeric or missing cell throws,
				// and the outer catch rethrows it.
				string[] sqlParts = new string[IntConstants.GetIndex(203756)];
				sqlParts[IntConstants.GetIndex(203760)] = StringTable.GetString(2029717);
				sqlParts[IntConstants.GetIndex(203764)] = EscapeSqlText(IdFormatter.Get(jsonObj));
				sqlParts[IntConstants.GetIndex(203768)] = StringTable.GetString(2028941);
				sqlParts[IntConstants.GetIndex(203772)] = EscapeSqlText(StringConverter.Get(jsonObj));
				sqlParts[IntConstants.GetIndex(203776)] = StringTable.GetString(3626);
				string sql = string.Concat(sqlParts);
				DataTable ds = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(203780)];
				// Above the threshold constant, the method returns message 2027848 before any
				// update, procedure or insert has run.
				if (int.Parse(ds.Rows[IntConstants.GetIndex(203784)][IntConstants.GetIndex(203788)].ToString()) > IntConstants.GetIndex(203792))
				{
					return StringTable.GetString(2027848);
				}
				// serial stays empty when this lookup returns too few rows. It is still passed to
				// the main procedure as the 2029887 argument, so an empty serial reaches the
				// database rather than stopping the update.
				string serial = "";
				sql = string.Concat(StringTable.GetString(2029816), EscapeSqlText(StringConverter.Get(jsonObj)), StringTable.GetString(3626));
				ds = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(203796)];
				if (ds.Rows.Count > IntConstants.GetIndex(203800))
				{
					serial = ds.Rows[IntConstants.GetIndex(203804)][StringTable.GetString(2029887)].ToString();
					string rowText = ds.Rows[IntConstants.GetIndex(203808)][StringTable.GetString(2028447)].ToString();
				}
				// Second count check, built like the first but with the StringConverter value
				// placed in both escaped slots. A result above the threshold returns 2029906,
				// again before any write.
				string[] checkParts = new string[IntConstants.GetIndex(203812)];
				checkParts[IntConstants.GetIndex(203816)] = StringTable.GetString(2027863);
				checkParts[IntConstants.GetIndex(203820)] = EscapeSqlText(StringConverter.Get(jsonObj));
				checkParts[IntConstants.GetIndex(203824)] = StringTable.GetString(2028941);
				checkParts[IntConstants.GetIndex(203828)] = EscapeSqlText(StringConverter.Get(jsonObj));
				checkParts[IntConstants.GetIndex(203832)] = StringTable.GetString(4546);
				sql = string.Concat(checkParts);
				ds = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(203836)];
				if (int.Parse(ds.Rows[IntConstants.GetIndex(203840)][IntConstants.GetIndex(203844)].ToString()) > IntConstants.GetIndex(203848))
				{
					return StringTable.GetString(2029906);
				}
				// Each of the three updates below runs only when its request field, after
				// SingletonHolder116.ToText, is non-empty. All three share the 2029978 fragment
				// and the StringConverter value, and their affected-row counts are discarded.
				if (SingletonHolder116.ToText(IdFormatter.Get(jsonObj)) != "")
				{
					string[] updateParts1 = new string[IntConstants.GetIndex(203852)];
					updateParts1[IntConstants.GetIndex(203856)] = StringTable.GetString(2029921);
					updateParts1[IntConstants.GetIndex(203860)] = EscapeSqlText(IdFormatter.Get(jsonObj));
					updateParts1[IntConstants.GetIndex(203864)] = StringTable.GetString(2029978);
					updateParts1[IntConstants.GetIndex(203868)] = EscapeSqlText(StringConverter.Get(jsonObj));
					updateParts1[IntConstants.GetIndex(203872)] = StringTable.GetString(3626);
					sql = string.Concat(updateParts1);
					int affected1 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
				}
				if (SingletonHolder116.ToText(SharedHolder142.Get(jsonObj)) != "")
				{
					string[] updateParts2 = new string[IntConstants.GetIndex(203876)];
					updateParts2[IntConstants.GetIndex(203880)] = StringTable.GetString(2030015);
					updateParts2[IntConstants.GetIndex(203884)] = EscapeSqlText(SharedHolder142.Get(jsonObj));
					updateParts2[IntConstants.GetIndex(203888)] = StringTable.GetString(2029978);
					updateParts2[IntConstants.GetIndex(203892)] = EscapeSqlText(StringConverter.Get(jsonObj));
					updateParts2[IntConstants.GetIndex(203896)] = StringTable.GetString(3626);
					sql = string.Concat(updateParts2);
					int affected2 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
				}
				if (SingletonHolder116.ToText(InstanceHolder018.Get(jsonObj)) != "")
				{
					string[] updateParts3 = new string[IntConstants.GetIndex(203900)];
					updateParts3[IntConstants.GetIndex(203904)] = StringTable.GetString(2030072);
					updateParts3[IntConstants.GetIndex(203908)] = EscapeSqlText(InstanceHolder018.Get(jsonObj));
					updateParts3[IntConstants.GetIndex(203912)] = StringTable.GetString(2029978);
					updateParts3[IntConstants.GetIndex(203916)] = EscapeSqlText(StringConverter.Get(jsonObj));
					updateParts3[IntConstants.GetIndex(203920)] = StringTable.GetString(3626);
					sql = string.Concat(updateParts3);
					int affected3 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
				}
				string typeValue, typeKey;
				DataTable typeTable;
				string flagValue, modeValue, deleteSql, selectSql;
				DataTable dt;
				// Logging step: runs procedure 1174364 with two arguments, then takes the first
				// cell of its first result row and puts it into a statement that also holds the
				// escaped StringConverter value. The bare catch ignores any failure, including an
				// empty procedure result, and the update goes on.
				try
				{
					param = new Dictionary<string, object>();
					Holder0542.Add(param, StringTable.GetString(1174317), StringTable.GetString(1226557));
					Holder0542.Add(param, StringTable.GetString(1174345), "");
					DataTable procResult = new DataTable();
					procResult = ProcedureExecutor.Run(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1174364), procResult, param));
					string[] logParts = new string[IntConstants.GetIndex(203924)];
					logParts[IntConstants.GetIndex(203928)] = StringTable.GetString(2030127);
					logParts[IntConstants.GetIndex(203932)] = procResult.Rows[IntConstants.GetIndex(203936)][IntConstants.GetIndex(203940)].ToString();
					logParts[IntConstants.GetIndex(203944)] = StringTable.GetString(1174458);
					logParts[IntConstants.GetIndex(203948)] = EscapeSqlText(StringConverter.Get(jsonObj));
					logParts[IntConstants.GetIndex(203952)] = StringTable.GetString(1173964);
					sql = string.Concat(logParts);
					int logged = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
				}
				catch
				{
				}
				// typeKey is never taken from the request: it is one of three string-table entries
				// chosen by Verbena, or empty when Verbena matches none. For example, Verbena
				// equal to entry 14008 selects 2027990, and an empty typeKey still runs the query
				// below.
				typeValue = "";
				typeKey = "";
				if (Verbena.Get(jsonObj) == StringTable.GetString(12982))
				{
					typeKey = StringTable.GetString(2027985);
				}
				else if (Verbena.Get(jsonObj) == StringTable.GetString(14008))
				{
					typeKey = StringTable.GetString(2027990);
				}
				else if (Verbena.Get(jsonObj) == StringTable.GetString(14197))
				{
					typeKey = StringTable.GetString(2028007);
				}
				typeTable = DbHelperSQL.getDataBase(DbName).Query(string.Concat(StringTable.GetString(2028024), typeKey, StringTable.GetString(75))).Tables[IntConstants.GetIndex(203956)];
				// typeValue falls back to entry 12982 both when the query returns too few rows and
				// when the first cell is empty. Otherwise it takes that cell's text.
				if (typeTable.Rows.Count > IntConstants.GetIndex(203960))
				{
					if (typeTable.Rows[IntConstants.GetIndex(203964)][IntConstants.GetIndex(203968)].ToString() != "")
					{
						typeValue = typeTable.Rows[IntConstants.GetIndex(203972)][IntConstants.GetIndex(203976)].ToString();
					}
					else
					{
						typeValue = StringTable.GetString(12982);
					}
				}
				else
				{
					typeValue = StringTable.GetString(12982);
				}
				// Every branch of this block assigns entry 12982, so flagValue ends up as 12982
				// whatever the lengths of the two fields are. Calling Length on a null field would
				// throw here, and the outer catch rethrows it.
				flagValue = StringTable.GetString(12982);
				if (FirstFieldGetter.Get(jsonObj).Length == 0)
				{
					if (SecondFieldGetter.Get(jsonObj).Length == 0)
					{
						flagValue = StringTable.GetString(12982);
					}
					else
					{
						flagValue = StringTable.GetString(12982);
					}
				}
				else if (SecondFieldGetter.Get(jsonObj).Length == 0)
				{
					flagValue = StringTable.GetString(12982);
				}
				else
				{
					flagValue = StringTable.GetString(12982);
				}
				// modeValue starts as entry 39499, and the Set calls run before the comparisons
				// below. Trace: both fields equal 12982 gives 14197; the first equal and the
				// second not gives 14008; only the second equal gives 12982; neither equal leaves
				// 39499.
				modeValue = StringTable.GetString(39499);
				if (SingletonHolder116.ToText(FirstFieldGetter.Get(jsonObj)).Trim() == "")
				{
					SingletonHolder010.Set(jsonObj, StringTable.GetString(12982));
				}
				if (SingletonHolder116.ToText(SecondFieldGetter.Get(jsonObj)).Trim() == "")
				{
					Holder1133.Set(jsonObj, StringTable.GetString(12982));
				}
				if (FirstFieldGetter.Get(jsonObj) == StringTable.GetString(12982))
				{
					if (SecondFieldGetter.Get(jsonObj) == StringTable.GetString(12982))
					{
						modeValue = StringTable.GetString(14197);
					}
					else
					{
						modeValue = StringTable.GetString(14008);
					}
				}
				else if (SecondFieldGetter.Get(jsonObj) == StringTable.GetString(12982))
				{
					modeValue = StringTable.GetString(12982);
				}
				// Main procedure 2030262 receives request fields, derived values and constants
				// through param1. Its catch rethrows, so a failure here ends the method through
				// the outer catch before the delete, lookup or any insert runs.
				try
				{
					Holder0542.Add(param1, StringTable.GetString(248932), StringConverter.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1226544), StringTable.GetString(2028123));
					Holder0542.Add(param1, StringTable.GetString(29112), SharedHolder142.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1226581), ParameterGetter.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(29095), IdFormatter.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1226590), ExtraFieldGetter1.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1226607), SentinelHolder135.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1226616), ExtraFieldGetter2.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1554190), ExtraFieldGetter3.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1554201), ExtraFieldGetter4.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1226644), StringTable.GetString(12982));
					Holder0542.Add(param1, StringTable.GetString(1226663), SentinelHolder130.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1554300), SharedHolder078.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1554319), Holder003.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1554338), FourthFileNameGetter.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1554357), FifthFileNameGetter.Get(jsonObj));
					// When Holder0222 is empty, both 2028134 and 2028157 get entry 39499.
					// Otherwise 2028134 gets Holder0222 and 2028157 gets Holder0353; the test for
					// the second entry checks Holder0222, not Holder0353.
					Holder0542.Add(param1, StringTable.GetString(2028134), (Holder0222.Get(jsonObj) == "") ? StringTable.GetString(39499) : Holder0222.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(2028157), (Holder0222.Get(jsonObj) == "") ? StringTable.GetString(39499) : Holder0353.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1554236), IntConstants.GetIndex(203980));
					Holder0542.Add(param1, StringTable.GetString(1554255), IntConstants.GetIndex(203984));
					Holder0542.Add(param1, StringTable.GetString(1554270), IntConstants.GetIndex(203988));
					Holder0542.Add(param1, StringTable.GetString(29375), Holder019.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(1554287), ParameterGetter.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(2028174), InstanceHolder018.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(2028189), Holder1042.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(2028212), flagValue);
					Holder0542.Add(param1, StringTable.GetString(2028237), IntConstants.GetIndex(203992));
					Holder0542.Add(param1, StringTable.GetString(2028273), modeValue);
					Holder0542.Add(param1, StringTable.GetString(2028297), IntConstants.GetIndex(203996));
					Holder0542.Add(param1, StringTable.GetString(2028314), IntConstants.GetIndex(204000));
					Holder0542.Add(param1, StringTable.GetString(2028327), IntConstants.GetIndex(204004));
					Holder0542.Add(param1, StringTable.GetString(2028344), IntConstants.GetIndex(204008));
					Holder0542.Add(param1, StringTable.GetString(2030190), typeValue);
					Holder0542.Add(param1, StringTable.GetString(2028353), IntConstants.GetIndex(204012));
					Holder0542.Add(param1, StringTable.GetString(2028364), IntConstants.GetIndex(204016));
					Holder0542.Add(param1, StringTable.GetString(2028373), IntConstants.GetIndex(204020));
					Holder0542.Add(param1, StringTable.GetString(2028390), IntConstants.GetIndex(204024));
					Holder0542.Add(param1, StringTable.GetString(2028409), IntConstants.GetIndex(204028));
					Holder0542.Add(param1, StringTable.GetString(2028428), IntConstants.GetIndex(204032));
					Holder0542.Add(param1, StringTable.GetString(2030207), IntConstants.GetIndex(204036));
					Holder0542.Add(param1, StringTable.GetString(2028447), StringTable.GetString(2028464));
					Holder0542.Add(param1, StringTable.GetString(2028485), FirstFieldGetter.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(2028508), SecondFieldGetter.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(2028529), IntConstants.GetIndex(204040));
					Holder0542.Add(param1, StringTable.GetString(2028538), IntConstants.GetIndex(204044));
					Holder0542.Add(param1, StringTable.GetString(2028547), IntConstants.GetIndex(204048));
					Holder0542.Add(param1, StringTable.GetString(2028556), IntConstants.GetIndex(204052));
					Holder0542.Add(param1, StringTable.GetString(2029887), serial);
					Holder0542.Add(param1, StringTable.GetString(1554685), "");
					Holder0542.Add(param1, StringTable.GetString(1554700), "");
					Holder0542.Add(param1, StringTable.GetString(1554715), "");
					Holder0542.Add(param1, StringTable.GetString(1554730), "");
					Holder0542.Add(param1, StringTable.GetString(1554745), "");
					Holder0542.Add(param1, StringTable.GetString(96339), SentinelHolder035.Get(jsonObj));
					Holder0542.Add(param1, StringTable.GetString(2028584), IntConstants.GetIndex(204056));
					Holder0542.Add(param1, StringTable.GetString(2028605), IntConstants.GetIndex(204060));
					Holder0542.Add(param1, StringTable.GetString(2028626), IntConstants.GetIndex(204064));
					Holder0542.Add(param1, StringTable.GetString(2028641), IntConstants.GetIndex(204068));
					Holder0542.Add(param1, StringTable.GetString(2028658), IntConstants.GetIndex(204072));
					Holder0542.Add(param1, StringTable.GetString(2028671), IntConstants.GetIndex(204076));
					Holder0542.Add(param1, StringTable.GetString(2028690), IntConstants.GetIndex(204080));
					Holder0542.Add(param1, StringTable.GetString(2028715), IntConstants.GetIndex(204084));
					Holder0542.Add(param1, StringTable.GetString(2028740), IntConstants.GetIndex(204088));
					Holder0542.Add(param1, StringTable.GetString(2028765), IntConstants.GetIndex(204092));
					Holder0542.Add(param1, StringTable.GetString(2028790), IntConstants.GetIndex(204096));
					Holder0542.Add(param1, StringTable.GetString(2028815), IntConstants.GetIndex(204100));
					Holder0542.Add(param1, StringTable.GetString(2028840), IntConstants.GetIndex(204104));
					Holder0542.Add(param1, StringTable.GetString(2028865), IntConstants.GetIndex(204108));
					Holder0542.Add(param1, StringTable.GetString(2030230), IntConstants.GetIndex(204112));
					Holder0542.Add(param1, StringTable.GetString(2028890), StringTable.GetString(39499));
					Holder0542.Add(param1, StringTable.GetString(2028905), StringTable.GetString(39499));
					Holder0542.Add(param1, StringTable.GetString(2030255), StringTable.GetString(39499));
					strRetDt = ProcedureExecutor.Run(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2030262), strRetDt, param1));
				}
				catch
				{
					throw;
				}
				// Delete keyed on the escaped SentinelHolder035 and StringConverter values. It
				// runs only after the main procedure succeeded, and the deleted count is
				// discarded.
				string[] deleteParts = new string[IntConstants.GetIndex(204116)];
				deleteParts[IntConstants.GetIndex(204120)] = StringTable.GetString(2030281);
				deleteParts[IntConstants.GetIndex(204124)] = EscapeSqlText(SentinelHolder035.Get(jsonObj));
				deleteParts[IntConstants.GetIndex(204128)] = StringTable.GetString(2030336);
				deleteParts[IntConstants.GetIndex(204132)] = EscapeSqlText(StringConverter.Get(jsonObj));
				deleteParts[IntConstants.GetIndex(204136)] = StringTable.GetString(75);
				deleteSql = string.Concat(deleteParts);
				int deleted = DbHelperSQL.getDataBase(DbName).ExecuteSql(deleteSql);
				// dt is looked up by the escaped IdFormatter and SharedHolder142 values. Its first
				// row's cells key every later insert, item update and image write. The image block
				// further down reads dt even when the row-count branch is skipped, and its own
				// catches absorb a missing row.
				string[] selectParts = new string[IntConstants.GetIndex(204140)];
				selectParts[IntConstants.GetIndex(204144)] = StringTable.GetString(1227818);
				selectParts[IntConstants.GetIndex(204148)] = EscapeSqlText(IdFormatter.Get(jsonObj));
				selectParts[IntConstants.GetIndex(204152)] = StringTable.GetString(1227901);
				selectParts[IntConstants.GetIndex(204156)] = EscapeSqlText(SharedHolder142.Get(jsonObj));
				selectParts[IntConstants.GetIndex(204160)] = StringTable.GetString(3626);
				selectSql = string.Concat(selectParts);
				dt = DbHelperSQL.getDataBase(DbName).Query(selectSql).Tables[IntConstants.GetIndex(204164)];
				// The registration steps run only when dt's row count equals the constant. Inside,
				// the insert into 2028987 additionally needs the count query for dt's key to stay
				// at or below its threshold.
				if (dt.Rows.Count == IntConstants.GetIndex(204168))
				{
					string[] countParts = new string[IntConstants.GetIndex(204172)];
					countParts[IntConstants.GetIndex(204176)] = StringTable.GetString(2027863);
					countParts[IntConstants.GetIndex(204180)] = dt.Rows[IntConstants.GetIndex(204184)][IntConstants.GetIndex(204188)].ToString();
					countParts[IntConstants.GetIndex(204192)] = StringTable.GetString(2028941);
					countParts[IntConstants.GetIndex(204196)] = EscapeSqlText(StringConverter.Get(jsonObj));
					countParts[IntConstants.GetIndex(204200)] = StringTable.GetString(4546);
					string countSql = string.Concat(countParts);
					if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(countSql).Tables[IntConstants.GetIndex(204204)].Rows[IntConstants.GetIndex(204208)][IntConstants.GetIndex(204212)].ToString()) <= IntConstants.GetIndex(204216))
					{
						try
						{
							// param1 is rebuilt from scratch so none of the main procedure's
							// arguments leak into this insert. The two field entries use 12982
							// when blank, but the first is tested after ToText and the second
							// against its raw value. A failing insert is ignored.
							param1 = new Dictionary<string, object>();
							Holder0542.Add(param1, StringTable.GetString(2028256), typeValue);
							Holder0542.Add(param1, StringTable.GetString(2028972), dt.Rows[IntConstants.GetIndex(204220)][IntConstants.GetIndex(204224)].ToString());
							Holder0542.Add(param1, StringTable.GetString(2028273), modeValue);
							Holder0542.Add(param1, StringTable.GetString(2028174), InstanceHolder018.Get(jsonObj));
							Holder0542.Add(param1, StringTable.GetString(2028485), (SingletonHolder116.ToText(FirstFieldGetter.Get(jsonObj)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FirstFieldGetter.Get(jsonObj)));
							Holder0542.Add(param1, StringTable.GetString(2028508), (SecondFieldGetter.Get(jsonObj) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(SecondFieldGetter.Get(jsonObj)));
							Holder0542.Add(param1, StringTable.GetString(2028690), StringTable.GetString(39499));
							Holder0542.Add(param1, StringTable.GetString(2028715), StringTable.GetString(39499));
							Holder0542.Add(param1, StringTable.GetString(2028740), StringTable.GetString(39499));
							Holder0542.Add(param1, StringTable.GetString(2028765), StringTable.GetString(39499));
							Holder0542.Add(param1, StringTable.GetString(2028790), StringTable.GetString(39499));
							Holder0542.Add(param1, StringTable.GetString(2028815), StringTable.GetString(39499));
							Holder0542.Add(param1, StringTable.GetString(2028840), StringTable.GetString(39499));
							Holder0542.Add(param1, StringTable.GetString(2028865), StringTable.GetString(39499));
							Holder0542.Add(param1, StringTable.GetString(1554116), "");
							Holder0542.Add(param1, StringTable.GetString(7168), "");
							Holder0542.Add(param1, StringTable.GetString(1226590), "");
							Holder0542.Add(param1, StringTable.GetString(3607), "");
							bool saved = DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2028987), param1);
						}
						catch
						{
						}
					}
					// Item updates for the first field run only when its trimmed length exceeds
					// the constant. If it contains string-table entry 64, it is split on a single
					// separator character and one update runs per item, from the start index up by
					// the step constant; otherwise one update uses the whole field.
					try
					{
						if (FirstFieldGetter.Get(jsonObj).Trim().Length > IntConstants.GetIndex(204228))
						{
							if (FirstFieldGetter.Get(jsonObj).Contains(StringTable.GetString(64)))
							{
								string firstValue = FirstFieldGetter.Get(jsonObj);
								// The separator is a one-element char array whose character comes
								// from a constant. Each split item passes through ToText and
								// EscapeSqlText and appears twice in the statement, next to dt's
								// key cell.
								char[] separators = new char[IntConstants.GetIndex(204232)];
								separators[IntConstants.GetIndex(204236)] = (char)IntConstants.GetIndex(204240);
								string[] firstItems = firstValue.Split(separators);
								int index = IntConstants.GetIndex(204244);
								while (index < firstItems.Length)
								{
									// A fresh DbHelperSQL is fetched for each item. Because the
									// loop shares one try, an exception on any item skips the
									// remaining items and the whole second-field block still runs.
									DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
									string[] itemParts = new string[IntConstants.GetIndex(204248)];
									itemParts[IntConstants.GetIndex(204252)] = StringTable.GetString(2030369);
									itemParts[IntConstants.GetIndex(204256)] = EscapeSqlText(StringConverter.Get(jsonObj));
									itemParts[IntConstants.GetIndex(204260)] = StringTable.GetString(2030446);
									itemParts[IntConstants.GetIndex(204264)] = EscapeSqlText(SingletonHolder116.ToText(firstItems[index]));
									itemParts[IntConstants.GetIndex(204268)] = StringTable.GetString(2030477);
									itemParts[IntConstants.GetIndex(204272)] = dt.Rows[IntConstants.GetIndex(204276)][IntConstants.GetIndex(204280)].ToString();
									itemParts[IntConstants.GetIndex(204284)] = StringTable.GetString(13738);
									itemParts[IntConstants.GetIndex(204288)] = EscapeSqlText(SingletonHolder116.ToText(firstItems[index]));
									itemParts[IntConstants.GetIndex(204292)] = StringTable.GetString(21909);
									int itemUpdated = db.ExecuteNonQuery(string.Concat(itemParts));
									index += IntConstants.GetIndex(204296);
								}
							}
							else
							{
								// The single-value path starts with fragment 2030602 instead of
								// 2030369 used by the split path, but it ends with the same 21909
								// fragment.
								DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
								string[] itemParts = new string[IntConstants.GetIndex(204300)];
								itemParts[IntConstants.GetIndex(204304)] = StringTable.GetString(2030602);
								itemParts[IntConstants.GetIndex(204308)] = EscapeSqlText(StringConverter.Get(jsonObj));
								itemParts[IntConstants.GetIndex(204312)] = StringTable.GetString(2030446);
								itemParts[IntConstants.GetIndex(204316)] = EscapeSqlText(FirstFieldGetter.Get(jsonObj));
								itemParts[IntConstants.GetIndex(204320)] = StringTable.GetString(2030477);
								itemParts[IntConstants.GetIndex(204324)] = dt.Rows[IntConstants.GetIndex(204328)][IntConstants.GetIndex(204332)].ToString();
								itemParts[IntConstants.GetIndex(204336)] = StringTable.GetString(13738);
								itemParts[IntConstants.GetIndex(204340)] = EscapeSqlText(FirstFieldGetter.Get(jsonObj));
								itemParts[IntConstants.GetIndex(204344)] = StringTable.GetString(21909);
								int itemUpdated = db.ExecuteNonQuery(string.Concat(itemParts));
							}
						}
					}
					catch
					{
					}
					// Same item logic for the second field, always with prefix 2030681. Its split
					// path ends with fragment 21909 while the single-value path ends with 97044,
					// so the two paths build different statement endings.
					try
					{
						if (SecondFieldGetter.Get(jsonObj).Trim().Length > IntConstants.GetIndex(204348))
						{
							if (SecondFieldGetter.Get(jsonObj).Contains(StringTable.GetString(64)))
							{
								string secondValue = SecondFieldGetter.Get(jsonObj);
								char[] separators = new char[IntConstants.GetIndex(204352)];
								separators[IntConstants.GetIndex(204356)] = (char)IntConstants.GetIndex(204360);
								string[] secondItems = secondValue.Split(separators);
								int index = IntConstants.GetIndex(204364);
								while (index < secondItems.Length)
								{
									DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
									string[] itemParts = new string[IntConstants.GetIndex(204368)];
									itemParts[IntConstants.GetIndex(204372)] = StringTable.GetString(2030681);
									itemParts[IntConstants.GetIndex(204376)] = EscapeSqlText(StringConverter.Get(jsonObj));
									itemParts[IntConstants.GetIndex(204380)] = StringTable.GetString(2030760);
									itemParts[IntConstants.GetIndex(204384)] = EscapeSqlText(SingletonHolder116.ToText(secondItems[index]));
									itemParts[IntConstants.GetIndex(204388)] = StringTable.GetString(2030789);
									itemParts[IntConstants.GetIndex(204392)] = dt.Rows[IntConstants.GetIndex(204396)][IntConstants.GetIndex(204400)].ToString();
									itemParts[IntConstants.GetIndex(204404)] = StringTable.GetString(13738);
									itemParts[IntConstants.GetIndex(204408)] = EscapeSqlText(SingletonHolder116.ToText(secondItems[index]));
									itemParts[IntConstants.GetIndex(204412)] = StringTable.GetString(21909);
									int itemUpdated = db.ExecuteNonQuery(string.Concat(itemParts));
									index += IntConstants.GetIndex(204416);
								}
							}
							else
							{
								DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
								string[] itemParts = new string[IntConstants.GetIndex(204420)];
								itemParts[IntConstants.GetIndex(204424)] = StringTable.GetString(2030681);
								itemParts[IntConstants.GetIndex(204428)] = EscapeSqlText(StringConverter.Get(jsonObj));
								itemParts[IntConstants.GetIndex(204432)] = StringTable.GetString(2030760);
								itemParts[IntConstants.GetIndex(204436)] = EscapeSqlText(SecondFieldGetter.Get(jsonObj));
								itemParts[IntConstants.GetIndex(204440)] = StringTable.GetString(2030789);
								itemParts[IntConstants.GetIndex(204444)] = dt.Rows[IntConstants.GetIndex(204448)][IntConstants.GetIndex(204452)].ToString();
								itemParts[IntConstants.GetIndex(204456)] = StringTable.GetString(13738);
								itemParts[IntConstants.GetIndex(204460)] = EscapeSqlText(SecondFieldGetter.Get(jsonObj));
								itemParts[IntConstants.GetIndex(204464)] = StringTable.GetString(97044);
								int itemUpdated = db.ExecuteNonQuery(string.Concat(itemParts));
							}
						}
					}
					catch
					{
					}
					// One registration row goes into 2029335. Then up to seven rows go into
					// 2029391, each holding a kind string from the table, the StringConverter
					// value and one request field, and each added only when that field is not "".
					// All share one try, so the first failing insert skips the rest.
					try
					{
						param1 = new Dictionary<string, object>();
						Holder0542.Add(param1, StringTable.GetString(17660), StringConverter.Get(jsonObj));
						bool registered = DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2029335), param1);
						if (Holder0222.Get(jsonObj) != "")
						{
							param1 = new Dictionary<string, object>();
							Holder0542.Add(param1, StringTable.GetString(2029368), StringTable.GetString(1173423));
							Holder0542.Add(param1, StringTable.GetString(277953), StringConverter.Get(jsonObj));
							Holder0542.Add(param1, StringTable.GetString(3666), Holder0222.Get(jsonObj));
							bool added = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), param1);
						}
						if (SharedHolder078.Get(jsonObj) != "")
						{
							param1 = new Dictionary<string, object>();
							Holder0542.Add(param1, StringTable.GetString(2029368), StringTable.GetString(2029424));
							Holder0542.Add(param1, StringTable.GetString(277953), StringConverter.Get(jsonObj));
							Holder0542.Add(param1, StringTable.GetString(3666), SharedHolder078.Get(jsonObj));
							bool added = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), param1);
						}
						if (Holder003.Get(jsonObj) != "")
						{
							param1 = new Dictionary<string, object>();
							Holder0542.Add(param1, StringTable.GetString(2029368), StringTable.GetString(2029435));
							Holder0542.Add(param1, StringTable.GetString(277953), StringConverter.Get(jsonObj));
							Holder0542.Add(param1, StringTable.GetString(3666), Holder003.Get(jsonObj));
							bool added = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), param1);
						}
						if (FourthFileNameGetter.Get(jsonObj) != "")
						{
							param1 = new Dictionary<string, object>();
							Holder0542.Add(param1, StringTable.GetString(2029368), StringTable.GetString(2029446));
							Holder0542.Add(param1, StringTable.GetString(277953), StringConverter.Get(jsonObj));
							Holder0542.Add(param1, StringTable.GetString(3666), FourthFileNameGetter.Get(jsonObj));
							bool added = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), param1);
						}
						if (FifthFileNameGetter.Get(jsonObj) != "")
						{
							param1 = new Dictionary<string, object>();
							Holder0542.Add(param1, StringTable.GetString(2029368), StringTable.GetString(2029457));
							Holder0542.Add(param1, StringTable.GetString(277953), StringConverter.Get(jsonObj));
							Holder0542.Add(param1, StringTable.GetString(3666), FifthFileNameGetter.Get(jsonObj));
							bool added = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), param1);
						}
						if (InstanceHolder01.Get(jsonObj) != "")
						{
							param1 = new Dictionary<string, object>();
							Holder0542.Add(param1, StringTable.GetString(2029368), StringTable.GetString(2029468));
							Holder0542.Add(param1, StringTable.GetString(277953), StringConverter.Get(jsonObj));
							Holder0542.Add(param1, StringTable.GetString(3666), InstanceHolder01.Get(jsonObj));
							bool added = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), param1);
						}
						if (EighthFileNameGetter.Get(jsonObj) != "")
						{
							param1 = new Dictionary<string, object>();
							Holder0542.Add(param1, StringTable.GetString(2029368), StringTable.GetString(2030910));
							Holder0542.Add(param1, StringTable.GetString(277953), StringConverter.Get(jsonObj));
							Holder0542.Add(param1, StringTable.GetString(3666), EighthFileNameGetter.Get(jsonObj));
							bool added = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), param1);
						}
						if (Holder1273.Get(jsonObj) != "")
						{
							param1 = new Dictionary<string, object>();
							Holder0542.Add(param1, StringTable.GetString(2029368), StringTable.GetString(2029479));
							Holder0542.Add(param1, StringTable.GetString(277953), StringConverter.Get(jsonObj));
							Holder0542.Add(param1, StringTable.GetString(3666), Holder1273.Get(jsonObj));
							bool added = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), param1);
						}
					}
					catch
					{
					}
				}
				// The image step runs only when Holder1023 is non-empty, whether or not the
				// registration branch ran. Invalid base64 raises FormatException, and a non-Bitmap
				// result from CreateImage raises InvalidCastException. Both are caught by the
				// empty catch after this try.
				if (Holder1023.Get(jsonObj) != "")
				{
					try
					{
						System.Drawing.Bitmap image = (System.Drawing.Bitmap)ScopedHolder045.CreateImage(new MemoryStream(Convert.FromBase64String(Holder1023.Get(jsonObj))));
						// The folder under the application base directory is created if missing
						// before the image is saved. Directory.CreateDirectory also creates any
						// missing parent directories.
						string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
						if (!Directory.Exists(folder))
						{
							DirectoryInfo directory = Directory.CreateDirectory(folder);
						}
						// filePath, which is read back below, and the save path at the image.Save
						// call are composed from different string-table fragments. Both carry the
						// FileNamePart forms of the SharedHolder142 and IdFormatter values and
						// suffix 1224127.
						string[] pathParts = new string[IntConstants.GetIndex(204468)];
						pathParts[IntConstants.GetIndex(204472)] = AppDomain.CurrentDomain.BaseDirectory;
						pathParts[IntConstants.GetIndex(204476)] = StringTable.GetString(1224075);
						pathParts[IntConstants.GetIndex(204480)] = FileNamePart(SharedHolder142.Get(jsonObj));
						pathParts[IntConstants.GetIndex(204484)] = FileNamePart(IdFormatter.Get(jsonObj));
						pathParts[IntConstants.GetIndex(204488)] = StringTable.GetString(1224127);
						string filePath = string.Concat(pathParts);
						string fileName = string.Concat(StringTable.GetString(1224136), FileNamePart(SharedHolder142.Get(jsonObj)), FileNamePart(IdFormatter.Get(jsonObj)), StringTable.GetString(1224127));
						image.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
						// The bitmap is disposed before the file stream opens, so the image object
						// holds no file handle when the bytes are read back.
						image.Dispose();
						FileStream stream = new FileStream(filePath, (FileMode)IntConstants.GetIndex(204492));
						byte[] bytes;
						using (stream)
						using (var reader = StreamReaderFactory.Create(stream))
						{
							// The checked cast throws OverflowException for a stream longer than
							// int.MaxValue bytes, and the enclosing catch ignores it. The array is
							// then replaced by whatever ReadBytes returns for that length.
							bytes = new byte[checked((int)Sage.GetLength(stream))];
							bytes = reader.ReadBytes(Convert.ToInt32(Sage.GetLength(stream)));
						}
						// The object[] parts let int constants be concatenated directly, since
						// string.Concat(object[]) converts each element to text. When an image row
						// already exists for dt's key, an update statement is built; otherwise an
						// insert is formatted with the key, a flag constant and the current local
						// time.
						try
						{
							object[] queryParts = new object[IntConstants.GetIndex(204496)];
							queryParts[IntConstants.GetIndex(204500)] = StringTable.GetString(1224167);
							queryParts[IntConstants.GetIndex(204504)] = dt.Rows[IntConstants.GetIndex(204508)][IntConstants.GetIndex(204512)].ToString();
							queryParts[IntConstants.GetIndex(204516)] = StringTable.GetString(1224268);
							queryParts[IntConstants.GetIndex(204520)] = IntConstants.GetIndex(204524);
							queryParts[IntConstants.GetIndex(204528)] = StringTable.GetString(4546);
							string imageSql = string.Concat(queryParts);
							if (DbHelperSQL.getDataBase(DbName).Query(imageSql).Tables[IntConstants.GetIndex(204532)].Rows.Count > IntConstants.GetIndex(204536))
							{
								object[] updateParts = new object[IntConstants.GetIndex(204540)];
								updateParts[IntConstants.GetIndex(204544)] = StringTable.GetString(1224303);
								updateParts[IntConstants.GetIndex(204548)] = dt.Rows[IntConstants.GetIndex(204552)][IntConstants.GetIndex(204556)].ToString();
								updateParts[IntConstants.GetIndex(204560)] = StringTable.GetString(1224430);
								updateParts[IntConstants.GetIndex(204564)] = IntConstants.GetIndex(204568);
								updateParts[IntConstants.GetIndex(204572)] = StringTable.GetString(4546);
								imageSql = string.Concat(updateParts);
							}
							else
							{
								string insertFormat = StringTable.GetString(1224465);
								string key = dt.Rows[IntConstants.GetIndex(204576)][IntConstants.GetIndex(204580)].ToString();
								object flag = IntConstants.GetIndex(204584);
								DateTime now = DateTime.Now;
								imageSql = SqlFormatter.Format(insertFormat, key, flag, DateFormatter.Format(ref now));
							}
							// The file bytes travel with the statement through this
							// ExecuteNonQuery overload instead of being concatenated into the
							// text. A failure here is ignored by the inner catch.
							int stored = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, bytes);
						}
						catch
						{
						}
					}
					catch (Exception)
					{
					}
					// This second store decodes the base64 text again, so it runs even if the file
					// step above failed. It first deletes the rows for dt's key and then inserts
					// the bytes through a SqlParameter named by entry 3258. Any failure, including
					// a missing dt row, is ignored.
					try
					{
						byte[] imageBytes = Convert.FromBase64String(Holder1023.Get(jsonObj));
						SqlParameter[] parameters = new SqlParameter[IntConstants.GetIndex(204588)];
						parameters[IntConstants.GetIndex(204592)] = ParameterFactory.Create(StringTable.GetString(3258), imageBytes);
						sql = string.Concat(StringTable.GetString(2029492), dt.Rows[IntConstants.GetIndex(204596)][IntConstants.GetIndex(204600)].ToString(), StringTable.GetString(97044));
						int removed = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
						string[] insertParts = new string[IntConstants.GetIndex(204604)];
						insertParts[IntConstants.GetIndex(204608)] = StringTable.GetString(2029579);
						insertParts[IntConstants.GetIndex(204612)] = dt.Rows[IntConstants.GetIndex(204616)][IntConstants.GetIndex(204620)].ToString();
						insertParts[IntConstants.GetIndex(204624)] = StringTable.GetString(2029652);
						insertParts[IntConstants.GetIndex(204628)] = dt.Rows[IntConstants.GetIndex(204632)][IntConstants.GetIndex(204636)].ToString();
						insertParts[IntConstants.GetIndex(204640)] = StringTable.GetString(75);
						sql = string.Concat(insertParts);
						int inserted = DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(sql), parameters);
					}
					catch
					{
					}
				}
			}
			catch
			{
				throw;
			}
			// The success message is reached only when neither count check returned and every
			// uncaught failure came from a step wrapped in an empty catch. Exceptions from the
			// checks, the main procedure, the delete or the dt lookup are rethrown by the catch
			// above.
			return StringTable.GetString(1179186);
		}
	}
}
