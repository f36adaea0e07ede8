/*
 * Maps rows of dbo.dtype_l, pairing an etypeid with a typeid and a one-character flag. No column
 * is marked as primary key, so a DataContext can query these rows but rejects inserts, updates and
 * deletes through SubmitChanges.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    [Table(Name="dbo.dtype_l")]
	public class dtype_l
	{
		private string _etypeid;

		private string _typeid;

		private char _flag;

        public dtype_l ()
		{
		}
		
		[Column(DbType="VarChar(100) NOT NULL", CanBeNull=false, Storage="_etypeid")]
		public string etypeid
		{
			get
			{
				return this._etypeid;
			}
			set
			{
				if ((Equals(this._etypeid, value) == false))
				{
					this._etypeid = value;
				}
			}
		}
		
		[Column(DbType="VarChar(200) NOT NULL", CanBeNull=false, Storage="_typeid")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((Equals(this._typeid, value) == false))
				{
					this._typeid = value;
				}
			}
		}
		
		[Column(DbType="Char(1) NOT NULL", Storage="_flag")]
		public char flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				// Comparing two chars through object.Equals boxes both, yet gives the same result
				// as ==.
				if ((Equals(this._flag, value) == false))
				{
					this._flag = value;
				}
			}
		}
	}
}
