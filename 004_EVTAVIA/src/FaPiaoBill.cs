/*
 * Maps one row of the dbo.FaPiaoBill table to a plain object for LINQ to SQL: a DataContext fills
 * instances from query results and inserts or updates the table from them. Each column has a
 * private backing field named in its mapping's Storage setting, and LINQ to SQL reads and writes
 * that field directly, so the public setters run only when application code assigns a value. The
 * class raises no change events, so a DataContext tracking these objects finds edits by comparing
 * against the values it loaded. ID is the only key and is produced by the database.
 */
using System;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA
{
	[Table(Name="dbo.FaPiaoBill")]
	public class FaPiaoBill
	{
		
		/// <summary>
		/// As a non-nullable decimal this field starts at 0, so a new object inserted without
		/// setting it writes 0 rather than failing on the column's NOT NULL rule.
		/// </summary>
		private decimal _BillNumberID;
		
		private decimal _BillType;
		
		/// <summary>
		/// Nullable because its column allows NULL; an unset value stays null and is written as
		/// NULL on insert.
		/// </summary>
		private System.Nullable<decimal> _MainBillNumberID;
		
		/// <summary>
		/// Reference-type fields such as this one start as null and are sent as NULL unless
		/// assigned.
		/// </summary>
		private string _KTypeID;
		
		private string _PTypeID;
		
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _Total;
		
		private System.Nullable<decimal> _Tax;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _Comment;
		
		/// <summary>
		/// Starts at 0 on a new object; the value identifies a row only once that row has been
		/// inserted or loaded.
		/// </summary>
		private int _ID;
		
		private string _Stypeid;
		
		private System.Nullable<decimal> _discount;
		
		private System.Nullable<decimal> _BeforePrice;
		
		private System.Nullable<decimal> _BeforeTotal;
		
		/// <summary>
		/// Non-nullable like the key fields, so an unassigned object inserts 0 into this NOT NULL
		/// column.
		/// </summary>
		private int _RecordedItemId;
		
		private System.Nullable<decimal> _Nprice;
		
		private System.Nullable<decimal> _NTotal;
		
		private System.Nullable<decimal> _NTaxPrice;
		
		private System.Nullable<decimal> _NTaxTotal;
		
		private System.Nullable<decimal> _NTaxMoney;
		
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<int> _UnitID;
		
		private System.Nullable<int> _NUnitID;
		
		private System.Nullable<decimal> _NQty;
		
		private System.Nullable<decimal> _UnitRate;
		
		private string _NUnitMsg;
		
		private System.Nullable<int> _MUnitID;
		
		private System.Nullable<decimal> _MQty;
		
		private System.Nullable<decimal> _MUnitRate;
		
		private string _MUnitMsg;
		
		private System.Nullable<decimal> _MPrice;
		
		private System.Nullable<decimal> _MTaxPrice;
		
		private System.Nullable<decimal> _CurMPrice;
		
		private System.Nullable<decimal> _CurMTaxPrice;
		
		/// <summary>
		/// Typed as long? to match the BigInt column, whose range is wider than the int used for
		/// the Int columns.
		/// </summary>
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<decimal> _Nbeforeprice;
		
		private System.Nullable<decimal> _Nberoretotal;
		
		private string _goodsnumber;
		
		private System.Nullable<decimal> _saleprice;
		
		private System.Nullable<decimal> _saletotal;
		
		private System.Nullable<decimal> _nsaleprice;
		
		private System.Nullable<decimal> _nsaletotal;
		
		private System.Nullable<decimal> _curmsaleprice;
		
		private System.Nullable<decimal> _curmsaletotal;
		
		private System.Nullable<decimal> _taxmoney;
		
		private System.Nullable<int> _ShowOrder;
		
		/// <summary>
		/// This field and _ValidDate are strings bound to VarChar(50) columns, so no date parsing
		/// or checking happens here, and sorting or comparing on them is by text.
		/// </summary>
		private string _ProduceDate;
		
		private string _ValidDate;
		
		/// <summary>
		/// Leaves every field at its default: 0 for the non-nullable numbers, null for nullable
		/// numbers and strings. LINQ to SQL needs this parameterless constructor to create objects
		/// while reading rows.
		/// </summary>
		public FaPiaoBill()
		{
		}
		
		/// <summary>
		/// Decimal(10,0) takes whole numbers of up to 10 digits; a value such as 12345678901, which
		/// has 11 digits, cannot be stored in the column and is rejected by the server when changes
		/// are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberID
		{
			get
			{
				return this._BillNumberID;
			}
			set
			{
				// The setter writes only when the new value differs; since no notification
				// follows, the check only skips a redundant store and the result is the same
				// either way.
				if ((this._BillNumberID != value))
				{
					this._BillNumberID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(4,0) limits this value to whole numbers with at most four digits, from -9999 to
		/// 9999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(4,0) NOT NULL")]
		public decimal BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike BillNumberID this column is nullable, so the property is decimal? and null stands
		/// for a missing value rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MainBillNumberID", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> MainBillNumberID
		{
			get
			{
				return this._MainBillNumberID;
			}
			set
			{
				// With nullable operands != is lifted: null != null is false, so assigning null
				// over null skips the write, while null != 5 is true, so 5 replaces null.
				if ((this._MainBillNumberID != value))
				{
					this._MainBillNumberID = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(100) is a non-Unicode column of at most 100 characters; the setter checks no
		/// length, so that limit is enforced only by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID", DbType="VarChar(100)")]
		public string KTypeID
		{
			get
			{
				return this._KTypeID;
			}
			set
			{
				// String != compares contents, not references, so assigning an equal string from
				// another instance leaves the stored reference unchanged.
				if ((this._KTypeID != value))
				{
					this._KTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID", DbType="VarChar(100)")]
		public string PTypeID
		{
			get
			{
				return this._PTypeID;
			}
			set
			{
				if ((this._PTypeID != value))
				{
					this._PTypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps ten fractional digits and at most 14 digits before the point; a
		/// .NET decimal can hold larger magnitudes, such as 10^15, that this column cannot store.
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
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this._Price = value;
				}
			}
		}
		
		/// <summary>
		/// Total is stored, not computed: the class never multiplies Qty by Price, so whatever
		/// value is assigned is what gets saved, and callers keep such columns consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this._Total = value;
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
		/// The widest text column in the class, up to 255 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(255)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}
		
		/// <summary>
		/// ID is filled by the database on insert (IsDbGenerated) and read back after every insert
		/// (AutoSync.OnInsert), so any value set here before SubmitChanges is replaced; it is the
		/// primary key of the row.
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
		
		/// <summary>
		/// Stypeid allows 50 characters, half the width of KTypeID and PTypeID.
		/// </summary>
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
		/// Like the other Decimal(24,10) columns this one is nullable, and null is kept distinct
		/// from 0.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeforePrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> BeforePrice
		{
			get
			{
				return this._BeforePrice;
			}
			set
			{
				if ((this._BeforePrice != value))
				{
					this._BeforePrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeforeTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> BeforeTotal
		{
			get
			{
				return this._BeforeTotal;
			}
			set
			{
				if ((this._BeforeTotal != value))
				{
					this._BeforeTotal = value;
				}
			}
		}
		
		/// <summary>
		/// Maps to an Int NOT NULL column, so the property is a plain int and cannot carry null; an
		/// object read from the table always has a value here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordedItemId", DbType="Int NOT NULL")]
		public int RecordedItemId
		{
			get
			{
				return this._RecordedItemId;
			}
			set
			{
				if ((this._RecordedItemId != value))
				{
					this._RecordedItemId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Nprice
		{
			get
			{
				return this._Nprice;
			}
			set
			{
				if ((this._Nprice != value))
				{
					this._Nprice = value;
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
		/// CargoID, UnitID, NUnitID and MUnitID are int? because their Int columns accept NULL.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MPrice
		{
			get
			{
				return this._MPrice;
			}
			set
			{
				if ((this._MPrice != value))
				{
					this._MPrice = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CurMPrice
		{
			get
			{
				return this._CurMPrice;
			}
			set
			{
				if ((this._CurMPrice != value))
				{
					this._CurMPrice = value;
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
		/// BigInt corresponds to long, so values up to 9223372036854775807 round-trip; this is the
		/// only 64-bit column in the class.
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
		/// A nullable int rather than a bool, so the column can hold null or any integer; nothing
		/// here gives meaning to particular values.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nbeforeprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Nbeforeprice
		{
			get
			{
				return this._Nbeforeprice;
			}
			set
			{
				if ((this._Nbeforeprice != value))
				{
					this._Nbeforeprice = value;
				}
			}
		}
		
		/// <summary>
		/// Without a Name in the ColumnAttribute, LINQ to SQL uses the property name as the column
		/// name, so renaming this or any other property changes which column it binds to; the
		/// Storage text must also stay equal to the field name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nberoretotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Nberoretotal
		{
			get
			{
				return this._Nberoretotal;
			}
			set
			{
				if ((this._Nberoretotal != value))
				{
					this._Nberoretotal = value;
				}
			}
		}
		
		/// <summary>
		/// Shares the VarChar(100) width of KTypeID and PTypeID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsnumber", DbType="VarChar(100)")]
		public string goodsnumber
		{
			get
			{
				return this._goodsnumber;
			}
			set
			{
				if ((this._goodsnumber != value))
				{
					this._goodsnumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> saleprice
		{
			get
			{
				return this._saleprice;
			}
			set
			{
				if ((this._saleprice != value))
				{
					this._saleprice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saletotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> saletotal
		{
			get
			{
				return this._saletotal;
			}
			set
			{
				if ((this._saletotal != value))
				{
					this._saletotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nsaleprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> nsaleprice
		{
			get
			{
				return this._nsaleprice;
			}
			set
			{
				if ((this._nsaleprice != value))
				{
					this._nsaleprice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nsaletotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> nsaletotal
		{
			get
			{
				return this._nsaletotal;
			}
			set
			{
				if ((this._nsaletotal != value))
				{
					this._nsaletotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curmsaleprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> curmsaleprice
		{
			get
			{
				return this._curmsaleprice;
			}
			set
			{
				if ((this._curmsaleprice != value))
				{
					this._curmsaleprice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curmsaletotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> curmsaletotal
		{
			get
			{
				return this._curmsaletotal;
			}
			set
			{
				if ((this._curmsaletotal != value))
				{
					this._curmsaletotal = value;
				}
			}
		}
		
		/// <summary>
		/// taxmoney and NTaxMoney are separate columns with their own fields; nothing in this class
		/// derives one from the other or from Tax, Qty or Price.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taxmoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> taxmoney
		{
			get
			{
				return this._taxmoney;
			}
			set
			{
				if ((this._taxmoney != value))
				{
					this._taxmoney = value;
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
		/// The getter hands back the stored text unchanged, so callers needing a date must parse it
		/// themselves and handle null or a string that does not parse.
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
		/// Same pattern as ProduceDate. This is the last mapped column; a new column needs its own
		/// backing field plus a ColumnAttribute whose Storage names that field.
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
	}
}
