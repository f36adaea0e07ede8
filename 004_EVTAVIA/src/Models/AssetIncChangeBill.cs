/*
 * Maps rows of the dbo.AssetIncChangeBill table onto instances of a LINQ to SQL entity class. Each
 * private field backs one property, and each property's ColumnAttribute names that field as its
 * Storage, so LINQ to SQL reads and writes the fields directly when it loads or saves a row,
 * without going through the setters. The monetary columns come in three groups (Old-prefixed
 * values, current values and Dif-suffixed values), and the class only stores them: nothing here
 * derives one group from another. The setters raise no change events; they only skip assigning a
 * value equal to the one already held.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.CompilerServices;

namespace EVTAVIA.Models {
	/// <summary>
	/// The table name is used as written in the mapping, including the dbo schema, so renaming or
	/// moving the table means changing this attribute and not the class name.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AssetIncChangeBill")]
	public class AssetIncChangeBill {
		/// <summary>
		/// Holds 0 on a freshly constructed instance until the database assigns the identity value
		/// for the row.
		/// </summary>
		private int _Id;
		
		private string _TypeId;
		
		private string _Parid;
		
		private string _AcAsTypeid;
		
		private string _AcAsUserCode;
		
		private string _AcAsFullName;
		
		/// <summary>
		/// Being a non-nullable DateTime, this starts at DateTime.MinValue, which is earlier than
		/// the SQL Server datetime range allows (its range begins in 1753), so BillDate must be set
		/// before the row is sent to the database.
		/// </summary>
		private System.DateTime _BillDate;
		
		private string _BillCode;
		
		private string _Stypeid;
		
		private string _ChangeReasonID;
		
		private string _ETypeId;
		
		private string _DTypeId;
		
		/// <summary>
		/// Nullable fields start as null, which LINQ to SQL maps to SQL NULL, so an unset number is
		/// stored as NULL rather than 0.
		/// </summary>
		private System.Nullable<int> _CID;
		
		private System.Nullable<decimal> _Rate;
		
		private System.Nullable<int> _BusinessTypeId;
		
		private string _BtypeId;
		
		private System.Nullable<decimal> _OldF_Total;
		
		private System.Nullable<decimal> _OldTotal;
		
		private System.Nullable<decimal> _OldNetValue;
		
		private System.Nullable<decimal> _OldRate;
		
		private System.Nullable<decimal> _OldDepTotal;
		
		private System.Nullable<decimal> _OldDevalueReady;
		
		private System.Nullable<decimal> _OldNetSalvage;
		
		private System.Nullable<decimal> _F_Total;
		
		private System.Nullable<decimal> _Total;
		
		private System.Nullable<decimal> _DepTotal;
		
		private System.Nullable<decimal> _NetValue;
		
		private System.Nullable<decimal> _F_TotalDif;
		
		private System.Nullable<decimal> _TotalDif;
		
		private System.Nullable<decimal> _DepTotalDif;
		
		private System.Nullable<decimal> _NetValueDif;
		
		/// <summary>
		/// Declared decimal in C# but mapped to a scale-0 column, so only whole numbers fit the
		/// column exactly.
		/// </summary>
		private System.Nullable<decimal> _XiWaMaxNumber;
		
		private System.Nullable<int> _Draft;
		
		private System.Nullable<int> _DELETE;
		
		private System.Nullable<int> _AssetsState;
		
		/// <summary>
		/// Leaves every field at its default: Id 0, BillDate DateTime.MinValue, and the strings and
		/// nullable numbers null.
		/// </summary>
		public AssetIncChangeBill()
		{
		}
		
		/// <summary>
		/// IsDbGenerated lets the database supply the value, and AutoSync.Always makes LINQ to SQL
		/// read the column back after the entity is saved, which overwrites whatever value the
		/// caller set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// The same equality guard appears in every setter, so assigning the current value
				// again is a no-op; with no notification code in the class, the guard only avoids
				// a redundant store.
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeId", DbType="VarChar(50)")]
		public string TypeId
		{
			get
			{
				return this._TypeId;
			}
			set
			{
				// String inequality in C# compares contents, so assigning a different string
				// instance with the same text leaves the field untouched; null and an empty string
				// count as different.
				if ((this._TypeId != value))
				{
					this._TypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Parid", DbType="VarChar(50)")]
		public string Parid
		{
			get
			{
				return this._Parid;
			}
			set
			{
				if ((this._Parid != value))
				{
					this._Parid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AcAsTypeid", DbType="VarChar(50)")]
		public string AcAsTypeid
		{
			get
			{
				return this._AcAsTypeid;
			}
			set
			{
				if ((this._AcAsTypeid != value))
				{
					this._AcAsTypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AcAsUserCode", DbType="VarChar(200)")]
		public string AcAsUserCode
		{
			get
			{
				return this._AcAsUserCode;
			}
			set
			{
				if ((this._AcAsUserCode != value))
				{
					this._AcAsUserCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AcAsFullName", DbType="VarChar(200)")]
		public string AcAsFullName
		{
			get
			{
				return this._AcAsFullName;
			}
			set
			{
				if ((this._AcAsFullName != value))
				{
					this._AcAsFullName = value;
				}
			}
		}
		
		/// <summary>
		/// The column is declared NOT NULL and the property type cannot hold null, so every saved
		/// row carries a date.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="DateTime NOT NULL")]
		public System.DateTime BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
				if ((this._BillDate != value))
				{
					this._BillDate = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks BillCode as required, unlike the other string columns, which
		/// accept null and up to their VarChar length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string BillCode
		{
			get
			{
				return this._BillCode;
			}
			set
			{
				if ((this._BillCode != value))
				{
					this._BillCode = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeReasonID", DbType="VarChar(50)")]
		public string ChangeReasonID
		{
			get
			{
				return this._ChangeReasonID;
			}
			set
			{
				if ((this._ChangeReasonID != value))
				{
					this._ChangeReasonID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeId", DbType="VarChar(50)")]
		public string ETypeId
		{
			get
			{
				return this._ETypeId;
			}
			set
			{
				if ((this._ETypeId != value))
				{
					this._ETypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DTypeId", DbType="VarChar(50)")]
		public string DTypeId
		{
			get
			{
				return this._DTypeId;
			}
			set
			{
				if ((this._DTypeId != value))
				{
					this._DTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int")]
		public System.Nullable<int> CID
		{
			get
			{
				return this._CID;
			}
			set
			{
				// Lifted != on Nullable<int> treats two nulls as equal and null against any number
				// as unequal; for example, going from null to 5 assigns, while null to null does
				// not.
				if ((this._CID != value))
				{
					this._CID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) leaves 14 digits before the point and 10 after it, so a value like
		/// 12345678901234.5 fits, while one needing more than 10 fractional digits cannot be stored
		/// exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if ((this._Rate != value))
				{
					this._Rate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessTypeId", DbType="Int")]
		public System.Nullable<int> BusinessTypeId
		{
			get
			{
				return this._BusinessTypeId;
			}
			set
			{
				if ((this._BusinessTypeId != value))
				{
					this._BusinessTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeId", DbType="VarChar(50)")]
		public string BtypeId
		{
			get
			{
				return this._BtypeId;
			}
			set
			{
				if ((this._BtypeId != value))
				{
					this._BtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// The Old-prefixed columns, from OldF_Total through OldNetSalvage, hold figures recorded
		/// alongside the bill under an Old name, and they are stored independently of the
		/// current-value columns below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldF_Total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OldF_Total
		{
			get
			{
				return this._OldF_Total;
			}
			set
			{
				if ((this._OldF_Total != value))
				{
					this._OldF_Total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OldTotal
		{
			get
			{
				return this._OldTotal;
			}
			set
			{
				if ((this._OldTotal != value))
				{
					this._OldTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldNetValue", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OldNetValue
		{
			get
			{
				return this._OldNetValue;
			}
			set
			{
				if ((this._OldNetValue != value))
				{
					this._OldNetValue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldRate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OldRate
		{
			get
			{
				return this._OldRate;
			}
			set
			{
				if ((this._OldRate != value))
				{
					this._OldRate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldDepTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OldDepTotal
		{
			get
			{
				return this._OldDepTotal;
			}
			set
			{
				if ((this._OldDepTotal != value))
				{
					this._OldDepTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldDevalueReady", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OldDevalueReady
		{
			get
			{
				return this._OldDevalueReady;
			}
			set
			{
				if ((this._OldDevalueReady != value))
				{
					this._OldDevalueReady = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldNetSalvage", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OldNetSalvage
		{
			get
			{
				return this._OldNetSalvage;
			}
			set
			{
				if ((this._OldNetSalvage != value))
				{
					this._OldNetSalvage = value;
				}
			}
		}
		
		/// <summary>
		/// F_Total, Total, DepTotal and NetValue form the current-value group; this group has no
		/// counterparts for OldRate, OldDevalueReady or OldNetSalvage.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_F_Total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> F_Total
		{
			get
			{
				return this._F_Total;
			}
			set
			{
				if ((this._F_Total != value))
				{
					this._F_Total = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DepTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> DepTotal
		{
			get
			{
				return this._DepTotal;
			}
			set
			{
				if ((this._DepTotal != value))
				{
					this._DepTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NetValue", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NetValue
		{
			get
			{
				return this._NetValue;
			}
			set
			{
				if ((this._NetValue != value))
				{
					this._NetValue = value;
				}
			}
		}
		
		/// <summary>
		/// The Dif-suffixed columns pair one-to-one with F_Total, Total, DepTotal and NetValue by
		/// name, but the class never computes them, so any relation to the Old and current values
		/// must be kept by the code that fills them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_F_TotalDif", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> F_TotalDif
		{
			get
			{
				return this._F_TotalDif;
			}
			set
			{
				if ((this._F_TotalDif != value))
				{
					this._F_TotalDif = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalDif", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TotalDif
		{
			get
			{
				return this._TotalDif;
			}
			set
			{
				if ((this._TotalDif != value))
				{
					this._TotalDif = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DepTotalDif", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> DepTotalDif
		{
			get
			{
				return this._DepTotalDif;
			}
			set
			{
				if ((this._DepTotalDif != value))
				{
					this._DepTotalDif = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NetValueDif", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NetValueDif
		{
			get
			{
				return this._NetValueDif;
			}
			set
			{
				if ((this._NetValueDif != value))
				{
					this._NetValueDif = value;
				}
			}
		}
		
		/// <summary>
		/// Scale 0 means a fractional value such as 3.7 cannot be stored as given; keep this
		/// property to whole numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XiWaMaxNumber", DbType="Decimal(18,0)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Draft", DbType="Int")]
		public System.Nullable<int> Draft
		{
			get
			{
				return this._Draft;
			}
			set
			{
				if ((this._Draft != value))
				{
					this._Draft = value;
				}
			}
		}
		
		/// <summary>
		/// Name="[DELETE]" brackets the column name because DELETE is a reserved word in SQL and
		/// would otherwise break generated statements; the property keeps the bare name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DELETE", DbType="Int", Name="[DELETE]")]
		public System.Nullable<int> DELETE
		{
			get
			{
				return this._DELETE;
			}
			set
			{
				if ((this._DELETE != value))
				{
					this._DELETE = value;
				}
			}
		}
		
		/// <summary>
		/// Like Draft and DELETE, this is a nullable int flag-style column, so code reading it must
		/// handle null as well as its numeric states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssetsState", DbType="Int")]
		public System.Nullable<int> AssetsState
		{
			get
			{
				return this._AssetsState;
			}
			set
			{
				if ((this._AssetsState != value))
				{
					this._AssetsState = value;
				}
			}
		}
	}
}
