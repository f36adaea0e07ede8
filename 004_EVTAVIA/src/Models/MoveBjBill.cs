/*
 * Holds one row of the dbo.MoveBjBill table for LINQ to SQL. Each public property is mapped to a
 * column, and its Storage setting names the private field, so the mapper reads and fills those
 * fields directly when it loads or saves a row. Values pass through unchanged: no property
 * converts, validates or computes anything, and quantities, prices and totals sit side by side
 * rather than being derived from each other. The class implements no change-notification
 * interface, so a DataContext tracking an instance finds edits by comparing the fields with the
 * values it originally loaded.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models {
	/// <summary>
	/// The table mapping is the only class-level attribute and no association attributes are
	/// declared, so rows of related tables must be joined explicitly in queries rather than reached
	/// through properties.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MoveBjBill")]
	public class MoveBjBill {
		
		/// <summary>
		/// Backs a Decimal(10,0) NOT NULL column, so the stored value is a whole number of at most
		/// ten digits; a new instance starts at 0 and is written as 0 unless assigned.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _Comment;
		
		private string _PtypeId;
		
		/// <summary>
		/// Qty, price and total are independent Decimal(24,10) columns: 14 digits before the point
		/// and 10 after, so 12345678901234.0123456789 is the widest value that fits. Nothing here
		/// computes total from Qty and price, so any caller that changes one keeps the others
		/// consistent itself.
		/// </summary>
		private decimal? _Qty;
		
		private decimal? _price;
		
		private decimal? _total;
		
		private string _Jobnumber;
		
		private int? _GoodsNo;
		
		/// <summary>
		/// Readable only through a getter, so application code cannot assign it, yet LINQ to SQL
		/// still fills it from query results because the column is mapped to this field through
		/// Storage.
		/// </summary>
		private System.Nullable<System.DateTime> _OutFactoryDate;
		
		/// <summary>
		/// Non-nullable to match the Int NOT NULL column; it stays 0 unless set, so a new row is
		/// written with 0 rather than NULL.
		/// </summary>
		private int _IsUnit2;
		
		private int _ID;
		
		private string _Serial;
		
		private decimal? _InputCostPrice;
		
		private int? _GoodsOrder;
		
		private string _GoodsNumber;
		
		/// <summary>
		/// ProduceDate and ValidDate are plain VarChar(50) strings, unlike OutFactoryDate, so no
		/// parsing or range check happens here and whatever text the caller supplies is stored as
		/// is, up to 50 characters.
		/// </summary>
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private string _GoodsBTypeID;
		
		private decimal? _GoodsCostPrice;
		
		private decimal? _GoodsCostTotal;
		
		private int? _HandZeroCost;
		
		private string _Stypeid;
		
		/// <summary>
		/// UnitID, the N-prefixed group (NUnitID, NQty, UnitRate, NUnitMsg) and the M-prefixed
		/// group (MUnitID, MQty, MUnitRate, MUnitMsg, MPrice) are all stored separately; no rate is
		/// applied here to turn one quantity into another.
		/// </summary>
		private int? _UnitID;
		
		private int? _NUnitID;
		
		private decimal? _NQty;
		
		private decimal? _UnitRate;
		
		private string _NUnitMsg;
		
		private int? _MUnitID;
		
		private decimal? _MQty;
		
		private decimal? _MUnitRate;
		
		private string _MUnitMsg;
		
		private decimal? _MPrice;
		
		private int? _InCargoID;
		
		private int? _OutCargoID;
		
		/// <summary>
		/// Held as long? to match the BigInt column; an int field would not hold values above
		/// 2147483647.
		/// </summary>
		private long? _ItemID;
		
		private int? _IsCombined;
		
		private int? _ShowOrder;
		
		private decimal? _SendedQty;
		
		private decimal? _PickedQty;
		
		private decimal? _InflowQty;
		
		private decimal? _InFactQty;
		
		private decimal? _OutFactQty;
		
		private string _KTypeId;
		
		private string _KTypeId2;
		
		/// <summary>
		/// Leaves every field at its default: strings and nullable values null, and BillNumberId,
		/// IsUnit2 and ID zero until assigned or filled by the database.
		/// </summary>
		public MoveBjBill()
		{
		}
		
		/// <summary>
		/// Because Storage points at the field, the mapper bypasses the setter when materializing a
		/// row; the setter's comparison applies only to code that assigns through the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// The setter assigns only when the value differs, and decimal equality ignores
				// scale: with 5 stored, assigning 5.0 compares equal, so the field keeps 5.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(256)", Storage="_Comment")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in a different
				// instance keeps the current reference, and assigning null over null does nothing.
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_PtypeId")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Qty")]
		public decimal? Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// Lifted comparison on decimal?: null against null counts as equal, null against
				// any number differs, so assigning null over a stored quantity clears it.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_price")]
		public decimal? price
		{
			get
			{
				return this._price;
			}
			set
			{
				if ((this._price != value))
				{
					this._price = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_total")]
		public decimal? total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(20)", Storage="_Jobnumber")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsNo")]
		public int? GoodsNo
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
		/// The column lacks NOT NULL, hence Nullable&lt;DateTime&gt;; a row with no date in this
		/// column loads as null here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime", Storage="_OutFactoryDate")]
		public System.Nullable<System.DateTime> OutFactoryDate
		{
			get
			{
				return this._OutFactoryDate;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_IsUnit2")]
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
		/// IsDbGenerated with an IDENTITY column means SQL Server assigns the value on insert, and
		/// AutoSync.Always makes LINQ to SQL read it back into _ID after each insert and update,
		/// replacing whatever had been stored before.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_ID")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// A value set here before an insert is not sent for a database-generated column,
				// and is overwritten by the identity the database assigns once the insert
				// completes.
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(MAX) lifts the length limit that the 20-, 50-, 100- and 256-character string
		/// columns have, so Serial can hold far longer text than any other column here.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
		public decimal? InputCostPrice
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsOrder")]
		public int? GoodsOrder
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_GoodsBTypeID")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
		public decimal? GoodsCostPrice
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
		
		/// <summary>
		/// GoodsCostTotal is stored next to GoodsCostPrice rather than computed from it and a
		/// quantity, so both must be assigned when either changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostTotal")]
		public decimal? GoodsCostTotal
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_HandZeroCost")]
		public int? HandZeroCost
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_Stypeid")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_UnitID")]
		public int? UnitID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_NUnitID")]
		public int? NUnitID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NQty")]
		public decimal? NQty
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_UnitRate")]
		public decimal? UnitRate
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
		public int? MUnitID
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
		public decimal? MQty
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
		public decimal? MUnitRate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MPrice")]
		public decimal? MPrice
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_InCargoID")]
		public int? InCargoID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_OutCargoID")]
		public int? OutCargoID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="BigInt", Storage="_ItemID")]
		public long? ItemID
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
		public int? IsCombined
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ShowOrder")]
		public int? ShowOrder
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
		/// SendedQty, PickedQty, InflowQty, InFactQty and OutFactQty share the Decimal(24,10)
		/// mapping used by Qty and are stored without any check against Qty or against each other,
		/// so a picked amount larger than the line quantity is accepted here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SendedQty")]
		public decimal? SendedQty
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_PickedQty")]
		public decimal? PickedQty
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InflowQty")]
		public decimal? InflowQty
		{
			get
			{
				return this._InflowQty;
			}
			set
			{
				if ((this._InflowQty != value))
				{
					this._InflowQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InFactQty")]
		public decimal? InFactQty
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_OutFactQty")]
		public decimal? OutFactQty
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
		/// KTypeId and KTypeId2 are separate VarChar(50) columns; the class sets no rule between
		/// them, so either may be null and both may hold the same value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_KTypeId")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_KTypeId2")]
		public string KTypeId2
		{
			get
			{
				return this._KTypeId2;
			}
			set
			{
				// As in every other setter here, no event is raised on change; a tracked
				// instance's edit reaches SubmitChanges only through the DataContext's comparison
				// with the originally loaded values.
				if ((this._KTypeId2 != value))
				{
					this._KTypeId2 = value;
				}
			}
		}
	}
}
