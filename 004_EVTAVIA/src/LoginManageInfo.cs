/*
 * Maps each row of the dbo.LoginManageInfo table to one object for LINQ to SQL. It carries an
 * ETypeID, six ManageType columns and a ManageValue, and every column is VarChar(50). The
 * properties only store values and run no checks. LINQ to SQL fills the private fields named in
 * each Storage value by reflection.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
namespace EVTAVIA
{
	/// <summary>
	/// LINQ to SQL uses this name in the SQL it builds, so it must match the table in the database.
	/// </summary>
	[Table(Name = "dbo.LoginManageInfo")]
	public class LoginManageInfo
	{
		public LoginManageInfo()
		{
		}
		/// <summary>
		/// These fields are the Storage targets of the Column attributes below. When rows load,
		/// LINQ to SQL writes to them directly, so code added to a setter does not run at that
		/// time.
		/// </summary>
		private string _ETypeID;
		private string _ManageType;
		private string _ManageType1;
		private string _ManageType2;
		private string _ManageType3;
		private string _ManageType4;
		private string _ManageType5;
		private string _ManageValue;
		/// <summary>
		/// ETypeID is the only column here marked NOT NULL, with CanBeNull = false. The setter
		/// still accepts null.
		/// </summary>
		[Column(Storage = "_ETypeID", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if (this._ETypeID != value)
				{
					this._ETypeID = value;
				}
			}
		}
		/// <summary>
		/// The setter doesn't check length. The 50-character limit comes only from the VarChar(50)
		/// column.
		/// </summary>
		[Column(Storage = "_ManageType", DbType = "VarChar(50)")]
		public string ManageType
		{
			get
			{
				return this._ManageType;
			}
			set
			{
				// String != compares by value and is case-sensitive, so "A" replacing "a" is still
				// stored.
				if (this._ManageType != value)
				{
					this._ManageType = value;
				}
			}
		}
		[Column(Storage = "_ManageType1", DbType = "VarChar(50)")]
		public string ManageType1
		{
			get
			{
				return this._ManageType1;
			}
			set
			{
				if (this._ManageType1 != value)
				{
					this._ManageType1 = value;
				}
			}
		}
		[Column(Storage = "_ManageType2", DbType = "VarChar(50)")]
		public string ManageType2
		{
			get
			{
				return this._ManageType2;
			}
			set
			{
				if (this._ManageType2 != value)
				{
					this._ManageType2 = value;
				}
			}
		}
		[Column(Storage = "_ManageType3", DbType = "VarChar(50)")]
		public string ManageType3
		{
			get
			{
				return this._ManageType3;
			}
			set
			{
				if (this._ManageType3 != value)
				{
					this._ManageType3 = value;
				}
			}
		}
		[Column(Storage = "_ManageType4", DbType = "VarChar(50)")]
		public string ManageType4
		{
			get
			{
				return this._ManageType4;
			}
			set
			{
				if (this._ManageType4 != value)
				{
					this._ManageType4 = value;
				}
			}
		}
		[Column(Storage = "_ManageType5", DbType = "VarChar(50)")]
		public string ManageType5
		{
			get
			{
				return this._ManageType5;
			}
			set
			{
				if (this._ManageType5 != value)
				{
					this._ManageType5 = value;
				}
			}
		}
		[Column(Storage = "_ManageValue", DbType = "VarChar(50)")]
		public string ManageValue
		{
			get
			{
				return this._ManageValue;
			}
			set
			{
				if (this._ManageValue != value)
				{
					this._ManageValue = value;
				}
			}
		}
	}
}
