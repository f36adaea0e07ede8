namespace EVTAVIA
{
	using global::System;
	using global::System.Data.Linq;
	using global::System.Data.Linq.Mapping;
	using global::System.ComponentModel;

	/// <summary>
	/// Maps table dbo.fb_a; the ID column is the identity key and is written back after insert
	/// because of AutoSync.OnInsert.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.fb_a")]
	public class FaPiaoAmountRecord
	{
		private int _ID;

		private int? _Amount;

		public FaPiaoAmountRecord()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY" , IsPrimaryKey=true, IsDbGenerated=true)]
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
		/// The property Amount reads and writes the column named A; renaming the property does not
		/// change the column it maps to.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="A", Storage="_Amount", DbType="Int")]
		public int? Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if (_Amount != value)
				{
					this._Amount = value;
				}
			}
		}
	}
}
