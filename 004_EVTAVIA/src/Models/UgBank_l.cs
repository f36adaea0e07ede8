/*
 * Maps seven SQL Server tables (dbo.UgBank_l, UgBtype_l, UgDType_L, UgEType_L, UgKType_L,
 * UgPType_L and UgSType_L) to LINQ to SQL entity classes that share one three-column layout: a
 * nullable int etypeid, a VarChar(50) typeid and a nullable one-character flag. Each class keeps
 * one private backing field per column. The Storage names in the ColumnAttribute let LINQ to SQL
 * write those fields directly when it materializes query rows, so the property setters run only
 * when application code assigns values. The classes share no state and raise no change
 * notifications.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UgBank_l")]
	public class UgBank_l
	{
		
		/// <summary>
		/// Nullable because the Int column allows NULL, so a row without a value reads back as null
		/// rather than 0.
		/// </summary>
		private System.Nullable<int> _etypeid;
		
		/// <summary>
		/// Null when the column is NULL; nothing here enforces the 50-character limit, which
		/// belongs to the column.
		/// </summary>
		private string _typeid;
		
		/// <summary>
		/// Read from a Char(1) column as a single char; a NULL column gives null rather than '\0'.
		/// </summary>
		private System.Nullable<char> _flag;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create an instance before it fills
		/// the fields from a row.
		/// </summary>
		public UgBank_l()
		{
		}
		
		/// <summary>
		/// With no Name given, the column name is taken from the property, so this binds to the
		/// etypeid column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="Int")]
		public System.Nullable<int> etypeid
		{
			get
			{
				return this._etypeid;
			}
			set
			{
				// The comparison is lifted over Nullable: null against 5 counts as different and
				// null against null as equal, so assigning the value already held leaves the field
				// untouched.
				if ((this._etypeid != value))
				{
					this._etypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(50)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				// String != compares contents, so assigning an equal string built elsewhere keeps
				// the instance already stored.
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		/// <summary>
		/// Name="flag" binds the capitalized Flag property to the column named flag rather than one
		/// named after the property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="flag", Storage="_flag", DbType="Char(1)")]
		public System.Nullable<char> Flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				// Char equality is case-sensitive, so replacing 'A' with 'a' counts as a change
				// and is stored.
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Same shape as UgBank_l but bound to dbo.UgBtype_l; the two types are unrelated in C#, so
	/// moving a row from one to the other means copying each property.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UgBtype_l")]
	public class UgBtype_l
	{
		
		private System.Nullable<int> _etypeid;
		
		private string _typeid;
		
		private System.Nullable<char> _flag;
		
		public UgBtype_l()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="Int")]
		public System.Nullable<int> etypeid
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(50)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="flag", Storage="_flag", DbType="Char(1)")]
		public System.Nullable<char> Flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Bound to dbo.UgDType_L; no association is declared between this and the sibling classes, so
	/// any join must be written out in the query.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UgDType_L")]
	public class UgDType_L
	{
		
		private System.Nullable<int> _etypeid;
		
		private string _typeid;
		
		private System.Nullable<char> _flag;
		
		public UgDType_L()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="Int")]
		public System.Nullable<int> etypeid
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(50)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="flag", Storage="_flag", DbType="Char(1)")]
		public System.Nullable<char> Flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Bound to dbo.UgEType_L with the same etypeid, typeid and Flag mapping.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UgEType_L")]
	public class UgEType_L
	{
		
		private System.Nullable<int> _etypeid;
		
		private string _typeid;
		
		private System.Nullable<char> _flag;
		
		public UgEType_L()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="Int")]
		public System.Nullable<int> etypeid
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(50)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="flag", Storage="_flag", DbType="Char(1)")]
		public System.Nullable<char> Flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Bound to dbo.UgKType_L; a change to the shared column layout has to be repeated in every
	/// sibling class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UgKType_L")]
	public class UgKType_L
	{
		
		private System.Nullable<int> _etypeid;
		
		private string _typeid;
		
		private System.Nullable<char> _flag;
		
		public UgKType_L()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="Int")]
		public System.Nullable<int> etypeid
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(50)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="flag", Storage="_flag", DbType="Char(1)")]
		public System.Nullable<char> Flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Bound to dbo.UgPType_L with the same three columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UgPType_L")]
	public class UgPType_L
	{
		
		private System.Nullable<int> _etypeid;
		
		private string _typeid;
		
		private System.Nullable<char> _flag;
		
		public UgPType_L()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="Int")]
		public System.Nullable<int> etypeid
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(50)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="flag", Storage="_flag", DbType="Char(1)")]
		public System.Nullable<char> Flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Bound to dbo.UgSType_L, the last table mapped with this layout.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UgSType_L")]
	public class UgSType_L
	{
		
		private System.Nullable<int> _etypeid;
		
		private string _typeid;
		
		private System.Nullable<char> _flag;
		
		public UgSType_L()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="Int")]
		public System.Nullable<int> etypeid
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(50)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		/// <summary>
		/// As in the other classes, Name="flag" keeps the property name Flag separate from the
		/// column name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="flag", Storage="_flag", DbType="Char(1)")]
		public System.Nullable<char> Flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
	}
}
