/*
 * Maps the single Guid column of dbo.SystemRebuildGuid through LINQ to SQL; with no setter, only
 * the mapping fills _RebuildGuid via Storage, and a NULL loads as null.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SystemRebuildGuid")]
	public class SystemRebuildGuid
	{
		
		private System.Nullable<System.Guid> _RebuildGuid;
		
		public SystemRebuildGuid()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RebuildGuid", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> RebuildGuid
		{
			get
			{
				return this._RebuildGuid;
			}
		}
	}
}
