/*
 * Runs phone-facing report queries against the account-set database that DbName selects through
 * DbHelperSQL.getDataBase. ifztExists builds SQL text on PH_StockupMast, choosing the PHBomNo or
 * PHTaskID column by bill type, and turns the first cell of the result into a boolean.
 * GetMonthSaleInfo and GetTodaySaleInfo each get a date window from GetMonthStr and run a stored
 * procedure with Cmode and that window. They differ only in the date string they pass and the
 * procedure they run. SQL fragments, procedure names and numeric values come from StringTable and
 * IntConstants lookups.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DBUtility;
using Support;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机服务接口实现
    /// </summary>
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// 判断是否存在指定的单据信息
        /// </summary>
        /// <param name="DbName">账套</param>
        /// <param name="billtypeid">单据类型</param>
        /// <param name="vchcode">单据编码</param>
        /// <returns></returns>
        public override bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder selSql = new StringBuilder();
            // A null code becomes an empty string. Doubling each single quote keeps the code from
            // ending a quoted SQL literal early.
            string safeVchcode = (vchcode ?? "").Replace("'", "''");
            // billtypeid is compared as text with the two codes rendered as strings, so a value
            // such as "02338" goes to the PHTaskID branch.
            if (billtypeid == 2338.ToString() || billtypeid == 2341.ToString())          //备货单//采购申请单
            {
                selSql.Append(" and PH_StockupMast.PHBomNo");
                // The StringTable format receives the escaped code as {0} and a second table
                // string as {1}.
                selSql.Append(string.Format(StringTable.GetString(2723501), safeVchcode, StringTable.GetString(21808)));
            }
            else
            {
                selSql.Append(" and PH_StockupMast.PHTaskID");
                selSql.Append(string.Format(StringTable.GetString(2723501), safeVchcode, StringTable.GetString(1225788)));
            }
            // This is the default result, which is returned unless the count check below replaces
            // it.
            bool sendstate = IntConstants.GetIndex(255604) != 0;
            // The query returns a DataSet, and an IntConstants lookup picks which table to read.
            DataTable dt = DbHelperSQL.getDataBase(DbName).Query(selSql.ToString()).Tables[IntConstants.GetIndex(255608)];
            if (dt.Rows.Count > IntConstants.GetIndex(255612))
            {
                // The chosen cell is parsed with int.Parse, which throws if the value is not
                // integer text.
                if (int.Parse(dt.Rows[IntConstants.GetIndex(255616)][IntConstants.GetIndex(255620)].ToString()) > IntConstants.GetIndex(255624))
                {
                    sendstate = IntConstants.GetIndex(255628) != 0;
                }
            }
            return sendstate;
        }
        /// <summary>
        /// 获取销售日报的基本信息
        /// </summary>
        /// <param name="DbName">当前账套的名称</param>
        /// <param name="StypeId">单据类型Id</param>
        /// <param name="Cmode">数据模式 1为下属 2为本人</param>
        /// <param name="Operatorid">当前操作人在om_operatormast中的Id值</param>
        /// <returns>返回销售日报信息</returns>
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder Where = new StringBuilder();
            DataTable dt = new DataTable();

            Dictionary<string, object> MyDic = new Dictionary<string, object>();
            string monthbgn = "";
            DateTime monthend = DateTime.Now;
            // monthend is passed by ref, so GetMonthStr may change the end date. Its return value
            // is the start date.
            monthbgn = GetMonthStr(ref monthend, "2016-01-01");
            MyDic.Add("Cmode", Cmode);
            // CloseDate1 receives monthbgn and CloseDate2 receives monthend.
            MyDic.Add("CloseDate1", monthbgn);
            MyDic.Add("CloseDate2", monthend);
            // The procedure's name comes from StringTable. ProcedureExecutor.Execute turns the
            // result of RunProcedure into the DataTable that is returned.
            dt = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1416794), dt, MyDic));
            return dt;
        }
        /// <summary>
        /// 获取销售日报的基本信息
        /// </summary>
        /// <param name="DbName">当前账套的名称</param>
        /// <param name="StypeId">单据类型Id</param>
        /// <param name="Cmode">数据模式 1为下属 2为本人</param>
        /// <param name="Operatorid">当前操作人在om_operatormast中的Id值</param>
        /// <returns>返回销售日报信息</returns>
        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder Where = new StringBuilder();
            DataTable dt = new DataTable();

            Dictionary<string, object> MyDic = new Dictionary<string, object>();
            string monthbgn = "";
            DateTime monthend = DateTime.Now;
            // This matches the monthly method except for this date string and the procedure run
            // below.
            monthbgn = GetMonthStr(ref monthend, "2015-07-01");
            MyDic.Add("Cmode", Cmode);
            MyDic.Add("CloseDate1", monthbgn);
            MyDic.Add("CloseDate2", monthend);
            dt = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1554083), dt, MyDic));
            return dt;
        }
    }
}
