/*
 * Copies promotion gift bills from PM_WaysOfGiving into PM_WaysOfGiving_CG within the database
 * named by DBName. ImportWaysOfGivingData selects source bills created in a date window that are
 * not yet imported and writes a header row for each. InsertGift then adds one row per related
 * gift. Only when both inserts affect rows are the source bill and its relation rows deleted.
 * GetPromoCycle turns a digit string into weekday text for the header, and every statement runs
 * through SqlHelper with string values passed through SqlText.
 */
using System;
using System.Linq;

using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 导入赠送数据(老版销售助手使用)，将原来对应的积分数据和优惠券数据清理掉重新插入
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 导入赠送数据(积分，优惠券)
        /// </summary>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            // The "not in" filter skips bills already present in PM_WaysOfGiving_CG, and "top 1000
            // ... order by Id" caps one call, so a larger window needs repeated calls to finish.
            string sql = string.Format(" select top 1000 * from PM_WaysOfGiving where chrCode not in (select BillNumberId from PM_WaysOfGiving_CG) {0} order by Id asc ", "and dtmCreatTime>=CONVERT(DATETIME,'" + SqlText(staDate) + "') and dtmCreatTime<+CONVERT(DATETIME,'" + SqlText(endDate1) + "')");
            DataTable dt = SqlHelper.ExecuteDataTable(SqlHelper.GetSqlConnectString(DBName), sql);
            string BillNumberID = string.Empty;
            // Returns true whenever at least one bill was selected, even if no insert succeeded;
            // false only when the window yields no rows.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    BillNumberID = dt.Rows[i]["chrCode"].ToString();
                    // Header row mapping: ChuanGuoQu takes the weekday text from cycle,
                    // MaxMinPoints takes Difference with a blank value treated as 0, ValidStatus
                    // receives LoginId, and HaveCashTicket becomes "false" when FmReserve1 is
                    // DBNull; Src, Integral and PromotionModelGID are fixed values.
                    sql = string.Format("insert into PM_WaysOfGiving_CG(Id,BillNumberId,FavoralbeObj,FmReserve3,ChuanGuoQu,MinMaxMoney,MaxMinPoints,MemberForbidden,FmReserve8,FmReserve9,ValidStatus,Src,HaveCashTicket,Integral,SetDescription,DtmCreatTime,PromotionModelGID)values('{0}','{1}','{2}','{3}','{4}','{5}',{6},'{7}','{8}','{9}','{10}',{11},'{12}','{13}','{14}','{15}',{16})", Guid.NewGuid(), SqlText(BillNumberID), SqlText(dt.Rows[i]["FavoralbeObj"].ToString()), SqlText(dt.Rows[i]["FmReserve3"].ToString()), SqlText(GetPromoCycle(dt.Rows[i]["cycle"].ToString())), SqlText(dt.Rows[i]["MinMaxMoney"].ToString()), Convert.ToInt32(dt.Rows[i]["Difference"].ToString() == "" ? "0" : dt.Rows[i]["Difference"].ToString()), SqlText(dt.Rows[i]["MemberForbidden"].ToString()), SqlText(dt.Rows[i]["FmReserve8"].ToString()), SqlText(dt.Rows[i]["FmReserve9"].ToString()), SqlText(LoginId), 1, SqlText(dt.Rows[i]["FmReserve1"] == DBNull.Value ? "false" : dt.Rows[i]["FmReserve1"].ToString()), 935, SqlText(dt.Rows[i]["SetDescription"].ToString()), DateTime.Now, 0);
                    if (SqlHelper.ExecuteNonQuery(SqlHelper.GetSqlConnectString(DBName), sql) > 0)
                    {
                        // When InsertGift affects no rows, the source rows stay but the header row
                        // is already written, so the "not in" filter excludes this bill on later
                        // runs.
                        if (InsertGift(BillNumberID, DBName) > 0)
                        {
                            // Clears the source bill and its three relation tables for this bill
                            // number; the affected counts are not checked.
                            int Id = SqlHelper.ExecuteNonQuery(SqlHelper.GetSqlConnectString(DBName), "delete from PM_WaysOfGiving where chrCode='" + SqlText(BillNumberID) + "'");
                            int a = SqlHelper.ExecuteNonQuery(SqlHelper.GetSqlConnectString(DBName), "delete from PM_WaysOfGiving_GiftRelation where BillNumberId='" + SqlText(BillNumberID) + "'");
                            int b = SqlHelper.ExecuteNonQuery(SqlHelper.GetSqlConnectString(DBName), "delete from PM_WaysOfGiving_StateShipRelation where BillNumberId='" + SqlText(BillNumberID) + "'");
                            int c = SqlHelper.ExecuteNonQuery(SqlHelper.GetSqlConnectString(DBName), "delete from PM_WaysOfGiving_CG_State where BillNumberId='" + SqlText(BillNumberID) + "'");
                        }
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取促销周期
        /// </summary>
        private string GetPromoCycle(string cycle)
        {
            // Each digit 0 to 6 is tested independently, so output is always Sunday-first whatever
            // the input order, repeated digits count once and other characters are ignored; for
            // example "531" gives "星期一|星期三|星期五".
            string Week = string.Empty;
            if (cycle.Contains('0'))
            { 
                Week="星期天" + "|";
            }
            if (cycle.Contains('1'))
            {
                Week += "星期一" + "|";
            }
            if (cycle.Contains('2'))
            {
                Week += "星期二" + "|";
            }
            if (cycle.Contains('3'))
            {
                Week += "星期三" + "|";
            }
            if (cycle.Contains('4'))
            {
                Week += "星期四" + "|";
            }
            if (cycle.Contains('5'))
            {
                Week += "星期五" + "|";
            }
            if (cycle.Contains('6'))
            {
                Week += "星期六" + "|";
            }
            // Drops the trailing "|" left by the last added day; when no digit matched, the empty
            // string is returned unchanged.
            if (!Week.IsNullEmpty())
            {
                Week = Week.Substring(0, Week.Length - 1);
            }
            return Week;
        }

        /// <summary>
        /// Builds one concatenated batch of insert statements, one per gift relation row of the
        /// bill, and returns the affected-row count from executing it in a single call.
        /// </summary>
        private int InsertGift(string BillNumberID,string DBName)
        {
            string sql = string.Format("select * from {0} where {1}='{2}'", "PM_WaysOfGiving_GiftRelation", "BillNumberId", SqlText(BillNumberID));
            DataTable dtGift = SqlHelper.ExecuteDataTable(SqlHelper.GetSqlConnectString(DBName), sql);
            string giftId = string.Empty;
            string giftName = string.Empty;
            string giftCode = string.Empty;
            if (dtGift.Rows.Count > 0)
            {
                sql = string.Empty;
                for (int j = 0; j < dtGift.Rows.Count; j++)
                {
                    // The relation row's fmReserve1 is used as the gift number for looking up name
                    // and code in CM_SLTopSaleGiftGoods.
                    giftId = dtGift.Rows[j]["fmReserve1"].ToString();
                    string sql1 = string.Format("select * from {0} where {1}='{2}'", "CM_SLTopSaleGiftGoods", "Number", SqlText(giftId));
                    DataTable dt1 = SqlHelper.ExecuteDataTable(SqlHelper.GetSqlConnectString(DBName), sql1);
                    if (dt1.Rows.Count > 0)
                    {
                        giftName = dt1.Rows[0]["GiftName"].ToString();
                        giftCode = dt1.Rows[0]["GiftCode"].ToString();
                    }
                    string sql2 = string.Format("select * from {0} where {1}='{2}'", "CM_SLGoods", "ID", SqlText(giftId));
                    DataTable gift = SqlHelper.ExecuteDataTable(SqlHelper.GetSqlConnectString(DBName), sql2);
                    // The same gift id, code and name fill both the Gift and DiffGift columns,
                    // with GiftType 0, GiftMode 1 and GiftTicketDiff 0.
                    sql = sql + "insert into PM_WaysOfGiving_CG(Id,BillNumberId,GiftId,GiftCode,GiftName,GiftType,GiftMode,DiffGiftId,DiffGiftCode,DiffGiftName,GiftTicketDiff)values('"+Guid.NewGuid()+"','"+SqlText(BillNumberID)+"','"+SqlText(giftId)+"','"+SqlText(giftCode)+"','"+SqlText(giftName)+"',0,1,'"+SqlText(giftId)+"','"+SqlText(giftCode)+"','"+SqlText(giftName)+"',0)";
                }
            }
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetSqlConnectString(DBName), sql);
        }
    }
}
