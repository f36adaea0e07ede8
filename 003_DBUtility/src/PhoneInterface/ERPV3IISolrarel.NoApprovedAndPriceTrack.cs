/*
 * Provides three database reads for the phone interface, each returning a DataTable: a general
 * stored-procedure call, a list of unapproved bills, and a product's price history for one bill
 * type. Each method resolves a connection string from the database name through MSSqlHelper, then
 * passes it either named parameters or a SQL string built here. GetNoApproved rewrites some
 * incoming bill type codes before calling its procedure. GetPriceTrack escapes its text inputs
 * itself because they are spliced into the query text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model.Report;
using Microsoft.Win32.SafeHandles;
using DBUtility;
using System.Security.Cryptography;
namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// Runs the html_ExecProcedure stored procedure and returns the table MSSqlHelper fills
        /// from its result.
        /// </summary>
        public DataTable ExecProcedure(string DbName, string stypeid, string Cmode, string Operatorid,string StrWhere)
        {
            DataTable dt = new DataTable();
            // Keys are the procedure's parameter names. Only the language, resolved connection
            // path, Operatorid, stypeid and StrWhere come from the caller; every other key gets a
            // fixed empty or "ERP9" value.
            Dictionary<String, Object> dir = new Dictionary<String, Object>();
            String DBFullPath = "";
            DateTime a;
            // Trailing spaces are trimmed from DbName before resolving the full connection string,
            // which is sent as @FullDBName.
            DBFullPath = MSSqlHelper.GetMSSqlConnStr(DbName.TrimEnd(), out a);
            #region 设置参数
            dir.Add("@Language", Cmode);
            dir.Add("@DBName", "ERP9");
            dir.Add("@FullDBName", DBFullPath);
            dir.Add("@BeginCreateDate", "");
            dir.Add("@EndCreateDate", "");
            dir.Add("@CodeStart", "");
            dir.Add("@CodeEnd", "");
            dir.Add("@DeptID", "");
            dir.Add("@EmployeeID", "");
            dir.Add("@Creator", "");
            dir.Add("@BillTypeID", "");
            dir.Add("@AuditState", "");
            dir.Add("@BeginKeepTimeH", "");
            dir.Add("@BeginKeepTimeM", "");
            dir.Add("@BillType", "");
            dir.Add("@BeginClosingDate", "");
            // The caller's Operatorid travels as @BillIDStr.
            dir.Add("@BillIDStr",Operatorid);
            dir.Add("@FilterColumn", "ERP9");
            dir.Add("@FilterWord", "ERP9");
            dir.Add("@VoiceUrl", "ERP9");
            dir.Add("@where", "ERP9");
            dir.Add("@EndClosingDate", "ERP9");
            dir.Add("@Shifts", "ERP9");
            dir.Add("@ProjectID", "");
            dir.Add("@QCTypeID", "ERP9");
            dir.Add("@QCResult", "");
            dir.Add("@CheckInWhID", "");
            dir.Add("@CheckBeginDate", "");
            dir.Add("@typeid", stypeid);
            dir.Add("@TableName", "");
            dir.Add("@CheckEndDate", "");
            dir.Add("@ContractCode", "ERP9");
            dir.Add("@ExpertGroup", "ERP9");
            // StrWhere is passed as a parameter value, not concatenated into any SQL here.
            dir.Add("@StrWhere", StrWhere);
            #endregion
            dt = MSSqlHelper.ExecuteDataSet(MSSqlHelper.GetMSSqlConnStr(DbName),"html_ExecProcedure", dt, dir);
            return dt;
        }
        /// <summary>
        /// Lists bills awaiting approval by calling GetNoApprovedMyHtml with the caller's filters,
        /// after mapping certain bill types to the type the procedure expects.
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // A null BillTypeID becomes "" only when the inherited EditionName is also empty or
            // whitespace; null + null concatenates to "", which trims to "". Otherwise a null is
            // kept.
            if ((BillTypeID + EditionName).Trim() == "")
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";
                }
            }
            
            // Each listed code is swapped for its counterpart, e.g. "AT4050" is sent as "AT4016";
            // codes not listed pass through unchanged.
            if (BillTypeID == "AT4014")//借车出门单处理
            {
                BillTypeID = "AT4015";
            }
            if (BillTypeID == "AT4041")//审核明细费用处理
            {
                BillTypeID = "AT4036"; 
            }
            if (BillTypeID == "AT2008")//订单处理
            {
                BillTypeID = "AT2008";
            }
            if (BillTypeID == "AT2007")//员工分车
            {
                BillTypeID = "AT2007";
            }
            if (BillTypeID == "AT2009")//调度气象信息
            {
                BillTypeID = "AT2037";
            }
            if (BillTypeID == "AT4050")//还车还证单处理
            {
                BillTypeID = "AT4016";
            }
            if (BillTypeID == "SA2028")//客户风险类型设置
            {
                BillTypeID = "SA2039";
            }
            IDataParameter[] param = new IDataParameter[14];
            param[0] = new SqlParameter("@OperatorID", OperatorId);
            param[1] = new SqlParameter("@StartDate", StartDate);
            param[2] = new SqlParameter("@EndDate", EndDate);
            param[3] = new SqlParameter("@BillCode", BillCode);
            param[4] = new SqlParameter("@BillTypeID", BillTypeID);
            param[5] = new SqlParameter("@STypeID", STypeID_);
            param[6] = new SqlParameter("@Comment", Comment);
            param[7] = new SqlParameter("@AudState", AudState);
            DataTable dt = new DataTable();
            // The eight named parameters carry the filters; the procedure's rows fill dt.
            return MSSqlHelper.ExecuteDataTable(MSSqlHelper.GetMSSqlConnStr(DbName), @"GetNoApprovedMyHtml", param, dt);
        }

        /// <summary>
        /// Returns the price log for one product under one bill type, newest entry first, joined
        /// with product, warehouse, position, department, currency and creator details.
        /// </summary>
        public override DataTable GetPriceTrack(string DbName,
            string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            // Quotes are doubled and the value wrapped, so O'Ray becomes 'O''Ray' and is compared
            // as a string literal. PTypeID_ must not be null, since Replace is called on it
            // directly.
            PTypeID_ = PTypeID_.Replace("'", "''");
            PTypeID_ = "'" + PTypeID_ + "'";
            strSql.Append("SELECT UPRLog.BTypeID,ISNULL(BASE_BillType.EditionName,BASE_BillType.BillType) AS BillTypeName,UPRLog.BillID,UPRLog.BillCode,UPRLog.Date,UPRLog.PTypeID,INV_Product.ProductNum,INV_Product.FullName AS PTypeName,INV_Product.Mnemonic AS Shorthand,");
            // Brand name comes from the enabled category of type 57 whose ID matches the product's
            // Brand, or "" when none matches.
            strSql.Append("ISNULL(INV_Product.BarCode,'') AS BarCode,INV_Product.Specification,INV_Product.SecondUnit AS UintB2,INV_Product.MainUnit As UCode,INV_Product.RetailPrice AS UPrice,INV_Product.PTradePrice AS WholesalePrice,INV_Product.AssitPrice AS UPrice2,INV_Product.Assitprice3 AS UPrice3,INV_Product.PurchasePrice AS PPrice,ISNULL((select [Name] from BASE_Category where [Type]=N'57' and IsDisabled=0 and ID=INV_Product.Brand),'') AS BrandName,BASE_Currency.Currency AS CurrencyName,");
            // When the position code or name is blank but a number exists, the label is Name[Num];
            // otherwise it is Code[Name][Num]. For example, code A1, name Shelf and number 3 give
            // A1[Shelf][3].
            strSql.Append("UPRLog.Quantity AS TQuantity,UPRLog.AmountAll AS TAmount,UPRLog.Discount,UPRLog.Rate,UPRLog.TaxPrice,UPRLog.HouseID,ISNULL(HOUSE.WHFullName,'') AS IHOUSEName,(CASE WHEN (isnull(BD_GoodsPosition.PositionCode,'')='' or isnull(BD_GoodsPosition.PositionName,'')='') and isnull(BD_GoodsPosition.Positionnum,'')<>'' THEN ISNULL(BD_GoodsPosition.PositionName,'')+ISNULL(N'['+BD_GoodsPosition.Positionnum+N']','') ELSE ISNULL(BD_GoodsPosition.PositionCode,'')+ISNULL(N'['+BD_GoodsPosition.PositionName+N']','')+ISNULL(N'['+BD_GoodsPosition.Positionnum+N']','') END) AS IGoodsPositionName,UPRLog.GoodsPositionID,BASE_Department.FullName AS IDeptFullName,BASE_Department.DeptID AS IDeptID,BASE_Department.DeptID AS InDeptDeptID,UPRLog.FlushBackDayCount,INV_Product.TaxRate AS TaxRateProduct,UPRLog.TypeFlag,BASE_Employee.FullName AS OperatorName");
            // Inner joins drop log rows whose bill type or product has no match; the other joins
            // are left joins, so their columns may be null.
            strSql.Append(" FROM UPRLog INNER JOIN BASE_BillType ON BASE_BillType.BillTypeID=UPRLog.BTypeID INNER JOIN INV_Product ON INV_Product.GoodsID=UPRLog.PTypeID LEFT JOIN BD_GoodsPosition ON BD_GoodsPosition.ID=UPRLog.GoodsPositionID LEFT JOIN BASE_Department ON BASE_Department.DeptID=UPRLog.DeptID LEFT JOIN BASE_Currency ON BASE_Currency.CurrencyID=INV_Product.Currency LEFT JOIN BASE_Employee ON BASE_Employee.EmployeeID=UPRLog.Creator LEFT JOIN (select BD_House.WHCode,BD_House.WHName+(case when BD_House.WHCode is null then '' else '['+BD_House.WHCode+']' end) AS WHFullName,BD_House.ID from BD_House) AS HOUSE ON HOUSE.ID=UPRLog.HouseID");
            // A null BTypeID_ is treated as "". Log rows with zero quantity are excluded.
            strSql.Append(" WHERE UPRLog.BTypeID=N'" + (BTypeID_ ?? "").Replace("'", "''") + "' AND UPRLog.PTypeID=" + PTypeID_ + " AND UPRLog.Quantity<>0");
            // Bills recorded in DataSourcesBillType under AT4008 with a source type of 100 or more
            // are left out.
            strSql.Append(" AND UPRLog.BillID NOT IN(select BillID from DataSourcesBillType where DSourceTypeID>=100 AND BTypeID='AT4008')");
            // Highest LogID first, so the latest price entry heads the table.
            strSql.Append(" ORDER BY UPRLog.LogID DESC");
            return MSSqlHelper.ExecuteDataTable(MSSqlHelper.GetMSSqlConnStr(DbName), strSql.ToString(), dt);
        }
    }
}
