/*
 * Stores and reads notice records in tEMP_policy and check-in images in tEMP_logonnote, and lists
 * or deletes HTTP order bills in tLS_Httporder. Each method formats its values through SqlText
 * into a SQL string and runs it through SqlHelper against the connection string resolved from
 * DBName. Notices are soft-deleted by setting dr to 1, and GetNoticeById only returns rows where
 * dr is 0. Bills are removed outright, and the bill index pages its results with ROW_NUMBER.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using DBUtility;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {

        public override int UpdateNotice(String delimage, string noticeid, string title , string  begindate , string enddate , string content , string loginid ,string imageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Every branch stamps stafffile with loginid, sets policystatus to 2 and sets
            // policydate to the current time. The branches differ only in how policyimagename is
            // handled.
            if (!CheckData.IsNullOrEmpty(imageBytes))
            {
                // With both imageBytes and delimage present, policyimagename is left unchanged.
                if (!CheckData.IsNullOrEmpty(delimage))
                {
                    strSql.AppendFormat("update tEMP_policy set stafffile='{0}',policystartdate='{1}',policyenddate='{2}',policytitle='{3}',policytext='{4}',policystatus=2,policydate='{5}' where policyid='{6}'", SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(title), SqlText(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(noticeid));
                    return DBUtility.SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(DBName), strSql.ToString());
                }
                else
                {
                    // With imageBytes present but no delimage, imageBytes is stored as the new
                    // image name.
                    strSql.AppendFormat("update tEMP_policy set stafffile='{0}',policystartdate='{1}',policyenddate='{2}',policytitle='{3}',policytext='{4}',policystatus=2,policydate='{5}',policyimagename='{6}' where policyid='{7}'", SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(title), SqlText(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(imageBytes), SqlText(noticeid));
                    return DBUtility.SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(DBName), strSql.ToString());
                }
            }
            else
            {
                // With no imageBytes, whatever imageBytes holds is still written into
                // policyimagename.
                strSql.AppendFormat("update tEMP_policy set stafffile='{0}',policystartdate='{1}',policyenddate='{2}',policytitle='{3}',policytext='{4}',policyimagename='{5}',policystatus=2,policydate='{6}' where policyid='{7}'", SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(title), SqlText(content), SqlText(imageBytes), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(noticeid));
                return DBUtility.SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(DBName), strSql.ToString());
            }

        }

        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {

            StringBuilder strSql = new StringBuilder();

            // Same update as UpdateNotice's first branch, so policyimagename is never touched.
            strSql.AppendFormat(@"update tEMP_policy set stafffile='{0}',policystartdate='{1}',policyenddate='{2}',policytitle='{3}',policytext='{4}',policystatus=2,policydate='{5}' where policyid='{6}'",
                SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(title), SqlText(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(noticeid));
            return DBUtility.SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(DBName), strSql.ToString());

        }

        /// <summary>
        /// 根据noticeid查询公告详情
        /// </summary>
        /// <param name="noticeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetNoticeById(string noticeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The {1} argument supplies the closing quote after the id. The dr = 0 filter hides
            // notices removed by DelNotice.
            strSql.AppendFormat("select  * from tEMP_policy where dr = 0 and policyid = '{0}{1}", SqlText(noticeid), "'");

            return DBUtility.SqlHelper.ExecuteCommand(SqlHelper.GetConnectionString(DBName), strSql.ToString()).Tables[0];

        }

        //删除公告
        public override int DelNotice(string noticeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Soft delete: the row stays in the table, but GetNoticeById no longer returns it.
            strSql.AppendFormat("update tEMP_policy set dr = 1 where policyid = '{0}{1}", SqlText(noticeid), "'");
            return DBUtility.SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(DBName), strSql.ToString());
        }

        public override DataTable GetInOutImg(string loginID,string aQDate,string aFlag, string DBName)
        {
            // Selects the image column for one login, flag and date; rows matching all three come
            // back in the first table.
            string _aSql = string.Format("select lognoteimage from tEMP_logonnote where loginid = '{0}' and lognoteflag='{1}' and lognotedate='{2}'",
                SqlText(loginID), SqlText(aFlag), SqlText(aQDate));

            return DBUtility.SqlHelper.ExecuteCommand(SqlHelper.GetConnectionString(DBName), _aSql).Tables[0];

        }

        /// <summary>
        /// 创建主键ID
        /// </summary>
        /// <returns></returns>
        public string CreateNewID()
        {
            long i = 1;

            // Each GUID byte is raised by one before multiplying, so a zero byte cannot zero the
            // product; for example, bytes 3 and 0 contribute 4 × 1 = 4.
            foreach (byte b in Guid.NewGuid().ToByteArray())

            {

                i *= ((int)b + 1);
            }

            string strH = @"Z20{0}";
            // The current tick count is subtracted from the product, and the result is placed
            // after the "Z20" prefix, so a negative difference yields text like "Z20-…".
            long sDateTime = i - DateTime.Now.Ticks;



            return string.Format(strH, sDateTime);



        }

        public override bool delHttpBill(string billid, string DBName)
        {
            string aCMDTEXT = string.Format("delete from tLS_Httporder where DH='{0}'", SqlText(billid));
            // Hard delete of every row with that DH; returns true when at least one row was
            // removed.
            return DBUtility.SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(DBName), aCMDTEXT) > 0;
        }

        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName)
        {
            string aCMDTEXT = string.Empty;
            // Each non-empty filter appends an " and …" fragment after A.dr = 0. Both the count
            // query and the page query use these fragments.
            if (!CheckData.IsNullOrEmpty(btypeid))
            {
                aCMDTEXT += string.Format(" and A.btypeid='{0}'", SqlText(btypeid));
            }
            if (!CheckData.IsNullOrEmpty(date))
            {
                // Both makedate bounds are strict, so rows made exactly on date or endate are
                // excluded.
                aCMDTEXT += string.Format(" and A.makedate>'{0}'", SqlText(date));
            }
            if (!CheckData.IsNullOrEmpty(endate))
            {
                aCMDTEXT += string.Format(" and A.makedate<'{0}'", SqlText(endate));
            }
            // Rows are numbered newest first by fsdate, and page is used as a row offset rather
            // than a page number: page = 20 and pageSize = 10 return RN 21 to 30.
            string sqlpage = string.Format(@"WITH pagedata AS (SELECT  A.DH,A.FSDATE,A.FSDATE_DATE,A.btypeid,A.Dr,A.dept,A.PAGE,A.price,A.retailid,A.shop,A.staffid,A.state,A.sum,Row_Number() OVER (ORDER BY max(A.fsdate) desc)
                      AS RN FROM tLS_Httporder                                       AS A                     
                      WHERE A.dr = 0 {2} GROUP BY A.DH,A.FSDATE,
                      A.FSDATE_DATE,A.btypeid,A.Dr,A.dept,A.PAGE,A.price,A.retailid,A.shop,A.staffid,A.state,A.sum) 
                      SELECT *  FROM pagedata WHERE RN BETWEEN {0} AND {1}", page + 1, page + pageSize, aCMDTEXT);
            string sqlCount = string.Format(@"SELECT COUNT(*) FROM tLS_Httporder AS A WHERE A.dr = 0 {0}", aCMDTEXT);
            // The total is fetched through the ref parameter before the page query runs, as a
            // separate database call.
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(DBName), sqlCount));
            return DBUtility.SqlHelper.ExecuteCommand(SqlHelper.GetConnectionString(DBName), sqlpage).Tables[0];
        }
    }
}
