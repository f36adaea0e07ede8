/*
 * Maps each row of the dbo.BeforePromoteRetailBill table to one object for LINQ to SQL, with one
 * backing field and one property per column. Each ColumnAttribute names its backing field through
 * Storage. LINQ to SQL fills and reads those fields directly when it loads rows and builds
 * commands, while application code goes through the properties. No member raises change
 * notifications, so a DataContext tracking these objects finds edits by comparing field values
 * against the copy it took when the row was loaded. The setters skip the store when the value is
 * unchanged and do no validation, so ranges, lengths and NOT NULL rules are enforced by the
 * database only when a row is written.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// The TableAttribute binds the class to dbo.BeforePromoteRetailBill. No property carries an
	/// association attribute, so each object is one flat row with no navigation to related rows.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BeforePromoteRetailBill")]
	public class BeforePromoteRetailBill
	{
		
		/// <summary>
		/// Backing field for BillNumberId; because Storage points here, LINQ to SQL writes this
		/// field directly and the property setter does not run when a row is loaded.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _PtypeId;
		
		/// <summary>
		/// Like every System.Nullable field in this class, it starts as null, which is also what a
		/// NULL column value becomes on load and what is written back as NULL.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _SalePrice;
		
		private System.Nullable<decimal> _discount;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private System.Nullable<decimal> _costprice;
		
		private string _jobnumber;
		
		private System.Nullable<int> _goodsno;
		
		private System.Nullable<decimal> _total;
		
		private System.Nullable<System.DateTime> _OutFactoryDate;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _comment;
		
		private System.Nullable<int> _OrderID;
		
		private System.Nullable<int> _TeamNo;
		
		/// <summary>
		/// Filled by the database rather than by callers; see the ID mapping.
		/// </summary>
		private int _ID;
		
		private System.Nullable<int> _TeamNO1;
		
		/// <summary>
		/// Non-nullable int backing a NOT NULL column: it starts at 0, and 0 is what gets written
		/// if nothing sets it; _IsGift, _PriceDetailId and _PriceRuleId behave the same way.
		/// </summary>
		private int _IsUnit2;
		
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
		
		private System.Nullable<decimal> _BackQTY;
		
		private System.Nullable<decimal> _SaleTotal;
		
		private System.Nullable<decimal> _Tax;
		
		private string _Stypeid;
		
		private System.Nullable<decimal> _TaxMoney;
		
		private System.Nullable<decimal> _NSalePrice;
		
		private System.Nullable<decimal> _NSaleTotal;
		
		private System.Nullable<decimal> _NDiscountPrice;
		
		private System.Nullable<decimal> _NTotal;
		
		private System.Nullable<decimal> _NTaxPrice;
		
		private System.Nullable<decimal> _NTaxTotal;
		
		private System.Nullable<decimal> _NTaxMoney;
		
		private System.Nullable<int> _UnitID;
		
		private System.Nullable<int> _NUnitID;
		
		private System.Nullable<decimal> _NQty;
		
		private System.Nullable<decimal> _UnitRate;
		
		private string _NUnitMsg;
		
		private System.Nullable<int> _MUnitID;
		
		private System.Nullable<decimal> _MQty;
		
		private System.Nullable<decimal> _MUnitRate;
		
		private string _MUnitMsg;
		
		private System.Nullable<decimal> _MSalePrice;
		
		private System.Nullable<decimal> _MDiscountPrice;
		
		private System.Nullable<decimal> _MTaxPrice;
		
		private System.Nullable<decimal> _CurMSalePrice;
		
		private System.Nullable<decimal> _CurMDiscountPrice;
		
		private System.Nullable<decimal> _CurMTaxPrice;
		
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<decimal> _InvoiceQty;
		
		private System.Nullable<decimal> _InvoiceMoney;
		
		private System.Nullable<decimal> _NInvoiceMoney;
		
		private int _IsGift;
		
		private int _PriceDetailId;
		
		private int _PriceRuleId;
		
		/// <summary>
		/// Starts as null although its column is NOT NULL, so a new row whose PriceSource was never
		/// set cannot be stored.
		/// </summary>
		private string _PriceSource;
		
		private System.Nullable<int> _ShowOrder;
		
		private string _etypeid;
		
		/// <summary>
		/// Bool backing a Bit NOT NULL column; it starts as false.
		/// </summary>
		private bool _iscombination;
		
		private string _combinationptypeid;

		private string _pindexid;

		/// <summary>
		/// The constructor sets nothing. A new object therefore has every decimal and int at 0,
		/// every nullable and string at null, and the bool at false until it is assigned or loaded.
		/// </summary>
		public BeforePromoteRetailBill()
		{
		}
		
		/// <summary>
		/// Decimal(10,0) has no room for a fractional part and holds at most ten digits, so only
		/// whole numbers up to 9,999,999,999 fit. The C# property is a non-nullable decimal that
		/// defaults to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberId
		{
			// Getters return the backing field as it is; no null is replaced by a default on read.
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// Assignment is skipped when the value is equal. The setter does nothing besides
				// the store, so this check has no side effect of its own.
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
				// For strings, != compares contents, so assigning an equal string held in another
				// instance keeps the existing reference; null and the empty string count as
				// different.
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps ten digits after the point and at most fourteen before it. For
		/// example, 3.14159265358979 comes back with ten decimals, not the fourteen it was set
		/// with, and 10^14 does not fit at all. Every other Decimal(24,10) column in this class has
		/// the same limits.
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
				// The nullable comparison is lifted: null against null counts as equal and skips
				// the store, while null against 0 counts as different, so changing 0 to null does
				// change the field.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SalePrice
		{
			get
			{
				return this._SalePrice;
			}
			set
			{
				if ((this._SalePrice != value))
				{
					this._SalePrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> discount
		{
			get
			{
				return this._discount;
			}
			set
			{
				if ((this._discount != value))
				{
					this._discount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> DiscountPrice
		{
			get
			{
				return this._DiscountPrice;
			}
			set
			{
				if ((this._DiscountPrice != value))
				{
					this._DiscountPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_costprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> costprice
		{
			get
			{
				return this._costprice;
			}
			set
			{
				if ((this._costprice != value))
				{
					this._costprice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jobnumber", DbType="VarChar(20)")]
		public string jobnumber
		{
			get
			{
				return this._jobnumber;
			}
			set
			{
				if ((this._jobnumber != value))
				{
					this._jobnumber = value;
				}
			}
		}
		
		/// <summary>
		/// Int maps to int?, so NULL and 0 in the database stay distinguishable after load.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsno", DbType="Int")]
		public System.Nullable<int> goodsno
		{
			get
			{
				return this._goodsno;
			}
			set
			{
				if ((this._goodsno != value))
				{
					this._goodsno = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> total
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
		
		/// <summary>
		/// SQL Server's datetime covers a narrower range than System.DateTime and rounds the time
		/// part to its own precision. default(DateTime) therefore cannot be written here; null is
		/// how an absent value is stored.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TaxPrice
		{
			get
			{
				return this._TaxPrice;
			}
			set
			{
				if ((this._TaxPrice != value))
				{
					this._TaxPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TaxTotal
		{
			get
			{
				return this._TaxTotal;
			}
			set
			{
				if ((this._TaxTotal != value))
				{
					this._TaxTotal = value;
				}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderID", DbType="Int")]
		public System.Nullable<int> OrderID
		{
			get
			{
				return this._OrderID;
			}
			set
			{
				if ((this._OrderID != value))
				{
					this._OrderID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamNo", DbType="Int")]
		public System.Nullable<int> TeamNo
		{
			get
			{
				return this._TeamNo;
			}
			set
			{
				if ((this._TeamNo != value))
				{
					this._TeamNo = value;
				}
			}
		}
		
		/// <summary>
		/// ID is an IDENTITY column marked IsDbGenerated, so LINQ to SQL leaves it out of INSERT
		/// statements and the database picks the number. AutoSync.Always makes LINQ to SQL read the
		/// column back into _ID after every insert and update, so a value assigned through this
		/// setter before an insert is replaced.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamNO1", DbType="Int")]
		public System.Nullable<int> TeamNO1
		{
			get
			{
				return this._TeamNO1;
			}
			set
			{
				if ((this._TeamNO1 != value))
				{
					this._TeamNO1 = value;
				}
			}
		}
		
		/// <summary>
		/// A plain int on a NOT NULL column; nothing here limits it to particular values.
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
		/// VarChar(MAX) has no practical length cap. The other string properties are bounded by
		/// their VarChar lengths, which this class never checks. VarChar is non-Unicode, so
		/// characters outside the database collation's code page may not come back as they were
		/// set.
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
		/// ProduceDate is text, not a date. Any string up to 50 characters is accepted and nothing
		/// here parses it. Comparing or ordering such values in queries works on characters, not
		/// calendar order.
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
		/// ValidDate follows the same text rules as ProduceDate.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackQTY", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> BackQTY
		{
			get
			{
				return this._BackQTY;
			}
			set
			{
				if ((this._BackQTY != value))
				{
					this._BackQTY = value;
				}
			}
		}
		
		/// <summary>
		/// SaleTotal, total and TaxTotal are stored values only; nothing here recomputes them from
		/// Qty and the prices, so they stay whatever was loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SaleTotal
		{
			get
			{
				return this._SaleTotal;
			}
			set
			{
				if ((this._SaleTotal != value))
				{
					this._SaleTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Tax
		{
			get
			{
				return this._Tax;
			}
			set
			{
				if ((this._Tax != value))
				{
					this._Tax = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TaxMoney
		{
			get
			{
				return this._TaxMoney;
			}
			set
			{
				if ((this._TaxMoney != value))
				{
					this._TaxMoney = value;
				}
			}
		}
		
		/// <summary>
		/// The N-, M- and CurM-prefixed columns that follow are mapped like the other
		/// Decimal(24,10), Int and VarChar columns. The class computes none of them from another;
		/// for example, NTotal is not derived from NQty and NSalePrice here. Any relation between
		/// them must be kept by the code that sets them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSalePrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NSalePrice
		{
			get
			{
				return this._NSalePrice;
			}
			set
			{
				if ((this._NSalePrice != value))
				{
					this._NSalePrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSaleTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NSaleTotal
		{
			get
			{
				return this._NSaleTotal;
			}
			set
			{
				if ((this._NSaleTotal != value))
				{
					this._NSaleTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NDiscountPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NDiscountPrice
		{
			get
			{
				return this._NDiscountPrice;
			}
			set
			{
				if ((this._NDiscountPrice != value))
				{
					this._NDiscountPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NTotal
		{
			get
			{
				return this._NTotal;
			}
			set
			{
				if ((this._NTotal != value))
				{
					this._NTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NTaxPrice
		{
			get
			{
				return this._NTaxPrice;
			}
			set
			{
				if ((this._NTaxPrice != value))
				{
					this._NTaxPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NTaxTotal
		{
			get
			{
				return this._NTaxTotal;
			}
			set
			{
				if ((this._NTaxTotal != value))
				{
					this._NTaxTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NTaxMoney
		{
			get
			{
				return this._NTaxMoney;
			}
			set
			{
				if ((this._NTaxMoney != value))
				{
					this._NTaxMoney = value;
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
		/// UnitRate is stored as given; no conversion between Qty, NQty and MQty happens in this
		/// class.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MSalePrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MSalePrice
		{
			get
			{
				return this._MSalePrice;
			}
			set
			{
				if ((this._MSalePrice != value))
				{
					this._MSalePrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MDiscountPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MDiscountPrice
		{
			get
			{
				return this._MDiscountPrice;
			}
			set
			{
				if ((this._MDiscountPrice != value))
				{
					this._MDiscountPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MTaxPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MTaxPrice
		{
			get
			{
				return this._MTaxPrice;
			}
			set
			{
				if ((this._MTaxPrice != value))
				{
					this._MTaxPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMSalePrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CurMSalePrice
		{
			get
			{
				return this._CurMSalePrice;
			}
			set
			{
				if ((this._CurMSalePrice != value))
				{
					this._CurMSalePrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMDiscountPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CurMDiscountPrice
		{
			get
			{
				return this._CurMDiscountPrice;
			}
			set
			{
				if ((this._CurMDiscountPrice != value))
				{
					this._CurMDiscountPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMTaxPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CurMTaxPrice
		{
			get
			{
				return this._CurMTaxPrice;
			}
			set
			{
				if ((this._CurMTaxPrice != value))
				{
					this._CurMTaxPrice = value;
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
		/// BigInt maps to long?; this is the only 64-bit integer column in the row.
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
		
		/// <summary>
		/// IsCombined is a nullable Int, separate from the Bit-typed iscombination further down;
		/// neither setter touches the other's field.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InvoiceQty
		{
			get
			{
				return this._InvoiceQty;
			}
			set
			{
				if ((this._InvoiceQty != value))
				{
					this._InvoiceQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InvoiceMoney
		{
			get
			{
				return this._InvoiceMoney;
			}
			set
			{
				if ((this._InvoiceMoney != value))
				{
					this._InvoiceMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NInvoiceMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NInvoiceMoney
		{
			get
			{
				return this._NInvoiceMoney;
			}
			set
			{
				if ((this._NInvoiceMoney != value))
				{
					this._NInvoiceMoney = value;
				}
			}
		}
		
		/// <summary>
		/// IsGift, like IsUnit2, is an Int NOT NULL rather than a Bit, so any int value is stored,
		/// and a new object carries 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsGift", DbType="Int NOT NULL")]
		public int IsGift
		{
			get
			{
				return this._IsGift;
			}
			set
			{
				if ((this._IsGift != value))
				{
					this._IsGift = value;
				}
			}
		}
		
		/// <summary>
		/// PriceDetailId and PriceRuleId are NOT NULL ints; an object created in code and saved
		/// without setting them writes 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceDetailId", DbType="Int NOT NULL")]
		public int PriceDetailId
		{
			get
			{
				return this._PriceDetailId;
			}
			set
			{
				if ((this._PriceDetailId != value))
				{
					this._PriceDetailId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceRuleId", DbType="Int NOT NULL")]
		public int PriceRuleId
		{
			get
			{
				return this._PriceRuleId;
			}
			set
			{
				if ((this._PriceRuleId != value))
				{
					this._PriceRuleId = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column never holds null, which it may rely on when
		/// translating queries that test this property. It does not stop code from assigning null,
		/// and a null still present at save time cannot go into the NOT NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceSource", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string PriceSource
		{
			get
			{
				return this._PriceSource;
			}
			set
			{
				if ((this._PriceSource != value))
				{
					this._PriceSource = value;
				}
			}
		}
		
		/// <summary>
		/// ShowOrder is only a nullable column and nothing in this class sorts by it. A query
		/// ordering by it gets SQL Server's placement of NULL, which comes first in ascending
		/// order.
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
		/// etypeid has the same NOT NULL, CanBeNull=false mapping as PriceSource, so it too needs a
		/// non-null string before a new row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string etypeid
		{
			get
			{
				return this._etypeid;
			}
			set
			{
				if ((this._etypeid != value))
				{
					this._etypeid = value;
				}
			}
		}
		
		/// <summary>
		/// Bit maps to bool, so a stored 1 reads back as true and 0 as false; the column is NOT
		/// NULL, so there is no third state.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iscombination", DbType="Bit NOT NULL")]
		public bool iscombination
		{
			get
			{
				return this._iscombination;
			}
			set
			{
				if ((this._iscombination != value))
				{
					this._iscombination = value;
				}
			}
		}
		
		/// <summary>
		/// Nothing in this class ties combinationptypeid to iscombination or IsCombined; any
		/// pairing between them is up to the code that sets them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combinationptypeid", DbType="VarChar(200)")]
		public string combinationptypeid
		{
			get
			{
				return this._combinationptypeid;
			}
			set
			{
				if ((this._combinationptypeid != value))
				{
					this._combinationptypeid = value;
				}
			}
		}
		
		/// <summary>
		/// At VarChar(300), pindexid is the widest bounded string column here, and as with the
		/// others its setter does not check the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pindexid", DbType="VarChar(300)")]
		public string pindexid
		{
			get
			{
				return this._pindexid;
			}
			set
			{
				// This is the same compare-then-store setter as every other property. With no
				// notification, a DataContext sees this change only by comparing against its
				// original copy when changes are submitted.
				if ((this._pindexid != value))
				{
					this._pindexid = value;
				}
			}
		}
	}
}
