#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// No ColumnAttribute below sets Name, so each column name is taken from its property name;
	/// renaming a property such as comment would point it at a different column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LoseBill")]
	public class LoseBill
	{
		
		/// <summary>
		/// Backs BillNumberId, a Decimal(10,0) column that holds whole numbers of up to 10 digits,
		/// kept as a non-nullable decimal because the column is NOT NULL.
		/// </summary>
		private decimal _BillNumberId;
		
		private string _PtypeId;

        private System.Nullable<decimal> _Qty;

        private string _JobNumber;
		
		private System.Nullable<int> _GoodsNo;
		
		/// <summary>
		/// Backing field for OutFactoryDate; that property has no setter, so LINQ to SQL fills this
		/// field directly through Storage when rows are loaded.
		/// </summary>
		private System.Nullable<System.DateTime> _OutFactoryDate;

        private string _comment;

        private int _IsUnit2;

		/// <summary>
		/// Stays 0 on a new object until an insert is submitted and the generated identity is read
		/// back into it.
		/// </summary>
		private int _ID;
		
		private string _Serial;
		
		private System.Nullable<decimal> _InputCostPrice;

        private System.Nullable<int> _GoodsOrder;
		
		private string _GoodsNumber;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private string _GoodsBTypeID;

        private System.Nullable<decimal> _GoodsCostPrice;
		
		private System.Nullable<decimal> _GoodsCostTotal;
		
		private System.Nullable<int> _HandZeroCost;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _Total;

        private string _Stypeid;
		
		private System.Nullable<int> _UnitID;
		
		private System.Nullable<int> _NUnitID;
		
		private System.Nullable<decimal> _NQty;
		
		private System.Nullable<decimal> _UnitRate;
		
		private string _NUnitMsg;
		
		private System.Nullable<int> _MUnitID;
		
		private System.Nullable<decimal> _MQty;
		
		private System.Nullable<decimal> _MUnitRate;
		
		private string _MUnitMsg;
		
		private System.Nullable<decimal> _MPrice;
		
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<decimal> _OutFactQty;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create objects when it loads rows;
		/// it sets nothing, so string and Nullable fields start null and int fields such as IsUnit2
		/// and ID start at 0.
		/// </summary>
		public LoseBill()
		{
		}

        /// <summary>
        /// BillNumberId is not the primary key; only ID is, so LINQ to SQL picks out the row for an
        /// update or delete by ID alone.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// Assigns only when the value changes; with no change notification, skipping an
				// equal value has no outward effect, so the guard does not decide whether the row
				// is updated.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_PtypeId")]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}

        /// <summary>
        /// Decimal(24,10) allows 14 digits before the point and 10 after, so a value such as 12.5
        /// is stored exactly while a fraction with more than 10 digits cannot be stored as written;
        /// the same limits apply to every Decimal(24,10) column below.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Qty")]
        public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// Nullable comparison is lifted: null != null is false, so assigning null over
				// null does nothing, while null != 0 is true, so replacing null with 0 does store
				// 0.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(20)", Storage="_JobNumber")]
		public string JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				if ((this._JobNumber != value))
				{
					this._JobNumber = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsNo")]
        public System.Nullable<int> GoodsNo
        {
            get
            {
                return this._GoodsNo;
            }
            set
            {
                if ((this._GoodsNo != value))
                {
                    this._GoodsNo = value;
                }
            }
        }

        /// <summary>
        /// Only a getter: the value comes from the database through the _OutFactoryDate storage
        /// field, and nothing outside this class can change it through the property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "DateTime", Storage = "_OutFactoryDate")]
        public System.Nullable<System.DateTime> OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(255)", Storage="_comment")]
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
        /// Int NOT NULL, so the property is a plain int; a new object inserted without setting it
        /// sends 0, not NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_IsUnit2")]
		public int IsUnit2
        {
			get
			{
				return this._IsUnit2;
			}
			set
			{
				if ((this._IsUnit2 != value))
				{
					this._IsUnit2 = value;
				}
			}
		}
		
		/// <summary>
		/// The database assigns this identity on insert, so a value set here before insert is not
		/// sent. AutoSync.OnInsert makes LINQ to SQL read the column back after insert,
		/// overwriting the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey=true, IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.OnInsert, Storage="_ID")]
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

        /// <summary>
        /// VarChar(MAX) has no fixed length limit, unlike the VarChar(50) and VarChar(100) columns
        /// around it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(MAX)", Storage="_Serial")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_InputCostPrice")]
        public System.Nullable<decimal> InputCostPrice
        {
            get
            {
                return this._InputCostPrice;
            }
            set
            {
                if ((this._InputCostPrice != value))
                {
                    this._InputCostPrice = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_GoodsOrder")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "VarChar(100)", Storage = "_GoodsNumber")]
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

        /// <summary>
        /// ProduceDate and ValidDate are VarChar(50) text rather than DateTime, so no date parsing
        /// or checking happens here; whatever string is set is what gets saved and compared in
        /// queries.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ProduceDate")]
		public string ProduceDate
		{
			get
			{
				return this._ProduceDate;
			}
			set
			{
				if ((this._ProduceDate != value))
				{
					this._ProduceDate = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_ValidDate")]
		public string ValidDate
		{
			get
			{
				return this._ValidDate;
			}
			set
			{
				if ((this._ValidDate != value))
				{
					this._ValidDate = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_GoodsBTypeID")]
		public string GoodsBTypeID
		{
			get
			{
				return this._GoodsBTypeID;
			}
			set
			{
				if ((this._GoodsBTypeID != value))
				{
					this._GoodsBTypeID = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType = "Decimal(24,10)", Storage = "_GoodsCostPrice")]
        public System.Nullable<decimal> GoodsCostPrice
        {
            get
            {
                return this._GoodsCostPrice;
            }
            set
            {
                if ((this._GoodsCostPrice != value))
                {
                    this._GoodsCostPrice = value;
                }
            }
        }

        /// <summary>
        /// GoodsCostTotal is an independent column: nothing in this class derives it from
        /// GoodsCostPrice or a quantity, so keeping them consistent is up to the code that sets
        /// them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostTotal")]
		public System.Nullable<decimal> GoodsCostTotal
		{
			get
			{
				return this._GoodsCostTotal;
			}
			set
			{
				if ((this._GoodsCostTotal != value))
				{
					this._GoodsCostTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_HandZeroCost")]
		public System.Nullable<int> HandZeroCost
		{
			get
			{
				return this._HandZeroCost;
			}
			set
			{
				if ((this._HandZeroCost != value))
				{
					this._HandZeroCost = value;
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Price")]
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
		
		/// <summary>
		/// Likewise Total is not computed from Price and Qty in this class; setting Price leaves
		/// Total unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_Total")]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this._Total = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_Stypeid")]
		public string Stypeid
		{
			get
			{
				return this._Stypeid;
			}
			set
			{
				if ((this._Stypeid != value))
				{
					this._Stypeid = value;
				}
			}
		}
		
		/// <summary>
		/// UnitID, NUnitID and MUnitID are stored beside the quantity, rate and message columns
		/// that follow them. No conversion between units or quantities happens in this class, so
		/// changing one value leaves the others as they were.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_UnitID")]
		public System.Nullable<int> UnitID
		{
			get
			{
				return this._UnitID;
			}
			set
			{
				if ((this._UnitID != value))
				{
					this._UnitID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_NUnitID")]
		public System.Nullable<int> NUnitID
		{
			get
			{
				return this._NUnitID;
			}
			set
			{
				if ((this._NUnitID != value))
				{
					this._NUnitID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_NQty")]
		public System.Nullable<decimal> NQty
		{
			get
			{
				return this._NQty;
			}
			set
			{
				if ((this._NQty != value))
				{
					this._NQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_UnitRate")]
		public System.Nullable<decimal> UnitRate
		{
			get
			{
				return this._UnitRate;
			}
			set
			{
				if ((this._UnitRate != value))
				{
					this._UnitRate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_NUnitMsg")]
		public string NUnitMsg
		{
			get
			{
				return this._NUnitMsg;
			}
			set
			{
				if ((this._NUnitMsg != value))
				{
					this._NUnitMsg = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_MUnitID")]
		public System.Nullable<int> MUnitID
		{
			get
			{
				return this._MUnitID;
			}
			set
			{
				if ((this._MUnitID != value))
				{
					this._MUnitID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MQty")]
		public System.Nullable<decimal> MQty
		{
			get
			{
				return this._MQty;
			}
			set
			{
				if ((this._MQty != value))
				{
					this._MQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MUnitRate")]
		public System.Nullable<decimal> MUnitRate
		{
			get
			{
				return this._MUnitRate;
			}
			set
			{
				if ((this._MUnitRate != value))
				{
					this._MUnitRate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_MUnitMsg")]
		public string MUnitMsg
		{
			get
			{
				return this._MUnitMsg;
			}
			set
			{
				if ((this._MUnitMsg != value))
				{
					this._MUnitMsg = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_MPrice")]
		public System.Nullable<decimal> MPrice
		{
			get
			{
				return this._MPrice;
			}
			set
			{
				if ((this._MPrice != value))
				{
					this._MPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_CargoID")]
		public System.Nullable<int> CargoID
		{
			get
			{
				return this._CargoID;
			}
			set
			{
				if ((this._CargoID != value))
				{
					this._CargoID = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long, and this is the only 64-bit integer column in the class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="BigInt", Storage="_ItemID")]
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
		
		/// <summary>
		/// Nullable Int rather than bool, so null, 0 and any other integer are all distinct stored
		/// values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_IsCombined")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ShowOrder")]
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
		
		/// <summary>
		/// Last mapped column; a column added to dbo.LoseBill needs a new field and a property with
		/// a ColumnAttribute like this one before LINQ to SQL will read or write it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_OutFactQty")]
		public System.Nullable<decimal> OutFactQty
		{
			get
			{
				return this._OutFactQty;
			}
			set
			{
				if ((this._OutFactQty != value))
				{
					this._OutFactQty = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
