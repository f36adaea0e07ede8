/*
 * Maps rows of the dbo.BeforePromoteSaleBill table to objects through LINQ to SQL attribute
 * mapping, with one property per column and no behaviour beyond storing values. Every column
 * attribute names its backing field through Storage, so LINQ to SQL writes those fields directly
 * when it materializes query results, and the property setters run only when application code
 * assigns values. No setter validates, rounds, raises change notifications or derives one value
 * from another, so quantities, prices, totals and their prefixed variants stay consistent only if
 * the code that fills them keeps them so.
 */
namespace EVTAVIA.Models
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// The Name carries the dbo schema, so queries go to that schema's table whatever the class is
	/// called. The class is neither partial nor bound to any interface, so the columns declared
	/// below are the whole mapping.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BeforePromoteSaleBill")]
	public class BeforePromoteSaleBill
	{
		/// <summary>
		/// These private fields are the Storage targets named in the column attributes. Nullable
		/// fields match columns that allow NULL and stay null until set, while non-nullable ones
		/// start at their type default.
		/// </summary>
		private decimal _BillNumberId;
		private string _PtypeId;
		private System.Nullable<decimal> _Qty;
		private System.Nullable<decimal> _SalePrice;
		private System.Nullable<decimal> _discount;
		private System.Nullable<decimal> _DiscountPrice;
		private System.Nullable<decimal> _costprice;
		private string _jobnumber;
		private System.Nullable<decimal> _goodsno;
		private System.Nullable<decimal> _total;
		/// <summary>
		/// No property setter writes this field, so only LINQ to SQL fills it when it loads a row;
		/// on an instance built in code it stays null.
		/// </summary>
		private System.Nullable<System.DateTime> _OutFactoryDate;
		private System.Nullable<decimal> _TaxPrice;
		private System.Nullable<decimal> _TaxTotal;
		private string _comment;
		private System.Nullable<int> _OrderID;
		private System.Nullable<int> _TeamNo;
		/// <summary>
		/// Filled by the database identity rather than by callers; see the ID property's mapping.
		/// </summary>
		private int _ID;
		private System.Nullable<int> _TeamNO1;
		/// <summary>
		/// Starts at 0 on a new instance because the field is a plain int, which matches the NOT
		/// NULL column.
		/// </summary>
		private int _IsUnit2;
		private string _Serial;
		private System.Nullable<decimal> _InputCostPrice;
		private System.Nullable<int> _GoodsOrder;
		private System.Nullable<decimal> _BackQty;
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
		private System.Nullable<decimal> _ShareFee;
		private System.Nullable<decimal> _TaxMoney;
		/// <summary>
		/// The N-, M- and CurM-prefixed fields are separate columns of the same types as their
		/// unprefixed counterparts; nothing in this class links their values.
		/// </summary>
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
		/// Held as long? to fit BigInt, whose values can exceed the int range used by the other
		/// id-like fields.
		/// </summary>
		private System.Nullable<long> _ItemID;
		private System.Nullable<int> _IsCombined;
		private string _entryCode;
		private System.Nullable<decimal> _InvoiceQty;
		private System.Nullable<decimal> _InvoiceMoney;
		private System.Nullable<decimal> _NInvoiceMoney;
		private string _PriceSource;
		private int _IsGift;
		private string _ETypeID;
		private System.Nullable<int> _ShowOrder;
		private bool _iscombination;
		private string _combinationptypeid;
		private string _pindexid;

		/// <summary>
		/// The empty constructor leaves every field at its CLR default: BillNumberId, IsUnit2 and
		/// IsGift at 0, iscombination false, every Nullable field null and every string null. The
		/// NOT NULL columns therefore never hold null on a new instance.
		/// </summary>
		public BeforePromoteSaleBill()
		{
		}

		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to ten digits. The property is a non-nullable
		/// decimal, so an unset instance reads 0 rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			// Like every setter here, it assigns only when the new value differs and raises no
			// notification, so the check only skips redundant writes.
			set
			{
				// Decimal equality ignores trailing zeros: with 2.5 stored, assigning 2.50
				// compares equal, so the field keeps 2.5 and its scale of one digit.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}

		/// <summary>
		/// VarChar(50) is a non-Unicode column of at most 50 characters. This class does not check
		/// length or character set.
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
				// String != compares content, so assigning an equal string from another instance
				// keeps the old reference. Null and "A" differ, so setting "A" over null stores
				// it.
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}

		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after. The property adds no
		/// rounding, so any precision limit applies only in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
		public decimal? Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// Lifted nullable comparison: null != null is false, so nothing is written, and
				// null != 3 is true, so 3 is stored.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice", DbType="Decimal(24,10)")]
		public decimal? SalePrice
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
		/// The discount, DiscountPrice and SalePrice columns are independent here. Any formula
		/// relating them lives in the code that sets them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", DbType="Decimal(24,10)")]
		public decimal? discount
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_costprice", DbType="Decimal(24,10)")]
		public decimal? costprice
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsno", DbType="Decimal(24,10)")]
		public decimal? goodsno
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
		/// The total, TaxTotal, SaleTotal and GoodsCostTotal columns are not recomputed from
		/// quantity and price by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Decimal(24,10)")]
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
		/// The property has only a getter. Callers can read the loaded date, but only LINQ to SQL
		/// can change it, through the Storage field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactoryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> OutFactoryDate
		{
			get
			{
				return this._OutFactoryDate;
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTotal", DbType="Decimal(24,10)")]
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

		/// <summary>
		/// The column holds at most 255 non-Unicode characters.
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
		/// IsDbGenerated with IDENTITY means the database produces this value. AutoSync.Always asks
		/// LINQ to SQL to refresh the field from the database after it writes the row, so a value
		/// assigned in code is replaced then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			// The setter is still public, so code can assign an ID, but the database-generated
			// mapping means LINQ to SQL does not send it as the identity value.
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}

		/// <summary>
		/// TeamNO1 and TeamNo differ only in letter case and map to two separate columns. C# names
		/// are case-sensitive, so both properties coexist.
		/// </summary>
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
		/// The column is an int, not a bit, so any integer is accepted. The class does not restrict
		/// the value to 0 and 1.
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
		/// VarChar(MAX) imposes no practical length limit, unlike the other string columns.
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
		/// BackQty, CompleteQTY and InvoiceQty sit beside Qty with no check here that they stay
		/// within it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackQty", DbType="Decimal(24,10)")]
		public decimal? BackQty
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
		/// Stored as text, not DateTime, and never parsed here. SQL ordering on this column
		/// compares characters, so "10" sorts before "9".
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
		/// Like ProduceDate, this is free text of up to 50 characters with no format enforced.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostTotal", DbType="Decimal(24,10)")]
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

		/// <summary>
		/// A nullable int, so null, 0 and other values are three distinct states as far as this
		/// class is concerned.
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
		public decimal? CompleteQTY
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

		/// <summary>
		/// Tax, TaxMoney and TaxPrice are separate stored values. None is computed from the others
		/// or from SalePrice here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShareFee", DbType="Decimal(24,10)")]
		public decimal? ShareFee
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Decimal(24,10)")]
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
		/// The N-prefixed price, total and tax columns start here. Each is an independent nullable
		/// Decimal(24,10) with the same setter rule as the unprefixed ones.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSalePrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSaleTotal", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NDiscountPrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotal", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxPrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxTotal", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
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
		/// UnitID, NUnitID and MUnitID are plain nullable ints. The class resolves none of them and
		/// does not convert quantities, so NQty is not computed from Qty and UnitRate.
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

		/// <summary>
		/// UnitRate is stored as given. A zero or null rate is not rejected, so code that divides
		/// by it must handle those cases itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="Decimal(24,10)")]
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
		/// The M-prefixed unit, quantity, rate and price columns form their own group, again with
		/// no link to the other groups in code.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitRate", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MDiscountPrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MTaxPrice", DbType="Decimal(24,10)")]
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
		/// The CurM-prefixed prices are stored separately from the M-prefixed ones. Assigning one
		/// never updates the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMSalePrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMDiscountPrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMTaxPrice", DbType="Decimal(24,10)")]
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
		/// BigInt maps to long?, so values above int.MaxValue such as 3000000000 fit here.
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
		/// IsCombined (nullable int) and iscombination (non-null bit) are distinct columns. The
		/// class keeps no relation between them.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_entryCode", DbType="VarChar(200)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceQty", DbType="Decimal(24,10)")]
		public decimal? InvoiceQty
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

		/// <summary>
		/// InvoiceMoney and NInvoiceMoney are both independent nullable Decimal(24,10) columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceMoney", DbType="Decimal(24,10)")]
		public decimal? InvoiceMoney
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
		public decimal? NInvoiceMoney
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceSource", DbType="VarChar(200)")]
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
		/// This is a NOT NULL int, so a new instance carries 0. Like IsUnit2, any integer is
		/// accepted.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(100)")]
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
		/// Bit NOT NULL maps to a plain bool, so the value is never null and defaults to false.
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
		/// A VarChar(200) column with no length check here.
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
		/// The last mapped column is a VarChar(300). As with the other strings, length is enforced
		/// only by the database.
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
