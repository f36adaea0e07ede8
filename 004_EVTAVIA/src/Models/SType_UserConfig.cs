/*
 * Maps each row of the dbo.SType_UserConfig table to one object through LINQ to SQL attributes,
 * with one property per column and a private field behind each. LINQ to SQL reads and writes those
 * fields directly through each column's Storage name, so loading a row does not run the setters.
 * Setters store a value only when it differs from the current one, and they raise no change
 * events.
 */
using System; 
using System.Data.Linq; 
using System.Data.Linq.Mapping; 

namespace EVTAVIA.Models
{
    [Table(Name="dbo.SType_UserConfig")]
    public class SType_UserConfig
    {


        /// <summary>
        /// The column is NOT NULL, so this is a plain int; a new instance holds 0 until it is set
        /// or loaded.
        /// </summary>
        private int _ConfigNo;

        private string _StypeId;

        private string _Value;

        private string _EtypeId;

        private System.Nullable<int> _SFYear;

        private System.Nullable<int> _SFPeriod;

        private System.Nullable<System.DateTime> _LastCostComputeDate;

        public SType_UserConfig()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_ConfigNo")]
        public int ConfigNo
        {
            get
            {
                return this._ConfigNo;
            }
            set
            {
                if ((this._ConfigNo != value))
                {
                    this._ConfigNo = value;
                }
            }
        }

        /// <summary>
        /// The setter compares with string !=, which checks content, so assigning an equal string
        /// keeps the stored reference. The setter does not check the VarChar(50) length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_StypeId")]
        public string StypeId
        {
            get
            {
                return this._StypeId;
            }
            set
            {
                if ((this._StypeId != value))
                {
                    this._StypeId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_Value")]
        public string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                if ((this._Value != value))
                {
                    this._Value = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_EtypeId")]
        public string EtypeId
        {
            get
            {
                return this._EtypeId;
            }
            set
            {
                if ((this._EtypeId != value))
                {
                    this._EtypeId = value;
                }
            }
        }

        /// <summary>
        /// The setter uses lifted != on nullable ints: null against null counts as equal and is
        /// skipped, while null to 3 or 3 to null counts as a change and is stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_SFYear")]
        public System.Nullable<int> SFYear
        {
            get
            {
                return this._SFYear;
            }
            set
            {
                if ((this._SFYear != value))
                {
                    this._SFYear = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_SFPeriod")]
        public System.Nullable<int> SFPeriod
        {
            get
            {
                return this._SFPeriod;
            }
            set
            {
                if ((this._SFPeriod != value))
                {
                    this._SFPeriod = value;
                }
            }
        }

        /// <summary>
        /// This property has no setter, so program code can only read it; its value comes from the
        /// database through the _LastCostComputeDate storage field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime", Storage="_LastCostComputeDate")]
        public System.Nullable<System.DateTime> LastCostComputeDate
        {
            get
            {
                return this._LastCostComputeDate;
            }
        }
    }
}
