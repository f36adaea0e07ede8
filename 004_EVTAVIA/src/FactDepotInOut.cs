/*
 * Maps each row of the dbo.FactDepotInOut table onto one object for LINQ to SQL, with a private
 * field for each column and a public property over it. The Column attributes name those fields as
 * Storage, so the mapper reads and writes the fields directly when it loads or saves rows, while
 * application code goes through the properties. Id is the key the database assigns, and BillDate
 * can be filled only by loading a row because it has no setter. No change events are raised, so a
 * DataContext finds edits by comparing the fields against values it captured at load time.
 */
#pragma warning disable 1591

namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// The table name carries the dbo schema, so queries name that schema explicitly and do not
	/// depend on the login's default schema.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FactDepotInOut")]
	public class FactDepotInOut
	{
		
		/// <summary>
		/// Backs a NOT NULL column with a plain int, so an object that is never given a value
		/// inserts 0 rather than being rejected as null.
		/// </summary>
		private int _BillNumberID;
		
		/// <summary>
		/// Nullable fields such as this one hold SQL NULL as null, so these columns may stay unset
		/// on a new object.
		/// </summary>
		private System.Nullable<int> _BillType;
		
		private int _Id;
		
		private string _ptypeid;
		
		private string _ktypeid;
		
		private System.Nullable<decimal> _qty;
		
		private System.Nullable<int> _UnitID;
		
		private System.Nullable<decimal> _UnitRate;
		
		private System.Nullable<decimal> _NQty;
		
		private System.Nullable<int> _NUnitID;
		
		private string _NUnitMsg;
		
		private System.Nullable<int> _MUnitID;
		
		private System.Nullable<decimal> _MQty;
		
		private System.Nullable<decimal> _MUnitRate;
		
		private string _MUnitMsg;
		
		private System.Nullable<int> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<int> _GoodsOrder;
		
		private string _GoodsNumber;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<int> _FromBillID;
		
		private System.Nullable<int> _FromBillNumberID;
		
		private System.Nullable<int> _FromBillType;
		
		private string _Serial;
		
		private string _comment;
		
		private string _entryCode;
		
		/// <summary>
		/// Its property has no setter, so this field stays null on a new object and gets a value
		/// only when LINQ to SQL writes it from a loaded row.
		/// </summary>
		private System.Nullable<System.DateTime> _BillDate;
		
		private string _STypeId;

		/// <summary>
		/// Leaves every field at its default: 0 for BillNumberID and Id, and null for all other
		/// columns.
		/// </summary>
		public FactDepotInOut()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_BillNumberID")]
		public int BillNumberID
		{
			get
			{
				return this._BillNumberID;
			}

			set
			{
				// Assigns only when the value differs, and nothing else happens on a change, so
				// skipping an equal value only avoids a redundant write. Each setter in the class
				// follows this pattern.
				if ((this._BillNumberID != value)) {
					this._BillNumberID = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_BillType")]
		public System.Nullable<int> BillType
		{
			get
			{
				return this._BillType;
			}

			set
			{
				// Lifted comparison: null != 5 is true and null != null is false, so setting null
				// over null is skipped while setting null over 5 stores null.
				if ((this._BillType != value)) {
					this._BillType = value;
				}
			}

		}

		/// <summary>
		/// The database assigns this identity value. AutoSync.OnInsert reads it back after every
		/// insert, so a value set in code is overwritten and never written to the
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated = true, AutoSync=AutoSync.OnInsert, Storage="_Id")]
		public int Id
		{
			get
			{
				return this._Id;
			}

			set
			{
				if ((this._Id != value)) {
					this._Id = value;
				}
			}

		}

		/// <summary>
		/// VarChar(50) is non-Unicode with a 50-character limit, so longer text, or characters
		/// outside the database code page, may not be stored unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ptypeid")]
		public string ptypeid
		{
			get
			{
				return this._ptypeid;
			}

			set
			{
				// String != compares by value and is case-sensitive, so changing "a" to "A" counts
				// as a change and is stored.
				if ((this._ptypeid != value)) {
					this._ptypeid = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ktypeid")]
		public string ktypeid
		{
			get
			{
				return this._ktypeid;
			}

			set
			{
				if ((this._ktypeid != value)) {
					this._ktypeid = value;
				}
			}

		}

		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it, so 12345678901234.5
		/// fits but 100000000000000, with 15 integer digits, does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_qty")]
		public System.Nullable<decimal> qty
		{
			get
			{
				return this._qty;
			}

			set
			{
				if ((this._qty != value)) {
					this._qty = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_UnitID")]
		public System.Nullable<int> UnitID
		{
			get
			{
				return this._UnitID;
			}

			set
			{
				if ((this._UnitID != value)) {
					this._UnitID = value;
				}
			}

		}

		/// <summary>
		/// Has the same Decimal(24,10) range as qty. Nothing in this class relates the quantities
		/// and rates to one another, so callers must keep them consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_UnitRate")]
		public System.Nullable<decimal> UnitRate
		{
			get
			{
				return this._UnitRate;
			}

			set
			{
				if ((this._UnitRate != value)) {
					this._UnitRate = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NQty")]
		public System.Nullable<decimal> NQty
		{
			get
			{
				return this._NQty;
			}

			set
			{
				if ((this._NQty != value)) {
					this._NQty = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_NUnitID")]
		public System.Nullable<int> NUnitID
		{
			get
			{
				return this._NUnitID;
			}

			set
			{
				if ((this._NUnitID != value)) {
					this._NUnitID = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_NUnitMsg")]
		public string NUnitMsg
		{
			get
			{
				return this._NUnitMsg;
			}

			set
			{
				if ((this._NUnitMsg != value)) {
					this._NUnitMsg = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_MUnitID")]
		public System.Nullable<int> MUnitID
		{
			get
			{
				return this._MUnitID;
			}

			set
			{
				if ((this._MUnitID != value)) {
					this._MUnitID = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MQty")]
		public System.Nullable<decimal> MQty
		{
			get
			{
				return this._MQty;
			}

			set
			{
				if ((this._MQty != value)) {
					this._MQty = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MUnitRate")]
		public System.Nullable<decimal> MUnitRate
		{
			get
			{
				return this._MUnitRate;
			}

			set
			{
				if ((this._MUnitRate != value)) {
					this._MUnitRate = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_MUnitMsg")]
		public string MUnitMsg
		{
			get
			{
				return this._MUnitMsg;
			}

			set
			{
				if ((this._MUnitMsg != value)) {
					this._MUnitMsg = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ItemID")]
		public System.Nullable<int> ItemID
		{
			get
			{
				return this._ItemID;
			}

			set
			{
				if ((this._ItemID != value)) {
					this._ItemID = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_IsCombined")]
		public System.Nullable<int> IsCombined
		{
			get
			{
				return this._IsCombined;
			}

			set
			{
				if ((this._IsCombined != value)) {
					this._IsCombined = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsOrder")]
		public System.Nullable<int> GoodsOrder
		{
			get
			{
				return this._GoodsOrder;
			}

			set
			{
				if ((this._GoodsOrder != value)) {
					this._GoodsOrder = value;
				}
			}

		}

		/// <summary>
		/// Wider than the other identifier-like string columns: it takes up to 100 non-Unicode
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(100)", Storage="_GoodsNumber")]
		public string GoodsNumber
		{
			get
			{
				return this._GoodsNumber;
			}

			set
			{
				if ((this._GoodsNumber != value)) {
					this._GoodsNumber = value;
				}
			}

		}

		/// <summary>
		/// Holds the date as free text. Nothing here parses or checks its format, unlike BillDate,
		/// which maps to a DateTime column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ProduceDate")]
		public string ProduceDate
		{
			get
			{
				return this._ProduceDate;
			}

			set
			{
				if ((this._ProduceDate != value)) {
					this._ProduceDate = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ValidDate")]
		public string ValidDate
		{
			get
			{
				return this._ValidDate;
			}

			set
			{
				if ((this._ValidDate != value)) {
					this._ValidDate = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_CargoID")]
		public System.Nullable<int> CargoID
		{
			get
			{
				return this._CargoID;
			}

			set
			{
				if ((this._CargoID != value)) {
					this._CargoID = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_FromBillID")]
		public System.Nullable<int> FromBillID
		{
			get
			{
				return this._FromBillID;
			}

			set
			{
				if ((this._FromBillID != value)) {
					this._FromBillID = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_FromBillNumberID")]
		public System.Nullable<int> FromBillNumberID
		{
			get
			{
				return this._FromBillNumberID;
			}

			set
			{
				if ((this._FromBillNumberID != value)) {
					this._FromBillNumberID = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_FromBillType")]
		public System.Nullable<int> FromBillType
		{
			get
			{
				return this._FromBillType;
			}

			set
			{
				if ((this._FromBillType != value)) {
					this._FromBillType = value;
				}
			}

		}

		/// <summary>
		/// This is the only NVarChar column in the class, so it alone keeps arbitrary Unicode text,
		/// and the MAX type removes the fixed length limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="NVarChar(MAX)", Storage="_Serial")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}

			set
			{
				if ((this._Serial != value)) {
					this._Serial = value;
				}
			}

		}

		/// <summary>
		/// Takes up to 250 characters of non-Unicode text, or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(250)", Storage="_comment")]
		public string comment
		{
			get
			{
				return this._comment;
			}

			set
			{
				if ((this._comment != value)) {
					this._comment = value;
				}
			}

		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_entryCode")]
		public string entryCode
		{
			get
			{
				return this._entryCode;
			}

			set
			{
				if ((this._entryCode != value)) {
					this._entryCode = value;
				}
			}

		}

		/// <summary>
		/// Has a getter only. The Storage field lets LINQ to SQL fill it from query results, but
		/// code cannot change it, so updates never alter this column and a new object inserts it as
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime", Storage="_BillDate")]
		public System.Nullable<System.DateTime> BillDate
		{
			get
			{
				return this._BillDate;
			}
		}

		/// <summary>
		/// Mapped like ptypeid and ktypeid: a non-Unicode string of up to 50 characters that may be
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_STypeId")]
		public string STypeId
		{
			get
			{
				return this._STypeId;
			}

			set
			{
				if ((this._STypeId != value)) {
					this._STypeId = value;
				}
			}

		}
	}
}
#pragma warning restore 1591
