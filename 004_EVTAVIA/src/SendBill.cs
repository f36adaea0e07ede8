/*
 * Maps rows of the dbo.SendBill table to objects through LINQ to SQL. The Table attribute names
 * the table, and each public property carries a Column attribute that gives its SQL type and the
 * private field that holds its value. When a DataContext loads rows, it creates instances with the
 * empty constructor and fills those fields straight from the result set. The class holds no logic
 * beyond setters that skip equal values. It raises no change notifications and declares no
 * associations, so each instance is one flat row. Only ID is marked as generated by the database;
 * every other column holds whatever was last loaded or assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA {
        /// <summary>
        /// Name gives schema and table explicitly, so the class name does not have to match. No
        /// Column attribute in the class sets IsPrimaryKey. LINQ to SQL needs a key member both to
        /// track object identity and to build UPDATE or DELETE statements, so check this before
        /// relying on the entity for anything beyond reads.
        /// </summary>
        [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SendBill")]
        public class SendBill {
                
                /// <summary>
                /// Each Storage string in the Column attributes below names one of these private
                /// fields by text. Renaming a field without editing its string compiles fine but
                /// fails when LINQ to SQL reads the mapping at run time.
                /// </summary>
                private decimal _BillNumberId;
                
                private string _PtypeId;
                
                private System.Nullable<decimal> _Qty;
                
                private System.Nullable<decimal> _SalePrice;
                
                private System.Nullable<decimal> _discount;
                
                private System.Nullable<decimal> _DiscountPrice;
                
                private System.Nullable<decimal> _costprice;
                
                private System.Nullable<decimal> _total;
                
                private System.Nullable<decimal> _TaxPrice;
                
                private System.Nullable<decimal> _TaxTotal;
                
                private string _comment;
                
                private System.Nullable<int> _OrderID;
                
                private System.Nullable<int> _TeamNo;
                
                /// <summary>
                /// Starts at 0 on a new object and gets its real value only when the database's
                /// identity is read back after an insert.
                /// </summary>
                private int _ID;
                
                private System.Nullable<int> _TeamNO1;
                
                private string _Serial;
                
                private System.Nullable<decimal> _InputCostPrice;
                
                private System.Nullable<int> _GoodsOrder;
                
                private System.Nullable<decimal> _BackQty;
                
                private string _GoodsNumber;
                
                private string _ProduceDate;
                
                private string _ValidDate;
                
                private System.Nullable<decimal> _GoodsCostPrice;
                
                private System.Nullable<int> _HandZeroCost;
                
                private System.Nullable<decimal> _SaleTotal;
                
                private System.Nullable<decimal> _Tax;
                
                private string _KTypeID;
                
                private string _Stypeid;
                
                private System.Nullable<decimal> _ShareFee;
                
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
                
                private System.Nullable<long> _ItemID;
                
                private System.Nullable<int> _IsCombined;
                
                private string _entryCode;
                
                private System.Nullable<decimal> _InvoiceQty;
                
                private System.Nullable<decimal> _InvoiceMoney;
                
                private System.Nullable<decimal> _NInvoiceMoney;
                
                private string _PriceSource;
                
                /// <summary>
                /// Plain int rather than nullable, so a new SendBill holds 0 here until assigned,
                /// and an insert writes that 0 to the NOT NULL column.
                /// </summary>
                private int _IsGift;
                
                private System.Nullable<decimal> _ReferPrice;
                
                /// <summary>
                /// Like _IsGift, this cannot be null. An unassigned PriceStyle is 0, never NULL,
                /// when a row is inserted.
                /// </summary>
                private int _PriceStyle;
                
                private System.Nullable<decimal> _InvoiceMoneyEX;
                
                private System.Nullable<decimal> _NInvoiceMoneyEX;
                
                private System.Nullable<decimal> _InvoiceCostTotal;
                
                private System.Nullable<decimal> _OldID;
                
                private System.Nullable<decimal> _OldBillNumberID;
                
                private System.Nullable<decimal> _InvoiceNQty;
                
                private System.Nullable<decimal> _CostTotal;
                
                private System.Nullable<decimal> _InvoiceSaleMoney;
                
                private System.Nullable<decimal> _NInvoiceSaleMoney;
                
                private System.Nullable<int> _ShowOrder;
                
                private System.Nullable<decimal> _SendedQty;
                
                private System.Nullable<decimal> _PickedQty;
                
                private System.Nullable<decimal> _OutFactQty;

                /// <summary>
                /// LINQ to SQL calls this parameterless constructor before filling fields from a
                /// result row. It sets nothing, so nullable members start as null, strings as null,
                /// and the four non-nullable members BillNumberId, ID, IsGift and PriceStyle start
                /// as 0.
                /// </summary>
                public SendBill() {
                }

                /// <summary>
                /// Decimal(10,0) NOT NULL stores whole numbers of up to ten digits: 9999999999
                /// fits, but 10000000000 does not and a fraction cannot be kept. The CLR decimal
                /// allows both, so nothing here stops such a value before it reaches the database.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
                public decimal BillNumberId {
                        get {
                                return this._BillNumberId;
                        }
                        set {
                                // Decimal equality ignores scale. Assigning 5.00m while 5m is
                                // stored counts as equal, so the field keeps 5m and its original
                                // scale.
                                if ((this._BillNumberId != value)) {
                                        this._BillNumberId = value;
                                }
                        }
                }
                
                /// <summary>
                /// VarChar(50) is non-Unicode text. Characters outside the database code page
                /// cannot be stored exactly, and strings longer than 50 characters do not fit the
                /// column.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_PtypeId")]
                public string PtypeId {
                        get {
                                return this._PtypeId;
                        }
                        set {
                                // String != compares by ordinal value, so "abc" over "ABC" is a
                                // change and is written, while an identical string is skipped.
                                if ((this._PtypeId != value)) {
                                        this._PtypeId = value;
                                }
                        }
                }
                
                /// <summary>
                /// Decimal(24,10) leaves 14 digits before the point and 10 after, so the largest
                /// storable value is 99999999999999.9999999999. A C# decimal such as 1E15 is valid
                /// in memory but cannot be held by the column.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Qty")]
                public System.Nullable<decimal> Qty {
                        get {
                                return this._Qty;
                        }
                        set {
                                // The nullable comparison is lifted: null over null is equal and
                                // skipped, while null over 0 or 0 over null is unequal and
                                // written, because a value-less nullable never equals one with a
                                // value.
                                if ((this._Qty != value)) {
                                        this._Qty = value;
                                }
                        }
                }
                
                /// <summary>
                /// Values read from a Decimal(24,10) column come back with scale 10, so a stored
                /// 2.5 prints as 2.5000000000 while still comparing equal to 2.5m.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SalePrice")]
                public System.Nullable<decimal> SalePrice {
                        get {
                                return this._SalePrice;
                        }
                        set {
                                // Because of the scale-blind equality, assigning 2.5m over a
                                // loaded 2.5000000000m does nothing, and the printed form keeps
                                // its ten places.
                                if ((this._SalePrice != value)) {
                                        this._SalePrice = value;
                                }
                        }
                }
                
                /// <summary>
                /// The attribute has no Name, so the member name is used as the column name.
                /// Renaming discount to Discount changes the identifier in generated SQL, and
                /// whether that still resolves depends on the database collation.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_discount")]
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
                
                /// <summary>
                /// Holds at most ten decimal places. A value like 0.12345678901 has eleven and
                /// cannot be stored in full.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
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
                /// Lower-case like discount, total and comment; the exact spelling matters because
                /// it doubles as the SQL column name.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_costprice")]
                public System.Nullable<decimal> costprice {
                        get {
                                return this._costprice;
                        }
                        set {
                                if ((this._costprice != value)) {
                                        this._costprice = value;
                                }
                        }
                }
                
                /// <summary>
                /// Nothing in the class keeps this in step with Qty or any price field. It holds
                /// whatever was last loaded or assigned, even if the other amounts change
                /// afterwards.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_total")]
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
                /// Independent of Tax, TaxTotal and TaxMoney here: setting one never touches the
                /// others, so any relation among them is kept by the code that fills them.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxPrice")]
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
                
                /// <summary>
                /// Null here means either a NULL column in a loaded row or a new object whose
                /// property was never set; the class cannot tell the two apart.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxTotal")]
                public System.Nullable<decimal> TaxTotal {
                        get {
                                // Reading .Value on a null TaxTotal throws
                                // InvalidOperationException, whereas GetValueOrDefault() returns 0
                                // instead.
                                return this._TaxTotal;
                        }
                        set {
                                if ((this._TaxTotal != value)) {
                                        this._TaxTotal = value;
                                }
                        }
                }
                
                /// <summary>
                /// VarChar(255) caps this text at 255 characters; a longer comment does not fit the
                /// column.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(255)", Storage="_comment")]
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
                
                /// <summary>
                /// SQL Int and C# int share the range -2147483648 to 2147483647, so every non-null
                /// value of this property fits the column.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_OrderID")]
                public System.Nullable<int> OrderID {
                        get {
                                return this._OrderID;
                        }
                        set {
                                if ((this._OrderID != value)) {
                                        this._OrderID = value;
                                }
                        }
                }
                
                /// <summary>
                /// TeamNo and TeamNO1 are two separate columns. The names differ in case and
                /// suffix, and assigning one leaves the other unchanged.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_TeamNo")]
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
                /// IsDbGenerated makes LINQ to SQL leave ID out of the INSERT so the IDENTITY
                /// column picks it. AutoSync.Always has the value read back after inserts and
                /// updates, so a number set here before submitting is overwritten by the
                /// database's.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_ID")]
                public int ID {
                        get {
                                // Returns 0 on a freshly constructed object until a submit has
                                // read the generated identity back.
                                return this._ID;
                        }
                        set {
                                if ((this._ID != value)) {
                                        this._ID = value;
                                }
                        }
                }
                
                /// <summary>
                /// Capital O then 1 in the name, and that spelling is also the column name sent to
                /// SQL; keep it exact when editing.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_TeamNO1")]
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
                /// VarChar(MAX) removes the fixed length cap the other text columns have, so this
                /// column can take long strings up to the SQL Server limit of 2 GB for MAX types.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(MAX)", Storage="_Serial")]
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
                /// Nullable amount: arithmetic with another nullable is lifted, so InputCostPrice *
                /// Qty with InputCostPrice null gives null, not 0.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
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
                
                /// <summary>
                /// Nullable int; null and 0 are different states here and stay distinct through
                /// load and save.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsOrder")]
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
                
                /// <summary>
                /// Kept apart from Qty, and no code in the class relates the two. Qty 5 with
                /// BackQty 8 is stored exactly as assigned.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_BackQty")]
                public System.Nullable<decimal> BackQty {
                        get {
                                return this._BackQty;
                        }
                        set {
                                if ((this._BackQty != value)) {
                                        this._BackQty = value;
                                }
                        }
                }
                
                /// <summary>
                /// VarChar(100): twice the length of the 50-character text columns, but still
                /// non-Unicode and capped.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(100)", Storage="_GoodsNumber")]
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
                /// Stored as VarChar(50) text, so nothing here parses or checks the content.
                /// Comparisons in a query are string comparisons following the column collation.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ProduceDate")]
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
                /// Same text storage as ProduceDate. Sorting or comparing in SQL orders by
                /// characters, so "9" sorts after "10" unless values are written at a fixed width.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ValidDate")]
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
                /// Separate column from costprice and InputCostPrice; setting any one of them
                /// leaves the other two as they were.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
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
                
                /// <summary>
                /// Any int or null is accepted. The class gives no meaning to particular values and
                /// does no range check.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_HandZeroCost")]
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
                /// Stored, not computed. Changing Qty or SalePrice afterwards leaves SaleTotal at
                /// its previous value.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SaleTotal")]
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
                
                /// <summary>
                /// Decimal(24,10) like the other amounts, so a value with ten fractional digits
                /// keeps all of them.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Tax")]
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
                
                /// <summary>
                /// C# == on this string is ordinal and case-sensitive, while a comparison inside a
                /// LINQ to SQL query runs in SQL under the column collation. "a" and "A" can
                /// therefore match in a query yet differ in memory.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_KTypeID")]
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
                
                /// <summary>
                /// Lower-case "id" at the end is the spelling used as the column name; another
                /// casing is a different identifier to C# and may be to SQL as well.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_Stypeid")]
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
                /// Nullable like every amount here; a new object carries null until a value is
                /// assigned, and an insert writes NULL.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_ShareFee")]
                public System.Nullable<decimal> ShareFee {
                        get {
                                return this._ShareFee;
                        }
                        set {
                                if ((this._ShareFee != value)) {
                                        this._ShareFee = value;
                                }
                        }
                }
                
                /// <summary>
                /// Independent of TaxTotal and Tax in this class; no member keeps them consistent
                /// with each other.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxMoney")]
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
                /// NSalePrice through NTaxMoney are columns separate from SalePrice through
                /// TaxMoney. No code here derives one set from the other, so both must be filled
                /// explicitly.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NSalePrice")]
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
                
                /// <summary>
                /// Assigned on its own; changing NSalePrice or NQty leaves this value unchanged.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NSaleTotal")]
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
                
                /// <summary>
                /// Holds up to ten decimal places and up to 14 whole digits, like the other
                /// Decimal(24,10) members.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NDiscountPrice")]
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
                
                /// <summary>
                /// No relation to total is enforced; the two can differ freely.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTotal")]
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
                
                /// <summary>
                /// Equal values, including ones differing only in trailing zeros, leave the field
                /// untouched in the setter below.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxPrice")]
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
                
                /// <summary>
                /// A null here adds to nothing in C#: x + NTaxTotal is null whenever NTaxTotal is
                /// null.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxTotal")]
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
                
                /// <summary>
                /// Last of the N-prefixed amount group; like the rest it is a plain stored column
                /// with no computation.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxMoney")]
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
                /// Nullable int; the class does not check it against NUnitID, MUnitID or any
                /// lookup.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_UnitID")]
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
                
                /// <summary>
                /// Int column, so any C# int fits; null is written as NULL.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_NUnitID")]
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
                
                /// <summary>
                /// Not computed from Qty or UnitRate here; each is stored exactly as set.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NQty")]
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
                /// Stored as Decimal(24,10), so a rate such as 0.0000000001 is the smallest
                /// positive value that survives storage. Nothing in the class multiplies or divides
                /// by it.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_UnitRate")]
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
                /// VarChar(50) text; a longer string does not fit the column.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_NUnitMsg")]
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
                /// Nullable int like UnitID and NUnitID, and equally unchecked.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_MUnitID")]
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
                
                /// <summary>
                /// Decimal(24,10), independent of Qty and NQty; the three quantities are set one by
                /// one.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MQty")]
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
                /// Stored separately from UnitRate; no member here ties the two rates together.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MUnitRate")]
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
                
                /// <summary>
                /// Same 50-character non-Unicode limit as NUnitMsg.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_MUnitMsg")]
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
                /// MSalePrice, MDiscountPrice and MTaxPrice are three independent columns; setting
                /// one leaves the other two as they were.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MSalePrice")]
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
                
                /// <summary>
                /// Up to ten decimal places; for example, 1.23456789012 has eleven and cannot be
                /// stored in full.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MDiscountPrice")]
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
                
                /// <summary>
                /// Lifted comparisons in the setter mean a null to null assignment is skipped.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MTaxPrice")]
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
                /// CurMSalePrice, CurMDiscountPrice and CurMTaxPrice sit beside the M-prefixed
                /// prices as distinct columns, with no copying between them in this class.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMSalePrice")]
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
                
                /// <summary>
                /// Stored as given; nothing here keeps it equal to or derived from MDiscountPrice.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMDiscountPrice")]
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
                
                /// <summary>
                /// Nullable amount; GetValueOrDefault() yields 0 when it is null.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMTaxPrice")]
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
                /// Int column of the same range as C# int; nothing here checks the value against
                /// other data.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_CargoID")]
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
                /// BigInt maps to long with the same range. Copying this into an int in caller code
                /// overflows once the value passes 2147483647.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="BigInt", Storage="_ItemID")]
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
                /// An int rather than a bool, and nullable. Null, 0, 1 and any other int are all
                /// accepted as distinct stored values.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_IsCombined")]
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
                /// VarChar(200): longer than the 50-character identifiers but still capped and
                /// non-Unicode.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(200)", Storage="_entryCode")]
                public string entryCode {
                        get {
                                return this._entryCode;
                        }
                        set {
                                if ((this._entryCode != value)) {
                                        this._entryCode = value;
                                }
                        }
                }
                
                /// <summary>
                /// Quantity column stored separately from Qty; no member here keeps the two in
                /// line.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceQty")]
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
                
                /// <summary>
                /// InvoiceMoney, NInvoiceMoney, InvoiceMoneyEX and NInvoiceMoneyEX are four
                /// separate columns with no link enforced between them.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceMoney")]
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
                
                /// <summary>
                /// Decimal(24,10); values read back carry scale 10, so a stored 100 prints as
                /// 100.0000000000.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NInvoiceMoney")]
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
                /// VarChar(200) text stored as given; the class puts no restriction on its content.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(200)", Storage="_PriceSource")]
                public string PriceSource {
                        get {
                                return this._PriceSource;
                        }
                        set {
                                if ((this._PriceSource != value)) {
                                        this._PriceSource = value;
                                }
                        }
                }
                
                /// <summary>
                /// Unlike IsCombined, this is a non-nullable int, so it can never be null in
                /// memory. Loading a row works because the column is NOT NULL too.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_IsGift")]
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
                
                /// <summary>
                /// Separate stored price; none of the other price fields are derived from it here.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_ReferPrice")]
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
                /// Non-nullable int over an Int NOT NULL column. An unassigned value is 0, and the
                /// setter skips reassigning the same number.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_PriceStyle")]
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
                /// Stored independently of InvoiceMoney; any link between the two is kept outside
                /// this class.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceMoneyEX")]
                public System.Nullable<decimal> InvoiceMoneyEX {
                        get {
                                return this._InvoiceMoneyEX;
                        }
                        set {
                                if ((this._InvoiceMoneyEX != value)) {
                                        this._InvoiceMoneyEX = value;
                                }
                        }
                }
                
                /// <summary>
                /// Like the other amounts, any digits beyond ten decimal places cannot be stored.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NInvoiceMoneyEX")]
                public System.Nullable<decimal> NInvoiceMoneyEX {
                        get {
                                return this._NInvoiceMoneyEX;
                        }
                        set {
                                if ((this._NInvoiceMoneyEX != value)) {
                                        this._NInvoiceMoneyEX = value;
                                }
                        }
                }
                
                /// <summary>
                /// Stored total; not recomputed when InvoiceQty or any price changes.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceCostTotal")]
                public System.Nullable<decimal> InvoiceCostTotal {
                        get {
                                return this._InvoiceCostTotal;
                        }
                        set {
                                if ((this._InvoiceCostTotal != value)) {
                                        this._InvoiceCostTotal = value;
                                }
                        }
                }
                
                /// <summary>
                /// Decimal(10,0) but nullable, so it holds a whole number of up to ten digits or
                /// NULL.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_OldID")]
                public System.Nullable<decimal> OldID {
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
                /// Same SQL type as BillNumberId but nullable. Assigning BillNumberId here converts
                /// implicitly, while the reverse needs .Value or a cast, which throws
                /// InvalidOperationException on null.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_OldBillNumberID")]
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
                
                /// <summary>
                /// Separate from InvoiceQty and NQty; each is set on its own.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceNQty")]
                public System.Nullable<decimal> InvoiceNQty {
                        get {
                                return this._InvoiceNQty;
                        }
                        set {
                                if ((this._InvoiceNQty != value)) {
                                        this._InvoiceNQty = value;
                                }
                        }
                }
                
                /// <summary>
                /// Stored independently of costprice and Qty; the class does not recompute it.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CostTotal")]
                public System.Nullable<decimal> CostTotal {
                        get {
                                return this._CostTotal;
                        }
                        set {
                                if ((this._CostTotal != value)) {
                                        this._CostTotal = value;
                                }
                        }
                }
                
                /// <summary>
                /// InvoiceSaleMoney and NInvoiceSaleMoney are separate columns with no derivation
                /// between them here.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceSaleMoney")]
                public System.Nullable<decimal> InvoiceSaleMoney {
                        get {
                                return this._InvoiceSaleMoney;
                        }
                        set {
                                if ((this._InvoiceSaleMoney != value)) {
                                        this._InvoiceSaleMoney = value;
                                }
                        }
                }
                
                /// <summary>
                /// Nullable amount; null propagates through C# arithmetic rather than counting as
                /// 0.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NInvoiceSaleMoney")]
                public System.Nullable<decimal> NInvoiceSaleMoney {
                        get {
                                return this._NInvoiceSaleMoney;
                        }
                        set {
                                if ((this._NInvoiceSaleMoney != value)) {
                                        this._NInvoiceSaleMoney = value;
                                }
                        }
                }
                
                /// <summary>
                /// Nullable int; the class applies no ordering itself. A query ordering by it
                /// places NULLs according to SQL Server rules, where NULL sorts first in ascending
                /// order.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ShowOrder")]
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
                /// SendedQty, PickedQty and OutFactQty are three independent quantities; nothing
                /// here compares them with Qty or with each other.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SendedQty")]
                public System.Nullable<decimal> SendedQty {
                        get {
                                return this._SendedQty;
                        }
                        set {
                                if ((this._SendedQty != value)) {
                                        this._SendedQty = value;
                                }
                        }
                }
                
                /// <summary>
                /// Decimal(24,10); assigning a value equal to the current one, trailing zeros
                /// aside, leaves the field as it is.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_PickedQty")]
                public System.Nullable<decimal> PickedQty {
                        get {
                                return this._PickedQty;
                        }
                        set {
                                if ((this._PickedQty != value)) {
                                        this._PickedQty = value;
                                }
                        }
                }
                
                /// <summary>
                /// Last mapped column. Adding another column takes a private field, a property and
                /// a Column attribute whose Storage string names that field, and all three have to
                /// match exactly.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_OutFactQty")]
                public System.Nullable<decimal> OutFactQty {
                        get {
                                return this._OutFactQty;
                        }
                        set {
                                if ((this._OutFactQty != value)) {
                                        this._OutFactQty = value;
                                }
                        }
                }
        }
}
