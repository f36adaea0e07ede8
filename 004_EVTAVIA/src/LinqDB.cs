/*
 * Maps two SQL Server tables, dbo.PriceTrack_BuyOrder and dbo.PriceTrack_Quote, onto LINQ to SQL
 * entity classes that share the same twelve columns. When a DataContext loads rows, it writes each
 * column straight into the private field named in that column's Storage argument. Application code
 * then reads the values through the public properties. No column is marked as a primary key, so
 * LINQ to SQL treats both types as read-only: rows can be queried but not inserted, updated or
 * deleted through SubmitChanges. Neither class raises change notifications.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;

namespace EVTAVIA
{
	/// <summary>
	/// The Name argument binds the class to this table; without it LINQ to SQL would look for a
	/// table named after the class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PriceTrack_BuyOrder")]
	public class PriceTrack_BuyOrder
	{
		
		/// <summary>
		/// The query materializer fills this field directly through the Storage setting, so the
		/// property setter does not run when rows are loaded.
		/// </summary>
		private string _BtypeId;
		
		private System.Nullable<int> _BtypeFlag;
		
		private string _PtypeId;
		
		private string _StypeId;
		
		private System.Nullable<int> _UId;
		
		private System.Nullable<int> _CId;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _DiscountRate;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private System.Nullable<decimal> _Tax;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<System.DateTime> _TrackTime;
		
		/// <summary>
		/// Lets the materializer create an instance before it fills the fields; until then every
		/// field is null.
		/// </summary>
		public PriceTrack_BuyOrder()
		{
		}
		
		/// <summary>
		/// VarChar(100) declares a non-Unicode column of up to 100 characters; the CLR string
		/// itself carries no such length limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeId", DbType="VarChar(100)")]
		public string BtypeId
		{
			get
			{
				return this._BtypeId;
			}
			set
			{
				// The guard skips writing an equal value; strings compare by content here, so
				// assigning an equal but distinct string instance keeps the old reference.
				if ((this._BtypeId != value))
				{
					this._BtypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeFlag", DbType="Int")]
		public System.Nullable<int> BtypeFlag
		{
			get
			{
				return this._BtypeFlag;
			}
			set
			{
				// With Nullable<int>, != treats null and null as equal and null versus any number
				// as different, so setting a filled value back to null still takes effect.
				if ((this._BtypeFlag != value))
				{
					this._BtypeFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StypeId", DbType="VarChar(100)")]
		public string StypeId
		{
			get
			{
				return this._StypeId;
			}
			set
			{
				if ((this._StypeId != value))
				{
					this._StypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UId", DbType="Int")]
		public System.Nullable<int> UId
		{
			get
			{
				return this._UId;
			}
			set
			{
				if ((this._UId != value))
				{
					this._UId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CId", DbType="Int")]
		public System.Nullable<int> CId
		{
			get
			{
				return this._CId;
			}
			set
			{
				if ((this._CId != value))
				{
					this._CId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) allows 24 digits with 10 after the point, leaving 14 before it:
		/// 12345678901234.5678901234 fits exactly, while a 15-digit integer part would not fit the
		/// column.
		/// </summary>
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
		
		/// <summary>
		/// DiscountRate, DiscountPrice, Tax and TaxPrice are separate columns; nothing here derives
		/// one from another, so each returns whatever the row holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountRate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> DiscountRate
		{
			get
			{
				return this._DiscountRate;
			}
			set
			{
				if ((this._DiscountRate != value))
				{
					this._DiscountRate = value;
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
					this._DiscountPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Tax
		{
			get
			{
				return this._Tax;
			}
			set
			{
				if ((this._Tax != value))
				{
					this._Tax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TaxPrice
		{
			get
			{
				return this._TaxPrice;
			}
			set
			{
				if ((this._TaxPrice != value))
				{
					this._TaxPrice = value;
				}
			}
		}
		
		/// <summary>
		/// TrackTime has only a getter, yet it is still filled from the column because the mapping
		/// writes the _TrackTime field named in Storage; code outside the class cannot set it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrackTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> TrackTime
		{
			get
			{
				return this._TrackTime;
			}
		}
	}
	
	/// <summary>
	/// Has the same column layout as PriceTrack_BuyOrder but is bound to dbo.PriceTrack_Quote; the
	/// two mappings are independent, so a column edit must be made in both.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PriceTrack_Quote")]
	public class PriceTrack_Quote
	{
		
		private string _BtypeId;
		
		private System.Nullable<int> _BtypeFlag;
		
		private string _PtypeId;
		
		private string _StypeId;
		
		private System.Nullable<int> _UId;
		
		private System.Nullable<int> _CId;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _DiscountRate;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private System.Nullable<decimal> _Tax;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<System.DateTime> _TrackTime;
		
		/// <summary>
		/// As with the buy-order type, an instance starts with every field null until a query fills
		/// it.
		/// </summary>
		public PriceTrack_Quote()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeId", DbType="VarChar(100)")]
		public string BtypeId
		{
			get
			{
				return this._BtypeId;
			}
			set
			{
				if ((this._BtypeId != value))
				{
					this._BtypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeFlag", DbType="Int")]
		public System.Nullable<int> BtypeFlag
		{
			get
			{
				return this._BtypeFlag;
			}
			set
			{
				if ((this._BtypeFlag != value))
				{
					this._BtypeFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StypeId", DbType="VarChar(100)")]
		public string StypeId
		{
			get
			{
				return this._StypeId;
			}
			set
			{
				if ((this._StypeId != value))
				{
					this._StypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UId", DbType="Int")]
		public System.Nullable<int> UId
		{
			get
			{
				return this._UId;
			}
			set
			{
				if ((this._UId != value))
				{
					this._UId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CId", DbType="Int")]
		public System.Nullable<int> CId
		{
			get
			{
				return this._CId;
			}
			set
			{
				if ((this._CId != value))
				{
					this._CId = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountRate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> DiscountRate
		{
			get
			{
				return this._DiscountRate;
			}
			set
			{
				if ((this._DiscountRate != value))
				{
					this._DiscountRate = value;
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
					this._DiscountPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Tax
		{
			get
			{
				return this._Tax;
			}
			set
			{
				if ((this._Tax != value))
				{
					this._Tax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TaxPrice
		{
			get
			{
				return this._TaxPrice;
			}
			set
			{
				if ((this._TaxPrice != value))
				{
					this._TaxPrice = value;
				}
			}
		}
		
		/// <summary>
		/// Also read-only: only the materializer, writing through the Storage field, gives a quote
		/// its TrackTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrackTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> TrackTime
		{
			get
			{
				return this._TrackTime;
			}
		}
	}
}
