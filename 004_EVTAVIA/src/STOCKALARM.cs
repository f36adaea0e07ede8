/*
 * Maps rows of the dbo.STOCKALARM table for LINQ to SQL: two VarChar(50) text columns and three
 * nullable Decimal(24,10) quantity columns. Each column has a property whose setter writes the
 * private field only when the value differs. No column is marked IsPrimaryKey, so LINQ to SQL can
 * query this type but not insert, update or delete it through SubmitChanges.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.STOCKALARM")]
	public class STOCKALARM
	{
		
		private string _PTypeId;
		
		private string _KTypeId;
		
		private System.Nullable<decimal> _UpLimitQty;
		
		private System.Nullable<decimal> _DownLimitQty;
		
		private System.Nullable<decimal> _OrderQty;
		
		/// <summary>
		/// LINQ to SQL uses this parameterless constructor to materialize rows; it sets nothing, so
		/// all five fields start out null.
		/// </summary>
		public STOCKALARM()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_PTypeId")]
		public string PTypeId
		{
			get
			{
				return this._PTypeId;
			}
			set
			{
				if ((this._PTypeId != value))
				{
					this._PTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_KTypeId")]
		public string KTypeId
		{
			get
			{
				return this._KTypeId;
			}
			set
			{
				if ((this._KTypeId != value))
				{
					this._KTypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps 14 digits before the point and 10 after it, so 12345678901234.5
		/// fits while 100000000000000 needs 15 integer digits and does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_UpLimitQty")]
		public System.Nullable<decimal> UpLimitQty
		{
			get
			{
				return this._UpLimitQty;
			}
			set
			{
				if ((this._UpLimitQty != value))
				{
					this._UpLimitQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_DownLimitQty")]
		public System.Nullable<decimal> DownLimitQty
		{
			get
			{
				return this._DownLimitQty;
			}
			set
			{
				if ((this._DownLimitQty != value))
				{
					this._DownLimitQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_OrderQty")]
		public System.Nullable<decimal> OrderQty
		{
			get
			{
				return this._OrderQty;
			}
			set
			{
				if ((this._OrderQty != value))
				{
					this._OrderQty = value;
				}
			}
		}
	}
}
