/*
 * Maps rows of the dbo.Transportbill table onto objects for LINQ to SQL, with one property per
 * column, each backed by the private field named in its Storage setting. Rows are identified by
 * the database-generated ID, so objects loaded through a DataContext can be changed and saved
 * back, and new ones can be inserted. The class raises no change events, so LINQ to SQL finds
 * edits by comparing each object with a copy of its originally loaded values when changes are
 * submitted. Columns declared NOT NULL use plain value types, and the rest use Nullable or string
 * so that SQL NULL can round-trip.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA
{
	/// <summary>
	/// No column is marked as a version column, so each UPDATE or DELETE that LINQ to SQL sends
	/// puts the original values of the checked columns in its WHERE clause, and it raises a
	/// ChangeConflictException when no row matches.
	/// </summary>
	[Table(Name="dbo.Transportbill")]
	public class Transportbill
	{
		
		/// <summary>
		/// The NOT NULL columns use non-nullable types, so a new object starts at 0 for
		/// billNumberID, qty and behooveQty, and 0 is what gets inserted unless another value is
		/// set.
		/// </summary>
		private decimal _billNumberID;
		
		private int _ID;
		
		private string _ptypeid;
		
		private decimal _qty;
		
		private decimal _behooveQty;
		
		private string _comment;
		
		private System.Nullable<decimal> _GoodsBillNumberID;
		
		private System.Nullable<decimal> _GoodsBillID;
		
		private System.Nullable<int> _GoodsBillType;
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private string _GoodsNumber;
		
		private System.Nullable<int> _GoodsOrder;
		
		private string _Serial;
		
		private System.Nullable<decimal> _weight;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _ShareFee;
		
		private System.Nullable<decimal> _Volume;

		/// <summary>
		/// LINQ to SQL uses this parameterless constructor when it materializes query rows, and
		/// callers use it to build new rows before passing them to InsertOnSubmit.
		/// </summary>
		public Transportbill()
		{
		}

        /// <summary>
        /// Decimal(18,0) holds whole numbers of up to 18 digits, with no fractional part.
        /// </summary>
        [Column(DbType = "Decimal(18,0) NOT NULL", Storage = "_billNumberID")]
        public decimal billNumberID
        {
            get
            {
                return this._billNumberID;
            }
            set
            {
                // Skipping an equal assignment does not affect what is saved, because change
                // detection compares the current field values against the loaded copy and not
                // against setter calls.
                if ((this._billNumberID != value))
                {
                    this._billNumberID = value;
                }
            }
        }

        /// <summary>
        /// The database assigns the identity. IsDbGenerated keeps this value out of inserts, and
        /// AutoSync.OnInsert reads it back after every insert. Any value set beforehand is
        /// overwritten by the stored one.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.OnInsert, Storage = "_ID")]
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

        [Column(DbType = "VarChar(50)", Storage = "_ptypeid")]
        public string ptypeid
        {
            get
            {
                return this._ptypeid;
            }
            set
            {
                if ((this._ptypeid != value))
                {
                    this._ptypeid = value;
                }
            }
        }

        /// <summary>
        /// Decimal(22,10) allows 12 digits before the point and 10 after, two integer digits fewer
        /// than the Decimal(24,10) columns further down.
        /// </summary>
        [Column(DbType = "Decimal(22,10) NOT NULL", Storage = "_qty")]
        public decimal qty
        {
            get
            {
                return this._qty;
            }
            set
            {
                if ((this._qty != value))
                {
                    this._qty = value;
                }
            }
        }

        [Column(DbType = "Decimal(22,10) NOT NULL", Storage = "_behooveQty")]
        public decimal behooveQty
        {
            get
            {
                return this._behooveQty;
            }
            set
            {
                if ((this._behooveQty != value))
                {
                    this._behooveQty = value;
                }
            }
        }

        [Column(DbType = "VarChar(250)", Storage = "_comment")]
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
        /// Decimal(10,0) holds whole numbers of up to 10 digits; null is stored as SQL NULL.
        /// </summary>
        [Column(DbType = "Decimal(10,0)", Storage = "_GoodsBillNumberID")]
        public System.Nullable<decimal> GoodsBillNumberID
        {
            get
            {
                return this._GoodsBillNumberID;
            }
            set
            {
                // Lifted != treats two nulls as equal and null against any value as unequal, so
                // clearing a set value to null counts as a change.
                if ((this._GoodsBillNumberID != value))
                {
                    this._GoodsBillNumberID = value;
                }
            }
        }

        [Column(DbType = "Decimal(10,0)", Storage = "_GoodsBillID")]
        public System.Nullable<decimal> GoodsBillID
        {
            get
            {
                return this._GoodsBillID;
            }
            set
            {
                if ((this._GoodsBillID != value))
                {
                    this._GoodsBillID = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_GoodsBillType")]
        public System.Nullable<int> GoodsBillType
        {
            get
            {
                return this._GoodsBillType;
            }
            set
            {
                if ((this._GoodsBillType != value))
                {
                    this._GoodsBillType = value;
                }
            }
        }

        /// <summary>
        /// The BigInt column maps to a nullable long, so it covers the full 64-bit range.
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
        /// SQL Server cannot compare Text values with =, so UpdateCheck.Never leaves Serial out of
        /// the concurrency WHERE clause; a concurrent edit that changes only Serial is therefore
        /// not detected as a conflict.
        /// </summary>
        [Column(DbType = "Text", Storage = "_Serial", UpdateCheck = UpdateCheck.Never)]
        public string Serial
        {
            get
            {
                return this._Serial;
            }
            set
            {
                // String inequality compares content, so reassigning identical text leaves the
                // field untouched.
                if ((this._Serial != value))
                {
                    this._Serial = value;
                }
            }
        }

        [Column(DbType = "Decimal(22,10)", Storage = "_weight")]
        public System.Nullable<decimal> weight
        {
            get
            {
                return this._weight;
            }
            set
            {
                if ((this._weight != value))
                {
                    this._weight = value;
                }
            }
        }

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
        /// ShareFee uses Decimal(24,10), which allows 14 integer digits, wider than the 12 allowed
        /// for qty and weight.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_ShareFee")]
        public System.Nullable<decimal> ShareFee
        {
            get
            {
                return this._ShareFee;
            }
            set
            {
                if ((this._ShareFee != value))
                {
                    this._ShareFee = value;
                }
            }
        }

        /// <summary>
        /// Volume shares ShareFee's Decimal(24,10) precision and, being nullable, can stay unset on
        /// insert.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_Volume")]
        public System.Nullable<decimal> Volume
        {
            get
            {
                return this._Volume;
            }
            set
            {
                if ((this._Volume != value))
                {
                    this._Volume = value;
                }
            }
        }
	}
}
