/*
 * Maps dbo.Yapi_QtyChangePtype for LINQ to SQL as rows holding one ptypeid string of up to 50
 * characters, stored in _ptypeid and set only when changed.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Yapi_QtyChangePtype")]
	public class Yapi_QtyChangePtype
	{
		
		private string _ptypeid;
		
		public Yapi_QtyChangePtype()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ptypeid", DbType="VarChar(50)")]
		public string ptypeid
		{
			get
			{
				return this._ptypeid;
			}
			set
			{
				if ((this._ptypeid != value))
				{
					this._ptypeid = value;
				}
			}
		}
	}
}
