/*
 * Builds and runs the stock report query for a handheld terminal, returning the result as a
 * DataTable. GetStockReport first loads the user's permission values through getUserPower, escapes
 * the incoming strings, then turns the sort code, material-category list, warehouse list and user
 * filter into SQL fragments. These fragments go into a four-part UNION ALL over v_tds_stock, with
 * v_tds_preorder deciding which branch each stock row falls into. The statement is run through the
 * helper for the named database.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手持終端的數據
    /// </summary>
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// 庫存報表
        /// </summary>
        /// <param name="DbName">數據庫名</param>
        /// <param name="SortID">排序號(1:庫存數,2:良品數,3:不良品數,4:code庫存數,5:pqc庫存數,6:分揀庫存數)</param>
        /// <param name="KTypeID_">物料類別號串</param>
        /// <param name="PTypeID_">料庫類型串</param>
        /// <param name="STypeID_">倉庫類型串</param>
        /// <param name="j">排序關係(0:正序,非0:倒敘)</param>
        /// <param name="UserId">用戶ID</param>
        /// <param name="NotZreo">過濾0數量標志(0:帶0,1:過濾)</param>
        /// <returns>數據表</returns>
        /// <remarks>庫存報表sql</remarks>
        public override System.Data.DataTable GetStockReport(string DbName,string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j,string UserId,int NotZreo)
        {
            // Must run first, because it fills the PNum and KNum fields by ref, and the user
            // filter built below reads them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // Quotes are doubled before any value is pasted into a quoted SQL literal. PTypeID_ is
            // used directly later, so it needs escaping here too.
            KTypeID_ = EscapeSqlValue(KTypeID_);
            PTypeID_ = EscapeSqlValue(PTypeID_);
            STypeID_ = EscapeSqlValue(STypeID_);
            UserId = EscapeSqlValue(UserId);

            DataTable dt = new DataTable();


            StringBuilder str = new StringBuilder();
            // A null SortID leaves asc empty, so the final statement has no ORDER BY.
            string asc = "";
            if (SortID != null)
            {
                // Each code is compared as text with the integer value of a
                // HandheldPhoneStockReport member, after trimming. For example " 2 " matches if
                // InStockGood is 2.
                if (SortID.Trim() == ((int)HandheldPhoneStockReport.InStockNum).ToString())
                {
                    asc = "  order by QtyKU";//正序//按數量僅有庫存的
                }
                else if (SortID.Trim() == ((int)HandheldPhoneStockReport.InStockGood).ToString())
                {
                    asc = "  order by QtyCG";//正序//按數量良品數
                }
                else if (SortID.Trim() == ((int)HandheldPhoneStockReport.InStockNotGood).ToString())
                {
                    asc = "  order by QtyBL";//正序//按數量不良品數
                }
                else if (SortID.Trim() == ((int)HandheldPhoneStockReport.InStockReCheck).ToString())
                {
                    asc = "  order by QtyJY";//正序//按數量檢驗庫存數
                }
                else if (SortID.Trim() == ((int)HandheldPhoneStockReport.InStockFcc).ToString())
                {
                    asc = "  order by QtyLW";//正序//按數量留位庫存數
                }
                else if (SortID.Trim() == ((int)HandheldPhoneStockReport.InStockFQtyKU).ToString())
                {
                    asc = "  order by FQtyKU";//正序//按數量分揀庫存數
                }
                else
                {
                    // Any unmatched code falls back to part name, then to a key built from the
                    // category, warehouse and batch, with an empty batch shown as '空'.
                    asc = "  order by cpartname, kccode+space(50)+cwhname+space(50)+(case isnull(cbatch,'') when '' then '空' else cbatch end),ccode ";//正序
                }

            }
            string KTypeID = "";
            string STypeID = "";
            // When DBString.IsNull reports true, the raw value is quoted as a single literal.
            // Otherwise it is split on ';'.
            if (DBString.IsNull(KTypeID_))
            {
                KTypeID = "'" + KTypeID_ + "'";
            }
            else
            {
                string Aheader = KTypeID_;
                char[] splitCMA = new char[1] { ';' };
                string[] head = Aheader.Split(splitCMA);
                if (head.Length == 1)
                {
                    KTypeID = "'" + KTypeID_ + "'";
                }
                else
                {
                    // Joins the parts into an IN list. "A;B;C" becomes " 'A', 'B', 'C' ", and a
                    // trailing ';' adds an empty literal ''.
                    for (int i = 0; i < head.Length; i++)
                    {
                        if (i == 0)
                        {
                            KTypeID = KTypeID + " '" + head[i] + "',";
                        }
                        else if (i == head.Length - 1)
                        {
                            KTypeID = KTypeID + " '" + head[i] + "' ";
                        }
                        else
                        {
                            KTypeID = KTypeID + " '" + head[i] + "',";
                        }
                    }
                }
            }
            // Builds the warehouse list the same way as the category list. It ends up inside
            // cwhname in (...).
            if (DBString.IsNull(STypeID_))
            {
                STypeID = "'" + STypeID_ + "'";
            }
            else
            {
                string Aheader = STypeID_;
                char[] splitCMA = new char[1] { ';' };
                string[] head = Aheader.Split(splitCMA);
                if (head.Length == 1)
                {
                    STypeID = " '" + STypeID_ + "'";
                }
                else
                {
                    for (int i = 0; i < head.Length; i++)
                    {
                        if (i == 0)
                        {
                            STypeID = STypeID + " '" + head[i] + "',";
                        }
                        else if (i == head.Length - 1)
                        {
                            STypeID = STypeID + " '" + head[i] + "' ";
                        }
                        else
                        {
                            STypeID = STypeID + " '" + head[i] + "',";
                        }
                    }
                }
            }
            // In the SQL, j appears only inside "j >= 0" conditions. Setting it to 1 makes those
            // conditions true, while a negative j makes the second branch and the third branch
            // return no rows.
            if (DBString.IsNull(PTypeID_))
            {
                j = 1;
            }
            string B = "";
            string A = "";
            // B becomes the quoted cpsn value for the second branch. A ends with a comma because
            // it is placed in front of KTypeID inside one IN list, for example 'K1', 'X', 'Y'.
            if (DBString.IsNull(UserId))
            {
                B = "'" + PNum + "'";
                A = "'" + KNum + "',";
            }
            else
            {
                if (DBString.IsNull(PNum))
                {
                    B = "'" + PNum + "'";
                }
                else
                {
                    B = "'" + UserId + "'";
                }

                if (DBString.IsNull(KNum))
                {
                    A = "'" + KNum + "',";
                }
                else
                {
                    A = "'" + UserId + "',";
                }
            }
            // First branch: stock rows whose cpsn has a preorder with nonzero QtySales. Only this
            // branch keeps the view's real QtyBL1xQty1, QtyBLK2xQty2, QtyFCC1xQty1 and
            // QtyFCCK2xQty2 values. Every other branch fills these with 0, so all branches keep
            // the same column layout.
            str.Append(" select *,");
            str.Append("  0 as EOQ1ATP,(select cdefine16 from bas_part where bas_part.cpsn = v_tds_stock.cpsn) as cdefine16,0 as QtyPO,0 as QtyOW,0 as QtyWT,0 as QtyWomDate, ");
            str.Append("  QtyBL1xQty1,QtyBLK2xQty2,QtyFCC1xQty1,QtyFCCK2xQty2 from v_tds_stock where exists  ");
            str.Append(" ( select * from v_tds_preorder where v_tds_preorder.cpsn=v_tds_stock.cpsn and v_tds_preorder.QtySales<>0) ");
            str.Append(" union all ");
            str.Append(" select *, ");
            str.Append(" 0 as EOQ1ATP,(select cdefine16 from bas_part where bas_part.cpsn = v_tds_stock.cpsn) as cdefine16,0 as QtyPO,0 as QtyOW,0 as QtyWT,0 as QtyWomDate,0 as QtyBL1xQty1,  ");
            str.Append(" 0 as QtyBLK2xQty2,0 as QtyFCC1xQty1, 0 as QtyFCCK2xQty2	");
            // Second branch: rows with no preorder whose cpsn is in B, but that do have a
            // nonzero-sales preorder of the requested PTypeID_.
            str.Append(" from v_tds_stock where not exists ");
            str.Append(" ( select * from v_tds_preorder where v_tds_preorder.cpsn=v_tds_stock.cpsn and v_tds_preorder.cpsn in (" + B + ")) ");
            str.Append(string.Concat(new object[] { " and exists (select * from (select cpsn from v_tds_preorder where v_tds_preorder.QtySales<>0 and v_tds_preorder.ptypeid in ('", PTypeID_, "') and ", j, " >= 0) v_tds_preorder where v_tds_preorder.cpsn=v_tds_stock.cpsn) " }));
            str.Append(" union all ");
            // Third branch: rows whose category is in the user value plus KTypeID and whose
            // warehouse is in STypeID, with the requested PTypeID_. It takes only rows that have
            // no preorder of that type and no preorder with nonzero sales at all.
            str.Append(string.Concat(new string[] { " select *, 0 as EOQ1ATP, (select cdefine16 from bas_part where bas_part.cpsn = v_tds_stock.cpsn) as cdefine16,0 as QtyPO,0 as QtyOW,0 as QtyWT,0 as QtyWomDate,0 as QtyBL1xQty1, 0 as QtyBLK2xQty2,0 as QtyFCC1xQty1, 0 as QtyFCCK2xQty2 from v_tds_stock where v_tds_stock.kccode in (", A, KTypeID, ") and v_tds_stock.cwhname in (", STypeID }));
            str.Append(string.Concat(new object[] { ") and v_tds_stock.ptypeid in ('", PTypeID_, "') and ", j, " >= 0 and not exists (select * from v_tds_preorder where v_tds_preorder.cpsn=v_tds_stock.cpsn and v_tds_preorder.ptypeid in ('", PTypeID_, "') and ", j, " >= 0) " }));
            str.Append(" and not exists (select * from (select cpsn from v_tds_preorder where v_tds_preorder.QtySales<>0) v_tds_preorder where v_tds_preorder.cpsn=v_tds_stock.cpsn) ");
            str.Append(" union all ");
            str.Append(" select *, ");
            str.Append(" 0 as EOQ1ATP, (select cdefine16 from bas_part where bas_part.cpsn = v_tds_stock.cpsn) as cdefine16,0 as QtyPO,0 as QtyOW,0 as QtyWT,0 as QtyWomDate,0 as QtyBL1xQty1,   ");
            str.Append(" 0 as QtyBLK2xQty2,0 as QtyFCC1xQty1, 0 as QtyFCCK2xQty2 	");
            // Fourth branch: every row of the requested PTypeID_ with no preorder of that type.
            // UNION ALL keeps duplicates, so a row meeting both the third and fourth conditions is
            // returned twice. The trailing asc orders the whole union.
            str.Append(string.Concat(new string[] { " from v_tds_stock where v_tds_stock.ptypeid in ('", PTypeID_, "') and not exists (select * from v_tds_preorder where v_tds_preorder.cpsn=v_tds_stock.cpsn and v_tds_preorder.ptypeid in ('", PTypeID_, "')) ", asc }));

            // Runs the assembled text through the helper for DbName, using the empty dt as the
            // target table.
            return DBSqlHelperFactory.GetDBSqlHelper(DbName).GetTable(str.ToString(), dt);
        }

        /// <summary>
        /// Returns null for null. Otherwise it doubles each single quote, so "a'b" becomes "a''b"
        /// and stays inside its literal.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
