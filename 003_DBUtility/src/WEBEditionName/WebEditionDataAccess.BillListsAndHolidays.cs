/*
 * Reads and writes tables for the web edition: bill detail pages, bill list pages, display
 * settings for detail columns, and holiday dates. Each method builds one SQL batch from its
 * arguments, escaping text values with EscapeSql, and runs it on a new DbHelperSQL for the given
 * database name. The methods share no state, so they can be called in any order. Only
 * GetBillListData runs several statements in a fixed sequence before it returns.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;


namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 初版
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        #region PC端流程单据

        /// <summary>
        /// 流程单据明细
        /// </summary>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {

            //分页
            string sql = @"
SELECT TOP " + pageSize + @"  Bd.*,
       INFO.FormName
FROM dbo.BD_STDATA Bd
     LEFT JOIN dbo.BD_GYBILLDATA Bill ON Bill.BillTypeID = Bd.BillName AND Bill.Billcode = Bd.BillNumber
     LEFT JOIN dbo.BD_GYFORMTABSET INFO ON INFO.GUID = Bill.FormTabID AND INFO.intServiceID = Bill.intServiceID
WHERE(Bd.ID NOT IN
(
    SELECT TOP " + page + @" ID
    FROM dbo.BD_STDATA
    WHERE BillNumber = '" + EscapeSql(billnumberid) + @"'
   
))
     AND bd.BillNumber = '" + EscapeSql(billnumberid) + @"'";

            // The subquery skips the first `page` IDs of this bill, so `page` works as a row
            // offset, not a page number. For example, pageSize 10 and page 20 return up to 10 rows
            // after the first 20 IDs.
            DataTable dtdetail = new DbHelperSQL(DBName).Query(sql).Tables[0];

            string sqlcount = @"select * from BD_STDATA where BillNumber ='" + EscapeSql(billnumberid) + @"'";

            // The total is found by loading every row for the bill and counting them, so the count
            // ignores paging.
            DataTable dtcount = new DbHelperSQL(DBName).Query(sqlcount).Tables[0];

            // The count is passed back through the ref parameter so the caller can size its pager
            // from the same call.
            count = dtcount.Rows.Count;

            return dtdetail;
        }
        #endregion

        #region PC端定义单据

        /// <summary>
        /// 得到单据列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            // Each filter fragment starts with "and", so it can only follow a condition in the
            // text it is appended to.
            string wherebtype = "";

            if (!string.IsNullOrEmpty(btypeid))
            {
                wherebtype = "and BillTypeID='" + EscapeSql(btypeid) + "'";
            }

            if (!string.IsNullOrEmpty(loginid))
            {
                wherebtype += " and A.AdminID='" + EscapeSql(loginid) + "'";
            }

            StringBuilder stb = new StringBuilder();
            // The result of the check query is compared as a string with a stored value. The
            // follow-up statement runs only when they are equal.
            string checkSql = DataAccessHelpers.ResourceStrings.GetString(208728);
            if (string.Equals(Convert.ToString(new DbHelperSQL(DBName).GetSingle(checkSql, 0)), DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                stb = new StringBuilder();
                stb.Append(DataAccessHelpers.ResourceStrings.GetString(208847));
                new DbHelperSQL(DBName).ExecuteNonQuery(stb.ToString());
            }

            stb = new StringBuilder();
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(208902));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(178732));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(208963));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(209020));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(212451));
            // This batch always runs before the filtered statement and the paged query.
            new DbHelperSQL(DBName).ExecuteNonQuery(stb.ToString());

            // The bill type and login filters apply only to this statement. The count query and
            // the paged query get no filter text directly.
            string sql = DataAccessHelpers.ResourceStrings.GetString(209116) + wherebtype;
            new DbHelperSQL(DBName).ExecuteNonQuery(sql);

            //分页后最终sql
            stb = new StringBuilder();
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(209603));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(212488) + pageSize + DataAccessHelpers.ResourceStrings.GetString(212537));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(212693));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(209836));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(210040));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(212903));
            // The offset is pageSize * (pIndex - 1), so pIndex counts from 1. For example,
            // pageSize 20 and pIndex 3 give an offset of 40, and pIndex 1 gives 0.
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(213119) + (pageSize * (pIndex - 1)) + DataAccessHelpers.ResourceStrings.GetString(213204));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(213299));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(213511));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(213699));
            stb.Append(DataAccessHelpers.ResourceStrings.GetString(210615));

            // string.Format is called with no arguments here, so the stored text is used as it is.
            sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(214011));
            DataTable dt = new DbHelperSQL(DBName).Query(sql).Tables[0];

            //总记录条数
            recordCount = dt.Rows.Count;
            // recordCount is set from the count query before the page query runs.
            return new DbHelperSQL(DBName).Query(stb.ToString()).Tables[0];
        }

        /// <summary>
        /// 得到表头
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTableSet(string DBName)
        {
            // Returns the detail column settings for the Bill template, ordered by TabSort.
            string sql = @"select * from BD_WEBINTERFACESET where TempCode='Bill' and SetType='Detail' order by TabSort ASC";
            return new DbHelperSQL(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 得到表头
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTableSetAll(string DbName)
        {
            // Matches GetTableSet but adds a textshow column. IsShow 0 is labelled as an audio
            // input box, and every other value, including NULL, as a normal input box.
            string sql = "select *,case when IsShow=0 then '音频输入框' else '普通输入框' end as textshow from BD_WEBINTERFACESET where TempCode='Bill' and SetType='Detail' order by TabSort ASC";
            return new DbHelperSQL(DbName).Query(sql).Tables[0];
        }


        /// <summary>
        /// 修改排序
        /// </summary>
        /// <param name="Num"></param>
        /// <param name="Sort"></param>
        /// <param name="Numon"></param>
        /// <param name="Sorton"></param>
        /// <returns></returns>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // All four values must be non-empty, or the method returns false without touching the
            // database. A non-numeric Sort or Sorton makes int.Parse throw.
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                // Both updates go in one batch. For example, Sort 5 and Sorton 4 set Num to 4 and
                // Numon to 5, which swaps the two rows.
                string sql = string.Format(@"update BD_WEBINTERFACESET set TabSort={0} where Num='{1}'", int.Parse(Sort) - 1, EscapeSql(Num));
                sql = sql + string.Format(@"update BD_WEBINTERFACESET set TabSort={0} where Num='{1}'", int.Parse(Sorton) + 1, EscapeSql(Numon));
                // The method reports success when ExecuteSql returns a positive value for the
                // batch.
                if (new DbHelperSQL(DBName).ExecuteSql(sql) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        ///  更新是否隐藏状态
        /// </summary>
        /// <param name="isHide"></param>
        /// <param name="BillName"></param>
        /// <returns></returns>
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            // Stores isHide as given into IsShow for the row whose Num equals BillName.
            string sql = string.Format(@"update BD_WEBINTERFACESET set IsShow='{0}' where Num='{1}'", EscapeSql(isHide), EscapeSql(BillName));
            if (new DbHelperSQL(DBName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 得到单据 找到表头
        /// </summary>
        /// <param name="Billid"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string typeString = string.Empty;
            if (!string.IsNullOrEmpty(typeName))
            {
                typeString = @" and SortMenuID='" + EscapeSql(typeName) + "'";
            }
            // The SortMenuID filter is added only when typeName is given. The table holds at most
            // one row, the one with the lowest SortMenuID and then the lowest Document, and it is
            // empty when no bill matches.
            string sql = @"select top 1 DataCode,FormTabID from BD_GYBillData where Guid='" + EscapeSql(Billid) + "'" + typeString + @" order by SortMenuID,Document ASC";
            return new DbHelperSQL(DBName).Query(sql).Tables[0];
        }

        #region 节假日设置
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="KaoqinDate">考勤日期</param>
        /// <returns></returns>
        public override int SaveHoliday(string KaoqinDate,string type,  string DBName)
        {
            // The insert that follows runs only when no row with DeleteFlag 0 already has this
            // date and type, so saving twice adds one row.
            string sql = @"IF not exists(SELECT 1 FROM [BD_GYHoliday] WHERE [KaoqinDate] ='" + EscapeSql(KaoqinDate) + "' AND type='" + EscapeSql(type) + @"'  AND DeleteFlag=0)";

            //否则新增
            sql = sql + @"
INSERT INTO [BD_GYHoliday]
                       ([billableName]
                       ,[KaoqinDate]
                       ,Type
                       ,[DeleteTime]
                       ,[DeleteFlag])
                      VALUES('考勤信息','" + EscapeSql(KaoqinDate) + "','" + EscapeSql(type) + "','" + DateTime.Now.ToString(DataAccessHelpers.ResourceStrings.GetString(21734)) + @"',0)
";

            // New rows get DeleteFlag 0 and a DeleteTime of the current time, formatted with a
            // stored format string.
            return new DbHelperSQL(DBName).ExecuteSql(sql);
        }


        /// <summary>
        /// 获取假日信息
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // Lists all rows with DeleteFlag 0, newest date first. Type 0, 1 and 2 map to workday,
            // rest day and holiday, and any other Type gives a NULL TypeName.
            string sql = " SELECT Num,KaoqinDate,Type,case when Type=0 then '工作日' when Type=1 then '休息日' when Type=2 then '节假日' end as TypeName  FROM [BD_GYHoliday] WHERE DeleteFlag=0 ORDER BY KaoqinDate DESC";
            return new DbHelperSQL(DBName).Query(sql).Tables[0];
        }
        
        public override int DelHolidayData(string num, string DBName)
        {
            // Removes every row with this KaoqinDate, whatever its Type or DeleteFlag. It deletes
            // them outright rather than setting DeleteFlag.
            string sql = @"delete BD_GYHoliday where KaoqinDate='" + EscapeSql(num) + "'";
            return new DbHelperSQL(DBName).ExecuteSql(sql);
        }

        #endregion

        #endregion
    }
}
