/*
 * Maps rows of the dbo.STOCKALARM table to plain objects through LINQ to SQL attributes, pairing
 * two text columns with three optional decimal quantities. Each property reads and writes the
 * private field named in its Storage setting, and LINQ to SQL fills those fields directly when it
 * reads rows. No property is marked as a key, and the setters raise no change events.
 */
using System;
using System.Web;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.STOCKALARM")]
	public class STOCKALARM
	{
		
		private string _PTypeId;
		
		private string _KTypeId;
		
		private System.Nullable<decimal> _UpLimitQty;
		
		private System.Nullable<decimal> _DownLimitQty;
		
		private System.Nullable<decimal> _OrderQty;
		
		public STOCKALARM()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeId", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeId", DbType="VarChar(50)")]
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
		/// Decimal(24,10) holds ten digits after the point and up to fourteen before it, and a null
		/// property value maps to a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpLimitQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> UpLimitQty
		{
			get
			{
				return this._UpLimitQty;
			}
			set
			{
				// The lifted inequality treats null against null as equal, and 5.0 against 5.00 as
				// equal too, so in the second case the old value and its scale stay in the field.
				if ((this._UpLimitQty != value))
				{
					this._UpLimitQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DownLimitQty", DbType="Decimal(24,10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderQty", DbType="Decimal(24,10)")]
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
