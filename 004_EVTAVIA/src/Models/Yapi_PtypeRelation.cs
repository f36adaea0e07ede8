/*
 * Maps each row of dbo.Yapi_PtypeRelation for LINQ to SQL, linking a Ptypeid string to an OnLineID
 * and a SkuId, each a nullable Decimal(20,0). Properties wrap the private fields named in Storage
 * and assign only when the value changes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Yapi_PtypeRelation")]
	public class Yapi_PtypeRelation
	{
		
		private int _ID;
		
		private string _Ptypeid;
		
		private System.Nullable<decimal> _OnLineID;
		
		private System.Nullable<decimal> _SkuId;
		
		public Yapi_PtypeRelation()
		{
		}
		
		/// <summary>
		/// The database assigns ID as an identity, so LINQ to SQL leaves it out of inserts. With
		/// AutoSync.Always, it reads the stored value back into _ID after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="ID", Storage="_ID", DbType="Int NOT NULL IDENTITY", IsDbGenerated=true, AutoSync=AutoSync.Always)]
		public int Id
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ptypeid", DbType="VarChar(50)")]
		public string Ptypeid
		{
			get
			{
				return this._Ptypeid;
			}
			set
			{
				if ((this._Ptypeid != value))
				{
					this._Ptypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnLineID", DbType="Decimal(20,0)")]
		public System.Nullable<decimal> OnLineID
		{
			get
			{
				return this._OnLineID;
			}
			set
			{
				if ((this._OnLineID != value))
				{
					this._OnLineID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SkuId", DbType="Decimal(20,0)")]
		public System.Nullable<decimal> SkuId
		{
			get
			{
				return this._SkuId;
			}
			set
			{
				if ((this._SkuId != value))
				{
					this._SkuId = value;
				}
			}
		}
	}
}
