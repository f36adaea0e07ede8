/*
 * Maps rows of dbo.PriceTrack_SaleOrder to objects for LINQ to SQL, with the same twelve columns
 * and SQL types as the PriceTrack_Sale mapping. Each private field stores one column, and each
 * attribute links a property to that field. LINQ to SQL fills the fields directly when it builds
 * objects from a query result. Since no column carries IsPrimaryKey, the DataContext treats the
 * class as read-only and rejects insert, update and delete on it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.Web;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Queries on this type read from the table named here, not from a table named after the class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PriceTrack_SaleOrder")]
	public class PriceTrack_SaleOrder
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
		/// LINQ to SQL calls this constructor once for every row before it assigns the fields, so
		/// it must stay parameterless.
		/// </summary>
		public PriceTrack_SaleOrder()
		{
		}
		/// <summary>
		/// Nothing in the setter checks length, so this property accepts a string longer than the
		/// 100-character column.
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
				// The comparison is lifted: with the field at null and value 0, the two differ, so
				// 0 is stored rather than skipped.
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
		/// Under Decimal(24,10), a value such as 12345678901234.0123456789 fits exactly, because it
		/// uses all 14 integer digits and all 10 fractional digits.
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
		/// Callers can only read TrackTime. LINQ to SQL still loads it because the mapping goes
		/// through the _TrackTime field, not through a setter.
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
