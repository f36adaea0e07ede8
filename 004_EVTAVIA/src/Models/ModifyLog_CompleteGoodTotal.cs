/*
 * Maps each row of the dbo.ModifyLog_CompleteGoodTotal table to an object through LINQ to SQL
 * attribute mapping. Each Column attribute names a private backing field as its Storage, so when a
 * query materializes a row LINQ to SQL writes that field directly and bypasses the setters. The
 * setters assign only when the new value differs and raise no change events. Two columns expose
 * getters only, so their values can come only from the database.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    /// <summary>
    /// No column below sets IsPrimaryKey, and LINQ to SQL needs a primary key to insert, update or
    /// delete an entity through a DataContext, so this mapping supports reading rows but not
    /// submitting changes to them.
    /// </summary>
    [Table(Name = "dbo.ModifyLog_CompleteGoodTotal")]
    public class ModifyLog_CompleteGoodTotal
    {
        /// <summary>
        /// The three int fields back NOT NULL columns and hold 0 on a new instance; every other
        /// field is nullable or a reference, so it can carry a database NULL.
        /// </summary>
        private int _ID;
        private int _GoodsBillID;
        private int _MoneyBillID;
        private System.Nullable<char> _InOrOut;
        private System.Nullable<decimal> _CompleteGoodQTY;
        private System.Nullable<byte> _Draft;
        private System.Nullable<System.DateTime> _Billdate;
        private string _PtypeID;
        private System.Nullable<int> _Billid;
        private System.Nullable<decimal> _CompleteGoodTotal;
        private System.Nullable<decimal> _Price;
        private System.Nullable<decimal> _NCompleteGoodTotal;
        private System.Nullable<bool> _IsSelect;
        private System.Nullable<int> _BillType;
        private System.Nullable<System.DateTime> _ModifyTime;
        private System.Nullable<int> _ModifyCount;

        /// <summary>
        /// Leaves every field at its default, so an object built here rather than loaded by a query
        /// has zero IDs, nulls elsewhere, and no way to set Billdate or ModifyTime.
        /// </summary>
        public ModifyLog_CompleteGoodTotal()
        {
        }

        [Column(DbType = "Int NOT NULL", Storage = "_ID")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The inequality check only skips a redundant write; no event or flag follows the
                // assignment, so behaviour is the same either way.
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        [Column(DbType = "Int NOT NULL", Storage = "_GoodsBillID")]
        public int GoodsBillID
        {
            get
            {
                return this._GoodsBillID;
            }
            set
            {
                if ((this._GoodsBillID != value))
                {
                    this._GoodsBillID = value;
                }
            }
        }

        [Column(DbType = "Int NOT NULL", Storage = "_MoneyBillID")]
        public int MoneyBillID
        {
            get
            {
                return this._MoneyBillID;
            }
            set
            {
                if ((this._MoneyBillID != value))
                {
                    this._MoneyBillID = value;
                }
            }
        }

        /// <summary>
        /// Char(1) holds exactly one character, which matches a single nullable char.
        /// </summary>
        [Column(DbType = "Char(1)", Storage = "_InOrOut")]
        public System.Nullable<char> InOrOut
        {
            get
            {
                return this._InOrOut;
            }
            set
            {
                // The lifted != on nullables treats two nulls as equal and null against any value
                // as unequal, so setting null over null does nothing while setting 'A' over null
                // stores it.
                if ((this._InOrOut != value))
                {
                    this._InOrOut = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) keeps 10 digits after the point and 14 before it, so 12345678901234.5
        /// fits but a value with 15 integer digits cannot be stored; the same bounds apply to the
        /// other three decimal columns.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_CompleteGoodQTY")]
        public System.Nullable<decimal> CompleteGoodQTY
        {
            get
            {
                return this._CompleteGoodQTY;
            }
            set
            {
                if ((this._CompleteGoodQTY != value))
                {
                    this._CompleteGoodQTY = value;
                }
            }
        }

        /// <summary>
        /// TinyInt matches byte, so only 0 through 255 fit.
        /// </summary>
        [Column(DbType = "TinyInt", Storage = "_Draft")]
        public System.Nullable<byte> Draft
        {
            get
            {
                return this._Draft;
            }
            set
            {
                if ((this._Draft != value))
                {
                    this._Draft = value;
                }
            }
        }

        /// <summary>
        /// With no setter, _Billdate gets its value only when a query fills it through Storage, and
        /// nothing in this class changes it afterwards.
        /// </summary>
        [Column(DbType = "DateTime", Storage = "_Billdate")]
        public System.Nullable<System.DateTime> Billdate
        {
            get
            {
                return this._Billdate;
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

        [Column(DbType = "Int", Storage = "_Billid")]
        public System.Nullable<int> Billid
        {
            get
            {
                return this._Billid;
            }
            set
            {
                if ((this._Billid != value))
                {
                    this._Billid = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_CompleteGoodTotal")]
        public System.Nullable<decimal> CompleteGoodTotal
        {
            get
            {
                return this._CompleteGoodTotal;
            }
            set
            {
                if ((this._CompleteGoodTotal != value))
                {
                    this._CompleteGoodTotal = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_Price")]
        public System.Nullable<decimal> Price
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

        [Column(DbType = "Decimal(24,10)", Storage = "_NCompleteGoodTotal")]
        public System.Nullable<decimal> NCompleteGoodTotal
        {
            get
            {
                return this._NCompleteGoodTotal;
            }
            set
            {
                if ((this._NCompleteGoodTotal != value))
                {
                    this._NCompleteGoodTotal = value;
                }
            }
        }

        /// <summary>
        /// Bit maps to bool; a NULL in the column arrives as a null IsSelect, not false.
        /// </summary>
        [Column(DbType = "Bit", Storage = "_IsSelect")]
        public System.Nullable<bool> IsSelect
        {
            get
            {
                return this._IsSelect;
            }
            set
            {
                if ((this._IsSelect != value))
                {
                    this._IsSelect = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_BillType")]
        public System.Nullable<int> BillType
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
        /// Like Billdate, ModifyTime has no setter, so an object created in code keeps it null.
        /// </summary>
        [Column(DbType = "DateTime", Storage = "_ModifyTime")]
        public System.Nullable<System.DateTime> ModifyTime
        {
            get
            {
                return this._ModifyTime;
            }
        }

        [Column(DbType = "Int", Storage = "_ModifyCount")]
        public System.Nullable<int> ModifyCount
        {
            get
            {
                return this._ModifyCount;
            }
            set
            {
                // Same guard as the other setters: an equal value, including null over null,
                // leaves the field untouched.
                if ((this._ModifyCount != value))
                {
                    this._ModifyCount = value;
                }
            }
        }
    }
}
