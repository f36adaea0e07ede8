/*
 * Maps dbo.Yapi_QtyChangePtype, a single-column table of ptypeid strings of up to 50 characters
 * with no primary key, so a DataContext can query its rows but cannot update or delete them.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Yapi_QtyChangePtype")]
	public class Yapi_QtyChangePtype
	{
		
		private string _ptypeid;
		
		public Yapi_QtyChangePtype()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ptypeid", DbType = "VarChar(50)")]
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
