/*
 * Builds SQL text for the image and print-detail lookups and runs it through DBRoot.GetDATAControl
 * against the database named by CommFunc.GetDbFullName(DbName). Each query method picks a date
 * column from a mode flag and concatenates fixed SQL fragments with caller values passed through
 * SqlQuote or SqlQuoteList. It then returns the DataTable from ExecuteDataset, or the int from
 * ExecuteSql. The detail lookups read the VWBILLH view left-joined to ICITEM and editionname, and
 * isHighModle checks sysobjects for that same view. None of the methods here reads or writes
 * fields, so they can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        #region 2012.1.16 获取打印明细数据
        /// <summary>
        /// 获取客户打印明细数据
        /// </summary>
        /// <param name="BTYPEID"></param>
        /// <param name="choosetype"></param>
        /// <returns></returns>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            // choosetype "1" filters on the posting date column BPOSDATE; any other value,
            // including null or empty, falls through to BCHKDATE.
            string BDATETYPE = "";
            if (choosetype == "1")
            {
                BDATETYPE = "BPOSDATE";
            }
            else
            {
                BDATETYPE = "BCHKDATE";
            }
            string[] strGetValueOld = { "", "", "", "", "" };
            // strSqlValue is the same array object as strGetValueOld, not a copy, so the five
            // assignments below overwrite the initial empty strings in place.
            string[] strSqlValue = strGetValueOld;
            // The left joins keep every VWBILLH row even when no ICITEM or editionname row
            // matches, in which case the M columns come back as DBNull.
            strSqlValue[0] = "select H.NUM, H.ROWID As RecID,H.BDAMT,H.MATID,H.BRANID,H.ROWID as HROWID, M.BUSELESS,M.PURORDPRICE,M.retailprice,M.highprice from VWBILLH H left join ICITEM M on H.MATID = M.ROWID left join editionname P on H.ROWID = P.fbillrowid WHERE ";
            // The column name is inserted as raw SQL rather than quoted, which is why it is
            // limited to the two fixed literals chosen above.
            strSqlValue[1] = BDATETYPE;
            strSqlValue[2] = " >= @BDATE and H.BTYPE = ";
            // The customer id becomes a quoted literal, so an id of O'Neil is sent as 'O''Neil'.
            strSqlValue[3] = SqlQuote(BTYPEID);
            // Highest bill numbers come first, so the newest bills head the table.
            strSqlValue[4] = " Order by H.NUM DESC";
            string SqlStr = String.Concat(strSqlValue);
            return DBRoot.GetDATAControl(CommFunc.GetDbFullName(DbName)).ExecuteDataset(SqlStr);
        }
        #endregion

        #region 2012.1.20 获取打印明细数据
        /// <summary>
        /// 获取工号打印明细数据
        /// </summary>
        /// <param name="ETYPEID"></param>
        /// <param name="choosetype"></param>
        /// <returns></returns>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            // Same column choice as the customer lookup: "1" gives BPOSDATE, everything else
            // BCHKDATE.
            string BDATETYPE = "";
            if (choosetype == "1")
            {
                BDATETYPE = "BPOSDATE";
            }
            else
            {
                BDATETYPE = "BCHKDATE";
            }
            string[] strGetValueOld = { "", "", "", "", "" };
            string[] strSqlValue = strGetValueOld;
            strSqlValue[0] = "select H.NUM, H.ROWID As RecID,H.BDAMT,H.MATID,H.BRANID,H.ROWID as HROWID, M.BUSELESS,M.PURORDPRICE,M.retailprice,M.highprice from VWBILLH H left join ICITEM M on H.MATID = M.ROWID left join editionname P on H.ROWID = P.fbillrowid WHERE ";
            strSqlValue[1] = BDATETYPE;
            // This variant filters on the H.MAN column instead of H.BTYPE, matching the employee
            // id passed in.
            strSqlValue[2] = " >= @BDATE and H.MAN = ";
            strSqlValue[3] = SqlQuote(ETYPEID);
            strSqlValue[4] = " Order by H.NUM DESC";
            string SqlStr = String.Concat(strSqlValue);
            return DBRoot.GetDATAControl(CommFunc.GetDbFullName(DbName)).ExecuteDataset(SqlStr);
        }
        #endregion

        #region 2012.1.20 获取过账窗口打印明细数据
        /// <summary>
        /// 获取单据类型打印明细数据
        /// </summary>
        /// <param name="TYPEID"></param>
        /// <param name="choosetype"></param>
        /// <returns></returns>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            string BDATETYPE = "";
            if (choosetype == "1")
            {
                BDATETYPE = "BPOSDATE";
            }
            else
            {
                BDATETYPE = "BCHKDATE";
            }
            string[] strGetValueOld = { "", "", "", "", "" };
            string[] strSqlValue = strGetValueOld;
            strSqlValue[0] = "select H.NUM, H.ROWID As RecID,H.BDAMT,H.MATID,H.BRANID,H.ROWID as HROWID, M.BUSELESS,M.PURORDPRICE,M.retailprice,M.highprice from VWBILLH H left join ICITEM M on H.MATID = M.ROWID left join editionname P on H.ROWID = P.fbillrowid WHERE ";
            strSqlValue[1] = BDATETYPE;
            // Filters on H.BTYPE, so the statement built here is identical to the one in
            // GetImageByCusDETAIL for the same id and choosetype.
            strSqlValue[2] = " >= @BDATE and H.BTYPE = ";
            strSqlValue[3] = SqlQuote(TYPEID);
            strSqlValue[4] = " Order by H.NUM DESC";
            string SqlStr = String.Concat(strSqlValue);
            return DBRoot.GetDATAControl(CommFunc.GetDbFullName(DbName)).ExecuteDataset(SqlStr);
        }
        #endregion

        #region 2012.1.20 获取打印明细数据
        /// <summary>
        /// 获取日期打印明细数据
        /// </summary>
        /// <param name="Date"></param>
        /// <param name="choosetype"></param>
        /// <returns></returns>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            string BDATETYPE = "";
            if (choosetype == "1")
            {
                BDATETYPE = "BPOSDATE";
            }
            else
            {
                BDATETYPE = "BCHKDATE";
            }
            string[] strGetValueOld = { "", "", "", "", "" };
            string[] strSqlValue = strGetValueOld;
            // CONVERT with style 20 renders the datetime as yyyy-mm-dd hh:mi:ss, and VARCHAR(10)
            // keeps only the yyyy-mm-dd part, so the whole day is matched regardless of time.
            strSqlValue[0] = "select H.NUM, H.ROWID As RecID,H.BDAMT,H.MATID,H.BRANID,H.ROWID as HROWID, M.BUSELESS,M.PURORDPRICE,M.retailprice,M.highprice from VWBILLH H left join ICITEM M on H.MATID = M.ROWID left join editionname P on H.ROWID = P.fbillrowid WHERE CONVERT(VARCHAR(10),";
            strSqlValue[1] = BDATETYPE;
            strSqlValue[2] = ",20) = ";
            // Date must be a string in the same yyyy-mm-dd form, because it is compared as text;
            // any other layout matches no rows.
            strSqlValue[3] = SqlQuote(Date);
            strSqlValue[4] = " Order by H.NUM DESC";
            string SqlStr = String.Concat(strSqlValue);
            return DBRoot.GetDATAControl(CommFunc.GetDbFullName(DbName)).ExecuteDataset(SqlStr);
        }
        #endregion

        #region 获取原图片 需要根据不同的版本修改
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            string SqlStr = string.Empty;
            // pagetype chooses the filter column: "1" BRANID, "2" BDEPTID1, "3" BTYPE, "4" a
            // calendar-day match on the date column; any other value leaves SqlStr as the empty
            // string.
            if (pagetype == "1")
            {
                string strWhere = "";
                // dateType works like choosetype in the detail methods: "1" selects BPOSDATE,
                // anything else BCHKDATE.
                if (dateType == "1")
                {
                    strWhere = "BPOSDATE";
                }
                else
                {
                    strWhere = "BCHKDATE";
                }
                string[] strGetValueOld = { "", "", "", "", "" };
                string[] strSqlValue = strGetValueOld;
                // Only NUM is returned here, unlike the detail lookups, which also return item and
                // price columns.
                strSqlValue[0] = "select NUM from VWBILLH where ";
                strSqlValue[1] = strWhere;
                strSqlValue[2] = " >= @BDATE and BRANID = ";
                strSqlValue[3] = SqlQuote(id);
                strSqlValue[4] = " Order by NUM DESC";
                SqlStr = String.Concat(strSqlValue);
            }
            else if (pagetype == "2")
            {
                string strWhere = "";
                if (dateType == "1")
                {
                    strWhere = "BPOSDATE";
                }
                else
                {
                    strWhere = "BCHKDATE";
                }
                string[] strGetValueOld = { "", "", "", "", "" };
                string[] strSqlValue = strGetValueOld;
                strSqlValue[0] = "select NUM from VWBILLH where (";
                strSqlValue[1] = strWhere;
                strSqlValue[2] = " >= @BDATE ) and BDEPTID1 = ";
                strSqlValue[3] = SqlQuote(id);
                strSqlValue[4] = " Order by NUM DESC";
                SqlStr = String.Concat(strSqlValue);
            }
            else if (pagetype == "3")
            {
                string strWhere = "";
                if (dateType == "1")
                {
                    strWhere = "BPOSDATE";
                }
                else
                {
                    strWhere = "BCHKDATE";
                }
                string[] strGetValueOld = { "", "", "", "", "" };
                string[] strSqlValue = strGetValueOld;
                strSqlValue[0] = "select NUM from VWBILLH where (";
                strSqlValue[1] = strWhere;
                strSqlValue[2] = " >= @BDATE ) and BTYPE = ";
                strSqlValue[3] = SqlQuote(id);
                strSqlValue[4] = " Order by NUM DESC";
                SqlStr = String.Concat(strSqlValue);
            }
            else if (pagetype == "4")
            {
                string strWhere = "";
                if (dateType == "1")
                {
                    strWhere = "BPOSDATE";
                }
                else
                {
                    strWhere = "BCHKDATE";
                }
                string[] strGetValueOld = { "", "", "", "", "" };
                string[] strSqlValue = strGetValueOld;
                // In this branch id is treated as a yyyy-mm-dd day string rather than an
                // identifier.
                strSqlValue[0] = "select NUM from VWBILLH where CONVERT(VARCHAR(10),";
                strSqlValue[1] = strWhere;
                strSqlValue[2] = ",20) = ";
                strSqlValue[3] = SqlQuote(id);
                strSqlValue[4] = " Order by NUM DESC";
                SqlStr = String.Concat(strSqlValue);
            }
            // All four branches share this one execution call, so the empty SqlStr of an unmatched
            // pagetype is also passed to ExecuteDataset.
            return DBRoot.GetDATAControl(CommFunc.GetDbFullName(DbName)).ExecuteDataset(SqlStr);
        }
        #endregion

        #region 2014.4.1 刷新
        public override DataTable RefreshImage(string DbName)
        {
            // Converting POSTIME to a 10-character style-20 string and back to datetime strips the
            // time, so rows are counted per calendar day; COUNT(POSTIME) skips rows whose POSTIME
            // is null.
            string SqlStr = " select CONVERT(datetime,convert(varchar(10),POSTIME,20))date1, COUNT(POSTIME) as TOTAL from billexchange group by CONVERT(datetime,convert(varchar(10),POSTIME,20))";
            return DBRoot.GetDATAControl(CommFunc.GetDbFullName(DbName)).ExecuteDataset(SqlStr);
        }
        #endregion

        #region 删除 number typeid
        public override int DeleteImage(string typeid, string num, string DbName)
        {
            string SqlStr = string.Empty;
            // num is a comma-separated list; SqlQuoteList turns an input of 5, '6' into '5','6'
            // for the IN clause.
            if (!WhereCheck.IsNull(num))
            {
                SqlStr = String.Concat("insert into delImage select * from EditionName where fbillrowid in(", SqlQuoteList(num), " ) and");
            }
            if (!WhereCheck.IsNull(typeid))
            {
                // When both arguments are present, the delete text is appended after the insert
                // fragment, which ends in "and".
                SqlStr = String.Concat(SqlStr, " delete billexchange where TYPEID = ", SqlQuote(typeid), " and ");
            }
            // The fixed POSTIME and BNUM condition is placed in front of whatever fragments were
            // built above. With both num and typeid empty, the statement is just this condition,
            // ending in "not in ".
            string sqlstr = String.Concat(" POSTIME != '' and Convert(varchar(100), BNUM ) not in ", SqlStr);
            return DBRoot.GetDATAControl(CommFunc.GetDbFullName(DbName)).ExecuteSql(sqlstr);
        }
        #endregion

        #region 2013.5.31 是否有高清模块
        /// <summary>
        /// 是否有高清模块
        /// </summary>
        /// <returns></returns>
        public override bool isHighModle(string DbName)
        {
            string SqlStr = "select * from sysobjects where name = 'VWBILLH'";
            DataTable dt = DBRoot.GetDATAControl(CommFunc.GetDbFullName(DbName)).ExecuteDataset(SqlStr);

            // Returns false when the query gives null or no rows, and true only when the first
            // row's xtype is V, the code for a view.
            if (dt != null)
            {
                if (Convert.ToInt32(dt.Rows.Count) != 0)
                {
                    if (Convert.ToString(CommFunc.GetValue(dt.Rows[0], "xtype")).Trim() == "V")
                    {
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 将值转为SQL字符串常量
        /// </summary>
        private static string SqlQuote(string value)
        {
            // A null value is treated as empty and becomes ''; each embedded single quote is
            // doubled, so a'b becomes 'a''b'.
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// 将逗号分隔的值转为SQL字符串常量列表
        /// </summary>
        private static string SqlQuoteList(string values)
        {
            // Splitting an empty or null input yields one empty item, so the result is a single ''
            // rather than an empty list.
            string[] items = (values ?? "").Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                // Whitespace is trimmed first and then any surrounding single quotes, so an item
                // of ' '7' ' ends up as '7' and is not quoted twice.
                items[i] = SqlQuote(items[i].Trim().Trim('\''));
            }
            return String.Join(",", items);
        }
    }
}
