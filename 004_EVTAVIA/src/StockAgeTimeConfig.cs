/*
 * Maps rows of the dbo.StockAgeTimeConfig table for LINQ to SQL as nineteen columns: three
 * VarChar(MAX) strings, a nullable Bit, a database-generated identity ID and fourteen nullable
 * ints. Every getter returns its private field directly. Every setter stores a value only when it
 * differs from the current one, and no change notification is raised. No column is marked
 * IsPrimaryKey, which leaves the type usable for queries but not for inserts, updates or deletes
 * through SubmitChanges.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StockAgeTimeConfig")]
	public class StockAgeTimeConfig
	{
		
		private string _typeID;
		
		private string _parID;
		
		private System.Nullable<int> _level;
		
		private System.Nullable<int> _sonnum;
		
		private System.Nullable<int> _soncount;
		
		private System.Nullable<bool> _delete;
		
		/// <summary>
		/// Filled from the IDENTITY column rather than by callers, _ID stays 0 on a new instance
		/// until a row is loaded into it.
		/// </summary>
		private int _ID;
		
		private string _ETypeID;
		
		private System.Nullable<int> _Col;
		
		private System.Nullable<int> _Col0;
		
		private System.Nullable<int> _Col1;
		
		private System.Nullable<int> _Col2;
		
		private System.Nullable<int> _Col3;
		
		private System.Nullable<int> _Col4;
		
		private System.Nullable<int> _Col5;
		
		private System.Nullable<int> _Col6;
		
		private System.Nullable<int> _Col7;
		
		private System.Nullable<int> _Col8;
		
		private System.Nullable<int> _Col9;
		
		/// <summary>
		/// Leaves every field at its default: strings and nullable values are null, and _ID is
		/// zero.
		/// </summary>
		public StockAgeTimeConfig()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(MAX)", Storage="_typeID")]
		public string typeID
		{
			get
			{
				return this._typeID;
			}
			set
			{
				if ((this._typeID != value))
				{
					this._typeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(MAX)", Storage="_parID")]
		public string parID
		{
			get
			{
				return this._parID;
			}
			set
			{
				if ((this._parID != value))
				{
					this._parID = value;
				}
			}
		}
		
		/// <summary>
		/// The bracketed Name makes LINQ to SQL write the column as [level] in generated SQL,
		/// quoting the identifier instead of deriving it from the property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Name="[level]", Storage="_level")]
		public System.Nullable<int> level
		{
			get
			{
				return this._level;
			}
			set
			{
				// This is a lifted comparison: null != null is false and null != 3 is true. Only a
				// change between two numbers, or to or from null, reaches the assignment.
				if ((this._level != value))
				{
					this._level = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_sonnum")]
		public System.Nullable<int> sonnum
		{
			get
			{
				return this._sonnum;
			}
			set
			{
				if ((this._sonnum != value))
				{
					this._sonnum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_soncount")]
		public System.Nullable<int> soncount
		{
			get
			{
				return this._soncount;
			}
			set
			{
				if ((this._soncount != value))
				{
					this._soncount = value;
				}
			}
		}
		
		/// <summary>
		/// It is quoted the same way as level because DELETE is a T-SQL keyword, so the column must
		/// appear as [delete] for generated SQL to parse.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit", Name="[delete]", Storage="_delete")]
		public System.Nullable<bool> delete
		{
			get
			{
				return this._delete;
			}
			set
			{
				if ((this._delete != value))
				{
					this._delete = value;
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated keeps LINQ to SQL from sending ID in an INSERT. AutoSync.Always tells it
		/// to refresh _ID from the server after any insert or update it carries out.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_ID")]
		public int ID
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
		/// CanBeNull=false records that the column is NOT NULL; the setter itself accepts null and
		/// performs no check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(MAX) NOT NULL", Storage="_ETypeID", CanBeNull=false)]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if ((this._ETypeID != value))
				{
					this._ETypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Col and Col0 through Col9 are eleven nullable Int columns, each bound by Storage to its
		/// same-named field. A database NULL arrives here as null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Col")]
		public System.Nullable<int> Col
		{
			get
			{
				return this._Col;
			}
			set
			{
				if ((this._Col != value))
				{
					this._Col = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Col0")]
		public System.Nullable<int> Col0
		{
			get
			{
				return this._Col0;
			}
			set
			{
				if ((this._Col0 != value))
				{
					this._Col0 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Col1")]
		public System.Nullable<int> Col1
		{
			get
			{
				return this._Col1;
			}
			set
			{
				if ((this._Col1 != value))
				{
					this._Col1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Col2")]
		public System.Nullable<int> Col2
		{
			get
			{
				return this._Col2;
			}
			set
			{
				if ((this._Col2 != value))
				{
					this._Col2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Col3")]
		public System.Nullable<int> Col3
		{
			get
			{
				return this._Col3;
			}
			set
			{
				if ((this._Col3 != value))
				{
					this._Col3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Col4")]
		public System.Nullable<int> Col4
		{
			get
			{
				return this._Col4;
			}
			set
			{
				if ((this._Col4 != value))
				{
					this._Col4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Col5")]
		public System.Nullable<int> Col5
		{
			get
			{
				return this._Col5;
			}
			set
			{
				if ((this._Col5 != value))
				{
					this._Col5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Col6")]
		public System.Nullable<int> Col6
		{
			get
			{
				return this._Col6;
			}
			set
			{
				if ((this._Col6 != value))
				{
					this._Col6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Col7")]
		public System.Nullable<int> Col7
		{
			get
			{
				return this._Col7;
			}
			set
			{
				if ((this._Col7 != value))
				{
					this._Col7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Col8")]
		public System.Nullable<int> Col8
		{
			get
			{
				return this._Col8;
			}
			set
			{
				if ((this._Col8 != value))
				{
					this._Col8 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Col9")]
		public System.Nullable<int> Col9
		{
			get
			{
				return this._Col9;
			}
			set
			{
				if ((this._Col9 != value))
				{
					this._Col9 = value;
				}
			}
		}
	}
}
