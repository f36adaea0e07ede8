/*
 * Takes one item sent as JSON, writes it to the database named by DbName through a stored
 * procedure, then looks the item up again by two of its values and, when that lookup matches,
 * attaches linked records and images to it. The payload is deserialized into InsertP, and most of
 * its values are read through static accessor classes; the procedure's parameters mix those values
 * with fixed texts from StringTable and empty strings. Up to three optional values are each found,
 * or created and then found, with the same lookup statement. The link statements built along the
 * way are gathered into one string and executed once after all three. Images arrive as a JSON
 * table of base64 strings: each is saved as a file under the application base directory, read back
 * as bytes, and stored by two update-or-insert steps whose exceptions are discarded. Private
 * helpers at the end wrap query execution, row counting, cell reading and quote escaping.
 */
using Model.JsonClass;
using Newtonsoft.Json;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;

namespace DBUtility.PhoneInterface

{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// Returns the cell value read from the item lookup when that lookup returns the expected
        /// row count; otherwise it returns the empty string it starts with, and no links or images
        /// are written. Every database call goes through DbHelperSQL.getDataBase(DbName), and
        /// BelratorValue must be JSON that deserializes to InsertP.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // An empty return means either the item lookup did not match the expected count or the
            // matched cell was itself empty or DBNull.
            string ptypeResult = "";
            DataTable coptd = new DataTable();

            // Malformed JSON makes Json.NET throw here, before any database call, so nothing is
            // written for a payload that does not parse.
            InsertP ip = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));


            // Keys are the stored procedure's parameter names, and values are payload fields,
            // fixed texts or empty strings. Dictionary.Add throws ArgumentException on a duplicate
            // key, so any new entry needs a key that differs from all the others.
            Dictionary<string, object> insertColumns = new Dictionary<string, object>();
            insertColumns.Add(StringTable.GetString(1226430), "");
            insertColumns.Add(StringTable.GetString(1226455), "");
            insertColumns.Add(StringTable.GetString(1226484), "");
            insertColumns.Add(StringTable.GetString(1226513), "");
            // A fixed text from StringTable instead of payload data. Many later parameters reuse
            // the same two table entries as default values.
            insertColumns.Add(StringTable.GetString(1226544), StringTable.GetString(1226557));
            insertColumns.Add(StringTable.GetString(255796), SentinelHolder085.Get(ip));
            insertColumns.Add(StringTable.GetString(29095), Holder0923.Get(ip));
            // The AlphaHolder value fills two parameters here. It is also the second key of the
            // item lookup below and part of every image file name.
            insertColumns.Add(StringTable.GetString(29112), AlphaHolder.Get(ip));
            insertColumns.Add(StringTable.GetString(1226568), AddressAccessor.Get(ip));
            insertColumns.Add(StringTable.GetString(1226581), AlphaHolder.Get(ip));
            insertColumns.Add(StringTable.GetString(1226590), ContactNameAccessor.Get(ip));
            insertColumns.Add(StringTable.GetString(1226607), Holder0152.Get(ip));
            insertColumns.Add(StringTable.GetString(1226616), Holder022.Get(ip));
            insertColumns.Add(StringTable.GetString(1226625), StringTable.GetString(12982));
            insertColumns.Add(StringTable.GetString(1226644), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1226663), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1226682), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1226713), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(29375), Holder0942.Get(ip));
            insertColumns.Add(StringTable.GetString(1226740), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1226765), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1226788), InsertOriginReader.Get(ip));
            insertColumns.Add(StringTable.GetString(1226807), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1226824), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1226847), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1226866), "");
            insertColumns.Add(StringTable.GetString(1226877), CreditLimitAccessor.Get(ip));
            // These five values are read directly from InsertP properties rather than through
            // accessor classes, and they are stored exactly as they are, null included.
            insertColumns.Add(StringTable.GetString(1226902), ip.txt_fizy);
            insertColumns.Add(StringTable.GetString(1226927), ip.fuwqtime);
            insertColumns.Add(StringTable.GetString(1226952), ip.zhucehj);
            insertColumns.Add(StringTable.GetString(1226977), ip.hegezhh);
            insertColumns.Add(StringTable.GetString(1227002), ip.zhuchqtime);
            insertColumns.Add(StringTable.GetString(1227025), FieldAccessor.Get(ip));
            insertColumns.Add(StringTable.GetString(1227052), AddressGetter.Get(ip));
            insertColumns.Add(StringTable.GetString(1227079), InstanceHolder25.Get(ip));
            insertColumns.Add(StringTable.GetString(1227106), Holder104.Get(ip));
            insertColumns.Add(StringTable.GetString(1227133), CountryGetter.Get(ip));
            insertColumns.Add(StringTable.GetString(1227160), SharedSlot134.Get(ip));
            insertColumns.Add(StringTable.GetString(1227187), InstanceHolder39.Get(ip));
            insertColumns.Add(StringTable.GetString(1227214), SingletonHolder032.Get(ip));
            insertColumns.Add(StringTable.GetString(1227241), InstanceHolder055.Get(ip));
            insertColumns.Add(StringTable.GetString(1227268), SingletonHolder026.Get(ip));
            insertColumns.Add(StringTable.GetString(1173400), Holder0893.Get(ip));
            insertColumns.Add(StringTable.GetString(1227297), InsertLineReader.Get(ip));
            insertColumns.Add(StringTable.GetString(1227322), Holder1383.Get(ip));
            insertColumns.Add(StringTable.GetString(1227347), "");
            insertColumns.Add(StringTable.GetString(1227358), "");
            insertColumns.Add(StringTable.GetString(1227371), "");
            insertColumns.Add(StringTable.GetString(1227394), "");
            insertColumns.Add(StringTable.GetString(1227419), "");
            insertColumns.Add(StringTable.GetString(1227436), "");
            insertColumns.Add(StringTable.GetString(1227457), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1227470), "");
            insertColumns.Add(StringTable.GetString(1227489), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1227504), "");
            insertColumns.Add(StringTable.GetString(1227519), "");
            insertColumns.Add(StringTable.GetString(1227532), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1227547), StringTable.GetString(39499));
            // The same Holder0152 value as the earlier parameter, passed again under a second
            // parameter name.
            insertColumns.Add(StringTable.GetString(1227564), Holder0152.Get(ip));
            insertColumns.Add(StringTable.GetString(1227593), StringTable.GetString(12982));
            insertColumns.Add(StringTable.GetString(1227614), StringTable.GetString(12982));
            insertColumns.Add(StringTable.GetString(1227637), StringTable.GetString(12982));
            insertColumns.Add(StringTable.GetString(1227656), StringTable.GetString(12982));
            insertColumns.Add(StringTable.GetString(1227677), "");
            insertColumns.Add(StringTable.GetString(1227708), StringTable.GetString(12982));
            insertColumns.Add(StringTable.GetString(1227735), StringTable.GetString(39499));
            insertColumns.Add(StringTable.GetString(1227764), StringTable.GetString(39499));

            // Runs the stored procedure with all collected parameters and assigns
            // ProcedureExecutor.Execute's result back to coptd. The lookup that follows runs after
            // this call and searches by the same Holder0923 and AlphaHolder values that were
            // passed in here.
            coptd = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1227791), coptd, insertColumns));

            // Each query is built as an array of alternating fixed texts and escaped values, then
            // joined with string.Concat. The array size and slot positions all come from
            // IntConstants, so a new piece needs both a larger size and a free slot.
            string[] itemQueryParts = new string[IntConstants.GetIndex(193540)];
            itemQueryParts[IntConstants.GetIndex(193544)] = StringTable.GetString(1227818);
            itemQueryParts[IntConstants.GetIndex(193548)] = SqlText(Holder0923.Get(ip));
            itemQueryParts[IntConstants.GetIndex(193552)] = StringTable.GetString(1227901);
            itemQueryParts[IntConstants.GetIndex(193556)] = SqlText(AlphaHolder.Get(ip));
            itemQueryParts[IntConstants.GetIndex(193560)] = StringTable.GetString(3626);
            string itemQuery = string.Concat(itemQueryParts);
            // Query returns the table at the index that the key resolves to in the result's Tables
            // collection.
            DataTable itemTable = Query(DbName, itemQuery, 193564);

            // Everything below runs only when the row count equals the IntConstants value.
            // Otherwise the method skips all links and images and returns the empty string.
            if (RowCount(itemTable) == IntConstants.GetIndex(193568))
            {
                // This cell becomes the return value, and it is also the item key escaped into
                // every image statement below.
                ptypeResult = CellText(itemTable, 193572, 193576);
                // Holds the link statements from up to three branches. Each later branch includes
                // the text built so far in its new concatenation, and the whole string runs in a
                // single Execute call after the third branch.
                string updateSql = "";

                // First optional value. The code looks up its row, or inserts it and looks it up
                // again, then copies fields from that row onto the item and queues a link
                // statement.
                if (Holder072.Get(ip) != "")
                {
                    // All three optional values use the same lookup texts; only the escaped value
                    // in the middle changes.
                    string lookupSql = string.Concat(StringTable.GetString(1223730), SqlText(Holder072.Get(ip)), StringTable.GetString(16124));
                    DataTable lookup = Query(DbName, lookupSql, 193580);
                    // Found case. FieldText reads the same named column five times, at row indexes
                    // taken from IntConstants, and those reads become the update's values.
                    if (RowCount(lookup) > IntConstants.GetIndex(193584))
                    {
                        string[] updateParts = new string[IntConstants.GetIndex(193588)];
                        updateParts[IntConstants.GetIndex(193592)] = StringTable.GetString(1227934);
                        updateParts[IntConstants.GetIndex(193596)] = FieldText(lookup, IntConstants.GetIndex(193600), StringTable.GetString(1223550));
                        updateParts[IntConstants.GetIndex(193604)] = StringTable.GetString(1227995);
                        updateParts[IntConstants.GetIndex(193608)] = FieldText(lookup, IntConstants.GetIndex(193612), StringTable.GetString(1223550));
                        updateParts[IntConstants.GetIndex(193616)] = StringTable.GetString(1228022);
                        updateParts[IntConstants.GetIndex(193620)] = FieldText(lookup, IntConstants.GetIndex(193624), StringTable.GetString(1223550));
                        updateParts[IntConstants.GetIndex(193628)] = StringTable.GetString(1228053);
                        updateParts[IntConstants.GetIndex(193632)] = FieldText(lookup, IntConstants.GetIndex(193636), StringTable.GetString(1223550));
                        updateParts[IntConstants.GetIndex(193640)] = StringTable.GetString(1228080);
                        updateParts[IntConstants.GetIndex(193644)] = FieldText(lookup, IntConstants.GetIndex(193648), StringTable.GetString(1223550));
                        updateParts[IntConstants.GetIndex(193652)] = StringTable.GetString(1493579);
                        updateParts[IntConstants.GetIndex(193656)] = SqlText(Holder0923.Get(ip));
                        updateParts[IntConstants.GetIndex(193660)] = StringTable.GetString(1227901);
                        updateParts[IntConstants.GetIndex(193664)] = SqlText(AlphaHolder.Get(ip));
                        updateParts[IntConstants.GetIndex(193668)] = StringTable.GetString(151464);
                        // Runs at once. The link statement built next, by contrast, waits for the
                        // combined execution after the third branch.
                        Execute(DbName, string.Concat(updateParts));

                        // As the first branch, it sets updateSql directly instead of extending
                        // earlier text. The statement pairs the item cell with the looked-up
                        // field.
                        string[] linkParts = new string[IntConstants.GetIndex(193672)];
                        linkParts[IntConstants.GetIndex(193676)] = StringTable.GetString(1223823);
                        linkParts[IntConstants.GetIndex(193680)] = CellText(itemTable, 193684, 193688);
                        linkParts[IntConstants.GetIndex(193692)] = StringTable.GetString(5400);
                        linkParts[IntConstants.GetIndex(193696)] = FieldText(lookup, IntConstants.GetIndex(193700), StringTable.GetString(1223550));
                        linkParts[IntConstants.GetIndex(193704)] = StringTable.GetString(1223565);
                        updateSql = string.Concat(linkParts);
                    }
                    else
                    {
                        // Not-found case. The value is escaped twice into one insert statement,
                        // and the lookup is then repeated so that the new row's fields can be
                        // read.
                        string[] insertParts = new string[IntConstants.GetIndex(193708)];
                        insertParts[IntConstants.GetIndex(193712)] = StringTable.GetString(1223592);
                        insertParts[IntConstants.GetIndex(193716)] = SqlText(Holder072.Get(ip));
                        insertParts[IntConstants.GetIndex(193720)] = StringTable.GetString(13738);
                        insertParts[IntConstants.GetIndex(193724)] = SqlText(Holder072.Get(ip));
                        insertParts[IntConstants.GetIndex(193728)] = StringTable.GetString(1223717);
                        Execute(DbName, string.Concat(insertParts));

                        // The lookup is repeated after the insert. If it still returns no rows, no
                        // update or link is made for this value and updateSql stays as it was.
                        lookupSql = string.Concat(StringTable.GetString(1223730), SqlText(Holder072.Get(ip)), StringTable.GetString(16124));
                        DataTable inserted = Query(DbName, lookupSql, 193732);
                        if (RowCount(inserted) > IntConstants.GetIndex(193736))
                        {
                            string[] linkParts = new string[IntConstants.GetIndex(193740)];
                            linkParts[IntConstants.GetIndex(193744)] = StringTable.GetString(1223823);
                            linkParts[IntConstants.GetIndex(193748)] = CellText(itemTable, 193752, 193756);
                            linkParts[IntConstants.GetIndex(193760)] = StringTable.GetString(5400);
                            linkParts[IntConstants.GetIndex(193764)] = FieldText(inserted, IntConstants.GetIndex(193768), StringTable.GetString(1223550));
                            linkParts[IntConstants.GetIndex(193772)] = StringTable.GetString(1223565);
                            updateSql = string.Concat(linkParts);

                            // This update has six field reads plus one extra fixed fragment, one
                            // read more than the found path's update.
                            string[] updateParts = new string[IntConstants.GetIndex(193776)];
                            updateParts[IntConstants.GetIndex(193780)] = StringTable.GetString(1227934);
                            updateParts[IntConstants.GetIndex(193784)] = FieldText(inserted, IntConstants.GetIndex(193788), StringTable.GetString(1223550));
                            updateParts[IntConstants.GetIndex(193792)] = StringTable.GetString(1227995);
                            updateParts[IntConstants.GetIndex(193796)] = FieldText(inserted, IntConstants.GetIndex(193800), StringTable.GetString(1223550));
                            updateParts[IntConstants.GetIndex(193804)] = StringTable.GetString(1228022);
                            updateParts[IntConstants.GetIndex(193808)] = FieldText(inserted, IntConstants.GetIndex(193812), StringTable.GetString(1223550));
                            updateParts[IntConstants.GetIndex(193816)] = StringTable.GetString(1228053);
                            updateParts[IntConstants.GetIndex(193820)] = FieldText(inserted, IntConstants.GetIndex(193824), StringTable.GetString(1223550));
                            updateParts[IntConstants.GetIndex(193828)] = StringTable.GetString(1228080);
                            updateParts[IntConstants.GetIndex(193832)] = FieldText(inserted, IntConstants.GetIndex(193836), StringTable.GetString(1223550));
                            updateParts[IntConstants.GetIndex(193840)] = StringTable.GetString(1228150);
                            updateParts[IntConstants.GetIndex(193844)] = FieldText(inserted, IntConstants.GetIndex(193848), StringTable.GetString(1223550));
                            updateParts[IntConstants.GetIndex(193852)] = StringTable.GetString(1228189);
                            updateParts[IntConstants.GetIndex(193856)] = SqlText(Holder0923.Get(ip));
                            updateParts[IntConstants.GetIndex(193860)] = StringTable.GetString(1227901);
                            updateParts[IntConstants.GetIndex(193864)] = SqlText(AlphaHolder.Get(ip));
                            updateParts[IntConstants.GetIndex(193868)] = StringTable.GetString(151464);
                            Execute(DbName, string.Concat(updateParts));
                        }
                    }
                }

                // Second optional value, with the same find-or-create pattern. Its link statement
                // also carries the escaped Holder0722 value and keeps the text built so far.
                if (InstanceHolder022.Get(ip) != "")
                {
                    // When Holder0722 reads as empty, a fixed default is written into
                    // ip.brandcode. The link text below reads Holder0722.Get(ip) only after this
                    // assignment.
                    if (Holder0722.Get(ip) == "")
                    {
                        ip.brandcode = StringTable.GetString(39499);
                    }
                    string lookupSql = string.Concat(StringTable.GetString(1223730), SqlText(InstanceHolder022.Get(ip)), StringTable.GetString(16124));
                    DataTable lookup = Query(DbName, lookupSql, 193872);
                    if (RowCount(lookup) > IntConstants.GetIndex(193876))
                    {
                        string[] linkParts = new string[IntConstants.GetIndex(193880)];
                        // Carries the earlier branch's text forward so that both link statements
                        // run together in the final Execute.
                        linkParts[IntConstants.GetIndex(193884)] = updateSql;
                        linkParts[IntConstants.GetIndex(193888)] = StringTable.GetString(1223823);
                        linkParts[IntConstants.GetIndex(193892)] = CellText(itemTable, 193896, 193900);
                        linkParts[IntConstants.GetIndex(193904)] = StringTable.GetString(5400);
                        linkParts[IntConstants.GetIndex(193908)] = FieldText(lookup, IntConstants.GetIndex(193912), StringTable.GetString(1223550));
                        linkParts[IntConstants.GetIndex(193916)] = StringTable.GetString(1224009);
                        linkParts[IntConstants.GetIndex(193920)] = SqlText(Holder0722.Get(ip));
                        linkParts[IntConstants.GetIndex(193924)] = StringTable.GetString(1224016);
                        updateSql = string.Concat(linkParts);
                    }
                    else
                    {
                        // Same insert shape as in the first branch, applied to the
                        // InstanceHolder022 value.
                        string[] insertParts = new string[IntConstants.GetIndex(193928)];
                        insertParts[IntConstants.GetIndex(193932)] = StringTable.GetString(1223592);
                        insertParts[IntConstants.GetIndex(193936)] = SqlText(InstanceHolder022.Get(ip));
                        insertParts[IntConstants.GetIndex(193940)] = StringTable.GetString(13738);
                        insertParts[IntConstants.GetIndex(193944)] = SqlText(InstanceHolder022.Get(ip));
                        insertParts[IntConstants.GetIndex(193948)] = StringTable.GetString(1223717);
                        Execute(DbName, string.Concat(insertParts));

                        lookupSql = string.Concat(StringTable.GetString(1223730), SqlText(InstanceHolder022.Get(ip)), StringTable.GetString(16124));
                        DataTable inserted = Query(DbName, lookupSql, 193952);
                        // If the repeated lookup finds nothing, updateSql keeps its earlier
                        // content and this value gets no link.
                        if (RowCount(inserted) > IntConstants.GetIndex(193956))
                        {
                            string[] linkParts = new string[IntConstants.GetIndex(193960)];
                            linkParts[IntConstants.GetIndex(193964)] = updateSql;
                            linkParts[IntConstants.GetIndex(193968)] = StringTable.GetString(1223823);
                            linkParts[IntConstants.GetIndex(193972)] = CellText(itemTable, 193976, 193980);
                            linkParts[IntConstants.GetIndex(193984)] = StringTable.GetString(5400);
                            linkParts[IntConstants.GetIndex(193988)] = FieldText(inserted, IntConstants.GetIndex(193992), StringTable.GetString(1223550));
                            linkParts[IntConstants.GetIndex(193996)] = StringTable.GetString(1224009);
                            linkParts[IntConstants.GetIndex(194000)] = SqlText(Holder0722.Get(ip));
                            linkParts[IntConstants.GetIndex(194004)] = StringTable.GetString(1224016);
                            updateSql = string.Concat(linkParts);
                        }
                    }
                }

                // Third optional value, with the same pattern. FaxNumberAccessor supplies the
                // extra link value, and ip.origincode receives the fixed default when that value
                // is empty.
                if (SharedSlot054.Get(ip) != "")
                {
                    if (FaxNumberAccessor.Get(ip) == "")
                    {
                        ip.origincode = StringTable.GetString(39499);
                    }
                    string lookupSql = string.Concat(StringTable.GetString(1223730), SqlText(SharedSlot054.Get(ip)), StringTable.GetString(16124));
                    DataTable lookup = Query(DbName, lookupSql, 194008);
                    if (RowCount(lookup) > IntConstants.GetIndex(194012))
                    {
                        string[] linkParts = new string[IntConstants.GetIndex(194016)];
                        // The text from the first two branches is kept in this concatenation.
                        linkParts[IntConstants.GetIndex(194020)] = updateSql;
                        linkParts[IntConstants.GetIndex(194024)] = StringTable.GetString(1223823);
                        linkParts[IntConstants.GetIndex(194028)] = CellText(itemTable, 194032, 194036);
                        linkParts[IntConstants.GetIndex(194040)] = StringTable.GetString(5400);
                        linkParts[IntConstants.GetIndex(194044)] = FieldText(lookup, IntConstants.GetIndex(194048), StringTable.GetString(1223550));
                        linkParts[IntConstants.GetIndex(194052)] = StringTable.GetString(1224009);
                        linkParts[IntConstants.GetIndex(194056)] = SqlText(FaxNumberAccessor.Get(ip));
                        linkParts[IntConstants.GetIndex(194060)] = StringTable.GetString(1224016);
                        updateSql = string.Concat(linkParts);
                    }
                    else
                    {
                        string[] insertParts = new string[IntConstants.GetIndex(194064)];
                        insertParts[IntConstants.GetIndex(194068)] = StringTable.GetString(1223592);
                        insertParts[IntConstants.GetIndex(194072)] = SqlText(SharedSlot054.Get(ip));
                        insertParts[IntConstants.GetIndex(194076)] = StringTable.GetString(13738);
                        insertParts[IntConstants.GetIndex(194080)] = SqlText(SharedSlot054.Get(ip));
                        insertParts[IntConstants.GetIndex(194084)] = StringTable.GetString(1223717);
                        // Inserts the SharedSlot054 value, then looks it up again to get the new
                        // row.
                        Execute(DbName, string.Concat(insertParts));

                        lookupSql = string.Concat(StringTable.GetString(1223730), SqlText(SharedSlot054.Get(ip)), StringTable.GetString(16124));
                        DataTable inserted = Query(DbName, lookupSql, 194088);
                        if (RowCount(inserted) > IntConstants.GetIndex(194092))
                        {
                            string[] linkParts = new string[IntConstants.GetIndex(194096)];
                            linkParts[IntConstants.GetIndex(194100)] = updateSql;
                            linkParts[IntConstants.GetIndex(194104)] = StringTable.GetString(1223823);
                            linkParts[IntConstants.GetIndex(194108)] = CellText(itemTable, 194112, 194116);
                            linkParts[IntConstants.GetIndex(194120)] = StringTable.GetString(5400);
                            linkParts[IntConstants.GetIndex(194124)] = FieldText(inserted, IntConstants.GetIndex(194128), StringTable.GetString(1223550));
                            linkParts[IntConstants.GetIndex(194132)] = StringTable.GetString(1224009);
                            linkParts[IntConstants.GetIndex(194136)] = SqlText(FaxNumberAccessor.Get(ip));
                            linkParts[IntConstants.GetIndex(194140)] = StringTable.GetString(1224016);
                            updateSql = string.Concat(linkParts);
                        }
                    }
                }

                // Runs every queued link statement in one call. It must come after the three
                // branches, because each branch only builds text here and executes nothing.
                Execute(DbName, updateSql);

                // NovemberHolder supplies a JSON table. One of its columns holds base64 image
                // text, and another column's escaped value keys the image records below.
                DataTable images = JsonConvert.DeserializeObject<DataTable>(NovemberHolder.Get(ip));
                // row starts at one IntConstants value and advances by another on each pass. Rows
                // with a blank image are skipped but still advance.
                int row = IntConstants.GetIndex(194144);
                while (row < RowCount(images))
                {
                    // Image text that is empty or only whitespace is skipped, so nothing is
                    // written to disk or to the database for that row.
                    if (!string.IsNullOrEmpty(FieldText(images, row, StringTable.GetString(1224035)).Trim()))
                    {
                        // Convert.FromBase64String throws FormatException on text that is not
                        // base64. This call sits outside both try blocks, so such a row ends the
                        // method after the link statements have already run.
                        Bitmap image = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(FieldText(images, row, StringTable.GetString(1224035)).Trim())));
                        // Directory.CreateDirectory also creates any missing parent folders, so
                        // one call is enough for a nested folder.
                        string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
                        if (!Directory.Exists(folder))
                        {
                            Directory.CreateDirectory(folder);
                        }

                        // readPath is an absolute path under the base directory with one fixed
                        // prefix. The save name uses a different fixed prefix and is combined with
                        // the base directory only at save time. Both use the FileNamePart values
                        // of AlphaHolder and Holder0923.
                        object[] readParts = new object[IntConstants.GetIndex(194148)];
                        readParts[IntConstants.GetIndex(194152)] = AppDomain.CurrentDomain.BaseDirectory;
                        readParts[IntConstants.GetIndex(194156)] = StringTable.GetString(1224075);
                        readParts[IntConstants.GetIndex(194160)] = FileNamePart(AlphaHolder.Get(ip));
                        readParts[IntConstants.GetIndex(194164)] = FileNamePart(Holder0923.Get(ip));
                        // row plus a constant becomes the number in the file name, so images of
                        // one item at different rows get different names.
                        readParts[IntConstants.GetIndex(194168)] = row + IntConstants.GetIndex(194172);
                        readParts[IntConstants.GetIndex(194176)] = StringTable.GetString(1224127);
                        string readPath = string.Concat(readParts);

                        object[] saveParts = new object[IntConstants.GetIndex(194180)];
                        saveParts[IntConstants.GetIndex(194184)] = StringTable.GetString(1224136);
                        saveParts[IntConstants.GetIndex(194188)] = FileNamePart(AlphaHolder.Get(ip));
                        saveParts[IntConstants.GetIndex(194192)] = FileNamePart(Holder0923.Get(ip));
                        saveParts[IntConstants.GetIndex(194196)] = row + IntConstants.GetIndex(194200);
                        saveParts[IntConstants.GetIndex(194204)] = StringTable.GetString(1224127);
                        string saveName = string.Concat(saveParts);

                        // The bitmap is disposed straight after saving, which releases its
                        // resources before the file stream below is opened.
                        image.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, saveName));
                        image.Dispose();

                        // The FileMode comes from an IntConstants value. The bytes read here are
                        // later passed to both database steps, and the stream is closed before
                        // either runs.
                        FileStream stream = new FileStream(readPath, (FileMode)IntConstants.GetIndex(194208));
                        // Reads as many bytes as Sage.GetLength reports for the stream, converted
                        // to int.
                        byte[] imageBytes = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.GetLength(stream)));
                        stream.Close();

                        // Any exception in this block is caught and discarded, so the second
                        // storage step below still runs for the same row.
                        try
                        {
                            // First checks whether a record exists for this item value and this
                            // row's key column. If one exists it is updated; if not, a new record
                            // is inserted.
                            string[] checkParts = new string[IntConstants.GetIndex(194212)];
                            checkParts[IntConstants.GetIndex(194216)] = StringTable.GetString(1224167);
                            checkParts[IntConstants.GetIndex(194220)] = SqlText(ptypeResult);
                            checkParts[IntConstants.GetIndex(194224)] = StringTable.GetString(1224268);
                            checkParts[IntConstants.GetIndex(194228)] = SqlText(FieldText(images, row, StringTable.GetString(1224110)));
                            checkParts[IntConstants.GetIndex(194232)] = StringTable.GetString(4546);
                            string imageSql = string.Concat(checkParts);

                            // Any row returned means a record already exists, so the update text
                            // replaces the check query in imageSql.
                            if (RowCount(Query(DbName, imageSql, 194236)) > IntConstants.GetIndex(194240))
                            {
                                string[] updateParts = new string[IntConstants.GetIndex(194244)];
                                updateParts[IntConstants.GetIndex(194248)] = StringTable.GetString(1224303);
                                updateParts[IntConstants.GetIndex(194252)] = SqlText(ptypeResult);
                                updateParts[IntConstants.GetIndex(194256)] = StringTable.GetString(1224430);
                                updateParts[IntConstants.GetIndex(194260)] = SqlText(FieldText(images, row, StringTable.GetString(1224110)));
                                updateParts[IntConstants.GetIndex(194264)] = StringTable.GetString(4546);
                                imageSql = string.Concat(updateParts);
                            }
                            else
                            {
                                DateTime now = DateTime.Now;
                                // SqlFormatter fills the template with the escaped item value, row
                                // plus a constant, and the current time as text from
                                // DateFormatter.
                                imageSql = SqlFormatter.Format(StringTable.GetString(1224465), SqlText(ptypeResult), row + IntConstants.GetIndex(194268), DateFormatter.ToText(ref now));
                            }
                            // The image bytes go to ExecuteNonQuery as a separate argument, not
                            // inside the statement text.
                            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, imageBytes);
                        }
                        catch
                        {
                        }

                        // Second record for the same image, again chosen by update or insert and
                        // again with exceptions discarded. A failure here does not affect the
                        // first record or later rows.
                        try
                        {
                            // The row's key column is trimmed here before escaping, while the
                            // first block's statements escape it untrimmed.
                            string fileSql = string.Concat(StringTable.GetString(1224597), SqlText(ptypeResult), StringTable.GetString(1224853), SqlText(FieldText(images, row, StringTable.GetString(1224110)).Trim()));
                            DataTable fileTable = Query(DbName, fileSql, 194272);
                            if (RowCount(fileTable) > IntConstants.GetIndex(194276))
                            {
                                string[] fileParts = new string[IntConstants.GetIndex(194280)];
                                fileParts[IntConstants.GetIndex(194284)] = StringTable.GetString(1224898);
                                fileParts[IntConstants.GetIndex(194288)] = SqlText(ptypeResult);
                                fileParts[IntConstants.GetIndex(194292)] = StringTable.GetString(1225007);
                                // Update case. It is keyed by a trimmed column read from the
                                // fileTable row chosen by IntConstants.
                                fileParts[IntConstants.GetIndex(194296)] = SqlText(FieldText(fileTable, IntConstants.GetIndex(194300), StringTable.GetString(1225038)).Trim());
                                fileParts[IntConstants.GetIndex(194304)] = StringTable.GetString(3626);
                                fileSql = string.Concat(fileParts);
                            }
                            else
                            {
                                // Insert case. The fileArgs slots feed string.Format's numbered
                                // placeholders at the positions set by IntConstants: the item
                                // value, a name from Holder1323 with a fixed suffix, the byte
                                // count, and a generated name.
                                object[] fileArgs = new object[IntConstants.GetIndex(194308)];
                                fileArgs[IntConstants.GetIndex(194312)] = SqlText(ptypeResult);
                                fileArgs[IntConstants.GetIndex(194316)] = StringConcatenator3.Concat(Holder1323.GetName(this), StringTable.GetString(1224127));
                                fileArgs[IntConstants.GetIndex(194320)] = imageBytes.Length;
                                string itemCode = SqlText(AlphaHolder.Get(ip));
                                DateTime now = DateTime.Now;
                                // The generated name joins the escaped AlphaHolder value, the
                                // current time formatted by ScopedHolder101 with three character
                                // replacements applied, and the same fixed suffix used for the
                                // files.
                                fileArgs[IntConstants.GetIndex(194324)] = string.Concat(itemCode, ScopedHolder101.Format(ref now, StringTable.GetString(21734)).Replace((char)IntConstants.GetIndex(194328), (char)IntConstants.GetIndex(194332)).Replace((char)IntConstants.GetIndex(194336), (char)IntConstants.GetIndex(194340)).Replace((char)IntConstants.GetIndex(194344), (char)IntConstants.GetIndex(194348)), StringTable.GetString(1224127));
                                fileSql = string.Format(StringTable.GetString(1228226), fileArgs);
                            }
                            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(fileSql, imageBytes);
                        }
                        catch
                        {
                        }
                    }
                    // The step happens for every row, skipped ones included, so the loop ends once
                    // row reaches the table's row count.
                    row += IntConstants.GetIndex(194352);
                }
            }
            // Still returned when an image step failed inside one of the discarded try blocks.
            return ptypeResult;
        }

        /// <summary>
        /// Runs a query and returns one table from the result. modeKey is resolved through
        /// IntConstants to a table index, and an index past the last table throws.
        /// </summary>
        private static DataTable Query(string dbName, string sql, int modeKey)
        {
            return DbHelperSQL.getDataBase(dbName).Query(sql).Tables[IntConstants.GetIndex(modeKey)];
        }

        /// <summary>
        /// Runs a statement that returns no rows and passes back ExecuteNonQuery's count. No caller
        /// in this method reads that count.
        /// </summary>
        private static int Execute(string dbName, string sql)
        {
            return DbHelperSQL.getDataBase(dbName).ExecuteNonQuery(sql);
        }

        /// <summary>
        /// A null table throws NullReferenceException; a JSON null image payload would deserialize
        /// to one.
        /// </summary>
        private static int RowCount(DataTable table)
        {
            return table.Rows.Count;
        }

        /// <summary>
        /// Both arguments are keys resolved through IntConstants, not positions. A row index past
        /// the end throws IndexOutOfRangeException, and a DBNull cell gives the empty string.
        /// </summary>
        private static string CellText(DataTable table, int rowKey, int columnKey)
        {
            return table.Rows[IntConstants.GetIndex(rowKey)][IntConstants.GetIndex(columnKey)].ToString();
        }

        /// <summary>
        /// Unlike CellText, row here is an actual position. The column is found by name, an unknown
        /// name throws ArgumentException, and DBNull gives the empty string.
        /// </summary>
        private static string FieldText(DataTable table, int row, string column)
        {
            return table.Rows[row][column].ToString();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal; for
        /// example, a'b becomes a''b. Null passes through as null, which string.Concat and
        /// string.Format both turn into empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
