/*
 * Reads payment rows for a date range from the named database, turns each row into one command
 * string and runs it, then follows up on every row whose command reported affected rows. For that
 * follow-up, related rows are looked up by the row's T_TID value. If there are none, a short
 * command keyed by that value is run. Otherwise a batch command is run and five helper inserts
 * follow, fed by the lookup table and the row's three keep columns. InsertHHBtype builds one
 * command segment per looked-up row and runs them all together. QuoteSqlValue doubles single
 * quotes in every value placed into these strings.
 */
using Model;
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 从数据库导入数据
        /// </summary>
        /// <param name="LoginId">登录工号</param>
        /// <param name="staDate">起始时间</param>
        /// <param name="endDate1">终止日期+1天</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>返回True成功</returns>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            string jbodcjssqlWhere = "View_tspOrTopGetBusOut^{0}^{1}^{2}^listNode<>'0'";
            DateTime now = DateTime.Now;
            string sql;
            DataTable rec;
            string isql, sPayID, payName, payBillNo, tid;
            // The first two placeholders take the caller's start and end values with quotes
            // doubled, and the third takes today's date formatted as year-month-day.
            sql = string.Format(jbodcjssqlWhere, QuoteSqlValue(staDate), QuoteSqlValue(endDate1), now.ToString("yyyy-MM-dd"));
            rec = new OperateDB().Query(DBName, sql);
            isql = string.Empty;
            sPayID = string.Empty;
            payBillNo = string.Empty;
            payName = string.Empty;
            tid = string.Empty;
            // The method returns true whenever the query yields at least one row, whatever each
            // row's command returns, and false only for an empty result.
            if (rec.Rows.Count > 0)
            {
                for (int i = 0; i < rec.Rows.Count; i++)
                {
                    tid = rec.Rows[i]["T_TID"].ToString();
                    sPayID = rec.Rows[i]["payTypeNo"].ToString();
                    payBillNo = rec.Rows[i]["T_PID"].ToString();
                    // One pay type number takes a fixed name instead of the row's PAYNAME column;
                    // both paths then pass through SplitPayName with parentheses as delimiters.
                    if (rec.Rows[i]["payTypeNo"].ToString() == "SM001266")
                    {
                        payName = "寰慧支付宝";
                        payName = SplitPayName(payName, '(', ')');
                    }
                    else
                    {
                        payName = SplitPayName(rec.Rows[i]["PAYNAME"].ToString(), '(', ')');
                    }

                    // The fourteen placeholders are filled in order. Slot 4 is the current time
                    // with slashes turned into hyphens, and slot 13 is the unformatted current
                    // time. Slot 7 is the count of pieces from splitting the name on '(', so "a(b"
                    // gives 2 and a name without '(' gives 1.
                    isql = string.Format("[Object]000CL666ZF111[0x003]000SPC_5152007006167[0x003]000{0}[0x003]000{1}[0x003]000{2}[0x003]000{3}[0x003]000{4}[0x003]000{5}[0x003]000{6}[0x003]000{7}[0x003]000{8}[0x003]000{9}[0x003]000{10}[0x003]000{11}[0x003]000{12}[0x003]000{13}",
                        QuoteSqlValue(tid),
                        QuoteSqlValue(rec.Rows[i]["payNum"]),
                        QuoteSqlValue(rec.Rows[i]["T_TID"]),
                        QuoteSqlValue(LoginId),
                        DateTime.Now.ToString().Replace("/", "-"),
                        QuoteSqlValue(sPayID),
                        QuoteSqlValue(payBillNo),
                        payName.Split('(').Length,
                        QuoteSqlValue(payName),
                        QuoteSqlValue(rec.Rows[i]["payMoney"]),
                        QuoteSqlValue(rec.Rows[i]["takeMoney"]),
                        QuoteSqlValue(rec.Rows[i]["remark"]),
                        QuoteSqlValue(rec.Rows[i]["isTopay"]),
                        DateTime.Now);

                    // The row's follow-up work runs only when this result is above zero.
                    int res = new OrTopOpe().ExecuteSql(DBName, isql);
                    // These three keep values go, in this order, to the billing, pos-hang and
                    // basispar inserts.
                    string CS35_KEEP_1 = rec.Rows[i]["CS35_KEEP_1"].ToString();
                    string CS35_KEEP_2 = rec.Rows[i]["CS35_KEEP_2"].ToString();
                    string CS35_KEEP_3 = rec.Rows[i]["CS35_KEEP_3"].ToString();
                    string ordercode = "SM001260^" + QuoteSqlValue(tid) + "'";
                    // This lookup runs for every row, but its rows are used only when res is above
                    // zero.
                    DataTable yyddtable = new OperateDB().Query(DBName, ordercode);
                    if (res > 0)
                    {
                        int orderCount = yyddtable.Rows.Count;
                        // When no related rows exist, two segments ending in the quoted tid are
                        // concatenated and run in a single call.
                        if (orderCount == 0)
                        {
                            isql = "SM001260^|停车场入库" + QuoteSqlValue(tid) + "dele";
                            isql = isql + "fee_code" + QuoteSqlValue(tid) + "dele";
                            int ecoddec = new OrTopOpe().ExecuteSql(DBName, isql);
                        }
                        else
                        {
                            // The related row count is embedded in the batch command. The helpers
                            // then run in a fixed order, and none of their results are checked.
                            isql = string.Concat("[Object]000CL666PC111[0x003]000SPC_5152008006446[0x003]000", orderCount, "[0x003]000666PC111[0x003]000", QuoteSqlValue(tid), "dele");
                            int resPc = new OrTopOpe().ExecuteSql(DBName, isql);
                            int InsertHHFee = InsertHHIOrTopFee(tid, DBName);
                            int InsertHHOrTopInvoice = InsertHHIOrTopInvoice(yyddtable, DBName);
                            int billingRes = InsertHHIOrTopBilling(tid, CS35_KEEP_1, DBName);
                            int posHangRes = InsertHHIOrTopPosHang(tid, CS35_KEEP_2, DBName);
                            int basisparRes = InsertHHIOrTopBasispar(tid, CS35_KEEP_3, DBName);
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 插入billNumber表
        /// </summary>
        /// <param name="billNumberID">表标识</param>
        /// <param name="btypeid"></param>
        /// <param name="DBName">数据库名</param>
        public int InsertHHBtype(string billNumberID, string btypeid, string DBName)
        {
            // Each row returned for btypeid adds one segment, and all the segments run in one
            // ExecuteSql call.
            string sql = "SM001266^|" + QuoteSqlValue(btypeid) + "'";
            DataTable jsOprateScreneModuleAuthdt = new OperateDB().Query(DBName, sql);
            string HHInvoice = string.Empty;
            if (jsOprateScreneModuleAuthdt.Rows.Count > 0)
            {
                for (int i = 0; i < jsOprateScreneModuleAuthdt.Rows.Count; i++)
                {
                    // Each segment carries billNumberID, the row's BILLNUMBERID, the character '1'
                    // and the current time string.
                    string OrTopHead = string.Format("[Object]000CL666BN222[0x003]000SPC_5152008006409[0x003]000{0}[0x003]000{1}[0x003]000{2}[0x003]000{3}",
                        QuoteSqlValue(billNumberID),
                        QuoteSqlValue(jsOprateScreneModuleAuthdt.Rows[i]["BILLNUMBERID"]),
                        '1',
                        DateTime.Now.ToString());
                    HHInvoice = HHInvoice + OrTopHead;
                }
            }
            // With no matching rows, HHInvoice stays empty and that empty string is still passed
            // to ExecuteSql.
            return new OrTopOpe().ExecuteSql(DBName, HHInvoice);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string QuoteSqlValue(object value)
        {
            // A null value gives an empty string; otherwise each quote is doubled, so a'b becomes
            // a''b.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
    }
}
