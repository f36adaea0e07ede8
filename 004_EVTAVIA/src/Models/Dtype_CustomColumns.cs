/*
 * Maps rows of the dbo.Dtype_CustomColumns table for LINQ to SQL: a database-generated ID, a
 * typeid string of up to 100 characters, and twenty nullable, unbounded text columns named Costom1
 * through Costom20. Each Column attribute names a private field as Storage, so when a DataContext
 * materializes a row it fills the fields directly and skips the setters. The setters store a value
 * only when it differs from the current one. The class raises no change notifications, so that
 * check only avoids a redundant store, and edits to a tracked entity are found by comparing
 * values.
 */
namespace EVTAVIA.Models
{
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.Dtype_CustomColumns")]
	public class Dtype_CustomColumns
	{
		/// <summary>
		/// Backing field for ID; it stays 0 on a new instance until an insert is submitted and the
		/// generated value is synced back.
		/// </summary>
		private long _ID;

		/// <summary>
		/// Nullable in the database because its Column attribute lacks NOT NULL; the column holds
		/// at most 100 characters.
		/// </summary>
		private string _typeid;

		/// <summary>
		/// First of twenty backing fields, _Costom1 to _Costom20, each mapped to a VarChar(MAX)
		/// column that accepts null; every one starts as null on a new instance.
		/// </summary>
		private string _Costom1;

		private string _Costom2;

		private string _Costom3;

		private string _Costom4;

		private string _Costom5;

		private string _Costom6;

		private string _Costom7;

		private string _Costom8;

		private string _Costom9;

		private string _Costom10;

		private string _Costom11;

		private string _Costom12;

		private string _Costom13;

		private string _Costom14;

		private string _Costom15;

		private string _Costom16;

		private string _Costom17;

		private string _Costom18;

		private string _Costom19;

		private string _Costom20;

        /// <summary>
        /// Leaves every field at its default: ID is 0 and all strings are null, so an insert
        /// without further assignments writes NULL into typeid and every custom column.
        /// </summary>
        public Dtype_CustomColumns ()
		{
		}

		/// <summary>
		/// The database assigns ID on insert, and AutoSync.OnInsert reads it back after
		/// insert, so a value set here before saving is replaced.
		/// </summary>
		[Column(IsPrimaryKey=true, IsDbGenerated=true, DbType="BigInt NOT NULL IDENTITY", AutoSync=AutoSync.OnInsert, Storage="_ID")]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
                // Plain inequality is enough here because long is a value type and cannot be null.
                if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}

		[Column(DbType="VarChar(100)", Storage="_typeid")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				// The static object.Equals treats two nulls as equal and compares strings by
				// content, so assigning null over null, or "abc" over an equal "abc", leaves the
				// field untouched.
				if ((Equals(this._typeid, value) == false))
				{
					this._typeid = value;
				}
			}
		}

		/// <summary>
		/// Same pattern as typeid, but mapped to VarChar(MAX), so the column has no declared length
		/// limit; Costom2 through Costom20 repeat this property with only the names changed.
		/// </summary>
		[Column(DbType="VarChar(MAX)", Storage="_Costom1")]
		public string Costom1
		{
			get
			{
				return this._Costom1;
			}
			set
			{
				if ((Equals(this._Costom1, value) == false))
				{
					this._Costom1 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom2")]
		public string Costom2
		{
			get
			{
				return this._Costom2;
			}
			set
			{
				if ((Equals(this._Costom2, value) == false))
				{
					this._Costom2 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom3")]
		public string Costom3
		{
			get
			{
				return this._Costom3;
			}
			set
			{
				if ((Equals(this._Costom3, value) == false))
				{
					this._Costom3 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom4")]
		public string Costom4
		{
			get
			{
				return this._Costom4;
			}
			set
			{
				if ((Equals(this._Costom4, value) == false))
				{
					this._Costom4 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom5")]
		public string Costom5
		{
			get
			{
				return this._Costom5;
			}
			set
			{
				if ((Equals(this._Costom5, value) == false))
				{
					this._Costom5 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom6")]
		public string Costom6
		{
			get
			{
				return this._Costom6;
			}
			set
			{
				if ((Equals(this._Costom6, value) == false))
				{
					this._Costom6 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom7")]
		public string Costom7
		{
			get
			{
				return this._Costom7;
			}
			set
			{
				if ((Equals(this._Costom7, value) == false))
				{
					this._Costom7 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom8")]
		public string Costom8
		{
			get
			{
				return this._Costom8;
			}
			set
			{
				if ((Equals(this._Costom8, value) == false))
				{
					this._Costom8 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom9")]
		public string Costom9
		{
			get
			{
				return this._Costom9;
			}
			set
			{
				if ((Equals(this._Costom9, value) == false))
				{
					this._Costom9 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom10")]
		public string Costom10
		{
			get
			{
				return this._Costom10;
			}
			set
			{
				if ((Equals(this._Costom10, value) == false))
				{
					this._Costom10 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom11")]
		public string Costom11
		{
			get
			{
				return this._Costom11;
			}
			set
			{
				if ((Equals(this._Costom11, value) == false))
				{
					this._Costom11 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom12")]
		public string Costom12
		{
			get
			{
				return this._Costom12;
			}
			set
			{
				if ((Equals(this._Costom12, value) == false))
				{
					this._Costom12 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom13")]
		public string Costom13
		{
			get
			{
				return this._Costom13;
			}
			set
			{
				if ((Equals(this._Costom13, value) == false))
				{
					this._Costom13 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom14")]
		public string Costom14
		{
			get
			{
				return this._Costom14;
			}
			set
			{
				if ((Equals(this._Costom14, value) == false))
				{
					this._Costom14 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom15")]
		public string Costom15
		{
			get
			{
				return this._Costom15;
			}
			set
			{
				if ((Equals(this._Costom15, value) == false))
				{
					this._Costom15 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom16")]
		public string Costom16
		{
			get
			{
				return this._Costom16;
			}
			set
			{
				if ((Equals(this._Costom16, value) == false))
				{
					this._Costom16 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom17")]
		public string Costom17
		{
			get
			{
				return this._Costom17;
			}
			set
			{
				if ((Equals(this._Costom17, value) == false))
				{
					this._Costom17 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom18")]
		public string Costom18
		{
			get
			{
				return this._Costom18;
			}
			set
			{
				if ((Equals(this._Costom18, value) == false))
				{
					this._Costom18 = value;
				}
			}
		}

		[Column(DbType="VarChar(MAX)", Storage="_Costom19")]
		public string Costom19
		{
			get
			{
				return this._Costom19;
			}
			set
			{
				if ((Equals(this._Costom19, value) == false))
				{
					this._Costom19 = value;
				}
			}
		}

		/// <summary>
		/// Last of the twenty custom columns; a twenty-first would need a new backing field, a
		/// property like this one, and a matching column in the table.
		/// </summary>
		[Column(DbType="VarChar(MAX)", Storage="_Costom20")]
		public string Costom20
		{
			get
			{
				return this._Costom20;
			}
			set
			{
				if ((Equals(this._Costom20, value) == false))
				{
					this._Costom20 = value;
				}
			}
		}
	}
}
