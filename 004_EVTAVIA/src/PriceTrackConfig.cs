/*
 * Maps rows of dbo.PriceTrackConfig to LINQ to SQL objects that pair a name with an optional
 * integer; the mapper fills the private fields through Storage, bypassing the setters.
 */
namespace EVTAVIA
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PriceTrackConfig")]
	public class PriceTrackConfig
	{
		private string _Name;
		
		private System.Nullable<int> _Value;
		public PriceTrackConfig()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="Int")]
		public System.Nullable<int> Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				// A lifted nullable comparison, so assigning null over null counts as no change.
				if ((this._Value != value))
				{
					this._Value = value;
				}
			}
		}
	}
}
