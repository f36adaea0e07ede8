using System;
using System.Data;
using System.IO;
using System.Linq;
using CalmeVik;
using CalmeVik.PubClass;
using DBUtility.WEBEditionName;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Tests of the server manager's settings files, install steps and edition lists.
    /// </summary>
    public class ServerManagerTests
    {
        [Fact]
        public void XmlSettingsStoreReadsAndWritesAPathKeyOfConfigXml()
        {
            string file = AppDomain.CurrentDomain.BaseDirectory + "config.xml"; // where XmlSettingsStore looks
            // An existing config.xml is kept and written back in finally. If there was none, the
            // one written here is deleted.
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                File.WriteAllText(file, "<update><sqlserverip>127.0.0.1</sqlserverip><sqluser>sa</sqluser></update>");
                Assert.Equal("127.0.0.1", XmlSettingsStore.GetXml("/update/sqlserverip", "config.xml"));
                // UpdateXml reports true when the node exists and the value is saved. The next
                // read must then see "admin".
                Assert.True(XmlSettingsStore.UpdateXml("/update/sqluser", "admin", "config.xml"));
                Assert.Equal("admin", XmlSettingsStore.GetXml("/update/sqluser", "config.xml"));
            }
            finally
            {
                if (kept == null) File.Delete(file); else File.WriteAllText(file, kept);
            }
        }

        // 启动版本 and a new account set run the install steps of the shipped file on the account set's database: they
        // give the version rows that Frm_AddZT.CreateTable compares with this program's, and the user admin.
        [Fact]
        public void InstallStepsOfTheShippedFileGiveTheVersionRowsAndTheAdmin()
        {
            StandIn.EnsureStarted();
            // A new database per run, so the install starts with no version tables.
            string db = "Zt" + Guid.NewGuid().ToString("N");
            // This sets a static connection string that later code in the same process also uses.
            Maticsoft.DBUtility.DbHelperSQL.connectionString = "Data Source=127.0.0.1," + StandIn.Port + ";Initial Catalog=" + db + ";User ID=sa;Password=standin;Encrypt=False";
            // The path climbs four folders from the test output to the data folder of the server
            // manager's Debug build, so it depends on that folder layout.
            PubClass.SqliteFileData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../002_CalmeVik/bin/Debug/Data/WlgjSqlite.sdb");
            var install = new WlgjBLL.Install();
            // Before the install steps run, GetTableInstall must report false.
            Assert.False(install.GetTableInstall());
            Assert.True(install.SQLInstallTable("EVTAVIA") && install.SQLTableInstallData(db, "1.0", "标准版", "ERPV3IITop91", "EVTAVIA"));
            Assert.True(install.GetTableInstall());
            DataTable rows = install.GetSqlProcedure_SerEdition();
            // Two version rows in this order. The SysName values are the version "1.0" and the
            // edition argument passed to SQLTableInstallData above.
            Assert.Equal(new[] { "填坑/莱洛:1.0", "赛梓杭/药宇辰:标准版" }, rows.Rows.Cast<DataRow>().Select(r => r["SqlServer"] + ":" + r["SysName"]));
            Assert.Equal("admin", PubLogin.GetLoginUser().Rows[0]["WloginName"]);
        }

        // Saving the database settings creates the server manager's own database SqlDB where the server lacks it.
        [Fact]
        public void CreateSqlDataCreatesTheDatabaseSqlDB()
        {
            StandIn.EnsureStarted();
            // Pooling=false makes every connection close for real when disposed, so none stays
            // open on master between steps.
            Maticsoft.DBUtility.DbHelperSQL.connectionStringtext = "Data Source=127.0.0.1," + StandIn.Port + ";Initial Catalog=master;User ID=sa;Password=standin;Encrypt=False;Pooling=false";
            InstallData.CreateSqlData(Path.GetTempPath());
            // sysdatabases counts the database by name, and the count must be "1" once SqlDB
            // exists.
            Assert.Equal("1", Maticsoft.DBUtility.DbHelperSQL.Querytest("select COUNT(name) from master.dbo.sysdatabases where name='SqlDB'").Tables[0].Rows[0][0].ToString());
        }

        // The add dialog lists the editions by type, each one an edition that the web edition factory creates.
        [Fact]
        public void AddDialogListsTheEditionsOfTheWebEditionFactory()
        {
            // A new SQLite file name per run, so nothing from an earlier run is read.
            PubClass.sqlitedb = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            var set = new SetIntercalate();
            Assert.Contains("ERPV3IISolrarel", set.GetListData("select * from [Edition_type]").Rows.Cast<DataRow>().Select(r => r["CodeDescribe"]));
            var names = set.GetTypeListData("select * from Edition_name where type ='ERPV3IISolrarel'").Rows.Cast<DataRow>().Select(r => (string)r["Uidentity"]).ToList();
            Assert.Contains("ERPV3IITop91", names);
            // Every name the dialog lists must be one the factory can create. Otherwise a listed
            // edition would have nothing to run.
            Assert.All(names, n => Assert.NotNull(WEBEditionNameManger.getPhoneInterfaceVersion(n)));
        }

        // The restore stores the chosen database (type "Virtual") where 设为当前局点 stores it (".\\VirtualPath.Config").
        [Fact]
        public void RestoreStoresItsDatabaseInVirtualPathConfig()
        {
            string file = AppDomain.CurrentDomain.BaseDirectory + "VirtualPath.Config"; // where XmlSettingsFile looks
            string shipped = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VirtualPath.Config"));
            File.WriteAllText(file, shipped);
            try
            {
                // The write names the file by its type "Virtual" and the read by its relative
                // path. Both must land on the same VirtualPath.Config.
                Assert.True(CalmeVik.Code.XmlSettingsFile.UpdateXml("//appSettings//SqlDbs", "ZT002", "Virtual"));
                Assert.Equal("ZT002", CalmeVik.Code.XmlSettingsFile.GetXml("//appSettings//SqlDbs", @".\\VirtualPath.Config"));
                // The raw file text is checked too, so the value must be saved to disk and not
                // only cached.
                Assert.Contains("<SqlDbs>ZT002</SqlDbs>", File.ReadAllText(file));
            }
            finally
            {
                // The file is written back in finally, so later runs read the same content.
                File.WriteAllText(file, shipped);
            }
        }
    }
}
