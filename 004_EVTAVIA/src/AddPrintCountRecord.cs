/*
 * Maps one row of the dbo.AddPrintCountRecord table for LINQ to SQL, with each public property
 * bound to a column. Because each column names a Storage field, the data context fills the private
 * fields directly when it reads rows and bypasses the setters. The setters assign only when the
 * new value differs.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.AddPrintCountRecord")]
    public class AddPrintCountRecord
    {
        private decimal _BillType;

        private decimal _BillNumberId;

        private string _etypeid;

        private int _addprintcount;

        public AddPrintCountRecord()
        {
        }

        /// <summary>
        /// Decimal(4,0) stores whole numbers of up to four digits, so 9999 is the largest magnitude
        /// the column holds.
        /// </summary>
        [Column(DbType = "Decimal(4,0) NOT NULL", Storage = "_BillType")]
        public decimal BillType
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
        /// Like BillType but with up to ten digits, so the largest magnitude is 9999999999.
        /// </summary>
        [Column(DbType = "Decimal(10,0) NOT NULL", Storage = "_BillNumberId")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false matches the NOT NULL column, and the text is limited to 50 characters.
        /// </summary>
        [Column(DbType = "VarChar(50) NOT NULL", Storage = "_etypeid", CanBeNull = false)]
        public string etypeid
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

        [Column(DbType = "Int NOT NULL", Storage = "_addprintcount")]
        public int addprintcount
        {
            get
            {
                return this._addprintcount;
            }
            set
            {
                if ((this._addprintcount != value))
                {
                    this._addprintcount = value;
                }
            }
        }
    }
}
