/*
 * Maps rows of dbo.Ac_ReceiptBill_VoucherBill to objects through LINQ to SQL attributes, each row
 * holding a GoodsBillId, a VourchBillId and an IsCost integer.
 */
namespace EVTAVIA
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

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
		
		/// <summary>
		/// Agvbid is a database identity, so LINQ to SQL leaves it out of inserts and, with
		/// AutoSync.Always, copies the generated value back afterwards.
		/// </summary>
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
		/// Decimal(18,0) allows no fractional digits, so these values are whole numbers of up to 18
		/// digits held in a C# decimal.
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
		/// NOT NULL maps to a plain int, so a new object writes 0 for IsCost unless it is set.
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
