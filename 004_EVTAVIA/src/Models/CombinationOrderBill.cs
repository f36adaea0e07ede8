/*
 * Maps rows of the dbo.CombinationOrderBill table to objects for LINQ to SQL, with one property
 * per column and one private field behind each property. When a query runs, LINQ to SQL fills the
 * private fields named in each Storage setting directly, so the property setters do not run while
 * rows are loaded. Other code then reads and changes values through the properties. Every setter
 * stores a value only when it differs from the current one and has no other effect. The type holds
 * no shared state, needs no order of calls and carries no logic beyond its mapping attributes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Binds the class to dbo.CombinationOrderBill. No column below is marked IsPrimaryKey, and
	/// LINQ to SQL refuses insert, update and delete through a DataContext for an entity type
	/// without a key, so objects of this type are usable for reading rows.
	/// </summary>
	[Table(Name="dbo.CombinationOrderBill")]
	public class CombinationOrderBill
	{
		/// <summary>
		/// The backing fields are reached by LINQ to SQL through the Storage names in the Column
		/// attributes, so renaming a field without changing its attribute makes the mapping fail at
		/// runtime. On a new instance, numbers start at zero, bools at false, and strings and
		/// nullable types at null.
		/// </summary>
		private decimal _billNumberID;

		private string _ptypeid;

		private decimal _qty;

		private decimal? _price;

		private decimal? _total;

		private decimal _ReachQty;

		private string _comment;

		private int _OrderID;

		private bool _Checked;

		private int? _TeamNO1;

		private decimal _PassQty;

		private bool _IsUnit2;

		private decimal? _Discount;

		private decimal? _DiscountPrice;

		private decimal? _TaxPrice;

		private decimal? _TaxTotal;

		private decimal? _SaleTotal;

		private decimal? _Tax;

		private string _KTypeID;

		private string _Stypeid;

		private decimal? _FromBillNumberID;

		private string _entrycode;

		private decimal? _FromBillID;

		private decimal? _ReachTotal;

		private decimal? _ReachTaxTotal;

		private decimal? _RequestBillNumberID;

		private decimal? _RequestBillID;

		private decimal? _AskBillNumberID;

		private decimal? _AskBillID;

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

		private long? _ItemID;

		private int? _IsCombined;

		private decimal? _GoodsCostPrice;

		private int? _GoodsOrder;

		private string _ProduceDate;

		private string _ValidDate;

		private int _IsGift;

		private string _YapiID;

		private string _PriceSource;

		private int _Id;

		private int _PromoType;

		private int? _ShowOrder;

		private decimal? _WaitQty;

		private bool? _BillOver;

		private string _GoodsNumber;

		private int? _CargoID;

		private string _stopreason;

		private decimal? _LockNumber;

		private string _pindexid;

		/// <summary>
		/// Decimal(18,0) holds whole numbers of up to 18 digits. The non-nullable decimal matches
		/// the NOT NULL column, so reading a row never needs a null check here.
		/// </summary>
		[Column(Storage="_billNumberID", DbType="Decimal(18,0) NOT NULL")]
		public decimal billNumberID
		{
			get
			{
				return this._billNumberID;
			}
			set
			{
				// Comparing before storing means assigning the current value changes nothing. No
				// change event is raised, so this check does no more than skip a redundant write,
				// and every setter below follows the same pattern.
				if ((this._billNumberID != value))
				{
					this._billNumberID = value;
				}
			}
		}

		/// <summary>
		/// VarChar(50) is a non-Unicode column of at most 50 characters. A null property stands for
		/// a NULL column, and the setter's != compares string content, so equal text from another
		/// instance is not stored again.
		/// </summary>
		[Column(Storage="_ptypeid", DbType="VarChar(50)")]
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

		/// <summary>
		/// Decimal(24,10) allows 24 digits with 10 after the point, which leaves 24 - 10 = 14
		/// before it. For example, 12345678901234.5 fits, but a value with 15 digits before the
		/// point does not fit the column.
		/// </summary>
		[Column(Storage="_qty", DbType="Decimal(24,10) NOT NULL")]
		public decimal qty
		{
			get
			{
				return this._qty;
			}
			set
			{
				if ((this._qty != value))
				{
					this._qty = value;
				}
			}
		}

		/// <summary>
		/// Nullable columns read as null when the row holds NULL. In the lifted comparison, null
		/// against a number counts as different, so assigning 5 over null stores it, while
		/// assigning null over null stores nothing.
		/// </summary>
		[Column(Storage="_price", DbType="Decimal(24,10)")]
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

		/// <summary>
		/// This total is stored as its own column and is not computed here from qty and price, so
		/// keeping the two in step is up to the code that sets them.
		/// </summary>
		[Column(Storage="_total", DbType="Decimal(24,10)")]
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

		/// <summary>
		/// NOT NULL quantities such as this one start at 0 on a new object rather than null.
		/// </summary>
		[Column(Storage="_ReachQty", DbType="Decimal(24,10) NOT NULL")]
		public decimal ReachQty
		{
			get
			{
				return this._ReachQty;
			}
			set
			{
				if ((this._ReachQty != value))
				{
					this._ReachQty = value;
				}
			}
		}

		[Column(Storage="_comment", DbType="VarChar(250)")]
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
		/// The database assigns this IDENTITY value. IsDbGenerated makes LINQ to SQL leave it out
		/// of any INSERT it builds, and AutoSync.Always makes it read the value back after inserts
		/// and updates, so a value set from code does not reach the table.
		/// </summary>
		[Column(Storage="_OrderID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int OrderID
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

		/// <summary>
		/// The Bit NOT NULL column maps to a plain bool, which defaults to false on a new object.
		/// </summary>
		[Column(Storage="_Checked", DbType="Bit NOT NULL")]
		public bool Checked
		{
			get
			{
				return this._Checked;
			}
			set
			{
				if ((this._Checked != value))
				{
					this._Checked = value;
				}
			}
		}

		[Column(Storage="_TeamNO1", DbType="Int")]
		public int? TeamNO1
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
		/// Like qty and ReachQty, this is a NOT NULL Decimal(24,10) and is never null.
		/// </summary>
		[Column(Storage="_PassQty", DbType="Decimal(24,10) NOT NULL")]
		public decimal PassQty
		{
			get
			{
				return this._PassQty;
			}
			set
			{
				if ((this._PassQty != value))
				{
					this._PassQty = value;
				}
			}
		}

		[Column(Storage="_IsUnit2", DbType="Bit NOT NULL")]
		public bool IsUnit2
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
		/// None of the discount, tax or total properties that follow is derived from another
		/// property. Each one is read and stored as its own column, so consistency between them
		/// rests with the code that fills them.
		/// </summary>
		[Column(Storage="_Discount", DbType="Decimal(24,10)")]
		public decimal? Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this._Discount = value;
				}
			}
		}

		[Column(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
		public decimal? DiscountPrice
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

		[Column(Storage="_TaxPrice", DbType="Decimal(24,10)")]
		public decimal? TaxPrice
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

		[Column(Storage="_TaxTotal", DbType="Decimal(24,10)")]
		public decimal? TaxTotal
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

		[Column(Storage="_SaleTotal", DbType="Decimal(24,10)")]
		public decimal? SaleTotal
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

		[Column(Storage="_Tax", DbType="Decimal(24,10)")]
		public decimal? Tax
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
		/// KTypeID and Stypeid are stored as given, as text of up to 50 characters. This class does
		/// no lookup or validation on them.
		/// </summary>
		[Column(Storage="_KTypeID", DbType="VarChar(50)")]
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

		[Column(Storage="_Stypeid", DbType="VarChar(50)")]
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
		/// Decimal(10,0) takes whole numbers of up to ten digits, so its largest value is
		/// 9999999999. That is narrower than the 18 digits of billNumberID, so not every
		/// billNumberID value fits here.
		/// </summary>
		[Column(Storage="_FromBillNumberID", DbType="Decimal(10,0)")]
		public decimal? FromBillNumberID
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

		/// <summary>
		/// VarChar(MAX) has no fixed length in the mapping, only the varchar(max) storage ceiling
		/// of about 2 GB.
		/// </summary>
		[Column(Storage="_entrycode", DbType="VarChar(MAX)")]
		public string entrycode
		{
			get
			{
				return this._entrycode;
			}
			set
			{
				if ((this._entrycode != value))
				{
					this._entrycode = value;
				}
			}
		}

		[Column(Storage="_FromBillID", DbType="Decimal(10,0)")]
		public decimal? FromBillID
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

		[Column(Storage="_ReachTotal", DbType="Decimal(24,10)")]
		public decimal? ReachTotal
		{
			get
			{
				return this._ReachTotal;
			}
			set
			{
				if ((this._ReachTotal != value))
				{
					this._ReachTotal = value;
				}
			}
		}

		[Column(Storage="_ReachTaxTotal", DbType="Decimal(24,10)")]
		public decimal? ReachTaxTotal
		{
			get
			{
				return this._ReachTaxTotal;
			}
			set
			{
				if ((this._ReachTaxTotal != value))
				{
					this._ReachTaxTotal = value;
				}
			}
		}

		/// <summary>
		/// The Request and Ask pairs share the Decimal(10,0) shape of the From pair and are
		/// nullable, so a row may leave any of them NULL.
		/// </summary>
		[Column(Storage="_RequestBillNumberID", DbType="Decimal(10,0)")]
		public decimal? RequestBillNumberID
		{
			get
			{
				return this._RequestBillNumberID;
			}
			set
			{
				if ((this._RequestBillNumberID != value))
				{
					this._RequestBillNumberID = value;
				}
			}
		}

		[Column(Storage="_RequestBillID", DbType="Decimal(10,0)")]
		public decimal? RequestBillID
		{
			get
			{
				return this._RequestBillID;
			}
			set
			{
				if ((this._RequestBillID != value))
				{
					this._RequestBillID = value;
				}
			}
		}

		[Column(Storage="_AskBillNumberID", DbType="Decimal(10,0)")]
		public decimal? AskBillNumberID
		{
			get
			{
				return this._AskBillNumberID;
			}
			set
			{
				if ((this._AskBillNumberID != value))
				{
					this._AskBillNumberID = value;
				}
			}
		}

		[Column(Storage="_AskBillID", DbType="Decimal(10,0)")]
		public decimal? AskBillID
		{
			get
			{
				return this._AskBillID;
			}
			set
			{
				if ((this._AskBillID != value))
				{
					this._AskBillID = value;
				}
			}
		}

		[Column(Storage="_TaxMoney", DbType="Decimal(24,10)")]
		public decimal? TaxMoney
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
		/// The N-prefixed properties map to separate columns. Nothing in this class links their
		/// values to the unprefixed price, total and tax properties.
		/// </summary>
		[Column(Storage="_NSalePrice", DbType="Decimal(24,10)")]
		public decimal? NSalePrice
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

		[Column(Storage="_NSaleTotal", DbType="Decimal(24,10)")]
		public decimal? NSaleTotal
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

		[Column(Storage="_NDiscountPrice", DbType="Decimal(24,10)")]
		public decimal? NDiscountPrice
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

		[Column(Storage="_NTotal", DbType="Decimal(24,10)")]
		public decimal? NTotal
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

		[Column(Storage="_NTaxPrice", DbType="Decimal(24,10)")]
		public decimal? NTaxPrice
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

		[Column(Storage="_NTaxTotal", DbType="Decimal(24,10)")]
		public decimal? NTaxTotal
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

		[Column(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
		public decimal? NTaxMoney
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
		/// Unit IDs are nullable ints, so a row with no unit reads as null rather than 0.
		/// </summary>
		[Column(Storage="_UnitID", DbType="Int")]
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

		[Column(Storage="_NUnitID", DbType="Int")]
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

		[Column(Storage="_NQty", DbType="Decimal(24,10)")]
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

		[Column(Storage="_UnitRate", DbType="Decimal(24,10)")]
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

		/// <summary>
		/// The unit message columns are VarChar(50) strings and are kept apart from the numeric
		/// unit ID and rate.
		/// </summary>
		[Column(Storage="_NUnitMsg", DbType="VarChar(50)")]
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
		/// The M-prefixed unit, quantity and rate columns are independent of the N-prefixed ones.
		/// Each is nullable and set separately.
		/// </summary>
		[Column(Storage="_MUnitID", DbType="Int")]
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

		[Column(Storage="_MQty", DbType="Decimal(24,10)")]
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

		[Column(Storage="_MUnitRate", DbType="Decimal(24,10)")]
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

		[Column(Storage="_MUnitMsg", DbType="VarChar(50)")]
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

		[Column(Storage="_MSalePrice", DbType="Decimal(24,10)")]
		public decimal? MSalePrice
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

		[Column(Storage="_MDiscountPrice", DbType="Decimal(24,10)")]
		public decimal? MDiscountPrice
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

		[Column(Storage="_MTaxPrice", DbType="Decimal(24,10)")]
		public decimal? MTaxPrice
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
		/// The Cur-prefixed prices are distinct columns from the M-prefixed prices above. This
		/// class never copies one into the other.
		/// </summary>
		[Column(Storage="_CurMSalePrice", DbType="Decimal(24,10)")]
		public decimal? CurMSalePrice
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

		[Column(Storage="_CurMDiscountPrice", DbType="Decimal(24,10)")]
		public decimal? CurMDiscountPrice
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

		[Column(Storage="_CurMTaxPrice", DbType="Decimal(24,10)")]
		public decimal? CurMTaxPrice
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
		/// BigInt maps to long?, so values up to 9223372036854775807 fit, beyond the range of the
		/// Int columns.
		/// </summary>
		[Column(Storage="_ItemID", DbType="BigInt")]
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

		/// <summary>
		/// This is an Int column, not a Bit, so it accepts any integer as well as null. The class
		/// does not limit it to 0 and 1.
		/// </summary>
		[Column(Storage="_IsCombined", DbType="Int")]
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

		[Column(Storage="_GoodsCostPrice", DbType="Decimal(24,10)")]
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

		[Column(Storage="_GoodsOrder", DbType="Int")]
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

		/// <summary>
		/// The date-named columns are VarChar(50) text. They are neither parsed nor checked here,
		/// and ordering them in a query compares text, so "10" sorts before "9".
		/// </summary>
		[Column(Storage="_ProduceDate", DbType="VarChar(50)")]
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

		[Column(Storage="_ValidDate", DbType="VarChar(50)")]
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
		/// This is an Int NOT NULL column rather than a bool. It defaults to 0 and accepts any
		/// integer.
		/// </summary>
		[Column(Storage="_IsGift", DbType="Int NOT NULL")]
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
		/// This column allows at most 20 characters, the narrowest bounded string column in the
		/// table.
		/// </summary>
		[Column(Storage="_YapiID", DbType="VarChar(20)")]
		public string YapiID
		{
			get
			{
				return this._YapiID;
			}
			set
			{
				if ((this._YapiID != value))
				{
					this._YapiID = value;
				}
			}
		}

		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that the column never holds NULL, but the field starts
		/// as null on a new object, so it has to be set before any row built from this object is
		/// written.
		/// </summary>
		[Column(Storage="_PriceSource", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		/// Unlike OrderID, this Int NOT NULL column has no IDENTITY or IsDbGenerated. Its value
		/// comes from whoever writes the row, and it is not marked as a key.
		/// </summary>
		[Column(Storage="_Id", DbType="Int NOT NULL")]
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

		[Column(Storage="_PromoType", DbType="Int NOT NULL")]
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
		/// This is a nullable ordering column. In an ascending ORDER BY, SQL Server places NULL
		/// values before all numbers.
		/// </summary>
		[Column(Storage="_ShowOrder", DbType="Int")]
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

		[Column(Storage="_WaitQty", DbType="Decimal(24,10)")]
		public decimal? WaitQty
		{
			get
			{
				return this._WaitQty;
			}
			set
			{
				if ((this._WaitQty != value))
				{
					this._WaitQty = value;
				}
			}
		}

		/// <summary>
		/// A nullable Bit has three states: true, false and null. Testing with == true avoids the
		/// InvalidOperationException that a (bool) cast throws on null.
		/// </summary>
		[Column(Storage="_BillOver", DbType="Bit")]
		public bool? BillOver
		{
			get
			{
				return this._BillOver;
			}
			set
			{
				if ((this._BillOver != value))
				{
					this._BillOver = value;
				}
			}
		}

		[Column(Storage="_GoodsNumber", DbType="VarChar(100)")]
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

		[Column(Storage="_CargoID", DbType="Int")]
		public int? CargoID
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
		/// Like entrycode, this is a VarChar(MAX) string with no length limit in the mapping.
		/// </summary>
		[Column(Storage="_stopreason", DbType="VarChar(MAX)")]
		public string stopreason
		{
			get
			{
				return this._stopreason;
			}
			set
			{
				if ((this._stopreason != value))
				{
					this._stopreason = value;
				}
			}
		}

		/// <summary>
		/// This is a nullable Decimal(24,10) with the same 14-before, 10-after range as the
		/// quantity columns.
		/// </summary>
		[Column(Storage="_LockNumber", DbType="Decimal(24,10)")]
		public decimal? LockNumber
		{
			get
			{
				return this._LockNumber;
			}
			set
			{
				if ((this._LockNumber != value))
				{
					this._LockNumber = value;
				}
			}
		}

		/// <summary>
		/// VarChar(300) makes this the widest bounded string column in the class, and null stands
		/// for NULL.
		/// </summary>
		[Column(Storage="_pindexid", DbType="VarChar(300)")]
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
	}
}
