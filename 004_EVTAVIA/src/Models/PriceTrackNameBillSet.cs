/*
 * Describes one row of dbo.PriceTrackNameBillSet for LINQ to SQL: a table name of up to 100
 * characters plus three optional integer codes. The mapping reads and writes the private fields
 * named in Storage directly, bypassing the setters.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Data; using Newtonsoft.Json;

namespace EVTAVIA.Models
{ 
	[Table(Name="dbo.PriceTrackNameBillSet")]
	public class PriceTrackNameBillSet
	{
		
		public PriceTrackNameBillSet()
		{
		}
		
		private string _TrackTableName;
		
		private System.Nullable<int> _BuySaleType;
		
		private System.Nullable<int> _GetSetType;
		
		private System.Nullable<int> _BillType;

        /// <summary>
        /// The table name is held as plain text; nothing in this class checks that such a table
        /// exists.
        /// </summary>
        [Column(DbType = "VarChar(100)", Storage = "_TrackTableName")]
		public string TrackTableName
		{
			get
			{
				return this._TrackTableName;
			}
			set
			{
				if ((this._TrackTableName != value))
				{
					this._TrackTableName = value;
				}
			}
		}
		
		[Column(DbType="Int", Storage="_BuySaleType")]
		public System.Nullable<int> BuySaleType
		{
			get
			{
				return this._BuySaleType;
			}
			set
			{
				// Nullable comparison is lifted: two nulls count as equal, and null differs from
				// every number, including 0.
				if ((this._BuySaleType != value))
				{
					this._BuySaleType = value;
				}
			}
		}
		
		[Column(DbType="Int", Storage="_GetSetType")]
		public System.Nullable<int> GetSetType
		{
			get
			{
				return this._GetSetType;
			}
			set
			{
				if ((this._GetSetType != value))
				{
					this._GetSetType = value;
				}
			}
		}
		
		[Column(DbType="Int", Storage="_BillType")]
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
