/*
 * Maps rows of the dbo.CX_CombinationDetailBill table to objects for LINQ to SQL, keyed by the
 * combination of BillNumberId, Row and DetailRow. Every setter follows the same sequence: compare
 * with the stored value, raise PropertyChanging, store the new value, then raise PropertyChanged
 * with the property's name, so a change tracker can record the old state before the field is
 * overwritten.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace EVTAVIA
{
	[Table(Name="dbo.CX_CombinationDetailBill")]
	public class CX_CombinationDetailBill : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by all objects and all PropertyChanging calls, so listeners of
		/// that event receive an empty property name and cannot tell which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _BillNumberId;
		
		private int _Row;
		
		private int _DetailRow;
		
		private string _PtypeId;
		
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _SalePrice;
		
		private System.Nullable<decimal> _Discount;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private System.Nullable<decimal> _MemberPrice;
    
		public CX_CombinationDetailBill()
		{
		}
		
		/// <summary>
		/// This is one of three columns marked IsPrimaryKey, so a row is identified only by
		/// BillNumberId, Row and DetailRow together; two objects differing in any one of them are
		/// different rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// Assigning the value already stored raises no events, so setting 5 over 5 does
				// not mark the object as changed.
				if ((this._BillNumberId != value))
				{
					this.SendPropertyChanging();
					this._BillNumberId = value;
					this.SendPropertyChanged("BillNumberId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Row
		{
			get
			{
				return this._Row;
			}
			set
			{
				if ((this._Row != value))
				{
					this.SendPropertyChanging();
					this._Row = value;
					this.SendPropertyChanged("Row");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailRow", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int DetailRow
		{
			get
			{
				return this._DetailRow;
			}
			set
			{
				if ((this._DetailRow != value))
				{
					this.SendPropertyChanging();
					this._DetailRow = value;
					this.SendPropertyChanged("DetailRow");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				// String != compares contents, not references, so assigning an equal string built
				// elsewhere raises no events.
				if ((this._PtypeId != value))
				{
					this.SendPropertyChanging();
					this._PtypeId = value;
					this.SendPropertyChanged("PtypeId");
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps ten digits after the point, leaving at most fourteen before it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// The nullable comparison treats null and null as equal, so no events are raised,
				// while null and 0 count as different and raise both events.
				if ((this._Qty != value))
				{
					this.SendPropertyChanging();
					this._Qty = value;
					this.SendPropertyChanged("Qty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SalePrice
		{
			get
			{
				return this._SalePrice;
			}
			set
			{
				if ((this._SalePrice != value))
				{
					this.SendPropertyChanging();
					this._SalePrice = value;
					this.SendPropertyChanged("SalePrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this.SendPropertyChanging();
					this._Discount = value;
					this.SendPropertyChanged("Discount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> DiscountPrice
		{
			get
			{
				return this._DiscountPrice;
			}
			set
			{
				if ((this._DiscountPrice != value))
				{
					this.SendPropertyChanging();
					this._DiscountPrice = value;
					this.SendPropertyChanged("DiscountPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MemberPrice
		{
			get
			{
				return this._MemberPrice;
			}
			set
			{
				if ((this._MemberPrice != value))
				{
					this.SendPropertyChanging();
					this._MemberPrice = value;
					this.SendPropertyChanged("MemberPrice");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is called before the field is written, which is when a tracker can still read the
		/// original value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built for each call, carrying the name the setter passes, which
		/// must match the property name for listeners to react.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
