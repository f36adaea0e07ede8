/*
 * Maps each row of the dbo.BuyGoodsExchangeBill table to one object for LINQ to SQL. Each column
 * has a private field and a property whose ColumnAttribute names that field as Storage. A
 * DataContext reads rows by writing the Storage fields directly, and on SubmitChanges it builds
 * INSERT and UPDATE statements from the values the objects hold. ID is the only key and the only
 * database-generated column, so every other column is sent as held, with null going out as NULL.
 * The class raises no change events, so the DataContext finds edits by comparing against the
 * original values it kept when each row was loaded.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models {
	/// <summary>
	/// The table name carries its schema, so queries go to dbo.BuyGoodsExchangeBill whatever
	/// default schema the connection's login has.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BuyGoodsExchangeBill")]
	public class BuyGoodsExchangeBill
	{
		
		/// <summary>
		/// These fields are the Storage targets of the properties below. A new object starts with
		/// nullable fields and strings as null and plain int and decimal fields as 0. Those
		/// defaults are what an insert sends for any property that was never set.
		/// </summary>
		private decimal _BillNumberId;
		
		/// <summary>
		/// The Char(1) column holds exactly one character. Null here stays NULL in the row rather
		/// than becoming a blank character.
		/// </summary>
		private System.Nullable<char> _InOrOut;
		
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
		/// No setter writes this field, so only LINQ to SQL, filling Storage when it loads a row,
		/// ever gives it a value.
		/// </summary>
		private System.Nullable<System.DateTime> _OutFactoryDate;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _comment;
		
		private System.Nullable<int> _OrderID;
		
		private System.Nullable<int> _TeamNo;
		
		private int _ID;
		
		private System.Nullable<int> _TeamNO1;
		
		/// <summary>
		/// Non-nullable, so a new object inserts 0 here rather than NULL, and any database default
		/// on the column is not applied.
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
		
		private System.Nullable<decimal> _CompleteQTY;
		
		private System.Nullable<decimal> _SaleTotal;
		
		private System.Nullable<decimal> _Tax;
		
		private string _KTypeID;
		
		private string _KTypeID2;
		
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
		
		/// <summary>
		/// Like _IsUnit2, a plain int for a NOT NULL column, so an unset object inserts 0.
		/// </summary>
		private int _IsGift;
		
		private string _OldID;
		
		private System.Nullable<decimal> _OldBillNumberID;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _SendedQty;
		
		private System.Nullable<decimal> _PickedQty;
		
		private System.Nullable<decimal> _InFlowQty;
		
		private System.Nullable<decimal> _InFactQty;
		
		private System.Nullable<decimal> _OutFactQty;
		
		private System.Nullable<decimal> _CompleteTotal;
		
		private System.Nullable<decimal> _NCompleteTotal;
		
		/// <summary>
		/// The constructor sets nothing, so every column starts at its type's default. If 0 is not
		/// wanted for BillNumberId, IsUnit2 or IsGift, the caller has to set them: they are NOT
		/// NULL and are inserted exactly as they stand.
		/// </summary>
		public BuyGoodsExchangeBill()
		{
		}
		/// <summary>
		/// Decimal(10,0) holds whole numbers of at most ten digits, so 9999999999 is the largest
		/// positive value it fits. The column is not part of the key, and nothing in this mapping
		/// makes it unique, so LINQ to SQL tells rows apart by ID alone.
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
				// The check uses decimal equality, so a stored 12 and an assigned 12.0 count as
				// equal and the write is skipped. With no change events raised, the check only
				// avoids a redundant assignment, and the DataContext still detects real edits by
				// comparing with the loaded originals.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}

		/// <summary>
		/// Char(1) maps to Nullable&lt;char&gt; rather than string, so a multi-character value
		/// cannot be assigned through this property at all.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InOrOut", DbType="Char(1)")]
		public System.Nullable<char> InOrOut
		{
			get
			{
				return this._InOrOut;
			}
			set
			{
				// This is a lifted comparison. A stored null and an assigned null are equal and
				// skip the write, while a stored 'x' with an assigned null differ and clear the
				// field.
				if ((this._InOrOut != value))
				{
					this._InOrOut = value;
				}
			}
		}
		
		/// <summary>
		/// The column is VarChar, not NVarChar, so text is kept in the column's code page. The
		/// setter does not check the 50-character limit.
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
				// String != compares contents, not references. Assigning an equal string held in
				// another instance therefore leaves the existing reference in place.
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it. For example,
		/// 0.123456789012 has two more fractional digits than the column can hold. The same type
		/// recurs for most decimal columns below.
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
				// Null and 0 are different values here. null != 0 is true, so assigning 0 over a
				// stored null writes 0, and the row then holds 0 instead of NULL.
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
		
		/// <summary>
		/// ColumnAttribute sets no Name, so the column name comes from the property name, here the
		/// lower-case discount. Renaming a property therefore renames the column that LINQ to SQL
		/// queries.
		/// </summary>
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
		
		/// <summary>
		/// At VarChar(20), this is the shortest string column in the table. The setter enforces no
		/// length.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsno", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> goodsno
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
		/// Nothing in this class derives total from Qty or any price. Each is stored as assigned,
		/// so keeping them consistent is left to the code that sets them.
		/// </summary>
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
		/// This property has a getter only. LINQ to SQL loads the column by writing _OutFactoryDate
		/// through Storage, so reads return the stored date, but no code outside the class can
		/// assign it. A new object therefore inserts NULL for this column.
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
		/// The column caps the comment at 255 characters, and the setter does not check that limit.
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
		/// Being nullable, OrderID lets a row exist without any order number. A query comparing
		/// OrderID to a value never matches rows where it is NULL.
		/// </summary>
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
		/// The database generates the identity value on insert. AutoSync.OnInsert makes LINQ to SQL
		/// read it back after insert, overwriting whatever was assigned here. For a new
		/// row the value stays 0 until SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		/// A NOT NULL Int mapped to a plain int, so this property can never send NULL to the
		/// database, and loaded rows always carry a number.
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
		/// VarChar(MAX) removes the fixed length cap that the other string columns have, so Serial
		/// can hold arbitrarily long text.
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
		/// The date is held as text, not DateTime. No parsing or validation happens here, and
		/// ordering or comparing it in a query follows string rules, so "10" sorts before "9".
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
		/// Like ProduceDate, this is a VarChar(50) string, so any text of at most 50 characters is
		/// accepted, whether or not it reads as a date.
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
		
		/// <summary>
		/// Nullable Int, so a row can hold NULL, 0 or any other number here. A null assigned over a
		/// stored number clears it.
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
		
		/// <summary>
		/// Stored as assigned. The class keeps no relation between CompleteQTY and Qty, so the
		/// class itself does not stop CompleteQTY from exceeding Qty.
		/// </summary>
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
		
		/// <summary>
		/// Tax is an independent decimal column. This class computes TaxPrice, TaxTotal and
		/// TaxMoney from none of it, so each is read and written as its own value.
		/// </summary>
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
		/// KTypeID and KTypeID2 are separate VarChar(50) columns. Setting one never affects the
		/// other.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID2", DbType="VarChar(50)")]
		public string KTypeID2
		{
			get
			{
				return this._KTypeID2;
			}
			set
			{
				if ((this._KTypeID2 != value))
				{
					this._KTypeID2 = value;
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
		/// Stored with the same Decimal(24,10) precision as SalePrice. Nothing here converts
		/// between the two or checks that they agree.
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
		/// UnitID, NUnitID and MUnitID are independent nullable Int columns. Each may be NULL
		/// without the others being NULL.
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
		/// The class computes nothing from UnitRate. Qty and NQty are stored as assigned, whatever
		/// rate is set here.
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
		
		/// <summary>
		/// A VarChar(50) text column, capped at 50 characters by the table, with no length check in
		/// the setter.
		/// </summary>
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
		
		/// <summary>
		/// The CurM prices are stored next to the M prices, and the class does not copy or derive
		/// one from the other.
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
		/// BigInt maps to a nullable long, so values outside the int range, such as 3000000000, fit
		/// here but would not fit the Int columns.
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
		/// Unlike IsUnit2 and IsGift, this Int column is nullable, so a new object inserts NULL
		/// here, not 0.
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
		/// NOT NULL, so reading a row always yields a number, and an object created without setting
		/// IsGift inserts 0.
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
		/// Decimal(18,0) is wider than BillNumberId's Decimal(10,0). Any BillNumberId, up to
		/// 9999999999, fits here, but a value such as 12345678901 fits here and not there.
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
		
		/// <summary>
		/// Nullable, and in SQL Server an ascending ORDER BY on this column places NULL rows before
		/// every number.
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
		/// SendedQty, PickedQty, InFlowQty, InFactQty and OutFactQty are separate stored
		/// quantities. The class sums or limits none of them against Qty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendedQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SendedQty
		{
			get
			{
				return this._SendedQty;
			}
			set
			{
				if ((this._SendedQty != value))
				{
					this._SendedQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PickedQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> PickedQty
		{
			get
			{
				return this._PickedQty;
			}
			set
			{
				if ((this._PickedQty != value))
				{
					this._PickedQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InFlowQty", DbType="Decimal(24,10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactQty", DbType="Decimal(24,10)")]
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
		/// CompleteTotal is stored as assigned. Keeping it consistent with CompleteQTY and any
		/// price is up to the code that sets both.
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
		
		/// <summary>
		/// To add a column, add a field, a property whose ColumnAttribute names that field as
		/// Storage with the matching DbType, and the column in the table. The compare-then-assign
		/// setter shape then follows the same pattern as the properties above.
		/// </summary>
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
	}
}
