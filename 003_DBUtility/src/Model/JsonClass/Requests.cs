using System;
using System.Collections.Generic;
using System.Data;

namespace Model.JsonClass
{
    /// <summary>
    /// The fields sit one level down, under dataParam. A payload that sends them at the top level
    /// has no member to fill, and dataParam then stays null.
    /// </summary>
    public class AddBTypeVisitRootObject
    {
        public DataParam dataParam { get; set; }
        /// <summary>
        /// This DataParam is nested in AddBTypeVisitRootObject and is a different type from every
        /// other DataParam in this file, even where the member names match.
        /// </summary>
        public class DataParam
        {
            public string BusNo { get; set; }
            public string CusState { get; set; }
            public string EmpID { get; set; }
            public string Id { get; set; }
            public string Remark { get; set; }
            public string StartTime { get; set; }
            public string Type { get; set; }
            public string VisitType { get; set; }
        }
    }
    public class AddDailyRootObject
    {
        public string Content { get; set; }
        public string DailyNumber { get; set; }
        public string DevelopDate { get; set; }
        public string Path { get; set; }
        public string StoreName { get; set; }
        public string StoreNumber { get; set; }
        public string SysNo { get; set; }
        public string Title { get; set; }
        public string UserName { get; set; }
        public string UserNumber { get; set; }
    }
    public class AddNewBtypeRootObject
    {
        public string Address { get; set; }
        public string BankAccount { get; set; }
        public string BankName { get; set; }
        public string BtypeName { get; set; }
        public string CompanyID { get; set; }
        public string Contact { get; set; }
        public string CreateDate { get; set; }
        public string DepartmentID { get; set; }
        public string Email { get; set; }
        public string LegalPerson { get; set; }
        public string Region { get; set; }
        public string Remark { get; set; }
        public string Shareholder { get; set; }
        public string ShortName { get; set; }
        public string Status { get; set; }
        public string STRFRZMZ { get; set; }
        public string STRGDSFZ { get; set; }
        public string STRYZPCP { get; set; }
        public string TaxNumber { get; set; }
        public string Tel { get; set; }
        public string Type { get; set; }
        public string UserName { get; set; }
    }
    /// <summary>
    /// AppKey, Sbak3 and TransiType recur on several request classes in this file; each class
    /// declares its own copy, so renaming one changes only that class.
    /// </summary>
    public class AppSendNoticeRootObject
    {
        public string AppKey { get; set; }
        public string Dst { get; set; }
        public string IsPy { get; set; }
        public string MsgDesc { get; set; }
        public string MsgTitle { get; set; }
        public string MsgType { get; set; }
        public string Sbak3 { get; set; }
        public string Src { get; set; }
        public string TransiType { get; set; }
    }
    /// <summary>
    /// The coordinates arrive as text beside two separate coordinate-type strings; nothing in this
    /// class checks that these agree or that the coordinates are numeric.
    /// </summary>
    public class BaiduSignRootObject
    {
        public string AUserID { get; set; }
        public string Baidu_address { get; set; }
        public string Baidu_city { get; set; }
        public string Baidu_district { get; set; }
        public string Baidu_weizhitime { get; set; }
        public string Baidu_x { get; set; }
        public string Baidu_y { get; set; }
        public string CompanyCode { get; set; }
        public string Coordinate_type { get; set; }
        public string DataBaseName { get; set; }
        public string IFrequent { get; set; }
        public string ILogout { get; set; }
        public string IsOffline { get; set; }
        public string Model_key { get; set; }
        public string PhoneModel { get; set; }
        public string Remark { get; set; }
        public string SignCoordinateType { get; set; }
        public string SignMode { get; set; }
        public string SignType { get; set; }
        public string SinaGroup { get; set; }
        public string TrackTime { get; set; }
        public string VerifyKey { get; set; }
    }
    /// <summary>
    /// AccID is an int, so an absent value reads 0, while OrgID here is text. In
    /// GetATypeTotalReportRootObject OrgID is an int, so the two OrgID members cannot be copied
    /// into each other without conversion.
    /// </summary>
    public class BaiFangCountRootObject
    {
        public int AccID { get; set; }
        public string BeginDate { get; set; }
        public string CustGuid { get; set; }
        public string EndDate { get; set; }
        public string OrgID { get; set; }
        public string VisitType { get; set; }
        /// <summary>
        /// WorkerIDList is one string, not a collection; any list it holds must be split by the
        /// reader.
        /// </summary>
        public string WorkerIDList { get; set; }
    }
    /// <summary>
    /// Values sit two levels down; StartTime, for example, is reached as
    /// dataParam.params2.StartTime. If the payload omits either dataParam or params2, that level is
    /// null.
    /// </summary>
    public class BaiFangRootObject
    {
        public DataParam dataParam { get; set; }
        public Method method { get; set; }
        public class DataParam
        {
            public string BusNo { get; set; }
            public Params2 params2 { get; set; }
            public class Params2
            {
                public string businessType { get; set; }
                public string StartTime { get; set; }
                public string StopTime { get; set; }
            }
        }
        public class Method
        {
            public string dbname { get; set; }
            /// <summary>
            /// Member names such as verdion and dbname are used exactly as spelled; renaming one
            /// changes the name a payload must carry.
            /// </summary>
            public string verdion { get; set; }
        }
    }
    public class Belrator_UserObject
    {
        public string BelratorGuid { get; set; }
        public string Para1 { get; set; }
        public string Para2 { get; set; }
    }
    public class FinishBTypeNoteRootObject
    {
        public string Fnumber { get; set; }
        public string Id { get; set; }
        public string ReceiveObject { get; set; }
        public string UserId { get; set; }
    }
    /// <summary>
    /// COlorValueJson and SizeValueJson are single strings; any structure inside them is not
    /// modelled here and has to be parsed separately.
    /// </summary>
    public class FZSearchFZGetBillCourseRootObject
    {
        public string BelratorKey { get; set; }
        public string BillDate { get; set; }
        public string BillModiDate { get; set; }
        public string BillNo { get; set; }
        public string Brand { get; set; }
        public string ClassType { get; set; }
        public string COlorValueJson { get; set; }
        public string Flag { get; set; }
        public string FZorShop { get; set; }
        public string HuoHao { get; set; }
        public string IsBarCodeStatistics { get; set; }
        public string OutOrInBillNo { get; set; }
        public string PageNum { get; set; }
        public string PageSize { get; set; }
        public string PID { get; set; }
        public string QueryType { get; set; }
        public string Remarks { get; set; }
        public string SizeValueJson { get; set; }
        public string UserID { get; set; }
    }
    /// <summary>
    /// This has the members of TodayDataaRootObject plus Mode, StyleNumber and WareNumber, yet the
    /// two are unrelated types, and each has its own DateTimeInfo.
    /// </summary>
    public class fzTodayDataaRootObject
    {
        /// <summary>
        /// The member is named DateTime, so inside this class a bare DateTime refers to this
        /// property of type DateTimeInfo, not to System.DateTime; write System.DateTime when the
        /// struct is meant.
        /// </summary>
        public DateTimeInfo DateTime { get; set; }
        public string Mode { get; set; }
        public string SortNumber { get; set; }
        public string StoreNumber { get; set; }
        public string StyleNumber { get; set; }
        public string SysNo { get; set; }
        public string WareNumber { get; set; }
        /// <summary>
        /// StartDate and EndDate are text; nothing here checks that StartDate comes first or that
        /// either one is a valid date.
        /// </summary>
        public class DateTimeInfo
        {
            public string EndDate { get; set; }
            public string StartDate { get; set; }
        }
    }
    /// <summary>
    /// GetAnditsRootObject.Belrator, GetApprovedRootObject.BelratorInfo,
    /// GetBillDateorPersonRootObject.Belrator and GetReviewRootObject.Belrator share most members
    /// but are four distinct types. None can be assigned to another, and a member added to one is
    /// not added to the rest.
    /// </summary>
    public class GetAnditsRootObject
    {
        public Belrator belrator { get; set; }
        public class Belrator
        {
            public string Aftermodel { get; set; }
            public string Interfaceviews { get; set; }
            public string Jsonmodel { get; set; }
            public string Moduletitle { get; set; }
            public string Sid { get; set; }
            public string UserNo { get; set; }
            public string Zt { get; set; }
        }
    }
    /// <summary>
    /// This has the members of GetAnditsRootObject.Belrator except Moduletitle. Here the member is
    /// named Belrator and its type is BelratorInfo, so inside this class the bare name Belrator
    /// means the property.
    /// </summary>
    public class GetApprovedRootObject
    {
        public BelratorInfo Belrator { get; set; }
        public class BelratorInfo
        {
            public string Aftermodel { get; set; }
            public string Interfaceviews { get; set; }
            public string Jsonmodel { get; set; }
            public string Sid { get; set; }
            public string UserNo { get; set; }
            public string Zt { get; set; }
        }
    }
    /// <summary>
    /// AccID and OrgID are both int here, so both read 0 when the payload leaves them out, and 0
    /// cannot be told apart from a zero that was sent.
    /// </summary>
    public class GetATypeTotalDetailReportRootObject
    {
        public int AccID { get; set; }
        public string BeginDate { get; set; }
        public string BillScope { get; set; }
        public string EndDate { get; set; }
        public string FilterATypeGuide { get; set; }
        public string FilterPlanItem { get; set; }
        public string FundState { get; set; }
        public int OrgID { get; set; }
    }
    public class GetATypeTotalReportRootObject
    {
        public int AccID { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string FilterATypeGuide { get; set; }
        public string FundState { get; set; }
        public string IsBalZero { get; set; }
        public int OrgID { get; set; }
        public string Scope { get; set; }
    }
    /// <summary>
    /// This has the members of GetBaiduSignRootObject plus SignType, declared as a separate type.
    /// </summary>
    public class GetBaiduSignBySignTypeRootObject
    {
        public string CompanyCode { get; set; }
        public string DataBaseName { get; set; }
        public string EndTime { get; set; }
        public string SignType { get; set; }
        public string SignUserID { get; set; }
        public string StartTime { get; set; }
        public string VerifyKey { get; set; }
    }
    public class GetBaiduSignRootObject
    {
        public string CompanyCode { get; set; }
        public string DataBaseName { get; set; }
        public string EndTime { get; set; }
        public string SignUserID { get; set; }
        public string StartTime { get; set; }
        public string VerifyKey { get; set; }
    }
    /// <summary>
    /// StockBillDate and StockBillDateTime are separate strings, and nothing keeps them consistent
    /// with each other.
    /// </summary>
    public class GetBillCodeFromGraspObject
    {
        public string ManualCode { get; set; }
        public string OutBounCode { get; set; }
        public string PrefixChar { get; set; }
        public string SCompanyID { get; set; }
        public string ServiceType { get; set; }
        public string ShopID { get; set; }
        public string StockBillDate { get; set; }
        public string StockBillDateTime { get; set; }
        public string StoreOUT_PDAID { get; set; }
    }
    /// <summary>
    /// This has the shape of GetAnditsRootObject plus Wdid; its Belrator is again a separate type.
    /// </summary>
    public class GetBillDateorPersonRootObject
    {
        public Belrator belrator { get; set; }
        public class Belrator
        {
            public string Aftermodel { get; set; }
            public string Interfaceviews { get; set; }
            public string Jsonmodel { get; set; }
            public string Moduletitle { get; set; }
            public string Sid { get; set; }
            public string UserNo { get; set; }
            public string Wdid { get; set; }
            public string Zt { get; set; }
        }
    }
    public class GetBillLookFujinObject
    {
        public string Fbillno { get; set; }
        public string Fbillnoid { get; set; }
        public string Ftype { get; set; }
        public string PtName { get; set; }
    }
    public class GetBillTypeObject
    {
        public string CheckString { get; set; }
        public string DragDropString { get; set; }
        public string OtherDropString { get; set; }
        public string RelationSKeyIDArray { get; set; }
        public string SKey { get; set; }
        public string SKeyEndRows { get; set; }
        public string SKeyOnly { get; set; }
        public string SKeySortID { get; set; }
        public string SKeyStartID { get; set; }
        public string SKeyStartRows { get; set; }
    }
    /// <summary>
    /// AccID, OrgID and SetOption are ints that read 0 when absent, while Limit and Page are text
    /// that reads null. Code that checks for a missing value needs a different test for each kind.
    /// </summary>
    public class GetBTypeAPTotalLinearReportRootObject
    {
        public int AccID { get; set; }
        public string BeginDate { get; set; }
        public string Belrator_WxPushSetType { get; set; }
        public string BillPropertyStr { get; set; }
        public string CheckPayIsNoShow { get; set; }
        public string CheckReceiveIsNoShow { get; set; }
        public string DEALERSAUTHORIZATIONCODE { get; set; }
        public string EndDate { get; set; }
        public string Limit { get; set; }
        public int OrgID { get; set; }
        public string Page { get; set; }
        public string PayeeType { get; set; }
        public string SearchCondition { get; set; }
        public int SetOption { get; set; }
        public string UserId { get; set; }
    }
    public class GetBTypeAPTotalReportRootObject
    {
        public int AccID { get; set; }
        public string BeginDate { get; set; }
        public string BillPropertyStr { get; set; }
        public string BTypeID_ { get; set; }
        public string CheckPayIsNoShow { get; set; }
        public string CheckReceiveIsNoShow { get; set; }
        public string CountNub { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string EndDate { get; set; }
        public int OrgID { get; set; }
        public string STypeID_ { get; set; }
        public string UserId { get; set; }
    }
    /// <summary>
    /// BtypeSetTitleToQuery is an int and reads 0 when absent; every other member is text and reads
    /// null.
    /// </summary>
    public class GetBtypeSignRootObject
    {
        public string Belrator_WxPushSetType { get; set; }
        public int BtypeSetTitleToQuery { get; set; }
        public string FourStateQuery { get; set; }
        public string Limit { get; set; }
        public string Page { get; set; }
        public string SearchCondition { get; set; }
        public string TimeQuantum { get; set; }
        public string UserId { get; set; }
    }
    /// <summary>
    /// dataParam, method and token are three independent nested objects, each null until assigned.
    /// Their types share names with those in GetEmpVisitDataRootObject and VisitPlanRootObject but
    /// are distinct types.
    /// </summary>
    public class GetBTypeVisitListRootObject
    {
        public DataParam dataParam { get; set; }
        public Method method { get; set; }
        public Token token { get; set; }
        public class DataParam
        {
            public Params2 params2 { get; set; }
            public class Params2
            {
                public string dates { get; set; }
                public string pageIndex { get; set; }
                public string pageSize { get; set; }
            }
        }
        public class Method
        {
            public string dbname { get; set; }
            public string os { get; set; }
            public string verdion { get; set; }
        }
        public class Token
        {
            public string tokenvalue { get; set; }
        }
    }
    /// <summary>
    /// This matches GetBusinessBillReportRootObject member for member but is a separate type; a
    /// change to one does not reach the other.
    /// </summary>
    public class GetBusinessBillListReportRootObject
    {
        public string BillDate { get; set; }
        public string BillID { get; set; }
        public string KeHu { get; set; }
        public string Record { get; set; }
        public string SalesMan { get; set; }
        public string ShopID { get; set; }
        public string UserID { get; set; }
    }
    public class GetBusinessBillReportRootObject
    {
        public string BillDate { get; set; }
        public string BillID { get; set; }
        public string KeHu { get; set; }
        public string Record { get; set; }
        public string SalesMan { get; set; }
        public string ShopID { get; set; }
        public string UserID { get; set; }
    }
    /// <summary>
    /// This holds two date ranges, BeginDate/EndDate and JHBeginDate/JHEndDate, each as a pair of
    /// strings; neither pair is parsed or ordered here.
    /// </summary>
    public class GetBusinessInReportRootObject
    {
        public string AndroidYanZhengFlag { get; set; }
        public string BackBillModiDate { get; set; }
        public string BackUserName { get; set; }
        public string BeginDate { get; set; }
        public string BillCode { get; set; }
        public string BillModiDate { get; set; }
        public string BillType { get; set; }
        public string BTypeID_ { get; set; }
        public string Comment { get; set; }
        public string CountNub { get; set; }
        public string DataID { get; set; }
        public string Date { get; set; }
        public string DbName { get; set; }
        public string DJTQ { get; set; }
        public string DTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string EndDate { get; set; }
        public string ETypeID2_ { get; set; }
        public string ETypeID_ { get; set; }
        public string Flag { get; set; }
        public string HuoHao { get; set; }
        public string IsBusiness { get; set; }
        public string IsShenHe { get; set; }
        public string IsYanShou { get; set; }
        public string JHBeginDate { get; set; }
        public string JHEndDate { get; set; }
        public string KeHuID { get; set; }
        public string KTypeID_ { get; set; }
        public string PageNum { get; set; }
        public string PageSize { get; set; }
        public string PTypeID_ { get; set; }
        public string ShopID { get; set; }
        public string SortID { get; set; }
        public string STypeID_ { get; set; }
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string ZT { get; set; }
    }
    /// <summary>
    /// Belrator, Head and Query are each null until assigned. Head.Token is a plain string with no
    /// link to the Token classes nested in the visit request objects.
    /// </summary>
    public class GetComNoticeRootObject
    {
        public BelratorInfo Belrator { get; set; }
        public string ComId { get; set; }
        public HeadInfo Head { get; set; }
        public QueryInfo Query { get; set; }
        public string UserId { get; set; }
        public class BelratorInfo
        {
            public string Aftermodel { get; set; }
            public string Jsonmodel { get; set; }
            public string Zt { get; set; }
        }
        public class HeadInfo
        {
            public string Token { get; set; }
        }
        public class QueryInfo
        {
            public string Interfaceviews { get; set; }
        }
    }
    public class GetDBtimeRootObject
    {
        public string emp_no { get; set; }
    }
    public class GetDealersNoticeObject
    {
        public string Beginday { get; set; }
        public string Endday { get; set; }
        public string Fid { get; set; }
        public string Page { get; set; }
        public string PageSize { get; set; }
        public string PtName { get; set; }
    }
    public class GetEmployeeSaleReportRootObject
    {
        public DataInfo Data { get; set; }
        public string MyUserBranchStr { get; set; }
        public class DataInfo
        {
            public string BeginDate { get; set; }
            public string BillType { get; set; }
            public string BOperType { get; set; }
            public string BrandValue { get; set; }
            public string BTypeValue { get; set; }
            public string BTypeValue2 { get; set; }
            public string BTypeValue3 { get; set; }
            public string BTypeValue4 { get; set; }
            public string ColorTypeValue { get; set; }
            public string ColorValue { get; set; }
            public string DataSource { get; set; }
            public string EmployeeName { get; set; }
            public string employUserName { get; set; }
            public string EndDate { get; set; }
            public string GetDataSetInfor { get; set; }
            public string GoodStyle { get; set; }
            public string InputMan { get; set; }
            public string InputMan2 { get; set; }
            public string ITypeValue { get; set; }
            public string LineValue { get; set; }
            public string OperType { get; set; }
            public string PricingType { get; set; }
            public string PTypeValue { get; set; }
            public string ShopID { get; set; }
            public string ShopName { get; set; }
            public string SizeValue { get; set; }
            /// <summary>
            /// SortId1 to SortId10 are ten fixed slots; an eleventh value has no place, and unused
            /// slots stay null.
            /// </summary>
            public string SortId1 { get; set; }
            public string SortId10 { get; set; }
            public string SortId2 { get; set; }
            public string SortId3 { get; set; }
            public string SortId4 { get; set; }
            public string SortId5 { get; set; }
            public string SortId6 { get; set; }
            public string SortId7 { get; set; }
            public string SortId8 { get; set; }
            public string SortId9 { get; set; }
            public string TypeValue { get; set; }
        }
    }
    public class GetEmpVisitDataRootObject
    {
        public DataParam dataParam { get; set; }
        public Method method { get; set; }
        public Token token { get; set; }
        public class DataParam
        {
            public Params2 params2 { get; set; }
            public class Params2
            {
                public string dates { get; set; }
                public string sort { get; set; }
            }
        }
        /// <summary>
        /// This Method has refresh in addition to the members found in the other Method classes.
        /// </summary>
        public class Method
        {
            public string dbname { get; set; }
            public string os { get; set; }
            public string refresh { get; set; }
            public string verdion { get; set; }
        }
        public class Token
        {
            public string tokenvalue { get; set; }
        }
    }
    public class GetFZFZGetBillCourseDetailRootObject
    {
        public string BelratorKey { get; set; }
        public string billNo { get; set; }
        public string ColSizeID { get; set; }
        public string f { get; set; }
        public string shopId { get; set; }
        public string shopName { get; set; }
    }
    /// <summary>
    /// This has the members of GetFZStockAreaReportObject plus Year1 and Month1, both text; the two
    /// classes are otherwise unrelated.
    /// </summary>
    public class GetFZStockAreaDetailReportObject
    {
        public string Colours { get; set; }
        public string DataID { get; set; }
        public string Month1 { get; set; }
        public string OutBounCode { get; set; }
        public string SBrandID { get; set; }
        public string SCategoryID { get; set; }
        public string SCategoryLvl13ID { get; set; }
        public string SCompanyID { get; set; }
        public string SizeID { get; set; }
        public string SName { get; set; }
        public string Year1 { get; set; }
    }
    public class GetFZStockAreaReportObject
    {
        public string Colours { get; set; }
        public string DataID { get; set; }
        public string OutBounCode { get; set; }
        public string SBrandID { get; set; }
        public string SCategoryID { get; set; }
        public string SCategoryLvl13ID { get; set; }
        public string SCompanyID { get; set; }
        public string SizeID { get; set; }
        public string SName { get; set; }
    }
    public class GetGoodsNumberRootObject
    {
        public string AppKey { get; set; }
        public string GoodsNumbers { get; set; }
        public string Sbak3 { get; set; }
        public string StockID { get; set; }
        public string TransiType { get; set; }
    }
    public class GetGoodsNumberTrackRootObject
    {
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string GoodsID { get; set; }
        public string GoodsNumbers { get; set; }
        public string PageIndex { get; set; }
        public string Sbak3 { get; set; }
        public string StockID { get; set; }
        public string TransiType { get; set; }
    }
    public class GetImagesRootObject
    {
        public string emp_no { get; set; }
        public string itemcode { get; set; }
    }
    public class GetPhotoListObject
    {
        public string AnnexId { get; set; }
        public string CustomId { get; set; }
        public string DePId { get; set; }
        public string EndTime { get; set; }
        public string FImUserId { get; set; }
        public string ImageType { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string PtName { get; set; }
        public string StartTime { get; set; }
    }
    /// <summary>
    /// CheckMonth and AddDate.Month are separate strings, and nothing here keeps them equal;
    /// AddDate itself is null until assigned.
    /// </summary>
    public class GetPlanRootObject
    {
        public AddDateInfo AddDate { get; set; }
        public string CheckMonth { get; set; }
        public string startDate { get; set; }
        public string SysNo { get; set; }
        public class AddDateInfo
        {
            public string Month { get; set; }
        }
    }
    public class GetPriceTrackOnLineRootObject
    {
        public string AppKey { get; set; }
        public string BeginDate { get; set; }
        public string BillType { get; set; }
        public string EndDate { get; set; }
        public string GoodsID { get; set; }
        public string Sbak3 { get; set; }
        public string UnitID { get; set; }
    }
    public class GetProcurementDetailObject
    {
        public string BeginDay { get; set; }
        public string EndDay { get; set; }
        public string Fdept_id { get; set; }
        public string Fdeptname { get; set; }
        public string Femp_id { get; set; }
        public string Fempname { get; set; }
        public string Fsupply { get; set; }
        public string Fsupply_id { get; set; }
        public string MagId { get; set; }
        public string MagName { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string Pbrand { get; set; }
        public string Pcode { get; set; }
        public string Pname { get; set; }
        public string Pspec { get; set; }
        public string PtName { get; set; }
        public string TypeId { get; set; }
        public string TypeName { get; set; }
    }
    /// <summary>
    /// This matches GetProcurementSupplierStatObject member for member but is a distinct type; the
    /// two are not interchangeable.
    /// </summary>
    public class GetProcurementGoodsStatObject
    {
        public string BeginDay { get; set; }
        public string EndDay { get; set; }
        public string EndName { get; set; }
        public string FpId { get; set; }
        public string MagId { get; set; }
        public string Magname { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string Pbrand { get; set; }
        public string Pcode { get; set; }
        public string Pspec { get; set; }
        public string PTBid { get; set; }
        public string PTid { get; set; }
        public string PtName { get; set; }
        public string Ptypename { get; set; }
        public string Sid { get; set; }
        public string TypeId { get; set; }
    }
    public class GetProcurementSupplierStatObject
    {
        public string BeginDay { get; set; }
        public string EndDay { get; set; }
        public string EndName { get; set; }
        public string FpId { get; set; }
        public string MagId { get; set; }
        public string Magname { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string Pbrand { get; set; }
        public string Pcode { get; set; }
        public string Pspec { get; set; }
        public string PTBid { get; set; }
        public string PTid { get; set; }
        public string PtName { get; set; }
        public string Ptypename { get; set; }
        public string Sid { get; set; }
        public string TypeId { get; set; }
    }
    public class GetProductionBillDetailObject
    {
        public string SKey { get; set; }
    }
    public class GetProductionBillListObject
    {
        public string SKey { get; set; }
    }
    public class GetPTypeImageRootObject
    {
        public string FileName { get; set; }
        public string Path { get; set; }
        public string PTypeID { get; set; }
    }
    public class GetPtypeImagesRootObject
    {
        public string Limit { get; set; }
        public string Page { get; set; }
        public string PtypeId { get; set; }
        public string UserId { get; set; }
    }
    /// <summary>
    /// SortField1 to SortField10 and SortId1 to SortId10 are ten fixed slots each. Nothing here
    /// ties SortFieldN to SortIdN, so filling one without its partner is not caught.
    /// </summary>
    public class GetPTypeSaleReportRootObject
    {
        public DataInfo Data { get; set; }
        public string MyUserBranchStr { get; set; }
        public class DataInfo
        {
            public string BaseDataSet { get; set; }
            public string BeginDate { get; set; }
            public string BillType { get; set; }
            public string BOperType { get; set; }
            public string BrandValue { get; set; }
            public string BTypeValue { get; set; }
            public string BTypeValue2 { get; set; }
            public string BTypeValue3 { get; set; }
            public string BTypeValue4 { get; set; }
            public string ColorTypeValue { get; set; }
            public string ColorValue { get; set; }
            public string DataSource { get; set; }
            public string employUserName { get; set; }
            public string EndDate { get; set; }
            public string GetDataSetInfor { get; set; }
            public string GoodStyle { get; set; }
            public string GroupField { get; set; }
            public string InputMan { get; set; }
            public string InputMan2 { get; set; }
            public string ITypeValue { get; set; }
            public string LineValue { get; set; }
            public string OperType { get; set; }
            public string Page { get; set; }
            public string PageSize { get; set; }
            public string PricingType { get; set; }
            public string PTypeValue { get; set; }
            public string SheetCodes { get; set; }
            public string ShopID { get; set; }
            public string ShopName { get; set; }
            public string SizeValue { get; set; }
            public string SortField1 { get; set; }
            public string SortField10 { get; set; }
            public string SortField2 { get; set; }
            public string SortField3 { get; set; }
            public string SortField4 { get; set; }
            public string SortField5 { get; set; }
            public string SortField6 { get; set; }
            public string SortField7 { get; set; }
            public string SortField8 { get; set; }
            public string SortField9 { get; set; }
            public string SortId1 { get; set; }
            public string SortId10 { get; set; }
            public string SortId2 { get; set; }
            public string SortId3 { get; set; }
            public string SortId4 { get; set; }
            public string SortId5 { get; set; }
            public string SortId6 { get; set; }
            public string SortId7 { get; set; }
            public string SortId8 { get; set; }
            public string SortId9 { get; set; }
            public string TypeValue { get; set; }
        }
    }
    public class GetReceivableListReportRootObject
    {
        public int AccID { get; set; }
        public string BeginDate { get; set; }
        public string CheckPayIsNoShow { get; set; }
        public string CheckReceiveIsNoShow { get; set; }
        public string EndDate { get; set; }
        public string FilterBdGuide { get; set; }
        /// <summary>
        /// OrgID is text here even though AccID is an int; the ATypeTotal report objects declare
        /// OrgID as an int.
        /// </summary>
        public string OrgID { get; set; }
        public string PayeeType { get; set; }
    }
    public class GetReportPowerObject
    {
        public string BelratorValue { get; set; }
        public string HidToken { get; set; }
        public string UserID { get; set; }
        public string WintronKey { get; set; }
    }
    /// <summary>
    /// Compared with GetAnditsRootObject.Belrator, this Belrator adds Abstract, Ip, Location and
    /// Mcname and has no Moduletitle.
    /// </summary>
    public class GetReviewRootObject
    {
        public Belrator belrator { get; set; }
        public class Belrator
        {
            public string Abstract { get; set; }
            public string Aftermodel { get; set; }
            public string Interfaceviews { get; set; }
            public string Ip { get; set; }
            public string Jsonmodel { get; set; }
            public string Location { get; set; }
            public string Mcname { get; set; }
            public string Sid { get; set; }
            public string UserNo { get; set; }
            public string Zt { get; set; }
        }
    }
    /// <summary>
    /// BillType exists both on this object and on Data, and Date1 and Date2 sit beside
    /// Data.BeginDate and Data.EndDate. Each is a separate value, and nothing here keeps them in
    /// step.
    /// </summary>
    public class GetSaleDetailReportRootObject
    {
        public string BelratorKey { get; set; }
        public string BillType { get; set; }
        public string BrandName { get; set; }
        public DataInfo Data { get; set; }
        public string Date1 { get; set; }
        public string Date2 { get; set; }
        public string EditDateTime { get; set; }
        public string Flag { get; set; }
        public string HuoHao { get; set; }
        public string KeHuID { get; set; }
        public string MyUserBranchStr { get; set; }
        public string PageNum { get; set; }
        public string PageSize { get; set; }
        public string PiLiangMaID { get; set; }
        public string PiLiangMaNo { get; set; }
        public string ShopID { get; set; }
        public string SkinName { get; set; }
        public string UserID { get; set; }
        public class DataInfo
        {
            public string BeginDate { get; set; }
            public string BillType { get; set; }
            public string BOperType { get; set; }
            public string BrandValue { get; set; }
            public string BTypeValue { get; set; }
            public string BTypeValue2 { get; set; }
            public string BTypeValue3 { get; set; }
            public string BTypeValue4 { get; set; }
            public string ColorTypeValue { get; set; }
            public string ColorValue { get; set; }
            /// <summary>
            /// DataSource is an int here but a string in the DataInfo classes of
            /// GetEmployeeSaleReportRootObject and GetPTypeSaleReportRootObject. Here an absent
            /// value reads 0, and a value taken from those classes must be parsed before it fits.
            /// </summary>
            public int DataSource { get; set; }
            public string EmployeeName { get; set; }
            public string employUserName { get; set; }
            public string EndDate { get; set; }
            public string EndHour { get; set; }
            public string GetDataSetInfor { get; set; }
            public string GoodStyle { get; set; }
            public string InputMan { get; set; }
            public string InputMan2 { get; set; }
            public string ITypeValue { get; set; }
            public string LineValue { get; set; }
            public string OperType { get; set; }
            public string PricingType { get; set; }
            public string PTypeValue { get; set; }
            public string SheetCodes { get; set; }
            public string ShopName { get; set; }
            public string SizeValue { get; set; }
            public string SortField1 { get; set; }
            public string SortField10 { get; set; }
            public string SortField2 { get; set; }
            public string SortField3 { get; set; }
            public string SortField4 { get; set; }
            public string SortField5 { get; set; }
            public string SortField6 { get; set; }
            public string SortField7 { get; set; }
            public string SortField8 { get; set; }
            public string SortField9 { get; set; }
            public string SortId1 { get; set; }
            public string SortId10 { get; set; }
            public string SortId2 { get; set; }
            public string SortId3 { get; set; }
            public string SortId4 { get; set; }
            public string SortId5 { get; set; }
            public string SortId6 { get; set; }
            public string SortId7 { get; set; }
            public string SortId8 { get; set; }
            public string SortId9 { get; set; }
            public string TypeValue { get; set; }
        }
    }
    /// <summary>
    /// txtdate1, txtdate2, page, limit and pagecount are all text, so the date range and paging
    /// values reach the reader unparsed.
    /// </summary>
    public class GetSaleOrderPTypeReportObject
    {
        public string BillStatus { get; set; }
        public string BillTypeID { get; set; }
        public string BtypeID { get; set; }
        public string ColorID { get; set; }
        public string DeptID { get; set; }
        public string EmpID { get; set; }
        public string limit { get; set; }
        public string OrgID { get; set; }
        public string OverBillStatus { get; set; }
        public string page { get; set; }
        public string pagecount { get; set; }
        public string PBarCode { get; set; }
        public string PTypeBigClassID { get; set; }
        public string ShopID { get; set; }
        public string SizeID { get; set; }
        public string SKey { get; set; }
        public string StypeID { get; set; }
        public string txtdate1 { get; set; }
        public string txtdate2 { get; set; }
        public string usrid { get; set; }
        public string WarehouseID { get; set; }
    }
    public class GetSerialBillRootObject
    {
        public string BeginDate { get; set; }
        public string BillNumber { get; set; }
        public string BillType { get; set; }
        public string EndDate { get; set; }
        public string GoodsID { get; set; }
        public string Sbak3 { get; set; }
        public string Serial { get; set; }
    }
    public class GetSerialRootObject
    {
        public string GoodsID { get; set; }
        public string Sbak3 { get; set; }
        public string Serial { get; set; }
        public string StockID { get; set; }
        public string TransiType { get; set; }
    }
    public class GetSerialStockRootObject
    {
        public string GoodsID { get; set; }
        public string Sbak3 { get; set; }
        public string Serial { get; set; }
        public string Status { get; set; }
        public string StockID { get; set; }
    }
    public class GetSerialTrackOnLineRootObject
    {
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string Sbak3 { get; set; }
        public string Serial { get; set; }
    }
    public class GetSignTotalDataObject
    {
        public string BeginDay { get; set; }
        public string EndDay { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string PtName { get; set; }
        public string SingPer_Id { get; set; }
        public string VStoreId { get; set; }
    }
    public class GetVipCardBirthdayObject
    {
        public string Beginday { get; set; }
        public string Endday { get; set; }
        public string Flag { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string Ptname { get; set; }
        public string SortField { get; set; }
    }
    public class GetVipCardRootObject
    {
        public string AppKey { get; set; }
        public string BeginDate { get; set; }
        public string CardNo { get; set; }
        public string ContactName { get; set; }
        public string EndDate { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string Sbak3 { get; set; }
        public string Shop { get; set; }
        public string Tel { get; set; }
        public string VipName { get; set; }
        public string VipType { get; set; }
    }
    /// <summary>
    /// AccID is an int that reads 0 when absent, while OrgID is text, as in BaiFangCountRootObject.
    /// </summary>
    public class GetXNStockReportRootObject
    {
        public int AccID { get; set; }
        public string FilterBdGuide { get; set; }
        public string FilterBeginDate { get; set; }
        public string FilterCustGuide { get; set; }
        public string FilterEndDate { get; set; }
        public string FilterHumanGuide { get; set; }
        public string FilterMatGuide { get; set; }
        public string FilterWorkGroupGuide { get; set; }
        public string IsIncludeAgency { get; set; }
        public string OrgID { get; set; }
        public string WorkingAreaResource { get; set; }
    }
    public class InsertBTypeNoteRootObject
    {
        public string CompleteTime { get; set; }
        public string Contacts { get; set; }
        public string ContactsTelephone { get; set; }
        public string NoteContent { get; set; }
        public string NoteShop { get; set; }
        public string NoteTitle { get; set; }
        public string Type { get; set; }
        public string UserId { get; set; }
    }
    public class LoginRootObject
    {
        public string Belrator_WxPushSetType { get; set; }
        public string Code { get; set; }
        public string PhoneNumber { get; set; }
    }
    public class LogUpdatePwdRootObject
    {
        public string Belrator_WxPushSetType { get; set; }
        public string DEALERSAUTHORIZATIONCODE { get; set; }
        public string NewPwd { get; set; }
        public string PhoneNumber { get; set; }
        public string VertifyCode { get; set; }
        public string WxPwd { get; set; }
    }
    public class LookBTypeNoteRootObject
    {
        public string ENumber { get; set; }
        public string Id { get; set; }
        public string Limit { get; set; }
        public string NoteContent { get; set; }
        public string Page { get; set; }
        public string ReceivingTimeEnd { get; set; }
        public string ReceivingTimeStart { get; set; }
        public string SNumber { get; set; }
        public string Type { get; set; }
        public string UserId { get; set; }
    }
    public class PBSGetObject
    {
        public string CheckString { get; set; }
        public string DragDropString { get; set; }
        public string EndRows { get; set; }
        public string OnlyString { get; set; }
        public string OtherDropString { get; set; }
        public string Para1 { get; set; }
        public string Para2 { get; set; }
        public string SKey { get; set; }
        public string SortID { get; set; }
        public string StartID { get; set; }
        public string StartRows { get; set; }
    }
    /// <summary>
    /// The Is... members are strings, not bool, so a flag may arrive as "1", "true", an empty
    /// string or null; turning it into yes or no is left to the reader.
    /// </summary>
    public class PhoneCheckedRootObject
    {
        public string Belrator_WxPushSetType { get; set; }
        public string IsAllowWxLogin { get; set; }
        public string IsDelWxStatement { get; set; }
        public string IsInsertWxStatement { get; set; }
        public string IsQueryMobileWxInformation { get; set; }
        public string IsReadWxStatementDatas { get; set; }
        public string IsSupplementWxStatement { get; set; }
        public string PhoneNumber { get; set; }
    }
    public class PtypeCollectionAddObject
    {
        public string Lid { get; set; }
        public string PtypeId { get; set; }
        /// <summary>
        /// PtypeIdArray is null when not supplied, not an empty array, so check it before indexing
        /// or iterating. PtypeId and PtypeIdArray can both be set at once, and nothing here says
        /// which one applies.
        /// </summary>
        public string[] PtypeIdArray { get; set; }
        public string UserName { get; set; }
    }
    public class PtypeCollectionGetObject
    {
        public string EndPage { get; set; }
        public string Ftype { get; set; }
        public string StartPage { get; set; }
        public string Top { get; set; }
        public string UserId { get; set; }
    }
    public class ReportDaySumObject
    {
        public string BillOrderStatus { get; set; }
        public string BillStatus { get; set; }
        public string BillTypeID { get; set; }
        public string BtypeID { get; set; }
        public string SKey { get; set; }
    }
    /// <summary>
    /// BelratorBill and DelList are each null until assigned, and either one may be absent.
    /// </summary>
    public class RootObject
    {
        public BelratorBillInfo BelratorBill { get; set; }
        public DelListInfo DelList { get; set; }
        public class BelratorBillInfo
        {
            public string BillFBatchNo { get; set; }
            public string BillFBelratorNO { get; set; }
            public string BillFCheckName2 { get; set; }
            public string BillFCode { get; set; }
            public string BillFCustomer { get; set; }
            public string BillFCustOrderCode { get; set; }
            public string BillFDept { get; set; }
            public string BillFErrorMsg { get; set; }
            public string BillFID { get; set; }
            public string BillFIfValidity { get; set; }
            public string BillFInputStock { get; set; }
            public string BillFMailWorker { get; set; }
            public string BillFOutStockCode { get; set; }
            public string BillFRemark { get; set; }
            public string BillFValueText { get; set; }
            public string BillFVersion { get; set; }
        }
        public class DelListInfo
        {
            /// <summary>
            /// List_ids is one string rather than a collection; several ids, if present, must be
            /// split by the reader.
            /// </summary>
            public string List_ids { get; set; }
        }
    }
    public class StockPDStateRootObject
    {
        public string DistributionType { get; set; }
        public string Fnumber { get; set; }
        public string StockType { get; set; }
        public string UserId { get; set; }
    }
    public class TodayDataaRootObject
    {
        /// <summary>
        /// This member is also named DateTime, so in this class a bare DateTime means this
        /// property, not System.DateTime.
        /// </summary>
        public DateTimeInfo DateTime { get; set; }
        public string SortNumber { get; set; }
        public string StoreNumber { get; set; }
        public string SysNo { get; set; }
        public class DateTimeInfo
        {
            public string EndDate { get; set; }
            public string StartDate { get; set; }
        }
    }
    public class UpdateRalmevelCYDatabaseRootObject
    {
        public string BillID { get; set; }
        public string PageNum { get; set; }
        public string PageSize { get; set; }
        public string ParentID { get; set; }
        public string TimeType { get; set; }
        public string Type { get; set; }
    }
    public class UpdateRalmevelDatabaseRootObject
    {
        public string BelratorKey { get; set; }
        public string Count { get; set; }
        public string DataID { get; set; }
        public string Type { get; set; }
    }
    public class UpLoadBtyBcardRootObject
    {
        public string order_id { get; set; }
        public string service_order_id { get; set; }
    }
    /// <summary>
    /// ImageInfo is null until assigned, and its GPS values are text that is not parsed here.
    /// </summary>
    public class UploadImageRootObject
    {
        public string ComId { get; set; }
        public string ImageBase { get; set; }
        public ImageInfoInfo ImageInfo { get; set; }
        public string UserId { get; set; }
        public class ImageInfoInfo
        {
            public string DevType { get; set; }
            public string GpsAltitude { get; set; }
            public string GpsLatitude { get; set; }
            public string GpsLongitude { get; set; }
            public string ImageType { get; set; }
            public string Remark { get; set; }
            public string RoomId { get; set; }
            public string UploadId { get; set; }
            public string UploadTime { get; set; }
        }
    }
    public class VipCardConsumptionObject
    {
        public string Fbeginday { get; set; }
        public string Fcardno { get; set; }
        public string Fendday { get; set; }
        public string Fmp { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string Ptname { get; set; }
    }
    /// <summary>
    /// Counts is an int and reads 0 when absent; every other member is text.
    /// </summary>
    public class VipCardFZConsumptionObject
    {
        public string BillNo { get; set; }
        public string CompanyID { get; set; }
        public int Counts { get; set; }
        public string DataID { get; set; }
        public string Nlog { get; set; }
        public string OutBounCode { get; set; }
        public string SName { get; set; }
    }
    public class VipCardRechargeObject
    {
        public string Fbeginday { get; set; }
        public string Fcardno { get; set; }
        public string Fendday { get; set; }
        public string Fsjhm { get; set; }
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string Ptname { get; set; }
    }
    /// <summary>
    /// Its name differs from VipCardRechargeObject by one letter, and it shares only Fcardno and
    /// Ptname with that class; choose the type by its exact name.
    /// </summary>
    public class VipCardRechargeoObject
    {
        public string Fcardno { get; set; }
        public string Fckffsh { get; set; }
        public string Fconsumption_price { get; set; }
        public string Fdj { get; set; }
        public string Fsgzl { get; set; }
        public string Fsh { get; set; }
        public string Fshdh { get; set; }
        public string Fshmc { get; set; }
        public string Fsm { get; set; }
        public string Ptname { get; set; }
        public string Shl { get; set; }
        public string UserId { get; set; }
        public string Wjz { get; set; }
    }
    /// <summary>
    /// BusinessArr is a single string, not an array, and latitude and longitude are text, so all
    /// parsing is left to the reader.
    /// </summary>
    public class VisitPlanRootObject
    {
        public DataParam dataParam { get; set; }
        public Method method { get; set; }
        public Token token { get; set; }
        public class DataParam
        {
            public Params2 params2 { get; set; }
            public class Params2
            {
                public string address { get; set; }
                public string BusinessArr { get; set; }
                public string dates { get; set; }
                public string latitude { get; set; }
                public string longitude { get; set; }
                public string refreshType { get; set; }
            }
        }
        public class Method
        {
            public string dbname { get; set; }
            public string verdion { get; set; }
        }
        public class Token
        {
            public string tokenvalue { get; set; }
        }
    }
    /// <summary>
    /// Its BelratorInfo has the same three members as GetComNoticeRootObject.BelratorInfo, but the
    /// two are separate types.
    /// </summary>
    public class ZtUniqueRootObject
    {
        public BelratorInfo Belrator { get; set; }
        public class BelratorInfo
        {
            public string Aftermodel { get; set; }
            public string Jsonmodel { get; set; }
            public string Zt { get; set; }
        }
    }
}
