/*
 * Maps one row of dbo.RetailCombinationBill to an object that a LINQ to SQL DataContext loads,
 * tracks and saves. Each property is backed by the private field named in its Column attribute's
 * Storage. LINQ to SQL reads and writes those fields directly, so setters run only when other code
 * assigns a property. The class implements no change-notification interface, so the DataContext
 * finds edits by comparing each tracked object with a copy of the values it loaded. ID is the only
 * key. Nullable<T> properties pair with nullable columns, non-nullable value types with NOT NULL
 * ones.
 */
namespace EVTAVIA.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Queries over GetTable&lt;RetailCombinationBill&gt;() on a DataContext return one instance
    /// per row. No member carries IsVersion or an UpdateCheck setting, so every column keeps the
    /// default check. An UPDATE or DELETE then matches the row only while all the originally loaded
    /// values are unchanged in the database; otherwise SubmitChanges reports a change conflict.
    /// </summary>
    [Table(Name="dbo.RetailCombinationBill")]
    public class RetailCombinationBill
    {
        /// <summary>
        /// Decimal(10,0) keeps whole numbers of up to ten digits, so 9999999999 is the largest
        /// value the column can hold, and it stores no fractional digits.
        /// </summary>
        private decimal _BillNumberId;

        private System.Nullable<int> _BeforePromoID;

        /// <summary>
        /// The Cur-prefixed fields are written as decimal? while most others spell
        /// System.Nullable&lt;decimal&gt;. Both are the same type, and each maps to a column that
        /// allows NULL.
        /// </summary>
        private decimal? _CurMDiscountPrice;

        private decimal? _CurMSalePrice;

        private decimal? _CurMTaxPrice;

        /// <summary>
        /// Unlike IsGift and IsUnit2, this Int column allows NULL, so code reading IsCombined must
        /// handle a missing value as well as any number.
        /// </summary>
        private System.Nullable<int> _IsCombined;

        /// <summary>
        /// Non-nullable value fields start at 0 on a new instance. Their columns are NOT NULL, so
        /// an insert without an explicit assignment stores 0 rather than failing.
        /// </summary>
        private int _PosId;

        private int _PriceDetailId;

        private int _PriceRuleId;

        /// <summary>
        /// Starts as null on a new instance, but its column is NOT NULL, so PriceSource has to be
        /// assigned before the row is inserted or the database rejects the INSERT.
        /// </summary>
        private string _PriceSource;

        private int _PriceStyle;

        private int _PromoType;

        private System.Nullable<decimal> _TaxTotal;

        private int _ID;

        private string _PtypeId;

        private decimal _Qty;

        private System.Nullable<decimal> _SalePrice;

        /// <summary>
        /// The Storage strings in the Column attributes must match these field names exactly,
        /// including the lowercase of _discount, _total, _pindexid and _comment, or LINQ to SQL
        /// cannot find the field to fill.
        /// </summary>
        private System.Nullable<decimal> _discount;

        private System.Nullable<decimal> _DiscountPrice;

        private System.Nullable<decimal> _total;

        /// <summary>
        /// Only LINQ to SQL fills this field, through the Storage mapping when a row is loaded,
        /// because OutFactoryDate exposes a getter alone. On an instance built in code it stays
        /// null.
        /// </summary>
        private System.Nullable<System.DateTime> _OutFactoryDate;

        private System.Nullable<decimal> _TaxPrice;

        private int _IsUnit2;

        private System.Nullable<decimal> _BackQTY;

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

        private System.Nullable<int> _CargoID;

        private System.Nullable<long> _ItemID;

        private System.Nullable<decimal> _InvoiceQty;

        private System.Nullable<decimal> _InvoiceMoney;

        private System.Nullable<decimal> _NInvoiceMoney;

        private int _IsGift;

        private string _ETypeID;

        private string _pindexid;

        private string _comment;

        /// <summary>
        /// LINQ to SQL creates instances with this parameterless constructor while reading rows.
        /// Every field stays at its default until the loaded column values are written into it.
        /// </summary>
        public RetailCombinationBill()
        { }

        /// <summary>
        /// BillNumberId is not part of the key, so several rows with the same value map to separate
        /// objects distinguished by ID.
        /// </summary>
        [Column(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // The inequality test only skips a write of an equal value. No event or validation
                // runs in either case, so assigning a property simply overwrites its field.
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// The database assigns this value on insert, so LINQ to SQL leaves it out of the INSERT
        /// statement. AutoSync.OnInsert reads it back after every insert, which means a
        /// value set here before submitting is replaced by the stored one.
        /// </summary>
        [Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ID
        {
            // ID is the sole IsPrimaryKey member, so the DataContext caches loaded objects by it.
            // Querying the same row twice in one context returns the same instance, still holding
            // the values first loaded.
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

        /// <summary>
        /// VarChar(50) is a non-Unicode column of at most 50 bytes; Stypeid, NUnitMsg and MUnitMsg
        /// share that width.
        /// </summary>
        [Column(Storage="_PtypeId", DbType="VarChar(50)")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) allows 14 digits before the point and 10 after, up to
        /// 99999999999999.9999999999. Because the column is NOT NULL, Qty is inserted as 0 when
        /// left unassigned.
        /// </summary>
        [Column(Storage="_Qty", DbType="Decimal(24,10) NOT NULL")]
        public decimal Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        [Column(Storage="_SalePrice", DbType="Decimal(24,10)")]
        public decimal? SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                // The comparison on decimal? is lifted. If the field is 5 and null is assigned, 5
                // != null is true and null is stored; if both are null the test is false and
                // nothing changes.
                if ((this._SalePrice != value))
                {
                    this._SalePrice = value;
                }
            }
        }

        /// <summary>
        /// The Column attribute gives no Name, so LINQ to SQL uses the property name as the column
        /// name. Renaming discount, total, pindexid, comment or any other property changes the
        /// column its generated SQL refers to.
        /// </summary>
        [Column(Storage="_discount", DbType="Decimal(24,10)")]
        public decimal? discount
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

        [Column(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
        public decimal? DiscountPrice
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

        [Column(Storage="_total", DbType="Decimal(24,10)")]
        public decimal? total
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

        [Column(Storage="_OutFactoryDate", DbType="DateTime")]
        public System.DateTime? OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
        }

        [Column(Storage="_TaxPrice", DbType="Decimal(24,10)")]
        public decimal? TaxPrice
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

        [Column(Storage="_TaxTotal", DbType="Decimal(24,10)")]
        public decimal? TaxTotal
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

        [Column(Storage="_IsUnit2", DbType="Int NOT NULL")]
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

        [Column(Storage="_BackQTY", DbType="Decimal(24,10)")]
        public decimal? BackQTY
        {
            get
            {
                return this._BackQTY;
            }
            set
            {
                if ((this._BackQTY != value))
                {
                    this._BackQTY = value;
                }
            }
        }

        /// <summary>
        /// Nothing in this class derives SaleTotal, total or TaxTotal from Qty and a price, so
        /// changing Qty or SalePrice leaves every total exactly as it was.
        /// </summary>
        [Column(Storage="_SaleTotal", DbType="Decimal(24,10)")]
        public decimal? SaleTotal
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
        /// Decimal(5,2) keeps two fractional digits and at most three before the point, so 999.99
        /// is the largest value and 13 is held as 13.00.
        /// </summary>
        [Column(Storage="_Tax", DbType="Decimal(5,2)")]
        public decimal? Tax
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

        [Column(Storage="_Stypeid", DbType="VarChar(50)")]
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

        /// <summary>
        /// TaxMoney and the N-, M- and CurM- columns use Decimal(22,10), which allows 12 digits
        /// before the point, two fewer than the Decimal(24,10) columns. For example, 99999999999999
        /// fits Qty but not these.
        /// </summary>
        [Column(Storage="_TaxMoney", DbType="Decimal(22,10)")]
        public decimal? TaxMoney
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

        [Column(Storage="_NSalePrice", DbType="Decimal(22,10)")]
        public decimal? NSalePrice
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

        [Column(Storage="_NSaleTotal", DbType="Decimal(22,10)")]
        public decimal? NSaleTotal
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

        [Column(Storage="_NDiscountPrice", DbType="Decimal(22,10)")]
        public decimal? NDiscountPrice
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

        [Column(Storage="_NTotal", DbType="Decimal(22,10)")]
        public decimal? NTotal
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

        [Column(Storage="_NTaxPrice", DbType="Decimal(22,10)")]
        public decimal? NTaxPrice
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

        [Column(Storage="_NTaxTotal", DbType="Decimal(22,10)")]
        public decimal? NTaxTotal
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

        [Column(Storage="_NTaxMoney", DbType="Decimal(22,10)")]
        public decimal? NTaxMoney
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
        /// UnitID, NUnitID and MUnitID are nullable ints. An unassigned one is inserted as NULL
        /// rather than 0, unlike the NOT NULL int columns.
        /// </summary>
        [Column(Storage="_UnitID", DbType="Int")]
        public int? UnitID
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

        [Column(Storage="_NUnitID", DbType="Int")]
        public int? NUnitID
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

        [Column(Storage="_NQty", DbType="Decimal(22,10)")]
        public decimal? NQty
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
        /// UnitRate is stored as given. No property here multiplies or divides by it, so NQty, MQty
        /// and the prices are not recalculated when it changes.
        /// </summary>
        [Column(Storage="_UnitRate", DbType="Decimal(22,10)")]
        public decimal? UnitRate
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

        [Column(Storage="_NUnitMsg", DbType="VarChar(50)")]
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

        [Column(Storage="_MUnitID", DbType="Int")]
        public int? MUnitID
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

        [Column(Storage="_MQty", DbType="Decimal(22,10)")]
        public decimal? MQty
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

        [Column(Storage="_MUnitRate", DbType="Decimal(22,10)")]
        public decimal? MUnitRate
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

        [Column(Storage="_MUnitMsg", DbType="VarChar(50)")]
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

        [Column(Storage="_MSalePrice", DbType="Decimal(22,10)")]
        public decimal? MSalePrice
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

        [Column(Storage="_MDiscountPrice", DbType="Decimal(22,10)")]
        public decimal? MDiscountPrice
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

        [Column(Storage="_MTaxPrice", DbType="Decimal(22,10)")]
        public decimal? MTaxPrice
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
        /// The CurM prices have their own fields and columns. Setting MSalePrice does not copy into
        /// CurMSalePrice or back, so each value changes only when its own property is assigned.
        /// </summary>
        [Column(Storage="_CurMSalePrice", DbType="Decimal(22,10)")]
        public decimal? CurMSalePrice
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

        [Column(Storage="_CurMDiscountPrice", DbType="Decimal(22,10)")]
        public decimal? CurMDiscountPrice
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

        [Column(Storage="_CurMTaxPrice", DbType="Decimal(22,10)")]
        public decimal? CurMTaxPrice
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

        [Column(Storage="_CargoID", DbType="Int")]
        public int? CargoID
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
        /// long? matches the BigInt column, which takes the full signed 64-bit range, wider than
        /// the Int columns mapped to int? such as CargoID.
        /// </summary>
        [Column(Storage="_ItemID", DbType="BigInt")]
        public long? ItemID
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

        [Column(Storage="_IsCombined", DbType="Int")]
        public int? IsCombined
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

        /// <summary>
        /// InvoiceQty keeps only four fractional digits, unlike the ten of Qty, so a quantity such
        /// as 1.23456 cannot keep its fifth fractional digit here.
        /// </summary>
        [Column(Storage="_InvoiceQty", DbType="Decimal(18,4)")]
        public decimal? InvoiceQty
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

        [Column(Storage="_InvoiceMoney", DbType="Decimal(22,10)")]
        public decimal? InvoiceMoney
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

        [Column(Storage="_NInvoiceMoney", DbType="Decimal(22,10)")]
        public decimal? NInvoiceMoney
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
        /// Mapped as int, not bool, so any integer the column holds comes through unchanged rather
        /// than being reduced to true or false.
        /// </summary>
        [Column(Storage="_IsGift", DbType="Int NOT NULL")]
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

        [Column(Storage="_PosId", DbType="Int NOT NULL")]
        public int PosId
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
        /// BeforePromoID allows NULL. The neighbouring PriceDetailId, PriceRuleId, PriceStyle and
        /// PromoType columns are NOT NULL and are inserted as 0 when left unassigned.
        /// </summary>
        [Column(Storage="_BeforePromoID", DbType="Int")]
        public int? BeforePromoID
        {
            get
            {
                return this._BeforePromoID;
            }
            set
            {
                if ((this._BeforePromoID != value))
                {
                    this._BeforePromoID = value;
                }
            }
        }

        [Column(Storage="_PriceDetailId", DbType="Int NOT NULL")]
        public int PriceDetailId
        {
            get
            {
                return this._PriceDetailId;
            }
            set
            {
                if ((this._PriceDetailId != value))
                {
                    this._PriceDetailId = value;
                }
            }
        }

        [Column(Storage="_PriceRuleId", DbType="Int NOT NULL")]
        public int PriceRuleId
        {
            get
            {
                return this._PriceRuleId;
            }
            set
            {
                if ((this._PriceRuleId != value))
                {
                    this._PriceRuleId = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull=false tells LINQ to SQL the column never yields NULL, matching its NOT NULL
        /// type, and VarChar(500) bounds the stored text at 500 bytes.
        /// </summary>
        [Column(Storage="_PriceSource", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
        public string PriceSource
        {
            get
            {
                return this._PriceSource;
            }
            set
            {
                if ((this._PriceSource != value))
                {
                    this._PriceSource = value;
                }
            }
        }

        [Column(Storage="_PriceStyle", DbType="Int NOT NULL")]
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

        [Column(Storage="_PromoType", DbType="Int NOT NULL")]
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
        /// ETypeID, pindexid and comment are nullable VarChar columns of 200, 300 and 255 bytes.
        /// Left unassigned, they are inserted as NULL.
        /// </summary>
        [Column(Storage="_ETypeID", DbType="VarChar(200)")]
        public string ETypeID
        {
            get
            {
                return this._ETypeID;
            }
            set
            {
                if ((this._ETypeID != value))
                {
                    this._ETypeID = value;
                }
            }
        }

        [Column(Storage="_pindexid", DbType="VarChar(300)")]
        public string pindexid
        {
            get
            {
                return this._pindexid;
            }
            set
            {
                if ((this._pindexid != value))
                {
                    this._pindexid = value;
                }
            }
        }

        [Column(Storage="_comment", DbType="VarChar(255)")]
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
    }
}
