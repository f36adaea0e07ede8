/*
 * Runs the PDA bill operations of ERPA8Solrarel as SQL Server queries and stored procedures
 * against the database named by DbName, using the connection string from DbHelperSQL. GetSaleInfo
 * calls its overload twice, once for header rows and once for entry rows, and merges them into one
 * table with a source-type column that tells the caller which is which. The audit methods first
 * translate some incoming bill-type constants into the codes the procedures take. They then send
 * operator, bill and type values as named SqlParameters.
 */
using Model;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {

        /// <summary>
        /// PDA单据详情接口
        /// (DbName数据库名|StypeId单据类型ID|Cmode模式【必须传输2， 金蝶使用1】|Operatorid【操作人ID】)
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="StypeId">单据类型ID</param>
        /// <param name="Cmode"></param>
        /// <param name="Operatorid">操作人ID</param>
        /// <returns></returns>
        public override DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            DataTable resultTable = new DataTable();
            DataTable dt = new DataTable();
            // The header query (C_SALEINFO_BILL) runs first. Each row it returns is stamped with
            // C_SOURCETYPE_BILL in a column appended after BillTableFormat, so that column comes
            // last.
            dt = BillTableFormat(GetSaleInfo(DbName, StypeId, Cmode, Operatorid, C_SALEINFO_BILL));
            dt.Columns.Add(C_MAIN_FILDNAME_SOURCETYPEID, typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                dr[C_MAIN_FILDNAME_SOURCETYPEID] = C_SOURCETYPE_BILL;
            }
            resultTable = BillTableFormat(dt);
            // ResultInject runs before any data row is added, so whatever it adds to the table
            // comes ahead of the header row and the entry rows.
            ResultInject(resultTable);
            if (dt.Rows.Count > 0)
            {
                // Only the first header row is kept, even if the query returned several. Rows.Add
                // with an ItemArray assigns values by position, so dt's columns must be in the
                // same order as resultTable's.
                resultTable.Rows.Add(dt.Rows[0].ItemArray);
            }

            // The entry query is a second call with C_SALEINFO_ENTRY. Appending the source-type
            // column last again puts it at the same position as in the header rows, provided both
            // formatted tables have the same columns before it.
            DataTable entryTable = BillTableFormat(GetSaleInfo(DbName, StypeId, Cmode, Operatorid, C_SALEINFO_ENTRY));
            entryTable.Columns.Add(C_MAIN_FILDNAME_SOURCETYPEID, typeof(string));
            foreach (DataRow dr in entryTable.Rows)
            {
                dr[C_MAIN_FILDNAME_SOURCETYPEID] = C_SOURCETYPE_ENTRY;
            }
            // An empty entry result leaves only the header row. An empty header result leaves the
            // entry rows directly after whatever ResultInject added.
            foreach (DataRow entryRow in entryTable.Rows)
            {
                // Entry rows keep the order in which the query returned them. A row with more
                // values than resultTable has columns makes Rows.Add throw ArgumentException.
                resultTable.Rows.Add(entryRow.ItemArray);
            }
            return resultTable;
        }

        /// <summary>
        /// PDA拆分单接口
        /// (DbName数据库名|STypeID_单据类型ID|OperatorID【操作人ID】|BillNumberId【单据编号】|BillIndexType【有固定值，客户：c,  供应商：s,  商品：t】)
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="STYPEID_">单据类型ID</param>
        /// <param name="OperatorId">操作人ID</param>
        /// <param name="BillNumberId">单据编号</param>
        /// <param name="BillIndexType">有固定值，客户：c,  供应商：s,  商品：t</param>
        /// <returns></returns>
        public override DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            DataTable RetCode = new DataTable();
            IDataParameter[] paras = new IDataParameter[4];
            paras[0] = new SqlParameter("@Operator_id", OperatorId);
            paras[1] = new SqlParameter("@LinesBillNumberId", BillNumberId);
            paras[2] = new SqlParameter("@BillIndexType", BillIndexType);
            // Runs the _GetPDASplit stored procedure on DbName's database with the operator, bill
            // number and index type as named parameters. RetCode goes in empty, and the
            // procedure's result comes back as the returned table.
            return SqlHelper.RunProcedure(DbHelperSQL.GetConnectionString(DbName), "_GetPDASplit", paras, RetCode);
        }

        /// <summary>
        /// 获取服务器时间
        /// (DbName数据库名)
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override string GetTimes(string DbName)
        {
            // Reads the database server's clock rather than the local machine's, passing the
            // class's TimeOut along to GetSingle.
            string a = SqlHelper.GetSingle(DbHelperSQL.GetConnectionString(DbName), "SELECT getdate()", TimeOut);
            // An empty result is replaced by a fixed non-empty string, so callers never receive an
            // empty string from this method.
            if (a.Length == 0)
            {
                return "123";
            }
            return a;

        }

        /// <summary>
        /// 单据详情之审核反审核接口
        /// (DbName数据库名|STypeID_【单据类型类型】|OperatorID【操作人ID】|BillNumberId【单据编号】|BillIndexType)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="OperatorId"></param>
        /// <param name="BillNumberId"></param>
        /// <param name="BillIndexType"></param>
        /// <returns></returns>
        public override DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            DataTable RetCode = new DataTable();
            IDataParameter[] paras = new IDataParameter[4];
            paras[0] = new SqlParameter("@Operator_id", OperatorId);
            paras[1] = new SqlParameter("@LinesBillNumberId", BillNumberId);
            paras[2] = new SqlParameter("@BillIndexType", BillIndexType);
            // Takes the same three named parameters as GetSplit, but the result comes from the
            // _GetCh procedure.
            return SqlHelper.RunProcedure(DbHelperSQL.GetConnectionString(DbName), "_GetCh", paras, RetCode);
        }
        /// <summary>
        /// 单据详情之审核反审核接口
        /// (DbName数据库名|STypeID_【单据类型类型】|OperatorID【操作人ID】|StartDate【明细单据开始日期，从生成表中获得】| EndDat【明细单据结束日期，从生成表中获得】|BillCode【单据编号，填零】| BillTypeID【单据类型ID，从生成表中获得】| Comment【帮助字段，填零】| IfAudit【如果是审核传1，如果是反审核传0】 )
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="OperatorId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="Comment"></param>
        /// <param name="IfAudit"></param>
        /// <returns></returns>
        public override System.Data.DataTable IsApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string IfAudit)
        {
            // In C#, null concatenated with a string yields the string. This test is therefore
            // true when EditionName is null, empty or whitespace and BillTypeID is null or
            // whitespace, and only then does a null BillTypeID become an empty string. Example:
            // BillTypeID null and EditionName "" give "" after Trim, so BillTypeID is set to "".
            if ((BillTypeID + EditionName).Trim() == "")
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";
                }
            }
            DataTable RetCode = new DataTable();

            // These checks are separate ifs, not else-ifs, and each tests the current value, so a
            // value rewritten by one check is tested again by every later check. Example: a value
            // equal to JhebCangku_Ck_1 becomes ERPA8Top90ZjkcSh_OTH_IN. A value matching none of
            // the checks passes through unchanged.
            if (BillTypeID == JhebCangku_Ck_1)
            {
                BillTypeID = ERPA8Top90ZjkcSh_OTH_IN;
            }

            if (BillTypeID == JhebCangku_Ck_2)
            {
                BillTypeID = ERPA8Top90ZjkcSh_OTH_OUT;
            }
            if (BillTypeID == DBCangku_Ck_1)
            {
                BillTypeID = DBCangku_Ck_1;
            }
            if (BillTypeID == DBCangku_Ck_2)
            {
                BillTypeID = DBCangku_Ck_2;
            }
            if (BillTypeID == BfCangku_Ck_zjk)
            {
                BillTypeID = ERPA8Top90ZjkcSh_;
            }
            if (BillTypeID == BfCangku_Ck_cwz)
            {
                BillTypeID = ERPA8Top90ZjkcSh_cwz;
            }
            if (BillTypeID == RkdVenReturnOrder_)
            {
                BillTypeID = ERPA8Top90ZjkcSh_VenReturn;
            }
            // Eight named parameters carry the dates, bill code, mapped bill type, comment, audit
            // flag and STypeID_ to the _GetCheck procedure.
            IDataParameter[] paras = new IDataParameter[9];
            paras[0] = new SqlParameter("@Operator_id", OperatorId);
            paras[1] = new SqlParameter("@StartDate", StartDate);
            paras[2] = new SqlParameter("@EndDate", EndDate);
            paras[3] = new SqlParameter("@BillCode", BillCode);
            paras[4] = new SqlParameter("@BillTypeID", BillTypeID);
            paras[5] = new SqlParameter("@Comment", Comment);
            paras[6] = new SqlParameter("@IfAudit", IfAudit);
            paras[7] = new SqlParameter("@STypeID_", STypeID_);
            return SqlHelper.RunProcedure(DbHelperSQL.GetConnectionString(DbName), "_GetCheck", paras, RetCode);
        }

        /// <summary>
        /// 单据列表之审核反审核接口
        /// (DbName数据库名|STypeID_【单据类型类型】|OperatorID【操作人ID】|BillNumberId【单据编号】)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="OperatorId"></param>
        /// <param name="BillNumberId"></param>
        /// <param name="BillType"></param>
        /// <returns></returns>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            // Applies the same sequential translation as IsApproved. Here the mapped value is sent
            // as @BillIndexType, not as @BillTypeID.
            if (BillType == JhebCangku_Ck_1)
            {
                BillType = ERPA8Top90ZjkcSh_OTH_IN;
            }

            if (BillType == JhebCangku_Ck_2)
            {
                BillType = ERPA8Top90ZjkcSh_OTH_OUT;
            }
            if (BillType == DBCangku_Ck_1)
            {
                BillType = DBCangku_Ck_1;
            }
            if (BillType == DBCangku_Ck_2)
            {
                BillType = DBCangku_Ck_2;
            }
            if (BillType == BfCangku_Ck_zjk)
            {
                BillType = ERPA8Top90ZjkcSh_;
            }
            if (BillType == BfCangku_Ck_cwz)
            {
                BillType = ERPA8Top90ZjkcSh_cwz;
            }
            if (BillType == RkdVenReturnOrder_)
            {
                BillType = ERPA8Top90ZjkcSh_VenReturn;
            }
            if (BillType == ERPA8Top90ZjkcSh_SaldlvOrder)
            {
                BillType = ERPA8Top90ZjkcSh_SaldlvOrder;
            }
            IDataParameter[] paras = new IDataParameter[4];
            paras[0] = new SqlParameter("@Operator_id", OperatorId);
            paras[1] = new SqlParameter("@LinesBillNumberId", BillNumberId);
            paras[2] = new SqlParameter("@BillIndexType", BillType);
            // The method returns exactly the boolean that GetOperator gives after running
            // _CHECKForSimpleParam2 with the operator, bill number and mapped type.
            if (SqlHelper.GetOperator(DbHelperSQL.GetConnectionString(DbName), "_CHECKForSimpleParam2", paras))
            {
                return true;
            }
            return false;
        }
    }
}
