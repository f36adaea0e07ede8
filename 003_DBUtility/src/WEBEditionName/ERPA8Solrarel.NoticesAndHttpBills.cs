/*
 * Runs the notice and HTTP bill data operations for this web edition. Each method builds T-SQL
 * text with string.Format or interpolation, passes every caller value through SqlText, and runs it
 * on the connection that WebApiDBHelper returns for DBName. Notices in extra.Notice are keyed by
 * aqfwh: they can be updated with or without the image column, read back by id, and soft-deleted.
 * Gate photos come from AccessHistory, with the department joined from Org, and bills in
 * t_simple_object can be deleted or listed a page at a time with a total count. Calls share no
 * state.
 */
using Model;
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel:BaseWEBEditionName
    {
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName)
        {

            StringBuilder sbSQL = new StringBuilder();
            // Only a non-empty imageBytes leads to the image-aware updates, and delimage is looked
            // at only inside this branch.
            if(!imageBytes.IsNullOrEmpty())
            {
                // When delimage is also non-empty, the image column is set to NULL and the
                // supplied imageBytes are not written.
                if(!delimage.IsNullOrEmpty())
                {
                    // dtime takes the application server's clock as yyyy-MM-dd HH:mm:ss, while
                    // pubdate takes the database server's GETDATE(), so the two values can differ.
                    sbSQL.Append(string.Format(@"update extra.Notice set Title='{0}',lastop='{1}',begindate='{2}',enddate='{3}',Content='{4}',dtime='{5}',pubdate=GETDATE(),image=NULL where aqfwh='{6}'", SqlText(title), SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),SqlText(noticeid)));

                    return SQLHelper.ExecteNonQuery(WebApiDBHelper.GetConnection(DBName), sbSQL.ToString());
                }

                // Otherwise imageBytes is stored as quoted text in the image column.
                sbSQL.Append(string.Format(@"update extra.Notice set Title='{0}',lastop='{1}',begindate='{2}',enddate='{3}',Content='{4}',dtime='{5}',pubdate=GETDATE(),image='{6}' where aqfwh='{7}' ", SqlText(title), SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(imageBytes),SqlText(noticeid)));

                return SQLHelper.ExecteNonQuery(WebApiDBHelper.GetConnection(DBName), sbSQL.ToString());
            }
            else
            {

                sbSQL.Append(string.Format(@"update extra.Notice set Title='{0}',lastop='{1}',begindate='{2}',enddate='{3}',Content='{4}',dtime='{5}',pubdate=GETDATE(),image='{6}' where aqfwh='{7}' ", SqlText(title), SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(imageBytes), SqlText(noticeid)));

                return SQLHelper.ExecteNonQuery(WebApiDBHelper.GetConnection(DBName), sbSQL.ToString());
            }

        }

        /// <summary>
        /// Makes the same field update as UpdateNotice but leaves the image column as it is, and
        /// returns what SQLHelper.ExecteNonQuery reports.
        /// </summary>
        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(string.Format(@"update extra.Notice set Title='{0}',lastop='{1}',begindate='{2}',enddate='{3}',Content='{4}',dtime='{5}',pubdate=GETDATE() where aqfwh='{6}' ", SqlText(title), SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(noticeid)));

            return SQLHelper.ExecteNonQuery(WebApiDBHelper.GetConnection(DBName), sbSQL.ToString());

        }

        public override DataTable GetNoticeById(string noticeid, string DBName)
        {
            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(string.Format(@"select * from extra.Notice where aqfwh='{0}'",SqlText(noticeid)));
            return SQLHelper.GetDataTable(WebApiDBHelper.GetConnection(DBName), sbSQL.ToString());
        }

        /// <summary>
        /// Soft delete: the row stays in extra.Notice and is only flagged with endtag='Y'.
        /// GetNoticeById does not filter on endtag, so it still returns flagged notices.
        /// </summary>
        public override int DelNotice(string noticeid, string DBName)
        {

            StringBuilder sbSQL = new StringBuilder();
            sbSQL.Append(string.Format(@"update extra.Notice set endtag='Y' where aqfwh='{0}'",SqlText(noticeid)));

            return SQLHelper.ExecteNonQuery(WebApiDBHelper.GetConnection(DBName), sbSQL.ToString());
        }
        //获取出入闸机图片
        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
            // F_Time is turned into yyyy-mm-dd text by CONVERT style 120 and cut to ten
            // characters, so aQDate must be given in that exact form to match. The left join keeps
            // rows that have no Org match and leaves 部门 NULL for them.
            string sbSql = string.Format(@"select x.*,E.Value AS 部门 from (
select DataID=RecordID,LoginID, F_Name,F_Time as AQRQ,F_Flag as AQLB,F_CaptureImage1 as TPURL from AccessHistory where LoginID='{0}' and F_Flag='{2}' AND CONVERT(VARCHAR(10),F_Time,120)='{1}'
union all
select DataID=RecId,LoginID, F_Name,F_Time as AQRQ,F_Flag as AQLB,F_CaptureImage1 as TPURL from AccessHistory where LoginID='{0}' and F_Flag='{2}' AND CONVERT(VARCHAR(10),F_Time,120)='{1}'
) X
left join Org E on E.ID=X.LoginID", SqlText(loginID), SqlText(aQDate), SqlText(aFlag));
            return SQLHelper.GetDataTable(WebApiDBHelper.GetConnection(DBName),sbSql);
        }

        /// <summary>
        /// Multiplies (byte + 1) for each of the Guid's 16 bytes into a long, subtracts the current
        /// tick count, and formats the result as lowercase hexadecimal.
        /// </summary>
        public string CreateNewID()
        {
            long i = 1;
            foreach (byte b in System.Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            return $"{string.Format("{0:x}", i - DateTime.Now.Ticks)}";
        }

        public override bool delHttpBill(string billid, string DBName)
        {
            string sql = $"delete [dbo].t_simple_object where billid = '{SqlText(billid)}'";
            // Returns true only when at least one row was deleted, so an unknown billid gives
            // false.
            return SQLHelper.ExecteNonQuery(WebApiDBHelper.GetConnection(DBName), sql) > 0 ? true : false;
        }

        public override DataTable GetHttpBillindex(string btypeid, string date,string endate, int pageSize, int page,ref int count, string DBName)
        {
            // Each non-empty filter appends an " and ..." clause to the always-true 1 =1
            // predicate. The same strWhere then serves both the page query and the count query.
            string strWhere = string.Empty;
            if (!btypeid.IsNullOrEmpty())
            {
                strWhere = strWhere + $" and ( F_BTypeID='{SqlText(btypeid)}' ) ";
            }
            if (!date.IsNullOrEmpty())
            {
                strWhere = strWhere + $" and f_date>='{SqlText(date)}' ";
            }
            if (!endate.IsNullOrEmpty())
            {
                strWhere = strWhere + $" and f_date<='{SqlText(endate)}' ";
            }

            // Rows are numbered by F_MDate, newest first, and rows page+1 through page+pageSize
            // are returned. This makes page a zero-based row offset, not a page number: page=20
            // and pageSize=10 give rows 21 to 30.
            string sql = $"select F_BillsRanges,f_billid, f_date, f_name from (select row_number() over(order by F_MDate desc) as rowindex , * from t_simple_object where 1 =1 {strWhere}) as w where rowindex between {page+1} and {page+pageSize}";
            string countsql = $"select count(0) as count from t_simple_object where 1 =1 {strWhere}";
            // count receives the total number of matching rows, whatever the paging.
            count = (int)SQLHelper.GetSingle(WebApiDBHelper.GetConnection(DBName), countsql);
            return SQLHelper.GetDataTable(WebApiDBHelper.GetConnection(DBName), sql);


        }
    }
}
