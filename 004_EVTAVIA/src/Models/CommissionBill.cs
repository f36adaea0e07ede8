/*
 * Maps each row of the dbo.CommissionBill table to one object through LINQ to SQL attribute
 * mapping, with one private backing field per column and one public property that carries the
 * column's SQL type and nullability. A DataContext builds objects by writing the backing fields
 * named in each Storage argument, so loaded values never pass through the setters; other code then
 * reads and assigns through the properties. Each setter stores the incoming value only when it
 * differs from the current one and raises no change event, so a DataContext detects edits by
 * comparing against the values it loaded. No property computes, validates or links one column to
 * another, so every price, total and quantity stays exactly as the caller sets it. The ID column
 * is an identity that the database fills and the DataContext reads back.
 */
namespace EVTAVIA.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;

    /// <summary>
    /// The Table attribute binds the class to dbo.CommissionBill, so a DataContext's
    /// GetTable&lt;CommissionBill&gt;() queries that table and materializes each result row as a
    /// CommissionBill. The table name lives only in this attribute, so renaming the class does not
    /// change the table it reads.
    /// </summary>
    [Table(Name="dbo.CommissionBill")]
    public class CommissionBill
    {
        /// <summary>
        /// Each field below is the storage named by one Column attribute. LINQ to SQL writes it
        /// directly when loading a row, and the public property of the same name returns it.
        /// Nullable fields match the columns without NOT NULL, where a database NULL arrives as
        /// null rather than as zero or an empty string.
        /// </summary>
        private decimal _BillNumberId;

        /// <summary>
        /// Non-nullable because its column is Int NOT NULL. A newly constructed object reports 0
        /// here until something assigns it, and can never report null.
        /// </summary>
        private int _Type;

        private string _PtypeId;

        /// <summary>
        /// This and the other decimal? fields map Decimal(24,10) columns. A C# decimal can hold
        /// more digits than that column type, so the database's column type, not the field, bounds
        /// what is kept.
        /// </summary>
        private decimal? _Qty;

        private decimal? _SalePrice;

        private decimal? _Discount;

        private decimal? _DiscountPrice;

        private decimal? _costprice;

        /// <summary>
        /// This backs the narrowest text column in the mapping, VarChar(20). A 21-character string
        /// fits in the field but not in the column.
        /// </summary>
        private string _jobnumber;

        private int? _Goodsno;

        private decimal? _Total;

        /// <summary>
        /// Its property has only a getter, so this field is filled only by LINQ to SQL's direct
        /// write through Storage. Code outside the class can read the value but cannot change it.
        /// </summary>
        private DateTime? _OutFactoryDate;

        private decimal? _TaxPrice;

        private decimal? _TaxTotal;

        private string _comment;

        private int? _OrderID;

        private int? _TeamNo;

        /// <summary>
        /// This is the only field whose column the database generates, as an identity. Its value is
        /// meant to come from the server, not from callers.
        /// </summary>
        private int _ID;

        private int? _TeamNO1;

        private int _IsUnit2;

        private string _Serial;

        private decimal? _InputCostPrice;

        private int? _GoodsOrder;

        private string _OldID;

        private decimal? _OldBillNumberID;

        private decimal? _BackQty;

        private decimal? _CompleteQTY;

        private string _GoodsNumber;

        private string _ProduceDate;

        private string _ValidDate;

        private string _GoodsBTypeID;

        private decimal? _GoodsCostPrice;

        private decimal? _GoodsCostTotal;

        private int? _HandZeroCost;

        private decimal? _BQTY;

        private decimal? _OldBillid;

        private decimal? _SaleTotal;

        private decimal? _Tax;

        private string _KTypeID;

        private string _Stypeid;

        private decimal? _TaxMoney;

        private decimal? _NSalePrice;

        private decimal? _NSaleTotal;

        private decimal? _NDiscountPrice;

        private decimal? _NTotal;

        private decimal? _NTaxPrice;

        private decimal? _NTaxTotal;

        private decimal? _NTaxMoney;

        /// <summary>
        /// _UnitID, _NUnitID, _MUnitID and _CargoID are plain int because their columns are Int NOT
        /// NULL. They default to 0 on a new object, unlike the nullable int? fields, which start as
        /// null.
        /// </summary>
        private int _UnitID;

        private int _NUnitID;

        private decimal? _NQty;

        private decimal? _UnitRate;

        private string _NUnitMsg;

        private int _MUnitID;

        private decimal? _MQty;

        private decimal? _MUnitRate;

        private string _MUnitMsg;

        private decimal? _MSalePrice;

        private decimal? _MDiscountPrice;

        private decimal? _MTaxPrice;

        private decimal? _CurMSalePrice;

        private decimal? _CurMDiscountPrice;

        private decimal? _CurMTaxPrice;

        private int _CargoID;

        /// <summary>
        /// long? because its column is BigInt, the only 64-bit integer column in this mapping.
        /// Narrowing it to int would overflow once stored values pass int.MaxValue.
        /// </summary>
        private long? _ItemID;

        private int? _IsCombined;

        private decimal? _InvoiceQty;

        private decimal? _InvoiceMoney;

        private decimal? _NInvoiceMoney;

        private decimal? _ReferPrice;

        private int _PriceStyle;

        private int? _ShowOrder;

        private decimal? _ClearQty;

        private decimal? _SendedQty;

        private decimal? _PickedQty;

        private decimal? _InflowQty;

        private decimal? _InFactQty;

        private decimal? _OutFactQty;

        private decimal? _CompleteTotal;

        private decimal? _NCompleteTotal;

        /// <summary>
        /// The constructor sets nothing, so every field starts at its CLR default: 0 for
        /// BillNumberId and the non-nullable ints, and null for strings and nullable values. LINQ
        /// to SQL calls this parameterless constructor before it fills the fields from a row, so
        /// removing it, or adding only constructors that take parameters, would break loading.
        /// </summary>
        public CommissionBill()
        {
        }

        /// <summary>
        /// Decimal(10,0) holds whole numbers of up to ten digits. 9999999999 fits, while an
        /// eleven-digit number or any fractional part does not survive the column unchanged, even
        /// though the CLR decimal behind it accepts both.
        /// </summary>
        [Column(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // The guard compares before assigning. Decimal equality ignores scale, so setting
                // 1.00m while 1.0m is held counts as equal and leaves 1.0m in place. Neither
                // branch raises a notification, so the check skips only the redundant store.
                if (this._BillNumberId != value)
                {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// Mapped as Int NOT NULL with no range check, so any int, including negatives, is accepted
        /// and stored as given.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_Type")]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if (this._Type != value)
                {
                    this._Type = value;
                }
            }
        }

        /// <summary>
        /// The property does not check length, so only the column's 50-character limit applies.
        /// VarChar is non-Unicode, so the column keeps only characters its code page can represent.
        /// </summary>
        [Column(DbType="VarChar(50)", Storage="_PtypeId")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                // String != in C# compares by value and ordinally. "abc" and "ABC" therefore
                // differ and the new one is stored, and null against an empty string also counts
                // as a change.
                if (this._PtypeId != value)
                {
                    this._PtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) keeps ten digits after the point and fourteen before it. 12345678901234.5
        /// fits, 123456789012345 (fifteen integer digits) does not, and 0.123456789012 keeps only
        /// its first ten fractional digits in the column.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_Qty")]
        public decimal? Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // On nullable decimals the lifted != treats two nulls as equal and null against
                // any number as different. Setting null over 5 stores null, and setting null over
                // null does nothing.
                if (this._Qty != value)
                {
                    this._Qty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_SalePrice")]
        public decimal? SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                if (this._SalePrice != value)
                {
                    this._SalePrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_Discount")]
        public decimal? Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                if (this._Discount != value)
                {
                    this._Discount = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
        public decimal? DiscountPrice
        {
            get
            {
                return this._DiscountPrice;
            }
            set
            {
                if (this._DiscountPrice != value)
                {
                    this._DiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// Only the member name is lowercase; the mapping works the same as for the other
        /// Decimal(24,10) columns. The column name is taken from the member name because the Column
        /// attribute gives no Name.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_costprice")]
        public decimal? costprice
        {
            get
            {
                return this._costprice;
            }
            set
            {
                if (this._costprice != value)
                {
                    this._costprice = value;
                }
            }
        }

        [Column(DbType="VarChar(20)", Storage="_jobnumber")]
        public string jobnumber
        {
            get
            {
                return this._jobnumber;
            }
            set
            {
                if (this._jobnumber != value)
                {
                    this._jobnumber = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_Goodsno")]
        public int? Goodsno
        {
            get
            {
                return this._Goodsno;
            }
            set
            {
                if (this._Goodsno != value)
                {
                    this._Goodsno = value;
                }
            }
        }

        /// <summary>
        /// Total is stored as given. Nothing here recomputes it from Qty, SalePrice, Discount or
        /// DiscountPrice, so changing one of those leaves Total unchanged unless the caller also
        /// sets it.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_Total")]
        public decimal? Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                if (this._Total != value)
                {
                    this._Total = value;
                }
            }
        }

        /// <summary>
        /// SQL Server's datetime type has a narrower range and coarser precision than .NET
        /// DateTime. A value such as DateTime.MinValue cannot be stored, and sub-millisecond parts
        /// are rounded to the column's step of about three milliseconds.
        /// </summary>
        [Column(DbType="DateTime", Storage="_OutFactoryDate")]
        public DateTime? OutFactoryDate
        {
            // Only a getter exists. LINQ to SQL still loads the value through the _OutFactoryDate
            // storage field named in the attribute.
            get
            {
                return this._OutFactoryDate;
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_TaxPrice")]
        public decimal? TaxPrice
        {
            get
            {
                return this._TaxPrice;
            }
            set
            {
                if (this._TaxPrice != value)
                {
                    this._TaxPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_TaxTotal")]
        public decimal? TaxTotal
        {
            get
            {
                return this._TaxTotal;
            }
            set
            {
                if (this._TaxTotal != value)
                {
                    this._TaxTotal = value;
                }
            }
        }

        /// <summary>
        /// This is a VarChar(255) text column. The setter stores any length, and only the column
        /// limits what the database accepts.
        /// </summary>
        [Column(DbType="VarChar(255)", Storage="_comment")]
        public string comment
        {
            get
            {
                return this._comment;
            }
            set
            {
                if (this._comment != value)
                {
                    this._comment = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_OrderID")]
        public int? OrderID
        {
            get
            {
                return this._OrderID;
            }
            set
            {
                if (this._OrderID != value)
                {
                    this._OrderID = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_TeamNo")]
        public int? TeamNo
        {
            get
            {
                return this._TeamNo;
            }
            set
            {
                if (this._TeamNo != value)
                {
                    this._TeamNo = value;
                }
            }
        }

        /// <summary>
        /// IsDbGenerated marks this as a value the database assigns, as the IDENTITY in its DbType
        /// states. AutoSync.Always tells LINQ to SQL to read the column back into _ID after each
        /// insert and update it performs.
        /// </summary>
        [Column(IsDbGenerated=true, AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", Storage="_ID")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            // Because the column is database-generated, LINQ to SQL leaves it out of the INSERT it
            // builds. A value assigned here before an insert is replaced by the identity the
            // server produces.
            set
            {
                if (this._ID != value)
                {
                    this._ID = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_TeamNO1")]
        public int? TeamNO1
        {
            get
            {
                return this._TeamNO1;
            }
            set
            {
                if (this._TeamNO1 != value)
                {
                    this._TeamNO1 = value;
                }
            }
        }

        /// <summary>
        /// Although the name reads like a flag, nothing here limits IsUnit2 to particular values.
        /// Any int assigned is stored, and a new object holds 0.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_IsUnit2")]
        public int IsUnit2
        {
            get
            {
                return this._IsUnit2;
            }
            set
            {
                if (this._IsUnit2 != value)
                {
                    this._IsUnit2 = value;
                }
            }
        }

        /// <summary>
        /// VarChar(MAX) has no fixed length limit below the type's maximum of about two gigabytes.
        /// This is the only unbounded text column in the mapping.
        /// </summary>
        [Column(DbType="VarChar(MAX)", Storage="_Serial")]
        public string Serial
        {
            get
            {
                return this._Serial;
            }
            set
            {
                if (this._Serial != value)
                {
                    this._Serial = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
        public decimal? InputCostPrice
        {
            get
            {
                return this._InputCostPrice;
            }
            set
            {
                if (this._InputCostPrice != value)
                {
                    this._InputCostPrice = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_GoodsOrder")]
        public int? GoodsOrder
        {
            get
            {
                return this._GoodsOrder;
            }
            set
            {
                if (this._GoodsOrder != value)
                {
                    this._GoodsOrder = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_OldID")]
        public string OldID
        {
            get
            {
                return this._OldID;
            }
            set
            {
                if (this._OldID != value)
                {
                    this._OldID = value;
                }
            }
        }

        /// <summary>
        /// OldBillNumberID and OldBillid use Decimal(18,0), which is wider than BillNumberId's
        /// Decimal(10,0). They hold up to eighteen whole digits with no fraction and, unlike
        /// BillNumberId, allow null.
        /// </summary>
        [Column(DbType="Decimal(18,0)", Storage="_OldBillNumberID")]
        public decimal? OldBillNumberID
        {
            get
            {
                return this._OldBillNumberID;
            }
            set
            {
                if (this._OldBillNumberID != value)
                {
                    this._OldBillNumberID = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_BackQty")]
        public decimal? BackQty
        {
            get
            {
                return this._BackQty;
            }
            set
            {
                if (this._BackQty != value)
                {
                    this._BackQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_CompleteQTY")]
        public decimal? CompleteQTY
        {
            get
            {
                return this._CompleteQTY;
            }
            set
            {
                if (this._CompleteQTY != value)
                {
                    this._CompleteQTY = value;
                }
            }
        }

        /// <summary>
        /// This is a VarChar(100) column, twice the width of most text columns in the mapping.
        /// </summary>
        [Column(DbType="VarChar(100)", Storage="_GoodsNumber")]
        public string GoodsNumber
        {
            get
            {
                return this._GoodsNumber;
            }
            set
            {
                if (this._GoodsNumber != value)
                {
                    this._GoodsNumber = value;
                }
            }
        }

        /// <summary>
        /// ProduceDate and ValidDate are text columns, not dates. No format is checked, and any
        /// ordering on them in a query compares characters, so "9" sorts after "10".
        /// </summary>
        [Column(DbType="VarChar(50)", Storage="_ProduceDate")]
        public string ProduceDate
        {
            get
            {
                return this._ProduceDate;
            }
            set
            {
                if (this._ProduceDate != value)
                {
                    this._ProduceDate = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_ValidDate")]
        public string ValidDate
        {
            get
            {
                return this._ValidDate;
            }
            set
            {
                if (this._ValidDate != value)
                {
                    this._ValidDate = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_GoodsBTypeID")]
        public string GoodsBTypeID
        {
            get
            {
                return this._GoodsBTypeID;
            }
            set
            {
                if (this._GoodsBTypeID != value)
                {
                    this._GoodsBTypeID = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
        public decimal? GoodsCostPrice
        {
            get
            {
                return this._GoodsCostPrice;
            }
            set
            {
                if (this._GoodsCostPrice != value)
                {
                    this._GoodsCostPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_GoodsCostTotal")]
        public decimal? GoodsCostTotal
        {
            get
            {
                return this._GoodsCostTotal;
            }
            set
            {
                if (this._GoodsCostTotal != value)
                {
                    this._GoodsCostTotal = value;
                }
            }
        }

        /// <summary>
        /// This is a nullable int, so null and 0 are distinct stored states. Nothing here treats a
        /// missing value as 0.
        /// </summary>
        [Column(DbType="Int", Storage="_HandZeroCost")]
        public int? HandZeroCost
        {
            get
            {
                return this._HandZeroCost;
            }
            set
            {
                if (this._HandZeroCost != value)
                {
                    this._HandZeroCost = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_BQTY")]
        public decimal? BQTY
        {
            get
            {
                return this._BQTY;
            }
            set
            {
                if (this._BQTY != value)
                {
                    this._BQTY = value;
                }
            }
        }

        [Column(DbType="Decimal(18,0)", Storage="_OldBillid")]
        public decimal? OldBillid
        {
            get
            {
                return this._OldBillid;
            }
            set
            {
                if (this._OldBillid != value)
                {
                    this._OldBillid = value;
                }
            }
        }

        /// <summary>
        /// SaleTotal, like Total, is stored as given. No code here ties it to Qty or SalePrice.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_SaleTotal")]
        public decimal? SaleTotal
        {
            get
            {
                return this._SaleTotal;
            }
            set
            {
                if (this._SaleTotal != value)
                {
                    this._SaleTotal = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_Tax")]
        public decimal? Tax
        {
            get
            {
                return this._Tax;
            }
            set
            {
                if (this._Tax != value)
                {
                    this._Tax = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_KTypeID")]
        public string KTypeID
        {
            get
            {
                return this._KTypeID;
            }
            set
            {
                if (this._KTypeID != value)
                {
                    this._KTypeID = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_Stypeid")]
        public string Stypeid
        {
            get
            {
                return this._Stypeid;
            }
            set
            {
                if (this._Stypeid != value)
                {
                    this._Stypeid = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_TaxMoney")]
        public decimal? TaxMoney
        {
            get
            {
                return this._TaxMoney;
            }
            set
            {
                if (this._TaxMoney != value)
                {
                    this._TaxMoney = value;
                }
            }
        }

        /// <summary>
        /// This and the following N-prefixed decimal columns share the Decimal(24,10) type of their
        /// unprefixed counterparts, such as SalePrice and SaleTotal. No code here keeps any pair in
        /// step, so each is written independently.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_NSalePrice")]
        public decimal? NSalePrice
        {
            get
            {
                return this._NSalePrice;
            }
            set
            {
                if (this._NSalePrice != value)
                {
                    this._NSalePrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NSaleTotal")]
        public decimal? NSaleTotal
        {
            get
            {
                return this._NSaleTotal;
            }
            set
            {
                if (this._NSaleTotal != value)
                {
                    this._NSaleTotal = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NDiscountPrice")]
        public decimal? NDiscountPrice
        {
            get
            {
                return this._NDiscountPrice;
            }
            set
            {
                if (this._NDiscountPrice != value)
                {
                    this._NDiscountPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NTotal")]
        public decimal? NTotal
        {
            get
            {
                return this._NTotal;
            }
            set
            {
                if (this._NTotal != value)
                {
                    this._NTotal = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NTaxPrice")]
        public decimal? NTaxPrice
        {
            get
            {
                return this._NTaxPrice;
            }
            set
            {
                if (this._NTaxPrice != value)
                {
                    this._NTaxPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NTaxTotal")]
        public decimal? NTaxTotal
        {
            get
            {
                return this._NTaxTotal;
            }
            set
            {
                if (this._NTaxTotal != value)
                {
                    this._NTaxTotal = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NTaxMoney")]
        public decimal? NTaxMoney
        {
            get
            {
                return this._NTaxMoney;
            }
            set
            {
                if (this._NTaxMoney != value)
                {
                    this._NTaxMoney = value;
                }
            }
        }

        /// <summary>
        /// UnitID, NUnitID and MUnitID are the only unit columns that are NOT NULL. An object that
        /// never assigns them reports 0 for each.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_UnitID")]
        public int UnitID
        {
            get
            {
                return this._UnitID;
            }
            set
            {
                if (this._UnitID != value)
                {
                    this._UnitID = value;
                }
            }
        }

        [Column(DbType="Int NOT NULL", Storage="_NUnitID")]
        public int NUnitID
        {
            get
            {
                return this._NUnitID;
            }
            set
            {
                if (this._NUnitID != value)
                {
                    this._NUnitID = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NQty")]
        public decimal? NQty
        {
            get
            {
                return this._NQty;
            }
            set
            {
                if (this._NQty != value)
                {
                    this._NQty = value;
                }
            }
        }

        /// <summary>
        /// This is nullable, and nothing here rejects 0, negative values or null. Any arithmetic
        /// that divides by it has to handle all three.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_UnitRate")]
        public decimal? UnitRate
        {
            get
            {
                return this._UnitRate;
            }
            set
            {
                if (this._UnitRate != value)
                {
                    this._UnitRate = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_NUnitMsg")]
        public string NUnitMsg
        {
            get
            {
                return this._NUnitMsg;
            }
            set
            {
                if (this._NUnitMsg != value)
                {
                    this._NUnitMsg = value;
                }
            }
        }

        /// <summary>
        /// MUnitID follows the same Int NOT NULL mapping as UnitID and NUnitID. Each of the three
        /// is stored independently of MQty, MUnitRate and MUnitMsg.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_MUnitID")]
        public int MUnitID
        {
            get
            {
                return this._MUnitID;
            }
            set
            {
                if (this._MUnitID != value)
                {
                    this._MUnitID = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_MQty")]
        public decimal? MQty
        {
            get
            {
                return this._MQty;
            }
            set
            {
                if (this._MQty != value)
                {
                    this._MQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_MUnitRate")]
        public decimal? MUnitRate
        {
            get
            {
                return this._MUnitRate;
            }
            set
            {
                if (this._MUnitRate != value)
                {
                    this._MUnitRate = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_MUnitMsg")]
        public string MUnitMsg
        {
            get
            {
                return this._MUnitMsg;
            }
            set
            {
                if (this._MUnitMsg != value)
                {
                    this._MUnitMsg = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_MSalePrice")]
        public decimal? MSalePrice
        {
            get
            {
                return this._MSalePrice;
            }
            set
            {
                if (this._MSalePrice != value)
                {
                    this._MSalePrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_MDiscountPrice")]
        public decimal? MDiscountPrice
        {
            get
            {
                return this._MDiscountPrice;
            }
            set
            {
                if (this._MDiscountPrice != value)
                {
                    this._MDiscountPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_MTaxPrice")]
        public decimal? MTaxPrice
        {
            get
            {
                return this._MTaxPrice;
            }
            set
            {
                if (this._MTaxPrice != value)
                {
                    this._MTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// CurMSalePrice, CurMDiscountPrice and CurMTaxPrice are separate columns from MSalePrice,
        /// MDiscountPrice and MTaxPrice. Nothing in this class copies or derives one set from the
        /// other.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_CurMSalePrice")]
        public decimal? CurMSalePrice
        {
            get
            {
                return this._CurMSalePrice;
            }
            set
            {
                if (this._CurMSalePrice != value)
                {
                    this._CurMSalePrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_CurMDiscountPrice")]
        public decimal? CurMDiscountPrice
        {
            get
            {
                return this._CurMDiscountPrice;
            }
            set
            {
                if (this._CurMDiscountPrice != value)
                {
                    this._CurMDiscountPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_CurMTaxPrice")]
        public decimal? CurMTaxPrice
        {
            get
            {
                return this._CurMTaxPrice;
            }
            set
            {
                if (this._CurMTaxPrice != value)
                {
                    this._CurMTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// This is mapped as Int NOT NULL, so a new object reports 0 here until assigned.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_CargoID")]
        public int CargoID
        {
            get
            {
                return this._CargoID;
            }
            set
            {
                if (this._CargoID != value)
                {
                    this._CargoID = value;
                }
            }
        }

        [Column(DbType="BigInt", Storage="_ItemID")]
        public long? ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                if (this._ItemID != value)
                {
                    this._ItemID = value;
                }
            }
        }

        /// <summary>
        /// This is a nullable int, so three states are possible: null, 0 and any other number.
        /// Nothing here restricts it to two values.
        /// </summary>
        [Column(DbType="Int", Storage="_IsCombined")]
        public int? IsCombined
        {
            get
            {
                return this._IsCombined;
            }
            set
            {
                if (this._IsCombined != value)
                {
                    this._IsCombined = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_InvoiceQty")]
        public decimal? InvoiceQty
        {
            get
            {
                return this._InvoiceQty;
            }
            set
            {
                if (this._InvoiceQty != value)
                {
                    this._InvoiceQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_InvoiceMoney")]
        public decimal? InvoiceMoney
        {
            get
            {
                return this._InvoiceMoney;
            }
            set
            {
                if (this._InvoiceMoney != value)
                {
                    this._InvoiceMoney = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NInvoiceMoney")]
        public decimal? NInvoiceMoney
        {
            get
            {
                return this._NInvoiceMoney;
            }
            set
            {
                if (this._NInvoiceMoney != value)
                {
                    this._NInvoiceMoney = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_ReferPrice")]
        public decimal? ReferPrice
        {
            get
            {
                return this._ReferPrice;
            }
            set
            {
                if (this._ReferPrice != value)
                {
                    this._ReferPrice = value;
                }
            }
        }

        /// <summary>
        /// This is Int NOT NULL with no range or allowed-value check. Any int is stored as given.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_PriceStyle")]
        public int PriceStyle
        {
            get
            {
                return this._PriceStyle;
            }
            set
            {
                if (this._PriceStyle != value)
                {
                    this._PriceStyle = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_ShowOrder")]
        public int? ShowOrder
        {
            get
            {
                return this._ShowOrder;
            }
            set
            {
                if (this._ShowOrder != value)
                {
                    this._ShowOrder = value;
                }
            }
        }

        /// <summary>
        /// ClearQty, SendedQty, PickedQty, InflowQty, InFactQty and OutFactQty are independent
        /// nullable quantities. Nothing here keeps them at or below Qty or consistent with each
        /// other.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_ClearQty")]
        public decimal? ClearQty
        {
            get
            {
                return this._ClearQty;
            }
            set
            {
                if (this._ClearQty != value)
                {
                    this._ClearQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_SendedQty")]
        public decimal? SendedQty
        {
            get
            {
                return this._SendedQty;
            }
            set
            {
                if (this._SendedQty != value)
                {
                    this._SendedQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_PickedQty")]
        public decimal? PickedQty
        {
            get
            {
                return this._PickedQty;
            }
            set
            {
                if (this._PickedQty != value)
                {
                    this._PickedQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_InflowQty")]
        public decimal? InflowQty
        {
            get
            {
                return this._InflowQty;
            }
            set
            {
                if (this._InflowQty != value)
                {
                    this._InflowQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_InFactQty")]
        public decimal? InFactQty
        {
            get
            {
                return this._InFactQty;
            }
            set
            {
                if (this._InFactQty != value)
                {
                    this._InFactQty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_OutFactQty")]
        public decimal? OutFactQty
        {
            get
            {
                return this._OutFactQty;
            }
            set
            {
                if (this._OutFactQty != value)
                {
                    this._OutFactQty = value;
                }
            }
        }

        /// <summary>
        /// CompleteTotal is stored as given and is not derived from CompleteQTY. The same holds for
        /// NCompleteTotal below.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_CompleteTotal")]
        public decimal? CompleteTotal
        {
            get
            {
                return this._CompleteTotal;
            }
            set
            {
                if (this._CompleteTotal != value)
                {
                    this._CompleteTotal = value;
                }
            }
        }

        /// <summary>
        /// This is the last mapped column. Adding one means adding a backing field and a property
        /// whose Column attribute names that field in Storage, with a DbType that matches the
        /// table.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_NCompleteTotal")]
        public decimal? NCompleteTotal
        {
            get
            {
                return this._NCompleteTotal;
            }
            set
            {
                if (this._NCompleteTotal != value)
                {
                    this._NCompleteTotal = value;
                }
            }
        }
    }
}
