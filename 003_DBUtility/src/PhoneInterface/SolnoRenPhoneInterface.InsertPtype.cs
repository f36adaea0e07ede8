/*
 * Validates and stores one record from a JSON payload, then writes the rows that depend on it.
 * InsertPtype deserializes the payload into a Model.JsonClass.InsertP and may return early if
 * duplicate-count queries find matches. It then builds a field dictionary for a stored procedure
 * and re-queries the new row by two of the item's values. When that lookup returns the expected
 * row count, the new row's cells drive a chain of follow-up writes: a link row, unit rows, a
 * settings-derived row, attribute rows and an optional picture. RunInsertQuery, ReadInsertCell,
 * AddInsertDefaults and AddInsertAttribute wrap the repeated query, cell-read and dictionary-fill
 * steps, each resolving integer keys through StringTable or IntConstants.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns either a StringTable message when a duplicate check trips, or a cell read from
        /// the re-queried row. Exceptions from the procedure call, the lookup queries and the final
        /// InsertTable reach the caller, while most follow-up steps swallow their own failures.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            DataTable resultTable = new DataTable();
            // Type.GetTypeFromHandle on the InsertP type handle resolves to typeof(InsertP). A
            // null or malformed payload makes Json.NET throw here, outside any try, so the caller
            // sees the exception.
            Model.JsonClass.InsertP item = (Model.JsonClass.InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(Model.JsonClass.InsertP).TypeHandle));
            Dictionary<string, object> fields = new Dictionary<string, object>();
            // Exceptions from these queries or from int.Parse are caught and ignored, so a failing
            // check lets the insert go ahead as if no duplicate existed; only an explicit return
            // stops it.
            try
            {
                // Both duplicate checks are skipped when the text form of the Holder0923 value is
                // empty.
                if (SingletonHolder116.ToText(Holder0923.Get(item)) != "")
                {
                    // The value goes through EscapeSql before it is placed between two fixed SQL
                    // fragments. The first cell of the result is then parsed as an integer count.
                    string duplicateSql = string.Concat(StringTable.GetString(2027741), EscapeSql(SingletonHolder116.ToText(Holder0923.Get(item))), StringTable.GetString(4546));
                    // A count above the IntConstants threshold ends the method with a fixed
                    // message and nothing is written. A non-numeric cell makes int.Parse throw,
                    // and the catch below absorbs it.
                    if (int.Parse(ReadInsertCell(RunInsertQuery(DbName, duplicateSql, 209020), 209024, 209028)) > IntConstants.GetIndex(209032))
                    {
                        return StringTable.GetString(2087565);
                    }
                    // The second check uses the same SQL prefix that the post-insert count query
                    // uses later, this time with the InsertOriginReader value.
                    duplicateSql = string.Concat(StringTable.GetString(2027863), EscapeSql(InsertOriginReader.Read(item)), StringTable.GetString(151464));
                    if (int.Parse(ReadInsertCell(RunInsertQuery(DbName, duplicateSql, 209036), 209040, 209044)) > IntConstants.GetIndex(209048))
                    {
                        return StringTable.GetString(2027958);
                    }
                }
            }
            catch { }

            string typeId = "";
            string typeName = "";
            // typeName is picked by matching the InstanceHolder027 value against three StringTable
            // entries. If none match, typeName stays empty and the lookup below still runs with an
            // empty string.
            if (InstanceHolder027.Get(item) == StringTable.GetString(12982))
            {
                typeName = StringTable.GetString(2027985);
            }
            else if (InstanceHolder027.Get(item) == StringTable.GetString(14008))
            {
                typeName = StringTable.GetString(2027990);
            }
            else if (InstanceHolder027.Get(item) == StringTable.GetString(14197))
            {
                typeName = StringTable.GetString(2028007);
            }
            DataTable typeTable = RunInsertQuery(DbName, string.Concat(StringTable.GetString(2028024), typeName, StringTable.GetString(75)), 209052);
            // typeId falls back to StringTable entry 12982 both when the lookup returns too few
            // rows and when the tested cell is empty. Only a non-empty cell lets the cell read by
            // the second key pair be used.
            if (typeTable.Rows.Count > IntConstants.GetIndex(209056))
            {
                if (ReadInsertCell(typeTable, 209060, 209064) != "")
                {
                    typeId = ReadInsertCell(typeTable, 209068, 209072);
                }
                else
                {
                    typeId = StringTable.GetString(12982);
                }
            }
            else
            {
                typeId = StringTable.GetString(12982);
            }

            string unitFlag = StringTable.GetString(12982);
            if (SingletonHolder039.Get(item).Length == 0)
            {
                if (FieldAccessor2.Get(item).Length == 0)
                {
                    unitFlag = StringTable.GetString(12982);
                }
                else
                {
                    unitFlag = StringTable.GetString(12982);
                }
            }
            else if (FieldAccessor2.Get(item).Length == 0)
            {
                unitFlag = StringTable.GetString(12982);
            }
            else
            {
                unitFlag = StringTable.GetString(12982);
            }

            // kind starts as entry 39499. The two blank-value checks run before the comparisons so
            // that, through TypeSetter and TypeSetter2, a blank value can be set to entry 12982
            // first.
            string kind = StringTable.GetString(39499);
            if (SingletonHolder116.ToText(SingletonHolder039.Get(item)).Trim() == "")
            {
                TypeSetter.Set(item, StringTable.GetString(12982));
            }
            if (SingletonHolder116.ToText(FieldAccessor2.Get(item)).Trim() == "")
            {
                TypeSetter2.Set(item, StringTable.GetString(12982));
            }
            // Worked cases with A = SingletonHolder039 value and B = FieldAccessor2 value: A and B
            // both equal entry 12982 gives 14197, only A equal gives 14008, only B equal gives
            // 12982, and neither keeps 39499.
            if (SingletonHolder039.Get(item) == StringTable.GetString(12982))
            {
                if (FieldAccessor2.Get(item) == StringTable.GetString(12982))
                {
                    kind = StringTable.GetString(14197);
                }
                else
                {
                    kind = StringTable.GetString(14008);
                }
            }
            else if (FieldAccessor2.Get(item) == StringTable.GetString(12982))
            {
                kind = StringTable.GetString(12982);
            }

            // Every entry added here becomes a parameter of the stored procedure run below. The
            // keys come from StringTable, so two ids that resolve to the same name would collide
            // when AddInsertDefaults calls Dictionary.Add.
            Holder0542.Add(fields, StringTable.GetString(1235337), SentinelHolder085.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1226544), StringTable.GetString(2028123));
            Holder0542.Add(fields, StringTable.GetString(29112), AlphaHolder.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1226581), AddressAccessor.Get(item));
            Holder0542.Add(fields, StringTable.GetString(29095), Holder0923.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1226590), ContactNameAccessor.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1226607), Holder0152.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1226616), Holder022.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1554190), Holder072.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1554201), InstanceHolder022.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1226644), StringTable.GetString(12982));
            Holder0542.Add(fields, StringTable.GetString(1226663), FaxNumberAccessor.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1554300), FieldAccessor.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1554319), AddressGetter.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1554338), InstanceHolder25.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1554357), Holder104.Get(item));
            // An empty Holder0893 or Holder1383 value is replaced by entry 39499 rather than
            // passed as an empty string.
            Holder0542.Add(fields, StringTable.GetString(2028134), (Holder0893.Get(item) == "") ? StringTable.GetString(39499) : Holder0893.Get(item));
            Holder0542.Add(fields, StringTable.GetString(2028157), (Holder1383.Get(item) == "") ? StringTable.GetString(39499) : Holder1383.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1554236), StringTable.GetString(12982));
            Holder0542.Add(fields, StringTable.GetString(1554255), StringTable.GetString(12982));
            Holder0542.Add(fields, StringTable.GetString(1554270), StringTable.GetString(39499));
            Holder0542.Add(fields, StringTable.GetString(29375), Holder0942.Get(item));
            Holder0542.Add(fields, StringTable.GetString(1554287), AddressAccessor.Get(item));
            Holder0542.Add(fields, StringTable.GetString(2028174), InsertOriginReader.Read(item));
            Holder0542.Add(fields, StringTable.GetString(2028189), Holder065.Get(item));
            Holder0542.Add(fields, StringTable.GetString(2028212), unitFlag);
            Holder0542.Add(fields, StringTable.GetString(2028237), StringTable.GetString(39499));
            Holder0542.Add(fields, StringTable.GetString(2028256), typeId);
            Holder0542.Add(fields, StringTable.GetString(2028273), kind);
            // AddInsertDefaults puts one shared value under every listed name, here an empty
            // string for seven names.
            AddInsertDefaults(fields, "", 2028282, 2028297, 2028314, 2028327, 2028344, 2028353, 2028364);
            AddInsertDefaults(fields, StringTable.GetString(12982), 2028373, 2028390, 2028409, 2028428);
            Holder0542.Add(fields, StringTable.GetString(3875), "");
            // dueDate is the current time moved by the double that IntConstants gives for 209076.
            // It is formatted with the same pattern (entry 94773) used for createDate below.
            DateTime dueDate = DateTime.Now;
            dueDate = DateRefSetter.Add(ref dueDate, IntConstants.GetDouble(209076));
            Holder0542.Add(fields, StringTable.GetString(2028447), ScopedHolder101.Format(ref dueDate, StringTable.GetString(94773)));
            Holder0542.Add(fields, StringTable.GetString(2028485), SingletonHolder039.Get(item));
            Holder0542.Add(fields, StringTable.GetString(2028508), FieldAccessor2.Get(item));
            AddInsertDefaults(fields, StringTable.GetString(39499), 2028529, 2028538, 2028547, 2028556);
            DateTime createDate = DateTime.Now;
            Holder0542.Add(fields, StringTable.GetString(2028565), ScopedHolder101.Format(ref createDate, StringTable.GetString(94773)));
            Holder0542.Add(fields, StringTable.GetString(96339), AmountValueReader.Read(item));
            Holder0542.Add(fields, StringTable.GetString(2028584), StringTable.GetString(14197));
            AddInsertDefaults(fields, "", 1554685, 1554700, 1554715, 1554730, 1554745);
            Holder0542.Add(fields, StringTable.GetString(2028605), StringTable.GetString(39499));
            AddInsertDefaults(fields, StringTable.GetString(12982), 2028626, 2028641, 2028658, 2028671);
            AddInsertDefaults(fields, StringTable.GetString(39499), 2028690, 2028715, 2028740, 2028765, 2028790, 2028815, 2028840, 2028865);
            // The stored procedure named by entry 2028922 receives the whole field dictionary. No
            // try surrounds this call, so a database error here ends the method before any lookup.
            resultTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2028922), resultTable, fields));

            // The lookup SQL is built from five parts: three fixed fragments around the escaped
            // Holder0923 and AlphaHolder values. It re-reads the row the procedure should have
            // created.
            string[] lookupParts = new string[IntConstants.GetIndex(209084)];
            lookupParts[IntConstants.GetIndex(209088)] = StringTable.GetString(1227818);
            lookupParts[IntConstants.GetIndex(209092)] = EscapeSql(Holder0923.Get(item));
            lookupParts[IntConstants.GetIndex(209096)] = StringTable.GetString(1227901);
            lookupParts[IntConstants.GetIndex(209100)] = EscapeSql(AlphaHolder.Get(item));
            lookupParts[IntConstants.GetIndex(209104)] = StringTable.GetString(3626);
            string lookupSql = string.Concat(lookupParts);
            DataTable inserted = RunInsertQuery(DbName, lookupSql, 209108);
            // Follow-up writes run only when the lookup returns exactly the row count IntConstants
            // gives for 209112. In every other case control skips to the final return, which
            // throws if the requested row index is past the end of the table.
            if (inserted.Rows.Count == IntConstants.GetIndex(209112))
            {
                // countSql reuses the prefix of the second duplicate check, filled with two
                // escaped cells of the re-read row.
                string[] countParts = new string[IntConstants.GetIndex(209116)];
                countParts[IntConstants.GetIndex(209120)] = StringTable.GetString(2027863);
                countParts[IntConstants.GetIndex(209124)] = EscapeSql(ReadInsertCell(inserted, 209128, 209132));
                countParts[IntConstants.GetIndex(209136)] = StringTable.GetString(2028941);
                countParts[IntConstants.GetIndex(209140)] = EscapeSql(ReadInsertCell(inserted, 209144, 209148));
                countParts[IntConstants.GetIndex(209152)] = StringTable.GetString(4546);
                string countSql = string.Concat(countParts);
                // The extra InsertTable row is written only while this count stays at or below the
                // threshold, so repeated calls do not add it again once the threshold is passed.
                if (int.Parse(ReadInsertCell(RunInsertQuery(DbName, countSql, 209156), 209160, 209164)) <= IntConstants.GetIndex(209168))
                {
                    try
                    {
                        // A fresh dictionary keeps the procedure's parameters out of this insert.
                        fields = new Dictionary<string, object>();
                        Holder0542.Add(fields, StringTable.GetString(2028256), typeId);
                        Holder0542.Add(fields, StringTable.GetString(2028972), ReadInsertCell(inserted, 209172, 209176));
                        Holder0542.Add(fields, StringTable.GetString(2028273), StringTable.GetString(39499));
                        Holder0542.Add(fields, StringTable.GetString(2028174), InsertOriginReader.Read(item));
                        // A blank value is replaced by entry 12982 here on its own terms, without
                        // relying on the earlier TypeSetter call.
                        Holder0542.Add(fields, StringTable.GetString(2028485), (SingletonHolder116.ToText(SingletonHolder039.Get(item)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(SingletonHolder039.Get(item)));
                        Holder0542.Add(fields, StringTable.GetString(2028508), (FieldAccessor2.Get(item) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FieldAccessor2.Get(item)));
                        // Sixteen names get entry 39499. The first eight are the same names filled
                        // with that value for the procedure.
                        AddInsertDefaults(fields, StringTable.GetString(39499), 2028690, 2028715, 2028740, 2028765, 2028790, 2028815, 2028840, 2028865, 2084685, 2084710, 2084737, 2084764, 2084791, 2084818, 2084845, 2084872);
                        Holder0542.Add(fields, StringTable.GetString(1554116), "");
                        Holder0542.Add(fields, StringTable.GetString(7168), "");
                        Holder0542.Add(fields, StringTable.GetString(2085556), StringTable.GetString(39499));
                        // Failures of this insert are caught and ignored, and the unit, settings
                        // and attribute steps still run.
                        DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2028987), fields);
                    }
                    catch { }
                }
                try
                {
                    // Unit rows for the SingletonHolder039 value: if its trimmed length passes the
                    // threshold and it contains the entry-64 text, it is split on the character
                    // IntConstants gives for 209192. Each piece gets its own statement; otherwise
                    // the whole value is written once.
                    if (SingletonHolder039.Get(item).Trim().Length > IntConstants.GetIndex(209180))
                    {
                        if (SingletonHolder039.Get(item).Contains(StringTable.GetString(64)))
                        {
                            string units = SingletonHolder039.Get(item);
                            char[] separators = new char[IntConstants.GetIndex(209184)];
                            separators[IntConstants.GetIndex(209188)] = (char)IntConstants.GetIndex(209192);
                            string[] unitList = units.Split(separators);
                            // The loop's start and step both come from IntConstants. Because the
                            // try encloses the whole loop, one failing statement stops the
                            // remaining pieces silently.
                            for (int index = IntConstants.GetIndex(209196); index < (int)unitList.Length; index += IntConstants.GetIndex(209232))
                            {
                                // A database helper is fetched on every pass, and each statement
                                // runs on its own with no shared transaction.
                                DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                                string[] parts = new string[IntConstants.GetIndex(209200)];
                                parts[IntConstants.GetIndex(209204)] = StringTable.GetString(2029020);
                                parts[IntConstants.GetIndex(209208)] = ReadInsertCell(inserted, 209212, 209216);
                                parts[IntConstants.GetIndex(209220)] = StringTable.GetString(13738);
                                // Each piece passes through SingletonHolder116.ToText and
                                // EscapeSql before it is placed between the fixed fragments.
                                parts[IntConstants.GetIndex(209224)] = EscapeSql(SingletonHolder116.ToText(unitList[index]));
                                parts[IntConstants.GetIndex(209228)] = StringTable.GetString(2029170);
                                db.ExecuteNonQuery(string.Concat(parts));
                            }
                        }
                        else
                        {
                            DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                            string[] parts = new string[IntConstants.GetIndex(209236)];
                            parts[IntConstants.GetIndex(209240)] = StringTable.GetString(2029020);
                            parts[IntConstants.GetIndex(209244)] = ReadInsertCell(inserted, 209248, 209252);
                            parts[IntConstants.GetIndex(209256)] = StringTable.GetString(13738);
                            parts[IntConstants.GetIndex(209260)] = EscapeSql(SingletonHolder039.Get(item));
                            parts[IntConstants.GetIndex(209264)] = StringTable.GetString(2029170);
                            db.ExecuteNonQuery(string.Concat(parts));
                        }
                    }
                }
                catch { }
                try
                {
                    // Same split-or-single logic as the block above, applied to the FieldAccessor2
                    // value and using the statement prefix from entry 2029189.
                    if (FieldAccessor2.Get(item).Trim().Length > IntConstants.GetIndex(209268))
                    {
                        if (FieldAccessor2.Get(item).Contains(StringTable.GetString(64)))
                        {
                            string units = FieldAccessor2.Get(item);
                            char[] separators = new char[IntConstants.GetIndex(209272)];
                            separators[IntConstants.GetIndex(209276)] = (char)IntConstants.GetIndex(209280);
                            string[] unitList = units.Split(separators);
                            for (int index = IntConstants.GetIndex(209284); index < (int)unitList.Length; index += IntConstants.GetIndex(209320))
                            {
                                DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                                string[] parts = new string[IntConstants.GetIndex(209288)];
                                parts[IntConstants.GetIndex(209292)] = StringTable.GetString(2029189);
                                parts[IntConstants.GetIndex(209296)] = ReadInsertCell(inserted, 209300, 209304);
                                parts[IntConstants.GetIndex(209308)] = StringTable.GetString(13738);
                                parts[IntConstants.GetIndex(209312)] = EscapeSql(SingletonHolder116.ToText(unitList[index]));
                                parts[IntConstants.GetIndex(209316)] = StringTable.GetString(2029170);
                                db.ExecuteNonQuery(string.Concat(parts));
                            }
                        }
                        else
                        {
                            DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                            string[] parts = new string[IntConstants.GetIndex(209324)];
                            parts[IntConstants.GetIndex(209328)] = StringTable.GetString(2029189);
                            parts[IntConstants.GetIndex(209332)] = ReadInsertCell(inserted, 209336, 209340);
                            parts[IntConstants.GetIndex(209344)] = StringTable.GetString(13738);
                            parts[IntConstants.GetIndex(209348)] = EscapeSql(FieldAccessor2.Get(item));
                            parts[IntConstants.GetIndex(209352)] = StringTable.GetString(2029170);
                            db.ExecuteNonQuery(string.Concat(parts));
                        }
                    }
                }
                catch { }
                try
                {
                    // The settings query's first matching row supplies column 1174345, which is
                    // stored next to a fixed value in the table named by entry 2085703. With too
                    // few rows nothing is written, and errors are ignored.
                    string settingSql = StringTable.GetString(2085587);
                    DataTable settings = RunInsertQuery(DbName, settingSql, 209356);
                    if (settings.Rows.Count > IntConstants.GetIndex(209360))
                    {
                        fields = new Dictionary<string, object>();
                        Holder0542.Add(fields, StringTable.GetString(1552303), StringTable.GetString(39968));
                        Holder0542.Add(fields, StringTable.GetString(2085682), settings.Rows[IntConstants.GetIndex(209364)][StringTable.GetString(1174345)].ToString());
                        DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2085703), fields);
                    }
                }
                catch { }
                // This InsertTable has no try, so a failure here reaches the caller even though
                // the unit and settings writes above have already run.
                fields = new Dictionary<string, object>();
                Holder0542.Add(fields, StringTable.GetString(17660), ReadInsertCell(inserted, 209368, 209372));
                DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2029335), fields);

                // Seven attribute rows, one per item value. AddInsertAttribute skips only an exact
                // empty string, so a null value is still inserted.
                AddInsertAttribute(DbName, inserted, 1173423, Holder0893.Get(item), 209376, 209380);
                AddInsertAttribute(DbName, inserted, 2029424, FieldAccessor.Get(item), 209384, 209388);
                AddInsertAttribute(DbName, inserted, 2029435, AddressGetter.Get(item), 209392, 209396);
                AddInsertAttribute(DbName, inserted, 2029446, InstanceHolder25.Get(item), 209400, 209404);
                AddInsertAttribute(DbName, inserted, 2029457, Holder104.Get(item), 209408, 209412);
                AddInsertAttribute(DbName, inserted, 2029468, CountryGetter.Get(item), 209416, 209420);
                AddInsertAttribute(DbName, inserted, 2029479, CreditLimitAccessor.Get(item), 209424, 209428);

                // A non-empty SingletonHolder052 value triggers two independent picture writes,
                // each in its own try, so the second still runs when the first fails.
                if (SingletonHolder052.Get(item) != "")
                {
                    try
                    {
                        // Convert.FromBase64String throws FormatException on invalid text, and the
                        // outer catch absorbs it.
                        Bitmap picture = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(SingletonHolder052.Get(item))));
                        // The folder under the application base directory is created if missing,
                        // before the image is saved.
                        string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
                        if (!Directory.Exists(folder))
                        {
                            Directory.CreateDirectory(folder);
                        }
                        string[] pathParts = new string[IntConstants.GetIndex(209432)];
                        pathParts[IntConstants.GetIndex(209436)] = AppDomain.CurrentDomain.BaseDirectory;
                        pathParts[IntConstants.GetIndex(209440)] = StringTable.GetString(1224075);
                        pathParts[IntConstants.GetIndex(209444)] = FileNamePart(AlphaHolder.Get(item));
                        pathParts[IntConstants.GetIndex(209448)] = FileNamePart(Holder0923.Get(item));
                        pathParts[IntConstants.GetIndex(209452)] = StringTable.GetString(1224127);
                        string picturePath = string.Concat(pathParts);
                        string pictureFile = string.Concat(StringTable.GetString(1224136), FileNamePart(AlphaHolder.Get(item)), FileNamePart(Holder0923.Get(item)), StringTable.GetString(1224127));
                        // The bitmap is saved under a name built from entry 1224136 and the two
                        // FileNamePart results, then disposed before the file is opened again. The
                        // stream is opened on picturePath, whose parts are assembled separately.
                        picture.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pictureFile));
                        picture.Dispose();
                        FileStream pictureStream = new FileStream(picturePath, (FileMode)IntConstants.GetIndex(209456));
                        // The whole stream length is read into one array, which is then passed as
                        // the byte payload of the picture statement.
                        byte[] pictureBytes = StreamReaderFactory.Create(pictureStream).ReadBytes(Convert.ToInt32(Sage.GetLength(pictureStream)));
                        pictureStream.Close();
                        try
                        {
                            object[] queryParts = new object[IntConstants.GetIndex(209460)];
                            queryParts[IntConstants.GetIndex(209464)] = StringTable.GetString(1224167);
                            queryParts[IntConstants.GetIndex(209468)] = ReadInsertCell(inserted, 209472, 209476);
                            queryParts[IntConstants.GetIndex(209480)] = StringTable.GetString(1224268);
                            queryParts[IntConstants.GetIndex(209484)] = IntConstants.GetIndex(209488);
                            queryParts[IntConstants.GetIndex(209492)] = StringTable.GetString(4546);
                            string pictureSql = string.Concat(queryParts);
                            // If a picture row already exists for this record and the fixed index,
                            // an update is built; otherwise SqlFormatter fills an insert template
                            // with the record id, the index and the formatted current time.
                            if (RunInsertQuery(DbName, pictureSql, 209496).Rows.Count > IntConstants.GetIndex(209500))
                            {
                                object[] updateParts = new object[IntConstants.GetIndex(209504)];
                                updateParts[IntConstants.GetIndex(209508)] = StringTable.GetString(1224303);
                                updateParts[IntConstants.GetIndex(209512)] = ReadInsertCell(inserted, 209516, 209520);
                                updateParts[IntConstants.GetIndex(209524)] = StringTable.GetString(1224430);
                                updateParts[IntConstants.GetIndex(209528)] = IntConstants.GetIndex(209532);
                                updateParts[IntConstants.GetIndex(209536)] = StringTable.GetString(4546);
                                pictureSql = string.Concat(updateParts);
                            }
                            else
                            {
                                string insertTemplate = StringTable.GetString(1224465);
                                string itemId = ReadInsertCell(inserted, 209540, 209544);
                                object pictureIndex = IntConstants.GetIndex(209548);
                                DateTime now = DateTime.Now;
                                pictureSql = SqlFormatter.Format(insertTemplate, itemId, pictureIndex, DateFormatter.Format(ref now));
                            }
                            // This overload receives the bytes read from the saved file alongside
                            // the SQL text.
                            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(pictureSql, pictureBytes);
                        }
                        catch { }
                    }
                    catch (Exception) { }
                    try
                    {
                        // The second write uses the raw decoded base64 bytes, without going
                        // through the Bitmap. The first statement is run with no parameters, and
                        // the follow-up statement binds the bytes through the entry-3258
                        // parameter.
                        byte[] imageBytes = Convert.FromBase64String(SingletonHolder052.Get(item));
                        SqlParameter[] parameters = new SqlParameter[IntConstants.GetIndex(209552)];
                        parameters[IntConstants.GetIndex(209556)] = ParameterFactory.Create(StringTable.GetString(3258), imageBytes);
                        string imageSql = string.Concat(StringTable.GetString(2029492), ReadInsertCell(inserted, 209560, 209564), StringTable.GetString(97044));
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql);
                        string[] imageParts = new string[IntConstants.GetIndex(209568)];
                        imageParts[IntConstants.GetIndex(209572)] = StringTable.GetString(2029579);
                        imageParts[IntConstants.GetIndex(209576)] = ReadInsertCell(inserted, 209580, 209584);
                        imageParts[IntConstants.GetIndex(209588)] = StringTable.GetString(2029652);
                        imageParts[IntConstants.GetIndex(209592)] = ReadInsertCell(inserted, 209596, 209600);
                        imageParts[IntConstants.GetIndex(209604)] = StringTable.GetString(75);
                        imageSql = string.Concat(imageParts);
                        DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(imageSql), parameters);
                    }
                    catch { }
                }
                // On the full follow-up path the result is a cell of the re-read row.
                return ReadInsertCell(inserted, 209608, 209612);
            }
            return ReadInsertCell(inserted, 209616, 209620);
        }

        /// <summary>
        /// Runs the query and returns the table at the index IntConstants resolves for tableKey.
        /// The call throws if the returned DataSet has fewer tables than that index needs.
        /// </summary>
        private static DataTable RunInsertQuery(string dbName, string sql, int tableKey)
        {
            return DbHelperSQL.getDataBase(dbName).Query(sql).Tables[IntConstants.GetIndex(tableKey)];
        }

        /// <summary>
        /// Both row and column positions come from IntConstants. ToString turns a DBNull cell into
        /// an empty string, which is why callers compare results with "".
        /// </summary>
        private static string ReadInsertCell(DataTable table, int rowKey, int columnKey)
        {
            return table.Rows[IntConstants.GetIndex(rowKey)][IntConstants.GetIndex(columnKey)].ToString();
        }

        /// <summary>
        /// Adds the same value under the StringTable name of each id, in the given order.
        /// Dictionary.Add throws ArgumentException when a name is already present, so the ids must
        /// not clash with keys added earlier.
        /// </summary>
        private static void AddInsertDefaults(Dictionary<string, object> fields, object value, params int[] nameIds)
        {
            foreach (int nameId in nameIds)
            {
                fields.Add(StringTable.GetString(nameId), value);
            }
        }

        /// <summary>
        /// Writes one three-field row into the table named by entry 2029391: the attribute name,
        /// the record id cell and the value. An exact empty-string value writes nothing, and errors
        /// are not caught here, so they reach InsertPtype's caller.
        /// </summary>
        private static void AddInsertAttribute(string dbName, DataTable inserted, int attributeNameId, string value, int rowKey, int columnKey)
        {
            if (value != "")
            {
                Dictionary<string, object> fields = new Dictionary<string, object>();
                Holder0542.Add(fields, StringTable.GetString(2029368), StringTable.GetString(attributeNameId));
                Holder0542.Add(fields, StringTable.GetString(277953), ReadInsertCell(inserted, rowKey, columnKey));
                Holder0542.Add(fields, StringTable.GetString(3666), value);
                DbHelperSQL.getDataBase(dbName).Insert(StringTable.GetString(2029391), fields);
            }
        }
    }
}
