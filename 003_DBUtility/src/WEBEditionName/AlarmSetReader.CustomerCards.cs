/*
 * Reads and writes customer sign cards and trade units. Each method builds a SQL string and runs
 * it through a new DbHelperSQL for the caller's database name. Filter values pass through
 * EscapeSql and are added as " and ..." clauses to a base query, so that base text must accept
 * trailing conditions on the sk alias. Paged methods run a count query first, store the total in
 * the ref count parameter, and then fetch the rows. Most SQL texts and all table indexes come from
 * numbered DataAccessHelpers lookups, not literals.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// 添加同业单位
        /// </summary>
        public override bool AddTrade(string tradeName, string DBName)
        {
            // Looks up the trade by its escaped name, which fills the first placeholder of a
            // resource format string.
            string strSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(200697), EscapeSql(tradeName));
            DataTable dt = new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(108764)];

            if (dt != null && dt.Rows.Count > 0)
            {
                // An existing row leads to an update only when a resource-named column holds the
                // resource value; the update is built from another column of that same row, and
                // success means at least one row changed.
                if (dt.Rows[0][DataAccessHelpers.ResourceStrings.GetString(200863)].ToString() == DataAccessHelpers.ResourceStrings.GetString(12982))
                {
                    string updateSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(200878), dt.Rows[0][DataAccessHelpers.ResourceStrings.GetString(200995)]);

                    if (new DbHelperSQL(DBName).ExecuteSql(updateSql) <= 0)
                    {
                        return false;
                    }
                    return true;
                }
                // Any other existing row returns false, so a name that is already present never
                // reaches the insert below.
                return false;
            }

            // Reached only when the lookup found no row; success means the insert affected at
            // least one row.
            string insertSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(201002), EscapeSql(tradeName));

            if (new DbHelperSQL(DBName).ExecuteSql(insertSql) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 查询客户签收卡
        /// </summary>
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // With no criteria the filter stays empty and every row with IsDelete=0 qualifies;
            // each non-empty argument adds one AND clause.
            string strFilter = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                strFilter = strFilter + string.Format(" and sk.cLoginId='{0}' ", EscapeSql(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                // The name and number filters are substring matches, because the escaped value is
                // wrapped in % on both sides of a LIKE.
                strFilter = strFilter + string.Format(" and sk.cName like '%{0}%' ", EscapeSql(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                strFilter = strFilter + string.Format(" and sk.cElectron like '%{0}%' ", EscapeSql(nub));
            }

            // page is a zero-based row offset, not a page number, and rows are numbered newest id
            // first; for example page=20 and pageSize=10 select rowNumber 21 through 30.
            string strSql = string.Format("select * from ( select row_number()OVER( ORDER BY sk.id desc ) AS rowNumber,sk.*,bd.tradeName from BD_CustomerSign as sk left join BD_Trade as bd on sk.cTradeId=bd.id where sk.IsDelete=0 {2} ) t "
                        + "where t.rowNumber between {0} and {1} ", page + 1, (page + pageSize), strFilter);

            // The count query reuses the same filter, so count is the total of matching rows
            // across all pages, not the size of this page.
            string strSqlCount = DataAccessHelpers.ResourceStrings.GetString(202696) + strFilter;
            DataTable dtCount = new DbHelperSQL(DBName).Query(strSqlCount).Tables[DataAccessHelpers.IntConstants.GetIndex(108812)];
            // int.Parse expects at least one result row with a numeric first cell; an empty result
            // throws before the page query runs.
            count = int.Parse(dtCount.Rows[0][0].ToString());
            return new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(108864)];
        }

        /// <summary>
        /// 查询导出EXCEL的数据
        /// </summary>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            // Uses the same filters as GetData with no paging, except that the name filter checks
            // cLinkmanName instead of cName.
            string strFilter = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                strFilter = strFilter + string.Format(" and sk.cLoginId='{0}' ", EscapeSql(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                string pattern = DataAccessHelpers.ResourceStrings.GetString(203805);

                string forbidden = DataAccessHelpers.ResourceStrings.GetString(204111);

                // A name that matches the resource pattern (case-insensitive) or contains the
                // resource substring returns an empty DataTable with no columns, so callers get
                // zero rows and no query is run.
                if (Regex.IsMatch(cusname, pattern, RegexOptions.IgnoreCase) || cusname.Contains(forbidden))
                {
                    return new DataTable();
                }
                else
                {
                    strFilter = strFilter + string.Format(" and sk.cLinkmanName like '%{0}%' ", EscapeSql(cusname));
                }
            }
            if (!string.IsNullOrEmpty(nub))
            {
                strFilter = strFilter + string.Format(" and sk.cElectron like '%{0}%' ", EscapeSql(nub));
            }

            // Returns every matching row at once, with the trade name joined on; with no ORDER BY,
            // row order is left to the database.
            string strSql = string.Format("select sk.*,bd.tradeName from BD_CustomerSign as sk left join BD_Trade as bd on sk.cTradeId=bd.id where sk.IsDelete=0 {0}", strFilter);

            return new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(108872)];
        }


        /// <summary>
        /// 查询客户姓名
        /// </summary>
        public override DataTable GetCusName(string DBName)
        {
            // Null and empty linkman names are excluded and DISTINCT removes duplicates;
            // string.Format has no arguments here, so the literal is used unchanged.
            string strSql = string.Format("select distinct cLinkmanName from BD_CustomerSign where cLinkmanName!='' and cLinkmanName is not null");
            return new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(108876)];
        }


        /// <summary>
        /// 查询续联系人
        /// </summary>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // These filters match on cLinkmanName and cJobNumber, so both resource queries below
            // must define the sk alias.
            string strFilter = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                strFilter = strFilter + string.Format(" and sk.cLoginId='{0}' ", EscapeSql(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                strFilter = strFilter + string.Format(" and sk.cLinkmanName like '%{0}%' ", EscapeSql(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                strFilter = strFilter + string.Format(" and sk.cJobNumber like '%{0}%' ", EscapeSql(nub));
            }

            string strSql = DataAccessHelpers.ResourceStrings.GetString(745901) + strFilter;

            DataTable dt = new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(108880)];
            // count is set from the count query before the page is fetched, the same order as in
            // GetData.
            count = int.Parse(dt.Rows[0][0].ToString());

            // pageSize goes into placeholder 0, page into placeholder 1 and the filter into 2; how
            // they bound the rows depends only on the resource text.
            string newSql = string.Format(DataAccessHelpers.ResourceStrings.GetString(205886), pageSize, page, strFilter);
            return new DbHelperSQL(DBName).Query(newSql).Tables[DataAccessHelpers.IntConstants.GetIndex(108892)];
        }

        /// <summary>
        /// 查询客户签收卡
        /// </summary>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            // Each clause is a resource prefix, then the escaped value, then resource 3626, so one
            // shared suffix closes every clause.
            string strFilter = "";
            //客户卡类型
            if (!string.IsNullOrEmpty(btypeid))
            {
                strFilter = strFilter + DataAccessHelpers.ResourceStrings.GetString(207080) + EscapeSql(btypeid) + DataAccessHelpers.ResourceStrings.GetString(3626);
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                strFilter = strFilter + DataAccessHelpers.ResourceStrings.GetString(207119) + EscapeSql(loginid) + DataAccessHelpers.ResourceStrings.GetString(3626);
            }

            //有效期
            if (!string.IsNullOrEmpty(begindate))
            {
                // The dates are only escaped, not parsed, so their format must already suit the
                // comparison in the resource prefix.
                strFilter = strFilter + DataAccessHelpers.ResourceStrings.GetString(207158) + EscapeSql(begindate) + DataAccessHelpers.ResourceStrings.GetString(3626);
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strFilter = strFilter + DataAccessHelpers.ResourceStrings.GetString(207221) + EscapeSql(enddate) + DataAccessHelpers.ResourceStrings.GetString(3626);
            }

            // Left joins keep cards that have no matching type or user; the type name replaces the
            // cTradeTypes id under the same column name.
            string strSql = string.Format("select * from ( select row_number()OVER( ORDER BY sk.id desc ) AS rowNumber,sk.*,lb.cName as cTradeTypes,u.cUserName from BD_CustomerSign as sk left join CustomerTypeList as lb on sk.cTradeTypes=lb.id "
            + "left join SY_UserList as u on sk.cLoginId=u.nUserId "
            + "where sk.IsDelete=0 {2} ) t "
            + "where t.rowNumber between {0} and {1} ", pageSize, page, strFilter);

            string strSqlCount = DataAccessHelpers.ResourceStrings.GetString(208380) + strFilter;

            DataTable dt = new DbHelperSQL(DBName).Query(strSqlCount).Tables[DataAccessHelpers.IntConstants.GetIndex(108896)];
            count = int.Parse(dt.Rows[0][0].ToString());
            return new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(108908)];
        }

        /// <summary>
        /// 得到客户签收统计
        /// </summary>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            System.Text.StringBuilder spb = new System.Text.StringBuilder();
            string sql = "select * from CustomerTypeList";
            // The GetSingle result is compared as a string, so a null result becomes an empty
            // string and does not match the resource value.
            if (Convert.ToString(new DbHelperSQL(DBName).GetSingle(sql, DataAccessHelpers.IntConstants.GetIndex(108912))) == DataAccessHelpers.ResourceStrings.GetString(12982))
            {
                spb = new System.Text.StringBuilder();
                spb.Append("select sc.id as id");
                new DbHelperSQL(DBName).ExecuteNonQuery(spb.ToString());
            }

            // Five resource fragments are joined in Append order into one batch, which runs as a
            // non-query for its side effects before the statistics step.
            spb = new System.Text.StringBuilder();
            spb.Append(DataAccessHelpers.ResourceStrings.GetString(208902));
            spb.Append(DataAccessHelpers.ResourceStrings.GetString(178732));
            spb.Append(DataAccessHelpers.ResourceStrings.GetString(208963));
            spb.Append(DataAccessHelpers.ResourceStrings.GetString(209020));
            spb.Append(DataAccessHelpers.ResourceStrings.GetString(209081));
            new DbHelperSQL(DBName).ExecuteNonQuery(spb.ToString());

            // contion is appended as given, so it must be SQL that continues the end of the
            // resource text.
            string strSqlStat = DataAccessHelpers.ResourceStrings.GetString(209116) + contion;
            new DbHelperSQL(DBName).ExecuteNonQuery(strSqlStat);

            string strSqlTitle = DataAccessHelpers.ResourceStrings.GetString(209546);
            // dtTitle is replaced through the ref parameter with this result, which is separate
            // from the table the method returns.
            dtTitle = new DbHelperSQL(DBName).Query(strSqlTitle).Tables[DataAccessHelpers.IntConstants.GetIndex(108920)];

            spb = new System.Text.StringBuilder();
            // Groups the joined rows by cTradeTypes, and a null type forms its own group. The
            // "where 0 = 0" adds no filter, and contion plays no part in this query.
            spb.Append("select count(sc.id) as countNum,sc.cTradeTypes as cTradeTypes  from  BD_CustomerSign sc  ");
            spb.Append(" LEFT JOIN BD_Trade AS bd ON sc.cTradeid = bd.id ");
            spb.Append(" left join SY_UserList as u on sc.cLoginId = u.nUserId");
            spb.Append(" left join CustomerTypeList as lb on sc.cTradeTypes=lb.id ");
            spb.Append(" left join Country as co on sc.countryId=co.nID ");
            spb.Append(" left join City as ct on sc.cityId=ct.nID left join(select distinct cLoginId from BD_CustomerSign)as w on u.nUserID=w.cLoginId  where 0 = 0 ");
            spb.Append(" group by sc.cTradeTypes ");

            return new DbHelperSQL(DBName).Query(spb.ToString()).Tables[DataAccessHelpers.IntConstants.GetIndex(108924)];
        }
    }
}
