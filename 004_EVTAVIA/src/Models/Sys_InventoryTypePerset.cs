/*
 * Maps rows of dbo.Sys_InventoryTypePerset to objects for LINQ to SQL. The mapping reads and
 * writes each of the nine columns straight into the private field named in Storage, so the
 * property setters run only when application code assigns values. Id is generated by the database
 * but carries no IsPrimaryKey flag, so LINQ to SQL can query these rows but will not insert,
 * update or delete them through SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Sys_InventoryTypePerset")]
	public class Sys_InventoryTypePerset
	{
		
		private int _Id;
		
		/// <summary>
		/// Nullable because the Int column allows NULL, so a row without a SubId comes back as null
		/// rather than 0.
		/// </summary>
		private System.Nullable<int> _SubId;
		
		private System.Nullable<int> _InventoryType;
		
		private string _usercode;
		
		private string _fullname;
		
		private string _comment;
		
		private string _Stockfullname;
		
		private string _Incomefullname;
		
		private string _Costfullname;
		
		public Sys_InventoryTypePerset()
		{
		}
		
		/// <summary>
		/// The database fills Id on insert, and AutoSync.Always copies the new value back into _Id
		/// after each submit, replacing whatever was set beforehand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubId", DbType="Int")]
		public System.Nullable<int> SubId
		{
			get
			{
				return this._SubId;
			}
			set
			{
				// This is a lifted comparison on Nullable<int>. Going from null to 3 evaluates
				// null != 3 as true, so the field changes, while assigning null when the field is
				// already null is skipped.
				if ((this._SubId != value))
				{
					this._SubId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="Int")]
		public System.Nullable<int> InventoryType
		{
			get
			{
				return this._InventoryType;
			}
			set
			{
				if ((this._InventoryType != value))
				{
					this._InventoryType = value;
				}
			}
		}
		
		/// <summary>
		/// The 200-character limit exists only in the column definition, and nothing here checks
		/// string length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usercode", DbType="VarChar(200)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fullname", DbType="VarChar(200)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(200)")]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if ((this._comment != value))
				{
					this._comment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stockfullname", DbType="VarChar(200)")]
		public string Stockfullname
		{
			get
			{
				return this._Stockfullname;
			}
			set
			{
				if ((this._Stockfullname != value))
				{
					this._Stockfullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Incomefullname", DbType="VarChar(200)")]
		public string Incomefullname
		{
			get
			{
				return this._Incomefullname;
			}
			set
			{
				if ((this._Incomefullname != value))
				{
					this._Incomefullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costfullname", DbType="VarChar(200)")]
		public string Costfullname
		{
			get
			{
				return this._Costfullname;
			}
			set
			{
				if ((this._Costfullname != value))
				{
					this._Costfullname = value;
				}
			}
		}
	}
}
