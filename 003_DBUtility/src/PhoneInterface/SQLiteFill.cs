/*
 * Copies query results from a DbHelperSQL source into a SQLite database named by a connection
 * string, one table per call. SQLiteDataFill runs a query, copies binary cells as Base64 text into
 * another column for some queries, and marks every fetched row as Added. It then picks an update
 * string by table name and passes the rows to SQLiteHelper.UpdateDataSet. SQLitePicDataFill does
 * the same for the BookPic table alone. SQLServerReadToSQLite_Public calls SQLiteDataFill for a
 * fixed list of fourteen query and table pairs, in order. Exceptions from the query, the
 * conversion or the update are caught and returned as false.
 */
using DBUtility;
using Support;
using System.Data;
using System;
using System.IO;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state; each call builds its own
    /// DataSet and works only on its first table.
    /// </summary>
    public class SQLiteFill
    {

        /// <summary>
        /// 填充SqlLiteDb
        /// </summary>
        public static bool SQLiteDataFill(DbHelperSQL stock, string sqlstr, string TablesName, string connectstr,string EditionName)
        {
             // Replaced by the result of Query below; every later step reads only ds.Tables[0].
             DataSet ds=new DataSet ();
                        // Set by the table-name chain after the rows are fetched, and passed
                        // unchanged to SQLiteHelper.UpdateDataSet.
                        string Strsql="";
                        try
                        {
                            // These two literal names use the one-argument Query overload; every
                            // other name also passes TablesName to Query.
                            if (TablesName == "NOTEAllot" || TablesName == "ProgramPriceLst" )
                            {
                                ds = stock.Query(sqlstr);
                            }
                            else
                            {
                                ds = stock.Query(sqlstr, TablesName);
                            }

                            // A separate if, not part of the else-if chain below, so it can run
                            // together with one of those branches. Only row 0 is converted. The
                            // ToString check skips DBNull cells, because DBNull.Value.ToString()
                            // returns an empty string, so they never reach the byte[] cast.
                            if (sqlstr.Contains(StringTable.GetString(1878054)))
                            {
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    if (ds.Tables[0].Rows[0][StringTable.GetString(2983779)].ToString() != "")
                                    {
                                        // For a cell holding the three bytes 0x01 0x02 0x03, text
                                        // is "AQID". If the cell holds something other than
                                        // byte[], the cast throws, the catch runs and the method
                                        // returns false.
                                        string text = Convert.ToBase64String((byte[])ds.Tables[0].Rows[0][StringTable.GetString(2983779)]);
                                        ds.Tables[0].Rows[0][StringTable.GetString(2983806)] = text;
                                        // Editing a cell leaves the row Modified; accepting the
                                        // change returns it to Unchanged, which the SetAdded loop
                                        // below needs, since SetAdded throws for rows in any other
                                        // state.
                                        ds.AcceptChanges();
                                    }
                                }
                            }

                            // Only one of this branch and the next two can run. The first lookup
                            // string found in sqlstr wins, so a query containing several of them
                            // is handled by the earliest branch.
                            if (sqlstr.Contains(StringTable.GetString(1875806)))
                            {
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    // The Base64 copy runs only when EditionName contains this
                                    // lookup string. Otherwise the binary column is left as
                                    // fetched and the target column is not written.
                                    if (EditionName.Contains(StringTable.GetString(1885003)))
                                    {
                                        // Unlike the block above, every row is converted, reading
                                        // a different source column but writing the same target
                                        // column.
                                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                                        {
                                            if (ds.Tables[0].Rows[i][StringTable.GetString(2983817)].ToString() != "")
                                            {
                                                string text = Convert.ToBase64String((byte[])ds.Tables[0].Rows[i][StringTable.GetString(2983817)]);
                                                ds.Tables[0].Rows[i][StringTable.GetString(2983806)] = text;
                                                ds.AcceptChanges();
                                            }
                                        }
                                    }
                                }
                            }
                            else if (sqlstr.Contains(StringTable.GetString(1890152)))
                            {
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                                    {
                                        // Same effect as the != "" test elsewhere: DBNull cells
                                        // give an empty string and are skipped before the cast.
                                        if (!string.IsNullOrEmpty(ds.Tables[0].Rows[i][StringTable.GetString(2983817)].ToString()))
                                        {
                                            string text = Convert.ToBase64String((byte[])ds.Tables[0].Rows[i][StringTable.GetString(2983817)]);
                                            ds.Tables[0].Rows[i][StringTable.GetString(2983806)] = text;
                                            ds.AcceptChanges();
                                        }
                                    }
                                }
                            }
                            else if (sqlstr.Contains("BookPic"))
                            {
                                // Matches the literal "BookPic" anywhere in the query text, not
                                // the TablesName argument.
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                                    {
                                        if (ds.Tables[0].Rows[i][StringTable.GetString(2983779)].ToString() != string.Empty)
                                        {
                                            using (MemoryStream filestream = new MemoryStream())
                                            {
                                                string text = Convert.ToBase64String((byte[])ds.Tables[0].Rows[i][StringTable.GetString(2983779)]);
                                                // Writes to a different target column than the other
                                                // branches, from the same source column as the first
                                                // block.
                                                ds.Tables[0].Rows[i][StringTable.GetString(1224035)] = text;
                                                ds.AcceptChanges();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch(Exception) { return false; }

                        // Reached only when the query and any conversion finished without an
                        // exception, so ds holds the fetched table.
                        int rowcount=ds.Tables[0].Rows.Count;
                        // An empty result counts as success: nothing is marked or sent to SQLite,
                        // and true is returned.
                        if (rowcount < 1)
                        {
                            return true;
                        }
                        // Marks each row Added, for example five fetched rows give five Added
                        // rows. SetAdded requires each row to be Unchanged, so the conversion
                        // steps above accept their edits before this loop runs.
                        for (int i = 0; i < rowcount; i++)
                        {
                            ds.Tables[0].Rows[i].SetAdded();
                        }

                        // The first name that equals TablesName picks Strsql. Some entries append
                        // TablesName to the looked-up text, so for those the string ends with the
                        // table name itself. If no name matches, Strsql keeps the value it was
                        // declared with.
                        if (TablesName == StringTable.GetString(1790332)) { Strsql = StringTable.GetString(2983960); }
                        else if (TablesName == StringTable.GetString(2748361)) { Strsql = StringTable.GetString(2984222); }
                        else if (TablesName == StringTable.GetString(1873143)) { Strsql = StringTable.GetString(2984476); }
                        else if (TablesName == StringTable.GetString(2687553)) { Strsql = StringTable.GetString(2984626); }
                        else if (TablesName == StringTable.GetString(1877440)) { Strsql = StringTable.GetString(2984852); }
                        else if (TablesName == StringTable.GetString(1284395)) { Strsql = StringTable.GetString(2985012); }
                        else if (TablesName == StringTable.GetString(1873376)) { Strsql = StringTable.GetString(1873188); }
                        else if (TablesName == StringTable.GetString(1873681)) { Strsql = StringTable.GetString(1873435); }
                        else if (TablesName == "ProgramPriceLst") { Strsql = StringTable.GetString(2985298); }
                        else if (TablesName == StringTable.GetString(1889427)) { Strsql = StringTable.GetString(1889267); }
                        else if (TablesName == StringTable.GetString(1889632)) { Strsql = StringTable.GetString(1889472); }
                        else if (TablesName == StringTable.GetString(1889837)) { Strsql = StringTable.GetString(1889677); }
                        else if (TablesName == StringTable.GetString(1890152)) { Strsql = StringTable.GetString(2985660); }
                        else if (TablesName == StringTable.GetString(1890433)) { Strsql = StringTable.GetString(1890199); }
                        else if (TablesName == StringTable.GetString(1874059)) { Strsql = StringTable.GetString(2985904); }
                        else if (TablesName == StringTable.GetString(1874264)) { Strsql = StringTable.GetString(2986050); }
                        else if (TablesName == StringTable.GetString(1874741)) { Strsql = StringTable.GetString(2986212); }
                        else if (TablesName == StringTable.GetString(1873882)) { Strsql = StringTable.GetString(1873750); }
                        else if (TablesName == StringTable.GetString(1872962)) { Strsql = StringTable.GetString(2986644); }
                        else if (TablesName == StringTable.GetString(1877237)) { Strsql = StringTable.GetString(2986796); }
                        else if (TablesName == StringTable.GetString(2983836)) { Strsql = StringTable.GetString(2986968); }
                        else if (TablesName == StringTable.GetString(1887035)) { Strsql = StringTable.GetString(1886809); }
                        else if (TablesName == "NOTEAllot") { Strsql = StringTable.GetString(2987332); }
                        else if (TablesName == StringTable.GetString(1877902)) { Strsql = StringTable.GetString(2987482); }
                        else if (TablesName == StringTable.GetString(1878054)) { Strsql = StringTable.GetString(2987612); }
                        else if (TablesName == "BookPic") { Strsql = StringTable.GetString(2987687); }
                        else if (TablesName == StringTable.GetString(1878267)) { Strsql = StringTable.GetString(1878081); }
                        else if (TablesName == StringTable.GetString(1878704)) { Strsql = StringTable.GetString(2987810); }
                        else if (TablesName == StringTable.GetString(1879173)) { Strsql = StringTable.GetString(1878757); }
                        else if (TablesName == StringTable.GetString(1879528)) { Strsql = StringTable.GetString(1879210); }
                        else if (TablesName == StringTable.GetString(1879775)) { Strsql = StringTable.GetString(2988124); }
                        else if (TablesName == StringTable.GetString(1880002)) { Strsql = StringTable.GetString(2988326); }
                        else if (TablesName == StringTable.GetString(1880243)) { Strsql = StringTable.GetString(2988482); }
                        else if (TablesName == StringTable.GetString(1880472)) { Strsql = StringTable.GetString(2988640); }
                        else if (TablesName == StringTable.GetString(1279469)) { Strsql = StringTable.GetString(2988796); }
                        else if (TablesName == StringTable.GetString(1268852)) { Strsql = StringTable.GetString(2988895) + TablesName; }
                        else if (TablesName == StringTable.GetString(1264526)) { Strsql = StringTable.GetString(2989175) + TablesName; }
                        else if (TablesName == StringTable.GetString(1265535)) { Strsql = StringTable.GetString(2989175) + TablesName; }
                        else if (TablesName == StringTable.GetString(1263465)) { Strsql = StringTable.GetString(2989399) + TablesName; }
                        else if (TablesName == StringTable.GetString(1880723)) { Strsql = StringTable.GetString(2989613); }
                        else if (TablesName == StringTable.GetString(1881052)) { Strsql = StringTable.GetString(2989825); }
                        else if (TablesName == StringTable.GetString(1884974)) { Strsql = StringTable.GetString(2990121); }
                        else if (TablesName == StringTable.GetString(1881636)) { Strsql = StringTable.GetString(2990253); }
                        else if (TablesName == StringTable.GetString(1882013)) { Strsql = StringTable.GetString(2990497); }
                        else if (TablesName == StringTable.GetString(1882362)) { Strsql = StringTable.GetString(2990835); }
                        else if (TablesName == StringTable.GetString(1882878)) { Strsql = StringTable.GetString(2991137); }
                        else if (TablesName == StringTable.GetString(1883169)) { Strsql = StringTable.GetString(2991373); }
                        else if (TablesName == StringTable.GetString(1886241))
                        {
                            // This entry's string depends on EditionName, using the same lookup
                            // test that gates the Base64 copy in the query stage.
                            if (EditionName.Contains(StringTable.GetString(1885003)))
                            {
                                Strsql = StringTable.GetString(2991619);
                            }
                            else
                            {
                                Strsql = StringTable.GetString(2991867);
                            }
                        }
                        else if (TablesName == StringTable.GetString(1270053)) { Strsql = StringTable.GetString(2992093) + TablesName; }
                        else if (TablesName == StringTable.GetString(2039381)) { Strsql = StringTable.GetString(2992617) + TablesName; }
                        else if (TablesName == StringTable.GetString(2039937)) { Strsql = StringTable.GetString(2992763) + TablesName; }
                        else if (TablesName == StringTable.GetString(1271557)) { Strsql = StringTable.GetString(2992911); }
                        else if (TablesName == StringTable.GetString(1272346)) { Strsql = StringTable.GetString(2993119); }
                        else if (TablesName == StringTable.GetString(2041838)) { Strsql = StringTable.GetString(2993355); }
                        else if (TablesName == StringTable.GetString(1274282)) { Strsql = StringTable.GetString(2993485); }
                        else if (TablesName == StringTable.GetString(1279363))
                        {
                            // Also edition-dependent; both choices append TablesName.
                            if (EditionName.Contains(StringTable.GetString(1885003)))
                            {
                                Strsql = StringTable.GetString(2993691) + TablesName;
                            }
                            else
                            {
                                Strsql = StringTable.GetString(2994241) + TablesName;
                            }
                        }
                        else if (TablesName == StringTable.GetString(1280682)) { Strsql = StringTable.GetString(2994749) + TablesName; }
                        else if (TablesName == StringTable.GetString(1281475))
                        {
                            // Tests EditionName against a different lookup string than the other
                            // edition-dependent entries; both choices append TablesName.
                            if (EditionName.Contains(StringTable.GetString(2995039)))
                            {
                                Strsql = StringTable.GetString(2995050) + TablesName;
                            }
                            else
                            {
                                Strsql = StringTable.GetString(2995304) + TablesName;
                            }
                        }
                        else if (TablesName == StringTable.GetString(1282286)) { Strsql = StringTable.GetString(2995536) + TablesName; }
                        else if (TablesName == StringTable.GetString(1593066)) { Strsql = StringTable.GetString(2995770); }
                        else if (TablesName == StringTable.GetString(1884082)) { Strsql = StringTable.GetString(2995992) + TablesName; }
                        else if (TablesName == StringTable.GetString(1884289)) { Strsql = StringTable.GetString(2996238); }
                        else if (TablesName == StringTable.GetString(1884546)) { Strsql = StringTable.GetString(2996410) + TablesName; }
                        else if (TablesName == StringTable.GetString(1283966)) { Strsql = StringTable.GetString(2996592) + TablesName; }
                        else if (TablesName == StringTable.GetString(1875806))
                        {
                            // This table name's lookup string is also the substring that triggers
                            // the edition-gated Base64 copy above, so one EditionName test decides
                            // both the column conversion and the chosen string.
                            if (EditionName.Contains(StringTable.GetString(1885003)))
                            {
                                Strsql = StringTable.GetString(2996882) + TablesName;
                            }
                            else
                            {
                                Strsql = StringTable.GetString(2997084) + TablesName;
                            }
                        }
                        else if (TablesName == StringTable.GetString(1881309)) { Strsql = StringTable.GetString(2997272) + TablesName; }
                        else if (TablesName == StringTable.GetString(1882605)) { Strsql = StringTable.GetString(2997412) + TablesName; }
                        else if (TablesName == StringTable.GetString(1883438)) { Strsql = StringTable.GetString(2997564) + TablesName; }
                        else if (TablesName == StringTable.GetString(1883647)) { Strsql = StringTable.GetString(2997738) + TablesName; }
                        else if (TablesName == StringTable.GetString(1884789)) { Strsql = StringTable.GetString(2997870) + TablesName; }
                        else if (TablesName == StringTable.GetString(2983871)) { Strsql = StringTable.GetString(2998040) + TablesName; }
                        else if (TablesName == StringTable.GetString(2983914)) { Strsql = StringTable.GetString(2998266); }
                        else if (TablesName == StringTable.GetString(2983935)) { Strsql = StringTable.GetString(2998377); }
                        else if (TablesName == StringTable.GetString(1886778)) { Strsql = StringTable.GetString(2998478); }
                        else if (TablesName == StringTable.GetString(1887222)) { Strsql = StringTable.GetString(2998605); }
                        else if (TablesName == StringTable.GetString(1886424)) { Strsql = StringTable.GetString(2998732); }
                        else if (TablesName == StringTable.GetString(1887399)) { Strsql = StringTable.GetString(2998859); }
                        else if (TablesName == StringTable.GetString(1886601)) { Strsql = StringTable.GetString(2998986); }
                        else if (TablesName == StringTable.GetString(1887576)) { Strsql = StringTable.GetString(2999113); }
                        else if (TablesName == StringTable.GetString(1887765)) { Strsql = StringTable.GetString(2999240); }
                        else if (TablesName == StringTable.GetString(1283989)) { Strsql = StringTable.GetString(2999376); }
                        else if (TablesName == StringTable.GetString(1284030)) { Strsql = StringTable.GetString(2999600); }
                        else if (TablesName == StringTable.GetString(1888000)) { Strsql = StringTable.GetString(3000026); }
                        else if (TablesName == StringTable.GetString(1888237)) { Strsql = StringTable.GetString(3000208); }
                        else if (TablesName == StringTable.GetString(1876207)) { Strsql = StringTable.GetString(1876001); }
                        else if (TablesName == StringTable.GetString(1876992)) { Strsql = StringTable.GetString(3000398); }
                        else if (TablesName == StringTable.GetString(1877655)) { Strsql = StringTable.GetString(1877485); }
                        else if (TablesName == StringTable.GetString(1888460)) { Strsql = StringTable.GetString(3000692); }
                        else if (TablesName == StringTable.GetString(1888653)) { Strsql = StringTable.GetString(3000856); }
                        else if (TablesName == StringTable.GetString(2039554)) { Strsql = StringTable.GetString(3000996); }
                        else if (TablesName == StringTable.GetString(2039682)) { Strsql = StringTable.GetString(2039573); }

                        // Update failures are caught separately from fetch failures, but both give
                        // the caller the same false.
                        try
                        {
                            SQLiteHelper.UpdateDataSet(Strsql, ds, connectstr);
                        }
                        catch(Exception) { return false; }
                        // True here means UpdateDataSet returned without throwing for the marked
                        // rows.
                        return true;
        }

        /// <summary>
        /// A narrower form of SQLiteDataFill with the same steps: query, convert BookPic images to
        /// Base64, mark rows Added and pass them to SQLiteHelper.UpdateDataSet. It takes no
        /// EditionName, so it has no edition-dependent choices.
        /// </summary>
        public static bool SQLitePicDataFill(DbHelperSQL stock, string sqlstr, string TablesName, string connectstr)
        {
            DataSet ds=new DataSet ();
            string Strsql="";
                        try
                        {
                             // Only "NOTEAllot" uses the one-argument Query here;
                             // "ProgramPriceLst" goes through the two-argument overload, unlike in
                             // SQLiteDataFill.
                             if (TablesName == "NOTEAllot")
                            {
                                ds = stock.Query(sqlstr);
                            }
                            else
                            {
                                ds = stock.Query(sqlstr, TablesName);
                            }

                            // Same source and target columns as the BookPic branch of
                            // SQLiteDataFill, and the same DBNull skip through the ToString check.
                            if (sqlstr.Contains("BookPic"))
                            {
                                if(ds.Tables[0].Rows.Count >0)
                                {
                                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                                    {
                                        if (ds.Tables[0].Rows[i][StringTable.GetString(2983779)].ToString() != string.Empty)
                                        {
                                            string text = Convert.ToBase64String((byte[])ds.Tables[0].Rows[i][StringTable.GetString(2983779)]);
                                            ds.Tables[0].Rows[i][StringTable.GetString(1224035)] = text;
                                            // Returns the edited row to Unchanged so that the
                                            // later SetAdded call does not throw.
                                            ds.AcceptChanges();
                                        }
                                    }
                                }
                            }
                        }
                        catch(Exception) { return false; }

                        // The same rules as SQLiteDataFill: zero rows return true without an
                        // update, and every other row is marked Added first.
                        int rowcount = ds.Tables[0].Rows.Count;
                        if (rowcount < 1)
                        {
                            return true;
                        }
                        for (int i = 0; i < rowcount; i++)
                        {
                            ds.Tables[0].Rows[i].SetAdded();
                        }

                        // Only the name "BookPic" assigns Strsql here, using a different lookup
                        // string than the BookPic entry in SQLiteDataFill.
                        if (TablesName == "BookPic")
                        {
                            Strsql = StringTable.GetString(3001132);
                        }

                        try
                        {
                            // As in SQLiteDataFill, an exception from the update gives false and a
                            // normal return gives true.
                            SQLiteHelper.UpdateDataSet(Strsql, ds, connectstr);
                        }
                        catch(Exception) { return false; }
                        return true;
        }

        /// <summary>
        /// Runs SQLiteDataFill for fourteen query and table-name pairs in a fixed order, all with
        /// the same source, connection string and EditionName. Each step must succeed before the
        /// next starts.
        /// </summary>
        public static bool SQLServerReadToSQLite_Public(DbHelperSQL stock, string Type, string connectstr, string EditionName)
        {
            // Reused for each step; each step overwrites it before the call.
            string sqlstr = "";
            sqlstr = StringTable.GetString(3001292);
            // The first false return stops the sequence, and later tables are not attempted.
            // Tables filled by earlier steps were each written by their own call and are not
            // undone here.
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(1875806), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(3001486);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(1881309), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(1882417);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(1882605), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(1883222);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(1883438), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(1883483);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(1883647), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(3001704);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(1884082), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(1884109);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(1884289), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(3002028);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(1884546), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(1884583);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(1884789), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(3002224);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(1884974), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(1886047);
            // This table's update string depends on EditionName inside SQLiteDataFill.
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(1886241), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(3002349);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(3002452), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(3002473);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(3002576), connectstr, EditionName))
            {
                return false;
            }
            sqlstr = StringTable.GetString(3002597);
            if (!SQLiteDataFill(stock, sqlstr, StringTable.GetString(3002700), connectstr, EditionName))
            {
                return false;
            }
            // Reached only when all fourteen SQLiteDataFill calls returned true, including calls
            // whose query found no rows.
            return true;
        }


    }
}
