/*
 * Maps rows of the dbo.Old_PayBill table to objects for LINQ to SQL, one property per column. Each
 * property is backed by the private field named in its Storage setting, so loading rows fills the
 * fields directly without running the setters. Like Old_Listtable, it marks no primary key, not
 * even on the NOT NULL ID column, so rows are read-only to a DataContext. Every setter writes only
 * when the new value differs: by value for strings and by lifted equality for nullable numbers.
 */
namespace EVTAVIA {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Old_PayBill")]
	public class Old_PayBill
	{
		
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
		/// Same Decimal(10,0) NOT NULL column shape as Old_Listtable.BillNumberId, but no
		/// association between the two classes is mapped.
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
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AtypeId", DbType = "VarChar(50)")]
        public string AtypeId {
            get {
                return this._AtypeId;
            }
            set {
                if ((this._AtypeId != value)) {
                    this._AtypeId = value;
                }
            }
        }

		/// <summary>
		/// Decimal(24,10) keeps ten digits after the point and up to fourteen before it, so 12.5 is
		/// stored as 12.5000000000; decimal equality ignores that trailing scale.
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
		
		/// <summary>
		/// TeamNo and TeamNO1 are separate columns; with no Name in the attribute, each maps to a
		/// column named exactly as its property.
		/// </summary>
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
		/// Nullable, with the same Decimal(10,0) type as BillNumberId, so it can hold a bill number
		/// or NULL.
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
		/// Same nullable Decimal(24,10) shape as total, kept as a separate column.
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
