using System;
using System.Collections.Generic;
using System.Data;

namespace Model
{
    /// <summary>
    /// This class and the other member-less Belrator_ classes carry no data, so mapping a row onto
    /// them fills nothing.
    /// </summary>
    public class Belrator_ARight { }
    public class Belrator_AutoSignSet { }
    /// <summary>
    /// Every field is a string, so numbers, money, dates and flags arrive as text and nothing here
    /// parses them. An unset field is null.
    /// </summary>
    public class Belrator_BillIndex
    {
        public string AddressAu { get; set; }
        public string AddressBc { get; set; }
        public string AddressTel { get; set; }
        public string AreaId { get; set; }
        public string BillANumberID { get; set; }
        public string BillAreaID { get; set; }
        public string BillCaseUserID { get; set; }
        public string BillChangeReasonId { get; set; }
        public string BillCreateUserID { get; set; }
        public string BillDate { get; set; }
        public string BillGUID { get; set; }
        public string BillID { get; set; }
        public string BillManual { get; set; }
        public string BillMoney { get; set; }
        public string BillMyCompanyID { get; set; }
        public string BillNo { get; set; }
        public string BillNumberID { get; set; }
        public string BillOrigin { get; set; }
        public string BillProject { get; set; }
        public string BillProperty { get; set; }
        public string BillReferenceID { get; set; }
        public string BillSourceID { get; set; }
        public string BillText2 { get; set; }
        public string BillText3 { get; set; }
        public string BillType { get; set; }
        /// <summary>
        /// BillTypeID and Billtypeid differ only in letter case. C# names are case-sensitive, so
        /// each is a separate property with its own value.
        /// </summary>
        public string BillTypeID { get; set; }
        public string Billtypeid { get; set; }
        public string BS_GlideNo { get; set; }
        public string Btypeid { get; set; }
        public string CaseDate { get; set; }
        public string CaseUserID { get; set; }
        public string ClientID { get; set; }
        public string CloudBill { get; set; }
        public string Combinefaid { get; set; }
        public string Combineid { get; set; }
        public string CompanyCode { get; set; }
        public string CreateDate { get; set; }
        public string CreateName { get; set; }
        public string CustomBillGUID { get; set; }
        public string CustomBillId { get; set; }
        public string CustomBillTitle { get; set; }
        public string CustomsKey { get; set; }
        public string CutPID { get; set; }
        public string EditDate { get; set; }
        public string Editor { get; set; }
        public string ERPCheckDate { get; set; }
        public string ERPCheckPerson { get; set; }
        public string ERPState { get; set; }
        public string Etag { get; set; }
        public string Flag { get; set; }
        public string GPS { get; set; }
        public string Iframe { get; set; }
        /// <summary>
        /// Index is an ordinary string property here and does not make the class indexable.
        /// </summary>
        public string Index { get; set; }
        public string IsBillActivity { get; set; }
        public string IsHistory { get; set; }
        public string IsInnerCode { get; set; }
        public string IsMakeEntering { get; set; }
        public string IsNext { get; set; }
        public string IsSent { get; set; }
        public string IsZG { get; set; }
        public string MakeMoney { get; set; }
        public string MakeMoneyID { get; set; }
        public string MakeMoneyID2 { get; set; }
        public string MakePayStateID { get; set; }
        public string MakePayTypeID { get; set; }
        public string Pid1 { get; set; }
        public string Pid2 { get; set; }
        public string ProductTypeCount1 { get; set; }
        public string ProductTypeCount10 { get; set; }
        public string ProductTypeCount2 { get; set; }
        public string ProductTypeCount3 { get; set; }
        public string ProductTypeCount4 { get; set; }
        public string ProductTypeCount5 { get; set; }
        public string ProductTypeCount6 { get; set; }
        public string ProductTypeCount7 { get; set; }
        public string ProductTypeCount8 { get; set; }
        public string ProductTypeCount9 { get; set; }
        public string PZCode { get; set; }
        public string SaveUserID { get; set; }
        public string ShopID { get; set; }
        public string StaffID { get; set; }
        public string state { get; set; }
        public string TableStateID { get; set; }
        public string TableType { get; set; }
        public string TaxNo { get; set; }
        public string TaxType { get; set; }
        public string TextBox1 { get; set; }
        public string TextBox2 { get; set; }
        public string UploadDate { get; set; }
        public string UploadUserId { get; set; }
        public string ValidDate { get; set; }
        public string ValidDateTypeID { get; set; }
        public string Weight { get; set; }
        public string WriteoffType { get; set; }
    }
    /// <summary>
    /// BillYear, BillMonth and BillDay are kept apart from BillDate, and nothing in this class
    /// keeps them consistent with it.
    /// </summary>
    public class Belrator_BillIndex_List
    {
        public string BillArea { get; set; }
        public string BillAreaID { get; set; }
        public string BillCode { get; set; }
        public string BillDate { get; set; }
        public string BillDay { get; set; }
        public string BillMonth { get; set; }
        public string BillNumber { get; set; }
        public string BillNumberID { get; set; }
        public string BillState { get; set; }
        public string BillType { get; set; }
        public string BillTypeID { get; set; }
        public string BillUserID { get; set; }
        public string BillUserName { get; set; }
        public string BillYear { get; set; }
        public string BranchID { get; set; }
        public string BranchName { get; set; }
        public string cBusCode { get; set; }
        public string cCusCode { get; set; }
        public string ConfirmDate { get; set; }
        public string ConfirmUserID { get; set; }
        public string ConfirmUserName { get; set; }
        public string CusID { get; set; }
        public string FinishUserID { get; set; }
        public string FinishUserName { get; set; }
        public string HeadBackData { get; set; }
        /// <summary>
        /// iMoney and iQty are text, so totals over a list need parsing first.
        /// </summary>
        public string iMoney { get; set; }
        public string iQty { get; set; }
        public string IsDataBackUp { get; set; }
        public string Number { get; set; }
        public string PrintCount { get; set; }
        public string Remark { get; set; }
    }
    public class Belrator_BRight { }
    public class Belrator_BtypeCusLode { }
    public class Belrator_BtypeLode { }
    /// <summary>
    /// BillDate is a non-nullable DateTime. When no value is set it stays DateTime.MinValue, not
    /// null, so a check for "no date" has to test for that value.
    /// </summary>
    public class Belrator_CusCard
    {
        public DateTime BillDate { get; set; }
        public string BillProject { get; set; }
        public string BillText2 { get; set; }
        public string BillText3 { get; set; }
        public string BillText8 { get; set; }
        public string CompanyCode { get; set; }
        public string Content2 { get; set; }
        public string CutPID { get; set; }
        public string MjSettlement { get; set; }
        /// <summary>
        /// Num is a string here, while in belrator_cusstock_list it is an int. Copying between them
        /// needs a conversion.
        /// </summary>
        public string Num { get; set; }
        public string TextArea1 { get; set; }
        public string TextBox1 { get; set; }
        /// <summary>
        /// The TextBox numbers have gaps, and Textbox22 and Textbox23 use a lowercase b. Any lookup
        /// by name must match each spelling exactly.
        /// </summary>
        public string TextBox10 { get; set; }
        public string TextBox11 { get; set; }
        public string TextBox12 { get; set; }
        public string TextBox13 { get; set; }
        public string TextBox14 { get; set; }
        public string TextBox15 { get; set; }
        public string TextBox16 { get; set; }
        public string TextBox17 { get; set; }
        public string TextBox18 { get; set; }
        public string TextBox19 { get; set; }
        public string TextBox2 { get; set; }
        public string TextBox20 { get; set; }
        public string TextBox21 { get; set; }
        public string Textbox22 { get; set; }
        public string Textbox23 { get; set; }
        public string TextBox6 { get; set; }
        public string TextBox65 { get; set; }
        public string TextBox66 { get; set; }
        public string TextBox67 { get; set; }
        public string TextBox7 { get; set; }
        public string TextBox8 { get; set; }
        public string TextBox9 { get; set; }
    }
    /// <summary>
    /// Number is the only non-string member. When it is unset it reads 0, which cannot be told
    /// apart from a real 0.
    /// </summary>
    public class Belrator_CusCard_list
    {
        public string AuditDate { get; set; }
        public string AuditID { get; set; }
        public string AuditName { get; set; }
        public string BillNumberID { get; set; }
        public string cAdds { get; set; }
        public string cBusCode { get; set; }
        public string cCusCode { get; set; }
        public string cEmail { get; set; }
        public string cFax { get; set; }
        public string cName { get; set; }
        public string cPhoneNum { get; set; }
        public string cPreferenceFlag { get; set; }
        public string cSex { get; set; }
        public string dDate { get; set; }
        public string iMoney { get; set; }
        public string iPoint { get; set; }
        public string iQty { get; set; }
        public string MakeID { get; set; }
        public string MakeName { get; set; }
        /// <summary>
        /// An int, unlike the string Number in Belrator_BillIndex_List, so values copied across
        /// need converting.
        /// </summary>
        public int Number { get; set; }
        public string UpdateID { get; set; }
        public string UpdaterName { get; set; }
    }
    /// <summary>
    /// All members are text except iveridate. When iveridate is unset it reads 0, not null.
    /// </summary>
    public class belrator_cusstock
    {
        public string bCarriedForward { get; set; }
        public string bEnd { get; set; }
        public string bInit { get; set; }
        public string bVeriPass { get; set; }
        public string cAccID { get; set; }
        public string CCONTRACT_SN { get; set; }
        public string cFlag { get; set; }
        public string csID { get; set; }
        public string ctrantype { get; set; }
        public string dYBBegin { get; set; }
        public string Field19 { get; set; }
        public string Field20 { get; set; }
        public string Field21 { get; set; }
        public string Field22 { get; set; }
        public string iBVouchs { get; set; }
        public string iperiod { get; set; }
        public string iTrackType { get; set; }
        /// <summary>
        /// Non-nullable int, so a missing source value shows up as 0.
        /// </summary>
        public int iveridate { get; set; }
        public string iYear { get; set; }
        public string LockDate { get; set; }
        public string Num { get; set; }
        public string permitgrade { get; set; }
    }
    /// <summary>
    /// Same string layout as Belrator_BillIndex_List, plus BillVersion, FinishDate and the receipt
    /// fields. Num is an int here.
    /// </summary>
    public class belrator_cusstock_list
    {
        public string BillArea { get; set; }
        public string BillAreaID { get; set; }
        public string BillCode { get; set; }
        public string BillDate { get; set; }
        public string BillDay { get; set; }
        public string BillMonth { get; set; }
        public string BillNumber { get; set; }
        public string BillNumberID { get; set; }
        public string BillState { get; set; }
        public string BillType { get; set; }
        public string BillTypeID { get; set; }
        public string BillUserID { get; set; }
        public string BillUserName { get; set; }
        public string BillVersion { get; set; }
        public string BillYear { get; set; }
        public string BranchID { get; set; }
        public string BranchName { get; set; }
        public string ConfirmDate { get; set; }
        public string ConfirmUserID { get; set; }
        public string ConfirmUserName { get; set; }
        public string CusID { get; set; }
        public string FinishDate { get; set; }
        public string FinishUserID { get; set; }
        public string FinishUserName { get; set; }
        public string HeadBackData { get; set; }
        public string IsDataBackUp { get; set; }
        /// <summary>
        /// Unset, this reads 0, which a reader cannot tell from a real count of 0.
        /// </summary>
        public int Num { get; set; }
        public string PrintCount { get; set; }
        public string ReceiptBillNumber { get; set; }
        public string ReceiptBillNumberID { get; set; }
        public string Remark { get; set; }
    }
    public class Belrator_CustomerSetType { }
    public class Belrator_CustomerUnionType { }
    public class Belrator_DealersARight { }
    public class Belrator_DealersPRight { }
    public class Belrator_DealersSRight { }
    public class Belrator_DealersSysData { }
    public class Belrator_DealersUser { }
    public class Belrator_DealersUserlimit { }
    /// <summary>
    /// The Is* members are flags held as strings, so a test for true must compare text and must
    /// also handle null.
    /// </summary>
    public class Belrator_EmBaiCusPlan
    {
        public string BillDate { get; set; }
        public string BillNumberID { get; set; }
        public string DataFlag { get; set; }
        public string DataFlagBak { get; set; }
        public string DataNote { get; set; }
        /// <summary>
        /// Holds text, not a bool. Comparing it to one fixed spelling will miss other spellings of
        /// the same flag.
        /// </summary>
        public string IsCanRevenueRoundRatio { get; set; }
        public string IsConnectFactoryRoundProcess { get; set; }
        public string IsGuardAgainstRepeat { get; set; }
        public string IsIntentReturnRatio { get; set; }
        public string LoginID { get; set; }
        public string LoginName { get; set; }
        public string Name { get; set; }
        public string PlanName { get; set; }
        public string ProjectContent { get; set; }
        public string ProjectTemplate { get; set; }
        /// <summary>
        /// RevenueRoundRatio is text, so arithmetic on it needs parsing first. Empty or null text
        /// gives no number.
        /// </summary>
        public string RevenueRoundRatio { get; set; }
    }
    /// <summary>
    /// Lowercase and underscored names such as bill_number and plan_date sit next to PascalCase
    /// ones. Mapping by name must use each spelling as written.
    /// </summary>
    public class Belrator_EmBaiCusPlan_list
    {
        public string Address { get; set; }
        public string bill_number { get; set; }
        public string BillNumberID { get; set; }
        public string business_type { get; set; }
        public string business_typeid { get; set; }
        public string ContactCellPhone { get; set; }
        public string ContactPerson { get; set; }
        public string HostID { get; set; }
        public string plan_date { get; set; }
        public string PlanName { get; set; }
        public string ProjectContent { get; set; }
        public string ProjectTemplate { get; set; }
        public string remark { get; set; }
        public string RevenueRoundRatio { get; set; }
        public string TrueName { get; set; }
    }
    public class Belrator_ERight { }
    public class Belrator_Httpbillindex { }
    public class Belrator_Httpbillindex_list { }
    public class Belrator_KRight { }
    public class Belrator_Latitude { }
    /// <summary>
    /// Only these Sbak members exist. Numbers missing from the sequence have no property, so data
    /// under those names is not kept.
    /// </summary>
    public class Belrator_ManageNotice
    {
        public string Sbak17 { get; set; }
        public string Sbak19 { get; set; }
        public string Sbak20 { get; set; }
        public string Sbak21 { get; set; }
        public string Sbak22 { get; set; }
        public string Sbak23 { get; set; }
        public string Sbak3 { get; set; }
    }
    public class Belrator_PRight { }
    public class Belrator_PromoBtype { }
    public class Belrator_PromoEtype { }
    public class Belrator_PromoPtype { }
    public class Belrator_PromoRule { }
    public class Belrator_PromoRule_list { }
    public class Belrator_PromoStock { }
    public class Belrator_PtypeClass { }
    public class Belrator_PtypeCollection { }
    /// <summary>
    /// Every key, including Id, P_Id, Ptypeid and UserId, is held as text. Comparing keys is
    /// therefore an ordinal string comparison, and "01" does not equal "1".
    /// </summary>
    public class Belrator_PtypeCollectionEntity
    {
        public string CreateDate { get; set; }
        public string Id { get; set; }
        public string P_Id { get; set; }
        public string phoneid { get; set; }
        public string Ptypeid { get; set; }
        public string UPID { get; set; }
        public string UPName { get; set; }
        public string UserId { get; set; }
    }
    public class Belrator_PtypeImage { }
    /// <summary>
    /// Several members differ only in letter case: COMPANY/Company/company, CUserCode/Cusercode,
    /// PCID/pcid, TEL/Tel and UserCount/Usercount. C# keeps each as a separate property, so a value
    /// set on one is not visible through another.
    /// </summary>
    public class Belrator_Register
    {
        public string Account { get; set; }
        public string ACTIVITIES { get; set; }
        public string Address { get; set; }
        public string addtime { get; set; }
        public string banben { get; set; }
        public string Bank { get; set; }
        public string Belrator_Code { get; set; }
        public string Belrator_Dealers { get; set; }
        public string Belrator_GGNum { get; set; }
        public string Belrator_Name { get; set; }
        public string Belrator_POSNun { get; set; }
        public string Belrator_Remarks { get; set; }
        public string Belrator_Sheng { get; set; }
        public string Belrator_Shi { get; set; }
        public string Belrator_Tel { get; set; }
        public string Belrator_Type { get; set; }
        public string Belrator_WLNum { get; set; }
        public string Belrator_YWRemarks { get; set; }
        public string BelratorNo { get; set; }
        public string browser { get; set; }
        public string bz { get; set; }
        public string CAMPAIGN { get; set; }
        public string certNum { get; set; }
        public string City { get; set; }
        public string client_lsh { get; set; }
        public string Cmb_No { get; set; }
        public string Cmb_Pwd { get; set; }
        /// <summary>
        /// Three separate properties with the same letters in different case. Code that reads one
        /// does not see data written to the others.
        /// </summary>
        public string COMPANY { get; set; }
        public string Company { get; set; }
        public string company { get; set; }
        public string Competency { get; set; }
        public string CONTACT_AGE { get; set; }
        public string CONTACT_HOMETOWN { get; set; }
        public string CONTACT_IDCARD { get; set; }
        public string CONTACT_MONARYBACKDATE { get; set; }
        public string CONTACT_SALESMAN { get; set; }
        public string CONTACT_SEX { get; set; }
        public string CONTACT_TEL { get; set; }
        public string CONTACT_USER { get; set; }
        public string ContactMan { get; set; }
        public string contactperson { get; set; }
        public string ContactTel { get; set; }
        public string Countries { get; set; }
        public string CUserCode { get; set; }
        public string Cusercode { get; set; }
        public string DiNumber { get; set; }
        public string enc_date { get; set; }
        public string EndData { get; set; }
        public string EndTime { get; set; }
        public string EndZhiFuData { get; set; }
        /// <summary>
        /// Imei and Imie are two distinct properties, and each keeps its own value.
        /// </summary>
        public string Imei { get; set; }
        public string Imie { get; set; }
        public string INVOICE { get; set; }
        public string ISFXSL { get; set; }
        public string ISMC { get; set; }
        public string ISOPERATERBAKUP { get; set; }
        public string KFID { get; set; }
        public string KHID { get; set; }
        public string lastesttime { get; set; }
        public string LEVELS { get; set; }
        public string LIANXI { get; set; }
        public string licensekey { get; set; }
        public string LongID { get; set; }
        public string LPC_REG_ID { get; set; }
        public string Mailbox { get; set; }
        public string MANAGE { get; set; }
        public string maxpcid { get; set; }
        public string Merchant { get; set; }
        public string MobileNumber { get; set; }
        public string net { get; set; }
        public string NetWorkCount { get; set; }
        public string nodenum { get; set; }
        public string Ordera { get; set; }
        public string osname { get; set; }
        public string Pay_Type { get; set; }
        public string PayFor { get; set; }
        /// <summary>
        /// PCID and pcid are separate. maxpcid is a third, unrelated member.
        /// </summary>
        public string PCID { get; set; }
        public string pcid { get; set; }
        public string pcType { get; set; }
        public string Person { get; set; }
        public string phone { get; set; }
        public string PID { get; set; }
        public string Please { get; set; }
        public string product { get; set; }
        public string Province { get; set; }
        public string QQ { get; set; }
        public string Readme { get; set; }
        public string Records { get; set; }
        public string RegisterBrandphotopath { get; set; }
        public string RegisterCertificatepath { get; set; }
        public string registered { get; set; }
        public string RegisterEntphotopath { get; set; }
        public string RegisterIdCardpath { get; set; }
        public string RegisterIDCode { get; set; }
        public string RegisterNamePhotopath { get; set; }
        public string RegisterOpentphotopath { get; set; }
        public string RegisterPostPhotopath { get; set; }
        public string RegisterStockpath { get; set; }
        public string RegisterStorephotopath { get; set; }
        public string Regulationsdate { get; set; }
        public string remarks { get; set; }
        /// <summary>
        /// Renewal_Date, EndData, EndTime and the Register*Time fields are all text. Comparing them
        /// as strings orders them by characters, not by time.
        /// </summary>
        public string Renewal_Date { get; set; }
        public string RQQX { get; set; }
        public string server { get; set; }
        public string Sheng { get; set; }
        public string shengcode { get; set; }
        public string Shi { get; set; }
        public string shicode { get; set; }
        public string sys_usercode { get; set; }
        public string systemtype { get; set; }
        public string TEL { get; set; }
        public string Tel { get; set; }
        public string TelPhone { get; set; }
        public string TianYiID { get; set; }
        public string Type { get; set; }
        public string Unique_number { get; set; }
        public string UniqueID { get; set; }
        public string UseCount { get; set; }
        public string UserCount { get; set; }
        public string Usercount { get; set; }
        public string username { get; set; }
        public string Wangwang { get; set; }
        public string Website { get; set; }
        public string wechat { get; set; }
        public string WlStatus { get; set; }
        /// <summary>
        /// These Register* members are declared after the alphabetical block, but member order has
        /// no effect on the values they hold.
        /// </summary>
        public string RegisterTime { get; set; }
        public string RegisterEndTime { get; set; }
        public string RegisterUsercount { get; set; }
        public string RegisterHardWareInfo { get; set; }
        public string VirtualNAME { get; set; }
    }
    /// <summary>
    /// Baidu_x and Baidu_y are coordinates held as strings. Any distance or map calculation must
    /// parse them first.
    /// </summary>
    public class Belrator_SignCount
    {
        public string Baidu_address { get; set; }
        public string Baidu_x { get; set; }
        public string Baidu_y { get; set; }
        public string ClickInT1 { get; set; }
        public string ClickInT2 { get; set; }
        public string DeptID { get; set; }
        public string DoingState { get; set; }
        public string EtypeID { get; set; }
        public string MinOfWork { get; set; }
        public string OutOfState { get; set; }
        public string Places { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// SiginDate and SignDate are two different properties, and nothing here copies one into
        /// the other.
        /// </summary>
        public string SiginDate { get; set; }
        public string SiginType { get; set; }
        public string SignCount { get; set; }
        public string SignDate { get; set; }
        public string UserID { get; set; }
        public string VisitClient { get; set; }
        public string WorkDays { get; set; }
    }
    /// <summary>
    /// This class holds two coordinate pairs, Latitude/Longitude and Baidu_x/Baidu_y, plus
    /// Coordinates. Nothing here converts between them or keeps them in step.
    /// </summary>
    public class Belrator_Signing
    {
        public string Baidu_address { get; set; }
        public string Baidu_city { get; set; }
        public string Baidu_district { get; set; }
        public string Baidu_weizhitime { get; set; }
        public string Baidu_x { get; set; }
        public string Baidu_y { get; set; }
        public string Coordinate_type { get; set; }
        public string Coordinates { get; set; }
        public string CreateGID { get; set; }
        public string createtime { get; set; }
        public string DepartmentID { get; set; }
        public string Distance { get; set; }
        public string EmployeeID { get; set; }
        public string EndAddress { get; set; }
        public string EtypeId { get; set; }
        public string IFrequent { get; set; }
        public string ILogout { get; set; }
        public string IsOffline { get; set; }
        /// <summary>
        /// Latitude and Longitude are text. An empty or null value has no numeric meaning.
        /// </summary>
        public string Latitude { get; set; }
        public string LeaveAddress { get; set; }
        public string Longitude { get; set; }
        public string MemberID { get; set; }
        public string MemberID_Str { get; set; }
        public string Model_key { get; set; }
        public string OOID { get; set; }
        public string PhoneModel { get; set; }
        /// <summary>
        /// Remark and Remarks are separate properties, and each keeps its own text.
        /// </summary>
        public string Remark { get; set; }
        public string Remarks { get; set; }
        public string SendState { get; set; }
        public string SignCoordinateType { get; set; }
        public string SignDescription { get; set; }
        /// <summary>
        /// SignInTime, SignOutTime, Signtime and the other times are strings. Ordering them as text
        /// is not the same as ordering by time.
        /// </summary>
        public string SignInTime { get; set; }
        public string SignMode { get; set; }
        public string SignOutTime { get; set; }
        public string Signtime { get; set; }
        public string SignType { get; set; }
        public string SinaGroup { get; set; }
        public string SoureType { get; set; }
        public string StartAddress { get; set; }
        public string Time { get; set; }
        public string TrackTime { get; set; }
        public string UpDownTime { get; set; }
        public string UserID { get; set; }
        public string WorkContent { get; set; }
    }
    public class Belrator_SRight { }
    public class Belrator_SysData { }
    public class Belrator_Units { }
    /// <summary>
    /// Many members differ only in letter case and are separate properties: ID/Id, BTypeId/bTypeid,
    /// Date/date, ImgName/imgname, ImgType/imgType/imgtype, PageType/Pagetype/pagetype and
    /// TypeId/Typeid. Mapping by name fills only the exact spelling.
    /// </summary>
    public class Belrator_UpimageDetaModel
    {
        public string AbAddress { get; set; }
        public string ABS_STATE { get; set; }
        public string addtime { get; set; }
        public string alldate { get; set; }
        public string Annex { get; set; }
        /// <summary>
        /// Sizes in dpi and bytes are held as text, so a numeric check or sum needs parsing first.
        /// </summary>
        public string AnnexHeightInDpi { get; set; }
        public string AnnexSizeInByte { get; set; }
        public string AnnexWidthInDpi { get; set; }
        public string Attrcontent { get; set; }
        public string backperiod { get; set; }
        public string BigOrderID { get; set; }
        public string BirthDay { get; set; }
        /// <summary>
        /// left and bottom are plain string properties like the rest. Nothing here ties them to
        /// SelectX/SelectY or gives them units.
        /// </summary>
        public string bottom { get; set; }
        public string BSRQ { get; set; }
        public string BTypeId { get; set; }
        public string bTypeid { get; set; }
        public string cancel { get; set; }
        public string ColorAddress { get; set; }
        public string comFlId { get; set; }
        public string Compressedurl { get; set; }
        public string cyvaraName { get; set; }
        public string Date { get; set; }
        public string date { get; set; }
        /// <summary>
        /// DateTime_ is a string property and is unrelated to System.DateTime.
        /// </summary>
        public string DateTime_ { get; set; }
        public string Demo { get; set; }
        public string desc { get; set; }
        public string detail { get; set; }
        public string Dypedx { get; set; }
        public string eTypeid { get; set; }
        public string Experiment { get; set; }
        public string F_Bpid { get; set; }
        public string F_Details { get; set; }
        public string F_downtime { get; set; }
        public string F_Photename { get; set; }
        public string Factoryid { get; set; }
        public string FaildId { get; set; }
        public string fd_etid { get; set; }
        public string fd_imglocalname { get; set; }
        public string fd_name { get; set; }
        public string fd_remark { get; set; }
        public string fd_tag { get; set; }
        public string fd_url { get; set; }
        public string fmUrl { get; set; }
        public string FullName { get; set; }
        public string HandorOn { get; set; }
        public string I_ID { get; set; }
        public string ID { get; set; }
        /// <summary>
        /// Id is separate from ID above. Setting one leaves the other null.
        /// </summary>
        public string Id { get; set; }
        public string imageloca { get; set; }
        public string imagename { get; set; }
        public string imageurl { get; set; }
        public string img { get; set; }
        public string img_miniature { get; set; }
        public string Imgbig { get; set; }
        public string Imgcircle { get; set; }
        public string ImgFlag { get; set; }
        public string ImgFlag_Noword { get; set; }
        public string ImgFlag_Small { get; set; }
        public string ImgFlag_SmallThumbnail { get; set; }
        public string ImgName { get; set; }
        public string imgname { get; set; }
        public string Imgpdf { get; set; }
        public string Imgsmall { get; set; }
        public string imgsrc { get; set; }
        public string imgtitle { get; set; }
        public string ImgType { get; set; }
        public string imgType { get; set; }
        public string imgtype { get; set; }
        public string Imgurl { get; set; }
        public string iscreated { get; set; }
        public string isnew { get; set; }
        public string JQRQ { get; set; }
        public string JSCS { get; set; }
        public string JSMC { get; set; }
        public string JSZS { get; set; }
        public string left { get; set; }
        public string level { get; set; }
        public string link { get; set; }
        public string maname { get; set; }
        public string MasterPicUrl { get; set; }
        public string MaterRemarks { get; set; }
        public string MaterTitle { get; set; }
        public string mazainimgid { get; set; }
        /// <summary>
        /// MD5 is stored as given. Nothing in this class computes or checks it against the image.
        /// </summary>
        public string MD5 { get; set; }
        public string NewFileName { get; set; }
        public string Num1PicUrl { get; set; }
        public string Num2PicUrl { get; set; }
        public string Num3PicUrl { get; set; }
        public string OrderBy { get; set; }
        public string pagemark { get; set; }
        public string PageType { get; set; }
        public string Pagetype { get; set; }
        /// <summary>
        /// Three case variants of one word, each a separate property.
        /// </summary>
        public string pagetype { get; set; }
        public string Paixu { get; set; }
        public string PatrollingPictureUrl { get; set; }
        public string PicType { get; set; }
        public string picurl { get; set; }
        public string PN_NO { get; set; }
        public string price { get; set; }
        public string productTypeid { get; set; }
        public string PublisherId { get; set; }
        public string rows { get; set; }
        public string sale { get; set; }
        public string saleint { get; set; }
        public string salelimit { get; set; }
        public string SelectX { get; set; }
        public string SelectX1 { get; set; }
        public string SelectY { get; set; }
        public string SelectY1 { get; set; }
        public string seqnum { get; set; }
        public string serial { get; set; }
        public string sl { get; set; }
        public string Smallurl { get; set; }
        public string SrepId { get; set; }
        public string taketime { get; set; }
        public string Title { get; set; }
        public string titleimg { get; set; }
        public string Type { get; set; }
        public string TypeId { get; set; }
        public string Typeid { get; set; }
        public string typeRemark { get; set; }
        public string Uploder { get; set; }
        public string url { get; set; }
        public string video_path { get; set; }
        public string Viewurl { get; set; }
        public string worker { get; set; }
        public string XS_NAME { get; set; }
        public string XS_URL { get; set; }
        public string yss { get; set; }
    }
    /// <summary>
    /// Every List member is null until it is assigned. Readers must null-check before enumerating,
    /// and a list that is set may still be empty.
    /// </summary>
    public class Belrator_UpimageModel
    {
        public string addtime { get; set; }
        public string alldate { get; set; }
        public string Belrator_name { get; set; }
        /// <summary>
        /// All these lists hold Belrator_UpimageDetaModel, but they are independent. An item added
        /// to one does not appear in the others.
        /// </summary>
        public List<Belrator_UpimageDetaModel> Belrator_UpimageDetail { get; set; }
        public string Belrator_UpimageId { get; set; }
        public string BelratorId { get; set; }
        public string bmname { get; set; }
        public string body { get; set; }
        public string BOrder_styleClass { get; set; }
        public string bTypeid { get; set; }
        public List<Belrator_UpimageDetaModel> children { get; set; }
        /// <summary>
        /// Content is a string, while content below is a List. They differ only in case and type,
        /// so each must be referred to by its exact name.
        /// </summary>
        public string Content { get; set; }
        public List<Belrator_UpimageDetaModel> content { get; set; }
        public string cusname { get; set; }
        public List<Belrator_UpimageDetaModel> datade { get; set; }
        public string datetime { get; set; }
        public string Dateyalue { get; set; }
        public List<Belrator_UpimageDetaModel> deList { get; set; }
        public string Desrc { get; set; }
        public List<Belrator_UpimageDetaModel> detailList { get; set; }
        public List<Belrator_UpimageDetaModel> DetaList { get; set; }
        public List<Belrator_UpimageDetaModel> Detalist { get; set; }
        public List<Belrator_UpimageDetaModel> DetaModelList { get; set; }
        public List<Belrator_UpimageDetaModel> Detas { get; set; }
        public string DiscAddr { get; set; }
        public string Experiment { get; set; }
        public string F_chinum { get; set; }
        public string F_keyId { get; set; }
        public string F_type { get; set; }
        public string FAPType { get; set; }
        public string fd_imgname { get; set; }
        public string fd_jobnumber { get; set; }
        public string fd_poscode { get; set; }
        public string filename { get; set; }
        public string FilePath { get; set; }
        public string Guid { get; set; }
        public string HandorOn { get; set; }
        public string I_ID { get; set; }
        /// <summary>
        /// ID and Id are two separate properties, as are ImgName/imgname, NAME/Name and TYPE/Type.
        /// </summary>
        public string ID { get; set; }
        public string Id { get; set; }
        public string ids { get; set; }
        public string Image { get; set; }
        public List<Belrator_UpimageDetaModel> image_deta { get; set; }
        public string imgclass { get; set; }
        public string ImgFlag { get; set; }
        public string Imgid { get; set; }
        public string ImgName { get; set; }
        public string imgname { get; set; }
        public string imgtitle { get; set; }
        public string ImgType { get; set; }
        /// <summary>
        /// List and list are separate properties. The property named List has the type
        /// List&lt;T&gt;, and C# tells them apart by the type arguments.
        /// </summary>
        public List<Belrator_UpimageDetaModel> List { get; set; }
        public List<Belrator_UpimageDetaModel> list { get; set; }
        public List<Belrator_UpimageDetaModel> ListDeta { get; set; }
        public List<Belrator_UpimageDetaModel> ListUNqty { get; set; }
        public List<Belrator_UpimageDetaModel> listUpImgDeta { get; set; }
        public List<Belrator_UpimageDetaModel> lst { get; set; }
        public string MD5 { get; set; }
        public string NAME { get; set; }
        public string Name { get; set; }
        public string pafilesid { get; set; }
        /// <summary>
        /// PageNumber and SlideNumber are text, so comparing them as strings puts "10" before "9".
        /// </summary>
        public string PageNumber { get; set; }
        public string PageTitle { get; set; }
        public string PatrollingPictureUrl { get; set; }
        public string Recommendtype { get; set; }
        public string RelationId { get; set; }
        public string serial { get; set; }
        public string SID { get; set; }
        public string SinceWhen { get; set; }
        public string SlideNumber { get; set; }
        public string syskey_n { get; set; }
        public string Title { get; set; }
        public string titleimg { get; set; }
        public string TYPE { get; set; }
        public string Type { get; set; }
        public string TypeName { get; set; }
        public List<Belrator_UpimageDetaModel> tZExUploadMessage { get; set; }
        public List<Belrator_UpimageDetaModel> UpimageDeta { get; set; }
        public List<Belrator_UpimageDetaModel> Upimagedetail { get; set; }
        public List<Belrator_UpimageDetaModel> UpimageModel { get; set; }
        public string ViedeoPlayUrl { get; set; }
        public string weburl { get; set; }
    }
    public class Belrator_User { }
    public class Belrator_UserLimit { }
    public class Belrator_UserPriceLimit { }
    public class Belrator_UserRight { }
    public class Belrator_VipCardInfo { }
    public class Belrator_VipCardType { }
}
