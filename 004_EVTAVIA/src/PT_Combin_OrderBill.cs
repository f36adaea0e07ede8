/*
 * Maps rows of the SQL table dbo.PT_Combin_OrderBill onto plain .NET objects for LINQ to SQL, one
 * property per column. The type holds no behaviour: each property reads or writes a private field,
 * and the column attribute on each property names that field in Storage, so LINQ to SQL fills the
 * fields directly when it builds objects from query results. The DbType strings record each
 * column's SQL type and nullability: NOT NULL columns use non-nullable CLR types, and the other
 * value-type columns use Nullable<T>. No value is computed from another, so prices, totals and
 * quantities hold only what the database or the caller put there.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// No column in this class sets IsPrimaryKey, and LINQ to SQL needs a primary key to insert,
	/// update or delete rows of a mapped table through a DataContext, so as mapped here the table
	/// can be queried but not changed through SubmitChanges.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PT_Combin_OrderBill")]
	public class PT_Combin_OrderBill
	{
		
		/// <summary>
		/// Fields are named in each column attribute's Storage setting, so renaming one means
		/// changing that string too, or LINQ to SQL will not find the field when it materializes a
		/// row.
		/// </summary>
		private decimal _billNumberID;
		
		private string _ptypeid;
		
		private decimal _qty;
		
		/// <summary>
		/// Nullable fields like this one stay null until a row or the caller supplies a value,
		/// which keeps SQL NULL apart from zero.
		/// </summary>
		private System.Nullable<decimal> _price;
		
		private System.Nullable<decimal> _total;
		
		private decimal _ReachQty;
		
		private string _comment;
		
		/// <summary>
		/// Filled by the database on insert and read back afterwards, because its column is marked
		/// IsDbGenerated with AutoSync.Always.
		/// </summary>
		private int _OrderID;
		
		private bool _Checked;
		
		private System.Nullable<int> _TeamNO1;
		
		private decimal _PassQty;
		
		private bool _IsUnit2;
		
		private System.Nullable<decimal> _Discount;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private System.Nullable<decimal> _SaleTotal;
		
		private System.Nullable<decimal> _Tax;
		
		private string _KTypeID;
		
		private string _Stypeid;
		
		private System.Nullable<decimal> _FromBillNumberID;
		
		private string _entrycode;
		
		private System.Nullable<decimal> _FromBillID;
		
		private System.Nullable<decimal> _ReachTotal;
		
		private System.Nullable<decimal> _ReachTaxTotal;
		
		private System.Nullable<decimal> _RequestBillNumberID;
		
		private System.Nullable<decimal> _RequestBillID;
		
		private System.Nullable<decimal> _AskBillNumberID;
		
		private System.Nullable<decimal> _AskBillID;
		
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
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<decimal> _GoodsCostPrice;
		
		private System.Nullable<int> _GoodsOrder;
		
		/// <summary>
		/// An int column, not a bit, so it can hold values other than 0 and 1; the class puts no
		/// limit on them.
		/// </summary>
		private int _IsGift;
		
		private string _YapiID;
		
		private System.Nullable<decimal> _WaitQty;
		
		private System.Nullable<bool> _BillOver;
		
		private System.Nullable<int> _CargoID;
		
		/// <summary>
		/// Starts as null on a new object, though its column is NOT NULL, so callers must set it
		/// before a row built from this object is written.
		/// </summary>
		private string _PriceSource;
		
		private int _Id;
		
		private int _PromoType;
		
		private System.Nullable<int> _ShowOrder;
		
		private string _stopreason;
		
		private string _pindexid;

		/// <summary>
		/// Leaves every field at its CLR default: decimals and ints 0, bools false, strings and
		/// every Nullable&lt;T&gt; null.
		/// </summary>
		public PT_Combin_OrderBill()
		{
		}
		
		/// <summary>
		/// Decimal(18,0) has no fractional digits and up to 18 integer digits, for example
		/// 123456789012345678.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billNumberID", DbType="Decimal(18,0) NOT NULL")]
		public decimal billNumberID
		{
			get
			{
				return this._billNumberID;
			}
			set
			{
				// Each setter writes only when the new value differs and raises no change event;
				// LINQ to SQL then finds changes by comparing with the original values it keeps
				// for tracked objects, not through notification.
				if ((this._billNumberID != value))
				{
					this._billNumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ptypeid", DbType="VarChar(50)")]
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
		/// Decimal(24,10) keeps 10 digits after the point and up to 14 before it, so
		/// 12345678901234.5 fits but 123456789012345 does not; the setter does not check this, the
		/// database does.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qty", DbType="Decimal(24,10) NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_price", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> price
		{
			get
			{
				return this._price;
			}
			set
			{
				// With Nullable<decimal> the != is lifted: null != 5 is true, so the value is
				// stored, while null != null is false and the assignment is skipped.
				if ((this._price != value))
				{
					this._price = value;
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
		/// NOT NULL, unlike ReachTotal and ReachTaxTotal, so it is never null here and reads 0 on a
		/// new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReachQty", DbType="Decimal(24,10) NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(250)")]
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
		/// SQL IDENTITY column: on insert the database assigns the value, and any value set in code
		/// is not sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int OrderID
		{
			get
			{
				return this._OrderID;
			}
			set
			{
				// A value written here can be replaced by the database's value after a submit,
				// since AutoSync.Always makes LINQ to SQL read the column back after both inserts
				// and updates.
				if ((this._OrderID != value))
				{
					this._OrderID = value;
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool, so a new object reads false until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Checked", DbType="Bit NOT NULL")]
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
		/// Like qty and ReachQty, stored at Decimal(24,10) and NOT NULL; nothing in this class
		/// relates the three amounts to each other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PassQty", DbType="Decimal(24,10) NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUnit2", DbType="Bit NOT NULL")]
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
		/// Stored as given; no code here applies it to price or DiscountPrice, so keeping those
		/// fields consistent is up to the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Discount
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
		/// Decimal(10,0) holds at most 10 integer digits, fewer than billNumberID's 18, so a number
		/// such as 12345678901 fits billNumberID but not this column.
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
		
		/// <summary>
		/// VarChar(MAX) has no fixed length; entrycode and stopreason are the only two columns
		/// mapped this way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_entrycode", DbType="VarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReachTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ReachTotal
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReachTaxTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ReachTaxTotal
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
		/// The RequestBill and AskBill pairs share the Decimal(10,0) type and 10-digit limit of
		/// FromBillNumberID and FromBillID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestBillNumberID", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> RequestBillNumberID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestBillID", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> RequestBillID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AskBillNumberID", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> AskBillNumberID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AskBillID", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> AskBillID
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
		/// Starts a set of N-prefixed price, total and tax columns that sit alongside the
		/// unprefixed ones; each is read and written on its own, with no conversion between the
		/// sets.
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
		/// UnitID, NUnitID and MUnitID are separate nullable ints, each sitting next to its own
		/// quantity, rate and message columns; the class does not check that they refer to
		/// anything.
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
		
		/// <summary>
		/// Setting NUnitID does not update NQty or UnitRate, and the same holds for the M-prefixed
		/// unit fields below.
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
		/// Starts an M-prefixed set of unit id, quantity, rate, message and prices, mapped the same
		/// way as the N-prefixed set.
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
		/// The CurM-prefixed prices sit next to the M-prefixed prices and have the same
		/// Decimal(24,10) type; neither set is filled from the other.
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
		
		/// <summary>
		/// BigInt maps to long, the only 64-bit integer column in the class, so values beyond int's
		/// range fit here.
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
		/// A nullable int rather than a bit, so null, 0 and any other number are all possible
		/// stored values.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_YapiID", DbType="VarChar(20)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WaitQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> WaitQty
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
		/// Nullable&lt;bool&gt; from a nullable bit has three states: true, false and null; code
		/// that tests it with == true treats null as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillOver", DbType="Bit")]
		public System.Nullable<bool> BillOver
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
		/// CanBeNull=false tells LINQ to SQL the column never holds null, matching the NOT NULL in
		/// DbType; the other string columns have no such setting.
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
				// For strings, != compares text, not references, so assigning an equal string from
				// another instance leaves the field as it is.
				if ((this._PriceSource != value))
				{
					this._PriceSource = value;
				}
			}
		}
		
		/// <summary>
		/// A plain Int NOT NULL column: not an identity and not a key in this mapping, so its value
		/// comes from code or the database and reads 0 on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int NOT NULL")]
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
		
		/// <summary>
		/// NOT NULL int, so it is never null and reads 0 until set; the class gives no meaning to
		/// its values.
		/// </summary>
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
		/// Nullable, unlike GoodsOrder's sibling NOT NULL int columns, so code that sorts on it
		/// must decide where nulls go.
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
		/// Both this and entrycode are VarChar(MAX); since VarChar is not Unicode, characters
		/// outside the column's code page may not be stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stopreason", DbType="VarChar(MAX)")]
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
		/// VarChar(300) is the longest fixed string limit in the class; longer strings are not cut
		/// here, and the length is enforced only by the database.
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
	}
}
