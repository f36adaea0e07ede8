/*
 * Reads and writes notice rows, looks up attendance photo addresses, deletes card bills and makes
 * numeric IDs by building SQL text directly. String values are escaped through SqlText and then
 * placed inside single quotes. A list of literals is first checked by SqlValueList. Most methods
 * send the finished statement to DbHelperSQL, using the connection type that
 * DbFactoryMSSQL.GetDbOperType picks from DBName, and return either the affected-row count or the
 * first result table.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Security;
using System.Text.RegularExpressions;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// Passes the text through unchanged only if it is a comma-separated list of numbers or
        /// quoted strings, with inner quotes doubled. For example, "1, 3, N'A'" passes, but "1 or
        /// 2" or a null value throws ArgumentException. The \z anchor means nothing may follow the
        /// last literal.
        /// </summary>
        private static string SqlValueList(string values)
        {
            const string literal = @"(?:[+-]?\d+(?:\.\d+)?|N?'(?:[^']|'')*')";
            if (values == null || !Regex.IsMatch(values, @"^\s*" + literal + @"(?:\s*,\s*" + literal + @")*\s*\z"))
            {
                throw new ArgumentException("Expected a comma-separated list of literal values.", "values");
            }
            return values;
        }

        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName)
        {
            StringBuilder sql = new StringBuilder();

            // Arguments are passed in column order, not parameter order: {1} noticeid, {3}
            // loginid, {4} createtime, then the begin date, end date, title, content and image.
            // {2} supplies the "','" separator between values. Any new column needs its
            // placeholder added at the same position as in the column list.
            sql.Append(string.Format("{0}{1}{2}{3}{2}{4}{2}{5}{2}{6}{2}{7}{2}{8}{2}{9}{2}{10}{11}", 
                "INSERT INTO [HR_Notice]([NoticeID],[LoginID] ,[CreateDate] ,[NoticeBegindate] ,[NoticeEnddate] ,[NoticeTitle] ,[NoticeContent] ,[NoticeImg] ,[UpdateDate]) VALUES ( '", 
                SqlText(noticeid), "','", SqlText(loginid), SqlText(createtime), SqlText(begindate), SqlText(enddate), SqlText(title), SqlText(content), SqlText(imageBytes),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "' )"));            
            return DbHelperSQL.ExecuteSql(DbFactoryMSSQL.GetDbOperType(DBName),sql.ToString());
        }

        public override int UpdateNotice(  string delimage,string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // With no new image and no delimage, NoticeImg is left as it is. With delimage set,
            // NoticeImg is written from the empty imageBytes, so delimage is what overwrites the
            // stored image. With a new image, it replaces NoticeImg.
            if (string.IsNullOrEmpty(imageBytes))
            {
                if (string.IsNullOrEmpty(delimage))
                {
                    sql.Append(string.Format("update  HR_Notice Set [LoginID]='{0}' ,[NoticeBegindate]='{1}' ,[NoticeEnddate]='{2}' ,[NoticeTitle]='{3}' ,[NoticeContent]='{4}' ,[UpdateDate]='{5}'",
                        SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(title), SqlText(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                    sql.Append(string.Format(" where [NoticeID]='{0}'", SqlText(noticeid)));
                }
                else
                {
                    sql.Append(string.Format("update  HR_Notice Set [LoginID]='{0}' ,[NoticeBegindate]='{1}' ,[NoticeEnddate]='{2}' ,[NoticeTitle]='{3}' ,[NoticeContent]='{4}' ,[UpdateDate]='{5}'", SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(title), SqlText(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                    sql.Append(string.Format(" ,[NoticeImg]='{0}' where [NoticeID]='{1}'", SqlText(imageBytes), SqlText(noticeid)));
                }
            }
            else
            {
                sql.Append(string.Format("update  HR_Notice Set [LoginID]='{0}' ,[NoticeBegindate]='{1}' ,[NoticeEnddate]='{2}' ,[NoticeTitle]='{3}' ,[NoticeContent]='{4}' ,[NoticeImg]='{5}' ,[UpdateDate]='{6}'",
                    SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(title), SqlText(content), SqlText(imageBytes), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                sql.Append(string.Format(" where [NoticeID]='{0}'", SqlText(noticeid)));
            }            
            return DbHelperSQL.ExecuteSql(DbFactoryMSSQL.GetDbOperType(DBName), sql.ToString());
        }

        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // Same update as the first branch of UpdateNotice, in one statement, so NoticeImg is
            // never touched. UpdateDate is the local server time.
            sql.Append(string.Format("update  HR_Notice Set [LoginID]='{0}' ,[NoticeBegindate]='{1}' ,[NoticeEnddate]='{2}' ,[NoticeTitle]='{3}' ,[NoticeContent]='{4}' ,[UpdateDate]='{5}' where [NoticeID]='{6}'",
                 SqlText(loginid), SqlText(begindate), SqlText(enddate), SqlText(title), SqlText(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(noticeid)));            
            return DbHelperSQL.ExecuteSql(DbFactoryMSSQL.GetDbOperType(DBName), sql.ToString());   
        }

        public override DataTable GetNoticeById(string noticeid, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from [HR_Notice] where NoticeID='"); sql.Append(SqlText(noticeid)); sql.Append("' ");
            // select * returns every column, so callers see any column later added to HR_Notice.
            // An unknown id gives an empty table, not null.
            return DbHelperSQL.Query(DbFactoryMSSQL.GetDbOperType(DBName), sql.ToString()).Tables[0];
        }

        public override int DelNotice(string noticeid, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("delete [HR_Notice] where NoticeID='"); sql.Append(SqlText(noticeid)); sql.Append("' ");
            return DbHelperSQL.ExecuteSql(DbFactoryMSSQL.GetDbOperType(DBName), sql.ToString());
        }

        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
            // CONVERT style 120 cuts both times to whole seconds before comparing them, so a photo
            // matches a record taken in the same second. Rows with SchClass 1, 2 or 6 or a
            // negative attstate are left out. UNION ALL keeps duplicates, and the ORDER BY sorts
            // the combined result.
            string sql = string.Format("select FlowAddress from HR_Att_Photograph p join KQ_GROUP_PERSON_CHANGE a on CONVERT(char(19),p.AttTime, 120) = convert(char(19),a.BrushCardTime, 120) where a.xm ='{0}' and a.SchClass != 1 and a.SchClass != 2 and a.SchClass != 6 and a.attstate >= 0 and (attrecords in({1})) " +
                "union ALL select FlowAddress from [HR_Att_Photograph] p join KQ_LEAVEEXCEPTION a on CONVERT(char(19),p.AttTime, 120) = convert(char(19),a.FacCardTime, 120) where a.UserID ='{0}' order by FlowAddress ASC ",
                SqlText(loginID), SqlValueList(aFlag), SqlText(aQDate));
            return DbHelperSQL.Query(DbFactoryMSSQL.GetDbOperType(DBName), sql).Tables[0];
        }

        public string CreateNewID()
        {
            Int64 result = 1;
            byte[] guidArray;
            guidArray = Guid.NewGuid().ToByteArray();
            // Reads bytes 0, 5, 10 and 15 of the 16-byte GUID. Each adds a factor from 1 to 256,
            // so the product is at most 2^32 and fits in Int64.
            for (int i = 0; i < guidArray.Length; i = i + 5)
            {
                byte current = guidArray[i];
                result *= current + 1;
            }

            // The current tick count is far larger than 2^32, so the resulting string is normally
            // a negative number.
            return string.Format("{0}", result - DateTime.Now.Ticks);
        }

        public override bool delHttpBill(string billid, string DBName)
        {
            string sql = string.Format("{0} where billid = '{1}'", "delete from [HR_CardBill]", SqlText(billid));
            int k = DbHelperSQL.ExecuteSql(DbFactoryMSSQL.GetDbOperType(DBName), sql);
            // Returns false when no row has that billid, and true when one or more rows are
            // deleted.
            return k > 0 ? true : false;
        }

        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }
    }
}
