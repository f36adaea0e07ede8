/*
 * Maps one row of dbo.OrderFiledSchemeDetail to an object for LINQ to SQL, holding a SchemeId, an
 * OrderFiled string, an OrderBy string and an integer OrderID. Each setter writes its backing
 * field only when the new value differs from the stored one.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Because each Column names a Storage field, LINQ to SQL sets those fields directly when it
	/// loads rows, so the setter checks run only when code assigns values.
	/// </summary>
	[Table(Name = "dbo.OrderFiledSchemeDetail")]
	public class OrderFiledSchemeDetail
	{
		private int _nId;

		private int _SchemeId;

		private string _OrderFiled;

		private string _OrderBy;

		private int _OrderID;

		public OrderFiledSchemeDetail()
		{
		}

		/// <summary>
		/// The database assigns this identity value; AutoSync.OnInsert reads it back after each
		/// insert.
		/// </summary>
		[Column(Name = "nId", IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.OnInsert, Storage = "_nId")]
		public int Id
		{
			get
			{
				return this._nId;
			}
			set
			{
				if (this._nId != value)
				{
					this._nId = value;
				}
			}
		}

		[Column(DbType = "Int NOT NULL", Storage = "_SchemeId")]
		public int SchemeId
		{
			get
			{
				return this._SchemeId;
			}
			set
			{
				if (this._SchemeId != value)
				{
					this._SchemeId = value;
				}
			}
		}

		/// <summary>
		/// The column is VarChar(50) NOT NULL, so the value must be non-null and at most 50
		/// characters.
		/// </summary>
		[Column(DbType = "VarChar(50) NOT NULL", Storage = "_OrderFiled", CanBeNull = false)]
		public string OrderFiled
		{
			get
			{
				return this._OrderFiled;
			}
			set
			{
				// The field is assigned only when Holders.SharedHolder132.AreDifferent returns
				// true.
				if (Holders.SharedHolder132.AreDifferent(this._OrderFiled, value))
				{
					this._OrderFiled = value;
				}
			}
		}

		/// <summary>
		/// The column is VarChar(5) NOT NULL, so the value must be non-null and at most five
		/// characters.
		/// </summary>
		[Column(DbType = "VarChar(5) NOT NULL", Storage = "_OrderBy", CanBeNull = false)]
		public string OrderBy
		{
			get
			{
				return this._OrderBy;
			}
			set
			{
				if (Holders.SharedHolder132.AreDifferent(this._OrderBy, value))
				{
					this._OrderBy = value;
				}
			}
		}

		[Column(DbType = "Int NOT NULL", Storage = "_OrderID")]
		public int OrderID
		{
			get
			{
				return this._OrderID;
			}
			set
			{
				if (this._OrderID != value)
				{
					this._OrderID = value;
				}
			}
		}
	}
}
