/*
 * Maps rows of dbo.UgDType_L to LINQ to SQL objects with three columns (etypeid, typeid, Flag),
 * laid out as in the other Ug classes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.UgDType_L")]
    public class UgDType_L
    {
        public UgDType_L()
        {
        }

        private System.Nullable<int> _etypeid;

        private string _typeid;

        /// <summary>
        /// Flag backs a Char(1) column, so each row carries exactly one character or, when the
        /// column is NULL, no value at all.
        /// </summary>
        private System.Nullable<char> _flag;

        [Column(DbType = "Int", Storage = "_etypeid")]
        public System.Nullable<int> etypeid
        {
            get
            {
                return this._etypeid;
            }
            set
            {
                if ((this._etypeid != value))
                {
                    this._etypeid = value;
                }
            }
        }

        [Column(DbType = "VarChar(50)", Storage = "_typeid")]
        public string typeid
        {
            get
            {
                return this._typeid;
            }
            set
            {
                if ((this._typeid != value))
                {
                    this._typeid = value;
                }
            }
        }

        [Column(DbType = "Char(1)", Storage = "_flag")]
        public System.Nullable<char> Flag
        {
            get
            {
                return this._flag;
            }
            set
            {
                // A char? comparison treats two nulls as equal, so setting null over null does
                // nothing, while setting 'Y' over null stores 'Y'.
                if ((this._flag != value))
                {
                    this._flag = value;
                }
            }
        }
    }
}
