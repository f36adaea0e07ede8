/*
 * Registers a record from a JSON request and returns a value read back from the database.
 * InsertPtype deserializes the request into an InsertP and passes a fixed-shape parameter
 * dictionary to a stored procedure. It then looks up a row by two request values to obtain URL.
 * When that lookup matches, three optional request values are each resolved to a database row,
 * which is created first when missing, and the statements built from them are batched into one
 * string and executed. Finally, base64 images from a JSON table in the request are written to
 * disk, read back as bytes and stored through two update-or-insert steps keyed by URL.
 */
using ICSharpCode.SharpZipLib.Zip;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;

using System.Drawing;
using System.IO;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
	public partial class ERPV3IITop94 : ERPV3IISolrarel
	{
		/// <summary>
		/// DbName selects the database for every call below, and BelratorValue must be JSON that
		/// deserializes to InsertP. If the JSON is the literal null, insertP is null and the direct
		/// property reads such as insertP.txt_fizy throw. URL is returned empty unless the lookup
		/// after the stored procedure returns the expected row count.
		/// </summary>
		public override string InsertPtype(string DbName, string BelratorValue)
		{
			// URL is the return value and is assigned only inside the branch guarded by the
			// row-count check below.
			string URL = "";
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			DataTable dataTable = new DataTable();
			// The accessors below all read from this single InsertP instance, and the method later
			// assigns brandcode and origincode on the same instance.
			InsertP insertP = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
			// Parameter set for the stored procedure. Each key comes from StringTable, and each
			// value is an empty string, a StringTable constant or a value taken from insertP.
			// Dictionary.Add throws ArgumentException if two keys resolve to the same string, so
			// every key added here must stay distinct.
			Dictionary<string, object> dictionary16 = new Dictionary<string, object>();
			dictionary16.Add(StringTable.GetString(1226430), "");
			dictionary16.Add(StringTable.GetString(1226455), "");
			dictionary16.Add(StringTable.GetString(1226484), "");
			dictionary16.Add(StringTable.GetString(1226513), "");
			dictionary16.Add(StringTable.GetString(1226544), StringTable.GetString(1226557));
			dictionary16.Add(StringTable.GetString(255796), SentinelHolder085.Get(insertP));
			dictionary16.Add(StringTable.GetString(29095), Holder0923.Get(insertP));
			// AlphaHolder.Get feeds two different keys (here and two entries further down), just
			// as Holder0152.Get does further below.
			dictionary16.Add(StringTable.GetString(29112), AlphaHolder.Get(insertP));
			dictionary16.Add(StringTable.GetString(1226568), AddressAccessor.Get(insertP));
			dictionary16.Add(StringTable.GetString(1226581), AlphaHolder.Get(insertP));
			dictionary16.Add(StringTable.GetString(1226590), ContactNameAccessor.Get(insertP));
			dictionary16.Add(StringTable.GetString(1226607), Holder0152.Get(insertP));
			dictionary16.Add(StringTable.GetString(1226616), Holder022.Get(insertP));
			dictionary16.Add(StringTable.GetString(1226625), StringTable.GetString(12982));
			dictionary16.Add(StringTable.GetString(1226644), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1226663), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1226682), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1226713), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(29375), Holder0942.Get(insertP));
			dictionary16.Add(StringTable.GetString(1226740), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1226765), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1226788), InsertOriginReader.Get(insertP));
			dictionary16.Add(StringTable.GetString(1226807), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1226824), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1226847), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1226866), "");
			dictionary16.Add(StringTable.GetString(1226877), CreditLimitAccessor.Get(insertP));
			// These five values are read straight from insertP fields instead of through an
			// accessor class.
			dictionary16.Add(StringTable.GetString(1226902), insertP.txt_fizy);
			dictionary16.Add(StringTable.GetString(1226927), insertP.fuwqtime);
			dictionary16.Add(StringTable.GetString(1226952), insertP.zhucehj);
			dictionary16.Add(StringTable.GetString(1226977), insertP.hegezhh);
			dictionary16.Add(StringTable.GetString(1227002), insertP.zhuchqtime);
			dictionary16.Add(StringTable.GetString(1227025), FieldAccessor.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227052), AddressGetter.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227079), InstanceHolder25.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227106), Holder104.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227133), CountryGetter.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227160), SharedSlot134.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227187), InstanceHolder39.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227214), SingletonHolder032.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227241), InstanceHolder055.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227268), SingletonHolder026.Get(insertP));
			dictionary16.Add(StringTable.GetString(1173400), Holder0893.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227297), InsertLineReader.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227322), Holder1383.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227347), "");
			dictionary16.Add(StringTable.GetString(1227358), "");
			dictionary16.Add(StringTable.GetString(1227371), "");
			dictionary16.Add(StringTable.GetString(1227394), "");
			dictionary16.Add(StringTable.GetString(1227419), "");
			dictionary16.Add(StringTable.GetString(1227436), "");
			dictionary16.Add(StringTable.GetString(1227457), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1227470), "");
			dictionary16.Add(StringTable.GetString(1227489), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1227504), "");
			dictionary16.Add(StringTable.GetString(1227519), "");
			dictionary16.Add(StringTable.GetString(1227532), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1227547), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1227564), Holder0152.Get(insertP));
			dictionary16.Add(StringTable.GetString(1227593), StringTable.GetString(12982));
			dictionary16.Add(StringTable.GetString(1227614), StringTable.GetString(12982));
			dictionary16.Add(StringTable.GetString(1227637), StringTable.GetString(12982));
			dictionary16.Add(StringTable.GetString(1227656), StringTable.GetString(12982));
			dictionary16.Add(StringTable.GetString(1227677), "");
			dictionary16.Add(StringTable.GetString(1227708), StringTable.GetString(12982));
			dictionary16.Add(StringTable.GetString(1227735), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1227764), StringTable.GetString(39499));
			dictionary16.Add(StringTable.GetString(1492810), StringTable.GetString(39499));
			// Runs the stored procedure before any of the queries below. dataTable is passed in
			// and then replaced by what ProcedureExecutor.Execute returns for the procedure
			// result.
			dataTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1227791), dataTable, dictionary16));
			// Builds the lookup text by concatenating StringTable fragments with the Holder0923
			// and AlphaHolder values. Both values pass through EscapeSqlLiteral because they are
			// embedded in the SQL text rather than bound as parameters.
			string[] array = new string[IntConstants.GetIndex(186876)];
            array[IntConstants.GetIndex(186880)] = StringTable.GetString(1227818);
            array[IntConstants.GetIndex(186884)] = EscapeSqlLiteral(Holder0923.Get(insertP));
            array[IntConstants.GetIndex(186888)] = StringTable.GetString(1227901);
            array[IntConstants.GetIndex(186892)] = EscapeSqlLiteral(AlphaHolder.Get(insertP));
            array[IntConstants.GetIndex(186896)] = StringTable.GetString(3626);
			string sqlWhere = string.Concat(array);
			DataTable dataTable3 = DbHelperSQL.getDataBase(DbName).Query(sqlWhere).Tables[IntConstants.GetIndex(186900)];
			// All further work depends on the lookup's row count equaling
			// IntConstants.GetIndex(186904). Otherwise the method returns an empty URL, and the
			// stored procedure has already run.
			if (dataTable3.Rows.Count == IntConstants.GetIndex(186904))
			{
				// URL comes from one cell of the lookup result and is reused as the key in every
				// image statement further down.
				URL = dataTable3.Rows[IntConstants.GetIndex(186908)][IntConstants.GetIndex(186912)].ToString();
				// s collects the statements built by the three blocks that follow and is executed
				// once after them. The first block assigns s outright, while the second and third
				// prepend the current s. The first block must therefore stay first, or its
				// assignment would discard what the others built.
				string s = "";
				// First optional value, skipped when Holder072.Get returns an empty string. The
				// lookup-or-create pattern here repeats for InstanceHolder022 and SharedSlot054.
				// It queries by the escaped value, and if the row count is not above the
				// threshold, it runs a statement built from that value and queries again.
				if (Holder072.Get(insertP) != "")
				{
					string sqlWhere2 = string.Concat(StringTable.GetString(1223730), EscapeSqlLiteral(Holder072.Get(insertP)), StringTable.GetString(16124));
					DataTable dataTable4 = DbHelperSQL.getDataBase(DbName).Query(sqlWhere2).Tables[IntConstants.GetIndex(186916)];
					// Found case. The column named by StringTable.GetString(1223550) is spliced
					// five times, together with Holder0923 and AlphaHolder, into a statement that
					// runs immediately. A separate statement pairing the URL lookup row's cell
					// with that column is then stored in s.
					if (dataTable4.Rows.Count > IntConstants.GetIndex(186920))
					{
                        string[] array2 = new string[IntConstants.GetIndex(186924)];
                        array2[IntConstants.GetIndex(186928)] = StringTable.GetString(1227934);
                        array2[IntConstants.GetIndex(186932)] = dataTable4.Rows[IntConstants.GetIndex(186936)][StringTable.GetString(1223550)].ToString();
                        array2[IntConstants.GetIndex(186940)] = StringTable.GetString(1227995);
                        array2[IntConstants.GetIndex(186944)] = dataTable4.Rows[IntConstants.GetIndex(186948)][StringTable.GetString(1223550)].ToString();
                        array2[IntConstants.GetIndex(186952)] = StringTable.GetString(1228022);
                        array2[IntConstants.GetIndex(186956)] = dataTable4.Rows[IntConstants.GetIndex(186960)][StringTable.GetString(1223550)].ToString();
                        array2[IntConstants.GetIndex(186964)] = StringTable.GetString(1228053);
                        array2[IntConstants.GetIndex(186968)] = dataTable4.Rows[IntConstants.GetIndex(186972)][StringTable.GetString(1223550)].ToString();
                        array2[IntConstants.GetIndex(186976)] = StringTable.GetString(1228080);
                        array2[IntConstants.GetIndex(186980)] = dataTable4.Rows[IntConstants.GetIndex(186984)][StringTable.GetString(1223550)].ToString();
                        array2[IntConstants.GetIndex(186988)] = StringTable.GetString(1493579);
                        array2[IntConstants.GetIndex(186992)] = Holder0923.Get(insertP);
                        array2[IntConstants.GetIndex(186996)] = StringTable.GetString(1227901);
                        array2[IntConstants.GetIndex(187000)] = AlphaHolder.Get(insertP);
                        array2[IntConstants.GetIndex(187004)] = StringTable.GetString(151464);
						string sqlWhere3 = string.Concat(array2);
						int num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlWhere3);
                        string[] array3 = new string[IntConstants.GetIndex(187008)];
                        array3[IntConstants.GetIndex(187012)] = StringTable.GetString(1223823);
                        array3[IntConstants.GetIndex(187016)] = dataTable3.Rows[IntConstants.GetIndex(187020)][IntConstants.GetIndex(187024)].ToString();
                        array3[IntConstants.GetIndex(187028)] = StringTable.GetString(5400);
                        array3[IntConstants.GetIndex(187032)] = dataTable4.Rows[IntConstants.GetIndex(187036)][StringTable.GetString(1223550)].ToString();
                        array3[IntConstants.GetIndex(187040)] = StringTable.GetString(1223565);
						s = string.Concat(array3);
					}
					else
					{
                        // Not found. This statement embeds the escaped value twice and executes
                        // right away, and then the same lookup repeats so the column of the row
                        // now present can be read.
                        string[] array4 = new string[IntConstants.GetIndex(187044)];
                        array4[IntConstants.GetIndex(187048)] = StringTable.GetString(1223592);
                        array4[IntConstants.GetIndex(187052)] = EscapeSqlLiteral(Holder072.Get(insertP));
                        array4[IntConstants.GetIndex(187056)] = StringTable.GetString(13738);
                        array4[IntConstants.GetIndex(187060)] = EscapeSqlLiteral(Holder072.Get(insertP));
                        array4[IntConstants.GetIndex(187064)] = StringTable.GetString(1223717);
						string sqlWhere4 = string.Concat(array4);
						int num2 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlWhere4);
                        string sqlWhere5 = string.Concat(StringTable.GetString(1223730), EscapeSqlLiteral(Holder072.Get(insertP)), StringTable.GetString(16124));
                        DataTable dataTable5 = DbHelperSQL.getDataBase(DbName).Query(sqlWhere5).Tables[IntConstants.GetIndex(187068)];
						// If the repeated lookup still finds nothing, s stays empty and nothing is
						// queued for this value. Unlike the found branch, s is set here before the
						// immediate statement runs, and that statement carries six copies of the
						// column instead of five.
						if (dataTable5.Rows.Count > IntConstants.GetIndex(187072))
						{
                            string[] array5 = new string[IntConstants.GetIndex(187076)];
                            array5[IntConstants.GetIndex(187080)] = StringTable.GetString(1223823);
                            array5[IntConstants.GetIndex(187084)] = dataTable3.Rows[IntConstants.GetIndex(187088)][IntConstants.GetIndex(187092)].ToString();
                            array5[IntConstants.GetIndex(187096)] = StringTable.GetString(5400);
                            array5[IntConstants.GetIndex(187100)] = dataTable5.Rows[IntConstants.GetIndex(187104)][StringTable.GetString(1223550)].ToString();
                            array5[IntConstants.GetIndex(187108)] = StringTable.GetString(1223565);
							s = string.Concat(array5);
                            string[] array6 = new string[IntConstants.GetIndex(187112)];
                            array6[IntConstants.GetIndex(187116)] = StringTable.GetString(1227934);
                            array6[IntConstants.GetIndex(187120)] = dataTable5.Rows[IntConstants.GetIndex(187124)][StringTable.GetString(1223550)].ToString();
                            array6[IntConstants.GetIndex(187128)] = StringTable.GetString(1227995);
                            array6[IntConstants.GetIndex(187132)] = dataTable5.Rows[IntConstants.GetIndex(187136)][StringTable.GetString(1223550)].ToString();
                            array6[IntConstants.GetIndex(187140)] = StringTable.GetString(1228022);
                            array6[IntConstants.GetIndex(187144)] = dataTable5.Rows[IntConstants.GetIndex(187148)][StringTable.GetString(1223550)].ToString();
                            array6[IntConstants.GetIndex(187152)] = StringTable.GetString(1228053);
                            array6[IntConstants.GetIndex(187156)] = dataTable5.Rows[IntConstants.GetIndex(187160)][StringTable.GetString(1223550)].ToString();
                            array6[IntConstants.GetIndex(187164)] = StringTable.GetString(1228080);
                            array6[IntConstants.GetIndex(187168)] = dataTable5.Rows[IntConstants.GetIndex(187172)][StringTable.GetString(1223550)].ToString();
                            array6[IntConstants.GetIndex(187176)] = StringTable.GetString(1228150);
                            array6[IntConstants.GetIndex(187180)] = dataTable5.Rows[IntConstants.GetIndex(187184)][StringTable.GetString(1223550)].ToString();
                            array6[IntConstants.GetIndex(187188)] = StringTable.GetString(1228189);
                            array6[IntConstants.GetIndex(187192)] = EscapeSqlLiteral(Holder0923.Get(insertP));
                            array6[IntConstants.GetIndex(187196)] = StringTable.GetString(1227901);
                            array6[IntConstants.GetIndex(187200)] = EscapeSqlLiteral(AlphaHolder.Get(insertP));
                            array6[IntConstants.GetIndex(187204)] = StringTable.GetString(151464);
							string sqlWhere6 = string.Concat(array6);
							int num3 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlWhere6);
						}
					}
				}
				// Second optional value, skipped when InstanceHolder022.Get returns empty. When
				// Holder0722.Get returns empty, brandcode receives a StringTable default before
				// the lookup and concatenation below.
				if (InstanceHolder022.Get(insertP) != "")
				{
					if (Holder0722.Get(insertP) == "")
					{
						insertP.brandcode = StringTable.GetString(39499);
					}
					string sqlWhere7 = string.Concat(StringTable.GetString(1223730), EscapeSqlLiteral(InstanceHolder022.Get(insertP)), StringTable.GetString(16124));
					DataTable dataTable6 = DbHelperSQL.getDataBase(DbName).Query(sqlWhere7).Tables[IntConstants.GetIndex(187208)];
					if (dataTable6.Rows.Count > IntConstants.GetIndex(187212))
					{
                        // Prepends the current s so statements from the first block are kept. It
                        // then appends a statement joining the URL lookup row's cell, the found
                        // column and the Holder0722 value.
                        string[] array7 = new string[IntConstants.GetIndex(187216)];
                        array7[IntConstants.GetIndex(187220)] = s;
                        array7[IntConstants.GetIndex(187224)] = StringTable.GetString(1223823);
                        array7[IntConstants.GetIndex(187228)] = dataTable3.Rows[IntConstants.GetIndex(187232)][IntConstants.GetIndex(187236)].ToString();
                        array7[IntConstants.GetIndex(187240)] = StringTable.GetString(5400);
                        array7[IntConstants.GetIndex(187244)] = dataTable6.Rows[IntConstants.GetIndex(187248)][StringTable.GetString(1223550)].ToString();
                        array7[IntConstants.GetIndex(187252)] = StringTable.GetString(1224009);
                        array7[IntConstants.GetIndex(187256)] = Holder0722.Get(insertP);
                        array7[IntConstants.GetIndex(187260)] = StringTable.GetString(1224016);
						s = string.Concat(array7);
					}
					else
					{
                        // Not found: the same run-then-lookup-again sequence as the first block.
                        // When the second lookup finds a row, the statement appended to s has the
                        // same shape as in the found branch.
                        string[] array8 = new string[IntConstants.GetIndex(187264)];
                        array8[IntConstants.GetIndex(187268)] = StringTable.GetString(1223592);
                        array8[IntConstants.GetIndex(187272)] = EscapeSqlLiteral(InstanceHolder022.Get(insertP));
                        array8[IntConstants.GetIndex(187276)] = StringTable.GetString(13738);
                        array8[IntConstants.GetIndex(187280)] = EscapeSqlLiteral(InstanceHolder022.Get(insertP));
                        array8[IntConstants.GetIndex(187284)] = StringTable.GetString(1223717);
						string sqlWhere8 = string.Concat(array8);
						int num4 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlWhere8);
                        string sqlWhere9 = string.Concat(StringTable.GetString(1223730), EscapeSqlLiteral(InstanceHolder022.Get(insertP)), StringTable.GetString(16124));
                        DataTable dataTable7 = DbHelperSQL.getDataBase(DbName).Query(sqlWhere9).Tables[IntConstants.GetIndex(187288)];
						if (dataTable7.Rows.Count > IntConstants.GetIndex(187292))
						{
                            string[] array9 = new string[IntConstants.GetIndex(187296)];
                            array9[IntConstants.GetIndex(187300)] = s;
                            array9[IntConstants.GetIndex(187304)] = StringTable.GetString(1223823);
                            array9[IntConstants.GetIndex(187308)] = dataTable3.Rows[IntConstants.GetIndex(187312)][IntConstants.GetIndex(187316)].ToString();
                            array9[IntConstants.GetIndex(187320)] = StringTable.GetString(5400);
                            array9[IntConstants.GetIndex(187324)] = dataTable7.Rows[IntConstants.GetIndex(187328)][StringTable.GetString(1223550)].ToString();
                            array9[IntConstants.GetIndex(187332)] = StringTable.GetString(1224009);
                            array9[IntConstants.GetIndex(187336)] = Holder0722.Get(insertP);
                            array9[IntConstants.GetIndex(187340)] = StringTable.GetString(1224016);
							s = string.Concat(array9);
						}
					}
				}
				// Third optional value, with the same pattern as the block above.
				// FaxNumberAccessor takes the place of Holder0722, and origincode is the field
				// given a default when that accessor returns empty.
				if (SharedSlot054.Get(insertP) != "")
				{
					if (FaxNumberAccessor.Get(insertP) == "")
					{
						insertP.origincode = StringTable.GetString(39499);
					}
					string sqlWhere10 = string.Concat(StringTable.GetString(1223730), EscapeSqlLiteral(SharedSlot054.Get(insertP)), StringTable.GetString(16124));
					DataTable dataTable8 = DbHelperSQL.getDataBase(DbName).Query(sqlWhere10).Tables[IntConstants.GetIndex(187344)];
					if (dataTable8.Rows.Count > IntConstants.GetIndex(187348))
					{
                        // As in the second block, the current s is kept at the front, so
                        // statements from all three blocks accumulate in order.
                        string[] array10 = new string[IntConstants.GetIndex(187352)];
                        array10[IntConstants.GetIndex(187356)] = s;
                        array10[IntConstants.GetIndex(187360)] = StringTable.GetString(1223823);
                        array10[IntConstants.GetIndex(187364)] = dataTable3.Rows[IntConstants.GetIndex(187368)][IntConstants.GetIndex(187372)].ToString();
                        array10[IntConstants.GetIndex(187376)] = StringTable.GetString(5400);
                        array10[IntConstants.GetIndex(187380)] = dataTable8.Rows[IntConstants.GetIndex(187384)][StringTable.GetString(1223550)].ToString();
                        array10[IntConstants.GetIndex(187388)] = StringTable.GetString(1224009);
                        array10[IntConstants.GetIndex(187392)] = FaxNumberAccessor.Get(insertP);
                        array10[IntConstants.GetIndex(187396)] = StringTable.GetString(1224016);
						s = string.Concat(array10);
					}
					else
					{
                        string[] array11 = new string[IntConstants.GetIndex(187400)];
                        array11[IntConstants.GetIndex(187404)] = StringTable.GetString(1223592);
                        array11[IntConstants.GetIndex(187408)] = EscapeSqlLiteral(SharedSlot054.Get(insertP));
                        array11[IntConstants.GetIndex(187412)] = StringTable.GetString(13738);
                        array11[IntConstants.GetIndex(187416)] = EscapeSqlLiteral(SharedSlot054.Get(insertP));
                        array11[IntConstants.GetIndex(187420)] = StringTable.GetString(1223717);
						string sqlWhere11 = string.Concat(array11);
						int num5 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlWhere11);
                        string sqlWhere12 = string.Concat(StringTable.GetString(1223730), EscapeSqlLiteral(SharedSlot054.Get(insertP)), StringTable.GetString(16124));
                        DataTable dataTable9 = DbHelperSQL.getDataBase(DbName).Query(sqlWhere12).Tables[IntConstants.GetIndex(187424)];
						if (dataTable9.Rows.Count > IntConstants.GetIndex(187428))
						{
                            string[] array12 = new string[IntConstants.GetIndex(187432)];
                            array12[IntConstants.GetIndex(187436)] = s;
                            array12[IntConstants.GetIndex(187440)] = StringTable.GetString(1223823);
                            array12[IntConstants.GetIndex(187444)] = dataTable3.Rows[IntConstants.GetIndex(187448)][IntConstants.GetIndex(187452)].ToString();
                            array12[IntConstants.GetIndex(187456)] = StringTable.GetString(5400);
                            array12[IntConstants.GetIndex(187460)] = dataTable9.Rows[IntConstants.GetIndex(187464)][StringTable.GetString(1223550)].ToString();
                            array12[IntConstants.GetIndex(187468)] = StringTable.GetString(1224009);
                            array12[IntConstants.GetIndex(187472)] = FaxNumberAccessor.Get(insertP);
                            array12[IntConstants.GetIndex(187476)] = StringTable.GetString(1224016);
							s = string.Concat(array12);
						}
					}
				}
				// Executes every queued statement in one call. s is still empty here when none of
				// the three values was supplied, or when none could be resolved to a row.
				int num6 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(s);
				DataTable dataTable10 = new DataTable();
				// Everything from here to the end of the branch is inside a catch-all. A failure
				// while reading the image table or handling a row outside the inner try blocks
				// ends the remaining rows without an error, and URL is still returned.
				try
				{
					// The image list is JSON for a DataTable taken from
					// NovemberHolder.Get(insertP). A null or malformed string ends up in the outer
					// catch, so no images are stored.
					dataTable10 = JsonConvert.DeserializeObject<DataTable>(NovemberHolder.Get(insertP));
					RowCounter.CountOf(dataTable10.Rows);
					// i both indexes the row and feeds the numbers used in this row's file names
					// and stored values.
					for (int i = IntConstants.GetIndex(187480); i < dataTable10.Rows.Count; i += IntConstants.GetIndex(187688))
					{
						// Rows whose trimmed image column (StringTable 1224035) is empty are
						// skipped. Any other row must hold valid base64, because
						// Convert.FromBase64String throws otherwise and that exception reaches the
						// outer catch, ending the loop.
						if (!string.IsNullOrEmpty(dataTable10.Rows[i][StringTable.GetString(1224035)].ToString().Trim()))
						{
							Bitmap bitmap = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(dataTable10.Rows[i][StringTable.GetString(1224035)].ToString().Trim())));
							// The target directory under the application base directory is created
							// only when Directory.Exists reports it missing.
							string text = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
							if (!Directory.Exists(text))
							{
								DirectoryInfo physicsPath = Directory.CreateDirectory(text);
							}
                            // path and text2 both embed FileNamePart of the AlphaHolder and
                            // Holder0923 values plus a number computed from i. Rows with different
                            // i therefore get different file names and do not overwrite each
                            // other's files.
                            object[] array13 = new object[IntConstants.GetIndex(187484)];
                            array13[IntConstants.GetIndex(187488)] = AppDomain.CurrentDomain.BaseDirectory;
                            array13[IntConstants.GetIndex(187492)] = StringTable.GetString(1224075);
                            array13[IntConstants.GetIndex(187496)] = FileNamePart(AlphaHolder.Get(insertP));
                            array13[IntConstants.GetIndex(187500)] = FileNamePart(Holder0923.Get(insertP));
                            array13[IntConstants.GetIndex(187504)] = (object)(i + IntConstants.GetIndex(187508));
                            array13[IntConstants.GetIndex(187512)] = StringTable.GetString(1224127);
							string path = string.Concat(array13);
                            object[] array14 = new object[IntConstants.GetIndex(187516)];
                            array14[IntConstants.GetIndex(187520)] = StringTable.GetString(1224136);
                            array14[IntConstants.GetIndex(187524)] = FileNamePart(AlphaHolder.Get(insertP));
                            array14[IntConstants.GetIndex(187528)] = FileNamePart(Holder0923.Get(insertP));
                            array14[IntConstants.GetIndex(187532)] = (object)(i + IntConstants.GetIndex(187536));
                            array14[IntConstants.GetIndex(187540)] = StringTable.GetString(1224127);
							string text2 = string.Concat(array14);
							// The bitmap is written to text2 under the base directory and disposed
							// before path is opened for reading.
							bitmap.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, text2));
							bitmap.Dispose();
							// The file is read whole into array15 using the stream length, and the
							// stream is closed before any database call uses the bytes.
							FileStream fileStream = new FileStream(path, (FileMode)IntConstants.GetIndex(187544));
							byte[] array15 = new byte[((int)Sage.GetLength(fileStream))];
							array15 = StreamReaderFactory.Create(fileStream).ReadBytes(Convert.ToInt32(Sage.GetLength(fileStream)));
							fileStream.Close();
							// First store. A query by URL and the escaped value from column
							// 1224110 decides the statement. A match selects the statement built
							// in array17, and otherwise SqlFormatter builds one from URL, a number
							// computed from i and the current time. Failures are swallowed so the
							// second store still runs.
							try
							{
                                string[] array16 = new string[IntConstants.GetIndex(187548)];
                                array16[IntConstants.GetIndex(187552)] = StringTable.GetString(1224167);
                                array16[IntConstants.GetIndex(187556)] = URL;
                                array16[IntConstants.GetIndex(187560)] = StringTable.GetString(1224268);
                                array16[IntConstants.GetIndex(187564)] = EscapeSqlLiteral(dataTable10.Rows[i][StringTable.GetString(1224110)].ToString());
                                array16[IntConstants.GetIndex(187568)] = StringTable.GetString(4546);
								string sqlWhere13 = string.Concat(array16);
								string text3;
								if (DbHelperSQL.getDataBase(DbName).Query(sqlWhere13).Tables[IntConstants.GetIndex(187572)].Rows.Count > IntConstants.GetIndex(187576))
								{
                                    string[] array17 = new string[IntConstants.GetIndex(187580)];
                                    array17[IntConstants.GetIndex(187584)] = StringTable.GetString(1224303);
                                    array17[IntConstants.GetIndex(187588)] = URL;
                                    array17[IntConstants.GetIndex(187592)] = StringTable.GetString(1224430);
                                    array17[IntConstants.GetIndex(187596)] = EscapeSqlLiteral(dataTable10.Rows[i][StringTable.GetString(1224110)].ToString());
                                    array17[IntConstants.GetIndex(187600)] = StringTable.GetString(4546);
									text3 = string.Concat(array17);
								}
								else
								{
									string sQLString = StringTable.GetString(1224465);
									string param = URL;
									object obj5 = i + IntConstants.GetIndex(187604);
									DateTime dateTime = DateTime.Now;
									string param2 = SqlFormatter.Format(sQLString, param, obj5, DateFormatter.Format(ref dateTime));
									text3 = param2;
								}
								// Whichever statement was chosen runs with array15 as its binary
								// argument.
								int num7 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(text3, array15);
							}
							catch
							{
							}
							// Second store, independent of whether the first succeeded. It looks
							// up by URL and the trimmed 1224110 value. A match puts that row's
							// 1225038 cell into the statement from array18, and otherwise a
							// string.Format template is filled in below.
							try
							{
								string sqlWhere14 = string.Concat(StringTable.GetString(1224597), URL, StringTable.GetString(1224853), EscapeSqlLiteral(dataTable10.Rows[i][StringTable.GetString(1224110)].ToString().Trim()));
								DataTable dataTable11 = DbHelperSQL.getDataBase(DbName).Query(sqlWhere14).Tables[IntConstants.GetIndex(187608)];
								if (dataTable11.Rows.Count > IntConstants.GetIndex(187612))
								{
                                    string[] array18 = new string[IntConstants.GetIndex(187616)];
                                    array18[IntConstants.GetIndex(187620)] = StringTable.GetString(1224898);
                                    array18[IntConstants.GetIndex(187624)] = URL;
                                    array18[IntConstants.GetIndex(187628)] = StringTable.GetString(1225007);
                                    array18[IntConstants.GetIndex(187632)] = dataTable11.Rows[IntConstants.GetIndex(187636)][StringTable.GetString(1225038)].ToString().Trim();
                                    array18[IntConstants.GetIndex(187640)] = StringTable.GetString(3626);
									sqlWhere14 = string.Concat(array18);
								}
								else
								{
									// The template receives four values: URL, a name built from
									// Holder1323.GetName(this) with the StringTable suffix, the
									// byte count of array15, and a name made from the AlphaHolder
									// value plus the current date.
									string sQLString2 = StringTable.GetString(1228226);
                                    object[] array19 = new object[IntConstants.GetIndex(187644)];
                                    array19[IntConstants.GetIndex(187648)] = URL;
                                    array19[IntConstants.GetIndex(187652)] = StringConcatenator3.Concat(Holder1323.GetName(this), StringTable.GetString(1224127));
                                    array19[IntConstants.GetIndex(187656)] = (object)(int)array15.Length;
                                    object[] array20 = array19;
                                    int num11 = IntConstants.GetIndex(187660);
                                    string s2 = AlphaHolder.Get(insertP);
                                    DateTime dateTime = DateTime.Now;
                                    // Three character replacements are applied to the formatted
                                    // date, each pair taken from IntConstants, before the same
                                    // suffix used in the file names is appended.
                                    array20[num11] = string.Concat(s2, ScopedHolder101.FormatDate(ref dateTime, StringTable.GetString(21734)).Replace((char)IntConstants.GetIndex(187664), (char)IntConstants.GetIndex(187668)).Replace((char)IntConstants.GetIndex(187672), (char)IntConstants.GetIndex(187676)).Replace((char)IntConstants.GetIndex(187680), (char)IntConstants.GetIndex(187684)), StringTable.GetString(1224127));
									sqlWhere14 = string.Format(sQLString2, array19);
								}
								// Runs the chosen statement with array15 as the binary argument.
								// Errors are swallowed, and the loop moves on to the next row.
								int num12 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlWhere14, array15);
							}
							catch
							{
							}
						}
					}
				}
				catch
				{
				}
			}
			// Empty when the lookup did not match. Otherwise it is the cell value read at the top
			// of the branch, whether or not the statement batch and image steps succeeded.
			return URL;
		}
	}
}
