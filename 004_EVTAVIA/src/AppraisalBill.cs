/*
 * Maps rows of the dbo.AppraisalBill table to objects through LINQ to SQL attribute mapping. The
 * Table attribute names the table, and each Column attribute gives a property's database type and
 * the private field that holds its value. Because every Column names a Storage field, LINQ to SQL
 * fills those fields directly when it reads rows, so the setters run only when application code
 * assigns a property. The class holds no logic beyond storing values: each setter compares the
 * incoming value with the stored one and writes only when they differ, and no change events are
 * raised. ID is the only column marked as generated by the database; every other column holds
 * whatever the caller or the query results put there.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	/// <summary>
	/// The name includes the dbo schema, so SQL generated for this type addresses dbo.AppraisalBill
	/// explicitly rather than relying on the connection's default schema.
	/// </summary>
	[Table(Name = "dbo.AppraisalBill")]
	public class AppraisalBill
	{
		/// <summary>
		/// Backing fields, each the Storage target of one Column below, so values read from the
		/// database land here without passing through a setter. Nullable and string fields start at
		/// null and the plain int and decimal fields start at 0 until something assigns them.
		/// </summary>
		private decimal _BillNumberId;

		private string _PtypeId;

		private decimal? _Qty;

		private decimal? _SalePrice;

		private decimal? _discount;

		private decimal? _DiscountPrice;

		private decimal? _total;

		private decimal? _TaxPrice;

		private decimal? _TaxTotal;

		private string _comment;

		private int? _TeamNo1;

		private int? _TeamNo;

		private int _ID;

		private int _orderid;

		private string _Serial;

		private decimal? _InputCostPrice;

		private int? _GoodsOrder;

		private decimal? _BackQty;

		private string _GoodsNumber;

		private string _ProduceDate;

		private string _ValidDate;

		private decimal? _GoodsCostPrice;

		private int? _HandZeroCost;

		private decimal? _SaleTotal;

		private decimal? _Tax;

		private string _KTypeID;

		private string _Stypeid;

		private decimal? _TaxMoney;

		private decimal? _NSalePrice;

		private decimal? _NSaleTotal;

		private decimal? _NDiscountPrice;

		private decimal? _NTotal;

		private decimal? _NTaxPrice;

		private decimal? _NTaxTotal;

		private decimal? _NTaxMoney;

		private int? _UnitID;

		private int? _NUnitID;

		private decimal? _NQty;

		private decimal? _UnitRate;

		private string _NUnitMsg;

		private int? _MUnitID;

		private decimal? _MQty;

		private decimal? _MUnitRate;

		private string _MUnitMsg;

		private decimal? _MSalePrice;

		private decimal? _MDiscountPrice;

		private decimal? _MTaxPrice;

		private decimal? _CurMSalePrice;

		private decimal? _CurMDiscountPrice;

		private decimal? _CurMTaxPrice;

		private int? _CargoID;

		private long? _ItemID;

		private int? _IsCombined;

		private string _entryCode;

		private decimal? _InvoiceQty;

		private decimal? _InvoiceMoney;

		private decimal? _NInvoiceMoney;

		private int? _IsGift;

		private decimal? _InvoiceMoneyEX;

		private decimal? _NInvoiceMoneyEX;

		private decimal? _InvoiceCostTotal;

		private decimal? _OldID;

		private decimal? _OldBillNumberID;

		private decimal? _InvoiceNQty;

		private decimal? _InvoiceSaleMoney;

		private decimal? _NInvoiceSaleMoney;

		private int? _ShowOrder;

		private decimal? _InFlowQty;

		private decimal? _ShareFee;

		private decimal? _InFactQty;

		/// <summary>
		/// Decimal(10,0) NOT NULL holds whole numbers of up to 10 digits, but the C# type is
		/// decimal, so a fractional value can be held in memory even though the column keeps no
		/// digits after the point. The property is not nullable, so a new object carries 0 here
		/// until it is set.
		/// </summary>
		[Column(DbType = "Decimal(10,0) NOT NULL", Storage = "_BillNumberId")]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// The guard skips the write when the values are equal. For decimal, equal values
				// with a different scale also count as equal, so assigning 5.00 over a stored 5.0
				// keeps 5.0.
				if (this._BillNumberId != value)
				{
					this._BillNumberId = value;
				} 
			}
		}

		/// <summary>
		/// Mapped as non-Unicode VarChar of at most 50 characters; this class checks neither the
		/// length nor null.
		/// </summary>
		[Column(DbType = "VarChar(50)", Storage = "_PtypeId")]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				// String != compares contents, not references, so assigning an equal string built
				// elsewhere leaves the existing instance in place.
				if (this._PtypeId != value)
				{
					this._PtypeId = value;
				} 
			}
		}

		/// <summary>
		/// Decimal(24,10) leaves 14 digits before the point and 10 after; every nullable quantity,
		/// price and money column in this class uses this same type.
		/// </summary>
		[Column(DbType = "Decimal(24,10)", Storage = "_Qty")]
		public decimal? Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// The comparison is lifted over nullable values. Null against null counts as equal
				// and skips the write, and null against a value counts as different, so setting
				// Qty from 3 to null does store null, and setting it from null to 0 stores 0.
				decimal? qty = this._Qty;
				decimal? nullable = value;
				if (qty != nullable)
				{
					this._Qty = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_SalePrice")]
		public decimal? SalePrice
		{
			get
			{
				return this._SalePrice;
			}
			set
			{
				decimal? salePrice = this._SalePrice;
				decimal? nullable = value;
				if (salePrice != nullable)
				{
					this._SalePrice = value;
				} 
			}
		}

		/// <summary>
		/// The property name is lowercase, so queries and code must use discount, not Discount, to
		/// reach this column.
		/// </summary>
		[Column(DbType = "Decimal(24,10)", Storage = "_discount")]
		public decimal? discount
		{
			get
			{
				return this._discount;
			}
			set
			{
				// The local _discount has the same name as the field. Only the this-qualified
				// accesses reach the field, so dropping the this prefix from the assignment below
				// would write to the local and lose the value.
				decimal? _discount = this._discount;
				decimal? nullable = value;
				if (_discount != nullable)
				{
					this._discount = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_DiscountPrice")]
		public decimal? DiscountPrice
		{
			get
			{
				return this._DiscountPrice;
			}
			set
			{
				decimal? discountPrice = this._DiscountPrice;
				decimal? nullable = value;
				if (discountPrice != nullable)
				{
					this._DiscountPrice = value;
				} 
			}
		}

		/// <summary>
		/// No property here computes one value from another. total, TaxTotal and TaxMoney are
		/// stored exactly as set, so any arithmetic relation to Qty and the prices has to be kept
		/// by the code that fills them.
		/// </summary>
		[Column(DbType = "Decimal(24,10)", Storage = "_total")]
		public decimal? total
		{
			get
			{
				return this._total;
			}
			set
			{
				// As in discount, the local shares the field's name, and only this._total below
				// reaches the field.
				decimal? _total = this._total;
				decimal? nullable = value;
				if (_total != nullable)
				{
					this._total = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_TaxPrice")]
		public decimal? TaxPrice
		{
			get
			{
				return this._TaxPrice;
			}
			set
			{
				decimal? taxPrice = this._TaxPrice;
				decimal? nullable = value;
				if (taxPrice != nullable)
				{
					this._TaxPrice = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_TaxTotal")]
		public decimal? TaxTotal
		{
			get
			{
				return this._TaxTotal;
			}
			set
			{
				decimal? taxTotal = this._TaxTotal;
				decimal? nullable = value;
				if (taxTotal != nullable)
				{
					this._TaxTotal = value;
				} 
			}
		}

		/// <summary>
		/// Capped at 255 non-Unicode characters by the column type; this class does no trimming or
		/// truncating.
		/// </summary>
		[Column(DbType = "VarChar(255)", Storage = "_comment")]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if (this._comment != value)
				{
					this._comment = value;
				} 
			}
		}

		/// <summary>
		/// TeamNo1 and TeamNo below are separate nullable Int columns, and nothing in this class
		/// ties their values together.
		/// </summary>
		[Column(DbType = "Int", Storage = "_TeamNo1")]
		public int? TeamNo1
		{
			get
			{
				return this._TeamNo1;
			}
			set
			{
				int? teamNo1 = this._TeamNo1;
				int? nullable = value;
				if (teamNo1 != nullable)
				{
					this._TeamNo1 = value;
				} 
			}
		}

		[Column(DbType = "Int", Storage = "_TeamNo")]
		public int? TeamNo
		{
			get
			{
				return this._TeamNo;
			}
			set
			{
				int? teamNo = this._TeamNo;
				int? nullable = value;
				if (teamNo != nullable)
				{
					this._TeamNo = value;
				} 
			}
		}

		/// <summary>
		/// IsDbGenerated marks the value as produced by the IDENTITY column, so LINQ to SQL leaves
		/// it out of INSERT statements. AutoSync.Always makes it read the value back after inserts
		/// and updates, writing _ID through the Storage field, so a value assigned here before an
		/// insert does not reach the database.
		/// </summary>
		[Column(AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true, Storage = "_ID")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if (this._ID != value)
				{
					this._ID = value;
				} 
			}
		}

		/// <summary>
		/// Int NOT NULL maps to plain int, so a row written without setting orderid stores 0 rather
		/// than NULL.
		/// </summary>
		[Column(DbType = "Int NOT NULL", Storage = "_orderid")]
		public int orderid
		{
			get
			{
				return this._orderid;
			}
			set
			{
				if (this._orderid != value)
				{
					this._orderid = value;
				} 
			}
		}

		/// <summary>
		/// VarChar(MAX) is the only unbounded text column here; the other string columns cap at
		/// between 50 and 255 characters.
		/// </summary>
		[Column(DbType = "VarChar(MAX)", Storage = "_Serial")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if (this._Serial != value)
				{
					this._Serial = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_InputCostPrice")]
		public decimal? InputCostPrice
		{
			get
			{
				return this._InputCostPrice;
			}
			set
			{
				decimal? inputCostPrice = this._InputCostPrice;
				decimal? nullable = value;
				if (inputCostPrice != nullable)
				{
					this._InputCostPrice = value;
				} 
			}
		}

		/// <summary>
		/// Nullable Int, so null and 0 are distinct states that the setter's comparison keeps
		/// apart.
		/// </summary>
		[Column(DbType = "Int", Storage = "_GoodsOrder")]
		public int? GoodsOrder
		{
			get
			{
				return this._GoodsOrder;
			}
			set
			{
				int? goodsOrder = this._GoodsOrder;
				int? nullable = value;
				if (goodsOrder != nullable)
				{
					this._GoodsOrder = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_BackQty")]
		public decimal? BackQty
		{
			get
			{
				return this._BackQty;
			}
			set
			{
				decimal? backQty = this._BackQty;
				decimal? nullable = value;
				if (backQty != nullable)
				{
					this._BackQty = value;
				} 
			}
		}

		/// <summary>
		/// Up to 100 non-Unicode characters, wider than the 50 used by most other identifier-like
		/// string columns.
		/// </summary>
		[Column(DbType = "VarChar(100)", Storage = "_GoodsNumber")]
		public string GoodsNumber
		{
			get
			{
				return this._GoodsNumber;
			}
			set
			{
				if (this._GoodsNumber != value)
				{
					this._GoodsNumber = value;
				} 
			}
		}

		/// <summary>
		/// Held as VarChar(50) text rather than a date type, so any format the caller supplies is
		/// stored unchanged, with no parsing or validation here; ValidDate below is mapped the same
		/// way.
		/// </summary>
		[Column(DbType = "VarChar(50)", Storage = "_ProduceDate")]
		public string ProduceDate
		{
			get
			{
				return this._ProduceDate;
			}
			set
			{
				if (this._ProduceDate != value)
				{
					this._ProduceDate = value;
				} 
			}
		}

		[Column(DbType = "VarChar(50)", Storage = "_ValidDate")]
		public string ValidDate
		{
			get
			{
				return this._ValidDate;
			}
			set
			{
				if (this._ValidDate != value)
				{
					this._ValidDate = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_GoodsCostPrice")]
		public decimal? GoodsCostPrice
		{
			get
			{
				return this._GoodsCostPrice;
			}
			set
			{
				decimal? goodsCostPrice = this._GoodsCostPrice;
				decimal? nullable = value;
				if (goodsCostPrice != nullable)
				{
					this._GoodsCostPrice = value;
				} 
			}
		}

		/// <summary>
		/// A nullable Int rather than a bit column, so any integer, not only 0 or 1, is accepted;
		/// IsCombined and IsGift are mapped the same way.
		/// </summary>
		[Column(DbType = "Int", Storage = "_HandZeroCost")]
		public int? HandZeroCost
		{
			get
			{
				return this._HandZeroCost;
			}
			set
			{
				int? handZeroCost = this._HandZeroCost;
				int? nullable = value;
				if (handZeroCost != nullable)
				{
					this._HandZeroCost = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_SaleTotal")]
		public decimal? SaleTotal
		{
			get
			{
				return this._SaleTotal;
			}
			set
			{
				decimal? saleTotal = this._SaleTotal;
				decimal? nullable = value;
				if (saleTotal != nullable)
				{
					this._SaleTotal = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_Tax")]
		public decimal? Tax
		{
			get
			{
				return this._Tax;
			}
			set
			{
				decimal? tax = this._Tax;
				decimal? nullable = value;
				if (tax != nullable)
				{
					this._Tax = value;
				} 
			}
		}

		/// <summary>
		/// KTypeID and Stypeid are plain VarChar(50) strings; this class declares no association,
		/// so no related row is loaded through them.
		/// </summary>
		[Column(DbType = "VarChar(50)", Storage = "_KTypeID")]
		public string KTypeID
		{
			get
			{
				return this._KTypeID;
			}
			set
			{
				if (this._KTypeID != value)
				{
					this._KTypeID = value;
				} 
			}
		}

		[Column(DbType = "VarChar(50)", Storage = "_Stypeid")]
		public string Stypeid
		{
			get
			{
				return this._Stypeid;
			}
			set
			{
				if (this._Stypeid != value)
				{
					this._Stypeid = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_TaxMoney")]
		public decimal? TaxMoney
		{
			get
			{
				return this._TaxMoney;
			}
			set
			{
				decimal? taxMoney = this._TaxMoney;
				decimal? nullable = value;
				if (taxMoney != nullable)
				{
					this._TaxMoney = value;
				} 
			}
		}

		/// <summary>
		/// NSalePrice through NTaxMoney carry the names of SalePrice, SaleTotal, DiscountPrice,
		/// total, TaxPrice, TaxTotal and TaxMoney with an N prefix and the same Decimal(24,10)
		/// type; nothing in this class keeps the two sets in step.
		/// </summary>
		[Column(DbType = "Decimal(24,10)", Storage = "_NSalePrice")]
		public decimal? NSalePrice
		{
			get
			{
				return this._NSalePrice;
			}
			set
			{
				decimal? nSalePrice = this._NSalePrice;
				decimal? nullable = value;
				if (nSalePrice != nullable)
				{
					this._NSalePrice = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_NSaleTotal")]
		public decimal? NSaleTotal
		{
			get
			{
				return this._NSaleTotal;
			}
			set
			{
				decimal? nSaleTotal = this._NSaleTotal;
				decimal? nullable = value;
				if (nSaleTotal != nullable)
				{
					this._NSaleTotal = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_NDiscountPrice")]
		public decimal? NDiscountPrice
		{
			get
			{
				return this._NDiscountPrice;
			}
			set
			{
				decimal? nDiscountPrice = this._NDiscountPrice;
				decimal? nullable = value;
				if (nDiscountPrice != nullable)
				{
					this._NDiscountPrice = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_NTotal")]
		public decimal? NTotal
		{
			get
			{
				return this._NTotal;
			}
			set
			{
				decimal? nTotal = this._NTotal;
				decimal? nullable = value;
				if (nTotal != nullable)
				{
					this._NTotal = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_NTaxPrice")]
		public decimal? NTaxPrice
		{
			get
			{
				return this._NTaxPrice;
			}
			set
			{
				decimal? nTaxPrice = this._NTaxPrice;
				decimal? nullable = value;
				if (nTaxPrice != nullable)
				{
					this._NTaxPrice = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_NTaxTotal")]
		public decimal? NTaxTotal
		{
			get
			{
				return this._NTaxTotal;
			}
			set
			{
				decimal? nTaxTotal = this._NTaxTotal;
				decimal? nullable = value;
				if (nTaxTotal != nullable)
				{
					this._NTaxTotal = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_NTaxMoney")]
		public decimal? NTaxMoney
		{
			get
			{
				return this._NTaxMoney;
			}
			set
			{
				decimal? nTaxMoney = this._NTaxMoney;
				decimal? nullable = value;
				if (nTaxMoney != nullable)
				{
					this._NTaxMoney = value;
				} 
			}
		}

		/// <summary>
		/// UnitID, NUnitID and MUnitID are independent nullable Int columns; no lookup or
		/// validation against another table happens here.
		/// </summary>
		[Column(DbType = "Int", Storage = "_UnitID")]
		public int? UnitID
		{
			get
			{
				return this._UnitID;
			}
			set
			{
				int? unitID = this._UnitID;
				int? nullable = value;
				if (unitID != nullable)
				{
					this._UnitID = value;
				} 
			}
		}

		[Column(DbType = "Int", Storage = "_NUnitID")]
		public int? NUnitID
		{
			get
			{
				return this._NUnitID;
			}
			set
			{
				int? nUnitID = this._NUnitID;
				int? nullable = value;
				if (nUnitID != nullable)
				{
					this._NUnitID = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_NQty")]
		public decimal? NQty
		{
			get
			{
				return this._NQty;
			}
			set
			{
				decimal? nQty = this._NQty;
				decimal? nullable = value;
				if (nQty != nullable)
				{
					this._NQty = value;
				} 
			}
		}

		/// <summary>
		/// UnitRate and MUnitRate are stored values only; Qty, NQty and MQty are not converted into
		/// one another by this class.
		/// </summary>
		[Column(DbType = "Decimal(24,10)", Storage = "_UnitRate")]
		public decimal? UnitRate
		{
			get
			{
				return this._UnitRate;
			}
			set
			{
				decimal? unitRate = this._UnitRate;
				decimal? nullable = value;
				if (unitRate != nullable)
				{
					this._UnitRate = value;
				} 
			}
		}

		/// <summary>
		/// NUnitMsg and MUnitMsg are VarChar(50) text held as given; they are not derived from the
		/// unit IDs or rates.
		/// </summary>
		[Column(DbType = "VarChar(50)", Storage = "_NUnitMsg")]
		public string NUnitMsg
		{
			get
			{
				return this._NUnitMsg;
			}
			set
			{
				if (this._NUnitMsg != value)
				{
					this._NUnitMsg = value;
				} 
			}
		}

		[Column(DbType = "Int", Storage = "_MUnitID")]
		public int? MUnitID
		{
			get
			{
				return this._MUnitID;
			}
			set
			{
				int? mUnitID = this._MUnitID;
				int? nullable = value;
				if (mUnitID != nullable)
				{
					this._MUnitID = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_MQty")]
		public decimal? MQty
		{
			get
			{
				return this._MQty;
			}
			set
			{
				decimal? mQty = this._MQty;
				decimal? nullable = value;
				if (mQty != nullable)
				{
					this._MQty = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_MUnitRate")]
		public decimal? MUnitRate
		{
			get
			{
				return this._MUnitRate;
			}
			set
			{
				decimal? mUnitRate = this._MUnitRate;
				decimal? nullable = value;
				if (mUnitRate != nullable)
				{
					this._MUnitRate = value;
				} 
			}
		}

		[Column(DbType = "VarChar(50)", Storage = "_MUnitMsg")]
		public string MUnitMsg
		{
			get
			{
				return this._MUnitMsg;
			}
			set
			{
				if (this._MUnitMsg != value)
				{
					this._MUnitMsg = value;
				} 
			}
		}

		/// <summary>
		/// MSalePrice, MDiscountPrice and MTaxPrice, and the CurM prices after them, share the
		/// Decimal(24,10) type, and none is computed from another property.
		/// </summary>
		[Column(DbType = "Decimal(24,10)", Storage = "_MSalePrice")]
		public decimal? MSalePrice
		{
			get
			{
				return this._MSalePrice;
			}
			set
			{
				decimal? mSalePrice = this._MSalePrice;
				decimal? nullable = value;
				if (mSalePrice != nullable)
				{
					this._MSalePrice = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_MDiscountPrice")]
		public decimal? MDiscountPrice
		{
			get
			{
				return this._MDiscountPrice;
			}
			set
			{
				decimal? mDiscountPrice = this._MDiscountPrice;
				decimal? nullable = value;
				if (mDiscountPrice != nullable)
				{
					this._MDiscountPrice = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_MTaxPrice")]
		public decimal? MTaxPrice
		{
			get
			{
				return this._MTaxPrice;
			}
			set
			{
				decimal? mTaxPrice = this._MTaxPrice;
				decimal? nullable = value;
				if (mTaxPrice != nullable)
				{
					this._MTaxPrice = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_CurMSalePrice")]
		public decimal? CurMSalePrice
		{
			get
			{
				return this._CurMSalePrice;
			}
			set
			{
				decimal? curMSalePrice = this._CurMSalePrice;
				decimal? nullable = value;
				if (curMSalePrice != nullable)
				{
					this._CurMSalePrice = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_CurMDiscountPrice")]
		public decimal? CurMDiscountPrice
		{
			get
			{
				return this._CurMDiscountPrice;
			}
			set
			{
				decimal? curMDiscountPrice = this._CurMDiscountPrice;
				decimal? nullable = value;
				if (curMDiscountPrice != nullable)
				{
					this._CurMDiscountPrice = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_CurMTaxPrice")]
		public decimal? CurMTaxPrice
		{
			get
			{
				return this._CurMTaxPrice;
			}
			set
			{
				decimal? curMTaxPrice = this._CurMTaxPrice;
				decimal? nullable = value;
				if (curMTaxPrice != nullable)
				{
					this._CurMTaxPrice = value;
				} 
			}
		}

		[Column(DbType = "Int", Storage = "_CargoID")]
		public int? CargoID
		{
			get
			{
				return this._CargoID;
			}
			set
			{
				int? cargoID = this._CargoID;
				int? nullable = value;
				if (cargoID != nullable)
				{
					this._CargoID = value;
				} 
			}
		}

		/// <summary>
		/// BigInt maps to long?, the only 64-bit column here, so values beyond the int range fit
		/// without overflow.
		/// </summary>
		[Column(DbType = "BigInt", Storage = "_ItemID")]
		public long? ItemID
		{
			get
			{
				return this._ItemID;
			}
			set
			{
				// The same lifted comparison as for decimal? applies to long?, so null and 0 stay
				// distinct.
				long? itemID = this._ItemID;
				long? nullable = value;
				if (itemID != nullable)
				{
					this._ItemID = value;
				} 
			}
		}

		[Column(DbType = "Int", Storage = "_IsCombined")]
		public int? IsCombined
		{
			get
			{
				return this._IsCombined;
			}
			set
			{
				int? isCombined = this._IsCombined;
				int? nullable = value;
				if (isCombined != nullable)
				{
					this._IsCombined = value;
				} 
			}
		}

		/// <summary>
		/// Up to 200 non-Unicode characters; entryCode is lowercase and must be referenced with
		/// that exact casing.
		/// </summary>
		[Column(DbType = "VarChar(200)", Storage = "_entryCode")]
		public string entryCode
		{
			get
			{
				return this._entryCode;
			}
			set
			{
				if (this._entryCode != value)
				{
					this._entryCode = value;
				} 
			}
		}

		/// <summary>
		/// The Invoice columns from InvoiceQty to NInvoiceSaleMoney are independent Decimal(24,10)
		/// values; InvoiceMoneyEX and InvoiceMoney, for example, are not derived from one another
		/// here.
		/// </summary>
		[Column(DbType = "Decimal(24,10)", Storage = "_InvoiceQty")]
		public decimal? InvoiceQty
		{
			get
			{
				return this._InvoiceQty;
			}
			set
			{
				decimal? invoiceQty = this._InvoiceQty;
				decimal? nullable = value;
				if (invoiceQty != nullable)
				{
					this._InvoiceQty = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_InvoiceMoney")]
		public decimal? InvoiceMoney
		{
			get
			{
				return this._InvoiceMoney;
			}
			set
			{
				decimal? invoiceMoney = this._InvoiceMoney;
				decimal? nullable = value;
				if (invoiceMoney != nullable)
				{
					this._InvoiceMoney = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_NInvoiceMoney")]
		public decimal? NInvoiceMoney
		{
			get
			{
				return this._NInvoiceMoney;
			}
			set
			{
				decimal? nInvoiceMoney = this._NInvoiceMoney;
				decimal? nullable = value;
				if (nInvoiceMoney != nullable)
				{
					this._NInvoiceMoney = value;
				} 
			}
		}

		[Column(DbType = "Int", Storage = "_IsGift")]
		public int? IsGift
		{
			get
			{
				return this._IsGift;
			}
			set
			{
				int? isGift = this._IsGift;
				int? nullable = value;
				if (isGift != nullable)
				{
					this._IsGift = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_InvoiceMoneyEX")]
		public decimal? InvoiceMoneyEX
		{
			get
			{
				return this._InvoiceMoneyEX;
			}
			set
			{
				decimal? invoiceMoneyEX = this._InvoiceMoneyEX;
				decimal? nullable = value;
				if (invoiceMoneyEX != nullable)
				{
					this._InvoiceMoneyEX = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_NInvoiceMoneyEX")]
		public decimal? NInvoiceMoneyEX
		{
			get
			{
				return this._NInvoiceMoneyEX;
			}
			set
			{
				decimal? nInvoiceMoneyEX = this._NInvoiceMoneyEX;
				decimal? nullable = value;
				if (nInvoiceMoneyEX != nullable)
				{
					this._NInvoiceMoneyEX = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_InvoiceCostTotal")]
		public decimal? InvoiceCostTotal
		{
			get
			{
				return this._InvoiceCostTotal;
			}
			set
			{
				decimal? invoiceCostTotal = this._InvoiceCostTotal;
				decimal? nullable = value;
				if (invoiceCostTotal != nullable)
				{
					this._InvoiceCostTotal = value;
				} 
			}
		}

		/// <summary>
		/// OldID and OldBillNumberID share BillNumberId's Decimal(10,0) type but are nullable, so
		/// unlike BillNumberId they may stay null, and only whole numbers up to 10 digits fit the
		/// column.
		/// </summary>
		[Column(DbType = "Decimal(10,0)", Storage = "_OldID")]
		public decimal? OldID
		{
			get
			{
				return this._OldID;
			}
			set
			{
				decimal? oldID = this._OldID;
				decimal? nullable = value;
				if (oldID != nullable)
				{
					this._OldID = value;
				} 
			}
		}

		[Column(DbType = "Decimal(10,0)", Storage = "_OldBillNumberID")]
		public decimal? OldBillNumberID
		{
			get
			{
				return this._OldBillNumberID;
			}
			set
			{
				decimal? oldBillNumberID = this._OldBillNumberID;
				decimal? nullable = value;
				if (oldBillNumberID != nullable)
				{
					this._OldBillNumberID = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_InvoiceNQty")]
		public decimal? InvoiceNQty
		{
			get
			{
				return this._InvoiceNQty;
			}
			set
			{
				decimal? invoiceNQty = this._InvoiceNQty;
				decimal? nullable = value;
				if (invoiceNQty != nullable)
				{
					this._InvoiceNQty = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_InvoiceSaleMoney")]
		public decimal? InvoiceSaleMoney
		{
			get
			{
				return this._InvoiceSaleMoney;
			}
			set
			{
				decimal? invoiceSaleMoney = this._InvoiceSaleMoney;
				decimal? nullable = value;
				if (invoiceSaleMoney != nullable)
				{
					this._InvoiceSaleMoney = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_NInvoiceSaleMoney")]
		public decimal? NInvoiceSaleMoney
		{
			get
			{
				return this._NInvoiceSaleMoney;
			}
			set
			{
				decimal? nInvoiceSaleMoney = this._NInvoiceSaleMoney;
				decimal? nullable = value;
				if (nInvoiceSaleMoney != nullable)
				{
					this._NInvoiceSaleMoney = value;
				} 
			}
		}

		/// <summary>
		/// A nullable Int; this class does not enforce any ordering or uniqueness of the value
		/// across rows.
		/// </summary>
		[Column(DbType = "Int", Storage = "_ShowOrder")]
		public int? ShowOrder
		{
			get
			{
				return this._ShowOrder;
			}
			set
			{
				int? showOrder = this._ShowOrder;
				int? nullable = value;
				if (showOrder != nullable)
				{
					this._ShowOrder = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_InFlowQty")]
		public decimal? InFlowQty
		{
			get
			{
				return this._InFlowQty;
			}
			set
			{
				decimal? inFlowQty = this._InFlowQty;
				decimal? nullable = value;
				if (inFlowQty != nullable)
				{
					this._InFlowQty = value;
				} 
			}
		}

		/// <summary>
		/// Stored as given, with no rounding to the column's 10 decimal places in the setter.
		/// </summary>
		[Column(DbType = "Decimal(24,10)", Storage = "_ShareFee")]
		public decimal? ShareFee
		{
			get
			{
				return this._ShareFee;
			}
			set
			{
				decimal? shareFee = this._ShareFee;
				decimal? nullable = value;
				if (shareFee != nullable)
				{
					this._ShareFee = value;
				} 
			}
		}

		[Column(DbType = "Decimal(24,10)", Storage = "_InFactQty")]
		public decimal? InFactQty
		{
			get
			{
				return this._InFactQty;
			}
			set
			{
				decimal? inFactQty = this._InFactQty;
				decimal? nullable = value;
				if (inFactQty != nullable)
				{
					this._InFactQty = value;
				} 
			}
		}

		/// <summary>
		/// The parameterless constructor lets LINQ to SQL create instances when it reads rows. It
		/// sets nothing, so every field keeps its default until the query results or the caller
		/// fill it.
		/// </summary>
		public AppraisalBill()
		{
		}
	}
}
