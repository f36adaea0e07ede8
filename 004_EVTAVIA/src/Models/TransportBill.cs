/*
 * Maps rows of a database table onto Transportbill objects through LINQ to SQL attributes, with
 * one property per column and a private field named as Storage so loaded values go straight into
 * the fields. The NOT NULL numeric columns use plain decimal and default to 0 on a new instance.
 * Nullable columns use Nullable types, whose null stands for database NULL. ID is filled by the
 * database and read back after writes, and Serial is left out of update conflict checks. None of
 * the members is flagged as a primary key.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
namespace EVTAVIA.Models
{
	[Table(Name="dbo.Transportbill")]
	public class Transportbill
	{
		public Transportbill()
		{
		}
		
		/// <summary>
		/// Decimal(18,0) holds whole numbers of up to 18 digits, so this value is expected to carry
		/// no fractional part.
		/// </summary>
		private decimal _billNumberID;

		[Column(DbType="Decimal(18,0) NOT NULL", Storage="_billNumberID")]
		public decimal billNumberID
		{
			get
			{
				return this._billNumberID;
			}

            set
            {
                if (this._billNumberID != value)
                {
                    this._billNumberID = value;
                }
            }
		}

		private int _ID;

		/// <summary>
		/// IsDbGenerated tells LINQ to SQL that the database assigns this identity value, so the
		/// value is not sent on insert. AutoSync.Always reads the current value back into _ID after
		/// every insert and update, so a value set in code before saving is overwritten.
		/// </summary>
		[Column(IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.Always, Storage="_ID")]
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

		private string _ptypeid;

		[Column(DbType="VarChar(50)", Storage="_ptypeid")]
		public string ptypeid
		{
			get
			{
				return this._ptypeid;
			}
			set
			{
				if ((this._ptypeid != value))
				{
					this._ptypeid = value;
				}
			}
		}

		/// <summary>
		/// Unlike the nullable quantities further down, qty and behooveQty map NOT NULL columns, so
		/// an unassigned instance carries 0 rather than null into the database.
		/// </summary>
		private decimal _qty;

		[Column(DbType="Decimal(22,10) NOT NULL", Storage="_qty")]
		public decimal qty
		{
			get
			{
				return this._qty;
			}
			set
			{
				if ((this._qty != value))
				{
					this._qty = value;
				}
			}
		}

		private decimal _behooveQty;

		[Column(DbType="Decimal(22,10) NOT NULL", Storage="_behooveQty")]
		public decimal behooveQty
		{
			get
			{
				return this._behooveQty;
			}
			set
			{
				if ((this._behooveQty != value))
				{
					this._behooveQty = value;
				}
			}
		}

		private string _comment;

		[Column(DbType="VarChar(250)", Storage="_comment")]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if ((this._comment != value))
				{
					this._comment = value;
				}
			}
		}

		/// <summary>
		/// Decimal(10,0) caps this id and GoodsBillID at ten whole digits, up to 9999999999, which
		/// is fewer than the 18 digits allowed for billNumberID.
		/// </summary>
		private System.Nullable<decimal> _GoodsBillNumberID;

		[Column(DbType="Decimal(10,0)", Storage="_GoodsBillNumberID")]
		public System.Nullable<decimal> GoodsBillNumberID
		{
			get
			{
				return this._GoodsBillNumberID;
			}
			set
			{
				if ((this._GoodsBillNumberID != value))
				{

					this._GoodsBillNumberID = value;
				}
			}
		}

		private System.Nullable<decimal> _GoodsBillID;

		[Column(DbType="Decimal(10,0)", Storage="_GoodsBillID")]
		public System.Nullable<decimal> GoodsBillID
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

		private System.Nullable<int> _GoodsBillType;

		[Column(DbType="Int", Storage="_GoodsBillType")]
		public System.Nullable<int> GoodsBillType
		{
			get
			{
				return this._GoodsBillType;
			}
			set
			{
				if ((this._GoodsBillType != value))
				{
					this._GoodsBillType = value;
				}
			}
		}

		private System.Nullable<long> _ItemID;

		/// <summary>
		/// BigInt maps to Nullable&lt;long&gt;, so the full signed 64-bit range round-trips, and
		/// database NULL becomes null here.
		/// </summary>
		[Column(DbType="BigInt", Storage="_ItemID")]
		public System.Nullable<long> ItemID
		{
			get
			{
				return this._ItemID;
			}
			set
			{
				if ((this._ItemID != value))
				{
					this._ItemID = value;
				}
			}
		}

		private System.Nullable<int> _IsCombined;

		[Column(DbType="Int", Storage="_IsCombined")]
		public System.Nullable<int> IsCombined
		{
			get
			{
				return this._IsCombined;
			}
			set
			{
				if ((this._IsCombined != value))
				{
					this._IsCombined = value;
				}
			}
		}

		private string _GoodsNumber;

		[Column(DbType="VarChar(100)", Storage="_GoodsNumber")]
		public string GoodsNumber
		{
			get
			{
				return this._GoodsNumber;
			}
			set
			{
				if ((this._GoodsNumber != value))
				{
					this._GoodsNumber = value;
				}
			}
		}

		private System.Nullable<int> _GoodsOrder;

		[Column(DbType="Int", Storage="_GoodsOrder")]
		public System.Nullable<int> GoodsOrder
		{
			get
			{
				return this._GoodsOrder;
			}
			set
			{
				if ((this._GoodsOrder != value))
				{
					this._GoodsOrder = value;
				}
			}
		}

        private string _Serial;

        /// <summary>
        /// Text columns cannot be compared in a SQL WHERE clause, so UpdateCheck.Never keeps Serial
        /// out of the optimistic concurrency check that LINQ to SQL builds for updates and deletes.
        /// A Serial changed in the database by someone else therefore raises no conflict.
        /// </summary>
        [Column(DbType="Text", UpdateCheck=UpdateCheck.Never, Storage="_Serial")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if ((this._Serial != value))
				{
					this._Serial = value;
				}
			}
		}

		private System.Nullable<decimal> _weight;

		[Column(DbType="Decimal(22,10)", Storage="_weight")]
		public System.Nullable<decimal> weight
		{
			get
			{
				return this._weight;
			}
			set
			{
				if ((this._weight != value))
				{
					this._weight = value;
				}
			}
		}

		private System.Nullable<int> _ShowOrder;

		[Column(DbType="Int", Storage="_ShowOrder")]
		public System.Nullable<int> ShowOrder
		{
			get
			{
				return this._ShowOrder;
			}
			set
			{
				if ((this._ShowOrder != value))
				{
					this._ShowOrder = value;
				}
			}
		}

		private System.Nullable<decimal> _ShareFee;

		[Column(DbType="Decimal(24,10)", Storage="_ShareFee")]
		public System.Nullable<decimal> ShareFee
		{
			get
			{
				return this._ShareFee;
			}
			set
			{
				if ((this._ShareFee != value))
				{
					this._ShareFee = value;
				}
			}
		}

		private System.Nullable<decimal> _Volume;

		[Column(DbType="Decimal(24,10)", Storage="_Volume")]
		public System.Nullable<decimal> Volume
		{
			get
			{
				return this._Volume;
			}
			set
			{
				if ((this._Volume != value))
				{
					this._Volume = value;
				}
			}
		}
    }
}
