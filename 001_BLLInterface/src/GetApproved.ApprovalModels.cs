/*
 * Declares plain data-carrier classes nested inside the partial GetApproved class, one shape per
 * kind of bill or approval record. Each class is only a parameterless constructor plus public
 * string auto-properties, so there is no behaviour, no shared state and no required call order.
 * Every value, including dates and amounts, is held as text and is not validated here.
 */
using System.Data.Common;
using System.Data.SqlClient;
using DBUtility;
using Model;
 

namespace BLL.Interface
{
    public partial class GetApproved
    {
        /// <summary>
        ///  待审核
        /// </summary>
        public class NoApproved
        { 
            /// <summary>
            /// The only constructor takes no arguments, so callers create an empty instance and
            /// assign properties afterwards; every property stays null until it is set.
            /// </summary>
            public NoApproved() { }
            public string BillNumberID { get; set; }
            public string BillDate { get; set; }
            public string BillCode { get; set; }
            public string BillType { get; set; }

            public string BillTypeName { get; set; }
            /// <summary>
            /// The amount is held as text, so any summing or comparing needs the caller to parse
            /// it, and a null or non-numeric value is not rejected here.
            /// </summary>
            public string Totalmoney { get; set; }
            public string Comment { get; set; }
            public string CheckeName { get; set; }
            public string Zhaiyao { get; set; }
            public string BType { get; set; }
            public string DealBTypeId { get; set; }
            public string BillIndexType { get; set; }
            public string AudType { get; set; }
            public string Efullname { get; set; }
        }
        /// <summary>
        ///  已审核接口
        /// </summary>
        public class Approved
        { 
            /// <summary>
            /// Approved has every property NoApproved has, plus more, but the two types are
            /// unrelated, so turning one into the other means copying each property by hand.
            /// </summary>
            public Approved() { }
            public string BillNumberID { get; set; }
            public string BillDate { get; set; }
            public string BillCode { get; set; }
            public string BillType { get; set; }
            public string BillTypeName { get; set; }
            public string Totalmoney { get; set; }
            public string Comment { get; set; }
            public string Zhaiyao { get; set; }
            public string ETypeId { get; set; }
            public string DealBTypeId { get; set; }
            public string Btypeid { get; set; }
            public string AudType { get; set; }
            public string CheckeName { get; set; }
            public string BType { get; set; }
            public string BillIndexType { get; set; }
            public string AuditingStep { get; set; }

            public string Efullname { get; set; }
            public string BillNumber { get; set; }
            public string Amount { get; set; }
            public string Status { get; set; }
            public string Summary { get; set; }
            public string BillName { get; set; }
            public string BillState { get; set; }
            public string TxtOperatorDesc { get; set; }
            public string MPhone { get; set; }
            /// <summary>
            /// This string property shares its name with System.DateTime, so inside this class the
            /// bare name DateTime binds to the property; any code added here must qualify the type.
            /// </summary>
            public string DateTime { get; set; }
            public string Auditor { get; set; }
            public string IfAudit { get; set; }
            public string AuditStatus { get; set; }
            public string Warehouse { get; set; }
        }
        /// <summary>
        /// 审核接口
        /// </summary>
        public class Andits
        {

            /// <summary>
            /// The audit input is held only as text, and nothing here limits Auditing or audid to
            /// particular values.
            /// </summary>
            public Andits() { }
            
            public string Reason { get; set; }
            public string Auditing { get; set; }
            public string audid { get; set; }
            public string auditems { get; set; }
        }

        /// <summary>
        /// 拆分接口
        /// </summary>
        public class Split
        {

            public Split() { }
            public string BillDate { get; set; }
            public string FullName { get; set; }
            /// <summary>
            /// The trailing underscores are part of these property names, and anything that matches
            /// properties by name sees them exactly as written.
            /// </summary>
            public string fahuodate_ { get; set; }
            public string id_ { get; set; }
        }
        /// <summary>
        ///  获取审核流程
        /// </summary>
        public class GetDataList
        {
            /// <summary>
            /// Despite its name, this is a single record of scalar strings, not a collection; a
            /// list of entries would be a collection of this type.
            /// </summary>
            public GetDataList() { }
            public string BillDate { get; set; }
            public string Audstate { get; set; }
            public string ETypeid { get; set; }
            public string EFullName { get; set; }
            public string AuditReson { get; set; }
            public string NumberCode { get; set; }
            public string IsNew { get; set; }
            public string BillTypeName { get; set; }
            public string BBTitleName { get; set; }
            public string BBTitleContext { get; set; }
        }
        
    }
}
