/*
 * Maps rows of the dbo.PT_Combin_SaleBackBill table onto plain objects for LINQ to SQL. The Table
 * attribute binds the class, and each Column attribute binds one property to a column, gives its
 * SQL type and points Storage at the private field that holds the value. Data flows from the
 * database into those fields when a query runs and back out of them when changes are submitted,
 * with no logic beyond a change test in each setter. Nullable columns map to nullable value types
 * or strings, NOT NULL columns to plain value types, and ID is the only column the database
 * generates.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// The class implements no change-notification interface, so a DataContext that tracks these
	/// objects finds edits by comparing each property against the values it recorded when the row
	/// was loaded. A query through GetTable of this type reads the table named here.
	/// </summary>
	[Table(Name="dbo.PT_Combin_SaleBackBill")]
	public class PT_Combin_SaleBackBill
	{
		/// <summary>
		/// Each Column attribute names one of these fields in Storage, so LINQ to SQL puts loaded
		/// values straight into them without running the property setters.
		/// </summary>
		private decimal _BillNumberId;

		private string _PtypeId;

		/// <summary>
		/// Fields for NOT NULL columns are plain value types that start at zero, so a new object
		/// submitted without setting Qty stores 0 rather than NULL. Nullable fields such as
		/// _DiscountPrice start as null and are written as NULL.
		/// </summary>
		private decimal _Qty;

		private decimal _SalePrice;

		private decimal _discount;

		private decimal? _DiscountPrice;

		private string _jobnumber;

		private int? _goodsno;

		private decimal _total;

		private DateTime? _OutFactoryDate;

		private decimal? _TaxPrice;

		private decimal? _TaxTotal;

		private string _comment;

		private int? _TeamNo;

		/// <summary>
		/// Holds the identity value the database assigns; see ID for how it is filled.
		/// </summary>
		private int _ID;

		private int? _TeamNO1;

		private int _IsUnit2;

		private string _OldID;

		private decimal? _CostPrice;

		private decimal? _OldBillNumberID;

		private decimal? _InputCostPrice;

		private int? _GoodsOrder;

		private string _GoodsBTypeID;

		private decimal? _GoodsCostPrice;

		private decimal? _GoodsCostTotal;

		private int? _HandZeroCost;

		private decimal? _CompleteQTY;

		private decimal? _SaleTotal;

		private decimal? _Tax;

		private string _KTypeID;

		private string _Stypeid;

		private decimal? _FromBillNumberID;

		private decimal? _FromBillID;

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

		private decimal? _InvoiceQty;

		private decimal? _InvoiceMoney;

		private decimal? _NInvoiceMoney;

		private int _IsGift;

		private decimal _ReferPrice;

		private int _PriceStyle;

		private int _PromoType;

		private decimal? _CompleteTotal;

		private decimal? _NCompleteTotal;

		private string _pindexid;

		private int? _ShowOrder;
		/// <summary>
		/// Decimal(10,0) allows whole numbers of up to ten digits, so 9999999999 is the largest
		/// value the column holds, although the C# decimal can carry more digits and a fraction.
		/// </summary>
		[Column(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// No event is raised and nothing else changes, so an equal value leaves the object
				// exactly as it was. The test only decides whether the field is written.
				if (this._BillNumberId != value)
				{
					this._BillNumberId = value;
				}
			}
		}
		/// <summary>
		/// VarChar(50) is a non-Unicode column of at most 50 characters. The attribute lacks NOT
		/// NULL, so a null string is stored as NULL.
		/// </summary>
		[Column(DbType="VarChar(50)", Storage="_PtypeId")]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				// String != compares contents, so assigning another instance with the same text is
				// skipped. Null and an empty string count as different, so switching between them
				// is assigned and later stored as NULL or as an empty string.
				if (this._PtypeId != value)
				{
					this._PtypeId = value;
				}
			}
		}
		/// <summary>
		/// Decimal(24,10) keeps 14 digits before the point and 10 after. 12345678901234.0123456789
		/// fits, while a value with a 15-digit integer part does not.
		/// </summary>
		[Column(DbType="Decimal(24,10) NOT NULL", Storage="_Qty")]
		public decimal Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// Decimal equality ignores trailing zeros. If the field holds 2.5 and 2.50 is
				// assigned, the values are equal, the assignment is skipped, and the field keeps
				// its one-digit scale, so ToString still returns "2.5".
				if (this._Qty != value)
				{
					this._Qty = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10) NOT NULL", Storage="_SalePrice")]
		public decimal SalePrice
		{
			get
			{
				return this._SalePrice;
			}
			set
			{
				if (this._SalePrice != value)
				{
					this._SalePrice = value;
				}
			}
		}
		/// <summary>
		/// Like Qty, discount is NOT NULL and starts at 0 on a new object.
		/// </summary>
		[Column(DbType="Decimal(24,10) NOT NULL", Storage="_discount")]
		public decimal discount
		{
			get
			{
				return this._discount;
			}
			set
			{
				if (this._discount != value)
				{
					this._discount = value;
				}
			}
		}
		/// <summary>
		/// Unlike SalePrice, this price column is nullable, so "no value" (null) and zero are
		/// stored differently.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
		public decimal? DiscountPrice
		{
			get
			{
				return this._DiscountPrice;
			}
			set
			{
				decimal? nullable = this._DiscountPrice;
				decimal? nullable2 = value;
				// Trace of the test. Old null and new 0: both GetValueOrDefault results are 0, but
				// HasValue differs, so the value is assigned. Old 3 and new 3: both checks are
				// false, so nothing is written. Old 3 and new null: 3 differs from 0, so the value
				// is assigned. Every nullable setter below repeats this test.
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._DiscountPrice = value;
				}
			}
		}
		[Column(DbType="VarChar(20)", Storage="_jobnumber")]
		public string jobnumber
		{
			get
			{
				return this._jobnumber;
			}
			set
			{
				if (this._jobnumber != value)
				{
					this._jobnumber = value;
				}
			}
		}
		/// <summary>
		/// Nullable Int column. A new object leaves it null and inserts NULL.
		/// </summary>
		[Column(DbType="Int", Storage="_goodsno")]
		public int? goodsno
		{
			get
			{
				return this._goodsno;
			}
			set
			{
				int? nullable = this._goodsno;
				int? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._goodsno = value;
				}
			}
		}
		/// <summary>
		/// NOT NULL, like Qty and SalePrice. No property here computes total from other columns; it
		/// is stored as assigned.
		/// </summary>
		[Column(DbType="Decimal(24,10) NOT NULL", Storage="_total")]
		public decimal total
		{
			get
			{
				return this._total;
			}
			set
			{
				if (this._total != value)
				{
					this._total = value;
				}
			}
		}
		/// <summary>
		/// The setter uses the same null-aware change test as the other nullable setters. LINQ to SQL
		/// fills it through the _OutFactoryDate field named in Storage when rows are loaded, so reads
		/// return the stored date.
		/// </summary>
		[Column(DbType="DateTime", Storage="_OutFactoryDate")]
		public DateTime? OutFactoryDate
		{
			get
			{
				return this._OutFactoryDate;
			}
			// DateTime inequality compares only Ticks. A value with the same ticks but a different
			// Kind counts as unchanged, so the field keeps its earlier Kind.
			set
			{
				DateTime? nullable = this._OutFactoryDate;
				DateTime? nullable2 = value;
				// The SQL DateTime type starts at the year 1753 and rounds times to steps of about
				// 3 ms. A value such as DateTime.MinValue cannot be stored there, and a stored
				// time may read back slightly different.
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._OutFactoryDate = value;
				}
			}
		}
		/// <summary>
		/// TaxPrice, TaxTotal and TaxMoney are separate nullable columns, and none of them is
		/// derived from the others or from Tax in this class.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_TaxPrice")]
		public decimal? TaxPrice
		{
			get
			{
				return this._TaxPrice;
			}
			set
			{
				decimal? nullable = this._TaxPrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._TaxPrice = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_TaxTotal")]
		public decimal? TaxTotal
		{
			get
			{
				return this._TaxTotal;
			}
			set
			{
				decimal? nullable = this._TaxTotal;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._TaxTotal = value;
				}
			}
		}
		/// <summary>
		/// Holds at most 255 characters, the largest string column here after pindexid.
		/// </summary>
		[Column(DbType="VarChar(255)", Storage="_comment")]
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
		/// TeamNo and TeamNO1 are distinct columns with separate fields, so setting one never
		/// changes the other.
		/// </summary>
		[Column(DbType="Int", Storage="_TeamNo")]
		public int? TeamNo
		{
			get
			{
				return this._TeamNo;
			}
			set
			{
				int? nullable = this._TeamNo;
				int? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._TeamNo = value;
				}
			}
		}
		/// <summary>
		/// IsDbGenerated with IDENTITY means LINQ to SQL leaves this column out of INSERT
		/// statements. AutoSync.Always reads the value back into _ID after each insert or update.
		/// </summary>
		[Column(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_ID")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// A value assigned before insert is not sent to the database. After SubmitChanges
				// it is replaced by the identity value the database generated.
				if (this._ID != value)
				{
					this._ID = value;
				}
			}
		}
		[Column(DbType="Int", Storage="_TeamNO1")]
		public int? TeamNO1
		{
			get
			{
				return this._TeamNO1;
			}
			set
			{
				int? nullable = this._TeamNO1;
				int? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._TeamNO1 = value;
				}
			}
		}
		/// <summary>
		/// IsUnit2 is an Int NOT NULL column, not a bool. The setter accepts any int and a new
		/// object stores 0.
		/// </summary>
		[Column(DbType="Int NOT NULL", Storage="_IsUnit2")]
		public int IsUnit2
		{
			get
			{
				return this._IsUnit2;
			}
			set
			{
				if (this._IsUnit2 != value)
				{
					this._IsUnit2 = value;
				}
			}
		}
		/// <summary>
		/// OldID is a VarChar(50) string, while OldBillNumberID below is a decimal column. The two
		/// are separate values that are stored independently.
		/// </summary>
		[Column(DbType="VarChar(50)", Storage="_OldID")]
		public string OldID
		{
			get
			{
				return this._OldID;
			}
			set
			{
				if (this._OldID != value)
				{
					this._OldID = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_CostPrice")]
		public decimal? CostPrice
		{
			get
			{
				return this._CostPrice;
			}
			set
			{
				decimal? nullable = this._CostPrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._CostPrice = value;
				}
			}
		}
		/// <summary>
		/// Decimal(18,0) holds whole numbers of up to 18 digits, wider than the ten digits allowed
		/// in BillNumberId.
		/// </summary>
		[Column(DbType="Decimal(18,0)", Storage="_OldBillNumberID")]
		public decimal? OldBillNumberID
		{
			get
			{
				return this._OldBillNumberID;
			}
			set
			{
				decimal? nullable = this._OldBillNumberID;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._OldBillNumberID = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
		public decimal? InputCostPrice
		{
			get
			{
				return this._InputCostPrice;
			}
			set
			{
				decimal? nullable = this._InputCostPrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._InputCostPrice = value;
				}
			}
		}
		[Column(DbType="Int", Storage="_GoodsOrder")]
		public int? GoodsOrder
		{
			get
			{
				return this._GoodsOrder;
			}
			set
			{
				int? nullable = this._GoodsOrder;
				int? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._GoodsOrder = value;
				}
			}
		}
		[Column(DbType="VarChar(50)", Storage="_GoodsBTypeID")]
		public string GoodsBTypeID
		{
			get
			{
				return this._GoodsBTypeID;
			}
			set
			{
				if (this._GoodsBTypeID != value)
				{
					this._GoodsBTypeID = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
		public decimal? GoodsCostPrice
		{
			get
			{
				return this._GoodsCostPrice;
			}
			set
			{
				decimal? nullable = this._GoodsCostPrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._GoodsCostPrice = value;
				}
			}
		}
		/// <summary>
		/// Decimal(18,2) keeps only two decimal places, unlike the Decimal(24,10) price columns. A
		/// cost total such as 12.345 therefore cannot be stored exactly.
		/// </summary>
		[Column(DbType="Decimal(18,2)", Storage="_GoodsCostTotal")]
		public decimal? GoodsCostTotal
		{
			get
			{
				return this._GoodsCostTotal;
			}
			set
			{
				decimal? nullable = this._GoodsCostTotal;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._GoodsCostTotal = value;
				}
			}
		}
		[Column(DbType="Int", Storage="_HandZeroCost")]
		public int? HandZeroCost
		{
			get
			{
				return this._HandZeroCost;
			}
			set
			{
				int? nullable = this._HandZeroCost;
				int? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._HandZeroCost = value;
				}
			}
		}
		/// <summary>
		/// CompleteQTY is nullable, unlike Qty, and no code here relates the two.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_CompleteQTY")]
		public decimal? CompleteQTY
		{
			get
			{
				return this._CompleteQTY;
			}
			set
			{
				decimal? nullable = this._CompleteQTY;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._CompleteQTY = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_SaleTotal")]
		public decimal? SaleTotal
		{
			get
			{
				return this._SaleTotal;
			}
			set
			{
				decimal? nullable = this._SaleTotal;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._SaleTotal = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_Tax")]
		public decimal? Tax
		{
			get
			{
				return this._Tax;
			}
			set
			{
				decimal? nullable = this._Tax;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._Tax = value;
				}
			}
		}
		[Column(DbType="VarChar(50)", Storage="_KTypeID")]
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
		[Column(DbType="VarChar(50)", Storage="_Stypeid")]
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
		/// <summary>
		/// Uses the same Decimal(10,0) shape as BillNumberId: whole numbers of up to ten digits.
		/// </summary>
		[Column(DbType="Decimal(10,0)", Storage="_FromBillNumberID")]
		public decimal? FromBillNumberID
		{
			get
			{
				return this._FromBillNumberID;
			}
			set
			{
				decimal? nullable = this._FromBillNumberID;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._FromBillNumberID = value;
				}
			}
		}
		/// <summary>
		/// FromBillID is Decimal(10,0) and maps to decimal?, while ID in this table is an int
		/// identity. Comparing or copying values between them needs a conversion.
		/// </summary>
		[Column(DbType="Decimal(10,0)", Storage="_FromBillID")]
		public decimal? FromBillID
		{
			get
			{
				return this._FromBillID;
			}
			set
			{
				decimal? nullable = this._FromBillID;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._FromBillID = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_TaxMoney")]
		public decimal? TaxMoney
		{
			get
			{
				return this._TaxMoney;
			}
			set
			{
				decimal? nullable = this._TaxMoney;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._TaxMoney = value;
				}
			}
		}
		/// <summary>
		/// NSalePrice and the other N-prefixed money columns down to NTaxMoney are all nullable
		/// Decimal(24,10), whereas SalePrice and total are NOT NULL.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_NSalePrice")]
		public decimal? NSalePrice
		{
			get
			{
				return this._NSalePrice;
			}
			set
			{
				decimal? nullable = this._NSalePrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._NSalePrice = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_NSaleTotal")]
		public decimal? NSaleTotal
		{
			get
			{
				return this._NSaleTotal;
			}
			set
			{
				decimal? nullable = this._NSaleTotal;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._NSaleTotal = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_NDiscountPrice")]
		public decimal? NDiscountPrice
		{
			get
			{
				return this._NDiscountPrice;
			}
			set
			{
				decimal? nullable = this._NDiscountPrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._NDiscountPrice = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_NTotal")]
		public decimal? NTotal
		{
			get
			{
				return this._NTotal;
			}
			set
			{
				decimal? nullable = this._NTotal;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._NTotal = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_NTaxPrice")]
		public decimal? NTaxPrice
		{
			get
			{
				return this._NTaxPrice;
			}
			set
			{
				decimal? nullable = this._NTaxPrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._NTaxPrice = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_NTaxTotal")]
		public decimal? NTaxTotal
		{
			get
			{
				return this._NTaxTotal;
			}
			set
			{
				decimal? nullable = this._NTaxTotal;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._NTaxTotal = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_NTaxMoney")]
		public decimal? NTaxMoney
		{
			get
			{
				return this._NTaxMoney;
			}
			set
			{
				decimal? nullable = this._NTaxMoney;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._NTaxMoney = value;
				}
			}
		}
		/// <summary>
		/// UnitID, NUnitID and MUnitID are three independent nullable Int columns.
		/// </summary>
		[Column(DbType="Int", Storage="_UnitID")]
		public int? UnitID
		{
			get
			{
				return this._UnitID;
			}
			set
			{
				int? nullable = this._UnitID;
				int? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._UnitID = value;
				}
			}
		}
		[Column(DbType="Int", Storage="_NUnitID")]
		public int? NUnitID
		{
			get
			{
				return this._NUnitID;
			}
			set
			{
				int? nullable = this._NUnitID;
				int? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._NUnitID = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_NQty")]
		public decimal? NQty
		{
			get
			{
				return this._NQty;
			}
			set
			{
				decimal? nullable = this._NQty;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._NQty = value;
				}
			}
		}
		/// <summary>
		/// No property derives a quantity from UnitRate or MUnitRate. Rates, quantities and totals
		/// are each stored as assigned, and this class computes none of them from the others.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_UnitRate")]
		public decimal? UnitRate
		{
			get
			{
				return this._UnitRate;
			}
			set
			{
				decimal? nullable = this._UnitRate;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._UnitRate = value;
				}
			}
		}
		/// <summary>
		/// Up to 50 characters. Null and empty strings are kept distinct by the string test in the
		/// setter.
		/// </summary>
		[Column(DbType="VarChar(50)", Storage="_NUnitMsg")]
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
		/// <summary>
		/// The M-prefixed unit, quantity and price columns up to MTaxPrice follow the same nullable
		/// mappings as their N-prefixed counterparts.
		/// </summary>
		[Column(DbType="Int", Storage="_MUnitID")]
		public int? MUnitID
		{
			get
			{
				return this._MUnitID;
			}
			set
			{
				int? nullable = this._MUnitID;
				int? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._MUnitID = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_MQty")]
		public decimal? MQty
		{
			get
			{
				return this._MQty;
			}
			set
			{
				decimal? nullable = this._MQty;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._MQty = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_MUnitRate")]
		public decimal? MUnitRate
		{
			get
			{
				return this._MUnitRate;
			}
			set
			{
				decimal? nullable = this._MUnitRate;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._MUnitRate = value;
				}
			}
		}
		[Column(DbType="VarChar(50)", Storage="_MUnitMsg")]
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
		[Column(DbType="Decimal(24,10)", Storage="_MSalePrice")]
		public decimal? MSalePrice
		{
			get
			{
				return this._MSalePrice;
			}
			set
			{
				decimal? nullable = this._MSalePrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._MSalePrice = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_MDiscountPrice")]
		public decimal? MDiscountPrice
		{
			get
			{
				return this._MDiscountPrice;
			}
			set
			{
				decimal? nullable = this._MDiscountPrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._MDiscountPrice = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_MTaxPrice")]
		public decimal? MTaxPrice
		{
			get
			{
				return this._MTaxPrice;
			}
			set
			{
				decimal? nullable = this._MTaxPrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._MTaxPrice = value;
				}
			}
		}
		/// <summary>
		/// CurMSalePrice, CurMDiscountPrice and CurMTaxPrice are stored separately from MSalePrice,
		/// MDiscountPrice and MTaxPrice, and no setter here copies one set into the other.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_CurMSalePrice")]
		public decimal? CurMSalePrice
		{
			get
			{
				return this._CurMSalePrice;
			}
			set
			{
				decimal? nullable = this._CurMSalePrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._CurMSalePrice = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_CurMDiscountPrice")]
		public decimal? CurMDiscountPrice
		{
			get
			{
				return this._CurMDiscountPrice;
			}
			set
			{
				decimal? nullable = this._CurMDiscountPrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._CurMDiscountPrice = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_CurMTaxPrice")]
		public decimal? CurMTaxPrice
		{
			get
			{
				return this._CurMTaxPrice;
			}
			set
			{
				decimal? nullable = this._CurMTaxPrice;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._CurMTaxPrice = value;
				}
			}
		}
		[Column(DbType="Int", Storage="_CargoID")]
		public int? CargoID
		{
			get
			{
				return this._CargoID;
			}
			set
			{
				int? nullable = this._CargoID;
				int? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._CargoID = value;
				}
			}
		}
		/// <summary>
		/// BigInt maps to long?, the only 64-bit column in the table. Values beyond the int range
		/// fit here but not in the Int columns.
		/// </summary>
		[Column(DbType="BigInt", Storage="_ItemID")]
		public long? ItemID
		{
			get
			{
				return this._ItemID;
			}
			set
			{
				long? nullable = this._ItemID;
				long? nullable2 = value;
				// The same null-aware test as the other nullable setters, applied to long values.
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._ItemID = value;
				}
			}
		}
		/// <summary>
		/// IsCombined is a nullable Int, so it can be NULL, whereas IsGift below is NOT NULL and
		/// defaults to 0.
		/// </summary>
		[Column(DbType="Int", Storage="_IsCombined")]
		public int? IsCombined
		{
			get
			{
				return this._IsCombined;
			}
			set
			{
				int? nullable = this._IsCombined;
				int? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._IsCombined = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_InvoiceQty")]
		public decimal? InvoiceQty
		{
			get
			{
				return this._InvoiceQty;
			}
			set
			{
				decimal? nullable = this._InvoiceQty;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._InvoiceQty = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_InvoiceMoney")]
		public decimal? InvoiceMoney
		{
			get
			{
				return this._InvoiceMoney;
			}
			set
			{
				decimal? nullable = this._InvoiceMoney;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._InvoiceMoney = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_NInvoiceMoney")]
		public decimal? NInvoiceMoney
		{
			get
			{
				return this._NInvoiceMoney;
			}
			set
			{
				decimal? nullable = this._NInvoiceMoney;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._NInvoiceMoney = value;
				}
			}
		}
		/// <summary>
		/// IsGift is an int, not a bool. A new object stores 0, and the setter accepts any int.
		/// </summary>
		[Column(DbType="Int NOT NULL", Storage="_IsGift")]
		public int IsGift
		{
			get
			{
				return this._IsGift;
			}
			set
			{
				if (this._IsGift != value)
				{
					this._IsGift = value;
				}
			}
		}
		/// <summary>
		/// NOT NULL, so a new object without an assigned ReferPrice stores 0 rather than NULL.
		/// </summary>
		[Column(DbType="Decimal(24,10) NOT NULL", Storage="_ReferPrice")]
		public decimal ReferPrice
		{
			get
			{
				return this._ReferPrice;
			}
			set
			{
				if (this._ReferPrice != value)
				{
					this._ReferPrice = value;
				}
			}
		}
		/// <summary>
		/// PriceStyle and PromoType are NOT NULL Int columns that start at 0. The setters accept
		/// any int without checking its range.
		/// </summary>
		[Column(DbType="Int NOT NULL", Storage="_PriceStyle")]
		public int PriceStyle
		{
			get
			{
				return this._PriceStyle;
			}
			set
			{
				if (this._PriceStyle != value)
				{
					this._PriceStyle = value;
				}
			}
		}
		[Column(DbType="Int NOT NULL", Storage="_PromoType")]
		public int PromoType
		{
			get
			{
				return this._PromoType;
			}
			set
			{
				if (this._PromoType != value)
				{
					this._PromoType = value;
				}
			}
		}
		[Column(DbType="Decimal(24,10)", Storage="_CompleteTotal")]
		public decimal? CompleteTotal
		{
			get
			{
				return this._CompleteTotal;
			}
			set
			{
				decimal? nullable = this._CompleteTotal;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._CompleteTotal = value;
				}
			}
		}
		/// <summary>
		/// Like CompleteTotal, this is a nullable Decimal(24,10) that is stored as assigned and not
		/// summed from other columns.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_NCompleteTotal")]
		public decimal? NCompleteTotal
		{
			get
			{
				return this._NCompleteTotal;
			}
			set
			{
				decimal? nullable = this._NCompleteTotal;
				decimal? nullable2 = value;
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._NCompleteTotal = value;
				}
			}
		}
		/// <summary>
		/// VarChar(300) is the widest string column in the table, up to 300 non-Unicode characters.
		/// </summary>
		[Column(DbType="VarChar(300)", Storage="_pindexid")]
		public string pindexid
		{
			get
			{
				return this._pindexid;
			}
			set
			{
				if (this._pindexid != value)
				{
					this._pindexid = value;
				}
			}
		}
		/// <summary>
		/// Nullable, so rows inserted without an assigned ShowOrder store NULL rather than 0.
		/// </summary>
		[Column(DbType="Int", Storage="_ShowOrder")]
		public int? ShowOrder
		{
			get
			{
				return this._ShowOrder;
			}
			set
			{
				int? nullable = this._ShowOrder;
				int? nullable2 = value;
				// The last instance of the shared nullable test: null and 0 count as different,
				// equal values are skipped.
				if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault() ? true : nullable.HasValue != nullable2.HasValue))
				{
					this._ShowOrder = value;
				}
			}
		}
	}
}
