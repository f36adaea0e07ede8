/*
 * Maps each row of the dbo.MoveBill table onto one MoveBill object for LINQ to SQL, with one
 * private field and one public property per column. When a query runs, the DataContext builds the
 * object through the parameterless constructor. It then writes each column straight into the field
 * named by Storage, so the setters run only when calling code assigns values. The class raises no
 * change events, so the DataContext finds edits by comparing current field values with a snapshot
 * of the values it loaded. Each DbType string fixes the SQL type, nullability and size that the
 * property's values must fit.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;

	/// <summary>
	/// TableAttribute ties the class to dbo.MoveBill, so a DataContext table of MoveBill reads that
	/// table and property names map to its columns through the ColumnAttribute entries below.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MoveBill")]
	public class MoveBill
	{
		/// <summary>
		/// Backs a Decimal(10,0) NOT NULL column with a plain decimal, so a new object holds 0 here
		/// until set, and only whole numbers of up to 10 digits fit the column.
		/// </summary>
		private decimal _BillNumberId;

		private string _Comment;

		private string _PtypeId;

		/// <summary>
		/// Decimal(24,10) columns like this one allow 14 digits before the point and 10 after. For
		/// example, 12345678901234.5 fits, but a value with 15 whole digits overflows the column.
		/// </summary>
		private System.Nullable<decimal> _Qty;

		private System.Nullable<decimal> _Price;

		private System.Nullable<decimal> _Total;

		private string _Jobnumber;

		private System.Nullable<int> _GoodsNo;

		private System.Nullable<System.DateTime> _OutFactoryDate;

		/// <summary>
		/// Non-nullable int for an Int NOT NULL column, so a new object holds 0 here rather than
		/// null until it is set.
		/// </summary>
		private int _IsUnit2;

		/// <summary>
		/// The database fills this value through the IDENTITY column; see the ID property for when
		/// it is copied back.
		/// </summary>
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

		private System.Nullable<int> _InCargoID;

		private System.Nullable<int> _OutCargoID;

		private System.Nullable<long> _ItemID;

		private System.Nullable<int> _IsCombined;

		private System.Nullable<int> _ShowOrder;

		private System.Nullable<decimal> _SendedQty;

		private System.Nullable<decimal> _PickedQty;

		private System.Nullable<decimal> _InFlowQty;

		private System.Nullable<decimal> _InFactQty;

		private System.Nullable<decimal> _OutFactQty;

		private string _KTypeId;

		private string _KTypeId2;

		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create objects while reading rows.
		/// Every field starts at its default: null for strings and nullables, 0 for BillNumberId,
		/// IsUnit2 and ID.
		/// </summary>
		public MoveBill()
		{
		}

		/// <summary>
		/// Storage names the backing field, so rows read from the database set _BillNumberId
		/// directly and skip the setter below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// The setter assigns only when the value differs. With no change events, skipping
				// an equal value changes nothing the DataContext sees, because it detects edits
				// from its original-value snapshot.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}

		/// <summary>
		/// VarChar(256) is non-Unicode and length-limited, so a longer string, or characters
		/// outside the column's code page, cannot be stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(256)", Storage="_Comment")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal string held in a
				// different instance is skipped.
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_PtypeId")]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}

		/// <summary>
		/// Nullable decimal: null here stands for SQL NULL in the column, which is distinct from 0.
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
				// Lifted != on nullables: null against null counts as equal and is skipped, while
				// null against 5 or 5 against null counts as different and is assigned.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Price")]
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
		/// Total is stored as given, and nothing in this class derives it from Qty and Price, so
		/// setting either of those leaves Total unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Total")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(20)", Storage="_Jobnumber")]
		public string Jobnumber
		{
			get
			{
				return this._Jobnumber;
			}
			set
			{
				if ((this._Jobnumber != value))
				{
					this._Jobnumber = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsNo")]
		public System.Nullable<int> GoodsNo
		{
			get
			{
				return this._GoodsNo;
			}
			set
			{
				if ((this._GoodsNo != value))
				{
					this._GoodsNo = value;
				}
			}
		}

		/// <summary>
		/// LINQ to SQL fills OutFactoryDate through the Storage field when reading rows, and callers
		/// can set it before an insert or update.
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
		/// The ID column is IsDbGenerated and IDENTITY, so the database picks its value.
		/// AutoSync.Always makes LINQ to SQL read the value back into _ID after each insert and
		/// update, overwriting whatever the object held.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_ID")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			// Assigning ID from code changes only the object, because database-generated columns
			// are not sent in inserts.
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}

		/// <summary>
		/// UpdateCheck.Never leaves this Text column out of the original-value comparison that
		/// other columns join in the WHERE clause of updates and deletes. SQL Server cannot compare
		/// text values with =, so including the column would make those statements fail.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Text", Storage="_Serial", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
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
		/// ProduceDate is held as VarChar(50) text rather than a date type, so no date format is
		/// checked or parsed here, unlike OutFactoryDate, which maps to DateTime.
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

		/// <summary>
		/// ValidDate uses the same text storage as ProduceDate, so ordering or comparing these
		/// values in queries works on strings, not dates.
		/// </summary>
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

		/// <summary>
		/// Like Total, this value is stored as given and is not computed from GoodsCostPrice or any
		/// quantity in this class.
		/// </summary>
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

		/// <summary>
		/// VarChar(50) code columns such as this one reject strings longer than 50 characters when
		/// written, and null maps to SQL NULL.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MPrice")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_InCargoID")]
		public System.Nullable<int> InCargoID
		{
			get
			{
				return this._InCargoID;
			}
			set
			{
				if ((this._InCargoID != value))
				{
					this._InCargoID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_OutCargoID")]
		public System.Nullable<int> OutCargoID
		{
			get
			{
				return this._OutCargoID;
			}
			set
			{
				if ((this._OutCargoID != value))
				{
					this._OutCargoID = value;
				}
			}
		}

		/// <summary>
		/// BigInt maps to long. A null here is stored as SQL NULL, not 0.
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

		/// <summary>
		/// This quantity column and the four after it are independent nullable Decimal(24,10)
		/// values. The class computes none of them from another, so any balance between them must
		/// be kept by calling code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SendedQty")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_PickedQty")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InFlowQty")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_OutFactQty")]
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
		/// KTypeId and KTypeId2 are separate VarChar(50) columns, and nothing in this class links
		/// or checks their values against each other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_KTypeId")]
		public string KTypeId
		{
			get
			{
				return this._KTypeId;
			}
			set
			{
				if ((this._KTypeId != value))
				{
					this._KTypeId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_KTypeId2")]
		public string KTypeId2
		{
			get
			{
				return this._KTypeId2;
			}
			set
			{
				// The same equality guard as every other setter: an equal value, including null
				// against null, leaves the field untouched.
				if ((this._KTypeId2 != value))
				{
					this._KTypeId2 = value;
				}
			}
		}

	}
}
