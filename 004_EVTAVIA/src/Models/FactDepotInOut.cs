/*
 * Maps one row of the dbo.FactDepotInOut table to a LINQ to SQL entity, so a DataContext can query
 * rows and build instances from them. Each public property is tied to a column by its
 * ColumnAttribute, whose Storage names the private field that LINQ to SQL reads and writes
 * directly, going round the accessors. Setters store a value only when it differs from the current
 * one, and they raise no change notifications. BillDate has only a getter, so only row loading
 * fills it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	/// <summary>
	/// The class implements no change-notification interface, so for attached instances LINQ to SQL
	/// keeps a copy of the original values and compares against it on SubmitChanges to find edited
	/// columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FactDepotInOut")]
	public class FactDepotInOut
	{
		/// <summary>
		/// Field types follow column nullability: the two NOT NULL columns use plain int, and every
		/// other column uses Nullable or string, so a database NULL round-trips as null.
		/// </summary>
		private int _BillNumberID;

		private System.Nullable<int> _BillType;

		/// <summary>
		/// Stays zero on a new instance until the database assigns the identity value.
		/// </summary>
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
		/// Only LINQ to SQL writes this field, when it loads a row; nothing in this class assigns
		/// it.
		/// </summary>
		private System.Nullable<System.DateTime> _BillDate;

		private string _STypeId;

		/// <summary>
		/// Leaves every field at its default: zero for BillNumberID and Id, null for all the
		/// others.
		/// </summary>
		public FactDepotInOut()
		{
		}

		/// <summary>
		/// The column is NOT NULL, so an instance saved without setting this property sends 0
		/// rather than NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_BillNumberID")]
		public int BillNumberID
		{
			get
			{
				return this._BillNumberID;
			}
			set
			{
				// The inequality check skips the store when the value is unchanged; since no event
				// follows, the effect equals a plain assignment.
				if ((this._BillNumberID != value))
				{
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
				// For Nullable<int> the comparison is lifted: null != null is false and null != 3
				// is true, so both setting a value from null and clearing it to null are stored.
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}

		/// <summary>
		/// IsDbGenerated keeps this value out of inserts, and AutoSync.Always makes LINQ to SQL
		/// read the column back after every insert and update, overwriting whatever was set here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_Id")]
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
		/// VarChar(50) is a non-Unicode column of at most 50 characters; longer text or characters
		/// outside its code page are rejected or converted by the database, not checked here.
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

		/// <summary>
		/// Decimal(24,10) keeps ten digits after the point and fourteen before it, so
		/// 12345678901234.5 fits while 123456789012345 does not.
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
				// Decimal equality ignores scale, so 2.0m and 2.00m compare equal; setting 2.00m
				// after 2.0m skips the store and the field keeps 2.0m.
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

		/// <summary>
		/// NQty shares qty's Decimal(24,10) range; no code in this class derives any quantity or
		/// rate from another.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ItemID")]
		public System.Nullable<int> ItemID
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

		/// <summary>
		/// Mapped as an int column rather than a bit, so any integer is accepted; nothing here
		/// limits it to 0 or 1.
		/// </summary>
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

		/// <summary>
		/// GoodsNumber gets VarChar(100), twice the width of the other short text columns.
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

		/// <summary>
		/// ProduceDate and ValidDate are kept as free text that nothing converts or validates, so
		/// sorting or comparing them goes by characters rather than by date.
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
		/// FromBillID, FromBillNumberID and FromBillType are separate nullable ints with no
		/// association attribute, so any link to another table has to be written into queries.
		/// </summary>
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

		/// <summary>
		/// Serial is the only NVarChar(MAX) column, so it holds Unicode text of any length, unlike
		/// the 50, 100 and 250 character VarChar columns.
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
				if ((this._Serial != value))
				{
					this._Serial = value;
				}
			}
		}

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
		/// When an instance is inserted, LINQ to SQL takes this column's value from the storage
		/// field, so an instance built in code sends NULL here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime", Storage="_BillDate")]
		public System.Nullable<System.DateTime> BillDate
		{
			get
			{
				return this._BillDate;
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_STypeId")]
		public string STypeId
		{
			get
			{
				return this._STypeId;
			}
			set
			{
				// String != compares contents, so assigning an equal but separate string instance
				// leaves the stored reference unchanged.
				if ((this._STypeId != value))
				{
					this._STypeId = value;
				}
			}
		}
	}
}
