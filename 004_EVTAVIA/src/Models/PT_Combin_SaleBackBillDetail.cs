/*
 * Maps one row of the dbo.PT_Combin_SaleBackBillDetail table to an object for LINQ to SQL. Each
 * private field holds one column value, and each Column attribute names its field as Storage, so
 * the data context reads and writes the fields directly when it loads or submits rows. The public
 * properties only store and return their field, and no change event is raised, so the data context
 * finds edits by comparing against a snapshot of the values it loaded. ID is the only key column
 * and the database assigns it on insert. No column sets UpdateCheck, so each one defaults to
 * Always, and with no version column an update's WHERE clause checks the original value of every
 * column.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// The schema is part of the table name, so the generated SQL targets dbo explicitly and does
	/// not depend on the default schema of the connection's login.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PT_Combin_SaleBackBillDetail")]
	public class PT_Combin_SaleBackBillDetail
	{
		
		/// <summary>
		/// LINQ to SQL reads and writes these fields by the Storage strings in the Column
		/// attributes, not through the properties. Renaming a field without updating its Storage
		/// string still compiles, but it fails at run time when the mapping is first built.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _PtypeId;
		
		/// <summary>
		/// Non-nullable numeric fields like this one start at 0 after construction. Their columns
		/// are NOT NULL, so a new line inserted without setting them stores 0 rather than being
		/// rejected.
		/// </summary>
		private decimal _Qty;
		
		private decimal _SalePrice;
		
		private decimal _discount;
		
		/// <summary>
		/// Nullable fields start as null and are sent as SQL NULL if they are never set. Reading
		/// .Value on them before a value is loaded or assigned throws InvalidOperationException.
		/// </summary>
		private System.Nullable<decimal> _DiscountPrice;
		
		private string _jobnumber;
		
		private System.Nullable<int> _goodsno;
		
		private decimal _total;
		
		private System.Nullable<System.DateTime> _OutFactoryDate;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _comment;
		
		private System.Nullable<int> _TeamNo;
		
		/// <summary>
		/// Stays 0 on a new object until an insert is submitted and the database-generated value is
		/// synced back.
		/// </summary>
		private int _ID;
		
		private System.Nullable<int> _TeamNO1;
		
		private int _IsUnit2;
		
		private string _Serial;
		
		private string _OldID;
		
		private System.Nullable<decimal> _CostPrice;
		
		private System.Nullable<decimal> _OldBillNumberID;
		
		private System.Nullable<decimal> _InputCostPrice;
		
		private System.Nullable<int> _GoodsOrder;
		
		private string _GoodsNumber;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private string _GoodsBTypeID;
		
		private System.Nullable<decimal> _GoodsCostPrice;
		
		private System.Nullable<decimal> _GoodsCostTotal;
		
		private System.Nullable<int> _HandZeroCost;
		
		private System.Nullable<decimal> _CompleteQTY;
		
		private System.Nullable<decimal> _SaleTotal;
		
		private System.Nullable<decimal> _Tax;
		
		private string _KTypeID;
		
		private string _Stypeid;
		
		private System.Nullable<decimal> _FromBillNumberID;
		
		private System.Nullable<decimal> _FromBillID;
		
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
		
		private decimal _ReferPrice;
		
		private int _PriceStyle;
		
		private int _PromoType;
		
		private System.Nullable<decimal> _CompleteTotal;
		
		private System.Nullable<decimal> _NCompleteTotal;
		
		private string _pindexid;
		
		private string _combinationptypeid;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _InflowQty;
		
		private System.Nullable<decimal> _InFactQty;

		/// <summary>
		/// Leaves every field at its default: 0 for non-nullable numbers and null for strings and
		/// nullable values. LINQ to SQL needs this parameterless constructor to create objects when
		/// it materializes query results, and it then fills the fields from the row.
		/// </summary>
		public PT_Combin_SaleBackBillDetail()
		{
		}

		/// <summary>
		/// Decimal(10,0) with NOT NULL holds whole numbers only, up to 9,999,999,999. An unset
		/// value goes to the database as 0, not NULL.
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
				// Assigns only when the value differs. Setting 12 while 12 is held leaves the
				// field untouched. Whether the column is written on submit depends only on the
				// snapshot comparison, not on this check.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(50) is non-Unicode, so characters outside the column's code page may not
		/// round-trip. Values longer than 50 characters do not fit the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(50)")]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				// String inequality is ordinal and by content. Changing "A" to "a" counts as a
				// change, and so does changing null to "", which would store an empty string
				// instead of NULL.
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after. A C# decimal with more
		/// than ten fractional digits does not fit the column's scale exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10) NOT NULL")]
		public decimal Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// Decimal equality ignores trailing zeros. If 2.5 is held and 2.50 is assigned,
				// they compare equal, so the field keeps 2.5 with its original scale.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice", DbType="Decimal(24,10) NOT NULL")]
		public decimal SalePrice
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
		
		/// <summary>
		/// The column is NOT NULL, so a row without a value for this member is written with 0
		/// rather than left empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", DbType="Decimal(24,10) NOT NULL")]
		public decimal discount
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
		
		/// <summary>
		/// The nullable comparison below is lifted. Null compared with null is equal, so nothing is
		/// assigned. Null compared with 0 differs, so assigning 0 to a null field stores 0 and the
		/// column is written as 0 instead of NULL.
		/// </summary>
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
		
		/// <summary>
		/// This column is narrower than most string columns here. Values longer than 20 characters
		/// do not fit.
		/// </summary>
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
		/// A nullable int. Assigning null to a field that already holds null is skipped by the
		/// setter's equality check.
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
		
		/// <summary>
		/// The column is NOT NULL with scale 10. A new line that never sets this member stores 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Decimal(24,10) NOT NULL")]
		public decimal total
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
		/// The SQL datetime type accepts dates from 1753-01-01 onward, so default(DateTime), year
		/// 1, cannot be stored. Leave the value null when no date applies. The column also rounds
		/// times to steps of about 3.33 milliseconds, so a value read back can differ slightly from
		/// the one written.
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
				// DateTime equality compares ticks and ignores Kind, so assigning the same ticks
				// with a different Kind counts as equal and is not stored.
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
		
		/// <summary>
		/// Up to 255 non-Unicode characters. A null value stays NULL in the column.
		/// </summary>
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
		/// TeamNo and TeamNO1 are separate columns whose names differ only in the trailing digit
		/// and letter case. Each property is bound to its own Storage field, so values must not be
		/// swapped between them.
		/// </summary>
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
		/// ID is filled by the database (IDENTITY, IsDbGenerated). Any value assigned before an
		/// insert is not sent in the INSERT. AutoSync.OnInsert makes LINQ to SQL read the column back
		/// after each insert and overwrite _ID, so code should read ID only after
		/// SubmitChanges has run for a new line.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			// The existing key comment covers inserts. On an entity already tracked by a data
			// context, changing this value makes SubmitChanges throw, because members that define
			// an object's identity cannot change.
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
		/// NOT NULL int. A new line that does not assign it stores 0.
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
		/// VarChar(MAX) has no length cap. With the default update check, its full original value
		/// is also compared in the WHERE clause of each update.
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
		
		/// <summary>
		/// Stored as text, not as a number. Comparisons and sorting in queries on this column are
		/// therefore textual.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldID", DbType="VarChar(50)")]
		public string OldID
		{
			get
			{
				return this._OldID;
			}
			set
			{
				if ((this._OldID != value))
				{
					this._OldID = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable price. Null and 0 are different states, and code reading it must handle
		/// HasValue before using .Value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CostPrice
		{
			get
			{
				return this._CostPrice;
			}
			set
			{
				if ((this._CostPrice != value))
				{
					this._CostPrice = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) allows up to 18 whole digits, which is wider than the Decimal(10,0)
		/// BillNumberId. A value held here can therefore exceed what BillNumberId can store.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldBillNumberID", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> OldBillNumberID
		{
			get
			{
				return this._OldBillNumberID;
			}
			set
			{
				if ((this._OldBillNumberID != value))
				{
					this._OldBillNumberID = value;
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
		
		/// <summary>
		/// Up to 100 non-Unicode characters. A null value stays NULL in the column.
		/// </summary>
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
		/// ProduceDate and ValidDate are VarChar(50) strings, not dates. Nothing here parses them,
		/// and a text sort puts "10" before "9", so query filters on them compare text.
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
		
		/// <summary>
		/// Unlike the Decimal(24,10) columns, this one is Decimal(18,2) and keeps only two
		/// fractional digits. A value such as 3.456 cannot be stored exactly here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostTotal", DbType="Decimal(18,2)")]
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
		/// A nullable int. Assigning null to a field that already holds null is skipped by the
		/// setter's equality check.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteQTY", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CompleteQTY
		{
			get
			{
				return this._CompleteQTY;
			}
			set
			{
				if ((this._CompleteQTY != value))
				{
					this._CompleteQTY = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// Up to 50 non-Unicode characters. Like the other string columns, it can be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID", DbType="VarChar(50)")]
		public string KTypeID
		{
			get
			{
				return this._KTypeID;
			}
			set
			{
				if ((this._KTypeID != value))
				{
					this._KTypeID = value;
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
		
		/// <summary>
		/// FromBillNumberID and FromBillID are both Decimal(10,0) and nullable. They store whole
		/// numbers of up to ten digits, or NULL when unset.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBillNumberID", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> FromBillNumberID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBillID", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> FromBillID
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
		/// The columns prefixed with N are separate nullable Decimal(24,10) columns. Each one is
		/// set and stored on its own, with no computed link to its unprefixed counterpart in this
		/// class.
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
		
		/// <summary>
		/// UnitID and NUnitID are independent nullable ints. Nothing in this class keeps them
		/// consistent with each other or with UnitRate.
		/// </summary>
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
		/// UnitRate is a nullable Decimal(24,10) stored as assigned. This class performs no
		/// conversion of quantities using it.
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
		
		/// <summary>
		/// The group of columns prefixed with M mirrors the unit, quantity, rate and price columns
		/// above, and all of them are nullable. Each is stored exactly as assigned, with no
		/// derivation here.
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
		
		/// <summary>
		/// The CurM columns are further nullable Decimal(24,10) prices. Like the rest, they are
		/// plain stored values with no logic tying them to the M columns.
		/// </summary>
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
		/// BigInt maps to long, so the range reaches about 9.22 quintillion, which is larger than
		/// the int columns elsewhere in this class.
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
		/// A nullable int. Besides null, any integer value is accepted, and this class does not
		/// restrict it.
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
		
		/// <summary>
		/// InvoiceQty and InvoiceMoney are nullable. A line that was never invoiced can hold NULL
		/// here rather than 0.
		/// </summary>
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
		/// IsGift is an int NOT NULL, not a bool, so any integer can be stored. An unset value is
		/// 0.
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
		/// ReferPrice is NOT NULL, unlike most price columns here. A new line without a value
		/// stores 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferPrice", DbType="Decimal(24,10) NOT NULL")]
		public decimal ReferPrice
		{
			get
			{
				return this._ReferPrice;
			}
			set
			{
				if ((this._ReferPrice != value))
				{
					this._ReferPrice = value;
				}
			}
		}
		
		/// <summary>
		/// PriceStyle and PromoType are NOT NULL ints. Unset values go to the database as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceStyle", DbType="Int NOT NULL")]
		public int PriceStyle
		{
			get
			{
				return this._PriceStyle;
			}
			set
			{
				if ((this._PriceStyle != value))
				{
					this._PriceStyle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoType", DbType="Int NOT NULL")]
		public int PromoType
		{
			get
			{
				return this._PromoType;
			}
			set
			{
				if ((this._PromoType != value))
				{
					this._PromoType = value;
				}
			}
		}
		
		/// <summary>
		/// CompleteTotal and NCompleteTotal are nullable Decimal(24,10) values. They are stored as
		/// assigned, with no link to CompleteQTY in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CompleteTotal
		{
			get
			{
				return this._CompleteTotal;
			}
			set
			{
				if ((this._CompleteTotal != value))
				{
					this._CompleteTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NCompleteTotal", DbType="Decimal(24,10)")]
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
		/// Up to 300 non-Unicode characters, which is the widest bounded string column here.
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
				if ((this._pindexid != value))
				{
					this._pindexid = value;
				}
			}
		}
		
		/// <summary>
		/// Up to 200 non-Unicode characters. A null value stays NULL in the column.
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
		/// Nullable. In an ascending ORDER BY, SQL Server sorts NULL values before all numbers, so
		/// rows without a ShowOrder appear first.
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
		/// InflowQty and InFactQty are nullable Decimal(24,10) columns. Both are plain stored
		/// values like the rest, and the setter writes the field only when the value differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InflowQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InflowQty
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
	}
}
