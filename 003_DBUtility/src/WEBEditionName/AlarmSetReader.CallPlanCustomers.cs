/*
 * Maintains visit-plan customer lists in the client database named by DBName by building T-SQL
 * text and passing it to Common helpers. Plan detail rows in PF_PlanningCustomerD are ordered by
 * SortNumber in steps of 10. Loading a plan numbers customers that have no short name, deleting a
 * row closes the gap it leaves, and moving a row swaps it with its neighbour.
 * GetNewCallPlanningList returns the plan owner's user name through etypeid, which is the form
 * IfExistDate takes. Customer lists by line are read with a raw filter fragment, and
 * SaveCustomerLine runs caller-built SQL unchanged.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    #region 区分不同的版本，作出重载
    //区分不同的版本，作出重载



    public partial class AlarmSetReader : BaseWEBEditionName
    {
        //新增/修改拜访计划
        public override System.Data.DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {

            StringBuilder strFld = new StringBuilder();
            // The WHERE keeps only customers whose ShortName is null or empty, so the check at 82
            // holds whenever any row comes back.
            strFld.Append("SELECT pp3.Customerid,pp3.ShortName " +
                          "FROM " +
                          "PF_PlanningCustomer pp2 " +
                          "INNER JOIN MF_Customer pp3 ON pp2.CustomerID = pp3.Customerid " +
                          "WHERE pp2.BillID = '" + SqlText(Billid) + "' AND isnull(pp3.ShortName,'') = ''");
            System.Data.DataTable dt = Common.ExecuteDataTable(Common.ClientStr(DBName), strFld.ToString());

            StringBuilder strList;
            StringBuilder strBill;
            System.Data.DataTable dtBill;

            if (dt.Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(dt.Rows[0]["ShortName"].ToString()))
                {
                    int count = 0;
                    int i = 0;
                    // Numbers the rows in the order the query returned them, so three rows get
                    // SortNumber 10, 20 and 30. The updates are appended to strFld after the
                    // select text, so the batch run at 95 holds both.
                    while (i < dt.Rows.Count)
                    {
                        count += 10;
                        strFld.Append(string.Concat(" update PF_PlanningCustomerD set SortNumber=", count, " where BillID='", SqlText(Billid), "' and CustomerID='", SqlText(dt.Rows[i]["Customerid"].ToString()), "'"));
                        i += 1;
                    }
                }
            }

            // This must run before the list query at 111 so that the returned rows carry the new
            // order.
            Common.ExecuteNonQuery(Common.ClientStr(DBName), strFld.ToString());

            strList = new StringBuilder();
            // Rows with BillState -1 are left out. SortNumber is cast to int so that 100 sorts
            // after 20 rather than before it as text.
            strList.Append(string.Format("select * from PF_PlanningCustomerD where BillID='{0}' and BillState not in (-1) order by CONVERT(int,SortNumber)", SqlText(Billid)));

            strBill = new StringBuilder();
            strBill.Append(string.Format("SELECT (SELECT username FROM dbo.SM_User WHERE employeeid=createoperid) AS UserName,Quarter FROM dbo.PF_PlanningCustomer WHERE BillID='{0}'", SqlText(Billid)));

            dtBill = Common.ExecuteDataTable(Common.ClientStr(DBName), strBill.ToString());

            // If there is no plan header, the ref arguments keep the values the caller passed in.
            if (dtBill.Rows.Count > 0)
            {
                etypeid = dtBill.Rows[0]["UserName"].ToString();
                date = dtBill.Rows[0]["Quarter"].ToString();
            }

            return Common.ExecuteDataTable(Common.ClientStr(DBName), strList.ToString());
        }

        //删除拜访计划的客户
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strFld = new StringBuilder();
            // Only a row in BillState 1, 2 or 4 with the exact customer and sort number is
            // deleted, and b holds the count removed.
            strFld.Append(string.Concat("delete PF_PlanningCustomerD where BillID='", SqlText(billid), "' and BillState in (1,2,4) and CustomerID='", SqlText(customerid), "' and SortNumber='", SqlText(num), "'"));
            int b = Common.ExecuteNonQuery(Common.ClientStr(DBName), strFld.ToString());
            if (b > 0)
            {
                StringBuilder strUpdate = new StringBuilder();
                // Closes the gap left by the delete: removing num 20 from 10, 20, 30 leaves 10,
                // 20, with the old 30 now numbered 20.
                strUpdate.Append(string.Concat("update PF_PlanningCustomerD set SortNumber=SortNumber-10 where BillID='", SqlText(billid), "' and SortNumber>CONVERT(int,'", SqlText(num), "') "));
                strUpdate.Append(string.Concat(" select 1 from PF_PlanningCustomerD where BillState=4 and BillID='", SqlText(billid), "'"));
                // If the batch's select finds no detail row already in state 4, every row of the
                // bill is set to state 4. In that case b becomes that update's row count instead
                // of the delete count.
                if (Common.ExecuteDataTable(Common.ClientStr(DBName), strUpdate.ToString()).Rows.Count <= 0)
                {
                    strUpdate = new StringBuilder();
                    strUpdate.Append(string.Concat("update PF_PlanningCustomerD set BillState=4 where BillID='", SqlText(billid), "'"));
                    b = Common.ExecuteNonQuery(Common.ClientStr(DBName), strUpdate.ToString());
                }
            }

            return b;
        }

        //排序上下移动
        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            StringBuilder strFld = new StringBuilder();
            // Swaps two neighbours and marks both with BillState 3. Moving up from sort 30 gives
            // customerid 20 and newcustomerid 30, so newcustomerid must be the row at sort minus
            // 10, or plus 10 for down. Any other operation adds no statement.
            if (operation == "up")
            {
                strFld.Append(string.Format(@"update PF_PlanningCustomerD set SortNumber={1},BillState=3 where CustomerID='{0}' and BillID='{2}' ", SqlText(customerid), (sort - 10), SqlText(billid)));
                strFld.Append(string.Format(@"update PF_PlanningCustomerD set SortNumber={1},BillState=3 where CustomerID='{0}' and BillID='{2}' ", SqlText(newcustomerid), sort, SqlText(billid)));
            }
            else if (operation == "down")
            {
                strFld.Append(string.Format(@"update PF_PlanningCustomerD set SortNumber={1},BillState=3 where CustomerID='{0}' and BillID='{2}' ", SqlText(customerid), (sort + 10), SqlText(billid)));
                strFld.Append(string.Format(@"update PF_PlanningCustomerD set SortNumber={1},BillState=3 where CustomerID='{0}' and BillID='{2}' ", SqlText(newcustomerid), sort, SqlText(billid)));
            }
            return Common.ExecuteNonQuery(Common.ClientStr(DBName), strFld.ToString());
        }

        //根据线路名称筛选客户
        public override System.Data.DataTable GetCusByLode(string strWhere, string DBName)
        {
            StringBuilder strFld = new StringBuilder();
            // strWhere is pasted raw after "where 1=1", so it must start with " and".
            strFld.Append("select a.customerid,a.Code,a.Name,a.Address,a.BusinessScopeName,a.SmallName,a.BillTypeID,a.ShortName,b.[Name] FROM dbo.MF_Customer a LEFT JOIN  dbo.MF_CustomerLineD b ON a.LineCode=b.LineCode where 1=1 " + strWhere + " order by a.Code");

            System.Data.DataTable dt = Common.ExecuteDataTable(Common.ClientStr(DBName), strFld.ToString());
            StringBuilder strWhereLine;
            if (dt.Rows.Count > 0)
            {
                strWhereLine = new StringBuilder();
                // Only the first row is checked. If its ShortName is empty, every returned
                // customer gets ShortName copied from its own Name and SortNumber 10, 20, and so
                // on in Code order, with strWhere repeated in a subquery.
                if (string.IsNullOrEmpty(dt.Rows[0]["ShortName"].ToString()))
                {
                    int count = 0;
                    int i = 0;
                    while (i < dt.Rows.Count)
                    {
                        count += 10;
                        strWhereLine.Append(string.Concat(" update MF_Customer set ShortName=[Name],SortNumber=", count, " where Customerid='", SqlText(dt.Rows[i]["Customerid"].ToString()), "' and Customerid in (select a.customerid FROM dbo.MF_Customer a LEFT JOIN  dbo.MF_CustomerLineD b ON a.LineCode=b.LineCode where 1=1 ", strWhere, ")"));
                        i += 1;
                    }
                    Common.ExecuteNonQuery(Common.ClientStr(DBName), strWhereLine.ToString());
                }
            }

            strFld = new StringBuilder();
            // Reselects with the same filter but without ShortName, now ordered by the SortNumber
            // just written.
            strFld.Append("select a.customerid,a.Code,a.Name,a.Address,a.BusinessScopeName,a.SmallName,a.BillTypeID,b.[Name] FROM dbo.MF_Customer a LEFT JOIN  dbo.MF_CustomerLineD b ON a.LineCode=b.LineCode where 1=1 " + strWhere + " order by a.SortNumber");
            return Common.ExecuteDataTable(Common.ClientStr(DBName), strFld.ToString());
        }

        public override int SaveCustomerLine(string sql, string DBName)
        {
            return Common.ExecuteNonQuery(Common.ClientStr(DBName), sql);
        }

        //检测拜访计划中是否在同一个日期
        public override System.Data.DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // etypeid is a user name, resolved here to an employee id. The BillState values
            // returned tell the caller which plans of that user already use this Quarter.
            sql.Append(string.Concat(@"SELECT BillState FROM dbo.PF_PlanningCustomer WHERE createoperid= (SELECT employeeid FROM dbo.SM_User WHERE username='", SqlText(etypeid), "') AND Quarter='", SqlText(date), "'"));

            return Common.ExecuteDataTable(Common.ClientStr(DBName), sql.ToString());
        }
    }
    #endregion
}
