/*
 * Maps each row of the dbo.Old_PayBill table to one plain object for LINQ to SQL queries. Each
 * property wraps a private field named in its Storage setting, and its DbType gives the SQL column
 * type. The setters only store the value, so nothing reports changes back to a DataContext.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	
	
	/// <summary>
	/// No column below sets IsPrimaryKey, and LINQ to SQL refuses inserts, updates and deletes
	/// through SubmitChanges on such a table, so rows of this type can only be read.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Old_PayBill")]
	public class Old_PayBill
	{
		
		/// <summary>
		/// Holds whole numbers of up to ten digits; a new instance starts at 0 until a row or
		/// caller sets it.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _AtypeId;
		
		private System.Nullable<decimal> _total;
		
		private string _Comment;
		
		private System.Nullable<int> _TeamNo;
		
		private int _ID;
		
		private System.Nullable<int> _TeamNO1;
		
		private string _Stypeid;
		
		private System.Nullable<int> _VipCardID;
		
		private System.Nullable<decimal> _RelevanceBillId;
		
		private System.Nullable<decimal> _ntotal;
		
		public Old_PayBill()
		{
		}
		
		/// <summary>
		/// Because Storage names the field, LINQ to SQL writes _BillNumberId directly when it loads
		/// a row, and this setter does not run then.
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
				// The comparison only skips assigning an equal value; no change event is raised
				// either way.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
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
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, and the column may be
		/// NULL.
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
				// Lifted != treats null against a value as different and null against null as
				// equal, so setting null twice assigns only once.
				if ((this._total != value))
				{
					this._total = value;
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
		/// ID cannot be NULL in the table, but the mapping does not mark it as a key.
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
		
		/// <summary>
		/// Uses the same Decimal(10,0) type as BillNumberId but allows NULL.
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
		/// Has the same Decimal(24,10) precision and scale as total.
		/// </summary>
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
	}
}
