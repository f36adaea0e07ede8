/*
 * Maps each row of the dbo.FaPiaoBill table to one FaPiaoBill object for LINQ to SQL, with one
 * private field and one public property per column. A DataContext fills the private fields named
 * in each Storage setting when it reads rows, and reads them back when it builds INSERT and UPDATE
 * statements on SubmitChanges. The class raises no change notifications, so a DataContext that
 * tracks an instance finds edits by comparing current values with the copy of original values it
 * keeps. Every setter assigns only when the new value differs from the stored one, and has no
 * other effect.
 */
namespace EVTAVIA.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	
	
	/// <summary>
	/// The Name includes the dbo schema, so generated SQL names the table as dbo.FaPiaoBill. No
	/// column sets UpdateCheck or IsVersion, so under the LINQ to SQL default each mapped column's
	/// original value goes into the WHERE clause of UPDATE and DELETE statements. If another writer
	/// has changed any of them, SubmitChanges reports a change conflict instead of overwriting the
	/// row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FaPiaoBill")]
	public class FaPiaoBill {
		
		/// <summary>
		/// LINQ to SQL writes these backing fields directly through the Storage names on the column
		/// attributes, so materializing a row skips the property setters. Renaming a field without
		/// changing its Storage string breaks the mapping at runtime.
		/// </summary>
		private decimal _BillNumberID;
		
		/// <summary>
		/// BillType maps to Decimal(4,0), so in the database it holds whole numbers from -9999 to
		/// 9999, even though the C# decimal can carry fractions and larger values.
		/// </summary>
		private decimal _BillType;
		
		/// <summary>
		/// Same precision as BillNumberID but nullable, so null here is written as SQL NULL rather
		/// than 0.
		/// </summary>
		private System.Nullable<decimal> _MainBillNumberID;
		
		private string _KTypeID;
		
		private string _PTypeID;
		
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _Total;
		
		private System.Nullable<decimal> _Tax;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _Comment;
		
		private int _ID;
		
		private string _Stypeid;
		
		private System.Nullable<decimal> _discount;
		
		private System.Nullable<decimal> _BeforePrice;
		
		private System.Nullable<decimal> _BeforeTotal;
		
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
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		/// <summary>
		/// Leaves every field at its default: 0 for the NOT NULL numeric columns and for ID, and
		/// null for all strings and nullable columns. An instance built this way and then inserted
		/// sends those defaults, except ID, which the database assigns.
		/// </summary>
		public FaPiaoBill() {
		}
		
		/// <summary>
		/// Decimal(10,0) NOT NULL maps to a non-nullable decimal, so an unset value is inserted as
		/// 0 rather than rejected. The column takes whole numbers of up to ten digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberID {
			get {
				return this._BillNumberID;
			}
			set {
				// Equality for decimal ignores scale. With 2.5m stored, assigning 2.50m compares
				// equal, the branch is skipped and the field keeps 2.5m. Skipping changes nothing
				// else, because no other code runs on assignment.
				if ((this._BillNumberID != value)) {
					this._BillNumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(4,0) NOT NULL")]
		public decimal BillType {
			get {
				return this._BillType;
			}
			set {
				if ((this._BillType != value)) {
					this._BillType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MainBillNumberID", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> MainBillNumberID {
			get {
				return this._MainBillNumberID;
			}
			set {
				// The lifted != on nullable decimals treats two nulls as equal and null as
				// different from any number. With null stored, assigning 0 compares unequal and
				// stores 0, which the database then receives as 0 rather than NULL.
				if ((this._MainBillNumberID != value)) {
					this._MainBillNumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID", DbType="VarChar(100)")]
		public string KTypeID {
			get {
				return this._KTypeID;
			}
			set {
				// String != compares contents, not references, so assigning an equal string held
				// in a different instance leaves the old instance in place. Null and an empty
				// string count as different.
				if ((this._KTypeID != value)) {
					this._KTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID", DbType="VarChar(100)")]
		public string PTypeID {
			get {
				return this._PTypeID;
			}
			set {
				if ((this._PTypeID != value)) {
					this._PTypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, so 12345678901234.5 fits
		/// and 123456789012345 does not. The same limits apply to every other Decimal(24,10) column
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Qty {
			get {
				return this._Qty;
			}
			set {
				if ((this._Qty != value)) {
					this._Qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Price {
			get {
				return this._Price;
			}
			set {
				if ((this._Price != value)) {
					this._Price = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Total {
			get {
				return this._Total;
			}
			set {
				if ((this._Total != value)) {
					this._Total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Tax {
			get {
				return this._Tax;
			}
			set {
				if ((this._Tax != value)) {
					this._Tax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TaxPrice {
			get {
				return this._TaxPrice;
			}
			set {
				if ((this._TaxPrice != value)) {
					this._TaxPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TaxTotal {
			get {
				return this._TaxTotal;
			}
			set {
				if ((this._TaxTotal != value)) {
					this._TaxTotal = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar is a non-Unicode type, so characters outside the database's code page may not
		/// survive a round trip. The column holds at most 255 bytes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(255)")]
		public string Comment {
			get {
				return this._Comment;
			}
			set {
				if ((this._Comment != value)) {
					this._Comment = value;
				}
			}
		}
		
		/// <summary>
		/// The database assigns this identity value on insert, so a value set here before insert is
		/// not sent. Because AutoSync is OnInsert, the value is read back after insert
		/// and overwrites the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID {
			get {
				return this._ID;
			}
			set {
				// Once an instance is attached to a DataContext, ID is its identity key, and LINQ
				// to SQL refuses to submit a change to a primary-key member of a tracked object.
				if ((this._ID != value)) {
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50)")]
		public string Stypeid {
			get {
				return this._Stypeid;
			}
			set {
				if ((this._Stypeid != value)) {
					this._Stypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> discount {
			get {
				return this._discount;
			}
			set {
				if ((this._discount != value)) {
					this._discount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeforePrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> BeforePrice {
			get {
				return this._BeforePrice;
			}
			set {
				if ((this._BeforePrice != value)) {
					this._BeforePrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeforeTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> BeforeTotal {
			get {
				return this._BeforeTotal;
			}
			set {
				if ((this._BeforeTotal != value)) {
					this._BeforeTotal = value;
				}
			}
		}
		
		/// <summary>
		/// NOT NULL with a non-nullable int, so a new row gets 0 here unless the caller sets it.
		/// Unlike ID, the database does not generate this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordedItemId", DbType="Int NOT NULL")]
		public int RecordedItemId {
			get {
				return this._RecordedItemId;
			}
			set {
				if ((this._RecordedItemId != value)) {
					this._RecordedItemId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Nprice {
			get {
				return this._Nprice;
			}
			set {
				if ((this._Nprice != value)) {
					this._Nprice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NTotal {
			get {
				return this._NTotal;
			}
			set {
				if ((this._NTotal != value)) {
					this._NTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NTaxPrice {
			get {
				return this._NTaxPrice;
			}
			set {
				if ((this._NTaxPrice != value)) {
					this._NTaxPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NTaxTotal {
			get {
				return this._NTaxTotal;
			}
			set {
				if ((this._NTaxTotal != value)) {
					this._NTaxTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NTaxMoney {
			get {
				return this._NTaxMoney;
			}
			set {
				if ((this._NTaxMoney != value)) {
					this._NTaxMoney = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable Int columns such as this one use null for SQL NULL. A query that compares this
		/// property with a null constant translates to IS NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
		public System.Nullable<int> CargoID {
			get {
				return this._CargoID;
			}
			set {
				if ((this._CargoID != value)) {
					this._CargoID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID", DbType="Int")]
		public System.Nullable<int> UnitID {
			get {
				return this._UnitID;
			}
			set {
				if ((this._UnitID != value)) {
					this._UnitID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitID", DbType="Int")]
		public System.Nullable<int> NUnitID {
			get {
				return this._NUnitID;
			}
			set {
				if ((this._NUnitID != value)) {
					this._NUnitID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NQty {
			get {
				return this._NQty;
			}
			set {
				if ((this._NQty != value)) {
					this._NQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> UnitRate {
			get {
				return this._UnitRate;
			}
			set {
				if ((this._UnitRate != value)) {
					this._UnitRate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitMsg", DbType="VarChar(50)")]
		public string NUnitMsg {
			get {
				return this._NUnitMsg;
			}
			set {
				if ((this._NUnitMsg != value)) {
					this._NUnitMsg = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitID", DbType="Int")]
		public System.Nullable<int> MUnitID {
			get {
				return this._MUnitID;
			}
			set {
				if ((this._MUnitID != value)) {
					this._MUnitID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MQty {
			get {
				return this._MQty;
			}
			set {
				if ((this._MQty != value)) {
					this._MQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitRate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MUnitRate {
			get {
				return this._MUnitRate;
			}
			set {
				if ((this._MUnitRate != value)) {
					this._MUnitRate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitMsg", DbType="VarChar(50)")]
		public string MUnitMsg {
			get {
				return this._MUnitMsg;
			}
			set {
				if ((this._MUnitMsg != value)) {
					this._MUnitMsg = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MPrice {
			get {
				return this._MPrice;
			}
			set {
				if ((this._MPrice != value)) {
					this._MPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MTaxPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MTaxPrice {
			get {
				return this._MTaxPrice;
			}
			set {
				if ((this._MTaxPrice != value)) {
					this._MTaxPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CurMPrice {
			get {
				return this._CurMPrice;
			}
			set {
				if ((this._CurMPrice != value)) {
					this._CurMPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMTaxPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CurMTaxPrice {
			get {
				return this._CurMTaxPrice;
			}
			set {
				if ((this._CurMTaxPrice != value)) {
					this._CurMTaxPrice = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long, covering the full 64-bit range, which is wider than the Int columns
		/// such as CargoID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="BigInt")]
		public System.Nullable<long> ItemID {
			get {
				return this._ItemID;
			}
			set {
				if ((this._ItemID != value)) {
					this._ItemID = value;
				}
			}
		}
		
		/// <summary>
		/// Stored as a nullable Int rather than a bit, so null, 0 and any other integer are all
		/// distinct stored values. The class puts no limit on which integers appear.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Int")]
		public System.Nullable<int> IsCombined {
			get {
				return this._IsCombined;
			}
			set {
				if ((this._IsCombined != value)) {
					this._IsCombined = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nbeforeprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Nbeforeprice {
			get {
				return this._Nbeforeprice;
			}
			set {
				if ((this._Nbeforeprice != value)) {
					this._Nbeforeprice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nberoretotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Nberoretotal {
			get {
				return this._Nberoretotal;
			}
			set {
				if ((this._Nberoretotal != value)) {
					this._Nberoretotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsnumber", DbType="VarChar(100)")]
		public string goodsnumber {
			get {
				return this._goodsnumber;
			}
			set {
				if ((this._goodsnumber != value)) {
					this._goodsnumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> saleprice {
			get {
				return this._saleprice;
			}
			set {
				if ((this._saleprice != value)) {
					this._saleprice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saletotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> saletotal {
			get {
				return this._saletotal;
			}
			set {
				if ((this._saletotal != value)) {
					this._saletotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nsaleprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> nsaleprice {
			get {
				return this._nsaleprice;
			}
			set {
				if ((this._nsaleprice != value)) {
					this._nsaleprice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nsaletotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> nsaletotal {
			get {
				return this._nsaletotal;
			}
			set {
				if ((this._nsaletotal != value)) {
					this._nsaletotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curmsaleprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> curmsaleprice {
			get {
				return this._curmsaleprice;
			}
			set {
				if ((this._curmsaleprice != value)) {
					this._curmsaleprice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curmsaletotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> curmsaletotal {
			get {
				return this._curmsaletotal;
			}
			set {
				if ((this._curmsaletotal != value)) {
					this._curmsaletotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taxmoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> taxmoney {
			get {
				return this._taxmoney;
			}
			set {
				if ((this._taxmoney != value)) {
					this._taxmoney = value;
				}
			}
		}
		
		/// <summary>
		/// SQL Server sorts NULL before any number in an ascending ORDER BY, so rows with no
		/// ShowOrder come first when a query orders by this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowOrder", DbType="Int")]
		public System.Nullable<int> ShowOrder {
			get {
				return this._ShowOrder;
			}
			set {
				if ((this._ShowOrder != value)) {
					this._ShowOrder = value;
				}
			}
		}
		
		/// <summary>
		/// ProduceDate is text, not a date column, so comparisons and ordering in queries work on
		/// characters: "9" sorts after "10". No format is checked on assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDate", DbType="VarChar(50)")]
		public string ProduceDate {
			get {
				return this._ProduceDate;
			}
			set {
				if ((this._ProduceDate != value)) {
					this._ProduceDate = value;
				}
			}
		}
		
		/// <summary>
		/// Also VarChar(50) text, compared by characters in the same way as ProduceDate. Nothing in
		/// the class ties its value to ProduceDate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="VarChar(50)")]
		public string ValidDate {
			get {
				return this._ValidDate;
			}
			set {
				if ((this._ValidDate != value)) {
					this._ValidDate = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
