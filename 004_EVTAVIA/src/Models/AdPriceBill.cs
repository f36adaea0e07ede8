/*
 * Maps rows of the dbo.AdPriceBill table to objects for LINQ to SQL, with one private backing
 * field per column and one public property carrying that column's Column attribute. Each attribute
 * names its field through Storage, so LINQ to SQL reads and writes the fields directly when it
 * loads or saves a row, and the property setters serve only the program's own code. Every setter
 * with a body assigns only when the new value differs from the stored one. The class raises no
 * change events, so LINQ to SQL finds edits by comparing against the values it loaded, not through
 * notification.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    /// <summary>
    /// Binds the class to dbo.AdPriceBill. Every property below that has a Column attribute takes
    /// part in the SELECT, INSERT and UPDATE statements that LINQ to SQL builds for this table.
    /// </summary>
    [Table(Name="dbo.AdPriceBill")]
    public class AdPriceBill
    {
        /// <summary>
        /// Kept as decimal because the column is Decimal(10,0): up to 10 digits and no fractional
        /// part, even though the type could hold fractions.
        /// </summary>
        private decimal _BillNumberId;

        private string _Comment;

        /// <summary>
        /// The column holds at most 50 characters, as do the other VarChar(50) fields. Nothing in
        /// this class checks the length before a save.
        /// </summary>
        private string _PtypeId;

        /// <summary>
        /// Nullable, so a SQL NULL in the column reaches code as null and not as 0. Every
        /// Decimal(24,10) column allows 14 digits before the point and 10 after; for example,
        /// 12345678901234.0123456789 is the widest shape that fits.
        /// </summary>
        private decimal? _Qty;

        private decimal? _BeforePrice;

        private decimal? _BeforeTotal;

        private decimal? _Rate;

        private decimal? _Price;

        private decimal? _total;

        private string _JobNumber;

        private int? _GoodsNo;

        /// <summary>
        /// Only LINQ to SQL writes this field, through Storage, because the OutFactoryDate property
        /// below has no setter.
        /// </summary>
        private System.DateTime? _OutFactoryDate;

        /// <summary>
        /// A plain int for an Int NOT NULL column, so a new object holds 0 here and an insert sends
        /// 0 unless code sets another value first.
        /// </summary>
        private int _IsUnit2;

        private int _ID;

        private int? _ChangeAllStock;

        private decimal? _InputCostPrice;

        private int? _GoodsOrder;

        private string _GoodsNumber;

        private string _ProduceDate;

        private string _ValidDate;

        private string _GoodsBTypeID;

        private decimal? _GoodsCostPrice;

        private decimal? _GoodsCostTotal;

        private int? _HandZeroCost;

        private string _Stypeid;

        /// <summary>
        /// Backs the only string column declared NOT NULL. A new object starts with null here.
        /// </summary>
        private string _ktypeid;

        private string _Serial;

        private decimal? _NPrice;

        private decimal? _NTotal;

        private int? _FromBillNumberID;

        private int? _FromBillType;

        private int? _FromBillID;

        private int? _ShowOrder;

        private decimal? _ChangeTotal;

        private decimal? _NQty;

        private decimal? _UnitRate;

        /// <summary>
        /// Wider than the other id-like fields because the column is BigInt, so values beyond the
        /// int range load without overflow.
        /// </summary>
        private long? _ItemID;

        private int? _IsCombined;

        private int? _cargoID;

        /// <summary>
        /// Like _IsUnit2, this is not nullable because the column is NOT NULL, and it starts at 0
        /// on a new object.
        /// </summary>
        private int _Type;

        /// <summary>
        /// LINQ to SQL creates each loaded row through this parameterless constructor and then
        /// fills the backing fields. It sets nothing, so nullable fields start as null and value
        /// fields start as 0.
        /// </summary>
        public AdPriceBill()
        {
        }

        /// <summary>
        /// The attribute sets no Name, so LINQ to SQL uses the property name as the column name.
        /// Renaming this or any other mapped property changes the SQL column it maps to.
        /// </summary>
        [Column(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // The guard is the same in every setter below. For decimal, equality ignores
                // scale: 5 and 5.00 compare equal, so setting 5.00 over a stored 5 keeps the
                // stored 5 with its original scale.
                if ((this._BillNumberId != value))
                {
                        this._BillNumberId = value;
                }
            }
        }

        [Column(DbType="VarChar(256)", Storage="_Comment")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                // For strings, != compares characters ordinally, so assigning another instance
                // with the same text does nothing. Null and any string compare unequal, so a
                // string replaces a null and a null replaces a string.
                if ((this._Comment != value))
                {
                        this._Comment = value;
                }
            }
        }

        [Column(DbType="VarChar(50)", Storage="_PtypeId")]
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

        [Column(DbType="Decimal(24,10)", Storage="_Qty")]
        public decimal? Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // The != is lifted for nullable operands. Null != 0 is true, so a change from null
                // to 0 is stored, while null over null is skipped.
                if ((this._Qty != value))
                {
                        this._Qty = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_BeforePrice")]
        public decimal? BeforePrice
        {
            get
            {
                return this._BeforePrice;
            }
            set
            {
                if ((this._BeforePrice != value))
                {
                        this._BeforePrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_BeforeTotal")]
        public decimal? BeforeTotal
        {
            get
            {
                return this._BeforeTotal;
            }
            set
            {
                if ((this._BeforeTotal != value))
                {
                        this._BeforeTotal = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_Rate")]
        public decimal? Rate
        {
            get
            {
                return this._Rate;
            }
            set
            {
                if ((this._Rate != value))
                {
                        this._Rate = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_Price")]
        public decimal? Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                if ((this._Price != value))
                {
                        this._Price = value;
                }
            }
        }

        /// <summary>
        /// The lowercase property name is also the column name, because no Name is given. A query
        /// against this table looks for a column called total.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_total")]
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

        [Column(DbType="VarChar(20)", Storage="_JobNumber")]
        public string JobNumber
        {
            get
            {
                return this._JobNumber;
            }
            set
            {
                if ((this._JobNumber != value))
                {
                        this._JobNumber = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_GoodsNo")]
        public int? GoodsNo
        {
            get
            {
                return this._GoodsNo;
            }
            set
            {
                if ((this._GoodsNo != value))
                {
                        this._GoodsNo = value;
                }
            }
        }

        /// <summary>
        /// Code cannot assign this value because the property has only a getter. Rows loaded from
        /// the table still fill it through the Storage field, and a save sends whatever the field
        /// holds, which is null on a new object.
        /// </summary>
        [Column(DbType="DateTime", Storage="_OutFactoryDate")]
        public System.DateTime? OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
        }

        /// <summary>
        /// Unlike the other Int columns, this one and Type are NOT NULL, so the property is int
        /// rather than int?. That means code can never express a missing value here.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_IsUnit2")]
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
        /// The database assigns this identity column. LINQ to SQL does not send a value set here on
        /// insert. AutoSync.OnInsert reads the column back after insert, so any
        /// value assigned in code is overwritten with the stored one after SubmitChanges.
        /// </summary>
        [Column(IsPrimaryKey=true, IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.OnInsert, Storage="_ID")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            // Because the column is IsDbGenerated, an insert ignores a value set here, and after
            // the insert AutoSync replaces it with the stored identity.
            set
            {
                // On an object the DataContext already tracks, changing ID changes the key that
                // LINQ to SQL uses to find the row. LINQ to SQL does not allow that change on a
                // tracked identity member and reports it when changes are submitted.
                if ((this._ID != value))
                {
                        this._ID = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_ChangeAllStock")]
        public int? ChangeAllStock
        {
            get
            {
                return this._ChangeAllStock;
            }
            set
            {
                if ((this._ChangeAllStock != value))
                {
                        this._ChangeAllStock = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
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

        [Column(DbType="Int", Storage="_GoodsOrder")]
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

        [Column(DbType="VarChar(100)", Storage="_GoodsNumber")]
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

        [Column(DbType="VarChar(50)", Storage="_ProduceDate")]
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

        [Column(DbType="VarChar(50)", Storage="_ValidDate")]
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

        [Column(DbType="VarChar(50)", Storage="_GoodsBTypeID")]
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

        [Column(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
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

        [Column(DbType="Decimal(24,10)", Storage="_GoodsCostTotal")]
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

        [Column(DbType="Int", Storage="_HandZeroCost")]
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

        [Column(DbType="VarChar(50)", Storage="_Stypeid")]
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
        /// CanBeNull=false marks the member as required, and the database column is NOT NULL too. A
        /// new object whose ktypeid is still null cannot be inserted, so this property has to be
        /// set before SubmitChanges.
        /// </summary>
        [Column(DbType="VarChar(50) NOT NULL", Storage="_ktypeid", CanBeNull=false)]
        public string ktypeid
        {
            get
            {
                return this._ktypeid;
            }
            set
            {
                if ((this._ktypeid != value))
                {
                        this._ktypeid = value;
                }
            }
        }

        /// <summary>
        /// VarChar(MAX) sets no practical length limit, and the whole value loads with every row
        /// that selects this column.
        /// </summary>
        [Column(DbType="VarChar(MAX)", Storage="_Serial")]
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

        [Column(DbType="Decimal(24,10)", Storage="_NPrice")]
        public decimal? NPrice
        {
            get
            {
                return this._NPrice;
            }
            set
            {
                if ((this._NPrice != value))
                {
                        this._NPrice = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NTotal")]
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

        /// <summary>
        /// No Association attribute appears in this class, so this column and FromBillType and
        /// FromBillID link to other bills by value alone. LINQ to SQL loads nothing related through
        /// them, and the database enforces nothing that this class can see.
        /// </summary>
        [Column(DbType="Int", Storage="_FromBillNumberID")]
        public int? FromBillNumberID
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

        [Column(DbType="Int", Storage="_FromBillType")]
        public int? FromBillType
        {
            get
            {
                return this._FromBillType;
            }
            set
            {
                if ((this._FromBillType != value))
                {
                        this._FromBillType = value;
                }
            }
        }

        [Column(DbType="Int", Storage="_FromBillID")]
        public int? FromBillID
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
        /// A plain nullable column. Any ordering by it happens in queries elsewhere, because this
        /// class only stores it.
        /// </summary>
        [Column(DbType="Int", Storage="_ShowOrder")]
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

        [Column(DbType="Decimal(24,10)", Storage="_ChangeTotal")]
        public decimal? ChangeTotal
        {
            get
            {
                return this._ChangeTotal;
            }
            set
            {
                if ((this._ChangeTotal != value))
                {
                        this._ChangeTotal = value;
                }
            }
        }

        [Column(DbType="Decimal(24,10)", Storage="_NQty")]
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

        /// <summary>
        /// Like every other numeric property here, it is only stored: nothing in this class
        /// combines it with Qty, Price or the totals, so those values stay consistent only if the
        /// calling code keeps them so.
        /// </summary>
        [Column(DbType="Decimal(24,10)", Storage="_UnitRate")]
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
        /// The nullable long matches the BigInt column. The setter's lifted comparison works the
        /// same way as for the nullable decimals above.
        /// </summary>
        [Column(DbType="BigInt", Storage="_ItemID")]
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

        /// <summary>
        /// Stored as int? rather than bool, so a loaded row can hold any integer or null here, and
        /// this class does not restrict the value to 0 and 1.
        /// </summary>
        [Column(DbType="Int", Storage="_IsCombined")]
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
        /// The lowercase name is also the SQL column name, just as for total and ktypeid.
        /// </summary>
        [Column(DbType="Int", Storage="_cargoID")]
        public int? cargoID
        {
            get
            {
                return this._cargoID;
            }
            set
            {
                if ((this._cargoID != value))
                {
                        this._cargoID = value;
                }
            }
        }

        /// <summary>
        /// Because this property is named Type, inside this class the simple name Type binds to
        /// this int property, so System.Type has to be written out in full here.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_Type")]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                // As in every setter above, assigning the value already stored leaves the field
                // untouched. Since the class raises no change events, LINQ to SQL's comparison
                // against the loaded values decides whether the row is written.
                if ((this._Type != value))
                {
                        this._Type = value;
                }
            }
        }
    }
}
