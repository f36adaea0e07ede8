/*
 * Maps rows of the dbo.RetailCombinationBill table to objects for LINQ to SQL through attribute
 * mapping. Each public property is tied to a column, and its Storage setting names the private
 * field that LINQ to SQL fills directly when it materializes a row, so loading a row bypasses the
 * setters. The class holds no logic beyond get/set pairs: callers set values, attach the object to
 * a DataContext and submit it, and the context reads the fields back when it writes. Nothing here
 * raises change notifications, so the equality test in each setter only skips a redundant write.
 * No column sets Name, so each column name is taken from its property name, and renaming a
 * property changes the column it maps to.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA
{
  /// <summary>
  /// The table name is schema-qualified; the class carries no connection or context of its own and
  /// only becomes a query or insert target through a DataContext.
  /// </summary>
  [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RetailCombinationBill")]
  public class RetailCombinationBill
  {
    /// <summary>
    /// Each private field is the Storage target named in a ColumnAttribute below, and the match is
    /// by string, so renaming a field without changing its Storage value breaks that column's
    /// mapping. Field types follow the column definitions: NOT NULL columns use plain int or
    /// decimal, nullable ones use Nullable&lt;T&gt;, and VarChar columns use string.
    /// </summary>
    private decimal _BillNumberId;

    private int _ID;

    private string _PtypeId;

    private decimal _Qty;

    /// <summary>
    /// This is the first of many Nullable&lt;decimal&gt; fields; a new instance leaves them null,
    /// which is written as SQL NULL on insert and is kept distinct from 0.
    /// </summary>
    private System.Nullable<decimal> _SalePrice;

    private System.Nullable<decimal> _discount;

    private System.Nullable<decimal> _DiscountPrice;

    private System.Nullable<decimal> _total;

    private System.Nullable<System.DateTime> _OutFactoryDate;

    private System.Nullable<decimal> _TaxPrice;

    private System.Nullable<decimal> _TaxTotal;

    /// <summary>
    /// A plain int backs an Int NOT NULL column, so a row built in code and never assigned here is
    /// inserted with 0 rather than failing.
    /// </summary>
    private int _IsUnit2;

    private System.Nullable<decimal> _BackQTY;

    private System.Nullable<decimal> _SaleTotal;

    private System.Nullable<decimal> _Tax;

    private string _Stypeid;

    private System.Nullable<decimal> _TaxMoney;

    private System.Nullable<decimal> _NSalePrice;

    private System.Nullable<decimal> _NSaleTotal;

    private System.Nullable<decimal> _NDiscountPrice;

    private System.Nullable<decimal> _NTotal;

    private System.Nullable<decimal> _NTaxPrice;

    private System.Nullable<decimal> _NTaxTotal;

    private System.Nullable<decimal> _NTaxMoney;

    private System.Nullable<int> _UnitID;

    private System.Nullable<int> _NUnitID;

    private System.Nullable<decimal> _NQty;

    private System.Nullable<decimal> _UnitRate;

    private string _NUnitMsg;

    private System.Nullable<int> _MUnitID;

    private System.Nullable<decimal> _MQty;

    private System.Nullable<decimal> _MUnitRate;

    private string _MUnitMsg;

    private System.Nullable<decimal> _MSalePrice;

    private System.Nullable<decimal> _MDiscountPrice;

    private System.Nullable<decimal> _MTaxPrice;

    private System.Nullable<decimal> _CurMSalePrice;

    private System.Nullable<decimal> _CurMDiscountPrice;

    private System.Nullable<decimal> _CurMTaxPrice;

    private System.Nullable<int> _CargoID;

    /// <summary>
    /// long matches the BigInt column; an int could not hold values above 2,147,483,647.
    /// </summary>
    private System.Nullable<long> _ItemID;

    private System.Nullable<int> _IsCombined;

    private System.Nullable<decimal> _InvoiceQty;

    private System.Nullable<decimal> _InvoiceMoney;

    private System.Nullable<decimal> _NInvoiceMoney;

    /// <summary>
    /// The int fields from here to _PromoType all back Int NOT NULL columns and start at 0, so an
    /// unset value is sent as 0.
    /// </summary>
    private int _IsGift;

    private int _PosId;

    private System.Nullable<int> _BeforePromoID;

    private int _PriceDetailId;

    private int _PriceRuleId;

    /// <summary>
    /// Starts null on a new instance even though its column rejects NULL, so it must be assigned
    /// before the row is inserted.
    /// </summary>
    private string _PriceSource;

    private int _PriceStyle;

    private int _PromoType;

    private string _ETypeID;

    private string _pindexid;

    private string _comment;

    /// <summary>
    /// Leaves every field at its default: null for strings and Nullable&lt;T&gt;, 0 for int and
    /// decimal, so the object holds no valid row until the caller fills it.
    /// </summary>
    public RetailCombinationBill()
    {
    }

    /// <summary>
    /// Decimal(10,0) has scale 0, so the column holds whole numbers up to 9,999,999,999, while the
    /// C# decimal accepts fractions such as 12.5 that the column has no digits for. It is not the
    /// key, so the mapping lets several rows share one value.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(10,0) NOT NULL", Storage="_BillNumberId")]
    public decimal BillNumberId
    {
      get
      {
        return this._BillNumberId;
      }
      set
      {
        // decimal != compares numeric value, so assigning 1.00m over 1.0m counts as equal and is
        // skipped, leaving the old scale in the field.
        if ((this._BillNumberId != value))
        {
          this._BillNumberId = value;
        }
      }
    }

    /// <summary>
    /// The database assigns this identity value on insert, and AutoSync.OnInsert reads it back into
    /// _ID after every insert. Any value set before SubmitChanges is overwritten, so it
    /// must not be used as a key until the row has been submitted.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(IsPrimaryKey=true, IsDbGenerated=true, DbType="Int NOT NULL IDENTITY", AutoSync=AutoSync.OnInsert, Storage="_ID")]
    public int ID
    {
      get
      {
        return this._ID;
      }
      set
      {
        if ((this._ID != value))
        {
          this._ID = value;
        }
      }
    }

    /// <summary>
    /// VarChar(50) is a non-Unicode column of at most 50 characters; it allows NULL, and the setter
    /// checks neither length nor content.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_PtypeId")]
    public string PtypeId
    {
      get
      {
        return this._PtypeId;
      }
      set
      {
        // String != compares contents, not references, so an equal string built elsewhere is
        // skipped; null equals null, but null and an empty string differ, so switching between
        // them is stored.
        if ((this._PtypeId != value))
        {
          this._PtypeId = value;
        }
      }
    }

    /// <summary>
    /// Decimal(24,10) keeps 10 digits after the point and 14 before it, so the largest value is
    /// 99,999,999,999,999.9999999999; the column is NOT NULL, so a new instance sends 0.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10) NOT NULL", Storage="_Qty")]
    public decimal Qty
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

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SalePrice")]
    public System.Nullable<decimal> SalePrice
    {
      get
      {
        return this._SalePrice;
      }
      set
      {
        // object.Equals boxes both nullables: two nulls compare equal, while null against 0 does
        // not, so clearing a value to null or setting one from null is always stored.
        if ((object.Equals(this._SalePrice, value) == false))
        {
          this._SalePrice = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_discount")]
    public System.Nullable<decimal> discount
    {
      get
      {
        return this._discount;
      }
      set
      {
        // Same nullable comparison as SalePrice; a discount of null and a discount of 0 remain
        // different values and reach the column differently.
        if ((object.Equals(this._discount, value) == false))
        {
          this._discount = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_DiscountPrice")]
    public System.Nullable<decimal> DiscountPrice
    {
      get
      {
        return this._DiscountPrice;
      }
      set
      {
        if ((object.Equals(this._DiscountPrice, value) == false))
        {
          this._DiscountPrice = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_total")]
    public System.Nullable<decimal> total
    {
      get
      {
        return this._total;
      }
      set
      {
        if ((object.Equals(this._total, value) == false))
        {
          this._total = value;
        }
      }
    }

    /// <summary>
    /// Only a getter exists and nothing in the class assigns _OutFactoryDate, so the value arrives
    /// only when LINQ to SQL writes the Storage field while reading a row; objects built in code
    /// keep null here.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="DateTime", Storage="_OutFactoryDate")]
    public System.Nullable<System.DateTime> OutFactoryDate
    {
      get
      {
        return this._OutFactoryDate;
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxPrice")]
    public System.Nullable<decimal> TaxPrice
    {
      get
      {
        return this._TaxPrice;
      }
      set
      {
        if ((object.Equals(this._TaxPrice, value) == false))
        {
          this._TaxPrice = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_TaxTotal")]
    public System.Nullable<decimal> TaxTotal
    {
      get
      {
        return this._TaxTotal;
      }
      set
      {
        if ((object.Equals(this._TaxTotal, value) == false))
        {
          this._TaxTotal = value;
        }
      }
    }

    /// <summary>
    /// The column is Int NOT NULL and the setter accepts any int, so no range is enforced on this
    /// flag-like value.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_IsUnit2")]
    public int IsUnit2
    {
      get
      {
        return this._IsUnit2;
      }
      set
      {
        if ((this._IsUnit2 != value))
        {
          this._IsUnit2 = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_BackQTY")]
    public System.Nullable<decimal> BackQTY
    {
      get
      {
        return this._BackQTY;
      }
      set
      {
        if ((object.Equals(this._BackQTY, value) == false))
        {
          this._BackQTY = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(24,10)", Storage="_SaleTotal")]
    public System.Nullable<decimal> SaleTotal
    {
      get
      {
        return this._SaleTotal;
      }
      set
      {
        if ((object.Equals(this._SaleTotal, value) == false))
        {
          this._SaleTotal = value;
        }
      }
    }

    /// <summary>
    /// Decimal(5,2) is much narrower than the price columns: two decimals and at most 999.99, so a
    /// value such as 1000 or 12.345 does not fit as given.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(5,2)", Storage="_Tax")]
    public System.Nullable<decimal> Tax
    {
      get
      {
        return this._Tax;
      }
      set
      {
        if ((object.Equals(this._Tax, value) == false))
        {
          this._Tax = value;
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

    /// <summary>
    /// From here the money columns switch to Decimal(22,10), which allows only 12 digits before the
    /// point, up to 999,999,999,999.9999999999; a value that fits a Decimal(24,10) column above,
    /// such as 5,000,000,000,000, can overflow these.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_TaxMoney")]
    public System.Nullable<decimal> TaxMoney
    {
      get
      {
        return this._TaxMoney;
      }
      set
      {
        if ((object.Equals(this._TaxMoney, value) == false))
        {
          this._TaxMoney = value;
        }
      }
    }

    /// <summary>
    /// Same Decimal(22,10) range and nullable handling as TaxMoney; every N-prefixed decimal column
    /// down to NTaxMoney shares this definition.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_NSalePrice")]
    public System.Nullable<decimal> NSalePrice
    {
      get
      {
        return this._NSalePrice;
      }
      set
      {
        if ((object.Equals(this._NSalePrice, value) == false))
        {
          this._NSalePrice = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_NSaleTotal")]
    public System.Nullable<decimal> NSaleTotal
    {
      get
      {
        return this._NSaleTotal;
      }
      set
      {
        if ((object.Equals(this._NSaleTotal, value) == false))
        {
          this._NSaleTotal = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_NDiscountPrice")]
    public System.Nullable<decimal> NDiscountPrice
    {
      get
      {
        return this._NDiscountPrice;
      }
      set
      {
        if ((object.Equals(this._NDiscountPrice, value) == false))
        {
          this._NDiscountPrice = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_NTotal")]
    public System.Nullable<decimal> NTotal
    {
      get
      {
        return this._NTotal;
      }
      set
      {
        if ((object.Equals(this._NTotal, value) == false))
        {
          this._NTotal = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_NTaxPrice")]
    public System.Nullable<decimal> NTaxPrice
    {
      get
      {
        return this._NTaxPrice;
      }
      set
      {
        if ((object.Equals(this._NTaxPrice, value) == false))
        {
          this._NTaxPrice = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_NTaxTotal")]
    public System.Nullable<decimal> NTaxTotal
    {
      get
      {
        return this._NTaxTotal;
      }
      set
      {
        if ((object.Equals(this._NTaxTotal, value) == false))
        {
          this._NTaxTotal = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_NTaxMoney")]
    public System.Nullable<decimal> NTaxMoney
    {
      get
      {
        return this._NTaxMoney;
      }
      set
      {
        if ((object.Equals(this._NTaxMoney, value) == false))
        {
          this._NTaxMoney = value;
        }
      }
    }

    /// <summary>
    /// A nullable Int column; null and 0 compare unequal in the setter, so both are kept apart and
    /// stored as given.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_UnitID")]
    public System.Nullable<int> UnitID
    {
      get
      {
        return this._UnitID;
      }
      set
      {
        if ((object.Equals(this._UnitID, value) == false))
        {
          this._UnitID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_NUnitID")]
    public System.Nullable<int> NUnitID
    {
      get
      {
        return this._NUnitID;
      }
      set
      {
        if ((object.Equals(this._NUnitID, value) == false))
        {
          this._NUnitID = value;
        }
      }
    }

    /// <summary>
    /// Decimal(22,10) like the N-prefixed prices, two integer digits narrower than Qty, which is
    /// Decimal(24,10).
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_NQty")]
    public System.Nullable<decimal> NQty
    {
      get
      {
        return this._NQty;
      }
      set
      {
        if ((object.Equals(this._NQty, value) == false))
        {
          this._NQty = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_UnitRate")]
    public System.Nullable<decimal> UnitRate
    {
      get
      {
        return this._UnitRate;
      }
      set
      {
        if ((object.Equals(this._UnitRate, value) == false))
        {
          this._UnitRate = value;
        }
      }
    }

    /// <summary>
    /// VarChar(50) text, nullable, with no length check in the setter; MUnitMsg below has the same
    /// definition.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_NUnitMsg")]
    public string NUnitMsg
    {
      get
      {
        return this._NUnitMsg;
      }
      set
      {
        if ((this._NUnitMsg != value))
        {
          this._NUnitMsg = value;
        }
      }
    }

    /// <summary>
    /// The M-prefixed columns from here to MTaxPrice mirror the N-prefixed group: a nullable Int id
    /// followed by Decimal(22,10) values.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_MUnitID")]
    public System.Nullable<int> MUnitID
    {
      get
      {
        return this._MUnitID;
      }
      set
      {
        if ((object.Equals(this._MUnitID, value) == false))
        {
          this._MUnitID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_MQty")]
    public System.Nullable<decimal> MQty
    {
      get
      {
        return this._MQty;
      }
      set
      {
        if ((object.Equals(this._MQty, value) == false))
        {
          this._MQty = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_MUnitRate")]
    public System.Nullable<decimal> MUnitRate
    {
      get
      {
        return this._MUnitRate;
      }
      set
      {
        if ((object.Equals(this._MUnitRate, value) == false))
        {
          this._MUnitRate = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(50)", Storage="_MUnitMsg")]
    public string MUnitMsg
    {
      get
      {
        return this._MUnitMsg;
      }
      set
      {
        if ((this._MUnitMsg != value))
        {
          this._MUnitMsg = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_MSalePrice")]
    public System.Nullable<decimal> MSalePrice
    {
      get
      {
        return this._MSalePrice;
      }
      set
      {
        if ((object.Equals(this._MSalePrice, value) == false))
        {
          this._MSalePrice = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_MDiscountPrice")]
    public System.Nullable<decimal> MDiscountPrice
    {
      get
      {
        return this._MDiscountPrice;
      }
      set
      {
        if ((object.Equals(this._MDiscountPrice, value) == false))
        {
          this._MDiscountPrice = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_MTaxPrice")]
    public System.Nullable<decimal> MTaxPrice
    {
      get
      {
        return this._MTaxPrice;
      }
      set
      {
        if ((object.Equals(this._MTaxPrice, value) == false))
        {
          this._MTaxPrice = value;
        }
      }
    }

    /// <summary>
    /// The CurM-prefixed prices share the Decimal(22,10) range of the M-prefixed ones; the class
    /// keeps them as separate columns and never copies between them.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_CurMSalePrice")]
    public System.Nullable<decimal> CurMSalePrice
    {
      get
      {
        return this._CurMSalePrice;
      }
      set
      {
        if ((object.Equals(this._CurMSalePrice, value) == false))
        {
          this._CurMSalePrice = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_CurMDiscountPrice")]
    public System.Nullable<decimal> CurMDiscountPrice
    {
      get
      {
        return this._CurMDiscountPrice;
      }
      set
      {
        if ((object.Equals(this._CurMDiscountPrice, value) == false))
        {
          this._CurMDiscountPrice = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_CurMTaxPrice")]
    public System.Nullable<decimal> CurMTaxPrice
    {
      get
      {
        return this._CurMTaxPrice;
      }
      set
      {
        if ((object.Equals(this._CurMTaxPrice, value) == false))
        {
          this._CurMTaxPrice = value;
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
        if ((object.Equals(this._CargoID, value) == false))
        {
          this._CargoID = value;
        }
      }
    }

    /// <summary>
    /// Nullable&lt;long&gt; lets the BigInt column be NULL as well as hold full 64-bit values.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="BigInt", Storage="_ItemID")]
    public System.Nullable<long> ItemID
    {
      get
      {
        return this._ItemID;
      }
      set
      {
        if ((object.Equals(this._ItemID, value) == false))
        {
          this._ItemID = value;
        }
      }
    }

    /// <summary>
    /// Nullable int, unlike the NOT NULL flag columns such as IsGift, so an unset value here is
    /// stored as NULL rather than 0.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_IsCombined")]
    public System.Nullable<int> IsCombined
    {
      get
      {
        return this._IsCombined;
      }
      set
      {
        if ((object.Equals(this._IsCombined, value) == false))
        {
          this._IsCombined = value;
        }
      }
    }

    /// <summary>
    /// Decimal(18,4) keeps only four decimals and 14 integer digits, so a quantity of 1.23456
    /// carries one more fractional digit than the column stores.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(18,4)", Storage="_InvoiceQty")]
    public System.Nullable<decimal> InvoiceQty
    {
      get
      {
        return this._InvoiceQty;
      }
      set
      {
        if ((object.Equals(this._InvoiceQty, value) == false))
        {
          this._InvoiceQty = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_InvoiceMoney")]
    public System.Nullable<decimal> InvoiceMoney
    {
      get
      {
        return this._InvoiceMoney;
      }
      set
      {
        if ((object.Equals(this._InvoiceMoney, value) == false))
        {
          this._InvoiceMoney = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Decimal(22,10)", Storage="_NInvoiceMoney")]
    public System.Nullable<decimal> NInvoiceMoney
    {
      get
      {
        return this._NInvoiceMoney;
      }
      set
      {
        if ((object.Equals(this._NInvoiceMoney, value) == false))
        {
          this._NInvoiceMoney = value;
        }
      }
    }

    /// <summary>
    /// Int NOT NULL with a default of 0 on new objects, so an unset value is inserted as 0.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_IsGift")]
    public int IsGift
    {
      get
      {
        return this._IsGift;
      }
      set
      {
        if ((this._IsGift != value))
        {
          this._IsGift = value;
        }
      }
    }

    /// <summary>
    /// Int NOT NULL; left unset it is inserted as 0, with no check that it names any existing
    /// record.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_PosId")]
    public int PosId
    {
      get
      {
        return this._PosId;
      }
      set
      {
        if ((this._PosId != value))
        {
          this._PosId = value;
        }
      }
    }

    /// <summary>
    /// Nullable Int, so a missing value is stored as NULL, unlike the NOT NULL int columns on
    /// either side of it.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int", Storage="_BeforePromoID")]
    public System.Nullable<int> BeforePromoID
    {
      get
      {
        return this._BeforePromoID;
      }
      set
      {
        if ((object.Equals(this._BeforePromoID, value) == false))
        {
          this._BeforePromoID = value;
        }
      }
    }

    /// <summary>
    /// The next four int properties map Int NOT NULL columns and default to 0 on new objects.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_PriceDetailId")]
    public int PriceDetailId
    {
      get
      {
        return this._PriceDetailId;
      }
      set
      {
        if ((this._PriceDetailId != value))
        {
          this._PriceDetailId = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_PriceRuleId")]
    public int PriceRuleId
    {
      get
      {
        return this._PriceRuleId;
      }
      set
      {
        if ((this._PriceRuleId != value))
        {
          this._PriceRuleId = value;
        }
      }
    }

    /// <summary>
    /// CanBeNull=false agrees with the NOT NULL column, and the field starts null, so an object
    /// whose PriceSource is never set cannot be inserted; the column holds at most 500 characters.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(500) NOT NULL", Storage="_PriceSource", CanBeNull=false)]
    public string PriceSource
    {
      get
      {
        return this._PriceSource;
      }
      set
      {
        if ((this._PriceSource != value))
        {
          this._PriceSource = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_PriceStyle")]
    public int PriceStyle
    {
      get
      {
        return this._PriceStyle;
      }
      set
      {
        if ((this._PriceStyle != value))
        {
          this._PriceStyle = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="Int NOT NULL", Storage="_PromoType")]
    public int PromoType
    {
      get
      {
        return this._PromoType;
      }
      set
      {
        if ((this._PromoType != value))
        {
          this._PromoType = value;
        }
      }
    }

    /// <summary>
    /// VarChar(200), nullable, and wider than the 50-character id columns such as PtypeId and
    /// Stypeid.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(200)", Storage="_ETypeID")]
    public string ETypeID
    {
      get
      {
        return this._ETypeID;
      }
      set
      {
        if ((this._ETypeID != value))
        {
          this._ETypeID = value;
        }
      }
    }

    /// <summary>
    /// VarChar(300), nullable, and the widest of the id-like string columns apart from PriceSource.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(300)", Storage="_pindexid")]
    public string pindexid
    {
      get
      {
        return this._pindexid;
      }
      set
      {
        if ((this._pindexid != value))
        {
          this._pindexid = value;
        }
      }
    }

    /// <summary>
    /// VarChar(255), nullable; like every string setter here it stores any length, so the column
    /// limit is met only when the row is written.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(DbType="VarChar(255)", Storage="_comment")]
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
          this._comment = value;
        }
      }
    }
  }
}
