/*
 * Maps each row of the dbo.CommissionBill table onto one object through LINQ to SQL attribute
 * mapping, with one private field per column and one public property per field. Every Column
 * attribute names its backing field through Storage, so the mapping reads and writes those fields
 * directly when it loads rows, and the property accessors serve the code that uses the object
 * afterwards. Each setter compares the incoming value with the stored one and assigns only when
 * they differ; no event fires and nothing else changes, so a change is never announced to
 * anything. No price, total or quantity is derived here: each holds whatever the database or a
 * caller put in it. Only ID is produced by the database and read back by the mapping.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace EVTAVIA {
    /// <summary>
    /// The Table attribute ties the class to dbo.CommissionBill, so a DataContext that queries this
    /// type builds its SQL against that name. Only members that carry a Column attribute are
    /// mapped. None of the Column attributes below gives a Name, so each column name is taken from
    /// its property name, and renaming a property changes the column it maps to.
    /// </summary>
    [Table(Name="dbo.CommissionBill")]
    public class CommissionBill {
        /// <summary>
        /// Backs a NOT NULL Decimal(10,0) column, so the stored value is a whole number of up to 10
        /// digits, held in a CLR decimal. A new object starts at 0 because decimal fields default
        /// to zero, and an insert sends that 0 unless a caller sets another value.
        /// </summary>
        private decimal _BillNumberId;

        /// <summary>
        /// Mirrors an Int NOT NULL column, so it is a plain int rather than a nullable one; it
        /// starts at 0 and is sent as 0 unless set.
        /// </summary>
        private int _Type;

        /// <summary>
        /// String fields start as null. Because the VarChar columns behind them allow NULL, a null
        /// here stands for a database NULL, not an empty string.
        /// </summary>
        private string _PtypeId;

        /// <summary>
        /// Nullable decimal fields mirror columns that allow NULL. Null means the column holds NULL
        /// and is a distinct state from 0: a row with no value for Qty reads back as null, not as
        /// zero.
        /// </summary>
        private System.Nullable<decimal> _Qty;

        private System.Nullable<decimal> _SalePrice;

        private System.Nullable<decimal> _Discount;

        private System.Nullable<decimal> _DiscountPrice;

        /// <summary>
        /// The lower-case field and property name is what the column is matched on, since the
        /// Column attribute gives no Name of its own.
        /// </summary>
        private System.Nullable<decimal> _costprice;

        private string _jobnumber;

        private System.Nullable<int> _Goodsno;

        private System.Nullable<decimal> _Total;

        /// <summary>
        /// The one field whose property has no setter. The mapping still fills it through the
        /// Storage name when it loads a row.
        /// </summary>
        private System.Nullable<System.DateTime> _OutFactoryDate;

        private System.Nullable<decimal> _TaxPrice;

        private System.Nullable<decimal> _TaxTotal;

        private string _comment;

        private System.Nullable<int> _OrderID;

        private System.Nullable<int> _TeamNo;

        /// <summary>
        /// Receives the identity value the database assigns; until an insert completes, a new
        /// object holds 0 here.
        /// </summary>
        private int _ID;

        private System.Nullable<int> _TeamNO1;

        /// <summary>
        /// Backs an Int NOT NULL column, so it can never hold null; a new object sends 0 unless a
        /// caller sets it.
        /// </summary>
        private int _IsUnit2;

        /// <summary>
        /// Backs the only VarChar(MAX) column in the table, so unlike the other string fields its
        /// length has no fixed bound at the database.
        /// </summary>
        private string _Serial;

        private System.Nullable<decimal> _InputCostPrice;

        private System.Nullable<int> _GoodsOrder;

        private string _OldID;

        /// <summary>
        /// Decimal(18,0) is wider than the Decimal(10,0) of BillNumberId. For example, 12345678901
        /// has 11 digits: it fits here but not in BillNumberId.
        /// </summary>
        private System.Nullable<decimal> _OldBillNumberID;

        private System.Nullable<decimal> _BackQty;

        private System.Nullable<decimal> _CompleteQTY;

        private string _GoodsNumber;

        private string _ProduceDate;

        private string _ValidDate;

        private string _GoodsBTypeID;

        private System.Nullable<decimal> _GoodsCostPrice;

        private System.Nullable<decimal> _GoodsCostTotal;

        private System.Nullable<int> _HandZeroCost;

        private System.Nullable<decimal> _BQTY;

        /// <summary>
        /// Also Decimal(18,0): whole numbers of up to 18 digits, with null allowed.
        /// </summary>
        private System.Nullable<decimal> _OldBillid;

        private System.Nullable<decimal> _SaleTotal;

        private System.Nullable<decimal> _Tax;

        private string _KTypeID;

        private string _Stypeid;

        private System.Nullable<decimal> _TaxMoney;

        private System.Nullable<decimal> _NSalePrice;

        private System.Nullable<decimal> _NSaleTotal;

        private System.Nullable<decimal> _NDiscountPrice;

        private System.Nullable<decimal> _NTotal;

        private System.Nullable<decimal> _NTaxPrice;

        private System.Nullable<decimal> _NTaxTotal;

        private System.Nullable<decimal> _NTaxMoney;

        /// <summary>
        /// Each of the three unit-id fields backs an Int NOT NULL column, so each is a plain int
        /// that starts at 0 on a new object.
        /// </summary>
        private int _UnitID;

        private int _NUnitID;

        private System.Nullable<decimal> _NQty;

        private System.Nullable<decimal> _UnitRate;

        private string _NUnitMsg;

        private int _MUnitID;

        private System.Nullable<decimal> _MQty;

        private System.Nullable<decimal> _MUnitRate;

        private string _MUnitMsg;

        private System.Nullable<decimal> _MSalePrice;

        private System.Nullable<decimal> _MDiscountPrice;

        private System.Nullable<decimal> _MTaxPrice;

        private System.Nullable<decimal> _CurMSalePrice;

        private System.Nullable<decimal> _CurMDiscountPrice;

        private System.Nullable<decimal> _CurMTaxPrice;

        private int _CargoID;

        /// <summary>
        /// The only field backed by a BigInt column, so it uses a nullable long rather than a
        /// nullable int.
        /// </summary>
        private System.Nullable<long> _ItemID;

        private System.Nullable<int> _IsCombined;

        private System.Nullable<decimal> _InvoiceQty;

        private System.Nullable<decimal> _InvoiceMoney;

        private System.Nullable<decimal> _NInvoiceMoney;

        private System.Nullable<decimal> _ReferPrice;

        /// <summary>
        /// Another Int NOT NULL column; a new object carries 0 here into an insert unless a caller
        /// sets it.
        /// </summary>
        private int _PriceStyle;

        private System.Nullable<int> _ShowOrder;

        private System.Nullable<decimal> _ClearQty;

        private System.Nullable<decimal> _SendedQty;

        private System.Nullable<decimal> _PickedQty;

        private System.Nullable<decimal> _InflowQty;

        private System.Nullable<decimal> _InFactQty;

        private System.Nullable<decimal> _OutFactQty;

        private System.Nullable<decimal> _CompleteTotal;

        private System.Nullable<decimal> _NCompleteTotal;

        /// <summary>
        /// Leaves every field at its type's default: 0 for int and decimal, null for strings and
        /// every nullable field. The mapping needs a public parameterless constructor so it can
        /// create an instance for each row it reads.
        /// </summary>
        public CommissionBill() {
        }

        /// <summary>
        /// DbType gives the SQL type used when LINQ to SQL creates the table or builds parameters;
        /// Storage points the mapping at _BillNumberId so it skips this property when it loads
        /// rows.
        /// </summary>
        [Column(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
        public decimal BillNumberId {
            get {
                return this._BillNumberId;
            }
            set {
                // Plain decimal comparison is numeric and ignores scale. For example, 1.0m and
                // 1.00m compare equal, so setting 1.00 over a stored 1.0 skips the assignment and
                // the field keeps its 1.0 form.
                if ((this._BillNumberId != value)) {
                    this._BillNumberId = value;
                }
            }
        }

        [Column(DbType="Int NOT NULL", Storage="_Type")]
        public int Type {
            get {
                return this._Type;
            }
            set {
                // When the value is unchanged the assignment is skipped. Since the setter does
                // nothing else, skipping it leaves the object just as it would be otherwise.
                if ((this._Type != value)) {
                    this._Type = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_PtypeId")]
        public string PtypeId {
            get {
                return this._PtypeId;
            }
            set {
                // String inequality compares content, not references. Null and "" count as
                // different, so setting "" over null stores "". No length check is made against
                // the column's VarChar(50) limit.
                if ((this._PtypeId != value)) {
                    this._PtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) allows up to 14 digits before the point and 10 after. The setter does no
        /// range or scale check, so any limit applies only at the database.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_Qty")]
        public System.Nullable<decimal> Qty {
            get {
                return this._Qty;
            }
            set {
                // With nullable arguments this call resolves to the static object.Equals, which
                // boxes both values. Two nulls compare equal and so skip the assignment; null
                // against a value compares unequal. For example, with null stored, setting 0
                // stores 0, and a later read gives 0 instead of null.
                if ((decimal.Equals(this._Qty, value) == false)) {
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
                if ((decimal.Equals(this._SalePrice, value) == false)) {
                    this._SalePrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_Discount")]
        public System.Nullable<decimal> Discount {
            get {
                return this._Discount;
            }
            set {
                if ((decimal.Equals(this._Discount, value) == false)) {
                    this._Discount = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
        public System.Nullable<decimal> DiscountPrice {
            get {
                return this._DiscountPrice;
            }
            set {
                if ((decimal.Equals(this._DiscountPrice, value) == false)) {
                    this._DiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// Because the column name comes from the property name, this lower-case name matches a
        /// lower-case column name.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_costprice")]
        public System.Nullable<decimal> costprice {
            get {
                return this._costprice;
            }
            set {
                if ((decimal.Equals(this._costprice, value) == false)) {
                    this._costprice = value;
                }
            }
        }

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
        /// Nullable int properties follow the same rule as the nullable decimals: null stands for a
        /// database NULL, and the comparison below treats null and 0 as different.
        /// </summary>
        [Column(DbType="Int", Storage="_Goodsno")]
        public System.Nullable<int> Goodsno {
            get {
                return this._Goodsno;
            }
            set {
                // As with the decimals, int.Equals on two nullable ints goes through
                // object.Equals: two nulls are equal, and a null against any number is not.
                if ((int.Equals(this._Goodsno, value) == false)) {
                    this._Goodsno = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_Total")]
        public System.Nullable<decimal> Total {
            get {
                return this._Total;
            }
            set {
                if ((decimal.Equals(this._Total, value) == false)) {
                    this._Total = value;
                }
            }
        }

        /// <summary>
        /// There is no setter, so code outside the class can only read this value, while the
        /// mapping fills _OutFactoryDate directly from the row through Storage. A new object holds
        /// null here, and that null is what an insert writes for the column.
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
                if ((decimal.Equals(this._TaxPrice, value) == false)) {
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
                if ((decimal.Equals(this._TaxTotal, value) == false)) {
                    this._TaxTotal = value;
                }
            }
        }

        /// <summary>
        /// Unlike the other string columns, this one has a VarChar(255) bound. The setter does not
        /// enforce it, so a longer string reaches the database unchanged.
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

        [Column(DbType="Int", Storage="_OrderID")]
        public System.Nullable<int> OrderID {
            get {
                return this._OrderID;
            }
            set {
                if ((int.Equals(this._OrderID, value) == false)) {
                    this._OrderID = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_TeamNo")]
        public System.Nullable<int> TeamNo {
            get {
                return this._TeamNo;
            }
            set {
                if ((int.Equals(this._TeamNo, value) == false)) {
                    this._TeamNo = value;
                }
            }
        }

        /// <summary>
        /// IsDbGenerated with an IDENTITY column means the database assigns the value on insert,
        /// and LINQ to SQL leaves the column out of the INSERT it builds. AutoSync.Always makes the
        /// mapping read the value back into _ID after each insert and each update, so a value set
        /// here before an insert does not persist.
        /// </summary>
        [Column(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_ID")]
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
                if ((int.Equals(this._TeamNO1, value) == false)) {
                    this._TeamNO1 = value;
                }
            }
        }

        /// <summary>
        /// The column is NOT NULL and has no generated default in this mapping, so whatever int is
        /// in the field, 0 by default, is what an insert stores.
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
        /// The setter compares the whole string before assigning. A long VarChar(MAX) value that is
        /// set again with equal content is therefore left as it was.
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

        [Column(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
        public System.Nullable<decimal> InputCostPrice {
            get {
                return this._InputCostPrice;
            }
            set {
                if ((decimal.Equals(this._InputCostPrice, value) == false)) {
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
                if ((int.Equals(this._GoodsOrder, value) == false)) {
                    this._GoodsOrder = value;
                }
            }
        }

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

        /// <summary>
        /// The same object.Equals rule applies to this Decimal(18,0) column: null and 0 stay
        /// distinct, and equal numbers skip the assignment.
        /// </summary>
        [Column(DbType="Decimal(18,0)", Storage="_OldBillNumberID")]
        public System.Nullable<decimal> OldBillNumberID {
            get {
                return this._OldBillNumberID;
            }
            set {
                if ((decimal.Equals(this._OldBillNumberID, value) == false)) {
                    this._OldBillNumberID = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_BackQty")]
        public System.Nullable<decimal> BackQty {
            get {
                return this._BackQty;
            }
            set {
                if ((decimal.Equals(this._BackQty, value) == false)) {
                    this._BackQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_CompleteQTY")]
        public System.Nullable<decimal> CompleteQTY {
            get {
                return this._CompleteQTY;
            }
            set {
                if ((decimal.Equals(this._CompleteQTY, value) == false)) {
                    this._CompleteQTY = value;
                }
            }
        }

        /// <summary>
        /// Kept as a VarChar(100) string with no format check; any text, including "", is stored as
        /// given.
        /// </summary>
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

        /// <summary>
        /// Although the name suggests a date, the column is VarChar(50) and the property is a
        /// string. Nothing here parses or checks the text, and the database compares and sorts it
        /// as text, not by date.
        /// </summary>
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

        /// <summary>
        /// Same as ProduceDate: stored as free text of up to 50 characters with no date parsing, so
        /// two values in different formats are never compared as dates here.
        /// </summary>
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
                if ((decimal.Equals(this._GoodsCostPrice, value) == false)) {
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
                if ((decimal.Equals(this._GoodsCostTotal, value) == false)) {
                    this._GoodsCostTotal = value;
                }
            }
        }

        /// <summary>
        /// A nullable int column; null, 0 and any other number are three distinct states, and the
        /// setter stores each one as given.
        /// </summary>
        [Column(DbType="Int", Storage="_HandZeroCost")]
        public System.Nullable<int> HandZeroCost {
            get {
                return this._HandZeroCost;
            }
            set {
                if ((int.Equals(this._HandZeroCost, value) == false)) {
                    this._HandZeroCost = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_BQTY")]
        public System.Nullable<decimal> BQTY {
            get {
                return this._BQTY;
            }
            set {
                if ((decimal.Equals(this._BQTY, value) == false)) {
                    this._BQTY = value;
                }
            }
        }

        [Column(DbType="Decimal(18,0)", Storage="_OldBillid")]
        public System.Nullable<decimal> OldBillid {
            get {
                return this._OldBillid;
            }
            set {
                if ((decimal.Equals(this._OldBillid, value) == false)) {
                    this._OldBillid = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_SaleTotal")]
        public System.Nullable<decimal> SaleTotal {
            get {
                return this._SaleTotal;
            }
            set {
                if ((decimal.Equals(this._SaleTotal, value) == false)) {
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
                if ((decimal.Equals(this._Tax, value) == false)) {
                    this._Tax = value;
                }
            }
        }

        /// <summary>
        /// The setter neither trims nor changes the case of these id strings, so "A1" and "a1 " are
        /// stored as different values.
        /// </summary>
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

        [Column(DbType="Decimal(24,10)", Storage="_TaxMoney")]
        public System.Nullable<decimal> TaxMoney {
            get {
                return this._TaxMoney;
            }
            set {
                if ((decimal.Equals(this._TaxMoney, value) == false)) {
                    this._TaxMoney = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NSalePrice")]
        public System.Nullable<decimal> NSalePrice {
            get {
                return this._NSalePrice;
            }
            set {
                if ((decimal.Equals(this._NSalePrice, value) == false)) {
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
                if ((decimal.Equals(this._NSaleTotal, value) == false)) {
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
                if ((decimal.Equals(this._NDiscountPrice, value) == false)) {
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
                if ((decimal.Equals(this._NTotal, value) == false)) {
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
                if ((decimal.Equals(this._NTaxPrice, value) == false)) {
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
                if ((decimal.Equals(this._NTaxTotal, value) == false)) {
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
                if ((decimal.Equals(this._NTaxMoney, value) == false)) {
                    this._NTaxMoney = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL: unlike the nullable ints above, this property cannot express a missing
        /// value, and a new object reports 0 until it is set.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_UnitID")]
        public int UnitID {
            get {
                return this._UnitID;
            }
            set {
                // Plain int comparison; when the value is unchanged the assignment is skipped with
                // no other effect.
                if ((this._UnitID != value)) {
                    this._UnitID = value;
                }
            }
        }

        [Column(DbType="Int NOT NULL", Storage="_NUnitID")]
        public int NUnitID {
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
                if ((decimal.Equals(this._NQty, value) == false)) {
                    this._NQty = value;
                }
            }
        }

        /// <summary>
        /// A nullable Decimal(24,10). Nothing in this class multiplies or divides by it, so any
        /// quantity or price held in another field is stored independently of this rate.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_UnitRate")]
        public System.Nullable<decimal> UnitRate {
            get {
                return this._UnitRate;
            }
            set {
                if ((decimal.Equals(this._UnitRate, value) == false)) {
                    this._UnitRate = value;
                }
            }
        }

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

        /// <summary>
        /// Another Int NOT NULL id that defaults to 0, matching UnitID and NUnitID.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_MUnitID")]
        public int MUnitID {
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
                if ((decimal.Equals(this._MQty, value) == false)) {
                    this._MQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_MUnitRate")]
        public System.Nullable<decimal> MUnitRate {
            get {
                return this._MUnitRate;
            }
            set {
                if ((decimal.Equals(this._MUnitRate, value) == false)) {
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

        /// <summary>
        /// These price fields are stored separately from SalePrice, DiscountPrice and TaxPrice.
        /// Setting one does not update any other, so keeping them consistent is up to the caller.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_MSalePrice")]
        public System.Nullable<decimal> MSalePrice {
            get {
                return this._MSalePrice;
            }
            set {
                if ((decimal.Equals(this._MSalePrice, value) == false)) {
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
                if ((decimal.Equals(this._MDiscountPrice, value) == false)) {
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
                if ((decimal.Equals(this._MTaxPrice, value) == false)) {
                    this._MTaxPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_CurMSalePrice")]
        public System.Nullable<decimal> CurMSalePrice {
            get {
                return this._CurMSalePrice;
            }
            set {
                if ((decimal.Equals(this._CurMSalePrice, value) == false)) {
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
                if ((decimal.Equals(this._CurMDiscountPrice, value) == false)) {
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
                if ((decimal.Equals(this._CurMTaxPrice, value) == false)) {
                    this._CurMTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, so a new object writes 0 for this column on insert unless a caller sets
        /// it.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_CargoID")]
        public int CargoID {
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
        /// With nullable longs, long.Equals also resolves to object.Equals: null and 0L compare
        /// unequal, and equal values skip the assignment.
        /// </summary>
        [Column(DbType="BigInt", Storage="_ItemID")]
        public System.Nullable<long> ItemID {
            get {
                return this._ItemID;
            }
            set {
                if ((long.Equals(this._ItemID, value) == false)) {
                    this._ItemID = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_IsCombined")]
        public System.Nullable<int> IsCombined {
            get {
                return this._IsCombined;
            }
            set {
                if ((int.Equals(this._IsCombined, value) == false)) {
                    this._IsCombined = value;
                }
            }
        }

        /// <summary>
        /// Each of the quantity and money columns from here on is a nullable Decimal(24,10) with
        /// the same null-versus-zero distinction and the same compare-then-assign setter.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_InvoiceQty")]
        public System.Nullable<decimal> InvoiceQty {
            get {
                return this._InvoiceQty;
            }
            set {
                if ((decimal.Equals(this._InvoiceQty, value) == false)) {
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
                if ((decimal.Equals(this._InvoiceMoney, value) == false)) {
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
                if ((decimal.Equals(this._NInvoiceMoney, value) == false)) {
                    this._NInvoiceMoney = value;
                }
            }
        }

        /// <summary>
        /// Held as its own column; the class never derives it from, or compares it with, any sale
        /// or tax price.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_ReferPrice")]
        public System.Nullable<decimal> ReferPrice {
            get {
                return this._ReferPrice;
            }
            set {
                if ((decimal.Equals(this._ReferPrice, value) == false)) {
                    this._ReferPrice = value;
                }
            }
        }

        /// <summary>
        /// The last Int NOT NULL column. A new object has 0 here, and since the setter accepts any
        /// int, no range of allowed values is enforced in this class.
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

        /// <summary>
        /// Nullable int: null means no value was stored, which is different from an order of 0.
        /// </summary>
        [Column(DbType="Int", Storage="_ShowOrder")]
        public System.Nullable<int> ShowOrder {
            get {
                return this._ShowOrder;
            }
            set {
                if ((int.Equals(this._ShowOrder, value) == false)) {
                    this._ShowOrder = value;
                }
            }
        }

        /// <summary>
        /// The quantity fields that follow are not tied to Qty or to each other in this class. For
        /// example, ClearQty may exceed Qty, because no setter checks one value against another.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_ClearQty")]
        public System.Nullable<decimal> ClearQty {
            get {
                return this._ClearQty;
            }
            set {
                if ((decimal.Equals(this._ClearQty, value) == false)) {
                    this._ClearQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_SendedQty")]
        public System.Nullable<decimal> SendedQty {
            get {
                return this._SendedQty;
            }
            set {
                if ((decimal.Equals(this._SendedQty, value) == false)) {
                    this._SendedQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_PickedQty")]
        public System.Nullable<decimal> PickedQty {
            get {
                return this._PickedQty;
            }
            set {
                if ((decimal.Equals(this._PickedQty, value) == false)) {
                    this._PickedQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_InflowQty")]
        public System.Nullable<decimal> InflowQty {
            get {
                return this._InflowQty;
            }
            set {
                if ((decimal.Equals(this._InflowQty, value) == false)) {
                    this._InflowQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_InFactQty")]
        public System.Nullable<decimal> InFactQty {
            get {
                return this._InFactQty;
            }
            set {
                if ((decimal.Equals(this._InFactQty, value) == false)) {
                    this._InFactQty = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as InFactQty: a nullable Decimal(24,10) with no check against any other
        /// quantity.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_OutFactQty")]
        public System.Nullable<decimal> OutFactQty {
            get {
                return this._OutFactQty;
            }
            set {
                if ((decimal.Equals(this._OutFactQty, value) == false)) {
                    this._OutFactQty = value;
                }
            }
        }

        /// <summary>
        /// Stored independently of Total and SaleTotal; setting one never recomputes the other.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_CompleteTotal")]
        public System.Nullable<decimal> CompleteTotal {
            get {
                return this._CompleteTotal;
            }
            set {
                if ((decimal.Equals(this._CompleteTotal, value) == false)) {
                    this._CompleteTotal = value;
                }
            }
        }

        /// <summary>
        /// The last mapped column, following the same Decimal(24,10), nullable, compare-then-assign
        /// pattern as the other decimal properties.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_NCompleteTotal")]
        public System.Nullable<decimal> NCompleteTotal {
            get {
                return this._NCompleteTotal;
            }
            set {
                // Two nulls compare equal and skip the assignment, while null against 0 counts as
                // a change, so setting 0 over null stores 0.
                if ((decimal.Equals(this._NCompleteTotal, value) == false)) {
                    this._NCompleteTotal = value;
                }
            }
        }
    }
}
