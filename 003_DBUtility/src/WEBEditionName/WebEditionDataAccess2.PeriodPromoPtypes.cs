/*
 * Reads and writes the rows of SOLNOREN_WEB_PromoPType for one bill (keyed by fbillnumberid and
 * numbered by FEntryID), through BaseHelper on the database named by DBName. Each statement is
 * built as SQL text: strings go through EscapeSqlTextOrEmpty, numeric ids through ToSqlDecimal,
 * and column names through QuoteSqlName. GetPeriodPromotion and GetNoEmployee take a
 * comma-separated list of numbers, find the ones already on the bill, and append a row for each
 * with the next FEntryID. GetPromoPtype first checks HasPeriodPromotion, then returns one page of
 * the bill's rows and the total count.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {

        /// <param name="btypeid">职员FNumber，可以传多个（FNumber1,FNumber2）</param>
        /// <param name="billNid">订单ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>true：此订单改变以前使用了优惠金额大于0，可以改变职员</returns>
        public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
        {
            // Any exception lands in the catch and gives false, including the
            // NullReferenceException that Split throws when btypeid is null.
            try
            {
                #region 取得SQL字段信息
                string[] ptypeidList = btypeid.Split(',');
                string strList = string.Empty;
                for (int i = 0; i < ptypeidList.Length; i++)
                {
                    string pid = ptypeidList[i].TrimStart('0');
                    // Each token keeps its first character and loses the zeros right after it, so
                    // "00123" becomes "0123" and "A0012" becomes "A12". A token that is empty or
                    // made only of zeros is used unchanged.
                    if (ptypeidList[i].TrimStart('0').Length > 0)
                    {
                        pid = ptypeidList[i].Substring(0, 1) + ptypeidList[i].Substring(1).TrimStart('0');
                    }
                    else
                    {
                        pid = ptypeidList[i];
                    }

                    // A token that reads NULL in any letter case is compared in its raw form and
                    // is always joined with "or".
                    if (pid.ToUpper() == "NULL")
                    {
                        strList += " or FPeriodPromotion = '" + EscapeSqlTextOrEmpty(ptypeidList[i]) + "' ";
                    }
                    else if (i == 0)
                    {
                        strList += " FPeriodPromotion = '" + EscapeSqlTextOrEmpty(pid) + "' ";
                    }
                    else
                    {
                        strList += " or FPeriodPromotion = '" + EscapeSqlTextOrEmpty(pid) + "' ";
                    }
                }
                #endregion
                #region 更新
                // billNid becomes a numeric literal, or NULL when it does not parse. The OR list
                // is wrapped in parentheses so it sits inside the bill filter.
                string strSql = string.Format("select distinct FPeriodPromotion from SOLNOREN_WEB_PromoPType where fbillnumberid = {0} and ({1}) ", ToSqlDecimal(billNid), strList);
                DataTable dt = BaseHelper.Query(BaseHelper.GetConnection(DBName), strSql).Tables[0];

                // 判断是否存在
                if (dt == null || dt.Rows.Count < 1)
                {
                    // 未使用过该职员
                    return false;
                }

                #region 职员FNumber
                string sList = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Adding "" turns a DBNull cell into an empty string.
                    string pid = dt.Rows[i]["FPeriodPromotion"] + "";
                    // FEntryID and F5 both get the bill's highest FEntryID plus one, or 1 when the
                    // bill has no rows. FPtypeID is looked up in t_emp by the same number.
                    strSql = string.Format(@"insert into SOLNOREN_WEB_PromoPType(fbillnumberid,FPeriodPromotion,FPtypeID,FEntryID,F5) values  ({0}, '{1}',(select fitemid from t_emp where fnumber = '{1}'),
(case when (select max(fentryid) from SOLNOREN_WEB_PromoPtype where fbillnumberid = {0}) is null then 1 else (select max(fentryid) from SOLNOREN_WEB_PromoPType where fbillnumberid = {0})+1 end),
(case when (select max(fentryid) from SOLNOREN_WEB_PromoPtype where fbillnumberid = {0}) is null then 1 else (select max(fentryid) from SOLNOREN_WEB_PromoPType where fbillnumberid = {0})+1 end));",
                          ToSqlDecimal(billNid), EscapeSqlTextOrEmpty(pid));

                    // The inserts are joined into one batch and run in order, so each max sees the
                    // rows inserted before it. For example, two matches on a bill whose max is 4
                    // get 5 and 6.
                    sList = sList + strSql;
                }

                #endregion
                #endregion

                int result = BaseHelper.ExecuteSql(BaseHelper.GetConnection(DBName), sList);
                // True when BaseHelper.ExecuteSql returns a positive count for the whole batch.
                return result > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// When btypeid is non-empty and HasPeriodPromotion finds no matching row, the result is
        /// null and count is left untouched. Otherwise count is set and one page is returned.
        /// </summary>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            bool Is_Isexists_WEB_PromoPType = IfWEBToPromoPType(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (HasPeriodPromotion(btypeid, billNid, DBName) == false)
                {
                    return null;
                }
            }
            // Pages are 1-based over FEntryID order, so pagesize 20 and page 2 keep table_number
            // 21 to 40. bySubstitute and empName use the row's own FPeriodPromotion when it is
            // set. Otherwise empName falls back to the parent row, joined on FParent = FEntryID in
            // the same bill.
            string sql =
                string.Format(
                    @"select  * from (select ROW_NUMBER() over(order by FEntryID) as table_number,
(select FName from T_EMP where FItemID = a.FPtypeID) EmployeeName,
dbo.FormatDouble(a.F6) F6Y,
dbo.FormatDouble(a.F8) F8Y,
dbo.ToDouble(a.F6) F6 ,
dbo.ToDouble(a.F8) F8 ,
'' TYPE ,
a.FPtypeID ,
a.F20 ,
'Y' OperationValue ,
a.FEntryID ,
ISNull(a.FParent,0) FParent,
(case when a.FPeriodPromotion is null or a.FPeriodPromotion = '' then '' else '代' end) as bySubstitute,
(case when a.FPeriodPromotion is null or a.FPeriodPromotion = '' then (select fname from t_emp where fnumber = b.FPeriodPromotion) else (select fname from t_emp where fnumber = a.FPeriodPromotion) end) as empName
from SOLNOREN_WEB_PromoPType as a left join SOLNOREN_WEB_PromoPType b on a.FParent = b.FEntryID and a.fbillnumberid = b.fbillnumberid and ISNULL(b.FPeriodPromotion,'') != ''
 where a.fbillnumberid = {2} ) as a 
where  table_number between ({1}-1) * {0} + 1 and {1} * {0} ;",
                    pagesize, page, ToSqlDecimal(billNid));
            // The total counts every row of the bill, whatever the page or btypeid.
            string strcount = string.Format("select count(*) from SOLNOREN_WEB_PromoPType where fbillnumberid = {0}", ToSqlDecimal(billNid));
            count = Convert.ToInt32(BaseHelper.GetSingle(BaseHelper.GetConnection(DBName), strcount));
            return BaseHelper.Query(BaseHelper.GetConnection(DBName), sql).Tables[0];
        }
        /// <summary>
        /// Removes the single row with that FEntryID on the bill. An id that does not parse becomes
        /// NULL, and under SQL Server's default ANSI_NULLS setting that matches nothing, so the
        /// result is false.
        /// </summary>
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            //对应数据库表FZNET_WEB_PromoPType

            string strsql = string.Format(@"delete SOLNOREN_WEB_PromoPType where FEntryID = {0} and fbillnumberid = {1}", ToSqlDecimal(typeid), ToSqlDecimal(billNumberID));
            return BaseHelper.ExecuteSql(BaseHelper.GetConnection(DBName), strsql) > 0;
        }
        /// <summary>
        /// Overwrites F20 on every row of the bill with the given text.
        /// </summary>
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            string strsql = string.Format(@"update SOLNOREN_WEB_PromoPType set F20 = '{0}' where fbillnumberid = {1}", EscapeSqlTextOrEmpty(price), ToSqlDecimal(billNumberID));
            return BaseHelper.ExecuteSql(BaseHelper.GetConnection(DBName), strsql) > 0;
        }
        /// <summary>
        /// fieldName is bracketed as a column name and fieldValue is stored as quoted text on the
        /// one row given by typeid and billNumberID.
        /// </summary>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {
            string strsql = string.Format(@"update SOLNOREN_WEB_PromoPType set {2} = '{1}' where FEntryID = {0} and fbillnumberid = {3}", ToSqlDecimal(typeid), EscapeSqlTextOrEmpty(fieldValue), QuoteSqlName(fieldName), ToSqlDecimal(billNumberID));
            // The second column is updated in the same batch only when fieldValue2 has text.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                strsql += string.Format(@"update SOLNOREN_WEB_PromoPType set {2} = '{1}' where FEntryID = {0} and fbillnumberid = {3}", ToSqlDecimal(typeid), EscapeSqlTextOrEmpty(fieldValue2), QuoteSqlName(fieldName2), ToSqlDecimal(billNumberID));
            }
            return BaseHelper.ExecuteSql(BaseHelper.GetConnection(DBName), strsql) > 0;
        }
        /// <summary>
        /// 创建职员销售表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The version query serves as a connection check; an empty answer stops the method
            // before any DDL is sent.
            if (string.IsNullOrEmpty(Convert.ToString(BaseHelper.GetSingle(BaseHelper.GetConnection(DBName), "SELECT @@VERSION"))))
            {
                return false;
            }
            // Creates SOLNOREN_WEB_PromoPType_i03 with a non-null FInterID, decimal(28,10) ids,
            // text F6/F8/F20 columns, and F4/F3 defaulting to 0.
            strsql.Append("create table SOLNOREN_WEB_PromoPType_i03(");
            strsql.Append("[FInterID] [int] NOT NULL,");

            strsql.Append("[FEntryID]     [decimal](28, 10) NULL,");
            strsql.Append("[FPtypeID]     [decimal](28, 10) NULL,");
            strsql.Append("[FParent]      [decimal](28, 10) NULL,");
            strsql.Append("[F6]           [NVARCHAR](50) NULL,");
            strsql.Append("[F8]           [NVARCHAR](50) NULL,");
            strsql.Append("[F20]          [NVARCHAR](50) NULL,");
            strsql.Append("[F4]           [MONEY] NULL default 0,");
            strsql.Append("[F3]           [INT] NULL default 0");


            strsql.Append(")");

            int i = BaseHelper.ExecuteSql(BaseHelper.GetConnection(DBName), strsql.ToString());



            // Once the version check passes the result is true; the value held in i does not
            // change it.
            return true;
        }

        /// <param name="btypeid">职员FNumber，可以传多个（FNumber1,FNumber2）</param>
        /// <param name="billNid">订单ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>true：此订单改变以前使用了优惠金额大于0，可以改变职员</returns>
        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            // As in GetPeriodPromotion, any exception here returns false.
            try
            {
                #region 取得SQL字段信息
                // Tokens are normalized as in GetPeriodPromotion but matched against FNumber
                // rather than FPeriodPromotion.
                string[] ptypeidList = btypeid.Split(',');
                string strList = string.Empty;
                for (int i = 0; i < ptypeidList.Length; i++)
                {
                    string pid = ptypeidList[i].TrimStart('0');
                    if (ptypeidList[i].TrimStart('0').Length > 0)
                    {
                        pid = ptypeidList[i].Substring(0, 1) + ptypeidList[i].Substring(1).TrimStart('0');
                    }
                    else
                    {
                        pid = ptypeidList[i];
                    }

                    if (pid.ToUpper() == "NULL")
                    {
                        strList += " or FNumber = '" + EscapeSqlTextOrEmpty(ptypeidList[i]) + "' ";
                    }
                    else if (i == 0)
                    {
                        strList += " FNumber = '" + EscapeSqlTextOrEmpty(pid) + "' ";
                    }
                    else
                    {
                        strList += " or FNumber = '" + EscapeSqlTextOrEmpty(pid) + "' ";
                    }
                }
                #endregion
                #region 更新
                string strSql = string.Format("select distinct FNumber from SOLNOREN_WEB_PromoPType where fbillnumberid = {0} and ({1}) ", ToSqlDecimal(billNid), strList);
                DataTable dt = BaseHelper.Query(BaseHelper.GetConnection(DBName), strSql).Tables[0];

                // 判断是否存在
                if (dt == null || dt.Rows.Count < 1)
                {
                    // 未使用过该职员
                    return false;
                }

                #region 职员FNumber
                string sList = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string Eid = dt.Rows[i]["FNumber"] + "";
                    // Each matched FNumber is stored as FPeriodPromotion with FPtypeID 0. FEntryID
                    // and F5 get the same next-number rule as GetPeriodPromotion.
                    strSql = string.Format(@"INSERT INTO  SOLNOREN_WEB_PromoPType(fbillnumberid, FPeriodPromotion,FPtypeID,FEntryID,F5)  VALUES ({0},'{1}',0,
                    (case when (select max(fentryid) from SOLNOREN_WEB_PromoPtype where fbillnumberid = {0}) is null then 1 else (select max(fentryid) from SOLNOREN_WEB_PromoPType where fbillnumberid = {0})+1 end),
                    (case when (select max(fentryid) from SOLNOREN_WEB_PromoPtype where fbillnumberid = {0}) is null then 1 else (select max(fentryid) from SOLNOREN_WEB_PromoPType where fbillnumberid = {0})+1 end));",
                          ToSqlDecimal(billNid), EscapeSqlTextOrEmpty(Eid));

                    sList = sList + strSql;
                }

                #endregion
                #endregion

                int result = BaseHelper.ExecuteSql(BaseHelper.GetConnection(DBName), sList);
                return result > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so "O'Neil" becomes
        /// "O''Neil"; null gives an empty string.
        /// </summary>
        private static string EscapeSqlTextOrEmpty(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts an optional sign, a decimal point and surrounding spaces in invariant culture.
        /// For example, " 12.50 " gives "12.50". Null, "1,000" or "1e3" give the bare literal NULL.
        /// </summary>
        private static string ToSqlDecimal(string value)
        {
            decimal number;
            NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
            return decimal.TryParse(value, styles, CultureInfo.InvariantCulture, out number) ? number.ToString(CultureInfo.InvariantCulture) : "NULL";
        }

        /// <summary>
        /// Wraps a name in brackets and doubles any closing bracket, so "a]b" becomes "[a]]b]" and
        /// null becomes "[]".
        /// </summary>
        private static string QuoteSqlName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// True when at least one row of the bill has an FPeriodPromotion equal to one of the
        /// normalized tokens. Any failure counts as false, which makes GetPromoPtype return null.
        /// </summary>
        private bool HasPeriodPromotion(string btypeid, string billNid, string DBName)
        {
            try
            {
                string[] ptypeidList = btypeid.Split(',');
                string strList = string.Empty;
                for (int i = 0; i < ptypeidList.Length; i++)
                {
                    string pid = ptypeidList[i].TrimStart('0').Length > 0 ? ptypeidList[i].Substring(0, 1) + ptypeidList[i].Substring(1).TrimStart('0') : ptypeidList[i];
                    bool isNull = pid.ToUpper() == "NULL";
                    // Only a first token that is not NULL goes in without "or"; every later token,
                    // and any NULL token, is joined with "or".
                    strList += (i == 0 && !isNull ? " " : " or ") + "FPeriodPromotion = '" + EscapeSqlTextOrEmpty(isNull ? ptypeidList[i] : pid) + "' ";
                }
                string strSql = string.Format("select count(*) from SOLNOREN_WEB_PromoPType where fbillnumberid = {0} and ({1}) ", ToSqlDecimal(billNid), strList);
                return Convert.ToInt32(BaseHelper.GetSingle(BaseHelper.GetConnection(DBName), strSql)) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
