/*
 * Answers bill-state checks and sales summaries for the phone interface from a SQLite database,
 * opening a new SqliteHelper on the given database name for each call. The three Exists checks
 * read Proc_CM_CheckVchcode filtered by bill type and, in most cases, by the warehouse id carried
 * in vchcode. Each returns true when the first matching row's second column does not contain 制单.
 * The two sale methods fill a parameter dictionary with the mode and a date string, run
 * Proc_CM_XS_Contract, and return its first table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility;
using Newtonsoft.Json;
using System.Data.SQLite;
using Model;
using System.Data.OleDb;
using Newtonsoft.Json.Linq;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 判断是不是已经盘点过 
        /// </summary>
        public override bool ifoverExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder sql = new StringBuilder();
            // Bill types 2338 and 2341 get no warehouse filter, so the check covers every
            // warehouse for them; other types compare Warehouseid against vchcode converted with
            // ObjectToInt and fallback 0.
            if (!billtypeid.Equals("2338") && !billtypeid.Equals("2341"))
            {
                sql.Append(" and Warehouseid=" + vchcode.ObjectToInt(0) + "");
            }
            bool b = false; ;
            DataTable dt = new DataTable();
            // Both ids reach the SQL text only after ObjectToInt, so they go in as integers.
            dt = new SqliteHelper(DbName).Query("SELECT * FROM Proc_CM_CheckVchcode where BillTypeID=" + billtypeid.ObjectToInt(0) + " " + sql + "", 10).Tables[0];

            // Only the first row counts. An empty result leaves b false, and a row whose state
            // text contains 制单 also gives false.
            if (dt.Rows.Count > 0)
            {
                if (!dt.Rows[0][1].ObjectToStr().Contains("制单"))
                {
                    b = true;
                }
            }

            return b;
        }
        /// <summary>
        /// 判断是不是使用过 已经审核
        /// </summary>
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder sql = new StringBuilder();
            if (!billtypeid.Equals("2338") && !billtypeid.Equals("2341"))
            {
                sql.Append(" and Warehouseid=" + vchcode.ObjectToInt(0) + "");
            }
            bool b = false; ;
            DataTable dt = new DataTable();
            dt = new SqliteHelper(DbName).Query("SELECT * FROM Proc_CM_CheckVchcode where BillTypeID=" + billtypeid.ObjectToInt(0) + " " + sql + "", 10).Tables[0];

            if (dt.Rows.Count > 0)
            {
                if (!dt.Rows[0][1].ObjectToStr().Contains("制单"))
                {
                    b = true;
                }


            }

            return b;
        }
        /// <summary>
        /// 判断是不是使用过 未审核
        /// </summary>
        public override bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder sql = new StringBuilder();
            if (!billtypeid.Equals("2338") && !billtypeid.Equals("2341"))
            {
                sql.Append(" and Warehouseid=" + vchcode.ObjectToInt(0) + "");
            }
            else
            {
                // This branch adds the same filter as the one above, so this check narrows by
                // warehouse for every bill type, including 2338 and 2341.
                sql.Append(" and Warehouseid=" + vchcode.ObjectToInt(0) + "");
            }
            bool b = false; ;
            DataTable dt = new DataTable();
            dt = new SqliteHelper(DbName).Query("SELECT * FROM Proc_CM_CheckVchcode where BillTypeID=" + billtypeid.ObjectToInt(0) + " " + sql + "", 10).Tables[0];

            if (dt.Rows.Count > 0)
            {
                if (!dt.Rows[0][1].ObjectToStr().Contains("制单"))
                {
                    b = true;
                }


            }

            return b;

        }

        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            Dictionary<string, object> p = new Dictionary<string, object>();
            string date = "";
            DateTime nowTime = DateTime.Now;
            // The procedure gets this one date string under both Date and Yesterday.
            date = dbHelp.GetThismonthfirstday(ref nowTime, "-");
            p.Add("mode", Cmode);
            p.Add("Date", date);
            p.Add("Yesterday", date);
            // The procedure's first result table is returned as is, with no further filtering
            // here.
            dt = new SqliteHelper(DbName).RunProcedure("Proc_CM_XS_Contract", p, "a").Tables[0];
            return dt;
        }

        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            Dictionary<string, object> p = new Dictionary<string, object>();



            string date;
            DateTime nowTime = DateTime.Now;
            string Yesterday = dbHelp.GetYesterday(ref nowTime, "-");

            date = "";
            nowTime = DateTime.Now;
            // nowTime is reset to the current time before this call, and the resulting date is
            // passed under both Date and Yesterday.
            date = dbHelp.GetFirstDay(ref nowTime, "-");
            p.Add("mode", Cmode);
            p.Add("Date", date);
            p.Add("Yesterday", date);
            dt = new SqliteHelper(DbName).RunProcedure("Proc_CM_XS_Contract", p, "a").Tables[0];
            return dt;
        }
    }
}
