/*
 * Maps one row of the dbo.GoodsExchangeBill table to an object for LINQ to SQL, with one private
 * field and one mapped property per column. Each column attribute names its backing field as
 * Storage, so LINQ to SQL reads and writes those fields directly when it builds objects from query
 * results and when it submits changes. Property setters only copy the value into the field, so the
 * object raises no change events and runs no checks of its own. The declared database types, not
 * the C# code, set the column limits.
 */
using System;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA.Models
{
	/// <summary>
	/// The Name binds this class to the dbo.GoodsExchangeBill table, so queries through a
	/// DataContext return instances of this type.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsExchangeBill")]
	public class GoodsExchangeBill
	{
		
		/// <summary>
		/// A plain decimal rather than a nullable one, because its column is declared NOT NULL.
		/// </summary>
		private decimal _BillNumberId;
		
		/// <summary>
		/// Holds the single character of a Char(1) column; null stands for a database NULL.
		/// </summary>
		private System.Nullable<char> _InOrOut;
		
		private string _PtypeId;
		
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _SalePrice;
		
		private System.Nullable<decimal> _discount;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private System.Nullable<decimal> _costprice;
		
		private string _jobnumber;
		
		private System.Nullable<decimal> _goodsno;
		
		private System.Nullable<decimal> _total;
		
		private System.Nullable<System.DateTime> _OutFactoryDate;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _comment;
		
		private System.Nullable<int> _OrderID;
		
		private System.Nullable<int> _TeamNo;
		
		/// <summary>
		/// The database assigns this value, so client code normally leaves it at 0 before an
		/// insert.
		/// </summary>
		private int _ID;
		
		private System.Nullable<int> _TeamNO1;
		
		/// <summary>
		/// A plain int because its column is NOT NULL, so it is 0 until assigned.
		/// </summary>
		private int _IsUnit2;
		
		private string _Serial;
		
		private System.Nullable<decimal> _InputCostPrice;
		
		private System.Nullable<int> _GoodsOrder;

		/// <summary>
		/// Leaves every field at its default: 0 for BillNumberId, ID and IsUnit2, and null for
		/// every nullable and string field.
		/// </summary>
		public GoodsExchangeBill()
		{
		}

		/// <summary>
		/// Decimal(10,0) allows whole numbers of up to ten digits, with no fractional part.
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
				// Assigns only when the value differs; with no notification around it, the result
				// is the same as assigning unconditionally.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Char(1)", Storage="_InOrOut")]
		public System.Nullable<char> InOrOut
		{
			get
			{
				return this._InOrOut;
			}
			set
			{
				// Nullable != is lifted: two nulls compare equal and are skipped, while null
				// against a value counts as different and is stored.
				if ((this._InOrOut != value))
				{
					this._InOrOut = value;
				}
			}
		}
		
		/// <summary>
		/// The VarChar(50) length is not checked here, so any string length can be assigned in
		/// memory.
		/// </summary>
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
		/// Decimal(24,10) keeps 10 digits after the point and up to 14 before it, which is a
		/// narrower range than a C# decimal holds.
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
		
		/// <summary>
		/// Declared as VarChar(20), the shortest string column in this table; the length is not
		/// checked on assignment.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_goodsno")]
		public System.Nullable<decimal> goodsno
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
		/// Only a getter is exposed, so code cannot assign this property; LINQ to SQL still fills
		/// it on load through the _OutFactoryDate field named as Storage.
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
		/// VarChar(255); as with the other string columns, null stands for a database NULL.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_TeamNo")]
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
		/// IsDbGenerated with IDENTITY means SQL Server produces the value on insert, and
		/// AutoSync.Always makes LINQ to SQL read it back into _ID after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_ID")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_TeamNO1")]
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
		
		/// <summary>
		/// Int NOT NULL maps to a non-nullable int, so a new object sends 0 unless this property is
		/// set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_IsUnit2")]
		public int IsUnit2
		{
			get
			{
				return this._IsUnit2;
			}
			set
			{
				if ((this._IsUnit2 != value))
				{
					this._IsUnit2 = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(MAX) has no declared length cap, unlike the other string columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(MAX)", Storage="_Serial")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if ((this._Serial != value))
				{
					this._Serial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
		public System.Nullable<decimal> InputCostPrice
		{
			get
			{
				return this._InputCostPrice;
			}
			set
			{
				if ((this._InputCostPrice != value))
				{
					this._InputCostPrice = value;
				}
			}
		}
		
		/// <summary>
		/// The last mapped column, a nullable Int like OrderID and the team fields.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsOrder")]
		public System.Nullable<int> GoodsOrder
		{
			get
			{
				return this._GoodsOrder;
			}
			set
			{
				if ((this._GoodsOrder != value))
				{
					this._GoodsOrder = value;
				}
			}
		}
	}
}
