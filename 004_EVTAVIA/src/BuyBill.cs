#pragma warning disable 1591

namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Binds the class to dbo.BuyBill, so a DataContext's GetTable&lt;BuyBill&gt;() turns LINQ
	/// queries into SQL against that table. No column in the class sets IsPrimaryKey, so LINQ to
	/// SQL has no mapped key to track row identity by, and adding one changes how the context
	/// tracks these objects.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BuyBill")]
	public class BuyBill
	{
		
		/// <summary>
		/// A non-nullable decimal for a NOT NULL column, so a new object carries 0 here until code
		/// or a loaded row sets it.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _PtypeId;
		
		/// <summary>
		/// Nullable fields map columns that allow NULL: a database NULL arrives as null, not 0.
		/// Lifted arithmetic then yields null unless the caller applies ?? or GetValueOrDefault.
		/// Example: a null Qty times a SalePrice of 5 gives null, not 0.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _SalePrice;
		
		private System.Nullable<decimal> _discount;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private string _jobnumber;
		
		private System.Nullable<decimal> _total;
		
		/// <summary>
		/// Nullable DateTime for an SQL DateTime column, whose range starts in 1753, so
		/// DateTime.MinValue cannot be written here, while null maps to NULL.
		/// </summary>
		private System.Nullable<System.DateTime> _OutFactoryDate;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _comment;
		
		private System.Nullable<int> _TeamNo1;
		
		private System.Nullable<int> _TeamNo;
		
		/// <summary>
		/// Filled from the database identity value; see the mapping on the ID property for how and
		/// when it is read back.
		/// </summary>
		private int _ID;
		
		private int _orderid;
		
		/// <summary>
		/// A plain int for a NOT NULL Int column, so it starts at 0 and can never hold null.
		/// </summary>
		private int _IsUnit2;
		
		private string _Serial;
		
		private System.Nullable<decimal> _InputCostPrice;
		
		private System.Nullable<int> _GoodsOrder;
		
		private System.Nullable<decimal> _BackQty;
		
		private string _GoodsNumber;
		
		/// <summary>
		/// No format is enforced on this text: any string of up to 50 characters, empty or null, is
		/// stored as given, and comparing or sorting these values works on the text, not on a date.
		/// </summary>
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private string _GoodsBTypeID;
		
		private System.Nullable<decimal> _CompleteQTY;
		
		private System.Nullable<decimal> _GoodsCostPrice;
		
		private System.Nullable<decimal> _GoodsCostTotal;
		
		private System.Nullable<int> _HandZeroCost;
		
		private System.Nullable<decimal> _SaleTotal;
		
		private System.Nullable<decimal> _Tax;
		
		private string _KTypeID;
		
		private string _Stypeid;
		
		/// <summary>
		/// Whole-number reference columns such as this one use Decimal(10,0), the same SQL type as
		/// BillNumberId, so they compare with it without conversion.
		/// </summary>
		private System.Nullable<decimal> _FromBillNumberID;
		
		private System.Nullable<decimal> _FromBillID;
		
		private System.Nullable<decimal> _ShareFee;
		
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
		/// The only 64-bit integer here; values above 2147483647 fit in this long but cannot be
		/// narrowed to int without loss.
		/// </summary>
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private string _entryCode;
		
		private System.Nullable<decimal> _InvoiceQty;
		
		private System.Nullable<decimal> _InvoiceMoney;
		
		private System.Nullable<decimal> _NInvoiceMoney;
		
		/// <summary>
		/// NOT NULL Int like IsUnit2, so a new object starts at 0 here.
		/// </summary>
		private int _IsGift;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _InflowQty;
		
		private System.Nullable<decimal> _InFactQty;
		
		private System.Nullable<decimal> _LendBillNumberID;
		
		private System.Nullable<decimal> _LendBillID;
		
		private System.Nullable<decimal> _CompleteTotal;
		
		private System.Nullable<decimal> _NCompleteTotal;
		
		/// <summary>
		/// These two are Int, while the other bill reference columns are Decimal(10,0), so
		/// comparing them with BillNumberId goes through C#'s implicit int-to-decimal conversion.
		/// </summary>
		private System.Nullable<int> _AskBillNumberID;
		
		private System.Nullable<int> _AskBillID;
		
		/// <summary>
		/// Leaves every field at its default: 0 for the non-nullable int and decimal fields, null
		/// for strings and Nullable types. LINQ to SQL needs a parameterless constructor like this
		/// to create an instance for each row it reads.
		/// </summary>
		public BuyBill()
		{
		}
		
		/// <summary>
		/// Because Storage names the private field, LINQ to SQL fills _BillNumberId directly when
		/// loading rows and skips the setter below; only application code passes through it.
		/// Decimal(10,0) allows at most 10 whole digits, so 9999999999 is the largest value the
		/// column holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
		public decimal BillNumberId
		{
			// Getters return the stored field unchanged: no null defaulting, no rounding and no
			// computation from other columns.
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// The inequality check only skips a redundant assignment. Nothing else happens on
				// change, since the class raises no PropertyChanging or PropertyChanged events for
				// the context or UI to observe.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		/// <summary>
		/// Non-Unicode VarChar(50): characters outside the database code page may not survive a
		/// round trip, and the length limit lives in the column, not in this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_PtypeId")]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal string held in a
				// different instance keeps the old reference. Null and empty count as different
				// values, so either one replaces the other.
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it, so magnitudes must stay
		/// under 10^14. A .NET decimal can hold larger values, and those do not fit the column.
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
				// Lifted != treats two nulls as equal and null against any number as different, so
				// replacing 0 with null does assign. Decimal equality ignores trailing zeros: with
				// 1.0 stored, assigning 1.00 compares equal, so the field and its scale stay
				// unchanged.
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
		/// The attribute gives no Name, so the column name is taken from the member name; renaming
		/// this lower-case property therefore changes the column the mapping targets.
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
		/// Narrowest string column in the class, at 20 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(20)", Storage="_jobnumber")]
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
		/// Holds whatever was loaded or assigned; nothing here multiplies a price by Qty or checks
		/// that this total matches the other columns.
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
		
		/// <summary>
		/// Unlike ProduceDate and ValidDate, this is a real DateTime column. It is read from and
		/// written to the database through the _OutFactoryDate field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime", Storage="_OutFactoryDate")]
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
		
		/// <summary>
		/// Like the other price and total columns, this one is stored independently. Code that
		/// changes Qty or TaxPrice must also update TaxTotal and related columns itself, because no
		/// setter recomputes them.
		/// </summary>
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
		/// Free text bounded by VarChar(255), again non-Unicode.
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
		/// Nullable Int, so null, 0 and other values stay distinct; the same holds for TeamNo
		/// below.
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
		/// IsDbGenerated with IDENTITY means SQL Server assigns the value, and LINQ to SQL leaves
		/// the column out of INSERT statements. AutoSync.Always makes it read the column back after
		/// each insert or update and store the result in _ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_ID")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			// Assigning here changes only the in-memory value; under the mapping above, the next
			// synchronization with the database overwrites it.
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		/// <summary>
		/// A regular NOT NULL column, not the identity, so its value comes from the caller and
		/// defaults to 0 on a new object.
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
		/// Stored as Int rather than Bit, so any integer is accepted; nothing in this class
		/// restricts it to 0 or 1.
		/// </summary>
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
		/// VarChar(MAX) is the one string column without a fixed small length limit in this
		/// mapping.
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
		/// Nullable Int, so a missing value reads as null and any ordering by it must decide where
		/// nulls go.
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
		/// Text column, not DateTime; see the note on _ProduceDate about format and comparison.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CompleteQTY")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostTotal")]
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
		/// Nullable Int rather than Bit, so null, 0 and other integers are all separate states as
		/// far as this class is concerned.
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
		
		/// <summary>
		/// At most 10 whole digits and no fraction, matching BillNumberId's SQL type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_FromBillNumberID")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_FromBillID")]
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
		/// Same Decimal(24,10) range and null handling as SalePrice; no setter keeps the two in
		/// step.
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
		/// Nullable Int, so an unset unit reads as null rather than 0.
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
		/// Stored as given: nothing here derives one quantity column from another through this
		/// rate, so quantity and rate stay consistent only if the caller sets them together.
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
		/// Another non-Unicode VarChar(50) text column, bounded by the column and not by this
		/// property.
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
		
		/// <summary>
		/// Like every Decimal(24,10) column here, limited to 14 whole digits and 10 after the
		/// point.
		/// </summary>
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
		/// BigInt maps to long here, unlike the Int columns, which map to int.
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
		/// VarChar(200); content is neither checked nor trimmed before storing.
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
		/// NOT NULL Int held in a plain int, so a new object reads 0 here until set; no nullable
		/// state exists for this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_IsGift")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InflowQty")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InFactQty")]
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
		
		/// <summary>
		/// Decimal(10,0), like FromBillNumberID and BillNumberId, so whole numbers up to
		/// 9999999999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_LendBillNumberID")]
		public System.Nullable<decimal> LendBillNumberID
		{
			get
			{
				return this._LendBillNumberID;
			}
			set
			{
				if ((this._LendBillNumberID != value))
				{
					this._LendBillNumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_LendBillID")]
		public System.Nullable<decimal> LendBillID
		{
			get
			{
				return this._LendBillID;
			}
			set
			{
				if ((this._LendBillID != value))
				{
					this._LendBillID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CompleteTotal")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NCompleteTotal")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_AskBillNumberID")]
		public System.Nullable<int> AskBillNumberID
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
		
		/// <summary>
		/// Nullable Int like AskBillNumberID; null and 0 stay distinct.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_AskBillID")]
		public System.Nullable<int> AskBillID
		{
			get
			{
				return this._AskBillID;
			}
			set
			{
				// Like every setter in the class, this only skips an equal assignment and notifies
				// no one of the change.
				if ((this._AskBillID != value))
				{
					this._AskBillID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
