/*
 * Maps rows of the dbo.Dtype_CustomColumns table to objects for LINQ to SQL: a database-generated
 * long identity key, a nullable typeid string of up to 100 characters, and twenty nullable
 * VarChar(MAX) text columns numbered 1 to 20. Each property reads and writes a private backing
 * field named by the Storage setting of its Column attribute, and LINQ to SQL fills and reads
 * those fields directly when it loads or saves rows. The class raises no change notifications, so
 * pending updates are found when SubmitChanges compares current field values with the values that
 * were loaded.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA
{
	/// <summary>
	/// Queries and inserts through a DataContext use this table name, so renaming the class does
	/// not change the SQL target.
	/// </summary>
	[Table(Name="dbo.Dtype_CustomColumns")]
	public class Dtype_CustomColumns
	{
		
		/// <summary>
		/// Backing field for ID, which is 0 on a new object until an insert is submitted and the
		/// generated identity is read back.
		/// </summary>
		private long _ID;
		
		/// <summary>
		/// Backing field for typeid, whose column allows null; string length is not checked here,
		/// only by the VarChar(100) column.
		/// </summary>
		private string _typeid;
		
		/// <summary>
		/// The twenty custom backing fields all follow one pattern: each is null until it is set or
		/// loaded, and no length check is made on the client.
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
		/// LINQ to SQL needs this parameterless constructor to build objects from query results.
		/// All fields keep their defaults: ID is 0 and every string is null.
		/// </summary>
		public Dtype_CustomColumns()
		{
		}
		
		/// <summary>
		/// The database assigns this identity on insert. AutoSync.OnInsert makes LINQ to SQL read it
		/// back after each insert, so any value set here before an insert is replaced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigns only when the value differs, so setting 5 on an object that already
				// holds 5 does nothing.
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		/// <summary>
		/// This mapping has no CanBeNull=false, so LINQ to SQL accepts null for typeid and writes
		/// it as a database null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(100)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				// string != compares contents ordinally, so "A" replaces "a". An equal string
				// leaves the stored reference as it is, and "" replaces null because the two count
				// as different.
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		/// <summary>
		/// Costom1 through Costom20 share this mapping. VarChar(MAX) stores non-Unicode text, so
		/// characters outside the database code page may not round-trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom1", DbType="VarChar(MAX)")]
		public string Costom1
		{
			get
			{
				return this._Costom1;
			}
			set
			{
				if ((this._Costom1 != value))
				{
					this._Costom1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom2", DbType="VarChar(MAX)")]
		public string Costom2
		{
			get
			{
				return this._Costom2;
			}
			set
			{
				if ((this._Costom2 != value))
				{
					this._Costom2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom3", DbType="VarChar(MAX)")]
		public string Costom3
		{
			get
			{
				return this._Costom3;
			}
			set
			{
				if ((this._Costom3 != value))
				{
					this._Costom3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom4", DbType="VarChar(MAX)")]
		public string Costom4
		{
			get
			{
				return this._Costom4;
			}
			set
			{
				if ((this._Costom4 != value))
				{
					this._Costom4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom5", DbType="VarChar(MAX)")]
		public string Costom5
		{
			get
			{
				return this._Costom5;
			}
			set
			{
				if ((this._Costom5 != value))
				{
					this._Costom5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom6", DbType="VarChar(MAX)")]
		public string Costom6
		{
			get
			{
				return this._Costom6;
			}
			set
			{
				if ((this._Costom6 != value))
				{
					this._Costom6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom7", DbType="VarChar(MAX)")]
		public string Costom7
		{
			get
			{
				return this._Costom7;
			}
			set
			{
				if ((this._Costom7 != value))
				{
					this._Costom7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom8", DbType="VarChar(MAX)")]
		public string Costom8
		{
			get
			{
				return this._Costom8;
			}
			set
			{
				if ((this._Costom8 != value))
				{
					this._Costom8 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom9", DbType="VarChar(MAX)")]
		public string Costom9
		{
			get
			{
				return this._Costom9;
			}
			set
			{
				if ((this._Costom9 != value))
				{
					this._Costom9 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom10", DbType="VarChar(MAX)")]
		public string Costom10
		{
			get
			{
				return this._Costom10;
			}
			set
			{
				if ((this._Costom10 != value))
				{
					this._Costom10 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom11", DbType="VarChar(MAX)")]
		public string Costom11
		{
			get
			{
				return this._Costom11;
			}
			set
			{
				if ((this._Costom11 != value))
				{
					this._Costom11 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom12", DbType="VarChar(MAX)")]
		public string Costom12
		{
			get
			{
				return this._Costom12;
			}
			set
			{
				if ((this._Costom12 != value))
				{
					this._Costom12 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom13", DbType="VarChar(MAX)")]
		public string Costom13
		{
			get
			{
				return this._Costom13;
			}
			set
			{
				if ((this._Costom13 != value))
				{
					this._Costom13 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom14", DbType="VarChar(MAX)")]
		public string Costom14
		{
			get
			{
				return this._Costom14;
			}
			set
			{
				if ((this._Costom14 != value))
				{
					this._Costom14 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom15", DbType="VarChar(MAX)")]
		public string Costom15
		{
			get
			{
				return this._Costom15;
			}
			set
			{
				if ((this._Costom15 != value))
				{
					this._Costom15 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom16", DbType="VarChar(MAX)")]
		public string Costom16
		{
			get
			{
				return this._Costom16;
			}
			set
			{
				if ((this._Costom16 != value))
				{
					this._Costom16 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom17", DbType="VarChar(MAX)")]
		public string Costom17
		{
			get
			{
				return this._Costom17;
			}
			set
			{
				if ((this._Costom17 != value))
				{
					this._Costom17 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom18", DbType="VarChar(MAX)")]
		public string Costom18
		{
			get
			{
				return this._Costom18;
			}
			set
			{
				if ((this._Costom18 != value))
				{
					this._Costom18 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom19", DbType="VarChar(MAX)")]
		public string Costom19
		{
			get
			{
				return this._Costom19;
			}
			set
			{
				if ((this._Costom19 != value))
				{
					this._Costom19 = value;
				}
			}
		}
		
		/// <summary>
		/// Adding a twenty-first custom column would need a new field, a property mapped with the
		/// same Storage pattern, and a matching column in the table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom20", DbType="VarChar(MAX)")]
		public string Costom20
		{
			get
			{
				return this._Costom20;
			}
			set
			{
				if ((this._Costom20 != value))
				{
					this._Costom20 = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
