/*
 * Maps each row of the dbo.GuestGet table to one GuestGet object for LINQ to SQL, with one
 * property per column. Each Column attribute names a private Storage field, so LINQ to SQL fills
 * those fields directly when it reads rows, and each property just hands its field out. Setters
 * write only when the new value differs from the stored one, and they raise no change events.
 * Nothing here tracks edits, so the object serves as a plain holder for query results.
 */
using System;  
using System.Data.Linq;  
using System.Data.Linq.Mapping;  

namespace EVTAVIA.Models
{
	/// <summary>
	/// Columns without a Name take the property's name, so renaming a property such as Qty also
	/// changes the column it reads.
	/// </summary>
	[Table(Name="dbo.GuestGet")]
	public class GuestGet
	{
		
		/// <summary>
		/// Backs BillNumberId, the one column declared NOT NULL, which is why this is the only
		/// field of a non-nullable type.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _PtypeId;
        /// <summary>
        /// One declaration covers six nullable decimal fields, and each is a Storage target named
        /// in a Column attribute below. Renaming a field means editing that attribute's Storage
        /// string as well.
        /// </summary>
        private decimal? _Qty, _SalePrice, _discount, _DiscountPrice, _costprice, _total;

        private int? _goodsno;

        private string _jobnumber;

        private DateTime? _OutFactoryDate;

        private decimal? _TaxPrice, _TaxTotal;

        private int? _OrderID;

        private int? _TeamNo1;

        private string _comment;

		public GuestGet()
		{
		}
		
		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to ten digits, for example 1234567890, with no
		/// fractional part.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_PtypeId")]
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
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after it. The lifted != treats
		/// two nulls as equal, so setting null over null skips the write, while setting 5 over null
		/// assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Qty")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SalePrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_discount")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_costprice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(20)", Storage="_jobnumber")]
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
		
		/// <summary>
		/// Name="goodsno" ties this differently cased property to the lowercase column, while the
		/// other properties rely on their own names matching their columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="goodsno", DbType="Int", Storage="_goodsno")]
		public System.Nullable<int> GoodsNo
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_total")]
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
		/// With no setter, the value reaches _OutFactoryDate only through LINQ to SQL writing the
		/// Storage field. Code outside the class can read it but never assign it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime", Storage="_OutFactoryDate")]
		public System.Nullable<System.DateTime> OutFactoryDate
		{
			get
			{
				return this._OutFactoryDate;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxPrice")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxTotal")]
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
		/// The column caps comments at 255 characters, but the setter does not check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(255)", Storage="_comment")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_OrderID")]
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
		
		/// <summary>
		/// Int columns map to int?, so a NULL in OrderID or TeamNo1 arrives as null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_TeamNo1")]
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
#pragma warning restore 1591
