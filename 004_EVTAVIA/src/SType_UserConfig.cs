/*
 * Maps rows of the dbo.SType_UserConfig table to objects for LINQ to SQL. Each column attribute
 * names a private field as Storage, so LINQ to SQL reads and writes the field directly when
 * loading rows rather than going through the property. Setters store a new value only when it
 * differs, and they raise no change events.
 */
using System;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
        /// <summary>
        /// The Table attribute binds this class to dbo.SType_UserConfig, so a DataContext can query
        /// it with GetTable&lt;SType_UserConfig&gt;().
        /// </summary>
        [Table(Name = "dbo.SType_UserConfig")]
        public class SType_UserConfig
        {
            private int _ConfigNo;

            private string _StypeId;

            private string _Value;

            private string _EtypeId;

            /// <summary>
            /// Nullable fields match columns declared without NOT NULL, so a database NULL loads as
            /// null rather than zero.
            /// </summary>
            private System.Nullable<int> _SFYear;

            private System.Nullable<int> _SFPeriod;

            private System.Nullable<System.DateTime> _LastCostComputeDate;


            public SType_UserConfig()
            {
            }

            [Column(DbType = "Int NOT NULL", Storage = "_ConfigNo")]
            public int ConfigNo
            {
                get
                {
                    return this._ConfigNo;
                }
                set
                {
                    // Skips the assignment when the value is unchanged, and notifies nothing
                    // either way.
                    if ((this._ConfigNo != value))
                    {
                        this._ConfigNo = value;
                    }
                }
            }
            
            [Column(DbType = "VarChar(50)", Storage = "_StypeId")]
            public string StypeId
            {
                get
                {
                    return this._StypeId;
                }
                set
                {
                    // String inequality compares contents, so assigning an equal string leaves the
                    // field unchanged, and null compares unequal to any non-null string.
                    if ((this._StypeId != value))
                    {
                        this._StypeId = value;
                    }
                }
            }
            
            [Column(DbType = "VarChar(50)", Storage = "_Value")]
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
            
            [Column(DbType = "VarChar(50)", Storage = "_EtypeId")]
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
            
            [Column(DbType = "Int", Storage = "_SFYear")]
            public System.Nullable<int> SFYear
            {
                get
                {
                    return this._SFYear;
                }
                set
                {
                    // The lifted comparison treats null as a value: null != 2020 is true, so 2020
                    // is stored; null != null is false, so nothing is assigned.
                    if ((this._SFYear != value))
                    {
                        this._SFYear = value;
                    }
                }
            }
            
            [Column(DbType = "Int", Storage = "_SFPeriod")]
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
            /// This property has no setter, so only LINQ to SQL fills this value, through the
            /// _LastCostComputeDate storage field, when it loads a row.
            /// </summary>
            [Column(DbType = "DateTime", Storage = "_LastCostComputeDate")]
            public System.Nullable<System.DateTime> LastCostComputeDate
            {
                get
                {
                    return this._LastCostComputeDate;
                }
            }
     }
}
