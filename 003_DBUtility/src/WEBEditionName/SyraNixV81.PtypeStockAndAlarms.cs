/*
 * Builds SQL text from fragments held in StringTable, splices caller values into it after
 * EscapeSqlValue doubles their single quotes, and runs it through DbHelperSQL on the database
 * named by DBName. GetPtypeStock is the only multi-step path: it assembles a large statement with
 * an optional block of caller conditions, may run a preparatory statement, runs a second
 * statement, then runs the assembled one, reads a total into count and finally fetches one page.
 * The other three methods each run a single statement and return its result as a row count, a
 * table or a true/false flag.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using StockOutSql = System.Text.StringBuilder;
using System.Data.SQLite;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region 兼容方面
        public override int DelHolidayData(string num, string DBName)
        {
            // The escaped num sits between two fragments, and fragment 3626 closes every escaped
            // value in this file, so an input such as a'b is inserted as a''b.
            string SDelHolidayPayWhere = string.Concat(StringTable.GetString(217339), EscapeSqlValue(num), StringTable.GetString(3626));
            // Returns the affected-row count from ExecuteSql unchanged.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(SDelHolidayPayWhere);
        }
        #endregion

        #region  差异化编程

        #region 商品进出存
        /// <summary>
        /// 获取需要库存的商品信息
        /// </summary>
        /// <returns>DataTable</returns>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {
            // StockOutSql is an alias for StringBuilder; this builder holds the main statement
            // that runs after the two statements below.
            StringBuilder strPtypeStock = new StockOutSql();
            // Collects one piece per non-empty argument, in the order StartTime, EndTime, cusid,
            // empid; null or empty arguments add nothing, so with all four empty it stays "".
            string strStock = "";
            if (!string.IsNullOrEmpty(StartTime))
            {
                strStock = string.Concat(strStock, StringTable.GetString(217440), EscapeSqlValue(StartTime), StringTable.GetString(3626));
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strStock = string.Concat(strStock, StringTable.GetString(217483), EscapeSqlValue(EndTime), StringTable.GetString(3626));
            }

            if (!string.IsNullOrEmpty(cusid))
            {
                strStock = string.Concat(strStock, StringTable.GetString(217528), EscapeSqlValue(cusid), StringTable.GetString(3626));
            }

            if (!string.IsNullOrEmpty(empid))
            {
                strStock = string.Concat(strStock, StringTable.GetString(217565), EscapeSqlValue(empid), StringTable.GetString(3626));
            }
            // Append returns the same builder, so sql1 through sql46 all point at strPtypeStock or
            // strStockTable; only the order of the appends matters, because it fixes the statement
            // text.
            StockOutSql sql1 = strPtypeStock.Append(StringTable.GetString(217602));
            StockOutSql sql2 = strPtypeStock.Append(StringTable.GetString(218464));
            StockOutSql sql3 = strPtypeStock.Append(StringTable.GetString(218596));
            StockOutSql sql4 = strPtypeStock.Append(StringTable.GetString(218796));
            StockOutSql sql5 = strPtypeStock.Append(StringTable.GetString(218946));
            StockOutSql sql6 = strPtypeStock.Append(StringTable.GetString(219098));
            StockOutSql sql7 = strPtypeStock.Append(StringTable.GetString(219464));
            StockOutSql sql8 = strPtypeStock.Append(StringTable.GetString(219620));
            StockOutSql sql9 = strPtypeStock.Append(StringTable.GetString(219828));
            StockOutSql sql10 = strPtypeStock.Append(StringTable.GetString(220042));
            StockOutSql sql11 = strPtypeStock.Append(StringTable.GetString(220390));
            StockOutSql sql12 = strPtypeStock.Append(StringTable.GetString(220590));
            StockOutSql sql13 = strPtypeStock.Append(StringTable.GetString(220788));
            StockOutSql sql14 = strPtypeStock.Append(StringTable.GetString(220986));
            StockOutSql sql15 = strPtypeStock.Append(StringTable.GetString(221190));
            StockOutSql sql16 = strPtypeStock.Append(StringTable.GetString(221372));
            StockOutSql sql17 = strPtypeStock.Append(StringTable.GetString(221558));
            StockOutSql sql18 = strPtypeStock.Append(StringTable.GetString(221768));
            StockOutSql sql19 = strPtypeStock.Append(StringTable.GetString(221972));
            // The collected pieces are joined behind fragment 475741 in the middle of the
            // statement; for example, if only cusid is given, only its piece appears there.
            StockOutSql sql20 = strPtypeStock.Append(StringConcatenator3.Concat(StringTable.GetString(475741), strStock));
            StockOutSql sql21 = strPtypeStock.Append(StringTable.GetString(222267));
            StockOutSql sql22 = strPtypeStock.Append(StringTable.GetString(222405));
            StockOutSql sql23 = strPtypeStock.Append(StringTable.GetString(222607));
            StockOutSql sql24 = strPtypeStock.Append(StringTable.GetString(222817));
            StockOutSql sql25 = strPtypeStock.Append(StringTable.GetString(223011));
            StockOutSql sql26 = strPtypeStock.Append(StringTable.GetString(750751));

            StringBuilder strStockTable = new StockOutSql();
            string checkName = StringTable.GetString(223405);
            // Convert.ToString turns a null scalar into an empty string, so the preparatory
            // statement runs only when the scalar's text equals fragment 12982.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(checkName, IntConstants.GetIndex(66836))) == StringTable.GetString(12982))
            {
                // A fresh builder keeps the preparatory text separate from the statement built
                // next.
                strStockTable = new StockOutSql();
                StockOutSql sqlPrepare = strStockTable.Append(StringTable.GetString(223510));
                int prepareResult = DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(strStockTable));
            }

            // The builder is replaced again on both branches, so the second statement never
            // carries the preparatory text.
            strStockTable = new StockOutSql();
            StockOutSql sql27 = strStockTable.Append(StringTable.GetString(223551));
            StockOutSql sql28 = strStockTable.Append(StringTable.GetString(183101));
            StockOutSql sql29 = strStockTable.Append(StringTable.GetString(223598));
            StockOutSql sql30 = strStockTable.Append(StringTable.GetString(223645));
            StockOutSql sql31 = strStockTable.Append(StringTable.GetString(223702));
            StockOutSql sql32 = strStockTable.Append(StringTable.GetString(223755));
            StockOutSql sql33 = strStockTable.Append(StringTable.GetString(223808));
            StockOutSql sql34 = strStockTable.Append(StringTable.GetString(223865));
            StockOutSql sql35 = strStockTable.Append(StringTable.GetString(223922));
            StockOutSql sql36 = strStockTable.Append(StringTable.GetString(223977));
            StockOutSql sql37 = strStockTable.Append(StringTable.GetString(224036));
            StockOutSql sql38 = strStockTable.Append(StringTable.GetString(224093));
            StockOutSql sql39 = strStockTable.Append(StringTable.GetString(224152));
            StockOutSql sql40 = strStockTable.Append(StringTable.GetString(129397));
            StockOutSql sql41 = strStockTable.Append(StringTable.GetString(224209));
            StockOutSql sql42 = strStockTable.Append(StringTable.GetString(224268));
            StockOutSql sql43 = strStockTable.Append(StringTable.GetString(224327));
            StockOutSql sql44 = strStockTable.Append(StringTable.GetString(224386));
            StockOutSql sql45 = strStockTable.Append(StringTable.GetString(224443));
            StockOutSql sql46 = strStockTable.Append(StringTable.GetString(224500));
            // This statement runs on every call before the main query, and its result count is not
            // checked.
            int fillResult = DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(strStockTable));

            // Execution order is fixed: preparatory statement (conditional), second statement,
            // main statement, then the count query and the page query.
            string PtypeStockSql = StringConcatenator3.Concat(StringTable.GetString(224557), SingletonHolder116.ToText(strPtypeStock));
            DataSet dsPtypeStock = DbHelperSQL.getDataBase(DBName).Query(PtypeStockSql);

            string PtypeStock = StringTable.GetString(224979);
            DataTable dt = DbHelperSQL.getDataBase(DBName).Query(PtypeStock).Tables[IntConstants.GetIndex(66844)];
            // The total comes from one cell of the count result; int.Parse throws FormatException
            // if that cell is empty or not numeric, and indexing throws if no row comes back.
            count = int.Parse(dt.Rows[IntConstants.GetIndex(66848)][IntConstants.GetIndex(66852)].ToString());

            // The five assigned slots alternate fragment, number, fragment, number, fragment;
            // string.Concat formats pageSize 20 and page 3 as "20" and "3", and any unassigned
            // slot would add nothing.
            object[] pageArgs = new object[IntConstants.GetIndex(66856)];
            pageArgs[IntConstants.GetIndex(66860)] = StringTable.GetString(183997);
            pageArgs[IntConstants.GetIndex(66864)] = pageSize;
            pageArgs[IntConstants.GetIndex(66868)] = StringTable.GetString(225040);
            pageArgs[IntConstants.GetIndex(66872)] = page;
            pageArgs[IntConstants.GetIndex(66876)] = StringTable.GetString(225450);
            PtypeStock = string.Concat(pageArgs);
            // The page result replaces dt, while count keeps the total already written through the
            // ref parameter.
            dt = DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(PtypeStock)).Tables[IntConstants.GetIndex(66880)];
            return dt;
        }
        #endregion

        #region 商品信息
        /// <summary>
        /// 查询商品信息
        /// </summary>
        /// <param name="typeId">类别编号</param>
        /// <returns>DataTable</returns>
        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // Same pattern as the other single-value statements: a fragment, the escaped typeId,
            // then the closing fragment 3626.
            string SqlPtype = string.Concat(StringTable.GetString(476042), EscapeSqlValue(typeId), StringTable.GetString(3626));
            return DbHelperSQL.getDataBase(DBName).Query(SqlPtype).Tables[IntConstants.GetIndex(66884)];
        }
        #endregion

        #region 库存报警设置

        /// <summary>
        /// 库存报警设置为空
        /// </summary>
        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            string SqlDelPtype = StringTable.GetString(225679);
            // Returns true only when the affected-row count exceeds the value from
            // IntConstants.GetIndex(66888); otherwise it returns false.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(SqlDelPtype) > IntConstants.GetIndex(66888);
        }
        #endregion

        #endregion

        private static string EscapeSqlValue(string value)
        {
            // Only single quotes are changed. Null passes through as null, and string.Concat
            // treats it as empty, so a null argument leaves nothing between its fragments.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
