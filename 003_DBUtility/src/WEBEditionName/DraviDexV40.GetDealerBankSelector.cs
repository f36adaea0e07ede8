/*
 * Builds one SQL query from a type id and a user id, runs it against the database that DBName
 * selects, and returns one table from the result. Every SQL fragment comes from
 * Support.StringTable, and every array size, slot index and length bound comes from
 * Support.IntConstants. The method first builds a filter fragment, dealerBankSql, from typeId. It
 * then picks one of several query shapes: by whether UserId equals a fixed table value, or else by
 * a flag read from the database for that user. Within each group, typeId decides the final shape:
 * empty, one special value, a given length, another special value, or anything else.
 */
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the DataTable produced by running the built SQL. typeId and UserId are put into
        /// the SQL text as literal values rather than as parameters. DBName is passed to
        /// DbHelperSQL.getDataBase both for the flag lookup and for the final query, so both run
        /// against the same database.
        /// </summary>
        public override System.Data.DataTable GetDealerBankSelector(System.String typeId, System.String UserId, System.String aparidd, System.String DBName)
        {
            // sql stays empty until one of the branches below assigns the finished statement.
            // Every path through the branching assigns it before the final Query call.
            System.String sql = "";
            System.String dealerBankSql = "";
            System.String User_Code = "";
            System.String Alias_Code = "";
            System.String Authentication_Status = "";
            System.String Authentication_Status_1 = "";
            System.String Apply_T_Name = "";
            // Called before any SQL is built, with a new empty DataTable that this method does not
            // use again.
            Support.DataAccessInitializer.Initialize(new System.Data.DataTable());
            // Doubles each apostrophe so the value can sit inside a single-quoted SQL literal. For
            // example, A'B becomes A''B. A null typeId stays null, and string.Concat treats a null
            // argument as empty text.
            System.String safeTypeId = typeId == null ? null : typeId.Replace("'", "''");
            // Gets the same apostrophe doubling as typeId. This is the form of the user id that is
            // spliced into every query text below.
            System.String safeUserId = UserId == null ? null : UserId.Replace("'", "''");
            // For a non-empty typeId, the filter is a fixed prefix, the escaped id and a fixed
            // suffix. For example, an id of A'B gives prefix + A''B + suffix.
            if (typeId != "") 
            {
                dealerBankSql = string.Concat(Support.StringTable.GetString(42143), safeTypeId, Support.StringTable.GetString(75));
            }

            // An empty typeId gets a fixed filter fragment with no id in it.
            if (typeId == "") 
            {
                dealerBankSql = Support.StringTable.GetString(42172);
            }

            if (typeId != "") 
            {
                dealerBankSql = string.Concat(Support.StringTable.GetString(42143), safeTypeId, Support.StringTable.GetString(75));
            }

            // These four lookups feed the query shapes that list fields. The same variables are
            // placed into the sqlParts arrays of the long branches below.
            User_Code = Support.StringTable.GetString(401463);
            Alias_Code = Support.StringTable.GetString(42263);
            Authentication_Status = Support.StringTable.GetString(42282);
            Apply_T_Name = Support.StringTable.GetString(38787);
            System.String om1s = Support.StringTable.GetString(1163849);
            // A typeId equal to this fixed value keeps its filter and gains one more fragment. All
            // other ids fall through to the length-based tests.
            if (typeId == Support.StringTable.GetString(28256)) 
            {
                dealerBankSql = Support.StringConcatenator3.Concat(dealerBankSql, Support.StringTable.GetString(399829));
            }

            else 
            {
                // Length band: ids whose length is at least the first bound and below the second
                // get two extra fragments appended, in this order.
                if (typeId.Length >= Support.IntConstants.GetIndex(127764) && typeId.Length < Support.IntConstants.GetIndex(127768)) 
                {
                    dealerBankSql = Support.StringConcatenator3.Concat(dealerBankSql, Support.StringTable.GetString(1163987));
                    dealerBankSql = Support.StringConcatenator3.Concat(dealerBankSql, Support.StringTable.GetString(1164135));
                }

                else if (typeId.Length >= Support.IntConstants.GetIndex(127772)) 
                {
                    if (typeId == Support.StringTable.GetString(42802)) 
                    {
                        om1s = "";
                        dealerBankSql = Support.StringTable.GetString(1164275);
                        Authentication_Status_1 = Support.StringTable.GetString(1164621);
                    }
                    else 
                    {
                        om1s = "";
                        Authentication_Status_1 = Support.StringConcatenator3.Concat(Authentication_Status_1, dealerBankSql);
                        dealerBankSql = Support.StringConcatenator3.Concat(dealerBankSql, Support.StringTable.GetString(1164664));
                    }
                }
            }

            // A UserId equal to this fixed value skips the flag lookup entirely. It gets one query
            // shape that embeds the field strings, the escaped user id, the filter and om1s.
            if (UserId == Support.StringTable.GetString(38804)) 
            {
                // The array length and every slot index come from IntConstants lookups. The order
                // of pieces in the final text therefore follows those indices, not the order of
                // the assignments. Any slot left unassigned is null and is joined as empty text.
                System.String[] sqlParts = new string[Support.IntConstants.GetIndex(127776)];
                sqlParts[Support.IntConstants.GetIndex(127780)] = Support.StringTable.GetString(900840);
                sqlParts[Support.IntConstants.GetIndex(127784)] = User_Code;
                sqlParts[Support.IntConstants.GetIndex(127788)] = Support.StringTable.GetString(44949);
                sqlParts[Support.IntConstants.GetIndex(127792)] = Alias_Code;
                sqlParts[Support.IntConstants.GetIndex(127796)] = Support.StringTable.GetString(44968);
                sqlParts[Support.IntConstants.GetIndex(127800)] = Apply_T_Name;
                sqlParts[Support.IntConstants.GetIndex(127804)] = Support.StringTable.GetString(44987);
                sqlParts[Support.IntConstants.GetIndex(127808)] = Authentication_Status;
                sqlParts[Support.IntConstants.GetIndex(127812)] = Support.StringTable.GetString(45010);
                sqlParts[Support.IntConstants.GetIndex(127816)] = User_Code;
                sqlParts[Support.IntConstants.GetIndex(127820)] = Support.StringTable.GetString(41440);
                // The escaped user id is inserted between fixed fragments, so the fragments around
                // it are expected to supply any quoting.
                sqlParts[Support.IntConstants.GetIndex(127824)] = safeUserId;
                sqlParts[Support.IntConstants.GetIndex(127828)] = Support.StringTable.GetString(45182);
                sqlParts[Support.IntConstants.GetIndex(127832)] = dealerBankSql;
                sqlParts[Support.IntConstants.GetIndex(127836)] = Support.StringTable.GetString(45231);
                sqlParts[Support.IntConstants.GetIndex(127840)] = om1s;
                // string.Concat over the array joins every slot in index order into the finished
                // statement.
                sql = string.Concat(sqlParts);
            }
            else 
            {
                // Builds a lookup query around the escaped user id. Its single result value
                // decides which group of query shapes is used below.
                System.String empolCheck = string.Concat(Support.StringTable.GetString(45234), safeUserId, Support.StringTable.GetString(39298));
                // GetSingle runs the lookup on the DBName database, and Convert.ToString turns its
                // result into text for the comparisons that follow. The second argument is another
                // IntConstants value passed through unchanged.
                System.String flag = System.Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(empolCheck, Support.IntConstants.GetIndex(127844)));
                // First flag group. Inside it, the typeId tests run in order, so an id that meets
                // an earlier test never reaches a later one.
                if (flag == Support.StringTable.GetString(14008)) 
                {
                    if (typeId.Length == 0) 
                    {
                        System.String[] sqlParts = new string[Support.IntConstants.GetIndex(127848)];
                        sqlParts[Support.IntConstants.GetIndex(127852)] = Support.StringTable.GetString(1165032);
                        sqlParts[Support.IntConstants.GetIndex(127856)] = Alias_Code;
                        sqlParts[Support.IntConstants.GetIndex(127860)] = Support.StringTable.GetString(44968);
                        sqlParts[Support.IntConstants.GetIndex(127864)] = Apply_T_Name;
                        sqlParts[Support.IntConstants.GetIndex(127868)] = Support.StringTable.GetString(44987);
                        sqlParts[Support.IntConstants.GetIndex(127872)] = User_Code;
                        sqlParts[Support.IntConstants.GetIndex(127876)] = Support.StringTable.GetString(44949);
                        sqlParts[Support.IntConstants.GetIndex(127880)] = Authentication_Status;
                        sqlParts[Support.IntConstants.GetIndex(127884)] = Support.StringTable.GetString(1165099);
                        sqlParts[Support.IntConstants.GetIndex(127888)] = User_Code;
                        sqlParts[Support.IntConstants.GetIndex(127892)] = Support.StringTable.GetString(45564);
                        sqlParts[Support.IntConstants.GetIndex(127896)] = safeUserId;
                        sqlParts[Support.IntConstants.GetIndex(127900)] = Support.StringTable.GetString(45182);
                        sqlParts[Support.IntConstants.GetIndex(127904)] = dealerBankSql;
                        sql = string.Concat(sqlParts);
                    }
                    else if (typeId == Support.StringTable.GetString(28256)) 
                    {
                        System.String[] sqlParts = new string[Support.IntConstants.GetIndex(127908)];
                        sqlParts[Support.IntConstants.GetIndex(127912)] = Support.StringTable.GetString(1165032);
                        sqlParts[Support.IntConstants.GetIndex(127916)] = Alias_Code;
                        sqlParts[Support.IntConstants.GetIndex(127920)] = Support.StringTable.GetString(44968);
                        sqlParts[Support.IntConstants.GetIndex(127924)] = Apply_T_Name;
                        sqlParts[Support.IntConstants.GetIndex(127928)] = Support.StringTable.GetString(44987);
                        sqlParts[Support.IntConstants.GetIndex(127932)] = User_Code;
                        sqlParts[Support.IntConstants.GetIndex(127936)] = Support.StringTable.GetString(44949);
                        sqlParts[Support.IntConstants.GetIndex(127940)] = Authentication_Status;
                        sqlParts[Support.IntConstants.GetIndex(127944)] = Support.StringTable.GetString(1165099);
                        sqlParts[Support.IntConstants.GetIndex(127948)] = User_Code;
                        sqlParts[Support.IntConstants.GetIndex(127952)] = Support.StringTable.GetString(45564);
                        sqlParts[Support.IntConstants.GetIndex(127956)] = safeUserId;
                        sqlParts[Support.IntConstants.GetIndex(127960)] = Support.StringTable.GetString(45182);
                        sqlParts[Support.IntConstants.GetIndex(127964)] = dealerBankSql;
                        // This trailing fragment is the only difference from the empty-id query of
                        // this group.
                        sqlParts[Support.IntConstants.GetIndex(127968)] = Support.StringTable.GetString(1165251);
                        sql = string.Concat(sqlParts);
                    }
                    else if ((typeId != Support.StringTable.GetString(28256)) && typeId.Length == Support.IntConstants.GetIndex(127972)) 
                    {
                        // An id of exactly this length is inserted directly between two fixed
                        // fragments. The dealerBankSql filter is not used here.
                        sql = string.Concat(Support.StringTable.GetString(1165465), safeTypeId, Support.StringTable.GetString(1166081));
                    }
                    else if (typeId == Support.StringTable.GetString(46647)) 
                    {
                        // Another fixed id value gets a query that embeds both the user id and the
                        // type id. This and the next branch share their first four pieces.
                        System.String[] sqlParts = new string[Support.IntConstants.GetIndex(127976)];
                        sqlParts[Support.IntConstants.GetIndex(127980)] = Support.StringTable.GetString(1166263);
                        sqlParts[Support.IntConstants.GetIndex(127984)] = safeUserId;
                        sqlParts[Support.IntConstants.GetIndex(127988)] = Support.StringTable.GetString(1166627);
                        sqlParts[Support.IntConstants.GetIndex(127992)] = safeTypeId;
                        sqlParts[Support.IntConstants.GetIndex(127996)] = Support.StringTable.GetString(1166716);
                        sql = string.Concat(sqlParts);
                    }
                    else 
                    {
                        // The catch-all for any other id differs from the branch above only in its
                        // closing fragment.
                        System.String[] sqlParts = new string[Support.IntConstants.GetIndex(128000)];
                        sqlParts[Support.IntConstants.GetIndex(128004)] = Support.StringTable.GetString(1166263);
                        sqlParts[Support.IntConstants.GetIndex(128008)] = safeUserId;
                        sqlParts[Support.IntConstants.GetIndex(128012)] = Support.StringTable.GetString(1166627);
                        sqlParts[Support.IntConstants.GetIndex(128016)] = safeTypeId;
                        sqlParts[Support.IntConstants.GetIndex(128020)] = Support.StringTable.GetString(1166918);
                        sql = string.Concat(sqlParts);
                    }
                }
                else if (flag == Support.StringTable.GetString(39499)) 
                {
                    if (typeId.Length == 0) 
                    {
                        System.String[] sqlParts = new string[Support.IntConstants.GetIndex(128024)];
                        sqlParts[Support.IntConstants.GetIndex(128028)] = Support.StringTable.GetString(1165032);
                        sqlParts[Support.IntConstants.GetIndex(128032)] = Alias_Code;
                        sqlParts[Support.IntConstants.GetIndex(128036)] = Support.StringTable.GetString(44968);
                        sqlParts[Support.IntConstants.GetIndex(128040)] = Apply_T_Name;
                        sqlParts[Support.IntConstants.GetIndex(128044)] = Support.StringTable.GetString(44987);
                        sqlParts[Support.IntConstants.GetIndex(128048)] = User_Code;
                        sqlParts[Support.IntConstants.GetIndex(128052)] = Support.StringTable.GetString(44949);
                        sqlParts[Support.IntConstants.GetIndex(128056)] = Authentication_Status;
                        sqlParts[Support.IntConstants.GetIndex(128060)] = Support.StringTable.GetString(1167060);
                        sqlParts[Support.IntConstants.GetIndex(128064)] = User_Code;
                        sqlParts[Support.IntConstants.GetIndex(128068)] = Support.StringTable.GetString(45564);
                        sqlParts[Support.IntConstants.GetIndex(128072)] = safeUserId;
                        sqlParts[Support.IntConstants.GetIndex(128076)] = Support.StringTable.GetString(45182);
                        sqlParts[Support.IntConstants.GetIndex(128080)] = dealerBankSql;
                        sql = string.Concat(sqlParts);
                    }
                    else if (typeId == Support.StringTable.GetString(28256)) 
                    {
                        System.String[] sqlParts = new string[Support.IntConstants.GetIndex(128084)];
                        sqlParts[Support.IntConstants.GetIndex(128088)] = Support.StringTable.GetString(1165032);
                        sqlParts[Support.IntConstants.GetIndex(128092)] = Alias_Code;
                        sqlParts[Support.IntConstants.GetIndex(128096)] = Support.StringTable.GetString(44968);
                        sqlParts[Support.IntConstants.GetIndex(128100)] = Apply_T_Name;
                        sqlParts[Support.IntConstants.GetIndex(128104)] = Support.StringTable.GetString(44987);
                        sqlParts[Support.IntConstants.GetIndex(128108)] = User_Code;
                        sqlParts[Support.IntConstants.GetIndex(128112)] = Support.StringTable.GetString(44949);
                        sqlParts[Support.IntConstants.GetIndex(128116)] = Authentication_Status;
                        sqlParts[Support.IntConstants.GetIndex(128120)] = Support.StringTable.GetString(1167060);
                        sqlParts[Support.IntConstants.GetIndex(128124)] = User_Code;
                        sqlParts[Support.IntConstants.GetIndex(128128)] = Support.StringTable.GetString(45564);
                        sqlParts[Support.IntConstants.GetIndex(128132)] = safeUserId;
                        sqlParts[Support.IntConstants.GetIndex(128136)] = Support.StringTable.GetString(45182);
                        sqlParts[Support.IntConstants.GetIndex(128140)] = dealerBankSql;
                        // The closing fragment used for the special-id case in this group.
                        sqlParts[Support.IntConstants.GetIndex(128144)] = Support.StringTable.GetString(1167210);
                        sql = string.Concat(sqlParts);
                    }
                    else if ((typeId != Support.StringTable.GetString(28256)) && typeId.Length == Support.IntConstants.GetIndex(128148)) 
                    {
                        // A fixed-length id is again embedded directly, using this group's own
                        // pair of surrounding fragments.
                        sql = string.Concat(Support.StringTable.GetString(1167418), safeTypeId, Support.StringTable.GetString(1168004));
                    }
                    else if (typeId == Support.StringTable.GetString(48549)) 
                    {
                        System.String[] sqlParts = new string[Support.IntConstants.GetIndex(128152)];
                        sqlParts[Support.IntConstants.GetIndex(128156)] = Support.StringTable.GetString(1168184);
                        sqlParts[Support.IntConstants.GetIndex(128160)] = safeUserId;
                        sqlParts[Support.IntConstants.GetIndex(128164)] = Support.StringTable.GetString(1166627);
                        sqlParts[Support.IntConstants.GetIndex(128168)] = safeTypeId;
                        sqlParts[Support.IntConstants.GetIndex(128172)] = Support.StringTable.GetString(1166716);
                        sql = string.Concat(sqlParts);
                    }
                    else 
                    {
                        System.String[] sqlParts = new string[Support.IntConstants.GetIndex(128176)];
                        sqlParts[Support.IntConstants.GetIndex(128180)] = Support.StringTable.GetString(1168184);
                        sqlParts[Support.IntConstants.GetIndex(128184)] = safeUserId;
                        sqlParts[Support.IntConstants.GetIndex(128188)] = Support.StringTable.GetString(1168548);
                        sqlParts[Support.IntConstants.GetIndex(128192)] = safeTypeId;
                        sqlParts[Support.IntConstants.GetIndex(128196)] = Support.StringTable.GetString(1168637);
                        sql = string.Concat(sqlParts);
                    }
                }
                else if (typeId.Length == 0) 
                {
                    // Reached when the flag matches neither value. An empty id here uses the
                    // line-68 join fragment plus one fixed closing fragment at the end.
                    System.String[] sqlParts = new string[Support.IntConstants.GetIndex(128200)];
                    sqlParts[Support.IntConstants.GetIndex(128204)] = Support.StringTable.GetString(1165032);
                    sqlParts[Support.IntConstants.GetIndex(128208)] = Alias_Code;
                    sqlParts[Support.IntConstants.GetIndex(128212)] = Support.StringTable.GetString(44968);
                    sqlParts[Support.IntConstants.GetIndex(128216)] = Apply_T_Name;
                    sqlParts[Support.IntConstants.GetIndex(128220)] = Support.StringTable.GetString(44987);
                    sqlParts[Support.IntConstants.GetIndex(128224)] = User_Code;
                    sqlParts[Support.IntConstants.GetIndex(128228)] = Support.StringTable.GetString(44949);
                    sqlParts[Support.IntConstants.GetIndex(128232)] = Authentication_Status;
                    sqlParts[Support.IntConstants.GetIndex(128236)] = Support.StringTable.GetString(1168793);
                    sqlParts[Support.IntConstants.GetIndex(128240)] = User_Code;
                    sqlParts[Support.IntConstants.GetIndex(128244)] = Support.StringTable.GetString(41440);
                    sqlParts[Support.IntConstants.GetIndex(128248)] = safeUserId;
                    sqlParts[Support.IntConstants.GetIndex(128252)] = Support.StringTable.GetString(45182);
                    sqlParts[Support.IntConstants.GetIndex(128256)] = dealerBankSql;
                    // This closing fragment exists only in the fallback group's empty-id query.
                    sqlParts[Support.IntConstants.GetIndex(128260)] = Support.StringTable.GetString(3600);
                    sql = string.Concat(sqlParts);
                }
                else if (typeId == Support.StringTable.GetString(28256)) 
                {
                    // Fallback shape for the special id. It keeps the same field order as the
                    // other groups, with its own filter and closing fragments.
                    System.String[] sqlParts = new string[Support.IntConstants.GetIndex(128264)];
                    sqlParts[Support.IntConstants.GetIndex(128268)] = Support.StringTable.GetString(1165032);
                    sqlParts[Support.IntConstants.GetIndex(128272)] = Alias_Code;
                    sqlParts[Support.IntConstants.GetIndex(128276)] = Support.StringTable.GetString(44968);
                    sqlParts[Support.IntConstants.GetIndex(128280)] = Apply_T_Name;
                    sqlParts[Support.IntConstants.GetIndex(128284)] = Support.StringTable.GetString(44987);
                    sqlParts[Support.IntConstants.GetIndex(128288)] = User_Code;
                    sqlParts[Support.IntConstants.GetIndex(128292)] = Support.StringTable.GetString(44949);
                    sqlParts[Support.IntConstants.GetIndex(128296)] = Authentication_Status;
                    sqlParts[Support.IntConstants.GetIndex(128300)] = Support.StringTable.GetString(1168943);
                    sqlParts[Support.IntConstants.GetIndex(128304)] = User_Code;
                    sqlParts[Support.IntConstants.GetIndex(128308)] = Support.StringTable.GetString(41440);
                    sqlParts[Support.IntConstants.GetIndex(128312)] = safeUserId;
                    sqlParts[Support.IntConstants.GetIndex(128316)] = Support.StringTable.GetString(45182);
                    sqlParts[Support.IntConstants.GetIndex(128320)] = dealerBankSql;
                    sqlParts[Support.IntConstants.GetIndex(128324)] = Support.StringTable.GetString(1169105);
                    sql = string.Concat(sqlParts);
                }
                else if ((typeId != Support.StringTable.GetString(28256)) && typeId.Length == Support.IntConstants.GetIndex(128328)) 
                {
                    // Fixed-length ids in the fallback group are inserted directly between this
                    // group's own opening and closing fragments.
                    sql = string.Concat(Support.StringTable.GetString(1169299), safeTypeId, Support.StringTable.GetString(1169945));
                }
                else if (typeId == Support.StringTable.GetString(46647)) 
                {
                    System.String[] sqlParts = new string[Support.IntConstants.GetIndex(128332)];
                    sqlParts[Support.IntConstants.GetIndex(128336)] = Support.StringTable.GetString(1170121);
                    sqlParts[Support.IntConstants.GetIndex(128340)] = safeUserId;
                    sqlParts[Support.IntConstants.GetIndex(128344)] = Support.StringTable.GetString(1166627);
                    sqlParts[Support.IntConstants.GetIndex(128348)] = safeTypeId;
                    sqlParts[Support.IntConstants.GetIndex(128352)] = Support.StringTable.GetString(1166716);
                    sql = string.Concat(sqlParts);
                }
                else 
                {
                    // Any remaining id in the fallback group ends with its own closing fragment.
                    System.String[] sqlParts = new string[Support.IntConstants.GetIndex(128356)];
                    sqlParts[Support.IntConstants.GetIndex(128360)] = Support.StringTable.GetString(1170121);
                    sqlParts[Support.IntConstants.GetIndex(128364)] = safeUserId;
                    sqlParts[Support.IntConstants.GetIndex(128368)] = Support.StringTable.GetString(1166627);
                    sqlParts[Support.IntConstants.GetIndex(128372)] = safeTypeId;
                    sqlParts[Support.IntConstants.GetIndex(128376)] = Support.StringTable.GetString(1170519);
                    sql = string.Concat(sqlParts);
                }
            }

            // Query runs the finished text on the database chosen by DBName. The DataTable
            // returned is the one at the IntConstants index within the result's Tables collection.
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[Support.IntConstants.GetIndex(128380)];
        }
    }
}
