/*
 * Maps rows of dbo.PriceTrackNameBillSet to LINQ to SQL objects that pair a track table name with
 * three optional integer codes. Each property is a plain field wrapper. When rows are read, the
 * mapper writes the private fields named in Storage directly, so setter logic runs only for code
 * that assigns the properties.
 */
namespace EVTAVIA
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PriceTrackNameBillSet")]
	public class PriceTrackNameBillSet
	{
		private string _TrackTableName;
		
		private System.Nullable<int> _BuySaleType;
		
		private System.Nullable<int> _GetSetType;
		
		private System.Nullable<int> _BillType;
		public PriceTrackNameBillSet()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrackTableName", DbType="VarChar(100)")]
		public string TrackTableName
		{
			get
			{
				return this._TrackTableName;
			}
			set
			{
				// String != compares contents, so assigning an equal but separate string instance
				// keeps the stored reference.
				if ((this._TrackTableName != value))
				{
					this._TrackTableName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuySaleType", DbType="Int")]
		public System.Nullable<int> BuySaleType
		{
			get
			{
				return this._BuySaleType;
			}
			set
			{
				if ((this._BuySaleType != value))
				{
					this._BuySaleType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GetSetType", DbType="Int")]
		public System.Nullable<int> GetSetType
		{
			get
			{
				return this._GetSetType;
			}
			set
			{
				// Setting null when the field is already null compares equal and is skipped.
				if ((this._GetSetType != value))
				{
					this._GetSetType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Int")]
		public System.Nullable<int> BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
	}
}
