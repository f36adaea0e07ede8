/*
 * Implements BillReportService members that read and write a database chosen by name through
 * DbHelperSQL.getDataBase. InsertPtype turns JSON into an InsertP and returns early when a check
 * query's result exceeds a limit. Otherwise it sends a large field set to a stored procedure, then
 * looks up the saved row and uses its cells as the key for linked rows, extra values and an
 * optional picture. GetFZFZGetBillCourse and GetATypeTotalReport assemble report SQL from
 * StringTable fragments plus optional escaped conditions and return the filled DataTable.
 * InsertVipCard sends an InsertVip to another stored procedure and falls back to a select when
 * that yields no row. SQL text and column names are looked up in StringTable and most indexes and
 * limits in IntConstants, so changing those tables changes the statements.
 */
using Model;
using Model.JsonClass;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// Inherits BillReportService and overrides four of its members. It declares no fields: every
	/// statement gets its helper through DbHelperSQL.getDataBase(DbName), and GetATypeTotalReport
	/// passes the base-class values PNum, BNum, KNum, SNum and ENum to Fuchsia.Load by reference.
	/// </summary>
	internal class PhoneBillingService : BillReportService
	{
		/// <summary>
		/// Does no setup of its own.
		/// </summary>
		public PhoneBillingService()
		{
		}

		/// <summary>
		/// Returns one of two StringTable messages when a check trips; otherwise returns a cell of
		/// the row found after the stored procedure runs. The work runs in stages: checks, default
		/// and state selection, the procedure call, a lookup of the saved row, then linked inserts,
		/// optional extra values and an optional picture, all keyed by cells of that row.
		/// </summary>
		public override string InsertPtype(string DbName, string BelratorValue)
		{
			// Passed to RunProcedure only as the container for its result.
			DataTable table = new DataTable();
			// Deserialization sits outside every try block, so malformed JSON in BelratorValue
			// throws out of this method before any query runs.
			// Type.GetTypeFromHandle(typeof(InsertP).TypeHandle) resolves to typeof(InsertP).
			InsertP item = (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(InsertP).TypeHandle));
			// Reused for several statements. It is replaced by a new dictionary before each later
			// insert, so keys meant for the stored procedure are not passed on to those inserts.
			Dictionary<string, object> fields = new Dictionary<string, object>();
			// Any exception in the two checks is caught here, for instance a result that int.Parse
			// cannot read. The method then carries on as if neither check had found a match.
			try
			{
				// The check runs only when the Holder0923 value, turned into text by
				// SingletonHolder116.ToText, is non-empty; a blank value skips it.
				if (SingletonHolder116.ToText(Holder0923.Get(item)) != "")
				{
					// The value goes through EscapeSqlText and is placed between two StringTable
					// fragments to form the query text.
					string codeQuery = string.Concat(StringTable.GetString(2027741), EscapeSqlText(SingletonHolder116.ToText(Holder0923.Get(item))), StringTable.GetString(4546));
					// One cell of the result is parsed as an integer and compared with a limit
					// from IntConstants. A result above the limit ends the method with a message
					// before anything is written.
					if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(codeQuery).Tables[IntConstants.GetIndex(219460)].Rows[IntConstants.GetIndex(219464)][IntConstants.GetIndex(219468)].ToString()) > IntConstants.GetIndex(219472))
					{
						return StringTable.GetString(2087565);
					}
				}
				// Follows the same pattern as the check above but is keyed on the
				// InsertOriginReader value and returns a different message. The raw value, not its
				// ToText form, is passed to EscapeSqlText.
				if (SingletonHolder116.ToText(InsertOriginReader.Get(item)) != "")
				{
					string nameQuery = string.Concat(StringTable.GetString(2027863), EscapeSqlText(InsertOriginReader.Get(item)), StringTable.GetString(151464));
					if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(nameQuery).Tables[IntConstants.GetIndex(219476)].Rows[IntConstants.GetIndex(219480)][IntConstants.GetIndex(219484)].ToString()) > IntConstants.GetIndex(219488))
					{
						return StringTable.GetString(2027958);
					}
				}
			}
			catch
			{
			}
			// defaultStore ends up as either a non-empty cell from the settings query or
			// GetString(12982).
			string defaultStore = "";
			string billType = "";
			// billType picks one of three query fragments, depending on whether the
			// InstanceHolder027 value equals GetString(12982), GetString(14008) or
			// GetString(14197). Any other value leaves it empty, and the empty string is spliced
			// into the query.
			if (InstanceHolder027.Get(item) == StringTable.GetString(12982))
			{
				billType = StringTable.GetString(2027985);
			}
			else if (InstanceHolder027.Get(item) == StringTable.GetString(14008))
			{
				billType = StringTable.GetString(2027990);
			}
			else if (InstanceHolder027.Get(item) == StringTable.GetString(14197))
			{
				billType = StringTable.GetString(2028007);
			}
			// billType can only hold one of three StringTable fragments or the empty string, so it
			// is spliced between the two fragments as it stands.
			DataTable settings = DbHelperSQL.getDataBase(DbName).Query(string.Concat(StringTable.GetString(2028024), billType, StringTable.GetString(75))).Tables[IntConstants.GetIndex(219492)];
			// Example: no rows, or a row whose chosen cell is empty, both give defaultStore =
			// GetString(12982). Otherwise the cell text is used verbatim.
			if (settings.Rows.Count > IntConstants.GetIndex(219496))
			{
				if (settings.Rows[IntConstants.GetIndex(219500)][IntConstants.GetIndex(219504)].ToString() != "")
				{
					defaultStore = settings.Rows[IntConstants.GetIndex(219508)][IntConstants.GetIndex(219512)].ToString();
				}
				else
				{
					defaultStore = StringTable.GetString(12982);
				}
			}
			else
			{
				defaultStore = StringTable.GetString(12982);
			}
			// state starts as GetString(39499) and is replaced below according to the two
			// normalised values.
			string state = StringTable.GetString(39499);
			// An empty or whitespace-only value causes GetString(12982) to be written through
			// TypeSetter, and likewise for the next value through TypeSetter2, before the
			// comparisons below.
			if (SingletonHolder116.ToText(SingletonHolder039.Get(item)).Trim() == "")
			{
				TypeSetter.Set(item, StringTable.GetString(12982));
			}
			if (SingletonHolder116.ToText(FieldAccessor2.Get(item)).Trim() == "")
			{
				TypeSetter2.Set(item, StringTable.GetString(12982));
			}
			// There are four cases. Both values equal GetString(12982) gives GetString(14197).
			// Only the SingletonHolder039 value equal gives GetString(14008). Only the
			// FieldAccessor2 value equal gives GetString(12982). Neither equal leaves
			// GetString(39499).
			if (SingletonHolder039.Get(item) == StringTable.GetString(12982))
			{
				if (FieldAccessor2.Get(item) == StringTable.GetString(12982))
				{
					state = StringTable.GetString(14197);
				}
				else
				{
					state = StringTable.GetString(14008);
				}
			}
			else if (FieldAccessor2.Get(item) == StringTable.GetString(12982))
			{
				state = StringTable.GetString(12982);
			}
			// Each Holder0542.Put call receives fields, a key taken from StringTable and a value.
			// The set of keys built here is what the stored procedure receives, so adding,
			// removing or renaming a key changes what it gets. Values are item values, the
			// computed defaultStore and state, timestamps, or fixed StringTable constants and
			// empty strings.
			Holder0542.Put(fields, StringTable.GetString(1235337), SentinelHolder085.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1226544), StringTable.GetString(2028123));
			Holder0542.Put(fields, StringTable.GetString(29112), AlphaHolder.Get(item));
			// AddressAccessor is read again further down under another key, so one input feeds two
			// entries.
			Holder0542.Put(fields, StringTable.GetString(1226581), AddressAccessor.Get(item));
			Holder0542.Put(fields, StringTable.GetString(29095), Holder0923.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1226590), ContactNameAccessor.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1226607), Holder0152.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1226616), Holder022.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1554190), Holder072.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1554201), InstanceHolder022.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1226644), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(1226663), FaxNumberAccessor.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1554300), FieldAccessor.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1554319), AddressGetter.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1554338), InstanceHolder25.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1554357), Holder104.Get(item));
			// Only an exact empty string is replaced by GetString(39499). Any other value passes
			// through unchanged, including whitespace or null.
			Holder0542.Put(fields, StringTable.GetString(2028134), (Holder0893.Get(item) == "") ? StringTable.GetString(39499) : Holder0893.Get(item));
			Holder0542.Put(fields, StringTable.GetString(2028157), (Holder1383.Get(item) == "") ? StringTable.GetString(39499) : Holder1383.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1554236), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(1554255), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(1554270), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(29375), Holder0942.Get(item));
			Holder0542.Put(fields, StringTable.GetString(1554287), AddressAccessor.Get(item));
			Holder0542.Put(fields, StringTable.GetString(2028174), InsertOriginReader.Get(item));
			Holder0542.Put(fields, StringTable.GetString(2028189), Holder065.Get(item));
			Holder0542.Put(fields, StringTable.GetString(2028212), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(2028237), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028256), defaultStore);
			Holder0542.Put(fields, StringTable.GetString(2028273), state);
			Holder0542.Put(fields, StringTable.GetString(2028282), "");
			Holder0542.Put(fields, StringTable.GetString(2028297), "");
			Holder0542.Put(fields, StringTable.GetString(2028314), "");
			Holder0542.Put(fields, StringTable.GetString(2028327), "");
			Holder0542.Put(fields, StringTable.GetString(2028344), "");
			Holder0542.Put(fields, StringTable.GetString(2028353), "");
			Holder0542.Put(fields, StringTable.GetString(2028364), "");
			Holder0542.Put(fields, StringTable.GetString(2028373), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(2028390), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(2028409), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(2028428), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(3875), "");
			// This entry is the current local time moved forward by a day count from
			// IntConstants.GetDouble, formatted with the StringTable pattern GetString(94773).
			string dueKey = StringTable.GetString(2028447);
			DateTime now = DateTime.Now;
			// DateRefSetter.AddDays receives now by reference, and its result is assigned back to
			// now.
			now = DateRefSetter.AddDays(ref now, IntConstants.GetDouble(219516));
			Holder0542.Put(fields, dueKey, ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
			// These two entries carry the values after the blank replacement above, not the raw
			// input.
			Holder0542.Put(fields, StringTable.GetString(2028485), SingletonHolder039.Get(item));
			Holder0542.Put(fields, StringTable.GetString(2028508), FieldAccessor2.Get(item));
			Holder0542.Put(fields, StringTable.GetString(2028529), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028538), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028547), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028556), StringTable.GetString(39499));
			string createdKey = StringTable.GetString(2028565);
			// now still holds the shifted date, so it is reset to the current time before the
			// creation entry is formatted. Without this reset, that entry would carry the shifted
			// date.
			now = DateTime.Now;
			Holder0542.Put(fields, createdKey, ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
			Holder0542.Put(fields, StringTable.GetString(96339), AmountValueReader.Get(item));
			Holder0542.Put(fields, StringTable.GetString(2028584), StringTable.GetString(14197));
			Holder0542.Put(fields, StringTable.GetString(1554685), "");
			Holder0542.Put(fields, StringTable.GetString(1554700), "");
			Holder0542.Put(fields, StringTable.GetString(1554715), "");
			Holder0542.Put(fields, StringTable.GetString(1554730), "");
			Holder0542.Put(fields, StringTable.GetString(1554745), "");
			Holder0542.Put(fields, StringTable.GetString(2028605), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028626), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(2028641), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(2028658), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(2028671), StringTable.GetString(12982));
			Holder0542.Put(fields, StringTable.GetString(2028690), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028715), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028740), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028765), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028790), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028815), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028840), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2028865), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084685), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084710), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084737), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084764), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084791), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084818), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084845), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084872), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084899), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084926), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084959), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2084988), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2085005), StringTable.GetString(889));
			Holder0542.Put(fields, StringTable.GetString(2085028), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2085326), "");
			Holder0542.Put(fields, StringTable.GetString(2085339), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2085358), StringTable.GetString(2085393));
			Holder0542.Put(fields, StringTable.GetString(2085414), "");
			Holder0542.Put(fields, StringTable.GetString(1687880), "");
			Holder0542.Put(fields, StringTable.GetString(2085435), "");
			Holder0542.Put(fields, StringTable.GetString(2085450), "");
			Holder0542.Put(fields, StringTable.GetString(2085463), "");
			Holder0542.Put(fields, StringTable.GetString(2085478), "");
			Holder0542.Put(fields, StringTable.GetString(2085501), "");
			Holder0542.Put(fields, StringTable.GetString(1493044), "");
			Holder0542.Put(fields, StringTable.GetString(2085520), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(2085533), StringTable.GetString(39499));
			Holder0542.Put(fields, StringTable.GetString(4229), StringTable.GetString(39499));
			// Runs the stored procedure named by GetString(2028922) with the collected fields, and
			// ProcedureExecutor.ToTable turns the result into a DataTable. A failure here is not
			// caught, so it leaves the method before any linked rows are written.
			table = ProcedureExecutor.ToTable(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2028922), table, fields));
			// Builds a lookup from five pieces: a fragment, the Holder0923 value, a fragment, the
			// AlphaHolder value and a closing fragment. Quoting is done inline here: null becomes
			// an empty string and each single quote is doubled, so a'b becomes a''b.
			string[] lookupParts = new string[IntConstants.GetIndex(219524)];
			lookupParts[IntConstants.GetIndex(219528)] = StringTable.GetString(1227818);
			lookupParts[IntConstants.GetIndex(219532)] = (Holder0923.Get(item) ?? "").Replace("'", "''");
			lookupParts[IntConstants.GetIndex(219536)] = StringTable.GetString(1227901);
			lookupParts[IntConstants.GetIndex(219540)] = (AlphaHolder.Get(item) ?? "").Replace("'", "''");
			lookupParts[IntConstants.GetIndex(219544)] = StringTable.GetString(3626);
			string lookupSql = string.Concat(lookupParts);
			// saved holds the rows found for those two values. Its cells supply the identifier
			// used by every later statement and also the return value.
			DataTable saved = DbHelperSQL.getDataBase(DbName).Query(lookupSql).Tables[IntConstants.GetIndex(219548)];
			// Linked rows, extra values and the picture are written only when the row count equals
			// a value from IntConstants. Otherwise the method goes straight to returning a cell of
			// saved.
			if (saved.Rows.Count == IntConstants.GetIndex(219552))
			{
				// This second check fills the query with two cells of saved, each passed through
				// EscapeSqlText. The linked row is inserted only when the parsed result is at or
				// below an IntConstants limit.
				string[] checkParts = new string[IntConstants.GetIndex(219556)];
				checkParts[IntConstants.GetIndex(219560)] = StringTable.GetString(2027863);
				checkParts[IntConstants.GetIndex(219564)] = EscapeSqlText(saved.Rows[IntConstants.GetIndex(219568)][IntConstants.GetIndex(219572)].ToString());
				checkParts[IntConstants.GetIndex(219576)] = StringTable.GetString(2028941);
				checkParts[IntConstants.GetIndex(219580)] = EscapeSqlText(saved.Rows[IntConstants.GetIndex(219584)][IntConstants.GetIndex(219588)].ToString());
				checkParts[IntConstants.GetIndex(219592)] = StringTable.GetString(4546);
				string checkSql = string.Concat(checkParts);
				if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(checkSql).Tables[IntConstants.GetIndex(219596)].Rows[IntConstants.GetIndex(219600)][IntConstants.GetIndex(219604)].ToString()) <= IntConstants.GetIndex(219608))
				{
					try
					{
						// A new dictionary, so this insert receives only the keys listed here.
						fields = new Dictionary<string, object>();
						Holder0542.Put(fields, StringTable.GetString(2028256), defaultStore);
						Holder0542.Put(fields, StringTable.GetString(2028972), saved.Rows[IntConstants.GetIndex(219612)][IntConstants.GetIndex(219616)].ToString());
						Holder0542.Put(fields, StringTable.GetString(2028273), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2028174), InsertOriginReader.Get(item));
						// Blank values fall back to GetString(12982) again. The first comparison
						// uses the ToText form, while the second compares the raw FieldAccessor2
						// value with the empty string.
						Holder0542.Put(fields, StringTable.GetString(2028485), (SingletonHolder116.ToText(SingletonHolder039.Get(item)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(SingletonHolder039.Get(item)));
						Holder0542.Put(fields, StringTable.GetString(2028508), (FieldAccessor2.Get(item) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FieldAccessor2.Get(item)));
						Holder0542.Put(fields, StringTable.GetString(2028690), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2028715), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2028740), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2028765), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2028790), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2028815), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2028840), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2028865), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2084685), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2084710), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2084737), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2084764), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2084791), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2084818), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2084845), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(2084872), StringTable.GetString(39499));
						Holder0542.Put(fields, StringTable.GetString(1554116), "");
						Holder0542.Put(fields, StringTable.GetString(7168), "");
						Holder0542.Put(fields, StringTable.GetString(2085556), StringTable.GetString(39499));
						// Inserts into the table named by GetString(2028987). Any exception is
						// caught, and the method continues with the linking steps.
						DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2028987), fields);
					}
					catch
					{
					}
				}
				// Each linking block has its own try, so an exception in the first does not stop
				// the second, for instance a null value reaching Trim.
				try
				{
					// Runs only when the trimmed value is longer than an IntConstants limit. If
					// the value contains GetString(64), it is split on a character from
					// IntConstants and one statement runs per piece; otherwise the whole value
					// goes into a single statement.
					if (SingletonHolder039.Get(item).Trim().Length > IntConstants.GetIndex(219620))
					{
						if (SingletonHolder039.Get(item).Contains(StringTable.GetString(64)))
						{
							string typeList = SingletonHolder039.Get(item);
							char[] separators = new char[IntConstants.GetIndex(219624)];
							separators[IntConstants.GetIndex(219628)] = (char)IntConstants.GetIndex(219632);
							// string.Split keeps empty entries, so adjacent or trailing separators
							// produce pieces that each still get a statement. Three pieces mean
							// three ExecuteNonQuery calls.
							string[] typeIds = typeList.Split(separators);
							int index = IntConstants.GetIndex(219636);
							while (index < (int)typeIds.Length)
							{
								// DbHelperSQL.getDataBase is called again on each pass of the
								// loop.
								DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
								string[] linkParts = new string[IntConstants.GetIndex(219640)];
								linkParts[IntConstants.GetIndex(219644)] = StringTable.GetString(2029020);
								// The saved cell is concatenated as it stands, while the piece
								// goes through ToText and EscapeSqlText.
								linkParts[IntConstants.GetIndex(219648)] = saved.Rows[IntConstants.GetIndex(219652)][IntConstants.GetIndex(219656)].ToString();
								linkParts[IntConstants.GetIndex(219660)] = StringTable.GetString(13738);
								linkParts[IntConstants.GetIndex(219664)] = EscapeSqlText(SingletonHolder116.ToText(typeIds[index]));
								linkParts[IntConstants.GetIndex(219668)] = StringTable.GetString(2029170);
								helper.ExecuteNonQuery(string.Concat(linkParts));
								index += IntConstants.GetIndex(219672);
							}
						}
						else
						{
							DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
							string[] linkParts = new string[IntConstants.GetIndex(219676)];
							linkParts[IntConstants.GetIndex(219680)] = StringTable.GetString(2029020);
							linkParts[IntConstants.GetIndex(219684)] = saved.Rows[IntConstants.GetIndex(219688)][IntConstants.GetIndex(219692)].ToString();
							linkParts[IntConstants.GetIndex(219696)] = StringTable.GetString(13738);
							linkParts[IntConstants.GetIndex(219700)] = EscapeSqlText(SingletonHolder039.Get(item));
							linkParts[IntConstants.GetIndex(219704)] = StringTable.GetString(2029170);
							helper.ExecuteNonQuery(string.Concat(linkParts));
						}
					}
				}
				catch
				{
				}
				// Has the same shape as the block above, but is built from the FieldAccessor2
				// value and the GetString(2029189) opening fragment instead of GetString(2029020).
				try
				{
					if (FieldAccessor2.Get(item).Trim().Length > IntConstants.GetIndex(219708))
					{
						if (FieldAccessor2.Get(item).Contains(StringTable.GetString(64)))
						{
							string areaList = FieldAccessor2.Get(item);
							char[] separators = new char[IntConstants.GetIndex(219712)];
							separators[IntConstants.GetIndex(219716)] = (char)IntConstants.GetIndex(219720);
							string[] areaIds = areaList.Split(separators);
							int index = IntConstants.GetIndex(219724);
							while (index < (int)areaIds.Length)
							{
								DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
								string[] linkParts = new string[IntConstants.GetIndex(219728)];
								linkParts[IntConstants.GetIndex(219732)] = StringTable.GetString(2029189);
								linkParts[IntConstants.GetIndex(219736)] = saved.Rows[IntConstants.GetIndex(219740)][IntConstants.GetIndex(219744)].ToString();
								linkParts[IntConstants.GetIndex(219748)] = StringTable.GetString(13738);
								linkParts[IntConstants.GetIndex(219752)] = EscapeSqlText(SingletonHolder116.ToText(areaIds[index]));
								linkParts[IntConstants.GetIndex(219756)] = StringTable.GetString(2029170);
								helper.ExecuteNonQuery(string.Concat(linkParts));
								index += IntConstants.GetIndex(219760);
							}
						}
						else
						{
							DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
							string[] linkParts = new string[IntConstants.GetIndex(219764)];
							linkParts[IntConstants.GetIndex(219768)] = StringTable.GetString(2029189);
							linkParts[IntConstants.GetIndex(219772)] = saved.Rows[IntConstants.GetIndex(219776)][IntConstants.GetIndex(219780)].ToString();
							linkParts[IntConstants.GetIndex(219784)] = StringTable.GetString(13738);
							linkParts[IntConstants.GetIndex(219788)] = EscapeSqlText(FieldAccessor2.Get(item));
							linkParts[IntConstants.GetIndex(219792)] = StringTable.GetString(2029170);
							helper.ExecuteNonQuery(string.Concat(linkParts));
						}
					}
				}
				catch
				{
				}
				// The defaults query takes no input. When it returns rows, one cell is inserted
				// through InsertData together with a fixed StringTable value; that cell is
				// addressed by the column name GetString(1174345) rather than by position.
				// Failures are caught.
				string defaultsSql = StringTable.GetString(2085587);
				DataTable defaults = DbHelperSQL.getDataBase(DbName).Query(defaultsSql).Tables[IntConstants.GetIndex(219796)];
				if (defaults.Rows.Count > IntConstants.GetIndex(219800))
				{
					try
					{
						fields = new Dictionary<string, object>();
						Holder0542.Put(fields, StringTable.GetString(1552303), StringTable.GetString(39968));
						Holder0542.Put(fields, StringTable.GetString(2085682), defaults.Rows[IntConstants.GetIndex(219804)][StringTable.GetString(1174345)].ToString());
						DbHelperSQL.getDataBase(DbName).InsertData(StringTable.GetString(2085703), fields);
					}
					catch
					{
					}
				}
				// This insert, keyed only by a cell of saved, has no try. An exception here
				// reaches the caller after the earlier writes have already been made.
				fields = new Dictionary<string, object>();
				Holder0542.Put(fields, StringTable.GetString(17660), saved.Rows[IntConstants.GetIndex(219808)][IntConstants.GetIndex(219812)].ToString());
				DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2029335), fields);
				// Eight optional blocks follow, one each for the Holder0893, FieldAccessor,
				// AddressGetter, InstanceHolder25, Holder104, CountryGetter, SharedSlot134 and
				// CreditLimitAccessor values. Each calls Insert on the GetString(2029391) table
				// with the same three keys: a kind constant that differs per block, the saved
				// identifier, and the value. A block is skipped only when the value is exactly the
				// empty string, so null passes the test.
				if (Holder0893.Get(item) != "")
				{
					fields = new Dictionary<string, object>();
					Holder0542.Put(fields, StringTable.GetString(2029368), StringTable.GetString(1173423));
					Holder0542.Put(fields, StringTable.GetString(277953), saved.Rows[IntConstants.GetIndex(219816)][IntConstants.GetIndex(219820)].ToString());
					Holder0542.Put(fields, StringTable.GetString(3666), Holder0893.Get(item));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fields);
				}
				if (FieldAccessor.Get(item) != "")
				{
					fields = new Dictionary<string, object>();
					Holder0542.Put(fields, StringTable.GetString(2029368), StringTable.GetString(2029424));
					Holder0542.Put(fields, StringTable.GetString(277953), saved.Rows[IntConstants.GetIndex(219824)][IntConstants.GetIndex(219828)].ToString());
					Holder0542.Put(fields, StringTable.GetString(3666), FieldAccessor.Get(item));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fields);
				}
				if (AddressGetter.Get(item) != "")
				{
					fields = new Dictionary<string, object>();
					Holder0542.Put(fields, StringTable.GetString(2029368), StringTable.GetString(2029435));
					Holder0542.Put(fields, StringTable.GetString(277953), saved.Rows[IntConstants.GetIndex(219832)][IntConstants.GetIndex(219836)].ToString());
					Holder0542.Put(fields, StringTable.GetString(3666), AddressGetter.Get(item));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fields);
				}
				if (InstanceHolder25.Get(item) != "")
				{
					fields = new Dictionary<string, object>();
					Holder0542.Put(fields, StringTable.GetString(2029368), StringTable.GetString(2029446));
					Holder0542.Put(fields, StringTable.GetString(277953), saved.Rows[IntConstants.GetIndex(219840)][IntConstants.GetIndex(219844)].ToString());
					Holder0542.Put(fields, StringTable.GetString(3666), InstanceHolder25.Get(item));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fields);
				}
				if (Holder104.Get(item) != "")
				{
					fields = new Dictionary<string, object>();
					Holder0542.Put(fields, StringTable.GetString(2029368), StringTable.GetString(2029457));
					Holder0542.Put(fields, StringTable.GetString(277953), saved.Rows[IntConstants.GetIndex(219848)][IntConstants.GetIndex(219852)].ToString());
					Holder0542.Put(fields, StringTable.GetString(3666), Holder104.Get(item));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fields);
				}
				if (CountryGetter.Get(item) != "")
				{
					fields = new Dictionary<string, object>();
					Holder0542.Put(fields, StringTable.GetString(2029368), StringTable.GetString(2029468));
					Holder0542.Put(fields, StringTable.GetString(277953), saved.Rows[IntConstants.GetIndex(219856)][IntConstants.GetIndex(219860)].ToString());
					Holder0542.Put(fields, StringTable.GetString(3666), CountryGetter.Get(item));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fields);
				}
				if (SharedSlot134.Get(item) != "")
				{
					fields = new Dictionary<string, object>();
					Holder0542.Put(fields, StringTable.GetString(2029368), StringTable.GetString(2030910));
					Holder0542.Put(fields, StringTable.GetString(277953), saved.Rows[IntConstants.GetIndex(219864)][IntConstants.GetIndex(219868)].ToString());
					Holder0542.Put(fields, StringTable.GetString(3666), SharedSlot134.Get(item));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fields);
				}
				if (CreditLimitAccessor.Get(item) != "")
				{
					fields = new Dictionary<string, object>();
					Holder0542.Put(fields, StringTable.GetString(2029368), StringTable.GetString(2029479));
					Holder0542.Put(fields, StringTable.GetString(277953), saved.Rows[IntConstants.GetIndex(219872)][IntConstants.GetIndex(219876)].ToString());
					Holder0542.Put(fields, StringTable.GetString(3666), CreditLimitAccessor.Get(item));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), fields);
				}
				// The picture branch runs when the SingletonHolder052 value is non-empty and has
				// two independent try blocks. The first decodes the image, writes it to a file,
				// reads the file back and stores those bytes; the second stores the decoded bytes
				// directly. A failure in the first does not stop the second.
				if (SingletonHolder052.Get(item) != "")
				{
					try
					{
						// Convert.FromBase64String throws FormatException on invalid Base64, and
						// the outer catch absorbs it. The loaded object is cast to Bitmap.
						Bitmap picture = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(SingletonHolder052.Get(item))));
						// The folder under the application base directory is created when it does
						// not yet exist.
						string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
						if (!Directory.Exists(folder))
						{
							Directory.CreateDirectory(folder);
						}
						// imagePath and imageName share the FileNamePart pieces of the AlphaHolder
						// and Holder0923 values and the ending GetString(1224127), but their
						// leading parts differ. imagePath starts with the base directory and
						// GetString(1224075); imageName starts with GetString(1224136) and is
						// joined to the base directory by Path.Combine.
						string[] pathParts = new string[IntConstants.GetIndex(219880)];
						pathParts[IntConstants.GetIndex(219884)] = AppDomain.CurrentDomain.BaseDirectory;
						pathParts[IntConstants.GetIndex(219888)] = StringTable.GetString(1224075);
						pathParts[IntConstants.GetIndex(219892)] = FileNamePart(AlphaHolder.Get(item));
						pathParts[IntConstants.GetIndex(219896)] = FileNamePart(Holder0923.Get(item));
						pathParts[IntConstants.GetIndex(219900)] = StringTable.GetString(1224127);
						string imagePath = string.Concat(pathParts);
						string imageName = string.Concat(StringTable.GetString(1224136), FileNamePart(AlphaHolder.Get(item)), FileNamePart(Holder0923.Get(item)), StringTable.GetString(1224127));
						// The bitmap is disposed right after saving. The file is then opened at
						// imagePath, and its length from Sage.GetLength sets how many bytes
						// ReadBytes reads.
						picture.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, imageName));
						picture.Dispose();
						FileStream stream = new FileStream(imagePath, (FileMode)IntConstants.GetIndex(219904));
						byte[] imageBytes = new byte[((int)Sage.GetLength(stream))];
						imageBytes = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.GetLength(stream)));
						stream.Close();
						// Inner try: if a row already exists for the saved identifier and an image
						// kind number from IntConstants, an update statement is chosen. Otherwise
						// an insert statement is formatted with the identifier, the kind and the
						// current time.
						try
						{
							object[] imageParts = new object[IntConstants.GetIndex(219908)];
							imageParts[IntConstants.GetIndex(219912)] = StringTable.GetString(1224167);
							imageParts[IntConstants.GetIndex(219916)] = saved.Rows[IntConstants.GetIndex(219920)][IntConstants.GetIndex(219924)].ToString();
							imageParts[IntConstants.GetIndex(219928)] = StringTable.GetString(1224268);
							// imageParts is an object array, so the IntConstants number is
							// concatenated as its text form.
							imageParts[IntConstants.GetIndex(219932)] = IntConstants.GetIndex(219936);
							imageParts[IntConstants.GetIndex(219940)] = StringTable.GetString(4546);
							string imageSql = string.Concat(imageParts);
							if (DbHelperSQL.getDataBase(DbName).Query(imageSql).Tables[IntConstants.GetIndex(219944)].Rows.Count > IntConstants.GetIndex(219948))
							{
								object[] updateParts = new object[IntConstants.GetIndex(219952)];
								updateParts[IntConstants.GetIndex(219956)] = StringTable.GetString(1224303);
								updateParts[IntConstants.GetIndex(219960)] = saved.Rows[IntConstants.GetIndex(219964)][IntConstants.GetIndex(219968)].ToString();
								updateParts[IntConstants.GetIndex(219972)] = StringTable.GetString(1224430);
								updateParts[IntConstants.GetIndex(219976)] = IntConstants.GetIndex(219980);
								updateParts[IntConstants.GetIndex(219984)] = StringTable.GetString(4546);
								imageSql = string.Concat(updateParts);
							}
							else
							{
								// SqlFormatter.Format fills the StringTable format
								// GetString(1224465) with savedId, imageKind and the time from
								// DateFormatter, in that order.
								string insertFormat = StringTable.GetString(1224465);
								string savedId = saved.Rows[IntConstants.GetIndex(219988)][IntConstants.GetIndex(219992)].ToString();
								object imageKind = IntConstants.GetIndex(219996);
								now = DateTime.Now;
								imageSql = SqlFormatter.Format(insertFormat, savedId, imageKind, DateFormatter.Format(ref now));
							}
							// The bytes read from the file are passed to ExecuteNonQuery as a
							// separate argument, not inside the SQL text.
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, imageBytes);
						}
						catch
						{
						}
					}
					catch (Exception)
					{
					}
					// The second picture step decodes the same Base64 text again, so it does not
					// depend on the file written above. It binds the bytes to a SqlParameter named
					// GetString(3258).
					try
					{
						byte[] rawImage = Convert.FromBase64String(SingletonHolder052.Get(item));
						SqlParameter[] parameters = new SqlParameter[IntConstants.GetIndex(220000)];
						parameters[IntConstants.GetIndex(220004)] = ParameterFactory.Create(StringTable.GetString(3258), rawImage);
						// checkSql is reused for two new statements. The first is built around the
						// saved identifier and run without parameters; the second is built from
						// two cells of saved and run through ExecuteSql with the parameter array.
						checkSql = string.Concat(StringTable.GetString(2029492), saved.Rows[IntConstants.GetIndex(220008)][IntConstants.GetIndex(220012)].ToString(), StringTable.GetString(97044));
						DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(checkSql);
						string[] blobParts = new string[IntConstants.GetIndex(220016)];
						blobParts[IntConstants.GetIndex(220020)] = StringTable.GetString(2029579);
						blobParts[IntConstants.GetIndex(220024)] = saved.Rows[IntConstants.GetIndex(220028)][IntConstants.GetIndex(220032)].ToString();
						blobParts[IntConstants.GetIndex(220036)] = StringTable.GetString(2029652);
						blobParts[IntConstants.GetIndex(220040)] = saved.Rows[IntConstants.GetIndex(220044)][IntConstants.GetIndex(220048)].ToString();
						blobParts[IntConstants.GetIndex(220052)] = StringTable.GetString(75);
						checkSql = string.Concat(blobParts);
						DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(checkSql), parameters);
					}
					catch
					{
					}
				}
				// Both return paths read a cell of saved, so the caller receives a value from the
				// row looked up after the procedure, not anything the procedure itself returned.
				return saved.Rows[IntConstants.GetIndex(220056)][IntConstants.GetIndex(220060)].ToString();
			}
			return saved.Rows[IntConstants.GetIndex(220064)][IntConstants.GetIndex(220068)].ToString();
		}

		/// <summary>
		/// Builds report SQL in two steps. Optional conditions are collected into filter, then
		/// State selects one of two fixed StringTable templates and filter is embedded in one of
		/// its fragments. Each tested date and identifier parameter is trimmed first, so null for
		/// any of them throws.
		/// </summary>
		public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
		{
			DataTable dataTable = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string filter = "";
			// Each non-blank input adds one escaped condition, in a fixed order: bill dates, save
			// dates, then the five identifiers. Example: with only EndDate and BillCode set,
			// filter is GetString(2056824) + escaped EndDate + GetString(3626), followed by
			// GetString(2057020) + escaped BillCode + GetString(102952).
			if (BeginDate.Trim().Length != 0)
			{
				filter = string.Concat(filter, StringTable.GetString(2056787), EscapeSqlText(BeginDate), StringTable.GetString(3626));
			}
			if (EndDate.Trim().Length != 0)
			{
				filter = string.Concat(filter, StringTable.GetString(2056824), EscapeSqlText(EndDate), StringTable.GetString(3626));
			}
			// The save-date conditions close with GetString(75), while the bill-date ones close
			// with GetString(3626).
			if (SaveBeginDate.Trim().Length != 0)
			{
				filter = string.Concat(filter, StringTable.GetString(2292211), EscapeSqlText(SaveBeginDate), StringTable.GetString(75));
			}
			if (SaveEnddate.Trim().Length != 0)
			{
				filter = string.Concat(filter, StringTable.GetString(2292306), EscapeSqlText(SaveEnddate), StringTable.GetString(75));
			}
			if (EtypeID_.Trim().Length != 0)
			{
				filter = string.Concat(filter, StringTable.GetString(2056973), EscapeSqlText(EtypeID_), StringTable.GetString(102952));
			}
			if (BillCode.Trim().Length != 0)
			{
				filter = string.Concat(filter, StringTable.GetString(2057020), EscapeSqlText(BillCode), StringTable.GetString(102952));
			}
			if (KtypeID_.Trim().Length != 0)
			{
				filter = string.Concat(filter, StringTable.GetString(2057067), EscapeSqlText(KtypeID_), StringTable.GetString(102952));
			}
			if (KtypeID2_.Trim().Length != 0)
			{
				filter = string.Concat(filter, StringTable.GetString(2057114), EscapeSqlText(KtypeID2_), StringTable.GetString(102952));
			}
			if (PtypeID_.Trim().Length != 0)
			{
				filter = string.Concat(filter, StringTable.GetString(2057163), EscapeSqlText(PtypeID_), StringTable.GetString(102952));
			}
			// State equal to GetString(12982) picks the first template, and GetString(14008) picks
			// the second. Any other State leaves the builder empty, so empty text is passed to
			// QueryDataTable.
			if (State == StringTable.GetString(12982))
			{
				stringBuilder.Append(StringTable.GetString(2112542));
				stringBuilder.Append(StringTable.GetString(2112854));
				stringBuilder.Append(StringTable.GetString(2113220));
				stringBuilder.Append(StringTable.GetString(2113518));
				stringBuilder.Append(StringTable.GetString(2113798));
				stringBuilder.Append(StringTable.GetString(2114074));
				stringBuilder.Append(StringTable.GetString(2114356));
				stringBuilder.Append(StringTable.GetString(2114642));
				stringBuilder.Append(StringTable.GetString(2115040));
				stringBuilder.Append(StringTable.GetString(2115286));
				stringBuilder.Append(StringTable.GetString(2292403));
				// filter sits between GetString(2115848) and GetString(45231). An empty filter
				// leaves those two fragments side by side.
				stringBuilder.Append(string.Concat(StringTable.GetString(2115848), filter, StringTable.GetString(45231)));
				stringBuilder.Append(StringTable.GetString(2115994));
			}
			else if (State == StringTable.GetString(14008))
			{
				stringBuilder.Append(StringTable.GetString(2292697));
				stringBuilder.Append(StringTable.GetString(2292983));
				stringBuilder.Append(StringTable.GetString(2293327));
				stringBuilder.Append(StringTable.GetString(2293681));
				stringBuilder.Append(StringTable.GetString(2293953));
				stringBuilder.Append(StringTable.GetString(2294235));
				stringBuilder.Append(StringTable.GetString(2294513));
				stringBuilder.Append(StringTable.GetString(2294797));
				stringBuilder.Append(StringTable.GetString(2295009));
				stringBuilder.Append(StringTable.GetString(2295227));
				stringBuilder.Append(StringTable.GetString(2295509));
				stringBuilder.Append(StringTable.GetString(2295783));
				stringBuilder.Append(StringTable.GetString(2296077));
				stringBuilder.Append(StringTable.GetString(2296351));
				stringBuilder.Append(StringTable.GetString(2296639));
				stringBuilder.Append(StringTable.GetString(2296799));
				// In this template, filter goes between GetString(2297067) and GetString(2297170).
				stringBuilder.Append(string.Concat(StringTable.GetString(2297067), filter, StringTable.GetString(2297170)));
				stringBuilder.Append(StringTable.GetString(2297231));
				stringBuilder.Append(StringTable.GetString(2297383));
			}
			// SingletonHolder116.ToText turns the builder into the command text. dataTable is the
			// container that QueryDataTable fills and returns.
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), dataTable);
		}

		/// <summary>
		/// Loads per-user values first. It then builds a select from a join and filter chosen by
		/// user, a type filter built from STypeID_, and an optional ordering.
		/// </summary>
		public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
		{
			// Fuchsia.Load receives ANum by reference, so the ANum tested below is its value after
			// this call and can differ from the argument passed in.
			Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			StringBuilder stringBuilder = new StringBuilder();
			string order = "";
			// A trimmed SortID equal to GetString(14197) or GetString(889) selects one of two
			// ordering fragments. Null or any other value leaves order empty, so
			// GetString(2071978) alone closes the statement.
			if (SortID != null)
			{
				if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
				{
					order = StringTable.GetString(1256803);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
				{
					order = StringTable.GetString(1256894);
				}
			}
			string userJoin = "";
			string userFilter = "";
			// UserID equal to GetString(28256) adds no join and no filter. Otherwise, ANum equal
			// to GetString(12982) adds only the GetString(6021) join, and any other ANum adds the
			// GetString(2070825) join plus a condition on the escaped UserID.
			if (!(UserID == StringTable.GetString(28256)))
			{
				if (ANum == StringTable.GetString(12982))
				{
					userJoin = StringTable.GetString(6021);
				}
				else
				{
					userJoin = StringTable.GetString(2070825);
					userFilter = string.Concat(StringTable.GetString(1595062), EscapeSqlText(UserID), StringTable.GetString(4546));
				}
			}
			string typeFilter = "";
			// A blank STypeID_ still produces the single-value condition, built from the escaped
			// blank text itself.
			if (SingletonHolder116.ToText(STypeID_).Trim() == "")
			{
				typeFilter = string.Concat(StringTable.GetString(2297583), EscapeSqlText(STypeID_), StringTable.GetString(472134));
			}
			else
			{
				char[] separators = new char[IntConstants.GetIndex(220072)];
				separators[IntConstants.GetIndex(220076)] = (char)IntConstants.GetIndex(220080);
				string[] typeIds = STypeID_.Split(separators);
				// If the piece count equals an IntConstants value, the whole STypeID_ takes the
				// single-value form. Otherwise each piece adds its own condition.
				if ((int)typeIds.Length == IntConstants.GetIndex(220084))
				{
					typeFilter = string.Concat(StringTable.GetString(2297583), EscapeSqlText(STypeID_), StringTable.GetString(472134));
				}
				else
				{
					int index = IntConstants.GetIndex(220088);
					while (index < (int)typeIds.Length)
					{
						// The piece at index 0 gets the GetString(2297626) opening. The piece
						// whose index equals the length minus an IntConstants offset ends with
						// GetString(1228787), and the rest use GetString(2297671) and
						// GetString(472134). The index 0 test runs first, so a piece that matches
						// both tests takes the opening form.
						if (index == 0)
						{
							typeFilter = string.Concat(typeFilter, StringTable.GetString(2297626), EscapeSqlText(typeIds[index]), StringTable.GetString(472134));
						}
						else if (index == (int)typeIds.Length - IntConstants.GetIndex(220092))
						{
							typeFilter = string.Concat(typeFilter, StringTable.GetString(2297671), EscapeSqlText(typeIds[index]), StringTable.GetString(1228787));
						}
						else
						{
							typeFilter = string.Concat(typeFilter, StringTable.GetString(2297671), EscapeSqlText(typeIds[index]), StringTable.GetString(472134));
						}
						index += IntConstants.GetIndex(220096);
					}
				}
			}
			stringBuilder.Append(StringTable.GetString(2071081));
			stringBuilder.Append(StringTable.GetString(2071249));
			stringBuilder.Append(StringTable.GetString(2071423));
			stringBuilder.Append(StringTable.GetString(2071585));
			// Five parts, in order: an opening fragment, userJoin, a fragment, userFilter and
			// typeFilter. An empty join or filter string adds nothing.
			string[] parts = new string[IntConstants.GetIndex(220100)];
			parts[IntConstants.GetIndex(220104)] = StringTable.GetString(2071747);
			parts[IntConstants.GetIndex(220108)] = userJoin;
			parts[IntConstants.GetIndex(220112)] = StringTable.GetString(2071802);
			parts[IntConstants.GetIndex(220116)] = userFilter;
			parts[IntConstants.GetIndex(220120)] = typeFilter;
			stringBuilder.Append(string.Concat(parts));
			stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2071978), order));
			DataTable result = new DataTable();
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), result);
		}

		/// <summary>
		/// Writes through a stored procedure and returns the identifier it yields, falling back to
		/// a select when it yields none. Returns GetString(1445721) when no identifier is found,
		/// and GetString(3519) when anything outside the inner try throws, for instance with a null
		/// back.
		/// </summary>
		public override string InsertVipCard(string DbName, InsertVip back)
		{
			try
			{
				Dictionary<string, object> dictionary = new Dictionary<string, object>();
				DataTable dataTable = new DataTable();
				// Each Holder0542.Put call receives dictionary, a StringTable key and a value.
				// InsertVip properties go in unchanged except Password and CardID, and the other
				// entries are fixed constants, empty strings or timestamps.
				Holder0542.Put(dictionary, StringTable.GetString(2048193), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2048206), back.CardID);
				Holder0542.Put(dictionary, StringTable.GetString(2048227), back.Name);
				Holder0542.Put(dictionary, StringTable.GetString(2048246), back.CardSort);
				Holder0542.Put(dictionary, StringTable.GetString(2048263), back.Department);
				// Both timestamps use the format GetString(94773). now is read again before the
				// second one, so the two can differ slightly.
				string createdKey = StringTable.GetString(2048280);
				DateTime now = DateTime.Now;
				Holder0542.Put(dictionary, createdKey, ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
				Holder0542.Put(dictionary, StringTable.GetString(1235589), back.LoginID);
				Holder0542.Put(dictionary, StringTable.GetString(2048303), back.StartDate);
				Holder0542.Put(dictionary, StringTable.GetString(2048310), back.Mobile);
				Holder0542.Put(dictionary, StringTable.GetString(2048329), back.Address);
				Holder0542.Put(dictionary, StringTable.GetString(29375), back.Tag);
				Holder0542.Put(dictionary, StringTable.GetString(2048350), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2048371), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2048394), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2048411), StringTable.GetString(39499));
				// Password is passed through InstanceHolder068.Convert with an IntConstants
				// argument before it is stored.
				Holder0542.Put(dictionary, StringTable.GetString(1186102), InstanceHolder068.Convert(back.Password, IntConstants.GetIndex(220124)));
				Holder0542.Put(dictionary, StringTable.GetString(1554685), "");
				Holder0542.Put(dictionary, StringTable.GetString(1554700), "");
				Holder0542.Put(dictionary, StringTable.GetString(1554715), "");
				Holder0542.Put(dictionary, StringTable.GetString(1554730), "");
				Holder0542.Put(dictionary, StringTable.GetString(1554745), "");
				Holder0542.Put(dictionary, StringTable.GetString(2048424), back.StaffID);
				Holder0542.Put(dictionary, StringTable.GetString(2048441), back.OtherID);
				Holder0542.Put(dictionary, StringTable.GetString(2048454), back.Amounts);
				string updatedKey = StringTable.GetString(2048467);
				now = DateTime.Now;
				Holder0542.Put(dictionary, updatedKey, ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
				Holder0542.Put(dictionary, StringTable.GetString(2048484), StringTable.GetString(12982));
				Holder0542.Put(dictionary, StringTable.GetString(2048495), StringTable.GetString(2048514));
				// CardID goes in a second time under another key, this time passed through
				// SingletonHolder131.Transform.
				Holder0542.Put(dictionary, StringTable.GetString(2048535), SingletonHolder131.Transform(back.CardID));
				Holder0542.Put(dictionary, StringTable.GetString(2048552), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2048577), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2229162), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2229179), StringTable.GetString(12982));
				Holder0542.Put(dictionary, StringTable.GetString(96891), "");
				Holder0542.Put(dictionary, StringTable.GetString(2229204), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2229217), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297712), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297733), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2297744), "");
				Holder0542.Put(dictionary, StringTable.GetString(346594), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297765), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2297784), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2297797), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2297810), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297819), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297834), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297857), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297876), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297889), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2297906), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2297923), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297940), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297955), StringTable.GetString(39499));
				Holder0542.Put(dictionary, StringTable.GetString(2297972), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297979), "");
				Holder0542.Put(dictionary, StringTable.GetString(2297994), "");
				Holder0542.Put(dictionary, StringTable.GetString(2298013), "");
				Holder0542.Put(dictionary, StringTable.GetString(178501), "");
				Holder0542.Put(dictionary, StringTable.GetString(2298030), "");
				Holder0542.Put(dictionary, StringTable.GetString(2298041), StringTable.GetString(39499));
				// A failure of the stored procedure is caught here. dataTable stays the empty
				// table created above, which sends the code to the fallback select.
				try
				{
					dataTable = ProcedureExecutor.ToTable(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2048837), dataTable, dictionary));
				}
				catch
				{
				}
				string text = "";
				// When the procedure returns rows, the trimmed text of one cell becomes the
				// result.
				if (dataTable.Rows.Count > IntConstants.GetIndex(220128))
				{
					text = dataTable.Rows[IntConstants.GetIndex(220132)][IntConstants.GetIndex(220136)].ToString().Trim();
				}
				else
				{
					// Fallback: a select built from the escaped OtherID and CardID between
					// StringTable fragments. When it returns nothing, text stays empty.
					string[] array = new string[IntConstants.GetIndex(220140)];
					array[IntConstants.GetIndex(220144)] = StringTable.GetString(2048868);
					array[IntConstants.GetIndex(220148)] = EscapeSqlText(back.OtherID);
					array[IntConstants.GetIndex(220152)] = StringTable.GetString(2048957);
					array[IntConstants.GetIndex(220156)] = EscapeSqlText(back.CardID);
					array[IntConstants.GetIndex(220160)] = StringTable.GetString(3626);
					string selectSql = string.Concat(array);
					DataTable dataTable2 = DbHelperSQL.getDataBase(DbName).Query(selectSql).Tables[IntConstants.GetIndex(220164)];
					if (dataTable2.Rows.Count > IntConstants.GetIndex(220168))
					{
						// This cell is not trimmed when stored, although the emptiness test below
						// trims it, so surrounding spaces reach the caller.
						text = dataTable2.Rows[IntConstants.GetIndex(220172)][IntConstants.GetIndex(220176)].ToString();
					}
					else
					{
						text = "";
					}
				}
				// Empty or whitespace-only text gives the GetString(1445721) result. The table is
				// disposed only on the success path.
				if (text.Trim() == "")
				{
					return StringTable.GetString(1445721);
				}
				dataTable.Dispose();
				return text;
			}
			catch
			{
			}
			// Reached only after the outer catch has run, because every path through the try
			// returns.
			return StringTable.GetString(3519);
		}
	}
}
