/*
 * Maps each row of the dbo.LimitLog table to one object for LINQ to SQL, holding an Operator, an
 * Etypeid, old and new limit text, a change time and a change event. Every column is bound through
 * Storage to its private field, so loaded rows fill the fields directly without running the
 * setters. The setters add no validation or notification and only skip an assignment of an equal
 * value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.LimitLog")]
    public class LimitLog
    {
        private String _Operator;

        private String _Etypeid;

        /// <summary>
        /// oldlim and newlim are VarChar(5000), far wider than the other text columns; that length
        /// exists only in DbType, so nothing here rejects a longer string.
        /// </summary>
        private String _oldlim;

        private String _newlim;

        /// <summary>
        /// Null stands for a row whose DateTime column is NULL.
        /// </summary>
        private DateTime? _ChangeDatetime;

        private String _ChangeEvent;



        /// <summary>
        /// LINQ to SQL creates instances through this parameterless constructor before filling the
        /// fields.
        /// </summary>
        public LimitLog()
        {
        }

        [Column(Storage = "_Operator", DbType = "VarChar(100)")]
        public String Operator
        {
            get
            {
                return this._Operator;
            }

            set
            {
                if ((this._Operator != value))
                {
                    this._Operator = value;
                }
            }
        }

        [Column(Storage = "_Etypeid", DbType = "VarChar(100)")]
        public String Etypeid
        {
            get
            {
                return this._Etypeid;
            }

            set
            {
                if ((this._Etypeid != value))
                {
                    this._Etypeid = value;
                }
            }
        }

        [Column(Storage = "_oldlim", DbType = "VarChar(5000)")]
        public String oldlim
        {
            get
            {
                return this._oldlim;
            }

            set
            {
                if ((this._oldlim != value))
                {
                    this._oldlim = value;
                }
            }
        }

        [Column(Storage = "_newlim", DbType = "VarChar(5000)")]
        public String newlim
        {
            get
            {
                return this._newlim;
            }

            set
            {
                if ((this._newlim != value))
                {
                    this._newlim = value;
                }
            }
        }

        /// <summary>
        /// LINQ to SQL fills _ChangeDatetime directly through Storage when loading rows, and
        /// application code sets it before an insert.
        /// </summary>
        [Column(Storage = "_ChangeDatetime", DbType = "DateTime")]
        public System.Nullable<DateTime> ChangeDatetime
        {
            get
            {
                return this._ChangeDatetime;
            }

            set
            {
                // The lifted != on DateTime? treats two nulls as equal, so writing null over null,
                // or the same instant again, leaves the field untouched.
                if ((this._ChangeDatetime != value))
                {
                    this._ChangeDatetime = value;
                }
            }
        }

        [Column(Storage = "_ChangeEvent", DbType = "VarChar(200)")]
        public String ChangeEvent
        {
            get
            {
                return this._ChangeEvent;
            }

            set
            {
                if ((this._ChangeEvent != value))
                {
                    this._ChangeEvent = value;
                }
            }
        }
    }
}
