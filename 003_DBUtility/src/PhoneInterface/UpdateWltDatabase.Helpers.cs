using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace DBUtility.PhoneInterface
{
    // Helpers that UpdateWltDatabase.cs calls by these names. The phone-database update tool they come from
    // (its settings file, file names, view SQL and table steps) is not part of this source.
    public partial class UpdateWltDatabase
    {
        /// <summary>
        /// Every placeholder below throws when reached. ZIP(string, string[], string) is the only
        /// member that does work.
        /// </summary>
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException(name + " is not part of this source."); }

        static string wltCYtablename { get { throw Hidden("The table list wltCYtablename"); } }
        static string V_XX_ZP_ZC_ImageRelation_CY_WltSqliteTableSqlpic { get { throw Hidden("The SQL text V_XX_ZP_ZC_ImageRelation_CY_WltSqliteTableSqlpic"); } }

        static class DBxiwaFileName
        {
            public static string ixverix { get { throw Hidden("The file-name prefix DBxiwaFileName.ixverix"); } }
        }

        sealed class ConfigOperation
        {
            public static ConfigOperation GetInstance(string dbName, string editionName) { throw Hidden("The settings file of ConfigOperation"); }
            public string GetConfig(string section, string key) { throw Hidden("The settings file of ConfigOperation"); }
        }

        sealed class DatabaseConnectionDictionaryData
        {
            public static DatabaseConnectionDictionaryData GetInstance() { throw Hidden("The picture lists of DatabaseConnectionDictionaryData"); }
            public object UpdatePicCYForTables(string editionName, string dbName, string maxTime, string maxNumber, string table) { throw Hidden("The picture lists of DatabaseConnectionDictionaryData"); }
        }

        static class UpdateDatabase
        {
            public static string FindFileNameInZIP(string zipName, string fileName, out string basePath) { throw Hidden("Where UpdateDatabase.FindFileNameInZIP looks"); }
            public static string GetDBToTemp(string path, string dbName, string tag) { throw Hidden("The step UpdateDatabase.GetDBToTemp"); }
            public static bool UpdateDatebase(string editionName, string dbName, string fileName, string path, DbHelperSQL db) { throw Hidden("The step UpdateDatabase.UpdateDatebase"); }
            public static bool UpdateDatabaseTable(string dbName, string source, string target, string tables, string name, string fileName, string editionName, string a, string b, DbHelperSQL db, out string result) { throw Hidden("The step UpdateDatabase.UpdateDatabaseTable"); }
            public static bool UpdateDatabaseTable(string dbName, string source, string target, string tables, string name, string fileName, string editionName, string a, string b) { throw Hidden("The step UpdateDatabase.UpdateDatabaseTable"); }
        }

        static class ZipOperation
        {
            /// <summary>Packs the given files (empty places skipped) into the archive, under their own names; a password when one is given.</summary>
            public static void ZIP(string zipPath, string[] files, string password)
            {
                // File.Create replaces any archive already at zipPath. Disposing the
                // ZipOutputStream finishes the archive and closes the file.
                using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipPath)))
                {
                    // The password is set before the first entry so that every entry is encrypted.
                    // With null or "" the archive is plain.
                    if (!string.IsNullOrEmpty(password)) zip.Password = password;
                    foreach (string f in files)
                    {
                        // Null or empty places in files are skipped without error.
                        if (string.IsNullOrEmpty(f)) continue;
                        // Entries are flat: only the file name is kept. Two files with the same
                        // name from different folders give two entries with one name.
                        zip.PutNextEntry(new ZipEntry(Path.GetFileName(f)));
                        using (FileStream fs = File.OpenRead(f)) fs.CopyTo(zip);
                    }
                }
            }

            /// <summary>
            /// Throws on every call.
            /// </summary>
            public static void ZIP(string zipPath, string source, string entryName) { throw Hidden("How ZipOperation.ZIP(" + entryName + ") packs one file"); }
        }
    }
}
