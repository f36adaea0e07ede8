/*
 * Reads report data for a phone interface in two ways: stored procedures with named parameters,
 * and SQL text built from fragments. GetPayableListfz runs two procedures through dc against the
 * chosen database. The first result goes back to the caller through the ref table, and the second
 * is returned after a row-count check. GetXuyifang joins lookup fragments with the escaped
 * employee and date values, then fills a table from that SQL. EscapeSql is the quoting helper for
 * those embedded values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Support;
namespace DBUtility.PhoneInterface
{
    internal partial class PhoneReportService2 : SaleReportPhoneInterface
    {
        /// <summary>
        ///应付指定代码of账款
        /// </summary>
        /// <param name="starttime">开始日期</param>
        /// <param name="endtime">There是of结束日期</param>
        /// <param name="BTypeID_">供应商Individually</param>
        /// <param name="dtTotal">输出totalofList</param>
        /// <returns></returns>
        public override DataTable GetPayableListfz(string DbName,string STypeID_,string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            //原始计算明细账
            Dictionary<string, object> dicPara = new Dictionary<string, object>();
            // Keys are procedure parameter names, some taken from StringTable lookups; starttime
            // goes to @BegPeriod while both date keys get fixed lookup values.
            dicPara.Add("@StartDate", StringTable.GetString(1174334));
            dicPara.Add("@EndDate", StringTable.GetString(2065726));
            dicPara.Add("@ETypeID", "");
            dicPara.Add("@BTypeID", BTypeID_);
            dicPara.Add("@TranType", "");
            dicPara.Add("@WarehouseID", "");
            dicPara.Add("@BegPeriod", starttime);
            dicPara.Add("@MTypeID", "");
            dicPara.Add(StringTable.GetString(2065156), "");
            dicPara.Add("@RPType", STypeID_);
            dicPara.Add(StringTable.GetString(2065169), StringTable.GetString(28256));
            dicPara.Add(StringTable.GetString(2065190), IntConstants.GetIndex(205364));
            dicPara.Add(StringTable.GetString(2065203), IntConstants.GetIndex(205368));
            dicPara.Add(StringTable.GetString(2065222), IntConstants.GetIndex(205372));
            dicPara.Add("@CamoClassName", IntConstants.GetIndex(205376));
            // The result is assigned back to the ref argument, so the caller's dtTotal holds this
            // procedure's output, not the returned list.
            dtTotal = dc.ExecuteProc(DbName, "spReportGeneralView_AccountBalance", dtTotal, dicPara);
            // Second parameter set for the list procedure: same supplier id and STypeID_ as above,
            // plus both starttime and endtime.
            Dictionary<string, object> dicPara2 = new Dictionary<string, object>();
            dicPara2.Add(StringTable.GetString(1552303), StringTable.GetString(2065276));
            dicPara2.Add(StringTable.GetString(2065281), StringTable.GetString(2065726));
            dicPara2.Add(StringTable.GetString(2065300), "");
            dicPara2.Add(StringTable.GetString(2065319), BTypeID_);
            dicPara2.Add(StringTable.GetString(2065338), "");
            dicPara2.Add(StringTable.GetString(1429040), "");
            dicPara2.Add(StringTable.GetString(2065357), "");
            dicPara2.Add(StringTable.GetString(2065374), starttime);
            dicPara2.Add(StringTable.GetString(2065397), endtime);
            dicPara2.Add(StringTable.GetString(2065416), StringTable.GetString(39499));
            dicPara2.Add(StringTable.GetString(2065425), "");
            dicPara2.Add(StringTable.GetString(2065438), "");
            dicPara2.Add(StringTable.GetString(2065453), "");
            dicPara2.Add(StringTable.GetString(2065466), "");
            dicPara2.Add(StringTable.GetString(2065493), "");
            dicPara2.Add(StringTable.GetString(2065506), "");
            dicPara2.Add(StringTable.GetString(2065523), STypeID_);
            dicPara2.Add(StringTable.GetString(2065169), StringTable.GetString(28256));
            dicPara2.Add(StringTable.GetString(2065540), StringTable.GetString(12982));
            dicPara2.Add(StringTable.GetString(2065563), StringTable.GetString(3519));
            dicPara2.Add(StringTable.GetString(2065576), StringTable.GetString(3519));
            dicPara2.Add(StringTable.GetString(2065601), StringTable.GetString(39499));
            dicPara2.Add(StringTable.GetString(2065622), "");
            dicPara2.Add(StringTable.GetString(2065643), "");
            dicPara2.Add("@CamoClassName", StringTable.GetString(2065672));
            DataTable dt1 = new DataTable();
            dt1 = dc.ExecuteProc2(DbName, "spGetGeneralView_liststat1", dt1, dicPara2);
            // Only results with more than 1000 rows are checked: if row index 999 has the lookup
            // marker in the given column, the whole result is dropped. Example: 1001 rows with the
            // marker yield an empty table, while exactly 1000 rows are returned unchanged.
            if (dt1.Rows.Count > 1000)
            {
                if (dt1.Rows[999][IntConstants.GetIndex(205388)].ToString() == StringTable.GetString(41090))
                {
                    dt1 = new DataTable();
                }
            }
            return dt1;
        }
        /// <summary>
        /// 品质检验本地版为每日of巡益放方式
        /// </summary>
        /// <param name="ename">员工代码</param>
        /// <param name="edate">单据日期</param>
        /// <param name="DbName">账套代码</param>
        /// <returns></returns>
        public override DataTable GetXuyifang(string ename, string edate,string DbName)
        {
            DataTable dt = new DataTable();
            string sql = "";
            string BadgeNumberID = "";
            string SupplierID = "";
            // With an empty ename both filter fragments stay empty, so slots 3 and 7 add nothing
            // to the SQL.
            if (!dc.Eq<string>(ename, ""))
            {
                // The one escaped employee value is wrapped by different fragments to give two
                // filters, one for each part of the query.
                BadgeNumberID = string.Concat(StringTable.GetString(1308763), EscapeSql(ename), StringTable.GetString(4546));
                SupplierID = string.Concat(StringTable.GetString(1308796), EscapeSql(ename), StringTable.GetString(3626));
            }
            // The nine pieces are joined in this fixed order, with edate placed twice and each
            // copy closed by the same fragment before its filter; reordering slots changes the SQL
            // text.
            string[] strsql = new string[9];
            strsql[0] = StringTable.GetString(1308835);
            strsql[1] = EscapeSql(edate);
            strsql[2] = StringTable.GetString(3626);
            strsql[3] = BadgeNumberID;
            strsql[4] = StringTable.GetString(1309467);
            strsql[5] = EscapeSql(edate);
            strsql[6] = StringTable.GetString(3626);
            strsql[7] = SupplierID;
            strsql[8] = StringTable.GetString(1309761);
            sql = string.Concat(strsql);
            return dc.FillData(DbName, sql, dt);

        }

        /// <summary>
        /// Doubles single quotes so a value embedded in a quoted SQL literal cannot end it early,
        /// e.g. O'Neil becomes O''Neil. Null returns null, which string.Concat then treats as an
        /// empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
