/*
 * Maps each row of the dbo.LocalIndex table to one object for LINQ to SQL, through the Table and
 * Column attributes. Each public property stands for one column, and its Storage value names the
 * private field that holds the data. When LINQ to SQL loads a row it writes straight into those
 * fields and skips the setters. The class keeps no shared state or logic of its own, and it raises
 * no change events. Nullable columns such as TotalQty, BID and Period use nullable value types,
 * while NOT NULL columns use plain value types.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
namespace EVTAVIA
{
	/// <summary>
	/// LINQ to SQL uses this name to build its queries, so it must match the real schema and table
	/// name.
	/// </summary>
	[Table(Name = "dbo.LocalIndex")]
	public class LocalIndex
	{
		public LocalIndex()
		{
		}
		/// <summary>
		/// Each Storage value in the Column attributes names one of these fields as a string. LINQ
		/// to SQL finds them by reflection when it loads rows, so a renamed field breaks the
		/// mapping at runtime rather than at compile time.
		/// </summary>
		private decimal _BillNumberID;
		private decimal _BillType;
		private string _BillCode;
		private DateTime _BillDate;
		private string _KTypeID;
		private string _ETypeID;
		private string _IfCheck;
		private decimal? _TotalQty;
		private decimal? _BID;
		private string _BCode;
		private short? _Period;
		private string _Comment;
		private string _Explain;
		private int _RedWord;
		private bool _Draft;
		private string _Assessor;
		private string _ETypeID1;
		private string _EtypeID2;
		/// <summary>
		/// IsDbGenerated makes the database assign this identity value on insert. AutoSync.Always
		/// then reads the value back into the object after each insert or update, so any value set
		/// before saving is replaced.
		/// </summary>
		[Column(Storage = "_BillNumberID", DbType = "Decimal(18,0) NOT NULL IDENTITY", IsDbGenerated = true, AutoSync = AutoSync.Always)]
		public decimal BillNumberID
		{
			get
			{
				return this._BillNumberID;
			}
			set
			{
				// Every setter in this class uses this guard: it assigns only when the new value
				// differs. Since nothing else happens in the setter, the guard only skips a
				// redundant write.
				if (this._BillNumberID != value)
				{
					this._BillNumberID = value;
				}
			}
		}
		/// <summary>
		/// Decimal(4,0) holds whole numbers with at most four digits, from -9999 to 9999, even
		/// though the C# type is decimal.
		/// </summary>
		[Column(Storage = "_BillType", DbType = "Decimal(4,0) NOT NULL")]
		public decimal BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if (this._BillType != value)
				{
					this._BillType = value;
				}
			}
		}
		/// <summary>
		/// CanBeNull = false tells LINQ to SQL that this column can't hold null. The setter itself
		/// still accepts null.
		/// </summary>
		[Column(Storage = "_BillCode", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
		public string BillCode
		{
			get
			{
				return this._BillCode;
			}
			set
			{
				if (this._BillCode != value)
				{
					this._BillCode = value;
				}
			}
		}
		[Column(Storage = "_BillDate", DbType = "DateTime NOT NULL")]
		public DateTime BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
				if (this._BillDate != value)
				{
					this._BillDate = value;
				}
			}
		}
		[Column(Storage = "_KTypeID", DbType = "VarChar(50)")]
		public string KTypeID
		{
			get
			{
				return this._KTypeID;
			}
			set
			{
				if (this._KTypeID != value)
				{
					this._KTypeID = value;
				}
			}
		}
		[Column(Storage = "_ETypeID", DbType = "VarChar(50)")]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if (this._ETypeID != value)
				{
					this._ETypeID = value;
				}
			}
		}
		[Column(Storage = "_IfCheck", DbType = "VarChar(25)")]
		public string IfCheck
		{
			get
			{
				return this._IfCheck;
			}
			set
			{
				if (this._IfCheck != value)
				{
					this._IfCheck = value;
				}
			}
		}
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it, so a value such as
		/// 12345678901234.5 fits but one with 15 integer digits does not.
		/// </summary>
		[Column(Storage = "_TotalQty", DbType = "Decimal(24,10)")]
		public decimal? TotalQty
		{
			get
			{
				return this._TotalQty;
			}
			set
			{
				// With nullable decimals, the lifted != treats two nulls as equal and null versus
				// 0 as different, so clearing the value to null does assign.
				if (this._TotalQty != value)
				{
					this._TotalQty = value;
				}
			}
		}
		[Column(Storage = "_BID", DbType = "Decimal(10,0)")]
		public decimal? BID
		{
			get
			{
				return this._BID;
			}
			set
			{
				if (this._BID != value)
				{
					this._BID = value;
				}
			}
		}
		[Column(Storage = "_BCode", DbType = "VarChar(25)")]
		public string BCode
		{
			get
			{
				return this._BCode;
			}
			set
			{
				if (this._BCode != value)
				{
					this._BCode = value;
				}
			}
		}
		/// <summary>
		/// SmallInt maps to short?, which holds -32768 to 32767, and null stands for a database
		/// NULL.
		/// </summary>
		[Column(Storage = "_Period", DbType = "SmallInt")]
		public short? Period
		{
			get
			{
				return this._Period;
			}
			set
			{
				if (this._Period != value)
				{
					this._Period = value;
				}
			}
		}
		[Column(Storage = "_Comment", DbType = "VarChar(256)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if (this._Comment != value)
				{
					this._Comment = value;
				}
			}
		}
		[Column(Storage = "_Explain", DbType = "VarChar(256)")]
		public string Explain
		{
			get
			{
				return this._Explain;
			}
			set
			{
				if (this._Explain != value)
				{
					this._Explain = value;
				}
			}
		}
		/// <summary>
		/// Int and Bit NOT NULL columns map to non-nullable int and bool, so a new object holds 0
		/// and false until they are set.
		/// </summary>
		[Column(Storage = "_RedWord", DbType = "Int NOT NULL")]
		public int RedWord
		{
			get
			{
				return this._RedWord;
			}
			set
			{
				if (this._RedWord != value)
				{
					this._RedWord = value;
				}
			}
		}
		[Column(Storage = "_Draft", DbType = "Bit NOT NULL")]
		public bool Draft
		{
			get
			{
				return this._Draft;
			}
			set
			{
				if (this._Draft != value)
				{
					this._Draft = value;
				}
			}
		}
		[Column(Storage = "_Assessor", DbType = "VarChar(50)")]
		public string Assessor
		{
			get
			{
				return this._Assessor;
			}
			set
			{
				if (this._Assessor != value)
				{
					this._Assessor = value;
				}
			}
		}
		[Column(Storage = "_ETypeID1", DbType = "VarChar(50)")]
		public string ETypeID1
		{
			get
			{
				return this._ETypeID1;
			}
			set
			{
				if (this._ETypeID1 != value)
				{
					this._ETypeID1 = value;
				}
			}
		}
		/// <summary>
		/// The property, the field and the Storage value are all spelled EtypeID2, while the field
		/// above is ETypeID1. Storage must match the field name character for character.
		/// </summary>
		[Column(Storage = "_EtypeID2", DbType = "VarChar(50)")]
		public string EtypeID2
		{
			get
			{
				return this._EtypeID2;
			}
			set
			{
				if (this._EtypeID2 != value)
				{
					this._EtypeID2 = value;
				}
			}
		}
	}
}
