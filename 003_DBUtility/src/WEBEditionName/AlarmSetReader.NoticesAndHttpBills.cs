/*
 * Data access for notice records, clock-in images and httpbill report documents. Each method
 * builds one SQL string and runs it through Helper against the database named by DBName. Text
 * values pass through EscapeSql and are wrapped in single quotes. The two numeric inputs of
 * GetInOutImg are parsed as integers instead. CreateNewID builds an ID string without touching the
 * database. The httpbill listing uses SQLite syntax (ifnull, ||, datetime with 'localtime',
 * LIMIT/OFFSET) and sets its ref count before returning the page.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace DBUtility.WEBEditionName
{
   public partial class AlarmSetReader: BaseWEBEditionName
    {
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Two inputs pick what goes into image. If imageBytes and delimage are both non-empty,
            // image is cleared to ''. If only imageBytes is non-empty, image is set to it. If
            // imageBytes is empty, the last branch still writes the escaped imageBytes into image.
            if (!Tools.StrIsNull(imageBytes))
            {
                if (!Tools.StrIsNull(delimage))
                {
                    strSql.Append("update notice set ");
                    strSql.Append("loginid='" + EscapeSql(loginid) + "',");
                    strSql.Append("begindate='" + EscapeSql(begindate) + "',");
                    strSql.Append("enddate='" + EscapeSql(enddate) + "',");
                    strSql.Append("title='" + EscapeSql(title) + "',");
                    strSql.Append("content='" + EscapeSql(content) + "',");
                    strSql.Append("image='',");
                    // sj is stamped with the server's local current time in "yyyy-MM-dd HH:mm:ss"
                    // form on every branch, so it records the last edit, not creation.
                    strSql.Append("sj='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    strSql.Append(" where noticeid='" + EscapeSql(noticeid) + "'");
                    // Returns the affected-row count from Helper.ExecuteSql, so an unknown
                    // noticeid gives 0 rather than an error.
                    int rows = Helper.ExecuteSql(DBName, strSql.ToString());
                    return rows;
                }
                strSql.Append("update notice set ");
                strSql.Append("loginid='" + EscapeSql(loginid) + "',");
                strSql.Append("begindate='" + EscapeSql(begindate) + "',");
                strSql.Append("enddate='" + EscapeSql(enddate) + "',");
                strSql.Append("title='" + EscapeSql(title) + "',");
                strSql.Append("content='" + EscapeSql(content) + "',");
                strSql.Append("sj='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                strSql.Append("image='" + EscapeSql(imageBytes) + "'");
                strSql.Append(" where noticeid='" + EscapeSql(noticeid) + "'");
                int updated = Helper.ExecuteSql(DBName, strSql.ToString());
                return updated;
            }
            strSql.Append("update notice set ");
            strSql.Append("loginid='" + EscapeSql(loginid) + "',");
            strSql.Append("begindate='" + EscapeSql(begindate) + "',");
            strSql.Append("enddate='" + EscapeSql(enddate) + "',");
            strSql.Append("title='" + EscapeSql(title) + "',");
            strSql.Append("content='" + EscapeSql(content) + "',");
            strSql.Append("image='" + EscapeSql(imageBytes) + "',");
            strSql.Append("sj='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            strSql.Append(" where noticeid='" + EscapeSql(noticeid) + "'");
            int result = Helper.ExecuteSql(DBName, strSql.ToString());
            return result;
        }

        /// <summary>
        /// 更新图片区
        /// </summary>
        /// <param name="noticeid">noticeid</param>
        /// <param name="title">标题</param>
        /// <param name="begindate">开始日期</param>
        /// <param name="enddate">截至日期</param>
        /// <param name="content">具体的说明</param>
        /// <param name="loginid">登录用户的账户</param>
        /// <returns></returns>
        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            //只是修改内容，当前界面没有修改图片
            strSql.Append("update notice set ");
            // Same SET list as UpdateNotice but without the image column, so the stored image
            // keeps whatever value it had.
            strSql.Append("loginid='" + EscapeSql(loginid) + "',");
            strSql.Append("begindate='" + EscapeSql(begindate) + "',");
            strSql.Append("enddate='" + EscapeSql(enddate) + "',");
            strSql.Append("title='" + EscapeSql(title) + "',");
            strSql.Append("content='" + EscapeSql(content) + "',");
            strSql.Append("sj='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            strSql.Append(" where noticeid='" + EscapeSql(noticeid) + "'");
            int rows = Helper.ExecuteSql(DBName, strSql.ToString());
            return rows;
        }


        /// <summary>
        /// 获取公告牌
        /// </summary>
        /// <param name="noticeid">noticeid</param>
        /// <returns></returns>
        public override DataTable GetNoticeById(string noticeid,string DBName)
        {
           
            StringBuilder strSql = new StringBuilder();

            // createid is read here but never written by the update methods, so it keeps its
            // creation value.
            strSql.Append("select noticeid,createid,loginid,sj,begindate,enddate,title,content,image from notice");
            strSql.Append(" where noticeid='" + EscapeSql(noticeid) + "'");
            return Helper.Query(DBName, strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除通知
        /// </summary>
        /// <param name="noticeid">noticeid</param>
        /// <returns></returns>
        public override int DelNotice(string noticeid,string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("delete from notice ");
            // Matches on noticeid only; the returned row count tells the caller whether anything
            // was removed.
            strSql.Append(" where noticeid='" + EscapeSql(noticeid) + "'");
            int rows = Helper.ExecuteSql(DBName, strSql.ToString());
            return rows;
        }



        /// <summary>
        /// 获取上下班的打卡图片
        /// </summary>
        /// <param name="loginID">当前登录人</param>
        /// <param name="aQDate">打卡日期</param>
        /// <param name="aFlag">打卡类型（1表示上班）</param>
        /// <returns></returns>
        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag,string DBName)
        {
            // Both values must be plain integer text. For example " 1" is accepted, but "1.0" or
            // "abc" throw FormatException and out-of-range text throws OverflowException, before
            // any query runs. Round-tripping through long means only digits (and a leading minus)
            // reach the unquoted SQL.
            string flagLiteral = long.Parse(aFlag, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            string dateLiteral = long.Parse(aQDate, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Placeholder order differs from argument order: {0} is loginID, {2} (the parsed date)
            // goes to checktime, and {1} (the parsed flag) goes to flag.
            string query = string.Format(Tools.strsqlhead + "loginid = '{0}' and checktime ={2} and flag ={1}" + Tools.strsqlend, EscapeSql(loginID), flagLiteral, dateLiteral);
            return Helper.Query(DBName, query).Tables[0];
        }

        #region ===周报、日报保存===

        /// <summary>
        /// 创建新的id
        /// </summary>
        /// <returns></returns>
        public string CreateNewID()
        {
            // Starts at 1 so the loop below yields a product of four factors.
            Int64 result = 1;
            byte[] barray = Guid.NewGuid().ToByteArray();
            // 根据GUID返回的字节数组进行运算
            for (int i = 0; i < barray.Length; i += 4)
            {
                // A GUID has 16 bytes, so bytes 0, 4, 8 and 12 are used. Each factor is byte+1, in
                // 1..256, so the product is at most 2^32 and cannot overflow Int64. For bytes 0,
                // 1, 2 and 3 it is 1·2·3·4 = 24.
                result *= ((int)barray[i] + 1);
            }

            // Current Ticks are far larger than 2^32, so the difference is negative and the ID
            // usually looks like "C-6389…". Two calls in the same tick with equal products give
            // the same ID.
            string sColumnPlanID = "C" + Convert.ToString(result - DateTime.Now.Ticks);
            return sColumnPlanID;
        }
        #endregion

        #region ===删除单据===

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override bool delHttpBill(string billid,string DBName)
        {
            string query = "delete from httpbill where billid ='" + EscapeSql(billid) + "'";
            int result = Helper.ExecuteSql(DBName, query);
            // True only when at least one httpbill row with this billid was deleted.
            return result > 0;
        }

        #endregion

        #region =====获取周报、日报=====

        /// <summary>
        /// 获取所有日报、周报
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="date"></param>
        /// <param name="endate"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count,string DBName)
        {
            #region 清除条件为空的情况
            string sqlText = string.Empty;
            // Each non-empty filter appends an " and …" clause after "where 1=1". The filters name
            // only columns of httpbill b, so the same text works in both the page query and the
            // count query. begindate bounds are compared as text, both inclusive.
            if (!Tools.StrIsNull(btypeid))
            {
                sqlText = string.Concat(sqlText, string.Format(" and b.btypeid = '{0}'", EscapeSql(btypeid)));
            }
            if (!Tools.StrIsNull(date))
            {
                sqlText = string.Concat(sqlText, string.Format(" and b.begindate >= '{0}'", EscapeSql(date)));
            }
            if (!Tools.StrIsNull(endate))
            {
                sqlText = string.Concat(sqlText, string.Format(" and b.begindate <= '{0}'", EscapeSql(endate)));
            }
            #endregion

            // With {0}=page+1 and {1}=page+pageSize, SQLite evaluates LIMIT pageSize and OFFSET
            // page, so page is the number of rows skipped. For example page=20, pageSize=10 gives
            // LIMIT 30-21+1 OFFSET 21-1, which is rows 21–30. fullname joins the trimmed user
            // name, c3 and ' 周[' with c4. c4 has no ifnull, so a NULL c4 makes fullname NULL. sj1
            // converts begindate from UTC to local time.
            string querys = string.Format("select b.*,d.billtype,rtrim(ifnull(c.name,''))||' '||ifnull(b.c3,'')||' 周['||b.c4 fullname, c.DepartID,datetime(b.begindate, 'localtime') sj1 From httpbill b " +
                                         " left join (select * from itemsdic where  groupid='003') d on b.btypeid=d.itemsdicid left join usernew c on b.createid = c.loginid where 1=1{2} order by b.begindate desc,b.sj desc  " +
                                         " LIMIT {1}-{0}+1  OFFSET {0}-1", page + 1, page + pageSize, sqlText);
            // Counts httpbill rows only, without the joins or paging, so count is the total of
            // filtered bills for the pager.
            string queryc = string.Format("select count(1) as allcount From httpbill b where 1=1{0}", sqlText);
            // count is assigned before the page query runs, so the caller receives it even if that
            // query later throws.
            count = Convert.ToInt32(Helper.FromSqlScaler(DBName, queryc));
            return Helper.Query(DBName, querys).Tables[0];
        }

        #endregion
    }
}
