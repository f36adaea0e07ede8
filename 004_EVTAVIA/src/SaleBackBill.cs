/*
 * Maps one row of the dbo.saleBackBill table to a LINQ to SQL entity, with one public property per
 * column, so a DataContext can load, insert and compare these rows. Each property names a private
 * field in its ColumnAttribute Storage setting. LINQ to SQL reads and writes that field directly
 * when it materializes rows, so the setters are skipped during loading. The setters assign only
 * when the new value differs under C# equality, and they raise no change events. Change tracking
 * therefore relies on the DataContext comparing the current values with its own snapshot of the
 * loaded ones. No price, tax, quantity or unit value is derived here; every value is stored
 * exactly as a caller or the database supplies it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace EVTAVIA
{
	/// <summary>
	/// BillBack:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.saleBackBill")]
    public class saleBackBill
    {
        /// <summary>
        /// Backing field for BillNumberId. Its column is Decimal(10,0) NOT NULL, so it is a plain
        /// decimal rather than a nullable one. A new instance holds 0, and only whole numbers of up
        /// to ten digits, at most 9,999,999,999, fit the column.
        /// </summary>
        private decimal _BillNumberId;
        /// <summary>
        /// 货品编号——VARCHAR(50)
        /// </summary>
        private string _PtypeId;
        /// <summary>
        /// 供货数量(单据数量)(18,6)
        /// </summary>
        private decimal? _Qty;
        /// <summary>
        /// 单价(18,2)
        /// </summary>
        private decimal? _SalePrice;
        /// <summary>
        /// 折扣(18,6)
        /// </summary>
        private decimal? _discount;
        /// <summary>
        /// 折后价(18,2)
        /// </summary>
        private decimal? _DiscountPrice;
        /// <summary>
        /// Backing field for jobnumber, mapped to VarChar(20). A null here is written as SQL NULL,
        /// while an empty string is written as an empty value, so the two stay distinguishable in
        /// the table.
        /// </summary>
        private string _jobnumber;
        /// <summary>
        /// 商品顺序号(InBillDefine(入库自义定单),OutBillDefine(出库自义定单))
        /// </summary>
        private int? _goodsno;
        /// <summary>
        /// 折后-金额(18,2)
        /// </summary>
        private decimal? _total;
        /// <summary>
        /// 出厂日期(进货订单("供货")时的入库单可写出厂日期)
        /// </summary>
        private DateTime? _OutFactoryDate;
        /// <summary>
        /// 折后-含税单价(18,2)
        /// </summary>
        private decimal? _TaxPrice;
        /// <summary>
        /// 含税金额(18,2)
        /// </summary>
        private decimal? _TaxTotal;
        /// <summary>
        /// 备注——VARCHAR(255)
        /// </summary>
        private string _comment;
        /// <summary>
        /// 是否参加返点:0=不参加,非0=参加(VIEW_OutHouseBill定义查看)(出入库单为退货单时有效(即reback=1),返货单此字段无效)
        /// </summary>
        private int? _TeamNo;
        /// <summary>
        /// Holds the identity value of the row. The database generates it, so whatever is stored
        /// here before an insert is overwritten when LINQ to SQL syncs the generated value back
        /// through the Storage mapping.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Backing field for TeamNO1, a nullable Int column of its own. It is separate from _TeamNo
        /// despite the similar name, and nothing in this class copies one into the other.
        /// </summary>
        private int? _TeamNO1;
        /// <summary>
        /// 是否使用副单位:0=不使用，1=使用
        /// </summary>
        private int _IsUnit2;
        /// <summary>
        /// 序列号ID
        /// </summary>
        private string _Serial;
        /// <summary>
        /// OldID is text in a VarChar(50) column, while OldBillNumberID below is Decimal(18,0). The
        /// two are separate columns with separate types, and neither is converted into the other
        /// here.
        /// </summary>
        private string _OldID;
        /// <summary>
        /// Nullable Decimal(24,10) cost value. It is kept apart from _InputCostPrice and
        /// _GoodsCostPrice; each has its own column, and none is computed from another.
        /// </summary>
        private decimal? _CostPrice;
        /// <summary>
        /// Decimal(18,0) allows whole numbers of up to 18 digits, wider than the (10,0) of
        /// BillNumberId. Any BillNumberId value therefore fits here, but a value stored here above
        /// 9,999,999,999 would not fit BillNumberId.
        /// </summary>
        private decimal? _OldBillNumberID;
        /// <summary>
        /// 进货成本价(18,2)
        /// </summary>
        private decimal? _InputCostPrice;
        /// <summary>
        /// Nullable Int for GoodsOrder. It is a different column from goodsno and ShowOrder, and no
        /// ordering among the three is enforced in this class.
        /// </summary>
        private int? _GoodsOrder;
        /// <summary>
        /// Backing field for GoodsNumber, mapped to VarChar(100), which is twice the 50-character
        /// width used for most of the other identifier strings in this class.
        /// </summary>
        private string _GoodsNumber;
        /// <summary>
        /// 出货账:货品生产日期(主单的订购日期)(20060312需求)；进货账(来自订购货品单的OrderCostPrice表)
        /// </summary>
        private string _ProduceDate;
        /// <summary>
        /// 出货账:货品有效日期(主单的订购日期)(20060312需求)；进货账(来自订购货品单的)
        /// </summary>
        private string _ValidDate;
        /// <summary>
        /// Backing field for GoodsBTypeID, a VarChar(50) identifier stored as text with no format
        /// check.
        /// </summary>
        private string _GoodsBTypeID;
        /// <summary>
        /// 单据成本价
        /// </summary>
        private decimal? _GoodsCostPrice;
        /// <summary>
        /// 单据成本金额
        /// </summary>
        private decimal? _GoodsCostTotal;
        /// <summary>
        /// 零成本标志(关联goodstype表,goodstype的handZeroCost为是否出现不出现或修改零成本",而handZeroCost则为0或1)
        /// </summary>
        private int? _HandZeroCost;
        /// <summary>
        /// 完成数量
        /// </summary>
        private decimal? _CompleteQTY;
        /// <summary>
        /// 折前金额
        /// </summary>
        private decimal? _SaleTotal;
        /// <summary>
        /// 税率：保存值(即实际值)
        /// </summary>
        private decimal? _Tax;
        /// <summary>
        /// Backing field for KTypeID, a VarChar(50) identifier stored as given.
        /// </summary>
        private string _KTypeID;
        /// <summary>
        /// 供应商编号
        /// </summary>
        private string _Stypeid;
        /// <summary>
        /// FromBillNumberID and FromBillID below both use nullable Decimal(10,0), the same
        /// precision as BillNumberId. A value read from BillNumberId therefore fits either column
        /// unchanged.
        /// </summary>
        private decimal? _FromBillNumberID;
        private decimal? _FromBillID;
        /// <summary>
        /// Nullable tax-amount field. It is not recalculated from Tax, TaxPrice or TaxTotal, so
        /// whoever sets those values also has to set this one.
        /// </summary>
        private decimal? _TaxMoney;
        /// <summary>
        /// 进货退货单据单价(18,2),出货退货单据单价(18,2)
        /// </summary>
        private decimal? _NSalePrice;
        /// <summary>
        /// 进货退货单据金额(18,2),出货退货单据金额(18,2)
        /// </summary>
        private decimal? _NSaleTotal;
        /// <summary>
        /// 进货退货单据折后价(18,2),出货退货单据折后价(18,2),；进货退货返利单据折后价(18,2)
        /// </summary>
        private decimal? _NDiscountPrice;
        /// <summary>
        /// 折后金额(18,2)；进货退货单据折后金额(18,2),出货退货单据折后金额(18,2),；进货退货返利单据折后金额(18,2)
        /// </summary>
        private decimal? _NTotal;
        /// <summary>
        /// 折后-含税单价(18,2);进货退货单据折后-含税单价(18,2),出货退货单据折后-含税单价(18,2),；进货退货返利单据折后-含税单价(18,2)
        /// </summary>
        private decimal? _NTaxPrice;
        /// <summary>
        /// 含税金额(18,2);进货退货单据含税金额(18,2),出货退货单据含税金额(18,2)
        /// </summary>
        private decimal? _NTaxTotal;
        /// <summary>
        /// 税额();进货退货单据税额,出货退货单据税额
        /// </summary>
        private decimal? _NTaxMoney;
        /// <summary>
        /// 包件(ProductType=1包装时，UnitID为空)
        /// </summary>
        private int? _UnitID;
        /// <summary>
        /// ProductType=1包装时有效，用于在输入货品时指定好包装时，点击它则带出相应的从属货品，以及数额
        /// </summary>
        private int? _NUnitID;
        /// <summary>
        /// Unit1为包件时，所选择包装的数额；Unit1不为包件时，则存储Unit2的数额；单一单位情况下，则存储Unit1的数额(18,6)
        /// </summary>
        private decimal? _NQty;
        /// <summary>
        /// Unit1为包件时，所选择包装的数额；Unit1不为包件时，则存储Unit2的数额；单一单位情况下，则存储Unit1的数额(18,6)
        /// </summary>
        private decimal? _UnitRate;
        /// <summary>
        /// Unit1为包件时，所选择包装的名称；Unit1不为包件时，则存储Unit2的名称；单一单位情况下，则存储Unit1的名称(100)
        /// </summary>
        private string _NUnitMsg;
        /// <summary>
        /// Unit1为包件时，则不会存储Unit1的信息；Unit1不为包件时，则存储Unit1的名称；单一单位情况下，则不会存储
        /// </summary>
        private int? _MUnitID;
        /// <summary>
        /// Unit1为包件时，则不会存储Unit1的信息；Unit1不为包件时，则存储Unit1的数额；单一单位情况下，则不会存储(18,6)
        /// </summary>
        private decimal? _MQty;
        /// <summary>
        /// Unit1为包件时，则不会存储Unit1的信息；Unit1不为包件时，则存储Unit1的数额；单一单位情况下，则不会存储(18,6)
        /// </summary>
        private decimal? _MUnitRate;
        /// <summary>
        /// Unit1为包件时，则不会存储Unit1的信息；Unit1不为包件时，则存储Unit1的名称；单一单位情况下，则不会存储
        /// </summary>
        private string _MUnitMsg;
        /// <summary>
        /// 调整单位后(Unit1), 进货退货单据单价(18,2),出货退货单据单价(18,2)
        /// </summary>
        private decimal? _MSalePrice;
        /// <summary>
        /// 调整单位后(Unit1),新折后价(18,2)
        /// </summary>
        private decimal? _MDiscountPrice;
        /// <summary>
        /// 调整单位后(Unit1)-新折后-含税单价(18,2)
        /// </summary>
        private decimal? _MTaxPrice;
        /// <summary>
        /// 调整单位后(Unit1)单价，返点后的折后价:MSalePrice*ratio，ratio由客户自己设置
        /// </summary>
        private decimal? _CurMSalePrice;
        /// <summary>
        /// 调整单位后(Unit1)返点后的新折后价
        /// </summary>
        private decimal? _CurMDiscountPrice;
        /// <summary>
        /// 调整单位后(Unit1)返点后-新折后-含税单价(18,2)
        /// </summary>
        private decimal? _CurMTaxPrice;
        /// <summary>
        /// 现品票分摊指定的流水号
        /// </summary>
        private int? _CargoID;
        /// <summary>
        /// 计件工资时所选择的工序记录ID
        /// </summary>
        private long? _ItemID;
        /// <summary>
        /// 按组合包装拆分数量后的标志
        /// </summary>
        private int? _IsCombined;
        /// <summary>
        /// 已开票数量
        /// </summary>
        private decimal? _InvoiceQty;
        /// <summary>
        /// 已开票价税合计(本位币)
        /// </summary>
        private decimal? _InvoiceMoney;
        /// <summary>
        /// 已开票价税合计(本币)
        /// </summary>
        private decimal? _NInvoiceMoney;
        /// <summary>
        /// 员工类型(保留字段)
        /// </summary>
        private string _ETypeID;
        /// <summary>
        /// 是否赠品:=0或者为空，代表非赠品，!=0, 代表赠品
        /// </summary>
        private int _IsGift;
        /// <summary>
        /// 参考单价
        /// </summary>
        private decimal? _ReferPrice;
        /// <summary>
        /// 报价方式(0或者为空代表直接报价 !=0 则是客户价格目录)
        /// </summary>
        private int _PriceStyle;
        /// <summary>
        /// 促销优惠方式(0代表无优惠 !=0表示发生了促销优惠)
        /// </summary>
        private int _PromoType;
        /// <summary>
        /// 货品显示序号
        /// </summary>
        private int? _ShowOrder;
        /// <summary>
        /// 到货数量(VIEW_OutHouseBill)
        /// </summary>
        private decimal? _InflowQty;
        /// <summary>
        /// Backing field for InFactQty, a nullable Decimal(24,10) column that is separate from
        /// _InflowQty; setting one leaves the other untouched.
        /// </summary>
        private decimal? _InFactQty;
        /// <summary>
        /// Nullable Int for OMBillID; null is written as SQL NULL.
        /// </summary>
        private int? _OMBillID;
        /// <summary>
        /// 已开单总量（由CRM系统维护的已开单的数量）
        /// </summary>
        private decimal? _CompleteTotal;
        /// <summary>
        /// 已开单总量（由CRM系统维护的已开单的数量）
        /// </summary>
        private decimal? _NCompleteTotal;

        /// <summary>
        /// Leaves every field at its default value. The non-nullable columns BillNumberId, ID,
        /// IsUnit2, IsGift, PriceStyle and PromoType start at 0, and every other field starts at
        /// null. An insert of an untouched instance therefore writes 0 into the five writable NOT
        /// NULL columns and leaves ID to the database.
        /// </summary>
        public saleBackBill()
        { }
        #region Model
        /// <summary>
        /// The DbType text tells LINQ to SQL the column's SQL type. For this NOT NULL column it
        /// matches the non-nullable decimal property type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BillNumberId", DbType = "Decimal(10,0) NOT NULL")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // Decimal equality ignores trailing zeros. With 5m stored, assigning 5.00m
                // compares equal, so the field keeps 5m and its original scale rather than the new
                // one.
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PtypeId", DbType = "VarChar(50)")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                // The string != operator compares contents, not references. A different string
                // instance with the same characters is not assigned, while null and an empty
                // string compare unequal, so switching between them does change the field.
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) leaves 14 digits before the decimal point and 10 after it. A quantity of
        /// 123456789012345 has 15 integer digits and does not fit the column, even though a C#
        /// decimal can hold it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Qty", DbType = "Decimal(24,10)")]
        public decimal? Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {

                // The lifted != operator on decimal? treats two nulls as equal and null as unequal
                // to any number. For example, with Qty null, assigning 0 stores 0, and the column
                // is then written as 0 rather than NULL.
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SalePrice", DbType = "Decimal(24,10)")]
        public decimal? SalePrice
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
        /// discount, SalePrice and DiscountPrice are independent stored values. Changing one does
        /// not recompute the others, so callers must keep them consistent themselves.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_discount", DbType = "Decimal(24,10)")]
        public decimal? discount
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

        /// <summary>
        /// DiscountPrice is stored as given rather than calculated from SalePrice and discount
        /// inside this property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DiscountPrice", DbType = "Decimal(24,10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_jobnumber", DbType = "VarChar(20)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_goodsno", DbType = "Int")]
        public int? goodsno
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

        /// <summary>
        /// total is a stored column and is not derived from Qty times DiscountPrice here. Changing
        /// Qty afterwards leaves total as it was.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_total", DbType = "Decimal(24,10)")]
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

        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind. Assigning the same instant
        /// marked as Utc where a Local value is stored compares equal, so the stored Kind is kept.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OutFactoryDate", DbType = "DateTime")]
        public DateTime? OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
            set
            {
                if ((this._OutFactoryDate != value))
                {
                    this._OutFactoryDate = value;
                }
            }
        }

        /// <summary>
        /// TaxPrice and TaxTotal are both stored independently; neither is computed from Tax or
        /// from the untaxed price fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TaxPrice", DbType = "Decimal(24,10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TaxTotal", DbType = "Decimal(24,10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_comment", DbType = "VarChar(255)")]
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
        /// Nullable Int. Nothing here maps null to either of the cases the field comment lists, so
        /// code that reads TeamNo has to decide how to treat null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TeamNo", DbType = "Int")]
        public int? TeamNo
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
        /// IsDbGenerated makes LINQ to SQL leave this column out of INSERT statements.
        /// AutoSync.Always makes it read the database value back into _ID after each insert and
        /// update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // This guard only affects assignments from code. When LINQ to SQL syncs the
                // generated identity back, it writes _ID directly through Storage.
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TeamNO1", DbType = "Int")]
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

        /// <summary>
        /// Non-nullable Int NOT NULL, so a fresh instance holds 0 and this column is never written
        /// as NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsUnit2", DbType = "Int NOT NULL")]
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

        /// <summary>
        /// VarChar(MAX) places no length limit in the mapping, unlike the fixed-width string
        /// columns elsewhere in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Serial", DbType = "VarChar(MAX)")]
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
        /// OldID is stored as plain text; no lookup or validation against other rows happens here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OldID", DbType = "VarChar(50)")]
        public string OldID
        {
            get
            {
                return this._OldID;
            }
            set
            {
                if ((this._OldID != value))
                {
                    this._OldID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CostPrice", DbType = "Decimal(24,10)")]
        public decimal? CostPrice
        {
            get
            {
                return this._CostPrice;
            }
            set
            {

                if ((this._CostPrice != value))
                {
                    this._CostPrice = value;
                }
            }
        }

        /// <summary>
        /// Whole numbers only; the zero scale in Decimal(18,0) leaves no digits after the decimal
        /// point.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OldBillNumberID", DbType = "Decimal(18,0)")]
        public decimal? OldBillNumberID
        {
            get
            {
                return this._OldBillNumberID;
            }
            set
            {

                if ((this._OldBillNumberID != value))
                {
                    this._OldBillNumberID = value;
                }
            }
        }

        /// <summary>
        /// InputCostPrice is a plain stored value, with no link to CostPrice or GoodsCostPrice in
        /// this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InputCostPrice", DbType = "Decimal(24,10)")]
        public decimal? InputCostPrice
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsOrder", DbType = "Int")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsNumber", DbType = "VarChar(100)")]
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
        /// ProduceDate keeps a date as text in VarChar(50), with no parsing or format check. Any
        /// string is stored as given, and comparisons on the property are textual rather than by
        /// date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProduceDate", DbType = "VarChar(50)")]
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

        /// <summary>
        /// ValidDate is also text, so ordering two values by string compares them character by
        /// character, not as dates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ValidDate", DbType = "VarChar(50)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsBTypeID", DbType = "VarChar(50)")]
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
        /// GoodsCostPrice and GoodsCostTotal are stored separately; the total is not multiplied out
        /// from the price and Qty here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsCostPrice", DbType = "Decimal(24,10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsCostTotal", DbType = "Decimal(24,10)")]
        public decimal? GoodsCostTotal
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
        /// Nullable Int flag. This class does not check its value against any range, so any integer
        /// or null is accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_HandZeroCost", DbType = "Int")]
        public int? HandZeroCost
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

        /// <summary>
        /// CompleteQTY is not compared with Qty here, so nothing stops a completed quantity larger
        /// than the bill quantity from being stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CompleteQTY", DbType = "Decimal(24,10)")]
        public decimal? CompleteQTY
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

        /// <summary>
        /// SaleTotal is stored as given and not computed from Qty and SalePrice.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SaleTotal", DbType = "Decimal(24,10)")]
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

        /// <summary>
        /// Tax is a plain stored value. Changing it does not update TaxPrice, TaxTotal or TaxMoney.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tax", DbType = "Decimal(24,10)")]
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

        /// <summary>
        /// KTypeID and Stypeid below are text identifiers of up to 50 characters, stored without
        /// lookup.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID", DbType="VarChar(50)")]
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
					this._Stypeid = value;
				}
			}
		}

		/// <summary>
		/// Decimal(10,0), the same precision as BillNumberId, so whole numbers up to ten digits
		/// fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBillNumberID", DbType="Decimal(10,0)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBillID", DbType="Decimal(10,0)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Decimal(24,10)")]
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

		/// <summary>
		/// The N-prefixed price and amount columns exist beside SalePrice, SaleTotal,
		/// DiscountPrice, total, TaxPrice, TaxTotal and TaxMoney as separate columns. Setting one
		/// group never updates the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSalePrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSaleTotal", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NDiscountPrice", DbType="Decimal(24,10)")]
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

		/// <summary>
		/// NTotal is not derived from NQty and NDiscountPrice; it holds whatever value was assigned
		/// or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotal", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxPrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxTotal", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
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

		/// <summary>
		/// UnitID, NUnitID and MUnitID are three independent nullable Int columns, and nothing here
		/// enforces which of them may be null together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID", DbType="Int")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitID", DbType="Int")]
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

		/// <summary>
		/// NQty and UnitRate are stored independently, and no conversion between NQty and MQty or
		/// Qty is performed in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NQty", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="Decimal(24,10)")]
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

		/// <summary>
		/// The mapped width is VarChar(50), so a unit name has to fit in 50 characters to be stored
		/// in this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitMsg", DbType="VarChar(50)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitID", DbType="Int")]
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

		/// <summary>
		/// MQty and MUnitRate, like the N-prefixed quantities, are plain stored values with no
		/// arithmetic applied on assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MQty", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitRate", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitMsg", DbType="VarChar(50)")]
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

		/// <summary>
		/// The M-prefixed prices are separate columns from the N-prefixed ones. Changing MSalePrice
		/// leaves MDiscountPrice and MTaxPrice unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MSalePrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MDiscountPrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MTaxPrice", DbType="Decimal(24,10)")]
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

		/// <summary>
		/// CurMSalePrice is not computed from MSalePrice here. Any ratio applied to it is applied
		/// before the value is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMSalePrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMDiscountPrice", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMTaxPrice", DbType="Decimal(24,10)")]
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

		/// <summary>
		/// Nullable Int. A null CargoID is written as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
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

		/// <summary>
		/// BigInt maps to long?, so values beyond the Int range fit here, unlike the Int-mapped
		/// identifiers in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="BigInt")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Int")]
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

		/// <summary>
		/// InvoiceQty, InvoiceMoney and NInvoiceMoney are accumulated elsewhere if at all; this
		/// class only stores them and checks none of them against Qty or the totals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceQty", DbType="Decimal(24,10)")]
		public decimal? InvoiceQty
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceMoney", DbType="Decimal(24,10)")]
		public decimal? InvoiceMoney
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NInvoiceMoney", DbType="Decimal(24,10)")]
		public decimal? NInvoiceMoney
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(100)")]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if ((this._ETypeID != value))
				{
					this._ETypeID = value;
				}
			}
		}

		/// <summary>
		/// NOT NULL Int, so a new instance is 0 and null can never be stored. Any nonzero value is
		/// accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsGift", DbType="Int NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferPrice", DbType="Decimal(24,10)")]
		public decimal? ReferPrice
		{
			get
			{
				return this._ReferPrice;
			}
			set
			{
                if ((this._ReferPrice != value))
                {
                    this._ReferPrice = value;
                }
			}
		}

		/// <summary>
		/// PriceStyle and PromoType below are also NOT NULL Int columns with a default of 0 on a
		/// new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceStyle", DbType="Int NOT NULL")]
		public int PriceStyle
		{
			get
			{
				return this._PriceStyle;
			}
			set
			{
				if ((this._PriceStyle != value))
				{
					this._PriceStyle = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoType", DbType="Int NOT NULL")]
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

		/// <summary>
		/// ShowOrder is nullable and unchecked, so duplicate or null display positions are stored
		/// as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowOrder", DbType="Int")]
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

		/// <summary>
		/// InflowQty and InFactQty are separate nullable quantities, and neither is compared with
		/// Qty here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InflowQty", DbType="Decimal(24,10)")]
		public decimal? InflowQty
		{
			get
			{
				return this._InflowQty;
			}
			set
			{

                if ((this._InflowQty != value))
                {
                    this._InflowQty = value;
                }
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InFactQty", DbType="Decimal(24,10)")]
		public decimal? InFactQty
		{
			get
			{
				return this._InFactQty;
			}
			set
			{

                if ((this._InFactQty != value))
                {
                    this._InFactQty = value;
                }
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OMBillID", DbType="Int")]
		public int? OMBillID
		{
			get
			{
				return this._OMBillID;
			}
			set
			{

                if ((this._OMBillID != value))
                {
                    this._OMBillID = value;
                }
			}
		}

		/// <summary>
		/// CompleteTotal and NCompleteTotal are two separate Decimal(24,10) columns. Setting one
		/// does not copy into the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteTotal", DbType="Decimal(24,10)")]
		public decimal? CompleteTotal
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NCompleteTotal", DbType="Decimal(24,10)")]
		public decimal? NCompleteTotal
		{
			get
			{
				return this._NCompleteTotal;
			}
			set
			{

                // The same equality guard as the other nullable setters: an assignment of a value
                // equal to the stored one, including null over null, leaves the field as it is.
                if ((this._NCompleteTotal != value))

                {
                    this._NCompleteTotal = value;

                }
			}
		}

     

        #endregion Model

    }
}
