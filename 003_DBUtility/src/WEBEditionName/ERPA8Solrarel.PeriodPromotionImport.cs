/*
 * Imports period promotions by turning each matched promotion row into a new Period bill with
 * linked detail rows. One query finds promotion periods whose dates cover a requested span, joined
 * with their product and customer classification. For every row, GetNewBillCode derives a code
 * from the current maximum Code in Period, and the period row is inserted. The product, customer,
 * count and extra detail inserts run only if that period insert reports affected rows. All detail
 * rows share the freshly generated billNumberId, which ties them to their period, and each SQL
 * statement is built from resource-string templates and run through its own DbHelperSQL instance.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 导入期间促销数据
        /// </summary>
        /// <param name="billCode">单号</param>
        /// <param name="staDate">单据开始日期</param>
        /// <param name="endDate1">单据截至日期</param>
        /// <param name="btypeids">客户Id</param>
        /// <param name="LoginId">操作员Id</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>成功失败</returns>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            // The WHERE keeps periods that begin on or before staDate ({1}) and end on or after
            // endDate1 ({0}), so a period must cover the whole span rather than merely overlap it.
            // For example, a period running days 1–31 matches a span of days 5–20 but not days
            // 25–35. Rate1 is a decimal(18,0) derived from Rate through a CASE that sends comma-
            // and dot-containing rates down separate branches before conversion.
            string sql = string.Format(@"--临时表
                                        SELECT P.*,PT.KindID AS PTypeClassKind,B.KindID AS BTypeClassKind FROM
                                        (SELECT P.Begindate,P.EndDate,P.ID AS PeriodID,PT.BTypeID,PT.ID,PT.PTypeID,PT.Rate,Convert(decimal(18,0),NULLIF(CASE WHEN PT.Rate LIKE '%,%'
                                        THEN 0 WHEN PT.Rate LIKE '%.%' THEN '' else PT.Rate END,'')) as Rate1 FROM Period P INNER JOIN PeriodPType PT ON P.ID=PT.PeriodID 
                                        WHERE P.BillStateID=34293 AND P.EndDate>='{0}'  AND p.Begindate<='{1}') P INNER JOIN BTypeClass B ON P.BTypeID=B.BTypeID
                                        INNER JOIN PTypeClass PT ON PT.PTypeID=P.PTypeID", SqlText(endDate1), SqlText(staDate));///促销起始日期小于单据开始中日期
            // The table is picked from the returned DataSet by a constant index. Each row carries
            // the period dates, PeriodID, product and customer ids, the rate columns and both
            // KindIDs.
            DataTable promotionPType = new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(17236)];
            // These locals are shared across iterations and overwritten for every row, so nothing
            // from one row carries into the next.
            string insertSql = string.Empty;
            string beginDate = string.Empty;
            string endDate = string.Empty;
            string periodKind = string.Empty;
            string billNumberId = string.Empty;
            string periodName = string.Empty;
            // When no period matches, nothing is inserted and the method falls through to the
            // final return.
            if (promotionPType.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(17240))
            {
                int index = DataAccessHelpers.IntConstants.GetIndex(17244);
                while (index < promotionPType.Rows.Count)
                {
                    // The incoming billCode argument is replaced for each row. GetNewBillCode
                    // reads max(Code) from Period, so it sees the code inserted in the previous
                    // iteration. The period insert below therefore has to run before the next
                    // call, or two rows would receive the same code.
                    billCode = GetNewBillCode(DBName);
                    billNumberId = NewGuid();
                    // Begin and end dates are parsed from the row and rewritten with the same
                    // format string that GetNewBillCode uses for its fallback.
                    DateTime date = Convert.ToDateTime(promotionPType.Rows[index][DataAccessHelpers.ResourceStrings.GetString(234918)].ToString());
                    beginDate = date.ToString(DataAccessHelpers.ResourceStrings.GetString(94773));
                    date = Convert.ToDateTime(promotionPType.Rows[index][DataAccessHelpers.ResourceStrings.GetString(234937)].ToString());
                    endDate = date.ToString(DataAccessHelpers.ResourceStrings.GetString(94773));
                    periodKind = DataAccessHelpers.ResourceStrings.GetString(234952);
                    string namePrefix = DataAccessHelpers.ResourceStrings.GetString(234993);
                    // The period name joins a fixed prefix, one column of the row and a date
                    // rendered with the same format that GetNewBillCode compares its prefix
                    // against.
                    string nameValue = promotionPType.Rows[index][DataAccessHelpers.ResourceStrings.GetString(29112)].ToString();
                    date = Convert.ToDateTime(promotionPType.Rows[index][DataAccessHelpers.ResourceStrings.GetString(234998)].ToString());
                    periodName = namePrefix + nameValue + date.ToString(DataAccessHelpers.ResourceStrings.GetString(235017));
                    string periodFormat = DataAccessHelpers.ResourceStrings.GetString(235034);
                    // values feeds the positional placeholders of the periodFormat template, so
                    // each slot index must match a placeholder there; adding a column means
                    // extending both the array and the template.
                    object[] values = new object[DataAccessHelpers.IntConstants.GetIndex(17248)];
                    values[DataAccessHelpers.IntConstants.GetIndex(17252)] = billNumberId;
                    char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(17260)];
                    separators[DataAccessHelpers.IntConstants.GetIndex(17264)] = (char)DataAccessHelpers.IntConstants.GetIndex(17268);
                    // Only one segment of the generated code, split on a single separator
                    // character, goes into the template.
                    values[DataAccessHelpers.IntConstants.GetIndex(17256)] = billCode.Split(separators)[DataAccessHelpers.IntConstants.GetIndex(17272)];
                    values[DataAccessHelpers.IntConstants.GetIndex(17276)] = periodName;
                    values[DataAccessHelpers.IntConstants.GetIndex(17280)] = SqlText(LoginId);
                    date = DateTime.Now;
                    // The creation date is the current short date string with one substring
                    // replaced, so its text depends on the thread's current culture.
                    values[DataAccessHelpers.IntConstants.GetIndex(17284)] = date.ToShortDateString().Replace(DataAccessHelpers.ResourceStrings.GetString(313), DataAccessHelpers.ResourceStrings.GetString(88886));
                    values[DataAccessHelpers.IntConstants.GetIndex(17288)] = beginDate;
                    values[DataAccessHelpers.IntConstants.GetIndex(17292)] = endDate;
                    values[DataAccessHelpers.IntConstants.GetIndex(17296)] = DataAccessHelpers.IntConstants.GetIndex(17300);
                    values[DataAccessHelpers.IntConstants.GetIndex(17304)] = periodKind;
                    values[DataAccessHelpers.IntConstants.GetIndex(17308)] = DataAccessHelpers.ResourceStrings.GetString(236436);
                    values[DataAccessHelpers.IntConstants.GetIndex(17312)] = DataAccessHelpers.ResourceStrings.GetString(236453);
                    values[DataAccessHelpers.IntConstants.GetIndex(17316)] = DataAccessHelpers.IntConstants.GetIndex(17320);
                    values[DataAccessHelpers.IntConstants.GetIndex(17324)] = DataAccessHelpers.ResourceStrings.GetString(236470);
                    // This slot holds a DateTime object, which string.Format renders with the
                    // current culture.
                    values[DataAccessHelpers.IntConstants.GetIndex(17328)] = DateTime.Now;
                    insertSql = string.Format(periodFormat, values);
                    // The formatted insert is concatenated with further fixed text, billNumberId
                    // and the current time to produce the final statement text.
                    string[] parts = new string[DataAccessHelpers.IntConstants.GetIndex(17332)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(17336)] = insertSql;
                    parts[DataAccessHelpers.IntConstants.GetIndex(17340)] = DataAccessHelpers.ResourceStrings.GetString(236487);
                    parts[DataAccessHelpers.IntConstants.GetIndex(17344)] = billNumberId;
                    parts[DataAccessHelpers.IntConstants.GetIndex(17348)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    date = DateTime.Now;
                    parts[DataAccessHelpers.IntConstants.GetIndex(17352)] = date.ToString();
                    parts[DataAccessHelpers.IntConstants.GetIndex(17356)] = DataAccessHelpers.ResourceStrings.GetString(29924);
                    insertSql = string.Concat(parts);
                    // The detail rows depend on this affected-row count exceeding the threshold
                    // checked below.
                    int result = new DbHelperSQL(DBName).ExecuteSql(insertSql);
                    // These values come from the in-memory row, not from the insert, so they are
                    // available whatever the insert returned.
                    string ptypeid = promotionPType.Rows[index][DataAccessHelpers.ResourceStrings.GetString(236629)].ToString();
                    string price = promotionPType.Rows[index][DataAccessHelpers.ResourceStrings.GetString(236644)].ToString();
                    string btypeid = promotionPType.Rows[index][DataAccessHelpers.ResourceStrings.GetString(236669)].ToString();
                    string countValue = promotionPType.Rows[index][DataAccessHelpers.ResourceStrings.GetString(236684)].ToString();
                    string extraValue = promotionPType.Rows[index][DataAccessHelpers.ResourceStrings.GetString(96891)].ToString();
                    // A period insert that affects no rows skips all four detail inserts for this
                    // row, and the loop moves on to the next row.
                    if (result > DataAccessHelpers.IntConstants.GetIndex(17360))
                    {
                        int ptypeResult = InsertPromotionPtype(billNumberId, ptypeid, price, DBName);
                        int btypeResult = InsertPromotionBtype(billNumberId, btypeid, DBName);
                        int countResult = UpdatePromotionCount(billNumberId, countValue, DBName);
                        int extraResult = InsertPromotionExtra(billNumberId, extraValue, DBName);
                    }
                    // Advances the row index by a constant step.
                    index += DataAccessHelpers.IntConstants.GetIndex(17364);
                }
                // The result here comes from a constant, not from any insert outcome.
                return DataAccessHelpers.IntConstants.GetIndex(17368) != 0;
            }
            return DataAccessHelpers.IntConstants.GetIndex(17372) != 0;
        }

        /// <summary>
        /// 获取当前年月最大单号
        /// </summary>
        /// <returns>最大单号</returns>
        private string GetNewBillCode(string DBName)
        {
            // Builds the next Period code by reading max(Code) and stripping a leading part. It
            // then either increments the numeric tail or starts a fresh sequence for the current
            // date.
            string curBillCode = string.Empty;
            // MAX without GROUP BY yields one row even on an empty Period table; its NULL Code
            // becomes DBNull, whose ToString gives "" and routes to the else branch. If Code is
            // stored as text, MAX compares it character by character.
            DataTable dt = QueryData("select max(Code) as Code from Period", DBName);
            string num2;
            if (dt.Rows[DataAccessHelpers.IntConstants.GetIndex(17376)][DataAccessHelpers.IntConstants.GetIndex(17380)].ToString() != "")
            {
                num2 = dt.Rows[DataAccessHelpers.IntConstants.GetIndex(17384)][DataAccessHelpers.IntConstants.GetIndex(17388)].ToString().Substring(DataAccessHelpers.IntConstants.GetIndex(17392));
            }
            else
            {
                // The fallback uses the current date in the same format, so the marker check below
                // still decides whether a sequence exists.
                num2 = DateTime.Now.ToString(DataAccessHelpers.ResourceStrings.GetString(94773));
            }
            string pre = num2;
            string aftNumber = string.Empty;
            // When the marker string is absent from pre, aftNumber stays empty and the code is
            // built with an empty tail.
            if (pre.Contains(DataAccessHelpers.ResourceStrings.GetString(39499)))
            {
                string subPre = pre.Substring(DataAccessHelpers.IntConstants.GetIndex(17396), DataAccessHelpers.IntConstants.GetIndex(17400));
                // Convert.ToInt32 throws FormatException if the tail after the prefix is not
                // numeric, which aborts the whole import.
                int aftCode = Convert.ToInt32(pre.Substring(DataAccessHelpers.IntConstants.GetIndex(17404)));
                // A matching current-date prefix continues the sequence with the incremented tail,
                // padded by a format string. Otherwise a new date prefix with a fixed starting
                // suffix begins.
                if (subPre == DateTime.Now.ToString(DataAccessHelpers.ResourceStrings.GetString(235017)))
                {
                    aftCode += DataAccessHelpers.IntConstants.GetIndex(17408);
                    aftNumber = subPre + aftCode.ToString(DataAccessHelpers.ResourceStrings.GetString(236699));
                }
                else
                {
                    aftNumber = DateTime.Now.ToString(DataAccessHelpers.ResourceStrings.GetString(235017)) + DataAccessHelpers.ResourceStrings.GetString(236716);
                }
            }
            // If this count check fails, the method returns an empty string.
            if (dt.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(17412))
            {
                curBillCode = DataAccessHelpers.ResourceStrings.GetString(236733) + aftNumber;
            }
            return curBillCode;
        }

        /// <summary>
        /// 插入单品促销
        /// </summary>
        /// <param name="billNumberID">billNumberID</param>
        /// <param name="ptypeid">商品Id</param>
        /// <param name="price">价格</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>成功失败</returns>
        public int InsertPromotionPtype(string billNumberID, string ptypeid, string price, string DBName)
        {
            // The lookup query is built by concatenating ptypeid between two resource-string
            // fragments.
            string findSql = DataAccessHelpers.ResourceStrings.GetString(236742) + ptypeid + DataAccessHelpers.ResourceStrings.GetString(75);
            DataTable dTable = new DbHelperSQL(DBName).Query(findSql).Tables[DataAccessHelpers.IntConstants.GetIndex(17416)];
            string ptajc = string.Empty;
            string ptypecode = string.Empty;
            // If the product is not found, ptajc and ptypecode stay empty and the insert still
            // runs with those blanks.
            if (dTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(17420))
            {
                ptajc = dTable.Rows[DataAccessHelpers.IntConstants.GetIndex(17424)][DataAccessHelpers.ResourceStrings.GetString(236874)].ToString();
                ptypecode = dTable.Rows[DataAccessHelpers.IntConstants.GetIndex(17428)][DataAccessHelpers.ResourceStrings.GetString(236889)].ToString();
            }
            string insertFormat = DataAccessHelpers.ResourceStrings.GetString(236906);
            // Slot positions must line up with the placeholders in the insertFormat template. One
            // slot is filled with an empty string and another with a constant.
            object[] values = new object[DataAccessHelpers.IntConstants.GetIndex(17432)];
            values[DataAccessHelpers.IntConstants.GetIndex(17436)] = billNumberID;
            values[DataAccessHelpers.IntConstants.GetIndex(17440)] = price;
            values[DataAccessHelpers.IntConstants.GetIndex(17444)] = ptajc;
            values[DataAccessHelpers.IntConstants.GetIndex(17448)] = ptypecode;
            values[DataAccessHelpers.IntConstants.GetIndex(17452)] = "";
            values[DataAccessHelpers.IntConstants.GetIndex(17456)] = ptypeid;
            values[DataAccessHelpers.IntConstants.GetIndex(17460)] = DataAccessHelpers.IntConstants.GetIndex(17464);
            DateTime now = DateTime.Now;
            values[DataAccessHelpers.IntConstants.GetIndex(17468)] = now.ToString();
            string insertSql = string.Format(insertFormat, values);
            // Returns the affected-row count from ExecuteSql, which the caller stores per row.
            return new DbHelperSQL(DBName).ExecuteSql(insertSql);
        }

        /// <summary>
        /// 插入促销客户
        /// </summary>
        /// <param name="billNumberID">billNumberID</param>
        /// <param name="btypeid">客户Id</param>
        /// <param name="DBName">数据库名</param>
        /// <returns>成功失败</returns>
        public int InsertPromotionBtype(string billNumberID, string btypeid, string DBName)
        {
            string insertSql = string.Empty;
            DateTime now;
            // A blank btypeid, or one equal to a particular resource string, selects the
            // alternative template. That template takes only the bill id, a flag character and the
            // time, and the method returns early.
            if (string.IsNullOrWhiteSpace(btypeid) || btypeid == DataAccessHelpers.ResourceStrings.GetString(38804))
            {
                string allFormat = DataAccessHelpers.ResourceStrings.GetString(237356);
                object flag = (char)DataAccessHelpers.IntConstants.GetIndex(17472);
                now = DateTime.Now;
                insertSql = string.Format(allFormat, billNumberID, flag, now.ToString());
                return new DbHelperSQL(DBName).ExecuteSql(insertSql);
            }
            // Otherwise the customer-specific template receives btypeid, a flag character from a
            // different constant and the current time as a culture-formatted string.
            string insertFormat = DataAccessHelpers.ResourceStrings.GetString(237730);
            object[] values = new object[DataAccessHelpers.IntConstants.GetIndex(17476)];
            values[DataAccessHelpers.IntConstants.GetIndex(17480)] = billNumberID;
            values[DataAccessHelpers.IntConstants.GetIndex(17484)] = btypeid;
            values[DataAccessHelpers.IntConstants.GetIndex(17488)] = (char)DataAccessHelpers.IntConstants.GetIndex(17492);
            now = DateTime.Now;
            values[DataAccessHelpers.IntConstants.GetIndex(17496)] = now.ToString();
            insertSql = string.Format(insertFormat, values);
            return new DbHelperSQL(DBName).ExecuteSql(insertSql);
        }
    }
}
