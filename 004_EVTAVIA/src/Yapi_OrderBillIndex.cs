/*
 * Maps one row of dbo.Yapi_OrderBillIndex for LINQ to SQL, holding an order id, a bill code and a
 * date string, a status, money and quantity totals, several comment strings, buyer and supplier
 * ids, a bill type and an Sid. The Table and Column attributes are used through their short names,
 * which the using directives resolve. No Column sets a Name, so each column name is taken from the
 * property name; renaming a property changes the column it binds to. No column is a primary key,
 * so a DataContext can query these rows but cannot track them for update or delete.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;

namespace EVTAVIA
{
    [Table(Name="dbo.Yapi_OrderBillIndex")]
	public class Yapi_OrderBillIndex
	{
		
		/// <summary>
		/// orderid has the same type as Yapi_OrderBill.Orderid, but no Association attribute links
		/// the two classes, so any join between them has to be written in the query.
		/// </summary>
		private System.Nullable<decimal> _orderid;
		
		private string _billcode;
		
		/// <summary>
		/// billdate is stored as VarChar(20) text rather than a date type, and nothing here parses
		/// or checks its format.
		/// </summary>
		private string _billdate;
		
		/// <summary>
		/// STATUS is a plain nullable int, and no meaning for its values is defined in this class.
		/// </summary>
		private System.Nullable<int> _STATUS;
		
		/// <summary>
		/// TotalMoney and TotalQty are stored as Decimal(24,10) columns, and nothing here sums them
		/// from order lines.
		/// </summary>
		private System.Nullable<decimal> _TotalMoney;
		
		private System.Nullable<decimal> _TotalQty;
		
		private string _Comment;
		
		private string _explain;
		
		private string _BuyerComment;
		
		private string _SupplierComment;
		
		private System.Nullable<decimal> _buyerid;
		
		private System.Nullable<decimal> _supplierid;
		
		/// <summary>
		/// TinyInt maps to byte, so billtype can only hold 0 to 255 or null.
		/// </summary>
		private System.Nullable<byte> _billtype;

        /// <summary>
        /// The field is _SID, but the column name comes from the Sid property that exposes it.
        /// </summary>
        private System.Nullable<int> _SID;

		
		public Yapi_OrderBillIndex()
		{
		}
		
		[Column(Storage="_orderid", DbType="Decimal(20,0)")]
		public System.Nullable<decimal> orderid
		{
			get
			{
				return this._orderid;
			}
			set
			{
                // With no change notification, this guard only skips assigning a value that is
                // already equal, so it behaves like a plain assignment.
                if ((this._orderid != value))
                {
                    this._orderid = value;
                }
			}
		}
		
		[Column(Storage="_billcode", DbType="VarChar(100)")]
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
		
		[Column(Storage="_billdate", DbType="VarChar(20)")]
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
		
		[Column(Storage="_STATUS", DbType="Int")]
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
		
		[Column(Storage="_TotalMoney", DbType="Decimal(24,10)")]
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
		
		[Column(Storage="_TotalQty", DbType="Decimal(24,10)")]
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
		
		[Column(Storage="_Comment", DbType="VarChar(256)")]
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
		/// explain, Comment, BuyerComment and SupplierComment are separate VarChar(256) columns,
		/// each limited to 256 non-Unicode characters.
		/// </summary>
		[Column(Storage="_explain", DbType="VarChar(256)")]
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

        [Column(Storage = "_BuyerComment", DbType = "VarChar(256)")]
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

        [Column(Storage = "_SupplierComment", DbType = "VarChar(256)")]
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
		
		[Column(Storage="_buyerid", DbType="Decimal(20,0)")]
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
		
		[Column(Storage="_supplierid", DbType="Decimal(20,0)")]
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
		
		[Column(Storage="_billtype", DbType="TinyInt")]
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
        /// Because no Name is set, this binds to a column called Sid.
        /// </summary>
        [Column(Storage = "_SID", DbType = "Int")]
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
