/*
 * Maps four database tables to plain classes that LINQ to SQL fills from query results, using
 * Table and Column attributes to pair each table with a class and each column with a private
 * field. Three of the classes share one shape: two nullable integer keys plus two nullable decimal
 * values, differing only in the table and the first key's name. The fourth pairs an integer item
 * key with two short text columns and two integer settings. No member is marked as a primary key
 * and no class raises change notifications, so a DataContext can read these rows but cannot
 * insert, update or delete through them.
 */
using System;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA {
	/// <summary>
	/// Bound to dbo.DetailDtypeSaleplan; every property is nullable, so a row with missing values
	/// loads with null properties rather than failing.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DetailDtypeSaleplan")]
	public class DetailDtypeSaleplan
	{
		
		private System.Nullable<int> _DtypeSaleplanID;
		
		private System.Nullable<int> _DetailTimeID;
		
		private System.Nullable<decimal> _RatingValue;

        private System.Nullable<decimal> _PlanValue;

    /// <summary>
    /// LINQ to SQL calls this parameterless constructor to create each object before it fills the
    /// fields from a row.
    /// </summary>
    public DetailDtypeSaleplan()
		{
		}
		
		/// <summary>
		/// Storage names the backing field, so LINQ to SQL writes _DtypeSaleplanID directly while
		/// loading and does not go through this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DtypeSaleplanID", DbType="Int")]
		public System.Nullable<int> DtypeSaleplanID
		{
			get
			{
				return this._DtypeSaleplanID;
			}
			set
			{
				// Lifted comparison treats null against null as equal, so setting null over null,
				// or 5 over 5, leaves the field untouched; nothing else is notified either way.
				if ((this._DtypeSaleplanID != value))
				{
					this._DtypeSaleplanID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailTimeID", DbType="Int")]
		public System.Nullable<int> DetailTimeID
		{
			get
			{
				return this._DetailTimeID;
			}
			set
			{
				if ((this._DetailTimeID != value))
				{
					this._DetailTimeID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) keeps exactly two fractional digits, so 1234.5 reads back as 1234.50 and a
		/// value such as 0.125 cannot be held exactly in the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RatingValue", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> RatingValue
		{
			get
			{
				return this._RatingValue;
			}
			set
			{
				if ((this._RatingValue != value))
				{
					this._RatingValue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlanValue", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> PlanValue
		{
			get
			{
				return this._PlanValue;
			}
			set
			{
				if ((this._PlanValue != value))
				{
					this._PlanValue = value;
				}
			}
		}
	}

	/// <summary>
	/// Same layout and behavior as DetailDtypeSaleplan, bound to dbo.DetailEtypeSaleplan with
	/// EtypeSaleplanID as its first key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DetailEtypeSaleplan")]
	public class DetailEtypeSaleplan
	{
		
		private System.Nullable<int> _EtypeSaleplanID;
		
		private System.Nullable<int> _DetailTimeID;
		
		private System.Nullable<decimal> _RatingValue;

        private System.Nullable<decimal> _PlanValue;

		public DetailEtypeSaleplan()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EtypeSaleplanID", DbType="Int")]
		public System.Nullable<int> EtypeSaleplanID
		{
			get
			{
				return this._EtypeSaleplanID;
			}
			set
			{
				if ((this._EtypeSaleplanID != value))
				{
					this._EtypeSaleplanID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailTimeID", DbType="Int")]
		public System.Nullable<int> DetailTimeID
		{
			get
			{
				return this._DetailTimeID;
			}
			set
			{
				if ((this._DetailTimeID != value))
				{
					this._DetailTimeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RatingValue", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> RatingValue
		{
			get
			{
				return this._RatingValue;
			}
			set
			{
				if ((this._RatingValue != value))
				{
					this._RatingValue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlanValue", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> PlanValue
		{
			get
			{
				return this._PlanValue;
			}
			set
			{
				if ((this._PlanValue != value))
				{
					this._PlanValue = value;
				}
			}
		}
	}

	/// <summary>
	/// Same layout again for dbo.DetailStypeSaleplan, with StypeSaleplanID as its first key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DetailStypeSaleplan")]
	public class DetailStypeSaleplan
	{
		
		private System.Nullable<int> _StypeSaleplanID;
		
		private System.Nullable<int> _DetailTimeID;
		
		private System.Nullable<decimal> _RatingValue;

        private System.Nullable<decimal> _PlanValue;

		public DetailStypeSaleplan()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StypeSaleplanID", DbType="Int")]
		public System.Nullable<int> StypeSaleplanID
		{
			get
			{
				return this._StypeSaleplanID;
			}
			set
			{
				if ((this._StypeSaleplanID != value))
				{
					this._StypeSaleplanID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailTimeID", DbType="Int")]
		public System.Nullable<int> DetailTimeID
		{
			get
			{
				return this._DetailTimeID;
			}
			set
			{
				if ((this._DetailTimeID != value))
				{
					this._DetailTimeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RatingValue", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> RatingValue
		{
			get
			{
				return this._RatingValue;
			}
			set
			{
				if ((this._RatingValue != value))
				{
					this._RatingValue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlanValue", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> PlanValue
		{
			get
			{
				return this._PlanValue;
			}
			set
			{
				if ((this._PlanValue != value))
				{
					this._PlanValue = value;
				}
			}
		}
	}

    /// <summary>
    /// Bound to dbo.DigitConfiguration; ItemId is an ordinary nullable column here rather than a
    /// mapped key, so a lookup by it can return several rows if the table holds more than one.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DigitConfiguration")]
	public class DigitConfiguration
	{
		
		private System.Nullable<int> _ItemId;
		
		private string _ItemName;
		
		private string _DisplayName;
		
		private System.Nullable<int> _DecimalDigit;

        private System.Nullable<int> _NumberFormat;

		
		public DigitConfiguration()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int")]
		public System.Nullable<int> ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if ((this._ItemId != value))
				{
					this._ItemId = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(20) is a non-Unicode column of at most 20 characters; the setter's string
		/// comparison checks contents, so assigning an equal string does not replace the stored
		/// one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemName", DbType="VarChar(20)")]
		public string ItemName
		{
			get
			{
				return this._ItemName;
			}
			set
			{
				if ((this._ItemName != value))
				{
					this._ItemName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayName", DbType="VarChar(20)")]
		public string DisplayName
		{
			get
			{
				return this._DisplayName;
			}
			set
			{
				if ((this._DisplayName != value))
				{
					this._DisplayName = value;
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain nullable Int and passed through unchanged, so code reading it must
		/// choose its own fallback when it is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DecimalDigit", DbType="Int")]
		public System.Nullable<int> DecimalDigit
		{
			get
			{
				return this._DecimalDigit;
			}
			set
			{
				if ((this._DecimalDigit != value))
				{
					this._DecimalDigit = value;
				}
			}
		}

        /// <summary>
        /// Binds the same way as the other integer columns; the spacing inside the attribute's
        /// named arguments has no effect on the mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NumberFormat", DbType = "Int")]
        public System.Nullable<int> NumberFormat
        {
            get
            {
                return this._NumberFormat;
            }
            set
            {
                if ((this._NumberFormat != value))
                {
                    this._NumberFormat = value;
                }
            }
        }

	}

}
