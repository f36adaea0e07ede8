/*
 * Handles one JSON update request against the database named by DbName. UpdatePtypeFZ deserializes
 * the payload and runs two guard queries, either of which can end the call early with a fixed
 * result string. It then applies up to three conditional updates and calls a stored procedure with
 * a large parameter set built from the payload and from derived values. Next it looks up the saved
 * row; when the row count matches, it writes dependent rows keyed by a cell of that row: a linked
 * record, one row per list item, attachment rows and an image. The four private helpers at the end
 * wrap DbHelperSQL.getDataBase(dbName) for querying, counting, reading a cell as text and
 * executing a statement.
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
    internal partial class BusinessBillReport2 : SolnoRenPhoneInterface
    {
        /// <summary>
        /// Returns one of three fixed strings: a rejection string from either guard query, or the
        /// success string at the end. Exceptions from the guards, the three updates, the main
        /// procedure call, the saved-row lookup and the linked-record count reach the caller
        /// through the outer catch. The logging, linked-record insert, list, extra-row, attachment
        /// and image steps each swallow their own failures. BelratorValue must be JSON that
        /// deserializes to UpdatePFZ.
        /// </summary>
        public override string UpdatePtypeFZ(string DbName, string BelratorValue)
        {
            Dictionary<string, object> pars = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            // Deserialization sits before the try block, so malformed JSON throws to the caller
            // before any database call is made. Every later payload value is read from ufz through
            // the various Get(ufz) accessors rather than through properties on UpdatePFZ.
            UpdatePFZ ufz = (UpdatePFZ)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(UpdatePFZ));
            Dictionary<string, object> dics = new Dictionary<string, object>();
            try
            {
                // First guard. The query text is built from fixed fragments and two payload values
                // (the IdFormatter and StringConverter values, each passed through SqlText),
                // joined in array order. If the row count exceeds the constant it is compared
                // with, the method returns the first rejection string before anything is written.
                string[] existParts = new string[IntConstants.GetIndex(216944)];
                existParts[IntConstants.GetIndex(216948)] = StringTable.GetString(2084610);
                existParts[IntConstants.GetIndex(216952)] = SqlText(IdFormatter.Get(ufz));
                existParts[IntConstants.GetIndex(216956)] = StringTable.GetString(2028941);
                existParts[IntConstants.GetIndex(216960)] = SqlText(StringConverter.Get(ufz));
                existParts[IntConstants.GetIndex(216964)] = StringTable.GetString(3626);
                string Sql = string.Concat(existParts);
                DataTable dt2 = LoadTable(DbName, Sql, IntConstants.GetIndex(216968));
                if (RowCount(dt2) > IntConstants.GetIndex(216972))
                {
                    return StringTable.GetString(2027848);
                }

                // Both names start empty and stay empty when the lookup finds no rows. Either way
                // they are passed on to the procedure, so an empty string rather than null reaches
                // it.
                string SNames = "";
                string ParentNames = "";
                // Looks up SNames and ParentNames for the payload code. The last argument to
                // LoadTable chooses which table of the returned DataSet is read.
                Sql = string.Concat(StringTable.GetString(2029816), SqlText(StringConverter.Get(ufz)), StringTable.GetString(3626));
                dt2 = LoadTable(DbName, Sql, IntConstants.GetIndex(216976));
                if (RowCount(dt2) > IntConstants.GetIndex(216980))
                {
                    // Both values come from the same row and are read by column name. The column
                    // used for ParentNames is also the dictionary key under which ParentNames is
                    // passed to the procedure later.
                    SNames = dt2.Rows[IntConstants.GetIndex(216984)][StringTable.GetString(2029887)].ToString();
                    ParentNames = dt2.Rows[IntConstants.GetIndex(216988)][StringTable.GetString(2028447)].ToString();
                }

                // Second guard: a count query over the StringConverter value. If the parsed count
                // exceeds the constant it is compared with, the method returns the second
                // rejection string, again before any write.
                string[] countParts = new string[IntConstants.GetIndex(216992)];
                countParts[IntConstants.GetIndex(216996)] = StringTable.GetString(2027863);
                countParts[IntConstants.GetIndex(217000)] = StringConverter.Get(ufz);
                countParts[IntConstants.GetIndex(217004)] = StringTable.GetString(2028941);
                countParts[IntConstants.GetIndex(217008)] = StringConverter.Get(ufz);
                countParts[IntConstants.GetIndex(217012)] = StringTable.GetString(4546);
                Sql = string.Concat(countParts);
                dt2 = LoadTable(DbName, Sql, IntConstants.GetIndex(217016));
                // int.Parse throws FormatException when the cell is empty or not numeric; DBNull
                // reads as an empty string through ToString. The outer catch rethrows that
                // exception to the caller.
                if (int.Parse(CellText(dt2, IntConstants.GetIndex(217020), IntConstants.GetIndex(217024))) > IntConstants.GetIndex(217028))
                {
                    return StringTable.GetString(2029906);
                }

                // Each of the three updates runs only when its payload value converts to non-empty
                // text through SingletonHolder116.ToText, so a blank field issues no statement for
                // that column. All three end with the same fragment and SqlText-escaped
                // StringConverter value, and each runs separately through ExecuteSql.
                if (SingletonHolder116.ToText(IdFormatter.Get(ufz)) != "")
                {
                    string[] idParts = new string[IntConstants.GetIndex(217032)];
                    idParts[IntConstants.GetIndex(217036)] = StringTable.GetString(2029921);
                    idParts[IntConstants.GetIndex(217040)] = SqlText(IdFormatter.Get(ufz));
                    idParts[IntConstants.GetIndex(217044)] = StringTable.GetString(2029978);
                    idParts[IntConstants.GetIndex(217048)] = SqlText(StringConverter.Get(ufz));
                    idParts[IntConstants.GetIndex(217052)] = StringTable.GetString(3626);
                    Sql = string.Concat(idParts);
                    ExecuteSql(DbName, Sql);
                }
                if (SingletonHolder116.ToText(SharedHolder142.Get(ufz)) != "")
                {
                    string[] nameParts = new string[IntConstants.GetIndex(217056)];
                    nameParts[IntConstants.GetIndex(217060)] = StringTable.GetString(2030015);
                    nameParts[IntConstants.GetIndex(217064)] = SqlText(SharedHolder142.Get(ufz));
                    nameParts[IntConstants.GetIndex(217068)] = StringTable.GetString(2029978);
                    nameParts[IntConstants.GetIndex(217072)] = SqlText(StringConverter.Get(ufz));
                    nameParts[IntConstants.GetIndex(217076)] = StringTable.GetString(3626);
                    Sql = string.Concat(nameParts);
                    ExecuteSql(DbName, Sql);
                }
                if (SingletonHolder116.ToText(InstanceHolder018.Get(ufz)) != "")
                {
                    string[] typeParts = new string[IntConstants.GetIndex(217080)];
                    typeParts[IntConstants.GetIndex(217084)] = StringTable.GetString(2030072);
                    typeParts[IntConstants.GetIndex(217088)] = SqlText(InstanceHolder018.Get(ufz));
                    typeParts[IntConstants.GetIndex(217092)] = StringTable.GetString(2029978);
                    typeParts[IntConstants.GetIndex(217096)] = SqlText(StringConverter.Get(ufz));
                    typeParts[IntConstants.GetIndex(217100)] = StringTable.GetString(3626);
                    Sql = string.Concat(typeParts);
                    ExecuteSql(DbName, Sql);
                }

                // Logging step. It runs a stored procedure with a two-entry parameter set, then
                // executes one statement built from a cell of the result plus the payload code.
                // The empty catch ignores any failure here, including CellText throwing on an
                // empty result table, and processing continues.
                try
                {
                    pars = new Dictionary<string, object>();
                    pars.Add(StringTable.GetString(1174317), StringTable.GetString(1226557));
                    pars.Add(StringTable.GetString(1174345), "");
                    DataTable procTable = new DataTable();
                    // The procedure result passes through ProcedureExecutor.Execute before use.
                    // The selected cell is spliced into the follow-up statement as plain text.
                    procTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1174364), procTable, pars));
                    string[] logParts = new string[IntConstants.GetIndex(217104)];
                    logParts[IntConstants.GetIndex(217108)] = StringTable.GetString(2030127);
                    logParts[IntConstants.GetIndex(217112)] = CellText(procTable, IntConstants.GetIndex(217116), IntConstants.GetIndex(217120));
                    logParts[IntConstants.GetIndex(217124)] = StringTable.GetString(1174458);
                    logParts[IntConstants.GetIndex(217128)] = StringConverter.Get(ufz);
                    logParts[IntConstants.GetIndex(217132)] = StringTable.GetString(1173964);
                    Sql = string.Concat(logParts);
                    ExecuteSql(DbName, Sql);
                }
                catch
                {
                }

                // ParentCode and PartType feed the procedure parameters and the linked record.
                // PartType is chosen by matching Verbena.Get(ufz) against three fixed strings.
                // When none match, PartType stays empty and the lookup below runs with an empty
                // value between its fragments.
                string ParentCode = "";
                string PartType = "";
                if (Verbena.Get(ufz) == StringTable.GetString(12982))
                {
                    PartType = StringTable.GetString(2027985);
                }
                else if (Verbena.Get(ufz) == StringTable.GetString(14008))
                {
                    PartType = StringTable.GetString(2027990);
                }
                else if (Verbena.Get(ufz) == StringTable.GetString(14197))
                {
                    PartType = StringTable.GetString(2028007);
                }
                // ParentCode falls back to the default string in two cases: the lookup returns no
                // more rows than the constant it is compared with, or the selected cell reads as
                // empty. Otherwise ParentCode takes the cell's text.
                DataTable typeTable = LoadTable(DbName, string.Concat(StringTable.GetString(2028024), PartType, StringTable.GetString(75)), IntConstants.GetIndex(217136));
                if (RowCount(typeTable) > IntConstants.GetIndex(217140))
                {
                    if (CellText(typeTable, IntConstants.GetIndex(217144), IntConstants.GetIndex(217148)) != "")
                    {
                        ParentCode = CellText(typeTable, IntConstants.GetIndex(217152), IntConstants.GetIndex(217156));
                    }
                    else
                    {
                        ParentCode = StringTable.GetString(12982);
                    }
                }
                else
                {
                    ParentCode = StringTable.GetString(12982);
                }

                // flagValue is only consumed as one entry of the procedure parameter dictionary
                // below.
                string flagValue = StringTable.GetString(12982);
                if (FirstFieldGetter.Get(ufz).Length == 0)
                {
                    if (SecondFieldGetter.Get(ufz).Length == 0)
                    {
                        flagValue = StringTable.GetString(12982);
                    }
                    else
                    {
                        flagValue = StringTable.GetString(12982);
                    }
                }
                else if (SecondFieldGetter.Get(ufz).Length == 0)
                {
                    flagValue = StringTable.GetString(12982);
                }
                else
                {
                    flagValue = StringTable.GetString(12982);
                }

                // kindValue starts as the 39499 string. Blank or whitespace-only list fields are
                // first handed to the setters with the default 12982 string. The pair is then
                // compared with that same default: both equal gives the 14197 string, only the
                // first equal gives 14008, only the second equal gives 12982, and neither equal
                // keeps 39499. For example, a request whose two fields both hold the default takes
                // the first case.
                string kindValue = StringTable.GetString(39499);
                // Trim means a value made only of spaces counts as blank here, even though the
                // earlier Length checks on the same field treat it as non-empty.
                if (SingletonHolder116.ToText(FirstFieldGetter.Get(ufz)).Trim() == "")
                {
                    SingletonHolder010.Set(ufz, StringTable.GetString(12982));
                }
                if (SingletonHolder116.ToText(SecondFieldGetter.Get(ufz)).Trim() == "")
                {
                    Holder1133.Set(ufz, StringTable.GetString(12982));
                }
                if (FirstFieldGetter.Get(ufz) == StringTable.GetString(12982))
                {
                    if (SecondFieldGetter.Get(ufz) == StringTable.GetString(12982))
                    {
                        kindValue = StringTable.GetString(14197);
                    }
                    else
                    {
                        kindValue = StringTable.GetString(14008);
                    }
                }
                else if (SecondFieldGetter.Get(ufz) == StringTable.GetString(12982))
                {
                    kindValue = StringTable.GetString(12982);
                }

                // Builds the main procedure's parameters: payload values, the derived ParentCode,
                // ParentNames, SNames, flagValue and kindValue, plus many fixed integers and empty
                // strings. Dictionary.Add throws ArgumentException on a repeated key, so every key
                // id must resolve to a distinct name. That failure, like any procedure error, is
                // rethrown and ends the request.
                try
                {
                    dics.Add(StringTable.GetString(248932), StringConverter.Get(ufz));
                    dics.Add(StringTable.GetString(1226544), StringTable.GetString(2028123));
                    dics.Add(StringTable.GetString(29112), SharedHolder142.Get(ufz));
                    // ParameterGetter's value is added twice, under two different keys; that is
                    // allowed because only keys must be unique.
                    dics.Add(StringTable.GetString(1226581), ParameterGetter.Get(ufz));
                    dics.Add(StringTable.GetString(29095), IdFormatter.Get(ufz));
                    dics.Add(StringTable.GetString(1226590), FieldGetterA.Get(ufz));
                    dics.Add(StringTable.GetString(1226607), SentinelHolder135.Get(ufz));
                    dics.Add(StringTable.GetString(1226616), FieldGetterB.Get(ufz));
                    dics.Add(StringTable.GetString(1554190), FieldGetterC.Get(ufz));
                    dics.Add(StringTable.GetString(1554201), FieldGetterD.Get(ufz));
                    dics.Add(StringTable.GetString(1226644), StringTable.GetString(12982));
                    dics.Add(StringTable.GetString(1226663), SentinelHolder130.Get(ufz));
                    dics.Add(StringTable.GetString(1554300), SharedHolder078.Get(ufz));
                    dics.Add(StringTable.GetString(1554319), Holder003.Get(ufz));
                    dics.Add(StringTable.GetString(1554338), FourthFileNameGetter.Get(ufz));
                    dics.Add(StringTable.GetString(1554357), FifthFileNameGetter.Get(ufz));
                    dics.Add(StringTable.GetString(2028134), (Holder0222.Get(ufz) == "") ? StringTable.GetString(39499) : Holder0222.Get(ufz));
                    dics.Add(StringTable.GetString(2028157), (Holder0222.Get(ufz) == "") ? StringTable.GetString(39499) : Holder0353.Get(ufz));
                    // The dictionary holds object values, so these IntConstants results are stored
                    // as boxed ints, while the blank entries further down are stored as strings.
                    dics.Add(StringTable.GetString(1554236), IntConstants.GetIndex(217160));
                    dics.Add(StringTable.GetString(1554255), IntConstants.GetIndex(217164));
                    dics.Add(StringTable.GetString(1554270), IntConstants.GetIndex(217168));
                    dics.Add(StringTable.GetString(29375), Holder019.Get(ufz));
                    dics.Add(StringTable.GetString(1554287), ParameterGetter.Get(ufz));
                    dics.Add(StringTable.GetString(2028174), InstanceHolder018.Get(ufz));
                    dics.Add(StringTable.GetString(2028189), Holder1042.Get(ufz));
                    dics.Add(StringTable.GetString(2028212), flagValue);
                    dics.Add(StringTable.GetString(2028237), IntConstants.GetIndex(217172));
                    dics.Add(StringTable.GetString(2028273), kindValue);
                    dics.Add(StringTable.GetString(2028297), IntConstants.GetIndex(217176));
                    dics.Add(StringTable.GetString(2028314), IntConstants.GetIndex(217180));
                    dics.Add(StringTable.GetString(2028327), IntConstants.GetIndex(217184));
                    dics.Add(StringTable.GetString(2028344), IntConstants.GetIndex(217188));
                    dics.Add(StringTable.GetString(2030190), ParentCode);
                    dics.Add(StringTable.GetString(2028353), IntConstants.GetIndex(217192));
                    dics.Add(StringTable.GetString(2028364), IntConstants.GetIndex(217196));
                    dics.Add(StringTable.GetString(2028373), IntConstants.GetIndex(217200));
                    dics.Add(StringTable.GetString(2028390), IntConstants.GetIndex(217204));
                    dics.Add(StringTable.GetString(2028409), IntConstants.GetIndex(217208));
                    dics.Add(StringTable.GetString(2028428), IntConstants.GetIndex(217212));
                    dics.Add(StringTable.GetString(2030207), IntConstants.GetIndex(217216));
                    dics.Add(StringTable.GetString(2028447), ParentNames);
                    dics.Add(StringTable.GetString(2028485), FirstFieldGetter.Get(ufz));
                    dics.Add(StringTable.GetString(2028508), SecondFieldGetter.Get(ufz));
                    dics.Add(StringTable.GetString(2028529), IntConstants.GetIndex(217220));
                    dics.Add(StringTable.GetString(2028538), IntConstants.GetIndex(217224));
                    dics.Add(StringTable.GetString(2028547), IntConstants.GetIndex(217228));
                    dics.Add(StringTable.GetString(2028556), IntConstants.GetIndex(217232));
                    dics.Add(StringTable.GetString(2029887), SNames);
                    dics.Add(StringTable.GetString(1554685), "");
                    dics.Add(StringTable.GetString(1554700), "");
                    dics.Add(StringTable.GetString(1554715), "");
                    dics.Add(StringTable.GetString(1554730), "");
                    dics.Add(StringTable.GetString(1554745), "");
                    // The same SentinelHolder035 value is reused in the statement executed right
                    // after the procedure, together with the payload code.
                    dics.Add(StringTable.GetString(96339), SentinelHolder035.Get(ufz));
                    dics.Add(StringTable.GetString(2028584), IntConstants.GetIndex(217236));
                    dics.Add(StringTable.GetString(2028605), IntConstants.GetIndex(217240));
                    dics.Add(StringTable.GetString(2028626), IntConstants.GetIndex(217244));
                    dics.Add(StringTable.GetString(2028641), IntConstants.GetIndex(217248));
                    dics.Add(StringTable.GetString(2028658), IntConstants.GetIndex(217252));
                    dics.Add(StringTable.GetString(2028671), IntConstants.GetIndex(217256));
                    dics.Add(StringTable.GetString(2028690), IntConstants.GetIndex(217260));
                    dics.Add(StringTable.GetString(2028715), IntConstants.GetIndex(217264));
                    dics.Add(StringTable.GetString(2028740), IntConstants.GetIndex(217268));
                    dics.Add(StringTable.GetString(2028765), IntConstants.GetIndex(217272));
                    dics.Add(StringTable.GetString(2028790), IntConstants.GetIndex(217276));
                    dics.Add(StringTable.GetString(2028815), IntConstants.GetIndex(217280));
                    dics.Add(StringTable.GetString(2028840), IntConstants.GetIndex(217284));
                    dics.Add(StringTable.GetString(2028865), IntConstants.GetIndex(217288));
                    dics.Add(StringTable.GetString(2084685), IntConstants.GetIndex(217292));
                    dics.Add(StringTable.GetString(2084710), IntConstants.GetIndex(217296));
                    dics.Add(StringTable.GetString(2084737), IntConstants.GetIndex(217300));
                    dics.Add(StringTable.GetString(2084764), IntConstants.GetIndex(217304));
                    dics.Add(StringTable.GetString(2084791), IntConstants.GetIndex(217308));
                    dics.Add(StringTable.GetString(2084818), IntConstants.GetIndex(217312));
                    dics.Add(StringTable.GetString(2084845), IntConstants.GetIndex(217316));
                    dics.Add(StringTable.GetString(2084872), IntConstants.GetIndex(217320));
                    dics.Add(StringTable.GetString(2030230), IntConstants.GetIndex(217324));
                    dics.Add(StringTable.GetString(2084899), IntConstants.GetIndex(217328));
                    dics.Add(StringTable.GetString(2084926), IntConstants.GetIndex(217332));
                    dics.Add(StringTable.GetString(2084959), IntConstants.GetIndex(217336));
                    dics.Add(StringTable.GetString(2084988), IntConstants.GetIndex(217340));
                    dics.Add(StringTable.GetString(2085005), IntConstants.GetIndex(217344));
                    dics.Add(StringTable.GetString(2085028), IntConstants.GetIndex(217348));
                    dics.Add(StringTable.GetString(2085063), IntConstants.GetIndex(217352));
                    dics.Add(StringTable.GetString(2085098), IntConstants.GetIndex(217356));
                    dics.Add(StringTable.GetString(2085141), IntConstants.GetIndex(217360));
                    dics.Add(StringTable.GetString(2085164), IntConstants.GetIndex(217364));
                    dics.Add(StringTable.GetString(2085191), IntConstants.GetIndex(217368));
                    dics.Add(StringTable.GetString(2085222), IntConstants.GetIndex(217372));
                    dics.Add(StringTable.GetString(2085249), IntConstants.GetIndex(217376));
                    dics.Add(StringTable.GetString(2085274), IntConstants.GetIndex(217380));
                    dics.Add(StringTable.GetString(2085301), IntConstants.GetIndex(217384));
                    dics.Add(StringTable.GetString(2085326), "");
                    dics.Add(StringTable.GetString(2085339), IntConstants.GetIndex(217388));
                    dics.Add(StringTable.GetString(2085358), StringTable.GetString(2085393));
                    dics.Add(StringTable.GetString(2085414), IntConstants.GetIndex(217392));
                    dics.Add(StringTable.GetString(1687880), IntConstants.GetIndex(217396));
                    dics.Add(StringTable.GetString(2085435), "");
                    dics.Add(StringTable.GetString(2085450), "");
                    dics.Add(StringTable.GetString(2085463), "");
                    dics.Add(StringTable.GetString(2085478), "");
                    dics.Add(StringTable.GetString(2085501), "");
                    dics.Add(StringTable.GetString(1493044), "");
                    dics.Add(StringTable.GetString(2085520), IntConstants.GetIndex(217400));
                    dics.Add(StringTable.GetString(2085533), IntConstants.GetIndex(217404));
                    dics.Add(StringTable.GetString(4229), IntConstants.GetIndex(217408));
                    // The procedure result replaces dt. The follow-up statement runs through a
                    // fresh getDataBase(DbName) call. The catch only rethrows, so a failure in
                    // this block ends the method without returning the success string.
                    dt = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2030262), dt, dics));

                    string[] recordParts = new string[IntConstants.GetIndex(217412)];
                    recordParts[IntConstants.GetIndex(217416)] = StringTable.GetString(2030281);
                    recordParts[IntConstants.GetIndex(217420)] = SentinelHolder035.Get(ufz);
                    recordParts[IntConstants.GetIndex(217424)] = StringTable.GetString(2030336);
                    recordParts[IntConstants.GetIndex(217428)] = StringConverter.Get(ufz);
                    recordParts[IntConstants.GetIndex(217432)] = StringTable.GetString(75);
                    string recordSql = string.Concat(recordParts);
                    DbHelperSQL.getDataBase(DbName).ExecuteSql(recordSql);
                }
                catch
                {
                    throw;
                }

                // Looks up the saved row by the IdFormatter and SharedHolder142 values. Every
                // later write runs only when the row count equals the constant it is compared
                // with. Zero matches or extra matches skip all dependent writes, and the method
                // still returns the success string.
                string[] savedParts = new string[IntConstants.GetIndex(217436)];
                savedParts[IntConstants.GetIndex(217440)] = StringTable.GetString(1227818);
                savedParts[IntConstants.GetIndex(217444)] = SqlText(IdFormatter.Get(ufz));
                savedParts[IntConstants.GetIndex(217448)] = StringTable.GetString(1227901);
                savedParts[IntConstants.GetIndex(217452)] = SqlText(SharedHolder142.Get(ufz));
                savedParts[IntConstants.GetIndex(217456)] = StringTable.GetString(3626);
                string checkSql = string.Concat(savedParts);
                DataTable savedTable = LoadTable(DbName, checkSql, IntConstants.GetIndex(217460));
                if (RowCount(savedTable) == IntConstants.GetIndex(217464))
                {
                    // Before inserting the linked record, counts rows that match a cell of
                    // savedTable and the payload code. The insert runs only when that count is at
                    // or below the constant it is compared with. The count is parsed outside any
                    // inner try, so a non-numeric cell throws to the caller.
                    string[] linkParts = new string[IntConstants.GetIndex(217468)];
                    linkParts[IntConstants.GetIndex(217472)] = StringTable.GetString(2027863);
                    // CellText rereads the saved row's cell at every use rather than caching it.
                    // All these uses need savedTable to have at least the indexed row, which the
                    // row-count check above guarantees.
                    linkParts[IntConstants.GetIndex(217476)] = CellText(savedTable, IntConstants.GetIndex(217480), IntConstants.GetIndex(217484));
                    linkParts[IntConstants.GetIndex(217488)] = StringTable.GetString(2028941);
                    linkParts[IntConstants.GetIndex(217492)] = StringConverter.Get(ufz);
                    linkParts[IntConstants.GetIndex(217496)] = StringTable.GetString(4546);
                    string linkSql = string.Concat(linkParts);
                    DataTable linkTable = LoadTable(DbName, linkSql, IntConstants.GetIndex(217500));
                    if (int.Parse(CellText(linkTable, IntConstants.GetIndex(217504), IntConstants.GetIndex(217508))) <= IntConstants.GetIndex(217512))
                    {
                        try
                        {
                            // The linked record combines ParentCode, a cell of savedTable, the
                            // InstanceHolder018 value and many default strings. Blank list fields
                            // fall back to the default 12982 string. InsertTable failures are
                            // ignored.
                            dics = new Dictionary<string, object>();
                            dics.Add(StringTable.GetString(2028256), ParentCode);
                            dics.Add(StringTable.GetString(2028972), CellText(savedTable, IntConstants.GetIndex(217516), IntConstants.GetIndex(217520)));
                            dics.Add(StringTable.GetString(2028273), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2028174), InstanceHolder018.Get(ufz));
                            dics.Add(StringTable.GetString(2028485), (SingletonHolder116.ToText(FirstFieldGetter.Get(ufz)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FirstFieldGetter.Get(ufz)));
                            dics.Add(StringTable.GetString(2028508), (SecondFieldGetter.Get(ufz) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(SecondFieldGetter.Get(ufz)));
                            dics.Add(StringTable.GetString(2028690), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2028715), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2028740), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2028765), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2028790), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2028815), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2028840), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2028865), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2084685), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2084710), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2084737), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2084764), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2084791), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2084818), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2084845), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(2084872), StringTable.GetString(39499));
                            dics.Add(StringTable.GetString(1554116), "");
                            dics.Add(StringTable.GetString(7168), "");
                            dics.Add(StringTable.GetString(2085556), StringTable.GetString(39499));
                            DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2028987), dics);
                        }
                        catch
                        {
                        }
                    }

                    try
                    {
                        // The first list field becomes one statement per item, keyed by the
                        // payload code and a savedTable cell. When the value contains the
                        // separator string it is split on a single separator character, and each
                        // item issues its own ExecuteNonQuery. For example, a value holding two
                        // separated entries produces two statements, and adjacent separators add
                        // an extra empty item that still issues a statement. Without a separator,
                        // the whole value is written as one item.
                        if (FirstFieldGetter.Get(ufz).Trim().Length > IntConstants.GetIndex(217524))
                        {
                            if (FirstFieldGetter.Get(ufz).Contains(StringTable.GetString(64)))
                            {
                                string firstList = FirstFieldGetter.Get(ufz);
                                // The presence check uses the string from
                                // StringTable.GetString(64), while the split uses the character
                                // cast from an IntConstants value. Both must denote the same
                                // separator for the split to yield the items the check expects.
                                char[] separators = new char[IntConstants.GetIndex(217528)];
                                separators[IntConstants.GetIndex(217532)] = (char)IntConstants.GetIndex(217536);
                                string[] items = firstList.Split(separators);
                                int index = IntConstants.GetIndex(217540);
                                // There is no transaction around the loop. If one statement fails,
                                // the statements already run stay applied, the remaining items are
                                // skipped, and the catch hides the failure.
                                while (index < items.Length)
                                {
                                    DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                                    string[] itemParts = new string[IntConstants.GetIndex(217544)];
                                    itemParts[IntConstants.GetIndex(217548)] = StringTable.GetString(2030369);
                                    itemParts[IntConstants.GetIndex(217552)] = StringConverter.Get(ufz);
                                    itemParts[IntConstants.GetIndex(217556)] = StringTable.GetString(2030446);
                                    // Each item is passed through SingletonHolder116.ToText and
                                    // SqlText and appears twice in the statement, once in each of
                                    // two value positions.
                                    itemParts[IntConstants.GetIndex(217560)] = SqlText(SingletonHolder116.ToText(items[index]));
                                    itemParts[IntConstants.GetIndex(217564)] = StringTable.GetString(2254319);
                                    itemParts[IntConstants.GetIndex(217568)] = CellText(savedTable, IntConstants.GetIndex(217572), IntConstants.GetIndex(217576));
                                    itemParts[IntConstants.GetIndex(217580)] = StringTable.GetString(13738);
                                    itemParts[IntConstants.GetIndex(217584)] = SqlText(SingletonHolder116.ToText(items[index]));
                                    itemParts[IntConstants.GetIndex(217588)] = StringTable.GetString(2029170);
                                    db.ExecuteNonQuery(string.Concat(itemParts));
                                    index += IntConstants.GetIndex(217592);
                                }
                            }
                            else
                            {
                                DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                                string[] itemParts = new string[IntConstants.GetIndex(217596)];
                                itemParts[IntConstants.GetIndex(217600)] = StringTable.GetString(2030602);
                                itemParts[IntConstants.GetIndex(217604)] = StringConverter.Get(ufz);
                                itemParts[IntConstants.GetIndex(217608)] = StringTable.GetString(2030446);
                                itemParts[IntConstants.GetIndex(217612)] = FirstFieldGetter.Get(ufz);
                                itemParts[IntConstants.GetIndex(217616)] = StringTable.GetString(2254319);
                                itemParts[IntConstants.GetIndex(217620)] = CellText(savedTable, IntConstants.GetIndex(217624), IntConstants.GetIndex(217628));
                                itemParts[IntConstants.GetIndex(217632)] = StringTable.GetString(13738);
                                itemParts[IntConstants.GetIndex(217636)] = FirstFieldGetter.Get(ufz);
                                itemParts[IntConstants.GetIndex(217640)] = StringTable.GetString(2029170);
                                db.ExecuteNonQuery(string.Concat(itemParts));
                            }
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Same pattern for the second list field, using its own statement
                        // fragments. It has its own try, so a failure in the first list does not
                        // stop this one.
                        if (SecondFieldGetter.Get(ufz).Trim().Length > IntConstants.GetIndex(217644))
                        {
                            if (SecondFieldGetter.Get(ufz).Contains(StringTable.GetString(64)))
                            {
                                string secondList = SecondFieldGetter.Get(ufz);
                                char[] separators = new char[IntConstants.GetIndex(217648)];
                                separators[IntConstants.GetIndex(217652)] = (char)IntConstants.GetIndex(217656);
                                string[] items = secondList.Split(separators);
                                int index = IntConstants.GetIndex(217660);
                                while (index < items.Length)
                                {
                                    DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                                    string[] itemParts = new string[IntConstants.GetIndex(217664)];
                                    itemParts[IntConstants.GetIndex(217668)] = StringTable.GetString(2084227);
                                    itemParts[IntConstants.GetIndex(217672)] = StringConverter.Get(ufz);
                                    itemParts[IntConstants.GetIndex(217676)] = StringTable.GetString(2030760);
                                    // Here each item goes in through SingletonHolder116.ToText
                                    // only, at the same two positions as in the first list's
                                    // statement.
                                    itemParts[IntConstants.GetIndex(217680)] = SingletonHolder116.ToText(items[index]);
                                    itemParts[IntConstants.GetIndex(217684)] = StringTable.GetString(2254473);
                                    itemParts[IntConstants.GetIndex(217688)] = CellText(savedTable, IntConstants.GetIndex(217692), IntConstants.GetIndex(217696));
                                    itemParts[IntConstants.GetIndex(217700)] = StringTable.GetString(13738);
                                    itemParts[IntConstants.GetIndex(217704)] = SingletonHolder116.ToText(items[index]);
                                    itemParts[IntConstants.GetIndex(217708)] = StringTable.GetString(2029170);
                                    db.ExecuteNonQuery(string.Concat(itemParts));
                                    index += IntConstants.GetIndex(217712);
                                }
                            }
                            else
                            {
                                DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                                string[] itemParts = new string[IntConstants.GetIndex(217716)];
                                itemParts[IntConstants.GetIndex(217720)] = StringTable.GetString(2084227);
                                itemParts[IntConstants.GetIndex(217724)] = StringConverter.Get(ufz);
                                itemParts[IntConstants.GetIndex(217728)] = StringTable.GetString(2030760);
                                itemParts[IntConstants.GetIndex(217732)] = SecondFieldGetter.Get(ufz);
                                itemParts[IntConstants.GetIndex(217736)] = StringTable.GetString(2254473);
                                itemParts[IntConstants.GetIndex(217740)] = CellText(savedTable, IntConstants.GetIndex(217744), IntConstants.GetIndex(217748));
                                itemParts[IntConstants.GetIndex(217752)] = StringTable.GetString(13738);
                                itemParts[IntConstants.GetIndex(217756)] = SecondFieldGetter.Get(ufz);
                                itemParts[IntConstants.GetIndex(217760)] = StringTable.GetString(2029170);
                                db.ExecuteNonQuery(string.Concat(itemParts));
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Reads a value from a fixed query. When the row count exceeds the constant it
                    // is compared with, it inserts a two-column row holding a fixed string and
                    // that value. A missing row or an insert error is skipped silently.
                    try
                    {
                        string extraSql = StringTable.GetString(2085587);
                        DataTable extraTable = LoadTable(DbName, extraSql, IntConstants.GetIndex(217764));
                        if (RowCount(extraTable) > IntConstants.GetIndex(217768))
                        {
                            dics = new Dictionary<string, object>();
                            dics.Add(StringTable.GetString(1552303), StringTable.GetString(39968));
                            // The value is read by column name, using the same column name as the
                            // second key of the logging procedure's parameters, from the row
                            // selected by the index constant.
                            dics.Add(StringTable.GetString(2085682), extraTable.Rows[IntConstants.GetIndex(217772)][StringTable.GetString(1174345)].ToString());
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2085703), dics);
                        }
                    }
                    catch
                    {
                    }

                    // Attachment rows: each of the eight file-related values that is non-empty
                    // adds one row to the same table, tagged with its own fixed kind string and
                    // the payload code. All eight inserts share one try, so the first failing
                    // Insert skips every later one, while rows already inserted stay written.
                    try
                    {
                        if (Holder0222.Get(ufz) != "")
                        {
                            dics = new Dictionary<string, object>();
                            dics.Add(StringTable.GetString(2029368), StringTable.GetString(1173423));
                            dics.Add(StringTable.GetString(277953), StringConverter.Get(ufz));
                            dics.Add(StringTable.GetString(3666), Holder0222.Get(ufz));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dics);
                        }
                        if (SharedHolder078.Get(ufz) != "")
                        {
                            dics = new Dictionary<string, object>();
                            dics.Add(StringTable.GetString(2029368), StringTable.GetString(2029424));
                            dics.Add(StringTable.GetString(277953), StringConverter.Get(ufz));
                            dics.Add(StringTable.GetString(3666), SharedHolder078.Get(ufz));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dics);
                        }
                        if (Holder003.Get(ufz) != "")
                        {
                            dics = new Dictionary<string, object>();
                            dics.Add(StringTable.GetString(2029368), StringTable.GetString(2029435));
                            dics.Add(StringTable.GetString(277953), StringConverter.Get(ufz));
                            dics.Add(StringTable.GetString(3666), Holder003.Get(ufz));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dics);
                        }
                        if (FourthFileNameGetter.Get(ufz) != "")
                        {
                            dics = new Dictionary<string, object>();
                            dics.Add(StringTable.GetString(2029368), StringTable.GetString(2029446));
                            dics.Add(StringTable.GetString(277953), StringConverter.Get(ufz));
                            dics.Add(StringTable.GetString(3666), FourthFileNameGetter.Get(ufz));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dics);
                        }
                        if (FifthFileNameGetter.Get(ufz) != "")
                        {
                            dics = new Dictionary<string, object>();
                            dics.Add(StringTable.GetString(2029368), StringTable.GetString(2029457));
                            dics.Add(StringTable.GetString(277953), StringConverter.Get(ufz));
                            dics.Add(StringTable.GetString(3666), FifthFileNameGetter.Get(ufz));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dics);
                        }
                        if (InstanceHolder01.Get(ufz) != "")
                        {
                            dics = new Dictionary<string, object>();
                            dics.Add(StringTable.GetString(2029368), StringTable.GetString(2029468));
                            dics.Add(StringTable.GetString(277953), StringConverter.Get(ufz));
                            dics.Add(StringTable.GetString(3666), InstanceHolder01.Get(ufz));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dics);
                        }
                        if (EighthFileNameGetter.Get(ufz) != "")
                        {
                            dics = new Dictionary<string, object>();
                            dics.Add(StringTable.GetString(2029368), StringTable.GetString(2030910));
                            dics.Add(StringTable.GetString(277953), StringConverter.Get(ufz));
                            dics.Add(StringTable.GetString(3666), EighthFileNameGetter.Get(ufz));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dics);
                        }
                        if (Holder1273.Get(ufz) != "")
                        {
                            dics = new Dictionary<string, object>();
                            dics.Add(StringTable.GetString(2029368), StringTable.GetString(2029479));
                            dics.Add(StringTable.GetString(277953), StringConverter.Get(ufz));
                            dics.Add(StringTable.GetString(3666), Holder1273.Get(ufz));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dics);
                        }
                    }
                    catch
                    {
                    }

                    // Image handling runs only when Holder1023 holds text, and that text must be
                    // base64. Two independent tries follow. The first saves the decoded image to
                    // disk and stores bytes read back from localPath. The second stores the
                    // decoded bytes directly. Invalid base64 makes each of them fail silently.
                    if (Holder1023.Get(ufz) != "")
                    {
                        try
                        {
                            // Convert.FromBase64String throws FormatException on invalid input.
                            // The result of ScopedHolder045.Load is cast to Bitmap, so that cast
                            // throws InvalidCastException for any other object type. The outer
                            // catch (Exception) swallows both.
                            Bitmap image = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(Holder1023.Get(ufz))));
                            // The folder is created if it is missing. Directory.CreateDirectory
                            // also creates any missing parent directories.
                            string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
                            if (!Directory.Exists(folder))
                            {
                                Directory.CreateDirectory(folder);
                            }
                            string[] pathParts = new string[IntConstants.GetIndex(217776)];
                            pathParts[IntConstants.GetIndex(217780)] = AppDomain.CurrentDomain.BaseDirectory;
                            pathParts[IntConstants.GetIndex(217784)] = StringTable.GetString(1224075);
                            // FileNamePart is applied to the SharedHolder142 and id values before
                            // they become part of a path or file name. The same two parts appear
                            // in both localPath and fileName, each placed between different
                            // prefixes.
                            pathParts[IntConstants.GetIndex(217788)] = FileNamePart(SharedHolder142.Get(ufz));
                            pathParts[IntConstants.GetIndex(217792)] = FileNamePart(IdFormatter.Get(ufz));
                            pathParts[IntConstants.GetIndex(217796)] = StringTable.GetString(1224127);
                            string localPath = string.Concat(pathParts);
                            string fileName = string.Concat(StringTable.GetString(1224136), FileNamePart(SharedHolder142.Get(ufz)), FileNamePart(IdFormatter.Get(ufz)), StringTable.GetString(1224127));
                            // The image is saved to BaseDirectory combined with fileName and
                            // disposed before localPath is opened. localPath is assembled
                            // separately from different fragments.
                            image.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
                            image.Dispose();
                            FileStream stream = new FileStream(localPath, (FileMode)IntConstants.GetIndex(217800));
                            // The byte count comes from Sage.LengthOf. The checked cast throws
                            // OverflowException rather than wrapping when the length exceeds
                            // int.MaxValue. That array is then replaced by the result of
                            // ReadBytes.
                            byte[] imageData = new byte[checked((int)Sage.LengthOf(stream))];
                            imageData = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.LengthOf(stream)));
                            stream.Close();
                            try
                            {
                                // Chooses one of two statements. If a row already exists for the
                                // savedTable cell and the fixed image-kind constant, an update
                                // statement is built. Otherwise an insert is built from a template
                                // filled with the saved key, the kind constant and the current
                                // time. Either one then runs with imageData.
                                object[] findParts = new object[IntConstants.GetIndex(217804)];
                                findParts[IntConstants.GetIndex(217808)] = StringTable.GetString(1224167);
                                findParts[IntConstants.GetIndex(217812)] = CellText(savedTable, IntConstants.GetIndex(217816), IntConstants.GetIndex(217820));
                                findParts[IntConstants.GetIndex(217824)] = StringTable.GetString(1224268);
                                findParts[IntConstants.GetIndex(217828)] = IntConstants.GetIndex(217832);
                                findParts[IntConstants.GetIndex(217836)] = StringTable.GetString(4546);
                                string imageSql = string.Concat(findParts);
                                if (RowCount(LoadTable(DbName, imageSql, IntConstants.GetIndex(217840))) > IntConstants.GetIndex(217844))
                                {
                                    object[] updateParts = new object[IntConstants.GetIndex(217848)];
                                    updateParts[IntConstants.GetIndex(217852)] = StringTable.GetString(1224303);
                                    updateParts[IntConstants.GetIndex(217856)] = CellText(savedTable, IntConstants.GetIndex(217860), IntConstants.GetIndex(217864));
                                    updateParts[IntConstants.GetIndex(217868)] = StringTable.GetString(1224430);
                                    updateParts[IntConstants.GetIndex(217872)] = IntConstants.GetIndex(217876);
                                    updateParts[IntConstants.GetIndex(217880)] = StringTable.GetString(4546);
                                    imageSql = string.Concat(updateParts);
                                }
                                else
                                {
                                    string insertTemplate = StringTable.GetString(1224465);
                                    string ownerCode = CellText(savedTable, IntConstants.GetIndex(217884), IntConstants.GetIndex(217888));
                                    object imageKind = IntConstants.GetIndex(217892);
                                    DateTime now = DateTime.Now;
                                    // DateTime.Now is copied into a local because
                                    // DateFormatter.Format takes it by ref. SqlFormatter.Format
                                    // fills the template with the three values in order.
                                    imageSql = SqlFormatter.Format(insertTemplate, ownerCode, imageKind, DateFormatter.Format(ref now));
                                }
                                // Any failure in this lookup-and-store step is ignored. The file
                                // written to disk is not removed in that case.
                                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, imageData);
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
                            // Second store of the same image. First a statement keyed by a
                            // savedTable cell runs through ExecuteSql. Then a statement built from
                            // two savedTable cells runs with the decoded bytes bound through the
                            // single SqlParameter, so the binary data travels as a parameter
                            // instead of inside the SQL text.
                            byte[] imageBytes = Convert.FromBase64String(Holder1023.Get(ufz));
                            SqlParameter[] sqlParams = new SqlParameter[IntConstants.GetIndex(217896)];
                            // The array has one slot, set from ParameterFactory.Create with a
                            // fixed parameter name and imageBytes. The SQL text must refer to that
                            // same parameter name.
                            sqlParams[IntConstants.GetIndex(217900)] = ParameterFactory.Create(StringTable.GetString(3258), imageBytes);
                            Sql = string.Concat(StringTable.GetString(2029492), CellText(savedTable, IntConstants.GetIndex(217904), IntConstants.GetIndex(217908)), StringTable.GetString(97044));
                            ExecuteSql(DbName, Sql);
                            string[] blobParts = new string[IntConstants.GetIndex(217912)];
                            blobParts[IntConstants.GetIndex(217916)] = StringTable.GetString(2029579);
                            blobParts[IntConstants.GetIndex(217920)] = CellText(savedTable, IntConstants.GetIndex(217924), IntConstants.GetIndex(217928));
                            blobParts[IntConstants.GetIndex(217932)] = StringTable.GetString(2029652);
                            blobParts[IntConstants.GetIndex(217936)] = CellText(savedTable, IntConstants.GetIndex(217940), IntConstants.GetIndex(217944));
                            blobParts[IntConstants.GetIndex(217948)] = StringTable.GetString(75);
                            Sql = string.Concat(blobParts);
                            DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(Sql), sqlParams);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            // Reached on every path that passes both guards, including the path where the
            // saved-row count check fails and no dependent rows are written.
            return StringTable.GetString(1179186);
        }

        /// <summary>
        /// Runs the query through the per-database accessor and returns the DataSet table at
        /// tableIndex. An index past the last table throws IndexOutOfRangeException, which is
        /// caught only where the caller sits inside one of the inner try blocks.
        /// </summary>
        private static DataTable LoadTable(string dbName, string sql, int tableIndex)
        {
            return DbHelperSQL.getDataBase(dbName).Query(sql).Tables[tableIndex];
        }

        private static int RowCount(DataTable table)
        {
            return table.Rows.Count;
        }

        /// <summary>
        /// Reads by position and converts with ToString, so a DBNull cell becomes an empty string.
        /// A row or column index past the end throws IndexOutOfRangeException.
        /// </summary>
        private static string CellText(DataTable table, int rowIndex, int columnIndex)
        {
            return table.Rows[rowIndex][columnIndex].ToString();
        }

        /// <summary>
        /// Returns whatever the accessor's ExecuteNonQuery returns. Every call to this helper in
        /// this class ignores that value.
        /// </summary>
        private static int ExecuteSql(string dbName, string sql)
        {
            return DbHelperSQL.getDataBase(dbName).ExecuteNonQuery(sql);
        }
    }
}
