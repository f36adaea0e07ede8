/*
 * Maps each row of the dbo.LoseBill SQL Server table to one object through LINQ to SQL attributes,
 * so a DataContext can load, insert and update rows as instances of this class. Each column
 * attribute names a private field as its Storage, and LINQ to SQL reads and writes that field
 * directly rather than going through the property. The properties only hold values: every setter
 * stores the new value only when it differs from the current one, and none of them raises change
 * events or checks ranges. The ID column is the only key, and the database generates it.
 */
namespace EVTAVIA {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LoseBill")]
	public partial class LoseBill
	{
		
		/// <summary>
		/// Backing field that LINQ to SQL fills directly through Storage. Its column is
		/// Decimal(10,0), so it holds whole numbers of at most ten digits.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _PtypeId;
		
		private System.Nullable<decimal> _Qty;
		
		private string _JobNumber;
		
		private System.Nullable<int> _GoodsNo;
		
		/// <summary>
		/// LINQ to SQL fills this field from the OutFactoryDate column when a row is loaded.
		/// Nothing in this class assigns it after construction.
		/// </summary>
		private System.Nullable<System.DateTime> _OutFactoryDate;
		
		private string _comment;
		
		private int _IsUnit2;
		
		private int _ID;
		
		private string _Serial;
		
		private System.Nullable<decimal> _InputCostPrice;
		
		private System.Nullable<int> _GoodsOrder;
		
		private string _GoodsNumber;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private string _GoodsBTypeID;
		
		private System.Nullable<decimal> _GoodsCostPrice;
		
		private System.Nullable<decimal> _GoodsCostTotal;
		
		private System.Nullable<int> _HandZeroCost;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _Total;
		
		private string _Stypeid;
		
		private System.Nullable<int> _UnitID;
		
		private System.Nullable<int> _NUnitID;
		
		private System.Nullable<decimal> _NQty;
		
		private System.Nullable<decimal> _UnitRate;
		
		private string _NUnitMsg;
		
		private System.Nullable<int> _MUnitID;
		
		private System.Nullable<decimal> _MQty;
		
		private System.Nullable<decimal> _MUnitRate;
		
		private string _MUnitMsg;
		
		private System.Nullable<decimal> _MPrice;
		
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _OutFactQty;
		
		/// <summary>
		/// The constructor calls OnCreated before any column value is loaded or set. Any code in
		/// that hook therefore sees default field values: null for nullable columns and strings,
		/// and zero for BillNumberId, IsUnit2 and ID.
		/// </summary>
		public LoseBill()
		{
			OnCreated();
		}

		
		/// <summary>
		/// NOT NULL and non-nullable, so an unset instance sends 0 on insert rather than NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// Decimal equality ignores scale, so setting 5.00 when 5 is stored counts as no
				// change. In that case the field keeps its old scale.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(50)")]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after. The same type is used for
		/// every quantity, rate, price and cost column here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// This lifted comparison treats null against any value as unequal. Setting null
				// over 3 stores null, and setting 3 over null stores 3.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar columns are non-Unicode, and this one holds at most 20 characters. Text longer
		/// than that, or characters outside the database code page, will not round-trip as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumber", DbType="VarChar(20)")]
		public string JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				if ((this._JobNumber != value))
				{
					this._JobNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNo", DbType="Int")]
		public System.Nullable<int> GoodsNo
		{
			get
			{
				return this._GoodsNo;
			}
			set
			{
				if ((this._GoodsNo != value))
				{
					this._GoodsNo = value;
				}
			}
		}
		
		/// <summary>
		/// Getter only, so callers can read the value but not assign it. Because the mapping uses
		/// Storage="_OutFactoryDate", LINQ to SQL still materializes the column into the field when
		/// it queries rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactoryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> OutFactoryDate
		{
			get
			{
				return this._OutFactoryDate;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(255)")]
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
		/// A plain int mapped to Int NOT NULL, so the database never supplies null here. A new
		/// object sends 0 unless the caller sets another value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUnit2", DbType="Int NOT NULL")]
		public int IsUnit2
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
		/// SQL Server assigns this identity value. LINQ to SQL leaves it out of the INSERT and,
		/// because of AutoSync.OnInsert, reads it back after every insert. A value set
		/// here before insert is not sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		/// <summary>
		/// VarChar(MAX) has no fixed length limit. The whole string is loaded with each row and
		/// compared in full by the setter.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InputCostPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InputCostPrice
		{
			get
			{
				return this._InputCostPrice;
			}
			set
			{
				if ((this._InputCostPrice != value))
				{
					this._InputCostPrice = value;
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
		
		/// <summary>
		/// Produce and valid dates are stored as text, not DateTime. Ordering or comparing them in
		/// queries is string ordering, so "9" sorts after "10", and the string is not parsed or
		/// validated here.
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
		
		/// <summary>
		/// Like the other identifier strings here, the setter compares by string value. Any
		/// non-null text within the column length is stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsBTypeID", DbType="VarChar(50)")]
		public string GoodsBTypeID
		{
			get
			{
				return this._GoodsBTypeID;
			}
			set
			{
				if ((this._GoodsBTypeID != value))
				{
					this._GoodsBTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> GoodsCostPrice
		{
			get
			{
				return this._GoodsCostPrice;
			}
			set
			{
				if ((this._GoodsCostPrice != value))
				{
					this._GoodsCostPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> GoodsCostTotal
		{
			get
			{
				return this._GoodsCostTotal;
			}
			set
			{
				if ((this._GoodsCostTotal != value))
				{
					this._GoodsCostTotal = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable int whose meaning this class does not define. Like the other flags, it is
		/// stored exactly as set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandZeroCost", DbType="Int")]
		public System.Nullable<int> HandZeroCost
		{
			get
			{
				return this._HandZeroCost;
			}
			set
			{
				if ((this._HandZeroCost != value))
				{
					this._HandZeroCost = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(24,10)")]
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
		
		/// <summary>
		/// Total is stored as set. Nothing in this class derives it from Price and Qty or from
		/// GoodsCostPrice, so each of these values is persisted independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this._Total = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// The N-prefixed and M-prefixed groups each pair a unit id, a quantity, a rate and a text
		/// message. Their values are independent here: setting UnitRate or MUnitRate does not
		/// recompute NQty, MQty or MPrice.
		/// </summary>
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
		
		/// <summary>
		/// Nullable, so a row may carry a quantity without a rate. Any code that multiplies by this
		/// value has to handle null, since lifted arithmetic with null yields null.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MPrice
		{
			get
			{
				return this._MPrice;
			}
			set
			{
				if ((this._MPrice != value))
				{
					this._MPrice = value;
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
		
		/// <summary>
		/// Mapped to BigInt, so the property uses long? rather than int? and holds values beyond
		/// the int range.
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
		
		/// <summary>
		/// A nullable int stored as given. Null and zero are distinct values, and ordering by this
		/// column in SQL Server places nulls first in ascending order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowOrder", DbType="Int")]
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
		/// Last mapped column. Like the others, it holds whatever value was last assigned or
		/// loaded, and the setter skips equal values under the same lifted decimal comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OutFactQty
		{
			get
			{
				return this._OutFactQty;
			}
			set
			{
				if ((this._OutFactQty != value))
				{
					this._OutFactQty = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
