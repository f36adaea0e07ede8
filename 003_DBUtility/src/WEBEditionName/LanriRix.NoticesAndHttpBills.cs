/*
 * Builds and runs SQL statements against notice, attendance-photo and purchase-voucher tables,
 * each method assembling one text command and passing it with the target database name to
 * DbHelperSQL. User values are placed inside quoted literals after going through EscapeSql, and
 * table names get the _dbowner prefix. The notice methods update, read or delete one row by
 * NOTICEID. The voucher methods delete by VOUCHNO or return one filtered page plus a total count.
 * No state is shared between calls besides the inherited prefix.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        #region 任务通知(定制版本对应的sql查询)-跟新通知
        /// <summary>
        /// Chooses among three statements by imageBytes and delimage; every branch overwrites the
        /// text fields and stamps CREATIONTIME with the current local time, and the return is the
        /// affected row count (0 when NOTICEID does not match).
        /// </summary>
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // A non-empty imageBytes means a picture is present; a null or empty one falls through
            // to the final branch that blanks CONTENTIMAGE.
            if (!string.IsNullOrEmpty(imageBytes))
            {
                //存在图片
                if (!string.IsNullOrEmpty(delimage))
                {
                    //存在需要删除的图片取消原先图片
                    strSql.Append("UPDATE " + _dbowner + "BDM_WHI_NOTICE SET ");
                    // In this branch (picture present and delimage given) CONTENTIMAGE is not part
                    // of the SET list, so the stored image value is left as it is.
                    strSql.Append(" NOTICETITLE=" + "'" + EscapeSql(title) + "'" + ",");
                    strSql.Append("LOGINID=" + "'" + EscapeSql(loginid) + "'" + ",");
                    strSql.Append("BEGINNINGDATE=" + "'" + EscapeSql(begindate) + "'" + ",");
                    strSql.Append("ENDDATE=" + "'" + EscapeSql(enddate) + "'" + ",");
                    strSql.Append("CONTENT=" + "'" + EscapeSql(content) + "'" + ",");
                    strSql.Append("CREATIONTIME=" + "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    strSql.Append(" WHERE (NOTICEID='" + EscapeSql(noticeid) + "')");
                    return DbHelperSQL.ExecuteNonQuery(DBName, strSql.ToString());
                }
                //没有原图新增图片(当前状态必须是存在图片)
                strSql.Append("UPDATE " + _dbowner + "BDM_WHI_NOTICE SET ");
                strSql.Append(" NOTICETITLE=" + "'" + EscapeSql(title) + "'" + ",");
                strSql.Append("LOGINID=" + "'" + EscapeSql(loginid) + "'" + ",");
                strSql.Append("BEGINNINGDATE=" + "'" + EscapeSql(begindate) + "'" + ",");
                strSql.Append("ENDDATE=" + "'" + EscapeSql(enddate) + "'" + ",");
                strSql.Append("CONTENT=" + "'" + EscapeSql(content) + "'" + ",");
                // Stores the caller's image string as text in CONTENTIMAGE, replacing any earlier
                // value.
                strSql.Append("CONTENTIMAGE=" + "'" + EscapeSql(imageBytes) + "'" + ",");
                strSql.Append("CREATIONTIME=" + "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                strSql.Append(" WHERE (NOTICEID='" + EscapeSql(noticeid) + "')");
                return DbHelperSQL.ExecuteNonQuery(DBName, strSql.ToString());

            }
            //没有图片无论删除原图
            strSql.Append("UPDATE " + _dbowner + "BDM_WHI_NOTICE SET ");
            strSql.Append(" NOTICETITLE=" + "'" + EscapeSql(title) + "'" + ",");
            strSql.Append("LOGINID=" + "'" + EscapeSql(loginid) + "'" + ",");
            strSql.Append("BEGINNINGDATE=" + "'" + EscapeSql(begindate) + "'" + ",");
            strSql.Append("ENDDATE=" + "'" + EscapeSql(enddate) + "'" + ",");
            strSql.Append("CONTENT=" + "'" + EscapeSql(content) + "'" + ",");
            // Without a picture the image column is set to an empty string, whatever delimage
            // holds.
            strSql.Append("CONTENTIMAGE=" + "'" + "" + "'" + ",");
            strSql.Append("CREATIONTIME=" + "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            strSql.Append(" WHERE (NOTICEID='" + EscapeSql(noticeid) + "')");
            return DbHelperSQL.ExecuteNonQuery(DBName, strSql.ToString());
        }
        #endregion
        #region 任务通知(定制版本对应的sql查询)-不带图片跟新通知
        /// <summary>
        /// Same update as the first branch of UpdateNotice, leaving CONTENTIMAGE untouched.
        /// </summary>
        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE " + _dbowner + "BDM_WHI_NOTICE SET ");
            strSql.Append(" NOTICETITLE=" + "'" + EscapeSql(title) + "'" + ",");
            strSql.Append("LOGINID=" + "'" + EscapeSql(loginid) + "'" + ",");
            strSql.Append("BEGINNINGDATE=" + "'" + EscapeSql(begindate) + "'" + ",");
            strSql.Append("ENDDATE=" + "'" + EscapeSql(enddate) + "'" + ",");
            strSql.Append("CONTENT=" + "'" + EscapeSql(content) + "'" + ",");
            strSql.Append("CREATIONTIME=" + "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            strSql.Append(" WHERE (NOTICEID='" + EscapeSql(noticeid) + "')");
            return DbHelperSQL.ExecuteNonQuery(DBName, strSql.ToString());
        }
        #endregion
        #region 任务通知(定制版本对应的sql查询)-获取通知
        public override DataTable GetNoticeById(string noticeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("SELECT * FROM " + _dbowner + "BDM_WHI_NOTICE WHERE NOTICEID='{0}';", EscapeSql(noticeid)));
            // Returns the first result table, which has zero rows when no notice has that ID.
            return DbHelperSQL.Query(DBName, strSql.ToString()).Tables[0];
        }
        #endregion
        #region 任务通知(定制版本对应的sql查询)-删除通知
        public override int DelNotice(string noticeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns how many rows were removed, so a caller can tell 0 (no such notice) from
            // success.
            strSql.Append(string.Format("DELETE " + _dbowner + "BDM_WHI_NOTICE WHERE noticeid='{0}';", EscapeSql(noticeid)));
            return DbHelperSQL.ExecuteNonQuery(DBName, strSql.ToString());
        }
        #endregion
        #region 考勤打卡照片(定制版本对应的sql查询)-获取带考勤打卡照片
        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
            //获取考勤照片
            string strSql = string.Format("SELECT * FROM " + _dbowner + "BDM_ASC_SPONSORLOG WHERE LOGINID='{0}' AND LOGAPPLYTYPE='{1}' AND TOLOCALDATE='{2}' ORDER BY TOLOCALDATETIME DESC;", EscapeSql(loginID), EscapeSql(aFlag), EscapeSql(aQDate));
            return DbHelperSQL.Query(DBName, strSql).Tables[0];
        }
        #endregion

        #region 单据路由管理(定制版本对应的sql查询)
        /// <summary>
        /// 生成新ID
        /// </summary>
        /// <returns></returns>
        public string CreateNewID()
        {
            // Starts at 1 so the running product has a neutral seed.
            long number = 1;
            byte[] buffer = Guid.NewGuid().ToByteArray();
            for (int i = 0; i < buffer.Length; i += 1)
            {
                byte cCode = buffer[i];
                // Adding 1 keeps a zero byte from zeroing the whole product; with 16 bytes the
                // product grows past the range of long and wraps, unless checked arithmetic is
                // turned on, in which case it throws.
                number *= cCode + 1;
            }
            // Subtracting the current ticks and formatting with "x" yields lowercase hex; a
            // negative result prints as its 16-digit two's-complement form.
            return string.Format("{0:x}", number - DateTime.Now.Ticks);
        }
        /// <summary>
        /// 删除移动采购申请
        /// </summary>
        /// <param name="billid">单据编号</param>
        /// <returns></returns>
        public override bool delHttpBill(string billid, string DBName)
        {
            string _strSql = string.Format("DELETE FROM " + _dbowner + "BDM_BPQ_RENCYPURCHASEHEAD WHERE VOUCHNO='{0}'", EscapeSql(billid));
            // True only when at least one voucher row with that VOUCHNO was deleted.
            return DbHelperSQL.ExecuteNonQuery(DBName, _strSql) > 0;
        }
        /// <summary>
        /// 根据供应商类型、年月查询路由单据
        /// </summary>
        /// <param name="btypeid">供应商类型</param>
        /// <param name="date">年月</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="page">页码</param>
        /// <returns></returns>
        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName)
        {
            // Each non-empty filter appends an AND clause, so the fixed WHERE 1=1 keeps the SQL
            // valid when all filters are empty.
            string strwhere = string.Empty;
            if (!string.IsNullOrEmpty(btypeid))
            {
                strwhere += string.Format(" AND BTYPEID='{0}'", EscapeSql(btypeid));
            }
            if (!string.IsNullOrEmpty(date))
            {
                // A row passes if either CREATIONTIME or FILLINTIME is on or after the start
                // value.
                strwhere += string.Format(" AND ('{0}'<=CREATIONTIME OR '{0}'<=FILLINTIME)", EscapeSql(date));
            }
            if (!string.IsNullOrEmpty(endate))
            {
                // Likewise, a row passes if either timestamp is on or before the end value; the
                // two bounds may be met by different columns.
                strwhere += string.Format(" AND ('{0}'>=CREATIONTIME OR '{0}'>=FILLINTIME)", EscapeSql(endate));
            }
            // Rows are numbered newest first and the page is taken by offset: pageSize 20, page 3
            // gives ROWNUMBER > 40 and TOP 20, so rows 41 to 60; page is 1-based, and page 0 would
            // start from row 1.
            string _strSql = string.Format("SELECT TOP {0} * FROM (SELECT ROW_NUMBER()over(ORDER BY CREATIONTIME DESC) AS ROWNUMBER,* FROM " + _dbowner + "BDM_BPQ_RENCYPURCHASEHEAD WHERE 1=1 {2}) tt1 WHERE ROWNUMBER>((("
                                    + "{1} " + ")-1)*{0});", pageSize, page, strwhere);

            string _strCountSql = string.Format("SELECT COUNT(*) FROM " + _dbowner + "BDM_BPQ_RENCYPURCHASEHEAD WHERE 1=1  {0}", strwhere);
            // The count uses the same filter string, so it reports the total across all pages and
            // is set before the page query runs.
            count = Convert.ToInt32(DbHelperSQL.GetSingle(DBName, _strCountSql));
            return DbHelperSQL.Query(DBName, _strSql).Tables[0];
        }
        #endregion
    }

}
