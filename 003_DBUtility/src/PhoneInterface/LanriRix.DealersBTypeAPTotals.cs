/*
 * Both report methods build a T-SQL aggregate query as text, run it through SQLDatabase.Query on
 * the connection chosen by DbName, and return the filled DataTable. Each query joins BrandInfo to
 * a subquery that sums completion counts per BID from DataCount_ExportPhone, skipping rows whose
 * SalerNo is null, empty, '无' or '-'. It then sums those counts again per brand. The first method
 * limits the rows to a comma-separated ID list and the phone type j. The second covers every BID
 * and picks its sort column from BTypeID_. When UserId is "0" or BNum is "466", the subquery also
 * sums Complete1 and orders by it.
 */
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 全国一代及TOP101
    /// </summary>
    public partial class LanriRix : BasePhoneInterface
    {
        #region 一代及五代机达量统计表(非线性统计)
        /// <summary>
        /// 分经销商统计(按型号)
        /// </summary>
        /// <param name="j">0:手机一代_,1:手机五代_,2:OR,3:SOLLAVEX</param>
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // IDs are parsed as ints before they are spliced into IN(...). For example, " 12, 7"
            // becomes "12,7", and non-numeric input throws a FormatException before any query
            // runs.
            BTypeID_ = ToIdList(BTypeID_);

            string startColumn = "";
            string endColumn = "";
            string sumColumn = "";
            // Both checks set the same fragments, so either condition alone adds Complete1 to the
            // subquery.
            if (UserId == "0")
            {
                startColumn = "SUM(B.DateNum_Complete1) AS Complete1,";
                endColumn = " ORDER BY Complete1";
            }
            if (BNum == "466")
            {
                startColumn = "SUM(B.DateNum_Complete1) AS Complete1,";
                endColumn = " ORDER BY Complete1";
            }

            //主sql
            strSql.Append(" SELECT A.BrandName,");
            strSql.Append(" SUM(B.Complete2) AS Complete2,");
            strSql.Append(" SUM(B.Complete3) AS Complete3 ");
            strSql.Append(" FrOM BrandInfo AS A,");
            // SQL Server allows ORDER BY inside a derived table only together with TOP, which is
            // why TOP 100 PERCENT is here.
            strSql.Append(" ( SELECT TOP 100 PERCENT BID,");
            strSql.Append(" " + startColumn + " SUM(DateNum_Complete2) AS Complete2, SUM(DateNum_Complete3) AS Complete3 FROM DataCount_ExportPhone");
            strSql.Append(" WHERE SalerNo IS NOT NULL AND SalerNo<>'' AND SalerNo<>'无' AND SalerNo<>'-' AND BID IN (" + BTypeID_ + ") AND PhoneType=" + j + " ");
            strSql.Append(" Group By BID" + endColumn + " )AS B WHERE A.BrandID=B.BID");
            // Drops brands that have no export rows for the given IDs and phone type.
            strSql.Append(" AND A.BrandID IN (SELECT BID FROM DataCount_ExportPhone WHERE BID IN (" + BTypeID_ + ") AND PhoneType=" + j + ")");
            // A brand is kept if its own ID or its FatherCode is in the list, so child brands of a
            // listed parent are included.
            strSql.Append(" AND (A.FatherCode IN(" + BTypeID_ + ") OR A.BrandID IN(" + BTypeID_ + ")) GROUP BY A.TypeName,A.BrandName" + sumColumn);

            return DBUtility.SQLDatabase.Query(WebSiteFuction.ConnectionStringList(DbName), strSql.ToString(), dt);
        }
        #endregion

        #region 一代及五代机达量线性统计
        /// <summary>
        /// 分经销商统计 (线性统计)
        /// </summary>
        /// <param name="j">0:手机一代_,1:手机五代_,2:OR,3:SOLLAVEX</param>
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string startColumn = "";
            string endColumn = "";
            string whereColumn = "";
            string sumColumn = "";
            if (BTypeID_ == "0")
            {
                sumColumn = "SUM(B.DateNum_Complete1) AS Complete1";
            }
            else
            {
                // Any value other than "0" must parse as an int. For example, "2" yields
                // SUM(B.Complete2), and a non-numeric value throws.
                sumColumn = "SUM(B.Complete" + int.Parse(BTypeID_) + ")";
            }
            if (UserId == "0")
            {
                startColumn = "SUM(B.DateNum_Complete1) AS Complete1,";
                endColumn = " ORDER BY Complete1";
            }
            if (BNum == "466")
            {
                startColumn = "SUM(B.DateNum_Complete1) AS Complete1,";
                endColumn = " ORDER BY Complete1";
            }

            //品牌表
            strSql.Append(" SELECT A.BrandName,");
            strSql.Append(" SUM(B.Complete2) AS Complete2,");
            strSql.Append(" SUM(B.Complete3) AS Complete3 ");
            strSql.Append(" FROM BrandInfo AS A, (");
            strSql.Append(" SELECT TOP 100 PERCENT BID,");
            strSql.Append(" " + startColumn + " SUM(DateNum_Complete2) AS Complete2,");
            strSql.Append(" SUM(DateNum_Complete3) AS Complete3 FROM DataCount_ExportPhone WHERE SalerNo IS NOT NULL AND SalerNo<>'' AND SalerNo<>'无' AND SalerNo<>'-'");
            strSql.Append(" Group By BID" + endColumn + " )AS B WHERE A.BrandID=B.BID");
            strSql.Append(" GROUP BY A.BrandName");
            strSql.Append(" ORDER BY " + sumColumn + whereColumn + " DESC");

            return DBUtility.SQLDatabase.Query(WebSiteFuction.ConnectionStringList(DbName), strSql.ToString(), dt);
        }
        #endregion

        /// <summary>
        /// Splits on commas and re-emits each trimmed part as a plain integer. An empty string, or
        /// an empty part such as in "3,,4", throws a FormatException.
        /// </summary>
        private static string ToIdList(string ids)
        {
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = int.Parse(parts[i].Trim()).ToString();
            }
            return string.Join(",", parts);
        }
    }
}
