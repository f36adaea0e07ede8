/*
 * Maps rows of the dbo.ModifyLog_PreBill table to objects for LINQ to SQL. Each property is bound
 * to a column by its attribute, and the mapping reads and writes the private field named in
 * Storage directly rather than going through the property. The properties are plain getters and
 * setters with no change notification. ModifyTime has no setter, so it can only be filled when a
 * row is loaded.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// No column here is marked IsPrimaryKey, so a DataContext can query these rows but
	/// SubmitChanges cannot insert, update or delete them.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ModifyLog_PreBill")]
	public class ModifyLog_PreBill
	{
		
		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to ten digits: 1234567890 fits, but 12345678901
		/// does not.
		/// </summary>
		private decimal _BillNumberId;
		
		private int _BillType;
		
		private string _Comment;
		
		private string _AtypeId;
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after it, so
		/// 12345678901234.0123456789 is the widest value that fits.
		/// </summary>
		private System.Nullable<decimal> _total;
		
		private System.Nullable<int> _TeamNo;
		
		/// <summary>
		/// ID is NOT NULL, so an unset object carries 0 here, not null.
		/// </summary>
		private int _ID;
		
		private System.Nullable<int> _TeamNO1;
		
		private string _Stypeid;
		
		private System.Nullable<decimal> _ntotal;
		
		private System.Nullable<int> _vipcardid;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _RelevanceBillId;
		
		private System.Nullable<System.DateTime> _ModifyTime;
		
		private System.Nullable<int> _ModifyCount;

		/// <summary>
		/// Fields keep their defaults: 0 for the NOT NULL numeric columns, and null for the strings
		/// and nullable columns.
		/// </summary>
		public ModifyLog_PreBill()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// The compare-then-assign pattern only skips redundant writes, because nothing is
				// notified of changes.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Int NOT NULL")]
		public int BillType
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
		/// VarChar(256) limits the database value to 256 non-Unicode characters, and this setter
		/// does not check the length.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> total
		{
			get
			{
				return this._total;
			}
			set
			{
				// The lifted comparison on nullables treats null against null as equal and null
				// against 5 as different, so only a real change is written.
				if ((this._total != value))
				{
					this._total = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipcardid", DbType="Int")]
		public System.Nullable<int> vipcardid
		{
			get
			{
				return this._vipcardid;
			}
			set
			{
				if ((this._vipcardid != value))
				{
					this._vipcardid = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifyTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifyTime
		{
			// With no setter, ModifyTime is filled only by the mapping writing _ModifyTime from a
			// loaded row. A new object keeps null here.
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
				// ModifyCount may be null for a row, so readers should use a value such as
				// ModifyCount ?? 0 before doing arithmetic.
				if ((this._ModifyCount != value))
				{
					this._ModifyCount = value;
				}
			}
		}
	}
}
