/*
 * Maps each row of the dbo.gp_initPtypeSerial table to one object for LINQ to SQL, with one
 * private field and one public property per column. A DataContext query creates instances through
 * the empty constructor and fills the backing fields named in each column's Storage setting, so
 * values loaded from the database bypass the property setters. Application code then reads the
 * properties and can change all but two of them through setters that assign only when the new
 * value differs. No change notification is raised and there is no other logic, so no call order is
 * required.
 */
namespace EVTAVIA
{
    using System;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    /// <summary>
    /// The Table attribute ties the class to the table in the dbo schema, and LINQ to SQL builds
    /// its SQL from this name, so a renamed table must be renamed here too.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.gp_initPtypeSerial")]
    public class gp_initPtypeSerial
    {
        /// <summary>
        /// Backing field for the only column declared NOT NULL; every other field accepts null,
        /// either as a string or as a Nullable value type matching a nullable column.
        /// </summary>
        private string _Serial;
        
        private string _KtypeID;
        
        private string _PtypeID;
        
        private string _BTypeID1;
        
        private string _BtypeID2;
        
        /// <summary>
        /// Backing field for InKtypeTime, which has no setter, so outside this class it is filled
        /// only by LINQ to SQL through the Storage mapping when a row is read.
        /// </summary>
        private System.Nullable<System.DateTime> _InKtypeTime;
        
        /// <summary>
        /// Filled the same way as _InKtypeTime, and likewise exposed without a setter.
        /// </summary>
        private System.Nullable<System.DateTime> _OutKTypeTime;
        
        private string _User;
        
        private System.Nullable<int> _State;
        
        private string _Note;
        
        private System.Nullable<bool> _Flag;
        
        private string _CommissionState;
        
        private string _ETypeID;
        
        private string _LTypeID;
        
        private System.Nullable<int> _iniFlag;
        
        private System.Nullable<decimal> _CostPrice;
        
        private System.Nullable<int> _GoodsOrder;
        
        private string _GoodsNumber;
        
        private string _STypeId;
        
        private string _Comment1;
        
        private string _Comment2;
        
        private string _Comment3;
        
        private System.Nullable<int> _ID;
        
        private System.Nullable<int> _ItemID;
        
        private System.Nullable<bool> _IsCombined;
        
        private System.Nullable<int> _CargoID;
        
        private string _ProduceDate;
        
        private string _ValidDate;
        
        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create an instance before copying
        /// column values into the backing fields; until then every field is null.
        /// </summary>
        public gp_initPtypeSerial()
        {
        }
        
        /// <summary>
        /// Storage makes LINQ to SQL read and write _Serial directly, so values loaded from the
        /// database skip the setter. CanBeNull=false matches the NOT NULL column, so a row needs a
        /// non-null Serial.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50) NOT NULL", Storage="_Serial", CanBeNull=false)]
        public string Serial
        {
            get
            {
                return this._Serial;
            }
            set
            {
                // String != compares contents, not references, so assigning an equal string leaves
                // the field untouched. The setter has no other effect, so this check only skips a
                // redundant store.
                if ((this._Serial != value))
                {
                    this._Serial = value;
                }
            }
        }
        
        /// <summary>
        /// The VarChar lengths here and on the other text columns are not checked by any setter; an
        /// over-long string is held in memory unchanged, and only the column limit applies when it
        /// is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_KtypeID")]
        public string KtypeID
        {
            get
            {
                return this._KtypeID;
            }
            set
            {
                if ((this._KtypeID != value))
                {
                    this._KtypeID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_PtypeID")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_BTypeID1")]
        public string BTypeID1
        {
            get
            {
                return this._BTypeID1;
            }
            set
            {
                if ((this._BTypeID1 != value))
                {
                    this._BTypeID1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_BtypeID2")]
        public string BtypeID2
        {
            get
            {
                return this._BtypeID2;
            }
            set
            {
                if ((this._BtypeID2 != value))
                {
                    this._BtypeID2 = value;
                }
            }
        }
        
        /// <summary>
        /// Only a getter is declared, so code outside the class cannot assign this value. It holds
        /// whatever the DateTime column held when the row was loaded, or null if the column was
        /// NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime", Storage="_InKtypeTime")]
        public System.Nullable<System.DateTime> InKtypeTime
        {
            get
            {
                return this._InKtypeTime;
            }
        }
        
        /// <summary>
        /// Same read-only shape as InKtypeTime: the value arrives through _OutKTypeTime and cannot
        /// be set from outside the class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime", Storage="_OutKTypeTime")]
        public System.Nullable<System.DateTime> OutKTypeTime
        {
            get
            {
                return this._OutKTypeTime;
            }
        }
        
        /// <summary>
        /// Name="[User]" brackets the column name because USER is a reserved word in T-SQL; without
        /// the brackets the generated SQL would refer to the built-in USER function instead of this
        /// column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(256)", Name="[User]", Storage="_User")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_State")]
        public System.Nullable<int> State
        {
            get
            {
                return this._State;
            }
            set
            {
                // For Nullable<int>, != is lifted. Null compared with null gives false, so nothing
                // is stored, while null compared with 3 gives true, so 3 is assigned. Two equal
                // numbers also skip the store.
                if ((this._State != value))
                {
                    this._State = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(256)", Storage="_Note")]
        public string Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                if ((this._Note != value))
                {
                    this._Note = value;
                }
            }
        }
        
        /// <summary>
        /// The Bit column maps to Nullable&lt;bool&gt;: a stored 1 reads as true, 0 as false, and
        /// SQL NULL as null, a third state that callers must handle.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit", Storage="_Flag")]
        public System.Nullable<bool> Flag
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
        
        /// <summary>
        /// VarChar(1) holds at most one character, so any code value kept here must be a single
        /// character.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(1)", Storage="_CommissionState")]
        public string CommissionState
        {
            get
            {
                return this._CommissionState;
            }
            set
            {
                if ((this._CommissionState != value))
                {
                    this._CommissionState = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ETypeID")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_LTypeID")]
        public string LTypeID
        {
            get
            {
                return this._LTypeID;
            }
            set
            {
                if ((this._LTypeID != value))
                {
                    this._LTypeID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_iniFlag")]
        public System.Nullable<int> iniFlag
        {
            get
            {
                return this._iniFlag;
            }
            set
            {
                if ((this._iniFlag != value))
                {
                    this._iniFlag = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(24,10) keeps 10 digits after the point and 14 before it. For example, 12.5 is
        /// stored as 12.5000000000, and a magnitude of 10^14 or more does not fit the column.
        /// </summary>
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
        /// GoodsNumber allows up to 100 characters, twice the width of the VarChar(50) identifier
        /// columns.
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_STypeId")]
        public string STypeId
        {
            get
            {
                return this._STypeId;
            }
            set
            {
                if ((this._STypeId != value))
                {
                    this._STypeId = value;
                }
            }
        }
        
        /// <summary>
        /// Comment1, Comment2 and Comment3 each map a separate nullable VarChar(256) column and
        /// share no logic.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(256)", Storage="_Comment1")]
        public string Comment1
        {
            get
            {
                return this._Comment1;
            }
            set
            {
                if ((this._Comment1 != value))
                {
                    this._Comment1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(256)", Storage="_Comment2")]
        public string Comment2
        {
            get
            {
                return this._Comment2;
            }
            set
            {
                if ((this._Comment2 != value))
                {
                    this._Comment2 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(256)", Storage="_Comment3")]
        public string Comment3
        {
            get
            {
                return this._Comment3;
            }
            set
            {
                if ((this._Comment3 != value))
                {
                    this._Comment3 = value;
                }
            }
        }
        
        /// <summary>
        /// ID is a nullable Int column with no IsPrimaryKey or IsDbGenerated setting, so LINQ to
        /// SQL treats it as an ordinary value and does not read a database-assigned number back
        /// into it after an insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ID")]
        public System.Nullable<int> ID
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ItemID")]
        public System.Nullable<int> ItemID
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
        /// Another nullable Bit column, so true, false and null are all possible values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit", Storage="_IsCombined")]
        public System.Nullable<bool> IsCombined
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
        /// A nullable Int like ID and ItemID; the setter stores any int, including zero and
        /// negative numbers, with no range check.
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
        /// The produce date is kept as VarChar(50) text, not DateTime. This class does no parsing
        /// or format check, so any string up to 50 characters passes through as written.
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
        /// ValidDate is also plain text. Any date comparison or arithmetic must parse it first,
        /// which nothing in this class does.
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
    }
}
