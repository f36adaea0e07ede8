/*
 * Maps each row of the dbo.ModifyLog_PreBill table onto one object through LINQ to SQL attributes.
 * Each column is held in a private field and exposed by a property. The Storage name on each
 * ColumnAttribute tells LINQ to SQL which field to fill when rows are read, so loaded values go
 * straight into the fields without passing through the setters. No column is marked IsPrimaryKey,
 * so a DataContext cannot insert, update or delete rows through this type.
 */
using System;
using System.Data.Linq.Mapping;


namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ModifyLog_PreBill")]
	public partial class ModifyLog_PreBill
	{
		
		/// <summary>
		/// Decimal(10,0) stores whole numbers of up to ten digits, even though the C# decimal type
		/// can also carry fractions.
		/// </summary>
		private decimal _BillNumberId;
		
		private int _BillType;
		
		private string _Comment;
		
		private string _AtypeId;
		
		/// <summary>
		/// Decimal(24,10) leaves 14 digits before the point and 10 after it, so
		/// 12345678901234.0123456789 fits exactly at the top of the range.
		/// </summary>
		private System.Nullable<decimal> _total;
		
		private System.Nullable<int> _TeamNo;
		
		private int _ID;
		
		private System.Nullable<int> _TeamNO1;
		
		private string _Stypeid;
		
		private System.Nullable<decimal> _ntotal;
		
		private System.Nullable<int> _vipcardid;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _RelevanceBillId;
		
		/// <summary>
		/// The ModifyTime property has no setter, so this field gets a value only when LINQ to SQL
		/// writes it through Storage while loading a row.
		/// </summary>
		private System.Nullable<System.DateTime> _ModifyTime;
		
		private System.Nullable<int> _ModifyCount;
		/// <summary>
		/// Calls the OnCreated partial hook on every construction, including the instances LINQ to
		/// SQL creates when it loads rows.
		/// </summary>
		public ModifyLog_PreBill()
		{
			OnCreated();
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
				// Assigns only when the value differs; no change notification is raised, so the
				// check just skips writing the same value again.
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
		/// Non-Unicode column of at most 256 characters; a null string here corresponds to SQL
		/// NULL.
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
				// The lifted != operator treats two nulls as equal and treats null against any
				// number as different, so setting null over null does nothing.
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
		
		/// <summary>
		/// NOT NULL in the database, yet not declared as the row key, so LINQ to SQL does not use
		/// it to identify rows.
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
			get
			{
				return this._ModifyTime;
			}
		}
		
		/// <summary>
		/// A null value means the column holds NULL, which is distinct from a count of zero.
		/// </summary>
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
