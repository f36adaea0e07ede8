/*
 * Builds SQL text for notice rows, access-log rows and HttpBilling rows by concatenating
 * EscapeSql-wrapped arguments, then runs it through DBO against the connection that
 * DBManagement.GetSQLDBOperates returns for the DBName argument. Notice statements are passed
 * through EncodingConvert.Encoding before execution, while the access-log and billing statements
 * are sent as built. Each method asks for its own connection per call and keeps no state between
 * calls, so the methods can be called in any order.
 */
using System;
using System.Text;
using System.Data;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        #region 一般不会修改

        /// <summary>
        /// Updates one notice by NOTICEID and returns the affected row count, choosing the IMAGE
        /// clause from two flags: non-empty imageBytes and non-empty delimage sets IMAGE=NULL and
        /// ignores the bytes; non-empty imageBytes with empty delimage stores imageBytes; empty
        /// imageBytes sets IMAGE=NULL only when delimage is non-empty and otherwise leaves IMAGE
        /// unchanged.
        /// </summary>
        public override int UpdateNotice(string delimage, string noticeid, string title,
           string begindate, string enddate, string content, string loginid, string imageBytes,
           string DBName)
        {
            //修改公告信息表
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(imageBytes))
            {
                if (!string.IsNullOrEmpty(delimage))  //删除图片
                {
                    sb.Append("update " + Tb.T_NOTICE + " set " 
                        + "UDFID='" + EscapeSql(loginid) + "',"
                        + "BEGINDATE='" + EscapeSql(begindate) + "'," 
                        + "ENDDATE='" + EscapeSql(enddate) + "', "
                        + "TITLE='" + EscapeSql(title) + "', " + "CONTENT='" + EscapeSql(content) 
                        + "', IMAGE=NULL,DATETIME='" 
                        + DateTime.Now.ToString("yyyyMMddHHmmss") + "'" 
                        + " where NOTICEID='" + EscapeSql(noticeid) + "'");
                    return DBO.ExecuteNonQuery(
                        DBManagement.GetSQLDBOperates(DBName),
                          EncodingConvert.Encoding(sb)
                        );
                }
                else
                {
                    sb.Append("update " + Tb.T_NOTICE + " set " 
                        + "UDFID='" + EscapeSql(loginid) + "',"
                        + "BEGINDATE='" + EscapeSql(begindate) + "'," 
                        + "ENDDATE='" + EscapeSql(enddate) + "', "
                        + "TITLE='" + EscapeSql(title) + "', "
                        + "CONTENT='" + EscapeSql(content)
                        + "',DATETIME='" + DateTime.Now.ToString("yyyyMMddHHmmss")
                        + "', IMAGE='" + EscapeSql(imageBytes) + "'"
                        + " where NOTICEID='" + EscapeSql(noticeid) + "'");
                    return DBO.ExecuteNonQuery(
                        DBManagement.GetSQLDBOperates(DBName),
                          EncodingConvert.Encoding(sb)
                        );
                }
            }
            else
            {
                sb.Append("update " + Tb.T_NOTICE + " set " 
                    + "UDFID='" + EscapeSql(loginid) + "',"
                    + "BEGINDATE='" + EscapeSql(begindate) + "'," 
                    + "ENDDATE='" + EscapeSql(enddate) + "', "
                    + "TITLE='" + EscapeSql(title) + "', " + "CONTENT='" + EscapeSql(content) + "'"
                    + (string.IsNullOrEmpty(delimage) ? "" : ", IMAGE=NULL")
                    + ",DATETIME='" + DateTime.Now.ToString("yyyyMMddHHmmss") + "'" 
                    + " where NOTICEID='" + EscapeSql(noticeid) + "'");
                return DBO.ExecuteNonQuery(
                    DBManagement.GetSQLDBOperates(DBName),
                      EncodingConvert.Encoding(sb)
                    );
            }
        }

        /// <summary>
        /// Same update as UpdateNotice without any IMAGE clause, so an existing image is always
        /// kept.
        /// </summary>
        public override int UpdateNoticeWithNoImage(string noticeid, string title,
         string begindate, string enddate, string content, string loginid, string DBName)
        {
            //修改公告信息表
            StringBuilder sb = new StringBuilder();
            sb.Append("update " + Tb.T_NOTICE + " set " 
                + "UDFID='" + EscapeSql(loginid) + "',"
                + "BEGINDATE='" + EscapeSql(begindate) + "'," 
                + "ENDDATE='" + EscapeSql(enddate) + "', "
                + "TITLE='" + EscapeSql(title) + "', " 
                + "CONTENT='" + EscapeSql(content) + "',DATETIME='" 
                + DateTime.Now.ToString("yyyyMMddHHmmss") + "'"
                + " where NOTICEID='" + EscapeSql(noticeid) + "'");
            return DBO.ExecuteNonQuery(
                DBManagement.GetSQLDBOperates(DBName),
                  EncodingConvert.Encoding(sb)
                );
        }

        public override DataTable GetNoticeById(string noticeid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from " + Tb.T_NOTICE + " where NOTICEID='" + EscapeSql(noticeid) + "'");

            // The select's rows are returned from the first table of the filled set.
            DataTable dt = DBO.FillDataTable(
                DBManagement.GetSQLDBOperates(DBName),
                  EncodingConvert.Encoding(sb)
                ).Tables[0];
            return dt;
        }

        public override int DelNotice(string noticeid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete from " + Tb.T_NOTICE + " where NOTICEID='" + EscapeSql(noticeid) + "'");

            return DBO.ExecuteNonQuery(
                DBManagement.GetSQLDBOperates(DBName),
                  EncodingConvert.Encoding(sb)
                );
        }

        /// <summary>
        /// 获得出入门图片
        /// </summary>
        /// <returns></returns>
        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {

            // The date filter is strictly greater than aQDate, and both sides are converted by SQL
            // Server, so aQDate must be a string the server can convert to datetime.
            string sql = string.Format("SELECT * FROM " + Tb.T_ACCESS_LOG + " WHERE UDFID='{0}' AND FanWangType='{1}' AND convert(datetime,AQDate)>convert(datetime,'{2}')", EscapeSql(loginID), EscapeSql(aFlag), EscapeSql(aQDate));
            DataTable dt = DBO.FillDataTable(
               DBManagement.GetSQLDBOperates(DBName),
                 sql).Tables[0];
            return dt;
        }

        public string CreateNewID()
        {
            // Multiplies the 16 Guid bytes, each shifted to 1..256, into a long; in the default
            // unchecked context the product wraps on overflow. Example: an all-zero byte array
            // would give a product of 1.
            long i = 1;
            foreach (byte b in System.Guid.NewGuid().ToByteArray())
                i *= ((int)(b + 1));
            // Subtracts the binary form of the current local time and formats the result as
            // lowercase hex, so a negative difference prints as 16 two's-complement hex digits.
            return string.Format("{0:x}", i - DateTime.Now.ToBinary());
        }

        /// <summary>
        /// 删除单证
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override bool delHttpBill(string billid, string DBName)
        {
            // The table name is written directly here instead of coming from Tb, and the text is
            // not passed through EncodingConvert.
            string sql = string.Format("delete from HttpBilling where BILLINGID='{0}' ", EscapeSql(billid));
            // True only when at least one row was deleted; an unknown billid gives false.
            return DBO.ExecuteNonQuery(
                DBManagement.GetSQLDBOperates(DBName),
                     sql
                   ) > 0;
        }
        
        /// <summary>
        /// 获得明细列表
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="date"></param>
        /// <param name="endate"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName)
        {
            // Each non-empty filter appends an AND clause; all are reused unchanged by both the
            // count query and the page query, so the count always matches the filtered set.
            string sqlWhere = string.Empty;

            if (!string.IsNullOrEmpty(btypeid))
            {
                sqlWhere = sqlWhere + string.Format(@"and  r.btypeid='{0}'", EscapeSql(btypeid));
            }
            if (!string.IsNullOrEmpty(date))
            {
                // Both date bounds are exclusive and compared as the strings the caller passes.
                sqlWhere = sqlWhere + string.Format(@" and r.MDate >'{0}'", EscapeSql(date));
            }
            if (!string.IsNullOrEmpty(endate))
            {
                sqlWhere = sqlWhere + string.Format(@" and r.MDate <('{0}')", EscapeSql(endate));
            }

            // page is a zero-based row offset, not a page number: page=20 with pageSize=10 selects
            // RowNumber 21 to 30. Rows are numbered by BTYPEID ascending, then BILLINGID
            // descending.
            string sql = string.Format("select * from (select ROW_NUMBER() OVER (ORDER BY BTYPEID,BILLINGID DESC) as 'RowNumber',r.* from HttpBilling r where 1=1 {2}) A where RowNumber BETWEEN {0} AND {1}", page + 1, page + pageSize, sqlWhere);
            string sqlStr = string.Format("SELECT COUNT(*) FROM HttpBilling r where 1=1 {0}", sqlWhere);
            // The total filtered count is written to the ref argument before the page is fetched,
            // on a separate connection request.
            count = Convert.ToInt32(
                DBO.ExecuteScalar(
                DBManagement.GetSQLDBOperates(DBName),
                sqlStr));

            return DBO.FillDataTable(
                DBManagement.GetSQLDBOperates(DBName),
                sql).Tables[0];
        }
    }
    #endregion
}
