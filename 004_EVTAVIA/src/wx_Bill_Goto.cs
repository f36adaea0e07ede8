/*
 * Maps each row of the SQL Server table dbo.wx_Bill_Goto onto one object through LINQ to SQL
 * attribute mapping, so a DataContext can query, load and write these rows. Each property is tied
 * to a private backing field named in its Storage setting, and LINQ to SQL reads and writes those
 * fields directly when it loads rows. The public setters copy a value in only when it differs from
 * the current one, and they raise no change events. Column types, lengths and nullability in the
 * DbType strings mirror the database schema and must be kept in step with it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA
{
	/// <summary>
	/// The name must match the database table exactly, because LINQ to SQL builds its SQL against
	/// this name.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.wx_Bill_Goto")]
	public class wx_Bill_Goto
	{
		
		/// <summary>
		/// Backing fields hold the column values. Value-type fields for nullable columns use
		/// Nullable, so a database NULL survives a round trip instead of turning into zero.
		/// </summary>
		private decimal _BillNumberiD;
		
		private System.Nullable<char> _InOrOut;
		
		private string _PTypeID;
		
		private System.Nullable<decimal> _Qty;
		
		private int _IsUnit2;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _Total;
		
		private string _Comment;
		
		private string _Serial;
		
		private System.Nullable<int> _wxProperty;
		
		private System.Nullable<System.DateTime> _OutFactoryDate;
		
		private System.Nullable<decimal> _InputCostPrice;
		
		private string _GoodsNumber;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private string _GoodsBTypeID;
		
		private System.Nullable<decimal> _GoodsCostPrice;
		
		private System.Nullable<decimal> _GoodsCostTotal;
		
		private System.Nullable<int> _HandZeroCost;
		
		private System.Nullable<int> _TeamNo;
		
		private System.Nullable<int> _TeamNo1;
		
		private int _ID;
		
		private string _Stypeid;
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<decimal> _NQty;
		
		private System.Nullable<decimal> _UnitRate;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _OutFactQty;
		
		public wx_Bill_Goto()
		{
		}
		
		/// <summary>
		/// Decimal(10,0) NOT NULL maps to a plain decimal, so this property can never carry NULL,
		/// and a new object carries 0 until it is set or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberiD", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberiD
		{
			get
			{
				return this._BillNumberiD;
			}
			set
			{
				// The comparison skips the write when the value is unchanged. With no
				// change-tracking hooks in this class, the net effect is a plain assignment.
				if ((this._BillNumberiD != value))
				{
					this._BillNumberiD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InOrOut", DbType="Char(1)")]
		public System.Nullable<char> InOrOut
		{
			get
			{
				return this._InOrOut;
			}
			set
			{
				// Object.Equals boxes both nullable chars and treats two nulls as equal, so
				// assigning null over null, or 'x' over 'x', leaves the field untouched.
				if ((global::System.Object.Equals(this._InOrOut, value) == false))
				{
					this._InOrOut = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column. The string type itself still accepts null,
		/// though, so nothing in this class stops a null from reaching the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string PTypeID
		{
			get
			{
				return this._PTypeID;
			}
			set
			{
				// The static string.Equals handles null on either side, so comparing against a
				// null field does not throw.
				if ((string.Equals(this._PTypeID, value) == false))
				{
					this._PTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// The lifted != on Nullable<decimal> treats null and a number as different and two
				// nulls as equal. For example, null compared with 0 is unequal, so assigning 0
				// over null stores 0. Decimal equality ignores trailing zeros: 1.0 and 1.00
				// compare equal, so assigning 1.00 over 1.0 keeps 1.0 with its original scale.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
		/// <summary>
		/// The field is a non-nullable int, so a new object carries 0 until it is set or loaded.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(255)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((string.Equals(this._Comment, value) == false))
				{
					this._Comment = value;
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this Text column out of the optimistic-concurrency WHERE clause
		/// that LINQ to SQL builds for updates and deletes. SQL Server cannot compare text values
		/// with =.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if ((string.Equals(this._Serial, value) == false))
				{
					this._Serial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_wxProperty", DbType="Int")]
		public System.Nullable<int> wxProperty
		{
			get
			{
				return this._wxProperty;
			}
			set
			{
				if ((this._wxProperty != value))
				{
					this._wxProperty = value;
				}
			}
		}
		
		/// <summary>
		/// There is no setter, so the value comes only from LINQ to SQL writing _OutFactoryDate
		/// through the Storage mapping when a row is loaded. Code using this class can read the
		/// value but cannot assign it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactoryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> OutFactoryDate
		{
			get
			{
				return this._OutFactoryDate;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="VarChar(100)")]
		public string GoodsNumber
		{
			get
			{
				return this._GoodsNumber;
			}
			set
			{
				if ((string.Equals(this._GoodsNumber, value) == false))
				{
					this._GoodsNumber = value;
				}
			}
		}
		
		/// <summary>
		/// This column is stored as VarChar(50) text rather than DateTime, as is ValidDate below.
		/// No date parsing or validation happens here, and callers get whatever string the column
		/// holds.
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
				if ((string.Equals(this._ProduceDate, value) == false))
				{
					this._ProduceDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="VarChar(50)")]
		public string ValidDate
		{
			get
			{
				return this._ValidDate;
			}
			set
			{
				if ((string.Equals(this._ValidDate, value) == false))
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
				if ((string.Equals(this._GoodsBTypeID, value) == false))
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamNo1", DbType="Int")]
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
		
		/// <summary>
		/// IsDbGenerated means the database assigns this IDENTITY value on insert. AutoSync.Always
		/// makes LINQ to SQL read the value back into _ID after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			// A value set here before an insert is not sent as the identity; the value the
			// database generates replaces it after the insert.
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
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
				if ((string.Equals(this._Stypeid, value) == false))
				{
					this._Stypeid = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long, and this is the only 64-bit integer column in the table.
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
		/// This is the last mapped column. Like the other Decimal(24,10) columns, it allows up to
		/// 14 digits before the decimal point and 10 after.
		/// </summary>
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
	}
}
#pragma warning restore 1591
