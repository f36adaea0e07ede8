/*
 * Builds a stock-movement report query for a database by joining fixed SQL parts, the escaped
 * product and warehouse ids, and a list of bill types picked from SortID. The query then runs
 * against that database's connection, and the rows come back in a new table. User permission
 * values are loaded before the query is built.
 */
using System;
using System.Data;
using System.Web;
using System.Text;
using System.Web.Security;
using System.Security.Cryptography;
using System.Web.Configuration;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 移动端3.5.1库存变动查询接口
    /// </summary>
    public partial class DraviDexV40 : BasePhoneInterface
    {
        public override DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_,
            string KNum, string LoginID, string CargoID)
        {
            // Runs first so the permission values, including KNum, are filled by reference before
            // anything else uses them.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            #region 条件
            //SortID            1-采购入库 2-采购退货 3-销售出库 4-采购拒收 5-销售退货 6-拆装单 7-调拔单
            StringBuilder StrSql = new StringBuilder();
            // Stays empty when SortID is null, is "4", or matches no branch, so nothing is
            // appended after the sort-filter part.
            string SortIDstr = "";
            if (SortID != null)
            {
                // Trim lets " 3 " match "3", which gives the set (37,38,39,40,41,42).
                if (SortID.ToString().Trim() == "1")
                    SortIDstr = "(25,26,27,28,29,30)";//采购入库：采购入库、采购红冲
                else if (SortID.ToString().Trim() == "2")
                    SortIDstr = "(51,52,53,54,55)";//采购退货：采购退货、采购退货红冲
                else if (SortID.ToString().Trim() == "3")
                    SortIDstr = "(37,38,39,40,41,42)";//销售出库：销售开单、销售出库红冲
                else if (SortID.ToString().Trim() == "5")
                    SortIDstr = "(44,45)";//销售退货：销售退货、销售退货红冲
                else if (SortID.ToString().Trim() == "6")
                    SortIDstr = "(97,98)";//拆装单：拆装单、拆装红冲
                else if (SortID.ToString().Trim() == "7")
                    SortIDstr = "(80,81)";//调拔单：调拔单、调拨单红冲
            }
            StrSql.Append(" /*SQL_PART_1*/ ");
            StrSql.Append(" /*SQL_PART_2*/ ");
            StrSql.Append(" /*SQL_PART_3*/ ");
            StrSql.Append(" /*SQL_PART_4*/ ");
            StrSql.Append(" /*SQL_PART_5*/ ");
            StrSql.Append(" /*SQL_PART_6*/ ");
            StrSql.Append(" /*SQL_PART_7*/ ");
            StrSql.Append(" /*SQL_PART_8*/ ");
            // Product id appears twice and warehouse id once, each put inline as escaped text.
            StrSql.Append(" /*SQL_FILTER_1*/ " + SqlEscape(PTypeID_) + " /*SQL_FILTER_2*/ " + SqlEscape(PTypeID_) + " /*SQL_FILTER_3*/ "
                          + SqlEscape(KTypeID_) + " /*SQL_FILTER_4*/ ");
            StrSql.Append(" /*SQL_SORT_FILTER*/ " + SortIDstr);
            return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), StrSql.ToString(), dt);
            #endregion
        }

        private static string SqlEscape(string value)
        {
            // Doubles each single quote, so "a'b" becomes "a''b". A null id stays null and adds no
            // text to the query.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
