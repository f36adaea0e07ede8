/*
 * Maps one row of the dbo.BuyGoodsExchangeBill table to a LINQ to SQL entity that a DataContext
 * can load, insert and update. Each column lives in a private field that its Column attribute
 * names as Storage, and a public property exposes that field. When rows are read, the mapper
 * writes the fields directly; application code goes through the properties. Every setter compares
 * the incoming value with the stored one and writes only when they differ, with null and a value
 * counted as different. ID alone is filled in by the database on insert.
 */
namespace EVTAVIA
{
        using System;
        using System.Data.Linq;
        using System.Data.Linq.Mapping;

        /// <summary>
        /// The Table attribute binds the class to dbo.BuyGoodsExchangeBill. Only members carrying a
        /// Column attribute take part in the mapping, so a property added without one is neither
        /// loaded nor saved. The class implements no change-notification interface and its setters
        /// raise no events. A DataContext tracking these objects therefore finds edits by comparing
        /// each object with the original values it kept when the row was loaded.
        /// </summary>
        [Table(Name="dbo.BuyGoodsExchangeBill")]
        public class BuyGoodsExchangeBill
        {
                /// <summary>
                /// The backing fields, one per mapped column, are the ones named in each Storage
                /// setting. The mapper reads and writes them directly, so setter logic does not run
                /// while rows are materialized. Four columns are NOT NULL and use plain value
                /// types: BillNumberId, ID, IsUnit2 and IsGift. They read 0 until set. Every other
                /// value field is nullable and starts null, except _Qty, which the constructor
                /// sets. The string fields also start null.
                /// </summary>
                private decimal _BillNumberId;
                /// <summary>
                /// Holds a single character or null, matching the one-character width of its
                /// Char(1) column.
                /// </summary>
                private System.Nullable<char> _InOrOut;
                private string _PtypeId;
                private System.Nullable<decimal> _Qty;
                private System.Nullable<decimal> _SalePrice;
                private System.Nullable<decimal> _discount;
                private System.Nullable<decimal> _DiscountPrice;
                private System.Nullable<decimal> _costprice;
                private string _jobnumber;
                private System.Nullable<decimal> _goodsno;
                private System.Nullable<decimal> _total;
                /// <summary>
                /// This field has no setter, so only the mapper, through Storage, ever puts a value
                /// here; on a new instance it stays null.
                /// </summary>
                private System.Nullable<System.DateTime> _OutFactoryDate;
                private System.Nullable<decimal> _TaxPrice;
                private System.Nullable<decimal> _TaxTotal;
                private string _comment;
                private System.Nullable<int> _OrderID;
                private System.Nullable<int> _TeamNo;
                /// <summary>
                /// Filled by the database on insert and copied back by the mapper; see the ID
                /// property.
                /// </summary>
                private int _ID;
                private System.Nullable<int> _TeamNO1;
                private int _IsUnit2;
                private string _Serial;
                private System.Nullable<decimal> _InputCostPrice;
                private System.Nullable<int> _GoodsOrder;
                private string _GoodsNumber;
                private string _ProduceDate;
                private string _ValidDate;
                private string _GoodsBTypeID;
                private System.Nullable<decimal> _GoodsCostPrice;
                private System.Nullable<decimal> _GoodsCostTotal;
                private System.Nullable<int> _HandZeroCost;
                private System.Nullable<decimal> _CompleteQTY;
                private System.Nullable<decimal> _SaleTotal;
                private System.Nullable<decimal> _Tax;
                private string _KTypeID;
                private string _KTypeID2;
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
                private System.Nullable<long> _ItemID;
                private System.Nullable<int> _IsCombined;
                private System.Nullable<decimal> _InvoiceQty;
                private System.Nullable<decimal> _InvoiceMoney;
                private System.Nullable<decimal> _NInvoiceMoney;
                private int _IsGift;
                private string _OldID;
                private System.Nullable<decimal> _OldBillNumberID;
                private System.Nullable<int> _ShowOrder;
                private System.Nullable<decimal> _SendedQty;
                private System.Nullable<decimal> _PickedQty;
                private System.Nullable<decimal> _InFlowQty;
                private System.Nullable<decimal> _InFactQty;
                private System.Nullable<decimal> _OutFactQty;
                private System.Nullable<decimal> _CompleteTotal;
                private System.Nullable<decimal> _NCompleteTotal;

        /// <summary>
        /// Of all the fields, only Qty gets a start value. A new row therefore begins with a
        /// quantity of 0 rather than null. If it is inserted without Qty being set, the column
        /// receives 0, not NULL. Every other nullable field stays null, and every NOT NULL int or
        /// decimal stays 0.
        /// </summary>
        public BuyGoodsExchangeBill()
        {
            // Wrapping 0 in a Nullable gives HasValue true. A later assignment of null to Qty is
            // therefore seen as a change, because the HasValue flags differ, and is stored.
            this._Qty = new System.Nullable<decimal>(((decimal)(0)));
        }
                
                /// <summary>
                /// BillNumberId maps a NOT NULL Decimal(10,0) column, which holds whole numbers of
                /// up to ten digits. The property uses plain decimal, so it can never be null and
                /// reads 0 on a new instance. A fractional value such as 12.5 has no digits after
                /// the point to go into at scale 0. An eleven-digit value such as 12345678901 is
                /// too wide for the column.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
                public decimal BillNumberId
                {
            get 
            {
                                return this._BillNumberId;
            }
            set
            {
                // Decimal equality compares numeric value, not scale. With 7 stored and 7.0
                // assigned, the two are equal, so the field keeps 7 and its original scale.
                if ((this._BillNumberId != value))
                {
                                        this._BillNumberId = value;
                                }
            }
        }

                /// <summary>
                /// InOrOut maps a nullable Char(1) column: one character or NULL. Unlike the other
                /// nullable setters, this one compares the values after casting them to int?.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Char(1)", Storage="_InOrOut")]
                public System.Nullable<char> InOrOut
                {
            get 
            {
                                return this._InOrOut;
            }
            set
            {
                // Casting char? to int? keeps null as null and otherwise yields the character
                // code. The lifted != below then treats two nulls as equal, null against any
                // character as different, and two characters as different only when their codes
                // differ. Trace: stored null, incoming a character gives temp58 null and temp59
                // non-null, so they are different and the value is assigned.
                System.Nullable<int> temp58 = ((System.Nullable<int>)((System.Nullable<char>)(this._InOrOut)));
                System.Nullable<int> temp59 = ((System.Nullable<int>)((System.Nullable<char>)(value)));
                if ((temp58 != temp59))
                {
                                        // Reached only on a real change. Assigning the character
                                        // that is already stored leaves the field untouched.
                                        this._InOrOut = value;
                                }
            }
        }

                /// <summary>
                /// PtypeId maps a nullable VarChar(50) column. At most 50 characters fit, and
                /// nothing here checks the length before a save. Because varchar is a non-Unicode
                /// SQL Server type, characters outside the database code page may not come back
                /// unchanged after a round trip.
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
                // String != compares contents, not references, and treats null and the empty
                // string as different. Trace: stored null, incoming "" gives not equal, so "" is
                // stored.
                if ((this._PtypeId != value))
                {
                                        this._PtypeId = value;
                                }
            }
        }

                /// <summary>
                /// Qty maps a nullable Decimal(24,10) column: up to 14 digits before the point and
                /// 10 after. It is the only property with a non-null start value, 0, set in the
                /// constructor. Nothing in the class links it to any price or total, so callers
                /// must recompute those themselves after changing it.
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
                // The two locals hold copies of the old and new Nullable values. The test below
                // works on those copies rather than reading the field again.
                System.Nullable<decimal> temp60 = this._Qty;
                System.Nullable<decimal> temp61 = value;
                // Assigns when exactly one side is null, or when both have values that differ.
                // Traces: old 0 and new null gives HasValue true against false, so it is assigned.
                // Old 3 and new 3 gives the same HasValue, both non-null and equal, so it is
                // skipped. Old null and new null makes both clauses false, so it is skipped and
                // the field stays null anyway.
                if (((temp60.HasValue != temp61.HasValue) 
                            || (((temp60 != default(System.Nullable<decimal>)) 
                            && (temp61 != default(System.Nullable<decimal>))) 
                            && (temp60.GetValueOrDefault() != temp61.GetValueOrDefault()))))
                {
                                        // This is the only place the field changes. No event is
                                        // raised, so whatever tracks changes must notice the new
                                        // value by comparison.
                                        this._Qty = value;
                                }
            }
        }

                /// <summary>
                /// SalePrice is a nullable Decimal(24,10) column. A value with 15 or more digits
                /// before the point, such as 123456789012345, is too wide for it. A value with more
                /// than 10 decimal places is more precise than the column scale.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SalePrice")]
                public System.Nullable<decimal> SalePrice
                {
            get 
            {
                                return this._SalePrice;
            }
            set
            {
                System.Nullable<decimal> temp62 = this._SalePrice;
                System.Nullable<decimal> temp63 = value;
                // Because decimal equality ignores trailing zeros, with 1.50 stored and 1.5
                // assigned the guard finds them equal. The field keeps 1.50, and its ToString
                // still shows two decimal places.
                if (((temp62.HasValue != temp63.HasValue) 
                            || (((temp62 != default(System.Nullable<decimal>)) 
                            && (temp63 != default(System.Nullable<decimal>))) 
                            && (temp62.GetValueOrDefault() != temp63.GetValueOrDefault()))))
                {
                                        this._SalePrice = value;
                                }
            }
        }

                /// <summary>
                /// The lower-case property name matches its column exactly. No member of the class
                /// derives discount from SalePrice and DiscountPrice, or the reverse. Each of the
                /// three is stored as given, so keeping them consistent is up to the caller.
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
                System.Nullable<decimal> temp64 = this._discount;
                System.Nullable<decimal> temp65 = value;
                // Same guard as the other nullable decimals: a change from 0 to null or from null
                // to 0 is a change, while 0.10 replaced by 0.1 is not.
                if (((temp64.HasValue != temp65.HasValue) 
                            || (((temp64 != default(System.Nullable<decimal>)) 
                            && (temp65 != default(System.Nullable<decimal>))) 
                            && (temp64.GetValueOrDefault() != temp65.GetValueOrDefault()))))
                {
                                        this._discount = value;
                                }
            }
        }

                /// <summary>
                /// DiscountPrice is a nullable Decimal(24,10) column, set and stored independently
                /// of discount and SalePrice.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
                public System.Nullable<decimal> DiscountPrice
                {
            get 
            {
                                return this._DiscountPrice;
            }
            set
            {
                System.Nullable<decimal> temp66 = this._DiscountPrice;
                System.Nullable<decimal> temp67 = value;
                if (((temp66.HasValue != temp67.HasValue) 
                            || (((temp66 != default(System.Nullable<decimal>)) 
                            && (temp67 != default(System.Nullable<decimal>))) 
                            && (temp66.GetValueOrDefault() != temp67.GetValueOrDefault()))))
                {
                                        this._DiscountPrice = value;
                                }
            }
        }

                /// <summary>
                /// costprice is a nullable Decimal(24,10) column. The class also maps
                /// InputCostPrice and GoodsCostPrice as separate columns, and no member copies or
                /// reconciles values among the three.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_costprice")]
                public System.Nullable<decimal> costprice
                {
            get 
            {
                                return this._costprice;
            }
            set
            {
                System.Nullable<decimal> temp68 = this._costprice;
                System.Nullable<decimal> temp69 = value;
                if (((temp68.HasValue != temp69.HasValue) 
                            || (((temp68 != default(System.Nullable<decimal>)) 
                            && (temp69 != default(System.Nullable<decimal>))) 
                            && (temp68.GetValueOrDefault() != temp69.GetValueOrDefault()))))
                {
                                        this._costprice = value;
                                }
            }
        }

                /// <summary>
                /// jobnumber maps VarChar(20), the narrowest string column in this class, so a
                /// 21-character value is too long for it. Null and an empty string are stored as
                /// different values.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(20)", Storage="_jobnumber")]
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
                /// goodsno is held as a nullable decimal with ten decimal places, not as text. A
                /// value such as 5.25 is therefore accepted here, and comparisons are numeric.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_goodsno")]
                public System.Nullable<decimal> goodsno
                {
            get 
            {
                                return this._goodsno;
            }
            set
            {
                System.Nullable<decimal> temp70 = this._goodsno;
                System.Nullable<decimal> temp71 = value;
                if (((temp70.HasValue != temp71.HasValue) 
                            || (((temp70 != default(System.Nullable<decimal>)) 
                            && (temp71 != default(System.Nullable<decimal>))) 
                            && (temp70.GetValueOrDefault() != temp71.GetValueOrDefault()))))
                {
                                        this._goodsno = value;
                                }
            }
        }

                /// <summary>
                /// total is a nullable Decimal(24,10) column. It is not computed from Qty and a
                /// price inside this class; whatever is assigned is what gets saved.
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
                System.Nullable<decimal> temp72 = this._total;
                System.Nullable<decimal> temp73 = value;
                if (((temp72.HasValue != temp73.HasValue) 
                            || (((temp72 != default(System.Nullable<decimal>)) 
                            && (temp73 != default(System.Nullable<decimal>))) 
                            && (temp72.GetValueOrDefault() != temp73.GetValueOrDefault()))))
                {
                                        this._total = value;
                                }
            }
        }

                /// <summary>
                /// OutFactoryDate maps a nullable DateTime column and exposes only a getter. Code
                /// using the property cannot change it; the mapper fills _OutFactoryDate directly
                /// through Storage when a row is read. On an instance created in code, the value is
                /// null.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime", Storage="_OutFactoryDate")]
                public System.Nullable<System.DateTime> OutFactoryDate
                {
            get 
            {
                                return this._OutFactoryDate;
            }
        }

                /// <summary>
                /// TaxPrice is a nullable Decimal(24,10) column. The class does not relate it to
                /// SalePrice or Tax; it is stored exactly as assigned.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxPrice")]
                public System.Nullable<decimal> TaxPrice
                {
            get 
            {
                                return this._TaxPrice;
            }
            set
            {
                System.Nullable<decimal> temp74 = this._TaxPrice;
                System.Nullable<decimal> temp75 = value;
                if (((temp74.HasValue != temp75.HasValue) 
                            || (((temp74 != default(System.Nullable<decimal>)) 
                            && (temp75 != default(System.Nullable<decimal>))) 
                            && (temp74.GetValueOrDefault() != temp75.GetValueOrDefault()))))
                {
                                        this._TaxPrice = value;
                                }
            }
        }

                /// <summary>
                /// TaxTotal is a nullable Decimal(24,10) column. It is a stored value only, with no
                /// sum or product worked out here.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxTotal")]
                public System.Nullable<decimal> TaxTotal
                {
            get 
            {
                                return this._TaxTotal;
            }
            set
            {
                System.Nullable<decimal> temp76 = this._TaxTotal;
                System.Nullable<decimal> temp77 = value;
                if (((temp76.HasValue != temp77.HasValue) 
                            || (((temp76 != default(System.Nullable<decimal>)) 
                            && (temp77 != default(System.Nullable<decimal>))) 
                            && (temp76.GetValueOrDefault() != temp77.GetValueOrDefault()))))
                {
                                        this._TaxTotal = value;
                                }
            }
        }

                /// <summary>
                /// comment maps a nullable VarChar(255) column. Text beyond 255 characters does not
                /// fit, and as a non-Unicode column it may not keep every character unchanged.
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
                /// OrderID is a nullable Int column, and null here is distinct from 0.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_OrderID")]
                public System.Nullable<int> OrderID
                {
            get 
            {
                                return this._OrderID;
            }
            set
            {
                System.Nullable<int> temp78 = this._OrderID;
                System.Nullable<int> temp79 = value;
                // Trace for the int? guard: stored null and incoming 0 gives different HasValue,
                // so 0 is assigned and later saved as a value rather than NULL. Stored 4 and
                // incoming 4 makes neither clause true, so it is skipped.
                if (((temp78.HasValue != temp79.HasValue) 
                            || (((temp78 != default(System.Nullable<int>)) 
                            && (temp79 != default(System.Nullable<int>))) 
                            && (temp78.GetValueOrDefault() != temp79.GetValueOrDefault()))))
                {
                                        this._OrderID = value;
                                }
            }
        }

                /// <summary>
                /// TeamNo is a nullable Int column. It is distinct from TeamNO1 below; the two
                /// names differ in letter case and a trailing digit, and map two separate columns.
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
                System.Nullable<int> temp80 = this._TeamNo;
                System.Nullable<int> temp81 = value;
                if (((temp80.HasValue != temp81.HasValue) 
                            || (((temp80 != default(System.Nullable<int>)) 
                            && (temp81 != default(System.Nullable<int>))) 
                            && (temp80.GetValueOrDefault() != temp81.GetValueOrDefault()))))
                {
                                        this._TeamNo = value;
                                }
            }
        }

                /// <summary>
                /// ID is the IDENTITY column. IsDbGenerated tells LINQ to SQL that the database
                /// supplies it, so it is left out of the INSERT. AutoSync.Always makes the mapper
                /// read the stored value back after inserts and updates, overwriting _ID. A value
                /// assigned in code before insert does not become the row's ID.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL IDENTITY", Storage="_ID", IsDbGenerated=true, AutoSync=AutoSync.Always)]
                public int ID
                {
            get 
            {
                                return this._ID;
            }
            set
            {
                // On plain int, != is a value test, so assigning the ID already held does nothing.
                if ((this._ID != value))
                {
                                        this._ID = value;
                                }
            }
        }

                /// <summary>
                /// TeamNO1 is a nullable Int column, separate from TeamNo; setting one never
                /// changes the other.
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
                System.Nullable<int> temp82 = this._TeamNO1;
                System.Nullable<int> temp83 = value;
                if (((temp82.HasValue != temp83.HasValue) 
                            || (((temp82 != default(System.Nullable<int>)) 
                            && (temp83 != default(System.Nullable<int>))) 
                            && (temp82.GetValueOrDefault() != temp83.GetValueOrDefault()))))
                {
                                        this._TeamNO1 = value;
                                }
            }
        }

                /// <summary>
                /// IsUnit2 maps a NOT NULL Int column, so it reads 0 until set. The setter accepts
                /// any int, and no range or flag check is made.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_IsUnit2")]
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
                /// Serial maps VarChar(MAX), so it has no fixed length limit like the other string
                /// columns. It is compared by content in the setter, so a long value that is equal
                /// is not rewritten.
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
                /// InputCostPrice is a nullable Decimal(24,10) column, held apart from costprice
                /// and GoodsCostPrice.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
                public System.Nullable<decimal> InputCostPrice
                {
            get 
            {
                                return this._InputCostPrice;
            }
            set
            {
                System.Nullable<decimal> temp84 = this._InputCostPrice;
                System.Nullable<decimal> temp85 = value;
                if (((temp84.HasValue != temp85.HasValue) 
                            || (((temp84 != default(System.Nullable<decimal>)) 
                            && (temp85 != default(System.Nullable<decimal>))) 
                            && (temp84.GetValueOrDefault() != temp85.GetValueOrDefault()))))
                {
                                        this._InputCostPrice = value;
                                }
            }
        }

                /// <summary>
                /// GoodsOrder is a nullable Int column. No ordering is enforced or checked here, so
                /// two rows may hold the same number.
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
                System.Nullable<int> temp86 = this._GoodsOrder;
                System.Nullable<int> temp87 = value;
                if (((temp86.HasValue != temp87.HasValue) 
                            || (((temp86 != default(System.Nullable<int>)) 
                            && (temp87 != default(System.Nullable<int>))) 
                            && (temp86.GetValueOrDefault() != temp87.GetValueOrDefault()))))
                {
                                        this._GoodsOrder = value;
                                }
            }
        }

                /// <summary>
                /// GoodsNumber maps VarChar(100). It is kept as text, so leading zeros such as
                /// "007" survive unchanged.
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
                /// ProduceDate is stored as text in VarChar(50), not as a date. Nothing parses or
                /// checks its format, and the setter compares raw strings. Two spellings of the
                /// same day therefore count as different and are each saved as written.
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
                /// ValidDate is also VarChar(50) text, with no parsing, date arithmetic or
                /// comparison against ProduceDate in this class.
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
                /// GoodsBTypeID is a nullable VarChar(50) column, stored as given without lookup or
                /// validation.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_GoodsBTypeID")]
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
                /// GoodsCostPrice is a nullable Decimal(24,10) column, independent of
                /// GoodsCostTotal; neither is derived from the other here.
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
                System.Nullable<decimal> temp88 = this._GoodsCostPrice;
                System.Nullable<decimal> temp89 = value;
                if (((temp88.HasValue != temp89.HasValue) 
                            || (((temp88 != default(System.Nullable<decimal>)) 
                            && (temp89 != default(System.Nullable<decimal>))) 
                            && (temp88.GetValueOrDefault() != temp89.GetValueOrDefault()))))
                {
                                        this._GoodsCostPrice = value;
                                }
            }
        }

                /// <summary>
                /// GoodsCostTotal is a nullable Decimal(24,10) column. If it should equal a
                /// quantity times GoodsCostPrice, the caller has to compute and set it.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostTotal")]
                public System.Nullable<decimal> GoodsCostTotal
                {
            get 
            {
                                return this._GoodsCostTotal;
            }
            set
            {
                System.Nullable<decimal> temp90 = this._GoodsCostTotal;
                System.Nullable<decimal> temp91 = value;
                if (((temp90.HasValue != temp91.HasValue) 
                            || (((temp90 != default(System.Nullable<decimal>)) 
                            && (temp91 != default(System.Nullable<decimal>))) 
                            && (temp90.GetValueOrDefault() != temp91.GetValueOrDefault()))))
                {
                                        this._GoodsCostTotal = value;
                                }
            }
        }

                /// <summary>
                /// HandZeroCost is a nullable Int column. Null, 0 and any other integer are all
                /// distinct values to the setter.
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
                System.Nullable<int> temp92 = this._HandZeroCost;
                System.Nullable<int> temp93 = value;
                if (((temp92.HasValue != temp93.HasValue) 
                            || (((temp92 != default(System.Nullable<int>)) 
                            && (temp93 != default(System.Nullable<int>))) 
                            && (temp92.GetValueOrDefault() != temp93.GetValueOrDefault()))))
                {
                                        this._HandZeroCost = value;
                                }
            }
        }

                /// <summary>
                /// CompleteQTY is a nullable Decimal(24,10) column. No bound against Qty is
                /// checked, so a value larger than Qty is accepted.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CompleteQTY")]
                public System.Nullable<decimal> CompleteQTY
                {
            get 
            {
                                return this._CompleteQTY;
            }
            set
            {
                System.Nullable<decimal> temp94 = this._CompleteQTY;
                System.Nullable<decimal> temp95 = value;
                if (((temp94.HasValue != temp95.HasValue) 
                            || (((temp94 != default(System.Nullable<decimal>)) 
                            && (temp95 != default(System.Nullable<decimal>))) 
                            && (temp94.GetValueOrDefault() != temp95.GetValueOrDefault()))))
                {
                                        this._CompleteQTY = value;
                                }
            }
        }

                /// <summary>
                /// SaleTotal is a nullable Decimal(24,10) column, stored separately from total and
                /// from any NSaleTotal value.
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
                System.Nullable<decimal> temp96 = this._SaleTotal;
                System.Nullable<decimal> temp97 = value;
                if (((temp96.HasValue != temp97.HasValue) 
                            || (((temp96 != default(System.Nullable<decimal>)) 
                            && (temp97 != default(System.Nullable<decimal>))) 
                            && (temp96.GetValueOrDefault() != temp97.GetValueOrDefault()))))
                {
                                        this._SaleTotal = value;
                                }
            }
        }

                /// <summary>
                /// Tax is a nullable Decimal(24,10) column. Its scale of 10 allows fractional
                /// values such as 0.13 as well as whole amounts; the class does not say which is
                /// meant.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Tax")]
                public System.Nullable<decimal> Tax
                {
            get 
            {
                                return this._Tax;
            }
            set
            {
                System.Nullable<decimal> temp98 = this._Tax;
                System.Nullable<decimal> temp99 = value;
                if (((temp98.HasValue != temp99.HasValue) 
                            || (((temp98 != default(System.Nullable<decimal>)) 
                            && (temp99 != default(System.Nullable<decimal>))) 
                            && (temp98.GetValueOrDefault() != temp99.GetValueOrDefault()))))
                {
                                        this._Tax = value;
                                }
            }
        }

                /// <summary>
                /// KTypeID is a nullable VarChar(50) column, paired with KTypeID2 below; the two
                /// are set independently.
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
                /// KTypeID2 is a nullable VarChar(50) column. Equal text in KTypeID and KTypeID2 is
                /// allowed, and no member compares them.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_KTypeID2")]
                public string KTypeID2
                {
            get 
            {
                                return this._KTypeID2;
            }
            set
            {
                if ((this._KTypeID2 != value))
                {
                                        this._KTypeID2 = value;
                                }
            }
        }

                /// <summary>
                /// Stypeid is a nullable VarChar(50) column; null and "" are kept apart by the
                /// setter's string comparison.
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
                /// TaxMoney is a nullable Decimal(24,10) column, one of several tax-named amounts
                /// in this class that are stored side by side without any computed link.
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
                System.Nullable<decimal> temp100 = this._TaxMoney;
                System.Nullable<decimal> temp101 = value;
                if (((temp100.HasValue != temp101.HasValue) 
                            || (((temp100 != default(System.Nullable<decimal>)) 
                            && (temp101 != default(System.Nullable<decimal>))) 
                            && (temp100.GetValueOrDefault() != temp101.GetValueOrDefault()))))
                {
                                        this._TaxMoney = value;
                                }
            }
        }

                /// <summary>
                /// NSalePrice is a nullable Decimal(24,10) column with the same null-aware guard;
                /// it shares no storage with SalePrice.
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
                System.Nullable<decimal> temp102 = this._NSalePrice;
                System.Nullable<decimal> temp103 = value;
                if (((temp102.HasValue != temp103.HasValue) 
                            || (((temp102 != default(System.Nullable<decimal>)) 
                            && (temp103 != default(System.Nullable<decimal>))) 
                            && (temp102.GetValueOrDefault() != temp103.GetValueOrDefault()))))
                {
                                        this._NSalePrice = value;
                                }
            }
        }

                /// <summary>
                /// NSaleTotal is a nullable Decimal(24,10) column, saved as assigned, with no sum
                /// worked out here.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NSaleTotal")]
                public System.Nullable<decimal> NSaleTotal
                {
            get 
            {
                                return this._NSaleTotal;
            }
            set
            {
                System.Nullable<decimal> temp104 = this._NSaleTotal;
                System.Nullable<decimal> temp105 = value;
                if (((temp104.HasValue != temp105.HasValue) 
                            || (((temp104 != default(System.Nullable<decimal>)) 
                            && (temp105 != default(System.Nullable<decimal>))) 
                            && (temp104.GetValueOrDefault() != temp105.GetValueOrDefault()))))
                {
                                        this._NSaleTotal = value;
                                }
            }
        }

                /// <summary>
                /// NDiscountPrice is a nullable Decimal(24,10) column, independent of DiscountPrice
                /// and discount.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NDiscountPrice")]
                public System.Nullable<decimal> NDiscountPrice
                {
            get 
            {
                                return this._NDiscountPrice;
            }
            set
            {
                System.Nullable<decimal> temp106 = this._NDiscountPrice;
                System.Nullable<decimal> temp107 = value;
                if (((temp106.HasValue != temp107.HasValue) 
                            || (((temp106 != default(System.Nullable<decimal>)) 
                            && (temp107 != default(System.Nullable<decimal>))) 
                            && (temp106.GetValueOrDefault() != temp107.GetValueOrDefault()))))
                {
                                        this._NDiscountPrice = value;
                                }
            }
        }

                /// <summary>
                /// NTotal is a nullable Decimal(24,10) column. As with total, a value above 14
                /// integer digits is too wide for the column.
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
                System.Nullable<decimal> temp108 = this._NTotal;
                System.Nullable<decimal> temp109 = value;
                if (((temp108.HasValue != temp109.HasValue) 
                            || (((temp108 != default(System.Nullable<decimal>)) 
                            && (temp109 != default(System.Nullable<decimal>))) 
                            && (temp108.GetValueOrDefault() != temp109.GetValueOrDefault()))))
                {
                                        this._NTotal = value;
                                }
            }
        }

                /// <summary>
                /// NTaxPrice is a nullable Decimal(24,10) column, stored separately from TaxPrice.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxPrice")]
                public System.Nullable<decimal> NTaxPrice
                {
            get 
            {
                                return this._NTaxPrice;
            }
            set
            {
                System.Nullable<decimal> temp110 = this._NTaxPrice;
                System.Nullable<decimal> temp111 = value;
                if (((temp110.HasValue != temp111.HasValue) 
                            || (((temp110 != default(System.Nullable<decimal>)) 
                            && (temp111 != default(System.Nullable<decimal>))) 
                            && (temp110.GetValueOrDefault() != temp111.GetValueOrDefault()))))
                {
                                        this._NTaxPrice = value;
                                }
            }
        }

                /// <summary>
                /// NTaxTotal is a nullable Decimal(24,10) column, not computed from any other
                /// member.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxTotal")]
                public System.Nullable<decimal> NTaxTotal
                {
            get 
            {
                                return this._NTaxTotal;
            }
            set
            {
                System.Nullable<decimal> temp112 = this._NTaxTotal;
                System.Nullable<decimal> temp113 = value;
                if (((temp112.HasValue != temp113.HasValue) 
                            || (((temp112 != default(System.Nullable<decimal>)) 
                            && (temp113 != default(System.Nullable<decimal>))) 
                            && (temp112.GetValueOrDefault() != temp113.GetValueOrDefault()))))
                {
                                        this._NTaxTotal = value;
                                }
            }
        }

                /// <summary>
                /// NTaxMoney is a nullable Decimal(24,10) column. Trace of its guard: stored 2.00
                /// and incoming 2 are equal, so they are skipped; stored 2 and incoming null differ
                /// in HasValue, so null is stored.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NTaxMoney")]
                public System.Nullable<decimal> NTaxMoney
                {
            get 
            {
                                return this._NTaxMoney;
            }
            set
            {
                System.Nullable<decimal> temp114 = this._NTaxMoney;
                System.Nullable<decimal> temp115 = value;
                if (((temp114.HasValue != temp115.HasValue) 
                            || (((temp114 != default(System.Nullable<decimal>)) 
                            && (temp115 != default(System.Nullable<decimal>))) 
                            && (temp114.GetValueOrDefault() != temp115.GetValueOrDefault()))))
                {
                                        this._NTaxMoney = value;
                                }
            }
        }

                /// <summary>
                /// UnitID is a nullable Int column. The class never checks it against NUnitID or
                /// MUnitID.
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
                System.Nullable<int> temp116 = this._UnitID;
                System.Nullable<int> temp117 = value;
                if (((temp116.HasValue != temp117.HasValue) 
                            || (((temp116 != default(System.Nullable<int>)) 
                            && (temp117 != default(System.Nullable<int>))) 
                            && (temp116.GetValueOrDefault() != temp117.GetValueOrDefault()))))
                {
                                        this._UnitID = value;
                                }
            }
        }

                /// <summary>
                /// NUnitID is a nullable Int column with the same null-aware change test as UnitID.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_NUnitID")]
                public System.Nullable<int> NUnitID
                {
            get 
            {
                                return this._NUnitID;
            }
            set
            {
                System.Nullable<int> temp118 = this._NUnitID;
                System.Nullable<int> temp119 = value;
                if (((temp118.HasValue != temp119.HasValue) 
                            || (((temp118 != default(System.Nullable<int>)) 
                            && (temp119 != default(System.Nullable<int>))) 
                            && (temp118.GetValueOrDefault() != temp119.GetValueOrDefault()))))
                {
                                        this._NUnitID = value;
                                }
            }
        }

                /// <summary>
                /// NQty is a nullable Decimal(24,10) column. No member converts between Qty, NQty
                /// and MQty using UnitRate or MUnitRate; each is stored as assigned.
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
                System.Nullable<decimal> temp120 = this._NQty;
                System.Nullable<decimal> temp121 = value;
                if (((temp120.HasValue != temp121.HasValue) 
                            || (((temp120 != default(System.Nullable<decimal>)) 
                            && (temp121 != default(System.Nullable<decimal>))) 
                            && (temp120.GetValueOrDefault() != temp121.GetValueOrDefault()))))
                {
                                        this._NQty = value;
                                }
            }
        }

                /// <summary>
                /// UnitRate is a nullable Decimal(24,10) column. A value of 0 or null is accepted,
                /// because nothing here divides by it.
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
                System.Nullable<decimal> temp122 = this._UnitRate;
                System.Nullable<decimal> temp123 = value;
                if (((temp122.HasValue != temp123.HasValue) 
                            || (((temp122 != default(System.Nullable<decimal>)) 
                            && (temp123 != default(System.Nullable<decimal>))) 
                            && (temp122.GetValueOrDefault() != temp123.GetValueOrDefault()))))
                {
                                        this._UnitRate = value;
                                }
            }
        }

                /// <summary>
                /// NUnitMsg is a nullable VarChar(50) column of free text, compared by content in
                /// the setter.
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
                /// MUnitID is a nullable Int column, set independently of UnitID and NUnitID.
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
                System.Nullable<int> temp124 = this._MUnitID;
                System.Nullable<int> temp125 = value;
                if (((temp124.HasValue != temp125.HasValue) 
                            || (((temp124 != default(System.Nullable<int>)) 
                            && (temp125 != default(System.Nullable<int>))) 
                            && (temp124.GetValueOrDefault() != temp125.GetValueOrDefault()))))
                {
                                        this._MUnitID = value;
                                }
            }
        }

                /// <summary>
                /// MQty is a nullable Decimal(24,10) column with ten decimal places, so fractional
                /// quantities such as 0.5 are kept.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MQty")]
                public System.Nullable<decimal> MQty
                {
            get 
            {
                                return this._MQty;
            }
            set
            {
                System.Nullable<decimal> temp126 = this._MQty;
                System.Nullable<decimal> temp127 = value;
                if (((temp126.HasValue != temp127.HasValue) 
                            || (((temp126 != default(System.Nullable<decimal>)) 
                            && (temp127 != default(System.Nullable<decimal>))) 
                            && (temp126.GetValueOrDefault() != temp127.GetValueOrDefault()))))
                {
                                        this._MQty = value;
                                }
            }
        }

                /// <summary>
                /// MUnitRate is a nullable Decimal(24,10) column. No rate is applied to any
                /// quantity or price inside this class.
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
                System.Nullable<decimal> temp128 = this._MUnitRate;
                System.Nullable<decimal> temp129 = value;
                if (((temp128.HasValue != temp129.HasValue) 
                            || (((temp128 != default(System.Nullable<decimal>)) 
                            && (temp129 != default(System.Nullable<decimal>))) 
                            && (temp128.GetValueOrDefault() != temp129.GetValueOrDefault()))))
                {
                                        this._MUnitRate = value;
                                }
            }
        }

                /// <summary>
                /// MUnitMsg is a nullable VarChar(50) column, the counterpart text field to
                /// NUnitMsg, with the same 50-character width.
                /// </summary>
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
                /// MSalePrice is a nullable Decimal(24,10) column, stored apart from SalePrice and
                /// NSalePrice.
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
                System.Nullable<decimal> temp130 = this._MSalePrice;
                System.Nullable<decimal> temp131 = value;
                if (((temp130.HasValue != temp131.HasValue) 
                            || (((temp130 != default(System.Nullable<decimal>)) 
                            && (temp131 != default(System.Nullable<decimal>))) 
                            && (temp130.GetValueOrDefault() != temp131.GetValueOrDefault()))))
                {
                                        this._MSalePrice = value;
                                }
            }
        }

                /// <summary>
                /// MDiscountPrice is a nullable Decimal(24,10) column, not derived from MSalePrice.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MDiscountPrice")]
                public System.Nullable<decimal> MDiscountPrice
                {
            get 
            {
                                return this._MDiscountPrice;
            }
            set
            {
                System.Nullable<decimal> temp132 = this._MDiscountPrice;
                System.Nullable<decimal> temp133 = value;
                if (((temp132.HasValue != temp133.HasValue) 
                            || (((temp132 != default(System.Nullable<decimal>)) 
                            && (temp133 != default(System.Nullable<decimal>))) 
                            && (temp132.GetValueOrDefault() != temp133.GetValueOrDefault()))))
                {
                                        this._MDiscountPrice = value;
                                }
            }
        }

                /// <summary>
                /// MTaxPrice is a nullable Decimal(24,10) column. It is saved as given, with no tax
                /// applied here.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MTaxPrice")]
                public System.Nullable<decimal> MTaxPrice
                {
            get 
            {
                                return this._MTaxPrice;
            }
            set
            {
                System.Nullable<decimal> temp134 = this._MTaxPrice;
                System.Nullable<decimal> temp135 = value;
                if (((temp134.HasValue != temp135.HasValue) 
                            || (((temp134 != default(System.Nullable<decimal>)) 
                            && (temp135 != default(System.Nullable<decimal>))) 
                            && (temp134.GetValueOrDefault() != temp135.GetValueOrDefault()))))
                {
                                        this._MTaxPrice = value;
                                }
            }
        }

                /// <summary>
                /// CurMSalePrice is a nullable Decimal(24,10) column. It shares no storage with
                /// MSalePrice; both may hold different values.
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
                System.Nullable<decimal> temp136 = this._CurMSalePrice;
                System.Nullable<decimal> temp137 = value;
                if (((temp136.HasValue != temp137.HasValue) 
                            || (((temp136 != default(System.Nullable<decimal>)) 
                            && (temp137 != default(System.Nullable<decimal>))) 
                            && (temp136.GetValueOrDefault() != temp137.GetValueOrDefault()))))
                {
                                        this._CurMSalePrice = value;
                                }
            }
        }

                /// <summary>
                /// CurMDiscountPrice is a nullable Decimal(24,10) column, independent of the other
                /// discount-named members.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMDiscountPrice")]
                public System.Nullable<decimal> CurMDiscountPrice
                {
            get 
            {
                                return this._CurMDiscountPrice;
            }
            set
            {
                System.Nullable<decimal> temp138 = this._CurMDiscountPrice;
                System.Nullable<decimal> temp139 = value;
                if (((temp138.HasValue != temp139.HasValue) 
                            || (((temp138 != default(System.Nullable<decimal>)) 
                            && (temp139 != default(System.Nullable<decimal>))) 
                            && (temp138.GetValueOrDefault() != temp139.GetValueOrDefault()))))
                {
                                        this._CurMDiscountPrice = value;
                                }
            }
        }

                /// <summary>
                /// CurMTaxPrice is a nullable Decimal(24,10) column, the last of the Cur-prefixed
                /// prices, with the same guard.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CurMTaxPrice")]
                public System.Nullable<decimal> CurMTaxPrice
                {
            get 
            {
                                return this._CurMTaxPrice;
            }
            set
            {
                System.Nullable<decimal> temp140 = this._CurMTaxPrice;
                System.Nullable<decimal> temp141 = value;
                if (((temp140.HasValue != temp141.HasValue) 
                            || (((temp140 != default(System.Nullable<decimal>)) 
                            && (temp141 != default(System.Nullable<decimal>))) 
                            && (temp140.GetValueOrDefault() != temp141.GetValueOrDefault()))))
                {
                                        this._CurMTaxPrice = value;
                                }
            }
        }

                /// <summary>
                /// CargoID is a nullable Int column; 0 and null are stored as different values.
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
                System.Nullable<int> temp142 = this._CargoID;
                System.Nullable<int> temp143 = value;
                if (((temp142.HasValue != temp143.HasValue) 
                            || (((temp142 != default(System.Nullable<int>)) 
                            && (temp143 != default(System.Nullable<int>))) 
                            && (temp142.GetValueOrDefault() != temp143.GetValueOrDefault()))))
                {
                                        this._CargoID = value;
                                }
            }
        }

                /// <summary>
                /// ItemID maps a nullable BigInt column and is held as long?. Values beyond the int
                /// range, such as 3000000000, therefore fit here. The guard is the same null-aware
                /// test, applied to long.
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
                System.Nullable<long> temp144 = this._ItemID;
                System.Nullable<long> temp145 = value;
                // Trace: stored 3000000000 and incoming 3000000000 give the same HasValue and
                // equal values, so it is skipped. Stored null and incoming 1 are assigned.
                if (((temp144.HasValue != temp145.HasValue) 
                            || (((temp144 != default(System.Nullable<long>)) 
                            && (temp145 != default(System.Nullable<long>))) 
                            && (temp144.GetValueOrDefault() != temp145.GetValueOrDefault()))))
                {
                                        this._ItemID = value;
                                }
            }
        }

                /// <summary>
                /// IsCombined is a nullable Int column, unlike IsGift and IsUnit2, which are NOT
                /// NULL. It can therefore hold null as well as any integer.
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
                System.Nullable<int> temp146 = this._IsCombined;
                System.Nullable<int> temp147 = value;
                if (((temp146.HasValue != temp147.HasValue) 
                            || (((temp146 != default(System.Nullable<int>)) 
                            && (temp147 != default(System.Nullable<int>))) 
                            && (temp146.GetValueOrDefault() != temp147.GetValueOrDefault()))))
                {
                                        this._IsCombined = value;
                                }
            }
        }

                /// <summary>
                /// InvoiceQty is a nullable Decimal(24,10) column. It is not checked against Qty or
                /// CompleteQTY.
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
                System.Nullable<decimal> temp148 = this._InvoiceQty;
                System.Nullable<decimal> temp149 = value;
                if (((temp148.HasValue != temp149.HasValue) 
                            || (((temp148 != default(System.Nullable<decimal>)) 
                            && (temp149 != default(System.Nullable<decimal>))) 
                            && (temp148.GetValueOrDefault() != temp149.GetValueOrDefault()))))
                {
                                        this._InvoiceQty = value;
                                }
            }
        }

                /// <summary>
                /// InvoiceMoney is a nullable Decimal(24,10) column, stored as assigned.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InvoiceMoney")]
                public System.Nullable<decimal> InvoiceMoney
                {
            get 
            {
                                return this._InvoiceMoney;
            }
            set
            {
                System.Nullable<decimal> temp150 = this._InvoiceMoney;
                System.Nullable<decimal> temp151 = value;
                if (((temp150.HasValue != temp151.HasValue) 
                            || (((temp150 != default(System.Nullable<decimal>)) 
                            && (temp151 != default(System.Nullable<decimal>))) 
                            && (temp150.GetValueOrDefault() != temp151.GetValueOrDefault()))))
                {
                                        this._InvoiceMoney = value;
                                }
            }
        }

                /// <summary>
                /// NInvoiceMoney is a nullable Decimal(24,10) column, held separately from
                /// InvoiceMoney.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NInvoiceMoney")]
                public System.Nullable<decimal> NInvoiceMoney
                {
            get 
            {
                                return this._NInvoiceMoney;
            }
            set
            {
                System.Nullable<decimal> temp152 = this._NInvoiceMoney;
                System.Nullable<decimal> temp153 = value;
                if (((temp152.HasValue != temp153.HasValue) 
                            || (((temp152 != default(System.Nullable<decimal>)) 
                            && (temp153 != default(System.Nullable<decimal>))) 
                            && (temp152.GetValueOrDefault() != temp153.GetValueOrDefault()))))
                {
                                        this._NInvoiceMoney = value;
                                }
            }
        }

                /// <summary>
                /// IsGift maps a NOT NULL Int column, so it reads 0 on a new instance and cannot be
                /// null. Any integer is accepted; the class does not restrict it to 0 and 1.
                /// </summary>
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

                /// <summary>
                /// OldID is a nullable VarChar(50) column, compared and stored as plain text.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_OldID")]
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

                /// <summary>
                /// OldBillNumberID maps a nullable Decimal(18,0) column, which is wider than
                /// BillNumberId's Decimal(10,0). The eleven-digit 12345678901 fits here but not in
                /// BillNumberId, so copying it across can fail. It may also be null where
                /// BillNumberId cannot.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(18,0)", Storage="_OldBillNumberID")]
                public System.Nullable<decimal> OldBillNumberID
                {
            get 
            {
                                return this._OldBillNumberID;
            }
            set
            {
                System.Nullable<decimal> temp154 = this._OldBillNumberID;
                System.Nullable<decimal> temp155 = value;
                if (((temp154.HasValue != temp155.HasValue) 
                            || (((temp154 != default(System.Nullable<decimal>)) 
                            && (temp155 != default(System.Nullable<decimal>))) 
                            && (temp154.GetValueOrDefault() != temp155.GetValueOrDefault()))))
                {
                                        this._OldBillNumberID = value;
                                }
            }
        }

                /// <summary>
                /// ShowOrder is a nullable Int column. No uniqueness or sequence across rows is
                /// enforced here.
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
                System.Nullable<int> temp156 = this._ShowOrder;
                System.Nullable<int> temp157 = value;
                if (((temp156.HasValue != temp157.HasValue) 
                            || (((temp156 != default(System.Nullable<int>)) 
                            && (temp157 != default(System.Nullable<int>))) 
                            && (temp156.GetValueOrDefault() != temp157.GetValueOrDefault()))))
                {
                                        this._ShowOrder = value;
                                }
            }
        }

                /// <summary>
                /// SendedQty is a nullable Decimal(24,10) column. No member compares it with Qty or
                /// PickedQty.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SendedQty")]
                public System.Nullable<decimal> SendedQty
                {
            get 
            {
                                return this._SendedQty;
            }
            set
            {
                System.Nullable<decimal> temp158 = this._SendedQty;
                System.Nullable<decimal> temp159 = value;
                if (((temp158.HasValue != temp159.HasValue) 
                            || (((temp158 != default(System.Nullable<decimal>)) 
                            && (temp159 != default(System.Nullable<decimal>))) 
                            && (temp158.GetValueOrDefault() != temp159.GetValueOrDefault()))))
                {
                                        this._SendedQty = value;
                                }
            }
        }

                /// <summary>
                /// PickedQty is a nullable Decimal(24,10) column, stored on its own terms.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_PickedQty")]
                public System.Nullable<decimal> PickedQty
                {
            get 
            {
                                return this._PickedQty;
            }
            set
            {
                System.Nullable<decimal> temp160 = this._PickedQty;
                System.Nullable<decimal> temp161 = value;
                if (((temp160.HasValue != temp161.HasValue) 
                            || (((temp160 != default(System.Nullable<decimal>)) 
                            && (temp161 != default(System.Nullable<decimal>))) 
                            && (temp160.GetValueOrDefault() != temp161.GetValueOrDefault()))))
                {
                                        this._PickedQty = value;
                                }
            }
        }

                /// <summary>
                /// InFlowQty is a nullable Decimal(24,10) column. Negative values are accepted,
                /// since the setter only tests for change.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InFlowQty")]
                public System.Nullable<decimal> InFlowQty
                {
            get 
            {
                                return this._InFlowQty;
            }
            set
            {
                System.Nullable<decimal> temp162 = this._InFlowQty;
                System.Nullable<decimal> temp163 = value;
                if (((temp162.HasValue != temp163.HasValue) 
                            || (((temp162 != default(System.Nullable<decimal>)) 
                            && (temp163 != default(System.Nullable<decimal>))) 
                            && (temp162.GetValueOrDefault() != temp163.GetValueOrDefault()))))
                {
                                        this._InFlowQty = value;
                                }
            }
        }

                /// <summary>
                /// InFactQty is a nullable Decimal(24,10) column, set independently of OutFactQty.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InFactQty")]
                public System.Nullable<decimal> InFactQty
                {
            get 
            {
                                return this._InFactQty;
            }
            set
            {
                System.Nullable<decimal> temp164 = this._InFactQty;
                System.Nullable<decimal> temp165 = value;
                if (((temp164.HasValue != temp165.HasValue) 
                            || (((temp164 != default(System.Nullable<decimal>)) 
                            && (temp165 != default(System.Nullable<decimal>))) 
                            && (temp164.GetValueOrDefault() != temp165.GetValueOrDefault()))))
                {
                                        this._InFactQty = value;
                                }
            }
        }

                /// <summary>
                /// OutFactQty is a nullable Decimal(24,10) column with the same null-aware guard as
                /// InFactQty.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_OutFactQty")]
                public System.Nullable<decimal> OutFactQty
                {
            get 
            {
                                return this._OutFactQty;
            }
            set
            {
                System.Nullable<decimal> temp166 = this._OutFactQty;
                System.Nullable<decimal> temp167 = value;
                if (((temp166.HasValue != temp167.HasValue) 
                            || (((temp166 != default(System.Nullable<decimal>)) 
                            && (temp167 != default(System.Nullable<decimal>))) 
                            && (temp166.GetValueOrDefault() != temp167.GetValueOrDefault()))))
                {
                                        this._OutFactQty = value;
                                }
            }
        }

                /// <summary>
                /// CompleteTotal is a nullable Decimal(24,10) column. It is not computed from
                /// CompleteQTY and a price in this class.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_CompleteTotal")]
                public System.Nullable<decimal> CompleteTotal
                {
            get 
            {
                                return this._CompleteTotal;
            }
            set
            {
                System.Nullable<decimal> temp168 = this._CompleteTotal;
                System.Nullable<decimal> temp169 = value;
                if (((temp168.HasValue != temp169.HasValue) 
                            || (((temp168 != default(System.Nullable<decimal>)) 
                            && (temp169 != default(System.Nullable<decimal>))) 
                            && (temp168.GetValueOrDefault() != temp169.GetValueOrDefault()))))
                {
                                        this._CompleteTotal = value;
                                }
            }
        }

                /// <summary>
                /// NCompleteTotal is the last mapped column, a nullable Decimal(24,10), stored
                /// separately from CompleteTotal.
                /// </summary>
                [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NCompleteTotal")]
                public System.Nullable<decimal> NCompleteTotal
                {
            get 
            {
                                return this._NCompleteTotal;
            }
            set
            {
                System.Nullable<decimal> temp170 = this._NCompleteTotal;
                System.Nullable<decimal> temp171 = value;
                // Trace: stored null and incoming 0 differ in HasValue and are assigned. Stored
                // 10.0 and incoming 10 are equal and skipped, leaving 10.0 in the field.
                if (((temp170.HasValue != temp171.HasValue) 
                            || (((temp170 != default(System.Nullable<decimal>)) 
                            && (temp171 != default(System.Nullable<decimal>))) 
                            && (temp170.GetValueOrDefault() != temp171.GetValueOrDefault()))))
                {
                                        this._NCompleteTotal = value;
                                }
            }
        }
    }
}
