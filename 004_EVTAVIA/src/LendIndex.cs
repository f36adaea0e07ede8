/*
 * Maps rows of the dbo.LendIndex table onto a plain LINQ to SQL entity class. Each private field
 * backs one public property, and the Storage name in every Column attribute points the data
 * context at that field, so rows are read and written through the fields rather than the
 * properties. The class raises no change notifications, so a tracking context finds edits by
 * comparing against the values it saw when the row was loaded. BillNumberId is filled by the
 * database, and OFF_ID, posttime and checkTime have only getters, so their values arrive only
 * through row loading.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

#pragma warning disable 1591

namespace EVTAVIA
{
	/// <summary>
	/// The schema-qualified name binds the class to the LendIndex table in the dbo schema; queries
	/// and inserts built from this type target that table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LendIndex")]
	public class LendIndex
	{
		
		/// <summary>
		/// Backing store for the identity column; the data context writes it directly after a
		/// submit, bypassing the property setter.
		/// </summary>
		private decimal _BillNumberId;
		
		private System.DateTime _BillDate;
		
		private string _BillCode;
		
		private decimal _BillType;
		
		private string _Comment;
		
		private string _atypeid;
		
		private string _ptypeid;
		
		private string _btypeid;
		
		private string _dealbtypeid;
		
		private string _etypeid;
		
		private string _ktypeid;
		
		private string _ktypeid2;
		
		/// <summary>
		/// Nullable char so a database NULL in the Char(1) column has a distinct value from any
		/// single character.
		/// </summary>
		private System.Nullable<char> _ifcheck;
		
		private string _checke;
		
		/// <summary>
		/// Decimal(24,10) keeps ten digits after the point and fourteen before it, so
		/// 12345678901234.0123456789 fits while a fifteen-digit whole part does not; the CLR
		/// decimal holds all of these digits without rounding.
		/// </summary>
		private System.Nullable<decimal> _totalmoney;
		
		private System.Nullable<decimal> _totalinmoney;
		
		private System.Nullable<decimal> _totalqty;
		
		private System.Nullable<decimal> _tax;
		
		/// <summary>
		/// Maps to SmallInt, so the value is limited to the short range of -32768 to 32767.
		/// </summary>
		private System.Nullable<short> _period;
		
		private string _explain;
		
		private System.Nullable<int> _RedWord;
		
		/// <summary>
		/// Non-nullable because the Bit column is NOT NULL; a new object starts as false and is
		/// submitted that way unless changed.
		/// </summary>
		private bool _draft;
		
		private System.Nullable<decimal> _OrderId;
		
		private string _waybillcode;
		
		/// <summary>
		/// Decimal(2,0) allows only whole numbers with at most two digits, so the column holds -99
		/// through 99.
		/// </summary>
		private System.Nullable<decimal> _goodsnumber;
		
		private string _packway;
		
		private string _TEL;
		
		private bool _Uploaded;
		
		/// <summary>
		/// Nullable Guid matching a UniqueIdentifier column that allows NULL.
		/// </summary>
		private System.Nullable<System.Guid> _OFF_ID;
		
		private string _DTypeID;
		
		/// <summary>
		/// Unlike BillNumberId this NOT NULL column is not database generated, so a new row carries
		/// whatever the caller assigns, or 0 if nothing is assigned.
		/// </summary>
		private decimal _ID;
		
		private System.Nullable<char> _IfAudit;
		
		private string _Stypeid;
		
		private System.Nullable<bool> _IsIni;
		
		private System.Nullable<int> _InFactState;
		
		private System.Nullable<int> _InFactRefState;
		
		private System.Nullable<int> _OutFactState;
		
		private System.Nullable<int> _OutFactRefState;
		
		private string _redreason;
		
		private string _Poster;
		
		private System.Nullable<System.DateTime> _posttime;
		
		private System.Nullable<System.DateTime> _checkTime;
		
		private System.Nullable<int> _ifYearBill;
		
		private string _UpdateE;

		/// <summary>
		/// Leaves every field at its CLR default: strings and nullables null, decimals 0, bools
		/// false and BillDate at DateTime.MinValue, which lies outside the range the SQL DateTime
		/// type accepts, so BillDate must be set before an insert.
		/// </summary>
		public LendIndex()
		{
		}
		
		/// <summary>
		/// IsDbGenerated leaves the value out of inserts so the database assigns it.
		/// AutoSync.Always reads it back into _BillNumberId after every insert and update, so the
		/// object holds the stored identity once submit returns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", IsDbGenerated=true, DbType="Decimal(10,0) NOT NULL IDENTITY", AutoSync=AutoSync.Always)]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// The equality check skips the assignment when nothing changes; every setter in
				// the class repeats this compare-then-assign pattern.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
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
		/// CanBeNull=false together with NOT NULL means the mapping expects a string here; a null
		/// BillCode cannot be stored in this column.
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
				// For strings != compares contents, so assigning an equal string keeps the
				// existing instance rather than replacing it.
				if ((this._BillCode != value))
				{
					this._BillCode = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(4,0) holds whole numbers from -9999 to 9999.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_atypeid", DbType="VarChar(50)")]
		public string atypeid
		{
			get
			{
				return this._atypeid;
			}
			set
			{
				if ((this._atypeid != value))
				{
					this._atypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ptypeid", DbType="VarChar(50)")]
		public string ptypeid
		{
			get
			{
				return this._ptypeid;
			}
			set
			{
				if ((this._ptypeid != value))
				{
					this._ptypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_btypeid", DbType="VarChar(50)")]
		public string btypeid
		{
			get
			{
				return this._btypeid;
			}
			set
			{
				if ((this._btypeid != value))
				{
					this._btypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dealbtypeid", DbType="VarChar(50)")]
		public string dealbtypeid
		{
			get
			{
				return this._dealbtypeid;
			}
			set
			{
				if ((this._dealbtypeid != value))
				{
					this._dealbtypeid = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ktypeid", DbType="VarChar(50)")]
		public string ktypeid
		{
			get
			{
				return this._ktypeid;
			}
			set
			{
				if ((this._ktypeid != value))
				{
					this._ktypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ktypeid2", DbType="VarChar(50)")]
		public string ktypeid2
		{
			get
			{
				return this._ktypeid2;
			}
			set
			{
				if ((this._ktypeid2 != value))
				{
					this._ktypeid2 = value;
				}
			}
		}
		
		/// <summary>
		/// Char(1) maps to a single nullable char; any longer text does not fit this mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifcheck", DbType="Char(1)")]
		public System.Nullable<char> ifcheck
		{
			get
			{
				return this._ifcheck;
			}
			set
			{
				// Lifted comparison on Nullable<char>: null against null counts as equal, and null
				// against any character counts as different, so clearing to null assigns.
				if ((this._ifcheck != value))
				{
					this._ifcheck = value;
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
		/// Same Decimal(24,10) precision as totalmoney; the two amounts are stored independently
		/// with no relation enforced here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalinmoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> totalinmoney
		{
			get
			{
				return this._totalinmoney;
			}
			set
			{
				if ((this._totalinmoney != value))
				{
					this._totalinmoney = value;
				}
			}
		}
		
		/// <summary>
		/// Stored with the same precision as money values, so fractional quantities up to ten
		/// decimal places are kept.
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
				if ((this._totalqty != value))
				{
					this._totalqty = value;
				}
			}
		}
		
		/// <summary>
		/// Independent of the totals; nothing in this class derives tax from totalmoney or
		/// totalinmoney.
		/// </summary>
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
		/// Nullable int, so a row with NULL here reads back as null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedWord", DbType="Int")]
		public System.Nullable<int> RedWord
		{
			get
			{
				return this._RedWord;
			}
			set
			{
				if ((this._RedWord != value))
				{
					this._RedWord = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_draft", DbType="Bit NOT NULL")]
		public bool draft
		{
			get
			{
				return this._draft;
			}
			set
			{
				if ((this._draft != value))
				{
					this._draft = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(10,0) with NULL allowed; only whole numbers up to ten digits are stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderId", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> OrderId
		{
			get
			{
				return this._OrderId;
			}
			set
			{
				if ((this._OrderId != value))
				{
					this._OrderId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_waybillcode", DbType="VarChar(50)")]
		public string waybillcode
		{
			get
			{
				return this._waybillcode;
			}
			set
			{
				if ((this._waybillcode != value))
				{
					this._waybillcode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsnumber", DbType="Decimal(2,0)")]
		public System.Nullable<decimal> goodsnumber
		{
			get
			{
				return this._goodsnumber;
			}
			set
			{
				if ((this._goodsnumber != value))
				{
					this._goodsnumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packway", DbType="VarChar(20)")]
		public string packway
		{
			get
			{
				return this._packway;
			}
			set
			{
				if ((this._packway != value))
				{
					this._packway = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TEL", DbType="VarChar(60)")]
		public string TEL
		{
			get
			{
				return this._TEL;
			}
			set
			{
				if ((this._TEL != value))
				{
					this._TEL = value;
				}
			}
		}
		
		/// <summary>
		/// Like draft, a NOT NULL Bit that defaults to false on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Uploaded", DbType="Bit NOT NULL")]
		public bool Uploaded
		{
			get
			{
				return this._Uploaded;
			}
			set
			{
				if ((this._Uploaded != value))
				{
					this._Uploaded = value;
				}
			}
		}
		
		/// <summary>
		/// Read-only property: no code outside the mapping can assign it, so a newly constructed
		/// object keeps null here and submits NULL, while loaded rows get their value through the
		/// _OFF_ID storage field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OFF_ID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> OFF_ID
		{
			get
			{
				return this._OFF_ID;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DTypeID", DbType="VarChar(50)")]
		public string DTypeID
		{
			get
			{
				return this._DTypeID;
			}
			set
			{
				if ((this._DTypeID != value))
				{
					this._DTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Decimal(10,0) NOT NULL")]
		public decimal ID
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
		
		/// <summary>
		/// Same single-character nullable mapping as ifcheck, with the same null handling in its
		/// setter.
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
		
		/// <summary>
		/// Three states: true, false, or null for a NULL in the Bit column; callers testing it must
		/// treat null separately from false.
		/// </summary>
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
		
		/// <summary>
		/// The four state columns below share this nullable int mapping; no values or transitions
		/// among them are enforced in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InFactState", DbType="Int")]
		public System.Nullable<int> InFactState
		{
			get
			{
				return this._InFactState;
			}
			set
			{
				if ((this._InFactState != value))
				{
					this._InFactState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InFactRefState", DbType="Int")]
		public System.Nullable<int> InFactRefState
		{
			get
			{
				return this._InFactRefState;
			}
			set
			{
				if ((this._InFactRefState != value))
				{
					this._InFactRefState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactState", DbType="Int")]
		public System.Nullable<int> OutFactState
		{
			get
			{
				return this._OutFactState;
			}
			set
			{
				if ((this._OutFactState != value))
				{
					this._OutFactState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactRefState", DbType="Int")]
		public System.Nullable<int> OutFactRefState
		{
			get
			{
				return this._OutFactRefState;
			}
			set
			{
				if ((this._OutFactRefState != value))
				{
					this._OutFactRefState = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(500), the widest text column in this table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_redreason", DbType="VarChar(500)")]
		public string redreason
		{
			get
			{
				return this._redreason;
			}
			set
			{
				if ((this._redreason != value))
				{
					this._redreason = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Poster", DbType="VarChar(50)")]
		public string Poster
		{
			get
			{
				return this._Poster;
			}
			set
			{
				if ((this._Poster != value))
				{
					this._Poster = value;
				}
			}
		}
		
		/// <summary>
		/// Getter only, like OFF_ID; the value can come in only when a row is loaded through the
		/// _posttime field, and a new object submits NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posttime", DbType="DateTime")]
		public System.Nullable<System.DateTime> posttime
		{
			get
			{
				return this._posttime;
			}
		}
		
		/// <summary>
		/// Same read-only pattern as posttime; the context fills _checkTime from the row.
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
		/// Nullable int with no range limits beyond those of int itself.
		/// </summary>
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
		/// VarChar(50) text column with the same compare-then-assign setter as the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateE", DbType="VarChar(50)")]
		public string UpdateE
		{
			get
			{
				return this._UpdateE;
			}
			set
			{
				if ((this._UpdateE != value))
				{
					this._UpdateE = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
