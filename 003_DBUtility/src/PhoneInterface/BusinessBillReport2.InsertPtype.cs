/*
 * Turns a JSON request into an InsertP and runs two optional pre-checks, either of which can end
 * the call early with a message from StringTable. It then builds one wide column map and inserts
 * it into a single table, picking the insert variant from Frvalidate. Next it looks the new record
 * up by reason and card id. When that lookup returns the expected row count, it writes dependent
 * rows keyed by a cell of the found row: a conditional extra row, split name and portrait entries,
 * per-field rows for eight optional fields, and image data decoded from Frdata, stored two ways.
 * Several follow-up writes sit in empty catch blocks, so their failures are dropped, while others
 * run outside any try. Every database call goes through DbHelperSQL.getDataBase(DbName), and all
 * column names and SQL fragments come from StringTable.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.IO;
using Model.JsonClass;
using Newtonsoft.Json;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BusinessBillReport2 : SolnoRenPhoneInterface
    {
        /// <summary>
        /// DbName selects the database for every call below, and BelratorValue is the JSON body
        /// that is deserialized into InsertP. The result is one of three things: a StringTable
        /// message from a pre-check, or one of two cells of the lookup row (dataTable3), depending
        /// on which return is reached. Deserialization runs before any try, so malformed JSON or a
        /// null BelratorValue throws straight to the caller.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Holds the column map for the follow-up inserts. It is rebuilt before each use,
            // because Dictionary.Add throws on a repeated key and several follow-ups reuse the
            // same keys.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            DataTable dataTable = new DataTable();
            InsertP insertP = (InsertP)JsonConvert.DeserializeObject<InsertP>(BelratorValue);
            // Column map for the main insert. Every key added to it must be distinct, since Add
            // throws on a repeat, and none of these adds sit inside a try.
            Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
            // Holds the early-return message when a pre-check trips.
            string text2 = "";
            // Both pre-checks share this try. A failed query, a cell that int.Parse cannot read
            // (for example a DBNull cell, whose ToString is empty), or a missing table all land in
            // the empty catch. The checks are then skipped and the insert goes ahead.
            try
            {
                // The first pre-check only runs when FrReason is non-empty.
                if (insertP.ValidateValue("FrReason").ToString() != "")
                {
                    // The reason is passed through EscapeSqlText before it is spliced between two
                    // StringTable fragments, so a quote in the reason does not end the SQL
                    // literal.
                    string str = StringTable.GetString(2027741) + EscapeSqlText(insertP.ValidateValue("FrReason").ToString()) + StringTable.GetString(4546);
                    // Reads the cell picked by the IntConstants indexes and parses it as an
                    // integer. If it is above the IntConstants threshold, the method stops here
                    // with a message and inserts nothing.
                    if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(str).Tables[IntConstants.GetIndex(216332)].Rows[IntConstants.GetIndex(216336)][IntConstants.GetIndex(216340)].ToString()) > IntConstants.GetIndex(216344))
                    {
                        text2 = StringTable.GetString(2087565);
                        return text2;
                    }
                }
                if (insertP.ValidateValue("Frprojectcode").ToString() != "")
                {
                    string str1 = StringTable.GetString(2027863) + EscapeSqlText(insertP.ValidateValue("Frprojectcode")) + StringTable.GetString(151464);
                    if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(str1).Tables[IntConstants.GetIndex(216348)].Rows[IntConstants.GetIndex(216352)][IntConstants.GetIndex(216356)].ToString()) > IntConstants.GetIndex(216360))
                    {
                        text2 = StringTable.GetString(2027958);
                        return text2;
                    }
                }
            }
            catch
            {
            }
            string value = "";
            string text3 = "";
            // The three Frtype comparisons are exact string equality, tried in order. The first
            // match fixes text3 and the later ones are not evaluated.
            bool flag = insertP.ValidateValue("Frtype") == StringTable.GetString(12982);
            if (flag)
            {
                text3 = StringTable.GetString(2027985);
            }
            else
            {
                flag = (insertP.ValidateValue("Frtype") == StringTable.GetString(14008));
                if (flag)
                {
                    text3 = StringTable.GetString(2027990);
                }
                else
                {
                    flag = (insertP.ValidateValue("Frtype") == StringTable.GetString(14197));
                    if (flag)
                    {
                        text3 = StringTable.GetString(2028007);
                    }
                }
            }
            // The lookup's SQL is a StringTable prefix, then text3, then a StringTable suffix.
            // Frtype only affects the query through the fragment picked above, never directly.
            DataTable dataTable2 = DbHelperSQL.getDataBase(DbName).Query(StringTable.GetString(2028024) + text3 + StringTable.GetString(75)).Tables[IntConstants.GetIndex(216364)];
            if (dataTable2.Rows.Count > IntConstants.GetIndex(216368))
            {
                // An empty cell is treated like no row at all: value again falls back to the 12982
                // string. This means value is never left as the "" it was initialised with.
                bool flag2 = dataTable2.Rows[IntConstants.GetIndex(216372)][IntConstants.GetIndex(216376)].ToString() != "";
                if (flag2)
                {
                    value = dataTable2.Rows[IntConstants.GetIndex(216380)][IntConstants.GetIndex(216384)].ToString();
                }
                else
                {
                    value = StringTable.GetString(12982);
                }
            }
            else
            {
                value = StringTable.GetString(12982);
            }
            // Despite its name, this starts as the StringTable 39499 string. It only changes when
            // Frname or Frportrait ends up equal to the 12982 string.
            string empty = StringTable.GetString(39499);
            // Blank or whitespace-only Frname and Frportrait are replaced by the 12982 string
            // before the four-way choice below. Blank and explicitly-12982 therefore count as the
            // same case.
            flag = (insertP.ValidateValue("Frname").ToString().Trim() == "");
            if (flag)
            {
                insertP.Zx_setvalue("Frname", StringTable.GetString(12982));
            }
            flag = (insertP.ValidateValue("Frportrait").ToString().Trim() == "");
            if (flag)
            {
                insertP.Zx_setvalue("Frportrait", StringTable.GetString(12982));
            }
            // The four cases are: both defaulted gives 14197; only Frname defaulted gives 14008;
            // only Frportrait defaulted gives 12982; neither keeps 39499. Example: Frname "" and
            // Frportrait "x" turns Frname into the 12982 string, so the outer test is true and the
            // inner one false, and empty becomes the 14008 string.
            flag = (insertP.ValidateValue("Frname") == StringTable.GetString(12982));
            if (flag)
            {
                flag = (insertP.ValidateValue("Frportrait") == StringTable.GetString(12982));
                if (flag)
                {
                    empty = StringTable.GetString(14197);
                }
                else
                {
                    empty = StringTable.GetString(14008);
                }
            }
            else
            {
                flag = (insertP.ValidateValue("Frportrait") == StringTable.GetString(12982));
                if (flag)
                {
                    empty = StringTable.GetString(12982);
                }
            }
            dictionary2.Add(StringTable.GetString(1235337), insertP.ValidateValue("mobilemac"));
            dictionary2.Add(StringTable.GetString(1226544), StringTable.GetString(2028123));
            dictionary2.Add(StringTable.GetString(29112), insertP.ValidateValue("Frcardid"));
            dictionary2.Add(StringTable.GetString(1226581), insertP.ValidateValue("Frbillname"));
            dictionary2.Add(StringTable.GetString(29095), insertP.ValidateValue("FrReason"));
            dictionary2.Add(StringTable.GetString(1226590), insertP.ValidateValue("FrProject"));
            dictionary2.Add(StringTable.GetString(1226607), insertP.ValidateValue("Frtel"));
            dictionary2.Add(StringTable.GetString(1226616), insertP.ValidateValue("Frduty"));
            dictionary2.Add(StringTable.GetString(1554190), insertP.ValidateValue("Frspot"));
            dictionary2.Add(StringTable.GetString(1554201), insertP.ValidateValue("Fraddress"));
            dictionary2.Add(StringTable.GetString(1226644), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(1226663), insertP.ValidateValue("Frhandle"));
            dictionary2.Add(StringTable.GetString(1554300), insertP.ValidateValue("Frnetoffice"));
            dictionary2.Add(StringTable.GetString(1554319), insertP.ValidateValue("FrRegion"));
            dictionary2.Add(StringTable.GetString(1554338), insertP.ValidateValue("Frgxqjy"));
            dictionary2.Add(StringTable.GetString(1554357), insertP.ValidateValue("Fryzsh"));
            dictionary2.Add(StringTable.GetString(2028134), (insertP.ValidateValue("Irowport") == "") ? StringTable.GetString(39499) : insertP.ValidateValue("Irowport"));
            dictionary2.Add(StringTable.GetString(2028157), (insertP.ValidateValue("Trpicpath") == "") ? StringTable.GetString(39499) : insertP.ValidateValue("Trpicpath"));
            dictionary2.Add(StringTable.GetString(1554236), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(1554255), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(1554270), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(29375), insertP.ValidateValue("FRMark"));
            dictionary2.Add(StringTable.GetString(1554287), insertP.ValidateValue("Frbillname"));
            dictionary2.Add(StringTable.GetString(2028174), insertP.ValidateValue("Frprojectcode"));
            dictionary2.Add(StringTable.GetString(2028189), insertP.ValidateValue("Frregioncode"));
            dictionary2.Add(StringTable.GetString(2028212), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(2028237), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028256), value);
            dictionary2.Add(StringTable.GetString(2028273), empty);
            dictionary2.Add(StringTable.GetString(2028282), "");
            dictionary2.Add(StringTable.GetString(2028297), "");
            dictionary2.Add(StringTable.GetString(2028314), "");
            dictionary2.Add(StringTable.GetString(2028327), "");
            dictionary2.Add(StringTable.GetString(2028344), "");
            dictionary2.Add(StringTable.GetString(2028353), "");
            dictionary2.Add(StringTable.GetString(2028364), "");
            dictionary2.Add(StringTable.GetString(2028373), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(2028390), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(2028409), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(2028428), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(3875), "");
            // The first timestamp is the current local time shifted by
            // IntConstants.GetDouble(216388) days. A negative value moves it back. It is formatted
            // with the StringTable pattern 94773.
            DateTime now = DateTime.Now;
            now = now.AddDays(IntConstants.GetDouble(216388));
            dictionary2.Add(StringTable.GetString(2028447), now.ToString(StringTable.GetString(94773)));
            dictionary2.Add(StringTable.GetString(2028485), insertP.ValidateValue("Frname"));
            dictionary2.Add(StringTable.GetString(2028508), insertP.ValidateValue("Frportrait"));
            dictionary2.Add(StringTable.GetString(2028529), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028538), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028547), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028556), StringTable.GetString(39499));
            // The second timestamp is the unshifted current time, in the same format.
            now = DateTime.Now;
            dictionary2.Add(StringTable.GetString(2028565), now.ToString(StringTable.GetString(94773)));
            dictionary2.Add(StringTable.GetString(96339), insertP.ValidateValue("Frreturn"));
            dictionary2.Add(StringTable.GetString(2028584), StringTable.GetString(14197));
            dictionary2.Add(StringTable.GetString(1554685), "");
            dictionary2.Add(StringTable.GetString(1554700), "");
            dictionary2.Add(StringTable.GetString(1554715), "");
            dictionary2.Add(StringTable.GetString(1554730), "");
            dictionary2.Add(StringTable.GetString(1554745), "");
            dictionary2.Add(StringTable.GetString(2028605), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028626), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(2028641), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(2028658), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(2028671), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(2028690), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028715), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028740), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028765), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028790), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028815), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028840), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028865), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084685), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084710), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084737), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084764), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084791), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084818), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084845), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084872), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084899), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084926), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084959), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2084988), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2085005), StringTable.GetString(889));
            dictionary2.Add(StringTable.GetString(2085028), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2085326), "");
            dictionary2.Add(StringTable.GetString(2085339), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2085358), StringTable.GetString(2085393));
            // If Frvalidate equals either of two StringTable strings, 11 extra columns are added
            // and InsertTable_NoAddId is used. Otherwise the row goes through InsertTable_AddId
            // without those columns. Both branches target the same table name (2028922).
            flag = (insertP.ValidateValue("Frvalidate") == StringTable.GetString(1960) || insertP.ValidateValue("Frvalidate") == StringTable.GetString(1998));
            if (flag)
            {
                dictionary2.Add(StringTable.GetString(2085414), "");
                dictionary2.Add(StringTable.GetString(1687880), "");
                dictionary2.Add(StringTable.GetString(2085435), "");
                dictionary2.Add(StringTable.GetString(2085450), "");
                dictionary2.Add(StringTable.GetString(2085463), "");
                dictionary2.Add(StringTable.GetString(2085478), "");
                dictionary2.Add(StringTable.GetString(2085501), "");
                dictionary2.Add(StringTable.GetString(1493044), "");
                dictionary2.Add(StringTable.GetString(2085520), StringTable.GetString(39499));
                dictionary2.Add(StringTable.GetString(2085533), StringTable.GetString(39499));
                dictionary2.Add(StringTable.GetString(4229), StringTable.GetString(39499));
                // This insert is outside any try, so a database failure here propagates to the
                // caller before any follow-up write runs.
                dataTable = (DataTable)DbHelperSQL.getDataBase(DbName).InsertTable_NoAddId(StringTable.GetString(2028922), dataTable, dictionary2);
            }
            else
            {
                dataTable = (DataTable)DbHelperSQL.getDataBase(DbName).InsertTable_AddId(StringTable.GetString(2028922), dataTable, dictionary2);
            }
            // The lookup SQL is built from five pieces: two StringTable fragments around the
            // escaped FrReason, then the escaped Frcardid and a closing fragment. Every later step
            // reads its key from this lookup's row.
            string[] items = new string[IntConstants.GetIndex(216396)];
            items[IntConstants.GetIndex(216400)] = StringTable.GetString(1227818);
            items[IntConstants.GetIndex(216404)] = EscapeSqlText(insertP.ValidateValue("FrReason"));
            items[IntConstants.GetIndex(216408)] = StringTable.GetString(1227901);
            items[IntConstants.GetIndex(216412)] = EscapeSqlText(insertP.ValidateValue("Frcardid"));
            items[IntConstants.GetIndex(216416)] = StringTable.GetString(3626);
            string text4 = string.Concat(items);
            DataTable dataTable3 = DbHelperSQL.getDataBase(DbName).Query(text4).Tables[IntConstants.GetIndex(216420)];
            bool flag3 = dataTable3.Rows.Count == IntConstants.GetIndex(216424);
            if (flag3)
            {
                // Reuses the Frprojectcode pre-check prefix, this time filled with two cells from
                // the lookup row, each escaped.
                string[] items2 = new string[IntConstants.GetIndex(216428)];
                items2[IntConstants.GetIndex(216432)] = StringTable.GetString(2027863);
                items2[IntConstants.GetIndex(216436)] = EscapeSqlText(dataTable3.Rows[IntConstants.GetIndex(216440)][IntConstants.GetIndex(216444)].ToString());
                items2[IntConstants.GetIndex(216448)] = StringTable.GetString(2028941);
                items2[IntConstants.GetIndex(216452)] = EscapeSqlText(dataTable3.Rows[IntConstants.GetIndex(216456)][IntConstants.GetIndex(216460)].ToString());
                items2[IntConstants.GetIndex(216464)] = StringTable.GetString(4546);
                string text5 = string.Concat(items2);
                // The extra row is written only when the parsed count is at or below the
                // threshold, the reverse of the pre-check's early-return test. A parse failure
                // here is not caught and reaches the caller.
                bool flag4 = int.Parse(DbHelperSQL.getDataBase(DbName).Query(text5).Tables[IntConstants.GetIndex(216468)].Rows[IntConstants.GetIndex(216472)][IntConstants.GetIndex(216476)].ToString()) <= IntConstants.GetIndex(216480);
                if (flag4)
                {
                    try
                    {
                        // The keys 2028256, 2028273, 2028174, 2028485 and 2028508 match main-row
                        // keys. Here 2028273 gets the 39499 string rather than the computed empty
                        // value.
                        dictionary = new Dictionary<string, object>();
                        dictionary.Add(StringTable.GetString(2028256), value);
                        dictionary.Add(StringTable.GetString(2028972), dataTable3.Rows[IntConstants.GetIndex(216484)][IntConstants.GetIndex(216488)].ToString());
                        dictionary.Add(StringTable.GetString(2028273), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2028174), insertP.ValidateValue("Frprojectcode"));
                        // Re-applies the blank-to-12982 rule to Frname and Frportrait, independent
                        // of the earlier Zx_setvalue calls.
                        dictionary.Add(StringTable.GetString(2028485), (insertP.ValidateValue("Frname").ToString() == "") ? StringTable.GetString(12982) : insertP.ValidateValue("Frname").ToString());
                        dictionary.Add(StringTable.GetString(2028508), (insertP.ValidateValue("Frportrait") == "") ? StringTable.GetString(12982) : insertP.ValidateValue("Frportrait").ToString());
                        dictionary.Add(StringTable.GetString(2028690), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2028715), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2028740), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2028765), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2028790), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2028815), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2028840), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2028865), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2084685), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2084710), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2084737), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2084764), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2084791), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2084818), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2084845), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(2084872), StringTable.GetString(39499));
                        dictionary.Add(StringTable.GetString(1554116), "");
                        dictionary.Add(StringTable.GetString(7168), "");
                        dictionary.Add(StringTable.GetString(2085556), StringTable.GetString(39499));
                        // Any failure of this insert is swallowed by the empty catch below.
                        bool flag5 = DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2028987), dictionary);
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // Name entries are only written when the trimmed Frname is longer than the
                    // IntConstants length.
                    bool flag6 = insertP.ValidateValue("Frname").Trim().Length > IntConstants.GetIndex(216492);
                    if (flag6)
                    {
                        // When Frname contains the StringTable 64 text, it is split on a single
                        // separator char taken from IntConstants. Each piece then gets its own
                        // statement.
                        bool flag7 = insertP.ValidateValue("Frname").Contains(StringTable.GetString(64));
                        if (flag7)
                        {
                            string text6 = insertP.ValidateValue("Frname");
                            char[] separator = new char[IntConstants.GetIndex(216496)];
                            separator[IntConstants.GetIndex(216500)] = (char)IntConstants.GetIndex(216504);
                            // String.Split without options keeps empty pieces, so two adjacent
                            // separators produce an empty piece that still gets a statement.
                            string[] array = text6.Split(separator);
                            int num = IntConstants.GetIndex(216508);
                            while (num < array.Length)
                            {
                                // Each statement is built from five parts: the 2029020 prefix, the
                                // lookup cell, a 13738 joiner, the escaped piece, and the 2029170
                                // closing fragment. An exception on any piece stops the remaining
                                // pieces, because the loop sits inside the try.
                                DbHelperSQL dataBase = DbHelperSQL.getDataBase(DbName);
                                string[] items3 = new string[IntConstants.GetIndex(216512)];
                                items3[IntConstants.GetIndex(216516)] = StringTable.GetString(2029020);
                                items3[IntConstants.GetIndex(216520)] = dataTable3.Rows[IntConstants.GetIndex(216524)][IntConstants.GetIndex(216528)].ToString();
                                items3[IntConstants.GetIndex(216532)] = StringTable.GetString(13738);
                                items3[IntConstants.GetIndex(216536)] = EscapeSqlText(array[num].ToString());
                                items3[IntConstants.GetIndex(216540)] = StringTable.GetString(2029170);
                                int rows = dataBase.ExecuteSql(string.Concat(items3));
                                num += IntConstants.GetIndex(216544);
                            }
                        }
                        else
                        {
                            // No separator found, so the whole escaped Frname goes into one
                            // statement of the same shape.
                            DbHelperSQL dataBase2 = DbHelperSQL.getDataBase(DbName);
                            string[] items4 = new string[IntConstants.GetIndex(216548)];
                            items4[IntConstants.GetIndex(216552)] = StringTable.GetString(2029020);
                            items4[IntConstants.GetIndex(216556)] = dataTable3.Rows[IntConstants.GetIndex(216560)][IntConstants.GetIndex(216564)].ToString();
                            items4[IntConstants.GetIndex(216568)] = StringTable.GetString(13738);
                            items4[IntConstants.GetIndex(216572)] = EscapeSqlText(insertP.ValidateValue("Frname"));
                            items4[IntConstants.GetIndex(216576)] = StringTable.GetString(2029170);
                            int rows2 = dataBase2.ExecuteSql(string.Concat(items4));
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // The portrait entries follow the same length, split and per-piece rules as
                    // the name entries above. The only difference is the 2029189 prefix.
                    bool flag8 = insertP.ValidateValue("Frportrait").Trim().Length > IntConstants.GetIndex(216580);
                    if (flag8)
                    {
                        bool flag9 = insertP.ValidateValue("Frportrait").Contains(StringTable.GetString(64));
                        if (flag9)
                        {
                            string text7 = insertP.ValidateValue("Frportrait");
                            char[] separator2 = new char[IntConstants.GetIndex(216584)];
                            separator2[IntConstants.GetIndex(216588)] = (char)IntConstants.GetIndex(216592);
                            string[] array2 = text7.Split(separator2);
                            int num2 = IntConstants.GetIndex(216596);
                            while (num2 < array2.Length)
                            {
                                // One statement per portrait piece. Empty pieces from adjacent
                                // separators are included.
                                DbHelperSQL dataBase3 = DbHelperSQL.getDataBase(DbName);
                                string[] items5 = new string[IntConstants.GetIndex(216600)];
                                items5[IntConstants.GetIndex(216604)] = StringTable.GetString(2029189);
                                items5[IntConstants.GetIndex(216608)] = dataTable3.Rows[IntConstants.GetIndex(216612)][IntConstants.GetIndex(216616)].ToString();
                                items5[IntConstants.GetIndex(216620)] = StringTable.GetString(13738);
                                items5[IntConstants.GetIndex(216624)] = EscapeSqlText(array2[num2].ToString());
                                items5[IntConstants.GetIndex(216628)] = StringTable.GetString(2029170);
                                int rows3 = dataBase3.ExecuteSql(string.Concat(items5));
                                num2 += IntConstants.GetIndex(216632);
                            }
                        }
                        else
                        {
                            // Single-statement path for a Frportrait that contains no separator.
                            DbHelperSQL dataBase4 = DbHelperSQL.getDataBase(DbName);
                            string[] items6 = new string[IntConstants.GetIndex(216636)];
                            items6[IntConstants.GetIndex(216640)] = StringTable.GetString(2029189);
                            items6[IntConstants.GetIndex(216644)] = dataTable3.Rows[IntConstants.GetIndex(216648)][IntConstants.GetIndex(216652)].ToString();
                            items6[IntConstants.GetIndex(216656)] = StringTable.GetString(13738);
                            items6[IntConstants.GetIndex(216660)] = EscapeSqlText(insertP.ValidateValue("Frportrait"));
                            items6[IntConstants.GetIndex(216664)] = StringTable.GetString(2029170);
                            int rows4 = dataBase4.ExecuteSql(string.Concat(items6));
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // Runs a fixed StringTable query with no request input. If it returns more
                    // rows than the threshold, one row is inserted using a fixed value plus the
                    // cell under the column named by StringTable 1174345. Failures are ignored.
                    string str2 = StringTable.GetString(2085587);
                    DataTable dataTable4 = DbHelperSQL.getDataBase(DbName).Query(str2).Tables[IntConstants.GetIndex(216668)];
                    bool flag10 = dataTable4.Rows.Count > IntConstants.GetIndex(216672);
                    if (flag10)
                    {
                        dictionary = new Dictionary<string, object>();
                        dictionary.Add(StringTable.GetString(1552303), StringTable.GetString(39968));
                        dictionary.Add(StringTable.GetString(2085682), dataTable4.Rows[IntConstants.GetIndex(216676)][StringTable.GetString(1174345)].ToString());
                        bool flag11 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2085703), dictionary);
                    }
                }
                catch
                {
                }
                // The insert into table 2029335 with the lookup cell is not inside a try. A
                // failure here reaches the caller after the main row and earlier follow-ups have
                // already been written.
                dictionary = new Dictionary<string, object>();
                dictionary.Add(StringTable.GetString(17660), dataTable3.Rows[IntConstants.GetIndex(216680)][IntConstants.GetIndex(216684)].ToString());
                bool flag12 = DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2029335), dictionary);
                // The next eight blocks each insert one row into table 2029391 when their request
                // field is non-empty. Each row holds a distinct StringTable tag, the lookup cell,
                // and the raw field value. They run outside any try, so the first failing insert
                // ends the method with an exception.
                bool flag13 = insertP.ValidateValue("Irowport") != "";
                if (flag13)
                {
                    dictionary = new Dictionary<string, object>();
                    dictionary.Add(StringTable.GetString(2029368), StringTable.GetString(1173423));
                    dictionary.Add(StringTable.GetString(277953), dataTable3.Rows[IntConstants.GetIndex(216688)][IntConstants.GetIndex(216692)].ToString());
                    dictionary.Add(StringTable.GetString(3666), insertP.ValidateValue("Irowport"));
                    bool flag14 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                }
                bool flag15 = insertP.ValidateValue("Frnetoffice") != "";
                if (flag15)
                {
                    dictionary = new Dictionary<string, object>();
                    dictionary.Add(StringTable.GetString(2029368), StringTable.GetString(2029424));
                    dictionary.Add(StringTable.GetString(277953), dataTable3.Rows[IntConstants.GetIndex(216696)][IntConstants.GetIndex(216700)].ToString());
                    dictionary.Add(StringTable.GetString(3666), insertP.ValidateValue("Frnetoffice"));
                    bool flag16 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                }
                bool flag17 = insertP.ValidateValue("FrRegion") != "";
                if (flag17)
                {
                    dictionary = new Dictionary<string, object>();
                    dictionary.Add(StringTable.GetString(2029368), StringTable.GetString(2029435));
                    dictionary.Add(StringTable.GetString(277953), dataTable3.Rows[IntConstants.GetIndex(216704)][IntConstants.GetIndex(216708)].ToString());
                    dictionary.Add(StringTable.GetString(3666), insertP.ValidateValue("FrRegion"));
                    bool flag18 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                }
                bool flag19 = insertP.ValidateValue("Frgxqjy") != "";
                if (flag19)
                {
                    dictionary = new Dictionary<string, object>();
                    dictionary.Add(StringTable.GetString(2029368), StringTable.GetString(2029446));
                    dictionary.Add(StringTable.GetString(277953), dataTable3.Rows[IntConstants.GetIndex(216712)][IntConstants.GetIndex(216716)].ToString());
                    dictionary.Add(StringTable.GetString(3666), insertP.ValidateValue("Frgxqjy"));
                    bool flag20 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                }
                bool flag21 = insertP.ValidateValue("Fryzsh") != "";
                if (flag21)
                {
                    dictionary = new Dictionary<string, object>();
                    dictionary.Add(StringTable.GetString(2029368), StringTable.GetString(2029457));
                    dictionary.Add(StringTable.GetString(277953), dataTable3.Rows[IntConstants.GetIndex(216720)][IntConstants.GetIndex(216724)].ToString());
                    dictionary.Add(StringTable.GetString(3666), insertP.ValidateValue("Fryzsh"));
                    bool flag22 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                }
                // Frtel1, Frspot1 and Frduty1 are only used here. They are not part of the main
                // row, unlike Frtel, Frspot and Frduty.
                bool flag23 = insertP.ValidateValue("Frtel1") != "";
                if (flag23)
                {
                    dictionary = new Dictionary<string, object>();
                    dictionary.Add(StringTable.GetString(2029368), StringTable.GetString(2029468));
                    dictionary.Add(StringTable.GetString(277953), dataTable3.Rows[IntConstants.GetIndex(216728)][IntConstants.GetIndex(216732)].ToString());
                    dictionary.Add(StringTable.GetString(3666), insertP.ValidateValue("Frtel1"));
                    bool flag24 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                }
                bool flag25 = insertP.ValidateValue("Frspot1") != "";
                if (flag25)
                {
                    dictionary = new Dictionary<string, object>();
                    dictionary.Add(StringTable.GetString(2029368), StringTable.GetString(2030910));
                    dictionary.Add(StringTable.GetString(277953), dataTable3.Rows[IntConstants.GetIndex(216736)][IntConstants.GetIndex(216740)].ToString());
                    dictionary.Add(StringTable.GetString(3666), insertP.ValidateValue("Frspot1"));
                    bool flag26 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                }
                bool flag27 = insertP.ValidateValue("Frduty1") != "";
                if (flag27)
                {
                    dictionary = new Dictionary<string, object>();
                    dictionary.Add(StringTable.GetString(2029368), StringTable.GetString(2029479));
                    dictionary.Add(StringTable.GetString(277953), dataTable3.Rows[IntConstants.GetIndex(216744)][IntConstants.GetIndex(216748)].ToString());
                    dictionary.Add(StringTable.GetString(3666), insertP.ValidateValue("Frduty1"));
                    bool flag28 = DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                }
                // Image handling only runs for a non-empty Frdata, which is expected to be base64.
                // It is stored in two independent attempts, each with its own try.
                bool flag29 = insertP.ValidateValue("Frdata") != "";
                if (flag29)
                {
                    try
                    {
                        // The image file name is built from Frcardid plus FrReason. If that
                        // contains any character from Path.GetInvalidFileNameChars, the thrown
                        // ArgumentException is caught below, and the whole file-based attempt is
                        // skipped.
                        string imageName = insertP.ValidateValue("Frcardid") + insertP.ValidateValue("FrReason");
                        if (imageName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            throw new ArgumentException();
                        }
                        // Convert.FromBase64String throws FormatException on text that is not
                        // base64, and Image.FromStream throws on bytes that are not an image.
                        // Either one lands in the catch (Exception) below.
                        Bitmap image = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(insertP.ValidateValue("Frdata"))));
                        // Creates the directory under Utils.GetPath() when it is missing, before
                        // any file is read from that tree.
                        string text8 = Utils.GetPath() + StringTable.GetString(1224046);
                        if (!Directory.Exists(text8))
                        {
                            DirectoryInfo directoryInfo = Directory.CreateDirectory(text8);
                        }
                        // text9 is the read path: Utils.GetPath(), a StringTable folder part,
                        // FileNamePart of the card id and of the reason, and a StringTable suffix.
                        string[] items7 = new string[IntConstants.GetIndex(216752)];
                        items7[IntConstants.GetIndex(216756)] = Utils.GetPath();
                        items7[IntConstants.GetIndex(216760)] = StringTable.GetString(1224075);
                        items7[IntConstants.GetIndex(216764)] = FileNamePart(insertP.ValidateValue("Frcardid"));
                        items7[IntConstants.GetIndex(216768)] = FileNamePart(insertP.ValidateValue("FrReason"));
                        items7[IntConstants.GetIndex(216772)] = StringTable.GetString(1224127);
                        string text9 = string.Concat(items7);
                        string text10 = StringTable.GetString(1224136) + FileNamePart(insertP.ValidateValue("Frcardid")) + FileNamePart(insertP.ValidateValue("FrReason")) + StringTable.GetString(1224127);
                        image.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, text10));
                        // The bitmap is disposed right after saving, before the file is opened for
                        // reading.
                        image.Dispose();
                        // FileMode.Open throws if no file exists at text9. That aborts this
                        // attempt through the outer catch.
                        FileStream fileStream = new FileStream(text9, FileMode.Open);
                        // The whole file is read into memory. Convert.ToInt32 throws
                        // OverflowException for files at or above 2 GB.
                        byte[] array3 = new BinaryReader(fileStream).ReadBytes(Convert.ToInt32(fileStream.Length));
                        fileStream.Close();
                        try
                        {
                            // object[] is used here because one slot holds a boxed IntConstants
                            // integer. string.Concat turns each element into text.
                            object[] items8 = new object[IntConstants.GetIndex(216780)];
                            items8[IntConstants.GetIndex(216784)] = StringTable.GetString(1224167);
                            items8[IntConstants.GetIndex(216788)] = dataTable3.Rows[IntConstants.GetIndex(216792)][IntConstants.GetIndex(216796)].ToString();
                            items8[IntConstants.GetIndex(216800)] = StringTable.GetString(1224268);
                            items8[IntConstants.GetIndex(216804)] = IntConstants.GetIndex(216808);
                            items8[IntConstants.GetIndex(216812)] = StringTable.GetString(4546);
                            string cmdText = string.Concat(items8);
                            // Whether the check query returns more rows than the threshold decides
                            // which of the two command texts below is executed with the image
                            // bytes.
                            bool flag30 = DbHelperSQL.getDataBase(DbName).Query(cmdText).Tables[IntConstants.GetIndex(216816)].Rows.Count > IntConstants.GetIndex(216820);
                            if (flag30)
                            {
                                // Found case: the command is rebuilt from the 1224303 and 1224430
                                // fragments, the lookup cell, and an IntConstants number.
                                object[] items9 = new object[IntConstants.GetIndex(216824)];
                                items9[IntConstants.GetIndex(216828)] = StringTable.GetString(1224303);
                                items9[IntConstants.GetIndex(216832)] = dataTable3.Rows[IntConstants.GetIndex(216836)][IntConstants.GetIndex(216840)].ToString();
                                items9[IntConstants.GetIndex(216844)] = StringTable.GetString(1224430);
                                items9[IntConstants.GetIndex(216848)] = IntConstants.GetIndex(216852);
                                items9[IntConstants.GetIndex(216856)] = StringTable.GetString(4546);
                                cmdText = string.Concat(items9);
                            }
                            else
                            {
                                // Not-found case: the StringTable 1224465 text is used as a
                                // composite format string, filled with the lookup cell, an
                                // IntConstants size, and DateTime.Now in the current culture's
                                // default format.
                                string str3 = StringTable.GetString(1224465);
                                string cmdText2 = dataTable3.Rows[IntConstants.GetIndex(216860)][IntConstants.GetIndex(216864)].ToString();
                                object size = IntConstants.GetIndex(216868);
                                now = DateTime.Now;
                                cmdText = string.Format(str3, cmdText2, size, now.ToString());
                            }
                            // The file bytes travel separately from the command text through
                            // ExecuteSqlInsertImg. Any failure is swallowed by the inner catch.
                            int val = DbHelperSQL.getDataBase(DbName).ExecuteSqlInsertImg(cmdText, array3);
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // The second attempt works without the file system. It decodes Frdata again
                    // and passes the bytes as a SqlParameter. This means it still runs when the
                    // file-based attempt above failed.
                    try
                    {
                        byte[] blob = Convert.FromBase64String(insertP.ValidateValue("Frdata"));
                        SqlParameter[] paramValues = new SqlParameter[IntConstants.GetIndex(216872)];
                        paramValues[IntConstants.GetIndex(216876)] = new SqlParameter(StringTable.GetString(3258), blob);
                        // The first statement embeds only the lookup cell and runs without
                        // parameters. Its result is not used to decide whether the second one
                        // runs.
                        text5 = StringTable.GetString(2029492) + dataTable3.Rows[IntConstants.GetIndex(216880)][IntConstants.GetIndex(216884)].ToString() + StringTable.GetString(97044);
                        int value2 = DbHelperSQL.getDataBase(DbName).ExecuteSql(text5);
                        // The second statement puts the lookup cell in two places and is executed
                        // together with the blob parameter.
                        string[] items10 = new string[IntConstants.GetIndex(216888)];
                        items10[IntConstants.GetIndex(216892)] = StringTable.GetString(2029579);
                        items10[IntConstants.GetIndex(216896)] = dataTable3.Rows[IntConstants.GetIndex(216900)][IntConstants.GetIndex(216904)].ToString();
                        items10[IntConstants.GetIndex(216908)] = StringTable.GetString(2029652);
                        items10[IntConstants.GetIndex(216912)] = dataTable3.Rows[IntConstants.GetIndex(216916)][IntConstants.GetIndex(216920)].ToString();
                        items10[IntConstants.GetIndex(216924)] = StringTable.GetString(75);
                        text5 = string.Concat(items10);
                        int value3 = DbHelperSQL.getDataBase(DbName).ExecuteSql(text5.ToString(), paramValues);
                    }
                    catch
                    {
                    }
                }
                // Result after a completed follow-up pass: a cell of the lookup row picked by
                // IntConstants.
                return dataTable3.Rows[IntConstants.GetIndex(216928)][IntConstants.GetIndex(216932)].ToString();
            }
            // Reached when the lookup row count did not match. This still indexes into dataTable3,
            // so it expects at least one row to exist.
            return dataTable3.Rows[IntConstants.GetIndex(216936)][IntConstants.GetIndex(216940)].ToString();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// it's becomes it''s. Null passes through as null, and a string with no quotes comes back
        /// unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
