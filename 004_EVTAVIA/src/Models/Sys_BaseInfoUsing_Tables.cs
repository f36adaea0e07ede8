/*
 * Maps rows of dbo.Sys_BaseInfoUsing_Tables to objects for LINQ to SQL, with each property backed
 * by the private field named in its Storage setting. No member is flagged IsPrimaryKey, so LINQ to
 * SQL can query these rows but will not insert, update or delete them through SubmitChanges.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	[Table(Name="dbo.Sys_BaseInfoUsing_Tables")]
	public class Sys_BaseInfoUsing_Tables
	{
		public Sys_BaseInfoUsing_Tables()
		{
		}
		
		private int _ID;
		
		private string _tblName;
		
		private string _fldName;
		
		private string _basType;
		
		/// <summary>
		/// The database assigns ID on insert, and AutoSync.Always copies the new value back into
		/// _ID after each submit.
		/// </summary>
		[Column(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_ID")]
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
		
		[Column(DbType="VarChar(50)", Storage="_tblName")]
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
		
		[Column(DbType="VarChar(50)", Storage="_fldName")]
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
		
		[Column(DbType="VarChar(50)", Storage="_basType")]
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
