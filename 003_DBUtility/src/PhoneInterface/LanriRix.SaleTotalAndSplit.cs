/*
 * Builds and runs two read-only queries against a database chosen by name, each opened through
 * DBConnect's connection string and returned as a DataTable from SqlHelpers.ExecuteDataTable.
 * GetSaleTotalReport composes one SQL text that unions several per-goods quantity sub-selects and
 * then totals them per goods, with only the caller's date strings spliced in. GetSplit calls a
 * stored procedure with mostly fixed parameters and discards its result when the first row's
 * EditTime matches a fixed value.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Returns one row per GoodsId and GoodsName with the summed quantity from every union arm,
        /// so goods found in several arms appear once.
        /// </summary>
        public override DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            // Both dates are run through EscapeSql because they are concatenated straight into the
            // SQL text below rather than passed as parameters.
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder2 = stringBuilder;
            StringBuilder stringBuilder3 = stringBuilder2;
            // The outer select regroups the derived table, so a goods appearing in several arms
            // gets one combined Salesamount.
            stringBuilder3.AppendLine("select GoodsId");
            stringBuilder3.AppendLine(",GoodsName");
            stringBuilder3.AppendLine(",SUM(salesamount) Salesamount");
            stringBuilder3.AppendLine("from   (");
            // The first five arms filter by department and CallOutStatus only; the date range is
            // applied just in the last arm and its joined subqueries.
            stringBuilder3.AppendLine("(select damo.GoodsId, damo.GDGoodsName GoodsName,sum(qty)salesamount from damo Inner Join Damd On damd.FormId=damo.BillNumberId Where damd.DPTID = 4053 and Damo.CallOutStatus IN ('4621','4103','4622','4626') Group By damo.GoodsId,damo.GDGoodsName)");
            stringBuilder3.AppendLine("union all");
            stringBuilder3.AppendLine("(select damo.GoodsId, damo.GDGoodsName GoodsName,sum(qty)salesamount from damo Inner Join Damd On damd.FormId=damo.BillNumberId Where damd.DPTID = 4209 and Damo.CallOutStatus IN ('4621','4103','4622','4626') Group By damo.GoodsId, damo.GDGoodsName)");
            stringBuilder3.AppendLine("union all");
            stringBuilder3.AppendLine("(select damo.GoodsId, damo.GDGoodsName GoodsName,sum(qty)salesamount from pos_billdeductbase pd inner join pos_billdeduct pds on pd.PKID = pds.BILLID inner join damd on damd.FormId=pds.NOTEID inner join damo on damo.BillNumberId = damd.FormId Where pd.BILLDpt = 4209 and pds.DpType <> 291 and pd.CallOutStatus IN ('4621','4103','4622','4626') Group By damo.GoodsId, damo.GDGoodsName)");
            stringBuilder3.AppendLine("union all");
            stringBuilder3.AppendLine("(select damo.GoodsId, damo.GDGoodsName GoodsName,sum(qty)salesamount from pos_billdeductbase pd inner join pos_billdeduct pds on pd.PKID = pds.BILLID inner join damd on damd.FormId=pds.NOTEID inner join damo on damo.BillNumberId = damd.FormId Where pd.BILLDpt = 4209 and pds.dptype = 291 and pds.BILLTYPE = 'SellRetailBill' and pd.CallOutStatus IN ('4621','4103','4622','4626') Group By damo.GoodsId, damo.GDGoodsName)");
            stringBuilder3.AppendLine("union all");
            stringBuilder3.AppendLine("(select damo.GoodsId, damo.GDGoodsName GoodsName,sum(qty)salesamount from pos_billdeductbase pd inner join pos_billdeduct pds on pd.PKID = pds.BILLID inner join damd on damd.FormId=pds.NOTEID inner join damo on damo.BillNumberId = damd.FormId Where pd.BILLDpt = 4053 and pds.dptype = 389 and pds.BILLTYPE = 'SellRetailBill' and pd.CallOutStatus IN ('4621','4103','4622','4626') Group By damo.GoodsId, damo.GDGoodsName)");
            stringBuilder3.AppendLine("union all");
            // The last arm nets each row's QTY against four per-goods totals; isnull turns a
            // missing match into 0. For example, QTY 10 with b = 2, no c, d = 3 and e = 0 gives 10
            // - 2 - 0 - 3 - 0 = 5.
            stringBuilder3.AppendLine("(select a.GoodsId,a.GDGoodsName GoodsName,sum(a.QTY-isnull(b.qty,0)-isnull(c.qty,0)-isnull(d.qty,0)-isnull(e.qty,0))  from damo a inner join damd on damd.FormId=a.BillNumberId");
            // Each left-joined subquery totals qty per GoodsId for one BillTable and department
            // within the half-open range from BeginDate up to but not including EndDate, excluding
            // BillNumberStatus 259.
            stringBuilder3.AppendLine("left join (select damo.GoodsId, sum(damo.qty) qty from damd inner join damo on damo.BillNumberId = damd.FormId where BillTable ='BillCoutingSettleAccountsZD' and damd.DPTID=4209 and ReceiptDate>='" + BeginDate + "' AND ReceiptDate<'" + EndDate + "' AND BillNumberStatus<>259 group by damo.GoodsId)  b on b.GoodsId = a.GoodsId");
            stringBuilder3.AppendLine("left join (select damo.GoodsId, sum(damo.qty) qty from damd inner join damo on damo.BillNumberId = damd.FormId where BillTable ='BillCoutingSettleAccounts' and damd.DPTID=4209 and ReceiptDate>='" + BeginDate + " 00:00:00' AND ReceiptDate<'" + EndDate + " 00:00:00' AND BillNumberStatus<>259 group by damo.GoodsId)  c on a.GoodsId=c.GoodsId");
            stringBuilder3.AppendLine("left join (select damo.GoodsId, sum(damo.qty) qty from damd inner join damo on damo.BillNumberId = damd.FormId where BillTable ='BillCoutingSettleAccounts' and damd.DPTID=4053 and ReceiptDate>='" + BeginDate + " 00:00:00' AND ReceiptDate<'" + EndDate + " 00:00:00' AND BillNumberStatus<>259 group by damo.GoodsId)  d on d.GoodsId=a.GoodsId");
            stringBuilder3.AppendLine("left join (select damo.GoodsId, sum(damo.qty) qty from damd inner join damo on damo.BillNumberId = damd.FormId where BillTable ='BillCoutingZD' and damd.DPTID=4209 and ReceiptDate>='" + BeginDate + " 00:00:00' AND ReceiptDate<'" + EndDate + " 00:00:00' AND BillNumberStatus<>259 group by damo.GoodsId)  e on e.GoodsId=a.GoodsId");
            // The outer filter mirrors the subqueries' date range and status exclusion but targets
            // BillTable BillCoutingZD in the other department.
            stringBuilder3.AppendLine(" where   a.CallOutStatus IN ('4621','4103','4622','4626') and BillTable ='BillCoutingZD' and damd.DPTID=4053 And Damd.ReceiptDate>='" + BeginDate + " 00:00:00' AND Damd.ReceiptDate<'" + EndDate + " 00:00:00' AND damd.BillNumberStatus<>259  group by a.GoodsId,GDGoodsName)");
            // SQL Server requires an alias on a derived table in FROM, so SaleTotalReport must
            // stay.
            stringBuilder3.AppendLine(") SaleTotalReport");
            stringBuilder3.AppendLine("group by GoodsId,GoodsName");
            // DbName only selects the connection string; the built text is executed as is.
            return dataTable = SqlHelpers.ExecuteDataTable(DBConnect.GetConnectString(DbName), stringBuilder2.ToString());
        }

        /// <summary>
        /// Runs the split lookup for one bill through a stored procedure and returns its rows, or
        /// an empty table when the first row is flagged.
        /// </summary>
        public override DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            DataTable dataTable = new DataTable();
            // BillNumberId is sent under two parameter names and the remaining values are fixed,
            // so the caller controls only the bill and the operator.
            IDataParameter[] array = new SqlParameter[]
            {
                new SqlParameter("@Param0", ""),
                new SqlParameter("@BillNumberId", BillNumberId),
                new SqlParameter("@OperatorId", OperatorId),
                new SqlParameter("@stypeid", "4257"),
                new SqlParameter("@tyepd", "39499"),
                new SqlParameter("@BillNumberId1", BillNumberId)
            };
            dataTable = SqlHelpers.ExecuteDataTable(DBConnect.GetConnectString(DbName), "Bill_Sale_Split_Billid_Mdw_ZD_SEL", array, dataTable);
            bool flag2 = dataTable.Rows.Count > 0;
            if (flag2)
            {
                // Only the first row is checked: EditTime and 39499, the same value sent as
                // @tyepd, are both converted to strings and compared.
                bool flag3 = GeneralOperate.Equals2(GeneralOperate.Convert2String(dataTable.Rows[0]["EditTime"]), GeneralOperate.Convert2String(39499));
                if (flag3)
                {
                    // A fresh DataTable has no columns and no rows, so callers then receive no
                    // schema from the procedure.
                    dataTable = new DataTable();
                }
            }
            // With no rows, the procedure's zero-row result is returned unchanged.
            return dataTable;
        }
    }
}
