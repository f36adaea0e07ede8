/*
 * Maps each row of dbo.IniCommissionStock_Qty to one object through LINQ to SQL. Each column is
 * backed by a private field named in Storage, which the DataContext fills directly when it reads
 * rows. Unlike IniCommissionStock, every column here is nullable, including Type, so a new or
 * partly filled object holds null in each member. The class shares Ptypeid, Btypeid, Stypeid, Qty,
 * DealType and SerialType with IniCommissionStock and adds GoodsNumber, ProduceDate, ValidDate,
 * NQty, CargoID, ItemID and GoodsCostPrice. No column is marked IsPrimaryKey, so changes to these
 * objects cannot be submitted through a DataContext.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA
{
	/// <summary>
	/// Column names come from the property names because no column sets Name; KTypeID here differs
	/// in case from KtypeId in IniCommissionStock.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IniCommissionStock_Qty")]
	public class IniCommissionStock_Qty
	{
		
		private string _Ptypeid;
		
		private string _Btypeid;
		
		private string _Stypeid;
		
		/// <summary>
		/// This Type is nullable, while IniCommissionStock.Type is not, so copying across needs a
		/// null case; for example, Type.GetValueOrDefault() turns null into 0.
		/// </summary>
		private System.Nullable<int> _Type;
		
		private System.Nullable<int> _ItemID;
		
		/// <summary>
		/// Bit maps to bool?, which gives three states: true, false, and null for a NULL column.
		/// </summary>
		private System.Nullable<bool> _Iscombined;
		
		private string _GoodsNumber;
		
		/// <summary>
		/// The dates are stored as VarChar(50) text, so no parsing or date check happens here, and
		/// ordering them in a query compares characters rather than dates.
		/// </summary>
		private string _ProduceDate;
		
		private string _ValidDate;
		
		/// <summary>
		/// Qty and NQty share the Decimal(24,10) range of 14 integer digits and 10 fractional
		/// digits.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _NQty;
		
		private System.Nullable<byte> _DealType;
		
		private string _KTypeID;
		
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<byte> _SerialType;
		
		private System.Nullable<decimal> _GoodsCostPrice;
		
		/// <summary>
		/// The constructor sets nothing, so each field starts as null until a query or a caller
		/// fills it.
		/// </summary>
		public IniCommissionStock_Qty()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ptypeid", DbType="VarChar(50)")]
		public string Ptypeid
		{
			get
			{
				return this._Ptypeid;
			}
			set
			{
                // The != check compares string contents, so reassigning an equal value does
                // nothing; no change events are raised either way.
                if ((this._Ptypeid != value))
                {
                    this._Ptypeid = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Btypeid", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Iscombined", DbType="Bit")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDate", DbType="VarChar(50)")]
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
		
		/// <summary>
		/// Stored as text, like ProduceDate; the setter's comparison treats an empty string and
		/// null as different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
                // The comparison is lifted: null != 5 is true, so the store happens; null != null
                // is false; and 2.50 and 2.5 count as equal, so the stored scale is kept.
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NQty", DbType="Decimal(24,10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealType", DbType="TinyInt")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID", DbType="VarChar(50)")]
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
		
		/// <summary>
		/// Int maps to int?; CargoID and ItemID carry no association attribute, so LINQ to SQL
		/// links them to no other entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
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
		
		/// <summary>
		/// Values read back carry at most 10 fractional digits, because the column is
		/// Decimal(24,10).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostPrice", DbType="Decimal(24,10)")]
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
