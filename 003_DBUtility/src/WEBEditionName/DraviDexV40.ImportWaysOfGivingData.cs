/*
 * Imports points-gift records for a date window as member point entries, and builds gift-record
 * inserts for a bill. ImportWaysOfGivingData reads gift rows, masks each member name, writes a
 * points entry whose source text describes the gift, and, when a follow-up query returns rows,
 * runs four settlement calls keyed by that same source text. GetPromoCycle joins text fragments
 * for the digits 1 to 7 found in a cycle string. InsertGift looks up promotion and parameter rows
 * for each gift row of a bill and runs the joined inserts as one batch. All SQL comes from
 * templates filled by string replacement and is wrapped by select_sql for the named database.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Data.Common;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Web;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 取点网络版本
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 导入会员资料
        /// </summary>
        /// <param name="LoginId">登录帐户</param>
        /// <param name="staDate">开始日期</param>
        /// <param name="endDate1">结束日期</param>
        /// <param name="DBName">数据库名</param>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            string strsql = string.Empty;

            // Only the two date bounds pass through SqlText; @times3 takes the current center time
            // as produced by GetCenterTimes.
            strsql = GlobalSqlStatement.ImportWaysOfGivingData1().Replace("@times1", SqlText(staDate)).Replace("@times2", SqlText(endDate1)).Replace("@times3", ComFunc.GetCenterTimes(System.DateTime.Now)); ;

            // Takes the first result table, so the query must return at least one table.
            DataTable dt = DbHelperSQL.Query(select_sql(DBName, strsql)).Tables[0];

            string insert_sql = string.Empty;
            string Name = string.Empty;
            string MemberNo = string.Empty;
            string Source = string.Empty;
            string BillNumber = string.Empty;
            //判断有没有赠点记录
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    BillNumber = dt.Rows[i]["BillNumber"].ToString();

                    MemberNo = dt.Rows[i]["MemberNo"].ToString();

                    Name = dt.Rows[i]["Name"].ToString();
                    // Keeps the first three and last four characters, e.g. "ABCDEFGHIJ" (10):
                    // Substring(3, 3) is "DEF", giving "ABC***GHIJ"; names of three characters or
                    // fewer stay as they are.
                    if (Name.Length > 7)
                    {
                        Name = Name.Replace(Name.Substring(3, Name.Length - 7), "***");
                    }
                    else if (Name.Length <= 7 && Name.Length > 3)
                    {
                        // Keeps only the first three characters, e.g. "ABCDE" gives "ABC***".
                        Name = Name.Replace(Name.Substring(3, Name.Length - 3), "***");
                    }


                    DateTime times1 = ComFunc.GetCenterTimes(System.DateTime.Now);

                    // This text is also handed to the four settlement methods, so it ties the
                    // settlement to this entry.
                    Source = GlobalSqlStatement.InterfaceGivingPoints2() + "【" + GlobalSqlStatement.InterfaceGivingPoints3() + ' ' + dt.Rows[i]["GiveName"] + "  " + _CommonType_VipAccount + ":" + MemberNo + "  " + _CommonType_VipName + ":" + Name + "】";


                    // BillNumber, Proportion, Points and BeforeChange are placed into the template
                    // as they stand, while LoginId, Source and MemberNo go through SqlText; Points
                    // fills both @Income_Expenses and @name1.
                    string sql_str = GlobalSqlStatement.InterfaceGivingPoints1().Replace("@LoginId", SqlText(LoginId)).Replace("@Source", SqlText(Source)).Replace("@MemberNo", SqlText(MemberNo)).Replace("@times1", Convert.ToDateTime(times1).ToString("yyyy-MM-dd HH:mm:ss")).Replace("@BillNumber", BillNumber).Replace("@Proportion", dt.Rows[i]["Proportion"].ToString()).Replace("@Income_Expenses", dt.Rows[i]["Points"].ToString()).Replace("@name1", dt.Rows[i]["Points"].ToString()).Replace("@name2", dt.Rows[i]["BeforeChange"].ToString());
                    insert_sql = select_sql(DBName, sql_str);

                    // The insert runs through Query, and the row goes further only when that call
                    // returns rows.
                    if (DbHelperSQL.Query(insert_sql).Tables[0].Rows.Count > 0)
                    {
                        // A second check on the same bill, proportion and points decides whether
                        // settlement runs.
                        if (DbHelperSQL.Query(select_sql(DBName, GlobalSqlStatement.InterfaceGivingPoints4().Replace("@BillNumber", BillNumber).Replace("@Proportion", dt.Rows[i]["Proportion"].ToString()).Replace("@Income_Expenses", dt.Rows[i]["Points"].ToString()))).Tables[0].Rows.Count > 0)
                        {
                            // Each settlement call gets the same Source text and database name.
                            int Payoff = ImportingGivingPointsSettlementInterface1(Source, DBName);
                            int Preferential = ImportingGivingPointsSettlementInterface2(Source, DBName);
                            int Discount = ImportingGivingPointsSettlementInterface3(Source, DBName);
                            int GratisMoney = ImportingGivingPointsSettlementInterface4(Source, DBName);
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                // Returns true whenever gift rows were found, whatever the per-row results; false
                // only for an empty result.
                return true;
            }
            return false;
        }













        /// <summary>
        /// 得到促销时间状态
        /// </summary>
        /// <param name="cycle">周期</param>
        /// <returns></returns>
        private string GetPromoCycle(string cycle)
        {
            string str = string.Empty;
            // Each digit is checked on its own and fragments are appended in order 1 to 7, so "31"
            // and "13" give the same text.
            if (cycle.Contains('1')) str = GlobalSqlStatement.GetPromoCycle1();
            if (cycle.Contains('2')) str += GlobalSqlStatement.GetPromoCycle2();
            if (cycle.Contains('3')) str += GlobalSqlStatement.GetPromoCycle3();
            if (cycle.Contains('4')) str += GlobalSqlStatement.GetPromoCycle4();
            if (cycle.Contains('5')) str += GlobalSqlStatement.GetPromoCycle5();
            if (cycle.Contains('6')) str += GlobalSqlStatement.GetPromoCycle6();
            if (cycle.Contains('7')) str += GlobalSqlStatement.GetPromoCycle7();
            if (!string.IsNullOrEmpty(str))
            {
                // Drops the final character of the combined text; with no digits found the result
                // is empty. A null cycle throws on Contains.
                str = str.Substring(0, str.Length - 1);
            }
            return str;
        }


        /// <summary>
        /// 插入赠送积点记录表
        /// </summary>
        /// <param name="BillNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        private int InsertGift(string BillNumberID,string DBName)
        {
            string sql = GlobalSqlStatement.GiftRecord().Replace("@BillNumberID", BillNumberID);

            DataTable dt = DbHelperSQL.Query(select_sql(DBName, sql)).Tables[0];

            string sql_str = string.Empty;
            string promono = string.Empty;
            string cycle = string.Empty;
            string sqlStr = string.Empty;

            if (dt.Rows.Count > 0)
            {
                // From here sql collects the insert statements instead of the lookup query.
                sql = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sql_str = dt.Rows[i]["PromoNO"].ToString();
                    sqlStr = GlobalSqlStatement.GiftRecord1().Replace("@PromoNO", sql_str);

                    DataTable dtPromotion = DbHelperSQL.Query(select_sql(DBName, sqlStr)).Tables[0];
                    // With no promotion row, promono and cycle keep the values from the previous
                    // gift row.
                    if (dtPromotion.Rows.Count > 0 )
                    {
                        promono = dtPromotion.Rows[0]["PromoNO"].ToString();
                        cycle = dtPromotion.Rows[0]["Cycle"].ToString();
                    }

                    // Only the first parameter row is used for goods number and name.
                    string ParameterSql = "SELECT * FROM PromoParameter WHERE PromoNO = '" + sql_str + "'";
                    DataTable dtParameter = DbHelperSQL.Query(select_sql(DBName, ParameterSql)).Tables[0];

                    if (dtParameter.Rows.Count > 0)
                    {
                        // Uses local DateTime.Now here, not the center time used by the import.
                        sql += string.Format(GlobalSqlStatement.BasedGiftRecord(), BillNumberID, sql_str, dtParameter.Rows[0]["GoodsNo"].ToString(), dtParameter.Rows[0]["GoodsName"].ToString(), dt.Rows[i]["Quantity"].ToString(), promono, cycle, DateTime.Now, "");
                    }
                }
            }
            // When no gift rows were found, sql still holds the lookup query, and that text is
            // what gets executed.
            return DbHelperSQL.ExecuteSql(select_sql(DBName, sql));
        }
    }
}
