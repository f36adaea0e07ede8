/*
 * Maps two SQL Server tables onto plain classes for LINQ to SQL: LocalIndex mirrors rows of
 * dbo.LocalIndex, and LoginManageInfo mirrors rows of dbo.LoginManageInfo. Each column is a
 * private field paired with a public property whose ColumnAttribute names that field as Storage. A
 * DataContext fills the fields directly when it reads rows, while application code goes through
 * the properties. The two classes share no state, have no methods beyond their accessors, and
 * raise no change notifications.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    /// <summary>
    /// The table name includes its schema. No column sets Name, so each column name is taken from
    /// its property name. No member sets IsPrimaryKey, so LINQ to SQL treats this entity as
    /// read-only: queries work, but SubmitChanges cannot insert, update or delete its rows.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.LocalIndex")]
    public class LocalIndex
    {
        private decimal _BillNumberID;

        private decimal _BillType;

        private string _BillCode;

        private System.DateTime _BillDate;

        private string _KTypeID;

        private string _ETypeID;

        private string _IfCheck;

        private System.Nullable<decimal> _TotalQty;

        private System.Nullable<decimal> _BID;

        private string _BCode;

        private System.Nullable<short> _Period;

        private string _Comment;

        private string _Explain;

        private int _RedWord;

        private bool _Draft;

        private string _Assessor;

        private string _ETypeID1;

        private string _EtypeID2;
        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create one instance per row it
        /// materializes. Until then every field keeps its default: null, zero, false or
        /// DateTime.MinValue.
        /// </summary>
        public LocalIndex()
        {
        }
        /// <summary>
        /// SQL Server fills this identity column, not the client. IsDbGenerated keeps any value set
        /// here out of an INSERT, and AutoSync.Always reads the column back into _BillNumberID
        /// after each insert or update. Decimal(18,0) holds whole numbers of up to 18 digits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(IsDbGenerated = true, DbType = "Decimal(18,0) NOT NULL IDENTITY", AutoSync = AutoSync.Always, Storage = "_BillNumberID")]
        public decimal BillNumberID
        {
            get
            {
                return this._BillNumberID;
            }
            set
            {
                // Comparing first skips a write when the value is unchanged. No change event is
                // raised either way, because the class implements neither INotifyPropertyChanging
                // nor INotifyPropertyChanged; every setter in this file follows this pattern.
                if ((_BillNumberID != value))
                {
                    this._BillNumberID = value;
                }
            }
        }

        /// <summary>
        /// Decimal(4,0) has no fractional digits, so only whole numbers from -9999 to 9999 fit this
        /// column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(4,0) NOT NULL", Storage = "_BillType")]
        public decimal BillType
        {
            get
            {
                return this._BillType;
            }
            set
            {
                if ((_BillType != value))
                {
                    this._BillType = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false matches the NOT NULL column for this reference type. The field starts
        /// as null, so it needs a value before a row is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(200) NOT NULL", Storage = "_BillCode", CanBeNull = false)]
        public string BillCode
        {
            get
            {
                return this._BillCode;
            }
            set
            {
                // String != compares contents ordinally, so assigning an equal string held in a
                // different object leaves the stored reference as it is.
                if ((_BillCode != value))
                {
                    this._BillCode = value;
                }
            }
        }
        
        /// <summary>
        /// The field's default, DateTime.MinValue (year 1), is earlier than SQL Server's DateTime
        /// type can hold (from 1753 on), so an unset BillDate cannot be stored in this NOT NULL
        /// column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "DateTime NOT NULL", Storage = "_BillDate")]
        public System.DateTime BillDate
        {
            get
            {
                return this._BillDate;
            }
            set
            {
                if ((_BillDate != value))
                {
                    this._BillDate = value;
                }
            }
        }

        /// <summary>
        /// Nullable varchar columns map to string, and a database NULL arrives as a null reference.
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
                if ((_KTypeID != value))
                {
                    this._KTypeID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_ETypeID")]
        public string ETypeID
        {
            get
            {
                return this._ETypeID;
            }
            set
            {
                if ((_ETypeID != value))
                {
                    this._ETypeID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(25)", Storage = "_IfCheck")]
        public string IfCheck
        {
            get
            {
                return this._IfCheck;
            }
            set
            {
                if ((_IfCheck != value))
                {
                    this._IfCheck = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) keeps 10 digits after the point and 14 before it.
        /// System.Nullable&lt;decimal&gt; carries a database NULL as null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_TotalQty")]
        public System.Nullable<decimal> TotalQty
        {
            get
            {
                return this._TotalQty;
            }
            set
            {
                // The lifted != treats two nulls as equal and null versus any number as different.
                // Setting null over 5 stores null, while setting null over null stores nothing.
                if ((_TotalQty != value))
                {
                    this._TotalQty = value;
                }
            }
        }

        /// <summary>
        /// Decimal(10,0) holds whole numbers of up to 10 digits, which can exceed Int32's range, so
        /// it maps to decimal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(10,0)", Storage = "_BID")]
        public System.Nullable<decimal> BID
        {
            get
            {
                return this._BID;
            }
            set
            {
                if ((_BID != value))
                {
                    this._BID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(25)", Storage = "_BCode")]
        public string BCode
        {
            get
            {
                return this._BCode;
            }
            set
            {
                if ((_BCode != value))
                {
                    this._BCode = value;
                }
            }
        }

        /// <summary>
        /// SmallInt maps to short, with a range of -32768 to 32767. A NULL becomes a
        /// Nullable&lt;short&gt; without a value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "SmallInt", Storage = "_Period")]
        public System.Nullable<short> Period
        {
            get
            {
                return this._Period;
            }
            set
            {
                if ((_Period != value))
                {
                    this._Period = value;
                }
            }
        }

        /// <summary>
        /// VarChar(256) holds up to 256 characters; Comment and Explain share this size.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(256)", Storage = "_Comment")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if ((_Comment != value))
                {
                    this._Comment = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(256)", Storage = "_Explain")]
        public string Explain
        {
            get
            {
                return this._Explain;
            }
            set
            {
                if ((_Explain != value))
                {
                    this._Explain = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL maps to a non-nullable int, so a new instance holds 0 here until it is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Int NOT NULL", Storage = "_RedWord")]
        public int RedWord
        {
            get
            {
                return this._RedWord;
            }
            set
            {
                if ((_RedWord != value))
                {
                    this._RedWord = value;
                }
            }
        }

        /// <summary>
        /// Bit maps to bool. Because the column is NOT NULL and bool is a value type, a new
        /// instance carries false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Bit NOT NULL", Storage = "_Draft")]
        public bool Draft
        {
            get
            {
                return this._Draft;
            }
            set
            {
                if ((_Draft != value))
                {
                    this._Draft = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_Assessor")]
        public string Assessor
        {
            get
            {
                return this._Assessor;
            }
            set
            {
                if ((_Assessor != value))
                {
                    this._Assessor = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_ETypeID1")]
        public string ETypeID1
        {
            get
            {
                return this._ETypeID1;
            }
            set
            {
                if ((_ETypeID1 != value))
                {
                    this._ETypeID1 = value;
                }
            }
        }

        /// <summary>
        /// The property and Storage both use the spelling EtypeID2. Since no Name is given, the
        /// column name used in SQL is also EtypeID2.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_EtypeID2")]
        public string EtypeID2
        {
            get
            {
                return this._EtypeID2;
            }
            set
            {
                if ((_EtypeID2 != value))
                {
                    this._EtypeID2 = value;
                }
            }
        }
    }

    /// <summary>
    /// Uses the same mapping style as LocalIndex, with no IsPrimaryKey and no IsDbGenerated column,
    /// so rows are only read through LINQ to SQL. Every column is a VarChar(50) string.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.LoginManageInfo")]
    public class LoginManageInfo
    {
        private string _ETypeID;

        private string _ManageType;

        private string _ManageType1;

        private string _ManageType2;

        private string _ManageType3;

        private string _ManageType4;

        private string _ManageType5;

        private string _ManageValue;
        /// <summary>
        /// As with LocalIndex, the constructor is left empty, and all eight string fields start as
        /// null.
        /// </summary>
        public LoginManageInfo()
        {
        }
        /// <summary>
        /// ETypeID is the only NOT NULL column in this table and is marked CanBeNull = false to
        /// match; the other seven columns accept null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50) NOT NULL", Storage = "_ETypeID", CanBeNull = false)]
        public string ETypeID
        {
            get
            {
                return this._ETypeID;
            }
            set
            {
                // Because LINQ to SQL reads and writes the Storage field directly, this setter
                // runs only when code assigns the property, not when rows are loaded.
                if ((_ETypeID != value))
                {
                    this._ETypeID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_ManageType")]
        public string ManageType
        {
            get
            {
                return this._ManageType;
            }
            set
            {
                if ((_ManageType != value))
                {
                    this._ManageType = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_ManageType1")]
        public string ManageType1
        {
            get
            {
                return this._ManageType1;
            }
            set
            {
                if ((_ManageType1 != value))
                {
                    this._ManageType1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_ManageType2")]
        public string ManageType2
        {
            get
            {
                return this._ManageType2;
            }
            set
            {
                if ((_ManageType2 != value))
                {
                    this._ManageType2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_ManageType3")]
        public string ManageType3
        {
            get
            {
                return this._ManageType3;
            }
            set
            {
                if ((_ManageType3 != value))
                {
                    this._ManageType3 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_ManageType4")]
        public string ManageType4
        {
            get
            {
                return this._ManageType4;
            }
            set
            {
                if ((_ManageType4 != value))
                {
                    this._ManageType4 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_ManageType5")]
        public string ManageType5
        {
            get
            {
                return this._ManageType5;
            }
            set
            {
                if ((_ManageType5 != value))
                {
                    this._ManageType5 = value;
                }
            }
        }

        /// <summary>
        /// Holds up to 50 characters. A null here stands for a NULL in the row, which is distinct
        /// from an empty string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(50)", Storage = "_ManageValue")]
        public string ManageValue
        {
            get
            {
                return this._ManageValue;
            }
            set
            {
                if ((_ManageValue != value))
                {
                    this._ManageValue = value;
                }
            }
        }
    }
}
