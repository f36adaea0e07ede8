/*
 * Implements three sales operations of the phone interface on top of the database helpers: a
 * review step that may call the stored procedure SP_ICBillCheck_Test, a sales detail report built
 * as one concatenated SQL query, and a sales lookup through the stored procedure SP_IC_SALES.
 * GetReview and GetSaleInfo pass their values as named parameters, while GetSaleDetailReport
 * splices caller values into the SQL text after running them through SqlText. The report first
 * calls getUserPower, which rewrites its permission arguments by reference, so the SQL fragments
 * it picks depend on that call running first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public  partial class LanriRix:BasePhoneInterface
    {
        #region 销售复审
        //销售复审
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            // Bills whose return code says they were not uploaded, or whose type is one of the
            // three listed codes, skip the database call entirely and fall through to the final
            // return true.
            if (strReturnBillCode.Equals("未上传服务器") || (BillIndexType.Equals("2338") || BillIndexType.Equals("2341") || BillIndexType.Equals("39499")))
            {
                if (BillIndexType.Equals("2338") || BillIndexType.Equals("2341") || BillIndexType.Equals("39499"))
                {
                    BillIndexType = "39499";
                }
                else
                {
                    BillIndexType = "14008";
                }
            }
            else
            {
                if (BillIndexType.Equals("2338") || BillIndexType.Equals("2341"))
                {
                    BillIndexType = "39499";
                }
                else
                {
                    BillIndexType = "14008";
                }
                // @BillID and @IndexID both carry nBillID and the operator goes in as @EmpID;
                // @ITypeFlag and @OptUcode are fixed constants.
                IDataParameter[] dataParameter = new IDataParameter[7];
                dataParameter[0] = DbHelperFactory.CreateParameter("@ITypeFlag", 2588036);
                dataParameter[1] = DbHelperFactory.CreateParameter("@BillID", nBillID);
                dataParameter[2] = DbHelperFactory.CreateParameter("@EmpID", OperatorId);
                dataParameter[3] = DbHelperFactory.CreateParameter("@OptUcode", 12982);
                dataParameter[4] = DbHelperFactory.CreateParameter("@AudStat", AudStat);
                dataParameter[5] = DbHelperFactory.CreateParameter("@IndexID", nBillID);
                // The boolean from DbHelperSQLP becomes the method's result, so a failed procedure
                // call reports false to the caller.
                if (DbHelperFactory.DbHelperSQLP(DbName, "SP_ICBillCheck_Test", dataParameter))
                    return true; //执行成功 
                else
                    return false; //执行失败
            }
            return true;
        }
        #endregion

        #region 销售统计明细
        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // getUserPower overwrites PNum, BNum and ENum by reference, so whatever the caller
            // passed for these is replaced by the user's stored rights before any branch below
            // reads them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt_PType = new DataTable();
            StringBuilder StrSql = new StringBuilder();
            string EMPName1 = "";
            string EMPName = "";
            string EMPName2 = "";
            string Manager, SalesmanRight, Empsql, SalesmanFilter;
            string Salesman = string.Empty;
            // This user skips every permission check below, so EMPName and EMPName2 stay empty and
            // no user join or operator filter is added.
            if (UserId == "39593")//如果是老板 则全部
            {
                Manager = "Manager";
                Empsql = "icbillentry.empid";
                Salesman = "nullfun(peman.fname,'') ";//业务员
                SalesmanRight = "''";
                SalesmanFilter = "";
            }
            else
            {
                // A flag value of 14008 means full access; any other value swaps in
                // dbo.CF_GetShowEmp, called with the user id and mode 0 for the select column and
                // with each entry's employee id and mode 1 for the salesman fragment.
                if (PNum == "14008")//全部
                {
                    Manager = "Manager";
                    Empsql = "icbillentry.empid";
                    Salesman = "nullfun(peman.fname,'') ";//业务员
                }
                else
                {
                    Manager = "dbo.CF_GetShowEmp('" + SqlText(UserId) + "',0)";//商品业务员
                    Empsql = "1=1";
                    Salesman = "dbo.CF_GetShowEmp(icbillentry.empid,1)";//业务员
                }
                if (BNum == "14008")//全部
                {
                    SalesmanRight = "''";
                    SalesmanFilter = "";
                }
                else
                {
                    //业务员权限
                    SalesmanRight = "dbo.CF_GetShowEmp('" + SqlText(UserId) + "',1)";
                    // With restricted salesman rights, only bills carrying a manager id greater
                    // than zero are kept.
                    SalesmanFilter = " And icbill.FManagerId > 0";
                }
                if (ENum == "14008")//全部
                {
                    EMPName = "";
                }
                else
                {
                    //制单员权限
                    EMPName = " INNER JOIN t_user user1 ON ICBill.FBillerID = user1.userid ";
                    // The t_user join and the Operatorid condition are added together; the user id
                    // is escaped by SqlText before being quoted into the SQL.
                    EMPName2 = " And client.Operatorid='" + SqlText(UserId) + "' ";//制单员
                }
            }
            StrSql.Append(" SELECT m.Flag as num , icbillentry.FID as DetailID,icbillentry.interid as interid,icbillentry.entryid as entryid,icbill.fbillerid AS FBillerID,ICBillEntry.FEmpID AS FEmpID,");
            StrSql.Append(" icbillentry.FNote AS FExplain,icbillentry.FEntryNote AS FExplain1,icitem.CodeFlag,");
            // Manager is spliced in as a select-list expression, so it must be a column name or a
            // scalar SQL expression.
            StrSql.Append(" ICBillEntry.FICMOInterID,ICBillEntry.Finqtyauxtoicmo,ICBillEntry.FICMOEntryID," + Manager + " ");
            StrSql.Append(", b.FNumber as CustNum,b.FName AS CustName,b.FAddr1 as ShipAddr,app.fname as fname, Operatorid=c.Operatorid,");
            StrSql.Append(" ICBillEntry.FItemID AS ItemID,l.FNumber as unitnum,icitem.fname as SubName,");
            StrSql.Append(" c.FNumber as CustNum2,c.FName as CustName2,");
            StrSql.Append(" Province.FDesc as ProvinceName,Department.FDesc as DepartmentName,icbillentry.FSecCoefficient, ");
            StrSql.Append(" d.FNumber AS UnitGroupNum,icbillentry.MnuAddtionNote,icbillentry.FUOMAddtion,icitem.FShortNum,");
            // lownumflag shows 是 when FSaleStyle is 2 and 否 otherwise; the finish-note reason is a
            // scalar subquery, so it may match at most one row per entry.
            StrSql.Append(" Operator.FName AS OperatorName,l.FName as unitname,icitem.Isentrust,entrustname=isnull((Select fname From t_icitem Where fitemid=icitem.entrustid),''),hamtAmt=0,lownumflag=(CASE WHEN ICBillEntry.FSaleStyle=2 THEN '是' ELSE '否' END), finishnotereason =  (  SELECT FREASON FROM CF_OWNER.T_SAL_FINISHNOTE WHERE FENTRYID=ICBillEntry.FENTRYID  AND FINTERID=ICBillEntry.FINTERID)");
            StrSql.Append(" FROM ICBillEntry ");
            // EMPName sits between the item join and the unit join, which is why its text starts
            // and ends with a space.
            StrSql.Append(" INNER JOIN ICITEM ON ICBILLENTRY.FItemID=ICITEM.FItemID " + EMPName + " LEFT JOIN ICITEM l ON ICBILLENTRY.FUnitID=l.FItemID ");
            StrSql.Append(" INNER JOIN ICUNITGROUP d ON ICITEM.FUnitGroupID=d.FUnitGroupID ");
            StrSql.Append(" inner Join Client on icbill.FSManageType=Client.FItemID" + EMPName2);
            StrSql.Append(" INNER JOIN Department ON b.FDCStoreID=Department.FItemID ");
            // Both date bounds are inclusive and are quoted into the SQL as literals.
            StrSql.Append(" WHERE icbill.FDATE >= '" + SqlText(BeginDate) + "' AND icbill.FDATE <= '" + SqlText(EndDate) + "' ");
            // Item, customer, stock and employee filters are prefix matches: for example, a
            // PTypeID_ of 01 keeps items whose number starts with 01.
            StrSql.Append(" AND ICItem.FNumber LIKE '" + SqlText(PTypeID_) + "%' AND c.FNumber LIKE '" + SqlText(BTypeID_) + "%'");
            StrSql.Append(" And ICBillEntry.FDCStockID IN (Select FItemID From Stock Where FNumber LIKE '" + SqlText(KTypeID_) + "%') AND ICBillEntry.FEmpID IN (Select FItemID From Emp Where FNumber LIKE '" + SqlText(ETypeID) + "%') ");
            StrSql.Append(" AND ICBill.FBillerID = ICBill.FBillerID AND " + Empsql + " " + SalesmanRight + " ");
            StrSql.Append(" AND ICBill.FManagerId = ICBill.FManagerId " + Salesman + " " + SalesmanFilter + " " + EMPName1 + " ORDER BY ICBillEntry.FInterID ");

            // dt_PType is the empty table handed to helper_2SE.ExecuteDatatableP; the table it
            // returns goes straight back to the caller.
            DataTable resultTable = helper_2SE.ExecuteDatatableP(DbName, StrSql.ToString(), dt_PType);
            return resultTable;
        }
        #endregion
        #region 销售查询销售表
        public override DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            DataTable ds = new DataTable();
            Dictionary<string, object> srcValues = new Dictionary<string, object>();
            string strCheckDate = "";
            // The current time, formatted as a 14-digit yyyyMMddHHmmss string, is sent as both
            // @emp and @empflag.
            DateTime dtLogin = CommonHelper.CurrentTime;
            strCheckDate = CommonHelper.DateTime14ToStr(ref dtLogin, "yyyyMMddHHmmss");
            // Cmode selects the procedure mode through @ITypeFlag; apart from it, only the
            // operator id comes from the caller, and the date window, province, department and
            // item and customer filters are fixed.
            srcValues.Add("@ITypeFlag", Cmode);
            srcValues.Add("@tBillDate", "1900-01-01");
            srcValues.Add("@tBillDate_", "2021-09-09");
            srcValues.Add("@provincesel", "14008");
            srcValues.Add("@departmentsel", "14008");
            srcValues.Add("@cktypeid", "0");
            srcValues.Add("@emptypeid", "39499");
            srcValues.Add("@emp", strCheckDate);
            srcValues.Add("@empflag", strCheckDate);
            srcValues.Add("@custmcll", "");
            srcValues.Add("@custN", "");
            srcValues.Add("@custN_", "");
            srcValues.Add("@itemmcll", "");
            srcValues.Add("@itemN", "");
            srcValues.Add("@itemN_", "");
            srcValues.Add("@OperatorId", Operatorid);
            // Parameters go to helper_2008 as a name-to-value dictionary rather than being spliced
            // into SQL text as in the report above.
            return helper_2008.ExecuteDatatableP(DbName, "SP_IC_SALES", ds, srcValues);
        }
        #endregion

        //SQL字符串转义
    }
}
