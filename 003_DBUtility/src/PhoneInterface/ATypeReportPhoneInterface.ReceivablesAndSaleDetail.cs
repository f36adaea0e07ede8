/*
 * Two report queries sit on the same partial class. GetReceivableListfz calls the
 * PSStatementDetail_h procedure twice with different parameter sets: the first result goes back
 * through dtTotal, and the second is returned. GetSaleDetaillxReport first lets getUserPower
 * adjust the caller's flags. It then builds one SELECT over PSItem_h joined to PSItem_b, with
 * columns chosen by those flags and filtered by date and by caller-supplied clauses.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace DBUtility.PhoneInterface
{
    partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {
        #region 获取应收款对账
        public override DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            // Dictionary.Add throws on a repeated key, so each parameter name may appear only once
            // in this set.
            Dictionary<string, object> sqlParas = new Dictionary<string, object>();
            sqlParas.Add("single", "0");
            sqlParas.Add("sFilter", "0,1,2,");
            sqlParas.Add("IsShowSub", "");
            sqlParas.Add("BTypeID_", BTypeID_);
            sqlParas.Add("BTypeName_", "");
            sqlParas.Add("STypeID_", "");  //业务员id
            sqlParas.Add("BeginDate", starttime);
            sqlParas.Add("DeptID_", "");  //部门
            // EndDate stays empty here, so endtime reaches only the second call.
            sqlParas.Add("EndDate", "");
            // The STypeID_ argument is sent as StatementDate here and as Column9 below, while the
            // STypeID_ and ETypeID_ keys stay empty.
            sqlParas.Add("StatementDate", STypeID_);
            sqlParas.Add("sTitle", "结算日");
            sqlParas.Add("ResultGrid", 0);
            sqlParas.Add("UserID", 0);
            sqlParas.Add("Column0", 0);
            // Whatever table the caller passed in dtTotal is handed to T_CreateSql and then
            // replaced by the query result.
            dtTotal = T_GetDatatableList(T_CreateSql(DBUtils.GetConnectionString(DbName), "PSStatementDetail_h", dtTotal, sqlParas));


            DataTable dtResult = new DataTable();
            Dictionary<string, object> sqlParas0 = new Dictionary<string, object>();
            sqlParas0.Add("single", "0");
            sqlParas0.Add("sFilter", "0,1,2,");
            sqlParas0.Add("IsShowSub", "");
            sqlParas0.Add("BTypeID_", BTypeID_);
            sqlParas0.Add("BTypeName_", "");
            sqlParas0.Add("ETypeID_", "");  //业务员id
            sqlParas0.Add("DeptID_", "");  //部门
            sqlParas0.Add("BeginDate", starttime);
            sqlParas0.Add("EndDate", endtime);
            sqlParas0.Add("StatementDate", "业务日期");
            sqlParas0.Add("ResultGrid", "");
            sqlParas0.Add("UserID", "");
            sqlParas0.Add("Column2", "");
            sqlParas0.Add("Column3", "");
            sqlParas0.Add("Column4", "");
            sqlParas0.Add("Column5", "");
            sqlParas0.Add("Column9", STypeID_);
            sqlParas0.Add("sTitle", "结算日");
            sqlParas0.Add("Column10", "0");
            sqlParas0.Add("Column6", "结算金额");
            sqlParas0.Add("Column7", "结算金额");
            sqlParas0.Add("Column8", "业务日期");
            sqlParas0.Add("Column11", "");
            sqlParas0.Add("Column12", "");
            sqlParas0.Add("Column0", "应收金额");
            // The returned table replaces the empty dtResult created above.
            dtResult = DBUtils.GetDataTableProc(DBUtils.GetConnectionString(DbName), "PSStatementDetail_h", dtResult, sqlParas0);
            if (dtResult.Rows.Count > 0)
            {
                // This is an exact string match on the sixth column of the first row. "0.00"
                // clears the result, but "0" or "0.000" would not.
                if (dtResult.Rows[0][5].ToString() == "0.00")
                {
                    // A brand-new table is returned, so the caller gets neither rows nor columns.
                    dtResult = new DataTable();
                }
            }
            return dtResult;
        }
        #endregion

        #region 零售开单明细表
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // PNum, BNum and ENum may be rewritten here, and the branches below read the rewritten
            // values. KNum, ANum and SNum are class members, not parameters.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);


            DataTable dt = new DataTable();
            StringBuilder SqlSb = new StringBuilder();
            string ptypeID = string.Empty;
            string ptypeID2;
            string ptypeSID;
            string ptypeSID2;
            // When PNum is "0", the header's own type and code columns are used. Otherwise the
            // query reads a per-user column, for example FldPText7Code_ for UserId "7", and
            // PTypeCode_ becomes a fixed literal.
            if (PNum == "0")
            {
                ptypeID = "PSIItem_h.PSITypeD_ PSIItemD_, ";
                ptypeSID = "PSIItem_h.TypeCode_";
            }else
            {
                ptypeID = "FldPText" + UserId + "Code_ PSIItemD_, ";
                ptypeSID = "'商品分类'";
            }
            // A non-zero BNum switches the price to a per-user column and adds the header's
            // PTypeD_ as an extra PTypeCode2_ column.
            if (BNum == "0")
            {
                ptypeID2 = "PTypeD_";
                ptypeSID2 = "";
            }else
            {
                ptypeID2 = "FldPText" + UserId + "Price_";
                ptypeSID2 = ", PSIItem_h.PTypeD_ PTypeCode2_";
            }

            SqlSb.Append("SELECT  '' FHBatchNumber_, PName_, b.USSpecification_, b.NativePlace_, b.AuthenticationCode_, b.PCName_, b.ProductionBatchNumsng_, b.aValidityDate_, b.UPLossValue_, ");
            SqlSb.Append("SortID_, BeginDate_, BeginDate_1_, BillCode_, BudatEName_, EndDate_, KName_, KTypeID_, PKindName_, ParentTypeID_, PicturePath_, ");
            SqlSb.Append("PicturePath01_, PriceType_, BTypeName_, BillQyOrder_, BillQyTotal_, BillQyTotalRep_, DetailRemark_, DrawStandard_, ETypeName_, ExRate_, ManufacturerName_, ");
            SqlSb.Append("MonthlySupplyQuantity_, PUnit_, PUnitRate_, PackageSpecification_, PriceRemark_, RegisterCertificateNumber_, RegistrationCertificateOwner_, RegistrationCertificateValidityDate_, ");
            SqlSb.Append("SNumName_, SortNum_, StandardsValue_, Standards_, StartDate_, StationedSQY_, swRegName_, SetPriceDate_, TPackRemark_, TaxRate_, ");
            SqlSb.Append("CurPackAmt_, CurUPrice_, CurUnitTax_, TempDue_, ZoomPreQuantity_, PackAreaQuantity_, Taxes_, WholesaleMode_, WmName_, ");
            SqlSb.Append("CurDifPrice_, CurSaleAmt_, CurTotalPrice_, CurUnitPrice_, ETypeID_, InvalidDate_, KTypeD_, ParName_KA, AccPeriod_, Price_, ItemRemark_, ParityRate_, ");
            SqlSb.Append("ExceedManaged_, MaxReceRate_, MaxSendRate_, MinReceRate_, MinSendRate_, NoneRemark_, ParName_, ProductInsideCode_, SerialNoLevel_, ");
            // With both flags "0", this reads "PSIItem_h.PSITypeD_ PSIItemD_, PTypeD_
            // PSIItemPrice_,". The trailing comma in ptypeID is what separates the two
            // expressions.
            SqlSb.Append(" " + ptypeID + ptypeID2 + " PSIItemPrice_, ");
            SqlSb.Append("ProductInsideCode_ ");
            SqlSb.Append(", " + ptypeSID + " PTypeCode_");
            SqlSb.Append(" " + ptypeSID2 + " ");
            // Single quotes in the dates are doubled and null becomes an empty string. BETWEEN
            // includes both ends.
            SqlSb.Append(" FROM PSItem_h INNER JOIN PSItem_b b ON PSItem_h.PSItemD_ = b.MainID_ WHERE BeginDate_ BETWEEN '" + (BeginDate ?? string.Empty).Replace("'", "''") + "' AND '" + (EndDate ?? string.Empty).Replace("'", "''") + "' ");
            // These four arguments are inserted verbatim, so each must be empty or a complete
            // clause starting with AND.
            SqlSb.Append(" " + PTypeID_ + " " + BTypeID_ + " ");
            SqlSb.Append(" " + KTypeID_ + " " + ETypeID + " ");
            // Lines whose BillQyTotal_ is zero are left out of the report.
            SqlSb.Append(" AND BillQyTotal_ <> 0 ");
            SqlSb.Append(" ORDER BY BillCode_ ");
            dt = DBUtils.GetDataTableSql(DBUtils.GetConnectionString(DbName), SqlSb.ToString(), dt);
            return dt;
        }
        #endregion


    }
}
