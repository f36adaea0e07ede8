/*
 * Maps two SQL Server tables, dbo.PriceTrack_AskPrice and dbo.PriceTrack_Buy, to plain classes
 * through LINQ to SQL attribute mapping. Both classes declare the same twelve nullable columns, so
 * a query against either table returns rows of the same shape. Each property names its private
 * field in the Storage setting, and LINQ to SQL fills that field directly when it materializes a
 * row. No column is marked as a primary key, so as mapped here a DataContext can read these rows
 * but cannot insert, update or delete them through change tracking.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    #region 询价行情
    /// <summary>
    /// 供应商的询价
    /// </summary>
    [Table(Name = "dbo.PriceTrack_AskPrice")]
    public class PriceTrack_AskPrice
    {
        /// <summary>
        /// Every backing field is nullable (string, int?, decimal?, DateTime?), so a NULL in any
        /// column comes back as null rather than as a default such as 0.
        /// </summary>
        private string _BtypeId;
        private int? _BtypeFlag;
        private string _PtypeId;
        private string _StypeId;
        private int? _UId;
        private int? _CId;
        /// <summary>
        /// The five decimal fields map to Decimal(24,10), which holds 14 digits before the point
        /// and 10 after. For example, SQL Server stores 12.34567890123 as 12.3456789012 after
        /// rounding it to ten places.
        /// </summary>
        private decimal? _Price;
        private decimal? _DiscountRate;
        private decimal? _DiscountPrice;
        private decimal? _Tax;
        private decimal? _TaxPrice;
        /// <summary>
        /// Only LINQ to SQL assigns this field, through the Storage mapping when it reads a row; no
        /// code in this class writes it.
        /// </summary>
        private DateTime? _TrackTime;

        /// <summary>
        /// VarChar(100) is a non-Unicode column of at most 100 characters; the string property
        /// itself does not check length.
        /// </summary>
        [Column(DbType = "VarChar(100)", Storage = "_BtypeId")]
        public string BtypeId
        {
            get { return this._BtypeId; }
            set
            {
                // The equality check only skips reassigning an identical value; the setter raises
                // no change notification and does nothing else.
                if (_BtypeId != value)
                    _BtypeId = value;
            }
        }
        [Column(DbType = "Int", Storage = "_BtypeFlag")]
        public int? BtypeFlag
        {
            get { return this._BtypeFlag; }
            set
            {
                if (_BtypeFlag != value)
                    _BtypeFlag = value;
            }
        }
        [Column(DbType = "VarChar(100)", Storage = "_PtypeId")]
        public string PtypeId
        {
            get { return this._PtypeId; }
            set
            {
                if (_PtypeId != value)
                    _PtypeId = value;
            }
        }
        [Column(DbType = "VarChar(100)", Storage = "_StypeId")]
        public string StypeId
        {
            get { return this._StypeId; }
            set
            {
                if (_StypeId != value)
                    _StypeId = value;
            }
        }
        /// <summary>
        /// UId and CId are nullable Int columns, so an unset value stays null and is not confused
        /// with 0.
        /// </summary>
        [Column(DbType = "Int", Storage = "_UId")]
        public int? UId
        {
            get { return this._UId; }
            set
            {
                if (_UId != value)
                    _UId = value;
            }
        }
        [Column(DbType = "Int", Storage = "_CId")]
        public int? CId
        {
            get { return this._CId; }
            set
            {
                if (_CId != value)
                    _CId = value;
            }
        }
        [Column(DbType = "Decimal(24,10)", Storage = "_Price")]
        public decimal? Price
        {
            get { return this._Price; }
            set
            {
                if (_Price != value)
                    _Price = value;
            }
        }
        /// <summary>
        /// DiscountRate, DiscountPrice, Tax and TaxPrice are stored exactly as given; no property
        /// here derives one of them from Price or from each other.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_DiscountRate")]
        public decimal? DiscountRate
        {
            get { return this._DiscountRate; }
            set
            {
                if (_DiscountRate != value)
                    _DiscountRate = value;
            }
        }
        [Column(DbType = "Decimal(24,10)", Storage = "_DiscountPrice")]
        public decimal? DiscountPrice
        {
            get { return this._DiscountPrice; }
            set
            {
                if (_DiscountPrice != value)
                    _DiscountPrice = value;
            }
        }
        [Column(DbType = "Decimal(24,10)", Storage = "_Tax")]
        public decimal? Tax
        {
            get { return this._Tax; }
            set
            {
                if (_Tax != value)
                    _Tax = value;
            }
        }
        [Column(DbType = "Decimal(24,10)", Storage = "_TaxPrice")]
        public decimal? TaxPrice
        {
            get { return this._TaxPrice; }
            set
            {
                if (_TaxPrice != value)
                    _TaxPrice = value;
            }
        }
        /// <summary>
        /// TrackTime has a getter but no setter. Code can read it on a loaded row but cannot set it
        /// on a new object; its value comes only from the database through the Storage field.
        /// </summary>
        [Column(DbType = "DateTime", Storage = "_TrackTime")]
        public DateTime? TrackTime
        {
            get { return this._TrackTime; }
        }
    }
    #endregion

    #region 进价行情
    /// <summary>
    /// 供应商的报价
    /// </summary>
    [Table(Name = "dbo.PriceTrack_Buy")]
    public class PriceTrack_Buy
    {
        /// <summary>
        /// Declares the same fields and column types as PriceTrack_AskPrice but maps to
        /// dbo.PriceTrack_Buy. The two types share no base class, so rows from one table cannot be
        /// passed where the other type is expected.
        /// </summary>
        private string _BtypeId;
        private int? _BtypeFlag;
        private string _PtypeId;
        private string _StypeId;
        private int? _UId;
        private int? _CId;
        /// <summary>
        /// As in the ask-price class, these decimals map to Decimal(24,10): 14 integer digits and
        /// 10 fractional digits, and SQL Server rounds anything finer.
        /// </summary>
        private decimal? _Price;
        private decimal? _DiscountRate;
        private decimal? _DiscountPrice;
        private decimal? _Tax;
        private decimal? _TaxPrice;
        private DateTime? _TrackTime;

        [Column(DbType = "VarChar(100)", Storage = "_BtypeId")]
        public string BtypeId
        {
            get { return this._BtypeId; }
            set
            {
                if (_BtypeId != value)
                    _BtypeId = value;
            }
        }
        /// <summary>
        /// BtypeFlag maps an Int column to int?, so null and 0 remain distinct values.
        /// </summary>
        [Column(DbType = "Int", Storage = "_BtypeFlag")]
        public int? BtypeFlag
        {
            get { return this._BtypeFlag; }
            set
            {
                if (_BtypeFlag != value)
                    _BtypeFlag = value;
            }
        }
        [Column(DbType = "VarChar(100)", Storage = "_PtypeId")]
        public string PtypeId
        {
            get { return this._PtypeId; }
            set
            {
                if (_PtypeId != value)
                    _PtypeId = value;
            }
        }
        [Column(DbType = "VarChar(100)", Storage = "_StypeId")]
        public string StypeId
        {
            get { return this._StypeId; }
            set
            {
                if (_StypeId != value)
                    _StypeId = value;
            }
        }
        [Column(DbType = "Int", Storage = "_UId")]
        public int? UId
        {
            get { return this._UId; }
            set
            {
                if (_UId != value)
                    _UId = value;
            }
        }
        [Column(DbType = "Int", Storage = "_CId")]
        public int? CId
        {
            get { return this._CId; }
            set
            {
                if (_CId != value)
                    _CId = value;
            }
        }
        /// <summary>
        /// Price is kept separately from DiscountPrice and TaxPrice; none of the three is computed
        /// from the others in this class.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_Price")]
        public decimal? Price
        {
            get { return this._Price; }
            set
            {
                if (_Price != value)
                    _Price = value;
            }
        }
        [Column(DbType = "Decimal(24,10)", Storage = "_DiscountRate")]
        public decimal? DiscountRate
        {
            get { return this._DiscountRate; }
            set
            {
                if (_DiscountRate != value)
                    _DiscountRate = value;
            }
        }
        [Column(DbType = "Decimal(24,10)", Storage = "_DiscountPrice")]
        public decimal? DiscountPrice
        {
            get { return this._DiscountPrice; }
            set
            {
                if (_DiscountPrice != value)
                    _DiscountPrice = value;
            }
        }
        [Column(DbType = "Decimal(24,10)", Storage = "_Tax")]
        public decimal? Tax
        {
            get { return this._Tax; }
            set
            {
                if (_Tax != value)
                    _Tax = value;
            }
        }
        [Column(DbType = "Decimal(24,10)", Storage = "_TaxPrice")]
        public decimal? TaxPrice
        {
            get { return this._TaxPrice; }
            set
            {
                if (_TaxPrice != value)
                    _TaxPrice = value;
            }
        }
        [Column(DbType = "DateTime", Storage = "_TrackTime")]
        public DateTime? TrackTime
        {
            // Read-only here as well: only LINQ to SQL fills _TrackTime, when it loads a row from
            // dbo.PriceTrack_Buy.
            get { return this._TrackTime; }
        }
    }
    #endregion
}
