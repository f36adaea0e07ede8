/*
 * Reads and writes promotion-bill data in SQL Server: the clients linked to a bill and the stock
 * entries linked to it. Every method builds a SQL text and runs it through SqlHelper against the
 * database named by DBName. TextParam supplies the NVarChar parameters. GetNoClient and
 * GetNotStock turn a comma-separated ID list into a UNION ALL derived table, find IDs the bill
 * lacks, and record one combined message in tnb2_err. The paging methods first call
 * InitYxPromoFull and, when IDs are given, UpdateYxPromo or UpdatePromoStock, and only then count
 * and page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Returns a one-row table holding the largest Code, cast to int, among rows whose Code
        /// differs from type; isnull makes the result 0 when no row qualifies.
        /// </summary>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            return SqlHelper.ExecuteTable(CommandType.Text, "Select isnull(max(cast(Code AS int)),0)Code from [TNB2_LK_BillNumber] where Code<>@type", new SqlParameter[] { TextParam("@type", type) }, "", DBName);
        }

        /// <summary>
        /// Every value is sent as NVarChar, and a null value is sent as an empty string rather than
        /// leaving the parameter without a value.
        /// </summary>
        private static SqlParameter TextParam(string name, string value)
        {
            SqlParameter p = new SqlParameter(name, SqlDbType.NVarChar);
            p.Value = value ?? string.Empty;
            return p;
        }

        /// <summary>
        /// Returns true when every ID is linked to the bill or the check query returns no table.
        /// Otherwise it returns whether the error insert wrote any row, and it returns false on any
        /// exception.
        /// </summary>
        public bool GetNoClient(string btypeid, string billNid, string DBName)
        {
            try
            {
                string[] strClientIDS = btypeid.Split(new char[] { ',' });
                List<SqlParameter> parms = new List<SqlParameter>();
                string sql = "Select errorinfo='错误信息' ,BtypeID,Bitemid from(";
                for (int i = 0; i < strClientIDS.Length; i++)
                {
                    // Keeps only the text before the first underscore of each comma-separated
                    // entry, so "12_A,15_B" yields "12" and "15".
                    string item = strClientIDS[i].Split(new char[] { '_' })[0].Split(new char[] { '_' })[0];
                    // An "undefined" entry becomes a literal '0' with no parameter, so parameter
                    // names keep their list index: "5,undefined,7" produces @b0, '0' and @b2.
                    if (item.Equals("undefined"))
                    {
                        sql += string.Format("{1}select '{0}'BtypeID,0 bitemid ", 0, i == 0 ? "" : "union all ");
                    }
                    else if (i == 0)
                    {
                        // Only the first entry omits the "union all" prefix, which keeps the
                        // derived table valid SQL.
                        sql += string.Format("select @b{0} BtypeID,0 bitemid ", i);
                        parms.Add(TextParam("@b" + i, item));
                    }
                    else
                    {
                        sql += string.Format("union all select @b{0} BtypeID,0 bitemid ", i);
                        parms.Add(TextParam("@b" + i, item));
                    }
                }
                // Rows of the derived table survive only if their ID has no TNB2_YXBillClient link
                // for this bill.
                sql += ")t where BtypeID not in(select clientid from TNB2_YXBillClient where billNumberID=@billNid)";
                parms.Add(TextParam("@billNid", billNid));
                DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql, parms.ToArray(), "", DBName);
                if ((dt == null) || (dt.Rows.Count < 1))
                {
                    return true;
                }
                // Each unlinked ID adds ";" plus the bill ID, the client ID, a fixed label and a
                // fixed suffix, so two misses give two such segments joined in one string.
                string cientids = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    object[] args = new object[] { billNid, dt.Rows[i]["Btypeid"].ToString(), "客户" };
                    cientids = cientids + string.Format(";{0}{1}{2}没有与帐套编码关联", args);
                }
                // Writes the same message once for each TNB2_YXPromo row of the bill, keyed by its
                // hid; if the bill has no such rows, nothing is inserted and false is returned.
                return (SqlHelper.ExecuteNonquery(CommandType.Text, "insert into tnb2_err(aid,errorinfo) select hid,@errorinfo from TNB2_YXPromo where billNumber=@billNid", new SqlParameter[] { TextParam("@errorinfo", cientids), TextParam("@billNid", billNid) }, DBName) > 0);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null, and leaves count unchanged, when the update step fails; otherwise count
        /// holds the bill's total row count and the table holds one page.
        /// </summary>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            this.InitYxPromoFull(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!this.UpdateYxPromo(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // Rows are numbered by hid descending; pagesize 20 and page 3 give rows 41 through 60.
            string sql = string.Format("select * from (select row_number()over(order by hid desc) num ,bitemID,bitemname,hid,sort from TNB2_YXPromo where billNumber=@billNid)t where t.num between ({1}-1)*{0}+1 and {1}*{0} ", pagesize, page);
            string sqlstr = "select bitemid from TNB2_YXPromo where billNumber=@billNid";
            // The total is the number of rows returned for the bill, not a SQL COUNT.
            count = Convert.ToInt32(SqlHelper.ExecuteTable(CommandType.Text, sqlstr, new SqlParameter[] { TextParam("@billNid", billNid) }, "", DBName).Rows.Count);
            return SqlHelper.ExecuteTable(CommandType.Text, sql, new SqlParameter[] { TextParam("@billNid", billNid) }, "", DBName);
        }

        /// <summary>
        /// Returns true only when at least one link between this client and bill was deleted.
        /// </summary>
        public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
        {
            string sql = "delete from TNB2_YXBillClient where clientid=@clientid and billNumberID=@billNumberID";
            return (SqlHelper.ExecuteNonquery(CommandType.Text, sql, new SqlParameter[] { TextParam("@clientid", btypeid), TextParam("@billNumberID", billnumberId) }, DBName) > 0);
        }

        /// <summary>
        /// Returns false without writing anything if TNB2_YXPromoStock already has any row.
        /// Otherwise it inserts a single row of empty strings with sort 0.
        /// </summary>
        public bool CreatPromoStock(string DBName)
        {
            StringBuilder str = new StringBuilder();
            string sqlStr = "select Bitemid from TNB2_YXPromoStock";
            if (SqlHelper.ExecuteTable(CommandType.Text, sqlStr, null, "", DBName).Rows.Count > 0)
            {
                return false;
            }
            // The builder is replaced before the insert text is appended.
            str = new StringBuilder();
            str.AppendLine("insert into TNB2_YXPromoStock( ");
            str.AppendLine("billNumber, ");
            str.AppendLine("bitemID , ");
            str.AppendLine("bsortnumber, ");
            str.AppendLine("bitemname,sort ) ");
            str.AppendLine("select '' billNumber,");
            str.AppendLine("  '' bitemID,");
            str.AppendLine("  '' bsortnumber,");
            str.AppendLine("  '' bitemname ,0 sort");
            return (SqlHelper.ExecuteNonquery(CommandType.Text, str.ToString(), null, DBName) > 0);
        }

        /// <summary>
        /// Follows the same steps as GetNoClient, but checks links in TNB2_YXBillstock and writes
        /// the message against the bill's TNB2_YXPromoStock rows, with a different label.
        /// </summary>
        public bool GetNotStock(string btypeid, string billNid, string DBName)
        {
            try
            {
                string[] strClientIDS = btypeid.Split(new char[] { ',' });
                List<SqlParameter> parms = new List<SqlParameter>();
                string sql = "Select errorinfo='错误信息' ,BtypeID,Bitemid from(";
                for (int i = 0; i < strClientIDS.Length; i++)
                {
                    string item = strClientIDS[i].Split(new char[] { '_' })[0].Split(new char[] { '_' })[0];
                    if (item.Equals("undefined"))
                    {
                        sql += string.Format("{1}select '{0}'BtypeID,0 bitemid ", 0, i == 0 ? "" : "union all ");
                    }
                    else if (i == 0)
                    {
                        sql += string.Format("select @b{0} BtypeID,0 bitemid ", i);
                        parms.Add(TextParam("@b" + i, item));
                    }
                    else
                    {
                        sql += string.Format("union all select @b{0} BtypeID,0 bitemid ", i);
                        parms.Add(TextParam("@b" + i, item));
                    }
                }
                sql += ")t where BtypeID not in(select sp_item_clientid from TNB2_YXBillstock where sp_item_billnumberid=@billNid)";
                parms.Add(TextParam("@billNid", billNid));
                DataTable dt = SqlHelper.ExecuteTable(CommandType.Text, sql, parms.ToArray(), "", DBName);
                if ((dt == null) || (dt.Rows.Count < 1))
                {
                    return true;
                }
                string cientids = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    object[] args = new object[] { billNid, dt.Rows[i]["Btypeid"].ToString(), "仓库" };
                    cientids = cientids + string.Format(";{0}{1}{2}没有与帐套编码关联", args);
                }
                return (SqlHelper.ExecuteNonquery(CommandType.Text, "insert into tnb2_err(aid,errorinfo) select hid,@errorinfo from TNB2_YXPromoStock where billNumber=@billNid", new SqlParameter[] { TextParam("@errorinfo", cientids), TextParam("@billNid", billNid) }, DBName) > 0);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Mirrors GetPromoBtype for stock entries, using UpdatePromoStock as the update step.
        /// </summary>
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            this.InitYxPromoFull(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!this.UpdatePromoStock(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // Rows of this bill are numbered by sort descending, and the same page window
            // applies as in GetPromoBtype.
            string sql = string.Format("select * from (select row_number()over(order by sort desc) num ,bsortnumber,\r\n                    bitemname,sort from TNB2_YXPromoStock where billNumber=@billNid\r\n                    )t \r\n                    where t.num between ({1}-1)*{0}+1 and {1}*{0}", pagesize, page, billNid);
            string sqlstr = "select bitemid from TNB2_YXPromoStock where billNumber=@billNid";
            // count is taken from TNB2_YXPromoStock for this bill.
            count = Convert.ToInt32(SqlHelper.ExecuteTable(CommandType.Text, sqlstr, new SqlParameter[] { TextParam("@billNid", billNid) }, "", DBName).Rows.Count);
            return SqlHelper.ExecuteTable(CommandType.Text, sql, new SqlParameter[] { TextParam("@billNid", billNid) }, "", DBName);
        }

        /// <summary>
        /// Returns true only when at least one stock link for this ID and bill was deleted.
        /// </summary>
        public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
        {
            string sql = "delete from TNB2_YXBillstock where sp_item_clientid=@clientid and sp_item_billnumberid=@billNumberID";
            return (SqlHelper.ExecuteNonquery(CommandType.Text, sql, new SqlParameter[] { TextParam("@clientid", typeid), TextParam("@billNumberID", billNumberID) }, DBName) > 0);
        }
    }
}
