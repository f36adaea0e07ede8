using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsExchangeBill")]
    public class GoodsExchangeBill
    {
        private decimal _BillNumberId;

        private Nullable<char> _InOrOut;

        private string _PtypeId;

        private Nullable<decimal> _Qty;

        private Nullable<decimal> _SalePrice;

        private Nullable<decimal> _discount;

        private Nullable<decimal> _DiscountPrice;

        private Nullable<decimal> _costprice;

        private string _jobnumber;

        private Nullable<decimal> _goodsno;

        private Nullable<decimal> _total;

        private Nullable<System.DateTime> _OutFactoryDate;

        private Nullable<decimal> _TaxPrice;

        private Nullable<decimal> _TaxTotal;

        private string _comment;

        private Nullable<int> _OrderID;

        private Nullable<int> _TeamNo;

        private int _ID;

        private Nullable<int> _TeamNO1;

        private int _IsUnit2;

        private string _Serial;

        private Nullable<decimal> _InputCostPrice;

        private Nullable<int> _GoodsOrder;

        public GoodsExchangeBill()
        {
        }

        [Column(DbType = "Decimal(10,0) NOT NULL", Storage = "_BillNumberId")]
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

        [Column(DbType = "Char(1)", Storage = "_InOrOut")]
        public Nullable<char> InOrOut
        {
            get
            {
                return this._InOrOut;
            }
            set
            {
                if (((int?)(this._InOrOut) != (int?)(value)))
                {
                    this._InOrOut = value;

                }
            }
        }

        [Column(DbType = "VarChar(50)", Storage = "_PtypeId")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;

                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_Qty")]
        public Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if ((this._Qty != value))
                {
                    this._Qty = value;

                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_SalePrice")]
        public Nullable<decimal> SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                if ((this._SalePrice != value))
                {
                    this._SalePrice = value;

                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_discount")]
        public Nullable<decimal> discount
        {
            get
            {
                return this._discount;
            }
            set
            {
                if ((this._discount != value))
                {
                    this._discount = value;

                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_DiscountPrice")]
        public Nullable<decimal> DiscountPrice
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

        [Column(DbType = "Decimal(24,10)", Storage = "_costprice")]
        public Nullable<decimal> costprice
        {
            get
            {
                return this._costprice;
            }
            set
            {
                if ((this._costprice != value))
                {
                    this._costprice = value;

                }
            }
        }

        [Column(DbType = "VarChar(20)", Storage = "_jobnumber")]
        public string jobnumber
        {
            get
            {
                return this._jobnumber;
            }
            set
            {
                if ((this._jobnumber != value))
                {
                    this._jobnumber = value;

                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_goodsno")]
        public Nullable<decimal> goodsno
        {
            get
            {
                return this._goodsno;
            }
            set
            {
                if ((this._goodsno != value))
                {
                    this._goodsno = value;

                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_total")]
        public Nullable<decimal> total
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

        [Column(DbType = "DateTime", Storage = "_OutFactoryDate")]
        public Nullable<System.DateTime> OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_TaxPrice")]
        public Nullable<decimal> TaxPrice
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

        [Column(DbType = "Decimal(24,10)", Storage = "_TaxTotal")]
        public Nullable<decimal> TaxTotal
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

        [Column(DbType = "VarChar(255)", Storage = "_comment")]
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

        [Column(DbType = "Int", Storage = "_OrderID")]
        public Nullable<int> OrderID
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

        [Column(DbType = "Int", Storage = "_TeamNo")]
        public Nullable<int> TeamNo
        {
            get
            {
                return this._TeamNo;
            }
            set
            {
                if ((this._TeamNo != value))
                {
                    this._TeamNo = value;

                }
            }
        }

        [Column(IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.Always, Storage = "_ID")]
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

        [Column(DbType = "Int", Storage = "_TeamNO1")]
        public Nullable<int> TeamNO1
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

        [Column(DbType = "Int NOT NULL", Storage = "_IsUnit2")]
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
                    this._IsUnit2 = value;

                }
            }
        }

        [Column(DbType = "VarChar(MAX)", Storage = "_Serial")]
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
                    this._Serial = value;

                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_InputCostPrice")]
        public Nullable<decimal> InputCostPrice
        {
            get
            {
                return this._InputCostPrice;
            }
            set
            {
                if ((this._InputCostPrice != value))
                {
                    this._InputCostPrice = value;

                }
            }
        }

        [Column(DbType = "Int", Storage = "_GoodsOrder")]
        public Nullable<int> GoodsOrder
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
    }
}
