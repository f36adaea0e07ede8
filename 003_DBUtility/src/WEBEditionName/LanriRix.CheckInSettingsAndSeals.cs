/*
 * Reads and writes attendance settings, auto check-in person records, keyed parameters, price
 * lists and seal images by building SQL text and passing it to the inherited
 * GetDataTable_SqlReorCe, ExecuteNonQuery_SqlReorCe, GetDataTable_Sql, ExecuteNonQuery_Sql and
 * ExecuteByteReader_Sql helpers. String arguments become quoted literals after SqlValue doubles
 * their single quotes. Keyed parameters are kqin rows matched on guid, with the value held in
 * emomidpowerw. Seal methods act on the kqct1 row with the highest num where kqct=0. Local mode
 * passes image bytes to the helper alongside an @image statement, while shared mode stores the
 * imgsrc text.
 */
using System;
using System.Linq;
using System.Text;

using System.Data;
using System.Text.RegularExpressions;//正则表达式
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 加载班次时段设置
        /// </summary>
        /// <param name="DBName">数据名称</param>
        /// <returns></returns>
        public override System.Data.DataTable GetTimeset(string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // Besides every kqin column, each row gets a constant column imagecolumn holding '+'.
            sql.Append("SELECT *,'+' as imagecolumn");
            sql.Append(" FROM kqin");

            return GetDataTable_SqlReorCe(sql, DBName);
        }

        /// <summary>
        /// 修改考核早晚班时间
        /// </summary>
        /// <param name="tine"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateTimeset(string tine, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // With no WHERE clause, every kqin row gets isschoolover set to tine; the result is
            // the count the helper reports.
            sql.Append(string.Format("UPDATE kqin SET isschoolover='{0}'", SqlValue(tine)));
            return ExecuteNonQuery_SqlReorCe(sql, DBName);
        }

        /// <summary>
        /// 删除自动登记人
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="Num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // Only rows matching both loginid and num are deleted; the table and column names are
            // fixed literals, and only the two values pass through SqlValue.
            sql.Append(string.Format("DELETE FROM {0} WHERE {1}='{2}' AND {3}='{4}'", "kqzdqd", "loginid", SqlValue(LoginID), "num", SqlValue(Num)));
            return ExecuteNonQuery_SqlReorCe(sql, DBName);
        }

        /// <summary>
        /// 自动登记人保存
        /// </summary>
        /// <param name="Operation"></param>
        /// <param name="LoginID"></param>
        /// <param name="LoginName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder sql = new StringBuilder();

            //添加时
            if (string.IsNullOrEmpty(Operation))
            {
                // Each index yields one INSERT, and all are appended to the same batch for a
                // single call at the end. LoginName must have at least as many entries as LoginID,
                // or indexing throws IndexOutOfRangeException. Two IDs give "INSERT ... VALUES
                // ('a','x') INSERT ... VALUES ('b','y') ".
                for (int i = 0; i < LoginID.Length; i++)
                {
                    StringBuilder insertColumnSql = new StringBuilder();
                    insertColumnSql.Append(string.Format("INSERT INTO {0}({1},{2}", "kqzdqd", "loginid", "LoginName"));
                    insertColumnSql.Append(") ");

                    insertColumnSql.Append(string.Format(" VALUES ({0},{1}", "'" + SqlValue(LoginID[i]) + "'", "'" + SqlValue(LoginName[i]) + "'"));

                    // The trailing space after the closing parenthesis keeps consecutive
                    // statements in the batch apart.
                    insertColumnSql.Append(") ");

                    //数据添加
                    sql.Append(insertColumnSql);
                }
            }
            //注销时
            if (!string.IsNullOrEmpty(Operation))
            {
                //数据修改
                sql.Append("");
            }

            // The whole batch runs in one call, so the returned count covers all appended inserts
            // together.
            return ExecuteNonQuery_SqlReorCe(sql, DBName);
        }

        /// <summary>
        /// 更新记录数据
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="weeks"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // With no WHERE clause, every kqzdqd row receives the same begindate, enddate and
            // weeks.
            sql.Append(string.Format("UPDATE {0} SET {1}='{2}',{3}='{4}',{5}='{6}'", "kqzdqd", "begindate", SqlValue(begindate), "enddate", SqlValue(enddate), "weeks", SqlValue(weeks)));

            return ExecuteNonQuery_SqlReorCe(sql, DBName);
        }

        /// <summary>
        /// 查询是否已登记
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(string.Format("SELECT COUNT(*) FROM {0} WHERE {1}='{2}'", "kqzdqd", "loginid", SqlValue(LoginID)));

            // COUNT(*) always yields exactly one row, so Rows[0][0] exists; the value is 0 when
            // the login has no kqzdqd row.
            return Convert.ToInt32(GetDataTable_SqlReorCe(sql, DBName).Rows[0][0]);

        }

        /// <summary>
        /// 获取自动登记人列表 -- 分页
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            //获得总记录
            string sql = string.Format("{0} WHERE {1}", "select count(*) from kqzdqd", where);

            // The total is written to the ref parameter before the page query runs, so callers get
            // the full match count for paging.
            count = Convert.ToInt32(GetDataTable_SqlReorCe(sql, DBName).Rows[0][0]);
            StringBuilder strSql = new StringBuilder();
            // Rows are numbered by num descending, and page p of size s keeps rownumber in
            // ((p-1)*s, p*s]; page 3 with size 10 keeps rows 21 to 30. The where text is inserted
            // unchanged in both queries, so it must be a complete condition such as "1=1".
            strSql.Append(string.Format("SELECT * FROM (SELECT *,row_number() over (order by num desc) as rownumber FROM kqzdqd WHERE {0}) as T WHERE T.rownumber>({2}-1)*{1} AND T.rownumber<={2}*{1}", where, pagesize, page));

            return GetDataTable_SqlReorCe(strSql, DBName);
        }

        /// <summary>
        /// 获取前台登记人列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUserList(string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // kqin1.name is matched against user0.userid, and only auto='1' rows are kept;
            // loginname, loginpassword and boss are returned as empty-string columns.
            sql.Append("SELECT userid,[name],'' AS loginname,''AS loginpassword,''AS boss FROM user0 INNER JOIN kqin1 ON user0.userid=kqin1.name WHERE kqin1.auto = '1'");

            return GetDataTable_SqlReorCe(sql, DBName);
        }

        /// <summary>
        /// 获取通知用户配置信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAlertUserConfiguration(string DBName)
        {

            // WHERE 1=1 keeps every kqin row; only the name column is returned.
            StringBuilder sql = new StringBuilder("SELECT name FROM kqin WHERE 1=1");

            return GetDataTable_SqlReorCe(sql, DBName);
        }

        /// <summary>
        /// 获取前台中心参数设置信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {

            // Returns the same name column from every kqin row as GetAlertUserConfiguration.
            StringBuilder sql = new StringBuilder("SELECT name FROM kqin WHERE 1=1");

            return GetDataTable_SqlReorCe(sql, DBName);
        }

        /// <summary>
        /// 参数设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="setData"></param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string[] setData)
        {
            // A null array returns false without any update.
            if (setData != null)
            {
                foreach (string item in setData)
                {
                    string keys = item.Split('=')[0];
                    // The key is the text before the first '='; the value is everything after it,
                    // so later '=' characters stay in the value. An item without '=' makes
                    // Substring throw, because the start index is one past the end.
                    string values = item.Substring(item.Split('=')[0].Length + 1);
                    if (keys == "WorkTime")
                    {
                        // Full-width colons become ASCII colons, so "08：30" is stored as "08:30".
                        values = values.Replace("：", ":");
                    }
                    else if (keys == "AllowDays" || keys == "AllowUserRepeatRegistration")
                    {
                        // Commas are removed, so "1,2,3" is stored as "123".
                        values = values.Replace(",", "");
                    }
                    else if (keys == "AutoUpdateCompanyName")
                    {
                        // Only the exact lowercase "true" maps to "Y"; any other text becomes "N".
                        values = values == "true" ? "Y" : "N";
                    }
                    StringBuilder sql = new StringBuilder(string.Format("UPDATE kqin SET emomidpowerw='{0}' WHERE guid='{1}'", SqlValue(values), SqlValue(keys)));

                    // Each item is its own statement, so items saved before the first one that
                    // matches no guid row stay saved when false is returned. An empty array
                    // returns true.
                    if (ExecuteNonQuery_SqlReorCe(sql, DBName) <= 0)
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="TypeName"></param>
        /// <param name="TypeValues"></param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            StringBuilder sql = new StringBuilder(string.Format("UPDATE kqin SET emomidpowerw='{0}' WHERE guid='{1}'", SqlValue(TypeValues), SqlValue(TypeName)));

            // True only when at least one kqin row with guid equal to TypeName was updated.
            if (ExecuteNonQuery_SqlReorCe(sql, DBName) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取默认价格代号
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetDefPriceID(string DbName)
        {
            // Reads every priceid row with no filter or ordering.
            string sql = @"SELECT priceid,pricename,discount,keyboard FROM [priceid]";
            return GetDataTable_Sql(sql, DbName);
        }

        /// <summary>
        /// 上传图章文件 - 本地
        /// </summary>
        /// <param name="imgsrc"></param>
        /// <param name="imgimageBytes"></param>
        /// <returns></returns>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            //查询是否存在读取
            string cexsql = string.Format("SELECT top 1[attendance] FROM [kqct1] WHERE [kqct]=0 and num=(select max(num) from [kqct1]) and attendance is not null ");
            // The existence query and the image bytes both go to ExecuteByteReader_Sql; the update
            // runs only when it returns a positive value.
            if (ExecuteByteReader_Sql(DBName, cexsql, imgimageBytes) > 0)
            {
                //更新
                cexsql = string.Format("UPDATE  [kqct1] set [attendance]=@image where num=(select max(num) from (select top 1 num from [kqct1] where [kqct]=0 and num=(select max(num) from [kqct1]) and attendance is not null order by num desc) H) ");
                // Derived table H holds at most the highest-num kqct1 row, and only when it has
                // kqct=0 and a non-null attendance. If it holds none, max(num) is NULL, no row
                // matches, and the method returns false.
                return ExecuteNonQuery_Sql(DBName, cexsql, imgimageBytes) > 0;
            }
            return false;
        }

        /// <summary>
        /// 上传图章文件 - 共享模式
        /// </summary>
        /// <param name="imgsrc"></param>
        /// <param name="imgimageBytes"></param>
        /// <returns></returns>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // Shared mode stores the imgsrc text in attendance without requiring the current value
            // to be non-null. If the highest-num row has kqct other than 0, the subquery is empty
            // and nothing is updated.
            StringBuilder sql = new StringBuilder("UPDATE [kqct1] set [attendance] = '" + SqlValue(imgsrc) + "' where num=(select max(num) from (select top 1 num from [kqct1] where [kqct]=0 and num=(select max(num) from [kqct1]) order by num desc) H);");
            return ExecuteNonQuery_SqlReorCe(sql, DBName) > 0;
        }

        /// <summary>
        /// 删除图章文件 - 本地
        /// </summary>
        /// <returns></returns>
        public override bool DelImageSeals(string DBName)
        {
            string sql = string.Format("SELECT top 1 [attendance] from [kqct1] where kqct=0 and attendance is not null and num=(select max(num) from [kqct1]) order by num desc");
            // The update runs only when the highest-num kqct1 row has kqct=0 and a stored
            // attendance.
            if (GetDataTable_Sql(sql, DBName).Rows.Count > 0)
            {
                // attendance is set to NULL; the row itself stays.
                sql = string.Format("update [kqct1] set [attendance]=NULL where num=(select max(num) from (select top 1 num from [kqct1] where [kqct]=0 and attendance is not null and num=(select max(num) from [kqct1]) order by num desc) H)");
                return ExecuteNonQuery_Sql(DBName, sql) > 0;
            }
            return false;
        }

        /// <summary>
        /// 删除图章文件 - 共享模式
        /// </summary>
        /// <returns></returns>
        public override bool DelImageSealsGy(string DBName)
        {
            // Unlike DelImageSeals, there is no num=max(num) condition, so it clears the
            // highest-num row among those with kqct=0 and non-null attendance, even if newer rows
            // exist.
            string sql = string.Format("update [kqct1] set [attendance]=NULL where num=(select max(num) from (select top 1 num from [kqct1] where [kqct]=0 and attendance is not null order by num desc) H)");
            return ExecuteNonQuery_SqlReorCe(sql, DBName) > 0;
        }

        /// <summary>
        /// 获取价格优先级
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPricePriority(string DBName)
        {
            string sql = "SELECT priceid,pricename,discount,keyboard FROM [priceid]";
            // Same query as GetDefPriceID, called through base explicitly.
            return base.GetDataTable_Sql(sql, DBName);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlValue(string value)
        {
            // Doubles each single quote, so a'b becomes a''b. Null stays null, which string.Format
            // renders as empty text, giving ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
