/*
 * Takes a JSON request, runs two count checks, creates a record through a stored procedure, then
 * writes related rows from the request's fields. Control runs top to bottom through one method.
 * Either guard can return a message early. Otherwise a bill type, an exchange account and a status
 * code are derived and sent to the procedure with many fixed values, and the new record is looked
 * up by two request fields. Only when that lookup's row count equals an IntConstants value do the
 * follow-up writes run: an optional linked row, per-ID statements for two lists, a fixed insert,
 * optional name/value rows and image storage. Many steps sit in empty catch blocks, so their
 * failures pass silently and the method continues.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using Model.JsonClass;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class PhoneReportService3 : SaleReportPhoneInterface
	{
		/// <summary>
		/// Returns a StringTable message when a guard count is too high, otherwise a column of the
		/// row found after the procedure call. BelratorValue is deserialized into InsertP, and
		/// every later read goes through static accessor classes' Get on that one object.
		/// </summary>
		public override string InsertPtype(string DbName, string BelratorValue)
		{
			// Starts empty, is handed to RunProcedure and is then replaced by what
			// ProcedureExecutor.GetTable extracts from the result.
			DataTable DtSalesHead = new DataTable();
			// TypeSetter and TypeSetter2 later change this object in place, so reads after that
			// see the defaulted values rather than the raw JSON.
			InsertP InsertP2 = (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
			// Reassigned to a fresh dictionary before each procedure call or insert, so no key
			// from one statement leaks into the next.
			Dictionary<string, object> lsParam;
			// This try covers both guards. A failed query, a missing table or row, or a cell that
			// int.Parse rejects is swallowed, and creation goes on as if both guards had passed.
			try
			{
				// The first guard runs only when the Holder0923 value has text. That value is
				// escaped and placed between two table strings, and the first cell of the result
				// is parsed as an integer and compared with a bound.
				if (SingletonHolder116.ToText(Holder0923.Get(InsertP2)) != "")
				{
					string PtypeAuth = string.Concat(StringTable.GetString(2027741), EscapeSql(SingletonHolder116.ToText(Holder0923.Get(InsertP2))), StringTable.GetString(4546));
					if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(PtypeAuth).Tables[IntConstants.GetIndex(231404)].Rows[IntConstants.GetIndex(231408)][IntConstants.GetIndex(231412)].ToString()) > IntConstants.GetIndex(231416))
					{
						return StringTable.GetString(2087565);
					}
				}
				// The second guard runs only when the InsertOriginReader value has text. Its query
				// escapes the raw value rather than its ToText form.
				if (SingletonHolder116.ToText(InsertOriginReader.Get(InsertP2)) != "")
				{
					string PtypeAuth2 = string.Concat(StringTable.GetString(2027863), EscapeSql(InsertOriginReader.Get(InsertP2)), StringTable.GetString(151464));
					if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(PtypeAuth2).Tables[IntConstants.GetIndex(231420)].Rows[IntConstants.GetIndex(231424)][IntConstants.GetIndex(231428)].ToString()) > IntConstants.GetIndex(231432))
					{
						return StringTable.GetString(2027958);
					}
				}
			}
			catch
			{
			}
			string ExchangeAccount = "";
			string BillType = "";
			// The == comparison is ordinal and case-sensitive, so a selector that differs only in
			// case leaves BillType empty.
			if (InstanceHolder027.Get(InsertP2) == StringTable.GetString(12982))
			{
				BillType = StringTable.GetString(2027985);
			}
			else if (InstanceHolder027.Get(InsertP2) == StringTable.GetString(14008))
			{
				BillType = StringTable.GetString(2027990);
			}
			else if (InstanceHolder027.Get(InsertP2) == StringTable.GetString(14197))
			{
				BillType = StringTable.GetString(2028007);
			}
			// Only the first table of the result is used. Whether a row came back is checked next,
			// before any cell is read.
			DataTable ExchangeBill = DbHelperSQL.getDataBase(DbName).Query(string.Concat(StringTable.GetString(2028024), BillType, StringTable.GetString(75))).Tables[IntConstants.GetIndex(231436)];
			// The 12982 string is the fallback in two cases: when the lookup returns no row, and
			// when the chosen cell is empty. Only a non-empty cell supplies a different account.
			if (ExchangeBill.Rows.Count > IntConstants.GetIndex(231440))
			{
				if (ExchangeBill.Rows[IntConstants.GetIndex(231444)][IntConstants.GetIndex(231448)].ToString() != "")
				{
					ExchangeAccount = ExchangeBill.Rows[IntConstants.GetIndex(231452)][IntConstants.GetIndex(231456)].ToString();
				}
				else
				{
					ExchangeAccount = StringTable.GetString(12982);
				}
			}
			else
			{
				ExchangeAccount = StringTable.GetString(12982);
			}
			// The 39499 string is kept only when neither of the two fields below equals the 12982
			// string.
			string StatusCode = StringTable.GetString(39499);
			if (SingletonHolder116.ToText(SingletonHolder039.Get(InsertP2)).Trim() == "")
			{
				TypeSetter.Set(InsertP2, StringTable.GetString(12982));
			}
			// The same defaulting applies to the second field, through TypeSetter2.
			if (SingletonHolder116.ToText(FieldAccessor2.Get(InsertP2)).Trim() == "")
			{
				TypeSetter2.Set(InsertP2, StringTable.GetString(12982));
			}
			// Both fields equal to the 12982 string gives the 14197 string. Only the first equal
			// gives 14008. Only the second equal gives 12982. Neither equal keeps 39499. For
			// example, a request with both fields blank is defaulted to 12982 twice and lands in
			// the first case.
			if (SingletonHolder039.Get(InsertP2) == StringTable.GetString(12982))
			{
				if (FieldAccessor2.Get(InsertP2) == StringTable.GetString(12982))
				{
					StatusCode = StringTable.GetString(14197);
				}
				else
				{
					StatusCode = StringTable.GetString(14008);
				}
			}
			else if (FieldAccessor2.Get(InsertP2) == StringTable.GetString(12982))
			{
				StatusCode = StringTable.GetString(12982);
			}
			lsParam = new Dictionary<string, object>();
			Holder0542.Add(lsParam, StringTable.GetString(1235337), SentinelHolder085.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1226544), StringTable.GetString(2028123));
			Holder0542.Add(lsParam, StringTable.GetString(29112), AlphaHolder.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1226581), AddressAccessor.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(29095), Holder0923.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1226590), ContactNameAccessor.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1226607), Holder0152.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1226616), Holder022.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1554190), Holder072.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1554201), InstanceHolder022.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1226644), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(1226663), FaxNumberAccessor.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1554300), FieldAccessor.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1554319), AddressGetter.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1554338), InstanceHolder25.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1554357), Holder104.Get(InsertP2));
			// When the Holder0893 value is empty, the 39499 string is sent under this key and the
			// next.
			Holder0542.Add(lsParam, StringTable.GetString(2028134), (Holder0893.Get(InsertP2) == "") ? StringTable.GetString(39499) : Holder0893.Get(InsertP2));
			// The test here is also on the Holder0893 value, while the value sent is Holder1383's.
			// A non-empty Holder0893 therefore passes Holder1383 through even if it is empty.
			Holder0542.Add(lsParam, StringTable.GetString(2028157), (Holder0893.Get(InsertP2) == "") ? StringTable.GetString(39499) : Holder1383.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1554236), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(1554255), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(1554270), StringTable.GetString(39499));
			Holder0542.Add(lsParam, StringTable.GetString(29375), Holder0942.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(1554287), AddressAccessor.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(2028174), InsertOriginReader.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(2028189), Holder065.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(2028212), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(2028237), StringTable.GetString(39499));
			Holder0542.Add(lsParam, StringTable.GetString(2028256), ExchangeAccount);
			Holder0542.Add(lsParam, StringTable.GetString(2028273), StatusCode);
			Holder0542.Add(lsParam, StringTable.GetString(2028282), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028297), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028314), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028327), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028344), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028353), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028364), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028373), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(2028390), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(2028409), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(2028428), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(3875), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028447), StringTable.GetString(2028464));
			Holder0542.Add(lsParam, StringTable.GetString(2028485), SingletonHolder039.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(2028508), FieldAccessor2.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(2028529), StringTable.GetString(39499));
			Holder0542.Add(lsParam, StringTable.GetString(2028538), StringTable.GetString(39499));
			Holder0542.Add(lsParam, StringTable.GetString(2028547), StringTable.GetString(39499));
			Holder0542.Add(lsParam, StringTable.GetString(2028556), StringTable.GetString(39499));
			string dateKey = StringTable.GetString(2028565);
			DateTime now = DateTime.Now;
			Holder0542.Add(lsParam, dateKey, ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
			Holder0542.Add(lsParam, StringTable.GetString(96339), AmountValueReader.Get(InsertP2));
			Holder0542.Add(lsParam, StringTable.GetString(2028584), StringTable.GetString(14197));
			Holder0542.Add(lsParam, StringTable.GetString(1554685), "");
			Holder0542.Add(lsParam, StringTable.GetString(1554700), "");
			Holder0542.Add(lsParam, StringTable.GetString(1554715), "");
			Holder0542.Add(lsParam, StringTable.GetString(1554730), "");
			Holder0542.Add(lsParam, StringTable.GetString(1554745), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028605), StringTable.GetString(39499));
			Holder0542.Add(lsParam, StringTable.GetString(2028626), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(2028641), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(2028658), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(2028671), StringTable.GetString(12982));
			Holder0542.Add(lsParam, StringTable.GetString(2028690), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028715), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028740), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028765), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028790), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028815), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028840), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028865), "");
			Holder0542.Add(lsParam, StringTable.GetString(2028890), StringTable.GetString(39499));
			Holder0542.Add(lsParam, StringTable.GetString(2028905), StringTable.GetString(39499));
			Holder0542.Add(lsParam, StringTable.GetString(2030255), StringTable.GetString(39499));
			// Runs the procedure named by the 2028922 string with every key built above, against
			// the database chosen by DbName.
			DtSalesHead = ProcedureExecutor.GetTable(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2028922), DtSalesHead, lsParam));
			// Five parts form the lookup query: table strings around the escaped Holder0923 and
			// AlphaHolder values. The array size and slot positions come from IntConstants.
			string[] ScFormID = new string[IntConstants.GetIndex(231460)];
			ScFormID[IntConstants.GetIndex(231464)] = StringTable.GetString(1227818);
			ScFormID[IntConstants.GetIndex(231468)] = EscapeSql(Holder0923.Get(InsertP2));
			ScFormID[IntConstants.GetIndex(231472)] = StringTable.GetString(1227901);
			ScFormID[IntConstants.GetIndex(231476)] = EscapeSql(AlphaHolder.Get(InsertP2));
			ScFormID[IntConstants.GetIndex(231480)] = StringTable.GetString(3626);
			string strSql = string.Concat(ScFormID);
			DataTable dtSale = DbHelperSQL.getDataBase(DbName).Query(strSql).Tables[IntConstants.GetIndex(231484)];
			if (dtSale.Rows.Count == IntConstants.GetIndex(231488))
			{
				// Builds a count query that starts with the same 2027863 fragment as the second
				// guard and is filled with two cells of the found row.
				string[] ScTotalform = new string[IntConstants.GetIndex(231492)];
				ScTotalform[IntConstants.GetIndex(231496)] = StringTable.GetString(2027863);
				ScTotalform[IntConstants.GetIndex(231500)] = dtSale.Rows[IntConstants.GetIndex(231504)][IntConstants.GetIndex(231508)].ToString();
				ScTotalform[IntConstants.GetIndex(231512)] = StringTable.GetString(2028941);
				ScTotalform[IntConstants.GetIndex(231516)] = dtSale.Rows[IntConstants.GetIndex(231520)][IntConstants.GetIndex(231524)].ToString();
				ScTotalform[IntConstants.GetIndex(231528)] = StringTable.GetString(4546);
				string trx2 = string.Concat(ScTotalform);
				// The linked row is inserted only when the count is at or below the bound, so
				// running the method again with the same row skips it whenever the bound is
				// already reached.
				if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(trx2).Tables[IntConstants.GetIndex(231532)].Rows[IntConstants.GetIndex(231536)][IntConstants.GetIndex(231540)].ToString()) <= IntConstants.GetIndex(231544))
				{
					// Any failure in building or inserting this row is swallowed, and the later
					// steps still run.
					try
					{
						lsParam = new Dictionary<string, object>();
						Holder0542.Add(lsParam, StringTable.GetString(2028256), ExchangeAccount);
						Holder0542.Add(lsParam, StringTable.GetString(2028972), dtSale.Rows[IntConstants.GetIndex(231548)][IntConstants.GetIndex(231552)].ToString());
						Holder0542.Add(lsParam, StringTable.GetString(2028273), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2028174), InsertOriginReader.Get(InsertP2));
						Holder0542.Add(lsParam, StringTable.GetString(2028485), (SingletonHolder116.ToText(SingletonHolder039.Get(InsertP2)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(SingletonHolder039.Get(InsertP2)));
						Holder0542.Add(lsParam, StringTable.GetString(2028508), (FieldAccessor2.Get(InsertP2) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FieldAccessor2.Get(InsertP2)));
						Holder0542.Add(lsParam, StringTable.GetString(2028690), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2028715), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2028740), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2028765), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2028790), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2028815), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2028840), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2028865), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2084685), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2084710), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2084737), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2084764), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2084791), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2084818), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2084845), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(2084872), StringTable.GetString(39499));
						Holder0542.Add(lsParam, StringTable.GetString(1554116), "");
						Holder0542.Add(lsParam, StringTable.GetString(7168), "");
						Holder0542.Add(lsParam, StringTable.GetString(2085556), StringTable.GetString(39499));
						// Goes through InsertTable, while the name/value rows below use Insert.
						DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2028987), lsParam);
					}
					catch
					{
					}
				}
				// Handles the first field as a list. It acts only when the trimmed text is longer
				// than a bound. When the text contains the 64 string, it is split on one character
				// whose code comes from IntConstants, and one statement runs per piece. Otherwise
				// a single statement carries the whole value. Failures are swallowed.
				try
				{
					if (SingletonHolder039.Get(InsertP2).Trim().Length > IntConstants.GetIndex(231556))
					{
						if (SingletonHolder039.Get(InsertP2).Contains(StringTable.GetString(64)))
						{
							string values = SingletonHolder039.Get(InsertP2);
							char[] chrs = new char[IntConstants.GetIndex(231560)];
							chrs[IntConstants.GetIndex(231564)] = (char)IntConstants.GetIndex(231568);
							string[] RecordIDs = values.Split(chrs);
							int j = IntConstants.GetIndex(231572);
							// The index starts and steps by IntConstants values. Each piece is
							// escaped and joined with a cell of the found row between the 2345488
							// and 21909 fragments.
							while (j < RecordIDs.Length)
							{
								// A DbHelperSQL is fetched through getDataBase on every pass
								// rather than once before the loop.
								DbHelperSQL ctl_DbHelperSQL = DbHelperSQL.getDataBase(DbName);
								string[] sArrays = new string[IntConstants.GetIndex(231576)];
								sArrays[IntConstants.GetIndex(231580)] = StringTable.GetString(2345488);
								sArrays[IntConstants.GetIndex(231584)] = dtSale.Rows[IntConstants.GetIndex(231588)][IntConstants.GetIndex(231592)].ToString();
								sArrays[IntConstants.GetIndex(231596)] = StringTable.GetString(13738);
								sArrays[IntConstants.GetIndex(231600)] = EscapeSql(SingletonHolder116.ToText(RecordIDs[j]));
								sArrays[IntConstants.GetIndex(231604)] = StringTable.GetString(21909);
								ctl_DbHelperSQL.ExecuteNonQuery(string.Concat(sArrays));
								j += IntConstants.GetIndex(231608);
							}
						}
						else
						{
							// The same statement as in the loop, made from the unsplit, escaped
							// value.
							DbHelperSQL ctl_DbHelperSQL2 = DbHelperSQL.getDataBase(DbName);
							string[] sArrays2 = new string[IntConstants.GetIndex(231612)];
							sArrays2[IntConstants.GetIndex(231616)] = StringTable.GetString(2345488);
							sArrays2[IntConstants.GetIndex(231620)] = dtSale.Rows[IntConstants.GetIndex(231624)][IntConstants.GetIndex(231628)].ToString();
							sArrays2[IntConstants.GetIndex(231632)] = StringTable.GetString(13738);
							sArrays2[IntConstants.GetIndex(231636)] = EscapeSql(SingletonHolder039.Get(InsertP2));
							sArrays2[IntConstants.GetIndex(231640)] = StringTable.GetString(21909);
							ctl_DbHelperSQL2.ExecuteNonQuery(string.Concat(sArrays2));
						}
					}
				}
				catch
				{
				}
				// The same list handling for the second field, with the 2345609 fragment in place
				// of 2345488, and the same swallowed failures.
				try
				{
					if (FieldAccessor2.Get(InsertP2).Trim().Length > IntConstants.GetIndex(231644))
					{
						if (FieldAccessor2.Get(InsertP2).Contains(StringTable.GetString(64)))
						{
							string values2 = FieldAccessor2.Get(InsertP2);
							char[] chrs2 = new char[IntConstants.GetIndex(231648)];
							chrs2[IntConstants.GetIndex(231652)] = (char)IntConstants.GetIndex(231656);
							string[] RecordIDs2 = values2.Split(chrs2);
							int k = IntConstants.GetIndex(231660);
							while (k < RecordIDs2.Length)
							{
								DbHelperSQL ctl_DbHelperSQL3 = DbHelperSQL.getDataBase(DbName);
								string[] sArrays3 = new string[IntConstants.GetIndex(231664)];
								sArrays3[IntConstants.GetIndex(231668)] = StringTable.GetString(2345609);
								sArrays3[IntConstants.GetIndex(231672)] = dtSale.Rows[IntConstants.GetIndex(231676)][IntConstants.GetIndex(231680)].ToString();
								sArrays3[IntConstants.GetIndex(231684)] = StringTable.GetString(13738);
								sArrays3[IntConstants.GetIndex(231688)] = EscapeSql(SingletonHolder116.ToText(RecordIDs2[k]));
								sArrays3[IntConstants.GetIndex(231692)] = StringTable.GetString(21909);
								ctl_DbHelperSQL3.ExecuteNonQuery(string.Concat(sArrays3));
								k += IntConstants.GetIndex(231696);
							}
						}
						else
						{
							DbHelperSQL ctl_DbHelperSQL4 = DbHelperSQL.getDataBase(DbName);
							string[] sArrays4 = new string[IntConstants.GetIndex(231700)];
							sArrays4[IntConstants.GetIndex(231704)] = StringTable.GetString(2345609);
							sArrays4[IntConstants.GetIndex(231708)] = dtSale.Rows[IntConstants.GetIndex(231712)][IntConstants.GetIndex(231716)].ToString();
							sArrays4[IntConstants.GetIndex(231720)] = StringTable.GetString(13738);
							sArrays4[IntConstants.GetIndex(231724)] = EscapeSql(FieldAccessor2.Get(InsertP2));
							sArrays4[IntConstants.GetIndex(231728)] = StringTable.GetString(21909);
							ctl_DbHelperSQL4.ExecuteNonQuery(string.Concat(sArrays4));
						}
					}
				}
				catch
				{
				}
				// This insert has no try, so a failure here is thrown out of the method after the
				// earlier writes have already been made.
				lsParam = new Dictionary<string, object>();
				Holder0542.Add(lsParam, StringTable.GetString(17660), dtSale.Rows[IntConstants.GetIndex(231732)][IntConstants.GetIndex(231736)].ToString());
				DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2029335), lsParam);
				// Each block from here on adds one row to the 2029391 table, but only for a
				// non-empty request value. The row holds a fixed tag string under the 2029368 key,
				// a cell of the found row under 277953 and the value under 3666. None of these
				// inserts is wrapped in try.
				if (Holder0893.Get(InsertP2) != "")
				{
					lsParam = new Dictionary<string, object>();
					Holder0542.Add(lsParam, StringTable.GetString(2029368), StringTable.GetString(1173423));
					Holder0542.Add(lsParam, StringTable.GetString(277953), dtSale.Rows[IntConstants.GetIndex(231740)][IntConstants.GetIndex(231744)].ToString());
					Holder0542.Add(lsParam, StringTable.GetString(3666), Holder0893.Get(InsertP2));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), lsParam);
				}
				if (FieldAccessor.Get(InsertP2) != "")
				{
					lsParam = new Dictionary<string, object>();
					Holder0542.Add(lsParam, StringTable.GetString(2029368), StringTable.GetString(2029424));
					Holder0542.Add(lsParam, StringTable.GetString(277953), dtSale.Rows[IntConstants.GetIndex(231748)][IntConstants.GetIndex(231752)].ToString());
					Holder0542.Add(lsParam, StringTable.GetString(3666), FieldAccessor.Get(InsertP2));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), lsParam);
				}
				if (AddressGetter.Get(InsertP2) != "")
				{
					lsParam = new Dictionary<string, object>();
					Holder0542.Add(lsParam, StringTable.GetString(2029368), StringTable.GetString(2029435));
					Holder0542.Add(lsParam, StringTable.GetString(277953), dtSale.Rows[IntConstants.GetIndex(231756)][IntConstants.GetIndex(231760)].ToString());
					Holder0542.Add(lsParam, StringTable.GetString(3666), AddressGetter.Get(InsertP2));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), lsParam);
				}
				if (InstanceHolder25.Get(InsertP2) != "")
				{
					lsParam = new Dictionary<string, object>();
					Holder0542.Add(lsParam, StringTable.GetString(2029368), StringTable.GetString(2029446));
					Holder0542.Add(lsParam, StringTable.GetString(277953), dtSale.Rows[IntConstants.GetIndex(231764)][IntConstants.GetIndex(231768)].ToString());
					Holder0542.Add(lsParam, StringTable.GetString(3666), InstanceHolder25.Get(InsertP2));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), lsParam);
				}
				if (Holder104.Get(InsertP2) != "")
				{
					lsParam = new Dictionary<string, object>();
					Holder0542.Add(lsParam, StringTable.GetString(2029368), StringTable.GetString(2029457));
					Holder0542.Add(lsParam, StringTable.GetString(277953), dtSale.Rows[IntConstants.GetIndex(231772)][IntConstants.GetIndex(231776)].ToString());
					Holder0542.Add(lsParam, StringTable.GetString(3666), Holder104.Get(InsertP2));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), lsParam);
				}
				// Same pattern with the 2029468 tag and the CountryGetter value.
				if (CountryGetter.Get(InsertP2) != "")
				{
					lsParam = new Dictionary<string, object>();
					Holder0542.Add(lsParam, StringTable.GetString(2029368), StringTable.GetString(2029468));
					Holder0542.Add(lsParam, StringTable.GetString(277953), dtSale.Rows[IntConstants.GetIndex(231780)][IntConstants.GetIndex(231784)].ToString());
					Holder0542.Add(lsParam, StringTable.GetString(3666), CountryGetter.Get(InsertP2));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), lsParam);
				}
				if (SharedSlot134.Get(InsertP2) != "")
				{
					lsParam = new Dictionary<string, object>();
					Holder0542.Add(lsParam, StringTable.GetString(2029368), StringTable.GetString(2030910));
					Holder0542.Add(lsParam, StringTable.GetString(277953), dtSale.Rows[IntConstants.GetIndex(231788)][IntConstants.GetIndex(231792)].ToString());
					Holder0542.Add(lsParam, StringTable.GetString(3666), SharedSlot134.Get(InsertP2));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), lsParam);
				}
				// Same pattern with the 2029479 tag and the CreditLimitAccessor value.
				if (CreditLimitAccessor.Get(InsertP2) != "")
				{
					lsParam = new Dictionary<string, object>();
					Holder0542.Add(lsParam, StringTable.GetString(2029368), StringTable.GetString(2029479));
					Holder0542.Add(lsParam, StringTable.GetString(277953), dtSale.Rows[IntConstants.GetIndex(231796)][IntConstants.GetIndex(231800)].ToString());
					Holder0542.Add(lsParam, StringTable.GetString(3666), CreditLimitAccessor.Get(InsertP2));
					DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), lsParam);
				}
				// The SingletonHolder052 value is treated as base64 image data. Both storage steps
				// below are attempted independently.
				if (SingletonHolder052.Get(InsertP2) != "")
				{
					try
					{
						Bitmap bmp = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(SingletonHolder052.Get(InsertP2))));
						// The folder under the application base directory is created if it is
						// absent, before any file is written.
						string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
						if (!Directory.Exists(folder))
						{
							Directory.CreateDirectory(folder);
						}
						// Builds the path the file is read back from: base directory, a table
						// fragment, the FileNamePart forms of the AlphaHolder and Holder0923
						// values, and the 1224127 extension.
						string[] pathParts = new string[IntConstants.GetIndex(231804)];
						pathParts[IntConstants.GetIndex(231808)] = AppDomain.CurrentDomain.BaseDirectory;
						pathParts[IntConstants.GetIndex(231812)] = StringTable.GetString(1224075);
						pathParts[IntConstants.GetIndex(231816)] = FileNamePart(AlphaHolder.Get(InsertP2));
						pathParts[IntConstants.GetIndex(231820)] = FileNamePart(Holder0923.Get(InsertP2));
						pathParts[IntConstants.GetIndex(231824)] = StringTable.GetString(1224127);
						string filePath = string.Concat(pathParts);
						string fileName = string.Concat(StringTable.GetString(1224136), FileNamePart(AlphaHolder.Get(InsertP2)), FileNamePart(Holder0923.Get(InsertP2)), StringTable.GetString(1224127));
						bmp.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
						// The bitmap is disposed before the file is reopened for reading.
						bmp.Dispose();
						// The FileMode comes from an IntConstants value. The checked cast at the
						// next line throws OverflowException for a length beyond int.MaxValue.
						FileStream fs = new FileStream(filePath, (FileMode)IntConstants.GetIndex(231828));
						byte[] fileContent = new byte[checked((int)Sage.GetLength(fs))];
						// ReadBytes replaces the array allocated on the line above, and the length
						// is read again for the count.
						fileContent = StreamReaderFactory.Create(fs).ReadBytes(Convert.ToInt32(Sage.GetLength(fs)));
						fs.Close();
						try
						{
							object[] queryParts = new object[IntConstants.GetIndex(231832)];
							queryParts[IntConstants.GetIndex(231836)] = StringTable.GetString(1224167);
							queryParts[IntConstants.GetIndex(231840)] = dtSale.Rows[IntConstants.GetIndex(231844)][IntConstants.GetIndex(231848)].ToString();
							queryParts[IntConstants.GetIndex(231852)] = StringTable.GetString(1224268);
							queryParts[IntConstants.GetIndex(231856)] = IntConstants.GetIndex(231860);
							queryParts[IntConstants.GetIndex(231864)] = StringTable.GetString(4546);
							string imageSql = string.Concat(queryParts);
							// Any returned row leads to the update built from the 1224303 and
							// 1224430 fragments. Otherwise an insert is formatted from the 1224465
							// template.
							if (DbHelperSQL.getDataBase(DbName).Query(imageSql).Tables[IntConstants.GetIndex(231868)].Rows.Count > IntConstants.GetIndex(231872))
							{
								object[] updateParts = new object[IntConstants.GetIndex(231876)];
								updateParts[IntConstants.GetIndex(231880)] = StringTable.GetString(1224303);
								updateParts[IntConstants.GetIndex(231884)] = dtSale.Rows[IntConstants.GetIndex(231888)][IntConstants.GetIndex(231892)].ToString();
								updateParts[IntConstants.GetIndex(231896)] = StringTable.GetString(1224430);
								updateParts[IntConstants.GetIndex(231900)] = IntConstants.GetIndex(231904);
								updateParts[IntConstants.GetIndex(231908)] = StringTable.GetString(4546);
								imageSql = string.Concat(updateParts);
							}
							else
							{
								string insertFormat = StringTable.GetString(1224465);
								string recordId = dtSale.Rows[IntConstants.GetIndex(231912)][IntConstants.GetIndex(231916)].ToString();
								object imageKind = IntConstants.GetIndex(231920);
								// The time is read afresh, so the insert's timestamp is when this
								// line runs, not the one sent to the procedure.
								now = DateTime.Now;
								imageSql = SqlFormatter.Format(insertFormat, recordId, imageKind, DateFormatter.Format(ref now));
							}
							// The same ExecuteNonQuery call carries the bytes for both the update
							// and the insert paths.
							DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, fileContent);
						}
						catch
						{
						}
					}
					catch (Exception)
					{
					}
					// The second image step works from the base64 text, not the file. It runs even
					// when the file step failed, and its own failures are swallowed.
					try
					{
						byte[] imageBytes = Convert.FromBase64String(SingletonHolder052.Get(InsertP2));
						SqlParameter[] parameter2 = new SqlParameter[IntConstants.GetIndex(231924)];
						// A single SqlParameter named by the 3258 string holds the decoded bytes.
						// Only the second statement below receives it.
						parameter2[IntConstants.GetIndex(231928)] = ParameterFactory.Create(StringTable.GetString(3258), imageBytes);
						// trx2 is reused. The first statement is keyed on a cell of the found row
						// and runs without parameters.
						trx2 = string.Concat(StringTable.GetString(2029492), dtSale.Rows[IntConstants.GetIndex(231932)][IntConstants.GetIndex(231936)].ToString(), StringTable.GetString(97044));
						DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(trx2);
						string[] insertParts = new string[IntConstants.GetIndex(231940)];
						insertParts[IntConstants.GetIndex(231944)] = StringTable.GetString(2029579);
						insertParts[IntConstants.GetIndex(231948)] = dtSale.Rows[IntConstants.GetIndex(231952)][IntConstants.GetIndex(231956)].ToString();
						insertParts[IntConstants.GetIndex(231960)] = StringTable.GetString(2029652);
						insertParts[IntConstants.GetIndex(231964)] = dtSale.Rows[IntConstants.GetIndex(231968)][IntConstants.GetIndex(231972)].ToString();
						insertParts[IntConstants.GetIndex(231976)] = StringTable.GetString(75);
						// The second statement is built from two cells of the found row and runs
						// through ExecuteSql with the image parameter.
						trx2 = string.Concat(insertParts);
						DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(trx2), parameter2);
					}
					catch
					{
					}
				}
				// After the follow-up writes, returns a cell of the found row to the caller.
				return dtSale.Rows[IntConstants.GetIndex(231980)][IntConstants.GetIndex(231984)].ToString();
			}
			// Reached when the lookup count differs from the IntConstants value. A cell of the
			// lookup is returned without any follow-up writes.
			return dtSale.Rows[IntConstants.GetIndex(231988)][IntConstants.GetIndex(231992)].ToString();
		}
	}
}
