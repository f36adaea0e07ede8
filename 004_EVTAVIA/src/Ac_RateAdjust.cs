/*
 * Maps rows of dbo.Ac_RateAdjust to objects through LINQ to SQL attributes, one instance per row.
 * Each property reads and writes the private field named in its Storage argument, and LINQ to SQL
 * fills that field directly when it loads rows. No column is marked as primary key or as database
 * generated, so callers supply every value, and each column, the string ones included, may be
 * NULL.
 */
namespace EVTAVIA
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_RateAdjust")]
	public class Ac_RateAdjust
	{
		
		private string _ATypeId;
		
		private System.Nullable<int> _Cid;
		
		private System.Nullable<int> _AscIds;
		
		private System.Nullable<decimal> _FDifference;
		
		private System.Nullable<decimal> _FEndBalance;
		
		private System.Nullable<decimal> _FEndBalanceFor;
		
		private System.Nullable<decimal> _Rate;
		
		private System.Nullable<int> _FPeriod;
		
		private string _FYear;
		
		public Ac_RateAdjust()
		{
		}
		
		/// <summary>
		/// VarChar(50) holds at most 50 characters, so a longer ATypeId does not fit the column
		/// when written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATypeId", DbType="VarChar(50)")]
		public string ATypeId
		{
			get
			{
				return this._ATypeId;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in a different
				// object leaves the field as it is.
				if ((this._ATypeId != value))
				{
					this._ATypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cid", DbType="Int")]
		public System.Nullable<int> Cid
		{
			get
			{
				return this._Cid;
			}
			set
			{
				if ((this._Cid != value))
				{
					this._Cid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AscIds", DbType="Int")]
		public System.Nullable<int> AscIds
		{
			get
			{
				return this._AscIds;
			}
			set
			{
				if ((this._AscIds != value))
				{
					this._AscIds = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it, so 12345.6789012345 is
		/// stored exactly, but fractional digits past the tenth cannot be kept.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FDifference", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FDifference
		{
			get
			{
				return this._FDifference;
			}
			set
			{
				if ((this._FDifference != value))
				{
					this._FDifference = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEndBalance", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FEndBalance
		{
			get
			{
				return this._FEndBalance;
			}
			set
			{
				if ((this._FEndBalance != value))
				{
					this._FEndBalance = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEndBalanceFor", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FEndBalanceFor
		{
			get
			{
				return this._FEndBalanceFor;
			}
			set
			{
				if ((this._FEndBalanceFor != value))
				{
					this._FEndBalanceFor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if ((this._Rate != value))
				{
					this._Rate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FPeriod", DbType="Int")]
		public System.Nullable<int> FPeriod
		{
			get
			{
				return this._FPeriod;
			}
			set
			{
				if ((this._FPeriod != value))
				{
					this._FPeriod = value;
				}
			}
		}
		
		/// <summary>
		/// FYear is text, not a number, and VarChar(10) limits it to 10 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FYear", DbType="VarChar(10)")]
		public string FYear
		{
			get
			{
				return this._FYear;
			}
			set
			{
				if ((this._FYear != value))
				{
					this._FYear = value;
				}
			}
		}
	}
}
