#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_Auditing_Template_SummaryFiled")]
	public class Ac_Auditing_Template_SummaryFiled
	{
		
		private int _FiledID;
		
		private string _Filed;
		
		private string _TableName;
		
		private string _Comment;

		public Ac_Auditing_Template_SummaryFiled()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FiledID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int FiledID
		{
			get
			{
				return this._FiledID;
			}
			set
			{
				if ((this._FiledID != value))
				{
					this._FiledID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Filed", DbType="VarChar(50)")]
		public string Filed
		{
			get
			{
				return this._Filed;
			}
			set
			{
				if ((this._Filed != value))
				{
					this._Filed = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableName", DbType="VarChar(200)")]
		public string TableName
		{
			get
			{
				return this._TableName;
			}
			set
			{
				if ((this._TableName != value))
				{
					this._TableName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(200)")]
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
	}
}
#pragma warning restore 1591
