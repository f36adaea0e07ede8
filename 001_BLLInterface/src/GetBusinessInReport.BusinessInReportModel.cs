/*
 * Declares BusinessInReport, a plain data holder nested in the partial GetBusinessInReport class,
 * with one public string auto-property per report column. The columns cover the bill header,
 * counterparty, staff, warehouses, items, accounts and payments. It has no logic of its own: every
 * property is read and written directly, and nothing ties one property's value to another's, so
 * any consistency between fields depends on whatever fills the object.
 */
using DBUtility;

namespace BLL.Interface
{
	public partial class GetBusinessInReport
	{
        /// <summary>
        /// Every field is typed as string, including amounts, prices, dates and flags. Callers
        /// therefore get values as text and must parse them before doing arithmetic or comparing
        /// dates. A field that was never set is null, not zero or empty.
        /// </summary>
        public class BusinessInReport
        {
            /// <summary>
            /// The constructor sets nothing, so a new instance has every property null until it is
            /// assigned; object-initializer syntax can fill any subset of them.
            /// </summary>
            public BusinessInReport() { }

            /// <summary>
            /// 单据UID
            /// </summary>
            public string BillNumberID
            {
                get;
                set;
            }

            /// <summary>
            /// 单据编号
            /// </summary>
            public string BillCode
            {
                get;
                set;
            }

            /// <summary>
            /// 单据类型TEMID（同价格类型末五位）
            /// </summary>
            public string BillTypeID
            {
                get;
                set;
            }

            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType
            {
                get;
                set;
            }

            /// <summary>
            /// 单据日期
            /// </summary>
            public string BillDate
            {
                get;
                set;
            }
         
            /// <summary>
            /// 往来单位编号
            /// </summary>
            public string BTypeCode
            {
                get;
                set;
            }

            /// <summary>
            /// 往来单位名称
            /// </summary>
            public string BTypeName
            {
                get;
                set;
            }

            /// <summary>
            /// 职员编号
            /// </summary>
            public string ETypeCode
            {
                get;
                set;
            }

            /// <summary>
            /// 职员名称
            /// </summary>
            public string ETypeName
            {
                get;
                set;
            }

            /// <summary>
            /// 调出仓库编号
            /// </summary>
            public string KTypeCode
            {
                get;
                set;
            }

            /// <summary>
            /// 调出仓库名称
            /// </summary>
            public string KTypeName
            {
                get;
                set;
            }

            /// <summary>
            /// 调入仓库编号
            /// </summary>
            public string KTypeCode2
            {
                // The second warehouse pair sits beside KTypeCode and KTypeName, but nothing in
                // this class requires it to be filled. On a bill that names only one warehouse,
                // both of these can stay null.
                get;
                set;
            }

            /// <summary>
            /// 调入仓库名称
            /// </summary>
            public string KTypeName2
            {
                get;
                set;
            }

            /// <summary>
            /// 批次(商品)编号
            /// </summary>
            public string STypeCode
            {
                get;
                set;
            }

            /// <summary>
            /// 批次(商品)名称
            /// </summary>
            public string STypeName
            {
                get;
                set;
            }

            /// <summary>
            /// 扩展属性编号
            /// </summary>
            public string DTypeCode
            {
                get;
                set;
            }

            /// <summary>
            /// 扩展属性名称
            /// </summary>
            public string DTypeName
            {
                get;
                set;
            }

            /// <summary>
            /// 操作用户
            /// </summary>
            public string UserName
            {
                get;
                set;
            }

            /// <summary>
            /// 单据备注
            /// </summary>
            public string Comment
            {
                get;
                set;
            }

            /// <summary>
            /// 单据摘要
            /// </summary>
            public string Summary
            {
                get;
                set;
            }

            /// <summary>
            /// 合计金额
            /// </summary>
            public string Total
            {
                // Held as text, so summing Total over rows means parsing each value first. An
                // unset Total is null, and decimal.Parse throws on null, so that case has to be
                // handled before parsing.
                get;
                set;
            }

            /// <summary>
            /// 单据类型名称（与价格类型UID相同）
            /// </summary>
            public string BillTypeName
            {
                get;
                set;
            }

            /// <summary>
            /// 往来单位UID
            /// </summary>
            public string BTypeID_
            {
                get;
                set;
            }

            /// <summary>
            /// 价格
            /// </summary>
            public string PStandard
            {
                get;
                set;
            }

            /// <summary>
            /// 批次类型
            /// </summary>
            public string PType
            {
                get;
                set;
            }

            /// <summary>
            /// 单据收款明细UID
            /// </summary>
            public string AtypeID
            {
                get;
                set;
            }

            /// <summary>
            /// 明细账款类型
            /// </summary>
            public string AtypeUserCode
            {
                get;
                set;
            }

            /// <summary>
            /// 账款类型名称
            /// </summary>
            public string AtypeName
            {
                get;
                set;
            }

            /// <summary>
            /// 合计金额（账款）
            /// </summary>
            public string AtypeTotal
            {
                get;
                set;
            }

            /// <summary>
            /// Ifaudit has no description and nothing here restricts its values; whatever it holds
            /// is compared as text, not as a boolean.
            /// </summary>
            public string Ifaudit
            {
                get;
                set;
            }

            /// <summary>
            /// 是否核销（0、1）
            /// </summary>
            public string IsOver
            {
                // Because the flag is a string, a check has to compare it with "1" or "0" as text.
                // A null value, left by an unset field, matches neither.
                get;
                set;
            }

            /// <summary>
            /// 账款到期时间
            /// </summary>
            public string ToDate
            {
                // The due date is stored as text with no format enforced here, so it must be
                // parsed before dates are ordered or compared. Plain string comparison orders
                // correctly only if every value uses the same zero-padded, year-first layout.
                get;
                set;
            }

            /// <summary>
            /// UsedType has no description, and this class places no restriction on its values.
            /// </summary>
            public string UsedType
            {
                get;
                set;
            }
            /// <summary>
            /// The remaining properties are compact auto-properties with no documentation; each
            /// behaves like those above, a string with a public getter and setter that is null
            /// until assigned.
            /// </summary>
            public string AccountName { get; set; }
            public string AccountTitle { get; set; }
            public string ActualPrice { get; set; }
            public string Amount { get; set; }
            public string ArrivalStation { get; set; }
            public string Arrivaltime { get; set; }
            public string Auditor { get; set; }
            public string BackendUserName { get; set; }
            public string Barcode { get; set; }
            public string BillerName { get; set; }
            public string BusinessDate { get; set; }
            public string CarrierName { get; set; }
            /// <summary>
            /// CashPay, WeChatPay and OtherPay are separate text fields. Nothing in this class
            /// checks that they add up to ReceiptAmount or Total.
            /// </summary>
            public string CashPay { get; set; }
            public string CheckerName { get; set; }
            public string CommissionForm { get; set; }
            public string Creator { get; set; }
            public string CreditAmount { get; set; }
            public string DeliveryPlanDate { get; set; }
            public string DeliveryZero { get; set; }
            public string DemandNum { get; set; }
            public string DepartmentName { get; set; }
            public string ETypeDeptName { get; set; }
            public string EditionStr { get; set; }
            public string Freight { get; set; }
            public string IsBusinessName { get; set; }
            public string LogisticsCompany { get; set; }
            public string MobilePhone { get; set; }
            public string OtherPay { get; set; }
            public string OtherTax2 { get; set; }
            public string OtherTax2Amount { get; set; }
            public string PaymentMethod { get; set; }
            public string PaymentStatus { get; set; }
            public string ProductCode { get; set; }
            public string ProductName { get; set; }
            public string ReceiPlanDate { get; set; }
            public string ReceiptAmount { get; set; }
            public string RelatedBill { get; set; }
            /// <summary>
            /// Several price fields coexist here: ActualPrice, SalesPrice, SalesUnitPrice, TaxPrice
            /// and PStandard. No rule in this class links them, so each one keeps whatever value it
            /// was given.
            /// </summary>
            public string SalesPrice { get; set; }
            public string SalesUnitPrice { get; set; }
            public string SelAmount { get; set; }
            public string SelfCode { get; set; }
            public string SpareParts { get; set; }
            public string Specification { get; set; }
            public string SupplierName { get; set; }
            public string TaxPrice { get; set; }
            public string WeChatPay { get; set; }
        }
	}
}
