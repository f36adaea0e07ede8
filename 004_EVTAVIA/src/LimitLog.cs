/*
 * Maps rows of the dbo.LimitLog table to LimitLog objects for LINQ to SQL. Each row records who
 * changed a limit, for which Etypeid, the old and new limit text, when it happened and under which
 * event. LINQ to SQL reads and writes the private fields named in each Storage setting rather than
 * calling the property setters, so the setters matter only to application code that builds a row.
 */
namespace EVTAVIA
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.LimitLog")]
    public class LimitLog
    {
        /// <summary>
        /// Backing fields hold the column values directly; every one is a reference or nullable
        /// type, so any column can come back null.
        /// </summary>
        private string _Operator;
        private string _Etypeid;
        private string _oldlim;
        private string _newlim;
        private DateTime? _ChangeDatetime;
        private string _ChangeEvent;

        /// <summary>
        /// LINQ to SQL uses this public parameterless constructor to create objects for loaded
        /// rows.
        /// </summary>
        public LimitLog()
        {
        }

        [Column(Storage="_Operator", DbType="VarChar(100)")]
        public string Operator
        {
            get
            {
                return this._Operator;
            }
            set
            {
                // The setter assigns only when the value differs, and since it raises no change
                // notification, the check has no other effect.
                if (this._Operator != value)
                {
                    this._Operator = value;
                }
            }
        }

        [Column(Storage="_Etypeid", DbType="VarChar(100)")]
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

        /// <summary>
        /// oldlim and newlim are free text up to 5000 characters, so limits are stored in whatever
        /// text form the caller writes, not as numbers.
        /// </summary>
        [Column(Storage="_oldlim", DbType="VarChar(5000)")]
        public string oldlim
        {
            get
            {
                return this._oldlim;
            }
            set
            {
                if (this._oldlim != value)
                {
                    this._oldlim = value;
                }
            }
        }

        [Column(Storage="_newlim", DbType="VarChar(5000)")]
        public string newlim
        {
            get
            {
                return this._newlim;
            }
            set
            {
                if (this._newlim != value)
                {
                    this._newlim = value;
                }
            }
        }

        /// <summary>
        /// LINQ to SQL fills this through the _ChangeDatetime storage field when rows are loaded,
        /// and the application sets it before insert. Null means the column held NULL.
        /// </summary>
        [Column(Storage="_ChangeDatetime", DbType="DateTime")]
        public DateTime? ChangeDatetime
        {
            get
            {
                return this._ChangeDatetime;
            }
            set
            {
                // Nullable comparison treats null and a date as different, so assigning null over
                // a stored date clears it.
                if (this._ChangeDatetime != value)
                {
                    this._ChangeDatetime = value;
                }
            }
        }

        [Column(Storage="_ChangeEvent", DbType="VarChar(200)")]
        public string ChangeEvent
        {
            get
            {
                return this._ChangeEvent;
            }
            set
            {
                if (this._ChangeEvent != value)
                {
                    this._ChangeEvent = value;
                }
            }
        }
    }
}
