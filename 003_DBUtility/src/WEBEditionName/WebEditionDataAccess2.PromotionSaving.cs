/*
 * Reads, adds, edits, saves and clears promotion data. Each method fetches SQL text from
 * UPData.Execute by code, fills its numbered placeholders with string.Format, and runs it through
 * DBHelperSQLP against the database named by DBName. The add, insert and edit paths first call the
 * same five helpers, TableIshavePInfo through IsEMoneyEqual62, in a fixed order before building
 * any SQL. The promotion-plan methods then also call three helpers keyed by the bill number. Each
 * write that returns bool compares an ExecuteSqlTran result with zero.
 */
using Model;
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        #region 查看商品

        /// <summary>
        /// 查看促销商品 返回DataTable
        /// </summary>
        /// <param name="btypeid"></param>促销类型id
        /// <param name="billNid"></param>促销id
        /// <param name="pagesize"></param>每页显示的行数
        /// <param name="page"></param>当前页的码数
        /// <param name="count"></param>总行数
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // This call runs before any early return, so it happens even when the method ends up
            // returning null.
            IsFieldExistsBATotal5(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                // GetNoEmployee is consulted only when a type id is given; a null or empty btypeid
                // skips it. A false result returns null before count is assigned, so the caller's
                // count keeps its earlier value.
                if (!GetNoEmployee(btypeid, billNid, DBName))
                {
                    return null;
                }
            }

            // The SQL text fixes the placeholder order: {0} is the page size, {1} the page number
            // and {2} the promotion id. For example, pagesize 20 and page 3 fill the first two
            // slots with 20 and 3.
            string sqlSelect = string.Format(UPData.Execute("SQLCODEBY00000296").ToString(), pagesize, page, billNid);
            string sqlSelectCount = string.Format(UPData.Execute("SQLCODEBY00000297").ToString(), billNid);
            // The total comes from a separate count query. If GetSingle yields null,
            // Convert.ToInt32 turns it into 0.
            count = Convert.ToInt32(DBHelperSQLP.GetSingle(DBName, sqlSelectCount));
            return DBHelperSQLP.ExecuteDataTable(DBName, sqlSelect, CommandType.Text);
        }
        #endregion
        #region 删除、添加 商品

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="typeid"></param>促销类型ID
        /// <returns></returns>
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {

            // typeid fills {0} and billNumberID fills {1}.
            string sqlDel = string.Format(UPData.Execute("SQLCODEBY00000298").ToString(), typeid, billNumberID);
            return DBHelperSQLP.ExecuteSqlTran(DBName, sqlDel) > 0;
        }

        /// <summary>
        /// 添加商品
        /// </summary>
        /// <returns></returns>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            // These are the same five helper calls, in the same order, as in AddSavePeriod and
            // EditSavePeriod, and they run before the SQL is built.
            TableIshavePInfo(DBName);
            IsReadstock(DBName);
            StockInfoEColor(DBName);
            IsFieldExistsBATotal5(DBName);
            IsEMoneyEqual62(DBName);
            // Five statements, each formatted with the bill number as {0}, are concatenated and
            // sent as one batch in a single ExecuteSqlTran call. A result above zero counts as
            // success.
            string sqlInsert = string.Format(UPData.Execute("SQLCODEBY00000299").ToString(), billNumberID);
            sqlInsert += string.Format(UPData.Execute("SQLCODEBY00000237").ToString(), billNumberID);
            sqlInsert += string.Format(UPData.Execute("SQLCODEBY00000500").ToString(), billNumberID);
            sqlInsert += string.Format(UPData.Execute("SQLCODEBY00000301").ToString(), billNumberID);
            sqlInsert += string.Format(UPData.Execute("SQLCODEBY00000502").ToString(), billNumberID);
            return DBHelperSQLP.ExecuteSqlTran(DBName, sqlInsert) > 0;
        }
        #endregion

        #region 查信息

        /// <summary>
        /// 查看商品类型
        /// </summary>
        /// <returns></returns>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            // Returns true only when the scalar converts to a positive int.
            string sqlbool = string.Format(UPData.Execute("SQLCODEBY00000303").ToString(), billNumberId);
            return Convert.ToInt32(DBHelperSQLP.GetSingle(DBName, sqlbool)) > 0;
        }

        /// <summary>
        ///新增促销方案
        /// </summary>
        /// <param name="check"></param>
        /// <param name="pmStartDate"></param>
        /// <returns></returns>
        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
            string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            TableIshavePInfo(DBName);
            IsReadstock(DBName);
            StockInfoEColor(DBName);
            IsFieldExistsBATotal5(DBName);
            IsEMoneyEqual62(DBName);
            // After the five database-wide helpers, three helpers run that take the bill number.
            IpNmchExit1(billnumberId, DBName);
            IsStrPmSour1(billnumberId, DBName);
            IsFieldExistsPpenl1(billnumberId, DBName);

            // The segment count of check is sent alongside the raw string. For example, "1|3|5"
            // gives 3, and an empty string gives 1 because Split returns one empty element. A null
            // check throws here before any SQL runs.
            string[] str = check.Split(new char[] { '|' });
            string sql = "";
            // Fourteen arguments fill {0} to {13}. The clock is read twice: once as millisecond
            // text in "yyyy-MM-dd HH:mm:ss:fff" and once as a DateTime formatted by its default
            // ToString. The GetMaxPID result is converted to int before formatting.
            sql = string.Format(UPData.Execute("SQLCODEBY00000305").ToString(), billnumberId, billNid, SqlText(txtbfullname), loginid
       , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"), SqlText(pmStartDate), SqlText(pmEndDate), str.Length, check, SqlText(strdatename), SqlText(enddatename)
       , Convert.ToInt32(GetMaxPID(billnumberId, DBName)), SqlText(rsRemark), DateTime.Now);

            return DBHelperSQLP.ExecuteSqlTran(DBName, sql) > 0;
        }
        /// <summary>
        /// 修改促销方案
        /// </summary>
        /// <param name="check"></param>
        /// <param name="pmStartDate"></param>
        /// <param name="pmEndDate"></param>
        /// <param name="strdatename"></param>
        /// <param name="enddatename"></param>
        /// <param name="txtbfullname"></param>
        /// <param name="rsRemark"></param>
        /// <param name="billNid"></param>
        /// <param name="billnumberId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
            string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            TableIshavePInfo(DBName);
            IsReadstock(DBName);
            StockInfoEColor(DBName);
            IsFieldExistsBATotal5(DBName);
            IsEMoneyEqual62(DBName);
            // Statement 306 runs before the three bill-number helpers and before GetMaxPID is read
            // for the update. Whatever it changes is therefore already in place for those steps.
            string sqlZ = string.Format(UPData.Execute("SQLCODEBY00000306").ToString(), billnumberId);
            int ZC = DBHelperSQLP.ExecuteSqlTran(DBName, sqlZ);
            IpNmchExit1(billnumberId, DBName);
            IsStrPmSour1(billnumberId, DBName);
            IsFieldExistsPpenl1(billnumberId, DBName);
            string[] str = check.Split(new char[] { '|' });
            string sql = "";
            // The argument order differs from AddSavePeriod. The name comes first, then check and
            // its segment count, and the bill number and DBName fill the last two slots.
            sql = string.Format(UPData.Execute("SQLCODEBY00000307").ToString(), SqlText(txtbfullname), check, str.Length, SqlText(pmStartDate), SqlText(pmEndDate),
                SqlText(strdatename), SqlText(enddatename), SqlText(rsRemark), Convert.ToInt32(GetMaxPID(billnumberId, DBName)), billnumberId, DBName);


            return DBHelperSQLP.ExecuteSqlTran(DBName, sql) > 0;
        }
        #endregion
        #region 保存
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            // Statement 608 runs first. The method's return value is the scalar from 609,
            // converted to int.
            string sqlemployee = string.Format(UPData.Execute("SQLCODEBY00000608").ToString(), billNumberId, DateTime.Now);
            int e = DBHelperSQLP.ExecuteSqlTran(DBName, sqlemployee);
            string sqldel = string.Format(UPData.Execute("SQLCODEBY00000609").ToString(), billNumberId);
            return Convert.ToInt32(DBHelperSQLP.GetSingle(DBName, sqldel));
        }
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            // Any non-zero result counts as success, so a negative result also returns true,
            // unlike the > 0 checks above.
            string sqlstock = string.Format(UPData.Execute("SQLCODEBY00000610").ToString(), billNumberId, DateTime.Now);
            int s = DBHelperSQLP.ExecuteSqlTran(DBName, sqlstock);
            return s != 0;
        }
        //保存
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            // DateTime.Now fills {1}. It is read at call time, so each save stamps its own moment.
            string sqlbtype = string.Format(UPData.Execute("SQLCODEBY00000611").ToString(), billNumberID, DateTime.Now);
            int s = DBHelperSQLP.ExecuteSqlTran(DBName, sqlbtype);
            return s != 0;
        }
        //保存
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            // This works the same way as the stock and btype saves, differing only in the SQL
            // code.
            string sqlpersonnel = string.Format(UPData.Execute("SQLCODEBY00000612").ToString(), billNumberID, DateTime.Now);
            int i = DBHelperSQLP.ExecuteSqlTran(DBName, sqlpersonnel);
            return i != 0;
        }

        //保存
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            // DateTime.Now fills {0} and the bill number fills {1}. If this affects no rows,
            // statement 308 runs. The first statement then runs again, and that second run's
            // result decides the return value.
            string sqlrule_list = string.Format(UPData.Execute("SQLCODEBY00000307").ToString(), DateTime.Now, billNumberID);
            if (DBHelperSQLP.ExecuteSqlTran(DBName, sqlrule_list) <= 0)
            {
                string sqlrule_list1 = string.Format(UPData.Execute("SQLCODEBY00000308").ToString(), billNumberID, DateTime.Now);
                int j = DBHelperSQLP.ExecuteSqlTran(DBName, sqlrule_list1);
            }
            return DBHelperSQLP.ExecuteSqlTran(DBName, sqlrule_list) != 0;
        }
        public override bool ClearPromo(string DBName)
        {
            // Each of the five clear statements takes the same value, read from code 613 and
            // passed through DBHelper.ToSqlValue, as {0}.
            string sqlclearstock = string.Format(UPData.Execute("SQLCODEBY00000309").ToString(), DBHelper.ToSqlValue(UPData.Execute("SQLCODEBY00000613").ToString()));
            // The statements run separately, one call each, in a fixed order. Each later statement
            // runs whatever the earlier ones returned.
            int s = DBHelperSQLP.ExecuteSqlTran(DBName, sqlclearstock);

            string sqlcleartype = string.Format(UPData.Execute("SQLCODEBY00000310").ToString(), DBHelper.ToSqlValue(UPData.Execute("SQLCODEBY00000613").ToString()));
            int t = DBHelperSQLP.ExecuteSqlTran(DBName, sqlcleartype);

            string sqlcleartimetable = string.Format(UPData.Execute("SQLCODEBY00000311").ToString(), DBHelper.ToSqlValue(UPData.Execute("SQLCODEBY00000613").ToString()));
            int ti = DBHelperSQLP.ExecuteSqlTran(DBName, sqlcleartimetable);

            string sqlclearemployee = string.Format(UPData.Execute("SQLCODEBY00000312").ToString(), DBHelper.ToSqlValue(UPData.Execute("SQLCODEBY00000613").ToString()));
            int e = DBHelperSQLP.ExecuteSqlTran(DBName, sqlclearemployee);

            string sqlclearpayment = string.Format(UPData.Execute("SQLCODEBY00000313").ToString(), DBHelper.ToSqlValue(UPData.Execute("SQLCODEBY00000613").ToString()));
            int ts = DBHelperSQLP.ExecuteSqlTran(DBName, sqlclearpayment);

            // Only the fifth statement's result decides the return value; the earlier counts do
            // not affect it.
            return ts != 0;
        }

        #endregion 保存
    }
}
