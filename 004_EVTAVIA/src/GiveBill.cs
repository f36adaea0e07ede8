/*
 * Maps one row of the dbo.GiveBill table to a LINQ to SQL entity that holds the goods, quantity,
 * unit, cost and warehouse data for a single bill line. Each column names a private field through
 * its Storage setting, so the mapper reads and writes those fields directly when loading and
 * saving, not through the property accessors. The public properties only get or set those fields,
 * and each setter skips the store when the new value equals the old one. No change events are
 * raised, so a DataContext tracking these objects finds edits by comparing against the values it
 * loaded. ID is the only key, and the database fills it on insert.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Runtime.CompilerServices;

namespace EVTAVIA
{
       #region 实体类 GiveBill：
     /// <summary>
     /// The table name carries the dbo schema, so generated SQL names dbo.GiveBill explicitly
     /// rather than relying on the connection's default schema.
     /// </summary>
     [Table(Name="dbo.GiveBill")]
    public class GiveBill 
    { 
  		#region Model

        /// <summary>
        /// Decimal(10,0) holds whole numbers of up to ten digits, so values read from the column
        /// have no fractional part even though the field type is decimal. The field is not
        /// nullable, to match the NOT NULL column, and a new object holds 0 until it is assigned.
        /// </summary>
        private decimal _BillNumberId;
        private string _PtypeId;
        private decimal? _Qty;
        private string _JobNumber;
        private int? _GoodsNo;
        private DateTime? _OutFactoryDate;
        private string _comment;
        /// <summary>
        /// IsUnit2 and ID are the only int fields that are not nullable, which matches their NOT
        /// NULL columns; an IsUnit2 that is never set is saved as 0 rather than NULL.
        /// </summary>
        private int _IsUnit2;
        private int _ID;
        private string _Serial;
        private decimal? _InputCostPrice;
        private int? _GoodsOrder;
        private string _GoodsNumber;
        /// <summary>
        /// ProduceDate and ValidDate are kept as text of up to 50 characters rather than as
        /// DateTime values, and this class does no parsing or format checking of them.
        /// </summary>
        private string _ProduceDate;
        private string _ValidDate;
        private string _GoodsBTypeID;
        private decimal? _GoodsCostPrice;
        private decimal? _GoodsCostTotal;
        private int? _HandZeroCost;
        private string _Stypeid;
        private int? _UnitID;
        private int? _NUnitID;
        private decimal? _NQty;
        private decimal? _UnitRate;
        private string _NUnitMsg;
        private int? _MUnitID;
        private decimal? _MQty;
        private decimal? _MUnitRate;
        private string _MUnitMsg;
        private int? _CargoID;
        /// <summary>
        /// ItemID is the only long field, which matches its BigInt column.
        /// </summary>
        private long? _ItemID;
        private int? _IsCombined;
        private string _KTypeId;
        private int? _ShowOrder;
        private decimal? _SendedQty;
        private decimal? _PickedQty;
        private decimal? _OutFactQty;

        /// <summary>
        /// 明细唯一标识
        /// </summary>		
        [Column(DbType = "Decimal(10,0) NOT NULL", Storage = "_BillNumberId")]
        public decimal BillNumberId
        {
            get { return _BillNumberId; }
            set {
                // The comparison only decides whether to store; nothing else happens in the
                // branch. Decimal equality ignores trailing zeros, so setting 5.00m while 5.0m is
                // stored counts as equal, and the field keeps 5.0m with its original scale.
                if ((value != this._BillNumberId))
                { 
                    this._BillNumberId = value;
                } }
        }
        /// <summary>
        /// 商品编号
        /// </summary>		
        [Column(DbType = "VarChar(50)", Storage = "_PtypeId")]
        public string PtypeId
        {
            get { return _PtypeId; }
            set {
                // For strings, != compares contents ordinally and case-sensitively, so "A1"
                // replaces "a1". A null value replaces any non-null text, and null assigned over
                // null is skipped.
                if ((value != this._PtypeId))
                { 
                    this._PtypeId = value;
                } }
        }
        /// <summary>
        /// 数量
        /// </summary>		
        [Column(DbType = "Decimal(24,10)", Storage = "_Qty")]
        public decimal? Qty
        {
            get { return _Qty; }
            set {
                // The lifted != on decimal? treats two nulls as equal and treats null as different
                // from every number. Assigning null over 3 therefore clears the field, and null
                // over null does nothing. Decimal(24,10) allows up to 14 digits before the point
                // and 10 after it.
                if ((value != this._Qty))
                { 
                    this._Qty = value;
                } }
        }
        /// <summary>
        /// 任务书号
        /// </summary>		
        [Column(DbType = "VarChar(20)", Storage = "_JobNumber")]
        public string JobNumber
        {
            get { return _JobNumber; }
            set {
                if ((value != this._JobNumber))
                { 
                    this._JobNumber = value;
                } }
        }
        /// <summary>
        /// 商品编号（子）
        /// </summary>		
        [Column(DbType = "Int", Storage = "_GoodsNo")]
        public int? GoodsNo
        {
            get { return _GoodsNo; }
            set {
                if ((value != this._GoodsNo))
                { 
                    this._GoodsNo = value;
                } }
        }
        /// <summary>
        /// 出厂日期
        /// </summary>		
        [Column(DbType = "DateTime", Storage = "_OutFactoryDate")]
        public DateTime? OutFactoryDate
        {
            // This property has only a getter, so code using the class cannot assign it. The
            // mapper can still fill it from the database, because Storage points it at
            // _OutFactoryDate.
            get { return _OutFactoryDate; }
        }
        /// <summary>
        /// 备注(配件子件)
        /// </summary>		
        [Column(DbType = "VarChar(255)", Storage = "_comment")]
        public string comment
        {
            get { return _comment; }
            set {
                if ((value != this._comment))
                { 
                    this._comment = value;
                } }
        }
        /// <summary>
        /// 是否辅助属性
        /// </summary>		
        [Column(DbType = "Int NOT NULL", Storage = "_IsUnit2")]
        public int IsUnit2
        {
            get { return _IsUnit2; }
            set {
                if ((value != this._IsUnit2))
                { 
                    this._IsUnit2 = value;
                } }
        }
        /// <summary>
        /// The database assigns the value on insert, so anything set beforehand is not sent.
        /// AutoSync.OnInsert reads the column back after insert, which overwrites
        /// the field with the stored value.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.OnInsert, Storage = "_ID")]
        public int ID
        {
            get { return _ID; }
            set {
                if ((value != this._ID))
                { 
                    this._ID = value;
                } }
        }
        /// <summary>
        /// VarChar(MAX) lets Serial hold much longer text than the other string columns in this
        /// class, whose limits run from 20 to 255 characters.
        /// </summary>
        [Column(DbType = "VarChar(MAX)", Storage = "_Serial")]
        public string Serial
        {
            get { return _Serial; }
            set {
                if ((value != this._Serial))
                { 
                    this._Serial = value;
                } }
        }
        /// <summary>
        /// Like the other cost and quantity columns, this uses Decimal(24,10), which keeps ten
        /// decimal places.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_InputCostPrice")]
        public decimal? InputCostPrice
        {
            get { return _InputCostPrice; }
            set {
                if ((value != this._InputCostPrice))
                { 
                    this._InputCostPrice = value;
                } }
        }
        /// <summary>
        /// 单据里的商品顺序
        /// </summary>		
        [Column(DbType = "Int", Storage = "_GoodsOrder")]
        public int? GoodsOrder
        {
            get { return _GoodsOrder; }
            set {
                if ((value != this._GoodsOrder))
                { 
                    this._GoodsOrder = value;
                } }
        }
        /// <summary>
        /// 货品属性图号
        /// </summary>		
        [Column(DbType = "VarChar(100)", Storage = "_GoodsNumber")]
        public string GoodsNumber
        {
            get { return _GoodsNumber; }
            set {
                if ((value != this._GoodsNumber))
                { 
                    this._GoodsNumber = value;
                } }
        }
        /// <summary>
        /// 生产日期
        /// </summary>		
        [Column(DbType = "VarChar(50)", Storage = "_ProduceDate")]
        public string ProduceDate
        {
            get { return _ProduceDate; }
            set {
                if ((value != this._ProduceDate))
                { 
                    this._ProduceDate = value;
                } }
        }
        /// <summary>
        /// 有效期
        /// </summary>		
        [Column(DbType = "VarChar(50)", Storage = "_ValidDate")]
        public string ValidDate
        {
            get { return _ValidDate; }
            set {
                if ((value != this._ValidDate))
                { 
                    this._ValidDate = value;
                } }
        }
        /// <summary>
        /// 往来单位的业务能力类别
        /// </summary>		
        [Column(DbType = "VarChar(50)", Storage = "_GoodsBTypeID")]
        public string GoodsBTypeID
        {
            get { return _GoodsBTypeID; }
            set {
                if ((value != this._GoodsBTypeID))
                { 
                    this._GoodsBTypeID = value;
                } }
        }
        /// <summary>
        /// 核算商品成本时用
        /// </summary>		
        [Column(DbType = "Decimal(24,10)", Storage = "_GoodsCostPrice")]
        public decimal? GoodsCostPrice
        {
            // GoodsCostPrice and GoodsCostTotal are stored independently. This class never
            // recomputes the total when the price or Qty changes.
            get { return _GoodsCostPrice; }
            set {
                if ((value != this._GoodsCostPrice))
                { 
                    this._GoodsCostPrice = value;
                } }
        }
        /// <summary>
        /// 核算商品成本时用
        /// </summary>		
        [Column(DbType = "Decimal(24,10)", Storage = "_GoodsCostTotal")]
        public decimal? GoodsCostTotal
        {
            get { return _GoodsCostTotal; }
            set {
                if ((value != this._GoodsCostTotal))
                { 
                    this._GoodsCostTotal = value;
                } }
        }
        /// <summary>
        /// 零库存调拨后特殊处理用
        /// </summary>		
        [Column(DbType = "Int", Storage = "_HandZeroCost")]
        public int? HandZeroCost
        {
            get { return _HandZeroCost; }
            set {
                if ((value != this._HandZeroCost))
                { 
                    this._HandZeroCost = value;
                } }
        }
        /// <summary>
        /// 商品属性，多属性用|分隔
        /// </summary>		
        [Column(DbType = "VarChar(50)", Storage = "_Stypeid")]
        public string Stypeid
        {
            // The 50-character limit covers the whole joined string, separators included.
            get { return _Stypeid; }
            set {
                if ((value != this._Stypeid))
                { 
                    this._Stypeid = value;
                } }
        }
        /// <summary>
        /// 商品单位
        /// </summary>		
        [Column(DbType = "Int", Storage = "_UnitID")]
        public int? UnitID
        {
            // UnitID, NUnitID and MUnitID each pair with their own quantity and rate fields. This
            // class does no conversion between Qty, NQty and MQty, so each one holds exactly what
            // was assigned.
            get { return _UnitID; }
            set {
                if ((value != this._UnitID))
                { 
                    this._UnitID = value;
                } }
        }
        /// <summary>
        /// 数量二单位标题ID
        /// </summary>		
        [Column(DbType = "Int", Storage = "_NUnitID")]
        public int? NUnitID
        {
            get { return _NUnitID; }
            set {
                if ((value != this._NUnitID))
                { 
                    this._NUnitID = value;
                } }
        }
        /// <summary>
        /// 以数量二为单位计算的数量
        /// </summary>		
        [Column(DbType = "Decimal(24,10)", Storage = "_NQty")]
        public decimal? NQty
        {
            get { return _NQty; }
            set {
                if ((value != this._NQty))
                { 
                    this._NQty = value;
                } }
        }
        /// <summary>
        /// 单位换算比率(0则根据编码自动转化)
        /// </summary>		
        [Column(DbType = "Decimal(24,10)", Storage = "_UnitRate")]
        public decimal? UnitRate
        {
            // The setter stores 0 like any other value. This class does not apply the automatic
            // conversion that the summary attaches to 0.
            get { return _UnitRate; }
            set {
                if ((value != this._UnitRate))
                { 
                    this._UnitRate = value;
                } }
        }
        /// <summary>
        /// NUnitMsg and MUnitMsg are 50-character text columns with no summary. They are stored as
        /// given, and nothing here ties them to NUnitID or MUnitID.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_NUnitMsg")]
        public string NUnitMsg
        {
            get { return _NUnitMsg; }
            set {
                if ((value != this._NUnitMsg))
                { 
                    this._NUnitMsg = value;
                } }
        }
        /// <summary>
        /// 辅助数量三单位ID
        /// </summary>		
        [Column(DbType = "Int", Storage = "_MUnitID")]
        public int? MUnitID
        {
            get { return _MUnitID; }
            set {
                if ((value != this._MUnitID))
                { 
                    this._MUnitID = value;
                } }
        }
        /// <summary>
        /// 以辅助数量三为单位计算的数量
        /// </summary>		
        [Column(DbType = "Decimal(24,10)", Storage = "_MQty")]
        public decimal? MQty
        {
            get { return _MQty; }
            set {
                if ((value != this._MQty))
                { 
                    this._MQty = value;
                } }
        }
        /// <summary>
        /// 以辅助数量三单位换算比率(0则根据编码自动转化)
        /// </summary>		
        [Column(DbType = "Decimal(24,10)", Storage = "_MUnitRate")]
        public decimal? MUnitRate
        {
            // As with UnitRate, a rate of 0 is stored unchanged, and no conversion happens in this
            // class.
            get { return _MUnitRate; }
            set {
                if ((value != this._MUnitRate))
                { 
                    this._MUnitRate = value;
                } }
        }
        [Column(DbType = "VarChar(50)", Storage = "_MUnitMsg")]
        public string MUnitMsg
        {
            get { return _MUnitMsg; }
            set {
                if ((value != this._MUnitMsg))
                { 
                    this._MUnitMsg = value;
                } }
        }
        /// <summary>
        /// 货位ID
        /// </summary>		
        [Column(DbType = "Int", Storage = "_CargoID")]
        public int? CargoID
        {
            get { return _CargoID; }
            set {
                if ((value != this._CargoID))
                { 
                    this._CargoID = value;
                } }
        }
        /// <summary>
        /// 项目ID
        /// </summary>		
        [Column(DbType = "BigInt", Storage = "_ItemID")]
        public long? ItemID
        {
            get { return _ItemID; }
            set {
                if ((value != this._ItemID))
                { 
                    this._ItemID = value;
                } }
        }
        /// <summary>
        /// 是否组合件
        /// </summary>		
        [Column(DbType = "Int", Storage = "_IsCombined")]
        public int? IsCombined
        {
            get { return _IsCombined; }
            set {
                if ((value != this._IsCombined))
                { 
                    this._IsCombined = value;
                } }
        }
        /// <summary>
        /// 商品仓库ID
        /// </summary>		
        [Column(DbType = "VarChar(50) NOT NULL", Storage = "_KTypeId", CanBeNull=false)]
        public string KTypeId
        {
            // CanBeNull=false tells LINQ to SQL that the column rejects null, in line with NOT
            // NULL in the DbType. The setter does no check, so the field can still hold null in
            // memory until the row is saved.
            get { return _KTypeId; }
            set {
                if ((value != this._KTypeId))
                { 
                    this._KTypeId = value;
                } }
        }
        /// <summary>
        /// 材料清单排序号
        /// </summary>		
        [Column(DbType = "Int", Storage = "_ShowOrder")]
        public int? ShowOrder
        {
            get { return _ShowOrder; }
            set {
                if ((value != this._ShowOrder))
                { 
                    this._ShowOrder = value;
                } }
        }
        /// <summary>
        /// 已领用数量
        /// </summary>		
        [Column(DbType = "Decimal(24,10)", Storage = "_SendedQty")]
        public decimal? SendedQty
        {
            // SendedQty, PickedQty and OutFactQty are independent nullable amounts. Nothing in
            // this class compares them with Qty or with each other, or keeps them from going
            // negative.
            get { return _SendedQty; }
            set {
                if ((value != this._SendedQty))
                { 
                    this._SendedQty = value;
                } }
        }
        /// <summary>
        /// 已领料数量
        /// </summary>		
        [Column(DbType = "Decimal(24,10)", Storage = "_PickedQty")]
        public decimal? PickedQty
        {
            get { return _PickedQty; }
            set {
                if ((value != this._PickedQty))
                { 
                    this._PickedQty = value;
                } }
        }
        /// <summary>
        /// 已出厂数量
        /// </summary>		
        [Column(DbType = "Decimal(24,10)", Storage = "_OutFactQty")]
        public decimal? OutFactQty
        {
            // Null and 0 stay distinct here: a row saved with null keeps NULL in the column, not
            // zero.
            get { return _OutFactQty; }
            set {
                if ((value != this._OutFactQty))
                { 
                    this._OutFactQty = value;
                } }
        }
		#endregion Model
    }
     #endregion
}
