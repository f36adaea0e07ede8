/*
 * Extends ERPV3IITop96 with three overridden database calls. Each one builds SQL text from
 * fragments fetched by number from Support.StringTable, inserts caller values that have passed
 * through EscapeSql, and runs the text on the connection that DbHelperSQL.getDataBase returns for
 * DbName. GetPriceTrackOnLine and GetBusinessBillReport choose fragments by comparing their
 * arguments and return a DataTable filled by QueryDataTable. InsertPtype deserializes a JSON
 * product, passes its values to a stored procedure, then looks up the stored row, creates or
 * reuses code rows and links them to it. It also decodes Base64 images, writes them to disk and
 * records them in two tables, then returns the looked-up id. The class declares no fields, so
 * every value lives in the locals of one call, and array sizes and element positions come from
 * Support.IntConstants.GetIndex.
 */
namespace DBUtility.PhoneInterface
{
    
    /// <summary>
    /// Overrides only GetPriceTrackOnLine, InsertPtype and GetBusinessBillReport; all other
    /// behaviour comes from ERPV3IITop96 unchanged. The private EscapeSql helper is used by all
    /// three overrides before a caller value is placed between SQL string fragments.
    /// </summary>
    public class ERPV3IITop97 : ERPV3IITop96
    {
        /// <summary>
        /// Does no setup of its own; construction is left entirely to the base class.
        /// </summary>
        public ERPV3IITop97() : 
                base()
        {
        }
        
        /// <summary>
        /// Doubles every single quote so the value can be placed inside a single-quoted SQL literal
        /// without ending it early. For example, the text a'b becomes a''b, which the database
        /// reads back as a'b. The replacement is applied once per call, so escaping a value twice
        /// would double the quotes again, giving a''''b. Every place in this class that embeds a
        /// caller value or a database cell in SQL wraps it here first.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // A null input is returned as null rather than as the empty string, so a caller that
            // goes on to trim the result has to allow for null itself.
            return value == null ? null : value.Replace("'", "''");
        }
        
        /// <summary>
        /// Builds one query from a product filter and a unit filter and returns the table that
        /// QueryDataTable fills. PTypeID decides whether a product condition exists and which shape
        /// it takes. BTypeID adds an extra condition on the sale side only and is also placed
        /// directly into the opening fragment.
        /// </summary>
        public override System.Data.DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            // The builder collects the statement in a fixed order, and the order of the Append
            // calls below is the order of the SQL text. The empty table is handed to
            // QueryDataTable at the end to be filled.
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            System.Data.DataTable table = new System.Data.DataTable();
            // Both conditions start empty, so a blank PTypeID and a blank BTypeID leave the spots
            // where these strings are inserted with nothing added.
            string saleCondition = "";
            string buyCondition = "";
            // Both ids are escaped here, before any branch uses them, so the later concatenations
            // can insert them as they are. The Trim calls below run on the escaped text.
            PTypeID = EscapeSql(PTypeID);
            BTypeID = EscapeSql(BTypeID);
            // A blank or whitespace-only PTypeID skips the whole product filter, leaving
            // saleCondition and buyCondition empty for now.
            if (Support.SingletonHolder116.ToText(PTypeID.Trim()) != "")
            {
                try
                {
                    // typeIds is only used for the split count. The conditions themselves embed
                    // PTypeID, which has already been escaped.
                    string typeIds = PTypeID;
                    // The separator array and the single separator character in it both come from
                    // the constant table, so the split runs on exactly one character.
                    char[] separators = new char[Support.IntConstants.GetIndex(190012)];
                    separators[Support.IntConstants.GetIndex(190016)] = (char)Support.IntConstants.GetIndex(190020);
                    // The number of pieces that the split yields chooses between two fragment
                    // pairs. When it equals the table's count, PTypeID is wrapped in the pair that
                    // ends with fragment 3626. Otherwise it is wrapped in the pair that ends with
                    // fragment 192957. The sale and buy sides use different opening fragments but
                    // share the same closing fragment.
                    if (typeIds.Split(separators).Length == Support.IntConstants.GetIndex(190024))
                    {
                        saleCondition = string.Concat(Support.StringTable.GetString(1242226), PTypeID, Support.StringTable.GetString(3626));
                        buyCondition = string.Concat(Support.StringTable.GetString(1914046), PTypeID, Support.StringTable.GetString(3626));
                    }
                    else
                    {
                        // This branch is reached when PTypeID splits into a different number of
                        // pieces than the constant count, and it uses a second pair of opening
                        // fragments.
                        saleCondition = string.Concat(Support.StringTable.GetString(1242261), PTypeID, Support.StringTable.GetString(192957));
                        buyCondition = string.Concat(Support.StringTable.GetString(1914087), PTypeID, Support.StringTable.GetString(192957));
                    }
                    // The test looks only at saleCondition for one character from the constant
                    // table. Because both conditions were built around the same PTypeID, the
                    // result is taken to apply to buyCondition as well.
                    if (System.Linq.Enumerable.Contains(saleCondition, (char)Support.IntConstants.GetIndex(190028)))
                    {
                        // Three replacements run in a fixed order, and each sees the output of the
                        // one before, so reordering them can change the result. The identical
                        // chain on the next line keeps the buy side in step with the sale side.
                        saleCondition = saleCondition.Replace(Support.StringTable.GetString(1911038), Support.StringTable.GetString(1911041)).Replace(Support.StringTable.GetString(64), Support.StringTable.GetString(13738)).Replace(Support.StringTable.GetString(12543), Support.StringTable.GetString(22323));
                        buyCondition = buyCondition.Replace(Support.StringTable.GetString(1911038), Support.StringTable.GetString(1911041)).Replace(Support.StringTable.GetString(64), Support.StringTable.GetString(13738)).Replace(Support.StringTable.GetString(12543), Support.StringTable.GetString(22323));
                    }
                }
                catch
                {
                    // Any exception while splitting or replacing falls back to the first fragment
                    // pair without the replacements. This gives the same text as the
                    // matching-count branch before its character test.
                    saleCondition = string.Concat(Support.StringTable.GetString(1242226), PTypeID, Support.StringTable.GetString(3626));
                    buyCondition = string.Concat(Support.StringTable.GetString(1914046), PTypeID, Support.StringTable.GetString(3626));
                }
            }
            // The unit filter is appended only to saleCondition. buyCondition never carries a
            // BTypeID term, so the buy part of the query is filtered by product alone.
            if (Support.SingletonHolder116.ToText(BTypeID.Trim()) != "")
            {
                // Appends to whatever product condition was built above, so the combined sale
                // condition reads as the product term followed by the unit term. With a blank
                // PTypeID it holds only the unit term.
                saleCondition = string.Concat(saleCondition, Support.StringTable.GetString(1242298), BTypeID, Support.StringTable.GetString(3626));
            }
            // BTypeID is inserted here whether or not it is blank. It was escaped on entry, so its
            // quotes are already doubled.
            sql.Append(string.Concat(Support.StringTable.GetString(1914132), BTypeID, Support.StringTable.GetString(1914217)));
            sql.Append(Support.StringTable.GetString(1914367));
            // buyCondition is used only in this fragment. An empty condition leaves this part as
            // the bare surrounding fragments.
            sql.Append(string.Concat(Support.StringTable.GetString(1914651), buyCondition, Support.StringTable.GetString(1914762)));
            sql.Append(Support.StringTable.GetString(1914781));
            sql.Append(Support.StringTable.GetString(1914959));
            sql.Append(Support.StringTable.GetString(1915089));
            sql.Append(Support.StringTable.GetString(1915301));
            // saleCondition goes into the statement here and again in a later fragment, so the
            // unit and product filters apply at both of those spots.
            sql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(1915386), saleCondition));
            sql.Append(Support.StringTable.GetString(1915566));
            sql.Append(Support.StringTable.GetString(1915730));
            sql.Append(Support.StringTable.GetString(1915898));
            sql.Append(Support.StringTable.GetString(1916086));
            sql.Append(Support.StringTable.GetString(1916366));
            // This is the second place where saleCondition is inserted. It must stay in step with
            // the first, or the two halves of the statement would filter differently.
            sql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(1916590), saleCondition));
            sql.Append(Support.StringTable.GetString(1916852));
            sql.Append(Support.StringTable.GetString(1917074));
            sql.Append(Support.StringTable.GetString(1917372));
            // The builder is converted to text through SingletonHolder116.ToText, and the filled
            // table is returned to the caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(Support.SingletonHolder116.ToText(sql), table);
        }
        
        /// <summary>
        /// Saves a product described by the JSON in BelratorValue and returns the id found by the
        /// lookup that follows the stored procedure. The work runs in a fixed order: procedure
        /// call, lookup, three code-link blocks, one combined link execution, then the image loop.
        /// Everything after the lookup runs only when the lookup returns the expected number of
        /// rows.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // productId stays empty unless the lookup returns the expected row count. In that case
            // the empty string is what the caller receives.
            string productId = "";
            System.Data.DataTable table = new System.Data.DataTable();
            // Type.GetTypeFromHandle on the type's handle yields the same Type as typeof(InsertP),
            // so this is a non-generic deserialization into InsertP followed by a cast.
            Model.JsonClass.InsertP product = (Model.JsonClass.InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, System.Type.GetTypeFromHandle(typeof(Model.JsonClass.InsertP).TypeHandle));
            // The procedure's parameters are filled in a fixed sequence. Some values are read from
            // product through the Support accessors or its public fields, others are constant
            // strings from the table, and a number are the empty string.
            System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();
            // These leading parameters are sent as empty strings whatever the product contains.
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226430), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226455), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226484), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226513), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226544), Support.StringTable.GetString(1226557));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(255796), Support.SentinelHolder085.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(29095), Support.Holder0923.Get(product));
            // AlphaHolder's value is sent under two different parameter names, here and two lines
            // further down.
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(29112), Support.AlphaHolder.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226568), Support.AddressAccessor.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226581), Support.AlphaHolder.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226590), Support.ContactNameAccessor.Get(product));
            // Holder0152's value is sent here and again under a later parameter name, so both
            // parameters always carry the same value.
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226607), Support.Holder0152.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226616), Support.Holder022.Get(product));
            // Many of the parameters below receive one of two repeated constants, 12982 or 39499,
            // so only the accessor-driven entries depend on the product.
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226625), Support.StringTable.GetString(12982));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226644), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226663), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226682), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226713), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(29375), Support.Holder0942.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226740), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226765), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226788), Support.InsertOriginReader.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226807), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226824), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226847), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226866), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226877), Support.CreditLimitAccessor.Get(product));
            // These five values are read straight from public fields of product rather than
            // through Support accessors.
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226902), product.txt_fizy);
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226927), product.fuwqtime);
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226952), product.zhucehj);
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1226977), product.hegezhh);
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227002), product.zhuchqtime);
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227025), Support.FieldAccessor.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227052), Support.AddressGetter.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227079), Support.InstanceHolder25.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227106), Support.Holder104.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227133), Support.CountryGetter.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227160), Support.SharedSlot134.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227187), Support.InstanceHolder39.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227214), Support.SingletonHolder032.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227241), Support.InstanceHolder055.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227268), Support.SingletonHolder026.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1173400), Support.Holder0893.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227297), Support.InsertLineReader.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227322), Support.Holder1383.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227347), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227358), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227371), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227394), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227419), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227436), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227457), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227470), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227489), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227504), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227519), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227532), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227547), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227564), Support.Holder0152.Get(product));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227593), Support.StringTable.GetString(12982));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227614), Support.StringTable.GetString(12982));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227637), Support.StringTable.GetString(12982));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227656), Support.StringTable.GetString(12982));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227677), "");
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227708), Support.StringTable.GetString(12982));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227735), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1227764), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1492750), Support.StringTable.GetString(12982));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1492779), Support.StringTable.GetString(12982));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1492810), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1492829), Support.StringTable.GetString(14008));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1492842), Support.StringTable.GetString(39499));
            Support.Holder0542.Add(parameters, Support.StringTable.GetString(1492853), Support.StringTable.GetString(39499));
            // Runs the stored procedure named by fragment 1227791 with the collected parameters.
            // Its result, passed through ProcedureExecutor.Execute, replaces table, but the steps
            // below locate the row through their own query.
            table = Support.ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(Support.StringTable.GetString(1227791), table, parameters));
            // The lookup key is made of two product values, Holder0923 and AlphaHolder, each
            // escaped and joined by fragment 1227901. The same pair and joining fragment appear
            // again as the WHERE key of both UPDATE statements below.
            string[] lookupParts = new string[Support.IntConstants.GetIndex(190032)];
            lookupParts[Support.IntConstants.GetIndex(190036)] = Support.StringTable.GetString(1227818);
            lookupParts[Support.IntConstants.GetIndex(190040)] = EscapeSql(Support.Holder0923.Get(product));
            lookupParts[Support.IntConstants.GetIndex(190044)] = Support.StringTable.GetString(1227901);
            lookupParts[Support.IntConstants.GetIndex(190048)] = EscapeSql(Support.AlphaHolder.Get(product));
            lookupParts[Support.IntConstants.GetIndex(190052)] = Support.StringTable.GetString(3626);
            System.Data.DataTable existing;
            string lookupSql = string.Concat(lookupParts);
            // Only the first result table of the lookup is read.
            existing = DbHelperSQL.getDataBase(DbName).Query(lookupSql).Tables[Support.IntConstants.GetIndex(190056)];
            // Everything that follows, including the image handling, runs only when the lookup
            // returns exactly the table's expected count. With any other count the method returns
            // the empty productId after the procedure call alone.
            if (existing.Rows.Count == Support.IntConstants.GetIndex(190060))
            {
                // The id comes from one cell of the first row. The link statements below read
                // existing through separate constant positions.
                productId = existing.Rows[Support.IntConstants.GetIndex(190064)][Support.IntConstants.GetIndex(190068)].ToString();
                // updateSql gathers the link statements from all three code blocks and is executed
                // once, after them. The first block assigns it. The second and third blocks put
                // the current text first and append their own, so a block whose code is empty
                // contributes nothing.
                string updateSql = "";
                // Compares with the empty string only, so a null accessor result counts as present
                // and enters the block.
                if (Support.Holder072.Get(product) != "")
                {
                    // The same lookup shape, fragment 1223730 plus the escaped code plus fragment
                    // 16124, is used for all three code values, so the three blocks query one code
                    // source.
                    string codeSql = string.Concat(Support.StringTable.GetString(1223730), EscapeSql(Support.Holder072.Get(product)), Support.StringTable.GetString(16124));
                    System.Data.DataTable codeRows = DbHelperSQL.getDataBase(DbName).Query(codeSql).Tables[Support.IntConstants.GetIndex(190216)];
                    // When the code already exists, the first row's 1223550 column is copied into
                    // five assignments of an UPDATE keyed by the product pair, and a link
                    // statement is prepared from the same value.
                    if (codeRows.Rows.Count > Support.IntConstants.GetIndex(190220))
                    {
                        string[] updateParts = new string[Support.IntConstants.GetIndex(190224)];
                        updateParts[Support.IntConstants.GetIndex(190228)] = Support.StringTable.GetString(1227934);
                        updateParts[Support.IntConstants.GetIndex(190232)] = EscapeSql(codeRows.Rows[Support.IntConstants.GetIndex(190236)][Support.StringTable.GetString(1223550)].ToString());
                        updateParts[Support.IntConstants.GetIndex(190240)] = Support.StringTable.GetString(1227995);
                        updateParts[Support.IntConstants.GetIndex(190244)] = EscapeSql(codeRows.Rows[Support.IntConstants.GetIndex(190248)][Support.StringTable.GetString(1223550)].ToString());
                        updateParts[Support.IntConstants.GetIndex(190252)] = Support.StringTable.GetString(1228022);
                        updateParts[Support.IntConstants.GetIndex(190256)] = EscapeSql(codeRows.Rows[Support.IntConstants.GetIndex(190260)][Support.StringTable.GetString(1223550)].ToString());
                        updateParts[Support.IntConstants.GetIndex(190264)] = Support.StringTable.GetString(1228053);
                        updateParts[Support.IntConstants.GetIndex(190268)] = EscapeSql(codeRows.Rows[Support.IntConstants.GetIndex(190272)][Support.StringTable.GetString(1223550)].ToString());
                        updateParts[Support.IntConstants.GetIndex(190276)] = Support.StringTable.GetString(1228080);
                        updateParts[Support.IntConstants.GetIndex(190280)] = EscapeSql(codeRows.Rows[Support.IntConstants.GetIndex(190284)][Support.StringTable.GetString(1223550)].ToString());
                        updateParts[Support.IntConstants.GetIndex(190288)] = Support.StringTable.GetString(1228109);
                        updateParts[Support.IntConstants.GetIndex(190292)] = EscapeSql(Support.Holder0923.Get(product));
                        updateParts[Support.IntConstants.GetIndex(190296)] = Support.StringTable.GetString(1227901);
                        updateParts[Support.IntConstants.GetIndex(190300)] = EscapeSql(Support.AlphaHolder.Get(product));
                        updateParts[Support.IntConstants.GetIndex(190304)] = Support.StringTable.GetString(151464);
                        // This UPDATE runs at once, while the link statement built next is only
                        // stored in updateSql for the combined run later.
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(string.Concat(updateParts));
                        string[] linkParts = new string[Support.IntConstants.GetIndex(190308)];
                        linkParts[Support.IntConstants.GetIndex(190312)] = Support.StringTable.GetString(1223823);
                        // The link pairs a cell of the looked-up product row with the code row's
                        // 1223550 value. Fragment 1223565 closes it, which differs from the
                        // closing used by the other two blocks.
                        linkParts[Support.IntConstants.GetIndex(190316)] = EscapeSql(existing.Rows[Support.IntConstants.GetIndex(190320)][Support.IntConstants.GetIndex(190324)].ToString());
                        linkParts[Support.IntConstants.GetIndex(190328)] = Support.StringTable.GetString(5400);
                        linkParts[Support.IntConstants.GetIndex(190332)] = EscapeSql(codeRows.Rows[Support.IntConstants.GetIndex(190336)][Support.StringTable.GetString(1223550)].ToString());
                        linkParts[Support.IntConstants.GetIndex(190340)] = Support.StringTable.GetString(1223565);
                        updateSql = string.Concat(linkParts);
                    }
                    else
                    {
                        // When the code is missing it is inserted with the same escaped value in
                        // two positions, then queried again with the lookup shape above to obtain
                        // its 1223550 value.
                        string[] insertParts = new string[Support.IntConstants.GetIndex(190344)];
                        insertParts[Support.IntConstants.GetIndex(190348)] = Support.StringTable.GetString(1223592);
                        insertParts[Support.IntConstants.GetIndex(190352)] = EscapeSql(Support.Holder072.Get(product));
                        insertParts[Support.IntConstants.GetIndex(190356)] = Support.StringTable.GetString(13738);
                        insertParts[Support.IntConstants.GetIndex(190360)] = EscapeSql(Support.Holder072.Get(product));
                        insertParts[Support.IntConstants.GetIndex(190364)] = Support.StringTable.GetString(1223717);
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(string.Concat(insertParts));
                        string insertedSql = string.Concat(Support.StringTable.GetString(1223730), EscapeSql(Support.Holder072.Get(product)), Support.StringTable.GetString(16124));
                        System.Data.DataTable insertedRows = DbHelperSQL.getDataBase(DbName).Query(insertedSql).Tables[Support.IntConstants.GetIndex(190368)];
                        // When the fresh query still returns no rows, neither the link nor the
                        // UPDATE is built, and updateSql stays empty from this block.
                        if (insertedRows.Rows.Count > Support.IntConstants.GetIndex(190372))
                        {
                            string[] linkParts = new string[Support.IntConstants.GetIndex(190376)];
                            linkParts[Support.IntConstants.GetIndex(190380)] = Support.StringTable.GetString(1223823);
                            linkParts[Support.IntConstants.GetIndex(190384)] = EscapeSql(existing.Rows[Support.IntConstants.GetIndex(190388)][Support.IntConstants.GetIndex(190392)].ToString());
                            linkParts[Support.IntConstants.GetIndex(190396)] = Support.StringTable.GetString(5400);
                            linkParts[Support.IntConstants.GetIndex(190400)] = EscapeSql(insertedRows.Rows[Support.IntConstants.GetIndex(190404)][Support.StringTable.GetString(1223550)].ToString());
                            linkParts[Support.IntConstants.GetIndex(190408)] = Support.StringTable.GetString(1223565);
                            // Here the link is stored before the UPDATE runs, the reverse of the
                            // found-code branch, though both leave updateSql holding the link.
                            updateSql = string.Concat(linkParts);
                            // Unlike the found-code branch, this UPDATE has six copies of the new
                            // code value. The extra fragment 1228150 adds one more assignment
                            // before the product key.
                            string[] updateParts = new string[Support.IntConstants.GetIndex(190412)];
                            updateParts[Support.IntConstants.GetIndex(190416)] = Support.StringTable.GetString(1227934);
                            updateParts[Support.IntConstants.GetIndex(190420)] = EscapeSql(insertedRows.Rows[Support.IntConstants.GetIndex(190424)][Support.StringTable.GetString(1223550)].ToString());
                            updateParts[Support.IntConstants.GetIndex(190428)] = Support.StringTable.GetString(1227995);
                            updateParts[Support.IntConstants.GetIndex(190432)] = EscapeSql(insertedRows.Rows[Support.IntConstants.GetIndex(190436)][Support.StringTable.GetString(1223550)].ToString());
                            updateParts[Support.IntConstants.GetIndex(190440)] = Support.StringTable.GetString(1228022);
                            updateParts[Support.IntConstants.GetIndex(190444)] = EscapeSql(insertedRows.Rows[Support.IntConstants.GetIndex(190448)][Support.StringTable.GetString(1223550)].ToString());
                            updateParts[Support.IntConstants.GetIndex(190452)] = Support.StringTable.GetString(1228053);
                            updateParts[Support.IntConstants.GetIndex(190456)] = EscapeSql(insertedRows.Rows[Support.IntConstants.GetIndex(190460)][Support.StringTable.GetString(1223550)].ToString());
                            updateParts[Support.IntConstants.GetIndex(190464)] = Support.StringTable.GetString(1228080);
                            updateParts[Support.IntConstants.GetIndex(190468)] = EscapeSql(insertedRows.Rows[Support.IntConstants.GetIndex(190472)][Support.StringTable.GetString(1223550)].ToString());
                            updateParts[Support.IntConstants.GetIndex(190476)] = Support.StringTable.GetString(1228150);
                            updateParts[Support.IntConstants.GetIndex(190480)] = EscapeSql(insertedRows.Rows[Support.IntConstants.GetIndex(190484)][Support.StringTable.GetString(1223550)].ToString());
                            updateParts[Support.IntConstants.GetIndex(190488)] = Support.StringTable.GetString(1228189);
                            updateParts[Support.IntConstants.GetIndex(190492)] = EscapeSql(Support.Holder0923.Get(product));
                            updateParts[Support.IntConstants.GetIndex(190496)] = Support.StringTable.GetString(1227901);
                            updateParts[Support.IntConstants.GetIndex(190500)] = EscapeSql(Support.AlphaHolder.Get(product));
                            updateParts[Support.IntConstants.GetIndex(190504)] = Support.StringTable.GetString(151464);
                            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(string.Concat(updateParts));
                        }
                    }
                }
                // The second code block follows the same find-or-insert pattern, but it adds its
                // link to updateSql instead of replacing it and runs no separate UPDATE.
                if (Support.InstanceHolder022.Get(product) != "")
                {
                    // When Holder0722 yields the empty string, product.brandcode is set to
                    // constant 39499 before the code is looked up. Holder0722 is read again when
                    // the link is built.
                    if (Support.Holder0722.Get(product) == "")
                    {
                        product.brandcode = Support.StringTable.GetString(39499);
                    }
                    string codeSql = string.Concat(Support.StringTable.GetString(1223730), EscapeSql(Support.InstanceHolder022.Get(product)), Support.StringTable.GetString(16124));
                    System.Data.DataTable codeRows = DbHelperSQL.getDataBase(DbName).Query(codeSql).Tables[Support.IntConstants.GetIndex(190508)];
                    if (codeRows.Rows.Count > Support.IntConstants.GetIndex(190512))
                    {
                        // The current updateSql is placed first, so the first block's link, if
                        // any, runs ahead of this one. The Holder0722 value is placed between
                        // fragments 1224009 and 1224016.
                        string[] linkParts = new string[Support.IntConstants.GetIndex(190516)];
                        linkParts[Support.IntConstants.GetIndex(190520)] = updateSql;
                        linkParts[Support.IntConstants.GetIndex(190524)] = Support.StringTable.GetString(1223823);
                        linkParts[Support.IntConstants.GetIndex(190528)] = EscapeSql(existing.Rows[Support.IntConstants.GetIndex(190532)][Support.IntConstants.GetIndex(190536)].ToString());
                        linkParts[Support.IntConstants.GetIndex(190540)] = Support.StringTable.GetString(5400);
                        linkParts[Support.IntConstants.GetIndex(190544)] = EscapeSql(codeRows.Rows[Support.IntConstants.GetIndex(190548)][Support.StringTable.GetString(1223550)].ToString());
                        linkParts[Support.IntConstants.GetIndex(190552)] = Support.StringTable.GetString(1224009);
                        linkParts[Support.IntConstants.GetIndex(190556)] = EscapeSql(Support.Holder0722.Get(product));
                        linkParts[Support.IntConstants.GetIndex(190560)] = Support.StringTable.GetString(1224016);
                        updateSql = string.Concat(linkParts);
                    }
                    else
                    {
                        // The missing code is inserted with the same two-position pattern as in
                        // the first block, then fetched again by the shared lookup. There is no
                        // follow-up UPDATE here.
                        string[] insertParts = new string[Support.IntConstants.GetIndex(190564)];
                        insertParts[Support.IntConstants.GetIndex(190568)] = Support.StringTable.GetString(1223592);
                        insertParts[Support.IntConstants.GetIndex(190572)] = EscapeSql(Support.InstanceHolder022.Get(product));
                        insertParts[Support.IntConstants.GetIndex(190576)] = Support.StringTable.GetString(13738);
                        insertParts[Support.IntConstants.GetIndex(190580)] = EscapeSql(Support.InstanceHolder022.Get(product));
                        insertParts[Support.IntConstants.GetIndex(190584)] = Support.StringTable.GetString(1223717);
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(string.Concat(insertParts));
                        string insertedSql = string.Concat(Support.StringTable.GetString(1223730), EscapeSql(Support.InstanceHolder022.Get(product)), Support.StringTable.GetString(16124));
                        System.Data.DataTable insertedRows = DbHelperSQL.getDataBase(DbName).Query(insertedSql).Tables[Support.IntConstants.GetIndex(190588)];
                        // When the fresh query returns nothing, updateSql keeps whatever the
                        // earlier blocks put in it.
                        if (insertedRows.Rows.Count > Support.IntConstants.GetIndex(190592))
                        {
                            string[] linkParts = new string[Support.IntConstants.GetIndex(190596)];
                            linkParts[Support.IntConstants.GetIndex(190600)] = updateSql;
                            linkParts[Support.IntConstants.GetIndex(190604)] = Support.StringTable.GetString(1223823);
                            linkParts[Support.IntConstants.GetIndex(190608)] = EscapeSql(existing.Rows[Support.IntConstants.GetIndex(190612)][Support.IntConstants.GetIndex(190616)].ToString());
                            linkParts[Support.IntConstants.GetIndex(190620)] = Support.StringTable.GetString(5400);
                            linkParts[Support.IntConstants.GetIndex(190624)] = EscapeSql(insertedRows.Rows[Support.IntConstants.GetIndex(190628)][Support.StringTable.GetString(1223550)].ToString());
                            linkParts[Support.IntConstants.GetIndex(190632)] = Support.StringTable.GetString(1224009);
                            linkParts[Support.IntConstants.GetIndex(190636)] = EscapeSql(Support.Holder0722.Get(product));
                            linkParts[Support.IntConstants.GetIndex(190640)] = Support.StringTable.GetString(1224016);
                            updateSql = string.Concat(linkParts);
                        }
                    }
                }
                // The third block repeats the second with SharedSlot054 as the code and
                // FaxNumberAccessor as the extra value, defaulting product.origincode the same
                // way.
                if (Support.SharedSlot054.Get(product) != "")
                {
                    if (Support.FaxNumberAccessor.Get(product) == "")
                    {
                        product.origincode = Support.StringTable.GetString(39499);
                    }
                    string codeSql = string.Concat(Support.StringTable.GetString(1223730), EscapeSql(Support.SharedSlot054.Get(product)), Support.StringTable.GetString(16124));
                    System.Data.DataTable codeRows = DbHelperSQL.getDataBase(DbName).Query(codeSql).Tables[Support.IntConstants.GetIndex(190644)];
                    if (codeRows.Rows.Count > Support.IntConstants.GetIndex(190648))
                    {
                        // Its link is appended after any links from the first two blocks, keeping
                        // the order first, second, third.
                        string[] linkParts = new string[Support.IntConstants.GetIndex(190652)];
                        linkParts[Support.IntConstants.GetIndex(190656)] = updateSql;
                        linkParts[Support.IntConstants.GetIndex(190660)] = Support.StringTable.GetString(1223823);
                        linkParts[Support.IntConstants.GetIndex(190664)] = EscapeSql(existing.Rows[Support.IntConstants.GetIndex(190668)][Support.IntConstants.GetIndex(190672)].ToString());
                        linkParts[Support.IntConstants.GetIndex(190676)] = Support.StringTable.GetString(5400);
                        linkParts[Support.IntConstants.GetIndex(190680)] = EscapeSql(codeRows.Rows[Support.IntConstants.GetIndex(190684)][Support.StringTable.GetString(1223550)].ToString());
                        linkParts[Support.IntConstants.GetIndex(190688)] = Support.StringTable.GetString(1224009);
                        linkParts[Support.IntConstants.GetIndex(190692)] = EscapeSql(Support.FaxNumberAccessor.Get(product));
                        linkParts[Support.IntConstants.GetIndex(190696)] = Support.StringTable.GetString(1224016);
                        updateSql = string.Concat(linkParts);
                    }
                    else
                    {
                        // The missing code is inserted and fetched again. The link is built only
                        // if that fetch returns a row.
                        string[] insertParts = new string[Support.IntConstants.GetIndex(190700)];
                        insertParts[Support.IntConstants.GetIndex(190704)] = Support.StringTable.GetString(1223592);
                        insertParts[Support.IntConstants.GetIndex(190708)] = EscapeSql(Support.SharedSlot054.Get(product));
                        insertParts[Support.IntConstants.GetIndex(190712)] = Support.StringTable.GetString(13738);
                        insertParts[Support.IntConstants.GetIndex(190716)] = EscapeSql(Support.SharedSlot054.Get(product));
                        insertParts[Support.IntConstants.GetIndex(190720)] = Support.StringTable.GetString(1223717);
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(string.Concat(insertParts));
                        string insertedSql = string.Concat(Support.StringTable.GetString(1223730), EscapeSql(Support.SharedSlot054.Get(product)), Support.StringTable.GetString(16124));
                        System.Data.DataTable insertedRows = DbHelperSQL.getDataBase(DbName).Query(insertedSql).Tables[Support.IntConstants.GetIndex(190724)];
                        if (insertedRows.Rows.Count > Support.IntConstants.GetIndex(190728))
                        {
                            string[] linkParts = new string[Support.IntConstants.GetIndex(190732)];
                            linkParts[Support.IntConstants.GetIndex(190736)] = updateSql;
                            linkParts[Support.IntConstants.GetIndex(190740)] = Support.StringTable.GetString(1223823);
                            linkParts[Support.IntConstants.GetIndex(190744)] = EscapeSql(existing.Rows[Support.IntConstants.GetIndex(190748)][Support.IntConstants.GetIndex(190752)].ToString());
                            linkParts[Support.IntConstants.GetIndex(190756)] = Support.StringTable.GetString(5400);
                            linkParts[Support.IntConstants.GetIndex(190760)] = EscapeSql(insertedRows.Rows[Support.IntConstants.GetIndex(190764)][Support.StringTable.GetString(1223550)].ToString());
                            linkParts[Support.IntConstants.GetIndex(190768)] = Support.StringTable.GetString(1224009);
                            linkParts[Support.IntConstants.GetIndex(190772)] = EscapeSql(Support.FaxNumberAccessor.Get(product));
                            linkParts[Support.IntConstants.GetIndex(190776)] = Support.StringTable.GetString(1224016);
                            updateSql = string.Concat(linkParts);
                        }
                    }
                }
                // Runs all collected links as one command. When none of the three blocks produced
                // a link, the text passed is the empty string.
                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(updateSql);
                // The whole image loop sits in one try with an empty catch. Invalid JSON, bad
                // Base64 or a failed save stops the remaining images silently, but productId is
                // still returned.
                System.Data.DataTable images = new System.Data.DataTable();
                try
                {
                    // The image list is a JSON array read from NovemberHolder and turned into a
                    // DataTable. Each row holds the Base64 content in column 1224035 and a key in
                    // column 1224110.
                    images = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Data.DataTable>(Support.NovemberHolder.Get(product));
                    // The loop starts at a constant index. row also feeds the file names and the
                    // image number, so changing the start shifts those values as well.
                    int row = Support.IntConstants.GetIndex(190780);
                    while (row < images.Rows.Count)
                    {
                        // Rows whose image cell is empty or whitespace are skipped, but row still
                        // advances because the increment sits outside this check.
                        if (!string.IsNullOrEmpty(images.Rows[row][Support.StringTable.GetString(1224035)].ToString().Trim()))
                        {
                            // The trimmed Base64 text is decoded to bytes, wrapped in a
                            // MemoryStream and turned into an image by ScopedHolder045.FromStream.
                            // The result is cast to Bitmap, so an image that is not a Bitmap
                            // throws and ends the loop.
                            System.Drawing.Bitmap image = (System.Drawing.Bitmap)Support.ScopedHolder045.FromStream(new System.IO.MemoryStream(System.Convert.FromBase64String(images.Rows[row][Support.StringTable.GetString(1224035)].ToString().Trim())));
                            // Creates the folder under the application base directory the first
                            // time it is missing. Directory.CreateDirectory also creates any
                            // missing parent folders.
                            string folder = Support.StringConcatenator3.Concat(System.AppDomain.CurrentDomain.BaseDirectory, Support.StringTable.GetString(1224046));
                            if (!System.IO.Directory.Exists(folder))
                            {
                                System.IO.Directory.CreateDirectory(folder);
                            }
                            // imagePath is built from the base directory, fragment 1224075, both
                            // product key parts passed through FileNamePart, a number derived from
                            // row, and the extension fragment 1224127.
                            object[] pathParts = new object[Support.IntConstants.GetIndex(190784)];
                            pathParts[Support.IntConstants.GetIndex(190788)] = System.AppDomain.CurrentDomain.BaseDirectory;
                            pathParts[Support.IntConstants.GetIndex(190792)] = Support.StringTable.GetString(1224075);
                            pathParts[Support.IntConstants.GetIndex(190796)] = FileNamePart(Support.AlphaHolder.Get(product));
                            pathParts[Support.IntConstants.GetIndex(190800)] = FileNamePart(Support.Holder0923.Get(product));
                            pathParts[Support.IntConstants.GetIndex(190804)] = row + Support.IntConstants.GetIndex(190808);
                            pathParts[Support.IntConstants.GetIndex(190812)] = Support.StringTable.GetString(1224127);
                            string imagePath = string.Concat(pathParts);
                            // imageName uses the same product parts, row number and extension, but
                            // starts with fragment 1224136 and not the base directory. It is
                            // combined with the base directory when saving.
                            object[] nameParts = new object[Support.IntConstants.GetIndex(190816)];
                            nameParts[Support.IntConstants.GetIndex(190820)] = Support.StringTable.GetString(1224136);
                            nameParts[Support.IntConstants.GetIndex(190824)] = FileNamePart(Support.AlphaHolder.Get(product));
                            nameParts[Support.IntConstants.GetIndex(190828)] = FileNamePart(Support.Holder0923.Get(product));
                            nameParts[Support.IntConstants.GetIndex(190832)] = row + Support.IntConstants.GetIndex(190836);
                            nameParts[Support.IntConstants.GetIndex(190840)] = Support.StringTable.GetString(1224127);
                            string imageName = string.Concat(nameParts);
                            // The bitmap is saved under imageName, while the read below opens
                            // imagePath. The two must resolve to the same file for the bytes read
                            // to be this image.
                            image.Save(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, imageName));
                            // Disposing before the file is reopened releases the bitmap's
                            // resources ahead of the read below.
                            image.Dispose();
                            // The file mode is cast from a table constant. The whole file is read
                            // because the byte count comes from Sage.GetLength of the same stream.
                            System.IO.FileStream stream = new System.IO.FileStream(imagePath, (System.IO.FileMode)Support.IntConstants.GetIndex(190844));
                            // Convert.ToInt32 throws OverflowException for a length above
                            // Int32.MaxValue. That exception falls to the outer catch and ends the
                            // loop.
                            byte[] imageBytes = Support.StreamReaderFactory.Create(stream).ReadBytes(System.Convert.ToInt32(Support.Sage.GetLength(stream)));
                            stream.Close();
                            string imageSql;
                            System.DateTime now;
                            // The image-table write and the file-table write each have their own
                            // try with an empty catch. A failure in one still lets the other and
                            // the following rows run.
                            try
                            {
                                // Looks up an existing image row by the escaped productId and the
                                // row's 1224110 key taken as it is, without trimming.
                                string[] imageParts = new string[Support.IntConstants.GetIndex(190848)];
                                imageParts[Support.IntConstants.GetIndex(190852)] = Support.StringTable.GetString(1224167);
                                imageParts[Support.IntConstants.GetIndex(190856)] = EscapeSql(productId);
                                imageParts[Support.IntConstants.GetIndex(190860)] = Support.StringTable.GetString(1224268);
                                imageParts[Support.IntConstants.GetIndex(190864)] = EscapeSql(images.Rows[row][Support.StringTable.GetString(1224110)].ToString());
                                imageParts[Support.IntConstants.GetIndex(190868)] = Support.StringTable.GetString(4546);
                                imageSql = string.Concat(imageParts);
                                // An existing row switches the command to an UPDATE with the same
                                // key. Otherwise an INSERT is formatted from productId, a number
                                // derived from row and the current time.
                                if (DbHelperSQL.getDataBase(DbName).Query(imageSql).Tables[Support.IntConstants.GetIndex(190872)].Rows.Count > Support.IntConstants.GetIndex(190876))
                                {
                                    string[] updateImageParts = new string[Support.IntConstants.GetIndex(190880)];
                                    updateImageParts[Support.IntConstants.GetIndex(190884)] = Support.StringTable.GetString(1224303);
                                    updateImageParts[Support.IntConstants.GetIndex(190888)] = EscapeSql(productId);
                                    updateImageParts[Support.IntConstants.GetIndex(190892)] = Support.StringTable.GetString(1224430);
                                    updateImageParts[Support.IntConstants.GetIndex(190896)] = EscapeSql(images.Rows[row][Support.StringTable.GetString(1224110)].ToString());
                                    updateImageParts[Support.IntConstants.GetIndex(190900)] = Support.StringTable.GetString(4546);
                                    imageSql = string.Concat(updateImageParts);
                                }
                                else
                                {
                                    string insertImageFormat = Support.StringTable.GetString(1224465);
                                    object imageNumber = row + Support.IntConstants.GetIndex(190904);
                                    now = System.DateTime.Now;
                                    // SqlFormatter.Format fills the format from table fragment
                                    // 1224465. The time is rendered by DateFormatter.Format from
                                    // the value taken just before.
                                    imageSql = Support.SqlFormatter.Format(insertImageFormat, EscapeSql(productId), imageNumber, Support.DateFormatter.Format(ref now));
                                }
                                // The image bytes go with the command as a separate argument
                                // rather than inside the SQL text. The update and insert forms
                                // both receive them.
                                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, imageBytes);
                            }
                            catch
                            {
                            }
                            try
                            {
                                // This lookup trims the 1224110 key before embedding it, unlike
                                // the image-table lookup above, so keys with surrounding spaces
                                // match differently in the two tables.
                                string fileSql = string.Concat(Support.StringTable.GetString(1224597), EscapeSql(productId), Support.StringTable.GetString(1224853), EscapeSql(images.Rows[row][Support.StringTable.GetString(1224110)].ToString().Trim()));
                                System.Data.DataTable files = DbHelperSQL.getDataBase(DbName).Query(fileSql).Tables[Support.IntConstants.GetIndex(190908)];
                                // An existing file row switches to an UPDATE keyed by productId
                                // and that row's trimmed 1225038 value.
                                if (files.Rows.Count > Support.IntConstants.GetIndex(190912))
                                {
                                    string[] fileParts = new string[Support.IntConstants.GetIndex(190916)];
                                    fileParts[Support.IntConstants.GetIndex(190920)] = Support.StringTable.GetString(1224898);
                                    fileParts[Support.IntConstants.GetIndex(190924)] = EscapeSql(productId);
                                    fileParts[Support.IntConstants.GetIndex(190928)] = Support.StringTable.GetString(1225007);
                                    fileParts[Support.IntConstants.GetIndex(190932)] = EscapeSql(files.Rows[Support.IntConstants.GetIndex(190936)][Support.StringTable.GetString(1225038)].ToString().Trim());
                                    fileParts[Support.IntConstants.GetIndex(190940)] = Support.StringTable.GetString(3626);
                                    fileSql = string.Concat(fileParts);
                                }
                                else
                                {
                                    // The insert is formatted with string.Format from fragment
                                    // 1228226 and fileArgs. The slot positions come from the
                                    // constant table, so the order of the format's placeholders
                                    // must match them.
                                    string insertFileFormat = Support.StringTable.GetString(1228226);
                                    object[] fileArgs = new object[Support.IntConstants.GetIndex(190944)];
                                    fileArgs[Support.IntConstants.GetIndex(190948)] = EscapeSql(productId);
                                    // The second argument joins Holder1323 read from this instance
                                    // with the image extension, and it is escaped as a whole.
                                    fileArgs[Support.IntConstants.GetIndex(190952)] = EscapeSql(Support.StringConcatenator3.Concat(Support.Holder1323.Get(this), Support.StringTable.GetString(1224127)));
                                    // The byte count comes from the array just read from disk, so
                                    // it matches the bytes sent with the command.
                                    fileArgs[Support.IntConstants.GetIndex(190956)] = imageBytes.Length;
                                    int fileNameIndex = Support.IntConstants.GetIndex(190960);
                                    string productName = Support.AlphaHolder.Get(product);
                                    now = System.DateTime.Now;
                                    // The file name joins the product's AlphaHolder value, the
                                    // current time formatted with fragment 21734, and the
                                    // extension. Three single-character replacements from the
                                    // constant table are applied in order to the formatted time
                                    // only, not to the product part.
                                    fileArgs[fileNameIndex] = EscapeSql(string.Concat(productName, Support.ScopedHolder101.Format(ref now, Support.StringTable.GetString(21734)).Replace((char)Support.IntConstants.GetIndex(190964), (char)Support.IntConstants.GetIndex(190968)).Replace((char)Support.IntConstants.GetIndex(190972), (char)Support.IntConstants.GetIndex(190976)).Replace((char)Support.IntConstants.GetIndex(190980), (char)Support.IntConstants.GetIndex(190984)), Support.StringTable.GetString(1224127)));
                                    fileSql = string.Format(insertFileFormat, fileArgs);
                                }
                                // Runs the update or insert with the same image bytes that were
                                // sent to the image table.
                                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(fileSql, imageBytes);
                            }
                            catch
                            {
                            }
                        }
                        // Advances to the next image row by a constant step, whether or not the
                        // current row held an image.
                        row += Support.IntConstants.GetIndex(190988);
                    }
                }
                catch
                {
                }
            }
            // Returns the id read from the lookup, or the empty string when the lookup count did
            // not match.
            return productId;
        }
        
        /// <summary>
        /// Returns a bill report whose query shape depends on IsBusiness and BillTypeID. IsBusiness
        /// picks one of four report shapes, with an unmatched value giving a fixed fragment.
        /// BillTypeID then picks the sources and filters, SortID chooses the ordering fragment, and
        /// BillNumberID is placed in the filters and the WHERE clause.
        /// </summary>
        public override System.Data.DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            string sortCondition = "";
            // Only BillNumberID is escaped here. BillTypeID is escaped at each spot where it is
            // embedded, while SortID and IsBusiness are only compared and never placed in the SQL.
            BillNumberID = EscapeSql(BillNumberID);
            // A null SortID, or one that matches none of the four values, leaves sortCondition
            // empty, so the statement ends without that fragment's text.
            if (SortID != null)
            {
                // SortID is converted and trimmed again for each comparison. The first of the four
                // values it equals decides the fragment.
                if (Support.SingletonHolder116.ToText(SortID).Trim() == Support.StringTable.GetString(12982))
                {
                    sortCondition = Support.StringTable.GetString(1198161);
                }
                else if (Support.SingletonHolder116.ToText(SortID).Trim() == Support.StringTable.GetString(14008))
                {
                    sortCondition = Support.StringTable.GetString(1198252);
                }
                else if (Support.SingletonHolder116.ToText(SortID).Trim() == Support.StringTable.GetString(14197))
                {
                    sortCondition = Support.StringTable.GetString(1198343);
                }
                else if (Support.SingletonHolder116.ToText(SortID).Trim() == Support.StringTable.GetString(889))
                {
                    sortCondition = Support.StringTable.GetString(1198440);
                }
            }
            // billKind starts with a default fragment that is used when BillTypeID matches none of
            // the tests below.
            string billKind = Support.StringTable.GetString(1198535);
            string mainSource = "";
            string billFilter = "";
            string detailSource = "";
            string detailFilter = "";
            // The first two tests are separate if statements and the else-if chain after them is a
            // third, so a match in the chain overrides whichever of these two matched.
            if (BillTypeID == Support.StringTable.GetString(601))
            {
                billKind = Support.StringTable.GetString(1198552);
            }
            if (BillTypeID == Support.StringTable.GetString(677))
            {
                billKind = Support.StringTable.GetString(1198569);
            }
            if (BillTypeID == Support.StringTable.GetString(695))
            {
                billKind = Support.StringTable.GetString(1198592);
            }
            else if (BillTypeID == Support.StringTable.GetString(665))
            {
                billKind = Support.StringTable.GetString(1198617);
            }
            else if (BillTypeID == Support.StringTable.GetString(921))
            {
                billKind = Support.StringTable.GetString(926);
            }
            else if (BillTypeID == Support.StringTable.GetString(889))
            {
                billKind = Support.StringTable.GetString(1198632);
            }
            else if ((BillTypeID == Support.StringTable.GetString(2255)) || ((BillTypeID == Support.StringTable.GetString(985)) || (BillTypeID == Support.StringTable.GetString(941))))
            {
                billKind = Support.StringTable.GetString(2236);
            }
            else if (BillTypeID == Support.StringTable.GetString(2351))
            {
                billKind = Support.StringTable.GetString(1198659);
            }
            else if (BillTypeID == Support.StringTable.GetString(2426))
            {
                billKind = Support.StringTable.GetString(1198705);
            }
            else if ((BillTypeID == Support.StringTable.GetString(2262)) || (BillTypeID == Support.StringTable.GetString(2269)))
            {
                billKind = Support.StringTable.GetString(1198676);
            }
            else if (BillTypeID == Support.StringTable.GetString(753))
            {
                billKind = Support.StringTable.GetString(1198726);
            }
            else if (BillTypeID == Support.StringTable.GetString(2229))
            {
                billKind = Support.StringTable.GetString(1198743);
            }
            // Either of two IsBusiness values selects the first report shape. Three more values
            // select the other branches, and anything else gives the fixed fragment at the end.
            if ((IsBusiness == Support.StringTable.GetString(1198786)) || (IsBusiness == Support.StringTable.GetString(1198805)))
            {
                // This group of five bill types uses fixed main and detail sources with no bill
                // filter, so billFilter stays empty for them.
                if ((BillTypeID == Support.StringTable.GetString(889)) || ((BillTypeID == Support.StringTable.GetString(921)) || ((BillTypeID == Support.StringTable.GetString(2255)) || ((BillTypeID == Support.StringTable.GetString(985)) || (BillTypeID == Support.StringTable.GetString(941))))))
                {
                    mainSource = Support.StringTable.GetString(1198866);
                    billFilter = "";
                    detailSource = Support.StringTable.GetString(1198895);
                    detailFilter = Support.StringTable.GetString(1198930);
                }
                else if (BillTypeID == Support.StringTable.GetString(2229))
                {
                    // For this type the filter embeds BillNumberID twice, between fragments
                    // 1199323, 1387324 and 1199915.
                    mainSource = Support.StringTable.GetString(1917656);
                    string[] filterParts = new string[Support.IntConstants.GetIndex(190992)];
                    filterParts[Support.IntConstants.GetIndex(190996)] = Support.StringTable.GetString(1199323);
                    filterParts[Support.IntConstants.GetIndex(191000)] = BillNumberID;
                    filterParts[Support.IntConstants.GetIndex(191004)] = Support.StringTable.GetString(1387324);
                    filterParts[Support.IntConstants.GetIndex(191008)] = BillNumberID;
                    filterParts[Support.IntConstants.GetIndex(191012)] = Support.StringTable.GetString(1199915);
                    billFilter = string.Concat(filterParts);
                    detailSource = Support.StringTable.GetString(1200010);
                    detailFilter = Support.StringTable.GetString(1200466);
                }
                else
                {
                    // All other bill types filter by billKind and BillNumberID and close with
                    // fragment 1201532.
                    mainSource = Support.StringTable.GetString(1201038);
                    string[] filterParts = new string[Support.IntConstants.GetIndex(191016)];
                    filterParts[Support.IntConstants.GetIndex(191020)] = Support.StringTable.GetString(1201418);
                    filterParts[Support.IntConstants.GetIndex(191024)] = billKind;
                    filterParts[Support.IntConstants.GetIndex(191028)] = Support.StringTable.GetString(1201483);
                    filterParts[Support.IntConstants.GetIndex(191032)] = BillNumberID;
                    filterParts[Support.IntConstants.GetIndex(191036)] = Support.StringTable.GetString(1201532);
                    billFilter = string.Concat(filterParts);
                    detailSource = Support.StringTable.GetString(1201541);
                    detailFilter = Support.StringTable.GetString(1202021);
                }
                // The pieces are assembled in order: header, main source, detail source with its
                // filter, a joining fragment, the bill filter, then the WHERE clause. An empty
                // piece adds only the fragment in front of it.
                sql.Append(Support.StringTable.GetString(1918014));
                sql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(1905048), mainSource));
                sql.Append(string.Concat(Support.StringTable.GetString(1203985), detailSource, detailFilter));
                sql.Append(Support.StringTable.GetString(1204419));
                sql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(1919040), billFilter));
                // The WHERE clause holds BillNumberID and the escaped BillTypeID, with
                // sortCondition last so the ordering fragment ends the statement.
                string[] whereParts = new string[Support.IntConstants.GetIndex(191040)];
                whereParts[Support.IntConstants.GetIndex(191044)] = Support.StringTable.GetString(1205695);
                whereParts[Support.IntConstants.GetIndex(191048)] = BillNumberID;
                whereParts[Support.IntConstants.GetIndex(191052)] = Support.StringTable.GetString(1205746);
                whereParts[Support.IntConstants.GetIndex(191056)] = EscapeSql(BillTypeID);
                whereParts[Support.IntConstants.GetIndex(191060)] = Support.StringTable.GetString(1205785);
                whereParts[Support.IntConstants.GetIndex(191064)] = sortCondition;
                sql.Append(string.Concat(whereParts));
            }
            else if (IsBusiness == Support.StringTable.GetString(1198824))
            {
                if ((BillTypeID == Support.StringTable.GetString(889)) || ((BillTypeID == Support.StringTable.GetString(921)) || ((BillTypeID == Support.StringTable.GetString(2255)) || ((BillTypeID == Support.StringTable.GetString(985)) || (BillTypeID == Support.StringTable.GetString(941))))))
                {
                    sql.Append(Support.StringTable.GetString(1906600));
                    sql.Append(Support.StringTable.GetString(1206582));
                    sql.Append(Support.StringTable.GetString(1203985));
                    sql.Append(Support.StringTable.GetString(1206942));
                    sql.Append(Support.StringTable.GetString(1206979));
                    sql.Append(Support.StringTable.GetString(1204419));
                    sql.Append(Support.StringTable.GetString(1207016));
                    sql.Append(Support.StringTable.GetString(1907264));
                    sql.Append(Support.StringTable.GetString(1211136));
                    sql.Append(Support.StringTable.GetString(1207913));
                    // Same WHERE layout as the first shape, but opening with fragment 1208016 and
                    // joined by 1208063.
                    string[] whereParts = new string[Support.IntConstants.GetIndex(191068)];
                    whereParts[Support.IntConstants.GetIndex(191072)] = Support.StringTable.GetString(1208016);
                    whereParts[Support.IntConstants.GetIndex(191076)] = BillNumberID;
                    whereParts[Support.IntConstants.GetIndex(191080)] = Support.StringTable.GetString(1205746);
                    whereParts[Support.IntConstants.GetIndex(191084)] = EscapeSql(BillTypeID);
                    whereParts[Support.IntConstants.GetIndex(191088)] = Support.StringTable.GetString(1208063);
                    whereParts[Support.IntConstants.GetIndex(191092)] = sortCondition;
                    sql.Append(string.Concat(whereParts));
                }
                else if (BillTypeID == Support.StringTable.GetString(753))
                {
                    if (BillTypeID == Support.StringTable.GetString(2229))
                    {
                        string[] filterParts = new string[Support.IntConstants.GetIndex(191096)];
                        filterParts[Support.IntConstants.GetIndex(191100)] = Support.StringTable.GetString(1199323);
                        filterParts[Support.IntConstants.GetIndex(191104)] = BillNumberID;
                        filterParts[Support.IntConstants.GetIndex(191108)] = Support.StringTable.GetString(1387324);
                        filterParts[Support.IntConstants.GetIndex(191112)] = BillNumberID;
                        filterParts[Support.IntConstants.GetIndex(191116)] = Support.StringTable.GetString(1199915);
                        billFilter = string.Concat(filterParts);
                    }
                    else
                    {
                        // Builds the bill filter from billKind and BillNumberID, closing with
                        // fragment 1208132 rather than the 1201532 used in the first shape.
                        string[] filterParts = new string[Support.IntConstants.GetIndex(191120)];
                        filterParts[Support.IntConstants.GetIndex(191124)] = Support.StringTable.GetString(1201418);
                        filterParts[Support.IntConstants.GetIndex(191128)] = billKind;
                        filterParts[Support.IntConstants.GetIndex(191132)] = Support.StringTable.GetString(1201483);
                        filterParts[Support.IntConstants.GetIndex(191136)] = BillNumberID;
                        filterParts[Support.IntConstants.GetIndex(191140)] = Support.StringTable.GetString(1208132);
                        billFilter = string.Concat(filterParts);
                    }
                    // This branch differs from the general branch below in two fragments, 1209601
                    // and 1210051, where the other appends 1203985 and 1202021. The rest of the
                    // sequence is the same.
                    sql.Append(Support.StringTable.GetString(1906600));
                    sql.Append(Support.StringTable.GetString(1907552));
                    sql.Append(Support.StringTable.GetString(1209221));
                    sql.Append(Support.StringTable.GetString(1209601));
                    sql.Append(Support.StringTable.GetString(1201541));
                    sql.Append(Support.StringTable.GetString(1210051));
                    sql.Append(Support.StringTable.GetString(1204419));
                    // The bill filter chosen above is inserted after fragment 1210691.
                    sql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(1210691), billFilter));
                    sql.Append(Support.StringTable.GetString(1387036));
                    sql.Append(Support.StringTable.GetString(1211136));
                    sql.Append(Support.StringTable.GetString(1211602));
                    string[] whereParts = new string[Support.IntConstants.GetIndex(191144)];
                    whereParts[Support.IntConstants.GetIndex(191148)] = Support.StringTable.GetString(1208016);
                    whereParts[Support.IntConstants.GetIndex(191152)] = BillNumberID;
                    whereParts[Support.IntConstants.GetIndex(191156)] = Support.StringTable.GetString(1205746);
                    whereParts[Support.IntConstants.GetIndex(191160)] = EscapeSql(BillTypeID);
                    whereParts[Support.IntConstants.GetIndex(191164)] = Support.StringTable.GetString(1208063);
                    whereParts[Support.IntConstants.GetIndex(191168)] = sortCondition;
                    sql.Append(string.Concat(whereParts));
                }
                else
                {
                    if (BillTypeID == Support.StringTable.GetString(2229))
                    {
                        string[] filterParts = new string[Support.IntConstants.GetIndex(191172)];
                        filterParts[Support.IntConstants.GetIndex(191176)] = Support.StringTable.GetString(1199323);
                        filterParts[Support.IntConstants.GetIndex(191180)] = BillNumberID;
                        filterParts[Support.IntConstants.GetIndex(191184)] = Support.StringTable.GetString(1387324);
                        filterParts[Support.IntConstants.GetIndex(191188)] = BillNumberID;
                        filterParts[Support.IntConstants.GetIndex(191192)] = Support.StringTable.GetString(1199915);
                        billFilter = string.Concat(filterParts);
                    }
                    else
                    {
                        // The general case builds the same billKind filter as the branch above.
                        string[] filterParts = new string[Support.IntConstants.GetIndex(191196)];
                        filterParts[Support.IntConstants.GetIndex(191200)] = Support.StringTable.GetString(1201418);
                        filterParts[Support.IntConstants.GetIndex(191204)] = billKind;
                        filterParts[Support.IntConstants.GetIndex(191208)] = Support.StringTable.GetString(1201483);
                        filterParts[Support.IntConstants.GetIndex(191212)] = BillNumberID;
                        filterParts[Support.IntConstants.GetIndex(191216)] = Support.StringTable.GetString(1208132);
                        billFilter = string.Concat(filterParts);
                    }
                    // Appends the same fragment sequence as the branch above except for the two
                    // detail fragments noted there.
                    sql.Append(Support.StringTable.GetString(1906600));
                    sql.Append(Support.StringTable.GetString(1907552));
                    sql.Append(Support.StringTable.GetString(1209221));
                    sql.Append(Support.StringTable.GetString(1203985));
                    sql.Append(Support.StringTable.GetString(1201541));
                    sql.Append(Support.StringTable.GetString(1202021));
                    sql.Append(Support.StringTable.GetString(1204419));
                    sql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(1210691), billFilter));
                    sql.Append(Support.StringTable.GetString(1387036));
                    sql.Append(Support.StringTable.GetString(1211136));
                    sql.Append(Support.StringTable.GetString(1211602));
                    string[] whereParts = new string[Support.IntConstants.GetIndex(191220)];
                    whereParts[Support.IntConstants.GetIndex(191224)] = Support.StringTable.GetString(1208016);
                    whereParts[Support.IntConstants.GetIndex(191228)] = BillNumberID;
                    whereParts[Support.IntConstants.GetIndex(191232)] = Support.StringTable.GetString(1205746);
                    whereParts[Support.IntConstants.GetIndex(191236)] = EscapeSql(BillTypeID);
                    whereParts[Support.IntConstants.GetIndex(191240)] = Support.StringTable.GetString(1208063);
                    whereParts[Support.IntConstants.GetIndex(191244)] = sortCondition;
                    sql.Append(string.Concat(whereParts));
                }
            }
            else if (IsBusiness == Support.StringTable.GetString(1198847))
            {
                // The last named IsBusiness value uses a fixed fragment sequence with no source or
                // filter choice. BillNumberID is embedded twice: once in the fragment pair below
                // and once in the WHERE clause.
                sql.Append(Support.StringTable.GetString(1920220));
                sql.Append(Support.StringTable.GetString(1908928));
                sql.Append(Support.StringTable.GetString(1213283));
                sql.Append(Support.StringTable.GetString(1502512));
                sql.Append(Support.StringTable.GetString(1921280));
                sql.Append(Support.StringTable.GetString(1909330));
                sql.Append(Support.StringTable.GetString(1921982));
                sql.Append(Support.StringTable.GetString(1910526));
                sql.Append(string.Concat(Support.StringTable.GetString(1216769), BillNumberID, Support.StringTable.GetString(1922792)));
                string[] whereParts = new string[Support.IntConstants.GetIndex(191248)];
                whereParts[Support.IntConstants.GetIndex(191252)] = Support.StringTable.GetString(1205695);
                whereParts[Support.IntConstants.GetIndex(191256)] = BillNumberID;
                whereParts[Support.IntConstants.GetIndex(191260)] = Support.StringTable.GetString(1205746);
                whereParts[Support.IntConstants.GetIndex(191264)] = EscapeSql(BillTypeID);
                // This shape closes its WHERE clause with fragment 1216986 before the sort
                // fragment.
                whereParts[Support.IntConstants.GetIndex(191268)] = Support.StringTable.GetString(1216986);
                whereParts[Support.IntConstants.GetIndex(191272)] = sortCondition;
                sql.Append(string.Concat(whereParts));
            }
            else
            {
                // An IsBusiness value that matches none of the branches sends this single fixed
                // fragment, and it is still run below.
                sql.Append(Support.StringTable.GetString(45231));
            }
            System.Data.DataTable table = new System.Data.DataTable();
            // The builder text is run through QueryDataTable into a fresh table, which is
            // returned.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(Support.SingletonHolder116.ToText(sql), table);
        }
    }
}
