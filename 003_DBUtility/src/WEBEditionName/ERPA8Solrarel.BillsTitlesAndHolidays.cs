/*
 * Runs the data-access queries behind bill listings, bill entries, title-column settings and
 * holiday records, each on a connection picked by the DBName argument. Bills come from two tables,
 * T_FORMLIST and T_FORMLIST_GUID, which several queries merge with UNION ALL. Paged reads use
 * ROW_NUMBER and report a total count through a ref parameter, so callers get one page plus the
 * size of the whole set. Title settings are shared through T_TITLESETTING, whose FSORT and
 * F_ISHIDE values are changed by the move and hide methods and read by the two settings queries.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
using System.Web;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {
            //单据分录
            string SQL = "SELECT TOP " + pageSize + " * FROM(select ROW_NUMBER() OVER(ORDER BY FEntryID ASC) as RowNumber,* from T_FORMLISTENTRY where FID=@FID) AS T WHERE RowNumber >" + page + " and FID=@FID order by RowNumber";
            DataTable dt = SqlHelper.ExecuteTable(SqlHelper.GetConn(DBName), CommandType.Text, SQL, new SqlParameter[] { new SqlParameter("@FID", billnumberid ?? string.Empty) }).Tables[0];

            //分录总数
            string strSql = "SELECT Count(1) from T_FORMLISTENTRY WHERE FID=@FID";
            DataTable dtCount = SqlHelper.ExecuteTable(SqlHelper.GetConn(DBName), CommandType.Text, strSql, new SqlParameter[] { new SqlParameter("@FID", billnumberid ?? string.Empty) }).Tables[0];
            // The count query ignores paging, so count is the bill's total number of entries, not
            // just the ones on this page.
            count = Convert.ToInt32(dtCount.Rows[0][0].ToString());
            return dt;
        }

        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("  SELECT TOP " + pageSize + " * FROM (SELECT row_number() OVER (ORDER BY F_BILLDATE DESC) AS rowNumber,* ");
            // Both bill tables are stacked with UNION ALL, so their columns must line up; the
            // FORMAT column (1 or 2) records which table each row came from, and only bills with a
            // nonzero DETAILCOUNT are kept.
            sb.Append(@" FROM(
                SELECT T_FORMLIST.*,1 as FORMAT, T_USERLIST.FULLNAME AS F_USERNAME, T_USERLIST.KEYNAME AS F_BILLMANNAME FROM T_FORMLIST LEFT OUTER JOIN T_USERLIST ON T_FORMLIST.F_BILLMAN = T_USERLIST.ID
                UNION ALL                
                SELECT T_FORMLIST_GUID.*,2 as FORMAT, T_USERLIST.FULLNAME AS F_USERNAME, T_USERLIST.KEYNAME AS F_BILLMANNAME FROM T_FORMLIST_GUID LEFT OUTER JOIN T_USERLIST ON T_FORMLIST_GUID.F_BILLMAN = T_USERLIST.ID) T_FORMLIST WHERE DETAILCOUNT<>0) AS t ");
            // pIndex is 1-based: pageSize 20 with pIndex 3 skips 40 rows and returns rows 41 to
            // 60, newest F_BILLDATE first.
            sb.Append(" WHERE t.rowNumber > " + (pageSize * (pIndex - 1)) + " ORDER BY rowNumber");
            string pSql = string.Format(@"SELECT 1 AS N FROM T_FORMLIST WHERE DETAILCOUNT<>0 UNION ALL SELECT 1 FROM T_FORMLIST_GUID WHERE DETAILCOUNT<>0");
            DataTable dtCount = SqlHelper.ExecuteTable(SqlHelper.GetConn(DBName), CommandType.Text, pSql, null).Tables[0];
            // The total is taken by loading one row per qualifying bill and counting the rows in
            // memory, using the same DETAILCOUNT filter as the page query.
            recordCount = dtCount.Rows.Count;
            return SqlHelper.ExecuteTable(SqlHelper.GetConn(DBName), CommandType.Text, sb.ToString(), null).Tables[0];
        }

        public override DataTable GetTableSet(string DBName)//获取标题设置
        {
            string sql = @"SELECT * FROM T_TITLESETTING";
            return SqlHelper.ExecuteTable(SqlHelper.GetConn(DBName),CommandType.Text, sql, null).Tables[0];
        }
        
        public override DataTable GetTableSetAll(string DbName)
        {
            // Unlike GetTableSet, only settings whose F_ISHIDE is 0 are returned.
            string sql = @"select * from T_TITLESETTING WHERE F_ISHIDE=0";
            return SqlHelper.ExecuteTable(SqlHelper.GetConn(DbName),CommandType.Text, sql, null).Tables[0];
        }

        /// <summary>
        /// 移动标题栏目位置
        /// </summary>
        /// <param name="Num">移动目标ID</param>
        /// <param name="Sort">目标排序数值</param>
        /// <param name="Numon">相邻目标ID</param>
        /// <param name="Sorton">相邻目标排序数值</param>
        /// <returns></returns>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                // The moved item's sort value goes down by one and its neighbour's goes up by one:
                // Sort 5 and Sorton 4 give the item 4 and the neighbour 5, which swaps two
                // adjacent entries. Convert.ToInt32 throws on non-numeric text.
                string Sql_ = string.Format("update T_TITLESETTING set FSORT={0} where ID =@Num ", Convert.ToInt32(Sort) - 1);
                Sql_ += string.Format("update T_TITLESETTING set FSORT={0} where ID =@Numon ", Convert.ToInt32(Sorton) + 1);
                
                // Both updates run as one batch, and success means at least one row changed.
                if (SqlHelper.ExecuteNonQuery(SqlHelper.GetConn(DBName), CommandType.Text, Sql_, new SqlParameter[] { new SqlParameter("@Num", Num), new SqlParameter("@Numon", Numon) }) > 0) { return true; } else { return false; }
            }
            return false;
        }
        
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            string strSql = "UPDATE T_TITLESETTING SET F_ISHIDE=@isHide WHERE F_NAME=@BillName";
            // Every setting whose F_NAME matches is updated; false means no row matched.
            if (SqlHelper.ExecuteNonQuery(SqlHelper.GetConn(DBName), CommandType.Text, strSql, new SqlParameter[] { new SqlParameter("@isHide", isHide ?? string.Empty), new SqlParameter("@BillName", BillName ?? string.Empty) }) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string tabName = string.Empty;
            // @MenuID is always passed, but the query uses it only when typeName is non-empty.
            if (!string.IsNullOrEmpty(typeName)) { tabName = " AND MenuID=@MenuID"; }
            // The bill's ID is looked up in both bill tables, with the bill maker's full name
            // added from T_USERLIST; TOP 1 keeps the latest F_BILLDATE if more than one row
            // matches.
            string strSql = string.Concat(new string[] { "SELECT TOP 1 * FROM (SELECT *,(SELECT FULLNAME FROM T_USERLIST WHERE T_USERLIST.ID=T_FORMLIST.F_BILLMAN) AS BillMan FROM T_FORMLIST UNION ALL SELECT *,(SELECT FULLNAME FROM T_USERLIST WHERE T_USERLIST.ID=T_FORMLIST_GUID.F_BILLMAN) AS BillMan FROM T_FORMLIST_GUID) T WHERE T.ID=@Billid", tabName, " ORDER BY T.F_BILLDATE DESC" });
            return SqlHelper.ExecuteTable(SqlHelper.GetConn(DBName), CommandType.Text, strSql, new SqlParameter[] { new SqlParameter("@Billid", Billid ?? string.Empty), new SqlParameter("@MenuID", typeName ?? string.Empty) }).Tables[0];
        }
        
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            string Sql = "select KaoqinDate from Holiday where KaoqinDate =@KaoqinDate and type =@type ";
            // The insert runs only when the preceding select found no row with this date and type,
            // so duplicates are skipped; the third column receives the server's current date as
            // yyyy/MM/dd.
            Sql += string.Format("if @@rowcount=0 insert Holiday values(@KaoqinDate,@type,'{0}')", DateTime.Now.ToString("yyyy/MM/dd"));
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetConn(DBName), CommandType.Text, Sql, new SqlParameter[] { new SqlParameter("@KaoqinDate", KaoqinDate ?? string.Empty), new SqlParameter("@type", type ?? string.Empty) });
        }
        
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // The type column is read as a date and shown as month and day followed by 月 and 日, so
            // a type of March 8 displays as 3月8日.
            string Sql = string.Format(@"select cast( datepart(month,type) as nvarchar(max))+'月'+cast(datepart(day,type) as nvarchar(max))+'日' as type,KaoqinDate from Holiday order by KaoqinDate desc");
            return SqlHelper.ExecuteTable(SqlHelper.GetConn(DBName), CommandType.Text, Sql).Tables[0];
        }
        
        public override int DelHolidayData(string num, string DBName)
        {
            // Every holiday row on the given date is deleted, whatever its type, and the number of
            // rows removed is returned.
            string Sql = @"delete from Holiday where KaoqinDate=@KaoqinDate";
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetConn(DBName), CommandType.Text, Sql, new SqlParameter[] { new SqlParameter("@KaoqinDate", num ?? string.Empty) });
        }
    }
}
