/*
 * Maps each row of the dbo.ModifyLog_GatheringBill table to one object for LINQ to SQL. Every
 * property is tied to a column by a ColumnAttribute whose Storage names a backing field, so LINQ
 * to SQL fills those fields directly when it loads rows. Code reads values through the properties
 * and, except for ModifyTime, sets them through setters that only assign when the value differs.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Only the table name is given, so the class name is free to differ from it; no column here is
	/// marked IsPrimaryKey.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ModifyLog_GatheringBill")]
	public class ModifyLog_GatheringBill
	{
		
		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to 10 digits in a decimal, so a fraction such as
		/// 5.5 cannot be stored in this column.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _AtypeId;
		
		private System.Nullable<decimal> _total;
		
		private string _Comment;
		
		private System.Nullable<int> _TeamNo;
		
		private int _ID;
		
		private System.Nullable<int> _TeamNO1;
		
		private string _Stypeid;
		
		private System.Nullable<decimal> _ntotal;
		
		private System.Nullable<int> _VipCardID;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _RelevanceBillId;
		
		private System.Nullable<System.DateTime> _ModifyTime;
		
		private System.Nullable<int> _ModifyCount;
		
		public ModifyLog_GatheringBill()
		{
		}
		
		/// <summary>
		/// NOT NULL is why this is a plain decimal rather than Nullable; an unset object carries 0
		/// here.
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
				// The comparison only skips a redundant assignment, since no change notification
				// is raised either way.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar is non-Unicode with a 50-character limit, so longer strings fail when the row is
		/// written to SQL Server.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AtypeId", DbType="VarChar(50)")]
		public string AtypeId
		{
			get
			{
				return this._AtypeId;
			}
			set
			{
				if ((this._AtypeId != value))
				{
					this._AtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it, so 1.23456789012 is
		/// stored as 1.2345678901.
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
				// For Nullable values, null compared with null counts as equal and null compared
				// with a number does not, so clearing a set value still assigns.
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(256)")]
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
		/// NOT NULL again gives a plain int that defaults to 0 on a new object.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ntotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ntotal
		{
			get
			{
				return this._ntotal;
			}
			set
			{
				if ((this._ntotal != value))
				{
					this._ntotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipCardID", DbType="Int")]
		public System.Nullable<int> VipCardID
		{
			get
			{
				return this._VipCardID;
			}
			set
			{
				if ((this._VipCardID != value))
				{
					this._VipCardID = value;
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
		/// Shares the Decimal(10,0) type of BillNumberId but allows null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RelevanceBillId", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> RelevanceBillId
		{
			get
			{
				return this._RelevanceBillId;
			}
			set
			{
				if ((this._RelevanceBillId != value))
				{
					this._RelevanceBillId = value;
				}
			}
		}
		
		/// <summary>
		/// With no setter, code cannot assign this value; LINQ to SQL fills _ModifyTime through
		/// Storage when loading, and a new object keeps null.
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
