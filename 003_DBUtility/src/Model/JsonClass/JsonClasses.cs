using System;
using System.Collections.Generic;
using System.Data;

namespace Model.JsonClass
{
    /// <summary>
    /// Every member is text, so PlanDate carries whatever date format the sender used; nothing here
    /// parses or checks it.
    /// </summary>
    public class AddBTypeVisitLisit
    {
        public string BillNumberID { get; set; }
        public string BillTypeNumber { get; set; }
        public string PlanDate { get; set; }
        public string Remark { get; set; }
    }
    /// <summary>
    /// This class mixes int and string members. The int members read 0 when never assigned, so an
    /// absent value cannot be told apart from an explicit 0, whereas the string members read null.
    /// </summary>
    public class ERP_NOTERating
    {
        public string Createdate { get; set; }
        public string Createman { get; set; }
        public int Detio { get; set; }
        public int NOTEClass { get; set; }
        public int NOTENo { get; set; }
        public string NOTEType { get; set; }
        public string PACKAGE1 { get; set; }
        public string PNO { get; set; }
        public int PNOID { get; set; }
        public string SUPERNAME { get; set; }
        public string VEHNO { get; set; }
        public string VEHPICTURE { get; set; }
        /// <summary>
        /// WEIGHER is an int but WEIGHT3 is text; a numeric WEIGHT3 has to be parsed by whoever
        /// reads it, and text that is not a number is not rejected here.
        /// </summary>
        public int WEIGHER { get; set; }
        public string WEIGHERNAME { get; set; }
        public string WEIGHT3 { get; set; }
    }
    /// <summary>
    /// This class has no members, so it carries no data. A serializer that writes public properties
    /// produces an empty object for it, and incoming fields have nowhere to land.
    /// </summary>
    public class GetApprovedValue { }
    /// <summary>
    /// Year, Month and Day are separate strings that nothing here combines or checks, so month 2
    /// with day 30 passes through unchanged.
    /// </summary>
    public class GetUserKaoQinList
    {
        public string CompanyId { get; set; }
        public string Day { get; set; }
        public string Month { get; set; }
        /// <summary>
        /// PageIndex and PageSize are text; empty or non-numeric values reach the reader unchanged
        /// and must be converted there.
        /// </summary>
        public string PageIndex { get; set; }
        public string PageSize { get; set; }
        public string Userid { get; set; }
        public string Year { get; set; }
    }
    /// <summary>
    /// This shares CompanyId and Userid with GetUserKaoQinList and SubmitKaoQinSay but is its own
    /// type; a change to one does not carry over to the others.
    /// </summary>
    public class GetUserKaoQinState
    {
        public string CompanyId { get; set; }
        public string Userid { get; set; }
    }
    public partial class InsertP
    {
        /// <summary>
        /// InsertP is partial, so any other declaration of it in this assembly adds to the same
        /// type and must not reuse a member name below. Almost every member is a string that starts
        /// as null, so any subset may be filled and each one must be treated as possibly absent.
        /// </summary>
        public string Address { get; set; }
        public string Aggpersonon { get; set; }
        public string Amount { get; set; }
        public string AnalyseId { get; set; }
        public string Appearance { get; set; }
        public string artnumber { get; set; }
        public string barcode { get; set; }
        public string barname { get; set; }
        public string BatchPair { get; set; }
        public string BatchPairNo { get; set; }
        public string BatNo { get; set; }
        public string bd1 { get; set; }
        public string bd2 { get; set; }
        public string belratorno { get; set; }
        public string bEmploy { get; set; }
        public string bh { get; set; }
        public string bJCalc { get; set; }
        public string blsj { get; set; }
        public string bno_lcode { get; set; }
        public string bno_qcode { get; set; }
        public string BoardLength { get; set; }
        public string BoardWidth { get; set; }
        public string bookRemark { get; set; }
        public string bookType { get; set; }
        /// <summary>
        /// Brand and brand differ only in case. C# keeps them as two members, but any mapping that
        /// compares names without regard to case meets the same name twice, so which one gets
        /// filled depends on that mapping.
        /// </summary>
        public string Brand { get; set; }
        public string brand { get; set; }
        public string brandcode { get; set; }
        /// <summary>
        /// BrandName and brandname are another case-only pair, with the same effect as Brand and
        /// brand.
        /// </summary>
        public string BrandName { get; set; }
        public string brandname { get; set; }
        public string Broker { get; set; }
        public string Btime { get; set; }
        public string buyer { get; set; }
        public string bz { get; set; }
        public string CarPic { get; set; }
        public string ClothList { get; set; }
        public string code { get; set; }
        public string Color { get; set; }
        public string ColorCoordinates { get; set; }
        public string ColorName { get; set; }
        public string company { get; set; }
        public string Confirm { get; set; }
        public string Confirmtime { get; set; }
        public string Consumer { get; set; }
        public string ContactName { get; set; }
        public string CrimpW { get; set; }
        public string CrProcessCardItemSeq2 { get; set; }
        public string CustomerType { get; set; }
        public string date { get; set; }
        public string DeclareAmount { get; set; }
        public string DeclareInputDate { get; set; }
        public string DeclareNumber { get; set; }
        public string depart { get; set; }
        public string DepartId { get; set; }
        public string DepartmentId { get; set; }
        public string Dimensions { get; set; }
        public string dosage { get; set; }
        public string DownRoundValue { get; set; }
        public string EditeMan { get; set; }
        public string Email { get; set; }
        public string Employename { get; set; }
        /// <summary>
        /// EmpoloyeeId and EmpolyeeId are two separately spelled members; a value sent under one
        /// name never fills the other, so keep both names exactly as they are.
        /// </summary>
        public string EmpoloyeeId { get; set; }
        public string EmpolyeeId { get; set; }
        public string equipCode { get; set; }
        public string EquiptId { get; set; }
        public string error { get; set; }
        public string etype { get; set; }
        public string eUserName { get; set; }
        public string ExpiringDate { get; set; }
        public string Fabriccode { get; set; }
        public string FabricId { get; set; }
        public string fabricLength { get; set; }
        public string fault { get; set; }
        public string fault2 { get; set; }
        public string Fax { get; set; }
        public string FillColors { get; set; }
        public string FinishTime { get; set; }
        public string Fraddress { get; set; }
        public string Frbillname { get; set; }
        public string Frcardid { get; set; }
        public string Frdata { get; set; }
        public string Frduty { get; set; }
        public string Frduty1 { get; set; }
        public string Frgxqjy { get; set; }
        public string Frhandle { get; set; }
        public string FRMark { get; set; }
        public string Frname { get; set; }
        public string Frnetoffice { get; set; }
        public string Frportrait { get; set; }
        public string FrProject { get; set; }
        public string Frprojectcode { get; set; }
        public string FrReason { get; set; }
        public string FrRegion { get; set; }
        public string Frregioncode { get; set; }
        public string Frreturn { get; set; }
        public string Frspot { get; set; }
        public string Frspot1 { get; set; }
        public string Frtel { get; set; }
        public string Frtel1 { get; set; }
        public string Frtype { get; set; }
        public string Frvalidate { get; set; }
        public string Fryzsh { get; set; }
        public string FullName { get; set; }
        public string fuwqtime { get; set; }
        public string fx1 { get; set; }
        public string fx2 { get; set; }
        public string fzr { get; set; }
        public string GiveQty { get; set; }
        public string gzdfs { get; set; }
        public string hegezhh { get; set; }
        public string ImageBase64 { get; set; }
        /// <summary>
        /// ImgList and imglist are a case-only pair; each is set on its own, and nothing copies one
        /// into the other.
        /// </summary>
        public string ImgList { get; set; }
        public string imglist { get; set; }
        public string ImportType { get; set; }
        /// <summary>
        /// Indracrew is the only int among InsertP's scalar members. It reads 0 when never set,
        /// while every string member reads null, so a zero here does not show that a value was
        /// sent.
        /// </summary>
        public int Indracrew { get; set; }
        public string InId { get; set; }
        public string InPtype { get; set; }
        public string InterID { get; set; }
        public string inweek { get; set; }
        public string Irowport { get; set; }
        public string IsCapfr { get; set; }
        public string IsComplet { get; set; }
        public string IsCybw { get; set; }
        public string IsCyvl { get; set; }
        public string jcy { get; set; }
        public string jjdh { get; set; }
        public string jjlxr { get; set; }
        public string jjr { get; set; }
        public string jljgy { get; set; }
        public string jxgy { get; set; }
        public string Kd { get; set; }
        public string KeyArray { get; set; }
        public string Kind { get; set; }
        public string kjwt { get; set; }
        public string kljx { get; set; }
        public string Length { get; set; }
        public string lltz { get; set; }
        public string Locality { get; set; }
        public string lsjl { get; set; }
        public string lxfs { get; set; }
        public string lxr { get; set; }
        public string manner { get; set; }
        public string MaterialDeclaration { get; set; }
        public string MaterialNumber { get; set; }
        public string mby3 { get; set; }
        public string meno { get; set; }
        public string MericalNumber { get; set; }
        public string Mobile { get; set; }
        public string mobilemac { get; set; }
        public string model { get; set; }
        public string Movestockid { get; set; }
        public string Msn { get; set; }
        public string mtype { get; set; }
        public string name { get; set; }
        public string nNumDeci { get; set; }
        public string num { get; set; }
        public string OpName { get; set; }
        public string opperson { get; set; }
        public string OrderGsm { get; set; }
        public string origincode { get; set; }
        public string originname { get; set; }
        public string OtherContact { get; set; }
        public string outweek { get; set; }
        public string Overtime { get; set; }
        public string ParId { get; set; }
        public string PBarCode { get; set; }
        public string Phone { get; set; }
        public string PhoneName { get; set; }
        public string pici { get; set; }
        public string Picture { get; set; }
        public string PieceUnit { get; set; }
        /// <summary>
        /// pList is null until assigned, not an empty list; check it for null before enumerating.
        /// </summary>
        public List<PListItem> pList { get; set; }
        public string pmode { get; set; }
        public string PostCode { get; set; }
        public string pramir { get; set; }
        public string price { get; set; }
        public string PrintDetailId { get; set; }
        public string ProcessUnit { get; set; }
        public string ProductionDate { get; set; }
        public string Promain { get; set; }
        public string PTypeCode { get; set; }
        public string ptypefrom { get; set; }
        public string PtypeidList { get; set; }
        /// <summary>
        /// PTypeName and PtypeName differ only in the case of one letter; they are separate members
        /// with separate values.
        /// </summary>
        public string PTypeName { get; set; }
        public string PtypeName { get; set; }
        public string ptypeunit { get; set; }
        public string purposeno { get; set; }
        public string QQ { get; set; }
        public string Qty { get; set; }
        public string referprice { get; set; }
        public string regaddress { get; set; }
        public string regcontact { get; set; }
        public string regcountry { get; set; }
        public string regphone { get; set; }
        /// <summary>
        /// Remark and remark are a case-only pair, and Remarks is a third, unrelated member; none
        /// of them falls back to another.
        /// </summary>
        public string Remark { get; set; }
        public string remark { get; set; }
        public string remark2 { get; set; }
        public string remark3 { get; set; }
        public string remark4 { get; set; }
        public string remark7 { get; set; }
        public string Remarks { get; set; }
        public string ReportDate { get; set; }
        public string ReportNo { get; set; }
        public string ReportNumber { get; set; }
        public string RouteGood { get; set; }
        public string sAge { get; set; }
        public string sBarCode { get; set; }
        public string sBigClass { get; set; }
        public string sBrewing { get; set; }
        public string sc { get; set; }
        public string sCName { get; set; }
        public string sCode { get; set; }
        public string sCompany { get; set; }
        public string sEnName { get; set; }
        public string Seriano { get; set; }
        public string sGQ { get; set; }
        public string Size { get; set; }
        public string sKSize { get; set; }
        public string Skype { get; set; }
        public string sl { get; set; }
        public string sMaturity { get; set; }
        public string SmsElOn { get; set; }
        public string SmsShOn { get; set; }
        public string sNote { get; set; }
        public string snPrice { get; set; }
        public string sOmtRR { get; set; }
        public string sPackQty { get; set; }
        public string sPlaceName { get; set; }
        public string sPName { get; set; }
        public string sQudao { get; set; }
        public string sStandard { get; set; }
        public string StandType { get; set; }
        public string sTaste { get; set; }
        public string Status { get; set; }
        public string Stime { get; set; }
        public string storage { get; set; }
        public string stPrice { get; set; }
        public string sTrademark { get; set; }
        public string sType { get; set; }
        public string Supervisor { get; set; }
        public string supplie { get; set; }
        public string Supplier { get; set; }
        public string SupplierType { get; set; }
        public string sVintage { get; set; }
        public string sWinery { get; set; }
        public string SynthesiseResult { get; set; }
        public string TaxNumber { get; set; }
        public string Tel { get; set; }
        public string text { get; set; }
        public string Texturee { get; set; }
        public string tJDate { get; set; }
        public string tLockDate { get; set; }
        public string tname { get; set; }
        public string Totalamount { get; set; }
        public string Trpicpath { get; set; }
        public string txt_dtext { get; set; }
        public string txt_fizy { get; set; }
        public string txt_fjfl { get; set; }
        public string txt_qyname { get; set; }
        public string type { get; set; }
        public string TypeId { get; set; }
        public string Uniqueorder { get; set; }
        public string unit { get; set; }
        public string UpRoundValue { get; set; }
        public string UserCode { get; set; }
        public string Vehno { get; set; }
        public string VirtualCard { get; set; }
        public string WangWang { get; set; }
        public string Wconfirm { get; set; }
        public string Wconfirmtime { get; set; }
        public string WeChat { get; set; }
        public string WeightName { get; set; }
        public string WeightNo { get; set; }
        public string Width { get; set; }
        public string WorkTime { get; set; }
        public string wtdnum { get; set; }
        public string wtrjzbm { get; set; }
        public string wtryqzbm { get; set; }
        public string wtrzgy { get; set; }
        public string wtrzlsdh { get; set; }
        public string wtrzzbm { get; set; }
        public string wtrzzj { get; set; }
        public string wwtype { get; set; }
        public string XiuchajiTime { get; set; }
        public string xs { get; set; }
        public string yBrewing { get; set; }
        public string yGQ { get; set; }
        public string yKSize { get; set; }
        public string yMaturity { get; set; }
        public string yOmtRR { get; set; }
        public string yQudao { get; set; }
        public string yTaste { get; set; }
        public string yType { get; set; }
        public string yVintage { get; set; }
        public string yWinery { get; set; }
        public string yyyykh { get; set; }
        public string zfsl { get; set; }
        public string zhucehj { get; set; }
        public string zhuchqtime { get; set; }
        /// <summary>
        /// This class is nested inside InsertP, so its full name is InsertP.PListItem. It is the
        /// element type of pList and is not interchangeable with any other class that has the same
        /// members.
        /// </summary>
        public class PListItem
        {
            public string IsNoNeedAdd { get; set; }
            public string MESModFlag { get; set; }
            public string OuptPutID { get; set; }
            public string OuptPutItemCode { get; set; }
            public string ProcessCardID { get; set; }
            public string ProcessTypeID { get; set; }
            /// <summary>
            /// VirtualCard exists here and also on InsertP itself; the two are set independently,
            /// and nothing ties an item's value to the parent's.
            /// </summary>
            public string VirtualCard { get; set; }
            public string WorkNo { get; set; }
        }
    }
    /// <summary>
    /// State is text, not a number, so any check against it is a string comparison and is sensitive
    /// to case and spacing.
    /// </summary>
    public class ReturnList
    {
        public string Description { get; set; }
        public string Message { get; set; }
        public string State { get; set; }
    }
    /// <summary>
    /// Result is an int and already reads 0 on a fresh instance, so 0 also means "not set" unless
    /// every writer assigns it explicitly.
    /// </summary>
    public class ReturnMessage
    {
        public string Message { get; set; }
        public int Result { get; set; }
    }
    /// <summary>
    /// Like GetApprovedValue, this has no members and carries no data; only its type distinguishes
    /// it.
    /// </summary>
    public class ReturnValue { }
    public class SubmitKaoQinSay
    {
        public string CompanyId { get; set; }
        public string DasseinId { get; set; }
        public string Ddate { get; set; }
        public string Dsay { get; set; }
        public string Userid { get; set; }
        public string WorkType { get; set; }
    }
    /// <summary>
    /// PictureJson1 to PictureJson3 are three fixed slots rather than a list, so a fourth picture
    /// has no place and unused slots stay null. Dlatitude and Dlongitude are text and are not
    /// parsed here.
    /// </summary>
    public class SubmitUserKaoQin
    {
        public string CompanyId { get; set; }
        public string Daddress { get; set; }
        public string DasseinType { get; set; }
        public string DepartmentId { get; set; }
        public string Dlatitude { get; set; }
        public string Dlongitude { get; set; }
        public string Dsay { get; set; }
        public string PhoneImei { get; set; }
        public string PhoneModel { get; set; }
        public string PictureJson1 { get; set; }
        public string PictureJson2 { get; set; }
        public string PictureJson3 { get; set; }
        public string Userid { get; set; }
    }
    /// <summary>
    /// DBtime is text; its format is whatever the writer produced, and nothing here parses it.
    /// </summary>
    public class Successs
    {
        public string DBtime { get; set; }
        public string Message { get; set; }
    }
    public class UpdateP
    {
        /// <summary>
        /// Attribute1 to Attribute10 are ten fixed slots; an eleventh value has no place, and
        /// unused slots stay null.
        /// </summary>
        public string Attribute1 { get; set; }
        public string Attribute10 { get; set; }
        public string Attribute2 { get; set; }
        public string Attribute3 { get; set; }
        public string Attribute4 { get; set; }
        public string Attribute5 { get; set; }
        public string Attribute6 { get; set; }
        public string Attribute7 { get; set; }
        public string Attribute8 { get; set; }
        public string Attribute9 { get; set; }
        public string BARCODE { get; set; }
        public string BarcodeType { get; set; }
        public string BarcodeValue { get; set; }
        public string batch { get; set; }
        public string BillNoID { get; set; }
        public string BillType { get; set; }
        public string Bitmapbyte { get; set; }
        public string CDATE_HMS { get; set; }
        public string CDATE_YMD { get; set; }
        public string DEL_ALLOW { get; set; }
        public string fac_BarcodeType { get; set; }
        public string fac_BarcodeValue { get; set; }
        public string fac_pack_pname { get; set; }
        public string fac_pack_unit { get; set; }
        public string fac_packid { get; set; }
        public string fac_select { get; set; }
        public string fac_spec_model { get; set; }
        public string GID { get; set; }
        public string guid { get; set; }
        public string GUIGE { get; set; }
        public string HYUT { get; set; }
        public string IFFC { get; set; }
        public string IFTOP90 { get; set; }
        public string Notes { get; set; }
        public string pack_pname { get; set; }
        public string pack_unit { get; set; }
        public string packid { get; set; }
        public string PArea { get; set; }
        public string PBarcode { get; set; }
        public string PComment { get; set; }
        public string PFullName { get; set; }
        /// <summary>
        /// PHOTO and Photo are a case-only pair; Pictures and PImages are further, unrelated
        /// members.
        /// </summary>
        public string PHOTO { get; set; }
        public string Photo { get; set; }
        public string Pictures { get; set; }
        public string pid { get; set; }
        public string PImages { get; set; }
        public string PINYIN { get; set; }
        /// <summary>
        /// PNAME, PName and Pname differ only in case and hold three separate values; a mapping
        /// that ignores case cannot tell them apart.
        /// </summary>
        public string PNAME { get; set; }
        public string PName { get; set; }
        public string Pname { get; set; }
        public string PPrice1 { get; set; }
        public string PPrice2 { get; set; }
        public string PPrice3 { get; set; }
        public string PPrice4 { get; set; }
        public string PRate2 { get; set; }
        public string PRate3 { get; set; }
        public string PStandard { get; set; }
        /// <summary>
        /// PTYPE, PType and Ptype are another case-only triple; PTypeId is a separate member and is
        /// not derived from any of them.
        /// </summary>
        public string PTYPE { get; set; }
        public string PType { get; set; }
        public string Ptype { get; set; }
        public string PTypeId { get; set; }
        public string PUnit1 { get; set; }
        public string PUnit2 { get; set; }
        public string PUnit3 { get; set; }
        public string PUserCode { get; set; }
        public string SalesID { get; set; }
        public string SpBarcodeType { get; set; }
        public string SpBarcodeValue { get; set; }
        public string SpDbName { get; set; }
        public string spec_model { get; set; }
        public string SpPackId { get; set; }
        public string SpSpec { get; set; }
        public string stock_pid { get; set; }
        public string stock_place { get; set; }
        public string Union { get; set; }
        public string Woolint { get; set; }
    }
    /// <summary>
    /// This also has no members, so filling it from a payload keeps nothing.
    /// </summary>
    public class UpdatePFZ { }
    public class VisitPlan
    {
        public string Address { get; set; }
        public string CusID { get; set; }
        public string CusName { get; set; }
    }
}
