/*
 * Maps rows of dbo.UniteName for LINQ to SQL: an identity Id that the database assigns and a
 * required name of up to eight characters.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.UniteName")]
    public class UniteName
    {
        public UniteName()
        {
        }

        private int _Id;

        private string _UniteName1;

        /// <summary>
        /// IsDbGenerated leaves the IDENTITY value to the database, and AutoSync.Always reads it
        /// back into _Id after each insert or update that LINQ to SQL submits.
        /// </summary>
        [Column(IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.Always, Storage = "_Id")]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    this._Id = value;
                }
            }
        }

        /// <summary>
        /// The column is named UniteName, but C# forbids a member sharing its class's name, so the
        /// property is UniteName1; CanBeNull = false matches NOT NULL.
        /// </summary>
        [Column(Name = "UniteName", DbType = "VarChar(8) NOT NULL", Storage = "_UniteName1", CanBeNull = false)]
        public string UniteName1
        {
            get
            {
                return this._UniteName1;
            }
            set
            {
                if ((this._UniteName1 != value))
                {
                    this._UniteName1 = value;
                }
            }
        }
    }
}
