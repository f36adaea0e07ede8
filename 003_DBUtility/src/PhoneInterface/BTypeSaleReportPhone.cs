/*
 * Runs a stored procedure for the stock report and returns its result table. GetStockDetailReport
 * fills a name-to-value dictionary, mostly with fixed values read from StringTable and
 * IntConstants, adds the product, warehouse and date arguments, then hands the dictionary to the
 * database selected by DbName.
 */
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Data.SQLite;
using System.Text;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 版本更新：1.45-2016-11-16 更新进销存统计
    /// </summary>
    partial class BTypeSaleReportPhone : ReportPhoneInterface
    {
        public BTypeSaleReportPhone() { }
        /// <summary>
        /// 1.45-2016-11-16 更新进销存统计
        /// 获取进销存统计
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="SortID">排序ID</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="PTypeID_">商品类别</param>
        /// <param name="BTypeID_">供货单位</param>
        /// <param name="ETypeID_">职员ID</param>
        /// <param name="KTypeID_">仓库类别</param>
        /// <param name="STypeID_">库存类别</param>
        /// <param name="UserId">操作员ID</param>
        /// <returns></returns>        
        public override System.Data.DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            // Starts empty; it is passed into RunProcedure and then replaced by the table that
            // ProcedureExecutor.Execute returns.
            DataTable dt = new DataTable();
            //基本条件
            Dictionary<string, object> Params = new Dictionary<string, object>();
            Params.Add(StringTable.GetString(1552303), IntConstants.GetIndex(164176));
            Params.Add(StringTable.GetString(1552314), PTypeID_);
            // If KTypeID_ has length zero after ToNoDBNullString, the same StringTable value used
            // for the seven entries below is sent instead; otherwise the converted text is sent.
            Params.Add(StringTable.GetString(1552333), KTypeID_.ToNoDBNullString().Length == 0 ? StringTable.GetString(1552352) : KTypeID_.ToNoDBNullString());
            // Both dates go through as the caller's strings, with no parsing or range check here.
            Params.Add(StringTable.GetString(1552355), BeginDate);
            Params.Add(StringTable.GetString(1552378), EndDate);
            Params.Add(StringTable.GetString(1552397), IntConstants.GetIndex(164180));
            Params.Add(StringTable.GetString(1429019), StringTable.GetString(38804));
            Params.Add(StringTable.GetString(1552428), IntConstants.GetIndex(164184));
            Params.Add(StringTable.GetString(1552445), IntConstants.GetIndex(164188));
            Params.Add(StringTable.GetString(1552462), IntConstants.GetIndex(164192));
            Params.Add(StringTable.GetString(1552481), IntConstants.GetIndex(164196));
            // These seven entries all receive that same StringTable value, whatever arguments the
            // method gets.
            Params.Add(StringTable.GetString(1687846), StringTable.GetString(1552352));
            Params.Add(StringTable.GetString(1687863), StringTable.GetString(1552352));
            Params.Add(StringTable.GetString(1687880), StringTable.GetString(1552352));
            Params.Add(StringTable.GetString(1687895), StringTable.GetString(1552352));
            Params.Add(StringTable.GetString(1687906), StringTable.GetString(1552352));
            Params.Add(StringTable.GetString(1687919), StringTable.GetString(1552352));
            Params.Add(StringTable.GetString(1687934), StringTable.GetString(1552352));
          
            // The procedure name also comes from StringTable.
            dt = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1552500), dt, Params));
            return dt;
        }
    }
}
