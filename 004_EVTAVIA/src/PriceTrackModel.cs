/*
 * Maps two database tables, dbo.PriceTrack_AskPrice and dbo.PriceTrack_Buy, to plain LINQ to SQL
 * entity classes that share the same twelve columns. Each class holds one private nullable field
 * per column, and the Column attribute's Storage setting tells LINQ to SQL to use that field
 * directly. No calculation or validation happens here, so price, discount and tax values are
 * stored exactly as callers assign them. TrackTime has no setter in either class, so only rows
 * loaded from the database carry a value for it.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// Binds the class to dbo.PriceTrack_AskPrice. None of the Column attributes below sets
    /// IsPrimaryKey, so this class declares no key column for the table.
    /// </summary>
    [Table(Name = "dbo.PriceTrack_AskPrice")]
    public class PriceTrack_AskPrice
    {
        /// <summary>
        /// Every field is nullable and starts as null, so a freshly constructed object holds no
        /// values until properties are assigned or a row is loaded. The Column attributes name
        /// these fields as Storage, so LINQ to SQL fills them directly when reading rows instead of
        /// going through the property setters.
        /// </summary>
        private string _BtypeId;
        private int? _BtypeFlag;
        private string _PtypeId;
        private string _StypeId;
        private int? _UId;
        private int? _CId;
        private decimal? _Price;
        private decimal? _DiscountRate;
        private decimal? _DiscountPrice;
        private decimal? _Tax;
        private decimal? _TaxPrice;
        private System.DateTime? _TrackTime;

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to create an instance for each row it
        /// reads. Because this one does nothing, all columns stay null until set.
        /// </summary>
        public PriceTrack_AskPrice()
        {
        }
        
        /// <summary>
        /// VarChar(100) means a string longer than 100 characters will not fit this column when
        /// written. A null value maps to a database NULL.
        /// </summary>
        [Column(Storage = "_BtypeId", DbType = "VarChar(100)")]
        public string BtypeId
        {
            get
            {
                return this._BtypeId;
            }
            set
            {
                // The string != operator compares contents, not references, so assigning an equal
                // string is skipped. On the nullable properties below, the lifted != treats two
                // nulls as equal and null against a value as different. For example, null to 5
                // assigns, and 5 to 5 does not.
                if ((this._BtypeId != value))
                {
                    this._BtypeId = value;
                }
            }
        }
        
        [Column(Storage = "_BtypeFlag", DbType = "Int")]
        public int? BtypeFlag
        {
            get
            {
                return this._BtypeFlag;
            }
            set
            {
                if ((this._BtypeFlag != value))
                {
                    this._BtypeFlag = value;
                }
            }
        }
        
        [Column(Storage = "_PtypeId", DbType = "VarChar(100)")]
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
        
        [Column(Storage = "_StypeId", DbType = "VarChar(100)")]
        public string StypeId
        {
            get
            {
                return this._StypeId;
            }
            set
            {
                if ((this._StypeId != value))
                {
                    this._StypeId = value;
                }
            }
        }
        
        [Column(Storage = "_UId", DbType = "Int")]
        public int? UId
        {
            get
            {
                return this._UId;
            }
            set
            {
                if ((this._UId != value))
                {
                    this._UId = value;
                }
            }
        }
        
        [Column(Storage = "_CId", DbType = "Int")]
        public int? CId
        {
            get
            {
                return this._CId;
            }
            set
            {
                if ((this._CId != value))
                {
                    this._CId = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(24,10) keeps 10 digits after the point and at most 14 before it. For example,
        /// 12345678901234.5 fits, but a value of 10^14 or more cannot be stored in the column.
        /// </summary>
        [Column(Storage = "_Price", DbType = "Decimal(24,10)")]
        public decimal? Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                if ((this._Price != value))
                {
                    this._Price = value;
                }
            }
        }
        
        [Column(Storage = "_DiscountRate", DbType = "Decimal(24,10)")]
        public decimal? DiscountRate
        {
            get
            {
                return this._DiscountRate;
            }
            set
            {
                if ((this._DiscountRate != value))
                {
                    this._DiscountRate = value;
                }
            }
        }
        
        /// <summary>
        /// DiscountPrice is not derived from Price and DiscountRate anywhere in this class. All
        /// three are independent columns, and callers must keep them consistent themselves.
        /// </summary>
        [Column(Storage = "_DiscountPrice", DbType = "Decimal(24,10)")]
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
        
        [Column(Storage = "_Tax", DbType = "Decimal(24,10)")]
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
        
        /// <summary>
        /// Like DiscountPrice, TaxPrice is stored as given and is never computed from Price and Tax
        /// here.
        /// </summary>
        [Column(Storage = "_TaxPrice", DbType = "Decimal(24,10)")]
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
        /// <summary>
        /// This property has only a getter, so application code cannot assign a time. The value
        /// comes from the database through the _TrackTime storage field when a row is loaded, and
        /// it stays null on objects built in code.
        /// </summary>
        [Column(Storage = "_TrackTime", DbType = "DateTime")]
        public System.DateTime? TrackTime
        {
            get
            {
                return this._TrackTime;
            }
        }
    }
    /// <summary>
    /// Maps to dbo.PriceTrack_Buy with the same column names, database types and property behaviour
    /// as PriceTrack_AskPrice. It has no link to that class, so a change to one table's shape must
    /// be copied here by hand.
    /// </summary>
    [Table(Name = "dbo.PriceTrack_Buy")]
    public class PriceTrack_Buy
    {
        private string _BtypeId;
        private int? _BtypeFlag;
        private string _PtypeId;
        private string _StypeId;
        private int? _UId;
        private int? _CId;
        private decimal? _Price;
        private decimal? _DiscountRate;
        private decimal? _DiscountPrice;
        private decimal? _Tax;
        private decimal? _TaxPrice;
        /// <summary>
        /// As in the other class, this field is reached only through the mapping's Storage setting.
        /// No code in this class writes to it.
        /// </summary>
        private System.DateTime? _TrackTime;

        /// <summary>
        /// Parameterless so LINQ to SQL can construct one object per row returned from
        /// dbo.PriceTrack_Buy.
        /// </summary>
        public PriceTrack_Buy()
        {
        }
        
        [Column(Storage = "_BtypeId", DbType = "VarChar(100)")]
        public string BtypeId
        {
            get
            {
                return this._BtypeId;
            }
            set
            {
                if ((this._BtypeId != value))
                {
                    this._BtypeId = value;
                }
            }
        }
        
        [Column(Storage = "_BtypeFlag", DbType = "Int")]
        public int? BtypeFlag
        {
            get
            {
                return this._BtypeFlag;
            }
            set
            {
                if ((this._BtypeFlag != value))
                {
                    this._BtypeFlag = value;
                }
            }
        }
        
        [Column(Storage = "_PtypeId", DbType = "VarChar(100)")]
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
        
        [Column(Storage = "_StypeId", DbType = "VarChar(100)")]
        public string StypeId
        {
            get
            {
                return this._StypeId;
            }
            set
            {
                if ((this._StypeId != value))
                {
                    this._StypeId = value;
                }
            }
        }
        
        [Column(Storage = "_UId", DbType = "Int")]
        public int? UId
        {
            get
            {
                return this._UId;
            }
            set
            {
                if ((this._UId != value))
                {
                    this._UId = value;
                }
            }
        }
        
        [Column(Storage = "_CId", DbType = "Int")]
        public int? CId
        {
            get
            {
                return this._CId;
            }
            set
            {
                if ((this._CId != value))
                {
                    this._CId = value;
                }
            }
        }
        
        /// <summary>
        /// Same Decimal(24,10) limits as the other class: up to 14 integer digits and 10 fractional
        /// digits.
        /// </summary>
        [Column(Storage = "_Price", DbType = "Decimal(24,10)")]
        public decimal? Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                if ((this._Price != value))
                {
                    this._Price = value;
                }
            }
        }
        
        [Column(Storage = "_DiscountRate", DbType = "Decimal(24,10)")]
        public decimal? DiscountRate
        {
            get
            {
                return this._DiscountRate;
            }
            set
            {
                if ((this._DiscountRate != value))
                {
                    this._DiscountRate = value;
                }
            }
        }
        
        [Column(Storage = "_DiscountPrice", DbType = "Decimal(24,10)")]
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
        
        [Column(Storage = "_Tax", DbType = "Decimal(24,10)")]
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
        
        [Column(Storage = "_TaxPrice", DbType = "Decimal(24,10)")]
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
        /// <summary>
        /// System.Nullable&lt;System.DateTime&gt; is the same type as DateTime? in the other class.
        /// As there, the property is read-only and is filled only from loaded rows.
        /// </summary>
        [Column(Storage = "_TrackTime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> TrackTime
        {
            get
            {
                return this._TrackTime;
            }
        }
    }
}
