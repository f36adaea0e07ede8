/*
 * Maps rows of the dbo.PriceTrackConfig table through LINQ to SQL attributes, pairing a name of up
 * to 100 characters with an optional integer value.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
namespace EVTAVIA.Models
{ 
	[Table(Name="dbo.PriceTrackConfig")]
	public class PriceTrackConfig
	{
			
		public PriceTrackConfig()
		{
		}
		
		private string _Name;
		
		private System.Nullable<int> _Value;


        [Column(DbType = "VarChar(100)", Storage = "_Name")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable so a database NULL reads back as null rather than zero.
		/// </summary>
		[Column(DbType="Int", Storage="_Value")]
		public System.Nullable<int> Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this._Value = value;
				}
			}
		}
	}
}
