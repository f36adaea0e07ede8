#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.wx_Bill_Self")]
	public partial class wx_Bill_Self
	{
		
		private decimal _BillNumberiD;
		
		private System.Nullable<char> _InOrOut;
		
		private string _PTypeID;
		
		private System.Nullable<decimal> _Qty;
		
		private int _IsUnit2;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _Total;
		
		private string _Comment;
		
		private string _Serial;
		
		private System.Nullable<int> _wxProperty;
		
		private System.Nullable<System.DateTime> _OutFactoryDate;
		
		private System.Nullable<decimal> _InputCostPrice;
		
		private string _GoodsNumber;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private string _GoodsBTypeID;
		
		private System.Nullable<decimal> _GoodsCostPrice;
		
		private System.Nullable<decimal> _GoodsCostTotal;
		
		private System.Nullable<int> _HandZeroCost;
		
		private int _ID;
		
		private string _Stypeid;
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<decimal> _NQty;
		
		private System.Nullable<decimal> _UnitRate;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _InFactQty;
		
		private System.Nullable<decimal> _OutFactQty;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnBillNumberiDChanging(decimal value);
		partial void OnBillNumberiDChanged();
		partial void OnInOrOutChanging(System.Nullable<char> value);
		partial void OnInOrOutChanged();
		partial void OnPTypeIDChanging(string value);
		partial void OnPTypeIDChanged();
		partial void OnQtyChanging(System.Nullable<decimal> value);
		partial void OnQtyChanged();
		partial void OnIsUnit2Changing(int value);
		partial void OnIsUnit2Changed();
		partial void OnPriceChanging(System.Nullable<decimal> value);
		partial void OnPriceChanged();
		partial void OnTotalChanging(System.Nullable<decimal> value);
		partial void OnTotalChanged();
		partial void OnCommentChanging(string value);
		partial void OnCommentChanged();
		partial void OnSerialChanging(string value);
		partial void OnSerialChanged();
		partial void OnwxPropertyChanging(System.Nullable<int> value);
		partial void OnwxPropertyChanged();
		partial void OnInputCostPriceChanging(System.Nullable<decimal> value);
		partial void OnInputCostPriceChanged();
		partial void OnGoodsNumberChanging(string value);
		partial void OnGoodsNumberChanged();
		partial void OnProduceDateChanging(string value);
		partial void OnProduceDateChanged();
		partial void OnValidDateChanging(string value);
		partial void OnValidDateChanged();
		partial void OnGoodsBTypeIDChanging(string value);
		partial void OnGoodsBTypeIDChanged();
		partial void OnGoodsCostPriceChanging(System.Nullable<decimal> value);
		partial void OnGoodsCostPriceChanged();
		partial void OnGoodsCostTotalChanging(System.Nullable<decimal> value);
		partial void OnGoodsCostTotalChanged();
		partial void OnHandZeroCostChanging(System.Nullable<int> value);
		partial void OnHandZeroCostChanged();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnStypeidChanging(string value);
		partial void OnStypeidChanged();
		partial void OnItemIDChanging(System.Nullable<long> value);
		partial void OnItemIDChanged();
		partial void OnIsCombinedChanging(System.Nullable<int> value);
		partial void OnIsCombinedChanged();
		partial void OnCargoIDChanging(System.Nullable<int> value);
		partial void OnCargoIDChanged();
		partial void OnNQtyChanging(System.Nullable<decimal> value);
		partial void OnNQtyChanged();
		partial void OnUnitRateChanging(System.Nullable<decimal> value);
		partial void OnUnitRateChanged();
		partial void OnShowOrderChanging(System.Nullable<int> value);
		partial void OnShowOrderChanged();
		partial void OnInFactQtyChanging(System.Nullable<decimal> value);
		partial void OnInFactQtyChanged();
		partial void OnOutFactQtyChanging(System.Nullable<decimal> value);
		partial void OnOutFactQtyChanged();
		#endregion
		
		public wx_Bill_Self()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberiD", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberiD
		{
			get
			{
				return this._BillNumberiD;
			}
			set
			{
				if ((this._BillNumberiD != value))
				{
					this.OnBillNumberiDChanging(value);
					this._BillNumberiD = value;
					this.OnBillNumberiDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InOrOut", DbType="Char(1)")]
		public System.Nullable<char> InOrOut
		{
			get
			{
				return this._InOrOut;
			}
			set
			{
				if ((this._InOrOut != value))
				{
					this.OnInOrOutChanging(value);
					this._InOrOut = value;
					this.OnInOrOutChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string PTypeID
		{
			get
			{
				return this._PTypeID;
			}
			set
			{
				if ((this._PTypeID != value))
				{
					this.OnPTypeIDChanging(value);
					this._PTypeID = value;
					this.OnPTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				if ((this._Qty != value))
				{
					this.OnQtyChanging(value);
					this._Qty = value;
					this.OnQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUnit2", DbType="Int NOT NULL")]
		public int IsUnit2
		{
			get
			{
				return this._IsUnit2;
			}
			set
			{
				if ((this._IsUnit2 != value))
				{
					this.OnIsUnit2Changing(value);
					this._IsUnit2 = value;
					this.OnIsUnit2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this.OnPriceChanging(value);
					this._Price = value;
					this.OnPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this.OnTotalChanging(value);
					this._Total = value;
					this.OnTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(255)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this.OnCommentChanging(value);
					this._Comment = value;
					this.OnCommentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(MAX)")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if ((this._Serial != value))
				{
					this.OnSerialChanging(value);
					this._Serial = value;
					this.OnSerialChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_wxProperty", DbType="Int")]
		public System.Nullable<int> wxProperty
		{
			get
			{
				return this._wxProperty;
			}
			set
			{
				if ((this._wxProperty != value))
				{
					this.OnwxPropertyChanging(value);
					this._wxProperty = value;
					this.OnwxPropertyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactoryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> OutFactoryDate
		{
			get
			{
				return this._OutFactoryDate;
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InputCostPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InputCostPrice
		{
			get
			{
				return this._InputCostPrice;
			}
			set
			{
				if ((this._InputCostPrice != value))
				{
					this.OnInputCostPriceChanging(value);
					this._InputCostPrice = value;
					this.OnInputCostPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="VarChar(100)")]
		public string GoodsNumber
		{
			get
			{
				return this._GoodsNumber;
			}
			set
			{
				if ((this._GoodsNumber != value))
				{
					this.OnGoodsNumberChanging(value);
					this._GoodsNumber = value;
					this.OnGoodsNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDate", DbType="VarChar(50)")]
		public string ProduceDate
		{
			get
			{
				return this._ProduceDate;
			}
			set
			{
				if ((this._ProduceDate != value))
				{
					this.OnProduceDateChanging(value);
					this._ProduceDate = value;
					this.OnProduceDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="VarChar(50)")]
		public string ValidDate
		{
			get
			{
				return this._ValidDate;
			}
			set
			{
				if ((this._ValidDate != value))
				{
					this.OnValidDateChanging(value);
					this._ValidDate = value;
					this.OnValidDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsBTypeID", DbType="VarChar(50)")]
		public string GoodsBTypeID
		{
			get
			{
				return this._GoodsBTypeID;
			}
			set
			{
				if ((this._GoodsBTypeID != value))
				{
					this.OnGoodsBTypeIDChanging(value);
					this._GoodsBTypeID = value;
					this.OnGoodsBTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> GoodsCostPrice
		{
			get
			{
				return this._GoodsCostPrice;
			}
			set
			{
				if ((this._GoodsCostPrice != value))
				{
					this.OnGoodsCostPriceChanging(value);
					this._GoodsCostPrice = value;
					this.OnGoodsCostPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> GoodsCostTotal
		{
			get
			{
				return this._GoodsCostTotal;
			}
			set
			{
				if ((this._GoodsCostTotal != value))
				{
					this.OnGoodsCostTotalChanging(value);
					this._GoodsCostTotal = value;
					this.OnGoodsCostTotalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandZeroCost", DbType="Int")]
		public System.Nullable<int> HandZeroCost
		{
			get
			{
				return this._HandZeroCost;
			}
			set
			{
				if ((this._HandZeroCost != value))
				{
					this.OnHandZeroCostChanging(value);
					this._HandZeroCost = value;
					this.OnHandZeroCostChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
					this.OnIDChanging(value);
					this._ID = value;
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50)")]
		public string Stypeid
		{
			get
			{
				return this._Stypeid;
			}
			set
			{
				if ((this._Stypeid != value))
				{
					this.OnStypeidChanging(value);
					this._Stypeid = value;
					this.OnStypeidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="BigInt")]
		public System.Nullable<long> ItemID
		{
			get
			{
				return this._ItemID;
			}
			set
			{
				if ((this._ItemID != value))
				{
					this.OnItemIDChanging(value);
					this._ItemID = value;
					this.OnItemIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Int")]
		public System.Nullable<int> IsCombined
		{
			get
			{
				return this._IsCombined;
			}
			set
			{
				if ((this._IsCombined != value))
				{
					this.OnIsCombinedChanging(value);
					this._IsCombined = value;
					this.OnIsCombinedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
		public System.Nullable<int> CargoID
		{
			get
			{
				return this._CargoID;
			}
			set
			{
				if ((this._CargoID != value))
				{
					this.OnCargoIDChanging(value);
					this._CargoID = value;
					this.OnCargoIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NQty
		{
			get
			{
				return this._NQty;
			}
			set
			{
				if ((this._NQty != value))
				{
					this.OnNQtyChanging(value);
					this._NQty = value;
					this.OnNQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> UnitRate
		{
			get
			{
				return this._UnitRate;
			}
			set
			{
				if ((this._UnitRate != value))
				{
					this.OnUnitRateChanging(value);
					this._UnitRate = value;
					this.OnUnitRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowOrder", DbType="Int")]
		public System.Nullable<int> ShowOrder
		{
			get
			{
				return this._ShowOrder;
			}
			set
			{
				if ((this._ShowOrder != value))
				{
					this.OnShowOrderChanging(value);
					this._ShowOrder = value;
					this.OnShowOrderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InFactQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InFactQty
		{
			get
			{
				return this._InFactQty;
			}
			set
			{
				if ((this._InFactQty != value))
				{
					this.OnInFactQtyChanging(value);
					this._InFactQty = value;
					this.OnInFactQtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OutFactQty
		{
			get
			{
				return this._OutFactQty;
			}
			set
			{
				if ((this._OutFactQty != value))
				{
					this.OnOutFactQtyChanging(value);
					this._OutFactQty = value;
					this.OnOutFactQtyChanged();
				}
			}
		}
	}
}
#pragma warning restore 1591
