/*
 * Maps dbo.sysdata rows to objects for LINQ to SQL, with each property backed by the private field
 * named in Storage. No primary key is declared, so rows can be queried but not changed through
 * SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	[Table(Name="dbo.sysdata")]
	public class sysdata
	{
		public sysdata()
		{
		}
		
		private decimal _SubNo;
		
		private string _SubName;
		
		private string _SubValue;
		
		private string _SubComment;
		
		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to ten digits, so SubNo never carries a fraction
		/// from the database.
		/// </summary>
		[Column(DbType="Decimal(10,0) NOT NULL", Storage="_SubNo")]
		public decimal SubNo
		{
			get
			{
				return this._SubNo;
			}
			set
			{
				if ((this._SubNo != value))
				{
					this._SubNo = value;
				}
			}
		}
		
		[Column(DbType="VarChar(30)", Storage="_SubName")]
		public string SubName
		{
			get
			{
				return this._SubName;
			}
			set
			{
				if ((this._SubName != value))
				{
					this._SubName = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that SubValue is required and never NULL.
		/// </summary>
		[Column(DbType="VarChar(5000) NOT NULL", Storage="_SubValue", CanBeNull=false)]
		public string SubValue
		{
			get
			{
				return this._SubValue;
			}
			set
			{
				if ((this._SubValue != value))
				{
					this._SubValue = value;
				}
			}
		}
		
		[Column(DbType="VarChar(30)", Storage="_SubComment")]
		public string SubComment
		{
			get
			{
				return this._SubComment;
			}
			set
			{
				if ((this._SubComment != value))
				{
					this._SubComment = value;
				}
			}
		}
	}
}
