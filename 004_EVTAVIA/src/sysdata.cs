/*
 * Maps rows of dbo.sysdata to objects through LINQ to SQL: a whole-number column, a name, a long
 * value text and a comment, each backed by the private field given in Storage.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysdata")]
	public class sysdata
	{
		
		private decimal _SubNo;
		
		private string _SubName;
		
		private string _SubValue;
		
		private string _SubComment;
		
		public sysdata()
		{
		}
		
		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to ten digits, for example 9999999999; this
		/// setter checks neither the digit count nor the scale.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubNo", DbType="Decimal(10,0) NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubName", DbType="VarChar(30)")]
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
		/// The column is NOT NULL and mapped with CanBeNull=false, so a row cannot be stored while
		/// SubValue is null; set it before inserting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubValue", DbType="VarChar(5000) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubComment", DbType="VarChar(30)")]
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
