/*
 * Builds one SQL text for a product stock report and runs it against the SQLite database named by
 * DbName, returning the rows as a DataTable. First it loads the caller's permission values through
 * getUserPower. Then it escapes the text inputs and turns the sort, product, store and user inputs
 * into SQL fragments. Those fragments are spliced into a long sequence of fixed fragments from
 * StringTable, and the result is executed once. Every fragment is looked up by number, so the
 * query's meaning depends on StringTable content and on the order of the Append calls.
 */
using System;
using System.Text;
using System.Data;
using Model;
using DBUtility;
using Support;
using System.Security.Cryptography;

namespace DBUtility.PhoneInterface
{
  /// <summary>
  /// 这是手机端接口数据层
  /// </summary> 
  internal partial class BasicInfoSqliteWriter : ReportPhoneInterface
  {
    #region 
    /// <summary>
    /// 取商品进销存报表
    /// </summary>
    /// <param name="SortID">商品分类ID</param>
    /// <param name="STypeID_">供应商ID</param>
    /// <param name="KTypeID_">仓库ID</param>
    /// <param name="PTypeID_">商品名称</param>
    /// <param name="j">排序参数j=0按照商品编号排序j=1按照商品名称排序</param>
    /// <param name="UserId">持有人ID</param>
    /// <returns></returns>
    public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
    {
      // PNum and KNum are passed by ref together with other members. The branches below test
      // whatever values getUserPower leaves in them, not the values the caller passed.
      getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
      DataTable dt = new DataTable();
      StringBuilder sql = new StringBuilder();
      // Only these three inputs are escaped before splicing. SortID is never spliced: it only
      // selects a fixed fragment. The integer j is concatenated directly.
      string userId = EscapeSql(UserId);
      string pTypeId = EscapeSql(PTypeID_);
      string kTypeId = EscapeSql(KTypeID_);

      // A null SortID skips the block below, so sortFilter stays empty and adds nothing to the
      // query's tail.
      string sortFilter = "";
      if (SortID != null)
      {
        // The value is trimmed before comparison, so surrounding spaces in SortID do not change
        // which fragment is chosen.
        string sort = SortID.ToString().Trim();
        if (sort == StringTable.GetString(12982))
        {
          sortFilter = StringTable.GetString(1256633);
        }
        else if (sort == StringTable.GetString(14008))
        {
          sortFilter = StringTable.GetString(1256718);
        }
        else if (sort == StringTable.GetString(14197))
        {
          sortFilter = StringTable.GetString(1256803);
        }
        else if (sort == StringTable.GetString(889))
        {
          sortFilter = StringTable.GetString(1256894);
        }
        else
        {
          // Any SortID that matches none of the four compared strings falls back to this fifth
          // fragment.
          sortFilter = StringTable.GetString(1284428);
        }
      }

      // Each rightFilter starts empty and is filled by the permission branches below. Those
      // branches do not all set every letter, so any that are left empty add nothing where they
      // are appended.
      string rightFilterA = "";
      string rightFilterB = "";
      string rightFilterC = "";
      string rightFilterD = "";
      string rightFilterE = "";
      string rightFilterF = "";
      string rightFilterG = "";
      string productFilter = "";
      string storeFilter = "";

      // Trim is called directly on PTypeID_ and KTypeID_, so both must be non-null. A value equal
      // to the compared string gets the bare suffix fragment. Any other value has the escaped id
      // placed in front of that same suffix.
      if (PTypeID_.Trim() == StringTable.GetString(28256))
      {
        productFilter = StringTable.GetString(1552352);
      }
      else
      {
        productFilter = pTypeId + StringTable.GetString(1552352);
      }
      if (KTypeID_.Trim() == StringTable.GetString(28256))
      {
        storeFilter = StringTable.GetString(1552352);
      }
      else
      {
        storeFilter = kTypeId + StringTable.GetString(1552352);
      }

      // UserId is compared untrimmed here, unlike SortID. On a match, all seven filters take fixed
      // fragments with no user id inside, and PNum and KNum are ignored.
      if (UserId == StringTable.GetString(38804))
      {
        rightFilterC = StringTable.GetString(1284719);
        rightFilterA = StringTable.GetString(1731901);
        rightFilterB = StringTable.GetString(1731944);
        rightFilterD = StringTable.GetString(1731971);
        rightFilterE = StringTable.GetString(1732000);
        rightFilterF = StringTable.GetString(1732029);
        rightFilterG = StringTable.GetString(1732062);
      }
      else
      {
        // rightFilterC and rightFilterD depend on PNum alone. When PNum matches, the fragments are
        // fixed. Otherwise the escaped user id is wrapped between two fixed pieces.
        if (PNum == StringTable.GetString(12982))
        {
          rightFilterC = StringTable.GetString(1284719);
          rightFilterD = StringTable.GetString(1732099);
        }
        else
        {
          rightFilterD = StringTable.GetString(1732126) + userId + StringTable.GetString(150322);
          rightFilterC = StringTable.GetString(1649505) + userId + StringTable.GetString(1649677);
        }
        // KNum is tested first. If it matches, A, B, E, F and G are fixed regardless of PNum. Only
        // when KNum does not match does PNum choose between the two user-scoped sets below.
        if (KNum == StringTable.GetString(12982))
        {
          rightFilterG = StringTable.GetString(1732062);
          rightFilterE = StringTable.GetString(1732274);
          rightFilterF = StringTable.GetString(1732305);
          rightFilterA = StringTable.GetString(1731901);
          rightFilterB = StringTable.GetString(1731944);
        }
        else if (PNum == StringTable.GetString(12982))
        {
          // In this set, every one of the five filters embeds the escaped user id once.
          rightFilterG = StringTable.GetString(1732336) + userId + StringTable.GetString(150322);
          rightFilterF = StringTable.GetString(1732482) + userId + StringTable.GetString(150322);
          rightFilterE = StringTable.GetString(1732630) + userId + StringTable.GetString(150322);
          rightFilterB = StringTable.GetString(1732782) + userId + StringTable.GetString(1732928);
          rightFilterA = StringTable.GetString(1732945) + userId + StringTable.GetString(150322);
        }
        else
        {
          // Here rightFilterG and rightFilterA embed the escaped user id twice each. rightFilterB
          // matches the previous branch exactly.
          rightFilterG = StringTable.GetString(1733101) + userId + StringTable.GetString(1335565) + userId + StringTable.GetString(150322);
          rightFilterF = StringTable.GetString(1733333) + userId + StringTable.GetString(150322);
          rightFilterE = StringTable.GetString(1733591) + userId + StringTable.GetString(150322);
          rightFilterB = StringTable.GetString(1732782) + userId + StringTable.GetString(1732928);
          rightFilterA = StringTable.GetString(1733843) + userId + StringTable.GetString(1335565) + userId + StringTable.GetString(150322);
        }
      }

      // The query is assembled strictly in order, and each Append continues the text of the one
      // before it. Inserting, removing or reordering any call changes the SQL that is produced.
      sql.Append(StringTable.GetString(1734087));
      sql.Append(StringTable.GetString(1734293));
      sql.Append(StringTable.GetString(1734605));
      sql.Append(StringTable.GetString(1734658));
      sql.Append(StringTable.GetString(1734934));
      sql.Append(StringTable.GetString(1735130));
      sql.Append(StringTable.GetString(1735412));
      sql.Append(StringTable.GetString(1735674));
      sql.Append(StringTable.GetString(1735866));
      sql.Append(StringTable.GetString(1736122));
      sql.Append(StringTable.GetString(1736394));
      // rightFilterC is used at this point only, while rightFilterB and rightFilterD recur in
      // several later sections.
      sql.Append(StringTable.GetString(1305880) + rightFilterC);
      sql.Append(StringTable.GetString(1736425));
      sql.Append(StringTable.GetString(1736452));
      // j is placed into the text as a decimal number, for example 1 becomes "1". It appears again
      // near the end of the query.
      sql.Append(StringTable.GetString(1736778) + j + StringTable.GetString(1736825));
      sql.Append(StringTable.GetString(1737003));
      sql.Append(StringTable.GetString(1737249));
      sql.Append(StringTable.GetString(1737505));
      sql.Append(StringTable.GetString(1291631) + rightFilterA);
      // productFilter and storeFilter are each spliced into several sections. Their surrounding
      // fragments differ from section to section, so each use must be paired with its own
      // neighbours.
      sql.Append(StringTable.GetString(1652007) + productFilter + StringTable.GetString(1737715) + storeFilter + StringTable.GetString(97044));
      sql.Append(StringTable.GetString(1737766) + rightFilterB + StringTable.GetString(45231));
      sql.Append(StringTable.GetString(1737875));
      sql.Append(StringTable.GetString(1737912));
      sql.Append(StringTable.GetString(1737985) + rightFilterD);
      sql.Append(StringTable.GetString(1738094));
      sql.Append(StringTable.GetString(1738215));
      sql.Append(StringTable.GetString(1738276));
      sql.Append(StringTable.GetString(1738448));
      sql.Append(StringTable.GetString(1738618));
      sql.Append(StringTable.GetString(1738858));
      sql.Append(StringTable.GetString(1739080));
      // This section repeats the product and store splice with different fixed pieces around it,
      // followed again by rightFilterB and rightFilterD.
      sql.Append(StringTable.GetString(1739276) + productFilter + StringTable.GetString(1739416) + storeFilter + StringTable.GetString(97044));
      sql.Append(StringTable.GetString(1739469));
      sql.Append(StringTable.GetString(1739619) + rightFilterB);
      sql.Append(StringTable.GetString(1739680));
      sql.Append(StringTable.GetString(1739785));
      sql.Append(StringTable.GetString(1739842) + rightFilterD);
      sql.Append(StringTable.GetString(1739901));
      sql.Append(StringTable.GetString(1740004));
      sql.Append(StringTable.GetString(1740107));
      sql.Append(StringTable.GetString(1740132));
      sql.Append(StringTable.GetString(1740316));
      sql.Append(StringTable.GetString(1740492));
      sql.Append(StringTable.GetString(1740754));
      sql.Append(StringTable.GetString(1740769));
      sql.Append(StringTable.GetString(1740989));
      // This is another repetition of the product, store, B and D pattern, this time closed by a
      // different fragment.
      sql.Append(StringTable.GetString(1741181) + productFilter + StringTable.GetString(1739416) + storeFilter + StringTable.GetString(1741323));
      sql.Append(StringTable.GetString(1741366));
      sql.Append(StringTable.GetString(1741479) + rightFilterB);
      sql.Append(StringTable.GetString(1741538));
      sql.Append(StringTable.GetString(1741577));
      sql.Append(StringTable.GetString(1739785));
      sql.Append(StringTable.GetString(1739842) + rightFilterD);
      sql.Append(StringTable.GetString(1741648));
      sql.Append(StringTable.GetString(1647746));
      sql.Append(StringTable.GetString(1741850));
      sql.Append(StringTable.GetString(1742080));
      sql.Append(StringTable.GetString(1742262));
      // rightFilterE is spliced here only, in a section where the store filter comes before the
      // product filter.
      sql.Append(StringTable.GetString(1742416) + rightFilterE);
      sql.Append(StringTable.GetString(1742437) + storeFilter + StringTable.GetString(1178186));
      sql.Append(StringTable.GetString(1742589) + productFilter + StringTable.GetString(1742636));
      sql.Append(StringTable.GetString(1742713) + rightFilterB);
      sql.Append(StringTable.GetString(1742772));
      sql.Append(StringTable.GetString(1742883));
      sql.Append(StringTable.GetString(1739842) + rightFilterD);
      sql.Append(StringTable.GetString(1742944));
      sql.Append(StringTable.GetString(1743057));
      // rightFilterF is spliced here only, with the store and product filters following it in a
      // single Append.
      sql.Append(StringTable.GetString(1743285) + rightFilterF);
      sql.Append(StringTable.GetString(1743308) + storeFilter + StringTable.GetString(1743419) + productFilter + StringTable.GetString(1178186));
      sql.Append(StringTable.GetString(1743468));
      sql.Append(StringTable.GetString(1743527) + rightFilterB);
      sql.Append(StringTable.GetString(1743588));
      sql.Append(StringTable.GetString(1743701));
      sql.Append(StringTable.GetString(1743760) + rightFilterD);
      sql.Append(StringTable.GetString(1743817));
      sql.Append(StringTable.GetString(1743932));
      sql.Append(StringTable.GetString(1744007));
      sql.Append(StringTable.GetString(1744171));
      sql.Append(StringTable.GetString(1744250));
      sql.Append(StringTable.GetString(1744602));
      sql.Append(StringTable.GetString(1744705));
      sql.Append(StringTable.GetString(1745075));
      // rightFilterG is spliced here only, with the same store-then-product layout as the
      // rightFilterF section.
      sql.Append(StringTable.GetString(1745207) + rightFilterG);
      sql.Append(StringTable.GetString(1745236) + storeFilter + StringTable.GetString(1743419) + productFilter + StringTable.GetString(1178186));
      sql.Append(StringTable.GetString(1745349));
      sql.Append(StringTable.GetString(1745412) + rightFilterB);
      sql.Append(StringTable.GetString(1745473));
      sql.Append(StringTable.GetString(1743760) + rightFilterD);
      sql.Append(StringTable.GetString(1745631));
      sql.Append(StringTable.GetString(1745742));
      // This is the second place j is concatenated, so both uses receive the same number.
      sql.Append(StringTable.GetString(1745835) + j + StringTable.GetString(1745892));
      // The escaped product id is spliced twice here. sortFilter, which may be empty, is the last
      // text of the query.
      sql.Append(StringTable.GetString(1745963) + pTypeId + StringTable.GetString(1627889) + pTypeId + StringTable.GetString(1746000) + sortFilter);

      // A new SQLiteHelper is created for DbName on each call and receives the full SQL together
      // with the empty table made at the start.
      return new SQLiteHelper(DbName).ExecuteDataTable(sql.ToString(), dt);
    }
    #endregion
  }
}
