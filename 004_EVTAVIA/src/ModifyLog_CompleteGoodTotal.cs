/*
 * Maps each row of the database table dbo.ModifyLog_CompleteGoodTotal onto one instance of this
 * class, for use with LINQ to SQL. The ColumnAttribute on each property names a private field as
 * its Storage, so LINQ to SQL fills that field directly when it reads rows, without calling the
 * setter. The class holds no logic beyond getters and setters, and it does not raise change
 * notifications.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA
{
	/// <summary>
	/// The Name argument links this class to the table; queries through a DataContext read rows of
	/// that table into instances of this class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ModifyLog_CompleteGoodTotal")]
	public class ModifyLog_CompleteGoodTotal
	{
		private int _ID;
		
		private int _GoodsBillID;
		
		private int _MoneyBillID;
		
		private System.Nullable<char> _InOrOut;
		
		private System.Nullable<decimal> _CompleteGoodQTY;
		
		private System.Nullable<byte> _Draft;
		
		private System.Nullable<System.DateTime> _Billdate;
		
		private string _PtypeID;
		
		private System.Nullable<int> _Billid;
		
		private System.Nullable<decimal> _CompleteGoodTotal;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _NCompleteGoodTotal;
		
		private System.Nullable<bool> _IsSelect;
		
		private System.Nullable<int> _BillType;
		
		private System.Nullable<System.DateTime> _ModifyTime;
		
		private System.Nullable<int> _ModifyCount;
		
		/// <summary>
		/// Creates an instance with every int field at zero, and every nullable field and the
		/// string at null, until the properties are set or a query fills the fields.
		/// </summary>
		public ModifyLog_CompleteGoodTotal()
		{
		}
		
		/// <summary>
		/// The column is NOT NULL, so it maps to a plain int and not to a nullable one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The setter assigns only when the new value differs, so setting the same value
				// again does nothing.
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsBillID", DbType="Int NOT NULL")]
		public int GoodsBillID
		{
			get
			{
				return this._GoodsBillID;
			}
			set
			{
				if ((this._GoodsBillID != value))
				{
					this._GoodsBillID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoneyBillID", DbType="Int NOT NULL")]
		public int MoneyBillID
		{
			get
			{
				return this._MoneyBillID;
			}
			set
			{
				if ((this._MoneyBillID != value))
				{
					this._MoneyBillID = value;
				}
			}
		}
		
		/// <summary>
		/// Char(1) holds at most one character, so the column maps to a nullable char and not to a
		/// string.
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
				// With nullable operands, != treats two nulls as equal, so setting null over null
				// skips the assignment.
				if ((this._InOrOut != value))
				{
					this._InOrOut = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) allows 24 digits in all, 10 of them after the point, which leaves at most
		/// 14 digits before it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteGoodQTY", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CompleteGoodQTY
		{
			get
			{
				return this._CompleteGoodQTY;
			}
			set
			{
				if ((this._CompleteGoodQTY != value))
				{
					this._CompleteGoodQTY = value;
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to a nullable byte, so the range is 0 to 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Draft", DbType="TinyInt")]
		public System.Nullable<byte> Draft
		{
			get
			{
				return this._Draft;
			}
			set
			{
				if ((this._Draft != value))
				{
					this._Draft = value;
				}
			}
		}
		
		/// <summary>
		/// The property has no setter, so only a query can fill it, by writing to _Billdate through
		/// the Storage mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Billdate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Billdate
		{
			get
			{
				return this._Billdate;
			}
		}
		
		/// <summary>
		/// VarChar(50) maps to string, and the != test on strings compares their contents.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeID", DbType="VarChar(50)")]
		public string PtypeID
		{
			get
			{
				return this._PtypeID;
			}
			set
			{
				if ((this._PtypeID != value))
				{
					this._PtypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Billid", DbType="Int")]
		public System.Nullable<int> Billid
		{
			get
			{
				return this._Billid;
			}
			set
			{
				if ((this._Billid != value))
				{
					this._Billid = value;
				}
			}
		}
		
		/// <summary>
		/// This column, like Price and NCompleteGoodTotal, uses the same Decimal(24,10) type as
		/// CompleteGoodQTY.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteGoodTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CompleteGoodTotal
		{
			get
			{
				return this._CompleteGoodTotal;
			}
			set
			{
				if ((this._CompleteGoodTotal != value))
				{
					this._CompleteGoodTotal = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NCompleteGoodTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NCompleteGoodTotal
		{
			get
			{
				return this._NCompleteGoodTotal;
			}
			set
			{
				if ((this._NCompleteGoodTotal != value))
				{
					this._NCompleteGoodTotal = value;
				}
			}
		}
		
		/// <summary>
		/// Bit maps to a nullable bool, so a null in this column stays null rather than becoming
		/// false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSelect", DbType="Bit")]
		public System.Nullable<bool> IsSelect
		{
			get
			{
				return this._IsSelect;
			}
			set
			{
				if ((this._IsSelect != value))
				{
					this._IsSelect = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Int")]
		public System.Nullable<int> BillType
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
		/// Like Billdate, this property has only a getter, so code outside the class can read the
		/// value but cannot assign it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifyTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifyTime
		{
			get
			{
				return this._ModifyTime;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifyCount", DbType="Int")]
		public System.Nullable<int> ModifyCount
		{
			get
			{
				return this._ModifyCount;
			}
			// The setter follows the same rule as the others and assigns only when the value
			// differs.
			set
			{
				if ((this._ModifyCount != value))
				{
					this._ModifyCount = value;
				}
			}
		}
	}
}
