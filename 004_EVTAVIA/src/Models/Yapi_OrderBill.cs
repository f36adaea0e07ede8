/*
 * Maps each row of the dbo.Yapi_OrderBill table to an object for LINQ to SQL. Each row is one line
 * item with order and goods ids, quantity, price, total, comment and unit id. Each property reads
 * and writes the private field named in its Storage attribute, so LINQ to SQL fills those fields
 * directly when it builds objects from rows. Setters assign only when the value differs and raise
 * no change events. No column is marked as primary key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Yapi_OrderBill")]
	public class Yapi_OrderBill
	{
		
		private System.Nullable<decimal> _id;
		
		private System.Nullable<decimal> _Orderid;
		
		private System.Nullable<decimal> _goodsid;
		
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _Total;
		
		private string _Comment;
		
		private System.Nullable<int> _Unitid;
		
		public Yapi_OrderBill()
		{
		}
		
		/// <summary>
		/// Name maps this property to the column id, while the other columns take their property
		/// name. Decimal(20,0) holds whole numbers of up to 20 digits, which the decimal type can
		/// carry even past the 19-digit range of long.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="id", Storage="_id", DbType="Decimal(20,0)")]
		public System.Nullable<decimal> Id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this._id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Orderid", DbType="Decimal(20,0)")]
		public System.Nullable<decimal> Orderid
		{
			get
			{
				return this._Orderid;
			}
			set
			{
				if ((this._Orderid != value))
				{
					this._Orderid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", DbType="Decimal(20,0)")]
		public System.Nullable<decimal> goodsid
		{
			get
			{
				return this._goodsid;
			}
			set
			{
				if ((this._goodsid != value))
				{
					this._goodsid = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it, so 3.25 is stored as
		/// 3.2500000000. Total is not computed from Qty and Price anywhere in this class.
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
				if ((this._Qty != value))
				{
					this._Qty = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this._Total = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unitid", DbType="Int")]
		public System.Nullable<int> Unitid
		{
			get
			{
				return this._Unitid;
			}
			set
			{
				if ((this._Unitid != value))
				{
					this._Unitid = value;
				}
			}
		}
	}
}
