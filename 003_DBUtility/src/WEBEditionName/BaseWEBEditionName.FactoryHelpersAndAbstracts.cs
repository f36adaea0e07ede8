using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq.Expressions;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The factory, the helpers the editions reach through base., and the members the editions override beyond
    /// those declared in BaseWEBEditionName.LodeAndCallPlanAbstracts.cs, taken from the overrides' signatures (ref where editions
    /// differed in ref/out).
    /// </summary>
    public abstract partial class BaseWEBEditionName
    {
        /// <summary>
        /// Creates the edition whose class name follows the "website.CreateVersion." prefix, e.g.
        /// "website.CreateVersion.SyraNixV81" gives a new DBUtility.WEBEditionName.SyraNixV81; null when no
        /// concrete edition of that name exists here.
        /// </summary>
        public static BaseWEBEditionName Create(string name)
        {
            // The prefix is stripped only on an exact ordinal match. Any other name is taken as
            // the class name itself, so "AlarmSetReader" and
            // "website.CreateVersion.AlarmSetReader" give the same edition.
            const string prefix = "website.CreateVersion.";
            if (string.IsNullOrEmpty(name)) return null;
            // Class lookup is case-sensitive and limited to this assembly and namespace. A
            // mistyped name gives null, not an exception.
            string version = name.StartsWith(prefix, StringComparison.Ordinal) ? name.Substring(prefix.Length) : name;
            Type type = typeof(BaseWEBEditionName).Assembly.GetType(typeof(BaseWEBEditionName).Namespace + "." + version, false);
            // Abstract types and types not derived from BaseWEBEditionName give null, so callers
            // must check for null.
            if (type == null || type.IsAbstract || !typeof(BaseWEBEditionName).IsAssignableFrom(type)) return null;
            // nonPublic true also accepts a private parameterless constructor. A type with no
            // parameterless constructor throws MissingMethodException.
            return (BaseWEBEditionName)Activator.CreateInstance(type, true);
        }

        // Reached through base. / BaseWEBEditionName. by the editions. A DB name resolves to a connection
        // string as DbHelperSQL resolves it.
        public static string GetWEBConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// These three names resolve a database name exactly as GetWEBConnection does. Editions
        /// call each name directly, so none can be dropped.
        /// </summary>
        protected string MyConnectionStr(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        protected string getConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        protected string CHGSqlConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// The SQL runs as plain text with no parameters, so every value must already be in the
        /// text.
        /// </summary>
        public static int ExecuteNonQueryStr(string connection, string sql) => DbHelperSQL.NonQuery(connection, CommandType.Text, sql, null);
        public static DataSet GetTeamWorkTeamDataInfo(string connection, string sql) => DbHelperSQL.Fill(connection, CommandType.Text, sql, null);
        public static object GetObjectSingle(string connection, string sql) => DbHelperSQL.Scalar(connection, CommandType.Text, sql, null);
        /// <summary>
        /// Only the first result set is kept. A statement that returns none makes Tables[0] throw.
        /// </summary>
        protected DataTable GetDataTable_Sql(string sql, string DBName) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
        /// <summary>The first cell of "SELECT column FROM table" (the caller's identifiers, e.g. "top 1 billid").</summary>
        protected object GetRowValue(string table, string column, string DBName) => DbHelperSQL.Scalar(DBName, CommandType.Text, "SELECT " + column + " FROM " + table, null);
        /// <summary>
        /// The web root part of the product name under which the site is registered (the registration rows'
        /// cproductname is this root plus the virtual name plus "/"), configured as appSettings "WEBRootVirualName".
        /// </summary>
        public static string WEBRootVirualName => ConfigurationManager.AppSettings["WEBRootVirualName"];
        /// <summary>Which table of that database it looks for is not part of this source.</summary>
        protected bool DBTableExists(string DBName) => throw Hidden("DBTableExists");
        /// <summary>The statement made to run in that database from the configured connection (USE [DBName]).</summary>
        protected string ConstructionAdditionalDirectory(string DBName, string sql) => "USE [" + DBName.Replace("]", "]]") + "];\n" + sql;
        // Table and column checks and SQL of the promotion, B2B-bill and attendance jobs whose tables, columns and
        // text are not part of this source.
        protected bool PromoGiveColoumIsAlexist(string DBName) => throw Hidden("PromoGiveColoumIsAlexist");
        /// <summary>
        /// Each of these throws on every call, so no caller gets a result from them.
        /// </summary>
        protected bool PromoGiveColoumIsAlexist(string billnumberId, string DBName) => throw Hidden("PromoGiveColoumIsAlexist");
        protected bool PromoGiveColoumIsAlexist2(string billnumberId, string DBName) => throw Hidden("PromoGiveColoumIsAlexist2");
        protected bool PromoGiveColoumIsAlexistPpt_21(string billnumberId, string DBName) => throw Hidden("PromoGiveColoumIsAlexistPpt_21");
        protected bool IsBillClose(string DBName) => throw Hidden("IsBillClose");
        protected bool IsHtbillBFlag(string DBName) => throw Hidden("IsHtbillBFlag");
        protected bool CreateHttpbillType(string DBName) => throw Hidden("CreateHttpbillType");
        protected bool DeleteBtype(string btypeid, string billNid, string DBName) => throw Hidden("DeleteBtype");
        protected bool CheckField(string week, string DBName) => throw Hidden("CheckField");
        protected bool CheckZhou(string date, string DBName) => throw Hidden("CheckZhou");
        protected bool GetWanQinZhou(string date, string DBName) => throw Hidden("GetWanQinZhou");
        protected string GetCopyDealerRightsListSqlStr() => throw Hidden("GetCopyDealerRightsListSqlStr");
        protected string DeleteCopyRightsSqlStr(string loginid) => throw Hidden("DeleteCopyRightsSqlStr");
        /// <summary>Puts the values into the statement's @-parameters; which value goes to which name is not part of this source.</summary>
        protected SqlTextBuilder Utility => new SqlTextBuilder();
        /// <summary>
        /// Values are placed in order, one per @-parameter. Utility returns a new builder on each
        /// access, so no state carries between calls.
        /// </summary>
        protected sealed class SqlTextBuilder { public string GetSqlText(string sql, object[] values) => Support.SqlValues.FillInOrder(sql, values); }
        /// <summary>
        /// This only builds the exception, and the throw expressions throw it. The message carries
        /// the member name.
        /// </summary>
        private static Exception Hidden(string member) => new Support.HiddenLiteralException("What BaseWEBEditionName." + member + " does is not part of this source.");

        /// <summary>
        /// Every concrete edition must implement all of these, because Create returns null for a
        /// type still abstract. Members with ref count write the total back, as the shown
        /// AlarmSetReader overrides do.
        /// </summary>
        public abstract DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName);
        public abstract int DeleteTags(string nub, string DBName);
        public abstract int DeleteRelationship(string ptypeid, string DBName);
        public abstract int ExistsRelationship(string ptypeid, string classid, string DBName);
        public abstract int NewRelationship(string nub, string ptypeid, string classid, string DBName);
        public abstract int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName);
        public abstract string IsStockStandards(string DBName);
        public abstract int SetProducer(string btypeid, string fullname, string DBName);
        public abstract int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName);
        public abstract int UpdateImage2(byte[] imageBytes, string DBName);
        public abstract int UpdateImage3(byte[] imageBytes, string DBName);
        public abstract int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName);
        public abstract int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName);
        public abstract DataTable GetPhotosList(string numcount, string ptypeid, string DBName);
        public abstract DataTable GetPhotosWallList(string ptypeid, string DBName);
        public abstract DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName);
        public abstract int InsertImages(string typeid, string DBName);
        public abstract DataTable GetUnitName(string typeid, string DBName);
        public abstract DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName);
        public abstract int SaveLatLong(string Lat, string Long, string typeid, string DBName);
        public abstract DataTable GetWLTCustomersTreeList(string DBName);
        public abstract int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName);
        public abstract int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName);
        public abstract int isResolutionAddress(string btypeid, string DBName);
        public abstract int SaveStockStandard(string value1, string value2, string typeid, string DBName);
        public abstract DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName);
        public abstract DataTable GetWLTCommoditiesTreeList(string DBName);
        public abstract string GetTagsName(string ptypeid, string DBName);
        public abstract DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName);
        public abstract int TagsIsExitsts(string classname, string DBName);
        public abstract int UpdateTags(string operation, string nub, string classname, string comment, string DBName);
        /// <summary>
        /// The database name comes first here, and fullName is passed by ref.
        /// </summary>
        public abstract int PLImportEmploee(string DBName, ref string fullName, string etypeid);
        public abstract string IsUserPower(string DBName);
        public abstract DataTable IsUserLimit(string loginid, string DBName);
        public abstract DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName);
        public abstract bool updateBindingPnoneMode(string loginid, string guid, string DBName);
        public abstract bool delBindingPnoneMode(string loginid, string DBName);
        /// <summary>
        /// The parameter order differs from the other paged members: DBName first, count last.
        /// </summary>
        public abstract DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count);
        public abstract bool ExistLimitGroup(string limitCode, string limitName, string DBName);
        public abstract bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName);
        public abstract bool DelLimitGroup(string id, string DBName);
        public abstract DataTable GetWLTMobileTreeList(string DBName);
        public abstract bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName);
        public abstract bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName);
        public abstract DataTable GetWLTServTreeList(string DBName);
        public abstract DataTable GetFastSetRightsGroup(string DBName);
        public abstract DataTable GetRightsByRightsGroupId(string id, string DBName);
        /// <summary>
        /// This member takes no database name.
        /// </summary>
        public abstract string AddFastSetRightsGroup(string userid, string limitType, string limitValue);
        public abstract int UpdateFastSetRightsGroup(string sql, string DBName);
        public abstract DataTable GetWLTPriceRightsList(string userid, string DBName);
        public abstract int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName);
        public abstract DataTable GetFastSetCommoditiesRights(string DBName);
        public abstract DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName);
        public abstract DataTable GetCommoditiesByGroup(string PtypeCode, string DBName);
        public abstract int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName);
        public abstract DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName);
        public abstract int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName);
        public abstract DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName);
        public abstract int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName);
        public abstract DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName);
        public abstract int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName);
        public abstract DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName);
        public abstract int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName);
        public abstract DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName);
        public abstract int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName);
        public abstract DataTable GetWLTCopyRightsList(string where, string DBName);
        public abstract DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName);
        /// <summary>
        /// The database name comes before the SQL text.
        /// </summary>
        public abstract DataTable GetTreeTabel(string DBName, string sql);
        public abstract DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId);
        public abstract bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName);
        public abstract bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName);
        public abstract DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName);
        public abstract bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName);
        public abstract bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName);
        public abstract bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName);
        public abstract bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName);
        public abstract bool DelPtypeGroup(string ptypeId, string DBName);
        public abstract bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName);
        public abstract DataTable GetFastCommodities(string DBName);
        public abstract bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName);
        public abstract int DelCollection(string nub, string DBName);
        public abstract int DeleteUserRights(string LoginID, int Num, string DBName);
        public abstract int RepeatLoginID(string LoginID, string DBName);
        public abstract int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName);
        public abstract int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName);
        public abstract DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName);
        public abstract DataTable GetALLAutoCheckInList(string DBName);
        public abstract DataTable GetTimeSpanSign(string DBName);
        public abstract int UpdateTimeSpanSign(string tine, string DBName);
        public abstract DataTable GetTimeset(string DBName);
        public abstract int UpdateTimeset(string tine, string DBName);
        public abstract int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName);
        public abstract int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName);
        public abstract int updatedata(string begindate, string enddate, string weeks, string DBName);
        public abstract int isrecord(string LoginID, string DBName);
        public abstract DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName);
        public abstract DataTable GetUserList(string DBName);
        public abstract DataTable GetAlertUserConfiguration(string DBName);
        public abstract DataTable GetFrontDeskGlobalConfiguration(string DBName);
        /// <summary>
        /// These overloads differ only in their parameter lists. The array form takes all settings
        /// at once.
        /// </summary>
        public abstract bool SaveSetting(string DBName, string[] setData);
        public abstract bool SaveSetting(string DBName, string TypeName, string TypeValues);
        public abstract DataTable GetDefPriceID(string DbName);
        public abstract bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName);
        public abstract bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName);
        public abstract bool DelImageSeals(string DBName);
        public abstract bool DelImageSealsGy(string DBName);
        public abstract DataTable GetPricePriority(string DBName);
        public abstract bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName);
        public abstract DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName);
        public abstract int DeleteModifyBtype(string id, string DBName);
        public abstract DataTable GetUpdateCustomerImage(string id, string DBName);
        public abstract DataTable UpdateBtypeModify(string typeid, string DBName);
        public abstract int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName);
        public abstract bool CustomerCheck(string cid, string loginId, string DBName);
        /// <summary>
        /// The DataTable overload returns one page. The int overload takes no paging arguments and
        /// returns a number.
        /// </summary>
        public abstract DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName);
        public abstract int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName);
        public abstract DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName);
        public abstract int GetBackcustomerSelect(string parid, string DBName);
        public abstract DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName);
        public abstract int DeleteCollectionInfo(string nub, string DBName);
        public abstract DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName);
        public abstract int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName);
        public abstract int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName);
        public abstract DataTable SelectCustomersByCusId(string billid, string customerid, string DBName);
        public abstract DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName);
        public abstract int ifExistLodeName(string lodeName, string type, string etypeid, string DBName);
        public abstract int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName);
        public abstract int DeleteBtypeLode(string num, string DBName);
        public abstract int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName);
        public abstract DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName);
        public abstract DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName);
        public abstract bool LoadMainImage(string DBName, int intfile);
        public abstract bool UpdateMainLog(string DBName, string path);
        public abstract DataTable seleceMainImage(string DBName);
        public abstract bool DelUplodaLogoImg(string DBName);
        public abstract DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName);
        public abstract DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName);
        public abstract int GetStoreCount(string selType, string nameORcode, string parid, string DBName);
        public abstract DataTable GetStoreBack(int pagesize, int page, string parid, string DBName);
        public abstract int GetStoreCountBack(string parid, string DBName);
        public abstract DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName);
        public abstract int GetBranchCount(string selType, string nameORcode, string parid, string DBName);
        public abstract DataTable GetBranchBack(int pagesize, int page, string parid, string DBName);
        public abstract int GetBranchCountBack(string parid, string DBName);
        public abstract DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName);
        public abstract DataTable GetOriginatorSList(string aSel, string aCondition, string DBName);
        public abstract DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName);
        public abstract int GetWorkDay(string DBName);
        public abstract bool ifdate(string weeks, string DBName);
        public abstract bool ifweeks(string weeks, string DBName);
        public abstract string Week(string days);
        public abstract string GetZHOUQI(string DBName);
        public abstract DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName);
        /// <summary>
        /// This member works on the given table alone and takes no database name.
        /// </summary>
        public abstract DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn);
        public abstract string ifdatecount(string weeks, string DBName);
        public abstract bool ifdatejiaban(string weeks, string DBName);
        public abstract DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName);
        public abstract DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable ImageType(string DBName);
        public abstract bool UpdateImgType(string isstop, string typeusercode, string DBName);
        public abstract bool AddImgType(string typename, string DBName);
        public abstract bool IsImgType(string typename, string DBName);
        public abstract bool UpdataTypeName(string typename, string num, string DBName);
        public abstract bool deleteImgData(string BillId, string typeid, string DBName);
        public abstract DataTable GetPhotosById(string BillId, string typename, string DBName);
        public abstract DataTable GetWLTUserRegisterInfo(string DbName);
        public abstract DataTable GetRegisteList(string VirualName, string DbName);
        public abstract string GetIfRegister(string DbName);
        public abstract string GetTijiao(string DbName);
        public abstract bool GetRegister(string DbName);
        public abstract DataTable GetAllRegisterInfo(string virtualname, string DbName);
        public abstract bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName);
        public abstract bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName);
        public abstract DataTable GetRegisterIDIstop(string virtualname, string DbName);
        public abstract bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName);
        public abstract DataTable GetUserLife(string VirualName, string DbName);
        public abstract DataTable GetDataBy(string virualname, string DbName);
        public abstract bool UpdateWltdata(global::Model.Belrator_Register model, string virualname, string DbName);
        public abstract int GetUserRegisterCount(string VirualName, string DbName);
        public abstract bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName);
        public abstract bool DelAllRegisterUser(string VirualName, string DbName);
        public abstract bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName);
        public abstract bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName);
        public abstract DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName);
        public abstract DataTable GetCustomerAdds(string parid, string DBName);
        public abstract int GetCustomerCount(string name, string parid, string DBName);
        public abstract DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName);
        public abstract int GetCustomerCountBack(string parid, string DBName);
        public abstract DataTable GetIndustryType(string DBName);
        public abstract bool DelTrade(int Nub, string DBName);
        public abstract bool AddTrade(string tradeName, string DBName);
        public abstract DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName);
        public abstract DataTable GetExcelData(string loginId, string cusname, string nub, string DBName);
        public abstract DataTable GetCusName(string DBName);
        public abstract DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName);
        public abstract DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName);
        /// <summary>
        /// dtTitle is passed by ref, so an override can replace the caller's table.
        /// </summary>
        public abstract DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName);
        public abstract DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName);
        public abstract DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName);
        public abstract DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName);
        public abstract DataTable GetTableSet(string DBName);
        public abstract DataTable GetTableSetAll(string DbName);
        public abstract bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName);
        public abstract bool UpdatSetIsHide(string isHide, string BillName, string DBName);
        public abstract DataTable ImageViewShow(string Billid, string typeName, string DBName);
        public abstract int SaveHoliday(string KaoqinDate, string type, string DBName);
        public abstract DataTable GetHolidayList(string aType, string DBName);
        public abstract int DelHolidayData(string num, string DBName);
        public abstract DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName);
        public abstract DataTable GetPtypeById(string typeId, string DBName);
        public abstract bool DelPtypeAlarmSetNull(string DBName);
        public abstract DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName);
        public abstract DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName);
        public abstract int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName);
        public abstract bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName);
        public abstract DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName);
        public abstract DataTable GetPersonList(string DBName);
        public abstract int IsHavePerson(string LoginID, string DBName);
        public abstract int SavePersonData(string[] LoginID, string[] LoginName, string DBName);
        public abstract int DelPersonData(string LoginID, string DBName);
        public abstract bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName);
        public abstract bool UpdateLatitudeLongitude(string DBName, string lonLat);
        public abstract DataTable GetAttendanceSetting(string DBName);
        public abstract DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName);
        public abstract bool DelPromoStockByID(string typeid, string billNumberID, string DBName);
        public abstract DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName);
        public abstract bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName);
        public abstract bool SetPrices(string price, string billNumberID, string DBName);
        public abstract bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName);
        public abstract DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName);
        public abstract bool DelPromoEtype(string typeid, string billNumberID, string DBName);
        public abstract bool InsertIntoPromo(string billNumberID, string DBName);
        public abstract bool BoolPtomoPtype(string billNumberId, string DBName);
        public abstract bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName);
        public abstract bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName);
        public abstract bool ClearPromo(string DBName);
        public abstract DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName);
        public abstract bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName);
        public abstract bool UpdateOne(string imie, string VirualName, string DbName);
        public abstract bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName);
        public abstract bool SetPtypeqty(string pqty, string billNumberID, string DBName);
        public abstract DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName);
        public abstract bool delPromoPtype_List(string typeid, string billnumberid, string DBName);
        public abstract DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName);
        public abstract bool SetQty(string qty, string DBName);
        public abstract bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName);
        public abstract bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName);
        public abstract bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName);
        public abstract DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName);
        /// <summary>
        /// The only argument is named EditionName; no database name is passed.
        /// </summary>
        public abstract bool IsOrStopBranch(string EditionName);
        public abstract string IsDealerUserPower(string DBName);
        public abstract DataTable GetDealerEditionTableList(string DBName);
        public abstract int DealerLoginSet(string loginid, string loginset, string DBName);
        public abstract int DealerIsStop(string loginid, string isstop, string DBName);
        public abstract int DelDealerEditions(string num, string loginid, string DBName);
        public abstract DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName);
        public abstract DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName);
        public abstract DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName);
        public abstract int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName);
        public abstract int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName);
        public abstract int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName);
        public abstract DataTable GetCopyDealerRightsList(string strWhere, string DBName);
        public abstract int DeleteCopyRights(string loginid, string fromid, string DBName);
        public abstract int CopyBasicRights(string loginid, string fromid, string DBName);
        public abstract int CopyDealerPariceRights(string loginid, string fromid, string DBName);
        public abstract int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName);
        public abstract DataTable GetDealerMobileTree(string DBName);
        public abstract DataTable GetDealerSerTree(string DBName);
        public abstract DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName);
        /// <summary>
        /// imageBytes is a string in these notice members, unlike the byte[] image members above.
        /// </summary>
        public abstract int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName);
        public abstract int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName);
        public abstract int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName);
        public abstract DataTable GetNoticeById(string noticeid, string DBName);
        public abstract int DelNotice(string noticeid, string DBName);
        public abstract DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName);
        public abstract bool delHttpBill(string billid, string DBName);
        public abstract DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName);
        public abstract bool CopyHttpbill(string btypeid, string billNid, string DBName);
        public abstract bool CreateHttpPromoPtype(string DBName);
        public abstract bool SaveHttpPtype(string ptypeId, string billNid, string DBName);
        public abstract DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName);
        public abstract bool SethttpPricQty(string price, string qty, string billNid, string DBName);
        public abstract bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName);
        public abstract bool BoolHttpBillBtype(string billnumberId, string DBName);
        public abstract bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName);
        public abstract bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName);
        public abstract bool SavePromoHttpPtpype(string billNid, string DBName);
        public abstract bool DelHttpPtype(string typeid, string billnid, string DBName);
        public abstract bool ClearHttpPromoPtype(string DBName);
        public abstract bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName);
        public abstract bool IsHaveDealersData(string DbName);
        public abstract DataTable GetDealersData(string VirualName, string DbName);
        public abstract DataTable GetDealersRegisterInfo(string VirualName, string DbName);
        public abstract bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName);
        public abstract DataTable GetDealerstRegisterIstop(string virtualname, string DbName);
        public abstract bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName);
        public abstract DataTable GetDealersUserLife(string VirualName, string DbName);
        public abstract bool UpdateDealersData(global::Model.Belrator_Register model, string virualname, string DbName);
        public abstract int GetDealersRegisterUserCount(string VirualName, string DbName);
        public abstract bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName);
        public abstract bool DelDealersRegisterUser(string VirualName, string DbName);
        public abstract DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName);
        public abstract bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName);
        public abstract bool UpdateDealersOne(string imie, string VirualName, string DbName);
        public abstract bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName);
        public abstract DataTable GetDataByCus(string contion, string DbName);
        public abstract DataTable GetDataByEmp(string contion, string DbName);
        public abstract DataTable GetDataByImgType(string contion, string DbName);
        public abstract DataTable GetDataByDate(string contion, string DbName);
        public abstract DataTable GetImgType(string DbName);
        public abstract List<global::Model.Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName);
        public abstract List<global::Model.Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName);
        public abstract List<global::Model.Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName);
        public abstract DataTable GetUserDataTable(string DBName);
        public abstract DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName);
        public abstract DataTable GetSaleReportPriceDetail(string billid, string DbName);
        public abstract bool IsCheckReport(string billid, string DbName);

        // Overridden by only some editions; an edition without the operation refuses it the way
        // the editions do for operations they lack (NotSupportedException). The comment names the
        // editions that lack it.
        public virtual int Permissions(string limit, string loginid, string DBname) => throw new NotSupportedException();  // LanriRix, WebEditionDataAccess
        // An edition without a developer login accepts none.
        public virtual bool DeveloperLogin(string username, string password, string DBName) => false;
        /// <summary>
        /// These defaults throw NotSupportedException. Code that may hold any edition must catch it
        /// or know the edition.
        /// </summary>
        public virtual int OpenMessageRights(string loginid, string DBName) => throw new NotSupportedException();  // LanriRix, WebEditionDataAccess
        public virtual int IfCommoditiesImagesExists(string ptypeid, string nubcount, string DBName) => throw new NotSupportedException();  // LanriRix, WebEditionDataAccess
        public virtual int NewSeal(string ptypeid, string nub, byte[] imageBytes, string DBName) => throw new NotSupportedException();  // LanriRix, WebEditionDataAccess
        /// <summary>
        /// count sits before DBName here, and two accuracy strings follow DBName.
        /// </summary>
        public virtual DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy) => throw new NotSupportedException();  // WebEditionDataAccess2
        public virtual DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName) => throw new NotSupportedException();  // SyraNixV81
        public virtual List<global::Model.Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName) => throw new NotSupportedException();  // DraviDexV40
        public virtual DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName) => throw new NotSupportedException();  // LanriRix
        public virtual DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName) => throw new NotSupportedException();  // LanriRix
        public virtual DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName) => throw new NotSupportedException();  // LanriRix
        public virtual DataTable GetImageByDateDetail(string Date, string choosetype, string DbName) => throw new NotSupportedException();  // LanriRix
        public virtual DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName) => throw new NotSupportedException();  // LanriRix
        public virtual DataTable RefreshImage(string DbName) => throw new NotSupportedException();  // LanriRix
        public virtual int DeleteImage(string typeid, string num, string DbName) => throw new NotSupportedException();  // LanriRix
        public virtual bool isHighModle(string DbName) => throw new NotSupportedException();  // LanriRix
        public virtual DataTable GetCustomerById(string customerid, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual bool PLTJData(string typeid, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual DataTable GetLoginUserList(string DbName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual bool DelPrmnotionData(string Id, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual DataTable GetMaxBIllcode(string type, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual int InsertDealerUsers(DataTable dt, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual int SetNextDealerUsers(string id, string name, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual int SetDealerProducer(string btypeid, string fullname, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName) => throw new NotSupportedException();  // AlarmSetReader
        public virtual DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName) => throw new NotSupportedException();  // AlarmSetReader

        // The same operation stands under two names: each edition overrides one of the pair, and
        // each name hands on to the other.
        public virtual DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName) => GetRALMEVELUserRightsList(page, pagesize, ref count, DBName);
        /// <summary>
        /// Each default calls its partner, so an edition must override at least one of each pair.
        /// Otherwise a call recurses until a StackOverflowException, which cannot be caught.
        /// </summary>
        public virtual DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName) => GetRALMEVELRightsSetting(page, pagesize, ref count, strWhere, DBName);
        public virtual int DeleteWLTRights(string _LoginID, string FromID, string DBName) => DeleteRALMEVELRights(_LoginID, FromID, DBName);
        public virtual int CopyWLTBasicRights(string _LoginID, string FromID, string DBName) => CopyRALMEVELBasicRights(_LoginID, FromID, DBName);
        /// <summary>
        /// This three-argument UpdateWLTPriceRights is a separate overload from the five-argument
        /// abstract one. Only this one belongs to the pair.
        /// </summary>
        public virtual int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName) => UpdateRALMEVELPriceRights(_LoginID, FromID, DBName);
        public virtual int CopyRALMEVELBasicRights(string _LoginID, string FromID, string DBName) => CopyWLTBasicRights(_LoginID, FromID, DBName);
        public virtual int UpdateRALMEVELPriceRights(string _LoginID, string FromID, string DBName) => UpdateWLTPriceRights(_LoginID, FromID, DBName);
        public virtual int DeleteRALMEVELRights(string _LoginID, string FromID, string DBName) => DeleteWLTRights(_LoginID, FromID, DBName);
        public virtual DataTable GetRALMEVELUserRightsList(int page, int pagesize, ref int count, string DBName) => GetWLTUserRightsList(page, pagesize, ref count, DBName);
        public virtual DataTable GetRALMEVELRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName) => GetWLTRightsSetting(page, pagesize, ref count, strWhere, DBName);
    }
}
