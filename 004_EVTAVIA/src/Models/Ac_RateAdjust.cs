/*
 * Maps rows of dbo.Ac_RateAdjust for LINQ to SQL: two string columns, three nullable integers and
 * four nullable decimals, each behind a property whose setter writes its private field only when
 * the value differs. None of the columns is marked IsPrimaryKey, so a DataContext can query these
 * rows but will not insert, update or delete them through SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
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

		/// <summary>
		/// LINQ to SQL calls this parameterless constructor to create an empty object before it
		/// fills the Storage fields from a query row.
		/// </summary>
		public Ac_RateAdjust()
		{
		}
		
		/// <summary>
		/// VarChar(50) holds non-Unicode text of at most 50 characters, and a null string maps to
		/// SQL NULL.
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
		/// Decimal(24,10) keeps ten digits after the point and at most fourteen before it. For
		/// example, 12345678901234.5 fits, but 123456789012345, with fifteen integer digits, does
		/// not. The same limits apply to FEndBalance, FEndBalanceFor and Rate.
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
		/// FYear is stored as text rather than as a number, limited to ten non-Unicode characters.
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
