/*
 * Maps each row of the dbo.PT_SaleOrderLockDetail table to a LINQ to SQL entity, with one property
 * per column. Each Column attribute names a private field as Storage. When LINQ to SQL loads a row
 * or syncs a generated value, it writes that field directly and bypasses the property setter. The
 * setters assign only when the new value differs, and they raise no change events, so the class
 * adds nothing of its own to change tracking.
 */
using System;
using System.Data;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.PT_SaleOrderLockDetail")]
    public class PT_SaleOrderLockDetail
    {
        /// <summary>
        /// Leaves every field at its default: numeric fields are 0, and strings and nullable fields
        /// are null. A new instance therefore has BillNumberId, OrderID, GoodsCostPrice and
        /// LockNumber all at 0 until they are set.
        /// </summary>
        public PT_SaleOrderLockDetail()
        {
        }

        private int _ID;

        /// <summary>
        /// The database assigns this identity value on insert. AutoSync.Always makes LINQ to SQL
        /// read it back into _ID after each insert and update, so a value set before submit is
        /// replaced by the stored one.
        /// </summary>
        [Column(IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.Always, Storage = "_ID")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Skips the write when the value is unchanged; no other side effect follows either
                // way, so the check only avoids a redundant assignment, the same as in every
                // setter below.
                if (this._ID != value)
                {
                    this._ID = value;
                }
            }
        }

        private decimal _BillNumberId;

        /// <summary>
        /// Scale 0 means the column keeps whole numbers of up to ten digits even though the CLR
        /// type is decimal. For example, 1234567890 fits but 12345678901 does not.
        /// </summary>
        [Column(DbType = "Decimal(10,0) NOT NULL", Storage = "_BillNumberId")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                if (this._BillNumberId != value)
                {
                    this._BillNumberId = value;
                }
            }
        }

        private int _OrderID;

        [Column(DbType = "Int NOT NULL", Storage = "_OrderID")]
        public int OrderID
        {
            get
            {
                return this._OrderID;
            }
            set
            {
                if (this._OrderID != value)
                {
                    this._OrderID = value;
                }
            }
        }

        private string _Ptypeid;

        /// <summary>
        /// The setter does not check length, so keeping this and the other VarChar(50) strings
        /// within 50 characters is left to the database column.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_Ptypeid")]
        public string Ptypeid
        {
            get
            {
                return this._Ptypeid;
            }
            set
            {
                if (this._Ptypeid != value)
                {
                    this._Ptypeid = value;
                }
            }
        }

        private string _Etypeid;

        [Column(DbType = "VarChar(50)", Storage = "_Etypeid")]
        public string Etypeid
        {
            get
            {
                return this._Etypeid;
            }
            set
            {
                if (this._Etypeid != value)
                {
                    this._Etypeid = value;
                }
            }
        }

        private string _KTypeID;

        [Column(DbType = "VarChar(50)", Storage = "_KTypeID")]
        public string KTypeID
        {
            get
            {
                return this._KTypeID;
            }
            set
            {
                if (this._KTypeID != value)
                {
                    this._KTypeID = value;
                }
            }
        }

        private int? _CargoID;

        [Column(DbType = "Int", Storage = "_CargoID")]
        public int? CargoID
        {
            get
            {
                return this._CargoID;
            }
            set
            {
                // The lifted != treats two nulls as equal and null against any number as
                // different. Setting null over 5 assigns, while setting null over null does
                // nothing.
                if (this._CargoID != value)
                {
                    this._CargoID = value;
                }
            }
        }

        private int? _UnitID;

        [Column(DbType = "Int", Storage = "_UnitID")]
        public int? UnitID
        {
            get
            {
                return this._UnitID;
            }
            set
            {
                if (this._UnitID != value)
                {
                    this._UnitID = value;
                }
            }
        }

        private int? _GoodsOrder;

        [Column(DbType = "Int", Storage = "_GoodsOrder")]
        public int? GoodsOrder
        {
            get
            {
                return this._GoodsOrder;
            }
            set
            {
                if (this._GoodsOrder != value)
                {
                    this._GoodsOrder = value;
                }
            }
        }

        private string _GoodsNumber;

        [Column(DbType = "VarChar(100)", Storage = "_GoodsNumber")]
        public string GoodsNumber
        {
            get
            {
                return this._GoodsNumber;
            }
            set
            {
                if (this._GoodsNumber != value)
                {
                    this._GoodsNumber = value;
                }
            }
        }

        private decimal _GoodsCostPrice;

        /// <summary>
        /// Precision 24 with scale 10 leaves 14 digits before the decimal point and 10 after. For
        /// example, 12.3456789012 is kept exactly.
        /// </summary>
        [Column(DbType = "Decimal(24,10) NOT NULL", Storage = "_GoodsCostPrice")]
        public decimal GoodsCostPrice
        {
            get
            {
                return this._GoodsCostPrice;
            }
            set
            {
                if (this._GoodsCostPrice != value)
                {
                    this._GoodsCostPrice = value;
                }
            }
        }

        /// <summary>
        /// BigInt maps to the 64-bit long, making this the only nullable numeric column wider than
        /// Int.
        /// </summary>
        private long? _ItemID;

        [Column(DbType = "BigInt", Storage = "_ItemID")]
        public long? ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                if (this._ItemID != value)
                {
                    this._ItemID = value;
                }
            }
        }

        private int? _IsCombined;

        [Column(DbType = "Int", Storage = "_IsCombined")]
        public int? IsCombined
        {
            get
            {
                return this._IsCombined;
            }
            set
            {
                if (this._IsCombined != value)
                {
                    this._IsCombined = value;
                }
            }
        }

        /// <summary>
        /// Production and validity dates are both held as text of up to 50 characters, and nothing
        /// here parses or checks a date format.
        /// </summary>
        private string _ProduceDate;

        [Column(DbType = "VarChar(50)", Storage = "_ProduceDate")]
        public string ProduceDate
        {
            get
            {
                return this._ProduceDate;
            }
            set
            {
                if (this._ProduceDate != value)
                {
                    this._ProduceDate = value;
                }
            }
        }

        private string _ValidDate;

        [Column(DbType = "VarChar(50)", Storage = "_ValidDate")]
        public string ValidDate
        {
            get
            {
                return this._ValidDate;
            }
            set
            {
                if (this._ValidDate != value)
                {
                    this._ValidDate = value;
                }
            }
        }

        private decimal _LockNumber;

        /// <summary>
        /// Declared NOT NULL and non-nullable, so an unset lock quantity is written as 0 rather
        /// than left empty. With scale 10 it can hold fractional amounts.
        /// </summary>
        [Column(DbType = "Decimal(24,10) NOT NULL", Storage = "_LockNumber")]
        public decimal LockNumber
        {
            get
            {
                return this._LockNumber;
            }
            set
            {
                if (this._LockNumber != value)
                {
                    this._LockNumber = value;
                }
            }
        }
        private int? _OrderType;
        /// <summary>
        /// The @ prefixes are verbatim identifiers and name the same DbType and Storage properties
        /// used by the other attributes. The column allows null, matching int?.
        /// </summary>
        [Column(@DbType = "Int", @Storage = "_OrderType")]
        public int? OrderType
        {
            get
            {
                return this._OrderType;
            }
            set
            {
                if (this._OrderType != value)
                {
                    this._OrderType = value;
                }
            }
        }
    }
}
