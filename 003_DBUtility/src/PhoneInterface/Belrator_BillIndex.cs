/*
 * Checks and saves acceptance vouchers against a connection string built from a database name.
 * HasAcceptanceByVoucher counts a voucher's view_index rows whose reserved5 differs from the
 * finished-inspection text. It returns true only when that count is zero. yanshousql picks a
 * S681.wool save routine by edition name. If that routine reports a positive N, it runs the
 * procedure Yanhuochangetingliaoyaocai for the voucher. Both methods read a column N from the
 * first row of the first result table.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using Model;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    ///Belrator_BillIndex 的摘要说明
    /// </summary>
    public partial class Belrator_BillIndex
    {
       

        public Belrator_BillIndex()
        {
            
        }

        /// <summary>
        /// Returns false when the voucher has no rows, because SUM over no rows yields NULL, which
        /// reads as blank. For example, with three rows of which one is uninspected, N is 1 and the
        /// result is false. If all three are inspected, N is 0 and the result is true.
        /// </summary>
        public bool HasAcceptanceByVoucher(string DbName,string vchcode)
        {
            bool result = false;
            // A NULL reserved5 is read as empty before '￥' is prefixed, so NULL rows
            // count as not yet inspected. Single quotes in vchcode are doubled before being put
            // into the SQL literal.
            StringBuilder strbuilder1 = new StringBuilder().Append("SELECT sum(case when ('￥'+ISNULL(reserved5,''))<>N'￥已验完' then 1 else 0 end) N from  view_index where VchCode = '").Append((vchcode ?? "").Replace("'", "''")).Append("'");
           
            // Only the first table of the returned DataSet is read. An aggregate query without
            // GROUP BY yields exactly one row.
            DataTable dt2 = Database.Query(DBHelper.OpenConnStr(DbName),strbuilder1.ToString()).Tables[0];
            
            if (dt2.Rows.Count > 0)
            {
                if (!string.IsNullOrWhiteSpace(dt2.Rows[0]["N"].ToString()))
                {
                    if (Convert.ToInt32(dt2.Rows[0]["N"]) == 0)
                    {
                        result = true;
                    }
                }
               
            }
            return result;
        }

        /// <summary>
        /// 验收单保存
        /// </summary>
        public bool yanshousql(string DbName,string editionname, string vchcode, string date, string Number, string btypeid, string etypeid, string ktypeid, string ktypeid2, string inputno, string DTypeId, string InputNo1, string InputNo2, string InputNo3, string InputNo4, string InputNo5, string BranchId,string BranchId2,string Qty,string Total)
        {
            // Stays false unless both the save routine and the follow-up procedure report success.
            bool result = false;
           DataTable list = new DataTable();
            // The edition name picks the save routine. Any name not matched below falls through to
            // the V2 routine, and only "jaltavel" passes the five InputNo values.
            if (editionname == "jaldazo")
            {
                // Every branch passes the same fixed arguments: "0" and two empty strings after
                // Number, and an empty string after DTypeId.
                list = S681.wool.SaveOrUpdateVch_IC_Ta_24001_V10(vchcode, date, Number, "0", "", "", btypeid, etypeid, ktypeid, ktypeid2, inputno, DTypeId, "", BranchId, BranchId2, Qty, Total);
            }
            else
            {
                if (editionname == "alvoza")
                {
                    list = S681.wool.SaveOrUpdateVch_IC_Ta_24001_V11(vchcode, date, Number, "0", "", "", btypeid, etypeid, ktypeid, ktypeid2, inputno, DTypeId, "", BranchId, BranchId2, Qty, Total);
                }
                else
                {
                    if (editionname == "jaltavel")
                    {
                        list = S681.wool.SaveOrUpdateVch_IC_Ta_24001_M1V3(vchcode, date, Number, "0", "", "", btypeid, etypeid, ktypeid, ktypeid2, inputno, DTypeId, "", InputNo1, InputNo2, InputNo3, InputNo4, InputNo5, BranchId, BranchId2, Qty, Total);
                    }
                    else
                    {
                        if (editionname == "标准版")
                        {
                            list = S681.wool.SaveOrUpdateVch_IC_Ta_24001(vchcode, date, Number, "0", "", "", btypeid, etypeid, ktypeid, ktypeid2, inputno, DTypeId, "", BranchId, BranchId2, Qty, Total);

                        }
                        else
                        {
                            
                            list = S681.wool.SaveOrUpdateVch_IC_Ta_24001_V2(vchcode, date, Number, "0", "", "", btypeid, etypeid, ktypeid, ktypeid2, inputno, DTypeId, "", BranchId, BranchId2, Qty, Total);
                            

                        }
                    }
                   
                }

            }
            if (list.Rows.Count > 0)
            {
                // The save routine's first-row N must be a positive integer before the follow-up
                // procedure runs.
                if (Convert.ToInt32(list.Rows[0]["N"]) > 0)
                {
                    // The voucher code is quote-doubled the same way as in HasAcceptanceByVoucher.
                    // A non-blank N in the procedure's first row counts as success.
                    if (!string.IsNullOrWhiteSpace(Database.Query(DBHelper.OpenConnStr(DbName), "exec Yanhuochangetingliaoyaocai '" + (vchcode ?? "").Replace("'", "''") + "'").Tables[0].Rows[0]["N"].ToString()))
                    {
                        result = true;
                    }
                }
            }
           
            // True means the save was accepted and the follow-up procedure returned a value.
            return result;
        }
        

       


    }
}
