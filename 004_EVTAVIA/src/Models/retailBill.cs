/*
 * Maps each row of the dbo.retailBill table to one object for LINQ to SQL. The Table attribute
 * binds the class to the table, and every property carries a Column attribute that binds it to the
 * column of the same name; GoodsNo is the one exception, mapped to goodsno. Nullable fields mirror
 * nullable columns. The non-nullable int, decimal and bool fields mirror NOT NULL columns. No
 * member raises change notifications, computes one column from another, or checks widths, so all
 * of that is left to callers and the database.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// The table name includes the dbo schema, so queries go to that schema whatever the
	/// connection's default is. All state lives in the private fields below. Each property only
	/// reads or writes its own field.
	/// </summary>
	[Table(Name="dbo.retailBill")]
	public class retailBill
	{
		/// <summary>
		/// Non-nullable, so a new object holds 0 here until BillNumberId is set, and 0 is what an
		/// insert of an untouched object writes.
		/// </summary>
		private decimal _BillNumberId;
		private string _PtypeId;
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
		/// Filled with the identity value the database generates. A value assigned in code before
		/// an insert is not what ends up in the row.
		/// </summary>
		private int _ID;
		private System.Nullable<int> _TeamNO1;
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
		private int _PosId;
		private System.Nullable<int> _BeforePromoID;
		private int _PriceDetailId;
		private int _PriceRuleId;
		private string _PriceSource;
		private System.Nullable<decimal> _ReferPrice;
		private int _PriceStyle;
		private int _PromoType;
		private System.Nullable<int> _ShowOrder;
		private System.Nullable<decimal> _ShareFee;
		private System.Nullable<decimal> _OutFactQty;
		private string _ETypeID;
		private bool _iscombination;
		private string _combinationptypeid;
		private string _pindexid;

		/// <summary>
		/// The fields keep their type defaults. Strings and Nullable fields start as null, int and
		/// decimal fields as 0, and _iscombination as false. A freshly built object inserted
		/// without further assignments therefore writes 0 into every NOT NULL int column and null
		/// into PriceSource.
		/// </summary>
		public retailBill()
		{
		}

		/// <summary>
		/// Decimal(10,0) allows up to ten digits and no fraction. For example, 1234567890 fits,
		/// while 12345678901 is too wide for the column. A value such as 5.5 carries a fractional
		/// part that a scale-0 column cannot keep.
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
				// Decimal equality ignores scale: 5m == 5.00m is true. Assigning 5.00m while 5m is
				// stored therefore skips the assignment, and the field keeps the scale 5m had. No
				// event is raised, so the guard only spares a redundant write.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}

		/// <summary>
		/// The setter does no length check. Anything longer than the 50 characters VarChar(50)
		/// holds is left for the database to refuse.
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
				// String != compares by value, character by character. Null and the empty string
				// differ, so assigning "" over null does replace the field.
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}

		/// <summary>
		/// Decimal(24,10) keeps up to 14 digits before the point and 10 after it. For example,
		/// 12345678901234.5 fits. 123456789012345, with 15 integer digits, does not. System.Decimal
		/// can hold more than either limit, so nothing here stops an oversized value before it
		/// reaches the database.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_Qty")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// The != on Nullable<decimal> is lifted. null != null is false, so re-assigning
				// null does nothing. null != 0 is true, so setting 0 over null, or null over 0,
				// replaces the field. Assigning null is how a caller clears the column.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}

		[Column(DbType="Decimal(24,10)", Storage="_SalePrice")]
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

		[Column(DbType="Decimal(24,10)", Storage="_discount")]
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

		[Column(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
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

		[Column(DbType="Decimal(24,10)", Storage="_costprice")]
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

		[Column(DbType="VarChar(20)", Storage="_jobnumber")]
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
		/// Name overrides the column name, so this property reads and writes the goodsno column.
		/// Every other property maps to a column spelled exactly like itself.
		/// </summary>
		[Column(Name="goodsno", DbType="Int", Storage="_goodsno")]
		public System.Nullable<int> GoodsNo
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
		/// Stored as assigned. Nothing in the class derives it from Qty, SalePrice, discount or
		/// DiscountPrice, so any consistency among these values comes from whoever sets them.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_total")]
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
		/// Application code can read and set this property. Loaded rows get
		/// the column value because LINQ to SQL writes straight into _OutFactoryDate through
		/// Storage. A new object holds null until a value is set.
		/// </summary>
		[Column(DbType="DateTime", Storage="_OutFactoryDate")]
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
		
		[Column(DbType="Decimal(24,10)", Storage="_TaxPrice")]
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

		/// <summary>
		/// Like TaxPrice above and Tax, TaxMoney and SaleTotal below, this is a separate
		/// Decimal(24,10) column. Changing one of them leaves the others untouched.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_TaxTotal")]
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

		[Column(DbType="VarChar(255)", Storage="_comment")]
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

		[Column(DbType="Int", Storage="_OrderID")]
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

		[Column(DbType="Int", Storage="_TeamNo")]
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
		/// IsDbGenerated marks an IDENTITY column, so LINQ to SQL leaves it out of the INSERT.
		/// AutoSync.Always makes it read the column back after each insert and update, so this
		/// field holds the database's value once changes are submitted.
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
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[Column(DbType="Int", Storage="_TeamNO1")]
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
		/// A NOT NULL int exposed as a plain int. An unset value goes to the database as 0, never
		/// as null.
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
				if ((this._IsUnit2 != value))
				{
					this._IsUnit2 = value;
				}
			}
		}

		/// <summary>
		/// VarChar(MAX) has no practical width limit, unlike the fixed-width VarChar columns in
		/// this class.
		/// </summary>
		[Column(DbType="VarChar(MAX)", Storage="_Serial")]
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

		[Column(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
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

		[Column(DbType="Int", Storage="_GoodsOrder")]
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

		[Column(DbType="VarChar(100)", Storage="_GoodsNumber")]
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
		/// This date, like ValidDate below, is kept as text in a VarChar(50), while OutFactoryDate
		/// is a real DateTime. No parsing or format check happens here, so any string up to 50
		/// characters passes through unchanged.
		/// </summary>
		[Column(DbType="VarChar(50)", Storage="_ProduceDate")]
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

		[Column(DbType="VarChar(50)", Storage="_ValidDate")]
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

		[Column(DbType="VarChar(50)", Storage="_GoodsBTypeID")]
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

		[Column(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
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

		[Column(DbType="Decimal(24,10)", Storage="_GoodsCostTotal")]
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
		/// An Int column exposed as Nullable&lt;int&gt;. A null here is written as SQL NULL rather
		/// than 0.
		/// </summary>
		[Column(DbType="Int", Storage="_HandZeroCost")]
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

		[Column(DbType="Decimal(24,10)", Storage="_BackQTY")]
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

		[Column(DbType="Decimal(24,10)", Storage="_SaleTotal")]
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

		[Column(DbType="Decimal(24,10)", Storage="_Tax")]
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

		[Column(DbType="VarChar(50)", Storage="_Stypeid")]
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

		[Column(DbType="Decimal(24,10)", Storage="_TaxMoney")]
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
		/// The N-prefixed price, total and tax columns from here on are stored independently of
		/// their unprefixed counterparts. Setting one never updates the other.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_NSalePrice")]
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

		[Column(DbType="Decimal(24,10)", Storage="_NSaleTotal")]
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

		[Column(DbType="Decimal(24,10)", Storage="_NDiscountPrice")]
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

		[Column(DbType="Decimal(24,10)", Storage="_NTotal")]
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

		[Column(DbType="Decimal(24,10)", Storage="_NTaxPrice")]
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

		[Column(DbType="Decimal(24,10)", Storage="_NTaxTotal")]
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

		[Column(DbType="Decimal(24,10)", Storage="_NTaxMoney")]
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
		/// UnitID, NUnitID and MUnitID are separate nullable Int columns. Nothing in the class
		/// links them to UnitRate, NQty, MUnitRate or MQty.
		/// </summary>
		[Column(DbType="Int", Storage="_UnitID")]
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

		[Column(DbType="Int", Storage="_NUnitID")]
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

		[Column(DbType="Decimal(24,10)", Storage="_NQty")]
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
		/// No arithmetic happens here: NQty and MQty are not computed from Qty and a rate. For
		/// example, setting Qty to 12 and UnitRate to 6 leaves NQty at whatever was last assigned
		/// or loaded.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_UnitRate")]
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
		/// NUnitMsg and MUnitMsg are each free text limited only by their VarChar(50) columns.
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
				if ((this._NUnitMsg != value))
				{
					this._NUnitMsg = value;
				}
			}
		}

		[Column(DbType="Int", Storage="_MUnitID")]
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

		[Column(DbType="Decimal(24,10)", Storage="_MQty")]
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

		[Column(DbType="Decimal(24,10)", Storage="_MUnitRate")]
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

		[Column(DbType="VarChar(50)", Storage="_MUnitMsg")]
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

		[Column(DbType="Decimal(24,10)", Storage="_MSalePrice")]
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

		[Column(DbType="Decimal(24,10)", Storage="_MDiscountPrice")]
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

		[Column(DbType="Decimal(24,10)", Storage="_MTaxPrice")]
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
		/// The Cur-prefixed prices below are three more independent Decimal(24,10) columns. They do
		/// not change when the M-prefixed prices above them change.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_CurMSalePrice")]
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

		[Column(DbType="Decimal(24,10)", Storage="_CurMDiscountPrice")]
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

		[Column(DbType="Decimal(24,10)", Storage="_CurMTaxPrice")]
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

		[Column(DbType="Int", Storage="_CargoID")]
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
		/// BigInt maps to long, so this is the one 64-bit integer column in the class. Values
		/// beyond the int range round-trip without loss.
		/// </summary>
		[Column(DbType="BigInt", Storage="_ItemID")]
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
		/// A nullable Int, separate from the Bit column iscombination further down. The class keeps
		/// the two unrelated, so setting one leaves the other as it was.
		/// </summary>
		[Column(DbType="Int", Storage="_IsCombined")]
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

		[Column(DbType="Decimal(24,10)", Storage="_InvoiceQty")]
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

		[Column(DbType="Decimal(24,10)", Storage="_InvoiceMoney")]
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

		[Column(DbType="Decimal(24,10)", Storage="_NInvoiceMoney")]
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
		/// Although its values may be used as a flag, the column is an Int NOT NULL exposed as int,
		/// not bool. Any integer is accepted, and a new object holds 0.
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
				if ((this._IsGift != value))
				{
					this._IsGift = value;
				}
			}
		}

		/// <summary>
		/// PosId is a NOT NULL int like IsGift. Leaving it unset writes 0.
		/// </summary>
		[Column(DbType="Int NOT NULL", Storage="_PosId")]
		public int PosId
		{
			get
			{
				return this._PosId;
			}
			set
			{
				if ((this._PosId != value))
				{
					this._PosId = value;
				}
			}
		}

		[Column(DbType="Int", Storage="_BeforePromoID")]
		public System.Nullable<int> BeforePromoID
		{
			get
			{
				return this._BeforePromoID;
			}
			set
			{
				if ((this._BeforePromoID != value))
				{
					this._BeforePromoID = value;
				}
			}
		}

		/// <summary>
		/// PriceDetailId, PriceRuleId, PriceStyle and PromoType are all Int NOT NULL columns
		/// exposed as plain int. Each starts at 0 on a new object and can never be read back as
		/// null.
		/// </summary>
		[Column(DbType="Int NOT NULL", Storage="_PriceDetailId")]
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

		[Column(DbType="Int NOT NULL", Storage="_PriceRuleId")]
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
		/// CanBeNull=false tells LINQ to SQL the column rejects NULL. The field is a string,
		/// though, and starts as null on a new object, so it needs a value before an insert can
		/// succeed. The empty string counts as a value for the column, unlike null.
		/// </summary>
		[Column(DbType="VarChar(500) NOT NULL", Storage="_PriceSource", CanBeNull=false)]
		public string PriceSource
		{
			get
			{
				return this._PriceSource;
			}
			set
			{
				// The guard skips only exact repeats. Changing case or adding spaces counts as a
				// new value and is assigned.
				if ((this._PriceSource != value))
				{
					this._PriceSource = value;
				}
			}
		}

		[Column(DbType="Decimal(24,10)", Storage="_ReferPrice")]
		public System.Nullable<decimal> ReferPrice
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

		[Column(DbType="Int NOT NULL", Storage="_PriceStyle")]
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

		[Column(DbType="Int NOT NULL", Storage="_PromoType")]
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
		/// A nullable Int, so an unset value stays NULL in the row rather than becoming 0.
		/// </summary>
		[Column(DbType="Int", Storage="_ShowOrder")]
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
		/// ShareFee and OutFactQty below use the same Decimal(24,10) precision as the other
		/// amounts, 14 integer and 10 fractional digits. Nothing here relates them to Qty or the
		/// totals.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_ShareFee")]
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

		[Column(DbType="Decimal(24,10)", Storage="_OutFactQty")]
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
		/// VarChar(50) text, with no length or format check in the setter.
		/// </summary>
		[Column(DbType="VarChar(50)", Storage="_ETypeID")]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if ((this._ETypeID != value))
				{
					this._ETypeID = value;
				}
			}
		}

		/// <summary>
		/// The one Bit column, exposed as bool. It starts as false on a new object and, being NOT
		/// NULL, is never read back as null.
		/// </summary>
		[Column(DbType="Bit NOT NULL", Storage="_iscombination")]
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
		/// The setter does not check this width. Anything over the 200 characters VarChar(200)
		/// allows is left to the database to refuse.
		/// </summary>
		[Column(DbType="VarChar(200)", Storage="_combinationptypeid")]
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
		/// VarChar(300), the last mapped column. Like every string property here, it stores
		/// whatever is assigned, null included, with no trimming or validation.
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
				if ((this._pindexid != value))
				{
					this._pindexid = value;
				}
			}
		}
	}
}
