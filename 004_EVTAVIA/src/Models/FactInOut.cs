/*
 * Maps one row of the dbo.FactInOut table for LINQ to SQL. A DataContext builds instances from
 * query results, and when an object is tracked it reads and writes each column through the private
 * field named in that column's Storage setting, not through the property. Every property is a
 * plain getter and a setter that assigns only when the value differs. The class raises no change
 * events, so LINQ to SQL finds edits by comparing against its own copy of the loaded values.
 * Nullable columns map to Nullable or string members, and the NOT NULL columns map to plain value
 * types.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Data;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Generated SQL uses this table name, not the class name, so changing this string points every
	/// query at another table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FactInOut")]
	public class FactInOut
	{
		
		/// <summary>
		/// LINQ to SQL reads and writes these fields directly through the Storage names, so
		/// renaming a field without updating the matching attribute breaks loading of that column.
		/// </summary>
		private decimal _billNumberID;
		
		private int _Id;
		
		private int _billtype;
		
		private string _Stypeid;
		
		private string _ptypeid;
		
		private string _ktypeid;
		
		private System.Nullable<decimal> _qty;
		
		private System.Nullable<int> _UnitID;
		
		private System.Nullable<decimal> _NQty;
		
		private System.Nullable<int> _NUnitID;
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<int> _GoodsOrder;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private System.Nullable<int> _CargoID;
		
		private string _Serial;
		
		private string _comment;
		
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
		
		private string _Base;
		
		private System.Nullable<decimal> _Sqty;
		
		/// <summary>
		/// Every field keeps its default. billNumberID and billtype start at 0, and every nullable
		/// member and string starts as null, which is written as NULL for any such column left
		/// unset before an insert.
		/// </summary>
		public FactInOut()
		{
		}
		
		/// <summary>
		/// Decimal(18,0) holds whole numbers of up to 18 digits, so a fractional part is not kept.
		/// FromBillNumberID is int, so copying this value there needs an explicit cast, and values
		/// above int.MaxValue do not fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billNumberID", DbType="Decimal(18,0) NOT NULL")]
		public decimal billNumberID
		{
			get
			{
				return this._billNumberID;
			}
			set
			{
				// Skipping an equal value has no further effect because nothing is notified, and
				// LINQ to SQL still detects updates by comparing values at SubmitChanges.
				if ((this._billNumberID != value))
				{
					this._billNumberID = value;
				}
			}
		}
		
		/// <summary>
		/// The database fills this column. IsDbGenerated keeps it out of INSERT statements, and
		/// AutoSync.Always makes LINQ to SQL read it back after each insert and update, so any
		/// value assigned in code before saving is replaced by the stored one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billtype", DbType="Int NOT NULL")]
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
		
		/// <summary>
		/// This identifier and the next two are stored as VarChar(50) text, not numbers, so
		/// matching on them is a string comparison. A value longer than 50 characters is rejected
		/// by SQL Server at SubmitChanges, not by this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ptypeid", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ktypeid", DbType="VarChar(50)")]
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
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after. For example, 12.5 is
		/// stored as 12.5000000000, while a value of 10^14 or more does not fit. NQty, UnitRate,
		/// MQty, MUnitRate and Sqty use the same precision.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> qty
		{
			get
			{
				return this._qty;
			}
			set
			{
				// The lifted != operator treats null and a number as different and two nulls as
				// equal, so assigning null over null leaves the field untouched.
				if ((this._qty != value))
				{
					this._qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NQty", DbType="Decimal(24,10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitID", DbType="Int")]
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
		
		/// <summary>
		/// BigInt maps to long, unlike the int identifiers around it, so values read here may
		/// exceed the range of int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="BigInt")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsOrder", DbType="Int")]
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
		/// Dates are kept as VarChar(50) text with no parsing or checking here. Whatever format the
		/// caller writes is read back unchanged, and ordering or comparing them follows string
		/// order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDate", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(250)")]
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
		/// The three From columns are independent nullable ints, and nothing here keeps them
		/// consistent with each other or with billNumberID and billtype.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBillNumberID", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBillID", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBillType", DbType="Int")]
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
		
		/// <summary>
		/// IsUnit2 and IsCombined are nullable ints, not booleans, so null, 0 and any other number
		/// are distinct states as far as this class is concerned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUnit2", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitMsg", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitMsg", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_entryCode", DbType="VarChar(50)")]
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
		/// UnitRate, MQty and MUnitRate are stored as given. This class does not derive them from
		/// qty or from each other, so any relation between them must be kept by the code that fills
		/// them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="Decimal(24,10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MQty", DbType="Decimal(24,10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitRate", DbType="Decimal(24,10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitID", DbType="Int")]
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
		/// Base, like the other VarChar columns, is non-Unicode text, so characters outside the
		/// database's code page may not survive a save.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Base", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sqty", DbType="Decimal(24,10)")]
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
