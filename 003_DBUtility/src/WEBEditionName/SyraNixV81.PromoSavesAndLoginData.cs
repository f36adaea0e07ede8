/*
 * Saves and clears promotion settings and looks up and rebinds virtual user records. Every method
 * builds T-SQL text and runs it through Helper.SqlHelper against the connection string chosen by
 * DBName. EditSavePeriod is the main save path: it calls the Create helpers, deletes the bill's
 * RS_Period row, runs the stock, btype and employee checks, then inserts a new RS_Period row whose
 * P_Ptype comes from SavePromoPtype. Remark filters are formatted from DBNull.Value, which renders
 * as empty text, so they compare the remark column with ''. ClearPromo empties five condition and
 * rule tables, and CreatePromoPtype_List rebuilds promo_Ptype_list only when that table holds
 * rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using System.Text;
using Model;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 保存分单交款单号
        /// </summary>
        /// <param name="check"></param>
        /// <param name="pmStartDate"></param>
        /// <param name="pmEndDate"></param>
        /// <param name="rsRemark"></param>
        /// <param name="billNid"></param>
        /// <param name="billnumberId"></param>
        /// <param name="LoginId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            // The five Create calls run before any RS_Period work, but their results do not feed
            // into the return value; only the final insert decides it.
            bool data1 = CreateCustomerConsumer_type_List(DBName);
            bool data2 = CreateCustomer_ConsumerCard_TradeList(DBName);
            bool data3 = CreateRS_concede_type_List(DBName);
            bool data4 = CreateRS_ConCredit_RangeList(DBName);
            bool data5 = CreateRS_concede_channel_List(DBName);

            // Removing the existing period row for this bill first means a re-save ends with one
            // RS_Period row for the bill instead of adding another.
            string sql = string.Format("delete RS_Period where BillNumberID='{0}' ", SqlProvider.CheckString(billnumberId));
            int rols = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql);
            // These three calls only run selects and report whether matching rows exist. Their
            // results are kept in locals and are not written to RS_Period.
            bool stock = SavePromoStock(billnumberId, DBName);
            bool btype = SavePromoBtype(billnumberId, DBName);
            bool employee = SavePromoEmploee(billnumberId, DBName);

            // P_Count stores how many comma-separated pieces check holds. For example, "a,b,c"
            // gives 3, and an empty check still gives 1 because Split returns one empty element.
            string[] checks = check.Split(',');
            // SavePromoPtype is evaluated while the arguments are built, so its P_ptype update
            // runs before this insert executes. The count it returns is written unquoted into
            // P_Ptype.
            string periodSql = string.Format("insert into RS_Period(P_Name,P_Check,P_Count,P_StartDate,P_EndDate,P_StartName,P_EndName,P_Remark,P_Ptype,BillNumberID,P_DBName) values('{0}','{1}',{2},'{3}','{4}','{5}','{6}','{7}',{8},'{9}','{10}') ",
                SqlProvider.CheckString(txtbfullname),
                SqlProvider.CheckString(check),
                checks.Length,
                SqlProvider.CheckString(pmStartDate),
                SqlProvider.CheckString(pmEndDate),
                SqlProvider.CheckString(strdatename),
                SqlProvider.CheckString(enddatename),
                SqlProvider.CheckString(rsRemark),
                SavePromoPtype(billnumberId, DBName).ToString(),
                SqlProvider.CheckString(billnumberId),
                SqlProvider.CheckString(DBName));
            // The save counts as successful when the insert reports a positive row count,
            // regardless of the earlier delete and checks.
            return Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), periodSql) > 0;
        }

        /// <summary>
        /// 保存促销-会员类型信息
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            // With DBNull.Value as the second argument, the filter becomes ptype_remark=''. The
            // count it yields is not used by the return value.
            string sql = string.Format("select * from P_ptype Where BillNumberID='{0}' and ptype_remark='{1}' ", SqlProvider.CheckString(billNumberId), System.DBNull.Value);
            int rols = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql);
            // This clears ptype_remark for every P_ptype row of the bill, whatever its current
            // value. The method returns the converted result of this update.
            string data = string.Format("update P_ptype set ptype_remark='' where BillNumberID='{0}';", SqlProvider.CheckString(billNumberId));
            return Convert.ToInt32(Helper.SqlHelper.ExecuteNonQuery(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), data));
        }

        /// <summary>
        /// 保存促销-优惠券信息
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <returns></returns>
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            // This only queries and writes nothing. It returns true when at least one P_Stock row
            // for the bill has an empty Stock_remark.
            string sql = string.Format("select * from P_Stock Where BillNumberID='{0}' and Stock_remark='{1}' ", SqlProvider.CheckString(billNumberId), System.DBNull.Value);
            int rols = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql);

            return rols > 0;
        }

        /// <summary>
        /// 保存到促销-支付方式
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            // The same check as SavePromoStock, applied to P_Btype and btype_remark.
            string sql = string.Format("select * from  P_Btype Where BillNumberID='{0}' and btype_remark='{1}' ", SqlProvider.CheckString(billNumberID), System.DBNull.Value);
            int rols = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql);

            return rols > 0;
        }

        /// <summary>
        /// 员工配置促销
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            // The same check as SavePromoStock, applied to P_Employee and Emp_remark.
            string sql = string.Format("select * from  P_Employee Where BillNumberID='{0}' and Emp_remark='{1}' ", SqlProvider.CheckString(billNumberID), System.DBNull.Value);
            int rols = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql);

            return rols > 0;
        }


        /// <summary>
        /// 词条保存规则
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            string sql = string.Format("select * from P_Rule_List Where rule_remark='{0}' and BillNumberID='{1}' ", System.DBNull.Value, SqlProvider.CheckString(billNumberID));
            int rols = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql);
            // The update runs only when the select matched rows. Its own count is ignored.
            if (rols > 0)
            {
                string data = string.Format("update P_Rule_List set rule_remark='' where rule_remark='{0}' and BillNumberID='{1}';", System.DBNull.Value, SqlProvider.CheckString(billNumberID));
                int rol = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), data);

            }

            // The result reflects the select, not the update: true when any matching row was
            // found.
            return rols != 0;
        }

        /// <summary>
        /// 清除促销设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ClearPromo(string DBName)
        {
            // Each filter is built with String.Concat around DBNull.Value, giving a quoted empty
            // value, e.g. where Condition_remark=''.
            string sqlCondition = String.Concat("where Condition_remark='", System.DBNull.Value, "'");
            string sql = string.Format("delete P_Condition  {0} ", sqlCondition);
            // The five deletes run in a fixed sequence, and each reassigns rols. Only the last
            // count survives.
            int rols = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql);
            sqlCondition = String.Concat("where Condition_list_remark='", System.DBNull.Value, "'");
            sql = string.Format("delete P_Condition_List  {0} ", sqlCondition);
            rols = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql);
            sqlCondition = String.Concat("where rule_remark='", System.DBNull.Value, "'");
            sql = string.Format("delete P_Rule {0} ", sqlCondition);
            rols = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql);
            sqlCondition = String.Concat("where rule_list_remark='", System.DBNull.Value, "'");
            sql = string.Format("delete P_Rule_List {0} ", sqlCondition);
            rols = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql);
            sqlCondition = String.Concat("where rule_List_con_remark='", System.DBNull.Value, "'");
            sql = string.Format("delete P_Rule_List_Condition  {0} ", sqlCondition);
            rols = Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql);

            // True only when the final delete on P_Rule_List_Condition removed rows. Rows removed
            // from the other four tables do not affect the result.
            return rols != 0;
        }

        /// <summary>
        /// Builds a filter on VirtualUser from whichever of name, type, tel and imie are non-empty.
        /// The query returns at most one row, as the first table of the resulting DataSet.
        /// </summary>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            string Wheresql = "";
            string tableName = "";

            if (!string.IsNullOrEmpty(name))
            {
                // Every filter piece ends with " and ", so the trailing 1=1 always completes the
                // condition. For example, name "amy" and tel "123" give where U_Name='amy' and
                // U_Tel='123' and 1=1.
                Wheresql += string.Format("{0}='{1}'{2}", "U_Name", SqlProvider.CheckString(name), " and ");
            }


            if (!string.IsNullOrEmpty(type))
            {
                Wheresql += string.Format("{0}='{1}'{2}", "U_TYpe", SqlProvider.CheckString(type), " and ");
            }

            if (!string.IsNullOrEmpty(tel))
            {
                Wheresql += string.Format("{0}='{1}'{2}", "U_Tel", SqlProvider.CheckString(tel), " and ");
            }

            if (!string.IsNullOrEmpty(imie))
            {
                Wheresql += string.Format("{0}='{1}'{2}", "U_IMIE", SqlProvider.CheckString(imie), " and ");
            }
            tableName = "VirtualUser";
            // With no filters the condition is just where 1=1, so top(1) returns an arbitrary
            // single row from VirtualUser.
            string sql = string.Format("select top(1) * from {0} where {1}1=1", tableName, Wheresql);
            return Helper.SqlHelper.ExecuteDataSet(Helper.SqlHelper.ConnectionStringLocalTransaction(DbName), sql).Tables[0];
        }

        /// <summary>
        /// 更新用户信息的 uid和upid  防止串账
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="upid"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // Only rows with u_flag 0 and the given guid receive the new U_UPID.
            string sql2 = string.Format("update VirtualUser set U_UPID='{0}' where guid='{1}' and u_flag={2};", SqlProvider.CheckString(upid), SqlProvider.CheckString(Guid), 0);
            // Any non-negative count counts as success, so an update that matches no row still
            // returns true.
            if (Convert.ToInt32(Helper.SqlHelper.ExecuteNonQuery(Helper.SqlHelper.ConnectionStringLocalTransaction(DbName), sql2)) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // Both statements run as one batch. The first sets U_UPID to the imie itself on rows
            // whose U_IMIE equals it. In the second, {1} is filled with "", so Item_PID and
            // Trader_UID become empty and UpdateAction becomes 1 on register rows whose Trader_UID
            // equals imie.
            string sql = string.Format("update VirtualUser set U_UPID='{0}' where U_IMIE='{0}';", SqlProvider.CheckString(imie), "");
            sql += string.Format("update InternetOrder_Register set Item_PID ='{1}',Trader_UID='{1}',UpdateAction=1 where Trader_UID='{0}';", SqlProvider.CheckString(imie), "");
            // Success means a non-negative count from the batch, so a batch that changes nothing
            // still returns true.
            if (Convert.ToInt32(Helper.SqlHelper.ExecuteNonQuery(Helper.SqlHelper.ConnectionStringLocalTransaction(DbName), sql)) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 导入支付方式的数据
        /// </summary>
        /// <param name="LoginId"></param>
        /// <param name="staDate"></param>
        /// <param name="endDate1"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return true;
        }

        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder sqlstr = new StringBuilder();
            string sql = string.Format(" select top(1) * from promo_Ptype_list ");
            // When promo_Ptype_list has no rows, the method returns true without changing the
            // schema. The rebuild below runs only when the table holds data.
            if (Convert.ToInt32(Helper.SqlHelper.ExecuteDataRowCount(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sql)).Equals(0))
            {
                return true;
            }
            sqlstr = new StringBuilder();
            // The rename has to run first so that CREATE TABLE can reuse the name. Existing rows
            // stay in promo_Ptype_list_old and are not copied into the new table.
            sqlstr.Append(string.Format(" EXEC sp_rename 'promo_Ptype_list','promo_Ptype_list_old' "));
            sqlstr.Append(string.Format(" CREATE TABLE [promo_Ptype_List] ( "));
            sqlstr.Append(string.Format(" [BillNumberID] uniqueidentifier NOT NULL, "));
            sqlstr.Append(string.Format(" [ptype_list_guid] uniqueidentifier NOT NULL, "));
            sqlstr.Append(string.Format(" [ptype_list_PID] uniqueidentifier NULL, "));
            sqlstr.Append(string.Format(" [ptype_list_uid] nvarchar(200) NULL,"));
            sqlstr.Append(string.Format(" [ptype_list_trans] smallint NULL, "));
            sqlstr.Append(string.Format(" [ptype_list_kind] nchar(1) NULL DEFAULT '0',"));
            // Code and name columns are fixed-width nchar with Chinese_PRC_CI_AS collation, so
            // values longer than 6 or 20 characters cannot be stored.
            sqlstr.Append(string.Format(" [ptype_list_id] nchar(6) NOT NULL COLLATE Chinese_PRC_CI_AS,"));
            sqlstr.Append(string.Format(" [ptype_list_ref] nchar(6) NULL COLLATE Chinese_PRC_CI_AS, "));
            sqlstr.Append(string.Format(" [ptype_list_name] nchar(20) NOT NULL COLLATE Chinese_PRC_CI_AS,"));
            sqlstr.Append(string.Format(" [ptype_list_rebate] decimal(18,2) NULL,"));
            sqlstr.Append(string.Format(" [ptype_list_quota] decimal(18,2) NULL,"));
            sqlstr.Append(string.Format(" [ptype_list_clear] decimal(18, 0) NULL,"));
            sqlstr.Append(string.Format(" [promo_list_calctype] int NULL,"));
            sqlstr.Append(string.Format(" [ptype_list_status] nchar(1) NULL DEFAULT '0',"));
            sqlstr.Append(string.Format(" [ptype_list_date] datetime NULL,"));
            sqlstr.Append(string.Format(" [ptype_list_remark] nvarchar(max) NULL"));
            sqlstr.Append(string.Format(" ) ON [PRIMARY]"));
            sqlstr.Append(string.Format(" TEXTIMAGE_ON [PRIMARY]"));
            sqlstr.Append(string.Format(" ALTER TABLE [promo_Ptype_List] SET (LOCK_ESCALATION = TABLE)"));
            // The index on BillNumberID matches how the promotion tables in this class are
            // filtered, by bill.
            sqlstr.Append(string.Format(" CREATE INDEX [IX_promo_Ptype_List_BillNumberID] ON [promo_Ptype_List]"));
            sqlstr.Append(string.Format(" ([BillNumberID] ASC)"));
            sqlstr.Append(string.Format(" WITH (PAD_INDEX = OFF, FILLFACTOR = 100, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, STATISTICS_NORECOMPUTE = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)"));
            sqlstr.Append(string.Format(" ON [PRIMARY]"));
            // The whole rename, create, alter and index batch runs in one call. The result is true
            // only when the helper reports a positive count.
            return Convert.ToInt32(Helper.SqlHelper.ExecuteNonQuery(Helper.SqlHelper.ConnectionStringLocalTransaction(DBName), sqlstr.ToString())) > 0;

        }
    }
}
