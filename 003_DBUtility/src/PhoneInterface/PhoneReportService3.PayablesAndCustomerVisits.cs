/*
 * Three report queries for the phone interface, each running against the database that
 * DbHelperSQL.getDataBase picks for DbName. GetPayableListfz calls two stored procedures: the
 * first fills the caller's totals table through the ref parameter, and the second produces the
 * returned detail table. GetXuyifang and GetWeifang build SQL text by concatenating string-table
 * fragments with the escaped name and date, then pass it through SingletonHolder116.ToText before
 * querying. GetWeifang first runs a probe query and uses its result to choose which of three SQL
 * shapes to run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DBUtility;
using Model;
using System.Web;
using Newtonsoft.Json;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class PhoneReportService3 : SaleReportPhoneInterface
    {
        /// <summary>
        /// Produces two results from one call: dtTotal is overwritten with the totals procedure's
        /// output, and the return value is the detail procedure's output. STypeID_ and BTypeID_ go
        /// to both procedures, so the totals and the detail rows are filtered the same way.
        /// </summary>
        public override DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            // Parameter names are looked up by key, so two adds that resolve to the same name
            // would make Dictionary.Add throw an ArgumentException before any procedure runs.
            Dictionary<string, Object> sqlParam = new Dictionary<string, object>();
            sqlParam.Add(StringTable.GetString(2064999), StringTable.GetString(1174334));
            sqlParam.Add(StringTable.GetString(2065016), StringTable.GetString(2065726));
            sqlParam.Add("EmpName", "");
            sqlParam.Add("Number", BTypeID_);
            sqlParam.Add("FullName", "");
            sqlParam.Add("ProvinceName", "");
            sqlParam.Add("starttime", starttime);
            sqlParam.Add("City", "");
            sqlParam.Add("Area", "");
            sqlParam.Add("ETypeID", STypeID_);
            // Both parameter sets pass the same literal "替别人付" under RemarkBy, which keeps the
            // totals and detail calls consistent.
            sqlParam.Add("RemarkBy", "替别人付");
            sqlParam.Add(StringTable.GetString(2065190), IntConstants.GetIndex(232496));
            sqlParam.Add(StringTable.GetString(2065203), IntConstants.GetIndex(232500));
            sqlParam.Add(StringTable.GetString(2065222), IntConstants.GetIndex(232504));
            sqlParam.Add(StringTable.GetString(5405), IntConstants.GetIndex(232508));
            // The caller's dtTotal is handed to RunProcedure, and the result is passed through
            // ProcedureExecutor.Run before being assigned back. The caller therefore receives
            // whatever table that returns, not necessarily the instance it passed in.
            dtTotal = ProcedureExecutor.Run(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2065241), dtTotal, sqlParam));
            // A separate dictionary is needed because the second procedure takes its own parameter
            // names. Unlike the first call, it receives both starttime and endtime.
            Dictionary<string, Object> sqlParam1 = new Dictionary<string, object>();
            sqlParam1.Add(StringTable.GetString(1552303), StringTable.GetString(2065276));
            sqlParam1.Add(StringTable.GetString(2065281), StringTable.GetString(2065726));
            sqlParam1.Add(StringTable.GetString(2065300), "");
            sqlParam1.Add(StringTable.GetString(2065319), BTypeID_);
            sqlParam1.Add(StringTable.GetString(2065338), "");
            sqlParam1.Add(StringTable.GetString(1429040), "");
            sqlParam1.Add(StringTable.GetString(2065357), "");
            sqlParam1.Add(StringTable.GetString(2065374), starttime);
            sqlParam1.Add(StringTable.GetString(2065397), endtime);
            sqlParam1.Add(StringTable.GetString(2065416), StringTable.GetString(39499));
            sqlParam1.Add(StringTable.GetString(2065425), "");
            sqlParam1.Add(StringTable.GetString(2065438), "");
            sqlParam1.Add(StringTable.GetString(2065453), "");
            sqlParam1.Add(StringTable.GetString(2065466), "");
            sqlParam1.Add(StringTable.GetString(2065493), "");
            sqlParam1.Add(StringTable.GetString(2065506), "");
            sqlParam1.Add(StringTable.GetString(2065523), STypeID_);
            sqlParam1.Add("RemarkBy", "替别人付");
            sqlParam1.Add(StringTable.GetString(2065540), StringTable.GetString(12982));
            sqlParam1.Add(StringTable.GetString(2065563), StringTable.GetString(3519));
            sqlParam1.Add(StringTable.GetString(2065576), StringTable.GetString(3519));
            sqlParam1.Add(StringTable.GetString(2065601), StringTable.GetString(39499));
            sqlParam1.Add(StringTable.GetString(2065622), "");
            sqlParam1.Add(StringTable.GetString(2065643), "");
            sqlParam1.Add(StringTable.GetString(5405), StringTable.GetString(2065672));
            DataTable ComTable = new DataTable();
            // The empty table is only a container for RunProcedure; ComTable is then replaced by
            // whatever RunProcedure returns.
            ComTable = DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2065687), ComTable, sqlParam1);
            // The row-count guard keeps Rows[0] from throwing when the procedure returns nothing.
            if (ComTable.Rows.Count > 0)
            {
                // If the first row's column holds the marker string, the whole result is swapped
                // for a fresh DataTable with no rows and no columns. For example, a single marker
                // row from the procedure comes back as a table whose Rows.Count is 0.
                if (ComTable.Rows[0][IntConstants.GetIndex(232520)].ToString() == StringTable.GetString(41090))
                {
                    ComTable = new DataTable();
                }
            }

            return ComTable;
        }

        /// <summary>
        /// Builds a single query from nine fragments and returns its rows. The name filter is
        /// optional, while edate is always inserted twice.
        /// </summary>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {

            DataTable dt = new DataTable();

            string whereBTypeGroup = "";
            string NumberY = "";
            string fullnameY = "";
            // ename must not be null, because Trim is called on it. When it is blank or
            // whitespace, NumberY and fullnameY stay empty and simply drop out of the
            // concatenation, so no name filter is applied.
            if (ename.Trim() != "")
            {
                NumberY = string.Concat(StringTable.GetString(1308763), EscapeSql(ename), StringTable.GetString(4546));
                fullnameY = string.Concat(StringTable.GetString(1308796), EscapeSql(ename), StringTable.GetString(3626));

            }
            // The fragment order is fixed: each escaped edate sits between literal fragments, and
            // each optional name clause follows its date.
            string[] strsFun ={
                                StringTable.GetString(1308835),
                                EscapeSql(edate),
                                StringTable.GetString(3626),
                                NumberY,
                                StringTable.GetString(1309467),
                                EscapeSql(edate),
                                StringTable.GetString(3626),
                                fullnameY,
                                StringTable.GetString(1309761)

                   };
            whereBTypeGroup = string.Concat(strsFun);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(whereBTypeGroup), dt);

        }

        /// <summary>
        /// Returns rows from one of three queries, chosen by a first probe query. The probe uses
        /// NumberN, while the final query uses NumberY, and also fullnameY in the first branch.
        /// </summary>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();

            string whereBTypeGroup = "";

            string NumberY = "";
            string fullnameY = "";
            string NumberN = "";
            // The name filter has the same rule as in GetXuyifang: a blank ename leaves all three
            // filter strings empty.
            if (ename.Trim() != "")
            {
                NumberY = string.Concat(StringTable.GetString(1310227), EscapeSql(ename), StringTable.GetString(3626));
                NumberN = string.Concat(StringTable.GetString(1310264), EscapeSql(ename), StringTable.GetString(3626));
                fullnameY = string.Concat(StringTable.GetString(1308796), EscapeSql(ename), StringTable.GetString(3626));

            }
            string[] strsFun ={
                                StringTable.GetString(1310301),
                                EscapeSql(edate),
                                StringTable.GetString(4546),
                                NumberN,
                                StringTable.GetString(1310439)

                   };
            string SqlStr = string.Concat(strsFun);
            DataTable dtFun = new DataTable();
            // The probe's only role is to steer the branch below; its rows are never returned.
            dtFun = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(SqlStr), dtFun);


            // Branch choice: if the probe returned rows and the column in the first row is
            // non-empty, the first query shape is used. If rows exist but that value is empty, the
            // second shape is used. If there are no rows at all, the third shape is used.
            if (dtFun.Rows.Count > 0)
            {
                if (dtFun.Rows[0][IntConstants.GetIndex(232596)].ToString() != "")
                {

                    string[] strs ={
                                StringTable.GetString(1310476),
                                NumberY,
                                StringTable.GetString(1310932),
                                EscapeSql(edate),
                                StringTable.GetString(1310971),
                                EscapeSql(edate),
                                StringTable.GetString(4546),
                                fullnameY,
                                StringTable.GetString(1311165),
                                EscapeSql(edate),
                                StringTable.GetString(1311541)

                   };
                    whereBTypeGroup = string.Concat(strs);


                }
                else
                {
                    // This shape and the no-rows shape share their middle fragments, but they
                    // differ in the opening and closing fragments.
                    string[] strs ={
                                StringTable.GetString(1310476),
                                NumberY,
                                StringTable.GetString(1311703),
                                EscapeSql(edate),
                                StringTable.GetString(1311740)

                   };
                    whereBTypeGroup = string.Concat(strs);


                }

            }
            else
            {
                string[] strs ={
                                StringTable.GetString(1312068),
                                NumberY,
                                StringTable.GetString(1311703),
                                EscapeSql(edate),
                                StringTable.GetString(1312526)

                   };
                whereBTypeGroup = string.Concat(strs);
            }

            // Runs whichever text the branches produced. whereBTypeGroup is always assigned on
            // every path, so it never stays empty here.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(whereBTypeGroup), dt);


        }

    }
}
