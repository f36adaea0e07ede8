/*
 * Maps one row of the SQL Server table dbo.IniCommissionStock_Qty onto a plain LINQ to SQL entity.
 * Sixteen nullable or reference-typed fields each back one public property and one column. A
 * DataContext fills these fields directly when it reads rows. Callers then read or overwrite them
 * through the properties. None of the setters validates input or raises change notifications.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// No column is marked IsPrimaryKey, so LINQ to SQL can query this table through the mapping
	/// but cannot insert, update or delete rows with it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IniCommissionStock_Qty")]
	public class IniCommissionStock_Qty
	{
		/// <summary>
		/// Every field may hold null, so a NULL in any column loads without error.
		/// </summary>
		private string _Ptypeid;
		private string _Btypeid;
		private string _Stypeid;
		private System.Nullable<int> _Type;
		private System.Nullable<int> _ItemID;
		private System.Nullable<bool> _Iscombined;
		private string _GoodsNumber;
		private string _ProduceDate;
		private string _ValidDate;
		private System.Nullable<decimal> _Qty;
		private System.Nullable<decimal> _NQty;
		private System.Nullable<byte> _DealType;
		private string _KTypeID;
		private System.Nullable<int> _CargoID;
		private System.Nullable<byte> _SerialType;
		private System.Nullable<decimal> _GoodsCostPrice;
		/// <summary>
		/// The parameterless constructor is needed because LINQ to SQL creates an instance before
		/// it fills the fields for each row.
		/// </summary>
		public IniCommissionStock_Qty()
		{
		}

		/// <summary>
		/// Because Storage names the private field, LINQ to SQL writes loaded values straight into
		/// _Ptypeid and skips the setter. The same holds for every other property here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_Ptypeid")]
		public string Ptypeid
		{
			get
			{
				return this._Ptypeid;
			}
			set
			{
				// The inequality check only skips assigning a value that is already there. For
				// nullable properties the lifted comparison treats two nulls as equal, while null
				// against 0 counts as a change.
				if ((this._Ptypeid != value))
				{
					this._Ptypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_Btypeid")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_Type")]
		public System.Nullable<int> Type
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_ItemID")]
		public System.Nullable<int> ItemID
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
		/// The Bit column maps to a nullable bool, so it can hold true, false or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Bit", Storage="_Iscombined")]
		public System.Nullable<bool> Iscombined
		{
			get
			{
				return this._Iscombined;
			}
			set
			{
				if ((this._Iscombined != value))
				{
					this._Iscombined = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(100)", Storage="_GoodsNumber")]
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
		/// The date is kept as text of up to 50 characters. Nothing here parses or checks its
		/// format, so any string is accepted.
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
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after it. For example, 12.5 is
		/// held as 12.5000000000. The same column type applies to NQty and GoodsCostPrice.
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
				if ((this._Qty != value))
				{
					this._Qty = value;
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
		
		/// <summary>
		/// TinyInt maps to a nullable byte, so only values from 0 to 255 fit. SerialType uses the
		/// same mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="TinyInt", Storage="_DealType")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_KTypeID")]
		public string KTypeID
		{
			get
			{
				return this._KTypeID;
			}
			set
			{
				if ((this._KTypeID != value))
				{
					this._KTypeID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="TinyInt", Storage="_SerialType")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_GoodsCostPrice")]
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
	}
}
