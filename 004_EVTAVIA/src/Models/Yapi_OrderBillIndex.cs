/*
 * Maps each row of dbo.Yapi_OrderBillIndex to an object for LINQ to SQL. Each row holds an order's
 * header: order id, bill code and date, status, money and quantity totals, several comments, buyer
 * and supplier ids, bill type and SID. Its orderid column has the same Decimal(20,0) type as
 * Orderid in Yapi_OrderBill, but no association between the two is declared. Every property wraps
 * the private field named in its Storage attribute. Setters write only when the value changes and
 * send no change notification.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Yapi_OrderBillIndex")]
	public class Yapi_OrderBillIndex
	{
		
		private System.Nullable<decimal> _orderid;
		
		private string _billcode;
		
		private string _billdate;
		
		private System.Nullable<int> _STATUS;
		
		private System.Nullable<decimal> _TotalMoney;
		
		private System.Nullable<decimal> _TotalQty;
		
		private string _Comment;
		
		private string _explain;
		
		private string _BuyerComment;
		
		private string _SupplierComment;
		
		private System.Nullable<decimal> _buyerid;
		
		private System.Nullable<decimal> _supplierid;
		
		private System.Nullable<byte> _billtype;
		
		private System.Nullable<int> _SID;
		
		public Yapi_OrderBillIndex()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderid", DbType="Decimal(20,0)")]
		public System.Nullable<decimal> orderid
		{
			get
			{
				return this._orderid;
			}
			set
			{
				if ((this._orderid != value))
				{
					this._orderid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billcode", DbType="VarChar(100)")]
		public string billcode
		{
			get
			{
				return this._billcode;
			}
			set
			{
				if ((this._billcode != value))
				{
					this._billcode = value;
				}
			}
		}
		
		/// <summary>
		/// The bill date is kept as text of at most 20 characters, so comparisons and sorting on it
		/// in queries are string comparisons, not date comparisons.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billdate", DbType="VarChar(20)")]
		public string billdate
		{
			get
			{
				return this._billdate;
			}
			set
			{
				if ((this._billdate != value))
				{
					this._billdate = value;
				}
			}
		}
		
		/// <summary>
		/// The setter's lifted != treats two nulls as equal, so assigning null to a status that is
		/// already null leaves the field untouched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATUS", DbType="Int")]
		public System.Nullable<int> STATUS
		{
			get
			{
				return this._STATUS;
			}
			set
			{
				if ((this._STATUS != value))
				{
					this._STATUS = value;
				}
			}
		}
		
		/// <summary>
		/// TotalMoney and TotalQty use Decimal(24,10) like the line-item amounts, with 14 digits
		/// before the point and 10 after. Nothing here sums the lines into them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TotalMoney
		{
			get
			{
				return this._TotalMoney;
			}
			set
			{
				if ((this._TotalMoney != value))
				{
					this._TotalMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TotalQty
		{
			get
			{
				return this._TotalQty;
			}
			set
			{
				if ((this._TotalQty != value))
				{
					this._TotalQty = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_explain", DbType="VarChar(256)")]
		public string explain
		{
			get
			{
				return this._explain;
			}
			set
			{
				if ((this._explain != value))
				{
					this._explain = value;
				}
			}
		}
		
		/// <summary>
		/// BuyerComment and SupplierComment, like Comment and explain, are limited to 256
		/// characters by their VarChar(256) column type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyerComment", DbType="VarChar(256)")]
		public string BuyerComment
		{
			get
			{
				return this._BuyerComment;
			}
			set
			{
				if ((this._BuyerComment != value))
				{
					this._BuyerComment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierComment", DbType="VarChar(256)")]
		public string SupplierComment
		{
			get
			{
				return this._SupplierComment;
			}
			set
			{
				if ((this._SupplierComment != value))
				{
					this._SupplierComment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyerid", DbType="Decimal(20,0)")]
		public System.Nullable<decimal> buyerid
		{
			get
			{
				return this._buyerid;
			}
			set
			{
				if ((this._buyerid != value))
				{
					this._buyerid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supplierid", DbType="Decimal(20,0)")]
		public System.Nullable<decimal> supplierid
		{
			get
			{
				return this._supplierid;
			}
			set
			{
				if ((this._supplierid != value))
				{
					this._supplierid = value;
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, so billtype holds only 0 to 255, and a wider integer cannot be
		/// assigned without an explicit cast.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billtype", DbType="TinyInt")]
		public System.Nullable<byte> billtype
		{
			get
			{
				return this._billtype;
			}
			set
			{
				if ((this._billtype != value))
				{
					this._billtype = value;
				}
			}
		}
		
		/// <summary>
		/// Name maps the property Sid to the column SID. Every other property in this class uses
		/// its own name as the column name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="SID", Storage="_SID", DbType="Int")]
		public System.Nullable<int> Sid
		{
			get
			{
				return this._SID;
			}
			set
			{
				if ((this._SID != value))
				{
					this._SID = value;
				}
			}
		}
	}
}
