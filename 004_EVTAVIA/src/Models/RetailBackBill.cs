/*
 * Maps one row of the dbo.RetailBackBill table to an object for LINQ to SQL, using the attributes
 * from System.Data.Linq.Mapping. Each private field holds one column value. The Column attribute
 * on the matching property names that field as Storage, so LINQ to SQL reads and writes the fields
 * directly when it loads or saves a row, skipping the property setters. Application code goes
 * through the properties, whose setters store a value only when it differs from the current one
 * and raise no change events. Null in a Nullable<T> or string field stands for SQL NULL, while the
 * NOT NULL columns use plain value types that start at zero on a new object.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.RetailBackBill")]
    public partial class RetailBackBill
    {

        /// <summary>
        /// As a non-nullable decimal this starts at 0 on a new object, so a row inserted without
        /// setting BillNumberId is saved with 0, never NULL.
        /// </summary>
        private decimal _BillNumberId;

        private string _PtypeId;

        /// <summary>
        /// Like every Nullable&lt;decimal&gt; field here, this starts as null, and LINQ to SQL
        /// saves null as SQL NULL. Reading .Value from the property before a value is assigned or
        /// loaded throws InvalidOperationException, so callers should test HasValue or use
        /// GetValueOrDefault.
        /// </summary>
        private System.Nullable<decimal> _Qty;

        private System.Nullable<decimal> _SalePrice;

        private System.Nullable<decimal> _discount;

        private System.Nullable<decimal> _DiscountPrice;

        private System.Nullable<decimal> _costprice;

        /// <summary>
        /// String fields start as null and are saved as SQL NULL until something is assigned;
        /// nothing in this class trims, pads or checks their length before a save.
        /// </summary>
        private string _jobnumber;

        private System.Nullable<int> _goodsno;

        private System.Nullable<decimal> _total;

        /// <summary>
        /// Only LINQ to SQL, through the Storage mapping, or code inside this class can write this
        /// field, because OutFactoryDate has no setter. A new object therefore inserts NULL here
        /// unless the field is set from within the class.
        /// </summary>
        private System.Nullable<System.DateTime> _OutFactoryDate;

        private System.Nullable<decimal> _TaxPrice;

        private System.Nullable<decimal> _TaxTotal;

        private string _comment;
        
        private System.Nullable<int> _TeamNo;

        /// <summary>
        /// Stays 0 on a new object until the row is inserted and LINQ to SQL copies the identity
        /// value the database produced back into it.
        /// </summary>
        private int _ID;

        private System.Nullable<int> _TeamNO1;

        /// <summary>
        /// Of the int fields, this one together with _IsGift, _PriceStyle and _PromoType maps to an
        /// Int NOT NULL column without being database-generated. Each starts at 0, so a new row
        /// gets 0 in these columns unless its property is set before the insert.
        /// </summary>
        private int _IsUnit2;

        /// <summary>
        /// Backs the only VarChar(MAX) column here, which can hold up to 2^31-1 bytes, so unlike
        /// the other text columns it has no small fixed length limit.
        /// </summary>
        private string _Serial;

        private System.Nullable<decimal> _InputCostPrice;

        private System.Nullable<int> _GoodsOrder;

        private string _GoodsNumber;

        /// <summary>
        /// Dates kept as strings: both this field and _ValidDate hold whatever text is assigned,
        /// with no DateTime conversion anywhere in the class.
        /// </summary>
        private string _ProduceDate;

        private string _ValidDate;

        private string _GoodsBTypeID;

        private System.Nullable<decimal> _GoodsCostPrice;

        private System.Nullable<decimal> _GoodsCostTotal;

        private System.Nullable<int> _HandZeroCost;

        private System.Nullable<decimal> _SaleTotal;

        private System.Nullable<decimal> _Tax;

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

        /// <summary>
        /// The only 64-bit integer field, matching the BigInt column; its range is
        /// -9,223,372,036,854,775,808 to 9,223,372,036,854,775,807, the same as C# long.
        /// </summary>
        private System.Nullable<long> _ItemID;

        private System.Nullable<int> _IsCombined;

        private System.Nullable<decimal> _InvoiceQty;

        private System.Nullable<decimal> _InvoiceMoney;

        private System.Nullable<decimal> _NInvoiceMoney;

        private int _IsGift;

        private System.Nullable<decimal> _OldBillNumberId;

        private System.Nullable<decimal> _OldId;

        private System.Nullable<decimal> _CompleteQty;

        private System.Nullable<int> _PosId;

        private System.Nullable<decimal> _ReferPrice;

        private int _PriceStyle;

        private int _PromoType;

        private System.Nullable<int> _ShowOrder;

        private System.Nullable<decimal> _InflowQty;

        private System.Nullable<decimal> _InFactQty;

        private string _ETypeID;

        /// <summary>
        /// LINQ to SQL also calls this parameterless constructor when it materializes a queried
        /// row, before it fills the fields, so the construction step runs for loaded objects as
        /// well as for objects created in code.
        /// </summary>
        public RetailBackBill()
        {
            // This is the only construction step, so when it runs every field still holds its
            // default: null for strings and Nullable<T>, 0 for the plain int and decimal fields.
            OnCreated();
        }

        /// <summary>
        /// Decimal(10,0) has scale 0 and precision 10, so the column holds only whole numbers of up
        /// to ten digits. For example 9999999999 fits, but 12345678901 overflows the column when
        /// the row is saved.
        /// </summary>
        [Column(DbType = "Decimal(10,0) NOT NULL", Storage = "_BillNumberId")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // The inequality check only skips a write of an identical value. No notification
                // or other work follows either way, so every setter in this class amounts to a
                // plain assignment.
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// VarChar(50) holds at most 50 bytes of non-Unicode text. SQL Server rejects a longer
        /// value with a truncation error on insert or update, and characters outside the column's
        /// code page may not survive a save and reload.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_PtypeId")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                // For strings, != compares contents rather than references, so assigning a
                // different string instance with the same characters counts as no change. Two
                // nulls also compare equal.
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) keeps 10 digits after the point and 14 before it, so the largest
        /// magnitude that fits is 99,999,999,999,999.9999999999. A value such as 2.5 comes back as
        /// 2.5000000000, and a whole part of 15 digits overflows the column on save.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_Qty")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // The lifted != on Nullable<decimal> treats null and null as equal, so no write
                // happens. Null and 0 compare as unequal, so setting 0 over null stores 0.
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        /// <summary>
        /// C# decimal carries up to 28 fractional digits, so a computed price like 10m / 3m =
        /// 3.3333333333333333333333333333 holds more digits than the column keeps; after a save and
        /// reload only ten digits after the point remain.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_SalePrice")]
        public System.Nullable<decimal> SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                if ((this._SalePrice != value))
                {
                    this._SalePrice = value;
                }
            }
        }

        /// <summary>
        /// Nothing here links discount, SalePrice and DiscountPrice. Each is stored exactly as
        /// assigned, so any relation between them has to be kept by whatever code fills them.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_discount")]
        public System.Nullable<decimal> discount
        {
            get
            {
                return this._discount;
            }
            set
            {
                if ((this._discount != value))
                {
                    this._discount = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_DiscountPrice")]
        public System.Nullable<decimal> DiscountPrice
        {
            get
            {
                return this._DiscountPrice;
            }
            set
            {
                if ((this._DiscountPrice != value))
                {
                    this._DiscountPrice = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_costprice")]
        public System.Nullable<decimal> costprice
        {
            get
            {
                return this._costprice;
            }
            set
            {
                if ((this._costprice != value))
                {
                    this._costprice = value;
                }
            }
        }

        /// <summary>
        /// At VarChar(20), this is the shortest text limit in the class, so a 21-byte value is
        /// rejected on save even though the property accepts it.
        /// </summary>
        [Column(DbType = "VarChar(20)", Storage = "_jobnumber")]
        public string jobnumber
        {
            get
            {
                return this._jobnumber;
            }
            set
            {
                if ((this._jobnumber != value))
                {
                    this._jobnumber = value;
                }
            }
        }

        /// <summary>
        /// Int is a 32-bit column matching C# int, so every value the property accepts fits and no
        /// conversion is needed.
        /// </summary>
        [Column(DbType = "Int", Storage = "_goodsno")]
        public System.Nullable<int> goodsno
        {
            get
            {
                return this._goodsno;
            }
            set
            {
                if ((this._goodsno != value))
                {
                    this._goodsno = value;
                }
            }
        }

        /// <summary>
        /// The stored total is not computed from a quantity and a price here. Setting Qty to 3 and
        /// DiscountPrice to 2.5 leaves total at whatever was assigned, not 7.5.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_total")]
        public System.Nullable<decimal> total
        {
            get
            {
                return this._total;
            }
            set
            {
                if ((this._total != value))
                {
                    this._total = value;
                }
            }
        }

        /// <summary>
        /// Read-only from outside because only a getter exists. Queries still fill it through
        /// Storage, and inserts and updates write the current field value.
        /// </summary>
        [Column(DbType = "DateTime", Storage = "_OutFactoryDate")]
        public System.Nullable<System.DateTime> OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_TaxPrice")]
        public System.Nullable<decimal> TaxPrice
        {
            get
            {
                return this._TaxPrice;
            }
            set
            {
                if ((this._TaxPrice != value))
                {
                    this._TaxPrice = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_TaxTotal")]
        public System.Nullable<decimal> TaxTotal
        {
            get
            {
                return this._TaxTotal;
            }
            set
            {
                if ((this._TaxTotal != value))
                {
                    this._TaxTotal = value;
                }
            }
        }

        /// <summary>
        /// VarChar(255): the same byte limit and non-Unicode storage rules as the other
        /// fixed-length text columns, at a larger size.
        /// </summary>
        [Column(DbType = "VarChar(255)", Storage = "_comment")]
        public string comment
        {
            get
            {
                return this._comment;
            }
            set
            {
                if ((this._comment != value))
                {
                    this._comment = value;
                }
            }
        }

        /// <summary>
        /// TeamNo and TeamNO1 are separate columns with separate fields. C# treats the names as
        /// distinct, so assigning one never changes the other.
        /// </summary>
        [Column(DbType = "Int", Storage = "_TeamNo")]
        public System.Nullable<int> TeamNo
        {
            get
            {
                return this._TeamNo;
            }
            set
            {
                if ((this._TeamNo != value))
                {
                    this._TeamNo = value;
                }
            }
        }

        /// <summary>
        /// IsDbGenerated makes LINQ to SQL leave this column out of INSERT statements so the
        /// identity supplies it. AutoSync.Always makes it read the value back after both insert and
        /// update, overwriting _ID through Storage, so a value set in code before an insert does
        /// not reach the database.
        /// </summary>
        [Column(DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true, AutoSync = AutoSync.Always, Storage = "_ID")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_TeamNO1")]
        public System.Nullable<int> TeamNO1
        {
            get
            {
                return this._TeamNO1;
            }
            set
            {
                if ((this._TeamNO1 != value))
                {
                    this._TeamNO1 = value;
                }
            }
        }

        /// <summary>
        /// Nothing in this class limits the range of this column; any int the caller assigns is
        /// saved as-is.
        /// </summary>
        [Column(DbType = "Int NOT NULL", Storage = "_IsUnit2")]
        public int IsUnit2
        {
            get
            {
                return this._IsUnit2;
            }
            set
            {
                if ((this._IsUnit2 != value))
                {
                    this._IsUnit2 = value;
                }
            }
        }

        [Column(DbType = "VarChar(MAX)", Storage = "_Serial")]
        public string Serial
        {
            get
            {
                return this._Serial;
            }
            set
            {
                if ((this._Serial != value))
                {
                    this._Serial = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_InputCostPrice")]
        public System.Nullable<decimal> InputCostPrice
        {
            get
            {
                return this._InputCostPrice;
            }
            set
            {
                if ((this._InputCostPrice != value))
                {
                    this._InputCostPrice = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_GoodsOrder")]
        public System.Nullable<int> GoodsOrder
        {
            get
            {
                return this._GoodsOrder;
            }
            set
            {
                if ((this._GoodsOrder != value))
                {
                    this._GoodsOrder = value;
                }
            }
        }

        /// <summary>
        /// VarChar(100) allows twice the length of the VarChar(50) columns, but the same rule
        /// holds: a value over 100 bytes is rejected on save rather than cut short.
        /// </summary>
        [Column(DbType = "VarChar(100)", Storage = "_GoodsNumber")]
        public string GoodsNumber
        {
            get
            {
                return this._GoodsNumber;
            }
            set
            {
                if ((this._GoodsNumber != value))
                {
                    this._GoodsNumber = value;
                }
            }
        }

        /// <summary>
        /// Stored as text, not as a date. No parsing or format check happens here, and ordering or
        /// comparing this column in SQL compares characters, not points in time.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_ProduceDate")]
        public string ProduceDate
        {
            get
            {
                return this._ProduceDate;
            }
            set
            {
                if ((this._ProduceDate != value))
                {
                    this._ProduceDate = value;
                }
            }
        }

        /// <summary>
        /// Uses the same text storage as ProduceDate, so any date comparison with ValidDate needs
        /// the caller to parse the string first.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_ValidDate")]
        public string ValidDate
        {
            get
            {
                return this._ValidDate;
            }
            set
            {
                if ((this._ValidDate != value))
                {
                    this._ValidDate = value;
                }
            }
        }

        [Column(DbType = "VarChar(50)", Storage = "_GoodsBTypeID")]
        public string GoodsBTypeID
        {
            get
            {
                return this._GoodsBTypeID;
            }
            set
            {
                if ((this._GoodsBTypeID != value))
                {
                    this._GoodsBTypeID = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_GoodsCostPrice")]
        public System.Nullable<decimal> GoodsCostPrice
        {
            get
            {
                return this._GoodsCostPrice;
            }
            set
            {
                if ((this._GoodsCostPrice != value))
                {
                    this._GoodsCostPrice = value;
                }
            }
        }

        /// <summary>
        /// Like total, this is a stored figure and not a product: GoodsCostPrice multiplied by a
        /// quantity is never written into it automatically.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_GoodsCostTotal")]
        public System.Nullable<decimal> GoodsCostTotal
        {
            get
            {
                return this._GoodsCostTotal;
            }
            set
            {
                if ((this._GoodsCostTotal != value))
                {
                    this._GoodsCostTotal = value;
                }
            }
        }

        /// <summary>
        /// Nullable int with three kinds of state: null, 0 and any other value. The setter's check
        /// treats null and 0 as different, so switching between them is stored.
        /// </summary>
        [Column(DbType = "Int", Storage = "_HandZeroCost")]
        public System.Nullable<int> HandZeroCost
        {
            get
            {
                return this._HandZeroCost;
            }
            set
            {
                if ((this._HandZeroCost != value))
                {
                    this._HandZeroCost = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_SaleTotal")]
        public System.Nullable<decimal> SaleTotal
        {
            get
            {
                return this._SaleTotal;
            }
            set
            {
                if ((this._SaleTotal != value))
                {
                    this._SaleTotal = value;
                }
            }
        }

        /// <summary>
        /// No tax arithmetic happens in this class. Tax, TaxPrice, TaxTotal and TaxMoney are each
        /// saved exactly as assigned, so setting Tax does not change TaxMoney or TaxTotal.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_Tax")]
        public System.Nullable<decimal> Tax
        {
            get
            {
                return this._Tax;
            }
            set
            {
                if ((this._Tax != value))
                {
                    this._Tax = value;
                }
            }
        }

        [Column(DbType = "VarChar(50)", Storage = "_Stypeid")]
        public string Stypeid
        {
            get
            {
                return this._Stypeid;
            }
            set
            {
                if ((this._Stypeid != value))
                {
                    this._Stypeid = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_TaxMoney")]
        public System.Nullable<decimal> TaxMoney
        {
            get
            {
                return this._TaxMoney;
            }
            set
            {
                if ((this._TaxMoney != value))
                {
                    this._TaxMoney = value;
                }
            }
        }

        /// <summary>
        /// The N-prefixed columns share the Decimal(24,10) mapping of their unprefixed
        /// counterparts, but nothing keeps the pairs in step; setting SalePrice leaves NSalePrice
        /// unchanged, and the same holds for each other pair.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_NSalePrice")]
        public System.Nullable<decimal> NSalePrice
        {
            get
            {
                return this._NSalePrice;
            }
            set
            {
                if ((this._NSalePrice != value))
                {
                    this._NSalePrice = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_NSaleTotal")]
        public System.Nullable<decimal> NSaleTotal
        {
            get
            {
                return this._NSaleTotal;
            }
            set
            {
                if ((this._NSaleTotal != value))
                {
                    this._NSaleTotal = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_NDiscountPrice")]
        public System.Nullable<decimal> NDiscountPrice
        {
            get
            {
                return this._NDiscountPrice;
            }
            set
            {
                if ((this._NDiscountPrice != value))
                {
                    this._NDiscountPrice = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_NTotal")]
        public System.Nullable<decimal> NTotal
        {
            get
            {
                return this._NTotal;
            }
            set
            {
                if ((this._NTotal != value))
                {
                    this._NTotal = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_NTaxPrice")]
        public System.Nullable<decimal> NTaxPrice
        {
            get
            {
                return this._NTaxPrice;
            }
            set
            {
                if ((this._NTaxPrice != value))
                {
                    this._NTaxPrice = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_NTaxTotal")]
        public System.Nullable<decimal> NTaxTotal
        {
            get
            {
                return this._NTaxTotal;
            }
            set
            {
                if ((this._NTaxTotal != value))
                {
                    this._NTaxTotal = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_NTaxMoney")]
        public System.Nullable<decimal> NTaxMoney
        {
            get
            {
                return this._NTaxMoney;
            }
            set
            {
                if ((this._NTaxMoney != value))
                {
                    this._NTaxMoney = value;
                }
            }
        }

        /// <summary>
        /// UnitID, NUnitID and MUnitID are three independent nullable ints. Nothing here checks
        /// that they refer to existing rows or differ from one another.
        /// </summary>
        [Column(DbType = "Int", Storage = "_UnitID")]
        public System.Nullable<int> UnitID
        {
            get
            {
                return this._UnitID;
            }
            set
            {
                if ((this._UnitID != value))
                {
                    this._UnitID = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_NUnitID")]
        public System.Nullable<int> NUnitID
        {
            get
            {
                return this._NUnitID;
            }
            set
            {
                if ((this._NUnitID != value))
                {
                    this._NUnitID = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_NQty")]
        public System.Nullable<decimal> NQty
        {
            get
            {
                return this._NQty;
            }
            set
            {
                if ((this._NQty != value))
                {
                    this._NQty = value;
                }
            }
        }

        /// <summary>
        /// The class only stores this rate and never applies it. With Qty 12 and UnitRate 6, NQty
        /// keeps whatever was assigned to it and is not set to 2 or 72.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_UnitRate")]
        public System.Nullable<decimal> UnitRate
        {
            get
            {
                return this._UnitRate;
            }
            set
            {
                if ((this._UnitRate != value))
                {
                    this._UnitRate = value;
                }
            }
        }

        /// <summary>
        /// Text next to the unit and rate values, but not built from them here; it stays as
        /// assigned, under the same 50-byte limit as the other VarChar(50) columns.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_NUnitMsg")]
        public string NUnitMsg
        {
            get
            {
                return this._NUnitMsg;
            }
            set
            {
                if ((this._NUnitMsg != value))
                {
                    this._NUnitMsg = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_MUnitID")]
        public System.Nullable<int> MUnitID
        {
            get
            {
                return this._MUnitID;
            }
            set
            {
                if ((this._MUnitID != value))
                {
                    this._MUnitID = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_MQty")]
        public System.Nullable<decimal> MQty
        {
            get
            {
                return this._MQty;
            }
            set
            {
                if ((this._MQty != value))
                {
                    this._MQty = value;
                }
            }
        }

        /// <summary>
        /// Like UnitRate, only stored: MQty is not recalculated from Qty and this rate when either
        /// one changes.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_MUnitRate")]
        public System.Nullable<decimal> MUnitRate
        {
            get
            {
                return this._MUnitRate;
            }
            set
            {
                if ((this._MUnitRate != value))
                {
                    this._MUnitRate = value;
                }
            }
        }

        [Column(DbType = "VarChar(50)", Storage = "_MUnitMsg")]
        public string MUnitMsg
        {
            get
            {
                return this._MUnitMsg;
            }
            set
            {
                if ((this._MUnitMsg != value))
                {
                    this._MUnitMsg = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_MSalePrice")]
        public System.Nullable<decimal> MSalePrice
        {
            get
            {
                return this._MSalePrice;
            }
            set
            {
                if ((this._MSalePrice != value))
                {
                    this._MSalePrice = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_MDiscountPrice")]
        public System.Nullable<decimal> MDiscountPrice
        {
            get
            {
                return this._MDiscountPrice;
            }
            set
            {
                if ((this._MDiscountPrice != value))
                {
                    this._MDiscountPrice = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_MTaxPrice")]
        public System.Nullable<decimal> MTaxPrice
        {
            get
            {
                return this._MTaxPrice;
            }
            set
            {
                if ((this._MTaxPrice != value))
                {
                    this._MTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// The CurM columns have their own fields, apart from the M columns with the same suffix,
        /// so updating MSalePrice leaves CurMSalePrice as it was, and the reverse.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_CurMSalePrice")]
        public System.Nullable<decimal> CurMSalePrice
        {
            get
            {
                return this._CurMSalePrice;
            }
            set
            {
                if ((this._CurMSalePrice != value))
                {
                    this._CurMSalePrice = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_CurMDiscountPrice")]
        public System.Nullable<decimal> CurMDiscountPrice
        {
            get
            {
                return this._CurMDiscountPrice;
            }
            set
            {
                if ((this._CurMDiscountPrice != value))
                {
                    this._CurMDiscountPrice = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_CurMTaxPrice")]
        public System.Nullable<decimal> CurMTaxPrice
        {
            get
            {
                return this._CurMTaxPrice;
            }
            set
            {
                if ((this._CurMTaxPrice != value))
                {
                    this._CurMTaxPrice = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_CargoID")]
        public System.Nullable<int> CargoID
        {
            get
            {
                return this._CargoID;
            }
            set
            {
                if ((this._CargoID != value))
                {
                    this._CargoID = value;
                }
            }
        }

        /// <summary>
        /// BigInt maps to long. A value above int's 2,147,483,647 fits here but would overflow if
        /// copied into any of the Int columns in this class.
        /// </summary>
        [Column(DbType = "BigInt", Storage = "_ItemID")]
        public System.Nullable<long> ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                if ((this._ItemID != value))
                {
                    this._ItemID = value;
                }
            }
        }

        /// <summary>
        /// Nullable, unlike the Int NOT NULL columns; a new object saves NULL here rather than 0
        /// unless a value is assigned.
        /// </summary>
        [Column(DbType = "Int", Storage = "_IsCombined")]
        public System.Nullable<int> IsCombined
        {
            get
            {
                return this._IsCombined;
            }
            set
            {
                if ((this._IsCombined != value))
                {
                    this._IsCombined = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_InvoiceQty")]
        public System.Nullable<decimal> InvoiceQty
        {
            get
            {
                return this._InvoiceQty;
            }
            set
            {
                if ((this._InvoiceQty != value))
                {
                    this._InvoiceQty = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_InvoiceMoney")]
        public System.Nullable<decimal> InvoiceMoney
        {
            get
            {
                return this._InvoiceMoney;
            }
            set
            {
                if ((this._InvoiceMoney != value))
                {
                    this._InvoiceMoney = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_NInvoiceMoney")]
        public System.Nullable<decimal> NInvoiceMoney
        {
            get
            {
                return this._NInvoiceMoney;
            }
            set
            {
                if ((this._NInvoiceMoney != value))
                {
                    this._NInvoiceMoney = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL, so a new row is saved with 0 here unless the property is set first.
        /// </summary>
        [Column(DbType = "Int NOT NULL", Storage = "_IsGift")]
        public int IsGift
        {
            get
            {
                return this._IsGift;
            }
            set
            {
                if ((this._IsGift != value))
                {
                    this._IsGift = value;
                }
            }
        }

        /// <summary>
        /// Decimal(18,0) is wider than BillNumberId's Decimal(10,0). Every BillNumberId value fits
        /// here, but not the other way round: 12345678901 fits this column yet overflows
        /// BillNumberId.
        /// </summary>
        [Column(DbType = "Decimal(18,0)", Storage = "_OldBillNumberId")]
        public System.Nullable<decimal> OldBillNumberId
        {
            get
            {
                return this._OldBillNumberId;
            }
            set
            {
                if ((this._OldBillNumberId != value))
                {
                    this._OldBillNumberId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(18,0) holds whole numbers far beyond the Int range of ID, so any ID fits here.
        /// Converting an OldId above 2,147,483,647 back to int throws OverflowException in a
        /// checked cast or with Convert.ToInt32.
        /// </summary>
        [Column(DbType = "Decimal(18,0)", Storage = "_OldId")]
        public System.Nullable<decimal> OldId
        {
            get
            {
                return this._OldId;
            }
            set
            {
                if ((this._OldId != value))
                {
                    this._OldId = value;
                }
            }
        }

        /// <summary>
        /// Stored independently of Qty: nothing here stops CompleteQty from exceeding Qty or from
        /// being negative.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_CompleteQty")]
        public System.Nullable<decimal> CompleteQty
        {
            get
            {
                return this._CompleteQty;
            }
            set
            {
                if ((this._CompleteQty != value))
                {
                    this._CompleteQty = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_PosId")]
        public System.Nullable<int> PosId
        {
            get
            {
                return this._PosId;
            }
            set
            {
                if ((this._PosId != value))
                {
                    this._PosId = value;
                }
            }
        }

        /// <summary>
        /// Another Decimal(24,10) column kept as assigned; it is not compared with or derived from
        /// SalePrice here.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_ReferPrice")]
        public System.Nullable<decimal> ReferPrice
        {
            get
            {
                return this._ReferPrice;
            }
            set
            {
                if ((this._ReferPrice != value))
                {
                    this._ReferPrice = value;
                }
            }
        }

        /// <summary>
        /// PriceStyle and PromoType both default to 0 on a new object and accept any int; no list
        /// of allowed values exists in this class.
        /// </summary>
        [Column(DbType = "Int NOT NULL", Storage = "_PriceStyle")]
        public int PriceStyle
        {
            get
            {
                return this._PriceStyle;
            }
            set
            {
                if ((this._PriceStyle != value))
                {
                    this._PriceStyle = value;
                }
            }
        }

        [Column(DbType = "Int NOT NULL", Storage = "_PromoType")]
        public int PromoType
        {
            get
            {
                return this._PromoType;
            }
            set
            {
                if ((this._PromoType != value))
                {
                    this._PromoType = value;
                }
            }
        }

        /// <summary>
        /// Nullable int. When SQL Server sorts ascending on this column, NULL values come before
        /// all numbers, so rows left unset appear first.
        /// </summary>
        [Column(DbType = "Int", Storage = "_ShowOrder")]
        public System.Nullable<int> ShowOrder
        {
            get
            {
                return this._ShowOrder;
            }
            set
            {
                if ((this._ShowOrder != value))
                {
                    this._ShowOrder = value;
                }
            }
        }

        /// <summary>
        /// InflowQty and InFactQty are not derived from Qty or CompleteQty; each keeps exactly what
        /// was assigned or loaded.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_InflowQty")]
        public System.Nullable<decimal> InflowQty
        {
            get
            {
                return this._InflowQty;
            }
            set
            {
                if ((this._InflowQty != value))
                {
                    this._InflowQty = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_InFactQty")]
        public System.Nullable<decimal> InFactQty
        {
            get
            {
                return this._InFactQty;
            }
            set
            {
                if ((this._InFactQty != value))
                {
                    this._InFactQty = value;
                }
            }
        }

        /// <summary>
        /// Backs the last VarChar(50) text column, with the same null-as-SQL-NULL and 50-byte rules
        /// as the other text fields.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_ETypeID")]
        public string ETypeID
        {
            get
            {
                return this._ETypeID;
            }
            set
            {
                // As with every setter in this class, the comparison only avoids rewriting an
                // identical value; nothing else happens when the value changes.
                if ((this._ETypeID != value))
                {
                    this._ETypeID = value;
                }
            }
        }
    }
}
