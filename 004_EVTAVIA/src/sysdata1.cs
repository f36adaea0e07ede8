/*
 * Maps rows of dbo.sysdata1 through LINQ to SQL with the same four columns as sysdata, except that
 * SubNo is limited to four digits; each property is backed by the field named in Storage.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysdata1")]
	public class sysdata1
	{
		
		private decimal _SubNo;
		
		private string _SubName;
		
		private string _SubValue;
		
		private string _SubComment;
		
		public sysdata1()
		{
		}
		
		/// <summary>
		/// Decimal(4,0) allows whole numbers from -9999 to 9999; a value such as 10000 fits the C#
		/// decimal but not the column, and this setter does not check it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubNo", DbType="Decimal(4,0) NOT NULL")]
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
		/// As a NOT NULL column with CanBeNull=false, SubValue needs a non-null string before the
		/// row is inserted.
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
