/*
 * Maps one row of the dbo.FactInOut table to an object for LINQ to SQL. Each private field is the
 * Storage named by its Column attribute, so LINQ to SQL writes fetched values straight into the
 * fields without going through the setters. Each public property returns its field and, on set,
 * stores the new value only when it differs from the current one. The class implements no
 * change-notification interface, so a DataContext tracking it has to compare against a snapshot of
 * the loaded values to see what changed.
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
	/// No column in this class sets IsPrimaryKey, so LINQ to SQL has no key with which to tell one
	/// FactInOut row from another.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FactInOut")]
	public class FactInOut
	{
		
		/// <summary>
		/// Decimal(18,0) holds whole numbers of up to 18 digits, so any fractional part set here
		/// has no column digits to go into.
		/// </summary>
		private decimal _billNumberID;
		
		/// <summary>
		/// Filled by the database, because the column is an IDENTITY; see the Id property.
		/// </summary>
		private int _Id;
		
		private int _billtype;
		
		/// <summary>
		/// The VarChar(n) lengths in the attributes are not checked here, so a longer string
		/// reaches SQL Server unchanged and is refused there on write.
		/// </summary>
		private string _Stypeid;
		
		private string _ptypeid;
		
		private string _ktypeid;
		
		/// <summary>
		/// Nullable members map to columns without NOT NULL: null here is SQL NULL, and an unset
		/// field stays null.
		/// </summary>
		private System.Nullable<decimal> _qty;
		
		private System.Nullable<int> _UnitID;
		
		private System.Nullable<decimal> _NQty;
		
		private System.Nullable<int> _NUnitID;
		
		/// <summary>
		/// long, because the column is BigInt; a plain int could not hold every value the column
		/// can.
		/// </summary>
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<int> _GoodsOrder;
		
		/// <summary>
		/// Kept as text in VarChar(50), not as DateTime, so no date format is enforced, and sorting
		/// or comparing these values is by string, not by calendar.
		/// </summary>
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private System.Nullable<int> _CargoID;
		
		private string _Serial;
		
		private string _comment;
		
		/// <summary>
		/// Declared Int, unlike the Decimal(18,0) of billNumberID, so it cannot hold values above
		/// int.MaxValue (2147483647).
		/// </summary>
		private System.Nullable<int> _FromBillNumberID;
		
		private System.Nullable<int> _FromBillID;
		
		private System.Nullable<int> _FromBillType;
		
		private System.Nullable<int> _IsUnit2;
		
		private string _GoodsNumber;
		
		private string _NUnitMsg;
		
		private string _MUnitMsg;
		
		private string _entryCode;
		
		private System.Nullable<decimal> _UnitRate;
		
		private System.Nullable<decimal> _MQty;
		
		private System.Nullable<decimal> _MUnitRate;
		
		private System.Nullable<int> _MUnitID;

		/// <summary>
		/// Mapped to VarChar(500), the widest limit in this class apart from Serial's VarChar(MAX).
		/// </summary>
		private string _Base;
		private System.Nullable<decimal> _Sqty;
		
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to build objects from query results; a
		/// new instance starts with 0 in billNumberID, Id and billtype and null in every other
		/// field.
		/// </summary>
		public FactInOut()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(18,0) NOT NULL", Storage="_billNumberID")]
		public decimal billNumberID
		{
			get
			{
				return this._billNumberID;
			}
			set
			{
				// Decimal equality ignores scale, so when the field holds 1.0 and 1.00 is
				// assigned, the two compare equal and the stored 1.0 is kept unchanged.
				if ((this._billNumberID != value))
				{
                    this._billNumberID = value;
				}
			}
		}
		
		/// <summary>
		/// AutoSync.Always makes LINQ to SQL read this column back after each insert and update,
		/// and IsDbGenerated means a value set here is not sent on insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(IsDbGenerated=true, AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", Storage="_Id")]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
                    this._Id = value;
				}
			}
		}
		
		/// <summary>
		/// NOT NULL and non-nullable, so a row that never had billtype set is written with 0, not
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_billtype")]
		public int billtype
		{
			get
			{
				return this._billtype;
			}
			set
			{
				if ((this._billtype != value))
				{
                    this._billtype = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_Stypeid")]
		public string Stypeid
		{
			get
			{
				return this._Stypeid;
			}
			set
			{
				// String != compares contents ordinally and case-sensitively: "a" to "A" counts as
				// a change, and null and "" are different values.
				if ((this._Stypeid != value))
				{
                    this._Stypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ptypeid")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ktypeid")]
		public string ktypeid
		{
			get
			{
				return this._ktypeid;
			}
			set
			{
				if ((this._ktypeid != value))
				{
                    this._ktypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_qty")]
		public System.Nullable<decimal> qty
		{
			get
			{
				return this._qty;
			}
			set
			{
				// On nullable types the != is lifted: null against null is equal and leaves the
				// field alone, null against 0 is unequal, so clearing a quantity of 0 stores null.
				if ((this._qty != value))
				{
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
				if ((this._UnitID != value))
				{
                    this._UnitID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) gives 14 digits before the point and 10 after.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NQty")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_NUnitID")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="BigInt", Storage="_ItemID")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_IsCombined")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsOrder")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ProduceDate")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ValidDate")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_CargoID")]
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
		/// VarChar(MAX) has no length limit short of SQL Server's maximum, unlike the other string
		/// columns here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(MAX)", Storage="_Serial")]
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
		
		/// <summary>
		/// Limited to 250 characters by VarChar(250).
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
				if ((this._comment != value))
				{
                    this._comment = value;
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
				if ((this._FromBillNumberID != value))
				{
                    this._FromBillNumberID = value;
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
				if ((this._FromBillID != value))
				{
                    this._FromBillID = value;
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
				if ((this._FromBillType != value))
				{
                    this._FromBillType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_IsUnit2")]
		public System.Nullable<int> IsUnit2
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
		
		/// <summary>
		/// VarChar(100), twice the 50-character limit of the id and unit-message columns.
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
				if ((this._GoodsNumber != value))
				{
                    this._GoodsNumber = value;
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
				if ((this._NUnitMsg != value))
				{
                    this._NUnitMsg = value;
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
				if ((this._MUnitMsg != value))
				{
                    this._MUnitMsg = value;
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
				if ((this._entryCode != value))
				{
                    this._entryCode = value;
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(24,10) shape as the quantity columns; null is kept apart from 0, so code
		/// that multiplies by this rate has to handle the null case itself.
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
				if ((this._UnitRate != value))
				{
                    this._UnitRate = value;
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
				if ((this._MQty != value))
				{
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
				if ((this._MUnitRate != value))
				{
                    this._MUnitRate = value;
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
				if ((this._MUnitID != value))
				{
                    this._MUnitID = value;
				}
			}
		}
		
		/// <summary>
		/// Up to 500 characters; compared like the other strings, so whitespace or case differences
		/// count as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(500)", Storage="_Base")]
		public string Base
		{
			get
			{
				return this._Base;
			}
			set
			{
				if ((this._Base != value))
				{
                    this._Base = value;
				}
			}
		}

		/// <summary>
		/// Like the other Decimal(24,10) members, a value with more than 10 fractional digits has
		/// to be rounded to fit the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Sqty")]
		public System.Nullable<decimal> Sqty
		{
			get
			{
				return this._Sqty;
			}
			set
			{
				if ((this._Sqty != value))
				{
                    this._Sqty = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
