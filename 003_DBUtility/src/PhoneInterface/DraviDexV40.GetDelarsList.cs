/*
 * Builds a SQLite query over Clientstock1 for one PTypeID and KTypeID pair and runs it through
 * DBHelper against the connection for DbName. The query groups rows by Name and Code and can be
 * ordered by a sort key the client picks. Before the query is built, getUserPower fills the
 * class's shared PNum to ENum fields. ToStockExpression turns a type ID into either a bare number
 * or a double-quoted name.
 */
using System;
using System.Linq;
using System.Text;
using Model;
using System.Data;
using Newtonsoft.Json.Linq;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 大尺寸 手机接口
    /// </summary>
    public partial class DraviDexV40 : BasePhoneInterface
    {
        public override System.Data.DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {
            System.Data.DataTable SQLiteDataTable0 = new System.Data.DataTable();
            // getUserPower writes into the PNum through ENum members by reference, so they hold
            // values for this DbName and LoginID after the call.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder BuilderSQL = new StringBuilder();
            string ColorNumberSQL = "";
            // A null SortID, or one that matches none of the keys below, leaves the query
            // unordered. Matching is exact and case-sensitive after trimming, so " PriceA1P_ "
            // gives ORDER BY PriceA1+PriceP DESC.
            if (SortID != null)
            {
                if (string.Compare(SortID.Trim(), "Code") == 0)//品牌，色号
                {
                    ColorNumberSQL = " ORDER BY Code";
                }
                else if (string.Compare(SortID.Trim(), "PriceA1") == 0)//升序 PA1
                {
                    ColorNumberSQL = " ORDER BY PriceA1";
                }
                else if (string.Compare(SortID.Trim(), "PriceA1_") == 0)//降序 PA1
                {
                    ColorNumberSQL = " ORDER BY PriceA1 DESC";
                }
                else if (string.Compare(SortID.Trim(), "PriceA1P") == 0)//升序 PA1+P
                {
                    ColorNumberSQL = " ORDER BY PriceA1+PriceP";
                }
                else if (string.Compare(SortID.Trim(), "PriceA1P_") == 0)//降序 PA1+P
                {
                    ColorNumberSQL = " ORDER BY PriceA1+PriceP DESC";
                }
                else if (string.Compare(SortID.Trim(), "RetailRebate") == 0)//升序 提成费
                {
                    ColorNumberSQL = " ORDER BY RebateB1+RebateP+RebateS1";
                }
            }
            // Doubling single quotes keeps each ID inside its SQL string literal in the WHERE
            // clause below.
            string SafePTypeID = PTypeID_ == null ? null : PTypeID_.Replace("'", "''");
            string SafeKTypeID = KTypeID_ == null ? null : KTypeID_.Replace("'", "''");
            string StockPTypeID = ToStockExpression(PTypeID_);
            /*查询语句*/
            BuilderSQL.Append(" SELECT 0 AS ID, ");//0.ID
            BuilderSQL.Append(" Name,");//1.产品名称
            BuilderSQL.Append(" Code,");//2.色号
            BuilderSQL.Append(" PriceA1,");//3.单价
            BuilderSQL.Append(" PriceP,");//4.工艺成本
            BuilderSQL.Append(" 0 AS PricePriceA1P_,");//5.单价+工艺成本
            BuilderSQL.Append(" RebateB1,");//6.联销体成本
            BuilderSQL.Append(" RebateP,");//7.人工成本
            BuilderSQL.Append(" RebateS1,");//8.客单成本
            BuilderSQL.Append(string.Format(" {1} AS StockCount", StockPTypeID, "Stock"));//9.库存量

            BuilderSQL.Append(string.Concat(new string[] { " FROM Clientstock1 WHERE PTypeID='", SafePTypeID, "' AND KTypeID='", SafeKTypeID, "'" }));
            // ColorNumberSQL, when set, comes after the GROUP BY, so the ordering applies to the
            // grouped rows.
            BuilderSQL.Append(string.Concat(" GROUP BY Name,Code ", ColorNumberSQL));//品牌，色号
            return DBHelper<DataTable>.GetStockDataTable(SQLiteHelper.GetConnectionString(DbName), BuilderSQL.ToString(), SQLiteDataTable0);
        }

        private static string ToStockExpression(string value)
        {
            // Null or all-digit values pass through unchanged, so 12 stays 12. Anything else
            // becomes a double-quoted name with its inner quotes doubled, so a"b becomes "a""b".
            if (value == null || value.All(c => c >= '0' && c <= '9'))
            {
                return value;
            }
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
