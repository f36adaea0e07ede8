/*
 * Maps rows of the dbo.AddPrintCountRecord table to objects through LINQ to SQL attribute mapping.
 * Each property wraps a private field named in its Column Storage setting, so LINQ to SQL reads
 * and writes those fields directly when loading rows. The setters only store a value that differs
 * from the current one and raise no change notifications.
 */
namespace EVTAVIA.Models
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;

    [Table(Name="dbo.AddPrintCountRecord")]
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
        /// Decimal(4,0) holds whole numbers only, with at most four digits, so 9999 fits and 10000
        /// or 1.5 do not.
        /// </summary>
        [Column(DbType="Decimal(4,0) NOT NULL", Storage="_BillType")]
        public decimal BillType
        {
            get
            {
                return this._BillType;
            }
            set
            {
                // The equality check skips the assignment when the value is unchanged.
                if ((this._BillType != value))
                {
                    this._BillType = value;
                }
            }
        }

        /// <summary>
        /// Decimal(10,0) allows whole numbers of up to ten digits, such as 9999999999.
        /// </summary>
        [Column(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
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
        /// CanBeNull=false marks the mapped member as non-nullable, matching the NOT NULL column
        /// type.
        /// </summary>
        [Column(DbType="VarChar(50) NOT NULL", Storage="_etypeid", CanBeNull=false)]
        public string etypeid
        {
            get
            {
                return this._etypeid;
            }
            set
            {
                // String inequality here compares by content, so an equal but distinct string
                // instance is not stored.
                if ((this._etypeid != value))
                {
                    this._etypeid = value;
                }
            }
        }

        /// <summary>
        /// A newly constructed object holds 0 here until a value is set or loaded.
        /// </summary>
        [Column(DbType="Int NOT NULL", Storage="_addprintcount")]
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
