/*
 * Represents one row of the dbo.MoveBill table as a LINQ to SQL entity, with one field per column.
 * Each public property has a ColumnAttribute whose Storage names its backing field, so LINQ to SQL
 * reads and writes that field directly when it loads rows, while application code goes through the
 * getters and setters. A setter assigns only when the new value differs, and it raises no change
 * notification. No property is worked out from another, so callers must keep related columns
 * consistent themselves. ID is the one column marked as generated by the database.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// The schema-qualified name is placed as written into the SQL that LINQ to SQL generates for
	/// this class, so renaming the table or moving its schema means changing this string.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MoveBill")]
	public class MoveBill
	{
		
		/// <summary>
		/// Because this field is a non-nullable decimal, a new instance holds 0 here until
		/// something assigns it, and that 0 is what gets written if nothing does.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _Comment;
		
		private string _PtypeId;
		
		/// <summary>
		/// The nullable type keeps a database NULL separate from a quantity of zero: an unloaded or
		/// cleared value reads back as null, not 0.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _Price;
		
		/// <summary>
		/// Nothing in this class keeps Total in step with Qty and Price. For example, with Qty 3
		/// and Price 2.5, Total still holds whatever was last assigned, not 7.5.
		/// </summary>
		private System.Nullable<decimal> _Total;
		
		private string _Jobnumber;
		
		private System.Nullable<int> _GoodsNo;
		
		private System.Nullable<System.DateTime> _OutFactoryDate;
		
		/// <summary>
		/// Unlike most of the integer columns, this one is a plain int because its column is NOT
		/// NULL, so a new instance carries 0 here.
		/// </summary>
		private int _IsUnit2;
		
		/// <summary>
		/// This field is filled from the database after a save (see the ID property). Before that
		/// it reads 0 on a newly constructed instance.
		/// </summary>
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
		
		private System.Nullable<int> _InCargoID;
		
		private System.Nullable<int> _OutCargoID;
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _SendedQty;
		
		private System.Nullable<decimal> _PickedQty;
		
		private System.Nullable<decimal> _InFlowQty;
		
		private System.Nullable<decimal> _InFactQty;
		
		private System.Nullable<decimal> _OutFactQty;
		
		private string _KTypeId;
		
		private string _KTypeId2;
		
		/// <summary>
		/// Every field keeps its language default: strings and nullable values are null, and
		/// BillNumberId, IsUnit2 and ID are 0.
		/// </summary>
		public MoveBill()
		{
		}
		
		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to ten digits. A value such as 12345678901
		/// (eleven digits) fits in a C# decimal but cannot be stored in the column, so the failure
		/// shows up only when the row is written.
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
				// Decimal equality ignores scale. If the field holds 1.0m and 1.00m is assigned,
				// the two compare equal, so the field keeps 1.0m.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(256)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this._Comment = value;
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
		/// Decimal(24,10) allows 14 digits before the point and 10 after. For example,
		/// 12345678901234.0123456789 fits, but an eleventh fractional digit cannot be kept by the
		/// column.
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
				// The lifted != treats two nulls as equal, so assigning null over null changes
				// nothing. Null compared with 0 counts as different, so assigning 0 over null
				// replaces it.
				if ((this._Qty != value))
				{
					this._Qty = value;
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
		
		/// <summary>
		/// VarChar(20) is a non-Unicode column of at most 20 characters. Longer strings fail when
		/// the row is written, and characters outside the column's code page may not survive the
		/// round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Jobnumber", DbType="VarChar(20)")]
		public string Jobnumber
		{
			get
			{
				return this._Jobnumber;
			}
			set
			{
				if ((this._Jobnumber != value))
				{
					this._Jobnumber = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactoryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> OutFactoryDate
		{
			get
			{
				return this._OutFactoryDate;
			}
			set
			{
				if ((this._OutFactoryDate != value))
				{
					this._OutFactoryDate = value;
				}
			}
		}
		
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
		/// IsDbGenerated keeps this column out of the INSERT that LINQ to SQL builds.
		/// AutoSync.Always makes it read the value back after inserts and updates, so a value set
		/// in code before an insert is replaced by the one the database assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
		/// Text columns cannot be compared for equality in SQL, so UpdateCheck.Never leaves this
		/// column out of the concurrency comparison that LINQ to SQL adds to update and delete
		/// statements.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				// String != compares by ordinal value, so replacing "abc" with "ABC" does assign.
				// Going from null to an empty string counts as a change too.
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
		/// The production date is kept as free text of up to 50 characters, unlike OutFactoryDate,
		/// which is a DateTime. Sorting or comparing it in a query is therefore textual, and no
		/// date format is checked here.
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
		
		/// <summary>
		/// Like ProduceDate, this date is plain text. Any parsing or validity check has to happen
		/// outside this class.
		/// </summary>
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
		/// NUnitID, NQty, UnitRate and NUnitMsg are stored independently. This class neither
		/// derives NQty from Qty and UnitRate nor checks that the four agree.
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
		
		/// <summary>
		/// The MUnitID, MQty, MUnitRate, MUnitMsg and MPrice columns form another independent set.
		/// Any conversion between them and Qty or Price has to be done by the code that fills them.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InCargoID", DbType="Int")]
		public System.Nullable<int> InCargoID
		{
			get
			{
				return this._InCargoID;
			}
			set
			{
				if ((this._InCargoID != value))
				{
					this._InCargoID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutCargoID", DbType="Int")]
		public System.Nullable<int> OutCargoID
		{
			get
			{
				return this._OutCargoID;
			}
			set
			{
				if ((this._OutCargoID != value))
				{
					this._OutCargoID = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to a nullable long, so the values can go beyond the int range that the other
		/// ID columns use.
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
		/// SendedQty, PickedQty, InFlowQty, InFactQty and OutFactQty are separate nullable columns.
		/// This class imposes no ordering or limit between them, or between any of them and Qty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendedQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SendedQty
		{
			get
			{
				return this._SendedQty;
			}
			set
			{
				if ((this._SendedQty != value))
				{
					this._SendedQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PickedQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> PickedQty
		{
			get
			{
				return this._PickedQty;
			}
			set
			{
				if ((this._PickedQty != value))
				{
					this._PickedQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InFlowQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InFlowQty
		{
			get
			{
				return this._InFlowQty;
			}
			set
			{
				if ((this._InFlowQty != value))
				{
					this._InFlowQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InFactQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InFactQty
		{
			get
			{
				return this._InFactQty;
			}
			set
			{
				if ((this._InFactQty != value))
				{
					this._InFactQty = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// KTypeId and KTypeId2 are two separate VarChar(50) columns of the same shape. They can be
		/// set, or left null, independently, and neither is checked against the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeId", DbType="VarChar(50)")]
		public string KTypeId
		{
			get
			{
				return this._KTypeId;
			}
			set
			{
				if ((this._KTypeId != value))
				{
					this._KTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeId2", DbType="VarChar(50)")]
		public string KTypeId2
		{
			get
			{
				return this._KTypeId2;
			}
			set
			{
				if ((this._KTypeId2 != value))
				{
					this._KTypeId2 = value;
				}
			}
		}
	}
}
