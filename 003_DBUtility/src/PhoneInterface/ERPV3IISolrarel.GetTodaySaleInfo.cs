/*
 * Builds a "today's sales" table for a phone interface by running one report stored procedure
 * twice, with different LogDept values, and merging the results. GetTodaySaleInfo calls
 * TodayExecProcedure once for sales rows and once for RW rows. It tags each set through an added
 * "會員" column, trims repeated rows past the first 80, and appends only the first RW row to the
 * sales table. TodayExecProcedure supplies the fixed report parameters and today's date.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
       

        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode,string Operatorid)
        {           
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            Dictionary<string, object> dicPm = new Dictionary<string, object>();

            DataTable dtVip;

            DateTime time = DateTime.Now;
            string LastFromDate = SelectDate(ref time, "yyyy-MM-dd");//今日日期

            // The procedure name is passed as StrWhere, which TodayExecProcedure sends as the
            // LogDept parameter; the same name is then read back as a column of the result.
            dt = TodayExecProcedure(DbName, StypeId, Cmode, Operatorid, "SP_GetTodaySaleInfo").Copy();

            DataColumn col = dt.Columns.Add("會員", System.Type.GetType("System.String"));

            foreach (DataRow dr in dt.Rows)
            {              
                // Sales rows are tagged "1" and RW rows "0", so the caller can tell the two
                // sources apart after they are merged into one table.
                dr["會員"] = "1";
            }

            if (dt.Rows.Count > 80)
            {
                // Only rows from index 80 on are checked. With 85 rows, indexes 80 to 84 are
                // deleted when their "SP_GetTodaySaleInfo" value equals that of row 0; the first
                // 80 rows are always kept.
                for (int i = 80; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["SP_GetTodaySaleInfo"].ToString() == dt.Rows[0]["SP_GetTodaySaleInfo"].ToString())
                    {
                        dt.Rows[i].Delete();
                    }
                }
                // Commits the pending deletions so that marked rows do not stay in the returned
                // table.
                dt.AcceptChanges();
            }

            dtVip = TodayExecProcedure(DbName, StypeId, Cmode, Operatorid, "SP_GetTodayRWInfo").Copy();
            DataColumn colRW = dtVip.Columns.Add("會員", System.Type.GetType("System.String"));
            foreach (DataRow dr in dtVip.Rows)
            {
                dr["會員"] = "0";
            }

            if (dtVip.Rows.Count > 80)
            {
                for (int i = 80; i < dtVip.Rows.Count; i++)
                {
                    if (dtVip.Rows[i]["SP_GetTodayRWInfo"].ToString() == dtVip.Rows[0]["SP_GetTodayRWInfo"].ToString())
                    {
                        dtVip.Rows[i].Delete();
                    }
                }
            }

            // Only the first RW row is appended. ImportRow copies values by column name, which is
            // why "會員" was added to both tables.
            if (dtVip.Rows.Count > 0)
            {
                dt.ImportRow(dtVip.Rows[0]);
            }

            return dt;
        }

        public DataTable TodayExecProcedure(string DbName, string StypeId, string Cmode, string Operatorid, string StrWhere)
        {
            DataTable dt = new DataTable();
            Dictionary<string, object> dicPm = new Dictionary<string, object>();
            string LastFromDate = "";

            DateTime time = DateTime.Now;
            LastFromDate = SelectDate(ref time, "yyyy-MM-dd");//今日日期

            dicPm.Add("Cmode", Cmode);
            // Both "StTypeID" and "StypeID" are added. The default Dictionary comparer is
            // case-sensitive, so these are two distinct keys and no duplicate-key exception
            // occurs.
            dicPm.Add("StTypeID", "0");
            // The same date is used as both start and end, which limits the report to a single
            // day.
            dicPm.Add("DateF", LastFromDate);
            dicPm.Add("DateT", LastFromDate);
            dicPm.Add("ACTID", "");
            dicPm.Add("ProjID", "");
            dicPm.Add("CGID", "");
            dicPm.Add("ClientID", "");
            dicPm.Add("WHID", "");
            dicPm.Add("EmpID", "");
            dicPm.Add("RefNumber", "");
            dicPm.Add("Paywithdate", "");
            dicPm.Add("TypeID", "");
            dicPm.Add("BillTypeID", "");
            dicPm.Add("BillID", "1");
            dicPm.Add("SDetial", "-1");
            dicPm.Add("OperatorID", Operatorid);
            dicPm.Add("BillState", "0");
            dicPm.Add("CompanyId", "0");
            dicPm.Add("DeptId", "0");
            dicPm.Add("OID", "0");
            dicPm.Add("JID", "0");
            dicPm.Add("ITEMn", "0");
            dicPm.Add("BatN", "ALL");
            dicPm.Add("ANAL1", "0");
            dicPm.Add("ANAL2", "");
            dicPm.Add("ANAL3", "");
            dicPm.Add("ANAL4", "1");
            dicPm.Add("StypeID", StypeId);
            dicPm.Add("ANAL5", "");
            dicPm.Add("ANAL1N", "");
            dicPm.Add("ANAL2N", "0");
            dicPm.Add("ANAL3N", "0");
            dicPm.Add("LogDept", StrWhere);

            // Copy returns a table detached from the one returned by GetTable.
            dt = GetDalService(DbName).GetTable("spSalesBillRptByLogDetailIT", dt, dicPm).Copy();

            return dt;
        }

    }
}
