/*
 * Maps rows of the dbo.GuestGet table to objects through LINQ to SQL attributes. Each private
 * field backs one column-mapped property, and the column's Storage setting ties it to that field.
 * Setters only assign when the new value differs from the stored one, and raise no change
 * notifications. The class holds data only and computes no values from its columns.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// No column is marked IsPrimaryKey, so LINQ to SQL can read these rows but cannot track them
    /// for updates or deletes through SubmitChanges.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GuestGet")]
	public class GuestGet
	{
		
		/// <summary>
		/// Stays 0 on a new instance until set or loaded, because the column is NOT NULL and the
		/// type is not nullable.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _PtypeId;
		
		/// <summary>
		/// Nullable so a SQL NULL survives the round trip. Decimal(24,10) allows 14 integer digits
		/// and 10 fractional digits, for example 12345678901234.0123456789.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _SalePrice;
		
		private System.Nullable<decimal> _discount;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private System.Nullable<decimal> _costprice;
		
		private string _jobnumber;
		
		private System.Nullable<int> _goodsno;
		
		private System.Nullable<decimal> _total;
		
		private System.Nullable<System.DateTime> _OutFactoryDate;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _comment;
		
		private System.Nullable<int> _OrderID;
		
		private System.Nullable<int> _TeamNo1;
		
		/// <summary>
		/// LINQ to SQL needs a parameterless constructor to build instances when it materializes
		/// query results.
		/// </summary>
		public GuestGet()
		{
		}
		
		/// <summary>
		/// Storage names the backing field, so LINQ to SQL writes loaded values into the field
		/// directly rather than through this setter.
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
				// Since nothing else happens on change, the comparison only skips a redundant
				// write.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(50)")]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				// String != compares contents, so an equal string held in a different instance is
				// not reassigned, while null and an empty string count as different.
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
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
				// Lifted != treats two nulls as equal, but null and 0 as different, so setting 0
				// over null does assign.
				if ((this._Qty != value))
				{
					this._Qty = value;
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
					this._SalePrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> discount
		{
			get
			{
				return this._discount;
			}
			set
			{
				if ((this._discount != value))
				{
					this._discount = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_costprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> costprice
		{
			get
			{
				return this._costprice;
			}
			set
			{
				if ((this._costprice != value))
				{
					this._costprice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jobnumber", DbType="VarChar(20)")]
		public string jobnumber
		{
			get
			{
				return this._jobnumber;
			}
			set
			{
				if ((this._jobnumber != value))
				{
					this._jobnumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsno", DbType="Int")]
		public System.Nullable<int> goodsno
		{
			get
			{
				return this._goodsno;
			}
			set
			{
				if ((this._goodsno != value))
				{
					this._goodsno = value;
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
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		/// <summary>
		/// There is no setter, so callers can only read this value. It gets in only when LINQ to
		/// SQL loads a row and writes _OutFactoryDate through Storage.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactoryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> OutFactoryDate
		{
			get
			{
				return this._OutFactoryDate;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TaxTotal
		{
			get
			{
				return this._TaxTotal;
			}
			set
			{
				if ((this._TaxTotal != value))
				{
					this._TaxTotal = value;
				}
			}
		}
		
		/// <summary>
		/// The setter does not enforce the VarChar(255) length; the DbType only describes the
		/// column to the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(255)")]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if ((this._comment != value))
				{
					this._comment = value;
				}
			}
		}
		
		/// <summary>
		/// A null here mirrors a NULL OrderID column, not zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderID", DbType="Int")]
		public System.Nullable<int> OrderID
		{
			get
			{
				return this._OrderID;
			}
			set
			{
				if ((this._OrderID != value))
				{
					this._OrderID = value;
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
	}
}
