/*
 * Maps dbo.SystemRebuildGuid for reading only: RebuildGuid has no setter, so only LINQ to SQL
 * fills _RebuildGuid, and a NULL column yields null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	[Table(Name="dbo.SystemRebuildGuid")]
	public class SystemRebuildGuid
	{
		public SystemRebuildGuid()
		{
		}
		
		private System.Nullable<System.Guid> _RebuildGuid;
		
		[Column(DbType="UniqueIdentifier", Storage="_RebuildGuid")]
		public System.Nullable<System.Guid> RebuildGuid
		{
			get
			{
				return this._RebuildGuid;
			}
		}
	}
}
