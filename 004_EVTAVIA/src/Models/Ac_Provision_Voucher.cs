/*
 * Maps each row of dbo.Ac_Provision_Voucher to an object for LINQ to SQL, with one
 * database-generated integer Id and three nullable integer columns. Each column names its private
 * field as Storage, so LINQ to SQL writes those fields directly when loading rows, and the
 * property setters run only when application code assigns a value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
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
		/// IsDbGenerated keeps Id out of the INSERT so the database assigns it. AutoSync.Always
		/// then copies the stored value back into _Id after each insert or update.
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
				// The lifted != on Nullable<int> treats two nulls as equal, so assigning null when
				// the field is already null leaves it untouched.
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
