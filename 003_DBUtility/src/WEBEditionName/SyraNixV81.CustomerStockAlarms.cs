/*
 * Manages per-customer stock alarm settings and a product sales report, against a database chosen
 * by name through DbHelperHelperACC. GetCusPtypeAlarmSet first inserts default alarm rows with an
 * alarm quantity of 5 for the customer and for listed products that lack one. It then returns the
 * ABCPtype rows limited to products that have alarm settings for that customer. GetExcelPtypeStock
 * sums sold quantities per product from the sales bill tables under optional date, customer and
 * employee filters, and UpdatePtypeAlarmSetValue rewrites alarm values for one customer and bill
 * number. Every caller-supplied value placed into SQL text goes through EscapeSql.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取设置预警值数据
        /// </summary>
        public override System.Data.DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            //判断客户是否存在预警值，没有则添加初值5
            string SqlAddAlarm = string.Format("SELECT a.Ptypeid FROM ABCPtype a WHERE NOT EXISTS (SELECT Ptypeid FROM BtypePtypeAlarmSet b WHERE b.Ptypeid = a.Ptypeid AND b.Btypeid ='{0}') AND a.Ptypeid ='{1}'", EscapeSql(btypeid), "1");
            // The check returns a row only when product '1' exists in ABCPtype and has no alarm
            // row for this customer.
            DataTable dtAlarm = DBUtility.DbHelperHelperACC.Query(DBUtility.DbHelperHelperACC.GetConnection(DBName), SqlAddAlarm).Tables[0];
            string supplierid = string.Empty;
            if (dtAlarm.Rows.Count > 0)
            {
                supplierid = dtAlarm.Rows[0]["supplierid"].ToString();
            }
            else
            {
                // When the check returns no row, the current EID becomes the creator and a default
                // row is inserted for the customer with Ptypeid '1', AlarmQty 5, and zero alarm
                // type and discount type.
                supplierid = this.GetCurrentEID();
                string[] strAAA = { "insert into BtypePtypeAlarmSet(CreaterID,btypeid,Ptypeid,AlarmTypeid,AlarmQty,DiscountValueType)values('", EscapeSql(supplierid), "','", EscapeSql(btypeid), "','1','0','5','0')" };
                string SqlAABB = string.Concat(strAAA);
                // The count returned here is not used, and this default row is written before the
                // product list is read.
                int UpdState = DBUtility.DbHelperHelperACC.ExecuteSqlTran(DBUtility.DbHelperHelperACC.GetConnection(DBName), SqlAABB);
            }

            string strTemp = "";
            if (!string.IsNullOrWhiteSpace(btypeid))
            {
                // This restricts the final product queries to products that already have an alarm
                // row for this customer, with the closing parenthesis passed as the second
                // argument. A blank btypeid adds no restriction, so every product is returned.
                strTemp = string.Format(" and AA.Ptypeid in (select Ptypeid from BtypePtypeAlarmSet where btypeid = '{0}'{1}", EscapeSql(btypeid), ")");
            }

            string cusAlarmDataSql = string.Empty;
            string strSQL = string.Empty;
            DataTable PtypeIDDataTable = new DataTable();
            // With no product list, nothing more is inserted and the filtered product table is
            // returned at once.
            if (string.IsNullOrWhiteSpace(ptypeid))
            {
                strSQL = string.Format(@"SELECT *FROM ABCPtype AA WHERE 1=1 {0} ", strTemp);
                return DBUtility.DbHelperHelperACC.Query(DBUtility.DbHelperHelperACC.GetConnection(DBName), strSQL).Tables[0];
            }

            string PtypeCodeIDs = ptypeid;
            char[] arrChar = new char[] { ';' };
            // The list is semicolon-separated, and each entry holds an id followed by '-' and a
            // suffix. Every entry must contain '-', since LastIndexOf returns -1 otherwise and
            // Substring then throws.
            string[] tempPtypeID = PtypeCodeIDs.Split(arrChar);
            string Sql;
            DataTable dtPa;
            for (int x = 0; x < tempPtypeID.Length; x++)
            {
                // This keeps the text before the last '-', so 'P01-3' gives 'P01' and 'A-B-2'
                // gives 'A-B'.
                string aa = tempPtypeID[x].Substring(0, tempPtypeID[x].LastIndexOf('-'));
                // The literal id 'Ptypeid' maps to the condition Ptypeid=1. The first other entry
                // opens the WHERE clause and later ones add OR terms, so 'P01-1;P02-1' yields
                // where ptypeid='P01' OR ptypeid='P02'.
                if (aa == "Ptypeid")
                {
                    cusAlarmDataSql = cusAlarmDataSql + string.Format(" OR Ptypeid={0}", 1);
                }
                else if (x == 0)
                {
                    cusAlarmDataSql = cusAlarmDataSql + string.Format(" where ptypeid='{0}'", EscapeSql(aa));
                }
                else
                {
                    cusAlarmDataSql = cusAlarmDataSql + string.Format(" OR ptypeid='{0}'", EscapeSql(aa));
                }
            }
            // The NOT EXISTS test is appended with AND after the built conditions, keeping only
            // listed products with no alarm row for this customer yet.
            Sql = string.Format(" SELECT Ptypeid FROM ABCPtype a {0} AND NOT EXISTS (SELECT Ptypeid FROM BtypePtypeAlarmSet b WHERE b.Ptypeid = a.Ptypeid AND b.Btypeid ='{1}')", cusAlarmDataSql, EscapeSql(btypeid));
            dtPa = DBUtility.DbHelperHelperACC.Query(DBUtility.DbHelperHelperACC.GetConnection(DBName), Sql).Tables[0];

            if (dtPa.Rows.Count > 0)
            {
                string Qty = string.Empty;
                // One insert per missing product is concatenated into a single batch, each with
                // AlarmQty 5 and supplierid as creator, and the batch runs in one ExecuteSqlTran
                // call.
                for (int p = 0; p < dtPa.Rows.Count; p++)
                {
                    Qty = Qty + "insert into BtypePtypeAlarmSet(CreaterID,Ptypeid,AlarmTypeid,AlarmQty,DiscountValueType)values('" + EscapeSql(supplierid) + "','" + EscapeSql(dtPa.Rows[p]["Ptypeid"].ToString()) + "','0','5','0') ";
                }
                int result = DBUtility.DbHelperHelperACC.ExecuteSqlTran(DBUtility.DbHelperHelperACC.GetConnection(DBName), Qty);
            }
            // This returns the same filtered product query as the early exit, now after the
            // default rows are in place.
            strSQL = string.Format(@"SELECT *FROM ABCPtype AA WHERE 1=1 {0} ", strTemp);
            return DBUtility.DbHelperHelperACC.Query(DBUtility.DbHelperHelperACC.GetConnection(DBName), strSQL).Tables[0];
        }

        /// <summary>
        /// 获取excel产品库存表
        /// </summary>
        public override DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string Ptypeid = "";
            // Each non-blank argument adds one AND condition to a fragment that is placed in the
            // inner sales query's WHERE clause. Dates are compared as the given strings.
            if (!string.IsNullOrWhiteSpace(StartTime))
            {
                Ptypeid = Ptypeid + " AND BillTable.RDate >= '" + EscapeSql(StartTime) + "'";
            }
            if (!string.IsNullOrWhiteSpace(EndTime))
            {
                Ptypeid = Ptypeid + " AND BillTable.RDate <= '" + EscapeSql(EndTime) + "'";
            }
            if (!string.IsNullOrWhiteSpace(cusid))
            {
                Ptypeid = Ptypeid + " AND BillTable.Btypeid = '" + EscapeSql(cusid) + "'";
            }
            if (!string.IsNullOrWhiteSpace(empid))
            {
                Ptypeid = Ptypeid + " AND employee.Empid = '" + EscapeSql(empid) + "'";
            }
            sb.Append(" ");
            // LastQty, RDate, Billnumber, Remark, Btypename and Empname are constant placeholders,
            // so the result always has the same column set, and RowIndexID repeats the product
            // code.
            sb.Append(" SELECT");
            sb.Append("     ABCPtype.Ptypecode RowIndexID, ");
            sb.Append("     ABCPtype.Ptypename,");
            sb.Append("     ABCPtype.Ptypecode,");
            sb.Append("     ABCPtype.Spec,");
            sb.Append("     SUM(SalesCount) SalesCount,");
            sb.Append("     '0' LastQty,");
            sb.Append("     '' RDate,");
            sb.Append("     '' Billnumber, ");
            sb.Append("     ABCPtype.unit,");
            sb.Append("     '' Remark,");
            sb.Append("     '' Btypename,");
            sb.Append("     '' Empname");
            sb.Append(" FROM");
            sb.Append("     ABCPtype");
            // The LEFT JOIN keeps products without matching sales; their SalesCount is then null.
            sb.Append("     LEFT JOIN (");
            sb.Append("     SELECT ");
            sb.Append("SalesBillTable.RDate, SalesBillingTable.Ptypeid, SUM( SalesBillingTable.Qty ) SalesCount,SalesBillTable.Btypeid , SalesBillTable.EmpID,SalesBillTable.Remark,EmployeeID,DeptID ");
            sb.Append(" FROM ");
            sb.Append("     SalesBillTable SalesBillTable");
            sb.Append("     LEFT JOIN SalesBillingTable SalesBillingTable ON SalesBillTable.EmpID = SalesBillingTable.EmpID ");
            sb.Append(" WHERE ");
            // Only lines with AutoID 0 and a status other than '作废' are summed, before the
            // optional filters are applied.
            sb.Append("     AutoID = 0 ");
            sb.Append("     AND status != '作废' ");

            sb.Append(" " + Ptypeid + " GROUP BY");
            sb.Append("     SalesBillingTable.Ptypeid,SalesBillTable.Btypeid ,SalesBillTable.EmpID,SalesBillTable.Remark,EmployeeID,DeptID");
            sb.Append(" ) BillTable ON ABCPtype.Ptypeid = BillTable.Ptypeid");
            sb.Append(" LEFT JOIN Employee employee ON employee.Empid = BillTable.Empid WHERE 1=1");
            // The outer GROUP BY folds the inner per-customer and per-employee groups back to one
            // row per product, and rows are sorted by Ptypecode.
            sb.Append(" GROUP BY");
            sb.Append("     ABCPtype.Ptypeid,ptypecode,ptypename,spec,SalesCount,unit");
            sb.Append(" ORDER BY Ptypecode");
            return DBUtility.DbHelperHelperACC.Query(DBUtility.DbHelperHelperACC.GetConnection(DBName), sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 更新客户设置预警信息
        /// </summary>
        /// <param name="btypeid">客户ID</param>
        /// <param name="fieldValue">库存预警值</param>
        /// <param name="fieldValue2">有效期预警</param>
        /// <param name="type">类型1是按分类2是全部3是个别</param>
        /// <param name="DBName">数据库名</param>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            string result = "";
            // Type 1 sets both AlarmQty and VaildAlarmQty from fieldValue and fieldValue2. Types 2
            // and 3 build the same statement, setting AlarmQty only and ignoring fieldValue2.
            // Every update is scoped by both Btypeid and Billnumberid.
            if (type == "1")
            {
                string[] str1 = { "update BtypePtypeAlarmSet set AlarmQty='", EscapeSql(fieldValue), "' ,VaildAlarmQty ='", EscapeSql(fieldValue2), "' where Btypeid = '", EscapeSql(btypeid), "' AND Billnumberid = '", EscapeSql(billnumberid), "'" };
                result = string.Concat(str1);
            }
            else if (type == "2")
            {
                string[] str1 = { "update BtypePtypeAlarmSet set AlarmQty ='", EscapeSql(fieldValue), "' where Btypeid = '", EscapeSql(btypeid), "' AND Billnumberid = '", EscapeSql(billnumberid), "'" };
                result = string.Concat(str1);
            }
            else if (type == "3")
            {
                string[] str1 = { "update BtypePtypeAlarmSet set AlarmQty ='", EscapeSql(fieldValue), "' where Btypeid = '", EscapeSql(btypeid), "' AND Billnumberid = '", EscapeSql(billnumberid), "'" };
                result = string.Concat(str1);
            }
            // The method returns whatever ExecuteSqlTran reports for the built statement.
            return DBUtility.DbHelperHelperACC.ExecuteSqlTran(DBUtility.DbHelperHelperACC.GetConnection(DBName), result);
        }
    }
}
