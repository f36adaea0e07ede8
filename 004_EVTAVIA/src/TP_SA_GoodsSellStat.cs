/*
 * Maps rows of the dbo.TP_SA_GoodsSellStat table onto objects for LINQ to SQL, using string,
 * nullable integer, nullable decimal and nullable date columns. Each public property pairs with
 * the private field named in its Column Storage setting, so query results are written straight
 * into the fields and not through the setters. No column is marked as primary key, so LINQ to SQL
 * can read rows of this type through a DataContext but refuses to insert, update or delete them.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA
{
	/// <summary>
	/// The Table name binds the class to the table in the dbo schema; a query such as
	/// GetTable&lt;TP_SA_GoodsSellStat&gt;() builds its SELECT from the Column attributes below.
	/// </summary>
	[Table(Name="dbo.TP_SA_GoodsSellStat")]
	public class TP_SA_GoodsSellStat
	{
		
		/// <summary>
		/// Backing fields hold the loaded values; a null string or an empty Nullable here stands
		/// for SQL NULL in the matching column.
		/// </summary>
		private string _TypeID;
		
		private string _usercode;
		
		private string _fullname;
		
		private string _basicunit;
		
		private System.Nullable<int> _isgift;
		
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _Total;
		
		private System.Nullable<decimal> _SaleTotal;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private System.Nullable<decimal> _CostTotal;
		
		private System.Nullable<decimal> _ProtectTotal;
		
		private System.Nullable<decimal> _Advantagetotal;
		
		private System.Nullable<decimal> _ShareFee;
		
		private System.Nullable<System.DateTime> _BillDate;
		
		private System.Nullable<int> _xid;
		
		private string _timeType;

		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create one instance per result row
		/// before filling in its fields.
		/// </summary>
		public TP_SA_GoodsSellStat()
		{
		}

        /// <summary>
        /// The VarChar(200) type describes the column for SQL generation only; nothing on the C#
        /// side limits the string's length.
        /// </summary>
        [Column(DbType = "VarChar(200)", Storage = "_TypeID")]
        public string TypeID
        {
            get
            {
                return this._TypeID;
            }
            set
            {
                // String inequality compares content, so assigning an equal string keeps the
                // current reference, while null over a value or a value over null counts as a
                // change.
                if ((this._TypeID != value))
                {
                    this._TypeID = value;
                }
            }
        }

        [Column(DbType = "VarChar(200)", Storage = "_usercode")]
        public string usercode
        {
            get
            {
                return this._usercode;
            }
            set
            {
                if ((this._usercode != value))
                {
                    this._usercode = value;
                }
            }
        }

        [Column(DbType = "VarChar(200)", Storage = "_fullname")]
        public string fullname
        {
            get
            {
                return this._fullname;
            }
            set
            {
                if ((this._fullname != value))
                {
                    this._fullname = value;
                }
            }
        }

        [Column(DbType = "VarChar(200)", Storage = "_basicunit")]
        public string basicunit
        {
            get
            {
                return this._basicunit;
            }
            set
            {
                if ((this._basicunit != value))
                {
                    this._basicunit = value;
                }
            }
        }

        [Column(DbType = "Int", Storage = "_isgift")]
        public System.Nullable<int> isgift
        {
            get
            {
                return this._isgift;
            }
            set
            {
                // Lifted != on Nullable<int> treats two nulls as equal and null against any number
                // as unequal, so moving from null to 0 assigns the field.
                if ((this._isgift != value))
                {
                    this._isgift = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) allows 14 digits before the point and 10 after, so the largest value is
        /// 99999999999999.9999999999.
        /// </summary>
        [Column(DbType = "Decimal(24,10)", Storage = "_Qty")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // Decimal equality ignores scale: with 1.0 stored, assigning 1.00 compares equal
                // and is skipped, so the field keeps 1.0 with its original trailing zeros.
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_Total")]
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

        [Column(DbType = "Decimal(24,10)", Storage = "_SaleTotal")]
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
                    this._SaleTotal = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_TaxTotal")]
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

        [Column(DbType = "Decimal(24,10)", Storage = "_CostTotal")]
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

        [Column(DbType = "Decimal(24,10)", Storage = "_ProtectTotal")]
        public System.Nullable<decimal> ProtectTotal
        {
            get
            {
                return this._ProtectTotal;
            }
            set
            {
                if ((this._ProtectTotal != value))
                {
                    this._ProtectTotal = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_Advantagetotal")]
        public System.Nullable<decimal> Advantagetotal
        {
            get
            {
                return this._Advantagetotal;
            }
            set
            {
                if ((this._Advantagetotal != value))
                {
                    this._Advantagetotal = value;
                }
            }
        }

        [Column(DbType = "Decimal(24,10)", Storage = "_ShareFee")]
        public System.Nullable<decimal> ShareFee
        {
            get
            {
                return this._ShareFee;
            }
            set
            {
                if ((this._ShareFee != value))
                {
                    this._ShareFee = value;
                }
            }
        }

        /// <summary>
        /// BillDate has only a getter, so its value arrives only through the _BillDate Storage
        /// field when rows are read, and code outside the class cannot assign it.
        /// </summary>
        [Column(DbType = "DateTime", Storage = "_BillDate")]
        public System.Nullable<System.DateTime> BillDate
        {
            get
            {
                return this._BillDate;
            }
        }

        [Column(DbType = "Int", Storage = "_xid")]
        public System.Nullable<int> xid
        {
            get
            {
                return this._xid;
            }
            set
            {
                if ((this._xid != value))
                {
                    this._xid = value;
                }
            }
        }

        /// <summary>
        /// This column is declared narrower than the other text columns, at VarChar(20).
        /// </summary>
        [Column(DbType = "VarChar(20)", Storage = "_timeType")]
        public string timeType
        {
            get
            {
                return this._timeType;
            }
            set
            {
                if ((this._timeType != value))
                {
                    this._timeType = value;
                }
            }
        }
	}
}
