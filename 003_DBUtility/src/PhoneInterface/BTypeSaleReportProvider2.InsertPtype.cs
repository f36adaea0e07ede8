/*
 * Handles one insert request that arrives as JSON text. The request is deserialized into an
 * InsertP, and its values plus many fixed values fill a parameter dictionary for a stored
 * procedure run on the database that DbName selects. A follow-up query decides whether the first
 * result cell of that procedure is taken as the record id. With no id, nothing more runs and an
 * empty string is returned. With an id, up to three SQL statements are built by joining request
 * values with computed amounts, then each image row in the request is decoded, written to disk,
 * read back and stored through further statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using Model.JsonClass;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class BTypeSaleReportProvider2 : PhoneReportService
	{
		/// <summary>
		/// Returns the record id text, or an empty string when the lookup check fails or the id
		/// cell is blank. BelratorValue must be JSON that Json.NET can map to InsertP. A malformed
		/// string throws from the deserialize call before any database work, and that exception is
		/// not caught here.
		/// </summary>
		public override string InsertPtype(string DbName, string BelratorValue)
		{
			// Starts empty and is replaced by the result of the procedure call. The id is read
			// from that result, not from this placeholder.
			DataTable table = new DataTable();
			InsertP request = (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(InsertP).TypeHandle));
			// Holds the procedure's parameters by name. Every key is a StringTable text, and each
			// value is either read from the request, taken from StringTable, or an empty string.
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			// Request values are sent as they came in, with no trimming.
			Holder0542.Set(parameters, StringTable.GetString(1235337), SentinelHolder085.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1226544), StringTable.GetString(1226557));
			// AlphaHolder's value goes in under two different parameter names, here and again a
			// few entries below.
			Holder0542.Set(parameters, StringTable.GetString(29112), AlphaHolder.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554116), AmountValueReader.Get(request));
			// Some slots get an empty string and others a repeated StringTable text. Which slot
			// gets which is fixed in code and does not depend on the request.
			Holder0542.Set(parameters, StringTable.GetString(1554131), "");
			Holder0542.Set(parameters, StringTable.GetString(1554146), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554171), StringTable.GetString(38804));
			Holder0542.Set(parameters, StringTable.GetString(1226581), AlphaHolder.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(29095), Holder0923.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1226590), ContactNameAccessor.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1226607), Holder0152.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1226616), Holder022.Get(request));
			// Holder072, InstanceHolder022 and SharedSlot054 are sent here untrimmed, but the
			// later checks that decide whether to run the matching statements trim them first. A
			// value made only of spaces is therefore sent here yet does not trigger its later
			// statement.
			Holder0542.Set(parameters, StringTable.GetString(1554190), Holder072.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554201), InstanceHolder022.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554212), SharedSlot054.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554223), "");
			// An empty Holder0722 value is replaced by a fixed StringTable text instead of being
			// sent empty. The same fallback is applied wherever this value is read later,
			// including its use as the multiplier for the second statement's amounts.
			Holder0542.Set(parameters, StringTable.GetString(1226644), (SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : Holder0722.Get(request));
			// FaxNumberAccessor gets the same empty fallback as Holder0722. It later becomes the
			// multiplier for the third statement's amounts.
			Holder0542.Set(parameters, StringTable.GetString(1226663), (SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : FaxNumberAccessor.Get(request));
			// Three neighbouring parameters get the same fixed text. The long blocks further down
			// repeat that text or empty strings, and none of them depends on the request.
			Holder0542.Set(parameters, StringTable.GetString(1554236), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554255), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554270), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(29375), Holder0942.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554287), AddressAccessor.Get(request));
			// These request values are sent here as received, and the same values are later parsed
			// as numbers to build the amount columns of the follow-up statements. Here an empty
			// value stays empty; there it is replaced by a fallback text before parsing.
			Holder0542.Set(parameters, StringTable.GetString(1554300), FieldAccessor.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554319), AddressGetter.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554338), InstanceHolder25.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554357), Holder104.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554376), CountryGetter.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554395), SharedSlot134.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554414), Holder0893.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554427), Holder1383.Get(request));
			Holder0542.Set(parameters, StringTable.GetString(1554452), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554473), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554496), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554509), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554522), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554537), "");
			Holder0542.Set(parameters, StringTable.GetString(200863), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554556), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554575), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554596), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554611), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554630), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554647), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554664), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554685), "");
			Holder0542.Set(parameters, StringTable.GetString(1554700), "");
			Holder0542.Set(parameters, StringTable.GetString(1554715), "");
			Holder0542.Set(parameters, StringTable.GetString(1554730), "");
			Holder0542.Set(parameters, StringTable.GetString(1554745), "");
			Holder0542.Set(parameters, StringTable.GetString(1554760), "");
			Holder0542.Set(parameters, StringTable.GetString(1554777), "");
			Holder0542.Set(parameters, StringTable.GetString(1554796), "");
			Holder0542.Set(parameters, StringTable.GetString(1554811), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554842), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554859), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554876), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554893), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554910), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554927), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554944), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554969), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1554988), StringTable.GetString(39499));
			Holder0542.Set(parameters, StringTable.GetString(1555009), "");
			Holder0542.Set(parameters, StringTable.GetString(1555026), "");
			Holder0542.Set(parameters, StringTable.GetString(1555043), "");
			Holder0542.Set(parameters, StringTable.GetString(1555060), "");
			Holder0542.Set(parameters, StringTable.GetString(1555077), "");
			Holder0542.Set(parameters, StringTable.GetString(1555094), "");
			Holder0542.Set(parameters, StringTable.GetString(1555111), "");
			Holder0542.Set(parameters, StringTable.GetString(1555128), "");
			Holder0542.Set(parameters, StringTable.GetString(1555145), "");
			Holder0542.Set(parameters, StringTable.GetString(1555160), "");
			Holder0542.Set(parameters, StringTable.GetString(1555177), "");
			Holder0542.Set(parameters, StringTable.GetString(1754741), "");
			Holder0542.Set(parameters, StringTable.GetString(1754760), "");
			// The last three parameters use the same fallback text that replaces empty Holder0722
			// and FaxNumberAccessor values.
			Holder0542.Set(parameters, StringTable.GetString(1754775), StringTable.GetString(12982));
			Holder0542.Set(parameters, StringTable.GetString(1760609), StringTable.GetString(12982));
			Holder0542.Set(parameters, StringTable.GetString(1760642), StringTable.GetString(12982));
			// Runs the procedure named by a StringTable text, passing the empty table and the
			// dictionary. ProcedureExecutor.GetTable turns the result into the DataTable that the
			// id is read from. This call sits outside any try block, so a failure here reaches the
			// caller.
			table = ProcedureExecutor.GetTable(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1555194), table, parameters));
			// Stays empty unless the lookup below passes. An empty id skips every later statement
			// and is what the method returns.
			string recordId = "";
			// Builds a query from a StringTable prefix, the Holder0923 value and a suffix.
			// Doubling each single quote keeps a quote inside the SQL string literal, so a'b
			// becomes a''b.
			string lookupSql = string.Concat(StringTable.GetString(1555221), SingletonHolder116.ToText(Holder0923.Get(request)).Replace("'", "''"), StringTable.GetString(3626));
			// The id is taken only when the selected result table has exactly the row count that
			// the constant gives. With any other count, including extra matches, the id stays
			// empty even though the procedure has already run.
			if (DbHelperSQL.getDataBase(DbName).Query(lookupSql).Tables[IntConstants.GetIndex(176156)].Rows.Count == IntConstants.GetIndex(176160))
			{
				// Reads the cell at a constant row and column of the procedure result. ToString on
				// a DBNull cell gives an empty string, which then counts as no id. If the result
				// has no rows, the indexing throws, and that is not caught here.
				recordId = table.Rows[IntConstants.GetIndex(176164)][IntConstants.GetIndex(176168)].ToString();
			}
			// Because of Trim, an id made only of spaces is treated as absent.
			if (recordId.Trim() != "")
			{
				// Everything from here on sits in one try with an empty catch. The first exception
				// not handled by an inner block ends all remaining work, and the method still
				// returns the id.
				try
				{
					double price1 = Holder1153.ToDouble((SingletonHolder116.ToText(FieldAccessor.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(FieldAccessor.Get(request)));
					double price2 = Holder1153.ToDouble((SingletonHolder116.ToText(AddressGetter.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(AddressGetter.Get(request)));
					double price3 = Holder1153.ToDouble((SingletonHolder116.ToText(InstanceHolder25.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(InstanceHolder25.Get(request)));
					double price4 = Holder1153.ToDouble((SingletonHolder116.ToText(Holder104.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(Holder104.Get(request)));
					double price5 = Holder1153.ToDouble((SingletonHolder116.ToText(CountryGetter.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(CountryGetter.Get(request)));
					double price6 = Holder1153.ToDouble((SingletonHolder116.ToText(SharedSlot134.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(SharedSlot134.Get(request)));
					// price7 to price10 come from request values that are not procedure
					// parameters, so they reach the database only through the statements below.
					double price7 = Holder1153.ToDouble((SingletonHolder116.ToText(InstanceHolder39.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(InstanceHolder39.Get(request)));
					double price8 = Holder1153.ToDouble((SingletonHolder116.ToText(SingletonHolder032.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(SingletonHolder032.Get(request)));
					double price9 = Holder1153.ToDouble((SingletonHolder116.ToText(InstanceHolder055.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(InstanceHolder055.Get(request)));
					double price10 = Holder1153.ToDouble((SingletonHolder116.ToText(SingletonHolder026.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(SingletonHolder026.Get(request)));
					// price0 reads Holder0893, which is also sent as a procedure parameter. In
					// each statement it is placed apart from price1 to price10.
					double price0 = Holder1153.ToDouble((SingletonHolder116.ToText(Holder0893.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(Holder0893.Get(request)));
					string insertSql = "";
					// The first statement runs only when Holder072 is non-blank after trimming,
					// and its trimmed value is embedded in the SQL.
					if (Holder072.Get(request).Trim() != "")
					{
						// The parts alternate between StringTable separator texts and values and
						// are joined by string.Concat. The array size and every slot index come
						// from IntConstants, so adding a part means changing the size constant and
						// the slot indices together.
						object[] insertParts = new object[IntConstants.GetIndex(176260)];
						insertParts[IntConstants.GetIndex(176264)] = StringTable.GetString(1760675);
						// price0 is stored as a raw double, so string.Concat turns it into text
						// with double.ToString under the current culture. price1 to price10 go
						// through Holder0952.ToText instead.
						insertParts[IntConstants.GetIndex(176268)] = price0;
						insertParts[IntConstants.GetIndex(176272)] = StringTable.GetString(13738);
						// InsertOriginReader's value and the id are placed as they are, without
						// trimming or quote doubling.
						insertParts[IntConstants.GetIndex(176276)] = InsertOriginReader.Get(request);
						insertParts[IntConstants.GetIndex(176280)] = StringTable.GetString(13738);
						insertParts[IntConstants.GetIndex(176284)] = recordId;
						insertParts[IntConstants.GetIndex(176288)] = StringTable.GetString(29360);
						insertParts[IntConstants.GetIndex(176292)] = Holder072.Get(request).Trim();
						insertParts[IntConstants.GetIndex(176296)] = StringTable.GetString(29360);
						insertParts[IntConstants.GetIndex(176300)] = Holder0952.ToText(ref price1);
						insertParts[IntConstants.GetIndex(176304)] = StringTable.GetString(13738);
						insertParts[IntConstants.GetIndex(176308)] = Holder0952.ToText(ref price2);
						insertParts[IntConstants.GetIndex(176312)] = StringTable.GetString(13738);
						insertParts[IntConstants.GetIndex(176316)] = Holder0952.ToText(ref price3);
						insertParts[IntConstants.GetIndex(176320)] = StringTable.GetString(13738);
						insertParts[IntConstants.GetIndex(176324)] = Holder0952.ToText(ref price4);
						insertParts[IntConstants.GetIndex(176328)] = StringTable.GetString(13738);
						insertParts[IntConstants.GetIndex(176332)] = Holder0952.ToText(ref price5);
						insertParts[IntConstants.GetIndex(176336)] = StringTable.GetString(13738);
						insertParts[IntConstants.GetIndex(176340)] = Holder0952.ToText(ref price6);
						insertParts[IntConstants.GetIndex(176344)] = StringTable.GetString(13738);
						insertParts[IntConstants.GetIndex(176348)] = Holder0952.ToText(ref price7);
						insertParts[IntConstants.GetIndex(176352)] = StringTable.GetString(13738);
						insertParts[IntConstants.GetIndex(176356)] = Holder0952.ToText(ref price8);
						insertParts[IntConstants.GetIndex(176360)] = StringTable.GetString(13738);
						insertParts[IntConstants.GetIndex(176364)] = Holder0952.ToText(ref price9);
						insertParts[IntConstants.GetIndex(176368)] = StringTable.GetString(13738);
						insertParts[IntConstants.GetIndex(176372)] = Holder0952.ToText(ref price10);
						insertParts[IntConstants.GetIndex(176376)] = StringTable.GetString(97044);
						insertSql = string.Concat(insertParts);
						// This execute has no try of its own. If it throws, the outer catch skips
						// the second and third statements and the whole image loop.
						DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(insertSql));
					}
					// The second statement runs when InstanceHolder022 is non-blank. It has its
					// own try, so a failure here still lets the third statement and the image loop
					// run.
					if (InstanceHolder022.Get(request).Trim() != "")
					{
						try
						{
							// Recomputes each amount as the base value times the Holder0722 value.
							// An empty base is replaced by one fallback text and an empty
							// Holder0722 by the other. For example, a base of 12.5 and a
							// Holder0722 of 2 give 25. The results overwrite the locals used by
							// the first statement.
							price1 = Holder1153.ToDouble((SingletonHolder116.ToText(FieldAccessor.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(FieldAccessor.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request)));
							price2 = Holder1153.ToDouble((SingletonHolder116.ToText(AddressGetter.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(AddressGetter.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request)));
							price3 = Holder1153.ToDouble((SingletonHolder116.ToText(InstanceHolder25.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(InstanceHolder25.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request)));
							price4 = Holder1153.ToDouble((SingletonHolder116.ToText(Holder104.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(Holder104.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request)));
							price5 = Holder1153.ToDouble((SingletonHolder116.ToText(CountryGetter.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(CountryGetter.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request)));
							price6 = Holder1153.ToDouble((SingletonHolder116.ToText(SharedSlot134.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(SharedSlot134.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request)));
							price7 = Holder1153.ToDouble((SingletonHolder116.ToText(InstanceHolder39.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(InstanceHolder39.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request)));
							price8 = Holder1153.ToDouble((SingletonHolder116.ToText(SingletonHolder032.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(SingletonHolder032.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request)));
							price9 = Holder1153.ToDouble((SingletonHolder116.ToText(InstanceHolder055.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(InstanceHolder055.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request)));
							price10 = Holder1153.ToDouble((SingletonHolder116.ToText(SingletonHolder026.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(SingletonHolder026.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request)));
							price0 = Holder1153.ToDouble((SingletonHolder116.ToText(Holder0893.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(Holder0893.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request)));
							StringBuilder builder = new StringBuilder();
							// Follows the first statement's alternating pattern: price0 and the
							// id, the trimmed InstanceHolder022 value, the multiplier text, then
							// the ten products.
							object[] secondParts = new object[IntConstants.GetIndex(176380)];
							secondParts[IntConstants.GetIndex(176384)] = StringTable.GetString(1755216);
							secondParts[IntConstants.GetIndex(176388)] = price0;
							secondParts[IntConstants.GetIndex(176392)] = StringTable.GetString(13738);
							secondParts[IntConstants.GetIndex(176396)] = recordId;
							secondParts[IntConstants.GetIndex(176400)] = StringTable.GetString(1755626);
							secondParts[IntConstants.GetIndex(176404)] = SingletonHolder116.ToText(InstanceHolder022.Get(request)).Trim();
							secondParts[IntConstants.GetIndex(176408)] = StringTable.GetString(13738);
							// The multiplier text is also written into the statement, with the
							// same empty fallback used for the products.
							secondParts[IntConstants.GetIndex(176412)] = (SingletonHolder116.ToText(Holder0722.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(Holder0722.Get(request));
							secondParts[IntConstants.GetIndex(176416)] = StringTable.GetString(13738);
							secondParts[IntConstants.GetIndex(176420)] = Holder0952.ToText(ref price1);
							secondParts[IntConstants.GetIndex(176424)] = StringTable.GetString(13738);
							secondParts[IntConstants.GetIndex(176428)] = Holder0952.ToText(ref price2);
							secondParts[IntConstants.GetIndex(176432)] = StringTable.GetString(13738);
							secondParts[IntConstants.GetIndex(176436)] = Holder0952.ToText(ref price3);
							secondParts[IntConstants.GetIndex(176440)] = StringTable.GetString(13738);
							secondParts[IntConstants.GetIndex(176444)] = Holder0952.ToText(ref price4);
							secondParts[IntConstants.GetIndex(176448)] = StringTable.GetString(13738);
							secondParts[IntConstants.GetIndex(176452)] = Holder0952.ToText(ref price5);
							secondParts[IntConstants.GetIndex(176456)] = StringTable.GetString(13738);
							secondParts[IntConstants.GetIndex(176460)] = Holder0952.ToText(ref price6);
							secondParts[IntConstants.GetIndex(176464)] = StringTable.GetString(13738);
							secondParts[IntConstants.GetIndex(176468)] = Holder0952.ToText(ref price7);
							secondParts[IntConstants.GetIndex(176472)] = StringTable.GetString(13738);
							secondParts[IntConstants.GetIndex(176476)] = Holder0952.ToText(ref price8);
							secondParts[IntConstants.GetIndex(176480)] = StringTable.GetString(13738);
							secondParts[IntConstants.GetIndex(176484)] = Holder0952.ToText(ref price9);
							secondParts[IntConstants.GetIndex(176488)] = StringTable.GetString(13738);
							secondParts[IntConstants.GetIndex(176492)] = Holder0952.ToText(ref price10);
							secondParts[IntConstants.GetIndex(176496)] = StringTable.GetString(97044);
							builder.Append(string.Concat(secondParts));
							// SingletonHolder116.ToText receives the StringBuilder itself, not a
							// string.
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(builder));
						}
						catch
						{
						}
					}
					// The third statement follows the same pattern, with FaxNumberAccessor as the
					// multiplier and the trimmed SharedSlot054 as the key value. It runs whether
					// or not the second statement ran or failed.
					if (SharedSlot054.Get(request).Trim() != "")
					{
						try
						{
							// Each line rereads the request, so these amounts come from the
							// original base values, not from the second block's products. A base
							// of 12.5 times a FaxNumberAccessor value of 3 gives 37.5, even after
							// the second block stored 25 in the same local.
							price1 = Holder1153.ToDouble((SingletonHolder116.ToText(FieldAccessor.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(FieldAccessor.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request)));
							price2 = Holder1153.ToDouble((SingletonHolder116.ToText(AddressGetter.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(AddressGetter.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request)));
							price3 = Holder1153.ToDouble((SingletonHolder116.ToText(InstanceHolder25.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(InstanceHolder25.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request)));
							price4 = Holder1153.ToDouble((SingletonHolder116.ToText(Holder104.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(Holder104.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request)));
							price5 = Holder1153.ToDouble((SingletonHolder116.ToText(CountryGetter.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(CountryGetter.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request)));
							price6 = Holder1153.ToDouble((SingletonHolder116.ToText(SharedSlot134.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(SharedSlot134.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request)));
							price7 = Holder1153.ToDouble((SingletonHolder116.ToText(InstanceHolder39.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(InstanceHolder39.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request)));
							price8 = Holder1153.ToDouble((SingletonHolder116.ToText(SingletonHolder032.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(SingletonHolder032.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request)));
							price9 = Holder1153.ToDouble((SingletonHolder116.ToText(InstanceHolder055.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(InstanceHolder055.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request)));
							price10 = Holder1153.ToDouble((SingletonHolder116.ToText(SingletonHolder026.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(SingletonHolder026.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request)));
							price0 = Holder1153.ToDouble((SingletonHolder116.ToText(Holder0893.Get(request)) == "") ? StringTable.GetString(39499) : SingletonHolder116.ToText(Holder0893.Get(request))) * Holder1153.ToDouble((SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request)));
							// Same layout as the second statement, with SharedSlot054 and the
							// FaxNumberAccessor text in place of InstanceHolder022 and the
							// Holder0722 text.
							object[] thirdParts = new object[IntConstants.GetIndex(176500)];
							thirdParts[IntConstants.GetIndex(176504)] = StringTable.GetString(1755641);
							thirdParts[IntConstants.GetIndex(176508)] = price0;
							thirdParts[IntConstants.GetIndex(176512)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176516)] = recordId;
							thirdParts[IntConstants.GetIndex(176520)] = StringTable.GetString(1756053);
							thirdParts[IntConstants.GetIndex(176524)] = SharedSlot054.Get(request).Trim();
							thirdParts[IntConstants.GetIndex(176528)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176532)] = (SingletonHolder116.ToText(FaxNumberAccessor.Get(request)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FaxNumberAccessor.Get(request));
							thirdParts[IntConstants.GetIndex(176536)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176540)] = Holder0952.ToText(ref price1);
							thirdParts[IntConstants.GetIndex(176544)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176548)] = Holder0952.ToText(ref price2);
							thirdParts[IntConstants.GetIndex(176552)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176556)] = Holder0952.ToText(ref price3);
							thirdParts[IntConstants.GetIndex(176560)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176564)] = Holder0952.ToText(ref price4);
							thirdParts[IntConstants.GetIndex(176568)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176572)] = Holder0952.ToText(ref price5);
							thirdParts[IntConstants.GetIndex(176576)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176580)] = Holder0952.ToText(ref price6);
							thirdParts[IntConstants.GetIndex(176584)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176588)] = Holder0952.ToText(ref price7);
							thirdParts[IntConstants.GetIndex(176592)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176596)] = Holder0952.ToText(ref price8);
							thirdParts[IntConstants.GetIndex(176600)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176604)] = Holder0952.ToText(ref price9);
							thirdParts[IntConstants.GetIndex(176608)] = StringTable.GetString(13738);
							thirdParts[IntConstants.GetIndex(176612)] = Holder0952.ToText(ref price10);
							thirdParts[IntConstants.GetIndex(176616)] = StringTable.GetString(97044);
							string thirdSql = string.Concat(thirdParts);
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(thirdSql));
						}
						catch
						{
						}
					}
					// Images arrive as a JSON table inside the request, read through
					// NovemberHolder, and Json.NET turns that table into a DataTable. Each row is
					// handled in turn.
					DataTable images = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(NovemberHolder.Get(request));
					// The loop start and step are IntConstants values. The file numbers and image
					// numbers below come from index, so changing the start or the step shifts them
					// too.
					int index = IntConstants.GetIndex(176620);
					while (index < images.Rows.Count)
					{
						// The same column is read twice: once to test for blank text, which skips
						// the row without writing anything, and once to decode it. Text that is
						// not valid Base64 makes Convert.FromBase64String throw into the outer
						// catch, which ends the loop for all later rows.
						if (!string.IsNullOrEmpty(images.Rows[index][StringTable.GetString(1224035)].ToString().Trim()))
						{
							// ScopedHolder045.LoadImage reads from a MemoryStream over the decoded
							// bytes, and the result is cast to Bitmap.
							Bitmap image = (Bitmap)ScopedHolder045.LoadImage(new MemoryStream(Convert.FromBase64String(images.Rows[index][StringTable.GetString(1224035)].ToString().Trim())));
							// The folder is made under the application base directory the first
							// time it is needed. Directory.CreateDirectory also makes any missing
							// parent folders.
							string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
							if (!Directory.Exists(folder))
							{
								Directory.CreateDirectory(folder);
							}
							// filePath and fileName are built from the same request values and row
							// number but start with different texts. The image is saved under
							// fileName joined to the base directory and read back through
							// filePath, so the bytes stored are whatever file filePath names.
							object[] pathParts = new object[IntConstants.GetIndex(176624)];
							pathParts[IntConstants.GetIndex(176628)] = AppDomain.CurrentDomain.BaseDirectory;
							pathParts[IntConstants.GetIndex(176632)] = StringTable.GetString(1224075);
							pathParts[IntConstants.GetIndex(176636)] = FileNamePart(SingletonHolder116.ToText(AlphaHolder.Get(request)));
							pathParts[IntConstants.GetIndex(176640)] = FileNamePart(SingletonHolder116.ToText(Holder0923.Get(request)));
							// The number in the name is index plus a constant, so within one call
							// each row gets its own name.
							pathParts[IntConstants.GetIndex(176644)] = index + IntConstants.GetIndex(176648);
							pathParts[IntConstants.GetIndex(176652)] = StringTable.GetString(1224127);
							string filePath = string.Concat(pathParts);
							object[] nameParts = new object[IntConstants.GetIndex(176656)];
							nameParts[IntConstants.GetIndex(176660)] = StringTable.GetString(1224136);
							nameParts[IntConstants.GetIndex(176664)] = FileNamePart(SingletonHolder116.ToText(AlphaHolder.Get(request)));
							nameParts[IntConstants.GetIndex(176668)] = FileNamePart(SingletonHolder116.ToText(Holder0923.Get(request)));
							nameParts[IntConstants.GetIndex(176672)] = index + IntConstants.GetIndex(176676);
							nameParts[IntConstants.GetIndex(176680)] = StringTable.GetString(1224127);
							string fileName = string.Concat(nameParts);
							// The bitmap is disposed right after saving. If Save throws, Dispose
							// is skipped and the outer catch ends the loop.
							image.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
							image.Dispose();
							FileStream stream = new FileStream(filePath, (FileMode)IntConstants.GetIndex(176684));
							// ReadBytes takes the length that Sage.GetLength reports, converted by
							// Convert.ToInt32, which throws OverflowException for a length beyond
							// int range. That exception falls to the outer catch.
							byte[] imageBytes = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.GetLength(stream)));
							stream.Close();
							// Each of the row's two database steps has its own try with an empty
							// catch. A failure in the first still lets the second run, and a
							// failure in either moves on to the next row.
							try
							{
								string[] checkParts = new string[IntConstants.GetIndex(176688)];
								checkParts[IntConstants.GetIndex(176692)] = StringTable.GetString(1224167);
								checkParts[IntConstants.GetIndex(176696)] = recordId;
								checkParts[IntConstants.GetIndex(176700)] = StringTable.GetString(1224268);
								// The image number column is trimmed, parsed with int.Parse and
								// written back as text, so 007 becomes 7. Non-numeric text throws
								// into this block's catch.
								checkParts[IntConstants.GetIndex(176704)] = int.Parse(images.Rows[index][StringTable.GetString(1224110)].ToString().Trim()).ToString();
								checkParts[IntConstants.GetIndex(176708)] = StringTable.GetString(4546);
								string imageSql = string.Concat(checkParts);
								// If the check query returns more rows than the constant, an
								// update keyed by the id and the parsed image number replaces the
								// query. Otherwise an insert is formatted with the id, the current
								// time and a number taken from index, not from the parsed column.
								// The two numbers agree only when the column matches the row
								// position.
								if (DbHelperSQL.getDataBase(DbName).Query(imageSql).Tables[IntConstants.GetIndex(176712)].Rows.Count > IntConstants.GetIndex(176716))
								{
									string[] updateParts = new string[IntConstants.GetIndex(176720)];
									updateParts[IntConstants.GetIndex(176724)] = StringTable.GetString(1224303);
									updateParts[IntConstants.GetIndex(176728)] = recordId;
									updateParts[IntConstants.GetIndex(176732)] = StringTable.GetString(1224430);
									updateParts[IntConstants.GetIndex(176736)] = int.Parse(images.Rows[index][StringTable.GetString(1224110)].ToString().Trim()).ToString();
									updateParts[IntConstants.GetIndex(176740)] = StringTable.GetString(4546);
									imageSql = string.Concat(updateParts);
								}
								else
								{
									DateTime now = DateTime.Now;
									// DateTime.Now gives local time, and DateFormatter.Format
									// turns it into text for the insert.
									imageSql = SqlFormatter.Format(StringTable.GetString(1224465), recordId, index + IntConstants.GetIndex(176744), DateFormatter.Format(ref now));
								}
								// The image bytes are passed as a second argument with whichever
								// statement was chosen.
								DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, imageBytes);
							}
							catch
							{
							}
							try
							{
								object[] drawingParts = new object[IntConstants.GetIndex(176748)];
								drawingParts[IntConstants.GetIndex(176752)] = StringTable.GetString(1552658);
								drawingParts[IntConstants.GetIndex(176756)] = recordId;
								drawingParts[IntConstants.GetIndex(176760)] = StringTable.GetString(1552767);
								// This step uses the parsed image number minus a constant, unlike
								// the previous step, which used the number unchanged.
								drawingParts[IntConstants.GetIndex(176764)] = int.Parse(images.Rows[index][StringTable.GetString(1224110)].ToString().Trim()) - IntConstants.GetIndex(176768);
								drawingParts[IntConstants.GetIndex(176772)] = StringTable.GetString(4546);
								string drawingSql = string.Concat(drawingParts);
								DataTable existing = DbHelperSQL.getDataBase(DbName).Query(drawingSql).Tables[IntConstants.GetIndex(176776)];
								if (existing.Rows.Count > IntConstants.GetIndex(176780))
								{
									// Uses the first matching row: a named column is read, trimmed
									// and placed between a prefix and a suffix text to form the
									// update.
									drawingSql = string.Concat(StringTable.GetString(1552904), existing.Rows[IntConstants.GetIndex(176784)][StringTable.GetString(1552879)].ToString().Trim(), StringTable.GetString(3626));
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(drawingSql, imageBytes);
								}
								else
								{
									// With no match, SharedSlot088.FormatParam puts the id into
									// another statement, which runs with the bytes. A number is
									// then fetched for the link statement.
									drawingSql = SharedSlot088.FormatParam(StringTable.GetString(1553119), recordId);
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(drawingSql, imageBytes);
									// nextNumber starts at a constant. If the number query returns
									// rows, int.Parse of the first cell replaces it. If it returns
									// none, the start value is raised by another constant.
									int nextNumber = IntConstants.GetIndex(176788);
									string numberSql = StringTable.GetString(1553210);
									// The number query is a fixed StringTable text and takes no
									// values from the request or the id.
									DataTable numbers = DbHelperSQL.getDataBase(DbName).Query(numberSql).Tables[IntConstants.GetIndex(176792)];
									if (numbers.Rows.Count > IntConstants.GetIndex(176796))
									{
										nextNumber = int.Parse(numbers.Rows[IntConstants.GetIndex(176800)][IntConstants.GetIndex(176804)].ToString());
									}
									else
									{
										nextNumber += IntConstants.GetIndex(176808);
									}
									// The link statement joins the id, the adjusted image number
									// and nextNumber, and ExecuteNonQuery receives the image bytes
									// here as well.
									object[] linkParts = new object[IntConstants.GetIndex(176812)];
									linkParts[IntConstants.GetIndex(176816)] = StringTable.GetString(1553317);
									linkParts[IntConstants.GetIndex(176820)] = recordId;
									linkParts[IntConstants.GetIndex(176824)] = StringTable.GetString(13738);
									linkParts[IntConstants.GetIndex(176828)] = int.Parse(images.Rows[index][StringTable.GetString(1224110)].ToString().Trim()) - IntConstants.GetIndex(176832);
									linkParts[IntConstants.GetIndex(176836)] = StringTable.GetString(13738);
									linkParts[IntConstants.GetIndex(176840)] = nextNumber;
									linkParts[IntConstants.GetIndex(176844)] = StringTable.GetString(97044);
									drawingSql = string.Concat(linkParts);
									DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(drawingSql, imageBytes);
								}
							}
							catch
							{
							}
						}
						// index advances by a constant step on every pass. Rows skipped for blank
						// image text still advance it, so file numbers stay tied to row positions.
						index += IntConstants.GetIndex(176848);
					}
				}
				catch
				{
				}
			}
			// The id is returned whether or not the later statements and image steps succeeded.
			// The caller cannot tell from the result which of them ran.
			return recordId;
		}
	}
}
