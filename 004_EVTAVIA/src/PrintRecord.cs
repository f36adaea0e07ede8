/*
 * Maps rows of dbo.PrintRecord to LINQ to SQL objects that describe one print of a bill: bill type
 * and number, an identifier and full name, print time, IP, count, bill state, bill code and record
 * state. Most columns are NOT NULL and use non-nullable CLR types, while count and bill state are
 * nullable ints. No column is marked as primary key, so LINQ to SQL can query these rows but not
 * insert, update or delete them through SubmitChanges.
 */
namespace EVTAVIA
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrintRecord")]
	public class PrintRecord
	{
		private decimal _BillType;
		
		private decimal _BillNumberId;
		
		private string _etypeid;
		
		private System.DateTime _PrintTime;
		
		private string _Ip;
		
		private System.Nullable<int> _PrintCount;
		
		private string _eFullName;
		
		private System.Nullable<int> _BillState;

		private string _billcode;
		
		private short _RecordState;
		public PrintRecord()
		{
		}
		
		/// <summary>
		/// Decimal(4,0) holds whole numbers of at most four digits, so this CLR decimal carries no
		/// fractional part when it is read from the table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(4,0) NOT NULL")]
		public decimal BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				// Decimal equality ignores scale: with 5.0m stored, setting 5.00m counts as equal
				// and the old scale stays.
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// CanBeNull=false tells the mapper that this string column never holds null, which matches
		/// its NOT NULL type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string etypeid
		{
			get
			{
				return this._etypeid;
			}
			set
			{
				if ((this._etypeid != value))
				{
					this._etypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintTime", DbType="DateTime NOT NULL")]
		public System.DateTime PrintTime
		{
			get
			{
				return this._PrintTime;
			}
			set
			{
				// DateTime comparison uses ticks only, so a value with the same ticks but a
				// different Kind is not stored.
				if ((this._PrintTime != value))
				{
					this._PrintTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ip", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Ip
		{
			get
			{
				return this._Ip;
			}
			set
			{
				if ((this._Ip != value))
				{
					this._Ip = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintCount", DbType="Int")]
		public System.Nullable<int> PrintCount
		{
			get
			{
				return this._PrintCount;
			}
			set
			{
				if ((this._PrintCount != value))
				{
					this._PrintCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eFullName", DbType="VarChar(150)")]
		public string eFullName
		{
			get
			{
				return this._eFullName;
			}
			set
			{
				if ((this._eFullName != value))
				{
					this._eFullName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillState", DbType="Int")]
		public System.Nullable<int> BillState
		{
			get
			{
				return this._BillState;
			}
			set
			{
				if ((this._BillState != value))
				{
					this._BillState = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_billcode", DbType = "VarChar(200)")]
        public string billcode
        {
            get
            {
                return this._billcode;
            }
            set
            {
                if ((this._billcode != value))
                {
                    this._billcode = value;
                }
            }
        }
		
		/// <summary>
		/// SmallInt maps to short, so values outside -32768 to 32767 cannot be represented.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordState", DbType="SmallInt NOT NULL")]
		public short RecordState
		{
			get
			{
				return this._RecordState;
			}
			set
			{
				if ((this._RecordState != value))
				{
					this._RecordState = value;
				}
			}
		}
	}
}
