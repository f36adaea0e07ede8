/*
 * Maps rows of a database table of goods sales figures onto plain objects through LINQ to SQL
 * attribute mapping, so a DataContext can turn query results into instances of this class. Each
 * property reads and writes a private field, and each Column attribute names that field as
 * Storage, so LINQ to SQL fills the fields directly when it loads rows. No member is marked as a
 * primary key, so LINQ to SQL treats the class as read-only. Column names default to the property
 * names because no attribute gives a Name.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
namespace EVTAVIA.Models
{
	[Table(Name="dbo.TP_SA_GoodsSellStat")]
	public class TP_SA_GoodsSellStat
	{
		/// <summary>
		/// LINQ to SQL creates instances through this parameterless constructor before it fills the
		/// storage fields.
		/// </summary>
		public TP_SA_GoodsSellStat()
		{
		}
		
		private string _TypeID;
		[Column(DbType="VarChar(200)", Storage="_TypeID")]
		public string TypeID
		{
			get
			{
				return this._TypeID;
			}
			set
			{
				// The inequality test compares values, so assigning an equal string leaves the
				// field untouched. For the nullable members further down, null compared with null
				// counts as equal, and null compared with a value counts as different.
				if ((this._TypeID != value))
				{
					this._TypeID = value;
				}
			}
		}

		private string _usercode;
		[Column(DbType="VarChar(200)", Storage="_usercode")]
		public string usercode
		{
			get
			{
				return this._usercode;
			}
			set
			{
				if ((this._usercode != value))
				{
					this._usercode = value;
				}
			}
		}

		private string _fullname;
		[Column(DbType = "VarChar(200)", Storage = "_fullname")]
		public string fullname
		{
			get
			{
				return this._fullname;
			}
			set
			{
				if ((this._fullname != value))
				{
					this._fullname = value;
				}
			}
		}

		private string _basicunit;
		[Column(DbType="VarChar(200)", Storage ="_basicunit")]
		public string basicunit
		{
			get
			{
				return this._basicunit;
			}
			set
			{
				if ((this._basicunit != value))
				{
					this._basicunit = value;
				}
			}
		}

		private System.Nullable<int> _isgift;
		[Column(DbType="Int", Storage="_isgift")]
		public System.Nullable<int> isgift
		{
			get
			{
				return this._isgift;
			}
			set
			{
				if ((this._isgift != value))
				{
					this._isgift = value;
				}
			}
		}

		private System.Nullable<decimal> _Qty;

		/// <summary>
		/// Decimal(24,10) keeps 14 digits before the point and 10 after, so
		/// 12345678901234.0123456789 fits but a 15-digit whole part does not. Decimal equality
		/// ignores scale, so setting 2.50 over a stored 2.5 is skipped and the field keeps 2.5.
		/// </summary>
		[Column(DbType="Decimal(24,10)", Storage="_Qty")]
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

		private System.Nullable<decimal> _Total;
		[Column(DbType="Decimal(24,10)", Storage="_Total")]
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

		private System.Nullable<decimal> _SaleTotal;
		[Column(DbType="Decimal(24,10)", Storage="_SaleTotal")]
		public System.Nullable<decimal> SaleTotal
		{
			get
			{
				return this._SaleTotal;
			}
			set
			{
				if ((this._SaleTotal != value))
				{
					this._SaleTotal = value;
				}
			}
		}
		

		private System.Nullable<decimal> _TaxTotal;
		[Column(DbType="Decimal(24,10)", Storage="_TaxTotal")]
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

		private System.Nullable<decimal> _CostTotal;
		[Column(DbType="Decimal(24,10)", Storage="_CostTotal")]
		public System.Nullable<decimal> CostTotal
		{
			get
			{
				return this._CostTotal;
			}
			set
			{
				if ((this._CostTotal != value))
				{
					this._CostTotal = value;
				}
			}
		}
		private System.Nullable<decimal> _ProtectTotal;
		[Column(DbType="Decimal(24,10)", Storage="_ProtectTotal")]
		public System.Nullable<decimal> ProtectTotal
		{
			get
			{
				return this._ProtectTotal;
			}
			set
			{
				if ((this._ProtectTotal != value))
				{
					this._ProtectTotal = value;
				}
			}
		}

		private System.Nullable<decimal> _Advantagetotal;

		[Column(DbType="Decimal(24,10)", Storage="_Advantagetotal")]
		public System.Nullable<decimal> Advantagetotal
		{
			get
			{
				return this._Advantagetotal;
			}
			set
			{
				if ((this._Advantagetotal != value))
				{
					this._Advantagetotal = value;
				}
			}
		}

		private System.Nullable<decimal> _ShareFee;
		[Column(DbType="Decimal(24,10)", Storage="_ShareFee")]
		public System.Nullable<decimal> ShareFee
		{
			get
			{
				return this._ShareFee;
			}
			set
			{
				if ((this._ShareFee != value))
				{
					this._ShareFee = value;
				}
			}
		}

		/// <summary>
		/// Only a getter is exposed, but the Column attribute names _BillDate as Storage. LINQ to
		/// SQL therefore still writes loaded values into the field, while code outside the class
		/// cannot set it.
		/// </summary>
		private System.Nullable<DateTime> _BillDate;
		[Column(DbType="DateTime", Storage="_BillDate")]
		public System.Nullable<DateTime> BillDate
		{
			get
			{
				return this._BillDate;
			}
		}

		private System.Nullable<int> _xid;
		[Column(DbType="Int", Storage="_xid")]
		public System.Nullable<int> Xid
		{
			get
			{
				return this._xid;
			}
			set
			{
				if ((this._xid != value))
				{
					this._xid = value;
				}
			}
		}

		private string _timeType;
		[Column(DbType="VarChar(20)", Storage="_timeType")]
		public string timeType
		{
			get
			{
				return this._timeType;
			}
			set
			{
				if ((this._timeType != value))
				{
					this._timeType = value;
				}
			}
		}
	}
}
