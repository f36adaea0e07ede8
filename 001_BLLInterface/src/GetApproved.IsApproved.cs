/*
 * Fetches approved-bill rows from the edition-specific phone interface and turns each DataRow into
 * an Approved object. Column names and edition names are not written inline. They are resolved
 * once, at type initialisation, from integer keys through ColumnNameLookup.Get, using Lookup for
 * the arrays and Cell for per-row reads. IsApproved picks one of three mappings by testing
 * editionname against three edition arrays in a fixed order, so the first array that contains the
 * edition decides the layout. Two pairs of parallel arrays turn a raw cell value into a display
 * value by shared index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Singletons;

namespace BLL.Interface
{
    public partial class GetApproved
    {
        /// <summary>
        /// Editions mapped with the status, mobile phone and special bill-state fields. This array
        /// is tested first, so an edition listed here and in another array always uses this
        /// mapping.
        /// </summary>
        private static readonly string[] StatusEditions = Lookup(960, 985, 1006, 1027, 1048, 1069, 1084, 1101, 1118, 1143, 1168, 1193, 1218,
            1243, 1268, 1295, 1801, 1822, 1843, 1864, 1885, 1906, 1929, 1950, 1971, 1992);

        private static readonly string[] AuditEditions = Lookup(434, 1320, 1345, 1370, 1395, 1420, 1445, 1470, 1495, 1520, 1545, 1564);

        /// <summary>
        /// Editions whose result set uses a different column layout: bill type, number, date and
        /// amount come from other keys, Warehouse is filled and MPhone is not.
        /// </summary>
        private static readonly string[] AlternateEditions = Lookup(1583, 1598, 1613, 1630, 1647, 1662, 1677, 1692, 1707, 1722);

        /// <summary>
        /// Parallel to SpecialBillStates, with eight entries each: a bill type found at index n
        /// here yields SpecialBillStates[n], so the key order of both arrays must stay aligned.
        /// </summary>
        private static readonly string[] SpecialBillTypes = Lookup(2384, 2389, 2394, 2401, 2404, 2411, 2418, 2425);

        private static readonly string[] SpecialBillStates = Lookup(2430, 2437, 2444, 2453, 2460, 2467, 2478, 2489);

        /// <summary>
        /// Parallel to AuditFlagTexts, with three entries each: a raw audit cell equal to
        /// AuditFlags[1] is shown as AuditFlagTexts[1].
        /// </summary>
        private static readonly string[] AuditFlags = Lookup(2193, 2205, 875);

        private static readonly string[] AuditFlagTexts = Lookup(2196, 2208, 2215);

        /// <summary>
        /// 获取已审数据此接口只获取已审的单据暂时不做其他单据查询
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STypeID_">查询类型0按月 1按日2汇总</param>
        /// <param name="editionname">语言类型 en_US（英文） zh_CN（中文）</param>
        /// <param name="OperatorId">操作人工号 不做权限判断 为空表示不作为参数查询</param>
        /// <param name="StartDate">开始日期yyyy-MM-dd</param>
        /// <param name="EndDate">结束日期yyyy-MM-dd</param>
        /// <param name="BillCode">单据号为空表示不作为参数查询</param>
        /// <param name="BillTypeID">单据类型 为空表示不作为参数查询 </param>
        /// <param name="Comment">备注 </param>
        /// <param name="IfAudit">是否审核 </param>
        /// <returns></returns>
        public List<Approved> IsApproved(string DbName, string STypeID_, string editionname, string OperatorId
            , string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment
            , string IfAudit)
        {
            // Resolves the implementation for the requested edition; the query it runs and the
            // columns it returns depend on this choice.
            DBUtility.PhoneInterface.BasePhoneInterface bpf = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);

            List<Approved> lstapp = new List<Approved>();
            System.Data.DataTable tableValue = new System.Data.DataTable();
            string billType = DBUtility.Billtype.GetBillTypeid(BillTypeID, editionname);
            // Falls back to the caller's raw BillTypeID when the mapping yields an empty string; a
            // null BillTypeID becomes an empty string rather than null.
            if (Convert.ToString(billType) == "")
            {
                billType = BillTypeID ?? "";
            }
            tableValue = bpf.IsApproved(DbName, STypeID_, OperatorId
                , StartDate, EndDate, BillCode, billType, Comment, IfAudit);
            int count = Convert.ToInt32(tableValue.Rows.Count);

            // Ensures the status column exists so the read of this column in the first branch
            // cannot throw. In an added column every value is DBNull, which Convert.ToString turns
            // into an empty Status.
            if (!tableValue.Columns.Contains("状态"))
            {
                tableValue.Columns.Add("状态", System.Type.GetType("System.String"));
            }

            for (int i = 0; i < count; i+=1)
            {
                DataRow row = tableValue.Rows[i];

                // The edition test gives the same answer for every row. An edition in none of the
                // three arrays adds nothing, so the returned list is empty.
                if (Array.IndexOf(StatusEditions, editionname) >= 0)
                {
                    string strBillClass = "";
                    strBillClass = DBUtility.Billtype.GetBillType(editionname, Convert.ToString(row["单据类型"]));

                    // Is -1 when the row's bill type is not in SpecialBillTypes; BillState is then
                    // left unset.
                    int special = Array.IndexOf(SpecialBillTypes, Convert.ToString(row["单据类型"]));

                    Approved appd = new Approved();
                    appd.BillNumber = Cell(row, 2026);
                    appd.BillDate = Cell(row, 898);
                    appd.Amount = Cell(row, 2051);
                    appd.Status = Convert.ToString(row["状态"]);
                    appd.Summary = Cell(row, 1786);
                    appd.BillName = strBillClass;
                    if (special >= 0)
                    {
                        appd.BillState = SpecialBillStates[special];
                    }
                    appd.TxtOperatorDesc = Cell(row, 2068);
                    appd.MPhone = Cell(row, 2500);
                    appd.DateTime = Cell(row, 2155);
                    appd.Auditor = Cell(row, 2515);
                    appd.IfAudit = Cell(row, 2178);
                    appd.BillType = Cell(row, 2530);
                    appd.AuditStatus = Cell(row, 2557);
                    appd.Comment = Cell(row, 2089);

                    lstapp.Add(appd);
                }
                else if (Array.IndexOf(AuditEditions, editionname) >= 0)
                {
                    string strBillClass = "";
                    strBillClass = DBUtility.Billtype.GetBillType(editionname, Convert.ToString(row["单据类型"]));

                    string auditText = "";
                    // An audit value not found in AuditFlags leaves IfAudit as an empty string
                    // instead of the raw value.
                    int flag = Array.IndexOf(AuditFlags, Cell(row, 2178));
                    if (flag >= 0)
                    {
                        auditText = AuditFlagTexts[flag];
                    }

                    Approved appd = new Approved();
                    appd.BillNumber = Cell(row, 2026);
                    appd.BillDate = Cell(row, 898);
                    appd.Amount = Cell(row, 2051);
                    appd.BillName = strBillClass;
                    appd.TxtOperatorDesc = Cell(row, 2068);
                    appd.MPhone = Cell(row, 2500);
                    appd.DateTime = Cell(row, 2155);
                    appd.Auditor = Cell(row, 2515);
                    appd.IfAudit = auditText;
                    appd.BillType = Cell(row, 2530);
                    appd.AuditStatus = Cell(row, 2557);
                    appd.Comment = Cell(row, 2089);

                    lstapp.Add(appd);
                }
                else if (Array.IndexOf(AlternateEditions, editionname) >= 0)
                {
                    string strBillClass = "";
                    // The bill type for the name lookup comes from a different column than in the
                    // other two branches.
                    strBillClass = DBUtility.Billtype.GetBillType(editionname, Cell(row, 2237));

                    Approved appd = new Approved();
                    appd.BillNumber = Cell(row, 2275);
                    appd.BillDate = Cell(row, 2290);
                    appd.Amount = Cell(row, 2299);
                    appd.BillName = strBillClass;
                    appd.BillState = Cell(row, 2582);
                    appd.TxtOperatorDesc = Cell(row, 2312);
                    appd.DateTime = Cell(row, 2323);
                    appd.Auditor = Cell(row, 2605);
                    appd.IfAudit = Cell(row, 2178);
                    appd.Warehouse = Cell(row, 2342);
                    // In this layout AuditStatus and IfAudit both read the same column.
                    appd.AuditStatus = Cell(row, 2178);
                    appd.BillType = Cell(row, 2237);
                    appd.Comment = Cell(row, 2363);

                    lstapp.Add(appd);
                }
            }
            return lstapp;
        }

        /// <summary>
        /// Reads one cell by the column name resolved from the key. A missing column makes the
        /// DataRow indexer throw, and DBNull becomes an empty string.
        /// </summary>
        private static string Cell(DataRow row, int key)
        {
            return Convert.ToString(row[ColumnNameLookup.Get(key)]);
        }

        /// <summary>
        /// Resolves each key in order, so every result keeps its key's position and the parallel
        /// arrays stay aligned. Runs during static field initialisation.
        /// </summary>
        private static string[] Lookup(params int[] keys)
        {
            string[] values = new string[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                values[i] = ColumnNameLookup.Get(keys[i]);
            }
            return values;
        }
    }
}
