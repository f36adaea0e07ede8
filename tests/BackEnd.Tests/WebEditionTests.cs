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
        public void WebEditionDeletingAnAutoCheckInPersonLeavesTheOthers()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('Sys_Basic') IS NOT NULL DROP TABLE Sys_Basic");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Sys_Basic (onoff nvarchar(50), FKID nvarchar(20), position nvarchar(20), FKID1 nvarchar(20), name nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Sys_Basic VALUES (N'S_hour (7)', N'', N'0', N'1', N'S_hour (Li)'), (N'S_hour (8)', N'', N'0', N'1', N'S_hour (Wang)')");
            Assert.Equal(1, WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess").DeleteAutoCheckInPerson("7", "0", "BackEndTests"));
            Assert.Equal("0", DbHelperSQL.GetSingle(null, "SELECT position FROM Sys_Basic WHERE onoff = N'S_hour (8)'"));
        }

        [Fact]
        public void WebEditionFindsATypeGroupWithTheSameCode()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('ACC_PtypeGroup') IS NOT NULL DROP TABLE ACC_PtypeGroup");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE ACC_PtypeGroup (ptype_id int, ptypeCode nvarchar(20), ptypeName nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO ACC_PtypeGroup VALUES (1, N'A01', N'Fruit')");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess").InsertCheckPtypeCode("A01", "Tea", "BackEndTests"));
        }

        [Fact]
        public void WebEditionRecordsThePeriodTypesOfABill()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('T_CY_PromoPtype') IS NOT NULL DROP TABLE T_CY_PromoPtype");
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('T_CY_PromoPtypeRecord') IS NOT NULL DROP TABLE T_CY_PromoPtypeRecord");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE T_CY_PromoPtype (Guid nvarchar(40), PtypeName nvarchar(20), BillNumberID nvarchar(20), Deleted int)");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE T_CY_PromoPtypeRecord (Guid nvarchar(40), PtypeName nvarchar(20), BillNumberID nvarchar(20), Deleted int, optype nvarchar(40))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO T_CY_PromoPtype VALUES (N'G1', N'Lunch', N'B1', 0)");
            Assert.Equal(1, ((WebEditionDataAccess)WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess")).SavePromoPtype("B1", "BackEndTests"));
        }

        [Fact]
        public void WebEditionReportsASavedDealerOfASiteAsSaved()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('BELRATOR_DEALERS') IS NOT NULL DROP TABLE BELRATOR_DEALERS");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE BELRATOR_DEALERS (opid nvarchar(20), KFID int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO BELRATOR_DEALERS VALUES (N'S1', 0)");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess").UpdateDealersData(new Model.Belrator_Register { KFID = "7" }, "S1", "BackEndTests"));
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

        [Fact]
        public void AlarmSetReaderListsTheSignInsOfALoginWithTheirShiftDifference()
        {
            StandIn.EnsureStarted();
            foreach (string table in new[] { "Tab_BtypeSignList", "Tab_Btype", "tab_EmployeeSchedule", "Tab_Etype", "Tab_AndroidConEtype" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Tab_BtypeSignList (Id int, TagId nvarchar(20), BtypeId nvarchar(20), KeyTime datetime, ManualTime datetime, accuracy float, ServerID nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Tab_Btype (Id nvarchar(20), BName nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE tab_EmployeeSchedule (Btypeid nvarchar(20), EtypeId nvarchar(20), JobNumber nvarchar(20), StartTime datetime, BeginTime datetime, EndTime datetime)");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Tab_Etype (Id nvarchar(20), EName nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Tab_AndroidConEtype (Btypeid nvarchar(20), Etypeid nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Tab_Btype VALUES (N'B1', N'Shop one')");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Tab_Etype VALUES (N'E1', N'Wang')");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO tab_EmployeeSchedule VALUES (N'B1', N'E1', N'J1', '2024-05-06 08:00:00', '2024-05-06 08:00:00', '2024-05-06 17:00:00')");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Tab_BtypeSignList VALUES (1, N'T1', N'B1', '2024-05-06 07:45:00', NULL, 5, N'S1')");
            int count = 0;
            DataTable table2 = WEBEditionNameManger.getPhoneInterfaceVersion("AlarmSetReader").GetBtypeSignList("L1", "", "", "", "", 0, 10, ref count, "BackEndTests", "", "");
            Assert.Equal(1, count);
            Assert.Equal(15.0.ToString("F1"), Convert.ToString(table2.Rows[0]["Diff1"]));
        }

        [Fact]
        public void AlarmSetReaderAddsAPermissionGroup()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('WLT_LIMITGROUP') IS NOT NULL DROP TABLE WLT_LIMITGROUP");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE WLT_LIMITGROUP (ID int IDENTITY, LimitCode nvarchar(20), LimitName nvarchar(50), Comments nvarchar(100), CreateDateTime datetime)");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("AlarmSetReader").AddLimitGroup("G01", "Sales", "", "BackEndTests"));
            Assert.Equal(1, Convert.ToInt32(DbHelperSQL.GetSingle(null, "select count(*) from WLT_LIMITGROUP where LimitName = N'Sales'")));
        }

        [Fact]
        public void AlarmSetReaderAttendanceStatisticsPageKeepsTheEmployeeFilter()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('Attendancestatistics') IS NOT NULL DROP TABLE Attendancestatistics");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Attendancestatistics (emp_code varchar(50), LastName nvarchar(50), Punchcarddate varchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Attendancestatistics VALUES ('E01', N'Li', '2024-03-01'), ('E02', N'Wang', '2024-03-02')");
            int count = 0;
            DataTable page = WEBEditionNameManger.getPhoneInterfaceVersion("AlarmSetReader").GetAttendanceStatisticsList("", "", "E01", 20, 1, ref count, "BackEndTests");
            Assert.Equal(1, count);
            Assert.Equal("E01", Assert.Single(page.Rows.Cast<DataRow>())["emp_code"]);
        }

        [Fact]
        public void AlarmSetReaderSavesTheAttendanceSettingsOfTheCurrentYearOnly()
        {
            StandIn.EnsureStarted();
            string lastYear = DateTime.Now.AddYears(-1).ToString("yyyy");
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('DynamicAttendanceSet') IS NOT NULL DROP TABLE DynamicAttendanceSet");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE DynamicAttendanceSet (recordid int IDENTITY(1,1), Week nvarchar(50), endTime1 nvarchar(10), endTime2 nvarchar(10), beginTime2 nvarchar(10), overtimetoDay nvarchar(10), changeovertoDay nvarchar(10), companyaddress nvarchar(100), companylat nvarchar(50), beginTime1 nvarchar(10), year nvarchar(4), m_year nvarchar(4), range nvarchar(10), IfUploadPhoto nvarchar(2), lat_long nvarchar(50), startdate nvarchar(20), enddate nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO DynamicAttendanceSet (Week, year, m_year) VALUES (N'1,2,3', N'" + lastYear + "', N'" + lastYear + "')");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("AlarmSetReader");
            Assert.True(edition.SaveAttendanceData("1,2,3,4,5", "08:30", "17:30", "12:00", "13:00", "18:00", "20:00", "Main Street 1", "30.1,120.2", "500", "1", "BackEndTests"));
            Assert.Equal("1,2,3,4,5", edition.GetAttendanceSetting("BackEndTests").Rows[0]["Week"]);
            Assert.True(edition.SaveAttendanceData("1,2,3,4,5,6", "09:00", "18:00", "12:00", "13:00", "18:30", "20:00", "Main Street 1", "30.1,120.2", "500", "1", "BackEndTests"));
            Assert.Equal("1,2,3,4,5,6", edition.GetAttendanceSetting("BackEndTests").Rows[0]["Week"]);
            Assert.Equal("1,2,3", DbHelperSQL.GetSingle(null, "SELECT Week FROM DynamicAttendanceSet WHERE m_year = '" + lastYear + "'"));
        }

        [Fact]
        public void AlarmSetReaderPagesTheGiftPromotionsByRowOffset()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('temp_tb_XK_promotion') IS NOT NULL DROP TABLE temp_tb_XK_promotion");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE temp_tb_XK_promotion (ID int, p_promotionID nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO temp_tb_XK_promotion VALUES (1, N'M1'), (2, N'M2'), (3, N'M3'), (4, N'M4'), (5, N'M5'), (6, N'M6'), (7, N'M7'), (8, N'M8')");
            int counts = 0;
            DataTable page = WEBEditionNameManger.getPhoneInterfaceVersion("AlarmSetReader").GetPromoGive("", "", "", "", "", 2, 4, ref counts, "BackEndTests");
            Assert.Equal(8, counts);
            Assert.Equal(new[] { 6, 5 }, page.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])).ToArray());
        }

        [Fact]
        public void DraviDexV40StoresTheImageThatUpdateImage2IsGiven()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('yinxiangb') IS NOT NULL DROP TABLE yinxiangb");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE yinxiangb (indexnum int, estate int, img_2 varbinary(max))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO yinxiangb (indexnum, estate) VALUES (1, 0)");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("DraviDexV40");
            Assert.Equal(1, edition.UpdateImage2(new byte[] { 1, 2, 3 }, "BackEndTests"));
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])DbHelperSQL.Query(null, "SELECT img_2 FROM yinxiangb").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void DraviDexV40LodePageHoldsEveryRowOfThePage()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('T_BaseTypeLode') IS NOT NULL DROP TABLE T_BaseTypeLode");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE T_BaseTypeLode (num int, LodeUserCode nvarchar(20), LodeName nvarchar(50), lodecomment nvarchar(50), etypename nvarchar(50), etypeid nvarchar(20), ParantNum int, cntvalue int, Aprice decimal(18,2))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO T_BaseTypeLode (num, LodeName) VALUES (1, N'A'), (2, N'B'), (3, N'C')");
            int count = 0;
            DataTable page = WEBEditionNameManger.getPhoneInterfaceVersion("DraviDexV40").GetTableBtypeLodeBysale(0, 10, ref count, "", "BackEndTests");
            Assert.Equal(3, count);
            Assert.Equal(3, page.Rows.Count);
        }

        [Fact]
        public void DraviDexSimpleCustomersAndHttpBillListRunOnPlainInput()
        {
            StandIn.EnsureStarted();
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("DraviDexV40");
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('Accounts') IS NOT NULL DROP TABLE Accounts");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Accounts (AccountId int, userid nvarchar(20), FullName nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Accounts VALUES (1, N'u1', N'Ann')");
            Assert.Equal("u1", edition.GetSimpleCustomeres("", "BackEndTests").Rows[0]["Value"]);
            Assert.Equal("Ann", edition.GetSimpleCustomeres("OldCustCode FullName", "BackEndTests").Rows[0]["Value"]);

            foreach (string table in new[] { "bill", "Bill_Text", "bcustomer", "ptable", "emp", "file_type_list", "CType" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE bill (id int, Row_Number int, b_cus int, myt_id int, emp_id int, b_wtype int, B_date nvarchar(10))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Bill_Text (bid int, textvalue nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE bcustomer (c_cod int)");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE ptable (ID int, myt_id int)");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE emp (emp_id int, c_name nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE file_type_list (id int, load_all_name nvarchar(20), accessories nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE CType (ID int, cID int, cType nvarchar(20), cClass nvarchar(20))");
            for (int i = 1; i <= 12; i++)
                DbHelperSQL.ExecuteSql(null, "INSERT INTO bill (id, Row_Number, myt_id) VALUES (" + i + ", " + i + ", " + (i % 2 + 1) + ")");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO CType (ID, cID) VALUES (1, 1)");
            int count = 0;
            // page is the offset of the first row: the first page holds bills 1 to 10; a type filter narrows both queries.
            Assert.Equal(Enumerable.Range(1, 10), edition.GetHttpBillindex("", "", "", 10, 0, ref count, "BackEndTests").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["bid"])));
            Assert.Equal(new[] { 2, 4, 6, 8, 10 }, edition.GetHttpBillindex("1", "", "", 10, 0, ref count, "BackEndTests").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["bid"])));
            Assert.Equal(6, count);
        }

        [Fact]
        public void DraviDexV40ImageDetailOfACustomerListsItsJobsOfTheChosenWorkFlag()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('BTYPE') IS NOT NULL DROP TABLE BTYPE");
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('APPTABLE') IS NOT NULL DROP TABLE APPTABLE");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE BTYPE (BTYPEID nvarchar(20), FULLNAME nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE APPTABLE (LABNO nvarchar(20), BTYPEID nvarchar(20), WORKFLAG int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO BTYPE VALUES (N'B1', N'Shop one')");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO APPTABLE VALUES (N'L1', N'B1', 0), (N'L2', N'B1', 1)");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("DraviDexV40");
            // choosetype "1" lists the jobs of work flag 0, any other choice those of work flag 1.
            Assert.Equal("L1", Assert.Single(edition.GetImageByCusDETAIL("B1", "1", "BackEndTests").Rows.Cast<DataRow>())["LABNO"]);
            Assert.Equal("L2", Assert.Single(edition.GetImageByCusDETAIL("B1", "2", "BackEndTests").Rows.Cast<DataRow>())["LABNO"]);
        }

        [Fact]
        public void DraviDexV40AddingAGroupKeepsTheRightsOfTheGroupWhoseIdIsItsCode()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".db");
            string db = "Data Source=" + file;
            try
            {
                SQLiteHelper.ExecuteNonQuery(db, "create table AQXT_LimitGroup (id integer primary key, limitCode text, limitName text, comment text, stateId integer, createTime text)");
                SQLiteHelper.ExecuteNonQuery(db, "create table AQXT_RightsGroupLimit (limitGroupId integer, rightsGroupId integer, stateId integer)");
                SQLiteHelper.ExecuteNonQuery(db, "insert into AQXT_LimitGroup (id, limitCode, limitName, stateId) values (7, 'G07', 'Sales', 1)");
                SQLiteHelper.ExecuteNonQuery(db, "insert into AQXT_RightsGroupLimit (limitGroupId, rightsGroupId, stateId) values (7, 1, 1)");
                Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("DraviDexV40").AddLimitGroup("7", "Stock", "", db));
                Assert.Equal(1L, Convert.ToInt64(SQLiteHelper.GetSingle(db, "select count(*) from AQXT_RightsGroupLimit where limitGroupId = 7")));
            }
            finally { System.IO.File.Delete(file); }
        }

        [Fact]
        public void ErpA8PtypeGroupSetPagesTheRowsOfTheGivenCode()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('ptypegroup') IS NOT NULL DROP TABLE ptypegroup");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE ptypegroup (ptypeId int, PtypeCode nvarchar(20), PtypeName nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO ptypegroup VALUES (1, N'A', N'a1'), (2, N'A', N'a2'), (3, N'B', N'b1'), (4, N'B', N'b2')");
            int count = 0;
            DataTable page = WEBEditionNameManger.getPhoneInterfaceVersion("ERPA8Solrarel").GetPtypeGroupSet("B", 2, 0, ref count, "BackEndTests");
            Assert.Equal(2, count);
            Assert.Equal(new[] { 3, 4 }, page.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ptypeId"])));
        }

        [Fact]
        public void ErpA8StoresTheLongitudeAndLatitudeInTheirOwnColumns()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('GeoCoordinate') IS NOT NULL DROP TABLE GeoCoordinate");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE GeoCoordinate (TypeID nvarchar(20), Longitude nvarchar(20), Latitude nvarchar(20), UpdateTime datetime)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO GeoCoordinate (TypeID) VALUES (N'T1')");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("ERPA8Solrarel");
            Assert.Equal(1, edition.UpdateResolutionAddress("T1", "120.15", "30.28", "BackEndTests"));
            Assert.Equal("120.15", DbHelperSQL.GetSingle(null, "SELECT Longitude FROM GeoCoordinate WHERE TypeID = N'T1'"));
            Assert.Equal("30.28", DbHelperSQL.GetSingle(null, "SELECT Latitude FROM GeoCoordinate WHERE TypeID = N'T1'"));
            // The check counts the type's rows, so a type with none gives 0.
            Assert.Equal(0, edition.isResolutionAddress("T9", "BackEndTests"));
        }

        [Fact]
        public void ErpA8AutoCheckInPersonPageRunsAndHoldsThePage()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('autocheckinPerson') IS NOT NULL DROP TABLE autocheckinPerson");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE autocheckinPerson (num int, LoginID nvarchar(20), LoginName nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO autocheckinPerson VALUES (1, N'L1', N'Ann'), (2, N'L2', N'Bo'), (3, N'L3', N'Cy')");
            int count = 0;
            DataTable page = WEBEditionNameManger.getPhoneInterfaceVersion("ERPA8Solrarel").GetNewAutoCheckInPersonList(1, 2, ref count, "", "BackEndTests");
            Assert.Equal(3, count);
            Assert.Equal(new[] { "L2", "L3" }, page.Rows.Cast<DataRow>().Select(r => (string)r["LoginID"]));
        }

        [Fact]
        public void ErpA8CallPlanningListPagesThePlans()
        {
            StandIn.EnsureStarted();
            foreach (string table in new[] { "Sal_CalllListBody", "Sal_CalllListHead", "Sal_CallListItemGroup_Rel", "Sal_CallListItemGroup" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Sal_CalllListBody (listid nvarchar(20), date nvarchar(10), etypeid nvarchar(20), bustype nvarchar(2), itemid nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Sal_CalllListHead (id nvarchar(20), title nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Sal_CallListItemGroup_Rel (itemid nvarchar(20), groupid nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Sal_CallListItemGroup (groupid nvarchar(20), a_itemname nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Sal_CalllListBody VALUES (N'L1', N'2024-05-01', N'E1', N'1', N'I1'), (N'L2', N'2024-05-02', N'E1', N'1', N'I2')");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Sal_CalllListHead VALUES (N'L1', N'First'), (N'L2', N'Second')");
            int count = 0;
            DataTable page = WEBEditionNameManger.getPhoneInterfaceVersion("ERPA8Solrarel").GetCallPlanningList(0, 10, ref count, "E1", "", "", "BackEndTests");
            Assert.Equal(2, count);
            Assert.Equal(new[] { "Second", "First" }, page.Rows.Cast<DataRow>().Select(r => (string)r["title"]));
        }

        [Fact]
        public void ErpA8SavesTheFirstAttendanceSettings()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('BD_Kaoqin') IS NOT NULL DROP TABLE BD_Kaoqin");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE BD_Kaoqin (KaoqinWeeks nvarchar(50), KaoqinEndTime nvarchar(10), KaoqinLAteTime nvarchar(10), KaoqinLAteTime2 nvarchar(10), KaoqinoverTime nvarchar(10), KaoqinoverTime2 nvarchar(10), Kaoqincompanyaddress nvarchar(100), KaoqinBeginTime nvarchar(10), kaoqincompanylat nvarchar(50), Kaoqinrange nvarchar(10), ifPhoto nvarchar(2), WriteTime datetime)");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("ERPA8Solrarel").SaveAttendanceData("1,2,3,4,5", "08:30", "17:30", "10", "10", "18:00", "20:00", "Main Street 1", "30.1,120.2", "500", "1", "BackEndTests"));
            Assert.Equal("08:30", DbHelperSQL.GetSingle(null, "SELECT KaoqinBeginTime FROM BD_Kaoqin"));
        }

        [Fact]
        public void ErpA8DeletesACustomersAlarmSetting()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('BD_CusPtype') IS NOT NULL DROP TABLE BD_CusPtype");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE BD_CusPtype (BTypeID nvarchar(20), billnumberid nvarchar(20), Birthdate nvarchar(20), Contry nvarchar(20), InvType nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO BD_CusPtype VALUES (N'B1', N'N1', N'', N'', N''), (N'B1', N'N2', N'', N'', N'')");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("ERPA8Solrarel").DelCusPtypeAlarmSet("B1", "N1", "BackEndTests"));
            Assert.Equal("N2", DbHelperSQL.GetSingle(null, "SELECT billnumberid FROM BD_CusPtype"));
        }

        [Fact]
        public void ErpA8EmployeeImageDetailGivesItsTwoKeyRows()
        {
            StandIn.EnsureStarted();
            DataTable table = WEBEditionNameManger.getPhoneInterfaceVersion("ERPA8Solrarel").GetImageByEmpDetail("E01", "1", "BackEndTests");
            Assert.Equal(new[] { "ETYPEID", "PIC_NAME" }, table.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["KeyName"])));
            Assert.Equal("E01", table.Rows[0]["KeyIDVal"]);
        }

        [Fact]
        public void ErpA8WaysOfGivingImportSkipsABillAlreadyImported()
        {
            StandIn.EnsureStarted();
            foreach (string table in new[] { "PM_WaysOfGiving", "PM_WaysOfGiving_CG" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE PM_WaysOfGiving (Id int, chrCode nvarchar(20), dtmCreatTime datetime)");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE PM_WaysOfGiving_CG (Id nvarchar(40), BillNumberId nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO PM_WaysOfGiving VALUES (1, N'B1', '2024-05-10 10:00:00.000')");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO PM_WaysOfGiving_CG VALUES (N'G1', N'B1')");
            // B1 is already in the target table (its gift rows failed, so its source row stayed): it is not read again.
            Assert.False(WEBEditionNameManger.getPhoneInterfaceVersion("ERPA8Solrarel").ImportWaysOfGivingData("L1", "2024-05-01", "2024-06-01", "BackEndTests"));
            Assert.Equal(1, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT COUNT(*) FROM PM_WaysOfGiving_CG")));
        }

        [Fact]
        public void ErpA8CopiesTheCustomerTypesOfTheNotEqualToAllOption()
        {
            StandIn.EnsureStarted();
            foreach (string table in new[] { "P_BillTypeNumber", "P_SalesPolicyBill" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE P_BillTypeNumber (BillNumberID nvarchar(20), btypeid nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE P_SalesPolicyBill (BillNumberID nvarchar(20), BTypeID nvarchar(20), UsefulPeriodSta nvarchar(30), UsefulPeriodEnd nvarchar(30), CreaterBy nvarchar(10), CreatedTime nvarchar(30))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO P_BillTypeNumber VALUES (N'X1', N'B1'), (N'X1', N'B2')");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("ERPA8Solrarel").CopyHttpbill("\u4e0d\u7b49\u4e8e\u5168\u90e8:0", "N1", "BackEndTests"));
            Assert.Equal(new[] { "B1", "B2" }, DbHelperSQL.Query(null, "SELECT BTypeID FROM P_SalesPolicyBill WHERE BillNumberID = N'N1' ORDER BY BTypeID").Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])));
        }

        [Fact]
        public void ErpV3EditionFindsAnAddressResolvedForItsCoordinates()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('WLXsckmaster') IS NOT NULL DROP TABLE WLXsckmaster");
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('WLCompany') IS NOT NULL DROP TABLE WLCompany");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE WLXsckmaster (wlbillcode nvarchar(20), btypeid nvarchar(20), Isret int, WlTabID int)");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE WLCompany (wlbillcode nvarchar(20), Address nvarchar(50), Longitude nvarchar(20), Latitude nvarchar(20), AddressResolutionTime datetime, AddressResolution int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO WLXsckmaster VALUES (N'W1', N'B1', 0, 95)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO WLCompany (wlbillcode, Address) VALUES (N'W1', N'Main Street 1')");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel");
            Assert.Equal(1, edition.UpdateResolutionAddress("B1", "120.2", "30.1", "BackEndTests"));
            Assert.Equal(1, edition.GetAddressResolution("B1", "120.2", "30.1", "BackEndTests"));
        }

        [Fact]
        public void ErpV3EditionCountsTheIpRestrictionsOfAUser()
        {
            StandIn.EnsureStarted();
            foreach (string table in new[] { "Belrator_IP_Restriction_User", "Belrator_UserInfo", "Belrator_IP_Restriction_Group" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Belrator_IP_Restriction_User (IP_RESTRICTION_USER_ID int, IP nvarchar(20), LimitID nvarchar(20), IP_Group_ID int)");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Belrator_UserInfo (UserID nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Belrator_IP_Restriction_Group (IP_GROUP_ID int, GroupName nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Belrator_IP_Restriction_User VALUES (1, N'10.0.0.1', N'U1', 7), (2, N'10.0.0.2', N'U1', 7), (3, N'10.0.0.3', N'U2', 7)");
            int count = 0;
            DataTable page = WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel").GetLimitGroupSet(10, 0, "U1", ref count, "BackEndTests");
            Assert.Equal(2, count);
            Assert.Equal(2, page.Rows.Count);
        }

        [Fact]
        public void ErpV3EditionLetsAGroupKeepItsCodeWhenItIsEdited()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('PG_PtypeGroup') IS NOT NULL DROP TABLE PG_PtypeGroup");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE PG_PtypeGroup (PG_ID int, PG_Code nvarchar(20), PG_Name nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO PG_PtypeGroup VALUES (1, N'G01', N'Drinks'), (2, N'G02', N'Snacks')");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel");
            Assert.False(edition.EditCheckPtypeCode("1", "G01", "Soft drinks", "BackEndTests"));
            Assert.True(edition.EditCheckPtypeCode("1", "G02", "Soft drinks", "BackEndTests"));
        }

        [Fact]
        public void ErpV3CustomerCountLeavesOutSuppliersAndSellers()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('Base_Customer') IS NOT NULL DROP TABLE Base_Customer");
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('CW_Compinfo') IS NOT NULL DROP TABLE CW_Compinfo");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Base_Customer (Id int, cust_code nvarchar(20), succorsubmeber nvarchar(20), EvaluateType nvarchar(20), cust_state nvarchar(1), isparent nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE CW_Compinfo (Cwsup_code nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Base_Customer VALUES (1, N'C1', N'Customer', NULL, N'Y', NULL), (2, N'C2', N'Customer', N'Seller', N'Y', NULL), (3, N'S1', N'Supplier', NULL, N'Y', NULL)");
            Assert.Equal(1, WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel").GetcustomerSelect("", "", "", "BackEndTests"));
        }

        [Fact]
        public void ErpV3DeletingAPlanCustomerKeepsTheRecountedHeaderCount()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('EM_Customer_Plan') IS NOT NULL DROP TABLE EM_Customer_Plan");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE EM_Customer_Plan (BillId nvarchar(20), LineType nvarchar(1), CustomerId nvarchar(20), Num int, IfVisitStore nvarchar(1), CsCustomCount int, CustomCount int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO EM_Customer_Plan VALUES (N'B1', N'1', NULL, NULL, NULL, NULL, 3), (N'B1', N'2', N'C1', 1, N'Y', 1, NULL), (N'B1', N'2', N'C2', 1, N'Y', 2, NULL)");
            Assert.Equal(1, WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel").DelCallPlanningCustomer("B1", "C1", "1", "BackEndTests"));
            Assert.Equal(2, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT CustomCount FROM EM_Customer_Plan WHERE LineType = '1'")));
        }

        [Fact]
        public void ErpV3CustomerAddressesOfASalesmanAreListed()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('ns_customer12') IS NOT NULL DROP TABLE ns_customer12");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE ns_customer12 (id int, IsUse int, shortname nvarchar(50), LinkAddress nvarchar(100), Areaid int, SalesMen nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO ns_customer12 VALUES (1, 1, N'Shop A', N'Main Street 1', 4, N'S1'), (2, 1, N'Shop B', N'Side Street 2', 7, N'S2')");
            DataTable table = WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel").GetCustomerAdds("S1", "BackEndTests");
            Assert.Equal("Shop A", Assert.Single(table.Rows.Cast<DataRow>())["name"]);
        }

        [Fact]
        public void ErpV3SalespersonListLeavesOutEndedLogins()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('T_Login') IS NOT NULL DROP TABLE T_Login");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE T_Login (LoginID nvarchar(20), LoginName nvarchar(50), JobID nvarchar(20), specialday nvarchar(20), ifCmp int, IfEnd int, PCompanyID nvarchar(20), ReMark nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO T_Login VALUES (N'L1', N'Li', N'销售员', N'', 0, 0, N'', N'1'), (N'L2', N'Wang', N'销售员', N'', 0, 1, N'', N'2')");
            DataTable table = WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel").GetPersonList("BackEndTests");
            Assert.Equal("L1", Assert.Single(table.Rows.Cast<DataRow>())["LoginID"]);
        }

        [Fact]
        public void ErpV3LoginOfADeviceStoresTheVirtualNameItIsGiven()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('ycuser') IS NOT NULL DROP TABLE ycuser");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE ycuser (Upid nvarchar(20), VirualName nvarchar(50), online nvarchar(2), type int, sec int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO ycuser VALUES (N'D1', N'', N'0', 2, 3)");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel").UpdateOne("D1", "Shop A", "BackEndTests"));
            Assert.Equal("Shop A", DbHelperSQL.GetSingle(null, "SELECT VirualName FROM ycuser WHERE Upid = N'D1'"));
        }

        [Fact]
        public void ErpV3CustomerByABlankIdListGivesEveryDealer()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('tb_Dealer') IS NOT NULL DROP TABLE tb_Dealer");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE tb_Dealer (CustomerID nvarchar(20), PID nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO tb_Dealer VALUES (N'C1', N'P1'), (N'C2', N'P1')");
            Assert.Equal(2, WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel").GetCustomerById(" ", "BackEndTests").Rows.Count);
        }

        [Fact]
        public void ErpV3RefreshImageCountsTheExchangesOfEachDay()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('billexchange') IS NOT NULL DROP TABLE billexchange");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE billexchange (POSTIME datetime)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO billexchange VALUES ('2024-05-01 09:00:00'), ('2024-05-01 15:30:00'), ('2024-05-02 10:00:00')");
            DataTable days = WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel").RefreshImage("BackEndTests");
            Assert.Equal(new[] { 1, 2 }, days.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["TOTAL"])).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void LanriRixQuickSetPriceRightIsStoredForTheUser()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('WEB_USERRIGHT') IS NOT NULL DROP TABLE WEB_USERRIGHT");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE WEB_USERRIGHT (UsTbh nvarchar(20), LIMITTYPE nvarchar(10), LIMITVALUE nvarchar(20), ORDERID nvarchar(10), Remark nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix").AddFastSetRightsGroup("U1", "1", "P2"));
            Assert.Equal("U1", DbHelperSQL.GetSingle(null, "SELECT UsTbh FROM WEB_USERRIGHT WHERE LIMITVALUE = N'P2'"));
        }

        [Fact]
        public void LanriRixPricePriorityMoveSwapsTheTwoPriorities()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('T_Cost') IS NOT NULL DROP TABLE T_Cost");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE T_Cost (Cid nvarchar(20), PriorityPriceS int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO T_Cost VALUES (N'C1', 1), (N'C2', 2)");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix").PricePrioritySetMove("C1", "1", "C2", "2", "BackEndTests"));
            Assert.Equal(2, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT PriorityPriceS FROM T_Cost WHERE Cid = N'C1'")));
            Assert.Equal(1, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT PriorityPriceS FROM T_Cost WHERE Cid = N'C2'")));
        }

        [Fact]
        public void LanriRixAutoCheckInRecordIsZeroForALoginNotRegistered()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('kqzdqd') IS NOT NULL DROP TABLE kqzdqd");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE kqzdqd (loginid nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO kqzdqd VALUES (N'L1')");
            Assert.Equal(0, WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix").isrecord("L2", "BackEndTests"));
        }

        [Fact]
        public void LanriRixListsTheRightsNotYetGrantedToALogin()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('ClientRightsList') IS NOT NULL DROP TABLE ClientRightsList");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE ClientRightsList (Number int, DBName nvarchar(10), LoginId nvarchar(20), Name nvarchar(50), CreateDate datetime, Explain nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO ClientRightsList VALUES (1, N'1', N'', N'Orders', '2024-05-01 00:00:00', N''), (2, N'2', N'U1', N'Stock', '2024-05-01 00:00:00', N''), (3, N'2', N'U2', N'Prices', '2024-05-01 00:00:00', N''), (4, N'0', N'', N'Setup', '2024-05-01 00:00:00', N'')");
            DataTable table = WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix").GetNotInRights("U1", "BackEndTests");
            Assert.Equal(new[] { 1, 2 }, table.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Number"])).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void LanriRixCountsTheCallPlansOfALogin()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('vCallPlanning') IS NOT NULL DROP TABLE vCallPlanning");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE vCallPlanning (BillID nvarchar(20), LoginId nvarchar(20), CreateTime datetime)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO vCallPlanning VALUES (N'CP01', N'L1', '2024-05-01 09:00:00'), (N'CP02', N'L1', '2024-05-02 09:00:00'), (N'CP03', N'L2', '2024-05-02 10:00:00')");
            int count = 0;
            DataTable table = WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix").GetCallPlanningList(0, 10, ref count, "L1", "", "", "BackEndTests");
            Assert.Equal(2, count);
            Assert.Equal(2, table.Rows.Count);
        }

        [Fact]
        public void LanriRixBackOfficeCustomerCountMatchesItsList()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('med_client') IS NOT NULL DROP TABLE med_client");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE med_client (client nvarchar(20), cname nvarchar(50), BS_Flag nvarchar(20), word_del nvarchar(10))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO med_client VALUES (N'C1', N'Shop A', N'8888888', N'0'), (N'C2', N'Shop B', N'8888888', N'False'), (N'C3', N'Shop C', N'P2', N'0'), (N'C4', N'Shop D', N'8888888', N'1')");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix");
            Assert.Equal(2, edition.GetBackcustomerSelect(10, 0, "", "BackEndTests").Rows.Count);
            Assert.Equal(2, edition.GetBackcustomerSelect("", "BackEndTests"));
        }

        [Fact]
        public void LanriRixSetPricesWritesThePriceOfTheBill()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('tb_upms_promoptype') IS NOT NULL DROP TABLE tb_upms_promoptype");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE tb_upms_promoptype (typeid nvarchar(40), prices nvarchar(50), vdate int, centid nvarchar(40))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO tb_upms_promoptype VALUES (N'T1', N'', 1, N'B1'), (N'T2', N'', 1, N'B2')");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix").SetPrices("12.5", "B1", "BackEndTests"));
            Assert.Equal("12.5", DbHelperSQL.GetSingle(null, "SELECT prices FROM tb_upms_promoptype WHERE typeid = N'T1'"));
        }

        [Fact]
        public void LanriRixDeletesTheStockLinkOfABill()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('TNB2_YXBillstock') IS NOT NULL DROP TABLE TNB2_YXBillstock");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE TNB2_YXBillstock (sp_item_clientid nvarchar(20), sp_item_billnumberid nvarchar(20), bitemid nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO TNB2_YXBillstock VALUES (N'W1', N'B1', N'I1'), (N'W2', N'B1', N'I2')");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix").DelPromoStockByID("W1", "B1", "BackEndTests"));
            Assert.Equal("W2", DbHelperSQL.GetSingle(null, "SELECT sp_item_clientid FROM TNB2_YXBillstock"));
        }

        [Fact]
        public void LanriRixReportsTheDeletionOfAnIndustryClass()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('CMPY_CRM_CustomerClass') IS NOT NULL DROP TABLE CMPY_CRM_CustomerClass");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE CMPY_CRM_CustomerClass (ClassID int, ClassName nvarchar(50), Deleted int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO CMPY_CRM_CustomerClass VALUES (5, N'Retail', 0), (6, N'Wholesale', 0)");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix").DelTrade(5, "BackEndTests"));
            Assert.Equal(1, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT COUNT(*) FROM CMPY_CRM_CustomerClass")));
        }

        [Fact]
        public void LanriRixSavesTheContactDataOfASecondLevelDealer()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('Partner_info') IS NOT NULL DROP TABLE Partner_info");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Partner_info (Unique_number nvarchar(20), namech nvarchar(20), Union_Number nvarchar(20), contactperson nvarchar(50), phone nvarchar(20), QQ nvarchar(20), MobileNumber nvarchar(20), Competency nvarchar(20), registered nvarchar(20), certNum nvarchar(20), Mailbox nvarchar(50), Address nvarchar(50), wechat nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Partner_info (Unique_number, namech, Union_Number, contactperson) VALUES (N'U1', N'二级经销商', N'0', N'Li')");
            Model.Belrator_Register model = new Model.Belrator_Register { Unique_number = "U1", contactperson = "Wang" };
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix").UpdateDealersData(model, "", "BackEndTests"));
            Assert.Equal("Wang", DbHelperSQL.GetSingle(null, "SELECT contactperson FROM Partner_info WHERE Unique_number = N'U1'"));
        }

        [Fact]
        public void LanriRixListsTheDealerUsersOfAClient()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('rchempuser') IS NOT NULL DROP TABLE rchempuser");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE rchempuser (LoginName nvarchar(20), ClientId nvarchar(20), BranchId nvarchar(20), Status nvarchar(2))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO rchempuser VALUES (N'L1', N'C1', N'0', N'1'), (N'L2', N'C2', N'0', N'1')");
            DataTable table = WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix").GetRightsTableLists("C1", "", "BackEndTests");
            Assert.Equal("L1", Assert.Single(table.Rows.Cast<DataRow>())["LoginName"]);
        }

        [Fact]
        public void LanriRixDealerNoticesAreFilteredByTitleAlone()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('Notice') IS NOT NULL DROP TABLE Notice");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Notice (AutoID int, begindate datetime, enddate datetime, content nvarchar(50), title nvarchar(50), attfile nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Notice VALUES (1, '2024-05-01 00:00:00', '2024-05-31 00:00:00', N'a', N'Spring sale', N''), (2, '2024-05-01 00:00:00', '2024-05-31 00:00:00', N'b', N'Price list', N'')");
            int count = 0;
            DataTable table = WEBEditionNameManger.getPhoneInterfaceVersion("LanriRix").DealersNoticesList(1, 10, ref count, "", "", "Price list", "BackEndTests");
            Assert.Equal(1, count);
            Assert.Equal(2, Convert.ToInt32(Assert.Single(table.Rows.Cast<DataRow>())["AutoID"]));
        }

        [Fact]
        public void SyraNixCopiesThePriceRightsToATextLoginId()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('W_EmployeeRightDoor_JL') IS NOT NULL DROP TABLE W_EmployeeRightDoor_JL");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE W_EmployeeRightDoor_JL (UserId nvarchar(20), Id int, LoginID nvarchar(20), IsOne int, RightState nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO W_EmployeeRightDoor_JL VALUES (NULL, 1, N'tpl', 1, N'PP01'), (NULL, 2, N'tpl', 0, N'PP0401')");
            Assert.Equal(2, WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81").UpdateRALMEVELPriceRights("clerk", "tpl", "BackEndTests"));
            Assert.Equal(2, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT COUNT(*) FROM W_EmployeeRightDoor_JL WHERE LoginID = N'clerk' AND UserId = N'clerk'")));
        }

        [Fact]
        public void SyraNixServiceTreeGivesALeafCodeItsParent()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('MEDICALCLINIC') IS NOT NULL DROP TABLE MEDICALCLINIC");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE MEDICALCLINIC (medicaicamanage nvarchar(20), MEDICALCLINICNAME nvarchar(50), MEDICALCLINICCODE nvarchar(10), usetag int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO MEDICALCLINIC VALUES (N'M', N'Care', N'0100', 1), (N'M', N'Checkup', N'0101', 1)");
            DataTable tree = WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81").GetWLTServTreeList("BackEndTests");
            Assert.Equal(100, Convert.ToInt32(tree.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["id"]) == 101)["ParentId"]));
        }

        [Fact]
        public void SyraNixMarksAnAutoCheckInPersonNamedONeil()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('JZB_LogInfo') IS NOT NULL DROP TABLE JZB_LogInfo");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE JZB_LogInfo (ID int, LoginName nvarchar(50), CY_AutoCheckInPerson int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO JZB_LogInfo VALUES (7, N'O''Neil', 0)");
            Assert.Equal(1, WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81").UpdateAutoCheckInPerson("add", new[] { "7" }, new[] { "O'Neil" }, "BackEndTests"));
            Assert.Equal(1, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT CY_AutoCheckInPerson FROM JZB_LogInfo WHERE ID = 7")));
        }

        [Fact]
        public void SyraNixSavesTheUserConfigurationItIsGiven()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('ConfigInfo') IS NOT NULL DROP TABLE ConfigInfo");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE ConfigInfo (Control_id int, DefaultStock nvarchar(20), UsePriceTrack nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO ConfigInfo VALUES (1, N'S01', N'0')");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81").SaveUserConfiguration("S02", "1", "", "", "", "", "", "", "BackEndTests"));
            Assert.Equal("S02", DbHelperSQL.GetSingle(null, "SELECT DefaultStock FROM ConfigInfo WHERE Control_id = 1"));
        }

        [Fact]
        public void SyraNixSimpleCustomersOfAProductSortAreSummed()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('product_productinfo') IS NOT NULL DROP TABLE product_productinfo");
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('unit') IS NOT NULL DROP TABLE unit");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE product_productinfo (productSortID int, productCode nvarchar(20), productFullCode nvarchar(20), productName nvarchar(50), productSpecification nvarchar(20), Sale_calUnit int, unit_name nvarchar(10), Num int, collectmoney decimal(18,2))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE unit (unit_id int, unit_name nvarchar(10))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO product_productinfo VALUES (5, N'P1', N'P1', N'Tea', N'500g', 1, N'box', 2, 10), (5, N'P1', N'P1', N'Tea', N'500g', 1, N'box', 3, 15), (7, N'P2', N'P2', N'Milk', N'1l', 1, N'box', 4, 8)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO unit VALUES (1, N'box')");
            DataTable table = WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81").GetSimpleCustomeres("5@P", "BackEndTests");
            Assert.Equal(5, Convert.ToInt32(Assert.Single(table.Rows.Cast<DataRow>())["Num"]));
        }

        [Fact]
        public void SyraNixStockStandardGivesTheNameOfThePieceStandard()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('CommodityStockStandards') IS NOT NULL DROP TABLE CommodityStockStandards");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE CommodityStockStandards (StockStandardsName nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO CommodityStockStandards VALUES (N'箱/件')");
            Assert.Equal("箱/件", WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81").IsStockStandards("BackEndTests"));
        }

        [Fact]
        public void SyraNixSavingTheAttendanceSettingsAgainKeepsOneRowPerSetting()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('SysSetting') IS NOT NULL DROP TABLE SysSetting");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE SysSetting (ID nvarchar(50), value nvarchar(100), Remark nvarchar(50), Status int, LastUptDate nvarchar(20), SourceID int, AddDate nvarchar(20))");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81");
            Assert.True(edition.SaveAttendanceData("1,2,3,4,5", "08:30", "17:30", "10", "10", "18:00", "20:00", "Main Street 1", "30.1,120.2", "500", "1", "BackEndTests"));
            Assert.True(edition.SaveAttendanceData("1,2,3,4,5,6", "09:00", "18:00", "10", "10", "18:30", "20:00", "Main Street 1", "30.1,120.2", "500", "1", "BackEndTests"));
            Assert.Equal("1,2,3,4,5,6", DbHelperSQL.GetSingle(null, "SELECT value FROM SysSetting WHERE ID = N'KaoqinWeek'"));
            Assert.Equal(11, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT COUNT(*) FROM SysSetting")));
        }

        [Fact]
        public void SyraNixSavingAHolidayAgainStoresItOnce()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('holidayTabel') IS NOT NULL DROP TABLE holidayTabel");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE holidayTabel (holidayDate nvarchar(20), type nvarchar(10), createDate nvarchar(20))");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81");
            edition.SaveHoliday("2024-10-01", "1", "BackEndTests");
            edition.SaveHoliday("2024-10-01", "1", "BackEndTests");
            Assert.Equal(1, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT COUNT(*) FROM holidayTabel")));
        }

        [Fact]
        public void SyraNixDeletesTheNamedProductOfAnOrderWithoutStock()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('tempsqlcmd') IS NOT NULL DROP TABLE tempsqlcmd");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE tempsqlcmd (sqlcode int, sqlcode2 nvarchar(50), sqlcode3 int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO tempsqlcmd VALUES (100, N'P1', 1), (100, N'P2', 1)");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81").DelPromoStockByID("P1", "100", "BackEndTests"));
            Assert.Equal("P2", DbHelperSQL.GetSingle(null, "SELECT sqlcode2 FROM tempsqlcmd"));
        }

        [Fact]
        public void SyraNixRemovesOneItemFromTheCart()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('web_interactiveitemInfo') IS NOT NULL DROP TABLE web_interactiveitemInfo");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE web_interactiveitemInfo (Nid int, Bill_Nid nvarchar(15), iQty decimal(18,3), iprice money, memo nvarchar(60), iuserinfo_nid nvarchar(35))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO web_interactiveitemInfo VALUES (1, N'5', 1, 2, N'', N'7'), (2, N'5', 1, 3, N'', N'7')");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81").DelHttpPtype("1", "7", "BackEndTests"));
            Assert.Equal(2, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT Nid FROM web_interactiveitemInfo")));
        }

        [Fact]
        public void SyraNixStoresTheCommentOfACartItem()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('web_interactiveitemInfo') IS NOT NULL DROP TABLE web_interactiveitemInfo");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE web_interactiveitemInfo (Nid int, Bill_Nid nvarchar(15), iQty decimal(18,3), iprice money, memo nvarchar(60), iuserinfo_nid nvarchar(35))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO web_interactiveitemInfo VALUES (1, N'B1', 1, 2, N'', N'7')");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81").SetPriceOrQtyOrComment("For O'Neil", "memo", "B1", "BackEndTests"));
            Assert.Equal("For O'Neil", DbHelperSQL.GetSingle(null, "SELECT memo FROM web_interactiveitemInfo WHERE Nid = 1"));
        }

        [Fact]
        public void WebEdition2PagesAndCountsTheActiveStoresFromTheFirstRow()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('STORE') IS NOT NULL DROP TABLE STORE");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE STORE (STORECODE nvarchar(20), STORENAME nvarchar(50), PARENTCODE nvarchar(20), ISSTOP int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO STORE VALUES (N'S1', N'One', N'', 0), (N'S2', N'Two', N'', 0), (N'S3', N'Three', N'', 1)");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess2");
            Assert.Equal(2, edition.GetStore("", "", 20, 0, "", "BackEndTests").Rows.Count);
            Assert.Equal(2, edition.GetStoreCount("", "", "", "BackEndTests"));
        }

        [Fact]
        public void WebEdition2DeletesAPromotionBrandRow()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('postbtype') IS NOT NULL DROP TABLE postbtype");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE postbtype (btypeid int, billid nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO postbtype VALUES (1, N'b1'), (1, N'b2')");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess2").DelPromoBtypeByID("1", "billid = 'b1'", "BackEndTests"));
            Assert.Equal("b2", DbHelperSQL.GetSingle(null, "SELECT billid FROM postbtype"));
        }

        [Fact]
        public void WebEdition2SimpleCustomersOfNoIdsAreNone()
        {
            StandIn.EnsureStarted();
            foreach (string table in new[] { "tb_Customer", "tb_KHBFPlanDetail" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE tb_Customer (CustomerID nvarchar(20), MakeTableID nvarchar(10), DataStatus nvarchar(10), LineID int, SortNumber int)");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE tb_KHBFPlanDetail (CustomerID nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO tb_Customer VALUES (N'C1', N'101', N'01', 1, 1)");
            Assert.Empty(WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess2").GetSimpleCustomeres("", "BackEndTests").Rows);
        }

        [Fact]
        public void SyraNixDeletesTheImagesOfANumber()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('dataflex_CC_LOCUS_FOODFOCUS_$$$') IS NOT NULL DROP TABLE dataflex_CC_LOCUS_FOODFOCUS_$$$");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE dataflex_CC_LOCUS_FOODFOCUS_$$$ (SOURCEID nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO dataflex_CC_LOCUS_FOODFOCUS_$$$ VALUES (N'N5'), (N'N6')");
            Assert.Equal(1, WEBEditionNameManger.getPhoneInterfaceVersion("SyraNixV81").DeleteImage("", "N5", "BackEndTests"));
            Assert.Equal("N6", DbHelperSQL.GetSingle(null, "SELECT SOURCEID FROM dataflex_CC_LOCUS_FOODFOCUS_$$$"));
        }

        [Fact]
        public void WebEditionCrossTableGivesOneColumnPerDay()
        {
            DataTable data = new DataTable();
            data.Columns.Add("Emp"); data.Columns.Add("Day"); data.Columns.Add("Hours");
            data.Rows.Add("E1", "Mon", "8"); data.Rows.Add("E1", "Tue", "7.5 hours"); data.Rows.Add("E2", "Mon", "6"); data.Rows.Add("E2", "Tue", "9");
            DataTable cross = WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess").GetCrossTable(data, "Emp", "Day", "Hours");
            Assert.Equal(2, cross.Rows.Count);
            Assert.Equal("7.5 hours", cross.Rows[0]["Tue"]);
        }

        [Fact]
        public void WebEditionBillDetailsCountTheirRows()
        {
            StandIn.EnsureStarted();
            foreach (string table in new[] { "BD_STDATA", "BD_GYBILLDATA", "BD_GYFORMTABSET" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE BD_STDATA (ID int, BillName nvarchar(20), BillNumber nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE BD_GYBILLDATA (BillTypeID nvarchar(20), Billcode nvarchar(20), FormTabID nvarchar(20), intServiceID int)");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE BD_GYFORMTABSET (GUID nvarchar(20), intServiceID int, FormName nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO BD_STDATA VALUES (7, N'T1', N'B1'), (8, N'T1', N'B1'), (9, N'T1', N'B2')");
            int count = 0;
            DataTable rows = WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess").GetDetails("B1", 10, 0, ref count, "BackEndTests");
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal(2, count);
        }

        [Fact]
        public void WebEditionStoreCountKeepsTheParentWhenSearchingByName()
        {
            StandIn.EnsureStarted();
            foreach (string table in new[] { "Zdm_MOrg", "promvendor_new" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE Zdm_MOrg (FName nvarchar(50), FNumber nvarchar(20), FParentID nvarchar(20))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE promvendor_new (cvencode nvarchar(20), btrans nvarchar(1))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO Zdm_MOrg VALUES (N'North shop', N'S1', N'P1'), (N'South shop', N'S2', N'P1'), (N'North depot', N'S3', N'P2')");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO promvendor_new VALUES (N'S1', N'1'), (N'S2', N'1'), (N'S3', N'1')");
            Assert.Equal(1, WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess").GetStoreCount("pname", "North", "P1", "BackEndTests"));
        }

        [Fact]
        public void WebEditionStopsTheDealerOfTheLogin()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('mext_and_numU1') IS NOT NULL DROP TABLE mext_and_numU1");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE mext_and_numU1 (and_account nvarchar(20), and_isstop int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO mext_and_numU1 VALUES (N'U1', 0)");
            WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess").DealerIsStop("U1", "True", "BackEndTests");
            Assert.Equal(1, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT and_isstop FROM mext_and_numU1")));
        }

        [Fact]
        public void WebEdition2RenamesOnlyTheGivenAutoCheckInPerson()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('AutoCheckInPerson') IS NOT NULL DROP TABLE AutoCheckInPerson");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE AutoCheckInPerson (ID int, LoginID nvarchar(20), LoginName nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO AutoCheckInPerson VALUES (1, N'L1', N'Ann'), (2, N'L2', N'Bo')");
            Assert.Equal(1, WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess2").UpdateAutoCheckInPerson("", new[] { "L1" }, new[] { "Anna" }, "BackEndTests"));
            Assert.Equal("Bo", DbHelperSQL.GetSingle(null, "SELECT LoginName FROM AutoCheckInPerson WHERE ID = 2"));
        }

        [Fact]
        public void WebEdition2CustomersInfoTakesPageAsARowOffset()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('TC_Unit') IS NOT NULL DROP TABLE TC_Unit");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE TC_Unit (Title nvarchar(50), Unit_ID int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO TC_Unit VALUES (N'a', 5), (N'b', 5), (N'c', 5), (N'd', 6)");
            int count = 0;
            DataTable page = WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess2").GetCustomersInfo(0, 2, ref count, "5", "", "BackEndTests");
            Assert.Equal(3, count);
            Assert.Equal(2, page.Rows.Count);
        }

        [Fact]
        public void WebEdition2StoresAnUploadedSeal()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('SetInformation') IS NOT NULL DROP TABLE SetInformation");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE SetInformation (TypeName nvarchar(50), TypeValue nvarchar(100), UpdateTime datetime)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO SetInformation (TypeName) VALUES (N'XM_GZ')");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("WebEditionDataAccess2").UploadImageSeals("seal.png", new byte[] { 1 }, "BackEndTests"));
            Assert.Equal("seal.png", DbHelperSQL.GetSingle(null, "SELECT TypeValue FROM SetInformation"));
        }

        [Fact]
        public void DraviDexV40UpdatingAnHttpBillStoresItsDates()
        {
            StandIn.EnsureStarted();
            foreach (string table in new[] { "HBill", "HPType", "BType" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE HBill (bid int, bname nvarchar(50), objid int, begdate datetime, enddate datetime, empid int)");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE HPType (billnid int)");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE BType (recid int, fullname nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO HBill VALUES (1, N'Old', 1, NULL, NULL, 1)");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("DraviDexV40").SaveUpdateHttpBill("1", "Spring", "2", "2024-05-01", "2024-05-31", "3", "BackEndTests"));
            Assert.Equal(new DateTime(2024, 5, 1), Convert.ToDateTime(DbHelperSQL.GetSingle(null, "SELECT begdate FROM HBill")));
            Assert.Equal(new DateTime(2024, 5, 31), Convert.ToDateTime(DbHelperSQL.GetSingle(null, "SELECT enddate FROM HBill")));
        }

        [Fact]
        public void ErpV3UpdatingDealerDataTakesTheEmployeeGuidListWithOrWithoutQuotes()
        {
            StandIn.EnsureStarted();
            foreach (string table in new[] { "woo_userregister", "HrEmployees" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE HrEmployees (EmpGuid nvarchar(50), Employeename nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE woo_userregister (UniqueID nvarchar(50), CONTACTUPID nvarchar(50), CONTACTUSER nvarchar(50), CONTACT_IDCARD nvarchar(50), CONTACT_TEL nvarchar(50), CONTACT_SEX nvarchar(50), CONTACT_AGE nvarchar(50), CONTACT_HOMETOWN nvarchar(50), CONTACT_SALESMAN nvarchar(50), CONTACT_MONARYBACKDATE nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO HrEmployees VALUES (N'E1', N'Ann'), (N'E2', N'Bob')");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO woo_userregister (UniqueID, CONTACTUPID) VALUES (N'U1', N'Bob')");
            BaseWEBEditionName edition = WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel");
            Assert.True(edition.UpdateDealersData(new Model.Belrator_Register { UniqueID = "U1", CONTACT_USER = "Carl" }, "E1,E2", "BackEndTests"));
            Assert.Equal("Carl", DbHelperSQL.GetSingle(null, "SELECT CONTACTUSER FROM woo_userregister"));
            Assert.True(edition.UpdateDealersData(new Model.Belrator_Register { UniqueID = "U1", CONTACT_USER = "Dora" }, "'E1','E2'", "BackEndTests"));
            Assert.Equal("Dora", DbHelperSQL.GetSingle(null, "SELECT CONTACTUSER FROM woo_userregister"));
        }

        [Fact]
        public void ErpV3ConfirmingADealerFindsItByAnOrdinaryDeviceId()
        {
            StandIn.EnsureStarted();
            foreach (string table in new[] { "woo_userregister", "HrEmployees" })
                DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table + "') IS NOT NULL DROP TABLE " + table);
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE HrEmployees (EmpGuid nvarchar(50), Employeename nvarchar(50))");
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE woo_userregister (PCID nvarchar(50), DeleteFlag int, CONTACTUPID nvarchar(50), CONTACT_COMFIRM int)");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO HrEmployees VALUES (N'E1', N'Ann')");
            DbHelperSQL.ExecuteSql(null, "INSERT INTO woo_userregister VALUES (N'PC-7', 0, N'Ann', 0), (N'PC-8', 0, N'Ann', 0)");
            Assert.True(WEBEditionNameManger.getPhoneInterfaceVersion("ERPV3IISolrarel").UpdateDealersOne("PC-7", "E1", "BackEndTests"));
            Assert.Equal("PC-7", DbHelperSQL.GetSingle(null, "SELECT PCID FROM woo_userregister WHERE CONTACT_COMFIRM = 1"));
        }
    }
}
