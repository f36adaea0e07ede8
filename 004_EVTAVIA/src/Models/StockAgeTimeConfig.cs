/*
 * Maps rows of the dbo.StockAgeTimeConfig table to LINQ to SQL objects with two text columns,
 * three nullable integers, a nullable bit, a database-generated identity, a required text column
 * and eleven nullable integer columns named Col and Col0 to Col9. Every property stores to the
 * private field named in its Storage setting, and LINQ to SQL writes that field directly when it
 * reads rows. Each setter assigns only when the new value differs and raises no change events. Any
 * change tracking therefore relies on LINQ to SQL comparing the object against its original copy.
 */
using System;
using System.Web;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
namespace EVTAVIA.Models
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
		
		public StockAgeTimeConfig()
		{
		}
		
		/// <summary>
		/// VarChar(MAX) sets no fixed length limit on this text column or on parID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeID", DbType="VarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parID", DbType="VarChar(MAX)")]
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
		/// The bracketed column name makes the generated SQL treat level as an identifier rather
		/// than a keyword.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[level]", Storage="_level", DbType="Int")]
		public System.Nullable<int> level
		{
			get
			{
				return this._level;
			}
			set
			{
				if ((this._level != value))
				{
					this._level = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sonnum", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_soncount", DbType="Int")]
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
		/// The column name is bracketed because delete is a T-SQL keyword. As a C# property name it
		/// needs no escaping, since delete is not a C# keyword. The nullable bool maps NULL, 0 and
		/// 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[delete]", Storage="_delete", DbType="Bit")]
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
		/// IsDbGenerated on an IDENTITY column means the database assigns this value on insert.
		/// AutoSync.Always makes LINQ to SQL read the value back after every insert and update,
		/// overwriting whatever was set here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Plain int equality applies here. The field stays at 0 until a row is read or an
				// insert returns the generated value.
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, so an insert or update that leaves this
		/// property null is refused by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(MAX) NOT NULL", CanBeNull=false)]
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
		/// Col and Col0 to Col9 share one pattern: nullable int columns where null stands for a
		/// database NULL. Their setters skip the store when the new value equals the old one, so
		/// null equals null while null and 0 differ.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col0", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col1", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col2", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col3", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col4", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col5", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col6", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col7", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col8", DbType="Int")]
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
		
		/// <summary>
		/// This is the last of the eleven Col columns. Adding another needs a new field, a property
		/// whose Storage names that field, and a matching column in the table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col9", DbType="Int")]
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
