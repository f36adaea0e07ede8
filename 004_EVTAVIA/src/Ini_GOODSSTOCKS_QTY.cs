/*
 * Maps each row of the dbo.Ini_GOODSSTOCKS_QTY table to one object that LINQ to SQL can load,
 * insert and update through a DataContext. Each public property names its private field in the
 * Storage setting of its ColumnAttribute, so LINQ to SQL reads and writes the fields directly when
 * it materializes a row. The class raises no change events, so LINQ to SQL finds edits by
 * comparing current values with the copy it kept when the row was loaded. Warning 1591 for missing
 * XML comments is switched off here and restored at the end.
 */
#pragma warning disable 1591

namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// No ColumnAttribute here sets a Name, so each column name is taken from its property name.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ini_GOODSSTOCKS_QTY")]
	public class Ini_GOODSSTOCKS_QTY
	{
		
		private int _ID;
		
		private string _PTypeID;
		
		private string _KTypeID;
		
		/// <summary>
		/// Nullable fields map the columns that allow NULL, and a null value is written as SQL
		/// NULL.
		/// </summary>
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<int> _ItemID;
		
		private System.Nullable<bool> _Iscombined;
		
		private string _GoodsNumber;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _NQty;
		
		private System.Nullable<decimal> _GoodsCostPrice;
		
		private System.Nullable<decimal> _LockNumber;

		public Ini_GOODSSTOCKS_QTY()
		{
		}
		
		/// <summary>
		/// ID is filled by the database and AutoSync.OnInsert reads it back after each insert.
		/// It is marked IsPrimaryKey, so LINQ to SQL uses it as the key to identify this row by.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigning the value already held changes nothing, and nothing else runs in
				// either case because the setter raises no notifications.
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID", DbType="VarChar(50)")]
		public string PTypeID
		{
			get
			{
				return this._PTypeID;
			}
			set
			{
				if ((this._PTypeID != value))
				{
					this._PTypeID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
		public System.Nullable<int> CargoID
		{
			get
			{
				return this._CargoID;
			}
			set
			{
				// On Nullable values the lifted != treats null and a number as different and two
				// nulls as equal: null != 5 is true, so 5 is stored, while null != null is false.
				if ((this._CargoID != value))
				{
					this._CargoID = value;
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
		
		/// <summary>
		/// The Bit column allows NULL, so there are three states: true, false and null.
		/// </summary>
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
		
		/// <summary>
		/// Dates are stored as VarChar(50) text, so this class and the column do no date parsing or
		/// checking of the format.
		/// </summary>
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
		
		/// <summary>
		/// Decimal(24,10) holds up to 14 digits before the point and 10 after it, so
		/// 12345678901234.0123456789 fits, while 0.12345678901 has one more fractional digit than
		/// the column keeps.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LockNumber", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> LockNumber
		{
			get
			{
				return this._LockNumber;
			}
			set
			{
				if ((this._LockNumber != value))
				{
					this._LockNumber = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
