/*
 * Maps each row of the dbo.IniCommissionStock table to one object through LINQ to SQL attributes,
 * with one private field and one property per column. Each ColumnAttribute names its field in
 * Storage, so a DataContext writes the fields directly when it reads a row, and the setters run
 * only when application code assigns values. No column is flagged IsPrimaryKey, so the DataContext
 * keeps no identity for these objects; they can be queried, but inserts, updates and deletes
 * through SubmitChanges raise an error.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA
{
	/// <summary>
	/// No ColumnAttribute sets Name, so each column name is taken from its property name; for
	/// example, the property explain reads the column explain.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IniCommissionStock")]
	public class IniCommissionStock
	{
		
		private string _Ptypeid;
		
		private string _Btypeid;
		
		/// <summary>
		/// A plain int because the column is NOT NULL; a new object holds 0 here until a row or a
		/// caller sets it.
		/// </summary>
		private int _Type;
		
		/// <summary>
		/// A null here means the column was NULL, not zero, so arithmetic on these nullable
		/// decimals yields null when any operand is null.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _CostTotal;
		
		private System.Nullable<decimal> _Total;
		
		private System.Nullable<decimal> _Tax;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _explain;

		private string _KtypeId;

		private string _EtypeId;

		private string _Stypeid;

		private System.Nullable<byte> _DealType;
		
		private System.Nullable<byte> _SerialType;
		
		public IniCommissionStock()
		{
		}
		
		/// <summary>
		/// CanBeNull=false records the NOT NULL constraint for LINQ to SQL, but the setter itself
		/// does not reject null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ptypeid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Ptypeid
		{
			get
			{
				return this._Ptypeid;
			}
			set
			{
                // String != compares contents, so assigning an equal string skips the store; no
                // change notification is raised in either case.
                if ((this._Ptypeid != value))
                {
                    this._Ptypeid = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Btypeid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Btypeid
		{
			get
			{
				return this._Btypeid;
			}
			set
			{
                if ((this._Btypeid != value))
                {
                    this._Btypeid = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL")]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
                if ((this._Type != value))
                {
                    this._Type = value;
                }
			}
		}
		
		/// <summary>
		/// Decimal(24,10) holds 10 digits after the point and 14 before, so every column value fits
		/// in a C# decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
                // The lifted != on decimal? treats two nulls as equal and ignores trailing zeros,
                // so with 1.0 stored, assigning 1.00 keeps 1.0 and its scale.
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CostTotal
		{
			get
			{
				return this._CostTotal;
			}
			set
			{
                if ((this._CostTotal != value))
                {
                    this._CostTotal = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(24,10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Tax
		{
			get
			{
				return this._Tax;
			}
			set
			{
                if ((this._Tax != value))
                {
                    this._Tax = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TaxTotal
		{
			get
			{
				return this._TaxTotal;
			}
			set
			{
                if ((this._TaxTotal != value))
                {
                    this._TaxTotal = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_explain", DbType="VarChar(256)")]
		public string explain
		{
			get
			{
				return this._explain;
			}
			set
			{
                if ((this._explain != value))
                {
                    this._explain = value;
                }
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_KtypeId", DbType = "VarChar(50)")]
		public string KtypeId
		{
			get
			{
				return this._KtypeId;
			}
			set
			{
				if ((this._KtypeId != value))
				{
					this._KtypeId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EtypeId", DbType = "VarChar(50)")]
		public string EtypeId
		{
			get
			{
				return this._EtypeId;
			}
			set
			{
				if ((this._EtypeId != value))
				{
					this._EtypeId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Stypeid", DbType = "VarChar(50)")]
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
		/// TinyInt maps to byte, so values range from 0 to 255, and null stands for a NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DealType", DbType = "TinyInt")]
		public System.Nullable<byte> DealType
		{
			get
			{
				return this._DealType;
			}
			set
			{
				if ((this._DealType != value))
				{
					this._DealType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialType", DbType="TinyInt")]
		public System.Nullable<byte> SerialType
		{
			get
			{
				return this._SerialType;
			}
			set
			{
                if ((this._SerialType != value))
                {
                    this._SerialType = value;
                }
			}
		}
	}
}
