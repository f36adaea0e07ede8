/*
 * Builds a stock report by running one stored procedure on the database named by DbName and
 * returning its DataTable. A filter value is picked first by matching SortID against looked-up
 * keys. Two text queries on the same connection then give a lower and an upper date. Either date
 * falls back to one computed from the current time if it comes back empty. Those dates, the
 * filter, the user and the type IDs become the procedure's parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using DBUtility;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 模式9.0 平台
    /// </summary>
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        #region 查询存货库存信息 GetXNStockReport
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            string ComFilter = "";//是否过滤公司虚拟产品
            // The branches are tried in order and the first match wins. A SortID that matches none
            // of the four looked-up values, including null, takes the final branch.
            if (string.Equals(Convert.ToString(SortID), SqlTools.RetSqlKey("12982")))
            {
                ComFilter = SqlTools.RetSqlKey("1256633");
            }
            else if (string.Equals(Convert.ToString(SortID), SqlTools.RetSqlKey("14008")))
            {
                ComFilter = SqlTools.RetSqlKey("1256718");
            }
            else if (string.Equals(Convert.ToString(SortID), SqlTools.RetSqlKey("14197")))
            {
                ComFilter = SqlTools.RetSqlKey("1256803");
            }
            else if (string.Equals(Convert.ToString(SortID), SqlTools.RetSqlKey("889")))
            {
                ComFilter = SqlTools.RetSqlKey("1256894");
            }
            else
            {
                ComFilter = SqlTools.RetSqlKey("1428530");
            }

            //优化本期、本年汇总，原视图太不优化，只能独立操作
            string strSQLVer = SqlTools.RetSqlKey("1428567");
            // Only the first cell of the first row is read. Zero rows leave minDate as "".
            DataTable DTab1 = DbHelperSQL.Query(SqlTools.RetDBConnectionStr(DbName, strSQLVer).ToString(), CommandType.Text, DBQueryKey.QueryKey_115496).Tables[0];
            string minDate = "";
            try
            {
                // Any conversion error is swallowed, so minDate stays "" and the fallback below
                // applies.
                if (DTab1.Rows.Count > 0)
                {
                    minDate = Convert.ToString(DTab1.Rows[0][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch
            {
            }

            string maxDate = "";
            strSQLVer = SqlTools.RetSqlKey("1428795");
            // Uses the same query key as the lower-date query but different SQL text, fetched
            // separately.
            DataTable dtMax = DbHelperSQL.Query(SqlTools.RetDBConnectionStr(DbName, strSQLVer).ToString(), CommandType.Text, DBQueryKey.QueryKey_115496).Tables[0];
            try
            {
                if (dtMax.Rows.Count > 0)
                {
                    maxDate = Convert.ToString(dtMax.Rows[0][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch
            {
            }

            // A DBNull cell converts to "", so a null result lands here the same way as zero rows
            // or a swallowed error.
            if (string.Equals(minDate,""))
            {
                // Each fallback starts from a fresh DateTime.Now, because the call takes it by ref
                // and may change it.
                DateTime dtime = DateTime.Now;
                minDate = DbTime.RetDateStrByBusinessYear(ref dtime,SqlTools.RetSqlKey("94773"));
            }
            if (string.Equals(maxDate, ""))
            {
                DateTime dtime = DateTime.Now;
                maxDate = DbTime.RetDateStrByBusinessYear(ref dtime, SqlTools.RetSqlKey("94773"));
            }
            // Two parameters are bound to empty strings rather than omitted. The procedure's
            // parameter list is expected to include them.
            Dictionary<string, Object> SqlParadic = SqlParam.GetDicSqlParaEmpty();
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1429019"), UserId);
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1235337"), PTypeID_);
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1429040"), KTypeID_);
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1226007"), "");
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1226308"), STypeID_);
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1429059"), "");
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1226338"), SqlTools.RetSqlKey("14197"));
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1429086"), SqlTools.RetSqlKey("1429103"));
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1429178"), minDate);
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1429197"), maxDate);
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1429212"), SqlTools.RetSqlKey("39499"));
            SqlParam.AddSqlParam(SqlParadic, SqlTools.RetSqlKey("1429239"), ComFilter);
            DataTable DTab = new DataTable();
            // A new empty DataTable is handed to RunProc, and its result is returned directly
            // without further checks.
            return DbHelperSQL.RunProc(DbName, SqlTools.RetSqlKey("1429250"), DTab, SqlParadic);
        }
        #endregion
    }
}
