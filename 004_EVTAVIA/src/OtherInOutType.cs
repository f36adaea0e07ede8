/*
 * Maps rows of the dbo.OtherInOutType table to plain objects through LINQ to SQL attributes, one
 * property per column. Setters write only when the value differs and raise no change events, so a
 * DataContext finds edits by comparing each object with its original copy.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OtherInOutType")]
	public class OtherInOutType
	{
		
		private int _ID;
		
		private string _FullName;
		
		private string _ATypeID;
		
		private System.Nullable<int> _BillType;
		
		private string _ATypeID1;
		
		private System.Nullable<int> _InOutType;
		
		public OtherInOutType()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value, AutoSync.Always reads it back into _ID after
		/// each submit, and Storage lets LINQ to SQL set the field without going through this
		/// setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always)]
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
		
		/// <summary>
		/// The column is NOT NULL, so this string needs a value before an insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this._FullName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ATypeID
		{
			get
			{
				return this._ATypeID;
			}
			set
			{
				if ((this._ATypeID != value))
				{
					this._ATypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Null maps to SQL NULL, and comparing two nulls with != gives false, so setting null
		/// again is skipped.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATypeID1", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ATypeID1
		{
			get
			{
				return this._ATypeID1;
			}
			set
			{
				if ((this._ATypeID1 != value))
				{
					this._ATypeID1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InOutType", DbType="Int")]
		public System.Nullable<int> InOutType
		{
			get
			{
				return this._InOutType;
			}
			set
			{
				if ((this._InOutType != value))
				{
					this._InOutType = value;
				}
			}
		}
	}
}
