/*
 * Maps each row of the dbo.ModifyLog_SaleBackBill table to one object for LINQ to SQL. Every
 * private field is the Storage target of a [Column] property, so the mapping reads and writes the
 * fields directly while application code goes through the properties. Columns declared NOT NULL
 * become plain int or decimal members, and every other column becomes a Nullable value or a
 * string, so a database null shows up as HasValue false or a null reference. The class has no
 * logic beyond equality-guarded setters and raises no change events. Two DateTime columns expose
 * getters only, so code using the class can read them but not assign them.
 */
namespace EVTAVIA.Models {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;


    /// <summary>
    /// The Table attribute binds the class to dbo.ModifyLog_SaleBackBill. No Column below sets
    /// Name, so each column name comes from its property name rather than its field. None sets
    /// IsPrimaryKey, so the mapping declares no key for this row type.
    /// </summary>
    [Table(Name="dbo.ModifyLog_SaleBackBill")]
    public class ModifyLog_SaleBackBill {
        /// <summary>
        /// Backs the NOT NULL Decimal(10,0) column. As a non-nullable decimal it starts at 0 on a
        /// new instance instead of null, so an unset object cannot be told apart from one whose
        /// bill number really is 0.
        /// </summary>
        private System.Decimal _BillNumberId;

        private string _PtypeId;

        private System.Nullable<decimal> _Qty;

        private System.Nullable<decimal> _SalePrice;

        private System.Nullable<decimal> _discount;

        private System.Nullable<decimal> _DiscountPrice;

        private string _jobnumber;

        private System.Nullable<int> _goodsno;

        private System.Nullable<decimal> _total;

        /// <summary>
        /// Backs a property with no setter, so inside the class nothing ever assigns it. It changes
        /// only when LINQ to SQL writes the field through the Storage name while loading a row.
        /// </summary>
        private System.Nullable<System.DateTime> _OutFactoryDate;

        private System.Nullable<decimal> _TaxPrice;

        private System.Nullable<decimal> _TaxTotal;

        private string _comment;

        private System.Nullable<int> _TeamNo;

        /// <summary>
        /// _ID, _IsUnit2, _IsGift, _PriceStyle and _PromoType are plain ints because their columns
        /// are NOT NULL. Each holds 0 on a new object until the caller sets it, and 0 is the value
        /// they carry if they are never set.
        /// </summary>
        private int _ID;

        private System.Nullable<int> _TeamNO1;

        private int _IsUnit2;

        private string _Serial;

        private string _OldID;

        private System.Nullable<decimal> _CostPrice;

        private System.Nullable<decimal> _OldBillNumberID;

        private System.Nullable<decimal> _InputCostPrice;

        private System.Nullable<int> _GoodsOrder;

        private string _GoodsNumber;

        /// <summary>
        /// _ProduceDate and _ValidDate hold dates as text of up to 50 characters. Nothing here
        /// parses them or checks their format, unlike _OutFactoryDate and _ModifyTime, which are
        /// typed DateTime.
        /// </summary>
        private string _ProduceDate;

        private string _ValidDate;

        private string _GoodsBTypeID;

        private System.Nullable<decimal> _GoodsCostPrice;

        private System.Nullable<decimal> _GoodsCostTotal;

        private System.Nullable<int> _HandZeroCost;

        private System.Nullable<decimal> _CompleteQTY;

        private System.Nullable<decimal> _SaleTotal;

        private System.Nullable<decimal> _Tax;

        private string _KTypeID;

        private string _Stypeid;

        private System.Nullable<decimal> _FromBillNumberID;

        private System.Nullable<decimal> _FromBillID;

        private System.Nullable<decimal> _TaxMoney;

        private System.Nullable<decimal> _NSalePrice;

        private System.Nullable<decimal> _NSaleTotal;

        private System.Nullable<decimal> _NDiscountPrice;

        private System.Nullable<decimal> _NTotal;

        private System.Nullable<decimal> _NTaxPrice;

        private System.Nullable<decimal> _NTaxTotal;

        private System.Nullable<decimal> _NTaxMoney;

        private System.Nullable<int> _UnitID;

        private System.Nullable<int> _NUnitID;

        private System.Nullable<decimal> _NQty;

        private System.Nullable<decimal> _UnitRate;

        private string _NUnitMsg;

        private System.Nullable<int> _MUnitID;

        private System.Nullable<decimal> _MQty;

        private System.Nullable<decimal> _MUnitRate;

        private string _MUnitMsg;

        private System.Nullable<decimal> _MSalePrice;

        private System.Nullable<decimal> _MDiscountPrice;

        private System.Nullable<decimal> _MTaxPrice;

        private System.Nullable<decimal> _CurMSalePrice;

        private System.Nullable<decimal> _CurMDiscountPrice;

        private System.Nullable<decimal> _CurMTaxPrice;

        private System.Nullable<int> _CargoID;

        /// <summary>
        /// _ItemID is the only 64-bit field, matching its BigInt column. An int field would
        /// overflow on values above 2,147,483,647, which this column can hold.
        /// </summary>
        private System.Nullable<long> _ItemID;

        private System.Nullable<int> _IsCombined;

        private System.Nullable<decimal> _InvoiceQty;

        private System.Nullable<decimal> _InvoiceMoney;

        private System.Nullable<decimal> _NInvoiceMoney;

        private int _IsGift;

        private System.Nullable<decimal> _ReferPrice;

        private int _PriceStyle;

        private int _PromoType;

        private System.Nullable<int> _OMBillID;

        private System.Nullable<decimal> _CompleteTotal;

        private System.Nullable<decimal> _NCompleteTotal;

        private System.Nullable<int> _ShowOrder;

        /// <summary>
        /// _ModifyTime, like _OutFactoryDate, backs a getter-only property, so only the mapping can
        /// populate it when it reads a row.
        /// </summary>
        private System.Nullable<System.DateTime> _ModifyTime;

        private System.Nullable<int> _ModifyCount;

        /// <summary>
        /// The empty constructor leaves every field at its default: null for strings and Nullable
        /// members, and 0 for the plain int and decimal ones. LINQ to SQL needs a parameterless
        /// constructor to create an object for each row it materializes, so this one must stay
        /// public and without parameters.
        /// </summary>
        public ModifyLog_SaleBackBill() {
        }

        /// <summary>
        /// Decimal(10,0) stores whole numbers of at most 10 digits. A value such as 12345.6 does
        /// not keep its fraction in this column, and anything at or above 10,000,000,000 does not
        /// fit, even though a .NET decimal can hold both.
        /// </summary>
        [Column(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
        public decimal BillNumberId {
            get {
                return this._BillNumberId;
            }
            set {
                // The guard assigns only when the value differs. Because no change events are
                // raised, it only skips redundant writes, and every setter in the class follows
                // the same pattern.
                if ((this._BillNumberId != value)) {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// VarChar(50) is a non-Unicode column of at most 50 characters. Longer strings, or
        /// characters outside the database code page, are not stored as given. The setter itself
        /// accepts any string, including null.
        /// </summary>
        [Column(DbType="VarChar(50)", Storage="_PtypeId")]
        public string PtypeId {
            get {
                return this._PtypeId;
            }
            set {
                // For strings, != compares content rather than reference. Assigning an equal
                // string built somewhere else is therefore skipped.
                if ((this._PtypeId != value)) {
                    this._PtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) keeps 10 digits after the point and at most 14 before it. For example,
        /// 1.23456789012 has 11 fractional digits and cannot be stored exactly, and
        /// 99,999,999,999,999 is the largest whole part that fits. The same limits apply to every
        /// Decimal(24,10) column in the class.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_Qty")]
        public System.Nullable<decimal> Qty {
            get {
                return this._Qty;
            }
            set {
                // On Nullable values, != is lifted. Null against null counts as equal and skips
                // the write, while null against any number counts as different. Assigning null
                // over 5 therefore does clear the field.
                if ((this._Qty != value)) {
                    this._Qty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_SalePrice")]
        public System.Nullable<decimal> SalePrice {
            get {
                return this._SalePrice;
            }
            set {
                if ((this._SalePrice != value)) {
                    this._SalePrice = value;
                }
            }
        }

        /// <summary>
        /// The member name stays lowercase, and because no Name is given it is also the column name
        /// the mapping uses. The same holds for jobnumber, total and comment.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_discount")]
        public System.Nullable<decimal> discount {
            get {
                return this._discount;
            }
            set {
                if ((this._discount != value)) {
                    this._discount = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
        public System.Nullable<decimal> DiscountPrice {
            get {
                return this._DiscountPrice;
            }
            set {
                if ((this._DiscountPrice != value)) {
                    this._DiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// jobnumber allows only 20 characters, fewer than most string columns here. A value that
        /// fits the VarChar(50) columns may not fit this one.
        /// </summary>
        [Column(DbType="VarChar(20)", Storage="_jobnumber")]
        public string jobnumber {
            get {
                return this._jobnumber;
            }
            set {
                if ((this._jobnumber != value)) {
                    this._jobnumber = value;
                }
            }
        }

        /// <summary>
        /// The property is GoodsNo while its field is _goodsno. With no Name set, the mapping looks
        /// up the column as GoodsNo, and Storage only tells LINQ to SQL which field holds the
        /// value.
        /// </summary>
        [Column(DbType="Int", Storage="_goodsno")]
        public System.Nullable<int> GoodsNo {
            get {
                return this._goodsno;
            }
            set {
                if ((this._goodsno != value)) {
                    this._goodsno = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_total")]
        public System.Nullable<decimal> total {
            get {
                return this._total;
            }
            set {
                if ((this._total != value)) {
                    this._total = value;
                }
            }
        }

        /// <summary>
        /// With only a getter, any assignment to OutFactoryDate fails to compile. LINQ to SQL still
        /// fills it when reading rows because Storage points at _OutFactoryDate.
        /// </summary>
        [Column(DbType="DateTime", Storage="_OutFactoryDate")]
        public System.Nullable<System.DateTime> OutFactoryDate {
            get {
                return this._OutFactoryDate;
            }
        }


        [Column(DbType="Decimal(24,10)", Storage="_TaxPrice")]
        public System.Nullable<decimal> TaxPrice {
            get {
                return this._TaxPrice;
            }
            set {
                if ((this._TaxPrice != value)) {
                    this._TaxPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_TaxTotal")]
        public System.Nullable<decimal> TaxTotal {
            get {
                return this._TaxTotal;
            }
            set {
                if ((this._TaxTotal != value)) {
                    this._TaxTotal = value;
                }
            }
        }

        /// <summary>
        /// comment allows up to 255 characters, the widest limit among the bounded string columns
        /// here.
        /// </summary>
        [Column(DbType="VarChar(255)", Storage="_comment")]
        public string comment {
            get {
                return this._comment;
            }
            set {
                if ((this._comment != value)) {
                    this._comment = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_TeamNo")]
        public System.Nullable<int> TeamNo {
            get {
                return this._TeamNo;
            }
            set {
                if ((this._TeamNo != value)) {
                    this._TeamNo = value;
                }
            }
        }

        /// <summary>
        /// ID is a required Int column but carries no IsPrimaryKey, so the mapping does not use it
        /// as the row's identity. Nothing in this class checks that it is unique.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_ID")]
        public int ID {
            get {
                return this._ID;
            }
            set {
                if ((this._ID != value)) {
                    this._ID = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_TeamNO1")]
        public System.Nullable<int> TeamNO1 {
            get {
                return this._TeamNO1;
            }
            set {
                if ((this._TeamNO1 != value)) {
                    this._TeamNO1 = value;
                }
            }
        }

        /// <summary>
        /// IsUnit2 is an int rather than a bool, so any integer passes through unchanged. Nothing
        /// here limits it to 0 and 1.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_IsUnit2")]
        public int IsUnit2 {
            get {
                return this._IsUnit2;
            }
            set {
                if ((this._IsUnit2 != value)) {
                    this._IsUnit2 = value;
                }
            }
        }

        /// <summary>
        /// VarChar(MAX) has no fixed length limit, unlike the other string columns. Long text fits
        /// here that would not fit in a VarChar(50) column.
        /// </summary>
        [Column(DbType="VarChar(MAX)", Storage="_Serial")]
        public string Serial {
            get {
                return this._Serial;
            }
            set {
                if ((this._Serial != value)) {
                    this._Serial = value;
                }
            }
        }

        /// <summary>
        /// OldID is a string column, while BillNumberId and OldBillNumberID are decimals. Code that
        /// compares across them must convert the values first.
        /// </summary>
        [Column(DbType="VarChar(50)", Storage="_OldID")]
        public string OldID {
            get {
                return this._OldID;
            }
            set {
                if ((this._OldID != value)) {
                    this._OldID = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_CostPrice")]
        public System.Nullable<decimal> CostPrice {
            get {
                return this._CostPrice;
            }
            set {
                if ((this._CostPrice != value)) {
                    this._CostPrice = value;
                }
            }
        }

        /// <summary>
        /// Decimal(18,0) allows whole numbers of up to 18 digits, wider than the Decimal(10,0) used
        /// by BillNumberId, FromBillNumberID and FromBillID. A value of 12,345,678,901 fits here
        /// but would not fit in those columns.
        /// </summary>
        [Column(DbType="Decimal(18,0)", Storage="_OldBillNumberID")]
        public System.Nullable<decimal> OldBillNumberID {
            get {
                return this._OldBillNumberID;
            }
            set {
                if ((this._OldBillNumberID != value)) {
                    this._OldBillNumberID = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
        public System.Nullable<decimal> InputCostPrice {
            get {
                return this._InputCostPrice;
            }
            set {
                if ((this._InputCostPrice != value)) {
                    this._InputCostPrice = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_GoodsOrder")]
        public System.Nullable<int> GoodsOrder {
            get {
                return this._GoodsOrder;
            }
            set {
                if ((this._GoodsOrder != value)) {
                    this._GoodsOrder = value;
                }
            }
        }

        [Column(DbType="VarChar(100)", Storage="_GoodsNumber")]
        public string GoodsNumber {
            get {
                return this._GoodsNumber;
            }
            set {
                if ((this._GoodsNumber != value)) {
                    this._GoodsNumber = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_ProduceDate")]
        public string ProduceDate {
            get {
                return this._ProduceDate;
            }
            set {
                if ((this._ProduceDate != value)) {
                    this._ProduceDate = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_ValidDate")]
        public string ValidDate {
            get {
                return this._ValidDate;
            }
            set {
                if ((this._ValidDate != value)) {
                    this._ValidDate = value;
                }
            }
        }

        /// <summary>
        /// GoodsBTypeID, KTypeID and Stypeid are all free strings of at most 50 characters. Nothing
        /// in this class checks them against any other table.
        /// </summary>
        [Column(DbType="VarChar(50)", Storage="_GoodsBTypeID")]
        public string GoodsBTypeID {
            get {
                return this._GoodsBTypeID;
            }
            set {
                if ((this._GoodsBTypeID != value)) {
                    this._GoodsBTypeID = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
        public System.Nullable<decimal> GoodsCostPrice {
            get {
                return this._GoodsCostPrice;
            }
            set {
                if ((this._GoodsCostPrice != value)) {
                    this._GoodsCostPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_GoodsCostTotal")]
        public System.Nullable<decimal> GoodsCostTotal {
            get {
                return this._GoodsCostTotal;
            }
            set {
                if ((this._GoodsCostTotal != value)) {
                    this._GoodsCostTotal = value;
                }
            }
        }

        /// <summary>
        /// HandZeroCost is a nullable Int, so callers face three cases: null, 0 and any other
        /// integer. The class treats none of them specially.
        /// </summary>
        [Column(DbType="Int", Storage="_HandZeroCost")]
        public System.Nullable<int> HandZeroCost {
            get {
                return this._HandZeroCost;
            }
            set {
                if ((this._HandZeroCost != value)) {
                    this._HandZeroCost = value;
                }
            }
        }

        /// <summary>
        /// CompleteQTY, like Qty and the other quantities, is stored as given. Nothing here relates
        /// it to Qty or stops it from exceeding Qty.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_CompleteQTY")]
        public System.Nullable<decimal> CompleteQTY {
            get {
                return this._CompleteQTY;
            }
            set {
                if ((this._CompleteQTY != value)) {
                    this._CompleteQTY = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_SaleTotal")]
        public System.Nullable<decimal> SaleTotal {
            get {
                return this._SaleTotal;
            }
            set {
                if ((this._SaleTotal != value)) {
                    this._SaleTotal = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_Tax")]
        public System.Nullable<decimal> Tax {
            get {
                return this._Tax;
            }
            set {
                if ((this._Tax != value)) {
                    this._Tax = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_KTypeID")]
        public string KTypeID {
            get {
                return this._KTypeID;
            }
            set {
                if ((this._KTypeID != value)) {
                    this._KTypeID = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_Stypeid")]
        public string Stypeid {
            get {
                return this._Stypeid;
            }
            set {
                if ((this._Stypeid != value)) {
                    this._Stypeid = value;
                }
            }
        }

        /// <summary>
        /// Like BillNumberId, FromBillNumberID and FromBillID are whole-number Decimal(10,0)
        /// columns, but they are nullable. Null here means no value was stored, which is distinct
        /// from 0.
        /// </summary>
        [Column(DbType="Decimal(10,0)", Storage="_FromBillNumberID")]
        public System.Nullable<decimal> FromBillNumberID {
            get {
                return this._FromBillNumberID;
            }
            set {
                if ((this._FromBillNumberID != value)) {
                    this._FromBillNumberID = value;
                }
            }
        }

        [Column(DbType="Decimal(10,0)", Storage="_FromBillID")]
        public System.Nullable<decimal> FromBillID {
            get {
                return this._FromBillID;
            }
            set {
                if ((this._FromBillID != value)) {
                    this._FromBillID = value;
                }
            }
        }

        /// <summary>
        /// TaxMoney sits beside Tax, TaxPrice and TaxTotal as separate columns. The class computes
        /// none of them from the others, so code that changes one must keep the rest consistent
        /// itself.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_TaxMoney")]
        public System.Nullable<decimal> TaxMoney {
            get {
                return this._TaxMoney;
            }
            set {
                if ((this._TaxMoney != value)) {
                    this._TaxMoney = value;
                }
            }
        }

        /// <summary>
        /// The N-prefixed price and total columns that follow are independent fields with the same
        /// Decimal(24,10) scale. Setting SalePrice does not touch NSalePrice, and setting
        /// NSalePrice does not touch SalePrice.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_NSalePrice")]
        public System.Nullable<decimal> NSalePrice {
            get {
                return this._NSalePrice;
            }
            set {
                if ((this._NSalePrice != value)) {
                    this._NSalePrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NSaleTotal")]
        public System.Nullable<decimal> NSaleTotal {
            get {
                return this._NSaleTotal;
            }
            set {
                if ((this._NSaleTotal != value)) {
                    this._NSaleTotal = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NDiscountPrice")]
        public System.Nullable<decimal> NDiscountPrice {
            get {
                return this._NDiscountPrice;
            }
            set {
                if ((this._NDiscountPrice != value)) {
                    this._NDiscountPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NTotal")]
        public System.Nullable<decimal> NTotal {
            get {
                return this._NTotal;
            }
            set {
                if ((this._NTotal != value)) {
                    this._NTotal = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NTaxPrice")]
        public System.Nullable<decimal> NTaxPrice {
            get {
                return this._NTaxPrice;
            }
            set {
                if ((this._NTaxPrice != value)) {
                    this._NTaxPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NTaxTotal")]
        public System.Nullable<decimal> NTaxTotal {
            get {
                return this._NTaxTotal;
            }
            set {
                if ((this._NTaxTotal != value)) {
                    this._NTaxTotal = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NTaxMoney")]
        public System.Nullable<decimal> NTaxMoney {
            get {
                return this._NTaxMoney;
            }
            set {
                if ((this._NTaxMoney != value)) {
                    this._NTaxMoney = value;
                }
            }
        }

        /// <summary>
        /// UnitID, NUnitID and MUnitID are independent nullable Int columns. No conversion between
        /// Qty, NQty and MQty through UnitRate or MUnitRate happens here.
        /// </summary>
        [Column(DbType="Int", Storage="_UnitID")]
        public System.Nullable<int> UnitID {
            get {
                return this._UnitID;
            }
            set {
                if ((this._UnitID != value)) {
                    this._UnitID = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_NUnitID")]
        public System.Nullable<int> NUnitID {
            get {
                return this._NUnitID;
            }
            set {
                if ((this._NUnitID != value)) {
                    this._NUnitID = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NQty")]
        public System.Nullable<decimal> NQty {
            get {
                return this._NQty;
            }
            set {
                if ((this._NQty != value)) {
                    this._NQty = value;
                }
            }
        }

        /// <summary>
        /// UnitRate is stored as given, and a zero or null rate is not rejected. Code that divides
        /// by it must check it first; for example, NQty 3 with UnitRate 0 has no defined quotient.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_UnitRate")]
        public System.Nullable<decimal> UnitRate {
            get {
                return this._UnitRate;
            }
            set {
                if ((this._UnitRate != value)) {
                    this._UnitRate = value;
                }
            }
        }

        /// <summary>
        /// NUnitMsg and MUnitMsg are 50-character text columns. They are kept separately from the
        /// numeric unit ids and are not derived from them.
        /// </summary>
        [Column(DbType="VarChar(50)", Storage="_NUnitMsg")]
        public string NUnitMsg {
            get {
                return this._NUnitMsg;
            }
            set {
                if ((this._NUnitMsg != value)) {
                    this._NUnitMsg = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_MUnitID")]
        public System.Nullable<int> MUnitID {
            get {
                return this._MUnitID;
            }
            set {
                if ((this._MUnitID != value)) {
                    this._MUnitID = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_MQty")]
        public System.Nullable<decimal> MQty {
            get {
                return this._MQty;
            }
            set {
                if ((this._MQty != value)) {
                    this._MQty = value;
                }
            }
        }

        /// <summary>
        /// MUnitRate follows the same rules as UnitRate: Decimal(24,10), nullable, and not checked
        /// for zero.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_MUnitRate")]
        public System.Nullable<decimal> MUnitRate {
            get {
                return this._MUnitRate;
            }
            set {
                if ((this._MUnitRate != value)) {
                    this._MUnitRate = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_MUnitMsg")]
        public string MUnitMsg {
            get {
                return this._MUnitMsg;
            }
            set {
                if ((this._MUnitMsg != value)) {
                    this._MUnitMsg = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_MSalePrice")]
        public System.Nullable<decimal> MSalePrice {
            get {
                return this._MSalePrice;
            }
            set {
                if ((this._MSalePrice != value)) {
                    this._MSalePrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_MDiscountPrice")]
        public System.Nullable<decimal> MDiscountPrice {
            get {
                return this._MDiscountPrice;
            }
            set {
                if ((this._MDiscountPrice != value)) {
                    this._MDiscountPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_MTaxPrice")]
        public System.Nullable<decimal> MTaxPrice {
            get {
                return this._MTaxPrice;
            }
            set {
                if ((this._MTaxPrice != value)) {
                    this._MTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// CurMSalePrice, CurMDiscountPrice and CurMTaxPrice are separate columns from MSalePrice,
        /// MDiscountPrice and MTaxPrice. Setting one never updates its counterpart.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_CurMSalePrice")]
        public System.Nullable<decimal> CurMSalePrice {
            get {
                return this._CurMSalePrice;
            }
            set {
                if ((this._CurMSalePrice != value)) {
                    this._CurMSalePrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_CurMDiscountPrice")]
        public System.Nullable<decimal> CurMDiscountPrice {
            get {
                return this._CurMDiscountPrice;
            }
            set {
                if ((this._CurMDiscountPrice != value)) {
                    this._CurMDiscountPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_CurMTaxPrice")]
        public System.Nullable<decimal> CurMTaxPrice {
            get {
                return this._CurMTaxPrice;
            }
            set {
                if ((this._CurMTaxPrice != value)) {
                    this._CurMTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// CargoID and OMBillID are nullable Int references. The class holds only the numbers and
        /// defines no association to other tables.
        /// </summary>
        [Column(DbType="Int", Storage="_CargoID")]
        public System.Nullable<int> CargoID {
            get {
                return this._CargoID;
            }
            set {
                if ((this._CargoID != value)) {
                    this._CargoID = value;
                }
            }
        }

        /// <summary>
        /// ItemID is the only property typed long. Values above the int range must not be narrowed
        /// to int when callers pass it around.
        /// </summary>
        [Column(DbType="BigInt", Storage="_ItemID")]
        public System.Nullable<long> ItemID {
            get {
                return this._ItemID;
            }
            set {
                if ((this._ItemID != value)) {
                    this._ItemID = value;
                }
            }
        }

        /// <summary>
        /// IsCombined, unlike IsGift, is nullable. Null, 0 and 1 are therefore all possible here,
        /// while IsGift always has a number.
        /// </summary>
        [Column(DbType="Int", Storage="_IsCombined")]
        public System.Nullable<int> IsCombined {
            get {
                return this._IsCombined;
            }
            set {
                if ((this._IsCombined != value)) {
                    this._IsCombined = value;
                }
            }
        }

        /// <summary>
        /// InvoiceQty, InvoiceMoney and NInvoiceMoney are stored independently of Qty and total.
        /// Nothing here keeps an invoiced amount below the line amount.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_InvoiceQty")]
        public System.Nullable<decimal> InvoiceQty {
            get {
                return this._InvoiceQty;
            }
            set {
                if ((this._InvoiceQty != value)) {
                    this._InvoiceQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_InvoiceMoney")]
        public System.Nullable<decimal> InvoiceMoney {
            get {
                return this._InvoiceMoney;
            }
            set {
                if ((this._InvoiceMoney != value)) {
                    this._InvoiceMoney = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NInvoiceMoney")]
        public System.Nullable<decimal> NInvoiceMoney {
            get {
                return this._NInvoiceMoney;
            }
            set {
                if ((this._NInvoiceMoney != value)) {
                    this._NInvoiceMoney = value;
                }
            }
        }

        /// <summary>
        /// IsGift is a NOT NULL int that reads 0 until it is set. Any integer is accepted.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_IsGift")]
        public int IsGift {
            get {
                return this._IsGift;
            }
            set {
                if ((this._IsGift != value)) {
                    this._IsGift = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_ReferPrice")]
        public System.Nullable<decimal> ReferPrice {
            get {
                return this._ReferPrice;
            }
            set {
                if ((this._ReferPrice != value)) {
                    this._ReferPrice = value;
                }
            }
        }

        /// <summary>
        /// PriceStyle and PromoType are NOT NULL ints with no range check. A new object sends 0 for
        /// each unless the caller assigns them.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_PriceStyle")]
        public int PriceStyle {
            get {
                return this._PriceStyle;
            }
            set {
                if ((this._PriceStyle != value)) {
                    this._PriceStyle = value;
                }
            }
        }

        [Column(DbType="Int NOT NULL", Storage="_PromoType")]
        public int PromoType {
            get {
                return this._PromoType;
            }
            set {
                if ((this._PromoType != value)) {
                    this._PromoType = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_OMBillID")]
        public System.Nullable<int> OMBillID {
            get {
                return this._OMBillID;
            }
            set {
                if ((this._OMBillID != value)) {
                    this._OMBillID = value;
                }
            }
        }

        /// <summary>
        /// CompleteTotal and NCompleteTotal are separate Decimal(24,10) columns. Neither is
        /// computed from CompleteQTY or a price in this class.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_CompleteTotal")]
        public System.Nullable<decimal> CompleteTotal {
            get {
                return this._CompleteTotal;
            }
            set {
                if ((this._CompleteTotal != value)) {
                    this._CompleteTotal = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NCompleteTotal")]
        public System.Nullable<decimal> NCompleteTotal {
            get {
                return this._NCompleteTotal;
            }
            set {
                if ((this._NCompleteTotal != value)) {
                    this._NCompleteTotal = value;
                }
            }
        }

        /// <summary>
        /// ShowOrder is a nullable Int. Rows loaded with a null value report HasValue false, and
        /// code that sorts on it must decide where those rows go.
        /// </summary>
        [Column(DbType="Int", Storage="_ShowOrder")]
        public System.Nullable<int> ShowOrder {
            get {
                return this._ShowOrder;
            }
            set {
                if ((this._ShowOrder != value)) {
                    this._ShowOrder = value;
                }
            }
        }

        /// <summary>
        /// ModifyTime has only a getter, like OutFactoryDate. Its value comes only from loaded rows
        /// through the _ModifyTime storage field.
        /// </summary>
        [Column(DbType="DateTime", Storage="_ModifyTime")]
        public System.Nullable<System.DateTime> ModifyTime {
            get {
                return this._ModifyTime;
            }
        }

        /// <summary>
        /// ModifyCount is nullable and settable, and this class never increments it. Any counting
        /// is left to the code that fills the row.
        /// </summary>
        [Column(DbType="Int", Storage="_ModifyCount")]
        public System.Nullable<int> ModifyCount {
            get {
                return this._ModifyCount;
            }
            set {
                if ((this._ModifyCount != value)) {
                    this._ModifyCount = value;
                }
            }
        }
    }
}
