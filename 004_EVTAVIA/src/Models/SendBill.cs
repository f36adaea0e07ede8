/*
 * Maps one row of the dbo.SendBill table to a plain object through LINQ to SQL mapping attributes,
 * so a DataContext can turn query results into instances and write instances back. Each column has
 * a private backing field, and the Storage setting on the property's ColumnAttribute names that
 * field. LINQ to SQL uses that field directly when it fills or reads an object, so the property
 * accessors run only for application code. Each public property gets its field or sets it,
 * skipping the write when the new value equals the old one. No property raises change events or
 * reads another property. Most numeric columns map to nullable decimals of Decimal(24,10), text
 * columns map to VarChar, four columns are declared NOT NULL, and only ID is generated by the
 * database.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Binds the class to dbo.SendBill. A DataContext table of SendBill queries that table and
	/// selects one column for each property that carries a ColumnAttribute.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SendBill")]
	public class SendBill
	{
		
		/// <summary>
		/// Backing store for the NOT NULL BillNumberId column. As a plain decimal it starts at 0 on
		/// a new instance, so an insert writes 0 unless a caller sets it first.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _PtypeId;
		
		/// <summary>
		/// Nullable so that SQL NULL and zero stay distinct. A row with no quantity reads back as
		/// null, not 0, and arithmetic on it yields null rather than a number.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _SalePrice;
		
		private System.Nullable<decimal> _discount;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private System.Nullable<decimal> _costprice;
		
		private System.Nullable<decimal> _total;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _comment;
		
		private System.Nullable<int> _OrderID;
		
		private System.Nullable<int> _TeamNo;
		
		/// <summary>
		/// Holds the identity value the database assigns. Insert and update refresh it as described
		/// on the ID property, so code should read it rather than rely on setting it.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// A separate column from _TeamNo despite the similar name. Each is loaded and saved on its
		/// own.
		/// </summary>
		private System.Nullable<int> _TeamNO1;
		
		private string _Serial;
		
		private System.Nullable<decimal> _InputCostPrice;
		
		private System.Nullable<int> _GoodsOrder;
		
		private System.Nullable<decimal> _BackQty;
		
		private string _GoodsNumber;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private System.Nullable<decimal> _GoodsCostPrice;
		
		private System.Nullable<int> _HandZeroCost;
		
		private System.Nullable<decimal> _SaleTotal;
		
		private System.Nullable<decimal> _Tax;
		
		private string _KTypeID;
		
		private string _Stypeid;
		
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
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private string _entryCode;
		
		private System.Nullable<decimal> _InvoiceQty;
		
		private System.Nullable<decimal> _InvoiceMoney;
		
		private System.Nullable<decimal> _NInvoiceMoney;
		
		private string _PriceSource;
		
		/// <summary>
		/// One of the few non-nullable value fields. It defaults to 0 on a new instance and cannot
		/// represent a missing value.
		/// </summary>
		private int _IsGift;
		
		private System.Nullable<decimal> _ReferPrice;
		
		private int _PriceStyle;
		
		private System.Nullable<decimal> _InvoiceMoneyEX;
		
		private System.Nullable<decimal> _NInvoiceMoneyEX;
		
		private System.Nullable<decimal> _InvoiceCostTotal;
		
		private System.Nullable<decimal> _OldID;
		
		private System.Nullable<decimal> _OldBillNumberID;
		
		private System.Nullable<decimal> _InvoiceNQty;
		
		private System.Nullable<decimal> _CostTotal;
		
		private System.Nullable<decimal> _InvoiceSaleMoney;
		
		private System.Nullable<decimal> _NInvoiceSaleMoney;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _SendedQty;
		
		private System.Nullable<decimal> _PickedQty;
		
		private System.Nullable<decimal> _OutFactQty;
		
		/// <summary>
		/// Leaves every field at its default: nullable numbers and strings start as null, and
		/// BillNumberId, ID, IsGift and PriceStyle start at 0. Nothing here reads the database or
		/// sets defaults that match the table's own column defaults.
		/// </summary>
		public SendBill()
		{
		}
		
		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to ten digits, so 9999999999 is the largest
		/// value. A fractional value such as 12.5 cannot be kept by this column.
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
				// The inequality guard only skips a redundant store. Neither branch has any other
				// effect, so assigning an equal value ends in the same state as assigning a
				// different one.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar is a non-Unicode type, so characters outside the database's code page cannot be
		/// stored as given. With no Name on the attribute, the column name comes from the property
		/// name, so renaming this property changes the column that SQL targets.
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
				// String inequality compares content, so assigning "A1" over "A1" skips the store.
				// Null and the empty string count as different, so replacing null with "" does
				// write.
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) leaves 14 digits before the point and 10 after it, e.g.
		/// 12345678901234.0123456789. A C# decimal with more fractional places than that does not
		/// come back from the column with all of them.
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
				// The comparison is lifted over nullables. null != null is false, so the store is
				// skipped. null != 0 is true, so clearing to null and setting 0 are treated as
				// distinct changes.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
		/// <summary>
		/// Nothing in this class ties SalePrice, Qty and total together. Setting one leaves the
		/// others unchanged, so code that edits a price or quantity has to recompute any related
		/// totals itself.
		/// </summary>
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
		/// The lowercase property name is also the column name, because the attribute gives no
		/// Name. Changing the case or spelling of this property changes which column is queried.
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
		
		/// <summary>
		/// Like discount and total, this property keeps the lowercase spelling of its column name.
		/// </summary>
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
		/// VarChar(255) caps the text at 255 single-byte characters in the column. Nothing here
		/// checks the length before a save.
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
		/// A nullable int, so a missing value comes back as null rather than 0. HasValue tells the
		/// two apart.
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
		/// IsDbGenerated marks this as an identity column that LINQ to SQL leaves out of the INSERT
		/// it builds. AutoSync.Always makes it read the stored value back into _ID after inserts
		/// and updates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
					// After an insert, LINQ to SQL replaces whatever was assigned here with the
					// value the database generated.
					this._ID = value;
				}
			}
		}
		
		/// <summary>
		/// Stored in its own column, independent of TeamNo. Assigning one never changes the other.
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
		/// VarChar(MAX) has no fixed small limit, unlike the other text columns, which are capped
		/// at 50 to 255 characters.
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
		
		/// <summary>
		/// Stored as given. No other quantity on this object is reduced or checked against it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackQty", DbType="Decimal(24,10)")]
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
		/// Capped at 100 characters by VarChar(100), which is wider than the 50 used by the
		/// id-style text columns.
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
		/// Kept as text, not as a date type, so nothing here parses or validates it. Ordering this
		/// column in a query sorts by character, so "9" comes after "10".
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
		/// Same text storage as ProduceDate. Any comparison with another date needs the text
		/// converted first, outside this class.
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
		/// A nullable int like the other Int columns. This class attaches no meaning to 0, 1 or
		/// null.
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
		/// Stored separately from total and NSaleTotal. No property computes one from another.
		/// </summary>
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
		/// Another VarChar(50) id-style text column. Values are compared by exact content in the
		/// setter and are not trimmed or case-folded.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShareFee", DbType="Decimal(24,10)")]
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
		/// This N-prefixed property, like the ones after it, is an independent column. No property
		/// here derives it from its unprefixed counterpart.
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
		/// A nullable int. Null means no value was stored, which is different from an id of 0.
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
		/// UnitRate is only stored. This class never multiplies or divides Qty, NQty or MQty by any
		/// rate, so each value is saved exactly as assigned.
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
		
		/// <summary>
		/// As with NQty and Qty, this quantity is independent of the others and is not recalculated
		/// when they change.
		/// </summary>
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
		/// Like every other property here, it returns its field without any fallback to MSalePrice
		/// when the value is null.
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
		/// BigInt maps to long, so ids above the int range, e.g. 3000000000, fit here but would not
		/// fit the Int columns.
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
		/// VarChar(200), non-Unicode like the other text columns.
		/// </summary>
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
		
		/// <summary>
		/// One of several invoice amounts, each stored separately. None is summed from the others
		/// here.
		/// </summary>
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
		/// Declared NOT NULL and mapped to a plain int. The value is never null, and a new object
		/// writes 0 unless it is set.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferPrice", DbType="Decimal(24,10)")]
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
		
		/// <summary>
		/// Non-nullable like IsGift, so an insert sends 0 when no value has been assigned.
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
		
		/// <summary>
		/// The EX-suffixed amounts are separate columns from InvoiceMoney and NInvoiceMoney.
		/// Writing one leaves the others as they were.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceMoneyEX", DbType="Decimal(24,10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NInvoiceMoneyEX", DbType="Decimal(24,10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceCostTotal", DbType="Decimal(24,10)")]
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
		/// Decimal(10,0) has the same shape as BillNumberId, so a BillNumberId value fits here
		/// without loss. Unlike BillNumberId, this column also accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldID", DbType="Decimal(10,0)")]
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
		/// Also Decimal(10,0) and nullable. A fractional value cannot be kept here, just as in
		/// OldID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldBillNumberID", DbType="Decimal(10,0)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNQty", DbType="Decimal(24,10)")]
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
		
		/// <summary>
		/// Stored independently of costprice, Qty and InvoiceCostTotal. Nothing in this class keeps
		/// them consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CostTotal
		{
			get
			{
				return this._CostTotal;
			}
			set
			{
				if ((this._CostTotal != value))
				{
					this._CostTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceSaleMoney", DbType="Decimal(24,10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NInvoiceSaleMoney", DbType="Decimal(24,10)")]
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
		/// A nullable int. Rows with null here sort in the database's NULL position when a query
		/// orders by this column.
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
		/// One of three quantity columns at the end of the class. Each is a nullable Decimal(24,10)
		/// set only through its own property.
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
		
		/// <summary>
		/// The value is neither compared with nor capped by Qty or SendedQty in this class.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OutFactQty
		{
			get
			{
				return this._OutFactQty;
			}
			set
			{
				// The same equality-guarded store as every other setter. The last property follows
				// the exact pattern of the rest, so adding a column means adding a field, a
				// ColumnAttribute naming it in Storage, and a property like this one.
				if ((this._OutFactQty != value))
				{
					this._OutFactQty = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
