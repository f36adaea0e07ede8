/*
 * Maps two SQL Server tables to LINQ to SQL entity classes through Table and Column attributes.
 * Each column is a private storage field behind a property whose setter writes only when the value
 * differs. PosSaleBillIndexAll mirrors bill rows, with every column nullable and no primary key,
 * so a DataContext can query it but cannot insert, update or delete through it. PosSaleMergeFailed
 * has a database identity key and can be inserted. Neither class raises change notifications, so a
 * DataContext detects edits by comparing each tracked object with its original copy.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// No column below sets IsPrimaryKey, so LINQ to SQL treats this type as read-only: queries
	/// work, but create, update and delete operations on it are refused.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosSaleBillIndexAll")]
	public class PosSaleBillIndexAll
	{
		/// <summary>
		/// Each private field is the Storage target of its column, so LINQ to SQL fills the field
		/// directly when it reads a row, without running the setter. Nullable types let SQL NULL
		/// arrive as null.
		/// </summary>
		private System.Nullable<int> _BillnumberID;
		
		private System.Nullable<int> _Billtype;
		
		/// <summary>
		/// The date here, and billtime further down, are stored as VarChar(20) text. Nothing here
		/// parses or checks their format, so readers get whatever string the row holds.
		/// </summary>
		private string _billdate;
		
		private string _BillCode;
		
		private System.Nullable<int> _SID;
		
		private System.Nullable<int> _BID;
		
		private System.Nullable<int> _KID;
		
		private System.Nullable<int> _PosID;
		
		private System.Nullable<int> _EID;
		
		private System.Nullable<int> _VipCardID;
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, for example
		/// 12345678901234.0123456789. A C# decimal carries 28 to 29 significant digits, so any such
		/// value fits without loss.
		/// </summary>
		private System.Nullable<decimal> _TotalQty;
		
		private System.Nullable<decimal> _Discount;
		
		private System.Nullable<decimal> _TotalMoney;
		
		private System.Nullable<decimal> _preferencemoney;
		
		private System.Nullable<decimal> _premoney;
		
		private System.Nullable<decimal> _Totalinmoney;
		
		private System.Nullable<decimal> _CashMoney;
		
		private System.Nullable<decimal> _ChangeMoney;
		
		private System.Nullable<int> _BackBillnumberID;
		
		private System.Nullable<int> _UpLoadBillnumberID;
		
		private System.Nullable<int> _PromoRuleId;
		
		private string _PromotionMsg;
		
		private System.Nullable<int> _BuyBackType;
		
		private string _billtime;
		
		private System.Nullable<decimal> _SaveInCzMoney;

        /// <summary>
        /// LINQ to SQL needs this public parameterless constructor to create instances when it
        /// materializes query results.
        /// </summary>
        public PosSaleBillIndexAll()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillnumberID", DbType="Int")]
		public System.Nullable<int> BillnumberID
		{
			get
			{
				return this._BillnumberID;
			}
			set
			{
				// The lifted != on int? also compares nulls. Null to null or 5 to 5 skips the
				// write, while null to 5 or 5 to null stores the new value. With no change
				// notifications, the check only avoids a redundant store.
				if ((this._BillnumberID != value))
				{					
					this._BillnumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Billtype", DbType="Int")]
		public System.Nullable<int> Billtype
		{
			get
			{
				return this._Billtype;
			}
			set
			{
				if ((this._Billtype != value))
				{
					this._Billtype = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billdate", DbType="VarChar(20)")]
		public string billdate
		{
			get
			{
				return this._billdate;
			}
			set
			{
				if ((this._billdate != value))
				{
					this._billdate = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(50) is a non-Unicode column of limited length; the C# string is not
		/// length-checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(50)")]
		public string BillCode
		{
			get
			{
				return this._BillCode;
			}
			set
			{
				// String != compares contents, not references, so assigning an equal copy of the
				// current code leaves the field untouched.
				if ((this._BillCode != value))
				{
					this._BillCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SID", DbType="Int")]
		public System.Nullable<int> SID
		{
			get
			{
				return this._SID;
			}
			set
			{
				if ((this._SID != value))
				{
					this._SID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BID", DbType="Int")]
		public System.Nullable<int> BID
		{
			get
			{
				return this._BID;
			}
			set
			{
				if ((this._BID != value))
				{
					this._BID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KID", DbType="Int")]
		public System.Nullable<int> KID
		{
			get
			{
				return this._KID;
			}
			set
			{
				if ((this._KID != value))
				{
					this._KID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosID", DbType="Int")]
		public System.Nullable<int> PosID
		{
			get
			{
				return this._PosID;
			}
			set
			{
				if ((this._PosID != value))
				{
					this._PosID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EID", DbType="Int")]
		public System.Nullable<int> EID
		{
			get
			{
				return this._EID;
			}
			set
			{
				if ((this._EID != value))
				{
					this._EID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipCardID", DbType="Int")]
		public System.Nullable<int> VipCardID
		{
			get
			{
				return this._VipCardID;
			}
			set
			{
				if ((this._VipCardID != value))
				{
					this._VipCardID = value;
				}
			}
		}
		
		/// <summary>
		/// The quantity uses the same Decimal(24,10) type as the money columns, so fractional
		/// quantities such as 1.5 come through exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TotalQty
		{
			get
			{
				return this._TotalQty;
			}
			set
			{
				if ((this._TotalQty != value))
				{
					this._TotalQty = value;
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
					this._Discount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TotalMoney
		{
			get
			{
				return this._TotalMoney;
			}
			set
			{
				if ((this._TotalMoney != value))
				{
					this._TotalMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preferencemoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> preferencemoney
		{
			get
			{
				return this._preferencemoney;
			}
			set
			{
				if ((this._preferencemoney != value))
				{
					this._preferencemoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_premoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> premoney
		{
			get
			{
				return this._premoney;
			}
			set
			{
				if ((this._premoney != value))
				{
					this._premoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Totalinmoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Totalinmoney
		{
			get
			{
				return this._Totalinmoney;
			}
			set
			{
				if ((this._Totalinmoney != value))
				{
					this._Totalinmoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CashMoney
		{
			get
			{
				return this._CashMoney;
			}
			set
			{
				if ((this._CashMoney != value))
				{
					this._CashMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ChangeMoney
		{
			get
			{
				return this._ChangeMoney;
			}
			set
			{
				if ((this._ChangeMoney != value))
				{
					this._ChangeMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackBillnumberID", DbType="Int")]
		public System.Nullable<int> BackBillnumberID
		{
			get
			{
				return this._BackBillnumberID;
			}
			set
			{
				if ((this._BackBillnumberID != value))
				{
					this._BackBillnumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpLoadBillnumberID", DbType="Int")]
		public System.Nullable<int> UpLoadBillnumberID
		{
			get
			{
				return this._UpLoadBillnumberID;
			}
			set
			{
				if ((this._UpLoadBillnumberID != value))
				{					
					this._UpLoadBillnumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoRuleId", DbType="Int")]
		public System.Nullable<int> PromoRuleId
		{
			get
			{
				return this._PromoRuleId;
			}
			set
			{
				if ((this._PromoRuleId != value))
				{
					this._PromoRuleId = value;
				}
			}
		}
		
		/// <summary>
		/// The VarChar(200) limit is enforced only by the database; the setter accepts a string of
		/// any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionMsg", DbType="VarChar(200)")]
		public string PromotionMsg
		{
			get
			{
				return this._PromotionMsg;
			}
			set
			{
				if ((this._PromotionMsg != value))
				{
					this._PromotionMsg = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyBackType", DbType="Int")]
		public System.Nullable<int> BuyBackType
		{
			get
			{
				return this._BuyBackType;
			}
			set
			{
				if ((this._BuyBackType != value))
				{
					this._BuyBackType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billtime", DbType="VarChar(20)")]
		public string billtime
		{
			get
			{
				return this._billtime;
			}
			set
			{
				if ((this._billtime != value))
				{
					this._billtime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaveInCzMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SaveInCzMoney
		{
			get
			{
				return this._SaveInCzMoney;
			}
			set
			{
				if ((this._SaveInCzMoney != value))
				{
					this._SaveInCzMoney = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Unlike the type above, this one has a primary key, so rows can be added with InsertOnSubmit
	/// and written by SubmitChanges. Loaded objects are tracked, and because no change events are
	/// raised, the DataContext compares them with stored originals to find updates.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosSaleMergeFailed")]
	public class PosSaleMergeFailed
	{
		
		private int _Id;
		
		/// <summary>
		/// This non-nullable int backs a NOT NULL column. If it is never set, it is saved as 0.
		/// </summary>
		private int _PosBillNumberId;
		
		/// <summary>
		/// Reason (VarChar(500)) and Comment (VarChar(255)) have no NOT NULL, so null is stored as
		/// SQL NULL. Longer strings are not trimmed here, so the database rejects them when
		/// SubmitChanges runs.
		/// </summary>
		private string _Reason;
		
		private string _Comment;
		
		public PosSaleMergeFailed()
		{
		}
		
		/// <summary>
		/// Identity column filled by the database. IsDbGenerated keeps it out of the INSERT, and
		/// AutoSync.OnInsert reads the generated value back after insert, so any value set before
		/// insert is ignored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosBillNumberId", DbType="Int NOT NULL")]
		public int PosBillNumberId
		{
			get
			{
				return this._PosBillNumberId;
			}
			set
			{
				// Plain int comparison: setting the same number again does nothing, and 0 is an
				// ordinary value here rather than a missing one.
				if ((this._PosBillNumberId != value))
				{
					this._PosBillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reason", DbType="VarChar(500)")]
		public string Reason
		{
			get
			{
				return this._Reason;
			}
			set
			{
				if ((this._Reason != value))
				{
					this._Reason = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(255)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				// The guard compares by value, so changing null to any text or back counts as a
				// change, which SubmitChanges then writes for a tracked row.
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
