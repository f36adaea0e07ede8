/*
 * Maps each row of the dbo.SendBackBill table to one object for LINQ to SQL, with one private
 * field and one public property per column. A DataContext creates these objects by writing query
 * results straight into the backing fields named by each Storage setting, so the property setters
 * run only when application code assigns values. The class implements no change-notification
 * interface, so LINQ to SQL tracks changes by comparing the current field values against a copy it
 * keeps of the loaded values. No property computes or validates another, so amounts, quantities
 * and prices stay consistent only as far as the calling code keeps them so.
 */
namespace EVTAVIA.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// Only the table is named, and no column attribute below sets Name, so each property name is
    /// used as the column name. No column sets UpdateCheck either, so the default applies. On an
    /// update or delete, LINQ to SQL puts the originally loaded value of each column into the WHERE
    /// clause, and a row changed by someone else in the meantime raises a ChangeConflictException
    /// on SubmitChanges.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SendBackBill")]
    public class SendBackBill
    {
        
        /// <summary>
        /// Non-nullable backing field, so a new object holds 0 here until it is assigned, and 0 is
        /// what an insert writes if nothing is assigned.
        /// </summary>
        private decimal _BillNumberId;
        
        /// <summary>
        /// String fields start as null, and a null string is written as SQL NULL rather than as an
        /// empty string.
        /// </summary>
        private string _PtypeId;
        
        /// <summary>
        /// Nullable decimal fields start as null, and a null is stored as SQL NULL. HasValue
        /// separates "never set" from an explicit 0.
        /// </summary>
        private System.Nullable<decimal> _Qty;
        
        private System.Nullable<decimal> _SalePrice;
        
        private System.Nullable<decimal> _discount;
        
        private System.Nullable<decimal> _DiscountPrice;
        
        private System.Nullable<decimal> _total;
        
        private System.Nullable<decimal> _TaxPrice;
        
        private System.Nullable<decimal> _TaxTotal;
        
        private string _comment;
        
        private System.Nullable<int> _TeamNo;
        
        /// <summary>
        /// Holds 0 on a freshly constructed object and is only replaced after the insert runs,
        /// because of the AutoSync setting on the ID property.
        /// </summary>
        private int _ID;
        
        /// <summary>
        /// Kept separately from _TeamNo, and the two values never affect each other.
        /// </summary>
        private System.Nullable<int> _TeamNO1;
        
        private string _Serial;
        
        private System.Nullable<decimal> _OldID;
        
        private System.Nullable<decimal> _CostPrice;
        
        private System.Nullable<decimal> _OldBillNumberID;
        
        private System.Nullable<decimal> _InputCostPrice;
        
        private System.Nullable<int> _GoodsOrder;
        
        /// <summary>
        /// Holds text of up to 100 characters, as declared on the GoodsNumber column.
        /// </summary>
        private string _GoodsNumber;
        
        /// <summary>
        /// Dates in this group are kept as strings, so the model does no date parsing or
        /// validation.
        /// </summary>
        private string _ProduceDate;
        
        private string _ValidDate;
        
        private System.Nullable<decimal> _GoodsCostPrice;
        
        private System.Nullable<int> _HandZeroCost;
        
        private System.Nullable<decimal> _SaleTotal;
        
        private System.Nullable<decimal> _Tax;
        
        private string _KTypeID;
        
        private string _Stypeid;
        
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
        /// Uses long to match the BigInt column, so values beyond int's range of about 2.1 billion
        /// round-trip without loss.
        /// </summary>
        private System.Nullable<long> _ItemID;
        
        private System.Nullable<int> _IsCombined;
        
        private System.Nullable<decimal> _InvoiceQty;
        
        private System.Nullable<decimal> _InvoiceMoney;
        
        private System.Nullable<decimal> _NInvoiceMoney;
        
        private System.Nullable<int> _IsGift;
        
        private System.Nullable<decimal> _ReferPrice;
        
        /// <summary>
        /// Non-nullable like _BillNumberId, so a new object inserts 0 unless it is set beforehand.
        /// </summary>
        private int _PriceStyle;
        
        private System.Nullable<decimal> _InvoiceMoneyEX;
        
        private System.Nullable<decimal> _NInvoiceMoneyEX;
        
        private System.Nullable<decimal> _InvoiceCostTotal;
        
        private System.Nullable<decimal> _InvoiceNQty;
        
        private System.Nullable<decimal> _CostTotal;
        
        private System.Nullable<decimal> _InvoiceSaleMoney;
        
        private System.Nullable<decimal> _NInvoiceSaleMoney;
        
        private System.Nullable<int> _ShowOrder;
        
        private System.Nullable<decimal> _InflowQty;
        
        private System.Nullable<decimal> _InFactQty;
        
        private System.Nullable<decimal> _ShareFee;
        
        /// <summary>
        /// Sets nothing, so every field keeps its CLR default: 0 for the two non-nullable decimal
        /// and int fields and for _ID, and null for the rest. LINQ to SQL also calls this
        /// constructor when it materialises rows, before it fills the fields.
        /// </summary>
        public SendBackBill()
        {
        }
        
        /// <summary>
        /// NOT NULL matches the non-nullable decimal type. Decimal(10,0) stores whole numbers of at
        /// most ten digits, so the largest value the column holds is 9999999999.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
        public decimal BillNumberId
        {
            get
            {
                // Returns the field directly. The value is whatever was last assigned or whatever
                // LINQ to SQL wrote when the row was loaded.
                return this._BillNumberId;
            }
            set
            {
                // Decimal equality compares numeric value, not scale. If the field holds 5.0m and
                // 5.00m is assigned, the check is false and the field keeps 5.0m, trailing digits
                // included.
                if ((this._BillNumberId != value))
                {
                    // Plain assignment: no event fires and no other field changes. The DataContext
                    // only notices the difference when it compares against its snapshot during
                    // SubmitChanges.
                    this._BillNumberId = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar is non-Unicode, so characters outside the database code page may not survive the
        /// round trip. Text longer than 50 characters does not fit the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_PtypeId")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                // String inequality here is an ordinal value comparison, not a reference check.
                // Assigning an equal string leaves the field unchanged, while "A" and "a" count as
                // different and are both stored.
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(24,10) allows 14 digits before the decimal point and 10 after. 12345678901234.5
        /// fits, but a value with 15 integer digits does not. Null is allowed because the column
        /// has no NOT NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Qty")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // The lifted != on Nullable<decimal> treats two nulls as equal, and null against
                // any number, 0 included, as different. So assigning null over 0 does store the
                // null.
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SalePrice")]
        public System.Nullable<decimal> SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                // Same pattern as Qty. Nothing recalculates totals or discounted prices when this
                // price changes.
                if ((this._SalePrice != value))
                {
                    this._SalePrice = value;
                }
            }
        }
        
        /// <summary>
        /// The lower-case property name is used unchanged as the column name because the attribute
        /// gives no Name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_discount")]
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
                    // Stored as given. The type places no range on it, and no other property reads
                    // it.
                    this._discount = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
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
        /// Lower-case like discount and comment, and mapped to a column of that exact spelling.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_total")]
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
                    // Independent of the quantity and price fields. Setting them does not update
                    // this value, and setting this does not update them.
                    this._total = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxPrice")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxTotal")]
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
        /// Up to 255 non-Unicode characters. Null and an empty string are distinct values and are
        /// stored distinctly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(255)", Storage="_comment")]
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
        /// Nullable int, so a missing value reads as null, not 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_TeamNo")]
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
                    // Int? comparison works like the decimal case: null and 0 count as different,
                    // so switching between them is stored.
                    this._TeamNo = value;
                }
            }
        }
        
        /// <summary>
        /// The database assigns this identity value on insert, so a value set beforehand is not
        /// sent as the key. AutoSync.OnInsert reads the column back after every insert, so after an
        /// insert this property holds the generated number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.OnInsert, Storage="_ID")]
        public int ID
        {
            // ID is the only member marked IsPrimaryKey, so the DataContext's identity cache
            // matches loaded objects to rows by this value alone. A query that returns an already
            // tracked row yields the same object instance.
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
        /// Declared exactly like TeamNo, with a nullable int backing field and the same equality
        /// guard.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_TeamNO1")]
        public System.Nullable<int> TeamNO1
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
        /// VarChar(MAX) has no practical length limit in the model, unlike the 50- and
        /// 100-character columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(MAX)", Storage="_Serial")]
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
        /// Decimal(10,0) again, so only whole numbers of up to ten digits fit. No association is
        /// mapped, so this value does not load any related object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_OldID")]
        public System.Nullable<decimal> OldID
        {
            get
            {
                return this._OldID;
            }
            set
            {
                if ((this._OldID != value))
                {
                    // Assigning here changes only this column. No related row is looked up,
                    // checked or updated.
                    this._OldID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CostPrice")]
        public System.Nullable<decimal> CostPrice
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
        /// Holds a plain number in the same Decimal(10,0) form as BillNumberId. No association
        /// attribute links the two, so queries join them by value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0)", Storage="_OldBillNumberID")]
        public System.Nullable<decimal> OldBillNumberID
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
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
        
        /// <summary>
        /// Nullable int with no declared ordering rule. Duplicates and nulls are both accepted by
        /// the model.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsOrder")]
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
        /// Allows twice the 50-character length of most other string columns here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(100)", Storage="_GoodsNumber")]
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
        /// A VarChar(50) string rather than a date type. Sorting or comparing it in a query is
        /// textual, so "10/1" sorts before "9/1".
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ProduceDate")]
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
        /// Same textual form as ProduceDate. Nothing checks that the two strings are parseable or
        /// in any particular order.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ValidDate")]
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
        
        /// <summary>
        /// Decimal(24,10) with null allowed, separate from CostPrice and InputCostPrice, which are
        /// not updated when this changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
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
        /// Stored as an int, not a bool, so any integer or null is accepted. The model imposes no
        /// 0/1 range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_HandZeroCost")]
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
        
        /// <summary>
        /// Another Decimal(24,10) amount. Like total, it is never derived from the quantity and
        /// price fields by this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SaleTotal")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Tax")]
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
        /// VarChar(50) identifier text. No association is mapped, so this value does not load a
        /// related row.
        /// </summary>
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
        
        /// <summary>
        /// The property name keeps this lower-case "id" spelling, and the column is mapped under
        /// the same name.
        /// </summary>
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
        
        /// <summary>
        /// Nullable amount. Null and 0 are kept distinct by both the setter guard and the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxMoney")]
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
        /// The N-prefixed amounts from here down are separate columns with the same Decimal(24,10)
        /// shape as their unprefixed counterparts. Nothing keeps a pair in step.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NSalePrice")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NSaleTotal")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NDiscountPrice")]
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
        
        /// <summary>
        /// Independent of total. Changing one leaves the other as it was.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTotal")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxPrice")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxTotal")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxMoney")]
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
        /// Nullable int. Setting it does not change NUnitID, MUnitID or any quantity column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_UnitID")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_NUnitID")]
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
        
        /// <summary>
        /// Stored as assigned. Changing UnitRate or UnitID does not rescale this quantity.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NQty")]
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
        /// Ten fractional digits of scale, so a rate such as 0.0833333333 fits, but further digits
        /// do not.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_UnitRate")]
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
        /// Up to 50 non-Unicode characters, kept apart from MUnitMsg.
        /// </summary>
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
        
        /// <summary>
        /// The M-prefixed group mirrors the N-prefixed unit fields, and the two groups are
        /// unrelated as far as this class is concerned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_MUnitID")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MQty")]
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
        
        /// <summary>
        /// Same Decimal(24,10) range as UnitRate, assigned independently of it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MUnitRate")]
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
        
        /// <summary>
        /// The M-prefixed prices are separate columns from the N-prefixed and unprefixed ones. None
        /// of them is derived here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MSalePrice")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MDiscountPrice")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MTaxPrice")]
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
        /// The Cur-prefixed prices are three more independent columns with the same decimal shape.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMSalePrice")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMDiscountPrice")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMTaxPrice")]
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
        
        /// <summary>
        /// Nullable int with no association mapped, so the value is stored and read as a plain
        /// number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_CargoID")]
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
        /// Maps BigInt to long?, so values above 2147483647 round-trip intact.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="BigInt", Storage="_ItemID")]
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
        
        /// <summary>
        /// An int column, so values other than 0 and 1 and null are all storable. The class checks
        /// nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_IsCombined")]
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
        /// The Invoice-prefixed columns from here on are stored values. This class totals nothing
        /// into them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceQty")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceMoney")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NInvoiceMoney")]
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
        /// Int rather than bool, like IsCombined, and null is accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_IsGift")]
        public System.Nullable<int> IsGift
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
        
        /// <summary>
        /// Decimal(24,10) with null allowed, separate from SalePrice.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_ReferPrice")]
        public System.Nullable<decimal> ReferPrice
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
        /// The only NOT NULL column besides BillNumberId and ID. A new object inserts 0 here unless
        /// a value is assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_PriceStyle")]
        public int PriceStyle
        {
            get
            {
                return this._PriceStyle;
            }
            set
            {
                // Plain int comparison. Assigning the current value is a no-op, and any other
                // value is stored.
                if ((this._PriceStyle != value))
                {
                    this._PriceStyle = value;
                }
            }
        }
        
        /// <summary>
        /// The EX-suffixed amounts are separate columns from InvoiceMoney and NInvoiceMoney. None
        /// of the three is computed from another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceMoneyEX")]
        public System.Nullable<decimal> InvoiceMoneyEX
        {
            get
            {
                return this._InvoiceMoneyEX;
            }
            set
            {
                if ((this._InvoiceMoneyEX != value))
                {
                    this._InvoiceMoneyEX = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NInvoiceMoneyEX")]
        public System.Nullable<decimal> NInvoiceMoneyEX
        {
            get
            {
                return this._NInvoiceMoneyEX;
            }
            set
            {
                if ((this._NInvoiceMoneyEX != value))
                {
                    this._NInvoiceMoneyEX = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceCostTotal")]
        public System.Nullable<decimal> InvoiceCostTotal
        {
            get
            {
                return this._InvoiceCostTotal;
            }
            set
            {
                if ((this._InvoiceCostTotal != value))
                {
                    this._InvoiceCostTotal = value;
                }
            }
        }
        
        /// <summary>
        /// Held apart from InvoiceQty. Setting one leaves the other untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceNQty")]
        public System.Nullable<decimal> InvoiceNQty
        {
            get
            {
                return this._InvoiceNQty;
            }
            set
            {
                if ((this._InvoiceNQty != value))
                {
                    this._InvoiceNQty = value;
                }
            }
        }
        
        /// <summary>
        /// Stored as given. Not computed from CostPrice and Qty by this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CostTotal")]
        public System.Nullable<decimal> CostTotal
        {
            get
            {
                return this._CostTotal;
            }
            set
            {
                if ((this._CostTotal != value))
                {
                    this._CostTotal = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceSaleMoney")]
        public System.Nullable<decimal> InvoiceSaleMoney
        {
            get
            {
                return this._InvoiceSaleMoney;
            }
            set
            {
                if ((this._InvoiceSaleMoney != value))
                {
                    this._InvoiceSaleMoney = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NInvoiceSaleMoney")]
        public System.Nullable<decimal> NInvoiceSaleMoney
        {
            get
            {
                return this._NInvoiceSaleMoney;
            }
            set
            {
                if ((this._NInvoiceSaleMoney != value))
                {
                    this._NInvoiceSaleMoney = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable int. Queries wanting a stable order must sort on it explicitly, and rows where
        /// it is null sort first in ascending SQL Server order.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ShowOrder")]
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
        /// One of two quantity columns near the end that are kept independently of Qty and of each
        /// other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InflowQty")]
        public System.Nullable<decimal> InflowQty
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InFactQty")]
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
                    this._InFactQty = value;
                }
            }
        }
        
        /// <summary>
        /// Last mapped column, same Decimal(24,10) nullable shape as the other amounts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_ShareFee")]
        public System.Nullable<decimal> ShareFee
        {
            get
            {
                return this._ShareFee;
            }
            set
            {
                // Guarded like the other setters. An unchanged value stores nothing, and a changed
                // one appears in the UPDATE on the next SubmitChanges.
                if ((this._ShareFee != value))
                {
                    this._ShareFee = value;
                }
            }
        }
    }
}
