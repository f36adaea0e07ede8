/*
 * Builds SQL text for notice and bill records and runs it through Helper against the connection
 * string chosen by DBName. Each public method formats one statement, or two for the bill list.
 * String values are wrapped by EscapeSql, and numeric IDs go through SqlInteger, so a non-integer
 * ID throws before any database call. Changes return the result of ExecuteNonQuery, reads return
 * the first table of the Select result, and the bill list also passes back a total row count
 * through its ref parameter. CreateNewID stands apart: it makes a numeric string from a GUID and
 * the clock without touching the database.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Client/Server签到易V4.0版数据库操作类
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 修改公告
        /// </summary>
        /// <param name="delimage">删除图片</param>
        /// <param name="noticeid">公告ID</param>
        /// <param name="title">公告标题</param>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="content">公告内容</param>
        /// <param name="loginid">登录者ID</param>
        /// <param name="imageBytes">图片路径</param>
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate,
                                        string enddate, string content, string loginid, string imageBytes, string DBName)//修改公告(Sqlite)
        {
            var sb = new StringBuilder();
            // When imageBytes has text, delimage decides whether the stored image is cleared to ''
            // or replaced by imageBytes. When imageBytes is empty, the third statement writes it
            // as given.
            if (!imageBytes.IsNullOrEmpty())
            {
                if (!delimage.IsNullOrEmpty())
                {
                    // A non-empty delimage takes priority here: image is cleared even though new
                    // image text was supplied. upddate is the local time in yyyy-MM-dd HH:mm:ss
                    // form.
                    sb.AppendFormat(
                        @"Update Notice set modifier = '{0}',begindate='{1}',enddate='{2}',title='{3}',content='{4}',image='',upddate='{5}' where noticeid = {6}",
                        EscapeSql(loginid), EscapeSql(begindate), EscapeSql(enddate), EscapeSql(title), EscapeSql(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlInteger(noticeid));
                    return Helper.ExecuteNonQuery(Helper.OleDbType().GetConnectionString(DBName), sb.ToString());
                }
                sb.AppendFormat(
                    @"Update Notice set modifier = '{0}',begindate='{1}',enddate='{2}',title='{3}',content='{4}',upddate='{5}',image='{6}' where noticeid = {7}",
                    EscapeSql(loginid), EscapeSql(begindate), EscapeSql(enddate), EscapeSql(title), EscapeSql(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(imageBytes), SqlInteger(noticeid));
                return Helper.ExecuteNonQuery(Helper.OleDbType().GetConnectionString(DBName), sb.ToString());
            }
            sb.AppendFormat(
                @"Update Notice set modifier = '{0}',begindate='{1}',enddate='{2}',title='{3}',content='{4}',image='{5}',upddate='{6}' where noticeid = {7}",
                EscapeSql(loginid), EscapeSql(begindate), EscapeSql(enddate), EscapeSql(title), EscapeSql(content), EscapeSql(imageBytes), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlInteger(noticeid));
            return Helper.ExecuteNonQuery(Helper.OleDbType().GetConnectionString(DBName), sb.ToString());
        }

        /// <summary>
        /// 根据ID修改公告(无图片)
        /// </summary>
        /// <param name="noticeid">公告ID</param>
        /// <param name="title">公告标题</param>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="content">公告内容</param>
        /// <param name="loginid">登录者ID</param>
        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate,
                                                    string content, string loginid, string DBName)//根据ID修改公告(无图片)(Sqlite)
        {
            var sb = new StringBuilder();
            // Sets the same columns as UpdateNotice except image, so the stored image is left as
            // it is.
            sb.AppendFormat(
                @"Update Notice set modifier = '{0}',begindate='{1}',enddate='{2}',title ='{3}',content = '{4}',upddate='{5}' where noticeid = {6}",
                EscapeSql(loginid), EscapeSql(begindate), EscapeSql(enddate), EscapeSql(title), EscapeSql(content), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlInteger(noticeid));
            return Helper.ExecuteNonQuery(Helper.OleDbType().GetConnectionString(DBName), sb.ToString());
        }

        /// <summary>
        /// 根据ID获取公告信息
        /// </summary>
        /// <param name="noticeid">公告ID</param>
        public override DataTable GetNoticeById(string noticeid, string DBName)//根据ID获取公告信息(Sqlite)
        {
            var sb = new StringBuilder();
            sb.Append("select n.* from Notice n");
            // SqlInteger runs while the text is being built, so a bad noticeid throws
            // ArgumentException and no query is sent.
            sb.Append(" where noticeid = " + SqlInteger(noticeid) + "");
            return Helper.OleDbType().Select(Helper.OleDbType().GetConnectionString(DBName), sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除通知公告
        /// </summary>
        /// <param name="noticeid">公告ID</param>
        public override int DelNotice(string noticeid, string DBName)//删除通知公告(Sqlite)
        {
            var sb = new StringBuilder();
            sb.Append("Delete from Notice");
            sb.Append(" where noticeid = " + SqlInteger(noticeid) + "");
            return Helper.ExecuteNonQuery(Helper.OleDbType().GetConnectionString(DBName), sb.ToString());
        }

        /// <summary>
        /// 通过登录ID和考情图片日期、签入签出标志获取考情图片
        /// </summary>
        /// <param name="loginID">登录ID</param>
        /// <param name="aFlag">签入签出标志</param>
        /// <returns>考情图片</returns>
        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
            // The placeholders are out of order: {2} is the date, {0} the login ID and {1} the
            // in/out flag, which is matched against aqwID.
            string re =
                string.Format(
                    @"select * from AQWriteRealLog where aqrlDate = '{2}' and aqmID = '{0}' and aqwID = '{1}'", EscapeSql(loginID), EscapeSql(aFlag), EscapeSql(aQDate));
            return Helper.OleDbType().Select(Helper.OleDbType().GetConnectionString(DBName), re).Tables[0];
        }

        /// <summary>
        /// 初始化新的ID
        /// </summary>
        public string CreateNewID()
        {
            long i = 1;
            byte[] dd = Guid.NewGuid().ToByteArray();
            // ToByteArray gives 16 bytes and the loop steps by two, so only the 8 bytes at even
            // indexes enter the product.
            for (int k = 0; k < dd.Length; k = k + 2)
            {
                byte b = dd[k];
                // Adding 1 keeps a zero byte from zeroing the whole product. For example, bytes 3
                // and 9 give factors 4 and 10, a running product of 40.
                i *= ((int) b + 1);
            }
            // D15 left-pads with zeros to at least 15 digits, so 42 becomes 000000000000042.
            // Longer values keep every digit, and a negative difference keeps its minus sign.
            return string.Format("{0:D15}", (i - DateTime.Now.Ticks));
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="billid">单据ID</param>
        public override bool delHttpBill(string billid, string DBName)//删除单据
        {
            string sql = string.Format("delete from bill where id={0}", SqlInteger(billid));
            // True when at least one bill row was reported as deleted.
            return Helper.OleDbType().ExecuteNonQuery(Helper.OleDbType().GetConnectionString(DBName), sql) > 0;
        }

        /// <summary>
        ///  获取单据列表
        /// </summary>
        /// <param name="btypeid">单据类型ID</param>
        /// <param name="date">起始日期</param>
        /// <param name="endate">结束日期</param>
        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page,
                                                   ref int count, string DBName)//获取单据列表
        {
            // Each optional filter adds one fragment. An empty or null argument adds nothing, so
            // with all three empty the query lists every bill.
            string where = string.Empty;
            if (!btypeid.IsNullOrEmpty())
            {
                where = where + (string.Format(" and a.myt_id = {0}", SqlInteger(btypeid)));
            }
            if (!date.IsNullOrEmpty())
            {
                where = where + (string.Format(" AND A.B_date >= '{0}'", EscapeSql(date)));
            }
            if (!endate.IsNullOrEmpty())
            {
                where = where + (string.Format(" AND A.B_date <= '{0}'", EscapeSql(endate)));
            }
            // page is a row offset: with page = 0 and pageSize = 10 Row_Number values 1 to 10
            // are returned. The filter text goes after "where 1=1" inside the derived table, where
            // the aliases it names are known, which is why every fragment starts with "and".
            string sql =
                string.Format(
                    @"select * from (select a.id as bid,b.textvalue as batch,A.*,C.*,D.*, e.c_name as emp,  fi.load_all_name as b_wtype, fi.accessories from bill a left outer join Bill_Text b on a.id = b.bid left outer join bcustomer c on a.b_cus = c.c_cod left outer join ptable d on a.myt_id = d.myt_id left outer join emp e on a.emp_id = e.emp_id left outer join file_type_list fi on a.b_wtype = fi.id where 1=1 {2}) aa where Row_Number >= {0} and Row_Number <= {1}", page + 1, page + pageSize, where);
            // The count query starts from CType rather than Bill but uses the same aliases a, c
            // and d, so the same filter text fits it. A.B_date resolves to a because SQLite names
            // are case-insensitive.
            string sqlCount = string.Format("select * from (select a.*,p.cType,p.cClass from CType p left outer join Bill a on a.myt_id = p.cID left outer join bcustomer c on a.b_cus = c.c_cod left outer join ptable d on p.ID = d.ID where 1=1 {0}) aa", where);
            // Loads the whole filtered result and takes its Rows.Count as the total; the ToString
            // and int.Parse round trip yields that same number. The total ignores the Row_Number
            // window, so it is the full match count, not the page size.
            count = int.Parse(Helper.OleDbType().Adapter(Helper.OleDbType().GetConnectionString(DBName), sqlCount).Rows.Count.ToString());
            return Helper.OleDbType().Select(Helper.OleDbType().GetConnectionString(DBName), sql).Tables[0];
        }

        /// <summary>
        /// Turns an ID string into canonical integer text for direct use in SQL. It throws
        /// ArgumentException for null, empty or non-integer input.
        /// </summary>
        private static string SqlInteger(string value)
        {
            long number;
            // NumberStyles.Integer allows surrounding whitespace and a leading sign, so " +042 "
            // parses to 42 and is returned as "42". Values outside the long range fail the parse
            // and throw.
            if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("The value must be an integer.", "value");
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }
    }
}
