/*
 * Turns a JSON payload into an InsertP record and writes it to the database named by DbName,
 * returning either a message string or a value read back from the stored row. Up to two count
 * queries, run when ReportNumber or MaterialDeclaration is non-empty, can stop the call before
 * anything is written. If neither stops it, the method derives actionDate and sql from the payload
 * and a lookup, and passes a long parameter dictionary to a stored procedure. It then finds the
 * stored row again by ReportNumber and Locality, and every later step keys its writes on cells of
 * that row: textures, appearances, optional attributes and the image as bytes and as a saved file.
 * Most later steps swallow their own exceptions, so a failure there skips only that step and the
 * method still returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Web;
using Model.JsonClass;
using Newtonsoft.Json;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class DefaultPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// Returns early with a fixed message when a count check finds an existing match. Otherwise
        /// it returns a cell of the row found by ReportNumber and Locality after the insert. Every
        /// database call goes through DbComFactory.DetermineSQLOrOracleCom(DbName), so all reads
        /// and writes target the same database.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Passed into RunProcedure below, which hands back the table that is stored here.
            DataTable dataTable = new DataTable();
            // Deserialization is outside any try block, so malformed JSON makes the whole call
            // throw before anything is written.
            InsertP insertP = JsonConvert.DeserializeObject<InsertP>(BelratorValue);
            // Parameter bag for the stored procedure. It is replaced with a fresh dictionary
            // before each later table write, so no keys carry over from one write to the next.
            Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
            string actionDate;
            string print;
            DataTable dataTable2;
            string sql;
            string format;
            DataTable dataTable3;
            string format2;
            // Checks for existing records before inserting. Any exception in here is caught and
            // dropped, so the insert goes ahead. That covers a database error, a missing row, or a
            // count cell that int.Parse cannot read.
            try
            {
                // Only runs when ReportNumber has text; the value is quote-escaped before it is
                // spliced into the query text.
                if (!string.IsNullOrEmpty(insertP.ReportNumber))
                {
                    format2 = string.Concat(StringTable.GetString(2027741), EscapeSqlText(insertP.ReportNumber), StringTable.GetString(4546));
                    // Reads a single cell of the count query and compares it to a threshold. A
                    // value above the threshold means a match exists, and the method returns
                    // without writing anything.
                    if (int.Parse(Convert.ToString(DbComFactory.DetermineSQLOrOracleCom(DbName).Query(format2).Tables[IntConstants.GetIndex(203172)].Rows[IntConstants.GetIndex(203176)][IntConstants.GetIndex(203180)])) > IntConstants.GetIndex(203184))
                    {
                        return StringTable.GetString(2027848);
                    }
                }
                // Same check keyed on MaterialDeclaration, with its own query and its own return
                // message, so the caller can tell which check failed.
                if (!string.IsNullOrEmpty(insertP.MaterialDeclaration))
                {
                    string serialSql = string.Concat(StringTable.GetString(2027863), EscapeSqlText(insertP.MaterialDeclaration), StringTable.GetString(151464));
                    if (int.Parse(Convert.ToString(DbComFactory.DetermineSQLOrOracleCom(DbName).Query(serialSql).Tables[IntConstants.GetIndex(203188)].Rows[IntConstants.GetIndex(203192)][IntConstants.GetIndex(203196)])) > IntConstants.GetIndex(203200))
                    {
                        return StringTable.GetString(2027958);
                    }
                }
            }
            catch
            {
            }
            // Both are reset before use; print remains empty when Dimensions matches none of the
            // three strings below.
            actionDate = "";
            print = "";
            // Dimensions picks one of three query fragments. An unmatched or null Dimensions
            // leaves print empty, and that empty piece still goes into the lookup query.
            if (insertP.Dimensions == StringTable.GetString(12982))
            {
                print = StringTable.GetString(2027985);
            }
            else if (insertP.Dimensions == StringTable.GetString(14008))
            {
                print = StringTable.GetString(2027990);
            }
            else if (insertP.Dimensions == StringTable.GetString(14197))
            {
                print = StringTable.GetString(2028007);
            }
            // The lookup's first result table decides actionDate; print is concatenated unescaped
            // because it only ever holds one of the fixed strings chosen above.
            dataTable2 = DbComFactory.DetermineSQLOrOracleCom(DbName).Query(string.Concat(StringTable.GetString(2028024), print, StringTable.GetString(75))).Tables[IntConstants.GetIndex(203204)];
            // actionDate takes the looked-up cell only when the table has rows and that cell is
            // non-empty. In both other cases it falls back to the same default string that blank
            // Texturee and Appearance receive below.
            if (dataTable2.Rows.Count > IntConstants.GetIndex(203208))
            {
                if (Convert.ToString(dataTable2.Rows[IntConstants.GetIndex(203212)][IntConstants.GetIndex(203216)]) != "")
                {
                    actionDate = Convert.ToString(dataTable2.Rows[IntConstants.GetIndex(203220)][IntConstants.GetIndex(203224)]);
                }
                else
                {
                    actionDate = StringTable.GetString(12982);
                }
            }
            else
            {
                actionDate = StringTable.GetString(12982);
            }
            // sql starts at one fixed string and changes only when Texturee or Appearance hold the
            // default value.
            sql = StringTable.GetString(39499);
            // Blank Texturee and Appearance, including null or whitespace, are replaced by the
            // default string first, so the comparisons below and the later Trim calls work on
            // these values.
            if (string.IsNullOrWhiteSpace(insertP.Texturee))
            {
                insertP.Texturee = StringTable.GetString(12982);
            }
            if (string.IsNullOrWhiteSpace(insertP.Appearance))
            {
                insertP.Appearance = StringTable.GetString(12982);
            }
            // There are four cases. Both default gives one string, only Texturee default gives a
            // second, and only Appearance default gives a third. When neither is default, sql
            // keeps its starting value. The three case strings are the same ones Dimensions is
            // compared against above.
            if (insertP.Texturee == StringTable.GetString(12982))
            {
                if (insertP.Appearance == StringTable.GetString(12982))
                {
                    sql = StringTable.GetString(14197);
                }
                else
                {
                    sql = StringTable.GetString(14008);
                }
            }
            else if (insertP.Appearance == StringTable.GetString(12982))
            {
                sql = StringTable.GetString(12982);
            }
            // Dictionary.Add throws on a repeated key, and this block is outside any try, so every
            // key here must be distinct. Fabriccode is supplied under two different keys.
            dictionary2.Add(StringTable.GetString(1235337), insertP.MaterialNumber);
            dictionary2.Add(StringTable.GetString(1226544), StringTable.GetString(2028123));
            dictionary2.Add(StringTable.GetString(29112), insertP.Locality);
            dictionary2.Add(StringTable.GetString(1226581), insertP.Fabriccode);
            dictionary2.Add(StringTable.GetString(29095), insertP.ReportNumber);
            dictionary2.Add(StringTable.GetString(1226590), insertP.SynthesiseResult);
            dictionary2.Add(StringTable.GetString(1226607), insertP.ReportDate);
            dictionary2.Add(StringTable.GetString(1226616), insertP.ReportNo);
            dictionary2.Add(StringTable.GetString(1554190), insertP.Size);
            dictionary2.Add(StringTable.GetString(1554201), insertP.Width);
            dictionary2.Add(StringTable.GetString(1226644), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(1226663), insertP.DeclareInputDate);
            dictionary2.Add(StringTable.GetString(1554300), insertP.DeclareAmount);
            dictionary2.Add(StringTable.GetString(1554319), insertP.Supplier);
            dictionary2.Add(StringTable.GetString(1554338), insertP.ProductionDate);
            dictionary2.Add(StringTable.GetString(1554357), insertP.ExpiringDate);
            // Only an exact empty string is swapped for the substitute value; a null DeclareNumber
            // or Seriano is passed through unchanged.
            dictionary2.Add(StringTable.GetString(2028134), (insertP.DeclareNumber == "") ? StringTable.GetString(39499) : insertP.DeclareNumber);
            dictionary2.Add(StringTable.GetString(2028157), (insertP.Seriano == "") ? StringTable.GetString(39499) : insertP.Seriano);
            dictionary2.Add(StringTable.GetString(1554236), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(1554255), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(1554270), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(29375), insertP.BatNo);
            dictionary2.Add(StringTable.GetString(1554287), insertP.Fabriccode);
            dictionary2.Add(StringTable.GetString(2028174), insertP.MaterialDeclaration);
            dictionary2.Add(StringTable.GetString(2028189), insertP.MericalNumber);
            dictionary2.Add(StringTable.GetString(2028212), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(2028237), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028256), actionDate);
            dictionary2.Add(StringTable.GetString(2028273), sql);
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
            dictionary2.Add(StringTable.GetString(2028447), StringTable.GetString(2028464));
            dictionary2.Add(StringTable.GetString(2028485), insertP.Texturee);
            dictionary2.Add(StringTable.GetString(2028508), insertP.Appearance);
            dictionary2.Add(StringTable.GetString(2028529), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028538), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028547), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028556), StringTable.GetString(39499));
            // The timestamp is formatted with a pattern taken from StringTable, not the culture
            // default; date is reused later for the image step.
            DateTime date = DateTime.Now;
            dictionary2.Add(StringTable.GetString(2028565), date.ToString(StringTable.GetString(94773)));
            dictionary2.Add(StringTable.GetString(96339), insertP.Uniqueorder);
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
            dictionary2.Add(StringTable.GetString(2028690), "");
            dictionary2.Add(StringTable.GetString(2028715), "");
            dictionary2.Add(StringTable.GetString(2028740), "");
            dictionary2.Add(StringTable.GetString(2028765), "");
            dictionary2.Add(StringTable.GetString(2028790), "");
            dictionary2.Add(StringTable.GetString(2028815), "");
            dictionary2.Add(StringTable.GetString(2028840), "");
            dictionary2.Add(StringTable.GetString(2028865), "");
            dictionary2.Add(StringTable.GetString(2028890), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(2028905), StringTable.GetString(39499));
            // Runs the named stored procedure with the full dictionary; an exception here is not
            // caught and ends the call.
            dataTable = (DataTable)DbComFactory.DetermineSQLOrOracleCom(DbName).RunProcedure(StringTable.GetString(2028922), dataTable, dictionary2);
            // Builds a query from fixed pieces and the escaped ReportNumber and Locality, to find
            // the row the procedure just stored.
            string[] obj = new string[IntConstants.GetIndex(203228)];
            obj[IntConstants.GetIndex(203232)] = StringTable.GetString(1227818);
            obj[IntConstants.GetIndex(203236)] = EscapeSqlText(insertP.ReportNumber);
            obj[IntConstants.GetIndex(203240)] = StringTable.GetString(1227901);
            obj[IntConstants.GetIndex(203244)] = EscapeSqlText(insertP.Locality);
            obj[IntConstants.GetIndex(203248)] = StringTable.GetString(3626);
            format = string.Concat(obj);
            // dataTable3 is the source of the key cells used by every remaining write and by the
            // return value.
            dataTable3 = DbComFactory.DetermineSQLOrOracleCom(DbName).Query(format).Tables[IntConstants.GetIndex(203252)];
            // The follow-up writes run only when the row count equals this constant; in any other
            // case the method skips straight to the final return.
            if (dataTable3.Rows.Count == IntConstants.GetIndex(203256))
            {
                string[] obj2 = new string[IntConstants.GetIndex(203260)];
                obj2[IntConstants.GetIndex(203264)] = StringTable.GetString(2027863);
                // The two cells read from the found row are escaped before going into the count
                // query, unlike the row key that is concatenated raw in later statements.
                obj2[IntConstants.GetIndex(203268)] = EscapeSqlText(Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203272)][IntConstants.GetIndex(203276)]));
                obj2[IntConstants.GetIndex(203280)] = StringTable.GetString(2028941);
                obj2[IntConstants.GetIndex(203284)] = EscapeSqlText(Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203288)][IntConstants.GetIndex(203292)]));
                obj2[IntConstants.GetIndex(203296)] = StringTable.GetString(4546);
                format2 = string.Concat(obj2);
                // The table update below runs only when this count is at or under the threshold;
                // otherwise the later steps still run.
                if (int.Parse(Convert.ToString(DbComFactory.DetermineSQLOrOracleCom(DbName).Query(format2).Tables[IntConstants.GetIndex(203300)].Rows[IntConstants.GetIndex(203304)][IntConstants.GetIndex(203308)])) <= IntConstants.GetIndex(203312))
                {
                    // Failures of this update are discarded. The dictionary reuses several key
                    // names from the procedure call, such as actionDate, sql, MaterialDeclaration,
                    // Texturee and Appearance, with their values recomputed.
                    try
                    {
                        dictionary2 = new Dictionary<string, object>();
                        dictionary2.Add(StringTable.GetString(2028256), actionDate);
                        dictionary2.Add(StringTable.GetString(2028972), Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203316)][IntConstants.GetIndex(203320)]));
                        dictionary2.Add(StringTable.GetString(2028273), sql);
                        dictionary2.Add(StringTable.GetString(2028174), insertP.MaterialDeclaration);
                        // Texturee is tested with IsNullOrEmpty and Appearance with an
                        // empty-string compare; both were already defaulted above, so in practice
                        // they get the values stored earlier.
                        dictionary2.Add(StringTable.GetString(2028485), string.IsNullOrEmpty(insertP.Texturee) ? StringTable.GetString(12982) : insertP.Texturee);
                        dictionary2.Add(StringTable.GetString(2028508), (insertP.Appearance == "") ? StringTable.GetString(12982) : insertP.Appearance);
                        dictionary2.Add(StringTable.GetString(2028690), StringTable.GetString(39499));
                        dictionary2.Add(StringTable.GetString(2028715), StringTable.GetString(39499));
                        dictionary2.Add(StringTable.GetString(2028740), StringTable.GetString(39499));
                        dictionary2.Add(StringTable.GetString(2028765), StringTable.GetString(39499));
                        dictionary2.Add(StringTable.GetString(2028790), StringTable.GetString(39499));
                        dictionary2.Add(StringTable.GetString(2028815), StringTable.GetString(39499));
                        dictionary2.Add(StringTable.GetString(2028840), StringTable.GetString(39499));
                        dictionary2.Add(StringTable.GetString(2028865), StringTable.GetString(39499));
                        dictionary2.Add(StringTable.GetString(1554116), "");
                        dictionary2.Add(StringTable.GetString(7168), "");
                        dictionary2.Add(StringTable.GetString(1226590), "");
                        dictionary2.Add(StringTable.GetString(3607), "");
                        // Writes the dictionary to the named table; the keying rule is inside
                        // UpdataPTable.
                        DbComFactory.DetermineSQLOrOracleCom(DbName).UpdataPTable(StringTable.GetString(2028987), dictionary2);
                    }
                    catch
                    {
                    }
                }
                // Texturee rows are written in their own try, so a failure here does not stop the
                // Appearance rows or the attribute inserts that follow.
                try
                {
                    // The default value also passes this length test when it is non-empty, so a
                    // defaulted Texturee can still produce a row.
                    if (insertP.Texturee.Trim().Length > IntConstants.GetIndex(203324))
                    {
                        // When Texturee contains the marker string, it is split on a one-character
                        // separator and one statement is run per loop pass. Otherwise the whole
                        // value goes into a single statement.
                        if (insertP.Texturee.Contains(StringTable.GetString(64)))
                        {
                            string seriano2 = insertP.Texturee;
                            char[] separator = new char[IntConstants.GetIndex(203328)];
                            separator[IntConstants.GetIndex(203332)] = (char)IntConstants.GetIndex(203336);
                            string[] array2 = seriano2.Split(separator);
                            int num2 = IntConstants.GetIndex(203340);
                            while (num2 < array2.Length)
                            {
                                DbHelperSQL dbHelperSQL2 = DbComFactory.DetermineSQLOrOracleCom(DbName);
                                string[] obj5 = new string[IntConstants.GetIndex(203344)];
                                obj5[IntConstants.GetIndex(203348)] = StringTable.GetString(2029020);
                                // The row key comes from dataTable3 and is concatenated as is;
                                // only the Texturee piece goes through EscapeSqlText.
                                obj5[IntConstants.GetIndex(203352)] = Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203356)][IntConstants.GetIndex(203360)]);
                                obj5[IntConstants.GetIndex(203364)] = StringTable.GetString(13738);
                                obj5[IntConstants.GetIndex(203368)] = EscapeSqlText(array2[num2]);
                                obj5[IntConstants.GetIndex(203372)] = StringTable.GetString(2029170);
                                dbHelperSQL2.ExecuteSql(string.Concat(obj5));
                                // The loop start and step come from IntConstants, so which pieces
                                // are written depends on those values.
                                num2 += IntConstants.GetIndex(203376);
                            }
                        }
                        else
                        {
                            // Single-value case: same statement shape as the loop body, built from
                            // the whole Texturee string.
                            DbHelperSQL dbHelperSQL3 = DbComFactory.DetermineSQLOrOracleCom(DbName);
                            string[] obj7 = new string[IntConstants.GetIndex(203380)];
                            obj7[IntConstants.GetIndex(203384)] = StringTable.GetString(2029020);
                            obj7[IntConstants.GetIndex(203388)] = Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203392)][IntConstants.GetIndex(203396)]);
                            obj7[IntConstants.GetIndex(203400)] = StringTable.GetString(13738);
                            obj7[IntConstants.GetIndex(203404)] = EscapeSqlText(insertP.Texturee);
                            obj7[IntConstants.GetIndex(203408)] = StringTable.GetString(2029170);
                            dbHelperSQL3.ExecuteSql(string.Concat(obj7));
                        }
                    }
                }
                catch
                {
                }
                // Mirrors the Texturee block for Appearance, using a different leading statement
                // string but the same marker, separator scheme and closing piece.
                try
                {
                    if (insertP.Appearance.Trim().Length > IntConstants.GetIndex(203412))
                    {
                        if (insertP.Appearance.Contains(StringTable.GetString(64)))
                        {
                            string extend = insertP.Appearance;
                            char[] separator2 = new char[IntConstants.GetIndex(203416)];
                            separator2[IntConstants.GetIndex(203420)] = (char)IntConstants.GetIndex(203424);
                            string[] array3 = extend.Split(separator2);
                            int num3 = IntConstants.GetIndex(203428);
                            while (num3 < array3.Length)
                            {
                                DbHelperSQL dbHelperSQL4 = DbComFactory.DetermineSQLOrOracleCom(DbName);
                                string[] obj9 = new string[IntConstants.GetIndex(203432)];
                                obj9[IntConstants.GetIndex(203436)] = StringTable.GetString(2029189);
                                obj9[IntConstants.GetIndex(203440)] = Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203444)][IntConstants.GetIndex(203448)]);
                                obj9[IntConstants.GetIndex(203452)] = StringTable.GetString(13738);
                                obj9[IntConstants.GetIndex(203456)] = EscapeSqlText(array3[num3]);
                                obj9[IntConstants.GetIndex(203460)] = StringTable.GetString(2029170);
                                dbHelperSQL4.ExecuteSql(string.Concat(obj9));
                                num3 += IntConstants.GetIndex(203464);
                            }
                        }
                        else
                        {
                            DbHelperSQL dbHelperSQL5 = DbComFactory.DetermineSQLOrOracleCom(DbName);
                            string[] obj11 = new string[IntConstants.GetIndex(203468)];
                            obj11[IntConstants.GetIndex(203472)] = StringTable.GetString(2029189);
                            obj11[IntConstants.GetIndex(203476)] = Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203480)][IntConstants.GetIndex(203484)]);
                            obj11[IntConstants.GetIndex(203488)] = StringTable.GetString(13738);
                            obj11[IntConstants.GetIndex(203492)] = EscapeSqlText(insertP.Appearance);
                            obj11[IntConstants.GetIndex(203496)] = StringTable.GetString(2029170);
                            dbHelperSQL5.ExecuteSql(string.Concat(obj11));
                        }
                    }
                }
                catch
                {
                }
                // This table update takes only the row key from dataTable3 and is not wrapped in a
                // try, so a failure here ends the call.
                dictionary2 = new Dictionary<string, object>();
                dictionary2.Add(StringTable.GetString(17660), Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203500)][IntConstants.GetIndex(203504)]));
                DbComFactory.DetermineSQLOrOracleCom(DbName).UpdataPTable(StringTable.GetString(2029335), dictionary2);
                // Seven optional attributes are each written as a separate row in the same table.
                // Each row has a label key, the row key and the value. A value is skipped only
                // when it is exactly empty; null counts as present. None of these inserts is
                // caught, so one failing insert aborts the rest and the return.
                if (insertP.DeclareNumber != "")
                {
                    dictionary2 = new Dictionary<string, object>();
                    dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(1173423));
                    dictionary2.Add(StringTable.GetString(277953), Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203508)][IntConstants.GetIndex(203512)]));
                    dictionary2.Add(StringTable.GetString(3666), insertP.DeclareNumber);
                    DbComFactory.DetermineSQLOrOracleCom(DbName).InsertPTable(StringTable.GetString(2029391), dictionary2);
                }
                // DeclareAmount was already passed to the procedure; it is also stored here as its
                // own attribute row.
                if (insertP.DeclareAmount != "")
                {
                    dictionary2 = new Dictionary<string, object>();
                    dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029424));
                    dictionary2.Add(StringTable.GetString(277953), Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203516)][IntConstants.GetIndex(203520)]));
                    dictionary2.Add(StringTable.GetString(3666), insertP.DeclareAmount);
                    DbComFactory.DetermineSQLOrOracleCom(DbName).InsertPTable(StringTable.GetString(2029391), dictionary2);
                }
                if (insertP.Supplier != "")
                {
                    dictionary2 = new Dictionary<string, object>();
                    dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029435));
                    dictionary2.Add(StringTable.GetString(277953), Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203524)][IntConstants.GetIndex(203528)]));
                    dictionary2.Add(StringTable.GetString(3666), insertP.Supplier);
                    DbComFactory.DetermineSQLOrOracleCom(DbName).InsertPTable(StringTable.GetString(2029391), dictionary2);
                }
                if (insertP.ProductionDate != "")
                {
                    dictionary2 = new Dictionary<string, object>();
                    dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029446));
                    dictionary2.Add(StringTable.GetString(277953), Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203532)][IntConstants.GetIndex(203536)]));
                    dictionary2.Add(StringTable.GetString(3666), insertP.ProductionDate);
                    DbComFactory.DetermineSQLOrOracleCom(DbName).InsertPTable(StringTable.GetString(2029391), dictionary2);
                }
                if (insertP.ExpiringDate != "")
                {
                    dictionary2 = new Dictionary<string, object>();
                    dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029457));
                    dictionary2.Add(StringTable.GetString(277953), Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203540)][IntConstants.GetIndex(203544)]));
                    dictionary2.Add(StringTable.GetString(3666), insertP.ExpiringDate);
                    DbComFactory.DetermineSQLOrOracleCom(DbName).InsertPTable(StringTable.GetString(2029391), dictionary2);
                }
                // The two Sms values are written only here as attribute rows, never as
                // stored-procedure parameters.
                if (insertP.SmsShOn != "")
                {
                    dictionary2 = new Dictionary<string, object>();
                    dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029468));
                    dictionary2.Add(StringTable.GetString(277953), Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203548)][IntConstants.GetIndex(203552)]));
                    dictionary2.Add(StringTable.GetString(3666), insertP.SmsShOn);
                    DbComFactory.DetermineSQLOrOracleCom(DbName).InsertPTable(StringTable.GetString(2029391), dictionary2);
                }
                if (insertP.SmsElOn != "")
                {
                    dictionary2 = new Dictionary<string, object>();
                    dictionary2.Add(StringTable.GetString(2029368), StringTable.GetString(2029479));
                    dictionary2.Add(StringTable.GetString(277953), Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203556)][IntConstants.GetIndex(203560)]));
                    dictionary2.Add(StringTable.GetString(3666), insertP.SmsElOn);
                    DbComFactory.DetermineSQLOrOracleCom(DbName).InsertPTable(StringTable.GetString(2029391), dictionary2);
                }
                // The image is stored twice, first as raw bytes through a SqlParameter and then,
                // in the next block, as a saved file read back into a second table. Each block has
                // its own try.
                if (insertP.ImageBase64 != "")
                {
                    try
                    {
                        // Convert.FromBase64String throws FormatException on text that is not
                        // valid Base64, which the catch discards, so the image columns stay
                        // unwritten.
                        byte[] bytes = Convert.FromBase64String(insertP.ImageBase64);
                        SqlParameter[] parameters = new SqlParameter[IntConstants.GetIndex(203564)];
                        parameters[IntConstants.GetIndex(203568)] = new SqlParameter(StringTable.GetString(3258), bytes);
                        // A plain statement keyed on the row runs first; then a second statement,
                        // built from two cells of the row, binds the decoded bytes through the
                        // single named parameter.
                        format2 = string.Concat(StringTable.GetString(2029492), Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203572)][IntConstants.GetIndex(203576)]), StringTable.GetString(97044));
                        DbComFactory.DetermineSQLOrOracleCom(DbName).ExecuteSql(format2);
                        string[] obj12 = new string[IntConstants.GetIndex(203580)];
                        obj12[IntConstants.GetIndex(203584)] = StringTable.GetString(2029579);
                        obj12[IntConstants.GetIndex(203588)] = Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203592)][IntConstants.GetIndex(203596)]);
                        obj12[IntConstants.GetIndex(203600)] = StringTable.GetString(2029652);
                        obj12[IntConstants.GetIndex(203604)] = Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203608)][IntConstants.GetIndex(203612)]);
                        obj12[IntConstants.GetIndex(203616)] = StringTable.GetString(75);
                        format2 = string.Concat(obj12);
                        DbComFactory.DetermineSQLOrOracleCom(DbName).ExecuteSql(format2, parameters);
                    }
                    catch
                    {
                    }
                }
                // Second image pass: decodes the Base64 again into a Bitmap, saves it under the
                // web application, reads the file back and stores the bytes.
                if (insertP.ImageBase64 != "")
                {
                    try
                    {
                        // Locality and ReportNumber joined raw form the candidate file name; if it
                        // holds any character Path.GetInvalidFileNameChars reports, the thrown
                        // ArgumentException is caught below and this block is skipped. The byte
                        // write above has already run.
                        string imageFileName = string.Concat(insertP.Locality, insertP.ReportNumber);
                        if (imageFileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            throw new ArgumentException("Invalid image file name.");
                        }
                        // Image.FromStream fails on bytes that are not a readable image; that
                        // exception also lands in the outer catch.
                        Bitmap image = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(insertP.ImageBase64)));
                        // Ensures the target folder under the application root exists before
                        // saving; CreateDirectory also creates any missing parent folders.
                        format = string.Concat(HttpRuntime.AppDomainAppPath, StringTable.GetString(1224046));
                        if (!Directory.Exists(format))
                        {
                            Directory.CreateDirectory(format);
                        }
                        // path is the physical location under AppDomainAppPath used to read the
                        // file back. path2 is the virtual path handed to Server.MapPath for the
                        // save. Both use the FileNamePart values of Locality and ReportNumber and
                        // the same closing string.
                        string[] obj13 = new string[IntConstants.GetIndex(203620)];
                        obj13[IntConstants.GetIndex(203624)] = HttpRuntime.AppDomainAppPath;
                        obj13[IntConstants.GetIndex(203628)] = StringTable.GetString(1224075);
                        obj13[IntConstants.GetIndex(203632)] = FileNamePart(insertP.Locality);
                        obj13[IntConstants.GetIndex(203636)] = FileNamePart(insertP.ReportNumber);
                        obj13[IntConstants.GetIndex(203640)] = StringTable.GetString(1224127);
                        string path = string.Concat(obj13);
                        string path2 = string.Concat(StringTable.GetString(1224136), FileNamePart(insertP.Locality), FileNamePart(insertP.ReportNumber), StringTable.GetString(1224127));
                        // HttpContext.Current is used here, so this step needs a live request
                        // context; without one the exception is discarded with the rest of the
                        // block.
                        image.Save(HttpContext.Current.Server.MapPath(path2));
                        image.Dispose();
                        // The file mode comes from IntConstants; the file is read whole into
                        // memory and closed before the database write.
                        FileStream fileStream = new FileStream(path, (FileMode)IntConstants.GetIndex(203644));
                        // The checked cast throws OverflowException for files over int.MaxValue
                        // bytes; the array is then replaced by what ReadBytes returns.
                        byte[] array = new byte[checked((int)fileStream.Length)];
                        array = new BinaryReader(fileStream).ReadBytes(Convert.ToInt32(fileStream.Length));
                        fileStream.Close();
                        // Chooses between two statements by whether a lookup for this row key and
                        // a numeric constant returns rows; either way, ExecuteSqlInsertImg sends
                        // the file bytes with it.
                        try
                        {
                            object[] obj14 = new object[IntConstants.GetIndex(203648)];
                            obj14[IntConstants.GetIndex(203652)] = StringTable.GetString(1224167);
                            obj14[IntConstants.GetIndex(203656)] = Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203660)][IntConstants.GetIndex(203664)]);
                            obj14[IntConstants.GetIndex(203668)] = StringTable.GetString(1224268);
                            obj14[IntConstants.GetIndex(203672)] = IntConstants.GetIndex(203676);
                            obj14[IntConstants.GetIndex(203680)] = StringTable.GetString(4546);
                            string imageSql = string.Concat(obj14);
                            // When rows exist, a second concatenated statement with the same key
                            // and constant is used. Otherwise a format template is filled with the
                            // key, another constant and the current time, formatted with the
                            // culture default.
                            if (DbComFactory.DetermineSQLOrOracleCom(DbName).Query(imageSql).Tables[IntConstants.GetIndex(203684)].Rows.Count > IntConstants.GetIndex(203688))
                            {
                                object[] obj16 = new object[IntConstants.GetIndex(203692)];
                                obj16[IntConstants.GetIndex(203696)] = StringTable.GetString(1224303);
                                obj16[IntConstants.GetIndex(203700)] = Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203704)][IntConstants.GetIndex(203708)]);
                                obj16[IntConstants.GetIndex(203712)] = StringTable.GetString(1224430);
                                obj16[IntConstants.GetIndex(203716)] = IntConstants.GetIndex(203720);
                                obj16[IntConstants.GetIndex(203724)] = StringTable.GetString(4546);
                                imageSql = string.Concat(obj16);
                            }
                            else
                            {
                                string connNumber = StringTable.GetString(1224465);
                                string sql2 = Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203728)][IntConstants.GetIndex(203732)]);
                                object obj15 = IntConstants.GetIndex(203736);
                                date = DateTime.Now;
                                imageSql = string.Format(connNumber, sql2, obj15, date.ToString());
                            }
                            // Errors from the lookup or the image write are swallowed by the inner
                            // catch; errors from decoding, saving or reading the file by the outer
                            // one.
                            DbComFactory.DetermineSQLOrOracleCom(DbName).ExecuteSqlInsertImg(imageSql, array);
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // Success result: a cell of the row found after the insert, returned even if
                // optional image or texture steps failed silently.
                return Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203740)][IntConstants.GetIndex(203744)]);
            }
            // Reached when the follow-up block is skipped; it still indexes into dataTable3, so
            // this read also depends on the row and column the constants select.
            return Convert.ToString(dataTable3.Rows[IntConstants.GetIndex(203748)][IntConstants.GetIndex(203752)]);
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal: it's
        /// becomes it''s. A null input returns null, which string.Concat then treats as empty.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
