/*
 * Fetches today's sales figures for the phone interface by running one stored procedure twice with
 * different selectors and merging the results. TodayExecProcedure builds the full parameter set,
 * using today's system date, and returns the procedure's table. GetTodaySaleInfo calls it first
 * with "COLCODE" and tags those rows "2" in a new MonthFlag column. It then calls it with
 * "BEGINDATE", tags those rows "N", and appends only the first of them to the first table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{

    public partial class ERPA8Solrarel : BasePhoneInterface
    {


        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {


            StringBuilder str = new StringBuilder();
            DataTable dataTable = new DataTable();
            Dictionary<string, object> Parameters = new Dictionary<string, object>();
            DataTable yearTable;
            DateTime dt = DBUtility.Common.ReturnSystemDateTime();
            string date = dt.ToString("yyyy-MM-dd");
            // Every row gets MonthFlag "2" so the year row imported later, flagged "N", can be
            // told apart in the same table.
            dataTable = GetDataTable(this.TodayExecProcedure(DbName, StypeId, Cmode, Operatorid, "COLCODE"));
                DataColumn MonthFlag = dataTable.Columns.Add("MonthFlag", typeof(string));
                foreach (DataRow dr in dataTable.Rows)
                {
                    dr["MonthFlag"] = "2";
                }
            if (dataTable.Rows.Count > 1)
            {
                // Rows are walked from the end down to index 1 so RemoveAt never shifts a row that
                // is still to be checked. For example, COLCODE values A, B, A, C become A, B, C:
                // i=3 keeps C, i=2 removes the second A, i=1 keeps B.
                for (int i = dataTable.Rows.Count - 1; i >= 1; i--)
                {
                    if (dataTable.Rows[i]["COLCODE"].ToString() == dataTable.Rows[0]["COLCODE"].ToString())
                    {
                        dataTable.Rows.RemoveAt(i);
                    }

                }
            }


            yearTable = GetDataTable(this.TodayExecProcedure(DbName, StypeId, Cmode, Operatorid, "BEGINDATE"));
            // The column is added under the same name as in the first table, so ImportRow below
            // can carry the "N" flag across by column name.
            DataColumn yearFlag = yearTable.Columns.Add("MonthFlag", typeof(string));
            foreach (DataRow dr in yearTable.Rows)
            {
                dr["MonthFlag"] = "N";
            }

           

            if (yearTable.Rows.Count > 1)
            {
                for (int i = 1; i < yearTable.Rows.Count; i++)
                {
                    if (yearTable.Rows[i]["BEGINDATE"].ToString() == yearTable.Rows[0]["BEGINDATE"].ToString())
                    {
                        yearTable.Rows[i].Delete();
                    }

                }
            }
            // At most one BEGINDATE row, the first, is appended. When the procedure returns no
            // rows, the result holds only the COLCODE rows.
            if (yearTable.Rows.Count > 0)
            {
                dataTable.ImportRow(yearTable.Rows[0]);
            }
            return dataTable;
        }

       

        public DataTable TodayExecProcedure(string DbName, string StypeId, string Cmode, string Operatorid, string StrWhere)
        {


            DataTable dataTable = new DataTable();
            Dictionary<string, object> Parameters = new Dictionary<string, object>();
            string strFlag = "";
            DateTime dt = DBUtility.Common.ReturnSystemDateTime();
            strFlag = dt.ToString("yyyy-MM-dd");
            // Cmode, Operatorid, StypeId and StrWhere are the only caller inputs. Today's date
            // fills two slots, and every other slot is a fixed "N", "2", empty string or Keys
            // default. Each key must be distinct, since Dictionary.Add throws on a duplicate.
            Parameters.Add(Keys.TID, Cmode);
            Parameters.Add(Keys.TIP, "N");
            Parameters.Add(Keys.TNO, strFlag);
            Parameters.Add(Keys.TOID, strFlag);
            Parameters.Add(Keys.TSID, "");
            Parameters.Add(Keys.TTID, "");
            Parameters.Add(Keys.TUSER, "");
            Parameters.Add(Keys.TBFID, "");
            Parameters.Add(Keys.TCT, "");
            Parameters.Add(Keys.TST, "");
            Parameters.Add(Keys.TW, "");
            Parameters.Add(Keys.TK, "");
            Parameters.Add(Keys.TCK, "");
            Parameters.Add(Keys.TDESC, "");
            Parameters.Add(Keys.TCHECK, "2");
            Parameters.Add(Keys.TMODE, Keys.DEFAULT_MODE);
            Parameters.Add(Keys.TOPERATOR, Operatorid);
            Parameters.Add(Keys.TFLAG1, "N");
            Parameters.Add(Keys.TFLAG2, "N");
            Parameters.Add(Keys.TFLAG3, "N");
            Parameters.Add(Keys.TFLAG4, "N");
            Parameters.Add(Keys.TFLAG5, "N");
            Parameters.Add(Keys.TFLAG6, "N");
            Parameters.Add(Keys.TTYPE, Keys.DEFAULT_TYPE);
            Parameters.Add(Keys.TFLAG7, "N");
            Parameters.Add(Keys.TREMARK, "");
            Parameters.Add(Keys.TMEMO, "");
            Parameters.Add(Keys.TRECVER, "2");
            Parameters.Add(Keys.TSENDER, StypeId);
            Parameters.Add(Keys.TINM, "");
            Parameters.Add(Keys.TINBOOL, "");
            Parameters.Add(Keys.TOUTT, "N");
            Parameters.Add(Keys.TOUTBOOL, "N");
            Parameters.Add(Keys.TWHERE, StrWhere);
            // The connection string is looked up from DbName. The parameters are passed to the
            // Keys.USP_ExecPhoneProc procedure, and the result goes through GetDataTable, just as
            // the caller does with this method's return value.
            dataTable = GetDataTable(DBUtility.DBHelper.GetPhoneDataTable(DBUtility.Common.GetConnectionString(DbName), Keys.USP_ExecPhoneProc, dataTable, Parameters));
            return dataTable;

        }



    }
}
