/*
 * Maps two SQL Server tables, dbo.PriceTrack_Sale and dbo.PriceTrack_SaleOrder, to row classes for
 * System.Data.Linq, one class per table with identical columns and types. A DataContext reads each
 * mapped column into the private field named by the Column attribute's Storage setting, so rows
 * arrive without going through the property setters. Both classes hold only data, with no key,
 * relation, change event or logic, and each exposes the same twelve column properties.
 */
namespace EVTAVIA {
    using System;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;

    /// <summary>
    /// The Table attribute binds this class to dbo.PriceTrack_Sale; no Column here sets
    /// IsPrimaryKey, so LINQ to SQL has no key with which to give these rows an identity.
    /// </summary>
    [Table(Name="dbo.PriceTrack_Sale")]
    public class PriceTrack_Sale
    {
        /// <summary>
        /// These backing fields are what LINQ to SQL writes when it materializes a row, because
        /// each Column names one of them as its Storage; a field the row leaves unset stays null,
        /// matching SQL NULL.
        /// </summary>
        private string _BtypeId;
        private System.Nullable<int> _BtypeFlag;
        private string _PtypeId;
        private string _StypeId;
        private System.Nullable<int> _UId;
        private System.Nullable<int> _CId;
        private System.Nullable<decimal> _Price;
        private System.Nullable<decimal> _DiscountRate;
        private System.Nullable<decimal> _DiscountPrice;
        private System.Nullable<decimal> _Tax;
        private System.Nullable<decimal> _TaxPrice;
        private System.Nullable<System.DateTime> _TrackTime;
        public PriceTrack_Sale() { }
        /// <summary>
        /// VarChar(100) holds up to 100 single-byte characters; the setter's != is string value
        /// comparison, so assigning an equal string leaves the field untouched.
        /// </summary>
        [Column(DbType="VarChar(100)", Storage="_BtypeId")]
        public string BtypeId {
            get {
                return this._BtypeId;
            }
            set {
                if (this._BtypeId != value) { this._BtypeId = value; }
            }
        }
        [Column(DbType="Int", Storage="_BtypeFlag")]
        public System.Nullable<int> BtypeFlag {
            get {
                return this._BtypeFlag;
            }
            set {
                // Lifted != on Nullable<int> treats two nulls as equal and null versus 0 as
                // different, so setting null over null skips the write while setting 0 over null
                // stores 0.
                if (this._BtypeFlag != value) this._BtypeFlag = value;
            }
        }
        [Column(DbType="VarChar(100)", Storage="_PtypeId")]
        public string PtypeId {
            get {
                return this._PtypeId;
            }
            set {
                if (this._PtypeId != value) { this._PtypeId = value; }
            }
        }
        [Column(DbType="VarChar(100)", Storage="_StypeId")]
        public string StypeId {
            get {
                return this._StypeId;
            }
            set {
                if (this._StypeId != value) { this._StypeId = value; }
            }
        }
        [Column(DbType="Int", Storage="_UId")]
        public System.Nullable<int> UId {
            get {
                return this._UId;
            }
            set {
                if (this._UId != value) this._UId = value;
            }
        }
        [Column(DbType="Int", Storage="_CId")]
        public System.Nullable<int> CId {
            get {
                return this._CId;
            }
            set {
                if (this._CId != value) this._CId = value;
            }
        }
        /// <summary>
        /// Decimal(24,10) keeps 10 digits after the point and 14 before it, so 12345678901234.5
        /// fits but a value of 10^14 or more does not; the size is declared only for the mapping
        /// and the setter checks no range.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_Price")]
        public System.Nullable<decimal> Price {
            get {
                return this._Price;
            }
            set {
                if (this._Price != value) this._Price = value;
            }
        }
        [Column(DbType="Decimal(24,10)", Storage="_DiscountRate")]
        public System.Nullable<decimal> DiscountRate {
            get {
                return this._DiscountRate;
            }
            set {
                if (this._DiscountRate != value) this._DiscountRate = value;
            }
        }
        [Column(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
        public System.Nullable<decimal> DiscountPrice {
            get {
                return this._DiscountPrice;
            }
            set {
                if (this._DiscountPrice != value) this._DiscountPrice = value;
            }
        }
        [Column(DbType="Decimal(24,10)", Storage="_Tax")]
        public System.Nullable<decimal> Tax {
            get {
                return this._Tax;
            }
            set {
                if (this._Tax != value) this._Tax = value;
            }
        }
        [Column(DbType="Decimal(24,10)", Storage="_TaxPrice")]
        public System.Nullable<decimal> TaxPrice {
            get {
                return this._TaxPrice;
            }
            set {
                if (this._TaxPrice != value) this._TaxPrice = value;
            }
        }
        /// <summary>
        /// TrackTime has no setter, so code can read it but not assign it; a query still fills it
        /// because the mapper writes _TrackTime directly through Storage, while a row built with
        /// new keeps TrackTime null.
        /// </summary>
        [Column(DbType="DateTime", Storage="_TrackTime")]
        public System.Nullable<System.DateTime> TrackTime {
            get {
                return this._TrackTime;
            }
        }
    }

    /// <summary>
    /// Same columns as PriceTrack_Sale but bound to dbo.PriceTrack_SaleOrder; the two types share
    /// no base class, so a column change has to be repeated in both classes to keep them matching.
    /// </summary>
    [Table(Name="dbo.PriceTrack_SaleOrder")]
    public class PriceTrack_SaleOrder
    {
        private string _BtypeId;
        private System.Nullable<int> _BtypeFlag;
        private string _PtypeId;
        private string _StypeId;
        private System.Nullable<int> _UId;
        private System.Nullable<int> _CId;
        private System.Nullable<decimal> _Price;
        private System.Nullable<decimal> _DiscountRate;
        private System.Nullable<decimal> _DiscountPrice;
        private System.Nullable<decimal> _Tax;
        private System.Nullable<decimal> _TaxPrice;
        private System.Nullable<System.DateTime> _TrackTime;
        /// <summary>
        /// LINQ to SQL calls this parameterless constructor before filling the Storage fields of
        /// each row it reads from dbo.PriceTrack_SaleOrder.
        /// </summary>
        public PriceTrack_SaleOrder() { }
        [Column(DbType="VarChar(100)", Storage="_BtypeId")]
        public string BtypeId {
            get {
                return this._BtypeId;
            }
            set {
                if (this._BtypeId != value) { this._BtypeId = value; }
            }
        }
        [Column(DbType="Int", Storage="_BtypeFlag")]
        public System.Nullable<int> BtypeFlag {
            get {
                return this._BtypeFlag;
            }
            set {
                // As in the other class, the comparison only skips a redundant write; no change
                // event is raised whether or not the value differs.
                if (this._BtypeFlag != value) this._BtypeFlag = value;
            }
        }
        [Column(DbType="VarChar(100)", Storage="_PtypeId")]
        public string PtypeId {
            get {
                return this._PtypeId;
            }
            set {
                if (this._PtypeId != value) { this._PtypeId = value; }
            }
        }
        [Column(DbType="VarChar(100)", Storage="_StypeId")]
        public string StypeId {
            get {
                return this._StypeId;
            }
            set {
                if (this._StypeId != value) { this._StypeId = value; }
            }
        }
        [Column(DbType="Int", Storage="_UId")]
        public System.Nullable<int> UId {
            get {
                return this._UId;
            }
            set {
                if (this._UId != value) this._UId = value;
            }
        }
        [Column(DbType="Int", Storage="_CId")]
        public System.Nullable<int> CId {
            get {
                return this._CId;
            }
            set {
                if (this._CId != value) this._CId = value;
            }
        }
        /// <summary>
        /// Same Decimal(24,10) range as in PriceTrack_Sale: 10 fractional digits and at most 14
        /// integer digits.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_Price")]
        public System.Nullable<decimal> Price {
            get {
                return this._Price;
            }
            set {
                if (this._Price != value) this._Price = value;
            }
        }
        [Column(DbType="Decimal(24,10)", Storage="_DiscountRate")]
        public System.Nullable<decimal> DiscountRate {
            get {
                return this._DiscountRate;
            }
            set {
                if (this._DiscountRate != value) this._DiscountRate = value;
            }
        }
        /// <summary>
        /// DiscountPrice is stored exactly as given; nothing in this class computes it from Price
        /// or DiscountRate, so callers set each of the three values themselves.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
        public System.Nullable<decimal> DiscountPrice {
            get {
                return this._DiscountPrice;
            }
            set {
                if (this._DiscountPrice != value) this._DiscountPrice = value;
            }
        }
        [Column(DbType="Decimal(24,10)", Storage="_Tax")]
        public System.Nullable<decimal> Tax {
            get {
                return this._Tax;
            }
            set {
                if (this._Tax != value) this._Tax = value;
            }
        }
        /// <summary>
        /// TaxPrice likewise is not derived from Tax or Price here; all five decimal columns are
        /// independent fields.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_TaxPrice")]
        public System.Nullable<decimal> TaxPrice {
            get {
                return this._TaxPrice;
            }
            set {
                if (this._TaxPrice != value) this._TaxPrice = value;
            }
        }
        /// <summary>
        /// Read-only like TrackTime in PriceTrack_Sale: its value comes only from a query
        /// materializing the row through Storage.
        /// </summary>
        [Column(DbType="DateTime", Storage="_TrackTime")]
        public System.Nullable<System.DateTime> TrackTime {
            get {
                return this._TrackTime;
            }
        }
    }
}
