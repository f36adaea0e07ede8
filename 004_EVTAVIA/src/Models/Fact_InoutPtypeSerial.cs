/*
 * Maps each row of the dbo.Fact_InoutPtypeSerial table to one object for LINQ to SQL, which reads
 * and fills the private backing fields directly through each Column attribute's Storage setting
 * rather than through the property accessors. Callers read and assign the public properties. The
 * setters write the field only when the new value differs and raise no change events, so a
 * DataContext tracks edits by comparing against a copy of the values it loaded. Three date-time
 * properties have no setter, so outside code can only read what a query loaded into them, and the
 * ID column is filled by the database on insert.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    /// <summary>
    /// Columns without a Name setting map to a database column named exactly like the property.
    /// </summary>
    [Table(Name = "dbo.Fact_InoutPtypeSerial")]
    public class Fact_InoutPtypeSerial
    {
        /// <summary>
        /// Backing fields named in each Storage setting; a new instance starts with null in every
        /// reference and nullable field and 0 in _ID.
        /// </summary>
        private string _Serial;
        private string _PtypeID;
        private string _BillNumberid;
        private string _InKtypeID;
        private string _OutKtyeID;
        private string _IfCheck;
        private int? _BillType;
        private DateTime? _InKtypeTime;
        private DateTime? _OutKtypeTime;
        private string _User;
        private int? _State;
        private decimal _ID;
        private int? _GoodsOrder;
        private string _GoodsNumber;
        private int? _LendState;
        private int? _Flag;
        private int? _CargoID;
        private int? _ItemID;
        private bool? _IsCombined;
        private string _ProduceDate;
        private string _ValidDate;
        private DateTime? _PostTime;
        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create an instance for each row it
        /// materializes.
        /// </summary>
        public Fact_InoutPtypeSerial()
        {
        }

        /// <summary>
        /// Serial is declared NOT NULL and CanBeNull = false, so saving an object whose Serial is
        /// still null fails at the database.
        /// </summary>
        [Column(DbType = "VarChar(50) NOT NULL", Storage = "_Serial", CanBeNull = false)]
        public string Serial
        {
            get
            {
                return this._Serial;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string from another
                // instance skips the write, while replacing a value with null, or null with a
                // value, counts as a change.
                if ((this._Serial != value))
                {
                    this._Serial = value;
                }
            }
        }

        [Column(DbType = "VarChar(50)", Storage = "_PtypeID")]
        public string PtypeID
        {
            get
            {
                return this._PtypeID;
            }
            set
            {
                if ((this._PtypeID != value))
                {
                    this._PtypeID = value;
                }
            }
        }

        [Column(DbType = "VarChar(50) NOT NULL", Storage = "_BillNumberid", CanBeNull = false)]
        public string BillNumberid
        {
            get
            {
                return this._BillNumberid;
            }
            set
            {
                if ((this._BillNumberid != value))
                {
                    this._BillNumberid = value;
                }
            }
        }

        [Column(DbType = "VarChar(50)", Storage = "_InKtypeID")]
        public string InKtypeID
        {
            get
            {
                return this._InKtypeID;
            }
            set
            {
                if ((this._InKtypeID != value))
                {
                    this._InKtypeID = value;
                }
            }
        }

        /// <summary>
        /// The property and field keep the spelling OutKtyeID, and the column name is taken from
        /// the property, so renaming the property also changes the column it maps to.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_OutKtyeID")]
        public string OutKtyeID
        {
            get
            {
                return this._OutKtyeID;
            }
            set
            {
                if ((this._OutKtyeID != value))
                {
                    this._OutKtyeID = value;
                }
            }
        }

        /// <summary>
        /// The database column holds at most four characters, but this setter does not check
        /// length, so a longer string is only caught when the row is saved.
        /// </summary>
        [Column(DbType = "VarChar(4)", Storage = "_IfCheck")]
        public string IfCheck
        {
            get
            {
                return this._IfCheck;
            }
            set
            {
                if ((this._IfCheck != value))
                {
                    this._IfCheck = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_BillType")]
        public int? BillType
        {
            get
            {
                return this._BillType;
            }
            set
            {
                // This is a lifted comparison on int?, so null against null counts as equal and
                // skips the write, while null against 0 differs, so changing BillType from null to
                // 0 assigns.
                if ((this._BillType != value))
                {
                    this._BillType = value;
                }
            }
        }

        /// <summary>
        /// With no setter, InKtypeTime gets a value only when LINQ to SQL writes _InKtypeTime from
        /// a loaded row; on a new object it stays null and is sent as null on insert.
        /// </summary>
        [Column(DbType = "DateTime", Storage = "_InKtypeTime")]
        public DateTime? InKtypeTime
        {
            get
            {
                return this._InKtypeTime;
            }
        }

        [Column(DbType = "DateTime", Storage = "_OutKtypeTime")]
        public DateTime? OutKtypeTime
        {
            get
            {
                return this._OutKtypeTime;
            }
        }

        /// <summary>
        /// The column name is bracketed because USER is a reserved word in T-SQL, so the generated
        /// SQL must quote it.
        /// </summary>
        [Column(DbType = "VarChar(256)", Name = "[User]", Storage = "_User")]
        public string User
        {
            get
            {
                return this._User;
            }
            set
            {
                if ((this._User != value))
                {
                    this._User = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_State")]
        public int? State
        {
            get
            {
                return this._State;
            }
            set
            {
                if ((this._State != value))
                {
                    this._State = value;
                }
            }
        }

        /// <summary>
        /// Identity column: the database assigns the value on insert. Because of IsDbGenerated, any
        /// value set here is not sent on insert, and AutoSync.OnInsert reads the stored value back
        /// after insert.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Decimal(10,0) NOT NULL IDENTITY", AutoSync = AutoSync.OnInsert, Storage = "_ID")]
        public decimal ID
        {
            // LINQ to SQL uses the primary key to locate the row for updates and deletes, and to
            // return the same object when one DataContext loads the same row more than once.
            get
            {
                return this._ID;
            }
            set
            {
                // Decimal comparison is by numeric value, so assigning 10.0m when 10m is stored
                // counts as equal and leaves the field unchanged.
                if ((this._ID != value))
                {
                    this._ID = value;

                }
            }
        }

        [Column(DbType = "Int", Storage = "_GoodsOrder")]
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

        [Column(DbType = "VarChar(100)", Storage = "_GoodsNumber")]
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

        [Column(DbType = "Int", Storage = "_LendState")]
        public int? LendState
        {
            get
            {
                return this._LendState;
            }
            set
            {
                if ((this._LendState != value))
                {
                    this._LendState = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_Flag")]
        public int? Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                if ((this._Flag != value))
                {
                    this._Flag = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_CargoID")]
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

        [Column(DbType = "Int", Storage = "_ItemID")]
        public int? ItemID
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
        /// The Bit column maps to bool?, so the property has three states: true, false, or null
        /// when the column holds NULL.
        /// </summary>
        [Column(DbType = "Bit", Storage = "_IsCombined")]
        public bool? IsCombined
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
        /// ProduceDate and ValidDate are plain text of up to 50 characters; nothing here parses or
        /// checks them as dates, so they are stored exactly as assigned.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_ProduceDate")]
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

        [Column(DbType = "VarChar(50)", Storage = "_ValidDate")]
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
        /// Like InKtypeTime and OutKtypeTime, PostTime has no setter and gets a value only from a
        /// loaded row.
        /// </summary>
        [Column(DbType = "DateTime", Storage = "_PostTime")]
        public DateTime? PostTime
        {
            get
            {
                return this._PostTime;
            }
        }
    }
}
