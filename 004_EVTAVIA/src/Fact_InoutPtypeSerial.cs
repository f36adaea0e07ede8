/*
 * Maps rows of the dbo.Fact_InoutPtypeSerial table to objects through LINQ to SQL attributes, with
 * one private field per column, named by each ColumnAttribute's Storage. Properties with setters
 * write their field only when the new value differs, and they raise no change events. Three
 * date-time columns have getters only: LINQ to SQL fills them through their storage fields when it
 * reads rows, while other code cannot assign them. ID is the identity primary key that the
 * database produces on insert.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Fact_InoutPtypeSerial")]
	public class Fact_InoutPtypeSerial
	{
		
		private string _Serial;
		
		private string _PtypeID;
		
		private string _BillNumberid;

		private string _InKtypeID;
		
		private string _OutKtyeID;

		private string _IfCheck;
		
		private System.Nullable<int> _BillType;
		
		private System.Nullable<System.DateTime> _InKtypeTime;

		private System.Nullable<System.DateTime> _OutKtypeTime;

		private string _User;
		
		private System.Nullable<int> _State;
		
		private decimal _ID;
		
		private System.Nullable<int> _GoodsOrder;
		
		private string _GoodsNumber;
		
		private System.Nullable<int> _LendState;
		
		private System.Nullable<int> _Flag;
		
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<int> _ItemID;
		
		private System.Nullable<bool> _IsCombined;
		
		private string _ProduceDate;

		private string _ValidDate;

		private System.Nullable<System.DateTime> _PostTime;

		/// <summary>
		/// Leaves every field at its default. Strings and nullable columns start as null, and ID
		/// starts at zero until an insert assigns it.
		/// </summary>
		public Fact_InoutPtypeSerial()
		{
		}

		/// <summary>
		/// The mapping declares Serial non-nullable, but the setter does not check for null, so a
		/// value has to be supplied before the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				// For strings, != compares contents, so assigning an equal string held in another
				// instance keeps the existing reference.
				if ((this._Serial != value))
				{
					this._Serial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeID", DbType="VarChar(50)")]
		public string PtypeID
		{
			get
			{
				return this._PtypeID;
			}
			set
			{
				if ((this._PtypeID != value))
				{
					this._PtypeID = value;
				}
			}
		}
		
		/// <summary>
		/// BillNumberid is NOT NULL like Serial, and its setter has the same lack of a null check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string BillNumberid
		{
			get
			{
				return this._BillNumberid;
			}
			set
			{
				if ((this._BillNumberid != value))
				{
					this._BillNumberid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InKtypeID", DbType="VarChar(50)")]
		public string InKtypeID
		{
			get
			{
				return this._InKtypeID;
			}
			set
			{
				if ((this._InKtypeID != value))
				{
					this._InKtypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutKtyeID", DbType="VarChar(50)")]
		public string OutKtyeID
		{
			get
			{
				return this._OutKtyeID;
			}
			set
			{
				if ((this._OutKtyeID != value))
				{
					this._OutKtyeID = value;
				}
			}
		}
		
		/// <summary>
		/// The setter does not cut or reject text longer than the four characters the column
		/// declares; only the database write meets that limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfCheck", DbType="VarChar(4)")]
		public string IfCheck
		{
			get
			{
				return this._IfCheck;
			}
			set
			{
				if ((this._IfCheck != value))
				{
					this._IfCheck = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Int")]
		public System.Nullable<int> BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				// The nullable comparison is lifted. For example, null != 5 is true, so 5 is
				// stored, while null != null is false, so the assignment is skipped.
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
		/// <summary>
		/// InKtypeTime has no setter, so code can only read it. LINQ to SQL uses the Storage name
		/// to write _InKtypeTime directly when materializing a row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InKtypeTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> InKtypeTime
		{
			get
			{
				return this._InKtypeTime;
			}
		}

		/// <summary>
		/// OutKtypeTime is read-only in the same way as InKtypeTime and is loaded through
		/// _OutKtypeTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutKtypeTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> OutKtypeTime
		{
			get
			{
				return this._OutKtypeTime;
			}
		}

		/// <summary>
		/// The column name is bracketed as [User] because USER is a reserved word in T-SQL, and an
		/// unquoted name would not parse in the generated SQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User", DbType="VarChar(256)", Name="[User]")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					this._User = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="Int")]
		public System.Nullable<int> State
		{
			get
			{
				return this._State;
			}
			set
			{
				if ((this._State != value))
				{
					this._State = value;
				}
			}
		}
		
		/// <summary>
		/// The database assigns this identity value. After insert, AutoSync.OnInsert copies the
		/// stored value back into _ID, so anything set before an insert is replaced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Decimal(10,0) NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsOrder", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="VarChar(100)")]
		public string GoodsNumber
		{
			get
			{
				return this._GoodsNumber;
			}
			set
			{
				if ((this._GoodsNumber != value))
				{
					this._GoodsNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LendState", DbType="Int")]
		public System.Nullable<int> LendState
		{
			get
			{
				return this._LendState;
			}
			set
			{
				if ((this._LendState != value))
				{
					this._LendState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Flag", DbType="Int")]
		public System.Nullable<int> Flag
		{
			get
			{
				return this._Flag;
			}
			set
			{
				if ((this._Flag != value))
				{
					this._Flag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
		public System.Nullable<int> CargoID
		{
			get
			{
				return this._CargoID;
			}
			set
			{
				if ((this._CargoID != value))
				{
					this._CargoID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="Int")]
		public System.Nullable<int> ItemID
		{
			get
			{
				return this._ItemID;
			}
			set
			{
				if ((this._ItemID != value))
				{
					this._ItemID = value;
				}
			}
		}

		/// <summary>
		/// IsCombined has three states, because the Bit column can be null. A null value is
		/// therefore distinct from false, and a check for false will not match rows that hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Bit")]
		public System.Nullable<bool> IsCombined
		{
			get
			{
				return this._IsCombined;
			}
			set
			{
				if ((this._IsCombined != value))
				{
					this._IsCombined = value;
				}
			}
		}
		
		/// <summary>
		/// Produce and valid dates are stored as text up to 50 characters. Nothing here parses
		/// them, so any ordering or comparison on them is textual.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDate", DbType="VarChar(50)")]
		public string ProduceDate
		{
			get
			{
				return this._ProduceDate;
			}
			set
			{
				if ((this._ProduceDate != value))
				{
					this._ProduceDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="VarChar(50)")]
		public string ValidDate
		{
			get
			{
				return this._ValidDate;
			}
			set
			{
				if ((this._ValidDate != value))
				{
					this._ValidDate = value;
				}
			}
		}

		/// <summary>
		/// PostTime has a getter only, like the two Ktype times, and is populated through _PostTime
		/// when rows are read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> PostTime
		{
			get
			{
				return this._PostTime;
			}
		}
	}
}
