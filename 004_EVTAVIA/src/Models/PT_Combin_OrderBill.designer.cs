namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PT_Combin_OrderBill")]
	public class PT_Combin_OrderBill
	{
		private decimal _billNumberID;

		private string _ptypeid;

		private decimal _qty;

		private System.Nullable<decimal> _price;

		private System.Nullable<decimal> _total;

		private decimal _ReachQty;

		private string _comment;

		private int _OrderID;

		private bool _Checked;

		private System.Nullable<int> _TeamNO1;

		private decimal _PassQty;

		private bool _IsUnit2;

		private System.Nullable<decimal> _Discount;

		private System.Nullable<decimal> _DiscountPrice;

		private System.Nullable<decimal> _TaxPrice;

		private System.Nullable<decimal> _TaxTotal;

		private System.Nullable<decimal> _SaleTotal;

		private System.Nullable<decimal> _Tax;

		private string _KTypeID;

		private string _Stypeid;

		private System.Nullable<decimal> _FromBillNumberID;

		private string _entrycode;

		private System.Nullable<decimal> _FromBillID;

		private System.Nullable<decimal> _ReachTotal;

		private System.Nullable<decimal> _ReachTaxTotal;

		private System.Nullable<decimal> _RequestBillNumberID;

		private System.Nullable<decimal> _RequestBillID;

		private System.Nullable<decimal> _AskBillNumberID;

		private System.Nullable<decimal> _AskBillID;

		private System.Nullable<decimal> _TaxMoney;

		private System.Nullable<decimal> _NSalePrice;

		private System.Nullable<decimal> _NSaleTotal;

		private System.Nullable<decimal> _NDiscountPrice;

		private System.Nullable<decimal> _NTotal;

		private System.Nullable<decimal> _NTaxPrice;

		private System.Nullable<decimal> _NTaxTotal;

		private System.Nullable<decimal> _NTaxMoney;

		private System.Nullable<int> _UnitID;

		private System.Nullable<int> _NUnitID;

		private System.Nullable<decimal> _NQty;

		private System.Nullable<decimal> _UnitRate;

		private string _NUnitMsg;

		private System.Nullable<int> _MUnitID;

		private System.Nullable<decimal> _MQty;

		private System.Nullable<decimal> _MUnitRate;

		private string _MUnitMsg;

		private System.Nullable<decimal> _MSalePrice;

		private System.Nullable<decimal> _MDiscountPrice;

		private System.Nullable<decimal> _MTaxPrice;

		private System.Nullable<decimal> _CurMSalePrice;

		private System.Nullable<decimal> _CurMDiscountPrice;

		private System.Nullable<decimal> _CurMTaxPrice;

		private System.Nullable<long> _ItemID;

		private System.Nullable<int> _IsCombined;

		private System.Nullable<decimal> _GoodsCostPrice;

		private System.Nullable<int> _GoodsOrder;

		private int _IsGift;

		private string _YapiID;

		private System.Nullable<decimal> _WaitQty;

		private System.Nullable<bool> _BillOver;

		private System.Nullable<int> _CargoID;

		private string _PriceSource;

		private int _Id;

		private int _PromoType;

		private System.Nullable<int> _ShowOrder;

		private string _stopreason;

		private string _pindexid;

		public PT_Combin_OrderBill()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(18,0) NOT NULL", Storage="_billNumberID")]
		public decimal billNumberID
		{
			get
			{
				return this._billNumberID;
			}
			set
			{
				if ((this._billNumberID != value))
				{
                    this._billNumberID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ptypeid")]
		public string ptypeid
		{
			get
			{
				return this._ptypeid;
			}
			set
			{
				if ((this._ptypeid != value))
				{
                    this._ptypeid = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10) NOT NULL", Storage="_qty")]
		public decimal qty
		{
			get
			{
				return this._qty;
			}
			set
			{
				if ((this._qty != value))
				{
                    this._qty = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_price")]
		public decimal? price
		{
			get
			{
				return this._price;
			}
			set
			{
				if ((this._price != value))
				{
                    this._price = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_total")]
		public decimal? total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
                    this._total = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10) NOT NULL", Storage="_ReachQty")]
		public decimal ReachQty
		{
			get
			{
				return this._ReachQty;
			}
			set
			{
				if ((this._ReachQty != value))
				{
                    this._ReachQty = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(250)", Storage="_comment")]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if ((this._comment != value))
				{
                    this._comment = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int OrderID
		{
			get
			{
				return this._OrderID;
			}
			set
			{
				if ((this._OrderID != value))
				{
                    this._OrderID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL", Storage="_Checked")]
		public bool Checked
		{
			get
			{
				return this._Checked;
			}
			set
			{
				if ((this._Checked != value))
				{
                    this._Checked = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_TeamNO1")]
		public int? TeamNO1
		{
			get
			{
				return this._TeamNO1;
			}
			set
			{
				if ((this._TeamNO1 != value))
				{
                    this._TeamNO1 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10) NOT NULL", Storage="_PassQty")]
		public decimal PassQty
		{
			get
			{
				return this._PassQty;
			}
			set
			{
				if ((this._PassQty != value))
				{
                    this._PassQty = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit NOT NULL", Storage="_IsUnit2")]
		public bool IsUnit2
		{
			get
			{
				return this._IsUnit2;
			}
			set
			{
				if ((this._IsUnit2 != value))
				{
                    this._IsUnit2 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Discount")]
		public decimal? Discount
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
		public decimal? DiscountPrice
		{
			get
			{
				return this._DiscountPrice;
			}
			set
			{
				if ((this._DiscountPrice != value))
				{
                    this._DiscountPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxPrice")]
		public decimal? TaxPrice
		{
			get
			{
				return this._TaxPrice;
			}
			set
			{
				if ((this._TaxPrice != value))
				{
                    this._TaxPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxTotal")]
		public decimal? TaxTotal
		{
			get
			{
				return this._TaxTotal;
			}
			set
			{
				if ((this._TaxTotal != value))
				{
                    this._TaxTotal = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SaleTotal")]
		public decimal? SaleTotal
		{
			get
			{
				return this._SaleTotal;
			}
			set
			{
				if ((this._SaleTotal != value))
				{
                    this._SaleTotal = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Tax")]
		public decimal? Tax
		{
			get
			{
				return this._Tax;
			}
			set
			{
				if ((this._Tax != value))
				{
                    this._Tax = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_KTypeID")]
		public string KTypeID
		{
			get
			{
				return this._KTypeID;
			}
			set
			{
				if ((this._KTypeID != value))
				{
                    this._KTypeID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_Stypeid")]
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
                    this._Stypeid = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_FromBillNumberID")]
		public decimal? FromBillNumberID
		{
			get
			{
				return this._FromBillNumberID;
			}
			set
			{
				if ((this._FromBillNumberID != value))
				{
                    this._FromBillNumberID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(MAX)", Storage="_entrycode")]
		public string entrycode
		{
			get
			{
				return this._entrycode;
			}
			set
			{
				if ((this._entrycode != value))
				{
                    this._entrycode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_FromBillID")]
		public decimal? FromBillID
		{
			get
			{
				return this._FromBillID;
			}
			set
			{
				if ((this._FromBillID != value))
				{
                    this._FromBillID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_ReachTotal")]
		public decimal? ReachTotal
		{
			get
			{
				return this._ReachTotal;
			}
			set
			{
				if ((this._ReachTotal != value))
				{
                    this._ReachTotal = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_ReachTaxTotal")]
		public decimal? ReachTaxTotal
		{
			get
			{
				return this._ReachTaxTotal;
			}
			set
			{
				if ((this._ReachTaxTotal != value))
				{
                    this._ReachTaxTotal = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_RequestBillNumberID")]
		public decimal? RequestBillNumberID
		{
			get
			{
				return this._RequestBillNumberID;
			}
			set
			{
				if ((this._RequestBillNumberID != value))
				{
                    this._RequestBillNumberID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_RequestBillID")]
		public decimal? RequestBillID
		{
			get
			{
				return this._RequestBillID;
			}
			set
			{
				if ((this._RequestBillID != value))
				{
                    this._RequestBillID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_AskBillNumberID")]
		public decimal? AskBillNumberID
		{
			get
			{
				return this._AskBillNumberID;
			}
			set
			{
				if ((this._AskBillNumberID != value))
				{
                    this._AskBillNumberID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_AskBillID")]
		public decimal? AskBillID
		{
			get
			{
				return this._AskBillID;
			}
			set
			{
				if ((this._AskBillID != value))
				{
                    this._AskBillID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxMoney")]
		public decimal? TaxMoney
		{
			get
			{
				return this._TaxMoney;
			}
			set
			{
				if ((this._TaxMoney != value))
				{
                    this._TaxMoney = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NSalePrice")]
		public decimal? NSalePrice
		{
			get
			{
				return this._NSalePrice;
			}
			set
			{
				if ((this._NSalePrice != value))
				{
                    this._NSalePrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NSaleTotal")]
		public decimal? NSaleTotal
		{
			get
			{
				return this._NSaleTotal;
			}
			set
			{
				if ((this._NSaleTotal != value))
				{
                    this._NSaleTotal = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NDiscountPrice")]
		public decimal? NDiscountPrice
		{
			get
			{
				return this._NDiscountPrice;
			}
			set
			{
				if ((this._NDiscountPrice != value))
				{
                    this._NDiscountPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTotal")]
		public decimal? NTotal
		{
			get
			{
				return this._NTotal;
			}
			set
			{
				if ((this._NTotal != value))
				{
                    this._NTotal = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxPrice")]
		public decimal? NTaxPrice
		{
			get
			{
				return this._NTaxPrice;
			}
			set
			{
				if ((this._NTaxPrice != value))
				{
                    this._NTaxPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxTotal")]
		public decimal? NTaxTotal
		{
			get
			{
				return this._NTaxTotal;
			}
			set
			{
				if ((this._NTaxTotal != value))
				{
                    this._NTaxTotal = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxMoney")]
		public decimal? NTaxMoney
		{
			get
			{
				return this._NTaxMoney;
			}
			set
			{
				if ((this._NTaxMoney != value))
				{
                    this._NTaxMoney = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_UnitID")]
		public int? UnitID
		{
			get
			{
				return this._UnitID;
			}
			set
			{
				if ((this._UnitID != value))
				{
                    this._UnitID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_NUnitID")]
		public int? NUnitID
		{
			get
			{
				return this._NUnitID;
			}
			set
			{
				if ((this._NUnitID != value))
				{
                    this._NUnitID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NQty")]
		public decimal? NQty
		{
			get
			{
				return this._NQty;
			}
			set
			{
				if ((this._NQty != value))
				{
                    this._NQty = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_UnitRate")]
		public decimal? UnitRate
		{
			get
			{
				return this._UnitRate;
			}
			set
			{
				if ((this._UnitRate != value))
				{
                    this._UnitRate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_NUnitMsg")]
		public string NUnitMsg
		{
			get
			{
				return this._NUnitMsg;
			}
			set
			{
				if ((this._NUnitMsg != value))
				{
                    this._NUnitMsg = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_MUnitID")]
		public int? MUnitID
		{
			get
			{
				return this._MUnitID;
			}
			set
			{
				if ((this._MUnitID != value))
				{
                    this._MUnitID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MQty")]
		public decimal? MQty
		{
			get
			{
				return this._MQty;
			}
			set
			{
				if ((this._MQty != value))
				{
                    this._MQty = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MUnitRate")]
		public decimal? MUnitRate
		{
			get
			{
				return this._MUnitRate;
			}
			set
			{
				if ((this._MUnitRate != value))
				{
                    this._MUnitRate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_MUnitMsg")]
		public string MUnitMsg
		{
			get
			{
				return this._MUnitMsg;
			}
			set
			{
				if ((this._MUnitMsg != value))
				{
                    this._MUnitMsg = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MSalePrice")]
		public decimal? MSalePrice
		{
			get
			{
				return this._MSalePrice;
			}
			set
			{
				if ((this._MSalePrice != value))
				{
                    this._MSalePrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MDiscountPrice")]
		public decimal? MDiscountPrice
		{
			get
			{
				return this._MDiscountPrice;
			}
			set
			{
				if ((this._MDiscountPrice != value))
				{
                    this._MDiscountPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MTaxPrice")]
		public decimal? MTaxPrice
		{
			get
			{
				return this._MTaxPrice;
			}
			set
			{
				if ((this._MTaxPrice != value))
				{
                    this._MTaxPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMSalePrice")]
		public decimal? CurMSalePrice
		{
			get
			{
				return this._CurMSalePrice;
			}
			set
			{
				if ((this._CurMSalePrice != value))
				{
                    this._CurMSalePrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMDiscountPrice")]
		public decimal? CurMDiscountPrice
		{
			get
			{
				return this._CurMDiscountPrice;
			}
			set
			{
				if ((this._CurMDiscountPrice != value))
				{
                    this._CurMDiscountPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMTaxPrice")]
		public decimal? CurMTaxPrice
		{
			get
			{
				return this._CurMTaxPrice;
			}
			set
			{
				if ((this._CurMTaxPrice != value))
				{
                    this._CurMTaxPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="BigInt", Storage="_ItemID")]
		public long? ItemID
		{
			get
			{
				return this._ItemID;
			}
			set
			{
				if ((this._ItemID != value))
				{
                    this._ItemID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_IsCombined")]
		public int? IsCombined
		{
			get
			{
				return this._IsCombined;
			}
			set
			{
				if ((this._IsCombined != value))
				{
                    this._IsCombined = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
		public decimal? GoodsCostPrice
		{
			get
			{
				return this._GoodsCostPrice;
			}
			set
			{
				if ((this._GoodsCostPrice != value))
				{
                    this._GoodsCostPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsOrder")]
		public int? GoodsOrder
		{
			get
			{
				return this._GoodsOrder;
			}
			set
			{
				if ((this._GoodsOrder != value))
				{
                    this._GoodsOrder = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_IsGift")]
		public int IsGift
		{
			get
			{
				return this._IsGift;
			}
			set
			{
				if ((this._IsGift != value))
				{
                    this._IsGift = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(20)", Storage="_YapiID")]
		public string YapiID
		{
			get
			{
				return this._YapiID;
			}
			set
			{
				if ((this._YapiID != value))
				{
                    this._YapiID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_WaitQty")]
		public decimal? WaitQty
		{
			get
			{
				return this._WaitQty;
			}
			set
			{
				if ((this._WaitQty != value))
				{
                    this._WaitQty = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit", Storage="_BillOver")]
		public bool? BillOver
		{
			get
			{
				return this._BillOver;
			}
			set
			{
				if ((this._BillOver != value))
				{
                    this._BillOver = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_CargoID")]
		public int? CargoID
		{
			get
			{
				return this._CargoID;
			}
			set
			{
				if ((this._CargoID != value))
				{
                    this._CargoID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(200) NOT NULL", Storage="_PriceSource", CanBeNull=false)]
		public string PriceSource
		{
			get
			{
				return this._PriceSource;
			}
			set
			{
				if ((this._PriceSource != value))
				{
                    this._PriceSource = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_Id")]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
                    this._Id = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_PromoType")]
		public int PromoType
		{
			get
			{
				return this._PromoType;
			}
			set
			{
				if ((this._PromoType != value))
				{
                    this._PromoType = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ShowOrder")]
		public int? ShowOrder
		{
			get
			{
				return this._ShowOrder;
			}
			set
			{
				if ((this._ShowOrder != value))
				{
                    this._ShowOrder = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(MAX)", Storage="_stopreason")]
		public string stopreason
		{
			get
			{
				return this._stopreason;
			}
			set
			{
				if ((this._stopreason != value))
				{
                    this._stopreason = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(300)", Storage="_pindexid")]
		public string pindexid
		{
			get
			{
				return this._pindexid;
			}
			set
			{
				if ((this._pindexid != value))
				{
                    this._pindexid = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
