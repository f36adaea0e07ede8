/*
 * Maps one row of the dbo.PType_Price table to an object for LINQ to SQL: a VarChar(50) column,
 * two integer columns, a server-maintained rowversion and a set of nullable decimal columns. The
 * mapping attributes decide how values move, not any logic here. When rows are read, a DataContext
 * fills the private fields named in each Storage setting, and callers read or change them through
 * the properties. Every setter assigns only when the new value differs from the stored one, and
 * none raises change events. No column is marked as a primary key, and every column has
 * UpdateCheck.Never.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA {
	/// <summary>
	/// Because no ColumnAttribute below sets IsPrimaryKey, LINQ to SQL can query this type but
	/// refuses inserts, updates and deletes submitted through a Table of it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PType_Price")]
	public class PType_Price
	{
		
		private string _PTypeID;
		
		/// <summary>
		/// PreBuyPrice1 to 5 and PreSalePrice1 to 10 are independent nullable columns. Nothing here
		/// orders them or derives one from another, and null means the column held SQL NULL.
		/// </summary>
		private System.Nullable<decimal> _PreBuyPrice1;
		
		private System.Nullable<decimal> _PreBuyPrice2;
		
		private System.Nullable<decimal> _PreBuyPrice3;
		
		private System.Nullable<decimal> _PreBuyPrice4;
		
		private System.Nullable<decimal> _PreBuyPrice5;
		
		private System.Nullable<decimal> _PreSalePrice1;
		
		private System.Nullable<decimal> _PreSalePrice2;
		
		private System.Nullable<decimal> _PreSalePrice3;
		
		private System.Nullable<decimal> _PreSalePrice4;
		
		private System.Nullable<decimal> _PreSalePrice5;
		
		private System.Nullable<decimal> _PreSalePrice6;
		
		private System.Nullable<decimal> _PreSalePrice7;
		
		private System.Nullable<decimal> _PreSalePrice8;
		
		private System.Nullable<decimal> _PreSalePrice9;
		
		private System.Nullable<decimal> _PreSalePrice10;
		
		private System.Nullable<decimal> _RetailPrice;
		
		private System.Nullable<decimal> _TopSalePrice;
		
		private System.Nullable<decimal> _LowSalePrice;
		
		/// <summary>
		/// Plain int, not nullable, to match the NOT NULL column; a new instance holds 0 until it
		/// is set or loaded.
		/// </summary>
		private int _UnitID;
		
		/// <summary>
		/// Mapped to an Int column rather than a bit, so it can carry any integer; nothing here
		/// limits it to 0 and 1.
		/// </summary>
		private int _IsDefaultUnit;
		
		/// <summary>
		/// Holds the server-generated rowversion bytes and is null on a new instance until the
		/// database assigns them.
		/// </summary>
		private System.Data.Linq.Binary _PosDataVersion;
		
		private System.Nullable<decimal> _XiWaMaxNumber;
		
		private System.Nullable<decimal> _RecAmgSTypeBuyPrice;
		
		private System.Nullable<decimal> _RecAmgSTypeSalePrice;
		
		private System.Nullable<decimal> _TopBuyPrice;
		
		private System.Nullable<decimal> _ReferPrice;

		/// <summary>
		/// Leaves every field at its default: the string and Binary fields null, the two ints 0 and
		/// every nullable decimal null. LINQ to SQL uses this parameterless constructor when it
		/// materializes rows, then writes the fields directly.
		/// </summary>
		public PType_Price()
		{
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that the column rejects NULL, so PTypeID must hold a
		/// string of at most 50 characters when the row goes to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string PTypeID
		{
			get
			{
				return this._PTypeID;
			}
			set
			{
                // String inequality compares content, so assigning an equal string that is a
                // different instance keeps the existing reference.
                if ((this._PTypeID != value))
				{
					this._PTypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, so the largest magnitude
		/// stored is 99999999999999.9999999999. Every decimal column except XiWaMaxNumber uses this
		/// type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreBuyPrice1", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreBuyPrice1
		{
			get
			{
				return this._PreBuyPrice1;
			}
			set
			{
                // The lifted != treats two nulls as equal and treats null against any number as
                // different. Decimal equality also ignores trailing zeros: with 1.5 stored,
                // assigning 1.50 counts as equal, so the stored 1.5 keeps its scale.
                if ((this._PreBuyPrice1 != value))
				{
					this._PreBuyPrice1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreBuyPrice2", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreBuyPrice2
		{
			get
			{
				return this._PreBuyPrice2;
			}
			set
			{
                if ((this._PreBuyPrice2 != value))
				{
					this._PreBuyPrice2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreBuyPrice3", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreBuyPrice3
		{
			get
			{
				return this._PreBuyPrice3;
			}
			set
			{
                if ((this._PreBuyPrice3 != value))
				{
					this._PreBuyPrice3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreBuyPrice4", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreBuyPrice4
		{
			get
			{
				return this._PreBuyPrice4;
			}
			set
			{
                if ((this._PreBuyPrice4 != value))
				{
					this._PreBuyPrice4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreBuyPrice5", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreBuyPrice5
		{
			get
			{
				return this._PreBuyPrice5;
			}
			set
			{
                if ((this._PreBuyPrice5 != value))
				{
					this._PreBuyPrice5 = value;
				}
			}
		}
		
		/// <summary>
		/// Same pattern as the buy prices. The comparison only skips redundant assignments and does
		/// not validate, so negative or oversized amounts are stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice1", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice1
		{
			get
			{
				return this._PreSalePrice1;
			}
			set
			{
                if ((this._PreSalePrice1 != value))
				{
					this._PreSalePrice1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice2", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice2
		{
			get
			{
				return this._PreSalePrice2;
			}
			set
			{
                if ((this._PreSalePrice2 != value))
				{
					this._PreSalePrice2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice3", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice3
		{
			get
			{
				return this._PreSalePrice3;
			}
			set
			{
                if ((this._PreSalePrice3 != value))
				{
					this._PreSalePrice3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice4", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice4
		{
			get
			{
				return this._PreSalePrice4;
			}
			set
			{
                if ((this._PreSalePrice4 != value))
				{
					this._PreSalePrice4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice5", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice5
		{
			get
			{
				return this._PreSalePrice5;
			}
			set
			{
                if ((this._PreSalePrice5 != value))
				{
					this._PreSalePrice5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice6", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice6
		{
			get
			{
				return this._PreSalePrice6;
			}
			set
			{
                if ((this._PreSalePrice6 != value))
				{
					this._PreSalePrice6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice7", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice7
		{
			get
			{
				return this._PreSalePrice7;
			}
			set
			{
                if ((this._PreSalePrice7 != value))
				{
					this._PreSalePrice7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice8", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice8
		{
			get
			{
				return this._PreSalePrice8;
			}
			set
			{
                if ((this._PreSalePrice8 != value))
				{
					this._PreSalePrice8 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice9", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice9
		{
			get
			{
				return this._PreSalePrice9;
			}
			set
			{
                if ((this._PreSalePrice9 != value))
				{
					this._PreSalePrice9 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice10", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice10
		{
			get
			{
				return this._PreSalePrice10;
			}
			set
			{
                if ((this._PreSalePrice10 != value))
				{
					this._PreSalePrice10 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetailPrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> RetailPrice
		{
			get
			{
				return this._RetailPrice;
			}
			set
			{
                if ((this._RetailPrice != value))
				{
					this._RetailPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TopSalePrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> TopSalePrice
		{
			get
			{
				return this._TopSalePrice;
			}
			set
			{
                if ((this._TopSalePrice != value))
				{
					this._TopSalePrice = value;
				}
			}
		}
		
		/// <summary>
		/// TopSalePrice and LowSalePrice sit side by side, and nothing here checks that
		/// LowSalePrice stays at or below TopSalePrice.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LowSalePrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> LowSalePrice
		{
			get
			{
				return this._LowSalePrice;
			}
			set
			{
                if ((this._LowSalePrice != value))
				{
					this._LowSalePrice = value;
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never, set on every column, keeps this value out of the WHERE clause that
		/// LINQ to SQL builds for optimistic concurrency checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int UnitID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDefaultUnit", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int IsDefaultUnit
		{
			get
			{
				return this._IsDefaultUnit;
			}
			set
			{
				if ((this._IsDefaultUnit != value))
				{
					this._IsDefaultUnit = value;
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.Always tells LINQ to SQL to read the new rowversion back
		/// from the server after an insert or update. IsVersion marks it as the column used to
		/// detect concurrent changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosDataVersion", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary PosDataVersion
		{
			get
			{
				return this._PosDataVersion;
			}
			set
			{
                // Binary overloads != to compare byte contents, so a different instance holding
                // the same bytes leaves the current one in place.
                if ((this._PosDataVersion != value))
				{
					this._PosDataVersion = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) has no fractional digits, so the column keeps only whole numbers of up to
		/// 18 digits. A value such as 12.5 does not come back unchanged from the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XiWaMaxNumber", DbType="Decimal(18,0)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> XiWaMaxNumber
		{
			get
			{
				return this._XiWaMaxNumber;
			}
			set
			{
                if ((this._XiWaMaxNumber != value))
				{
					this._XiWaMaxNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecAmgSTypeBuyPrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> RecAmgSTypeBuyPrice
		{
			get
			{
				return this._RecAmgSTypeBuyPrice;
			}
			set
			{
                if ((this._RecAmgSTypeBuyPrice != value))
				{
					this._RecAmgSTypeBuyPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecAmgSTypeSalePrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> RecAmgSTypeSalePrice
		{
			get
			{
				return this._RecAmgSTypeSalePrice;
			}
			set
			{
                if ((this._RecAmgSTypeSalePrice != value))
				{
					this._RecAmgSTypeSalePrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TopBuyPrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> TopBuyPrice
		{
			get
			{
				return this._TopBuyPrice;
			}
			set
			{
                if ((this._TopBuyPrice != value))
				{
					this._TopBuyPrice = value;
				}
			}
		}
		
		/// <summary>
		/// As with every setter here, no event is raised when the value changes, so code holding
		/// this object sees an update only by reading the property again.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferPrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> ReferPrice
		{
			get
			{
				return this._ReferPrice;
			}
			set
			{
                if ((this._ReferPrice != value))
				{
					this._ReferPrice = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
