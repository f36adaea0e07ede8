/*
 * Maps rows of dbo.UnitsTrack for LINQ to SQL, one property per column: a database-assigned ID,
 * the text fields PtypeId, BtypeId and BillDate, a required integer BillType and an optional
 * UnitId. Each property's Storage names its private field, so LINQ to SQL loads values straight
 * into those fields rather than through the setters. Every setter writes only when the new value
 * differs from the current one.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.UnitsTrack")]
    public class UnitsTrack
    {
        public UnitsTrack()
        {
        }

        private int _ID;

        private string _PtypeId;

        private int _BillType;

        private string _BillDate;

        private string _BtypeId;

        private System.Nullable<int> _UnitId;

        /// <summary>
        /// The database generates ID as an IDENTITY value, and AutoSync.Always copies the generated
        /// number back into _ID after each insert or update that LINQ to SQL submits.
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
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        /// <summary>
        /// PtypeId is stored as VarChar(50) text, so it holds at most 50 characters and may be
        /// null.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_PtypeId")]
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

        /// <summary>
        /// BillType is Int NOT NULL and so a plain int; a newly constructed object carries 0 until
        /// the setter is called.
        /// </summary>
        [Column(DbType = "Int NOT NULL", Storage = "_BillType")]
        public int BillType
        {
            get
            {
                return this._BillType;
            }
            set
            {
                if ((this._BillType != value))
                {
                    this._BillType = value;
                }
            }
        }

        /// <summary>
        /// BillDate is kept as VarChar(50) text and is never parsed here, so it comes back exactly
        /// as stored, or null.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_BillDate")]
        public string BillDate
        {
            get
            {
                return this._BillDate;
            }
            set
            {
                if ((this._BillDate != value))
                {
                    this._BillDate = value;
                }
            }
        }

        /// <summary>
        /// BtypeId is VarChar(50) text like PtypeId, nullable, and limited to 50 characters.
        /// </summary>
        [Column(DbType = "VarChar(50)", Storage = "_BtypeId")]
        public string BtypeId
        {
            get
            {
                return this._BtypeId;
            }
            set
            {
                if ((this._BtypeId != value))
                {
                    this._BtypeId = value;
                }
            }
        }

        /// <summary>
        /// UnitId's Int column allows NULL, so the property is int?: a row without a unit reads as
        /// no value rather than 0.
        /// </summary>
        [Column(DbType = "Int", Storage = "_UnitId")]
        public System.Nullable<int> UnitId
        {
            get
            {
                return this._UnitId;
            }
            set
            {
                // Nullable comparison is lifted, so null over null skips the write while 7 over
                // null stores 7.
                if ((this._UnitId != value))
                {
                    this._UnitId = value;
                }
            }
        }
    }
}
