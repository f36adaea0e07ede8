namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosSaleBillIndexAll")]
	public class PosSaleBillIndexAll
	{
		
		private System.Nullable<int> _BillnumberID;
		
		private System.Nullable<int> _Billtype;
		
		private string _billdate;
		
		private string _BillCode;
		
		private System.Nullable<int> _SID;
		
		private System.Nullable<int> _BID;
		
		private System.Nullable<int> _KID;
		
		private System.Nullable<int> _PosID;
		
		private System.Nullable<int> _EID;
		
		private System.Nullable<int> _VipCardID;
		
		private System.Nullable<decimal> _TotalQty;
		
		private System.Nullable<decimal> _Discount;
		
		private System.Nullable<decimal> _TotalMoney;
		
		private System.Nullable<decimal> _preferencemoney;
		
		private System.Nullable<decimal> _premoney;
		
		private System.Nullable<decimal> _Totalinmoney;
		
		private System.Nullable<decimal> _CashMoney;
		
		private System.Nullable<decimal> _ChangeMoney;
		
		private System.Nullable<int> _BackBillnumberID;
		
		private System.Nullable<int> _UpLoadBillnumberID;
		
		private System.Nullable<int> _PromoRuleId;
		
		private string _PromotionMsg;
		
		private System.Nullable<int> _BuyBackType;
		
		private string _billtime;
		
		private System.Nullable<decimal> _SaveInCzMoney;
		
    public PosSaleBillIndexAll()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="BillnumberID", Storage="_BillnumberID", DbType="Int")]
		public System.Nullable<int> BillnumberID
		{
			get
			{
				return this._BillnumberID;
			}
			set
			{
				if ((this._BillnumberID != value))
				{
					this._BillnumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Billtype", Storage="_Billtype", DbType="Int")]
		public System.Nullable<int> Billtype
		{
			get
			{
				return this._Billtype;
			}
			set
			{
				if ((this._Billtype != value))
				{
					this._Billtype = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="billdate", Storage="_billdate", DbType="VarChar(20)")]
		public string billdate
		{
			get
			{
				return this._billdate;
			}
			set
			{
				if ((this._billdate != value))
				{
					this._billdate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="BillCode", Storage="_BillCode", DbType="VarChar(50)")]
		public string BillCode
		{
			get
			{
				return this._BillCode;
			}
			set
			{
				if ((this._BillCode != value))
				{
					this._BillCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="SID", Storage="_SID", DbType="Int")]
		public System.Nullable<int> SID
		{
			get
			{
				return this._SID;
			}
			set
			{
				if ((this._SID != value))
				{
					this._SID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="BID", Storage="_BID", DbType="Int")]
		public System.Nullable<int> BID
		{
			get
			{
				return this._BID;
			}
			set
			{
				if ((this._BID != value))
				{
					this._BID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="KID", Storage="_KID", DbType="Int")]
		public System.Nullable<int> KID
		{
			get
			{
				return this._KID;
			}
			set
			{
				if ((this._KID != value))
				{
					this._KID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="PosID", Storage="_PosID", DbType="Int")]
		public System.Nullable<int> PosID
		{
			get
			{
				return this._PosID;
			}
			set
			{
				if ((this._PosID != value))
				{
					this._PosID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="EID", Storage="_EID", DbType="Int")]
		public System.Nullable<int> EID
		{
			get
			{
				return this._EID;
			}
			set
			{
				if ((this._EID != value))
				{
					this._EID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="VipCardID", Storage="_VipCardID", DbType="Int")]
		public System.Nullable<int> VipCardID
		{
			get
			{
				return this._VipCardID;
			}
			set
			{
				if ((this._VipCardID != value))
				{
					this._VipCardID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="TotalQty", Storage="_TotalQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TotalQty
		{
			get
			{
				return this._TotalQty;
			}
			set
			{
				if ((this._TotalQty != value))
				{
					this._TotalQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Discount", Storage="_Discount", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this._Discount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="TotalMoney", Storage="_TotalMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TotalMoney
		{
			get
			{
				return this._TotalMoney;
			}
			set
			{
				if ((this._TotalMoney != value))
				{
					this._TotalMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="preferencemoney", Storage="_preferencemoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> preferencemoney
		{
			get
			{
				return this._preferencemoney;
			}
			set
			{
				if ((this._preferencemoney != value))
				{
					this._preferencemoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="premoney", Storage="_premoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> premoney
		{
			get
			{
				return this._premoney;
			}
			set
			{
				if ((this._premoney != value))
				{
					this._premoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Totalinmoney", Storage="_Totalinmoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Totalinmoney
		{
			get
			{
				return this._Totalinmoney;
			}
			set
			{
				if ((this._Totalinmoney != value))
				{
					this._Totalinmoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="CashMoney", Storage="_CashMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CashMoney
		{
			get
			{
				return this._CashMoney;
			}
			set
			{
				if ((this._CashMoney != value))
				{
					this._CashMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="ChangeMoney", Storage="_ChangeMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ChangeMoney
		{
			get
			{
				return this._ChangeMoney;
			}
			set
			{
				if ((this._ChangeMoney != value))
				{
					this._ChangeMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="BackBillnumberID", Storage="_BackBillnumberID", DbType="Int")]
		public System.Nullable<int> BackBillnumberID
		{
			get
			{
				return this._BackBillnumberID;
			}
			set
			{
				if ((this._BackBillnumberID != value))
				{
					this._BackBillnumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="UpLoadBillnumberID", Storage="_UpLoadBillnumberID", DbType="Int")]
		public System.Nullable<int> UpLoadBillnumberID
		{
			get
			{
				return this._UpLoadBillnumberID;
			}
			set
			{
				if ((this._UpLoadBillnumberID != value))
				{
					this._UpLoadBillnumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="PromoRuleId", Storage="_PromoRuleId", DbType="Int")]
		public System.Nullable<int> PromoRuleId
		{
			get
			{
				return this._PromoRuleId;
			}
			set
			{
				if ((this._PromoRuleId != value))
				{
					this._PromoRuleId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="PromotionMsg", Storage="_PromotionMsg", DbType="VarChar(200)")]
		public string PromotionMsg
		{
			get
			{
				return this._PromotionMsg;
			}
			set
			{
				if ((this._PromotionMsg != value))
				{
					this._PromotionMsg = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="BuyBackType", Storage="_BuyBackType", DbType="Int")]
		public System.Nullable<int> BuyBackType
		{
			get
			{
				return this._BuyBackType;
			}
			set
			{
				if ((this._BuyBackType != value))
				{
					this._BuyBackType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="billtime", Storage="_billtime", DbType="VarChar(20)")]
		public string billtime
		{
			get
			{
				return this._billtime;
			}
			set
			{
				if ((this._billtime != value))
				{
					this._billtime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="SaveInCzMoney", Storage="_SaveInCzMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SaveInCzMoney
		{
			get
			{
				return this._SaveInCzMoney;
			}
			set
			{
				if ((this._SaveInCzMoney != value))
				{
					this._SaveInCzMoney = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
