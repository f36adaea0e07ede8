/*
 * Maps each row of the dbo.SaleGoodsExchangeBill table to one object through LINQ to SQL
 * attributes, with one private field per column and one public property that reads and writes it.
 * When rows are queried, LINQ to SQL fills the private fields named in each Storage setting
 * directly, so any logic placed in a setter runs only when calling code assigns a value, never
 * while a row is being read. Every setter compares the incoming value with the stored one and
 * writes only when they differ; the class raises no change events and computes nothing. Columns
 * that look related, such as SalePrice, NSalePrice and MSalePrice, are stored independently, so
 * keeping them consistent is left to the code that fills them.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.UI;
using Microsoft.CSharp.RuntimeBinder;

namespace EVTAVIA {
    /// <summary>
    /// The schema-qualified name binds this type to dbo.SaleGoodsExchangeBill, so a DataContext's
    /// GetTable&lt;SaleGoodsExchangeBill&gt;() reads that table; renaming the class leaves the
    /// mapping intact, while renaming the table means changing this string.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SaleGoodsExchangeBill")]
    public class SaleGoodsExchangeBill {
        
        /// <summary>
        /// Backing field for a NOT NULL column, so it is a plain decimal that starts at 0m on a new
        /// object, and an insert sends 0 unless BillNumberId is assigned first.
        /// </summary>
        private decimal _BillNumberId;
        
        /// <summary>
        /// Holds the one character of the Char(1) column, or null when the column is NULL; a char
        /// cannot carry more than one character, so the type itself keeps the column's width.
        /// </summary>
        private System.Nullable<char> _InOrOut;
        
        private string _PtypeId;
        
        private System.Nullable<decimal> _Qty;
        
        private System.Nullable<decimal> _SalePrice;
        
        private System.Nullable<decimal> _discount;
        
        private System.Nullable<decimal> _DiscountPrice;
        
        private System.Nullable<decimal> _costprice;
        
        private string _jobnumber;
        
        private System.Nullable<decimal> _goodsno;
        
        private System.Nullable<decimal> _total;
        
        private System.Nullable<System.DateTime> _OutFactoryDate;
        
        private System.Nullable<decimal> _TaxPrice;
        
        private System.Nullable<decimal> _TaxTotal;
        
        private string _comment;
        
        private System.Nullable<int> _OrderID;
        
        private System.Nullable<int> _TeamNo;
        
        /// <summary>
        /// Stays 0 on a new object until the database assigns the identity value and LINQ to SQL
        /// copies it back after the insert.
        /// </summary>
        private int _ID;
        
        private System.Nullable<int> _TeamNO1;
        
        /// <summary>
        /// IsUnit2, IsGift and PriceStyle are the only int fields that are not Nullable, matching
        /// their NOT NULL columns, so they can never be read back as null.
        /// </summary>
        private int _IsUnit2;
        
        private string _Serial;
        
        private System.Nullable<decimal> _InputCostPrice;
        
        private System.Nullable<int> _GoodsOrder;
        
        private string _GoodsNumber;
        
        /// <summary>
        /// Production and validity dates are held as text in string fields rather than as DateTime,
        /// unlike _OutFactoryDate.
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
        
        private string _KTypeID2;
        
        private string _Stypeid;
        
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
        
        private System.Nullable<decimal> _InvoiceQty;
        
        private System.Nullable<decimal> _InvoiceMoney;
        
        private System.Nullable<decimal> _NInvoiceMoney;
        
        private int _IsGift;
        
        private System.Nullable<decimal> _ReferPrice;
        
        private int _PriceStyle;
        
        private string _OldID;
        
        private System.Nullable<decimal> _OldBillNumberID;
        
        private string _ETypeID;
        
        private System.Nullable<int> _ShowOrder;
        
        private System.Nullable<decimal> _SendedQty;
        
        private System.Nullable<decimal> _PickedQty;
        
        private System.Nullable<decimal> _InflowQty;
        
        private System.Nullable<decimal> _InFactQty;
        
        private System.Nullable<decimal> _OutFactQty;
        
        private System.Nullable<decimal> _CompleteTotal;
        
        private System.Nullable<decimal> _NCompleteTotal;
        
        /// <summary>
        /// Leaves every field at its default: strings and Nullable fields are null, and the five
        /// non-nullable value fields (BillNumberId, ID, IsUnit2, IsGift, PriceStyle) are zero.
        /// </summary>
        public SaleGoodsExchangeBill() {
        }
        
        /// <summary>
        /// Decimal(10,0) accepts whole numbers of up to ten digits, so 9999999999 is the largest
        /// value stored; SQL Server rounds a fraction such as 12.6m to 13 on write, while the
        /// object keeps 12.6 until the row is read again.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
        public decimal BillNumberId {
            get {
                return this._BillNumberId;
            }
            set {
                // Decimal equality ignores trailing zeros: with 5m stored, assigning 5.00m
                // compares equal, so the field keeps 5 and its original scale; the value written
                // to the column is the same either way.
                if ((this._BillNumberId != value)) {
                    this._BillNumberId = value;
                }
            }
        }
        
        /// <summary>
        /// Char(1) maps to Nullable&lt;char&gt;, so a NULL column loads as null rather than as a
        /// default character.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InOrOut", DbType="Char(1)")]
        public System.Nullable<char> InOrOut {
            get {
                return this._InOrOut;
            }
            set {
                // The comparison is lifted over Nullable: null against null counts as equal and
                // skips the write, while null against any character, such as 'A', counts as a
                // change.
                if ((this._InOrOut != value)) {
                    this._InOrOut = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar is a non-Unicode type, so characters outside the collation's code page may be
        /// stored as '?'; length is not checked here, and a string longer than 50 characters is
        /// rejected by SQL Server with a truncation error when changes are submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(50)")]
        public string PtypeId {
            get {
                return this._PtypeId;
            }
            set {
                // String inequality in C# is ordinal and case-sensitive, so replacing "abc" with
                // "ABC" counts as a change and is written, even if a case-insensitive collation
                // would treat the two as equal.
                if ((this._PtypeId != value)) {
                    this._PtypeId = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(24,10) keeps ten digits after the point and at most fourteen before it; a value
        /// such as 1.123456789012m is stored as 1.1234567890, and one with fifteen integer digits
        /// makes SQL Server raise an overflow on submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> Qty {
            get {
                return this._Qty;
            }
            set {
                if ((this._Qty != value)) {
                    this._Qty = value;
                }
            }
        }
        
        /// <summary>
        /// The setter touches only _SalePrice, so changing it leaves DiscountPrice, total and the
        /// tax columns holding their previous values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice", DbType="Decimal(24,10)")]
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
        /// No Name is set on the attribute, so the column is located by the property name exactly
        /// as written, lower case included; whether case matters then depends on the database
        /// collation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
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
        /// Like discount, this lower-case property name doubles as the column name because the
        /// attribute gives none.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_costprice", DbType="Decimal(24,10)")]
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
        /// Twenty characters is the narrowest string column in the table; a longer value fails when
        /// changes are submitted rather than being cut short.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jobnumber", DbType="VarChar(20)")]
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
        /// Typed as Nullable&lt;decimal&gt; rather than as an integer, so fractional values up to
        /// ten decimal places pass through unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsno", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> goodsno {
            get {
                return this._goodsno;
            }
            set {
                if ((this._goodsno != value)) {
                    this._goodsno = value;
                }
            }
        }
        
        /// <summary>
        /// Holds whatever the caller assigns; nothing in this class multiplies Qty by a price, so
        /// if either changes, the previous total is saved as it stands.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Decimal(24,10)")]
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
        /// Nullable DateTime. Values reach the field through the setter or through the Storage
        /// mapping when LINQ to SQL loads a row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactoryDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> OutFactoryDate {
            get {
                return this._OutFactoryDate;
            }
            set {
                // SQL Server datetime rounds times to increments of .000, .003 or .007 seconds and
                // covers a narrower range than System.DateTime, so a saved value can read back
                // slightly different, and DateTime.MinValue fails on submit.
                if ((this._OutFactoryDate != value)) {
                    this._OutFactoryDate = value;
                }
            }
        }
        
        /// <summary>
        /// TaxPrice and the price columns around it are independent fields; setting one never
        /// updates another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(24,10)")]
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
        /// Being nullable, this value turns a running sum into null under C# lifted arithmetic, for
        /// example 3m + null yields null, so totals built in memory need to treat null explicitly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTotal", DbType="Decimal(24,10)")]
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
        /// Up to 255 non-Unicode characters; the same truncation rule as the other VarChar columns
        /// applies on submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(255)")]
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
        /// Int maps to Nullable&lt;int&gt; here because the column allows NULL; a missing order
        /// reads as null, not 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderID", DbType="Int")]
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
        /// TeamNo and TeamNO1 below are two separate columns; C# is case-sensitive, so the
        /// properties never alias each other even though their names differ only by case and the
        /// trailing digit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamNo", DbType="Int")]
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
        /// IsDbGenerated leaves this column out of INSERT and UPDATE statements so the IDENTITY
        /// supplies it, and AutoSync.Always makes LINQ to SQL read it back into _ID after each
        /// insert and update; a value assigned beforehand is not sent and gets replaced.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
        public int ID {
            get {
                return this._ID;
            }
            set {
                // This guard affects only in-memory state; after SubmitChanges the read-back
                // writes the database value into _ID through Storage whatever was set here.
                if ((this._ID != value)) {
                    this._ID = value;
                }
            }
        }
        
        /// <summary>
        /// Separate from TeamNo; each has its own field and setter, so assigning one leaves the
        /// other unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamNO1", DbType="Int")]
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
        /// Non-nullable in both C# and SQL, so a new object inserts 0 here unless assigned; this
        /// class has no way to write NULL to the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUnit2", DbType="Int NOT NULL")]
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
        /// VarChar(MAX) allows values up to about 2 GB, so length is not the practical limit it is
        /// for other strings here; the property is a plain string, not a Link&lt;T&gt;, so the full
        /// value loads with every row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(MAX)")]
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
        /// Stored as given, separate from costprice and GoodsCostPrice; no member copies one into
        /// another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InputCostPrice", DbType="Decimal(24,10)")]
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
        /// Nullable int, so null and 0 are distinct values on read and write.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsOrder", DbType="Int")]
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
        /// Allows up to 100 non-Unicode characters, twice the width of most other string columns
        /// here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="VarChar(100)")]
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
        /// Kept as text, so nothing here parses or validates it; ordering these values in a query
        /// compares characters under the column collation, which matches calendar order only if
        /// every writer uses one zero-padded, year-first format.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDate", DbType="VarChar(50)")]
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
        /// Compared in C# with string operators, this value and ProduceDate are ordered ordinally
        /// by character, not chronologically.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="VarChar(50)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsBTypeID", DbType="VarChar(50)")]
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
        
        /// <summary>
        /// Stored independently of costprice, InputCostPrice and GoodsCostTotal; nothing in this
        /// class derives one from another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostPrice", DbType="Decimal(24,10)")]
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
        /// Holds only what was last assigned; it is not recomputed when GoodsCostPrice or Qty
        /// changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostTotal", DbType="Decimal(24,10)")]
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
        /// Nullable int, so a row can hold null here in addition to any number, and readers must
        /// handle all three cases of null, zero and nonzero.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandZeroCost", DbType="Int")]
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
        /// Uses the same Decimal(24,10) precision as Qty, so fractional quantities round-trip to
        /// ten decimal places.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteQTY", DbType="Decimal(24,10)")]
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
        
        /// <summary>
        /// Stored separately from total and NSaleTotal; assigning one does not change the others.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleTotal", DbType="Decimal(24,10)")]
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
        /// A plain stored value; TaxMoney, TaxPrice and TaxTotal are not computed from it in this
        /// class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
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
        /// KTypeID and KTypeID2 are separate VarChar(50) columns with their own fields; writing one
        /// leaves the other as it was.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID", DbType="VarChar(50)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID2", DbType="VarChar(50)")]
        public string KTypeID2 {
            get {
                return this._KTypeID2;
            }
            set {
                if ((this._KTypeID2 != value)) {
                    this._KTypeID2 = value;
                }
            }
        }
        
        /// <summary>
        /// The lower-case "id" is part of the mapped name, since the attribute supplies no Name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50)")]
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
        /// Nullable money column; null propagates through any arithmetic with it, just as with
        /// TaxTotal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Decimal(24,10)")]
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
        /// The N-prefixed columns from here through NTaxMoney have their own fields; assigning
        /// SalePrice, total or TaxMoney leaves them untouched, so callers that need both sets
        /// filled must write each one.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSalePrice", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSaleTotal", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NDiscountPrice", DbType="Decimal(24,10)")]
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
        /// Not linked to total or NSaleTotal; each is set and saved on its own.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotal", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxPrice", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxTotal", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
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
        /// UnitID, NUnitID and MUnitID are three independent nullable ints; nothing here checks
        /// that they refer to matching units.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID", DbType="Int")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitID", DbType="Int")]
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
        /// Not derived from Qty and UnitRate inside this class; whatever the caller assigns is what
        /// gets saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NQty", DbType="Decimal(24,10)")]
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
        /// Stored only; no member multiplies or divides by it, so changing UnitRate leaves NQty and
        /// Qty as they were.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="Decimal(24,10)")]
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
        /// A VarChar(50) text column, subject to the same length and code page rules as PtypeId.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitMsg", DbType="VarChar(50)")]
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
        /// The M-prefixed members from here to MTaxPrice form their own set of fields, independent
        /// of both the plain and the N-prefixed ones.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitID", DbType="Int")]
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
        /// As with NQty, nothing here computes MQty from Qty and MUnitRate.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MQty", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitRate", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitMsg", DbType="VarChar(50)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MSalePrice", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MDiscountPrice", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MTaxPrice", DbType="Decimal(24,10)")]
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
        /// The CurM-prefixed prices are columns distinct from MSalePrice, MDiscountPrice and
        /// MTaxPrice, and setting one group never updates the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMSalePrice", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMDiscountPrice", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMTaxPrice", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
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
        /// BigInt maps to long, so a value beyond int range, such as 3000000000, loads without
        /// overflow; Nullable&lt;long&gt; covers the NULL case.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="BigInt")]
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
        /// Unlike IsGift, this Int column allows NULL, so code reading it must handle null as well
        /// as numeric values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Int")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceQty", DbType="Decimal(24,10)")]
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
        /// InvoiceMoney and NInvoiceMoney are stored separately, and neither is derived from
        /// InvoiceQty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceMoney", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NInvoiceMoney", DbType="Decimal(24,10)")]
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
        /// NOT NULL on both sides, so a new object saves 0 unless the caller sets another value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsGift", DbType="Int NOT NULL")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferPrice", DbType="Decimal(24,10)")]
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
        /// A plain int with no enum or range check, so any integer is stored as given and a new
        /// object writes 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceStyle", DbType="Int NOT NULL")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldID", DbType="VarChar(50)")]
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
        /// Decimal(18,0) is wider than BillNumberId's Decimal(10,0): a value of eleven or more
        /// digits fits here but overflows if copied into BillNumberId and saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldBillNumberID", DbType="Decimal(18,0)")]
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
        /// Allows up to 100 characters, wider than the other ID-style columns such as KTypeID and
        /// Stypeid.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(100)")]
        public string ETypeID {
            get {
                return this._ETypeID;
            }
            set {
                if ((this._ETypeID != value)) {
                    this._ETypeID = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable, and SQL Server sorts NULL first in ascending ORDER BY, as
        /// Comparer&lt;int?&gt;.Default does in memory, so rows without a ShowOrder come first
        /// either way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowOrder", DbType="Int")]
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
        /// SendedQty, PickedQty, InflowQty, InFactQty and OutFactQty are five separate quantity
        /// fields; no member sums them or checks them against Qty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendedQty", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PickedQty", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InflowQty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> InflowQty {
            get {
                return this._InflowQty;
            }
            set {
                if ((this._InflowQty != value)) {
                    this._InflowQty = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InFactQty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> InFactQty {
            get {
                return this._InFactQty;
            }
            set {
                if ((this._InFactQty != value)) {
                    this._InFactQty = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactQty", DbType="Decimal(24,10)")]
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
        
        /// <summary>
        /// Stored on its own and not recomputed from CompleteQTY or any price.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteTotal", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NCompleteTotal", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NCompleteTotal {
            get {
                return this._NCompleteTotal;
            }
            set {
                // Like every setter in this class, it writes only on a change; a decimal equal in
                // value but differing in trailing zeros, such as 7m and 7.0m, leaves the stored
                // value and its scale unchanged.
                if ((this._NCompleteTotal != value)) {
                    this._NCompleteTotal = value;
                }
            }
        }
    }
}
