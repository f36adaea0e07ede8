using System.Data;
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
        public void FactoryGivesNoEditionForANameThatIsNoEditionClass()
        {
            Assert.Null(WEBEditionNameManger.getPhoneInterfaceVersion("NoSuchEdition"));
            Assert.Null(WEBEditionNameManger.getPhoneInterfaceVersion("WEBEditionNameManger"));
        }
    }
}
