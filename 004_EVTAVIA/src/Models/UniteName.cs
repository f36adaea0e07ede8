/*
 * Maps dbo.UniteName to a LINQ to SQL entity with a generated Id and a required name.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UniteName")]
	public class UniteName
	{
		
		private int _Id;
		
		private string _UniteName1;
		
		public UniteName()
		{
		}
		
		/// <summary>
		/// SQL Server assigns Id; AutoSync.Always copies it back after insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		/// <summary>
		/// The suffix avoids a member named like its class; Name maps the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="UniteName", Storage="_UniteName1", DbType="VarChar(8) NOT NULL", CanBeNull=false)]
		public string UniteName1
		{
			get
			{
				return this._UniteName1;
			}
			set
			{
				if ((this._UniteName1 != value))
				{
					this._UniteName1 = value;
				}
			}
		}
	}
}
