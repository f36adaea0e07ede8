/*
 * Answers yes/no questions from phone clients about bills, running SQL text through sqlh.Query
 * against the connection that DbMap gives for the database name. ifDataTrue first calls
 * GetBillcode to turn a bill number into a bill code, then checks each stock type for that code
 * with a stored procedure. ifoverExists, ifusedExists and ifztExists share one pattern: build a
 * filter string, query it, and read the first cell as a count. Every value spliced into SQL passes
 * through EscapeSql first. The two sales-summary overrides throw NotSupportedException.
 */
using DBUtility.PhoneInterface;
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 判断是否存在相同的数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billnumberid"></param>
        /// <param name="BillTypeID"></param>
        /// <returns></returns>
        public override bool ifDataTrue(string DbName, string billnumberid, string BillTypeID)
        {
            bool type = true;

            // An empty code covers both a missing PSVch row and a null billcode, since GetBillcode
            // returns "" for either case.
            string billcode = GetBillcode(DbName, billnumberid);
            if (string.Equals(billcode, ""))
            {
                type = false;
                return type;
            }

            string sql = "";
            string str = "";
            // Only the first 100 matching rows are checked, and ordering by stype fixes which rows
            // those are and the order of the procedure calls below.
            sql = "select top 100 * from FZSIView where simrvid = '2' and  billcode='" + EscapeSql(billcode) + "' order by stype ";
            DataTable dt = sqlh.Query(DbMap.get(DbName), sql).Tables[0];

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // One stored-procedure call per row. The first stype that returns no rows ends
                    // the loop with false, so true means every listed stype returned data.
                    str = "EXEC [sp_FZGetStockInfoToPhone] @stype=N'" + EscapeSql(Convert.ToString(dt.Rows[i]["stype"])) + "', @billcode=N'" + EscapeSql(Convert.ToString(dt.Rows[i]["billcode"])) + "'";
                    DataTable dt2 = sqlh.Query(DbMap.get(DbName), str).Tables[0];
                    if (int.Parse(Convert.ToString(dt2.Rows.Count)) <= 0)
                    {
                        type = false;
                        break;
                    }
                }

            }
            else
            {
                // No matching FZSIView row counts as a failure, the same as a missing bill code.
                type = false;
                return type;
            }

            return type;
        }

        /// <summary>
        /// 获取提取码  
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public string GetBillcode(string DbName, string billnumberid)
        {
            string sql = "";
            // top 1 has no order by, so if several PSVch rows share an SsssID, the database
            // decides which billcode comes back.
            sql = "select top 1 billcode from PSVch where SsssID = '" + EscapeSql(billnumberid) + "'";
            DataTable dt = sqlh.Query(DbMap.get(DbName), sql).Tables[0];
            if (dt.Rows.Count <= 0)
            {
                return "";
            }
            // Convert.ToString turns a DBNull billcode into "", which callers read the same as no
            // row.
            return Convert.ToString(dt.Rows[0][0]);
        }

        /// <summary>
        /// 判断是否存在提取码  
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billnumberid"></param>
        /// <param name="billtypeid"></param>
        /// <returns></returns>
        public override bool IfEXistsBillcode(string DbName, string billnumberid,string billtypeid)
        {
            bool type = false;
            string sql = "";
            string checkSql = "";
            // Two lookups: the vchcode found by SsssID must then be found again by vchcode.
            sql = "select top 1 vchcode from PSVch where SsssID = '" + EscapeSql(billnumberid) + "'";

            DataTable dt = sqlh.Query(DbMap.get(DbName), sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                checkSql = "SELECT top 1 vchcode FROM PSVch WHERE (vchcode = '" + EscapeSql(Convert.ToString(dt.Rows[0][0])) + "')";
            }

            // checkSql is still empty only when the SsssID lookup found nothing; the method then
            // returns false without a second query.
            if (!string.Equals(checkSql, ""))
            {
                if (sqlh.Query(DbMap.get(DbName), checkSql).Tables[0].Rows.Count > 0)
                {
                    type = true;
                }
            }

            return type;
        }

        /// <summary>
        /// 判断仓库生成的提取码在卖场是否存在
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override bool ifoverExists(string DbName,string billtypeid, string vchcode)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            // For any other bill type no text is appended, so the query string stays empty.
            if (string.Equals(billtypeid, "FZSOGT") || string.Equals(billtypeid, "FZSORT"))
                str.AppendFormat("and vchcode ='{0}'", EscapeSql(vchcode));

            // Starts true and turns false only when the first cell parses to a number above zero.
            // For example, 3 gives false, while 0 or no rows gives true. int.Parse throws if that
            // cell is not an integer.
            bool type = true;
            DataTable dt = sqlh.Query(DbMap.get(DbName), str.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(Convert.ToString(dt.Rows[0][0])) > 0)
                {
                    type = false;
                }
            }

            return type;
        }

        /// <summary>
        /// 判断卖场生成的提取码仓库是否存在
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override bool ifusedExists(string DbName,string billtypeid, string vchcode)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (string.Equals(billtypeid, "FZSOGT") || string.Equals(billtypeid, "FZSORT"))
                str.AppendFormat("and vchcode ='{0}' and cancelled =0", EscapeSql(vchcode));

            // Default is the reverse of ifoverExists: false unless the first cell is above zero.
            // For example, 1 gives true, and 0 or no rows gives false.
            bool type = false;
            DataTable dt = sqlh.Query(DbMap.get(DbName), str.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(Convert.ToString(dt.Rows[0][0])) > 0)
                {
                    type = true;
                }
            }

            return type;
        }

        /// <summary>
        /// 判断提取码是否存在流中  
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override bool ifztExists(string DbName,string billtypeid, string vchcode)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();

            // Both branches append the same text, so the bill type does not change the filter. The
            // vchcode argument is compared against the billcode column.
            if (string.Equals(billtypeid, "FZSOGT") || string.Equals(billtypeid, "FZSORT"))
            {
                str.Append("and length(vchcode) >= 13");
                str.AppendFormat("and billcode ='{0}'", EscapeSql(vchcode));
            }
            else
            {
                str.Append("and length(vchcode) >= 13");
                str.AppendFormat("and billcode ='{0}'", EscapeSql(vchcode));
            }

            // Same rule as ifoverExists: a first cell above zero gives false, and anything else
            // gives true.
            bool type = true;
            DataTable dt = sqlh.Query(DbMap.get(DbName), str.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(Convert.ToString(dt.Rows[0][0])) > 0)
                {
                    type = false;
                }
            }

            return type;
        }

        /// <summary>
        /// 获取本月销售统计信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {            
            // Callers always get NotSupportedException instead of a table.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取当日销售统计信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            // Same as the monthly variant: this always throws rather than returning daily figures.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal. For example,
        /// a'b becomes a''b, and null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
      
    }
}
