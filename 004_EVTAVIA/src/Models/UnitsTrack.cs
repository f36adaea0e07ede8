/*
 * Maps dbo.UnitsTrack rows to a LINQ to SQL entity with a generated ID, a required integer
 * BillType, the text columns PtypeId, BtypeId and BillDate, and an optional UnitId.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UnitsTrack")]
	public class UnitsTrack
	{
		
		private int _ID;
		
		private string _PtypeId;
		
		private int _BillType;
		
		private string _BillDate;
		
		private string _BtypeId;
		
		private System.Nullable<int> _UnitId;
		
		public UnitsTrack()
		{
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.Always means SQL Server assigns ID and LINQ to SQL copies
		/// the value back after each insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(50)")]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Non-nullable to match Int NOT NULL, so a new instance carries 0 until it is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Int NOT NULL")]
		public int BillType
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
		
		/// <summary>
		/// Stored as VarChar(50) text, so queries compare it as a string, where "9" sorts after
		/// "10".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="VarChar(50)")]
		public string BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
				if ((this._BillDate != value))
				{
					this._BillDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeId", DbType="VarChar(50)")]
		public string BtypeId
		{
			get
			{
				return this._BtypeId;
			}
			set
			{
				if ((this._BtypeId != value))
				{
					this._BtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Null when the row has no unit value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitId", DbType="Int")]
		public System.Nullable<int> UnitId
		{
			get
			{
				return this._UnitId;
			}
			set
			{
				if ((this._UnitId != value))
				{
					this._UnitId = value;
				}
			}
		}
	}
}
