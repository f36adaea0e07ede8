/*
 * Maps one row of the dbo.RequestIndex table to a LINQ to SQL entity whose properties are columns
 * backed by private fields. Each ColumnAttribute names its field through Storage, so LINQ to SQL
 * reads and writes these fields directly when loading or saving rows, bypassing the property
 * accessors. Setters assign only when the value differs and raise no change events, so a
 * DataContext tracking these objects finds edits by comparing against the original values it
 * saved.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Runtime.CompilerServices;

namespace EVTAVIA
{
	/// <summary>
	/// Only the table name is mapped at class level; every column mapping sits on the individual
	/// properties below.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RequestIndex")]
	public class RequestIndex
	{
		
		/// <summary>
		/// Filled by the database on insert and read back through the Storage mapping, so code
		/// normally leaves it alone.
		/// </summary>
		private decimal _BillNumberId;
		
		private System.DateTime _BillDate;
		
		private string _BillCode;
		
		private decimal _BillType;
		
		private string _Comment;
		
		private string _dtypeid;
		
		private string _etypeid;
		
		private string _checke;
		
		private System.Nullable<decimal> _totalqty;
		
		private System.Nullable<decimal> _totalmoney;
		
		private System.Nullable<short> _period;
		
		private string _explain;
		
		private string _Stypeid;
		
		private System.Nullable<decimal> _tax;
		
		private System.Nullable<bool> _IsIni;
		
		private System.Nullable<int> _CID;
		
		private System.Nullable<decimal> _Rate;
		
		private System.Nullable<decimal> _NTotalMoney;
		
		private System.Nullable<int> _ifYearBill;
		
		private System.Nullable<char> _IfAudit;
		
		private System.Nullable<decimal> _Discount;
		
		private System.Nullable<System.DateTime> _RequestDate;
		
		private System.Nullable<System.DateTime> _checkTime;
		
		private System.Nullable<int> _isstop;
		
		/// <summary>
		/// Leaves every field at its type default: zero for the decimals, DateTime.MinValue for
		/// BillDate and null for strings and nullable fields.
		/// </summary>
		public RequestIndex()
		{
		}
		
		/// <summary>
		/// IsDbGenerated with an IDENTITY column means LINQ to SQL leaves this column out of
		/// inserts and lets the database pick the value. AutoSync.Always reloads it after each
		/// insert or update, so any value assigned beforehand is overwritten.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", AutoSync=AutoSync.Always, DbType="Decimal(10,0) NOT NULL IDENTITY", IsDbGenerated=true)]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// The equality check skips assignments that would not change the field; the same
				// pattern repeats in every setter below.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		/// <summary>
		/// Must be set before an insert, because the default DateTime.MinValue is earlier than the
		/// SQL datetime type can store.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="DateTime NOT NULL")]
		public System.DateTime BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
				if ((this._BillDate != value))
				{
					this._BillDate = value;
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, so a new instance whose BillCode is still null cannot be
		/// inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string BillCode
		{
			get
			{
				return this._BillCode;
			}
			set
			{
				if ((this._BillCode != value))
				{
					this._BillCode = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(4,0) holds whole numbers only, at most four digits, so values run from -9999 to
		/// 9999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(4,0) NOT NULL")]
		public decimal BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtypeid", DbType="VarChar(50)")]
		public string dtypeid
		{
			get
			{
				return this._dtypeid;
			}
			set
			{
				if ((this._dtypeid != value))
				{
					this._dtypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(50)")]
		public string etypeid
		{
			get
			{
				return this._etypeid;
			}
			set
			{
				if ((this._etypeid != value))
				{
					this._etypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checke", DbType="VarChar(50)")]
		public string checke
		{
			get
			{
				return this._checke;
			}
			set
			{
				if ((this._checke != value))
				{
					this._checke = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it, so a value with 11
		/// decimal places loses its last digit when stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalqty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> totalqty
		{
			get
			{
				return this._totalqty;
			}
			set
			{
				// Comparison on nullable values is lifted: null against null counts as equal and
				// skips the write, while null against any number counts as different.
				if ((this._totalqty != value))
				{
					this._totalqty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalmoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> totalmoney
		{
			get
			{
				return this._totalmoney;
			}
			set
			{
				if ((this._totalmoney != value))
				{
					this._totalmoney = value;
				}
			}
		}
		
		/// <summary>
		/// SmallInt maps to short, so values must fit between -32768 and 32767.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_period", DbType="SmallInt")]
		public System.Nullable<short> period
		{
			get
			{
				return this._period;
			}
			set
			{
				if ((this._period != value))
				{
					this._period = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_explain", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50)")]
		public string Stypeid
		{
			get
			{
				return this._Stypeid;
			}
			set
			{
				if ((this._Stypeid != value))
				{
					this._Stypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tax", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> tax
		{
			get
			{
				return this._tax;
			}
			set
			{
				if ((this._tax != value))
				{
					this._tax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsIni", DbType="Bit")]
		public System.Nullable<bool> IsIni
		{
			get
			{
				return this._IsIni;
			}
			set
			{
				if ((this._IsIni != value))
				{
					this._IsIni = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int")]
		public System.Nullable<int> CID
		{
			get
			{
				return this._CID;
			}
			set
			{
				if ((this._CID != value))
				{
					this._CID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if ((this._Rate != value))
				{
					this._Rate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotalMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NTotalMoney
		{
			get
			{
				return this._NTotalMoney;
			}
			set
			{
				if ((this._NTotalMoney != value))
				{
					this._NTotalMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifYearBill", DbType="Int")]
		public System.Nullable<int> ifYearBill
		{
			get
			{
				return this._ifYearBill;
			}
			set
			{
				if ((this._ifYearBill != value))
				{
					this._ifYearBill = value;
				}
			}
		}
		
		/// <summary>
		/// Char(1) maps to a single nullable char rather than a string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfAudit", DbType="Char(1)")]
		public System.Nullable<char> IfAudit
		{
			get
			{
				return this._IfAudit;
			}
			set
			{
				if ((this._IfAudit != value))
				{
					this._IfAudit = value;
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
					this._Discount = value;
				}
			}
		}
		
		/// <summary>
		/// There is no setter, so only LINQ to SQL can fill this value, writing _RequestDate
		/// through Storage when a row is loaded. On a new instance it stays null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RequestDate
		{
			get
			{
				return this._RequestDate;
			}
		}
		
		/// <summary>
		/// Also read-only. Its value comes only from rows loaded into _checkTime, since nothing in
		/// this class assigns it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checkTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> checkTime
		{
			get
			{
				return this._checkTime;
			}
		}
		
		/// <summary>
		/// Unlike the two properties above, this one keeps a setter, so code can change it and have
		/// the change picked up on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isstop", DbType="Int")]
		public System.Nullable<int> isstop
		{
			get
			{
				return this._isstop;
			}
			set
			{
				if ((this._isstop != value))
				{
					this._isstop = value;
				}
			}
		}
	}
}
