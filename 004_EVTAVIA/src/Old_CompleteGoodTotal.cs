/*
 * Maps each row of the dbo.Old_CompleteGoodTotal table to one object for LINQ to SQL. The Table
 * attribute names the table, and each Column attribute ties a public property to a private field
 * through Storage and gives its SQL type. When a DataContext loads rows, it writes these fields
 * directly, and when changes are submitted it reads them through the same mapping. The class holds
 * nothing but column values and raises no change events, so a DataContext finds edits by comparing
 * against the values it recorded at load time.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	/// <summary>
	/// The name must match the schema-qualified table, because every query and insert for this
	/// class is sent to that table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Old_CompleteGoodTotal")]
	public class Old_CompleteGoodTotal
	{
		
		/// <summary>
		/// Holds the identity key; it stays zero on a new object until the row is inserted and the
		/// database value is synced back.
		/// </summary>
		private int _ID;
		
		private int _GoodsBillID;
		
		private int _MoneyBillID;
		
		/// <summary>
		/// Nullable because the Char(1) column allows NULL; it holds one character at most,
		/// matching the column width.
		/// </summary>
		private System.Nullable<char> _InOrOut;
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, so 12.5 is stored as
		/// 12.5000000000, while 10^14 or more does not fit the column.
		/// </summary>
		private System.Nullable<decimal> _CompleteGoodQTY;
		
		private System.Nullable<byte> _Draft;
		
		/// <summary>
		/// Filled by LINQ to SQL through the Storage mapping when rows are read, since the Billdate
		/// property has no setter.
		/// </summary>
		private System.Nullable<System.DateTime> _Billdate;
		
		/// <summary>
		/// Text longer than 50 characters exceeds the VarChar(50) column.
		/// </summary>
		private string _PtypeID;
		
		private System.Nullable<int> _Billid;
		
		private System.Nullable<decimal> _CompleteGoodTotal;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _NCompleteTotal;
		
		private System.Nullable<int> _BillType;
		
		public Old_CompleteGoodTotal()
		{
		}

        /// <summary>
        /// The database assigns this value. Because of AutoSync.OnInsert it is read back after every
        /// insert, so a value set before SubmitChanges is replaced.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Skips writes that would not change the field; with no change notification,
                // assigning is the setter's only work.
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsBillID", DbType = "Int NOT NULL")]
        public int GoodsBillID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MoneyBillID", DbType = "Int NOT NULL")]
        public int MoneyBillID
        {
            get
            {
                return this._MoneyBillID;
            }
            set
            {
                if ((this._MoneyBillID != value))
                {
                    this._MoneyBillID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InOrOut", DbType = "Char(1)")]
        public System.Nullable<char> InOrOut
        {
            get
            {
                return this._InOrOut;
            }
            set
            {
                // With nullable operands, null against null counts as equal and skips the write,
                // while null against a character counts as different.
                if ((this._InOrOut != value))
                {
                    this._InOrOut = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CompleteGoodQTY", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> CompleteGoodQTY
        {
            get
            {
                return this._CompleteGoodQTY;
            }
            set
            {
                if ((this._CompleteGoodQTY != value))
                {
                    this._CompleteGoodQTY = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Draft", DbType = "TinyInt")]
        public System.Nullable<byte> Draft
        {
            get
            {
                return this._Draft;
            }
            set
            {
                if ((this._Draft != value))
                {
                    this._Draft = value;
                }
            }
        }

        /// <summary>
        /// With only a getter, callers cannot change Billdate; it comes from the database on load,
        /// and an object created with new keeps null here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Billdate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> Billdate
        {
            get
            {
                return this._Billdate;
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PtypeID", DbType = "VarChar(50)")]
        public string PtypeID
        {
            get
            {
                return this._PtypeID;
            }
            set
            {
                // String inequality compares contents, so assigning an equal but separate string
                // leaves the field untouched.
                if ((this._PtypeID != value))
                {
                    this._PtypeID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Billid", DbType = "Int")]
        public System.Nullable<int> Billid
        {
            get
            {
                return this._Billid;
            }
            set
            {
                if ((this._Billid != value))
                {
                    this._Billid = value;
                }
            }
        }

        /// <summary>
        /// The class never derives this total from the quantity and Price, so each decimal column
        /// is set on its own and has the same Decimal(24,10) limits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CompleteGoodTotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> CompleteGoodTotal
        {
            get
            {
                return this._CompleteGoodTotal;
            }
            set
            {
                if ((this._CompleteGoodTotal != value))
                {
                    this._CompleteGoodTotal = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Price", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Price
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NCompleteTotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> NCompleteTotal
        {
            get
            {
                return this._NCompleteTotal;
            }
            set
            {
                if ((this._NCompleteTotal != value))
                {
                    this._NCompleteTotal = value;
                }
            }
        }

        /// <summary>
        /// BillType and Billid are both nullable, so a row may carry neither, and nothing here ties
        /// one to the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BillType", DbType = "Int")]
        public System.Nullable<int> BillType
        {
            get
            {
                return this._BillType;
            }
            set
            {
                if ((this._BillType != value))
                {
                    this._BillType = value;
                }
            }
        }
	}
}
