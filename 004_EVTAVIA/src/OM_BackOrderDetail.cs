/*
 * Maps one row of the dbo.OM_BackOrderDetail table to a LINQ to SQL entity. Each public property
 * stores its value in the private field named by its ColumnAttribute's Storage. Every setter
 * follows the same order: compare with the stored value, raise PropertyChanging, assign, then
 * raise PropertyChanged with the property's name. LINQ to SQL change tracking relies on that
 * sequence to learn which loaded rows were modified before SubmitChanges writes them back.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace EVTAVIA
{
	/// <summary>
	/// Only properties carrying a ColumnAttribute are read from or written to this table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OM_BackOrderDetail")]
	public class OM_BackOrderDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Primary key, filled in by the database identity rather than by callers.
		/// </summary>
		private int _ID;
		
		/// <summary>
		/// Nullable fields correspond to nullable columns. A database NULL arrives here as a
		/// Nullable with no value.
		/// </summary>
		private System.Nullable<decimal> _billNumberID;
		
		private string _ptypeid;
		
		private System.Nullable<decimal> _qty;
		
		private System.Nullable<decimal> _price;
		
		private System.Nullable<decimal> _total;
		
		private System.Nullable<decimal> _taxprice;
		
		private System.Nullable<decimal> _tax;
		
		private string _comment;
		
		private System.Nullable<decimal> _Discount;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private System.Nullable<decimal> _SaleTotal;
		
		private System.Nullable<int> _UnitID;
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<decimal> _ReachQty;
		
		private System.Nullable<decimal> _ConfirmQty;
		
		private System.Nullable<decimal> _StopQty;
		
		private System.Nullable<byte> _STATUS;
		
		private System.Nullable<int> _InventoryInfoId;
		
		/// <summary>
		/// Non-nullable because the column is NOT NULL. An object inserted without setting this
		/// keeps the int default of 0, and 0 is what gets written.
		/// </summary>
		private int _OrderIndexId;
		
		private int _OrderId;
		
		/// <summary>
		/// A single instance is shared by every PropertyChanging notification to avoid an
		/// allocation per set. It carries an empty name, so handlers learn only that this object is
		/// about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// LINQ to SQL needs a parameterless constructor to materialize rows into objects.
		/// </summary>
		public OM_BackOrderDetail()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps the value out of INSERT statements, and AutoSync.OnInsert reads the
		/// generated identity back into _ID once the insert runs.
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
				// Assigning an equal value raises no events, so a no-op assignment does not mark
				// the entity as modified. With Nullable operands, null versus a value counts as a
				// change, and null versus null does not.
				if ((this._ID != value))
				{
					// Raised before the assignment so a listening change tracker can still capture
					// the original value. Assigning first would record the new value as the
					// original.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) holds no fractional digits, unlike the Decimal(24,10) columns below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billNumberID", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> billNumberID
		{
			get
			{
				return this._billNumberID;
			}
			set
			{
				if ((this._billNumberID != value))
				{
					this.SendPropertyChanging();
					this._billNumberID = value;
					this.SendPropertyChanged("billNumberID");
				}
			}
		}
		
		/// <summary>
		/// VarChar is non-Unicode and limited to 50 characters. The != check compares string
		/// contents, not references.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ptypeid", DbType="VarChar(50)")]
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
					this.SendPropertyChanging();
					this._ptypeid = value;
					this.SendPropertyChanged("ptypeid");
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) allows 24 − 10 = 14 digits before the point and 10 after it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> qty
		{
			get
			{
				return this._qty;
			}
			set
			{
				if ((this._qty != value))
				{
					this.SendPropertyChanging();
					this._qty = value;
					this.SendPropertyChanged("qty");
				}
			}
		}
		
		/// <summary>
		/// Nothing in this class recalculates related amounts. Setting price, qty or tax leaves
		/// total, taxprice and SaleTotal unchanged unless they are set too.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_price", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> price
		{
			get
			{
				return this._price;
			}
			set
			{
				if ((this._price != value))
				{
					this.SendPropertyChanging();
					this._price = value;
					this.SendPropertyChanged("price");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this.SendPropertyChanging();
					this._total = value;
					this.SendPropertyChanged("total");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taxprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> taxprice
		{
			get
			{
				return this._taxprice;
			}
			set
			{
				if ((this._taxprice != value))
				{
					this.SendPropertyChanging();
					this._taxprice = value;
					this.SendPropertyChanged("taxprice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tax", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> tax
		{
			get
			{
				return this._tax;
			}
			set
			{
				if ((this._tax != value))
				{
					this.SendPropertyChanging();
					this._tax = value;
					this.SendPropertyChanged("tax");
				}
			}
		}
		
		/// <summary>
		/// Limited to 250 non-Unicode characters by the column type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(250)")]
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
					this.SendPropertyChanging();
					this._comment = value;
					this.SendPropertyChanged("comment");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this.SendPropertyChanging();
					this._Discount = value;
					this.SendPropertyChanged("Discount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> DiscountPrice
		{
			get
			{
				return this._DiscountPrice;
			}
			set
			{
				if ((this._DiscountPrice != value))
				{
					this.SendPropertyChanging();
					this._DiscountPrice = value;
					this.SendPropertyChanged("DiscountPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SaleTotal
		{
			get
			{
				return this._SaleTotal;
			}
			set
			{
				if ((this._SaleTotal != value))
				{
					this.SendPropertyChanging();
					this._SaleTotal = value;
					this.SendPropertyChanged("SaleTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID", DbType="Int")]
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
					this.SendPropertyChanging();
					this._UnitID = value;
					this.SendPropertyChanged("UnitID");
				}
			}
		}
		
		/// <summary>
		/// BigInt corresponds to C# long, hence Nullable&lt;long&gt; rather than int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="BigInt")]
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
					this.SendPropertyChanging();
					this._ItemID = value;
					this.SendPropertyChanged("ItemID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Int")]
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
					this.SendPropertyChanging();
					this._IsCombined = value;
					this.SendPropertyChanged("IsCombined");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReachQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ReachQty
		{
			get
			{
				return this._ReachQty;
			}
			set
			{
				if ((this._ReachQty != value))
				{
					this.SendPropertyChanging();
					this._ReachQty = value;
					this.SendPropertyChanged("ReachQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ConfirmQty
		{
			get
			{
				return this._ConfirmQty;
			}
			set
			{
				if ((this._ConfirmQty != value))
				{
					this.SendPropertyChanging();
					this._ConfirmQty = value;
					this.SendPropertyChanged("ConfirmQty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StopQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> StopQty
		{
			get
			{
				return this._StopQty;
			}
			set
			{
				if ((this._StopQty != value))
				{
					this.SendPropertyChanging();
					this._StopQty = value;
					this.SendPropertyChanged("StopQty");
				}
			}
		}
		
		/// <summary>
		/// TinyInt corresponds to byte, so only 0 to 255 can be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATUS", DbType="TinyInt")]
		public System.Nullable<byte> STATUS
		{
			get
			{
				return this._STATUS;
			}
			set
			{
				if ((this._STATUS != value))
				{
					this.SendPropertyChanging();
					this._STATUS = value;
					this.SendPropertyChanged("STATUS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryInfoId", DbType="Int")]
		public System.Nullable<int> InventoryInfoId
		{
			get
			{
				return this._InventoryInfoId;
			}
			set
			{
				if ((this._InventoryInfoId != value))
				{
					this.SendPropertyChanging();
					this._InventoryInfoId = value;
					this.SendPropertyChanged("InventoryInfoId");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL like OrderId below, so it always has a value, 0 by default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderIndexId", DbType="Int NOT NULL")]
		public int OrderIndexId
		{
			get
			{
				return this._OrderIndexId;
			}
			set
			{
				if ((this._OrderIndexId != value))
				{
					this.SendPropertyChanging();
					this._OrderIndexId = value;
					this.SendPropertyChanged("OrderIndexId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderId", DbType="Int NOT NULL")]
		public int OrderId
		{
			get
			{
				return this._OrderId;
			}
			set
			{
				if ((this._OrderId != value))
				{
					this.SendPropertyChanging();
					this._OrderId = value;
					this.SendPropertyChanged("OrderId");
				}
			}
		}

		/// <summary>
		/// Subscribed to by a change tracker or UI binding, and raised before a field changes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a field changes, carrying the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can intercept or extend notification. With no subscribers it does
		/// nothing, so detached objects can be set freely.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Always passes the shared nameless args, never the property name.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter after its field has been assigned, so handlers reading the
		/// property see the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Creates new args on each call, because the name differs per property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
