/*
 * Maps one row of the dbo.PType_Price table to an object for LINQ to SQL, holding a key string, a
 * unit number, a default-unit flag, a rowversion and a set of nullable decimal prices. Each column
 * is a private field read and written through a property whose Column attribute tells the mapper
 * which field to fill, the SQL type and how updates are checked. Setters act only when the
 * incoming value differs from the stored one, and then call a Changing hook before the write and a
 * Changed hook after it. The hooks and OnCreated are partial methods, so another part of this
 * partial class may supply bodies; without one the calls are removed at compile time.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using ClassLibraryMD.DBUtility;
namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PType_Price")]
	public partial class PType_Price
	{
		
		/// <summary>
		/// Backing store for PTypeID; because the column names this field as its Storage, the
		/// mapper writes it directly when loading a row, without running the setter or its hooks.
		/// </summary>
		private string _PTypeID;
		
		/// <summary>
		/// PreBuyPrice1 to PreBuyPrice5 are five separate nullable columns rather than a
		/// collection, so code that needs all of them must name each one; null stands for a
		/// database NULL, not zero.
		/// </summary>
		private System.Nullable<decimal> _PreBuyPrice1;
		
		private System.Nullable<decimal> _PreBuyPrice2;
		
		private System.Nullable<decimal> _PreBuyPrice3;
		
		private System.Nullable<decimal> _PreBuyPrice4;
		
		private System.Nullable<decimal> _PreBuyPrice5;
		
		/// <summary>
		/// The ten PreSalePrice fields follow the same pattern as the buy prices: each is nullable
		/// and independent, and nothing in this class keeps them in any order relative to each
		/// other.
		/// </summary>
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
		/// Not nullable, so a new instance holds 0 here until assigned, and that 0 is what gets
		/// written if the caller never sets it.
		/// </summary>
		private int _UnitID;
		
		/// <summary>
		/// Stored as an int, not a bool; the class accepts any integer here and does not limit it
		/// to 0 and 1.
		/// </summary>
		private int _IsDefaultUnit;
		
		/// <summary>
		/// Holds the server-generated rowversion bytes; it stays null on a new instance until the
		/// database supplies a value.
		/// </summary>
		private System.Data.Linq.Binary _PosDataVersion;
		
		/// <summary>
		/// Nullable like the prices, but mapped to a column with no decimal places, unlike the
		/// other decimals here.
		/// </summary>
		private System.Nullable<decimal> _XiWaMaxNumber;
		
		private System.Nullable<decimal> _RecAmgSTypeBuyPrice;
		
		private System.Nullable<decimal> _RecAmgSTypeSalePrice;

        private System.Nullable<decimal> _TopBuyPrice;

        private System.Nullable<decimal> _ReferPrice;

		#region Extensibility Method Definitions
		/// <summary>
		/// Runs at the end of the constructor when another part of the partial class defines it,
		/// and is the only hook for setting defaults on a new instance.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// Each Changing hook receives the new value while the field still holds the old one, so an
		/// implementation can compare both; each Changed hook runs after the field has been
		/// written.
		/// </summary>
		partial void OnPTypeIDChanging(string value);
		partial void OnPTypeIDChanged();
		partial void OnPreBuyPrice1Changing(System.Nullable<decimal> value);
		partial void OnPreBuyPrice1Changed();
		partial void OnPreBuyPrice2Changing(System.Nullable<decimal> value);
		partial void OnPreBuyPrice2Changed();
		partial void OnPreBuyPrice3Changing(System.Nullable<decimal> value);
		partial void OnPreBuyPrice3Changed();
		partial void OnPreBuyPrice4Changing(System.Nullable<decimal> value);
		partial void OnPreBuyPrice4Changed();
		partial void OnPreBuyPrice5Changing(System.Nullable<decimal> value);
		partial void OnPreBuyPrice5Changed();
		partial void OnPreSalePrice1Changing(System.Nullable<decimal> value);
		partial void OnPreSalePrice1Changed();
		partial void OnPreSalePrice2Changing(System.Nullable<decimal> value);
		partial void OnPreSalePrice2Changed();
		partial void OnPreSalePrice3Changing(System.Nullable<decimal> value);
		partial void OnPreSalePrice3Changed();
		partial void OnPreSalePrice4Changing(System.Nullable<decimal> value);
		partial void OnPreSalePrice4Changed();
		partial void OnPreSalePrice5Changing(System.Nullable<decimal> value);
		partial void OnPreSalePrice5Changed();
		partial void OnPreSalePrice6Changing(System.Nullable<decimal> value);
		partial void OnPreSalePrice6Changed();
		partial void OnPreSalePrice7Changing(System.Nullable<decimal> value);
		partial void OnPreSalePrice7Changed();
		partial void OnPreSalePrice8Changing(System.Nullable<decimal> value);
		partial void OnPreSalePrice8Changed();
		partial void OnPreSalePrice9Changing(System.Nullable<decimal> value);
		partial void OnPreSalePrice9Changed();
		partial void OnPreSalePrice10Changing(System.Nullable<decimal> value);
		partial void OnPreSalePrice10Changed();
		partial void OnRetailPriceChanging(System.Nullable<decimal> value);
		partial void OnRetailPriceChanged();
		partial void OnTopSalePriceChanging(System.Nullable<decimal> value);
		partial void OnTopSalePriceChanged();
		partial void OnLowSalePriceChanging(System.Nullable<decimal> value);
		partial void OnLowSalePriceChanged();
		partial void OnUnitIDChanging(int value);
		partial void OnUnitIDChanged();
		partial void OnIsDefaultUnitChanging(int value);
		partial void OnIsDefaultUnitChanged();
		partial void OnPosDataVersionChanging(System.Data.Linq.Binary value);
		partial void OnPosDataVersionChanged();
		partial void OnXiWaMaxNumberChanging(System.Nullable<decimal> value);
		partial void OnXiWaMaxNumberChanged();
		partial void OnRecAmgSTypeBuyPriceChanging(System.Nullable<decimal> value);
		partial void OnRecAmgSTypeBuyPriceChanged();
		partial void OnRecAmgSTypeSalePriceChanging(System.Nullable<decimal> value);
		partial void OnRecAmgSTypeSalePriceChanged();
		partial void OnTopBuyPriceChanging(System.Nullable<decimal> value);
		partial void OnTopBuyPriceChanged();
		partial void OnReferPriceChanging(System.Nullable<decimal> value);
		partial void OnReferPriceChanged();
		#endregion

		/// <summary>
		/// Takes no arguments, which the mapper needs in order to create instances when it
		/// materializes query results.
		/// </summary>
		public PType_Price()
		{
			// Runs before any property is set, so on a fresh object every field still holds its
			// default: null for the string, prices and version, and 0 for the two ints.
			OnCreated();
		}
		
		/// <summary>
		/// VarChar(50) NOT NULL with CanBeNull false marks the value as required and limited to 50
		/// non-Unicode characters in the column; the setter itself enforces neither.
		/// UpdateCheck.Never leaves this column out of the conflict check when changes are
		/// submitted.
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
				// String != compares contents ordinally and case-sensitively, so assigning an
				// equal string skips the hooks, while changing "ab" to "AB" counts as a change.
				if ((this._PTypeID != value))
				{
					// The order matters for hook code: Changing sees the old field and the new
					// value, and Changed sees the field already updated; swapping the lines would
					// give both hooks the same state.
					this.OnPTypeIDChanging(value);
					this._PTypeID = value;
					this.OnPTypeIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps ten digits after the point and fourteen before it, so a value with
		/// more fractional digits, such as 1.123456789012, cannot be stored exactly in this column.
		/// UpdateCheck.Never means a concurrent change to this price is detected only through the
		/// version column, not by comparing the price itself.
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
				// The lifted != on nullable decimals treats null as a value: null to null does
				// nothing, null to 0 fires both hooks, and 5.0 to 5.00 does nothing because
				// decimal equality ignores trailing zeros.
				if ((this._PreBuyPrice1 != value))
				{
					this.OnPreBuyPrice1Changing(value);
					this._PreBuyPrice1 = value;
					this.OnPreBuyPrice1Changed();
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
					this.OnPreBuyPrice2Changing(value);
					this._PreBuyPrice2 = value;
					this.OnPreBuyPrice2Changed();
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
					this.OnPreBuyPrice3Changing(value);
					this._PreBuyPrice3 = value;
					this.OnPreBuyPrice3Changed();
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
					this.OnPreBuyPrice4Changing(value);
					this._PreBuyPrice4 = value;
					this.OnPreBuyPrice4Changed();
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
					this.OnPreBuyPrice5Changing(value);
					this._PreBuyPrice5 = value;
					this.OnPreBuyPrice5Changed();
				}
			}
		}
		
		/// <summary>
		/// Same getter and setter shape as the buy prices; the number in the name does nothing in
		/// this class beyond selecting the column.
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
					this.OnPreSalePrice1Changing(value);
					this._PreSalePrice1 = value;
					this.OnPreSalePrice1Changed();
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
					this.OnPreSalePrice2Changing(value);
					this._PreSalePrice2 = value;
					this.OnPreSalePrice2Changed();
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
					this.OnPreSalePrice3Changing(value);
					this._PreSalePrice3 = value;
					this.OnPreSalePrice3Changed();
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
					this.OnPreSalePrice4Changing(value);
					this._PreSalePrice4 = value;
					this.OnPreSalePrice4Changed();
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
					this.OnPreSalePrice5Changing(value);
					this._PreSalePrice5 = value;
					this.OnPreSalePrice5Changed();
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
					this.OnPreSalePrice6Changing(value);
					this._PreSalePrice6 = value;
					this.OnPreSalePrice6Changed();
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
					this.OnPreSalePrice7Changing(value);
					this._PreSalePrice7 = value;
					this.OnPreSalePrice7Changed();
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
					this.OnPreSalePrice8Changing(value);
					this._PreSalePrice8 = value;
					this.OnPreSalePrice8Changed();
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
					this.OnPreSalePrice9Changing(value);
					this._PreSalePrice9 = value;
					this.OnPreSalePrice9Changed();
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
					this.OnPreSalePrice10Changing(value);
					this._PreSalePrice10 = value;
					this.OnPreSalePrice10Changed();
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
					this.OnRetailPriceChanging(value);
					this._RetailPrice = value;
					this.OnRetailPriceChanged();
				}
			}
		}
		
		/// <summary>
		/// TopSalePrice and LowSalePrice are set independently; no check in this class relates them
		/// to each other or to any other price, so whatever is assigned is what gets written.
		/// </summary>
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
					this.OnTopSalePriceChanging(value);
					this._TopSalePrice = value;
					this.OnTopSalePriceChanged();
				}
			}
		}
		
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
					this.OnLowSalePriceChanging(value);
					this._LowSalePrice = value;
					this.OnLowSalePriceChanged();
				}
			}
		}
		
		/// <summary>
		/// The int maps to Int NOT NULL, so a missing unit cannot be represented; an unset value is
		/// written as 0.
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
					this.OnUnitIDChanging(value);
					this._UnitID = value;
					this.OnUnitIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Also Int NOT NULL; the setter fires the hooks for any change of integer value, for
		/// example 1 to 2 as well as 0 to 1.
		/// </summary>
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
					this.OnIsDefaultUnitChanging(value);
					this._IsDefaultUnit = value;
					this.OnIsDefaultUnitChanged();
				}
			}
		}
		
		/// <summary>
		/// IsVersion with rowversion makes this the column LINQ to SQL compares to detect
		/// concurrent edits when it submits updates, and the other columns, all set to
		/// UpdateCheck.Never, play no part in that check. IsDbGenerated means the server fills the
		/// value, and AutoSync.Always reads it back after each insert and update, so the next
		/// submit compares against the current version.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosDataVersion", CanBeNull=false, IsVersion=true, DbType="rowversion NOT NULL", IsDbGenerated=true, AutoSync=System.Data.Linq.Mapping.AutoSync.Always, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary PosDataVersion
		{
			get
			{
				return this._PosDataVersion;
			}
			set
			{
				// Binary's != compares byte contents, so reloading the same rowversion does not
				// fire the hooks, while a new byte sequence from the server does.
				if ((this._PosDataVersion != value))
				{
					this.OnPosDataVersionChanging(value);
					this._PosDataVersion = value;
					this.OnPosDataVersionChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) has no fractional digits, so a value like 3.7 cannot be stored as given,
		/// while up to 18 whole digits fit.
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
					this.OnXiWaMaxNumberChanging(value);
					this._XiWaMaxNumber = value;
					this.OnXiWaMaxNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Same nullable pattern and column type as the other price columns; the two RecAmgSType
		/// prices are stored and changed independently of each other.
		/// </summary>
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
					this.OnRecAmgSTypeBuyPriceChanging(value);
					this._RecAmgSTypeBuyPrice = value;
					this.OnRecAmgSTypeBuyPriceChanged();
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
					this.OnRecAmgSTypeSalePriceChanging(value);
					this._RecAmgSTypeSalePrice = value;
					this.OnRecAmgSTypeSalePriceChanged();
				}
			}
		}

		/// <summary>
		/// TopBuyPrice and ReferPrice use the same Decimal(24,10) mapping and change-check pattern
		/// as the price columns above, and no check here ties TopBuyPrice to the buy prices.
		/// </summary>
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
					this.OnTopBuyPriceChanging(value);
					this._TopBuyPrice = value;
					this.OnTopBuyPriceChanged();
				}
			}
		}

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
                    // As with every setter, the hooks run only when the value actually changes;
                    // assigning ReferPrice its current value, null included, leaves the object and
                    // its hooks untouched.
                    this.OnReferPriceChanging(value);
                    this._ReferPrice = value;
                    this.OnReferPriceChanged();
                }
            }
        }
	}
}
#pragma warning restore 1591
