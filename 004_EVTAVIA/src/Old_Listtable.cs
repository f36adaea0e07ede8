/*
 * Maps rows of the dbo.Old_Listtable table to objects for LINQ to SQL, with each property reading
 * and writing the private field named in its Storage setting. Column names default to the property
 * names. No member is marked as a primary key, so a DataContext can query these rows but cannot
 * insert, update or delete them through SubmitChanges.
 */
namespace EVTAVIA {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Old_Listtable")]
	public class Old_Listtable
	{
		
		private decimal _BillNumberId;
		
		private string _AtypeId;
		
		private string _BtypeId;

        private string _STypeID;
		
		private System.Nullable<decimal> _BillType;

		public Old_Listtable()
		{
		}

		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to ten digits; the column is NOT NULL, so the
		/// property is a plain decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AtypeId", DbType="VarChar(50)")]
		public string AtypeId
		{
			get
			{
				return this._AtypeId;
			}
			set
			{
				if ((this._AtypeId != value))
				{
					this._AtypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeId", DbType="VarChar(50)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_STypeID", DbType = "VarChar(50)")]
        public string STypeID
        {
            get
            {
                return this._STypeID;
            }
            set
            {
                if ((this._STypeID != value))
                {
                    this._STypeID = value;
                }
            }
        }

		/// <summary>
		/// Decimal(4,0) allows whole numbers from -9999 to 9999, or NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(4,0)")]
		public System.Nullable<decimal> BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				// The lifted != treats two nulls as equal, so setting null over null writes
				// nothing; decimal equality ignores scale, so 3.0 over a stored 3 keeps 3.
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}

    }
}
