/*
 * Maps dbo.Yapi_PtypeRelation rows, each pairing a Ptypeid string with OnLineID and SkuId numbers
 * under an identity Id. Because Id is the primary key, a DataContext can track these objects and
 * issue updates and deletes keyed on it.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Yapi_PtypeRelation")]
	public class Yapi_PtypeRelation
	{
		
		/// <summary>
		/// Non-nullable int, so a new object holds 0 in Id until it is inserted.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// Ptypeid is VarChar(50) text, so it is compared and matched as a string, not as a number.
		/// </summary>
		private string _Ptypeid;
		
		private System.Nullable<decimal> _OnLineID;
		
		/// <summary>
		/// SkuId, like OnLineID, is a whole number of up to 20 digits, held in a nullable decimal.
		/// </summary>
		private System.Nullable<decimal> _SkuId;

	    public Yapi_PtypeRelation()
		{
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns Id on insert and the value
		/// is read back into the object, so any Id set before insert is ignored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._ID;
			}
			set
			{
                // This guard only skips an equal write, since no change notification is raised.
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
