/*
 * Reads a set of rows from a resource-stored query bounded by the given start and end dates, and
 * turns each row into one bill with its own newly generated bill code and bill id. Each bill is
 * written as a single text batch, and only when that batch reports affected rows are four detail
 * inserts run, keyed by the row's ptypeid, btypeid, ktypeid and etypeid values. GetNewBillCode
 * derives each code from the current maximum returned by a stored procedure plus a per-day
 * counter. All statements are built with string.Format from resource templates, with string inputs
 * passed through EscapeSqlText.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 导入会员卡促销，并添加积分返利明细
        /// </summary>
        /// <param name="billCode">促销单号，会重新生成编号</param>
        /// <param name="staDate">起始时间</param>
        /// <param name="endDate1">结束时间</param>
        /// <param name="btypeids">会员分类id串，以逗号隔开</param>
        /// <param name="LoginId">单据操作者</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            // endDate1 is the first format argument and staDate the second, so the template's
            // placeholders expect end before start; swapping them changes the queried range.
            string TTCodeSQL = string.Format(DataAccessHelpers.ResourceStrings.GetString(612657), EscapeSqlText(endDate1), EscapeSqlText(staDate));
            DataTable dtTTCodeRes = BaseDB.ExecuteCommandDatableTxt(BaseConfiguration.GetProjectAndDbConfiguration(DBName), CommandType.Text, TTCodeSQL);
            string sql = string.Empty, TicketDateStart = string.Empty, TicketDateEnd = string.Empty,
                frompid = string.Empty, BillNumberid = string.Empty, info = string.Empty;
            // With no rows nothing is written and false is returned; with rows, true is returned
            // whatever the individual inserts report.
            if (dtTTCodeRes.Rows.Count > 0)
            {
                for (int i = 0; i < dtTTCodeRes.Rows.Count; i++)
                {
                    //获取单号
                    billCode = this.GetNewBillCode(DBName);//重复获取单号
                    BillNumberid = this.GetNewBillNumberId();

                    //准备参数
                    DateTime dfrom = Convert.ToDateTime(dtTTCodeRes.Rows[i]["fromdate"].ToString());
                    TicketDateStart = dfrom.ToString("yyyy-MM-dd");
                    DateTime tfrom = Convert.ToDateTime(dtTTCodeRes.Rows[i]["todate"].ToString());
                    TicketDateEnd = tfrom.ToString("yyyy-MM-dd");
                    frompid = "00000";
                    string infoFormat = DataAccessHelpers.ResourceStrings.GetString(234993);
                    string chargeCode = dtTTCodeRes.Rows[i]["batchtrafficticketchargecode"].ToString();
                    DateTime dcharge = Convert.ToDateTime(dtTTCodeRes.Rows[i][DataAccessHelpers.ResourceStrings.GetString(234998)].ToString());
                    // The bill description joins the row's charge code with its charge date in
                    // yyMMdd form through a resource-stored format.
                    info = string.Format(infoFormat, chargeCode, dcharge.ToString("yyMMdd"));

                    // The fourteen values fill placeholders {0} to {13} of the main insert
                    // template, so their order must match it.
                    object[] mainArgs = new object[14];
                    mainArgs[0] = BillNumberid;
                    // The new bill code is split on a resource-defined character, and only the
                    // element at a resource-defined index is stored.
                    mainArgs[1] = billCode.Split(new char[] { (char)DataAccessHelpers.IntConstants.GetIndex(50924) })[DataAccessHelpers.IntConstants.GetIndex(50928)];
                    mainArgs[2] = EscapeSqlText(info);
                    mainArgs[3] = EscapeSqlText(LoginId);
                    // Today's short date depends on the current culture; one resource-stored
                    // substring in it is replaced by another before insertion.
                    mainArgs[4] = DateTime.Now.ToShortDateString().Replace(DataAccessHelpers.ResourceStrings.GetString(313), DataAccessHelpers.ResourceStrings.GetString(88886));
                    mainArgs[5] = TicketDateStart;
                    mainArgs[6] = TicketDateEnd;
                    mainArgs[7] = 0;
                    mainArgs[8] = frompid;
                    mainArgs[9] = DataAccessHelpers.ResourceStrings.GetString(236436);
                    mainArgs[10] = DataAccessHelpers.ResourceStrings.GetString(236453);
                    mainArgs[11] = 0;
                    mainArgs[12] = DataAccessHelpers.ResourceStrings.GetString(236470);
                    mainArgs[13] = DateTime.Now;
                    sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(235034), mainArgs);

                    // The formatted insert is joined with further resource text, the bill id and
                    // the current time into one batch, run by a single call.
                    string[] sqlParts = new string[6];
                    sqlParts[0] = sql;
                    sqlParts[1] = DataAccessHelpers.ResourceStrings.GetString(236487);
                    sqlParts[2] = BillNumberid;
                    sqlParts[3] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    sqlParts[4] = DateTime.Now.ToString();
                    sqlParts[5] = DataAccessHelpers.ResourceStrings.GetString(29924);
                    sql = string.Concat(sqlParts);
                    int affected = BaseDB.ExecuteCommandTabletTxt(BaseConfiguration.GetProjectAndDbConfiguration(DBName), sql);

                    string ptypeid = dtTTCodeRes.Rows[i][DataAccessHelpers.ResourceStrings.GetString(236629)].ToString();
                    string price = dtTTCodeRes.Rows[i][DataAccessHelpers.ResourceStrings.GetString(236644)].ToString();
                    string btypeid = dtTTCodeRes.Rows[i][DataAccessHelpers.ResourceStrings.GetString(236669)].ToString();
                    string ktypeid = dtTTCodeRes.Rows[i][DataAccessHelpers.ResourceStrings.GetString(236684)].ToString();
                    string etypeid = dtTTCodeRes.Rows[i][DataAccessHelpers.ResourceStrings.GetString(96891)].ToString();
                    // If the batch affects no rows, this row's details are skipped but the loop
                    // goes on to the next row.
                    if (affected > 0)
                    {
                        int no1 = InsertPromotionPtype(BillNumberid, ptypeid, price, DBName);
                        int no2 = InsertPromotionBtype(BillNumberid, btypeid, DBName);
                        int no3 = InsertPromotionKtype(BillNumberid, ktypeid, DBName);
                        int no4 = InsertPromotionEtype(BillNumberid, etypeid, DBName);
                    }
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 获取新单号
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        private string GetNewBillCode(string DBName)
        {
            // Returns an empty string when the procedure returns no rows, because the prefix is
            // only added when a row exists.
            string NewBillCode = string.Empty;
            DataTable dt = this.ExecuteCommandDatableProc("HF_SYS_BillRule_MaxBillCode1", DBName);
            string MaxBillCode1;
            // The code is read from the second column of the first row, and a resource-defined
            // number of leading characters is stripped before parsing.
            if (dt.Rows.Count > 0 && dt.Rows[0][1].ToString() != "")
                MaxBillCode1 = dt.Rows[0][1].ToString().Substring(DataAccessHelpers.IntConstants.GetIndex(51048));
            else
                MaxBillCode1 = DateTime.Now.ToString("yyyy-MM-dd");

            string f1 = string.Empty;
            if (dt.Rows.Count > 0 && dt.Rows[0][1].ToString() != "")
            {
                // The stripped code is read as six date characters plus a numeric counter; for
                // example, if the first six match today's yyMMdd and the rest is 7, the counter
                // becomes 8 and is padded by a resource-stored format. A non-numeric remainder
                // makes Convert.ToInt32 throw.
                string MaxBillCode1_ = MaxBillCode1.Substring(0, 6);
                int MaxBillCode1_Max3 = Convert.ToInt32(MaxBillCode1.Substring(6));
                if (MaxBillCode1_ == DateTime.Now.ToString("yyMMdd"))
                {
                    MaxBillCode1_Max3 += 1;//后3位循环,加1
                    f1 = MaxBillCode1_ + MaxBillCode1_Max3.ToString(DataAccessHelpers.ResourceStrings.GetString(236699));
                }
                else
                    f1 = DateTime.Now.ToString("yyMMdd") + "001";
            }
            else
                f1 = DateTime.Now.ToString("yyMMdd") + "001";

            if (dt.Rows.Count > 0)
                NewBillCode = DataAccessHelpers.ResourceStrings.GetString(236733) + f1;
            return NewBillCode;
        }

        public int InsertPromotionPtype(string billNumberID, string ptypeid, string price, string DBName)
        {
            // Looks up two columns for the product id; when the lookup returns no row, both values
            // stay empty and the detail row is still inserted.
            string inserSql1 = string.Format(DataAccessHelpers.ResourceStrings.GetString(236742), EscapeSqlText(ptypeid), DataAccessHelpers.ResourceStrings.GetString(75));
            DataTable dt = BaseDB.ExecuteCommandDatableTxt(BaseConfiguration.GetProjectAndDbConfiguration(DBName), CommandType.Text, inserSql1);
            string BusinessOpportunity = string.Empty;
            string PromotionActivities = string.Empty;
            if (dt.Rows.Count > 0)
            {
                BusinessOpportunity = dt.Rows[0][DataAccessHelpers.ResourceStrings.GetString(236874)].ToString();
                PromotionActivities = dt.Rows[0][DataAccessHelpers.ResourceStrings.GetString(236889)].ToString();
            }

            // The fifth value is always an empty string and the seventh always 0; the method
            // returns the number of rows the insert affected.
            string inserSql2 = new Func<string, object[], string>(string.Format)(DataAccessHelpers.ResourceStrings.GetString(236906),
                new object[] { EscapeSqlText(billNumberID), EscapeSqlText(price), EscapeSqlText(BusinessOpportunity), EscapeSqlText(PromotionActivities), "", EscapeSqlText(ptypeid), 0, DateTime.Now.ToString() });
            return BaseDB.ExecuteCommandTabletTxt(BaseConfiguration.GetProjectAndDbConfiguration(DBName), inserSql2);
        }

        public int InsertPromotionBtype(string billNumberID, string btypeid, string DBName)
        {
            string sql = string.Empty;
            // An empty btypeid or the literal "无" selects a template that gets no customer id,
            // only the bill id, a single-quote character ((char)39) and the current time; any
            // other value is inserted through the second template.
            if (Utils.IsNullOrEmpty(btypeid) || Utils.IsEquals(btypeid, "无"))
            {
                sql = new Func<string, object[], string>(string.Format)(DataAccessHelpers.ResourceStrings.GetString(614005),
                    new object[] { EscapeSqlText(billNumberID), (char)39, DateTime.Now.ToString() });
                return BaseDB.ExecuteCommandTabletTxt(BaseConfiguration.GetProjectAndDbConfiguration(DBName), sql);
            }
            else
            {
                sql = new Func<string, object[], string>(string.Format)(DataAccessHelpers.ResourceStrings.GetString(237730),
                    new object[] { EscapeSqlText(billNumberID), EscapeSqlText(btypeid), (char)DataAccessHelpers.IntConstants.GetIndex(51148), DateTime.Now.ToString() });
                return BaseDB.ExecuteCommandTabletTxt(BaseConfiguration.GetProjectAndDbConfiguration(DBName), sql);
            }
        }
    }
}
