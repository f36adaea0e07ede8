/*
 * Maps each row of the dbo.Sys_BaseInfoUsing_Tables table to an object through LINQ to SQL
 * attributes, with an identity key and three optional short text columns. The mapping reads and
 * writes the private fields named in Storage directly, so the property setters run only when other
 * code assigns them.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Sys_BaseInfoUsing_Tables")]
	public class Sys_BaseInfoUsing_Tables
	{
		private int _ID;
		
		private string _tblName;
		
		private string _fldName;
		
		private string _basType;
		
		public Sys_BaseInfoUsing_Tables()
		{
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.Always makes LINQ to SQL copy the database-assigned identity
		/// back into _ID after submit, so a new object's ID reads 0 until then.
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
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tblName", DbType="VarChar(50)")]
		public string tblName
		{
			get
			{
				return this._tblName;
			}
			set
			{
				if ((this._tblName != value))
				{
					this._tblName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fldName", DbType="VarChar(50)")]
		public string fldName
		{
			get
			{
				return this._fldName;
			}
			set
			{
				if ((this._fldName != value))
				{
					this._fldName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_basType", DbType="VarChar(50)")]
		public string basType
		{
			get
			{
				return this._basType;
			}
			set
			{
				if ((this._basType != value))
				{
					this._basType = value;
				}
			}
		}
	}
}
