/*
 * Maps rows of the dbo.CombinationProductIndex table onto an object that LINQ to SQL reads and
 * writes through the column attributes. Each property setter first compares the new value with the
 * stored field. Only when they differ does it raise PropertyChanging, write the field and then
 * raise PropertyChanged with the property's name. That fixed order lets a change tracker or data
 * binding see the edit both before and after it happens. Setting a property to the value it
 * already holds raises nothing.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CombinationProductIndex")] // 组合商品
	public class CombinationProductIndex : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every changing notification, so
		/// no object is allocated per edit, but listeners cannot tell from it which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Storage in the column attribute names this field, so LINQ to SQL loads the value
		/// straight into it and skips the setter and its events.
		/// </summary>
		private int _CombinationProductID;
		
		private string _CombinationProductPtypeId;
		
		private string _CombinationProductUsercode;
		
		private string _CombinationProductFullName;
		
		private string _Etypeid;
		
		private string _Dtypeid;
		
		private string _Barcode;
		
		private string _Summary;
		
		private string _Standard;
		
		private string _ModelNumber;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<int> _CombinationProductUnit;
		
		private System.Nullable<int> _IsStop;
		
		private System.Nullable<int> _IsCheck;
		
    public event PropertyChangingEventHandler PropertyChanging;
		
    public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// All fields start at their defaults until they are set or loaded: a zero key, null
		/// strings and null nullable numbers.
		/// </summary>
		public CombinationProductIndex()
		{
		}

		/// <summary>
		/// IsDbGenerated means the database assigns the key on insert, and AutoSync.OnInsert copies
		/// it back into the field after submitting; a new unsaved object holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CombinationProductID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)] // 序号
		public int CombinationProductID
		{
			get
			{
				return this._CombinationProductID;
			}

			set
			{
				// Skipping equal values keeps a reassignment of the same key from marking the
				// object as changed.
				if ((this._CombinationProductID != value))
				{
					this.SendPropertyChanging();
					this._CombinationProductID = value;
					this.SendPropertyChanged("CombinationProductID");
				}
			}
		}
		
		/// <summary>
		/// The setter does not check the 200-character limit declared here; the database applies it
		/// only when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CombinationProductPtypeId", DbType="VarChar(200)")] // 商品ID
		public string CombinationProductPtypeId
		{
			get
			{
				return this._CombinationProductPtypeId;
			}
			set
			{
				// String inequality compares text, not references, so assigning an equal string
				// from another source raises no events.
				if ((this._CombinationProductPtypeId != value))
				{
					this.SendPropertyChanging();
					this._CombinationProductPtypeId = value;
					this.SendPropertyChanged("CombinationProductPtypeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CombinationProductUsercode", DbType="VarChar(200)")] // 商品编码
		public string CombinationProductUsercode
		{
			get
			{
				return this._CombinationProductUsercode;
			}
			set
			{
				if ((this._CombinationProductUsercode != value))
				{
					this.SendPropertyChanging();
					this._CombinationProductUsercode = value;
					this.SendPropertyChanged("CombinationProductUsercode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CombinationProductFullName", DbType="VarChar(200)")] // 商品名称
		public string CombinationProductFullName
		{
			get
			{
				return this._CombinationProductFullName;
			}
			set
			{
				if ((this._CombinationProductFullName != value))
				{
					this.SendPropertyChanging();
					this._CombinationProductFullName = value;
					this.SendPropertyChanged("CombinationProductFullName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Etypeid", DbType="VarChar(200)")]
		public string Etypeid
		{
			get
			{
				return this._Etypeid;
			}
			set
			{
				if ((this._Etypeid != value))
				{
					this.SendPropertyChanging();
					this._Etypeid = value;
					this.SendPropertyChanged("Etypeid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dtypeid", DbType="VarChar(200)")]
		public string Dtypeid
		{
			get
			{
				return this._Dtypeid;
			}
			set
			{
				if ((this._Dtypeid != value))
				{
					this.SendPropertyChanging();
					this._Dtypeid = value;
					this.SendPropertyChanged("Dtypeid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Barcode", DbType="VarChar(200)")] // 商品条码
		public string Barcode
		{
			get
			{
				return this._Barcode;
			}
			set
			{
				if ((this._Barcode != value))
				{
					this.SendPropertyChanging();
					this._Barcode = value;
					this.SendPropertyChanged("Barcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Summary", DbType="VarChar(200)")] // 描述
		public string Summary
		{
			get
			{
				return this._Summary;
			}
			set
			{
				if ((this._Summary != value))
				{
					this.SendPropertyChanging();
					this._Summary = value;
					this.SendPropertyChanged("Summary");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Standard", DbType="VarChar(200)")]
		public string Standard
		{
			get
			{
				return this._Standard;
			}
			set
			{
				if ((this._Standard != value))
				{
					this.SendPropertyChanging();
					this._Standard = value;
					this.SendPropertyChanged("Standard");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModelNumber", DbType="VarChar(200)")] // 规格型号
		public string ModelNumber
		{
			get
			{
				return this._ModelNumber;
			}
			set
			{
				if ((this._ModelNumber != value))
				{
					this.SendPropertyChanging();
					this._ModelNumber = value;
					this.SendPropertyChanged("ModelNumber");
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) allows 24 digits with 10 after the point, so 12.5 is stored as
		/// 12.5000000000; null means the row has no price.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(24,10)")] // 价格
		public System.Nullable<decimal> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				// Lifted comparison treats null and null as equal but null and 0 as different, so
				// changing a missing price to 0 raises both events.
				if ((this._Price != value))
				{
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CombinationProductUnit", DbType="Int")] // 组合商品单位
		public System.Nullable<int> CombinationProductUnit
		{
			get
			{
				return this._CombinationProductUnit;
			}
			set
			{
				if ((this._CombinationProductUnit != value))
				{
					this.SendPropertyChanging();
					this._CombinationProductUnit = value;
					this.SendPropertyChanged("CombinationProductUnit");
				}
			}
		}
		
		/// <summary>
		/// Nullable int, so a row may hold no value at all, which is distinct from any stored
		/// number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsStop", DbType="Int")] // 是否停用
		public System.Nullable<int> IsStop
		{
			get
			{
				return this._IsStop;
			}
			set
			{
				if ((this._IsStop != value))
				{
					this.SendPropertyChanging();
					this._IsStop = value;
					this.SendPropertyChanged("IsStop");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCheck", DbType="Int")]
		public System.Nullable<int> IsCheck
		{
			get
			{
				return this._IsCheck;
			}
			set
			{
				if ((this._IsCheck != value))
				{
					this.SendPropertyChanging();
					this._IsCheck = value;
					this.SendPropertyChanged("IsCheck");
				}
			}
		}
		
		/// <summary>
		/// Raised before the field is written, so a listener can still read the old value through
		/// the property getter.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the method does nothing; the check avoids invoking a null
			// delegate.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one builds fresh arguments carrying the property name
		/// passed in by each setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
