/*
 * Runs the VIP card, stock-count and audit queries for LanriRix through SQLHelper. The consumption
 * and recharge lookups build a fragment of quoted key:value pairs, append it to a procedure name,
 * and run that text with SQLHelper.Query. The stock reports pass a parameter dictionary to
 * SQLHelper.ExecuteDataTable, and the audit checks send six VarChar parameters to
 * p_PControl_PrInventory_ApiHH2. GetXNStockAreaReport first calls getUserPower, which receives
 * instance fields of the partial class by ref. IsApproved and VipCardRecharge always throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        #region 消费查询
        /// <summary>
        /// Returns the first table of the result. The card code and the date range are each added
        /// only when non-empty, and the range only when both dates are given. For example, code A1
        /// with dates d1 and d2 appends "VipCardCode":"A1","StratDate":"d1","EndDate":"d2" to
        /// p_GetVipCardConsumerList.
        /// </summary>
        public override DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            DataTable data = new DataTable();
            string procedureName = "";
            string p9 = "";

            if (!string.IsNullOrEmpty(VipCardCode))
            {
                p9 += "\"" + "VipCardCode" + "\"" + @":" + "\"" + EscapeDoubleQuotes(VipCardCode) + "\"";
            }
            if (!string.IsNullOrEmpty(StratDate))
            {
                if (!string.IsNullOrEmpty(EndDate))
                {
                    // Only the first nine slots are set, and string.Concat treats the remaining
                    // null entries as empty strings, so they add nothing.
                    string[] list = new string[16];
                    list[0] = p9;
                    list[1] = "," + "\"" + "StratDate" + "\"" + @":";
                    list[2] = "\"";
                    list[3] = EscapeDoubleQuotes(StratDate);
                    list[4] = "\"";
                    list[5] = "," + "\"" + "EndDate" + "\"" + @":";
                    list[6] = "\"";
                    list[7] = EscapeDoubleQuotes(EndDate);
                    list[8] = "\"";
                    p9 = string.Concat(list);
                }
            }

            // The fragment is appended directly to the procedure name, and the whole string goes
            // to SQLHelper.Query as its command text.
            procedureName = @"p_GetVipCardConsumerList" + p9;
            data = SQLHelper.Query(DbName, procedureName).Tables[0];
            return data;
        }
        #endregion

        #region 充值查询 
        /// <summary>
        /// Builds the fragment the same way as GetVipCardConsumption but runs it against
        /// p_GetvipcardRecord. A date range with only one end given is dropped entirely.
        /// </summary>
        public override DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
        {
            DataTable data = new DataTable();
            string procedureName = "";
            string p9 = "";

            if (!string.IsNullOrEmpty(VipCardCode))
            {
                p9 += "\"" + "VipCardCode" + "\"" + @":" + "\"" + EscapeDoubleQuotes(VipCardCode) + "\"";
            }
            if (!string.IsNullOrEmpty(StratDate))
            {
                if (!string.IsNullOrEmpty(EndDate))
                {

                    // As in the consumption query, slots 9 to 15 stay null and contribute nothing
                    // to the concatenation.
                    string[] list = new string[16];
                    list[0] = p9;
                    list[1] = "," + "\"" + "StratDate" + "\"" + @":";
                    list[2] = "\"";
                    list[3] = EscapeDoubleQuotes(StratDate);
                    list[4] = "\"";
                    list[5] = "," + "\"" + "EndDate" + "\"" + @":";
                    list[6] = "\"";
                    list[7] = EscapeDoubleQuotes(EndDate);
                    list[8] = "\"";
                    p9 = string.Concat(list);
                }
            }

            procedureName = "p_GetvipcardRecord" + p9;
            data = SQLHelper.Query(DbName, procedureName).Tables[0];
            return data;
        }
        #endregion

        #region 仓区盘点实体
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // PNum and KNum, along with the BNum, ANum, SNum and ENum fields, are passed by ref,
            // so getUserPower can overwrite all of them before the query is built.
            getUserPower(DbName, LoginID, ref PNum, ref this.BNum, ref KNum, ref this.ANum, ref this.SNum, ref this.ENum);
            // The {0} placeholder after WHERE 1=1 receives extra conditions. TOP 500 combined with
            // the descending dTime order keeps the 500 most recent count lines.
            string sql = @"
                         SELECT TOP 500                     
                             ptype.strPLU AS 条码,
                             ptype.strName AS 商品名称,
                             ptype.dPrice AS 售价,
                             tPControl_Inventory_orderStockArea.intamount AS 盘点数量,
                             tPControl_Inventory_orderStockArea.dTime AS 盘点时间,
                             tPControl_Inventory_orderStockArea.strOperator AS 盘点人,
                             tPControl_Inventory_orderStockArea_b.strName AS 盘点范围,
                             tPControl_Inventory_orderStockArea.stockNumber AS 批号
                         FROM tPControl_Inventory_orderStockArea 
                         JOIN tPControl_Inventory_orderStockArea_b ON tPControl_Inventory_orderStockArea_b.numberid=tPControl_Inventory_orderStockArea.rangenumberid
                         JOIN ptype ON ptype.intId=tPControl_Inventory_orderStockArea.strProductID
                         WHERE 1=1  {0}  ORDER BY tPControl_Inventory_orderStockArea.dTime desc;";

            DataTable dt = new DataTable();
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("@PTypeID_", PTypeID_);
            dict.Add("@KTypeID_", KTypeID_);
            dict.Add("@SortID", "");
            dict.Add("@wh", "");
            dict.Add("@BTypeID", "39499");
            dict.Add("@LoginID", LoginID);
            // Formatting with an empty string leaves only WHERE 1=1, so the area report is limited
            // only by TOP 500 and the joins.
            return SQLHelper.ExecuteDataTable(DbName, string.Format(sql, ""), dt, dict);
        }
        #endregion

        #region 仓区盘点
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, //不知道j，目前没有用
            int j, string UserId, string PNum, string KNum)
        {
            // Chooses a row filter on the counted amount from the trimmed SortID. For example, "
            // 14197 " trims to 14197 and yields >=0, 12982 yields >0, and any unlisted id yields
            // no filter. A null SortID makes Trim throw NullReferenceException.
            string wh = "";
            if (SortID.Trim() == "12982")
            {
                wh = @" and tPControl_Inventory_orderStockArea.intAmount >0";
            }
            else if (SortID.Trim() == "14008")
            {
                wh = @" and tPControl_Inventory_orderStockArea.intAmount > 0";
            }
            else if (SortID.Trim() == "14197")
            {
                wh = @" and tPControl_Inventory_orderStockArea.intAmount >=0";
            }
            else if (SortID.Trim() == "889")
            {
                wh = @" and tPControl_Inventory_orderStockArea.intAmount >= 0";
            }
            else
            {
                wh = @"";
            }
            // The filter text reaches p_XN_StocksVInventory as the @wh parameter value, not as
            // part of the command text. @PNum is always sent empty.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("@PNum", "");
            dict.Add("@KTypeID", KTypeID_);
            dict.Add("@PTypeID_", PTypeID_);
            dict.Add("@SID", STypeID_);
            dict.Add("@LoginID", UserId);
            dict.Add("@wh", wh);
            DataTable data = new DataTable();
            return SQLHelper.ExecuteDataTable(DbName, "p_XN_StocksVInventory", data, dict);
        }
        #endregion
        # region 订单审核
        public override DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            DataTable statusTable = new DataTable();
            // Six VarChar parameters for p_PControl_PrInventory_ApiHH2. @type and @STypeID are
            // fixed values, and only the bill code, operator and bill index type come from the
            // caller.
            SqlParameter[] parameter = new SqlParameter[6];
            parameter[0] = new SqlParameter("@pIsPaper", SqlDbType.VarChar);
            parameter[0].Value = "";
            parameter[1] = new SqlParameter("@BillCode", SqlDbType.VarChar);
            parameter[1].Value = BillNumberId;
            parameter[2] = new SqlParameter("@Operate", SqlDbType.VarChar);
            parameter[2].Value = OperatorId;
            parameter[3] = new SqlParameter("@type", SqlDbType.VarChar);
            parameter[3].Value = "12982";
            parameter[4] = new SqlParameter("@STypeID", SqlDbType.VarChar);
            parameter[4].Value = "14197";
            parameter[5] = new SqlParameter("@BillIndexType", SqlDbType.VarChar);
            parameter[5].Value = BillIndexType;
            // This overload fills statusTable from the procedure's result.
            statusTable = SQLHelper.p_RunProcedure(DbName, @"p_PControl_PrInventory_ApiHH2", parameter, statusTable);
            // If the result has at least four rows and the first column of the fourth row reads
            // 39499, an empty table is returned in its place, so the caller sees zero rows.
            if (statusTable.Rows.Count > 3)
            {
                if ("39499".Equals(statusTable.Rows[3][0].ToString()))
                {
                    statusTable = new DataTable();
                }
            }
            return statusTable;
        }
        # endregion

        #region 盘点审核
        public override DataTable IsApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string IfAudit)
        {
            // Always throws NotSupportedException.
            throw new NotSupportedException();
        }
        #endregion

        #region 是否为审核
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            // Both of these bill types return true without calling the database.
            if (BillType == "14008" || BillType == "889")//14008 查询仓区盘点审核 889查询盘点汇总审核 
            {
                return true;
            }
            else
            {
                // Uses the same parameters as IsAndits, except that @STypeID is fixed to 39499 and
                // the caller's bill type is sent as @BillIndexType.
                SqlParameter[] array1 = new SqlParameter[6];
                array1[0] = new SqlParameter("@pIsPaper", SqlDbType.VarChar);
                array1[0].Value = "";
                array1[1] = new SqlParameter("@BillCode", SqlDbType.VarChar);
                array1[1].Value = BillNumberId;
                array1[2] = new SqlParameter("@Operate", SqlDbType.VarChar);
                array1[2].Value = OperatorId;
                array1[3] = new SqlParameter("@type", SqlDbType.VarChar);
                array1[3].Value = "12982";
                array1[4] = new SqlParameter("@STypeID", SqlDbType.VarChar);
                array1[4].Value = "39499";
                array1[5] = new SqlParameter("@BillIndexType", SqlDbType.VarChar);
                array1[5].Value = BillType;

                // The boolean result of this p_RunProcedure overload is returned unchanged.
                if (SQLHelper.p_RunProcedure(DbName, @"p_PControl_PrInventory_ApiHH2", array1))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region VipCardRecharge 本系统外不支持会员卡操作
        public override string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
        {
            // Always throws NotSupportedException.
            throw new NotSupportedException();
        }
        #endregion

        // The card code and dates sit between double quotes in the text, so it is the double quote that is doubled.
        private static string EscapeDoubleQuotes(string value)
        {
            // A null value stays null. Otherwise each double quote is doubled, so ab"c becomes
            // ab""c.
            return value == null ? null : value.Replace("\"", "\"\"");
        }
    }
}
