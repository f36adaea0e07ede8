using System;
using System.Collections.Generic;
using System.Data;

namespace Model
{
    /// <summary>
    /// AType and the other empty classes here declare no members, so an instance carries no data
    /// beyond its type.
    /// </summary>
    public class AType { }
    public class BType { }
    public class Color { }
    /// <summary>
    /// Date and DevelopDate are plain strings with no format enforced, unlike CreateTime. An unset
    /// CreateTime holds DateTime.MinValue, and an unset Nub holds 0.
    /// </summary>
    public class Daily
    {
        public string Content { get; set; }
        public DateTime CreateTime { get; set; }
        public string DailyNumber { get; set; }
        public string Date { get; set; }
        public string DevelopDate { get; set; }
        public int Nub { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// These readings are kept as strings, so any arithmetic on them needs parsing, and an
        /// unset one is null.
        /// </summary>
        public string PB_ET_TOU_COLD_POWER_RECEIVED { get; set; }
        public string PB_ET_TOU_COLD_VOLUME_RECEIVED { get; set; }
        public string PB_ET_TOU_HOT_POWER_RECEIVED { get; set; }
        public string PB_ET_TOU_HOT_VOLUME_INDICATED { get; set; }
        public string PF_ET_TOU_COLD_POWER_RECEIVED { get; set; }
        public string PF_ET_TOU_COLD_VOLUME_RECEIVED { get; set; }
        public string PF_ET_TOU_HOT_POWER_RECEIVED { get; set; }
        public string PF_ET_TOU_HOT_VOLUME_INDICATED { get; set; }
        public string PS_ET_TOU_COLD_POWER_RECEIVED { get; set; }
        public string PS_ET_TOU_COLD_VOLUME_RECEIVED { get; set; }
        public string PS_ET_TOU_HOT_POWER_RECEIVED { get; set; }
        public string PS_ET_TOU_HOT_VOLUME_INDICATED { get; set; }
        public string PV_ET_TOU_COLD_POWER_RECEIVED { get; set; }
        public string PV_ET_TOU_COLD_VOLUME_RECEIVED { get; set; }
        public string PV_ET_TOU_HOT_POWER_RECEIVED { get; set; }
        public string StoreName { get; set; }
        public string StoreNumber { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
        public string UserName { get; set; }
        public string UserNumber { get; set; }
    }
    public class Department { }
    public class Employee { }
    public class Feiyong { }
    public class GoodsStocks { }
    /// <summary>
    /// Mobile and mobile, Name and name, PassWord and Password differ only in case. C# treats each
    /// pair as separate members, but a case-insensitive name match cannot tell them apart, so both
    /// members of a pair may need to be set.
    /// </summary>
    public class InsertVip
    {
        public string AccountImg { get; set; }
        public string ActivationDate { get; set; }
        public string ActivationPerson { get; set; }
        public string ActivationTime { get; set; }
        public string Address { get; set; }
        public string Amounts { get; set; }
        public string anniversary { get; set; }
        public string birthday { get; set; }
        public string card_no { get; set; }
        public string card_type_id { get; set; }
        public string CardFace { get; set; }
        public string CardID { get; set; }
        public string CardNO { get; set; }
        public string CardReaderNO { get; set; }
        public string CardSort { get; set; }
        public string Comment { get; set; }
        public string cultural { get; set; }
        public string cWxNo { get; set; }
        public string Department { get; set; }
        public string email { get; set; }
        public string iArrears { get; set; }
        public string iMemberGrade { get; set; }
        public string Img { get; set; }
        public string income { get; set; }
        public string iPayment { get; set; }
        /// <summary>
        /// iPreMoney and rate are the only non-string members here. Left unset they read 0, not
        /// null, so an absent amount cannot be told from a zero one.
        /// </summary>
        public decimal iPreMoney { get; set; }
        public string iWeChatFocus { get; set; }
        public string LoginID { get; set; }
        public string ManaShop { get; set; }
        public string Mobile { get; set; }
        public string mobile { get; set; }
        public string MobileCode { get; set; }
        public string Mobphone { get; set; }
        public string Name { get; set; }
        public string name { get; set; }
        public string OtherID { get; set; }
        public string PassWord { get; set; }
        public string Password { get; set; }
        public string Price { get; set; }
        public decimal rate { get; set; }
        public string sex { get; set; }
        public string StaffID { get; set; }
        public string StartDate { get; set; }
        public string Tag { get; set; }
        public string tel { get; set; }
        public string Times { get; set; }
        public string Truename { get; set; }
        public string TSent { get; set; }
        public string TypeID { get; set; }
        public string vip_cBirthday { get; set; }
        public string vip_cCard { get; set; }
        public string vip_cCareer { get; set; }
        public string vip_cName { get; set; }
        public string vip_cSex { get; set; }
        public string vip_iMarriage { get; set; }
    }
    public class MyCustomerCommunicate
    {
        public string communication_record { get; set; }
        public string customer_phone { get; set; }
        /// <summary>
        /// extended_feature_1, qq, region and phone_number also appear in MyCustomerNetwork under
        /// the same names.
        /// </summary>
        public string extended_feature_1 { get; set; }
        public string phone_number { get; set; }
        public string phone_number_other { get; set; }
        public string qq { get; set; }
        public string region { get; set; }
        public string ww { get; set; }
    }
    public class MyCustomerNetwork
    {
        public string business_issue { get; set; }
        public string customer_code { get; set; }
        public string customer_id { get; set; }
        public string customer_name { get; set; }
        public string extended_feature_1 { get; set; }
        public string mail { get; set; }
        public string order_cumulative { get; set; }
        public string phone { get; set; }
        public string phone_number { get; set; }
        public string qq { get; set; }
        public string region { get; set; }
        public string user_manage_issue { get; set; }
    }
    public partial class ParamEntity { }
    public class Pigeon
    {
        public string DID { get; set; }
        public string ET { get; set; }
        public string LoginName { get; set; }
        public string LRBadge { get; set; }
        public string LRDate { get; set; }
        public string LRId { get; set; }
        public string LRLocationCode { get; set; }
        public string LRMemo { get; set; }
        public string LRName { get; set; }
        public string LRType { get; set; }
        public string LRUserId { get; set; }
        public string MID { get; set; }
        public string PID { get; set; }
        /// <summary>
        /// StartTime is the only typed member of Pigeon. Unset, it holds DateTime.MinValue, while
        /// every other member stays null.
        /// </summary>
        public DateTime StartTime { get; set; }
        public string Status { get; set; }
    }
    /// <summary>
    /// Members are declared in name order, so P10 to P12 sit between P1 and P2. Anything that lists
    /// members in declaration order shows them that way.
    /// </summary>
    public class Plan
    {
        public string cplx { get; set; }
        public string dy { get; set; }
        public string fw { get; set; }
        public string gt { get; set; }
        public string jd { get; set; }
        public string ly { get; set; }
        /// <summary>
        /// Nub is an int, so unset it is 0 rather than null.
        /// </summary>
        public int Nub { get; set; }
        public string P1 { get; set; }
        public string P10 { get; set; }
        public string P11 { get; set; }
        public string P12 { get; set; }
        public string P2 { get; set; }
        public string P3 { get; set; }
        public string P4 { get; set; }
        public string P5 { get; set; }
        public string P6 { get; set; }
        public string P7 { get; set; }
        public string P8 { get; set; }
        public string P9 { get; set; }
        public string Phone { get; set; }
        public string PlanName { get; set; }
        public string rwfzr { get; set; }
        public string rwjssj { get; set; }
        public string rwkssj { get; set; }
        public string rwmc { get; set; }
        public string rwzt { get; set; }
        public string sfzy { get; set; }
        public string Time { get; set; }
        public string wd { get; set; }
        public string xb { get; set; }
        public string xmlx { get; set; }
    }
    public class PType { }
    public class PTypeBarCode { }
    public class PTypePrice { }
    public class PTypeUnit { }
    public class RegisterUserInfo
    {
        public string COMPANYPID { get; set; }
        public string CSOFTURL { get; set; }
        /// <summary>
        /// OVERDUEDATE is held as text, and nothing here parses or checks it as a date.
        /// </summary>
        public string OVERDUEDATE { get; set; }
    }
    public class SIZE { }
    public class SizeGroup { }
    public class SizeGroupRelation { }
    public class Stock { }
    public class StockAreaReport
    {
        public string BUnitName { get; set; }
        public string BUnitNum { get; set; }
        public string CkName { get; set; }
        public string JunjiaBC { get; set; }
        public string JunjiaQC { get; set; }
        public string KUnitName { get; set; }
        public string KUnitNum { get; set; }
        public string LastDate { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string ProductStandard { get; set; }
        public string ProductType { get; set; }
        public string PUnitName { get; set; }
        public string PUnitNum { get; set; }
        /// <summary>
        /// Qty and the Junjia prices are strings, so totals need parsing first, and nothing here
        /// rejects non-numeric text.
        /// </summary>
        public string Qty { get; set; }
        public string TypeName { get; set; }
        public string ZliangXiaoLei { get; set; }
        public string ZUnitName { get; set; }
        public string ZUnitNum { get; set; }
    }
    public class SType { }
    public class UploadImage
    {
        public string BillNumberID { get; set; }
        public string DevType { get; set; }
        public string GpsAltitude { get; set; }
        public string GpsLatitude { get; set; }
        public string GpsLongitude { get; set; }
        /// <summary>
        /// There are exactly eight image slots, Image01 to Image08. A ninth image needs a new
        /// property.
        /// </summary>
        public string Image01 { get; set; }
        public string Image02 { get; set; }
        public string Image03 { get; set; }
        public string Image04 { get; set; }
        public string Image05 { get; set; }
        public string Image06 { get; set; }
        public string Image07 { get; set; }
        public string Image08 { get; set; }
        public string ImageType { get; set; }
        public string RoomId { get; set; }
        public string UploadId { get; set; }
        public string UploadTime { get; set; }
    }
    public class UploadImage_list
    {
        public string BillNumberID { get; set; }
        public string ImageCode { get; set; }
        public string ImageName { get; set; }
        public string ImageTitle { get; set; }
        public string ImageUrl { get; set; }
        /// <summary>
        /// This class has seven slots, Img1 to Img7, one fewer than UploadImage. Copying one into
        /// the other has no place for Image08.
        /// </summary>
        public string Img1 { get; set; }
        public string Img2 { get; set; }
        public string Img3 { get; set; }
        public string Img4 { get; set; }
        public string Img5 { get; set; }
        public string Img6 { get; set; }
        public string Img7 { get; set; }
        public string Remark { get; set; }
        public string UploadId { get; set; }
    }
}
