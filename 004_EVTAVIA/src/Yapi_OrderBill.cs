/*
 * Maps one row of the dbo.Yapi_OrderBill table for LINQ to SQL, with one private field behind each
 * nullable column and one property exposing it. A DataContext reads and writes the fields named in
 * each Storage setting directly, so rows it loads skip the setters, while application code goes
 * through the properties. No column is marked IsPrimaryKey, so a DataContext cannot track these
 * objects to issue updates or deletes.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Yapi_OrderBill")]
	public class Yapi_OrderBill
	{
		
		/// <summary>
		/// Decimal(20,0) holds whole numbers of up to 20 digits, more than a long can hold, which
		/// is why the id columns map to decimal rather than to an integer type.
		/// </summary>
		private System.Nullable<decimal> _id;
		
		private System.Nullable<decimal> _Orderid;
		
		private System.Nullable<decimal> _goodsid;
		
		/// <summary>
		/// Qty, Price and Total use Decimal(24,10), which allows up to 14 digits before the point
		/// and 10 after, so 2.5 comes back as 2.5000000000.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _Price;
		
		/// <summary>
		/// Total is stored as its own column, and nothing in this class computes it from Qty and
		/// Price.
		/// </summary>
		private System.Nullable<decimal> _Total;
		
		/// <summary>
		/// VarChar(256) is a non-Unicode column of at most 256 characters.
		/// </summary>
		private string _Comment;
		
		private System.Nullable<int> _Unitid;
		
		public Yapi_OrderBill()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="Decimal(20,0)")]
		public System.Nullable<decimal> Id
		{
			get
			{
				return this._id;
			}
			set
			{
                // The lifted != on nullables treats null as equal to null and as different from
                // any value, so setting null over 5 stores null; with no change notification
                // raised, the guard only skips writing an equal value.
                if ((this._id != value))
                {
                    this._id = value;
                }
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Orderid", DbType = "Decimal(20,0)")]
        public System.Nullable<decimal> Orderid
        {
            get
            {
                return this._Orderid;
            }
            set
            {
                if ((this._Orderid != value))
                {
                    this._Orderid = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_goodsid", DbType = "Decimal(20,0)")]
        public System.Nullable<decimal> goodsid
        {
            get
            {
                return this._goodsid;
            }
            set
            {
                if ((this._goodsid != value))
                {
                    this._goodsid = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Qty", DbType = "Decimal(24,10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Price", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                if ((this._Price != value))
                {
                    this._Price = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Total", DbType = "Decimal(24,10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Comment", DbType = "VarChar(256)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                // String != compares contents, not references, so assigning an equal string leaves
                // the field untouched.
                if ((this._Comment != value))
                {
                    this._Comment = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Unitid", DbType = "Int")]
        public System.Nullable<int> Unitid
        {
            get
            {
                return this._Unitid;
            }
            set
            {
                if ((this._Unitid != value))
                {
                    this._Unitid = value;
                }
            }
        }
    }
}
