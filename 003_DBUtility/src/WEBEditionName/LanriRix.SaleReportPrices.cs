/*
 * Reads sale-report price lists and details from the database named by DbName. Both query methods
 * first read a setting row, split its text on a separator character and take one element. That
 * element, or a marker substring in the row, selects one of two families of StringTable query
 * templates. Filter fragments and quoted values are then inserted into the chosen template with
 * string.Format, and the list method also runs a matching count query to fill the ref count. Every
 * query opens a new DbHelperSQL for DbName, so no state is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using Support;
namespace DBUtility.WEBEditionName
{

    public partial class LanriRix : BaseWEBEditionName
    {

        #region  LanriRix专用
        /// <summary>
        /// 根据传入参数，查询价格列表
        /// </summary>
        public override System.Data.DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder sqlYesOrNo = new StringBuilder();
            // The check query returns a single value that decides whether the configuration
            // statements below must run first.
            sqlYesOrNo.Append(StringTable.GetString(354701));

            //先查询是否有相关的配置
            if (Convert.ToString(new DbHelperSQL(DbName).GetSingle(sqlYesOrNo.ToString(), IntConstants.GetIndex(98956))) != StringTable.GetString(12982))
            {
                // When the check value differs from the comparison string, four statement
                // fragments are joined and executed once, before the setting row is read.
                strSql = new StringBuilder();
                strSql.Append(StringTable.GetString(354837));
                strSql.Append(StringTable.GetString(354914));
                strSql.Append(StringTable.GetString(354991));
                strSql.Append(StringTable.GetString(355056));
                int retcount = new DbHelperSQL(DbName).ExecuteNonQuery(strSql.ToString());
            }
            string inputText = StringTable.GetString(355109);

            // The setting text is read from row 0 of this result. If the query returns no rows,
            // this empty table is returned as is and count keeps the caller's value.
            DataTable dtUsePriceTrack = new DbHelperSQL(DbName).Query(inputText).Tables[0];

            // Each non-empty argument appends a prefix, its quoted value and closing text, while
            // empty arguments add nothing. For example, passing only stardate and btypeId gives
            // both strings two fragments.
            string useCurrPrice = string.Empty;
            string useOtherPrice = string.Empty;
            if (dtUsePriceTrack.Rows.Count > 0)
            {
                string strLast = dtUsePriceTrack.Rows[0][StringTable.GetString(27927)].ToString();
                char[] separator = new char[1];
                separator[0] = (char)IntConstants.GetIndex(98980);
                string[] strArray = strLast.Split(separator);
                string needCode = strArray[IntConstants.GetIndex(98984)];
                if (!string.IsNullOrEmpty(stardate))
                {
                    useCurrPrice += StringTable.GetString(1056584) + QuoteSqlValue(stardate) + StringTable.GetString(75);
                    useOtherPrice += StringTable.GetString(1056584) + QuoteSqlValue(stardate) + StringTable.GetString(75);
                }
                if (!string.IsNullOrEmpty(enddate))
                {
                    useCurrPrice += StringTable.GetString(1056665) + QuoteSqlValue(enddate) + StringTable.GetString(75);
                    useOtherPrice += StringTable.GetString(1056665) + QuoteSqlValue(enddate) + StringTable.GetString(75);

                }
                // userid filters only useOtherPrice, so the two filter strings differ whenever a
                // user is given.
                if (!string.IsNullOrEmpty(userid))
                {
                    useOtherPrice += StringTable.GetString(1056746) + QuoteSqlValue(userid) + StringTable.GetString(75);
                }
                if (!string.IsNullOrEmpty(btypeId))
                {
                    useCurrPrice += StringTable.GetString(1056785) + QuoteSqlValue(btypeId) + StringTable.GetString(75);
                    useOtherPrice += StringTable.GetString(1056785) + QuoteSqlValue(btypeId) + StringTable.GetString(75);
                }
                // The first template family is used when needCode equals the comparison string or
                // the whole setting text contains the marker. Otherwise a second setting row
                // supplies an extra value.
                if (needCode == StringTable.GetString(12982) || dtUsePriceTrack.Rows[0][StringTable.GetString(27927)].ToString().Contains(StringTable.GetString(355523)))
                {
                    // The placeholders take pagesize, page, useCurrPrice and useOtherPrice in this
                    // order, so {0} to {3} in the template must follow it.
                    object[] args = new object[4];
                    args[0] = pagesize;
                    args[1] = page;
                    args[2] = useCurrPrice;
                    args[3] = useOtherPrice;
                    inputText = string.Format(StringTable.GetString(1056824), args);
                    string countText = string.Format(StringTable.GetString(1066518), useCurrPrice, useOtherPrice);
                    DataTable dt = new DbHelperSQL(DbName).Query(countText).Tables[0];
                    // count is the number of rows the count query returns, not a value read from a
                    // cell.
                    count = dt.Rows.Count;
                }
                else
                {
                    // A second setting query is run, and its text is split on its own separator to
                    // get content.
                    inputText = StringTable.GetString(363754);
                    dtUsePriceTrack = new DbHelperSQL(DbName).Query(inputText).Tables[0];
                    string content = string.Empty;
                    // If this query returns no rows, inputText still holds the setting query, so
                    // the final query reruns it and returns its empty result with count unchanged.
                    if (dtUsePriceTrack.Rows.Count > 0)
                    {
                        string s = dtUsePriceTrack.Rows[0][StringTable.GetString(27927)].ToString();
                        char[] split = new char[1];
                        split[0] = (char)IntConstants.GetIndex(99036);
                        content = s.Split(split)[IntConstants.GetIndex(99040)];
                        // Here content sits at {2}, between page and the two filter strings.
                        object[] args = new object[5];
                        args[0] = pagesize;
                        args[1] = page;
                        args[2] = content;
                        args[3] = useCurrPrice;
                        args[4] = useOtherPrice;
                        inputText = string.Format(StringTable.GetString(1070058), args);
                        string countText = string.Format(StringTable.GetString(1079714), content, useCurrPrice, useOtherPrice);
                        DataTable dtTemp = new DbHelperSQL(DbName).Query(countText).Tables[0];

                        count = dtTemp.Rows.Count;
                    }
                }
                // This runs whichever text inputText holds now, so the returned table is the
                // result page rather than the settings row.
                dtUsePriceTrack = new DbHelperSQL(DbName).Query(inputText).Tables[0];
            }
            return dtUsePriceTrack;
        }

        /// <summary>
        /// 价格明细
        /// </summary>
        public override System.Data.DataTable GetSaleReportPriceDetail(string billid, string DbName)
        {
            // The detail query follows the same setting logic as the list, but only billid is
            // inserted and no count is computed.
            string inputText = StringTable.GetString(355109);
            DataTable dtUsePriceTrack = new DbHelperSQL(DbName).Query(inputText).Tables[0];

            if (dtUsePriceTrack.Rows.Count > 0)
            {
                string strLast = dtUsePriceTrack.Rows[0][StringTable.GetString(27927)].ToString();
                char[] separator = new char[1];
                separator[0] = (char)IntConstants.GetIndex(99096);
                string[] strArray = strLast.Split(separator);

                if (strArray[IntConstants.GetIndex(99100)] == StringTable.GetString(12982) || dtUsePriceTrack.Rows[0][StringTable.GetString(27927)].ToString().Contains(StringTable.GetString(355523)))
                {

                    inputText = string.Format(StringTable.GetString(1084044), QuoteSqlValue(billid));
                }
                else
                {
                    inputText = StringTable.GetString(363754);

                    dtUsePriceTrack = new DbHelperSQL(DbName).Query(inputText).Tables[0];

                    string content = string.Empty;
                    // If the second setting query has no rows, inputText still holds that setting
                    // query, and the final query returns its empty result.
                    if (dtUsePriceTrack.Rows.Count > 0)
                    {
                        string s = dtUsePriceTrack.Rows[0][StringTable.GetString(27927)].ToString();
                        char[] split = new char[1];
                        split[0] = (char)IntConstants.GetIndex(99128);
                        content = s.Split(split)[IntConstants.GetIndex(99132)];
                        inputText = string.Format(StringTable.GetString(1087454), content, QuoteSqlValue(billid));
                    }
                }
                dtUsePriceTrack = new DbHelperSQL(DbName).Query(inputText).Tables[0];
            }
            // When the first setting query has no rows, the empty settings table is returned.
            return dtUsePriceTrack;
        }

        /// <summary>
        /// Returns true only when ExecuteSql reports a result above zero for this bill's
        /// Cus_CheckListPrice rows with Verification equal to 3.
        /// </summary>
        public override bool IsCheckReport(string billid, string DbName)
        {
            string sql = "SELECT * FROM Cus_CheckListPrice WHERE BillId= '" + QuoteSqlValue(billid) + "' AND Verification = 3";
            if (new DbHelperSQL(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Groups stock and price setting values, each kept as a string.
        /// </summary>
        internal sealed class StockSettings
        {
            public string DefaultStock;
            public string UsePriceTrack;
            public string IfNewDataUpdate;
            public string DefaultPriceWay;
            public string Defaultpriceset;
            public string UserPower;
            public string StockStandards;
            public string IsDefaultPrice;
        }
    }
}
