using System;
using System.IO;
using CalmeVik.PubClass;
using Xunit;

namespace BackEnd.Tests
{
    public class ServerManagerTests
    {
        [Fact]
        public void XmlSettingsStoreReadsAndWritesAPathKeyOfConfigXml()
        {
            string file = AppDomain.CurrentDomain.BaseDirectory + "config.xml"; // where XmlSettingsStore looks
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                File.WriteAllText(file, "<update><sqlserverip>127.0.0.1</sqlserverip><sqluser>sa</sqluser></update>");
                Assert.Equal("127.0.0.1", XmlSettingsStore.GetXml("/update/sqlserverip", "config.xml"));
                Assert.True(XmlSettingsStore.UpdateXml("/update/sqluser", "admin", "config.xml"));
                Assert.Equal("admin", XmlSettingsStore.GetXml("/update/sqluser", "config.xml"));
            }
            finally
            {
                if (kept == null) File.Delete(file); else File.WriteAllText(file, kept);
            }
        }
    }
}
