/*
 * Creates a record from a JSON payload in the database named by DbName and keys every later step
 * on the qg and state values read back from the insert procedure's result table. A settings query
 * first picks the qs value passed to that procedure. A second procedure call follows inside a try
 * block, and its failures are swallowed. When state matches the expected value, up to three SQL
 * batches are built by string concatenation and each runs only if non-empty; the second and third
 * multiply optional numeric fields by a per-batch factor. Then each non-blank base64 image in the
 * payload is saved to disk, read back as bytes and stored through InsertHHPtypeImg, and qg is
 * returned; otherwise a fixed status string is returned.
 */
using DBUtility;
using Model;
using Model.JsonClass;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// DbName picks the connection through DbHelperSQL.getDataBase for every query and
        /// procedure call below. BelratorValue must deserialize into InsertP, and every field used
        /// later is read from that single model instance through the accessor classes.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Parameter set for the second stored procedure. It is filled only inside the try
            // block further down.
            Dictionary<string, object> columnsValueUpDesktopImage = new Dictionary<string, object>();
            // Starts empty and is handed to the first RunProcedure call, then replaced by the
            // table ProcedureExecutor.Execute returns. That result table is passed again as the
            // table argument of the second procedure call.
            System.Data.DataTable dtPtypeJinhuo=new System.Data.DataTable();
            // Invalid JSON makes JsonConvert throw here, before any database work has happened.
            Model.JsonClass.InsertP InsertPmodel = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.JsonClass.InsertP>(BelratorValue);
            // Parameters for the insert procedure. Dictionary.Add throws on a duplicate key, so
            // each StringTable key added below must be distinct.
            Dictionary<string, object> columnsValue = new Dictionary<string, object>();

            // qs stays empty when none of the four setting checks below match.
            string qs = "";
            string sqlText = StringTable.GetString(2447017);
            // Settings lookup. If the query returns no rows, the Rows lookups below throw before
            // anything is inserted.
            System.Data.DataTable dtSetting = DbHelperSQL.getDataBase(DbName).Query(sqlText).Tables[IntConstants.GetIndex(238480)];
            // The four checks run in sequence and each overwrites qs, so the last matching check
            // wins. For example, if the first and third checks both match, qs ends as
            // StringTable.GetString(14008).
            if (dtSetting.Rows[IntConstants.GetIndex(238484)][IntConstants.GetIndex(238488)].ToString() == StringTable.GetString(3519) || dtSetting.Rows[IntConstants.GetIndex(238492)][IntConstants.GetIndex(238496)].ToString() == StringTable.GetString(39499))
            {
                qs = StringTable.GetString(39499);
            }
            if (dtSetting.Rows[IntConstants.GetIndex(238500)][IntConstants.GetIndex(238504)].ToString() == StringTable.GetString(12982))
            {
                qs = StringTable.GetString(12982);
            }
            if (dtSetting.Rows[IntConstants.GetIndex(238508)][IntConstants.GetIndex(238512)].ToString() == StringTable.GetString(14008))
            {
                qs = StringTable.GetString(14008);
            }
            if (dtSetting.Rows[IntConstants.GetIndex(238516)][IntConstants.GetIndex(238520)].ToString() == StringTable.GetString(14197))
            {
                qs = StringTable.GetString(14197);
            }

            // Most parameters come straight from the model. AlphaHolder's value is passed twice:
            // once whole and once shortened on the next lines.
            columnsValue.Add(StringTable.GetString(1235337), SentinelHolder085.Get(InsertPmodel));
            columnsValue.Add(StringTable.GetString(29112), AlphaHolder.Get(InsertPmodel));
            columnsValue.Add(StringTable.GetString(29095), Holder0923.Get(InsertPmodel));
            // When AlphaHolder's value is longer than the threshold, only the Substring slice is
            // kept; otherwise the value is passed whole. The getter is called up to three times
            // here.
            columnsValue.Add(StringTable.GetString(1226581), AlphaHolder.Get(InsertPmodel).Length > IntConstants.GetIndex(238524) ? AlphaHolder.Get(InsertPmodel).Substring(IntConstants.GetIndex(238528), IntConstants.GetIndex(238532)) : AlphaHolder.Get(InsertPmodel));
            columnsValue.Add(StringTable.GetString(2098377), AddressAccessor.Get(InsertPmodel));
            // Several parameters are fixed to an empty string or a constant, so only the model
            // fields and qs vary from call to call.
            columnsValue.Add(StringTable.GetString(2447138), "");
            columnsValue.Add(StringTable.GetString(1226607), Holder0152.Get(InsertPmodel));
            columnsValue.Add(StringTable.GetString(1226590), ContactNameAccessor.Get(InsertPmodel));
            columnsValue.Add(StringTable.GetString(1226616), Holder022.Get(InsertPmodel));
            // qs is the value chosen from the settings checks above.
            columnsValue.Add(StringTable.GetString(1554270), qs);
            columnsValue.Add(StringTable.GetString(2447153), StringTable.GetString(39499));
            columnsValue.Add(StringTable.GetString(1554255), StringTable.GetString(39499));
            columnsValue.Add(StringTable.GetString(29375), Holder0942.Get(InsertPmodel));
            columnsValue.Add(StringTable.GetString(2065190), StringTable.GetString(39499));
            columnsValue.Add(StringTable.GetString(2447170), "");
            columnsValue.Add(StringTable.GetString(2447187), StringTable.GetString(39499));
            columnsValue.Add(StringTable.GetString(2447206), StringTable.GetString(39499));
            columnsValue.Add(StringTable.GetString(2447225), "");
            columnsValue.Add(StringTable.GetString(2447244), StringTable.GetString(2447271));
            // Runs the insert procedure. Its returned table replaces dtPtypeJinhuo and supplies qg
            // and state.
            dtPtypeJinhuo = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2447296), dtPtypeJinhuo, columnsValue));

            // qg is trimmed and then embedded in every later statement, file update and image
            // call, and it is also the success return value. An empty result table makes this line
            // throw outside the try block, so nothing after it runs.
            string qg = dtPtypeJinhuo.Rows[IntConstants.GetIndex(238536)][IntConstants.GetIndex(238540)].ToString().Trim();
            // state decides whether the batches and image handling run at all (see the branch
            // below).
            string state = dtPtypeJinhuo.Rows[IntConstants.GetIndex(238544)][IntConstants.GetIndex(238548)].ToString().Trim();
            string sqlBatch;
            // Covers the lookup and the second procedure call. Any exception in them is caught and
            // discarded, so this step cannot stop the rest of the method.
            try
            {
                // The SentinelHolder085 value is passed through EscapeSql and placed between two
                // fixed query fragments.
                string querySql = string.Concat(StringTable.GetString(2447331), EscapeSql(SentinelHolder085.Get(InsertPmodel)), StringTable.GetString(2447414));
                System.Data.DataTable dtQuery = DbHelperSQL.getDataBase(DbName).Query(querySql).Tables[IntConstants.GetIndex(238552)];
                string queryValue = "";
                // When the lookup returns no rows, queryValue stays empty and the second procedure
                // receives an empty string for that parameter.
                if (dtQuery.Rows.Count > IntConstants.GetIndex(238556))
                {
                    queryValue = dtQuery.Rows[IntConstants.GetIndex(238560)][IntConstants.GetIndex(238564)].ToString();
                }

                // The second procedure gets a constant, the same SentinelHolder085 value used in
                // the lookup, the lookup result, and qg from the insert.
                columnsValueUpDesktopImage.Add(StringTable.GetString(2447467), StringTable.GetString(39968));
                columnsValueUpDesktopImage.Add(StringTable.GetString(2447488), SentinelHolder085.Get(InsertPmodel));
                columnsValueUpDesktopImage.Add(StringTable.GetString(2447505), queryValue);
                columnsValueUpDesktopImage.Add(StringTable.GetString(2048454), qg);

                // Reuses dtPtypeJinhuo as the table argument, so the earlier result table must
                // still be alive at this point.
                System.Data.DataTable dtResult = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2447518), dtPtypeJinhuo, columnsValueUpDesktopImage));
            }
            catch
            {

            }
            // Clears sqlBatch before the first batch is assembled.
            sqlBatch = "";

            // Only this branch runs the follow-up work. Any other state returns the constant in
            // the else branch below.
            if (state == StringTable.GetString(39499))
            {
                // The first batch is always built in this branch, with qg placed three times
                // between fixed fragments.
                string[] sqlParts1 = new string[IntConstants.GetIndex(238568)];
                sqlParts1[IntConstants.GetIndex(238572)] = StringTable.GetString(2444703);
                sqlParts1[IntConstants.GetIndex(238576)] = qg;
                sqlParts1[IntConstants.GetIndex(238580)] = StringTable.GetString(2444780);
                sqlParts1[IntConstants.GetIndex(238584)] = qg;
                sqlParts1[IntConstants.GetIndex(238588)] = StringTable.GetString(2444865);
                sqlParts1[IntConstants.GetIndex(238592)] = qg;
                sqlParts1[IntConstants.GetIndex(238596)] = StringTable.GetString(3626);
                sqlBatch = string.Concat(sqlParts1);

                // Everything else in the first batch depends on Holder072 being non-empty. That
                // covers the InsertOriginReader statement and the four optional numeric statements
                // after it.
                if (Holder072.Get(InsertPmodel) != "")
                {
                    // The trimmed text is used only for the emptiness test, so a whitespace-only
                    // value adds nothing. The value written into the SQL is the untrimmed one,
                    // passed through EscapeSql.
                    if (InsertOriginReader.Get(InsertPmodel).ToString().Trim() != "")
                    {
                        string[] sqlParts2 = new string[IntConstants.GetIndex(238600)];
                        sqlParts2[IntConstants.GetIndex(238604)] = sqlBatch;
                        sqlParts2[IntConstants.GetIndex(238608)] = StringTable.GetString(2444950);
                        sqlParts2[IntConstants.GetIndex(238612)] = qg;
                        sqlParts2[IntConstants.GetIndex(238616)] = StringTable.GetString(193772);
                        sqlParts2[IntConstants.GetIndex(238620)] = EscapeSql(InsertOriginReader.Get(InsertPmodel));
                        sqlParts2[IntConstants.GetIndex(238624)] = StringTable.GetString(2445106);
                        sqlBatch = string.Concat(sqlParts2);
                    }
                    // Each sqlPartsN array puts the previous sqlBatch in its first slot, so
                    // statements pile up in the order they are built.
                    string[] sqlParts3 = new string[IntConstants.GetIndex(238628)];
                    sqlParts3[IntConstants.GetIndex(238632)] = sqlBatch;
                    sqlParts3[IntConstants.GetIndex(238636)] = StringTable.GetString(2445137);
                    sqlParts3[IntConstants.GetIndex(238640)] = qg;
                    sqlParts3[IntConstants.GetIndex(238644)] = StringTable.GetString(313070);
                    sqlParts3[IntConstants.GetIndex(238648)] = EscapeSql(Holder072.Get(InsertPmodel));
                    sqlParts3[IntConstants.GetIndex(238652)] = StringTable.GetString(2445317);
                    sqlBatch = string.Concat(sqlParts3);
                    // Holder0893, FieldAccessor, AddressGetter and InstanceHolder25 each add one
                    // statement when non-empty. All four share the wrapper fragments 2445370 and
                    // 2445565, differ only in the middle fragment, and insert the value directly.
                    if (Holder0893.Get(InsertPmodel) != "")
                    {
                        string[] sqlParts4 = new string[IntConstants.GetIndex(238656)];
                        sqlParts4[IntConstants.GetIndex(238660)] = sqlBatch;
                        sqlParts4[IntConstants.GetIndex(238664)] = StringTable.GetString(2445370);
                        sqlParts4[IntConstants.GetIndex(238668)] = qg;
                        sqlParts4[IntConstants.GetIndex(238672)] = StringTable.GetString(2445532);
                        sqlParts4[IntConstants.GetIndex(238676)] = Holder0893.Get(InsertPmodel);
                        sqlParts4[IntConstants.GetIndex(238680)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts4);
                    }
                    if (FieldAccessor.Get(InsertPmodel) != "")
                    {
                        string[] sqlParts5 = new string[IntConstants.GetIndex(238684)];
                        sqlParts5[IntConstants.GetIndex(238688)] = sqlBatch;
                        sqlParts5[IntConstants.GetIndex(238692)] = StringTable.GetString(2445370);
                        sqlParts5[IntConstants.GetIndex(238696)] = qg;
                        sqlParts5[IntConstants.GetIndex(238700)] = StringTable.GetString(2445586);
                        sqlParts5[IntConstants.GetIndex(238704)] = FieldAccessor.Get(InsertPmodel);
                        sqlParts5[IntConstants.GetIndex(238708)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts5);
                    }
                    if (AddressGetter.Get(InsertPmodel) != "")
                    {
                        string[] sqlParts6 = new string[IntConstants.GetIndex(238712)];
                        sqlParts6[IntConstants.GetIndex(238716)] = sqlBatch;
                        sqlParts6[IntConstants.GetIndex(238720)] = StringTable.GetString(2445370);
                        sqlParts6[IntConstants.GetIndex(238724)] = qg;
                        sqlParts6[IntConstants.GetIndex(238728)] = StringTable.GetString(2445619);
                        sqlParts6[IntConstants.GetIndex(238732)] = AddressGetter.Get(InsertPmodel);
                        sqlParts6[IntConstants.GetIndex(238736)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts6);
                    }
                    if (InstanceHolder25.Get(InsertPmodel) != "")
                    {
                        string[] sqlParts7 = new string[IntConstants.GetIndex(238740)];
                        sqlParts7[IntConstants.GetIndex(238744)] = sqlBatch;
                        sqlParts7[IntConstants.GetIndex(238748)] = StringTable.GetString(2445370);
                        sqlParts7[IntConstants.GetIndex(238752)] = qg;
                        sqlParts7[IntConstants.GetIndex(238756)] = StringTable.GetString(2445652);
                        sqlParts7[IntConstants.GetIndex(238760)] = InstanceHolder25.Get(InsertPmodel);
                        sqlParts7[IntConstants.GetIndex(238764)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts7);
                    }
                }
                // The first batch is sent as one ExecuteNonQuery call.
                if (sqlBatch.ToString() != "")
                {
                    int affected = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlBatch);
                }
                // Clearing sqlBatch means the second batch can only contain statements from the
                // InstanceHolder022 branch below.
                sqlBatch = "";
                // The second batch exists only when InstanceHolder022 is non-empty. Its leading
                // statement embeds the escaped InstanceHolder022 value and Holder0722, which is
                // then used as the multiplier.
                if (InstanceHolder022.Get(InsertPmodel) != "")
                {
                    string[] sqlParts8 = new string[IntConstants.GetIndex(238768)];
                    sqlParts8[IntConstants.GetIndex(238772)] = sqlBatch;
                    sqlParts8[IntConstants.GetIndex(238776)] = StringTable.GetString(2445137);
                    sqlParts8[IntConstants.GetIndex(238780)] = qg;
                    sqlParts8[IntConstants.GetIndex(238784)] = StringTable.GetString(313070);
                    sqlParts8[IntConstants.GetIndex(238788)] = EscapeSql(InstanceHolder022.Get(InsertPmodel));
                    sqlParts8[IntConstants.GetIndex(238792)] = StringTable.GetString(3631);
                    sqlParts8[IntConstants.GetIndex(238796)] = Holder0722.Get(InsertPmodel);
                    sqlParts8[IntConstants.GetIndex(238800)] = StringTable.GetString(2445685);
                    sqlBatch = string.Concat(sqlParts8);
                    if (Holder0893.Get(InsertPmodel) != "")
                    {
                        double value1 = Holder1153.ToDouble(Holder0893.Get(InsertPmodel).ToString()) * Holder1153.ToDouble(Holder0722.Get(InsertPmodel));
                        string[] sqlParts9 = new string[IntConstants.GetIndex(238804)];
                        sqlParts9[IntConstants.GetIndex(238808)] = sqlBatch;
                        sqlParts9[IntConstants.GetIndex(238812)] = StringTable.GetString(2445370);
                        sqlParts9[IntConstants.GetIndex(238816)] = qg;
                        sqlParts9[IntConstants.GetIndex(238820)] = StringTable.GetString(2445730);
                        sqlParts9[IntConstants.GetIndex(238824)] = value1.ToString();
                        sqlParts9[IntConstants.GetIndex(238828)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts9);
                    }
                    if (FieldAccessor.Get(InsertPmodel) != "")
                    {
                        // Same pattern: FieldAccessor's value times Holder0722, with its own
                        // middle fragment.
                        double value2 = Holder1153.ToDouble(FieldAccessor.Get(InsertPmodel).ToString()) * Holder1153.ToDouble(Holder0722.Get(InsertPmodel));
                        string[] sqlParts10 = new string[IntConstants.GetIndex(238832)];
                        sqlParts10[IntConstants.GetIndex(238836)] = sqlBatch;
                        sqlParts10[IntConstants.GetIndex(238840)] = StringTable.GetString(2445370);
                        sqlParts10[IntConstants.GetIndex(238844)] = qg;
                        sqlParts10[IntConstants.GetIndex(238848)] = StringTable.GetString(2445763);
                        sqlParts10[IntConstants.GetIndex(238852)] = value2.ToString();
                        sqlParts10[IntConstants.GetIndex(238856)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts10);
                    }
                    if (AddressGetter.Get(InsertPmodel) != "")
                    {
                        // Same pattern: AddressGetter's value times Holder0722.
                        double value3 = Holder1153.ToDouble(AddressGetter.Get(InsertPmodel).ToString()) * Holder1153.ToDouble(Holder0722.Get(InsertPmodel));
                        string[] sqlParts11 = new string[IntConstants.GetIndex(238860)];
                        sqlParts11[IntConstants.GetIndex(238864)] = sqlBatch;
                        sqlParts11[IntConstants.GetIndex(238868)] = StringTable.GetString(2445370);
                        sqlParts11[IntConstants.GetIndex(238872)] = qg;
                        sqlParts11[IntConstants.GetIndex(238876)] = StringTable.GetString(2445796);
                        sqlParts11[IntConstants.GetIndex(238880)] = value3.ToString();
                        sqlParts11[IntConstants.GetIndex(238884)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts11);
                    }
                    if (InstanceHolder25.Get(InsertPmodel) != "")
                    {
                        // Same pattern: InstanceHolder25's value times Holder0722.
                        double value4 = Holder1153.ToDouble(InstanceHolder25.Get(InsertPmodel).ToString()) * Holder1153.ToDouble(Holder0722.Get(InsertPmodel));
                        string[] sqlParts12 = new string[IntConstants.GetIndex(238888)];
                        sqlParts12[IntConstants.GetIndex(238892)] = sqlBatch;
                        sqlParts12[IntConstants.GetIndex(238896)] = StringTable.GetString(2445370);
                        sqlParts12[IntConstants.GetIndex(238900)] = qg;
                        sqlParts12[IntConstants.GetIndex(238904)] = StringTable.GetString(2445829);
                        sqlParts12[IntConstants.GetIndex(238908)] = value4.ToString();
                        sqlParts12[IntConstants.GetIndex(238912)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts12);
                    }
                }
                // The second batch runs only when InstanceHolder022 produced statements.
                if (sqlBatch.ToString() != "")
                {
                    int affected = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlBatch);
                }
                // Clears sqlBatch for the third batch, which follows the same structure keyed on
                // SharedSlot054.
                sqlBatch = "";
                // The third batch mirrors the second, but uses the escaped SharedSlot054 value and
                // FaxNumberAccessor's value as the multiplier.
                if (SharedSlot054.Get(InsertPmodel) != "")
                {
                    string[] sqlParts13 = new string[IntConstants.GetIndex(238916)];
                    sqlParts13[IntConstants.GetIndex(238920)] = sqlBatch;
                    sqlParts13[IntConstants.GetIndex(238924)] = StringTable.GetString(2445137);
                    sqlParts13[IntConstants.GetIndex(238928)] = qg;
                    sqlParts13[IntConstants.GetIndex(238932)] = StringTable.GetString(313070);
                    sqlParts13[IntConstants.GetIndex(238936)] = EscapeSql(SharedSlot054.Get(InsertPmodel));
                    sqlParts13[IntConstants.GetIndex(238940)] = StringTable.GetString(3631);
                    sqlParts13[IntConstants.GetIndex(238944)] = FaxNumberAccessor.Get(InsertPmodel);
                    sqlParts13[IntConstants.GetIndex(238948)] = StringTable.GetString(2445862);
                    sqlBatch = string.Concat(sqlParts13);
                    if (Holder0893.Get(InsertPmodel) != "")
                    {
                        // For example, Holder0893 "3" and FaxNumberAccessor "2" give value5 6.
                        double value5 = Holder1153.ToDouble(Holder0893.Get(InsertPmodel).ToString()) * Holder1153.ToDouble(FaxNumberAccessor.Get(InsertPmodel));
                        string[] sqlParts14 = new string[IntConstants.GetIndex(238952)];
                        sqlParts14[IntConstants.GetIndex(238956)] = sqlBatch;
                        sqlParts14[IntConstants.GetIndex(238960)] = StringTable.GetString(2445370);
                        sqlParts14[IntConstants.GetIndex(238964)] = qg;
                        sqlParts14[IntConstants.GetIndex(238968)] = StringTable.GetString(2445907);
                        sqlParts14[IntConstants.GetIndex(238972)] = value5.ToString();
                        sqlParts14[IntConstants.GetIndex(238976)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts14);
                    }
                    if (FieldAccessor.Get(InsertPmodel) != "")
                    {
                        // FieldAccessor's value times FaxNumberAccessor's value.
                        double value6 = Holder1153.ToDouble(FieldAccessor.Get(InsertPmodel).ToString()) * Holder1153.ToDouble(FaxNumberAccessor.Get(InsertPmodel));
                        string[] sqlParts15 = new string[IntConstants.GetIndex(238980)];
                        sqlParts15[IntConstants.GetIndex(238984)] = sqlBatch;
                        sqlParts15[IntConstants.GetIndex(238988)] = StringTable.GetString(2445370);
                        sqlParts15[IntConstants.GetIndex(238992)] = qg;
                        sqlParts15[IntConstants.GetIndex(238996)] = StringTable.GetString(2445940);
                        sqlParts15[IntConstants.GetIndex(239000)] = value6.ToString();
                        sqlParts15[IntConstants.GetIndex(239004)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts15);
                    }
                    if (AddressGetter.Get(InsertPmodel) != "")
                    {
                        // AddressGetter's value times FaxNumberAccessor's value.
                        double value7 = Holder1153.ToDouble(AddressGetter.Get(InsertPmodel).ToString()) * Holder1153.ToDouble(FaxNumberAccessor.Get(InsertPmodel));
                        string[] sqlParts16 = new string[IntConstants.GetIndex(239008)];
                        sqlParts16[IntConstants.GetIndex(239012)] = sqlBatch;
                        sqlParts16[IntConstants.GetIndex(239016)] = StringTable.GetString(2445370);
                        sqlParts16[IntConstants.GetIndex(239020)] = qg;
                        sqlParts16[IntConstants.GetIndex(239024)] = StringTable.GetString(2445973);
                        sqlParts16[IntConstants.GetIndex(239028)] = value7.ToString();
                        sqlParts16[IntConstants.GetIndex(239032)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts16);
                    }
                    if (InstanceHolder25.Get(InsertPmodel) != "")
                    {
                        // InstanceHolder25's value times FaxNumberAccessor's value.
                        double value8 = Holder1153.ToDouble(InstanceHolder25.Get(InsertPmodel).ToString()) * Holder1153.ToDouble(FaxNumberAccessor.Get(InsertPmodel));
                        string[] sqlParts17 = new string[IntConstants.GetIndex(239036)];
                        sqlParts17[IntConstants.GetIndex(239040)] = sqlBatch;
                        sqlParts17[IntConstants.GetIndex(239044)] = StringTable.GetString(2445370);
                        sqlParts17[IntConstants.GetIndex(239048)] = qg;
                        sqlParts17[IntConstants.GetIndex(239052)] = StringTable.GetString(2446006);
                        sqlParts17[IntConstants.GetIndex(239056)] = value8.ToString();
                        sqlParts17[IntConstants.GetIndex(239060)] = StringTable.GetString(2445565);
                        sqlBatch = string.Concat(sqlParts17);
                    }
                }
                // At this point sqlBatch holds only third-batch statements, so this closing
                // statement (with qg twice) is appended only when SharedSlot054 was non-empty.
                if (sqlBatch != "")
                {
                    string[] sqlParts18 = new string[IntConstants.GetIndex(239064)];
                    sqlParts18[IntConstants.GetIndex(239068)] = sqlBatch;
                    sqlParts18[IntConstants.GetIndex(239072)] = StringTable.GetString(2446039);
                    sqlParts18[IntConstants.GetIndex(239076)] = qg;
                    sqlParts18[IntConstants.GetIndex(239080)] = StringTable.GetString(2446134);
                    sqlParts18[IntConstants.GetIndex(239084)] = qg;
                    sqlParts18[IntConstants.GetIndex(239088)] = StringTable.GetString(22679);
                    sqlBatch = string.Concat(sqlParts18);
                }
                // Runs the third batch together with its appended closing statement.
                if (sqlBatch != "")
                {
                    int affected = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlBatch);
                }
                // The image list arrives as a JSON string and is deserialized into a DataTable.
                // Each row is read by a fixed column name.
                System.Data.DataTable dtImages = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(NovemberHolder.Get(InsertPmodel));
                // index is both the row position and the source of the numbers used in file names
                // and image positions. It advances by a constant at the end of each pass.
                int index = IntConstants.GetIndex(239092);
                while (index < dtImages.Rows.Count)
                {
                    // Blank or whitespace-only cells are skipped, but index still advances, so a
                    // skipped row leaves a gap in the file and image numbering.
                    if (!string.IsNullOrEmpty(dtImages.Rows[index][StringTable.GetString(1224035)].ToString().Trim()))
                    {
                        // Convert.FromBase64String throws FormatException on invalid text. This
                        // loop sits outside the try block, so a bad image aborts the method after
                        // all batches have already run.
                        Bitmap image = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(dtImages.Rows[index][StringTable.GetString(1224035)].ToString().Trim())));
                        // Creates the target directory only when it does not exist yet.
                        string imageDirectory = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
                        if (!Directory.Exists(imageDirectory))
                        {
                            Directory.CreateDirectory(imageDirectory);
                        }
                        // fullPath combines the base directory, a fixed fragment, FileNamePart of
                        // AlphaHolder and Holder0923, the offset index and a closing fragment.
                        // This is the path that is read back below.
                        object[] fullPathParts = new object[IntConstants.GetIndex(239096)];
                        fullPathParts[IntConstants.GetIndex(239100)] = AppDomain.CurrentDomain.BaseDirectory;
                        fullPathParts[IntConstants.GetIndex(239104)] = StringTable.GetString(1224075);
                        fullPathParts[IntConstants.GetIndex(239108)] = FileNamePart(AlphaHolder.Get(InsertPmodel));
                        fullPathParts[IntConstants.GetIndex(239112)] = FileNamePart(Holder0923.Get(InsertPmodel));
                        fullPathParts[IntConstants.GetIndex(239116)] = index + IntConstants.GetIndex(239120);
                        fullPathParts[IntConstants.GetIndex(239124)] = StringTable.GetString(1224127);
                        string fullPath = string.Concat(fullPathParts);
                        // fileName uses the same model parts and number with a different leading
                        // fragment. The bitmap is saved under the base directory with this name.
                        object[] fileNameParts = new object[IntConstants.GetIndex(239128)];
                        fileNameParts[IntConstants.GetIndex(239132)] = StringTable.GetString(1224136);
                        fileNameParts[IntConstants.GetIndex(239136)] = FileNamePart(AlphaHolder.Get(InsertPmodel));
                        fileNameParts[IntConstants.GetIndex(239140)] = FileNamePart(Holder0923.Get(InsertPmodel));
                        fileNameParts[IntConstants.GetIndex(239144)] = index + IntConstants.GetIndex(239148);
                        fileNameParts[IntConstants.GetIndex(239152)] = StringTable.GetString(1224127);
                        string fileName = string.Concat(fileNameParts);
                        // The bitmap is disposed right after saving, before any file is reopened
                        // for reading.
                        image.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
                        image.Dispose();
                        // Opens fullPath with a mode cast from a constant. The read length comes
                        // from Sage.GetLength on the stream, converted to int.
                        FileStream imageStream = new FileStream(fullPath, (FileMode)IntConstants.GetIndex(239156));
                        byte[] imageBytes = StreamReaderFactory.Create(imageStream).ReadBytes(Convert.ToInt32(Sage.GetLength(imageStream)));
                        // The stream is closed before the bytes are written to the database.
                        imageStream.Close();
                        // Only the row at position 0 triggers this extra update, which passes the
                        // bytes as a parameter to a statement keyed by qg.
                        if (index == 0)
                        {
                            sqlText = string.Concat(StringTable.GetString(2447549), qg, StringTable.GetString(2049085));
                            int affected = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlText, imageBytes);
                        }
                        // Each non-blank image is handed to InsertHHPtypeImg with qg and its
                        // offset position, including the one stored by the update above.
                        this.InsertHHPtypeImg(DbName, qg, imageBytes, index + IntConstants.GetIndex(239160));
                    }
                    index += IntConstants.GetIndex(239164);
                }
            }
            else
            {
                // When state does not match, the method returns this constant immediately: no
                // batches, no images, and no Dispose call.
                return StringTable.GetString(3519);
            }
            // Reached only on the matching-state path, after all batches and images are done.
            dtPtypeJinhuo.Dispose();
            if (state != StringTable.GetString(39499))
            {
                return state;
            }
            // On success the caller receives the trimmed qg from the insert procedure.
            return qg;
        }
    }
}
