/*
 * Maps dbo.PriceTypeConfig rows through LINQ to SQL, each giving a price type name of up to 30
 * characters, an integer enable flag and an integer priority, all three optional.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
namespace EVTAVIA.Models
{ 
	[Table(Name="dbo.PriceTypeConfig")]
	public class PriceTypeConfig
	{
			
		public PriceTypeConfig()
		{
		}
		
		private string _PriceType;
		
		private System.Nullable<int> _IsEnable;
		
		private System.Nullable<int> _PRIORITY;

        [Column(DbType = "VarChar(30)", Storage = "_PriceType")]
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
		
		/// <summary>
		/// The flag is mapped as a nullable Int rather than a bit, so a missing value reads as
		/// null, not false.
		/// </summary>
		[Column(DbType="Int", Storage="_IsEnable")]
		public System.Nullable<int> IsEnable
		{
			get
			{
				return this._IsEnable;
			}
			set
			{
				if ((this._IsEnable != value))
				{
					this._IsEnable = value;
				}
			}
		}
		
		[Column(DbType="Int", Storage="_PRIORITY")]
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
