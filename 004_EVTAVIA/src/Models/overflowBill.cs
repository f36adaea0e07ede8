/*
 * LINQ to SQL entity class for rows of the dbo.overflowBill table, with one private field behind
 * each mapped column property. The Storage names in the Column attributes let the DataContext read
 * and write these fields directly, while application code goes through the properties. Each setter
 * stores a new value only when it differs from the current one, and no setter raises a change
 * event or runs any other logic. ID is filled in by the database. OutFactoryDate has only a
 * getter, so callers can read it but never assign it.
 */
namespace EVTAVIA.Models {
	/// <summary>
	/// No column in this class is marked IsPrimaryKey, so LINQ to SQL treats rows of this type as
	/// read-only: it can query them but will not insert, update or delete them through a
	/// Table&lt;overflowBill&gt;.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.overflowBill")]
	public class overflowBill {
		/// <summary>
		/// Each field's type matches its column's nullability. NOT NULL columns use plain decimal
		/// or int, and nullable columns use System.Nullable or string.
		/// </summary>
		private decimal _BillNumberId;
		private string _PtypeId;
		private System.Nullable<decimal> _Qty;
		private string _JobNumber;
		private System.Nullable<int> _GoodsNo;
		private System.Nullable<System.DateTime> _OutFactoryDate;
		private string _Comment;
		private int _IsUnit2;
		private int _ID;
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
		private System.Nullable<decimal> _Price;
		private System.Nullable<decimal> _Total;
		private string _Stypeid;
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
		private System.Nullable<int> _CargoID;
		private System.Nullable<long> _ItemID;
		private System.Nullable<int> _IsCombined;
		private System.Nullable<int> _ShowOrder;
		private System.Nullable<decimal> _InFactQty;

		/// <summary>
		/// The constructor sets nothing. A new instance has 0 in BillNumberId, IsUnit2 and ID, and
		/// null in every other field.
		/// </summary>
		public overflowBill() {
		}

		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to ten digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
		public decimal BillNumberId {
			get {
				return this._BillNumberId;
			}
			set {
				// Object.Equals boxes both decimals and compares them by value, ignoring scale.
				// For example, if 5m is stored and 5.0m is assigned, they count as equal and 5m is
				// kept.
				if ((global::System.Object.Equals(this._BillNumberId, value) == false)) {
					this._BillNumberId = value;
				}
			}
		}

		/// <summary>
		/// VarChar(50) limits the text that the column can hold; the setter does not check the
		/// length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_PtypeId")]
		public string PtypeId {
			get {
				return this._PtypeId;
			}
			set {
				// String != compares by content, not by reference. null and "" differ, so
				// assigning "" over null stores "".
				if ((this._PtypeId != value)) {
					this._PtypeId = value;
				}
			}
		}

		/// <summary>
		/// Decimal(24,10), used by every decimal column except BillNumberId, allows up to 14 digits
		/// before the point and 10 after.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Qty")]
		public System.Nullable<decimal> Qty {
			get {
				return this._Qty;
			}
			set {
				// The lifted != on Nullable<decimal> is false when both sides are null and true
				// when only one is. Assigning 0 over null therefore stores 0, and assigning null
				// over null changes nothing.
				if ((this._Qty != value)) {
					this._Qty = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(20)", Storage="_JobNumber")]
		public string JobNumber {
			get {
				return this._JobNumber;
			}
			set {
				if ((this._JobNumber != value)) {
					this._JobNumber = value;
				}
			}
		}

		/// <summary>
		/// GoodsNo, GoodsOrder and ShowOrder are plain nullable ints; nothing in this class orders
		/// or numbers rows by them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsNo")]
		public System.Nullable<int> GoodsNo {
			get {
				return this._GoodsNo;
			}
			set {
				if ((this._GoodsNo != value)) {
					this._GoodsNo = value;
				}
			}
		}

		/// <summary>
		/// With no setter, only the DataContext can fill _OutFactoryDate, through the Storage
		/// mapping when a row is loaded. On an instance built in code it stays null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime", Storage="_OutFactoryDate")]
		public System.Nullable<System.DateTime> OutFactoryDate {
			get {
				return this._OutFactoryDate;
			}
		}

		/// <summary>
		/// VarChar(255) caps the comment text at the database level only.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(255)", Storage="_Comment")]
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
		/// IsUnit2 is a non-nullable int because its column is NOT NULL. A freshly constructed
		/// object carries 0 until something assigns it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_IsUnit2")]
		public int IsUnit2 {
			get {
				return this._IsUnit2;
			}
			set {
				if ((this._IsUnit2 != value)) {
					this._IsUnit2 = value;
				}
			}
		}

		/// <summary>
		/// IsDbGenerated with an IDENTITY column means the database picks the value.
		/// AutoSync.Always tells LINQ to SQL to read it back after each insert and update. Until
		/// then it is 0, unless code sets it through this public setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, Storage="_ID")]
		public int ID {
			get {
				return this._ID;
			}
			set {
				if ((this._ID != value)) {
					this._ID = value;
				}
			}
		}

		/// <summary>
		/// VarChar(MAX) puts no practical length cap on Serial.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(MAX)", Storage="_Serial")]
		public string Serial {
			get {
				return this._Serial;
			}
			set {
				if ((this._Serial != value)) {
					this._Serial = value;
				}
			}
		}

		/// <summary>
		/// InputCostPrice, GoodsCostPrice and GoodsCostTotal are stored independently; no property
		/// here computes one from another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
		public System.Nullable<decimal> InputCostPrice {
			get {
				return this._InputCostPrice;
			}
			set {
				if ((this._InputCostPrice != value)) {
					this._InputCostPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsOrder")]
		public System.Nullable<int> GoodsOrder {
			get {
				return this._GoodsOrder;
			}
			set {
				if ((this._GoodsOrder != value)) {
					this._GoodsOrder = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(100)", Storage="_GoodsNumber")]
		public string GoodsNumber {
			get {
				return this._GoodsNumber;
			}
			set {
				if ((this._GoodsNumber != value)) {
					this._GoodsNumber = value;
				}
			}
		}

		/// <summary>
		/// ProduceDate and ValidDate are stored as text, not DateTime. Nothing here parses them, so
		/// any ordering or comparison on them is by string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ProduceDate")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ValidDate")]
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

		/// <summary>
		/// GoodsBTypeID, like PtypeId and Stypeid, is a VarChar(50) identifier held as text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_GoodsBTypeID")]
		public string GoodsBTypeID {
			get {
				return this._GoodsBTypeID;
			}
			set {
				if ((this._GoodsBTypeID != value)) {
					this._GoodsBTypeID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
		public System.Nullable<decimal> GoodsCostPrice {
			get {
				return this._GoodsCostPrice;
			}
			set {
				if ((this._GoodsCostPrice != value)) {
					this._GoodsCostPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostTotal")]
		public System.Nullable<decimal> GoodsCostTotal {
			get {
				return this._GoodsCostTotal;
			}
			set {
				if ((this._GoodsCostTotal != value)) {
					this._GoodsCostTotal = value;
				}
			}
		}

		/// <summary>
		/// HandZeroCost is a nullable int with no range check; any int or null is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_HandZeroCost")]
		public System.Nullable<int> HandZeroCost {
			get {
				return this._HandZeroCost;
			}
			set {
				if ((this._HandZeroCost != value)) {
					this._HandZeroCost = value;
				}
			}
		}

		/// <summary>
		/// Price and Total are separate columns. Setting Qty or Price never updates Total, so the
		/// caller must keep them consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Price")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Total")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_Stypeid")]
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

		/// <summary>
		/// UnitID is the nullable unit reference for the base quantity in Qty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_UnitID")]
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

		/// <summary>
		/// NUnitID, NQty, UnitRate and NUnitMsg form one group of unit data. No property derives
		/// NQty from Qty and UnitRate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_NUnitID")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NQty")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_UnitRate")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_NUnitMsg")]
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

		/// <summary>
		/// MUnitID, MQty, MUnitRate, MUnitMsg and MPrice form a second, parallel group. As with the
		/// N group, their values are only stored here, never calculated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_MUnitID")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MQty")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MUnitRate")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_MUnitMsg")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MPrice")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_CargoID")]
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

		/// <summary>
		/// The BigInt column maps to Nullable&lt;long&gt;, so ItemID can hold values beyond the int
		/// range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="BigInt", Storage="_ItemID")]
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
		/// IsCombined is a nullable int, not a bool. Null, 0 and any other integer are all accepted
		/// and stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_IsCombined")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ShowOrder")]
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
		/// InFactQty uses the same Decimal(24,10) range and the same change-only setter as the
		/// other decimal columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InFactQty")]
		public System.Nullable<decimal> InFactQty {
			get {
				return this._InFactQty;
			}
			set {
				if ((this._InFactQty != value)) {
					this._InFactQty = value;
				}
			}
		}
	}
}
