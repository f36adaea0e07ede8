/*
 * Reads and updates customer visit-plan rows in EM_Customer_Plan, where LineType '1' rows hold a
 * bill's header and LineType '2' rows hold its customer lines, and runs a few lookups on terminal
 * and dictionary tables. Each method builds one SQL string and runs it through DbHelperSQL against
 * the database named by DBName. Scalar arguments pass through EscapeSql, but some methods put
 * caller-supplied fragments (strWhere, lode, sql) into the statement as given. Deleting a customer
 * line is followed by recomputing the header's CustomCount, and reordering swaps Sort values
 * between two lines in one batch.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel: BaseWEBEditionName
    {

        /// <summary>
        /// Returns the number of deleted customer lines, unless the header fallback below runs, in
        /// which case its result is returned instead.
        /// </summary>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            System.Text.StringBuilder SQL = new System.Text.StringBuilder();

            System.Text.StringBuilder sbDelOrder = new StringBuilder(string.Format("" +
                       "delete from EM_Customer_Plan where LineType='2' and BillId='{0}' and CustomerId ='{1}' and Num ='{2}'", EscapeSql(billid), EscapeSql(customerid), EscapeSql(num)));

            SQL.Append(sbDelOrder);

            int count = DbHelperSQL.ExecuteDB(DBName, SQL.ToString());
            // The header is only recomputed when a line was actually deleted; with zero deletions
            // the method returns 0 straight away.
            if (count > 0)
            {//删除详细订单后再更新总单
                System.Text.StringBuilder SQL1 = new System.Text.StringBuilder();

                // The header's CustomCount becomes the sum of CsCustomCount over the remaining
                // lines of this bill and Num that have IfVisitStore = 'Y'. For example, remaining
                // values 3 and 2 give 5, and no matching lines give 0 through isnull. The header
                // itself is matched by BillId only.
                System.Text.StringBuilder sbUpdateBillTotalHeader = new StringBuilder(string.Format(
                    "update EM_Customer_Plan set CustomCount = (select isnull(SUM(CsCustomCount),0) from EM_Customer_Plan where BillId = '{0}' and LineType = '2' and Num ='{1}' and IfVisitStore = 'Y') where LineType = '1' and BillId = '{0}'"
                    , EscapeSql(billid), EscapeSql(num)));  //4月20号 添加 如果删除子单后  子单里无满足要求的数据则此时要把拜访数量的值更新为0

                SQL1.Append(sbUpdateBillTotalHeader);
                // This runs when the recompute updated no row. It writes '0' into CustomCount, and
                // its affected-row count replaces the delete count.
                if (DbHelperSQL.ExecuteDB(DBName, SQL1.ToString()) <= 0)
                {
                    StringBuilder sbBillTotalHeader = new StringBuilder();
                    sbBillTotalHeader.AppendFormat("update EM_Customer_Plan set CustomCount = '0' where LineType = '1' and BillId = '{0}'", EscapeSql(billid));
                    count = DbHelperSQL.ExecuteDB(DBName, sbBillTotalHeader.ToString());
                }

            }
            return count;

        }

        /// <summary>
        /// With sort 5 and "UP", customerid gets 4 and newcustomerid gets 5; with "DOWN",
        /// customerid gets 6 and newcustomerid gets 5. The operation match is case-sensitive, and
        /// any other value leaves SQL empty.
        /// </summary>
        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            System.Text.StringBuilder SQL = new System.Text.StringBuilder();
            if (operation.Equals("UP"))
            {
                SQL.Append(string.Format(
             "update EM_Customer_Plan set Sort= {1} where  CustomerId = '{0}' and LineType='2' and BillId = '{2}'"
              , EscapeSql(customerid), sort - 1, EscapeSql(billid)));
                SQL.Append(string.Format(
             "update EM_Customer_Plan set Sort= {1} where  CustomerId='{0}' and LineType='2' and BillId = '{2}'"
             , EscapeSql(newcustomerid), sort, EscapeSql(billid)));
            }
            else if (operation.Equals("DOWN"))
            {
                SQL.Append(string.Format(
                "update EM_Customer_Plan set Sort= {1} where  CustomerId='{0}' and LineType='2' and BillId = '{2}'"
                , EscapeSql(customerid), sort + 1, EscapeSql(billid)));
                SQL.Append(string.Format(
               "update EM_Customer_Plan set Sort= {1} where  CustomerId='{0}' and LineType='2' and BillId = '{2}'"
               , EscapeSql(newcustomerid), sort, EscapeSql(billid)));
            }

            // Both updates go out in a single call, so the returned value is the combined result
            // of the pair.
            return DbHelperSQL.ExecuteDB(DBName, SQL.ToString());
        }


        public override System.Data.DataTable GetCusByLode(string strWhere, string DBName)
        {
            System.Text.StringBuilder SQL = new System.Text.StringBuilder();
            // Lists terminals with the number of Sm_OrderPlan rows whose OrderDate equals today
            // formatted as yyyy/mm/dd (style 111); terminals with no orders get 0 through the left
            // join. strWhere is appended verbatim after "where".
            SQL.Append(
                "select a.TerminalId CustomerId,a.TerminalName,a.TerminalCode,IsNull(b.Num,0) Num from Bd_Terminal a left join  (select count(*)  Num,TerminalId CustomerId from Sm_OrderPlan  where   OrderDate=CONVERT(varchar,GETDATE(),111) Group BY TerminalId) b on a.TerminalId =b.CustomerId where " + strWhere + " ");
            System.Data.DataTable dt = DbHelperSQL.ExecuteDatatableDB(DBName, SQL.ToString(), 30);
            if (dt.Rows.Count > 0)
            {
                System.Text.StringBuilder SQLX = new System.Text.StringBuilder();
                if (string.IsNullOrEmpty(dt.Rows[0][""].ToString()))
                {
                    int sortNo = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sortNo++;
                        SQLX.Append(string.Concat("", sortNo, "", dt.Rows[i][""].ToString(), "", strWhere, ""));
                    }
                    DbHelperSQL.ExecuteDB(DBName, SQLX.ToString());
                }
            }
            System.Text.StringBuilder SQL1 = new System.Text.StringBuilder();
            SQL1.Append("" + strWhere + "");
            return DbHelperSQL.ExecuteDatatableDB(DBName, SQL1.ToString(), 30);
        }


        /// <summary>
        /// Executes the caller's complete SQL text unchanged and passes back ExecuteDB's result.
        /// </summary>
        public override int SaveCustomerLine(string sql, string DBName)
        {
            return DbHelperSQL.ExecuteDB(DBName, sql);
        }

        public override System.Data.DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            System.Text.StringBuilder SQL = new System.Text.StringBuilder();

            // date must be in yyyy/mm/dd form, because CallDate is converted with style 111 before
            // the string comparison. Rows come back with the highest BillId first.
            SQL.Append(string.Format(
                    "select * from EM_Customer_Plan where LineType='3'  and ETypeId = '{0}' and CONVERT(CHAR,CallDate,111) = '{1}' Order BY BillId desc  "
                    , EscapeSql(etypeid), EscapeSql(date)
            ));
            return DbHelperSQL.ExecuteDatatableDB(DBName, SQL.ToString(), 30);
        }

        public override System.Data.DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            System.Text.StringBuilder SQL = new System.Text.StringBuilder();

            // Grouping collapses lines that repeat the same CustomerId and other columns into one
            // row each, keeping their highest Sort.
            SQL.Append(string.Format(
                   "select BillId,CustomerId,MAX(Sort) Sort,BillDate,PartyBId,PartyBName,CustomCount,RealCount,ETypeId,ETypeName,CreateId,CONVERT(CHAR(10),CallDate,111) CallDate,PartyAId,PartyAName,Num from EM_Customer_Plan where LineType=2  and BillId = '{0}' GROUP BY BillId,CustomerId,BillDate,PartyBId,PartyBName,CustomCount,RealCount,ETypeId,ETypeName,CreateId,CallDate,PartyAId,PartyAName,Num "
                   , EscapeSql(billid)
            ));
            System.Data.DataTable dt = DbHelperSQL.ExecuteDatatableDB(DBName, SQL.ToString(), 30);
            // sort receives the number of grouped rows, not a Sort value; for example, lines for
            // three distinct customers give 3.
            sort = Convert.ToInt32(dt.Rows.Count);

            System.Text.StringBuilder SQL1 = new System.Text.StringBuilder();

            // The returned table is a separate query: at most 50 raw lines of the bill, highest
            // Sort first.
            SQL1.Append(string.Format(
                   "select top(50) BillId,CustomerId,Sort,BillDate,PartyBId,PartyBName,CustomCount,RealCount,ETypeId,ETypeName,CreateId,CONVERT(CHAR(10),CallDate,111) CallDate,PartyAId,PartyAName,Num from EM_Customer_Plan where LineType=2  and BillId = '{0}' order by Sort desc"
                   , EscapeSql(billid)
            ));
            DataTable dt1 = DbHelperSQL.ExecuteDatatableDB(DBName, SQL1.ToString(), 30);
            return dt1;
        }

        public override System.Data.DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {
            System.Text.StringBuilder SQL = new System.Text.StringBuilder();
            // lode is inserted between the join and the where clause as raw SQL, and billid is
            // compared against ToRoleCode.
            SQL.Append(string.Format(
                    "select b.ToRoleCode from Bd_MISDict a left join Bd_MISDictLine b on a.DictType = b.DictType {0} where a.FunctionCode = '{1}' and b.ToRoleCode = '{2}'"
                    , lode, "EM_POSApp", EscapeSql(billid)
            ));
            return DbHelperSQL.ExecuteDatatableDB(DBName, SQL.ToString(), 30);
        }


        /// <summary>
        /// Multiplies (byte + 1) over all 16 bytes of a new Guid into a long, subtracts the current
        /// DateTime ticks, and formats the difference as lowercase hex.
        /// </summary>
        public override string GenerateId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            string returnvalue = string.Format("{0:x}", i - DateTime.Now.Ticks);
            return returnvalue;
        }



        public override System.Data.DataTable GetLodeCusList(string lode, string DBName)
        {
            System.Text.StringBuilder SQL = new System.Text.StringBuilder();

            // The caller supplies everything after "select", so lode must be a complete column
            // list with any from and where clauses.
            SQL.Append(string.Format(
                   "select {0}", lode
            ));
            return DbHelperSQL.ExecuteDatatableDB(DBName, SQL.ToString(), 30);
        }
    }
}
