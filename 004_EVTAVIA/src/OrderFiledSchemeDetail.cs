using System.Data;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	[Table(Name = "dbo.OrderFiledSchemeDetail")]
	public class OrderFiledSchemeDetail
	{
		public OrderFiledSchemeDetail()
		{
		}
		private int _nId;
		private int _SchemeId;
		private string _OrderFiled;
		private string _OrderBy;
		private int _OrderID;
		/// <summary>
		/// nId is filled by the database identity on insert; AutoSync.OnInsert makes LINQ to SQL read
		/// the generated value back after every insert, so any value set here before
		/// insert is ignored.
		/// </summary>
		[Column(IsPrimaryKey=true, IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.OnInsert, Storage="_nId")]
		public int nId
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
		[Column(DbType="Int NOT NULL", Storage="_SchemeId")]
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
		/// CanBeNull=false means a null OrderFiled fails on submit instead of storing NULL; values
		/// over 50 characters do not fit the column.
		/// </summary>
		[Column(DbType="VarChar(50) NOT NULL", Storage="_OrderFiled", CanBeNull=false)]
		public string OrderFiled
		{
			get
			{
				return this._OrderFiled;
			}
			set
			{
				if ((this._OrderFiled != value))
				{
					this._OrderFiled = value;
				}
			}
		}
		/// <summary>
		/// The column holds at most five characters.
		/// </summary>
		[Column(DbType="VarChar(5) NOT NULL", Storage="_OrderBy", CanBeNull=false)]
		public string OrderBy
		{
			get
			{
				return this._OrderBy;
			}
			set
			{
				if ((this._OrderBy != value))
				{
					this._OrderBy = value;
				}
			}
		}
		[Column(DbType="Int NOT NULL", Storage="_OrderID")]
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
