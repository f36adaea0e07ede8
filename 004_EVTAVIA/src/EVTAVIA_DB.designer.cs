namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CusSignimageCount_list")]
	public class CusSignimageCount_list
	{
		
		private string _BtypeId;
		
		private string _BName;
		
		private string _LoginName;
		
		private int _Sonnum;
		
		private string _BCode;
		
		private string _BLodeId;
		
		private string _LName;
		
		private string _LCode;
		
		private int _SignCount;
		
		private int _ImageCount;
		
		private string _EmployeeID;
		public CusSignimageCount_list()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeId", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BName", DbType="VarChar(100)")]
		public string BName
		{
			get
			{
				return this._BName;
			}
			set
			{
				if ((this._BName != value))
				{
					this._BName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoginName", DbType="VarChar(100)")]
		public string LoginName
		{
			get
			{
				return this._LoginName;
			}
			set
			{
				if ((this._LoginName != value))
				{
					this._LoginName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sonnum", DbType="int")]
		public int Sonnum
		{
			get
			{
				return this._Sonnum;
			}
			set
			{
				if ((this._Sonnum != value))
				{
					this._Sonnum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BCode", DbType="VarChar(100)")]
		public string BCode
		{
			get
			{
				return this._BCode;
			}
			set
			{
				if ((this._BCode != value))
				{
					this._BCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BLodeId", DbType="VarChar(100)")]
		public string BLodeId
		{
			get
			{
				return this._BLodeId;
			}
			set
			{
				if ((this._BLodeId != value))
				{
					this._BLodeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LName", DbType="VarChar(100)")]
		public string LName
		{
			get
			{
				return this._LName;
			}
			set
			{
				if ((this._LName != value))
				{
					this._LName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LCode", DbType="VarChar(100)")]
		public string LCode
		{
			get
			{
				return this._LCode;
			}
			set
			{
				if ((this._LCode != value))
				{
					this._LCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignCount", DbType="int")]
		public int SignCount
		{
			get
			{
				return this._SignCount;
			}
			set
			{
				if ((this._SignCount != value))
				{
					this._SignCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageCount", DbType="int")]
		public int ImageCount
		{
			get
			{
				return this._ImageCount;
			}
			set
			{
				if ((this._ImageCount != value))
				{
					this._ImageCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeID", DbType="VarChar(100)")]
		public string EmployeeID
		{
			get
			{
				return this._EmployeeID;
			}
			set
			{
				if ((this._EmployeeID != value))
				{
					this._EmployeeID = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.KaoQianCount_list")]
	public class KaoQianCount_list
	{
		
		private string _EmployeeID;
		
		private string _UserName;
		
		private string _EarlyDays;
		
		private string _LateDays;
		
		private string _KGDays;
		
		private string _LeaveDays;
		
		private string _WorkDays;
		
		private string _TravelDays;
		
		private int _Days;
		public KaoQianCount_list()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeID", DbType="VarChar(100)")]
		public string EmployeeID
		{
			get
			{
				return this._EmployeeID;
			}
			set
			{
				if ((this._EmployeeID != value))
				{
					this._EmployeeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="VarChar(100)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EarlyDays", DbType="VarChar(100)")]
		public string EarlyDays
		{
			get
			{
				return this._EarlyDays;
			}
			set
			{
				if ((this._EarlyDays != value))
				{
					this._EarlyDays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LateDays", DbType="VarChar(100)")]
		public string LateDays
		{
			get
			{
				return this._LateDays;
			}
			set
			{
				if ((this._LateDays != value))
				{
					this._LateDays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KGDays", DbType="VarChar(100)")]
		public string KGDays
		{
			get
			{
				return this._KGDays;
			}
			set
			{
				if ((this._KGDays != value))
				{
					this._KGDays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveDays", DbType="VarChar(100)")]
		public string LeaveDays
		{
			get
			{
				return this._LeaveDays;
			}
			set
			{
				if ((this._LeaveDays != value))
				{
					this._LeaveDays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkDays", DbType="VarChar(100)")]
		public string WorkDays
		{
			get
			{
				return this._WorkDays;
			}
			set
			{
				if ((this._WorkDays != value))
				{
					this._WorkDays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TravelDays", DbType="VarChar(100)")]
		public string TravelDays
		{
			get
			{
				return this._TravelDays;
			}
			set
			{
				if ((this._TravelDays != value))
				{
					this._TravelDays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Days", DbType="int")]
		public int Days
		{
			get
			{
				return this._Days;
			}
			set
			{
				if ((this._Days != value))
				{
					this._Days = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PhotoQuery_list")]
	public class PhotoQuery_list
	{
		
		private string _BillId;
		
		private string _GPS;
		
		private string _ImageTypeID;
		
		private string _Address;
		
		private string _Typename;
		
		private string _Btypeid;
		
		private string _BillDate;
		
		private string _DeviceID;
		
		private string _Etypeid;
		
		private string _Comment;
		
		private string _CusName;
		
		private string _FullName;
		
		private int _Num;
		public PhotoQuery_list()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillId", DbType="VarChar(100)")]
		public string BillId
		{
			get
			{
				return this._BillId;
			}
			set
			{
				if ((this._BillId != value))
				{
					this._BillId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GPS", DbType="VarChar(100)")]
		public string GPS
		{
			get
			{
				return this._GPS;
			}
			set
			{
				if ((this._GPS != value))
				{
					this._GPS = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageTypeID", DbType="VarChar(100)")]
		public string ImageTypeID
		{
			get
			{
				return this._ImageTypeID;
			}
			set
			{
				if ((this._ImageTypeID != value))
				{
					this._ImageTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="VarChar(100)")]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this._Address = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Typename", DbType="VarChar(100)")]
		public string Typename
		{
			get
			{
				return this._Typename;
			}
			set
			{
				if ((this._Typename != value))
				{
					this._Typename = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Btypeid", DbType="VarChar(100)")]
		public string Btypeid
		{
			get
			{
				return this._Btypeid;
			}
			set
			{
				if ((this._Btypeid != value))
				{
					this._Btypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeviceID", DbType="VarChar(100)")]
		public string DeviceID
		{
			get
			{
				return this._DeviceID;
			}
			set
			{
				if ((this._DeviceID != value))
				{
					this._DeviceID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(100)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusName", DbType="VarChar(100)")]
		public string CusName
		{
			get
			{
				return this._CusName;
			}
			set
			{
				if ((this._CusName != value))
				{
					this._CusName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", DbType="int")]
		public int Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				if ((this._Num != value))
				{
					this._Num = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
