using System;
using System.Data;
using System.Linq;
using DBUtility;
using DBUtility.WEBEditionName;
using Xunit;

namespace BackEnd.Tests
{
    public class WebEditionTests
    {
        [Fact]
        public void EditionFromTheFactoryReadsTheCustomersAlarmSettings()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('CusAlarmSetting') IS NOT NULL DROP TABLE CusAlarmSetting");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE CusAlarmSetting (BTypeID nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO CusAlarmSetting (BTypeID) VALUES (N'B01'), (N'B01'), (N'B02')");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess2");
            Assert.Same(edition, WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess2"));
            DataTable table = edition.CheckCusPtypeAlarmSet("B01", "BackEndTests");
            Assert.Equal(2, table.Rows.Count);
        }

        [Fact]
        public void ErpV3EditionReadsTheDealerUserPowerSetting()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('tb_DealerUserPower') IS NOT NULL DROP TABLE tb_DealerUserPower");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE tb_DealerUserPower (SetCode int, SetValue nvarchar(10))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO tb_DealerUserPower VALUES (10, N'0'), (11, N'1')");
            Assert.Equal("1", WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel").IsDealerUserPower("BackEndTests"));
        }

        [Fact]
        public void ErpA8CustomerExportGivesAnEmptyTableForARefusedName()
        {
            StandIn.EnsureStarted();
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("ERPA8Solrarel");
            Assert.Empty(edition.GetExcelData("", "x';delete", "", "BackEndTests").Rows);
            // Unfiltered, its given statement reaches the database, which refuses it: the outer select names columns its derived table lacks.
            Assert.Throws<System.Data.SqlClient.SqlException>(() => edition.GetExcelData("", "", "", "BackEndTests"));
        }

        [Fact]
        public void FactoryCreatesEveryEditionByItsClassNameAndNothingElse()
        {
            var editions = typeof(BaseWEBEditionName).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(BaseWEBEditionName)) && !t.IsAbstract && !t.IsNested).ToList();
            Assert.Contains(editions, t => t.Name == "ERPV3IISolrarel");
            foreach (Type type in editions)
                Assert.IsType(type, WEBEditionNameManger.getPhoneInterfaceVersion(type.Name));
            Assert.Null(WEBEditionNameManger.getPhoneInterfaceVersion("NoSuchEdition"));
            Assert.Null(WEBEditionNameManger.getPhoneInterfaceVersion("WEBEditionNameManger"));
        }
    }
}
