/*
 * Reads and writes notice rows in PR_Notice, check-in/out rows in PR_CommonInOutMgr and bill rows
 * in PR_HttpBill, on the database named by each call's DBName. Each method builds SQL text by
 * inserting caller values, passed through EscapeSql, between quoted literals, and runs it through
 * SqlHelper. The methods share no state, so they can be called in any order. Notice fields are
 * stored under other column names (title in superaddition, begindate in enlarge, enddate in
 * besmall, loginid in stake, content in contain), and GetNoticeById aliases them back.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;


namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Rewrites every editable notice column and stamps up with the local time as yyyy-MM-dd
        /// HH:mm:ss. The method returns the affected row count, which is 0 when no row has that
        /// noticeid.
        /// </summary>
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName)
        {
            StringBuilder sbsql = new StringBuilder();

            // The branch depends on imageBytes first and then on delimage. Only the case where
            // both are non-empty sets image through the @image placeholder. The other two cases
            // write the escaped imageBytes text into image, even when that text is empty.
            if (!Tools.IsNullOrEmpty(imageBytes))
            {
                if (!Tools.IsNullOrEmpty(delimage))
                {
                    string[] strs ={ 
                        "update PR_Notice set stake='" ,EscapeSql(loginid),"',enlarge='" ,EscapeSql(begindate) ,"',besmall='", 
                        EscapeSql(enddate), "',superaddition='" ,EscapeSql(title) ,"',contain='" ,EscapeSql(content) , "',image=@image,up='",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") ,"' where noticeid='", EscapeSql(noticeid) ,"'\r\n"};
                    sbsql.Append(string.Concat(strs));
                    return SqlHelper.ExecuteNonQuery(DBName, sbsql.ToString());
                }
                else
                {
                    string[] strs ={ 
                        "update PR_Notice set stake='" ,EscapeSql(loginid),"',enlarge='" ,EscapeSql(begindate) ,"',besmall='", 
                        EscapeSql(enddate), "',superaddition='" ,EscapeSql(title) ,"',contain='" ,EscapeSql(content) , "',up='" ,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") ,"',image='" ,EscapeSql(imageBytes) ,"' where noticeid='", EscapeSql(noticeid) ,"'\r\n"};
                    sbsql.Append(string.Concat(strs));
                    return SqlHelper.ExecuteNonQuery(DBName, sbsql.ToString());
                }
            }
            else
            {
                string[] strs ={ 
                            "update PR_Notice set stake='" 
                            ,EscapeSql(loginid),
                            "',enlarge='" 
                            ,EscapeSql(begindate) ,
                            "',besmall='", 
                            EscapeSql(enddate), 
                            "',superaddition='" 
                            ,EscapeSql(title) ,
                            "',contain='" 
                            ,EscapeSql(content) ,
                            "',image='" 
                            ,EscapeSql(imageBytes) ,
                            "',up='" ,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") ,
                            "' where noticeid='"
                            , EscapeSql(noticeid) 
                            ,"'\r\n"
                            };
                sbsql.Append(string.Concat(strs));
                return SqlHelper.ExecuteNonQuery(DBName, sbsql.ToString());
            }
        }

        /// <summary>
        /// Does the same update as UpdateNotice but leaves the image column unchanged.
        /// </summary>
        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {
            StringBuilder sbsql = new StringBuilder();
            string[] strs ={ "update PR_Notice set stake='" ,EscapeSql(loginid),"',enlarge='" ,EscapeSql(begindate) 
                                ,"',besmall='", EscapeSql(enddate), "',superaddition='",EscapeSql(title),"',contain='",EscapeSql(content) 
                                ,"',up='" , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") , "' where noticeid='", EscapeSql(noticeid) ,"'\r\n"};
            sbsql.Append(string.Concat(strs));
            return SqlHelper.ExecuteNonQuery(DBName, sbsql.ToString());
        }

        public override DataTable GetNoticeById(string noticeid, string DBName)
        {
            StringBuilder sbsql = new StringBuilder();
            // The aliases return the stored columns under the names that UpdateNotice takes as
            // parameters, so callers see title, begindate and similar names.
            sbsql.Append("select noticeid,title=superaddition,begindate=enlarge,enddate=besmall,loginid=stake,content=contain,bhid,image,delimage from PR_Notice where noticeid='" + EscapeSql(noticeid) + "'\r\n");
            return SqlHelper.ExecuteDataTable(DBName, sbsql.ToString(), CommandType.Text);
        }

        /// <summary>
        /// 删除指定ID的公告
        /// </summary>
        /// <param name="noticeid">公告ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>受影响的行数</returns>
        public override int DelNotice(string noticeid, string DBName)
        {
            StringBuilder sbsql = new StringBuilder();
            sbsql.Append("delete from PR_Notice where noticeid='" + EscapeSql(noticeid) + "'\r\n");
            return SqlHelper.ExecuteNonQuery(DBName, sbsql.ToString());
        }

        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
             string strSql = "";

             // Style 120 converts CheckTime to yyyy-MM-dd, so aQDate must use that form to match.
             // The query returns at most the two newest records for that user and flag on that
             // day.
             strSql = string.Format(@"SELECT top 2* FROM  PR_CommonInOutMgr WHERE [UserName]='{0}' and Flag='{1}' and convert(varchar(10), CheckTime, 120)='{2}'  ORDER BY CheckTime DESC" , EscapeSql(loginID) , EscapeSql(aFlag),EscapeSql(aQDate));
           
            return SqlHelper.ExecuteDataTable(DBName, strSql, CommandType.Text);
        }

        /// <summary>
        /// 电子发票ID生成器
        /// </summary>
        public string CreateNewID()
        {
            // Builds a number from a new GUID by multiplying (byte + 1) across all 16 bytes and
            // then subtracting the current tick count. d15 pads the result to at least 15 digits,
            // so 42 becomes 000000000000042.
            long i = 1;
            byte[] bytes = Guid.NewGuid().ToByteArray();
            foreach (byte b in bytes)
                i *= (b + 1);
            return string.Format("{0:d15}", i - DateTime.Now.Ticks);
        }
        /// <summary>
        /// 删除电子发票
        /// </summary>
        public override bool delHttpBill(string billid, string DBName)
        {
            string sql = string.Format("delete PR_HttpBill where Id='{0}'", EscapeSql(billid));
            // Returns true when at least one row was deleted.
            return SqlHelper.ExecuteNonQuery(DBName, sql) > 0;
        }
        /// <summary>
        /// 获取电子发票
        /// </summary>
        public override DataTable GetHttpBillindex(string btypeid, string date, string endate,int pageSize, int page, ref int count, string DBName)
        {
            // Each filter that is given adds an "and" clause after "where 1=1", so any combination
            // of filters, including none, forms valid SQL.
            string w ="";
            if (!Tools.IsNullOrEmpty(btypeid))
            {
                w += string.Format(" and btypeid='{0}'", EscapeSql(btypeid));
            }
            if (!Tools.IsNullOrEmpty(date))
            {
                w += string.Format(" and createdate='{0}'", EscapeSql(date));
            }
            if (!Tools.IsNullOrEmpty(endate))
            {
                w += string.Format(" and endate='{0}'", EscapeSql(endate));
            }
            // The page argument is a row offset and not a page number. With page=20 and
            // pageSize=10, the query returns rows 21 to 30, ordered by Id descending.
            string sql = string.Format("select * from (select ROW_NUMBER() over(order by Id desc)__Rows,* from PR_HttpBill where 1=1 {2})__result where __Rows between {0} and {1} ", page + 1, page + pageSize, w);
            // The count query uses the same filter string, so it matches the paged query. It runs
            // as a separate query before the page is fetched.
            string sqlcount = string.Format("select count(*) from PR_HttpBill where 1=1 {0}",w);
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(DBName, sqlcount));
            return SqlHelper.ExecuteDataTable(DBName, sql, CommandType.Text); ;
        }
    }
}
