/*
 * Serves report and bill data to a phone interface from the database that
 * SQLString.connectionStringList resolves from DbName. One method runs a stored procedure to get a
 * bill number, and another builds SQL text over the in or out report views with fixed filters.
 * Calling the production-bill, stock and tracking overrides throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using DBUtility;
using Model;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface: BasePhoneInterface
    {
        public SaleReportPhoneInterface()
        {
        }

        public override DataTable GetGetBillCodeFromGrasp(string DbName, string LoginID, string nWork, string BillType, string oldBillCode, string BillDate)
        {
            DataTable dt = new DataTable();

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("@nWork", nWork);
            parameters.Add("@nBillType", BillType);
            parameters.Add("@nBillDate", BillDate);
            parameters.Add("@nOldThisNumber", oldBillCode);
            parameters.Add("@cErrText", "");

            dt = SqlHelper.ExecuteDataTable(SQLString.connectionStringList(DbName), "P_MobileAPI_GetBillNumber", parameters);

            return dt;
        }

        public override DataTable GetProductionBillList(string DbName, string LoginID, string BeginDate, string EndDate, string BillCode, string WTypeID_, string PTypeID_, string ScanBar, string Comment)
        {
            throw new NotImplementedException();
        }

        public override DataTable GetProductionBillDetail(string DbName, string LoginID, string BillId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// SignType "IN" reads View_ReportIn and "OUT" reads View_ReportOut, and the comparison is
        /// case-sensitive.
        /// </summary>
        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType)
        {
            string tableName = "";
            if (SignType == "IN")
            {
                tableName = "View_ReportIn";
            }
            else if (SignType == "OUT")
            {
                tableName = "View_ReportOut";
            }

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Append returns the same StringBuilder, so exportSql, strWin and strExcluAgg all
            // refer to strSql and each append extends one query.
            System.Text.StringBuilder exportSql = strSql.Append("select * from " + tableName);

            // A non-blank caller filter is followed by "and" so that the fixed conditions can join
            // it. For example, strWhere "A=1" with "IN" gives "select * from View_ReportIn where
            // A=1 and F_Direct = '公司总部' and Flag != '100'".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere + " and");
            }
            else
            {
                strSql.Append(" where");
            }

            System.Text.StringBuilder strWin = strSql.Append(" F_Direct = '公司总部'");

            System.Text.StringBuilder strExcluAgg = strSql.Append(" and Flag != '100'"); ;

            return SqlHelper.ExecuteDataSet(SQLString.connectionStringList(DbName), strSql.ToString());
        }

        public override DataTable GetStockCargoReport(string DbName, string KTypeID_, string LoginID, string CargoID)
        {
            throw new NotImplementedException();
        }

        public override DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber, string BeginDate, string EndDate, string LoginId)
        {
            throw new NotImplementedException();
        }

        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            throw new NotImplementedException();
        }
    }
}
