/*
 * Maps each row of the dbo.AppraisalBill table to one AppraisalBill object through LINQ to SQL
 * attribute mapping. The TableAttribute names the table. Each ColumnAttribute ties a public
 * property to its database column type and, through Storage, to the private field that LINQ to SQL
 * reads and writes directly when it loads or saves rows, bypassing the setter. Every property is a
 * plain get/set pair over its field. No values are derived from others and no change events are
 * raised, so a DataContext that tracks these objects finds edits by comparing them with a kept
 * copy of their original values.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// The name carries the dbo schema explicitly, so a DataContext's
	/// GetTable&lt;AppraisalBill&gt;() queries and writes that exact table. No ColumnAttribute
	/// gives a Name, so each column name is taken from its property name as spelled, including the
	/// lowercase ones.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AppraisalBill")]
	public class AppraisalBill
	{
		
		/// <summary>
		/// Non-nullable, so a new instance holds 0 here until it is set, and 0 is what gets saved
		/// if nothing assigns it, because the column forbids NULL.
		/// </summary>
		private decimal _BillNumberId;
		
		/// <summary>
		/// String fields start as null, which LINQ to SQL writes as SQL NULL. An empty string is a
		/// different value and is stored as an empty varchar, not as NULL.
		/// </summary>
		private string _PtypeId;
		
		/// <summary>
		/// Every Nullable&lt;decimal&gt; field starts as null and maps to a nullable Decimal(24,10)
		/// column, so a missing value stays distinguishable from an explicit 0.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _SalePrice;
		
		private System.Nullable<decimal> _discount;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private System.Nullable<decimal> _total;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _comment;
		
		private System.Nullable<int> _TeamNo1;
		
		private System.Nullable<int> _TeamNo;
		
		/// <summary>
		/// Filled from the database's identity value after a save, not by callers; see the mapping
		/// on ID.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// Non-nullable like _BillNumberId: an unassigned instance carries 0 into the NOT NULL
		/// column.
		/// </summary>
		private int _orderid;
		
		private string _Serial;
		
		private System.Nullable<decimal> _InputCostPrice;
		
		private System.Nullable<int> _GoodsOrder;
		
		private System.Nullable<decimal> _BackQty;
		
		private string _GoodsNumber;
		
		/// <summary>
		/// Kept as text, not DateTime: nothing in this class parses or checks the format, and
		/// database comparisons or sorting on this column compare characters, not dates.
		/// </summary>
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private System.Nullable<decimal> _GoodsCostPrice;
		
		private System.Nullable<int> _HandZeroCost;
		
		private System.Nullable<decimal> _SaleTotal;
		
		private System.Nullable<decimal> _Tax;
		
		private string _KTypeID;
		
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
		
		/// <summary>
		/// The only long-typed field, matching the BigInt column; every other whole-number id here
		/// is a 32-bit int?.
		/// </summary>
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private string _entryCode;
		
		private System.Nullable<decimal> _InvoiceQty;
		
		private System.Nullable<decimal> _InvoiceMoney;
		
		private System.Nullable<decimal> _NInvoiceMoney;
		
		private System.Nullable<int> _IsGift;
		
		private System.Nullable<decimal> _InvoiceMoneyEX;
		
		private System.Nullable<decimal> _NInvoiceMoneyEX;
		
		private System.Nullable<decimal> _InvoiceCostTotal;
		
		private System.Nullable<decimal> _OldID;
		
		private System.Nullable<decimal> _OldBillNumberID;
		
		private System.Nullable<decimal> _InvoiceNQty;
		
		private System.Nullable<decimal> _InvoiceSaleMoney;
		
		private System.Nullable<decimal> _NInvoiceSaleMoney;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _InFlowQty;
		
		private System.Nullable<decimal> _ShareFee;
		
		private System.Nullable<decimal> _InFactQty;

		/// <summary>
		/// Sets nothing, so every field keeps its CLR default: numeric ids 0, nullable numbers
		/// null, strings null.
		/// </summary>
		public AppraisalBill()
		{
		}

		/// <summary>
		/// Decimal(10,0) allows whole numbers only, with at most ten digits, so the largest
		/// storable value is 9,999,999,999; the CLR decimal can hold far more than the column
		/// accepts.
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
				// Decimal equality ignores trailing zeros: if the field holds 5.0m and 5.00m is
				// assigned, the test is false and 5.0m is kept, so the stored scale, and what
				// ToString prints, stays as it was.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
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
				// String inequality compares contents, so assigning an equal string held in a
				// different instance leaves the old reference in place; null versus "" counts as a
				// change.
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) holds 14 digits before the point and 10 after. For example,
		/// 12345678901234.5 fits, while 0.12345678901 has 11 fractional digits, one more than the
		/// column keeps.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Qty")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// The lifted != on Nullable<decimal> treats two nulls as equal and null versus any
				// number, including 0, as different. Assigning null over null is a no-op, and 0
				// over null is stored.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SalePrice")]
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
		
		/// <summary>
		/// Lowercase as mapped: LINQ queries must use discount, and since no Name is given the
		/// column is also named discount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_discount")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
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
		/// total is a separate stored column like every other amount here; nothing in this class
		/// computes it from Qty, prices or discount, so callers keep these consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_total")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxPrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxTotal")]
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
		/// VarChar(255) is non-Unicode and holds at most 255 characters, so longer text does not
		/// fit the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(255)", Storage="_comment")]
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
		/// TeamNo1 and TeamNo are two independent nullable Int columns; setting one does not touch
		/// the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_TeamNo1")]
		public System.Nullable<int> TeamNo1
		{
			get
			{
				return this._TeamNo1;
			}
			set
			{
				if ((this._TeamNo1 != value))
				{
					this._TeamNo1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_TeamNo")]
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
		/// IsDbGenerated makes LINQ to SQL leave this column out of INSERT statements and let the
		/// IDENTITY column assign it. AutoSync.Always reads the value back after both inserts and
		/// updates, so any number a caller puts here before saving is replaced by the database's
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_ID")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			// When LINQ to SQL refreshes the generated value it writes _ID through Storage, so
			// this setter only runs for assignments made by callers.
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, so this column can never be saved as NULL; an unset
		/// instance saves 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_orderid")]
		public int orderid
		{
			get
			{
				return this._orderid;
			}
			set
			{
				if ((this._orderid != value))
				{
					this._orderid = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(MAX) puts no practical length limit on this text, unlike the other string
		/// columns, which are capped at 50 to 255 characters.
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
		
		/// <summary>
		/// Nullable Int, so null and 0 are stored as different values; nothing here assigns or
		/// checks it.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_BackQty")]
		public System.Nullable<decimal> BackQty
		{
			get
			{
				return this._BackQty;
			}
			set
			{
				if ((this._BackQty != value))
				{
					this._BackQty = value;
				}
			}
		}
		
		/// <summary>
		/// Capped at 100 characters, twice the VarChar(50) used by the id-like string columns.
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
		
		/// <summary>
		/// Same text-only handling as ProduceDate; no relation between the two values is checked
		/// here.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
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
		/// Stored as an int? rather than a bool, so any integer or null is accepted; the class
		/// places no limit on which values mean what.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_HandZeroCost")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SaleTotal")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Tax")]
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
		/// KTypeID, Stypeid and PtypeId are all VarChar(50) text ids; nothing here links them to
		/// other tables, since no association attributes are declared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_KTypeID")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxMoney")]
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
		/// Starts a block of N-prefixed decimal columns that mirror the types of the unprefixed
		/// price, total and tax columns above. They are stored independently, and this class never
		/// copies or converts between the two sets.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NSalePrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NSaleTotal")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NDiscountPrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTotal")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxPrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxTotal")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxMoney")]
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
		/// UnitID and NUnitID are separate nullable Int columns, set independently like their
		/// related quantity and rate columns.
		/// </summary>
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
		
		/// <summary>
		/// Kept as its own Decimal(24,10) value; Qty, NQty and this rate are not multiplied or
		/// checked against each other anywhere in this class.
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
		
		/// <summary>
		/// A VarChar(50) text column next to the unit ids; it is not derived from NUnitID.
		/// </summary>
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
		
		/// <summary>
		/// Begins a matching block of M-prefixed unit, quantity, rate and text columns, handled the
		/// same way as the N-prefixed ones.
		/// </summary>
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
		
		/// <summary>
		/// MSalePrice, MDiscountPrice and MTaxPrice, followed by the Cur-prefixed trio, are six
		/// independent nullable decimals; none is computed from another here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MSalePrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MDiscountPrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MTaxPrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMSalePrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMDiscountPrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMTaxPrice")]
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
		
		/// <summary>
		/// Another nullable Int id column, with no association mapping behind it.
		/// </summary>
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
		/// BigInt maps to long?, so a value above int.MaxValue (2,147,483,647), for example
		/// 3,000,000,000, still fits here.
		/// </summary>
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
		
		/// <summary>
		/// An int?, not a bool: null, 0, 1 or any other integer may be stored, and this class does
		/// not restrict it.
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
		
		/// <summary>
		/// VarChar(200) caps this text at 200 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(200)", Storage="_entryCode")]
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
		/// The Invoice-prefixed columns that follow are stored values like the rest; none is
		/// derived from Qty or the price columns in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceQty")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceMoney")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NInvoiceMoney")]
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
		/// Like IsCombined, an int? rather than a bool, with no limit on the stored integer.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_IsGift")]
		public System.Nullable<int> IsGift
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceMoneyEX")]
		public System.Nullable<decimal> InvoiceMoneyEX
		{
			get
			{
				return this._InvoiceMoneyEX;
			}
			set
			{
				if ((this._InvoiceMoneyEX != value))
				{
					this._InvoiceMoneyEX = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NInvoiceMoneyEX")]
		public System.Nullable<decimal> NInvoiceMoneyEX
		{
			get
			{
				return this._NInvoiceMoneyEX;
			}
			set
			{
				if ((this._NInvoiceMoneyEX != value))
				{
					this._NInvoiceMoneyEX = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceCostTotal")]
		public System.Nullable<decimal> InvoiceCostTotal
		{
			get
			{
				return this._InvoiceCostTotal;
			}
			set
			{
				if ((this._InvoiceCostTotal != value))
				{
					this._InvoiceCostTotal = value;
				}
			}
		}
		
		/// <summary>
		/// Uses the same Decimal(10,0) type as BillNumberId but allows NULL, so a row can leave it
		/// empty while BillNumberId must always hold a number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_OldID")]
		public System.Nullable<decimal> OldID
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
		/// Same whole-number Decimal(10,0) limit, up to 9,999,999,999, and also nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_OldBillNumberID")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceNQty")]
		public System.Nullable<decimal> InvoiceNQty
		{
			get
			{
				return this._InvoiceNQty;
			}
			set
			{
				if ((this._InvoiceNQty != value))
				{
					this._InvoiceNQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceSaleMoney")]
		public System.Nullable<decimal> InvoiceSaleMoney
		{
			get
			{
				return this._InvoiceSaleMoney;
			}
			set
			{
				if ((this._InvoiceSaleMoney != value))
				{
					this._InvoiceSaleMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NInvoiceSaleMoney")]
		public System.Nullable<decimal> NInvoiceSaleMoney
		{
			get
			{
				return this._NInvoiceSaleMoney;
			}
			set
			{
				if ((this._NInvoiceSaleMoney != value))
				{
					this._NInvoiceSaleMoney = value;
				}
			}
		}
		
		/// <summary>
		/// Only stored: the class applies no ordering, so a query has to sort by this column
		/// explicitly if it needs that order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ShowOrder")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InFlowQty")]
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
		
		/// <summary>
		/// A plain stored amount; the class does not spread it over the other columns or rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_ShareFee")]
		public System.Nullable<decimal> ShareFee
		{
			get
			{
				return this._ShareFee;
			}
			set
			{
				if ((this._ShareFee != value))
				{
					this._ShareFee = value;
				}
			}
		}
		
		/// <summary>
		/// The last mapped column; like every decimal here it is nullable with 10 fractional
		/// digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InFactQty")]
		public System.Nullable<decimal> InFactQty
		{
			get
			{
				return this._InFactQty;
			}
			set
			{
				// As in every setter, the inequality test is the only logic: an equal value, by
				// decimal or string equality, leaves the stored one in place.
				if ((this._InFactQty != value))
				{
					this._InFactQty = value;
				}
			}
		}
	}
}
