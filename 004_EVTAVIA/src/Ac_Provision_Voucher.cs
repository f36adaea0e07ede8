/*
 * Maps rows of dbo.Ac_Provision_Voucher to objects through LINQ to SQL attributes, so a
 * DataContext can query the table and build one instance per row. Id is assigned by the database,
 * and the other three columns are nullable integers, where a null property value stands for NULL
 * in the row.
 */
namespace EVTAVIA
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_Provision_Voucher")]
	public class Ac_Provision_Voucher
	{
		
		private int _Id;
		
		private System.Nullable<int> _SourceId;
		
		private System.Nullable<int> _SourceType;
		
		private System.Nullable<int> _VoucherId;
		
		public Ac_Provision_Voucher()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps the value set here out of inserts, and AutoSync.Always makes LINQ to
		/// SQL read the database value back into _Id after each insert or update.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceId", DbType="Int")]
		public System.Nullable<int> SourceId
		{
			get
			{
				return this._SourceId;
			}
			set
			{
				if ((this._SourceId != value))
				{
					this._SourceId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceType", DbType="Int")]
		public System.Nullable<int> SourceType
		{
			get
			{
				return this._SourceType;
			}
			set
			{
				if ((this._SourceType != value))
				{
					this._SourceType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherId", DbType="Int")]
		public System.Nullable<int> VoucherId
		{
			get
			{
				return this._VoucherId;
			}
			set
			{
				if ((this._VoucherId != value))
				{
					this._VoucherId = value;
				}
			}
		}
	}
}
