/*
 * Maps rows of dbo.Ac_ReceiptBill_VoucherBill for LINQ to SQL, pairing two nullable bill id
 * columns with an integer IsCost column under a database-generated Agvbid identity. Setters assign
 * their private fields only when the value changes, while LINQ to SQL fills rows by writing those
 * Storage fields directly.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_ReceiptBill_VoucherBill")]
	public class Ac_ReceiptBill_VoucherBill
	{
		
		private int _Agvbid;
		
		private System.Nullable<decimal> _GoodsBillId;
		
		private System.Nullable<decimal> _VourchBillId;
		
		private int _IsCost;

		public Ac_ReceiptBill_VoucherBill()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agvbid", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Agvbid
		{
			get
			{
				return this._Agvbid;
			}
			set
			{
				if ((this._Agvbid != value))
				{
					this._Agvbid = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) has no fractional digits, so this column holds whole numbers of up to
		/// eighteen digits even though the property type is decimal. VourchBillId has the same
		/// limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsBillId", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> GoodsBillId
		{
			get
			{
				return this._GoodsBillId;
			}
			set
			{
				if ((this._GoodsBillId != value))
				{
					this._GoodsBillId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VourchBillId", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> VourchBillId
		{
			get
			{
				return this._VourchBillId;
			}
			set
			{
				if ((this._VourchBillId != value))
				{
					this._VourchBillId = value;
				}
			}
		}
		
		/// <summary>
		/// IsCost is Int NOT NULL and is not nullable here, so a new object carries 0 in this
		/// column unless it is assigned before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCost", DbType="Int NOT NULL")]
		public int IsCost
		{
			get
			{
				return this._IsCost;
			}
			set
			{
				if ((this._IsCost != value))
				{
					this._IsCost = value;
				}
			}
		}
	}
}
