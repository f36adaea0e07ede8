/*
 * Maps each row of table dbo.FaPiaoBillIndex to one object through LINQ to SQL attribute mapping,
 * so a DataContext can query, insert and update these rows without hand-written SQL. Each column
 * is a private field paired with a property whose ColumnAttribute names that field as Storage and
 * gives the SQL type, which fixes the range and nullability each value must respect. BillNumberID
 * is the only primary key and comes from the database. Every other column is written from whatever
 * the caller put in the properties, and the setters only skip an assignment when the new value
 * equals the old one.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// The class implements no change-notification interface, so a DataContext finds edits at
    /// SubmitChanges by comparing each tracked object with the original values it kept. Rows are
    /// matched and cached by BillNumberID alone.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FaPiaoBillIndex")]
    public class FaPiaoBillIndex
    {
        
        /// <summary>
        /// Because Storage names this field, LINQ to SQL writes it directly when loading a row and
        /// when syncing the identity after insert, without going through the property setter.
        /// </summary>
        private decimal _BillNumberID;
        
        /// <summary>
        /// A non-nullable DateTime starts as DateTime.MinValue, which is below the lowest value SQL
        /// Server's datetime type accepts, so an insert fails unless BillDate is set first.
        /// </summary>
        private System.DateTime _BillDate;
        
        /// <summary>
        /// Starts as null on a new object, but the column is NOT NULL, so a value must be assigned
        /// before the row is inserted.
        /// </summary>
        private string _BillCode;
        
        private decimal _BillType;
        
        /// <summary>
        /// Nullable so that a SQL NULL in the Char(1) column loads as null rather than as a default
        /// character.
        /// </summary>
        private System.Nullable<char> _FaPiaoType;
        
        private string _FaPiaoCode;
        
        private string _Comment;

        private string _Explain;

        private string _BTypeID;
        
        private string _ETypeID;
        
        private string _DTypeID;
        
        private string _checke;
        
        private string _Assessor;
        
        /// <summary>
        /// All decimal amounts below are nullable: a NULL column loads as null, and null is written
        /// back as NULL rather than as zero.
        /// </summary>
        private System.Nullable<decimal> _Tax;
        
        private System.Nullable<decimal> _TotalQty;
        
        private System.Nullable<decimal> _TotalMoney;
        
        private System.Nullable<decimal> _TaxTotalMoney;
        
        /// <summary>
        /// Unlike BillNumberID, this ID is an ordinary nullable column and plays no part in
        /// identifying the row.
        /// </summary>
        private System.Nullable<int> _ID;
        
        private string _Stypeid;
        
        private System.Nullable<decimal> _OtherTotal;
        
        private System.Nullable<int> _ifYearBill;
        
        /// <summary>
        /// Nullable bool so that the Bit column can hold true, false or NULL, and all three load
        /// back distinctly.
        /// </summary>
        private System.Nullable<bool> _IsIni;
        
        private System.Nullable<int> _CID;
        
        private System.Nullable<decimal> _Rate;
        
        private System.Nullable<decimal> _NTotalMoney;
        
        private System.Nullable<decimal> _NTaxTotalMoney;
        
        private string _DealBTypeID;
        
        /// <summary>
        /// Holds the TinyInt column as a nullable byte, which limits values to 0 through 255.
        /// </summary>
        private System.Nullable<byte> _TaskType;
        
        /// <summary>
        /// The parameterless constructor lets LINQ to SQL create empty objects before filling their
        /// fields from a row. A new object holds only type defaults: zero for BillNumberID and
        /// BillType, DateTime.MinValue for BillDate, and null for everything else.
        /// </summary>
        public FaPiaoBillIndex()
        {
        }
        
        /// <summary>
        /// BillNumberID is filled in by the database on insert (IDENTITY, IsDbGenerated), and
        /// AutoSync.OnInsert makes LINQ to SQL read it back into this field after insert, so a
        /// value set here before insert is not what gets stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Decimal(10,0) NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public decimal BillNumberID
        {
            get
            {
                return this._BillNumberID;
            }
            set
            {
                // Decimal equality ignores trailing zeros, so with 5 stored, assigning 5.0 counts
                // as equal and the field keeps 5.
                if (_BillNumberID != value)
                {
                    this._BillNumberID = value;
                }
            }
        }
        
        /// <summary>
        /// Not nullable, so the value is always sent on insert and must fall inside the datetime
        /// range (see _BillDate).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="DateTime NOT NULL")]
        public System.DateTime BillDate
        {
            get
            {
                return this._BillDate;
            }
            set
            {
                if (_BillDate != value)
                {
                    this._BillDate = value;
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false makes LINQ to SQL treat null as invalid for this property. The
        /// VarChar(200) column holds at most 200 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
        public string BillCode
        {
            get
            {
                return this._BillCode;
            }
            set
            {
                if (_BillCode != value)
                {
                    this._BillCode = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(4,0) stores whole numbers of at most four digits, so values run from -9999 to
        /// 9999.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(4,0) NOT NULL")]
        public decimal BillType
        {
            get
            {
                return this._BillType;
            }
            set
            {
                if (_BillType != value)
                {
                    this._BillType = value;
                }
            }
        }
        
        /// <summary>
        /// Only a single character fits the Char(1) column; null is stored as NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaPiaoType", DbType="Char(1)")]
        public System.Nullable<char> FaPiaoType
        {
            get
            {
                return this._FaPiaoType;
            }
            set
            {
                if (_FaPiaoType != value)
                {
                    this._FaPiaoType = value;
                }
            }
        }
        
        /// <summary>
        /// FaPiaoCode, Comment and Explain are VarChar(256) columns: up to 256 non-Unicode
        /// characters, so characters outside the server's code page may not be stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaPiaoCode", DbType="VarChar(256)")]
        public string FaPiaoCode
        {
            get
            {
                return this._FaPiaoCode;
            }
            set
            {
                if (_FaPiaoCode != value)
                {
                    this._FaPiaoCode = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(256)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if (_Comment != value)
                {
                    this._Comment = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Explain", DbType="VarChar(256)")]
        public string Explain
        {
            get
            {
                return this._Explain;
            }
            set
            {
                if (_Explain != value)
                {
                    this._Explain = value;
                }
            }
        }

        /// <summary>
        /// BTypeID, ETypeID, DTypeID and checke share the VarChar(100) type, so each holds up to
        /// 100 characters, or null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID", DbType="VarChar(100)")]
        public string BTypeID
        {
            get
            {
                return this._BTypeID;
            }
            set
            {
                if (_BTypeID != value)
                {
                    this._BTypeID = value;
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
                if (_ETypeID != value)
                {
                    this._ETypeID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DTypeID", DbType="VarChar(100)")]
        public string DTypeID
        {
            get
            {
                return this._DTypeID;
            }
            set
            {
                if (_DTypeID != value)
                {
                    this._DTypeID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checke", DbType="VarChar(100)")]
        public string checke
        {
            get
            {
                return this._checke;
            }
            set
            {
                if (_checke != value)
                {
                    this._checke = value;
                }
            }
        }
        
        /// <summary>
        /// Assessor is narrower than the type IDs above: VarChar(50), so at most 50 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Assessor", DbType="VarChar(50)")]
        public string Assessor
        {
            get
            {
                return this._Assessor;
            }
            set
            {
                if (_Assessor != value)
                {
                    this._Assessor = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(24,10) allows 14 digits before the point and 10 after, for example
        /// 12345678901234.0123456789. Any further fractional digits are not kept by the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> Tax
        {
            get
            {
                return this._Tax;
            }
            set
            {
                // The comparison is lifted over nullable values: null against null counts as equal
                // and skips the assignment, while null against 0 counts as different, so setting 0
                // over null does store 0.
                if (_Tax != value)
                {
                    this._Tax = value;
                }
            }
        }
        
        /// <summary>
        /// TotalQty, TotalMoney and TaxTotalMoney use the same Decimal(24,10) range as Tax.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalQty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> TotalQty
        {
            get
            {
                return this._TotalQty;
            }
            set
            {
                if (_TotalQty != value)
                {
                    this._TotalQty = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMoney", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> TotalMoney
        {
            get
            {
                return this._TotalMoney;
            }
            set
            {
                if (_TotalMoney != value)
                {
                    this._TotalMoney = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTotalMoney", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> TaxTotalMoney
        {
            get
            {
                return this._TaxTotalMoney;
            }
            set
            {
                if (_TaxTotalMoney != value)
                {
                    this._TaxTotalMoney = value;
                }
            }
        }
        
        /// <summary>
        /// A plain nullable Int column with no key or generation settings, so it is only stored and
        /// read back as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int")]
        public System.Nullable<int> ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if (_ID != value)
                {
                    this._ID = value;
                }
            }
        }
        
        /// <summary>
        /// Stypeid is a VarChar(50) column and is null when the row has none.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50)")]
        public string Stypeid
        {
            get
            {
                return this._Stypeid;
            }
            set
            {
                if (_Stypeid != value)
                {
                    this._Stypeid = value;
                }
            }
        }
        
        /// <summary>
        /// OtherTotal uses the same nullable Decimal(24,10) range as the totals above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherTotal", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> OtherTotal
        {
            get
            {
                return this._OtherTotal;
            }
            set
            {
                if (_OtherTotal != value)
                {
                    this._OtherTotal = value;
                }
            }
        }
        
        /// <summary>
        /// A nullable Int, so null and 0 are distinct stored values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifYearBill", DbType="Int")]
        public System.Nullable<int> ifYearBill
        {
            get
            {
                return this._ifYearBill;
            }
            set
            {
                if (_ifYearBill != value)
                {
                    this._ifYearBill = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable bool maps the Bit column: null means the column holds NULL, not false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsIni", DbType="Bit")]
        public System.Nullable<bool> IsIni
        {
            get
            {
                return this._IsIni;
            }
            set
            {
                if (_IsIni != value)
                {
                    this._IsIni = value;
                }
            }
        }
        
        /// <summary>
        /// CID is a nullable Int column like ID, with no key or relation declared here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int")]
        public System.Nullable<int> CID
        {
            get
            {
                return this._CID;
            }
            set
            {
                if (_CID != value)
                {
                    this._CID = value;
                }
            }
        }
        
        /// <summary>
        /// Rate uses the Decimal(24,10) column type, so ten fractional digits are kept, for example
        /// 0.0650000000.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> Rate
        {
            get
            {
                return this._Rate;
            }
            set
            {
                if (_Rate != value)
                {
                    this._Rate = value;
                }
            }
        }
        
        /// <summary>
        /// NTotalMoney and NTaxTotalMoney share the nullable Decimal(24,10) range of the totals
        /// above.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotalMoney", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NTotalMoney
        {
            get
            {
                return this._NTotalMoney;
            }
            set
            {
                if (_NTotalMoney != value)
                {
                    this._NTotalMoney = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxTotalMoney", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NTaxTotalMoney
        {
            get
            {
                return this._NTaxTotalMoney;
            }
            set
            {
                if (_NTaxTotalMoney != value)
                {
                    this._NTaxTotalMoney = value;
                }
            }
        }
        
        /// <summary>
        /// At VarChar(50), DealBTypeID is half the width of BTypeID, so a value copied from BTypeID
        /// can be too long for this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealBTypeID", DbType="VarChar(50)")]
        public string DealBTypeID
        {
            get
            {
                return this._DealBTypeID;
            }
            set
            {
                if (_DealBTypeID != value)
                {
                    this._DealBTypeID = value;
                }
            }
        }
        
        /// <summary>
        /// The TinyInt column holds 0 through 255, which the byte type enforces on the client side.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaskType", DbType="TinyInt")]
        public System.Nullable<byte> TaskType
        {
            get
            {
                return this._TaskType;
            }
            set
            {
                // The comparison works on the nullable byte values: with 3 stored, assigning 3
                // skips the assignment, while assigning null replaces it.
                if (_TaskType != value)
                {
                    this._TaskType = value;
                }
            }
        }
    }
}
