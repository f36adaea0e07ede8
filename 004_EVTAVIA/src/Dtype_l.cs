/*
 * Maps dbo.dtype_l rows for LINQ to SQL as two required strings and a one-character flag, each
 * property stored in the field named by its Storage setting.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA
{
	[Table(Name="dbo.dtype_l")]
	public class dtype_l
	{
		
		private string _etypeid;
		
		private string _typeid;
		
		private char _flag;
		
		public dtype_l()
		{
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, so null is not a valid value here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		/// char is a value type, so flag is never null, and a new object holds '\0' until it is
		/// set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flag", DbType="Char(1) NOT NULL")]
		public char flag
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
#pragma warning restore 1591
