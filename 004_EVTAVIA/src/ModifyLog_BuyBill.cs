/*
 * Maps each row of the dbo.ModifyLog_BuyBill table to one object through LINQ to SQL attribute
 * mapping, so a DataContext can create instances from query results and translate LINQ filters on
 * the properties into SQL. Each column has a private field named in the ColumnAttribute Storage
 * setting. LINQ to SQL reads and writes those fields directly when loading rows, and the public
 * properties only expose them. Setters compare before assigning and raise no events, and no member
 * carries logic that ties one column to another. No column is flagged IsPrimaryKey, and LINQ to
 * SQL requires a primary key before it will insert, update or delete rows of a type through
 * SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// The Name carries the dbo schema, so generated SQL targets that exact schema-qualified table.
    /// Nothing else in the class names the table, so renaming it or moving it to another schema
    /// only needs this string changed.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.ModifyLog_BuyBill")]
    public class ModifyLog_BuyBill
    {
        /// <summary>
        /// Backs a Decimal(10,0) NOT NULL column, so it is a plain decimal rather than
        /// Nullable&lt;decimal&gt;, and a new instance holds 0 until it is set or loaded.
        /// </summary>
        private decimal _BillNumberId;

        /// <summary>
        /// String fields back VarChar columns that allow NULL, and a C# null here stands for SQL
        /// NULL in both directions.
        /// </summary>
        private string _PtypeId;

        /// <summary>
        /// Nullable decimals back the Decimal(24,10) columns: 24 significant digits with 10 after
        /// the point leave 14 before it, so 12345678901234.0123456789 is as wide as a value can be
        /// and still fit.
        /// </summary>
        private System.Nullable<decimal> _Qty;

        private System.Nullable<decimal> _SalePrice;

        private System.Nullable<decimal> _discount;

        private System.Nullable<decimal> _DiscountPrice;

        private string _jobnumber;

        private System.Nullable<decimal> _total;

        /// <summary>
        /// This field belongs to a property with no setter, so only LINQ to SQL fills it, through
        /// the Storage name, when a row is read. On an instance built in code it stays null.
        /// </summary>
        private System.Nullable<System.DateTime> _OutFactoryDate;

        private System.Nullable<decimal> _TaxPrice;

        private System.Nullable<decimal> _TaxTotal;

        private string _comment;

        private System.Nullable<int> _TeamNo1;

        private System.Nullable<int> _TeamNo;

        /// <summary>
        /// Although the column is Int NOT NULL, it carries neither IsPrimaryKey nor IsDbGenerated,
        /// so LINQ to SQL treats it as an ordinary value column and never reads a generated value
        /// back into it.
        /// </summary>
        private int _ID;

        private int _orderid;

        /// <summary>
        /// This is an int rather than a bool, matching the Int NOT NULL column, so any integer is
        /// accepted and a new instance holds 0.
        /// </summary>
        private int _IsUnit2;

        /// <summary>
        /// Backs a VarChar(MAX) column, so unlike the other strings its length has no small fixed
        /// limit. It is still non-Unicode varchar text.
        /// </summary>
        private string _Serial;

        private System.Nullable<decimal> _InputCostPrice;

        private System.Nullable<int> _GoodsOrder;

        private System.Nullable<decimal> _BackQty;

        private string _GoodsNumber;

        /// <summary>
        /// Production and validity dates are kept as VarChar(50) text, unlike the DateTime columns,
        /// so no parsing or checking happens here. An ordering or range filter on them compares
        /// characters, not calendar dates.
        /// </summary>
        private string _ProduceDate;

        private string _ValidDate;

        private string _GoodsBTypeID;

        private System.Nullable<decimal> _CompleteQTY;

        private System.Nullable<decimal> _GoodsCostPrice;

        private System.Nullable<decimal> _GoodsCostTotal;

        private System.Nullable<int> _HandZeroCost;

        private System.Nullable<decimal> _SaleTotal;

        private System.Nullable<decimal> _Tax;

        private string _KTypeID;

        private string _Stypeid;

        /// <summary>
        /// Decimal(10,0) columns hold whole numbers of at most 10 digits, so 9999999999 is the
        /// largest that fits. These have the same SQL type as BillNumberId but allow NULL.
        /// </summary>
        private System.Nullable<decimal> _FromBillNumberID;

        private System.Nullable<decimal> _FromBillID;

        private System.Nullable<decimal> _ShareFee;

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

        private System.Nullable<int> _CargoID;

        /// <summary>
        /// Backs a BigInt column, which is why this is the only long in the class; an int field
        /// could not hold values above 2147483647.
        /// </summary>
        private System.Nullable<long> _ItemID;

        private System.Nullable<int> _IsCombined;

        private string _entryCode;

        private System.Nullable<decimal> _InvoiceQty;

        private System.Nullable<decimal> _InvoiceMoney;

        private System.Nullable<decimal> _NInvoiceMoney;

        /// <summary>
        /// Like IsUnit2, this mirrors an Int NOT NULL column as a plain int, so it can never be
        /// null and defaults to 0.
        /// </summary>
        private int _IsGift;

        private System.Nullable<decimal> _CompleteTotal;

        private System.Nullable<decimal> _NCompleteTotal;

        private System.Nullable<decimal> _LendBillNumberID;

        private System.Nullable<decimal> _LendBillID;

        private System.Nullable<int> _ShowOrder;

        /// <summary>
        /// This is the second field whose property has no setter; a value appears only when LINQ to
        /// SQL loads it from a row.
        /// </summary>
        private System.Nullable<System.DateTime> _ModifyTime;

        private System.Nullable<int> _ModifyCount;

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to create one instance per row before it
        /// writes the Storage fields. Until then every field keeps its default, which is 0 for the
        /// non-nullable numbers and null for everything else.
        /// </summary>
        public ModifyLog_BuyBill()
        {
        }

        /// <summary>
        /// The ColumnAttribute has no Name, so LINQ to SQL takes the column name from the property
        /// name. Renaming the property therefore changes which column it maps to. The DbType text
        /// describes the column DataContext.CreateDatabase would create.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(10,0) NOT NULL", Storage = "_BillNumberId")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // The assignment is skipped when the values are equal. Because decimal equality
                // ignores scale, setting 5.00m over a stored 5.0m leaves 5.0m in place, and its
                // text form stays "5.0".
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_PtypeId")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                // String != compares contents ordinally, so assigning an equal but separate string
                // keeps the stored reference. Null compared with any non-null string counts as
                // different, so clearing to null takes effect.
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_Qty")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // The lifted != on Nullable<decimal> treats null and null as equal and skips the
                // assignment, while null and 0 differ. So both clearing to null and setting 0 over
                // null are stored.
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_SalePrice")]
        public System.Nullable<decimal> SalePrice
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

        /// <summary>
        /// The property keeps its lowercase spelling because the column name comes from the member
        /// name; changing its case in C# changes the column name LINQ to SQL emits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_discount")]
        public System.Nullable<decimal> discount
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_DiscountPrice")]
        public System.Nullable<decimal> DiscountPrice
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

        /// <summary>
        /// The column holds at most 20 characters, but the setter stores a string of any length.
        /// The limit is only met when the value reaches the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(20)", Storage = "_jobnumber")]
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

        /// <summary>
        /// total is stored as given and never computed from Qty and DiscountPrice. With Qty 3 and
        /// DiscountPrice 2, total keeps whatever value was last set or loaded, whether or not it is
        /// 6.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_total")]
        public System.Nullable<decimal> total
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

        /// <summary>
        /// With only a getter, a new instance meant for insert cannot give this column a value
        /// through the property. Queries can still filter and sort on it, since LINQ to SQL maps
        /// the member for reads.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "DateTime", Storage = "_OutFactoryDate")]
        public System.Nullable<System.DateTime> OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
        }

        /// <summary>
        /// TaxPrice, TaxTotal, TaxMoney and Tax are four independent columns, and setting one
        /// leaves the others untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_TaxPrice")]
        public System.Nullable<decimal> TaxPrice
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_TaxTotal")]
        public System.Nullable<decimal> TaxTotal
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

        /// <summary>
        /// At most 255 characters fit in this column, and the setter performs no length check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(255)", Storage = "_comment")]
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

        /// <summary>
        /// TeamNo1 and TeamNo are separate nullable Int columns with no link between them in this
        /// class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int", Storage = "_TeamNo1")]
        public System.Nullable<int> TeamNo1
        {
            get
            {
                return this._TeamNo1;
            }
            set
            {
                if ((this._TeamNo1 != value))
                {
                    this._TeamNo1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int", Storage = "_TeamNo")]
        public System.Nullable<int> TeamNo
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

        /// <summary>
        /// The setter only compares and assigns, so reusing or duplicating a value here is not
        /// detected in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int NOT NULL", Storage = "_ID")]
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
        /// orderid is Int NOT NULL, so an instance created in code sends 0 unless it is assigned
        /// first.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int NOT NULL", Storage = "_orderid")]
        public int orderid
        {
            get
            {
                return this._orderid;
            }
            set
            {
                if ((this._orderid != value))
                {
                    this._orderid = value;
                }
            }
        }

        /// <summary>
        /// A 0 default is written for this NOT NULL column whenever the property is left unset on a
        /// new instance.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int NOT NULL", Storage = "_IsUnit2")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(MAX)", Storage = "_Serial")]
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

        /// <summary>
        /// InputCostPrice, GoodsCostPrice and GoodsCostTotal are stored separately, and the class
        /// never derives the total from the price and a quantity.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_InputCostPrice")]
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
                    this._InputCostPrice = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int", Storage = "_GoodsOrder")]
        public System.Nullable<int> GoodsOrder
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

        /// <summary>
        /// Negative or zero quantities pass through unchanged, because decimal accepts any sign and
        /// the setter only tests for equality.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_BackQty")]
        public System.Nullable<decimal> BackQty
        {
            get
            {
                return this._BackQty;
            }
            set
            {
                if ((this._BackQty != value))
                {
                    this._BackQty = value;
                }
            }
        }

        /// <summary>
        /// GoodsNumber allows 100 characters, twice the VarChar(50) used for the id-like strings
        /// around it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)", Storage = "_GoodsNumber")]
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
                    this._GoodsNumber = value;
                }
            }
        }

        /// <summary>
        /// An empty or malformed date string is stored as is, because nothing here interprets the
        /// text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_ProduceDate")]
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
                    this._ProduceDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_ValidDate")]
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
                    this._ValidDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_GoodsBTypeID")]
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
                    this._GoodsBTypeID = value;
                }
            }
        }

        /// <summary>
        /// CompleteQTY is not compared with Qty here, so a value larger than Qty is accepted
        /// without complaint.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_CompleteQTY")]
        public System.Nullable<decimal> CompleteQTY
        {
            get
            {
                return this._CompleteQTY;
            }
            set
            {
                if ((this._CompleteQTY != value))
                {
                    this._CompleteQTY = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_GoodsCostPrice")]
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
                    this._GoodsCostPrice = value;
                }
            }
        }

        /// <summary>
        /// Like the other totals, GoodsCostTotal is a stored column, not a product computed on
        /// read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_GoodsCostTotal")]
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
                    this._GoodsCostTotal = value;
                }
            }
        }

        /// <summary>
        /// HandZeroCost is a nullable Int, so null, 0 and other integers are three distinct stored
        /// states.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int", Storage = "_HandZeroCost")]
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
                    this._HandZeroCost = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_SaleTotal")]
        public System.Nullable<decimal> SaleTotal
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

        /// <summary>
        /// With scale 10, values such as 0.1300000000 keep all ten fractional digits in the column,
        /// even though decimal equality treats 0.13m and 0.1300000000m as the same.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_Tax")]
        public System.Nullable<decimal> Tax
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

        /// <summary>
        /// KTypeID and Stypeid are VarChar(50) keys held as text, so leading zeros and case are
        /// preserved exactly as assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_KTypeID")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_Stypeid")]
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

        /// <summary>
        /// A null here is written as SQL NULL and differs from 0, which the lifted != in the setter
        /// also keeps apart.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(10,0)", Storage = "_FromBillNumberID")]
        public System.Nullable<decimal> FromBillNumberID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(10,0)", Storage = "_FromBillID")]
        public System.Nullable<decimal> FromBillID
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

        /// <summary>
        /// ShareFee is an ordinary stored decimal and does not feed any other property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_ShareFee")]
        public System.Nullable<decimal> ShareFee
        {
            get
            {
                return this._ShareFee;
            }
            set
            {
                if ((this._ShareFee != value))
                {
                    this._ShareFee = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_TaxMoney")]
        public System.Nullable<decimal> TaxMoney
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

        /// <summary>
        /// NSalePrice is a separate column from SalePrice, and nothing here keeps the two in step.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_NSalePrice")]
        public System.Nullable<decimal> NSalePrice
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_NSaleTotal")]
        public System.Nullable<decimal> NSaleTotal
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_NDiscountPrice")]
        public System.Nullable<decimal> NDiscountPrice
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_NTotal")]
        public System.Nullable<decimal> NTotal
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_NTaxPrice")]
        public System.Nullable<decimal> NTaxPrice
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_NTaxTotal")]
        public System.Nullable<decimal> NTaxTotal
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_NTaxMoney")]
        public System.Nullable<decimal> NTaxMoney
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

        /// <summary>
        /// UnitID, NUnitID and MUnitID are three independent nullable Int columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int", Storage = "_UnitID")]
        public System.Nullable<int> UnitID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int", Storage = "_NUnitID")]
        public System.Nullable<int> NUnitID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_NQty")]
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
                    this._NQty = value;
                }
            }
        }

        /// <summary>
        /// Rates are stored as given and never applied: the class does not multiply Qty by UnitRate
        /// or MUnitRate, so NQty and MQty are not derived here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_UnitRate")]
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
                    this._UnitRate = value;
                }
            }
        }

        /// <summary>
        /// NUnitMsg and MUnitMsg are plain VarChar(50) text columns, and any longer string is
        /// stored in the field unchanged until it is saved.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_NUnitMsg")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int", Storage = "_MUnitID")]
        public System.Nullable<int> MUnitID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_MQty")]
        public System.Nullable<decimal> MQty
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_MUnitRate")]
        public System.Nullable<decimal> MUnitRate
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_MUnitMsg")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_MSalePrice")]
        public System.Nullable<decimal> MSalePrice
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_MDiscountPrice")]
        public System.Nullable<decimal> MDiscountPrice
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_MTaxPrice")]
        public System.Nullable<decimal> MTaxPrice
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

        /// <summary>
        /// The CurM price columns are three more Decimal(24,10) values, independent of MSalePrice,
        /// MDiscountPrice and MTaxPrice above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_CurMSalePrice")]
        public System.Nullable<decimal> CurMSalePrice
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_CurMDiscountPrice")]
        public System.Nullable<decimal> CurMDiscountPrice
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_CurMTaxPrice")]
        public System.Nullable<decimal> CurMTaxPrice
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int", Storage = "_CargoID")]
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
                    this._CargoID = value;
                }
            }
        }

        /// <summary>
        /// The C# long matches the 64-bit BigInt column, so the full column range round-trips
        /// without narrowing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "BigInt", Storage = "_ItemID")]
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
                    this._ItemID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int", Storage = "_IsCombined")]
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
                    this._IsCombined = value;
                }
            }
        }

        /// <summary>
        /// entryCode allows up to 200 characters and, like every string here, maps null to SQL
        /// NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(200)", Storage = "_entryCode")]
        public string entryCode
        {
            get
            {
                return this._entryCode;
            }
            set
            {
                if ((this._entryCode != value))
                {
                    this._entryCode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_InvoiceQty")]
        public System.Nullable<decimal> InvoiceQty
        {
            get
            {
                return this._InvoiceQty;
            }
            set
            {
                if ((this._InvoiceQty != value))
                {
                    this._InvoiceQty = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_InvoiceMoney")]
        public System.Nullable<decimal> InvoiceMoney
        {
            get
            {
                return this._InvoiceMoney;
            }
            set
            {
                if ((this._InvoiceMoney != value))
                {
                    this._InvoiceMoney = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_NInvoiceMoney")]
        public System.Nullable<decimal> NInvoiceMoney
        {
            get
            {
                return this._NInvoiceMoney;
            }
            set
            {
                if ((this._NInvoiceMoney != value))
                {
                    this._NInvoiceMoney = value;
                }
            }
        }

        /// <summary>
        /// IsGift is not constrained to 0 or 1 in this class; the setter accepts any int value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int NOT NULL", Storage = "_IsGift")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_CompleteTotal")]
        public System.Nullable<decimal> CompleteTotal
        {
            get
            {
                return this._CompleteTotal;
            }
            set
            {
                if ((this._CompleteTotal != value))
                {
                    this._CompleteTotal = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_NCompleteTotal")]
        public System.Nullable<decimal> NCompleteTotal
        {
            get
            {
                return this._NCompleteTotal;
            }
            set
            {
                if ((this._NCompleteTotal != value))
                {
                    this._NCompleteTotal = value;
                }
            }
        }

        /// <summary>
        /// LendBillNumberID and LendBillID use Decimal(10,0), so, as with the From pair, they hold
        /// whole numbers of at most 10 digits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(10,0)", Storage = "_LendBillNumberID")]
        public System.Nullable<decimal> LendBillNumberID
        {
            get
            {
                return this._LendBillNumberID;
            }
            set
            {
                if ((this._LendBillNumberID != value))
                {
                    this._LendBillNumberID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(10,0)", Storage = "_LendBillID")]
        public System.Nullable<decimal> LendBillID
        {
            get
            {
                return this._LendBillID;
            }
            set
            {
                if ((this._LendBillID != value))
                {
                    this._LendBillID = value;
                }
            }
        }

        /// <summary>
        /// ShowOrder is a nullable Int, and the class does nothing to keep its values unique or in
        /// sequence.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int", Storage = "_ShowOrder")]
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
                    this._ShowOrder = value;
                }
            }
        }

        /// <summary>
        /// As with OutFactoryDate, only the getter exists, so ModifyTime is available only from
        /// loaded rows and is null on instances created in code.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "DateTime", Storage = "_ModifyTime")]
        public System.Nullable<System.DateTime> ModifyTime
        {
            get
            {
                return this._ModifyTime;
            }
        }

        /// <summary>
        /// ModifyCount has a setter but is never incremented by the class itself. It changes only
        /// when a caller assigns a value or a row is loaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int", Storage = "_ModifyCount")]
        public System.Nullable<int> ModifyCount
        {
            get
            {
                return this._ModifyCount;
            }
            set
            {
                if ((this._ModifyCount != value))
                {
                    this._ModifyCount = value;
                }
            }
        }

    }

}
