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

        [Fact]
        public void WebEditionDeletesACustomerNodeWithItsChildren()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('Btypelode') IS NOT NULL DROP TABLE Btypelode");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Btypelode (num nvarchar(20), parentnum nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Btypelode VALUES (N'L1', N''), (N'L2', N'L1'), (N'L3', N'L9')");
            Assert.Equal(2, WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess").DeleteBtypeLode("L1", "BackEndTests"));
            Assert.Equal(1, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT COUNT(*) FROM Btypelode")));
        }

        [Fact]
        public void SyraNixDealerNoticesAreFilteredByTitleAndDate()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('Notices') IS NOT NULL DROP TABLE Notices");
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('NoticeImages') IS NOT NULL DROP TABLE NoticeImages");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Notices (NoticeID nvarchar(20), NoticeTypeID nvarchar(20), Title nvarchar(50), BeginDate datetime, EndDate datetime, IsTop int, CreateTime datetime, Contents nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE NoticeImages (NoticeID nvarchar(20), FileContent nvarchar(50), CreateTime datetime)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Notices VALUES (N'T1', N'MobileDealerMsg', N'Spring sale', '2024-05-01 00:00:00', '2024-05-31 00:00:00', 0, '2024-04-20 10:00:00', N'a'), (N'T2', N'MobileDealerMsg', N'Price list', '2024-05-01 00:00:00', '2024-05-31 00:00:00', 0, '2024-04-21 10:00:00', N'b')");
            int count = 0;
            DataTable table = WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81").DealersNoticesList(1, 10, ref count, "2024-05-01", "", "sale", "BackEndTests");
            Assert.Equal(1, count);
            Assert.Equal("T1", table.Rows.Cast<DataRow>().Single()["NoticeID"]);
        }
    }
}
