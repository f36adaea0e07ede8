/*
 * Maps rows of the SQL Server table dbo.PT_SaleOrderLockDetail to objects through LINQ to SQL
 * attributes. Each property has its own private field, named in the Storage setting of its
 * ColumnAttribute. The table and its columns are mapped by that attribute, so a DataContext can
 * query, insert and update the class. No setter raises change events, so the DataContext finds
 * edits by comparing against its own copy of the original values.
 */
namespace EVTAVIA.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	
	
	/// <summary>
	/// Reads and writes against this class go only to the table named here.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PT_SaleOrderLockDetail")]
	public class PT_SaleOrderLockDetail {

        public PT_SaleOrderLockDetail() {
        }

        /// <summary>
        /// Holds the row's identity value; the database assigns it, and the value kept here before
        /// an insert is not written.
        /// </summary>
        private int _ID;
		
		private decimal _BillNumberId;
		
		private int _OrderID;
		
		private string _Ptypeid;
		
		private string _Etypeid;
		
		private string _KTypeID;
		
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<int> _UnitID;
		
		private System.Nullable<int> _GoodsOrder;
		
		private string _GoodsNumber;
		
		private decimal _GoodsCostPrice;
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private decimal _LockNumber;
		
		private System.Nullable<int> _OrderType;
		    
    /// <summary>
    /// AutoSync.Always makes the DataContext copy the server's value back into _ID after each
    /// insert or update, so ID is filled once SubmitChanges succeeds.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ID {
			get {
				return this._ID;
			}
			set {
				// Each setter assigns only when the value differs, which keeps equal assignments
				// from touching the field.
				if ((this._ID != value)) {
					this._ID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to ten digits, so BillNumberId is a decimal with
		/// no fractional part in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberId {
			get {
				return this._BillNumberId;
			}
			set {
				if ((this._BillNumberId != value)) {
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderID", DbType="Int NOT NULL")]
		public int OrderID {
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
		/// VarChar(50) limits the column to 50 characters; SQL Server rejects a longer string when
		/// it is written, so SubmitChanges fails.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ptypeid", DbType="VarChar(50)")]
		public string Ptypeid {
			get {
				return this._Ptypeid;
			}
			set {
				if ((this._Ptypeid != value)) {
					this._Ptypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Etypeid", DbType="VarChar(50)")]
		public string Etypeid {
			get {
				return this._Etypeid;
			}
			set {
				if ((this._Etypeid != value)) {
					this._Etypeid = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// Columns without NOT NULL map to Nullable&lt;int&gt;, and null stores SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
		public System.Nullable<int> CargoID {
			get {
				return this._CargoID;
			}
			set {
				// With lifted comparison, null against null counts as equal, so setting null twice
				// assigns once.
				if ((this._CargoID != value)) {
					this._CargoID = value;
				}
			}
		}
		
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
		/// Decimal(24,10) keeps up to 14 integer digits and 10 fractional ones; for example,
		/// 1.23456789012 is stored as 1.2345678901.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostPrice", DbType="Decimal(24,10) NOT NULL")]
		public decimal GoodsCostPrice {
			get {
				return this._GoodsCostPrice;
			}
			set {
				if ((this._GoodsCostPrice != value)) {
					this._GoodsCostPrice = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// Dates here are plain text in VarChar(50); nothing in this class parses or checks their
		/// format.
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
		
		/// <summary>
		/// NOT NULL maps LockNumber to a plain decimal, so a new object writes 0 unless it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LockNumber", DbType="Decimal(24,10) NOT NULL")]
		public decimal LockNumber {
			get {
				return this._LockNumber;
			}
			set {
				if ((this._LockNumber != value)) {
					this._LockNumber = value;
				}
			}
		}
		/// <summary>
		/// OrderType may be null; an unset value is written as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderType", DbType="Int")]
		public System.Nullable<int> OrderType {
			get {
				return this._OrderType;
			}
			set {
				if ((this._OrderType != value)) {
					this._OrderType = value;
				}
			}
		}
	}
}
