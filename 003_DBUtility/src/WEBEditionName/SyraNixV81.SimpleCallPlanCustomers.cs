/*
 * Builds SQL text for product summaries filtered by category or bill, for removing call-planning
 * detail rows, and for listing providers, then runs each statement through the helper that
 * DALFactory returns for DBName. The two product queries share one filter-building routine. It
 * turns a '+'-separated list of "id@type" tokens into an OR chain of clauses. Numeric pieces pass
 * through CheckNumber or CheckNumberList before being concatenated into the SQL. The methods keep
 * no shared state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region 获得客户明细
        /// <summary>
        /// 获得客户明细
        /// </summary>
        /// <param name="customerid">客户编码</param>
        /// <param name="billid">单据编码</param>
        public override System.Data.DataTable GetSelectCustomersToSimple(String customerid, string billid,
            string DBName)
        {
            // customerid.Length is read before the emptiness check, so customerid must not be
            // null; when it is empty, the zero-length array leaves the loop below unexecuted.
            String[] arr = new String[customerid.Length];
            string where = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                // Every token must contain an '@'; a token without one leaves ts with a single
                // element, and reading ts[1] throws.
                arr = customerid.Split(new char[] { '+' });
            }
            else
            {
                where = "08";
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < arr.Length; i++)
            {
                String tid = arr[i];
                String[] ts = tid.Split(new char[] { '@' });
                // Type "P" and every type other than "AL" both filter on productSortID with the
                // numeric id, while "AL" ignores the id and matches an empty productCode.
                if (ts[1].Equals("P"))
                {
                    where += " OR p.productSortID = " + CheckNumber(ts[0]) + " ";
                }
                else if (ts[1].Equals("AL"))
                {
                    where += " OR p.productCode = '' ";
                }
                else
                {
                    where += " OR p.productSortID = " + CheckNumber(ts[0]) + " ";
                }
            }
            where = where.Remove(where.Length - 1, 1);
            // Each clause starts with " OR " and ends with a space, so the leading OR and the
            // final space are stripped. For example, "5@P+7@X" gives " p.productSortID = 5  OR
            // p.productSortID = 7".
            if (where.StartsWith(" OR ", StringComparison.Ordinal))
            {
                where = where.Substring(3);
            }
            // TOP 6 keeps at most six grouped rows; the scalar subqueries look up specification,
            // unit, code and name for productSortID 08.
            sb.Append("SELECT top 6 sum(p.Num) as NumAll,sum(p.Num_Order1) as NumOrder,(SELECT top 1 pp.productSpecification FROM Product_ProductInfo AS pp ");
            sb.Append("WHERE(pp.productsortid = 08)) as Specification, (SELECT pp.unit_name FROM Product_ProductInfo AS pp left join unit pu on pu.unit_id = pp.Sale_calUnit ");
            sb.Append("WHERE(pp.productsortid = 08)) as unit_name,");
            sb.Append("(select productCode from product_ProductInfo where productSortID = 08)as code,");
            sb.Append("(select productName from product_ProductInfo where productSortID = 08) as sName, sum(p.collectmoney)as AllMoney, sum(p.Num_Order1) as Num_Order1,");
            sb.Append("p.productCode as ProductCode,p.productFullCode as ProductFullCode,p.productName as ProductName,Sum(p.num)as Num,Sum( p.collectmoney)as CollectMoney,");
            sb.Append("0 as WriteoffMoney,p.productSpecification as ProductSpecification FROM product_productinfo as p where ");
            sb.Append(where);
            sb.Append(" ");
            // The bill id is quoted with single quotes doubled, and null becomes an empty string.
            // In SQL, AND binds tighter than OR, so this condition is joined to the last OR clause
            // of the filter.
            sb.AppendFormat(" AND p.BillID = '{0}' group by p.productSortID,p.productCode,p.productFullCode,p.productName,p.productSpecification;", (billid ?? string.Empty).Replace("'", "''"));
            // Only the first table of the returned DataSet is passed back.
            return DALFactory.Factory.CreateBaseDalHelper(DBName).ExecuteDataSet(sb.ToString()).Tables[0];
        }
        #endregion
        /// <summary>
        /// 删除数据
        /// </summary>
        public override int DelNoSaveSimpleCallPlanning(string count, String issave, string DBName)
        {
            StringBuilder sQuery = new StringBuilder();
            // The list is checked before any SQL is built. Null or empty input throws
            // ArgumentException, because it splits into one empty item.
            string indexList = CheckNumberList(count);

            // Only the exact, case-sensitive string "true" takes the soft-delete branch; it flags
            // finished rows with isdel=1 instead of removing them.
            if (issave.Equals("true"))
            {
                sQuery.AppendFormat("{1}{0}) ", indexList, "update callplanning_detail set isdel=1 where isfinish=1 and sortIndex in( ");
            }
            else
            {
                // With count "3,4" the statement becomes "delete from callplanning_detail where
                // sortIndex in( 3,4) ".
                sQuery.AppendFormat("{1}{0}) ", indexList, "delete from callplanning_detail where sortIndex in( ");
            }
            return DALFactory.Factory.CreateBaseDalHelper(DBName).ExecuteCommand(sQuery.ToString());
        }
        #region 查询预售总记录
        /// <summary>
        /// 查询预售总记录
        /// </summary>
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            String[] arr = new String[customerid.Length];
            string where = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                arr = customerid.Split(new char[] { '+' });
            }
            else
            {
                where = "08";
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < arr.Length; i++)
            {
                String tid = arr[i];
                String[] ts = tid.Split(new char[] { '@' });
                if (ts[1].Equals("P"))
                {
                    where += " OR p.productSortID = " + CheckNumber(ts[0]) + " ";
                }
                else if (ts[1].Equals("AL"))
                {
                    where += " OR p.productCode = '' ";
                }
                else
                {
                    where += " OR p.productSortID = " + CheckNumber(ts[0]) + " ";
                }
            }
            where = where.Remove(where.Length - 1, 1);
            if (where.StartsWith(" OR ", StringComparison.Ordinal))
            {
                where = where.Substring(3);
            }
            // The same filter is placed in each subquery and in the outer WHERE. It begins with a
            // space, so "where{0}" still reads correctly. Unlike GetSelectCustomersToSimple, no
            // bill condition is added.
            sb.AppendFormat("SELECT top 6 sum(p.Num)as NumAll,(SELECT top 1 pp.productSpecification FROM Product_ProductInfo AS pp WHERE  {0}) AS Specification,(SELECT pu.unit_name FROM Product_ProductInfo AS pp left join unit pu on pu.unit_id = pp.Sale_calUnit WHERE  {0}) as unit_name,(select productCode from product_ProductInfo where  {0}) as code,(select productName from product_ProductInfo where  {0}) as sName,sum(p.collectmoney)as AllMoney,p.productCode as ProductCode,p.productFullCode as ProductFullCode,p.productName as ProductName,Sum(p.num)as Num,Sum( p.collectmoney)as CollectMoney,p.productSpecification as ProductSpecification FROM product_productinfo as p where{0}{1}",
                where, " group by p.productSortID,p.productCode,p.productFullCode,p.productName,p.productSpecification;");

            return DALFactory.Factory.CreateBaseDalHelper(DBName).ExecuteDataSet(sb.ToString()).Tables[0];
        }
        #endregion
        public override DataTable GetDealersSysdata(string DBName)
        {
            // Returns every provider row, ordered by code in ascending order.
            StringBuilder sQuery = new StringBuilder("SELECT a.PID,a.providername,a.code,a.id FROM Provider AS a ORDER BY a.code asc");
            return DALFactory.Factory.CreateBaseDalHelper(DBName).ExecuteDataSet(sQuery.ToString()).Tables[0];
        }

        /// <summary>
        /// Accepts only text that parses as a 64-bit integer under invariant culture, with an
        /// optional sign and surrounding whitespace; anything else throws ArgumentException.
        /// </summary>
        private static string CheckNumber(string value)
        {
            string text = (value ?? string.Empty).Trim();
            long number;
            if (!long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("Value must be an integer.");
            }
            // The trimmed original text is returned, not the parsed number, so " 007 " becomes
            // "007".
            return text;
        }

        private static string CheckNumberList(string value)
        {
            // Each comma-separated item is trimmed and validated, and one bad item rejects the
            // whole list.
            string[] items = (value ?? string.Empty).Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = CheckNumber(items[i]);
            }
            // The items are rejoined without spaces, so "1, 2" becomes "1,2".
            return string.Join(",", items);
        }
    }
}
