/*
 * Maps the dbo.PriceTrack_BuyOrder and dbo.PriceTrack_Quote tables onto plain classes that LINQ to
 * SQL fills from query results. Both classes carry the same twelve columns with the same database
 * types, so a row of either table is read the same way. LINQ to SQL uses each Column attribute's
 * Storage name to read and write the private backing field directly, which is how the getter-only
 * TrackTime still gets its value. No member sets IsPrimaryKey, and LINQ to SQL rejects inserts,
 * updates and deletes for an entity type without a primary key, so these classes serve reads.
 */
using System;
using System.Web;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{    
    /// <summary>
    /// The Table attribute binds this class to the table by its schema-qualified name. A query over
    /// Table&lt;PriceTrack_BuyOrder&gt; builds its SQL from this name and from the Column
    /// attributes below.
    /// </summary>
    [Table(Name = "dbo.PriceTrack_BuyOrder")]
    public class PriceTrack_BuyOrder
    {
        /// <summary>
        /// LINQ to SQL calls this parameterless constructor before it fills the backing fields of
        /// each materialized row.
        /// </summary>
        public PriceTrack_BuyOrder()
        {
        }
        private string _BtypeId;
        
        /// <summary>
        /// With no Name given, the column name defaults to the property name. VarChar(100) holds up
        /// to 100 non-Unicode characters in the database, while the .NET side is an ordinary
        /// string.
        /// </summary>
        [Column(DbType = "VarChar(100)", Storage = "_BtypeId")]
        public string BtypeId
        {
            get { return this._BtypeId; }
            set
            {
                // String != compares contents rather than references, so assigning an equal string
                // leaves the field untouched. Nothing else runs on a change, so the guard only
                // skips a redundant write.
                if ((this._BtypeId != value))
                {
                    this._BtypeId = value;
                }
            }
        }
        
        /// <summary>
        /// The type is nullable because the Int column allows NULL. A NULL in the row reads as null
        /// rather than 0.
        /// </summary>
        private System.Nullable<int> _BtypeFlag;
        
        [Column(DbType = "Int", Storage = "_BtypeFlag")]
        public System.Nullable<int> BtypeFlag
        {
            get { return this._BtypeFlag; }
            set
            {
                // For Nullable<int>, the lifted != treats two nulls as equal and null against any
                // number as unequal. Changing 5 to null or null to 5 therefore both assign.
                if ((this._BtypeFlag != value))
                {
                    this._BtypeFlag = value;
                }
            }
        }
        
        private string _PtypeId;

        [Column(DbType = "VarChar(100)", Storage = "_PtypeId")]
        public string PtypeId
        {
            get { return this._PtypeId; }
            set
            {
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }
        
        private string _StypeId;
        
        [Column(DbType = "VarChar(100)", Storage = "_StypeId")]
        public string StypeId
        {
            get { return this._StypeId; }
            set
            {
                if ((this._StypeId != value))
                {
                    this._StypeId = value;
                }
            }
        }
        
        private System.Nullable<int> _UId;
        
        [Column(DbType = "Int", Storage = "_UId")]
        public System.Nullable<int> UId
        {
            get { return this._UId; }
            set
            {
                if ((this._UId != value))
                {
                    this._UId = value;
                }
            }
        }
        
        private System.Nullable<int> _CId;
        
        [Column(DbType = "Int", Storage = "_CId")]
        public System.Nullable<int> CId
        {
            get { return this._CId; }
            set
            {
                if ((this._CId != value))
                {
                    this._CId = value;
                }
            }
        }
        
        private System.Nullable<decimal> _Price;

        /// <summary>
        /// Decimal(24,10) allows 14 digits before the point and 10 after, up to
        /// 99999999999999.9999999999, which fits in System.Decimal without loss.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_Price")]
        public System.Nullable<decimal> Price
        {
            get { return this._Price; }
            set
            {
                // Decimal equality ignores scale. If Price holds 1.5m, assigning 1.50m finds the
                // two equal and keeps 1.5m, so trailing zeros in the field can differ from the
                // last value assigned.
                if ((this._Price != value))
                {
                    this._Price = value;
                }
            }
        }
        
        private System.Nullable<decimal> _DiscountRate;

        [Column(DbType = "Decimal(24,10)", Storage = "_DiscountRate")]
        public System.Nullable<decimal> DiscountRate
        {
            get { return this._DiscountRate; }
            set
            {
                if ((this._DiscountRate != value))
                {
                    this._DiscountRate = value;
                }
            }
        }
        
        private System.Nullable<decimal> _DiscountPrice;

        [Column(DbType = "Decimal(24,10)", Storage = "_DiscountPrice")]
        public System.Nullable<decimal> DiscountPrice
        {
            get { return this._DiscountPrice; }
            set
            {
                if ((this._DiscountPrice != value))
                {
                    this._DiscountPrice = value;
                }
            }
        }
        
        private System.Nullable<decimal> _Tax;

        [Column(DbType = "Decimal(24,10)", Storage = "_Tax")]
        public System.Nullable<decimal> Tax
        {
            get { return this._Tax; }
            set
            {
                if ((this._Tax != value))
                {
                    this._Tax = value;
                }
            }
        }
        
        private System.Nullable<decimal> _TaxPrice;

        [Column(DbType = "Decimal(24,10)", Storage = "_TaxPrice")]
        public System.Nullable<decimal> TaxPrice
        {
            get { return this._TaxPrice; }
            set
            {
                if ((this._TaxPrice != value))
                {
                    this._TaxPrice = value;
                }
            }
        }
        
        private System.Nullable<System.DateTime> _TrackTime;

        /// <summary>
        /// With no setter, code outside the class cannot change TrackTime. Its only value comes
        /// from LINQ to SQL writing _TrackTime through the Storage mapping during a query, and a
        /// new instance keeps it null.
        /// </summary>
        [Column(DbType = "DateTime", Storage = "_TrackTime")]
        public System.Nullable<System.DateTime> TrackTime
        {
            get { return this._TrackTime; }
        }
    }
    
    /// <summary>
    /// This second mapping has the same columns, types and setter behaviour as the class above but
    /// is bound to dbo.PriceTrack_Quote. Keeping the two in step means editing both classes.
    /// </summary>
    [Table(Name = "dbo.PriceTrack_Quote")]
    public class PriceTrack_Quote
    {
        /// <summary>
        /// As above, LINQ to SQL constructs instances through this parameterless constructor.
        /// </summary>
        public PriceTrack_Quote()
        {
        }
        private string _BtypeId;
        
        [Column(DbType = "VarChar(100)", Storage = "_BtypeId")]
        public string BtypeId
        {
            get { return this._BtypeId; }
            set
            {
                if ((this._BtypeId != value))
                {
                    this._BtypeId = value;
                }
            }
        }
        
        private System.Nullable<int> _BtypeFlag;
        
        [Column(DbType = "Int", Storage = "_BtypeFlag")]
        public System.Nullable<int> BtypeFlag
        {
            get { return this._BtypeFlag; }
            set
            {
                if ((this._BtypeFlag != value))
                {
                    this._BtypeFlag = value;
                }
            }
        }
        
        private string _PtypeId;

        [Column(DbType = "VarChar(100)", Storage = "_PtypeId")]
        public string PtypeId
        {
            get { return this._PtypeId; }
            set
            {
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }
        
        private string _StypeId;
        
        [Column(DbType = "VarChar(100)", Storage = "_StypeId")]
        public string StypeId
        {
            get { return this._StypeId; }
            set
            {
                if ((this._StypeId != value))
                {
                    this._StypeId = value;
                }
            }
        }
        
        private System.Nullable<int> _UId;
        
        [Column(DbType = "Int", Storage = "_UId")]
        public System.Nullable<int> UId
        {
            get { return this._UId; }
            set
            {
                if ((this._UId != value))
                {
                    this._UId = value;
                }
            }
        }
        
        private System.Nullable<int> _CId;
        
        [Column(DbType = "Int", Storage = "_CId")]
        public System.Nullable<int> CId
        {
            get { return this._CId; }
            set
            {
                if ((this._CId != value))
                {
                    this._CId = value;
                }
            }
        }
        
        private System.Nullable<decimal> _Price;

        [Column(DbType = "Decimal(24,10)", Storage = "_Price")]
        public System.Nullable<decimal> Price
        {
            get { return this._Price; }
            set
            {
                // The decimal comparison here ignores scale in the same way: holding 2.0m and
                // assigning 2.000m leaves 2.0m in place.
                if ((this._Price != value))
                {
                    this._Price = value;
                }
            }
        }
        
        private System.Nullable<decimal> _DiscountRate;

        [Column(DbType = "Decimal(24,10)", Storage = "_DiscountRate")]
        public System.Nullable<decimal> DiscountRate
        {
            get { return this._DiscountRate; }
            set
            {
                if ((this._DiscountRate != value))
                {
                    this._DiscountRate = value;
                }
            }
        }
        
        private System.Nullable<decimal> _DiscountPrice;

        [Column(DbType = "Decimal(24,10)", Storage = "_DiscountPrice")]
        public System.Nullable<decimal> DiscountPrice
        {
            get { return this._DiscountPrice; }
            set
            {
                if ((this._DiscountPrice != value))
                {
                    this._DiscountPrice = value;
                }
            }
        }
        
        private System.Nullable<decimal> _Tax;

        [Column(DbType = "Decimal(24,10)", Storage = "_Tax")]
        public System.Nullable<decimal> Tax
        {
            get { return this._Tax; }
            set
            {
                if ((this._Tax != value))
                {
                    this._Tax = value;
                }
            }
        }
        
        private System.Nullable<decimal> _TaxPrice;

        [Column(DbType = "Decimal(24,10)", Storage = "_TaxPrice")]
        public System.Nullable<decimal> TaxPrice
        {
            get { return this._TaxPrice; }
            set
            {
                if ((this._TaxPrice != value))
                {
                    this._TaxPrice = value;
                }
            }
        }
        
        private System.Nullable<System.DateTime> _TrackTime;

        [Column(DbType = "DateTime", Storage = "_TrackTime")]
        public System.Nullable<System.DateTime> TrackTime
        {
            // TrackTime is read-only here too. A quote built in code keeps it null, and only rows
            // read from the table carry a time.
            get { return this._TrackTime; }
        }
    }
}
