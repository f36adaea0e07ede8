/*
 * Maps dbo.sysmovedata rows to objects for LINQ to SQL, with each property backed by the private
 * field named in Storage. No primary key is declared, so rows can be queried but not changed
 * through SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	[Table(Name="dbo.sysmovedata")]
	public class sysmovedata
	{
		public sysmovedata()
		{
		}
		
		private string _typeid;
		
		private string _newparid;
		
		private int _flag;
		
		private System.DateTime _happendate;
		
		[Column(DbType="VarChar(50)", Storage="_typeid")]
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
		
		[Column(DbType="VarChar(25) NOT NULL", Storage="_newparid", CanBeNull=false)]
		public string newparid
		{
			get
			{
				return this._newparid;
			}
			set
			{
				if ((this._newparid != value))
				{
					this._newparid = value;
				}
			}
		}
		
		[Column(DbType="Int NOT NULL", Storage="_flag")]
		public int flag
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
		
		/// <summary>
		/// An unset happendate holds DateTime.MinValue, which lies outside the range SQL Server's
		/// datetime type accepts, so the property must be assigned before a row is written.
		/// </summary>
		[Column(DbType="DateTime NOT NULL", Storage="_happendate")]
		public System.DateTime happendate
		{
			get
			{
				return this._happendate;
			}
			set
			{
				if ((this._happendate != value))
				{
					this._happendate = value;
				}
			}
		}
	}
}
