/*
 * Prepares SQLite database files for download by copying them from a DataBaseBak folder into a
 * DataBaseTemp folder, zipping them and refreshing their tables through UpdateDatabase helpers.
 * UpdateWltDatabases first reads timestamps embedded in the stored SQL of the
 * V_XX_ZP_ZC_ImageRelation_CY view. If the last rebuild is only seconds old it returns the
 * existing file name at once; otherwise it rebuilds under a static lock. Results are paths or file
 * names on success, codes such as "300" or "000", or a string carrying an "ERR:" message on
 * failure. GetPTypeImage and GetWltCYDatabase read from the same database through DbHelperSQL
 * instances keyed by database name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using DBUtility;
using ICSharpCode.SharpZipLib.Zip;

namespace DBUtility.PhoneInterface
{
    public partial class UpdateWltDatabase
    {
        public UpdateWltDatabase()
        {

        }
        /// <summary>
        /// Static, so it is shared by every instance: only one thread at a time runs the body of
        /// UpdateWltDatabases, whatever database it targets.
        /// </summary>
        static object LockObj = new object();

        /// <summary>
        /// Returns the current local time through DateTime's culture-dependent default string form;
        /// two calls within the same second give the same text.
        /// </summary>
        public string FnameRandom()
        {
        
            DateTime thedate = DateTime.Now;
            return "" + thedate;
        }

        /// <summary>
        /// Returns "300" when DbName resolves outside the backup folder or the file is absent. On
        /// success it returns DbName combined with "bak"+DbName. On any exception inside the try it
        /// returns the backup path of the "bak" file followed by an "&amp;ERR:" message.
        /// </summary>
        public string UpdateWltPicDatabases(string DbName, string EditionName)
        {
            string ret = "300";

            string APPBasePath;
            SQLiteConnection.ClearAllPools();
            // Only the returned file name is used, to derive the temp folder; the out value is
            // replaced on the next line.
            string myFilename = UpdateDatabase.FindFileNameInZIP(EditionName + ".zip", "config.ini", out APPBasePath);

            
            APPBasePath = ConfigOperation.GetInstance(DbName, EditionName).GetConfig(@"GetFileDatebase", "DownLoadFilePath");
            // The backup folder is a DataBaseBak sibling of the configured download file, e.g.
            // C:\App\Data\x.db gives C:\App\Data\DataBaseBak\.
            APPBasePath = Path.GetDirectoryName(APPBasePath) + @"\DataBaseBak\";
            string sourceFileName = Path.Combine(APPBasePath, DbName);
            bool tthandle = File.Exists(Path.Combine(sourceFileName, DbHelperSQL.connectionDataTable_1));
            // Runs before any copy, so a name such as ..\other.db that resolves outside the backup
            // folder produces "300" and touches nothing.
            if (!IsInsideFolder(APPBasePath, DbName) || !File.Exists(sourceFileName))
                return ret;

            string APPBaseTempPath;
            // Drops the last 11 characters of the found name; a name shorter than 11 characters
            // throws here, outside the try.
            APPBaseTempPath = myFilename.Substring(0,  myFilename.Length - 11) + @"\DataBaseTemp\";
            if (!Directory.Exists(APPBaseTempPath))
            {
                Directory.CreateDirectory(APPBaseTempPath);
            }
            string targetFileName = Path.Combine(APPBaseTempPath, DbName);
            string err = string.Empty;

            try
            {
                System.IO.File.Copy(Path.Combine(APPBasePath, DbName), Path.Combine(APPBaseTempPath, DbName), true);
                System.IO.File.Copy(Path.Combine(APPBasePath, "bak" + DbName), Path.Combine(APPBaseTempPath, "bak" + DbName), true);

                // When targetFileName is rooted, Path.Combine returns it unchanged, so this points
                // at the copy in the temp folder.
                FileInfo fileInfo = new FileInfo(Path.Combine(APPBasePath, targetFileName));
                string[] aarage = new string[2];
                aarage[0] = Path.Combine(APPBasePath, DbName);
                // The copy made above is deleted so that ZIP can write to that path; only the
                // first slot of aarage is filled.
                File.Delete(fileInfo.FullName);

                ZipOperation.ZIP(fileInfo.FullName, aarage, "");

                // ZipFile then overwrites the same temp path with a stored zip of the source; a
                // false result becomes an IOException and takes the catch branch.
                bool bl = ZipFile(Path.Combine(APPBasePath, DbName),
                    Path.Combine(APPBaseTempPath, DbName), out err);
                if (!bl)
                    throw new IOException(err);

                return Path.Combine(DbName, "bak" + DbName);
            }
            catch (Exception)
            {

                return Path.Combine(APPBasePath + @"DataBaseBak\", "bak" + DbName) + "&ERR:网络原因无法获取完整数据，请重新获取！";
            }

        }

        /// <summary>
        /// Returns early with the prefixed file name when the timestamps in the view say the last
        /// rebuild is recent. Otherwise it copies and zips the database and runs
        /// UpdateDatabaseTable and UpdateDatebase. It then restamps the view and returns the
        /// extracted myFilename, or an "ERR:" string on failure.
        /// </summary>
        public string UpdateWltDatabases(string DbName, string EditionName)
        {
            lock (LockObj)
            {
                string ret = "000";
                double ttt = -1.0;
                System.Data.DataTable ExitTableOrNot;
                string entireTableName = "V_XX_ZP_ZC_ImageRelation_CY";
                ExitTableOrNot = DbHelperSQL.GetInstance(DbName).ExecuteDataTable("SELECT * FROM sqlite_master WHERE  tbl_name like '" + entireTableName + "' and type='view'");
                if (ExitTableOrNot.Rows.Count > 0)
                {
                    try
                    {
                        // Cuts text out of the view's CREATE statement, starting just past the
                        // quoted view name. The view name is 27 characters, so the offsets are +33
                        // and -38. Any failure leaves ret at "000".
                        ret = DbHelperSQL.GetInstance(DbName).ExecuteScalar("select substr(sql , instr(sql,'\"" + entireTableName + "\"')+" + (entireTableName.Length + 6) + ",instr(sql,'order by') - instr(sql,'Select')-" + (entireTableName.Length + 11) + ") SqliteTextTag " + " from sqlite_master Where type = 'view' and name = '" + entireTableName + "'");

                    }
                    catch
                    {
                    }
                }
                var currenttime = DateTime.Now;
                string thetime = (currenttime).ToString("yyyy-MM-dd HH:mm:ss");
                // Only values longer than five characters are parsed, so the default "000" leaves
                // ttt at -1. That is below 3, so the method returns early.
                if (ret.Length > 5)
                {
                    // Formatting now to seconds and parsing it back drops milliseconds; a stored
                    // time 2 seconds back gives ttt = 2 and an early return.
                    TimeSpan yuce = DateTime.Parse(thetime) - DateTime.Parse(ret);
                    ttt = yuce.TotalSeconds;
                }

                if ((ttt < 3))
                {
                    ret = DBxiwaFileName.ixverix + DbName;
                    return ret;
                }

                ret = "300";


                string APPBasePath;
                SQLiteConnection.ClearAllPools();
                string myFilename = null;


                APPBasePath = ConfigOperation.GetInstance(DbName, EditionName).GetConfig(@"GetFileDatebase", "DownLoadFilePath");
                List<string> theList = new List<string>();
                ExitTableOrNot = DbHelperSQL.GetInstance(DbName).ExecuteDataTable("SELECT * FROM sqlite_master WHERE  tbl_name like '" + entireTableName + "' and type='view'");
                if (ExitTableOrNot.Rows.Count > 0)
                {
                    try
                    {
                        // Reads 19 characters, the length of a yyyy-MM-dd HH:mm:ss value, starting
                        // 12 past the first "imagefile" in the view SQL, and keeps all but the
                        // last five.
                        ret = DbHelperSQL.GetInstance(DbName).ExecuteScalar("select distinct substr(sql, instr(sql,'imagefile')+12,19)  from sqlite_master where type = 'view' and name = '" + entireTableName + "'");
                        myFilename = ret.Substring(0, ret.Length - 5);
                    }
                    catch
                    { }
                }
                DateTime mytime2;
                mytime2 = DateTime.Now;
                currenttime = DateTime.Now;
                thetime = mytime2.ToString("yyyy-MM-dd HH:mm:ss");
                // When myFilename stays null, ttt keeps the first age, which is at least 3 here;
                // an age of 3 to 9 seconds then returns on the next check.
                if (myFilename != null && myFilename.Length > 5)
                {
                    TimeSpan yucemytime = DateTime.Parse(currenttime.ToString("yyyy-MM-dd HH:mm:ss")) - DateTime.Parse(myFilename);
                    ttt = yucemytime.TotalSeconds;
                }
                if (ttt < 10)
                {
                    ret = Path.Combine(DbName, DBxiwaFileName.ixverix + DbName);
                    return ret;
                }


                ret = "000";
                // Same DataBaseBak derivation as in UpdateWltPicDatabases; the same folder check
                // follows before any file is touched.
                APPBasePath = Path.GetDirectoryName(APPBasePath) + @"\DataBaseBak\";
                {
                    string sourceFileName = Path.Combine(APPBasePath, DbName);
                    bool tthandle = File.Exists(Path.Combine(sourceFileName, DbHelperSQL.connectionDataTable_1));
                    if (!IsInsideFolder(APPBasePath, DbName) || !File.Exists(sourceFileName))

                        return "ERR:文件不存在无法获取数据,请重新获取！";
                    string tt = AES.GetTechCode();
                    string APPBaseTempPath;
                    // The temp folder comes from AES.GetTechCode minus its last 11 characters, so
                    // a shorter code throws before the try.
                    APPBaseTempPath = tt.Substring(0, tt.Length - 11) + @"\DataBaseTemp\";
                    if (!Directory.Exists(APPBaseTempPath))
                    {
                        Directory.CreateDirectory(APPBaseTempPath);
                    }
                    string targetFileName = Path.Combine(APPBaseTempPath, DbName);
                    string targetupdateFileName = Path.Combine(APPBaseTempPath, DBxiwaFileName.ixverix + DbName);

                    try
                    {
                        // Called twice with different markers; the second call receives the first
                        // call's result combined with the backup folder.
                        targetupdateFileName = UpdateDatabase.GetDBToTemp(Path.Combine(APPBasePath, targetupdateFileName), DbName, "\r\nFileTemp0xiwa");
                        targetupdateFileName = UpdateDatabase.GetDBToTemp(Path.Combine(APPBasePath, targetupdateFileName), DbName, "\r\nFiletemp");

                        FileInfo fileInfo = new FileInfo(Path.Combine(APPBasePath, targetupdateFileName));
                        string[] aarage = new string[2];
                        aarage[0] = Path.Combine(APPBasePath, DbName);

                        File.Delete(fileInfo.FullName);
                        ZipOperation.ZIP(fileInfo.FullName, aarage, "");

                        string myreduplicate;

                        // The result here is not checked; the UpdateDatebase call below decides
                        // whether to go on, and a false result returns "000".
                        bool bl = UpdateDatabase.UpdateDatabaseTable(DbName,
                        Path.Combine(APPBasePath, DbName),
                        Path.Combine(APPBasePath, targetupdateFileName),
                        EditionName,
                        DbName, myFilename, EditionName,
                        "",
                        "",
                        DbHelperSQL.GetInstance(DbName),
                        out myreduplicate);
                        if (!UpdateDatabase.UpdateDatebase(EditionName, DbName, myFilename, Path.Combine(APPBasePath, targetupdateFileName), DbHelperSQL.GetInstance(DbName)))
                        {

                            return ret;
                        }

                        int i = DbHelperSQL.GetInstance(DbName).ExecuteSql("Delete from SqliteDatabase where Edition like 'oldimage_*'");

                        try
                        {
                            // Runs only after UpdateDatebase succeeded; any exception in this
                            // block skips the restamp and falls to the "&ERR:" return below.
                            ZipOperation.ZIP(Path.Combine(APPBasePath, targetupdateFileName), Path.Combine(APPBasePath, targetFileName), DbName);

                            ZipOperation.ZIP(Path.Combine(APPBasePath, targetupdateFileName), Path.Combine(APPBasePath, targetFileName), myFilename);

                            FileInfo temp = new FileInfo(Path.Combine(APPBasePath, targetupdateFileName));
                            string[] a = new string[2];
                            a[0] = Path.Combine(APPBasePath, DbName);
                            // The same delete-then-zip sequence as above, so the output path is
                            // free when ZIP writes it.
                            File.Delete(temp.FullName);
                            ZipOperation.ZIP(temp.FullName, a, "");


                            string newfiletemp;
                            bool newbl = UpdateDatabase.UpdateDatabaseTable(DbName,
                       Path.Combine(APPBasePath, DbName),
                      Path.Combine(APPBasePath, targetupdateFileName),
                       EditionName,
                       DbName, myFilename, EditionName,
                       "",
                       "",
                      DbHelperSQL.GetInstance(DbName),
                       out newfiletemp);


                            DateTime thedate = DateTime.Now;
                            // "where 1>0" matches every row; each row gets the hash of the current
                            // time text, and that hash can differ between process runs.
                            int updateret = DbHelperSQL.GetInstance(DbName).ExecuteSqlInsertImg("update " + entireTableName + " set SqliteTextTag = " + thedate.ToString().GetHashCode() + " where 1>0");
                            return myFilename;
                        }
                        catch
                        {
                        }
                        {
                            // Reached only when the inner zipping block threw.
                            return DbName + "&ERR:网络原因无法获取完整数据，请重新获取！";
                        }


                    }
                    catch (Exception ex)
                    {//异常时删除更新过程中产生的无关的文件                        
                        // APPBasePath ends in a separator, so the first GetDirectoryName yields
                        // the DataBaseBak folder and the second yields its parent. Only files
                        // directly in that parent are listed.
                        string[] filepath = Directory.GetFiles(Path.GetDirectoryName(Path.GetDirectoryName(APPBasePath)));
                        for (int i = 0; i < filepath.Length; i++)//获得附目录和子目录信息
                        {
                            FileInfo fileinfo = new FileInfo(filepath[i]);
                            DateTime CTime = Directory.GetCreationTime(fileinfo.FullName);

                            // Deletes only files created more than ten minutes before now; delete
                            // failures are swallowed so cleanup continues.
                            TimeSpan cresttime = DateTime.Now - DateTime.Parse(CTime.ToString("yyyy-MM-dd HH:mm:ss"));

                            if (cresttime.TotalMinutes > 10)
                            {
                                try
                                {
                                    File.Delete(fileinfo.FullName);
                                }
                                catch { }
                            }
                        }
                        try
                        {
                            // Starts the prefixed file inside the DataBaseBak folder and passes it
                            // the path of DbName in that folder. It then repeats the zip, table
                            // update and restamp from the main path.
                            Process.Start(Path.Combine(Path.GetDirectoryName(APPBasePath), DBxiwaFileName.ixverix + DbName), Path.GetDirectoryName(APPBasePath) + @"\" + DbName);
                            FileInfo temp = new FileInfo(Path.Combine(APPBasePath, targetupdateFileName));
                            string[] a = new string[2];
                            a[0] = Path.Combine(APPBasePath, DbName);
                            File.Delete(temp.FullName);
                            ZipOperation.ZIP(temp.FullName, a, "");

                            string newfiletemp;
                            bool newbl = UpdateDatabase.UpdateDatabaseTable(DbName,
                       Path.Combine(APPBasePath, DbName),
                      Path.Combine(APPBasePath, targetupdateFileName),
                       EditionName,
                       DbName, myFilename, EditionName,
                       "",
                       "",
                      DbHelperSQL.GetInstance(DbName),
                       out newfiletemp);
                            DateTime thedate = DateTime.Now;
                            int i = DbHelperSQL.GetInstance(DbName).ExecuteSqlInsertImg("update " + entireTableName + " set SqliteTextTag = " + thedate.ToString().GetHashCode() + " where 1>0");
                            return myFilename;
                        }
                        catch
                        {
                        }
                        // Final failure result: the temp path, an error message and the full
                        // exception text.
                        return targetupdateFileName + "&ERR:更新失败，请重新获取数据！" + ex.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Uses a fixed myFilename and a base folder derived from AES.GetTechCode. The
        /// UpdateDatabaseTable result is ignored, and the return value comes from
        /// UpdatePicCYForTables.
        /// </summary>
        public object GetWltCYDatabase(string EditionName, string xiwamaxtime, string xiwamaxnumber, string Table, string DbName)
        {

            string myFilename = "78150017";

            string APPBasePath;
            
            string tt = AES.GetTechCode();
            APPBasePath = tt.Substring(0, tt.Length - 11) + @"\";

            bool bl = UpdateDatabase.UpdateDatabaseTable(DbName,
                        APPBasePath,
                        Path.Combine(APPBasePath, DbName),
                        wltCYtablename,
                        DbName,
                        myFilename,
                        EditionName,
                        "",
                "DBSSBBTempCY");
            return DatabaseConnectionDictionaryData.GetInstance().UpdatePicCYForTables(EditionName, DbName, xiwamaxtime, xiwamaxnumber, Table);

        }

        /// <summary>
        /// Wraps the view SQL text from the class's other part as a subquery and filters it by
        /// ptypeid, optionally by an ordernumber prefix.
        /// </summary>
        public DataTable GetPTypeImage(string dbname, string EditionName, string ptypeid, string nubcount)
        {

            string aString = string.Empty;
            // A null nubcount passes this test; escaping then yields null, and concatenation gives
            // "like '%'", which matches every non-null ordernumber.
            if (nubcount != "")
            {
                aString = "  and ordernumber like '" + EscapeSqlText(nubcount) + "%'";
            }

            string sqlstring = "Select filename from (" + V_XX_ZP_ZC_ImageRelation_CY_WltSqliteTableSqlpic + ") Where Ptypeid='" + EscapeSqlText(ptypeid) + "' " + aString;

            DataTable ExitTableOrNot;
            ExitTableOrNot = DbHelperSQL.GetInstance(dbname).ExecuteDataTable(sqlstring);
            return ExitTableOrNot;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL string literal; null passes
        /// through as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Compares full paths case-insensitively after adding a trailing separator. With base
        /// C:\A, the name x.db gives C:\A\x.db, which passes, while ..\AB\x.db gives C:\AB\x.db,
        /// which fails because the separator blocks prefix matches on sibling names.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string name)
        {
            string basePath = Path.GetFullPath(baseFolder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(baseFolder, name));
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads two files beside the entry assembly and maps character 4 to 255 in each. It takes
        /// the text starting 13 characters past the first "::_" and returns it when both tails have
        /// equal string hashes, otherwise "". If "::_" is absent, IndexOf gives -1, so the tail
        /// starts at index 12.
        /// </summary>
        private string readataVirual()
        {
            var filePathsrc = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + @"\" + "2.temp";
            char[] charx = { (char)4 };
            string src = File.ReadAllText(filePathsrc).Replace(charx[0], (char)255);
            var filePath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location) + @"\" + "fenrizaConfig.txt";
            char[] chary = { (char)4 };
            string dst = File.ReadAllText(filePath).Replace(chary[0], (char)255);

            int srcindex = src.IndexOf("::_") + 3;
            int dstindex = dst.IndexOf("::_") + 3;

            string srccc = src.Substring(srcindex + 10);
            string dstcc = dst.Substring(dstindex + 10);
            if (srccc.GetHashCode() == dstcc.GetHashCode())
            {
                return srccc;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Writes a zip with one entry, named after the source file, to zipFilePath and overwrites
        /// any existing file. It returns false with a message for an empty path, or with the
        /// exception text when anything throws.
        /// </summary>
        public bool ZipFile(string FilePath, string zipFilePath, out string err)
        {
            err = "";
            if (FilePath == string.Empty)
            {
                err = "ERR1007:所要压缩的文件不能为空";
                return false;
            }
            try
            {
                using (ZipOutputStream s = new ZipOutputStream(File.Create(zipFilePath)))
                {
                    // Level 0 stores the data without compression.
                    s.SetLevel(0);
                    byte[] buffer = new byte[4096];
                    ZipEntry entry = new ZipEntry(Path.GetFileName(FilePath));
                    entry.DateTime = DateTime.Now;
                    s.PutNextEntry(entry);
                    using (FileStream fs = File.OpenRead(FilePath))
                    {
                        int sourceBytes;
                        do
                        {
                            // The last pass reads 0 bytes and writes nothing before the loop ends.
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            s.Write(buffer, 0, sourceBytes);
                        } while (sourceBytes > 0);
                    }
                    // Finish writes the zip's central directory, without which the archive cannot
                    // be read.
                    s.Finish();
                    s.Close();
                }

            }
            catch (Exception ex)
            {
                err = ex.ToString();
                return false;
            }
            return true;
        }
    }

    
}
