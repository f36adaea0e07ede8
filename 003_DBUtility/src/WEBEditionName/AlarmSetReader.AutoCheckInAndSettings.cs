/*
 * Reads and writes per-database configuration: the Timeset attendance-time row, the item87 list of
 * auto check-in people, Settings values, SysModelExtend configuration rows, and seal images in a
 * MoreSeals table. Each method builds SQL text, opens a connection with DBAction.open(DBName), and
 * hands both to DBAction's GetDatable, GetScalar or ExecuteSql. No state is shared between calls
 * beyond the database named by DBName. Values placed inside quoted literals go through
 * EscapeSqlValueWithBackslash or quote doubling, while SET fragments, WHERE clauses and column
 * names are used as callers give them.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        public override DataTable GetTimeset(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The subquery reads totime from the first Timeset row and adds 1, and every returned
            // row carries that same totimes column; with a numeric totime of 18, totimes is 19.
            strSql.Append(" SELECT *,(SELECT totime+1 FROM Timeset LIMIT 0,1) AS totimes FROM Timeset ");
            return DBAction.GetDatable(DBAction.open(DBName), strSql);
        }
        /// <summary>
        /// 更新考勤时间
        /// </summary>
        /// <param name="tine"></param>
        /// <returns></returns>
        public override int UpdateTimeset(string tine, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // tine is inserted verbatim as the SET list, so the caller must pass a complete
            // assignment fragment such as column=value; at most one row, the one with ID 1, is
            // changed.
            strSql.Append(" UPDATE Timeset SET  " + tine + " WHERE ID=1 LIMIT 1 ");
            return DBAction.ExecuteSql(DBAction.open(DBName), strSql);
        }
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Both values are escaped and quoted, and LIMIT 1 deletes at most one row even if the
            // LoginID and Num pair occurs more than once.
            strSql.Append(@"DELETE FROM item87 WHERE LoginID='"
               + EscapeSqlValueWithBackslash(LoginID) + "' AND Num= '" + EscapeSqlValueWithBackslash(Num) + "' LIMIT 1");
            return DBAction.ExecuteSql(DBAction.open(DBName), strSql);
        }
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // When Operation is null or empty, one REPLACE per index is appended to a single
            // batch; LoginName must be at least as long as LoginID, or indexing it throws
            // IndexOutOfRangeException.
            if (String.IsNullOrEmpty(Operation))
            {
                for (int i = 0; i < LoginID.Length; i += 1)
                {
                    strSql.Append(" REPLACE INTO item87 SET  LoginID='"
                                      + EscapeSqlValueWithBackslash(LoginID[i]) + "' ,LoginName='" + EscapeSqlValueWithBackslash(LoginName[i]) + "' ");
                }
            }
            if (!String.IsNullOrEmpty(Operation))
            {
                // With a non-empty Operation nothing is appended, so the text sent to ExecuteSql
                // stays empty.
                strSql.Append("");
            }
            return DBAction.ExecuteSql(DBAction.open(DBName), strSql);
        }
        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The three values are placed unquoted, so callers must pass already-formed SQL
            // literals; only the ChargesItem row with ID 1 is updated.
            strSql.Append(@"UPDATE ChargesItem SET begindate="
                + begindate + ", enddate=" + enddate + ", weeks=" + weeks + " WHERE ID=1");
            return DBAction.ExecuteSql(DBAction.open(DBName), strSql);
        }
        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT COUNT(*) FROM item87 WHERE LoginID='" + EscapeSqlValueWithBackslash(LoginID) + "'");
            // Reads the first cell of the one-row COUNT result; 0 means the LoginID is not yet in
            // item87.
            return Convert.ToInt32(DBAction.GetDatable(DBAction.open(DBName), strSql).Rows[0][0]);
        }
        /// <summary>
        /// 得到自动考勤人员
        /// </summary>
        /// <param name="page">页数</param>
        /// <param name="pagesize">记录数</param>
        /// <param name="count">总记录</param>
        /// <param name="where">查询条件</param>
        /// <returns></returns>
        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            // where is appended directly, so it must be empty or a full clause beginning with
            // WHERE; the count uses the same filter, so the total matches the paged query.
            string strcount = @"SELECT COUNT(*) FROM item87  " + where;
            count = Convert.ToInt32(DBAction.GetScalar(DBAction.open(DBName), strcount));
            StringBuilder strSql = new StringBuilder();
            // The format places pagesize as the LIMIT offset and page as the row count: pagesize
            // 20 and page 10 give LIMIT 20,10, skipping 20 rows and returning up to 10.
            strSql.Append(string.Format(@"SELECT Num,  LoginID,LoginName FROM item87  {0} LIMIT {1},{2}", where, pagesize, page));
            return DBAction.GetDatable(DBAction.open(DBName), strSql);
        }
        /// <summary>
        /// 查询要用到的姓名登陆名列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetUserList(string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // Returns every item1 row with only these two columns, unfiltered and unordered.
            StrSql.Append("select LoginID,LoginName from item1  ");
            return DBAction.GetDatable(DBAction.open(DBName), StrSql);
        }
        //预警提示框配置
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            // Selects every SysModelExtend row whose ModelNum names the alert-box configuration;
            // the next method does the same for the front-desk configuration.
            StringBuilder strSql = Basepage.CreateSql(
                  @"SELECT * FROM SysModelExtend WHERE ModelNum='ALertUserConfiguration' ");
            return DBAction.GetDatable(DBAction.open(DBName), strSql);
        }
        /// <summary>
        /// 前台全局配置
        /// </summary>
        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            StringBuilder strSql = Basepage.CreateSql(
                  @"SELECT * FROM SysModelExtend WHERE ModelNum='FrontDeskGlobalConfiguration' ");
            return DBAction.GetDatable(DBAction.open(DBName), strSql);
        }
        public override bool SaveSetting(string DBName, string[] setData)
        {
            // A null setData returns false; otherwise each item is split at its first '=', so
            // "switchItem=1" gives key switchItem and value 1, and an item without '=' makes
            // Substring(0, -1) throw ArgumentOutOfRangeException.
            if (setData != null)
            {
                foreach (string item in setData)
                {
                    string key = item.Substring(0, item.IndexOf('='));
                    string value = item.Substring(item.IndexOf('=') + 1);
                    if (key.Equals("defualtItem"))
                    {
                        // Replace acts on every '0' character, so "0" becomes "true" and "10"
                        // becomes "1true".
                        value = value.Replace("0", "true");
                    }
                    else if (key.Equals("viewAllRecords") || key.Equals("sqlLimitIsON"))
                    {
                        // Every '1' becomes "false", so "1" gives "false" while "0" stays "0".
                        value = value.Replace("1", "false");
                    }
                    else if (key.Equals("switchItem"))
                    {
                        // Anything other than exactly "1" is stored as "0".
                        value = value.Equals("1") ? "1" : "0";
                    }
                    // key is used unquoted as the column name and single quotes in value are
                    // doubled; with no WHERE, every Settings row gets the value.
                    StringBuilder StrSql = Basepage.CreateSql(string.Format(@"UPDATE Settings SET {1} ='{0}'", value.Replace("'", "''"), key));
                    // An update that changes no rows ends the loop and returns true, leaving the
                    // remaining items unsaved.
                    if (DBAction.ExecuteSql(DBAction.open(DBName), StrSql) <= 0)
                    {
                        return true;
                    }
                }
                return true;
            }
            return false;
        }
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // A null TypeValues is formatted as empty text between the quotes; the result is true
            // only if at least one row changed.
            StringBuilder StrSql = Basepage.CreateSql(string.Format(@"UPDATE Settings SET {1} ='{0}'", TypeValues == null ? null : TypeValues.Replace("'", "''"), TypeName));
            if (DBAction.ExecuteSql(DBAction.open(DBName), StrSql) > 0)
            {
                //更新成功
                return true;
            }
            else
            {
                //更新失败
                return false;
            }
        }
        /// <summary>
        /// 得到默认价区ID
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDefPriceID(string DbName)
        {
            // Returns DefPriceID for every Settings row, with no filter.
            string StrSql = "SELECT DefPriceID from Settings ";
            return DBAction.GetDatable(DBAction.open(DbName), StrSql);
        }
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // Creates MoreSeals if it is missing, with ImgSrc unique and conflicting inserts
            // ignored; the image bytes are passed to ExecuteSql along with this CREATE statement.
            string StrSql = string.Format("CREATE TABLE IF NOT EXISTS MoreSeals(ID INTEGER PRIMARY KEY AUTOINCREMENT,ImgSrc VARCHAR(200) NOT NULL DEFAULT '',Img BLOB, UNIQUE (ImgSrc) ON CONFLICT IGNORE)");
            // If ExecuteSql reports no affected rows, the method returns true without running the
            // REPLACE.
            if (DBAction.ExecuteSql(DBAction.open(DBName), StrSql, imgimageBytes) > 0)//建表成功 
            {
                // The format string has no placeholder, so imgsrc does not enter the text; @ImgSrc
                // and @img stay as named parameters, and this call passes no bytes.
                StrSql = string.Format("REPLACE INTO MoreSeals(ImgSrc,Img) VALUES(@ImgSrc,@img)", imgsrc);
                if (DBAction.ExecuteSql(DBAction.open(DBName), StrSql) > 0)//插入数据
                {
                    return true;
                }
                else//插入数据失败
                {
                    return false;
                }
            }
            else//建表失败
            {
                return true;
            }
        }
        /// <summary>
        /// 公益版上传公章
        /// </summary>
        /// <param name="imgsrc"></param>
        /// <param name="imgimageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // Unlike UploadImageSeals, this runs only the REPLACE, so MoreSeals must already
            // exist; it returns true when at least one row is affected.
            string StrSql = string.Format("REPLACE INTO MoreSeals(ImgSrc,Img) VALUES(@ImgSrc,@img)", imgsrc);
            if (DBAction.ExecuteSql(DBAction.open(DBName), StrSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override bool DelImageSeals(string DBName)
        {
            // The table is created as in UploadImageSeals; if the CREATE reports no affected rows,
            // false is returned and the INSERT is skipped.
            string StrSql = string.Format("CREATE TABLE IF NOT EXISTS MoreSeals(ID INTEGER PRIMARY KEY AUTOINCREMENT,ImgSrc VARCHAR(200) NOT NULL DEFAULT '',Img BLOB, UNIQUE (ImgSrc) ON CONFLICT IGNORE)");
            if (DBAction.ExecuteSql(DBAction.open(DBName), StrSql) > 0)
            {
                StrSql = string.Format("INSERT INTO MoreSeals(ImgSrc,Img) VALUES(@ImgSrc,@img)");
                return DBAction.ExecuteSql(DBAction.open(DBName), StrSql) > 0;
            }
            else
            {
                return false;
            }
        }
        public override bool DelImageSealsGy(string DBName)
        {
            // Runs only the INSERT, so MoreSeals must already exist.
            string StrSql = string.Format("INSERT INTO MoreSeals(ImgSrc,Img) VALUES(@ImgSrc,@img)");
            if (DBAction.ExecuteSql(DBAction.open(DBName), StrSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 价区价格优先设置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPricePriority(string DBName)
        {
            // Unlike the per-column Settings updates above, this selects by SetName and returns
            // SetVal from every matching row.
            string strSql = "SELECT SetVal FROM Settings WHERE SetName='PricePriority'";
            return DBAction.GetDatable(DBAction.open(DBName), strSql);
        }
    }
}
