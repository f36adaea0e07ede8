/*
 * Maps rows of dbo.PriceTypeConfig to LINQ to SQL objects holding a price type name, an optional
 * integer enable flag and an optional priority. Each property wraps its field and skips
 * assignments equal to the stored value.
 */
namespace EVTAVIA
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PriceTypeConfig")]
	public class PriceTypeConfig
	{
		private string _PriceType;
		
		private System.Nullable<int> _IsEnable;
		
		private System.Nullable<int> _PRIORITY;
		public PriceTypeConfig()
		{
		}
		
		/// <summary>
		/// The column is declared VarChar(30), a shorter limit than the name columns of the other
		/// mapped tables.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceType", DbType="VarChar(30)")]
		public string PriceType
		{
			get
			{
				return this._PriceType;
			}
			set
			{
				if ((this._PriceType != value))
				{
					this._PriceType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsEnable", DbType="Int")]
		public System.Nullable<int> IsEnable
		{
			get
			{
				return this._IsEnable;
			}
			set
			{
				// Null compared with null is equal here, while null compared with 0 is unequal, so
				// the null is stored.
				if ((this._IsEnable != value))
				{
					this._IsEnable = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRIORITY", DbType="Int")]
		public System.Nullable<int> PRIORITY
		{
			get
			{
				return this._PRIORITY;
			}
			set
			{
				if ((this._PRIORITY != value))
				{
					this._PRIORITY = value;
				}
			}
		}
	}
}
