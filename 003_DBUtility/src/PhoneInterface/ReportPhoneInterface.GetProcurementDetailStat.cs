/*
 * Builds and runs a SQL query that returns goods-level detail rows for a date range, filtered by
 * several type codes and shaped by the caller's permissions. The method first loads the user's
 * permission counts into shared instance fields, then uses them to choose which extra columns and
 * join are spliced into the query. Every caller-supplied value passes through EscapeSql before it
 * is concatenated into the SQL text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 流水统计-商品明细
        /// </summary>
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            // The later branches read PNum, BNum and ENum, so this call must come first or they
            // would see stale values from a previous call.
            getUserPower(DbName, UserId, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string strWhere = "";
            // SortID picks a date column, formatted as yyyy-mm-dd by style 23, to append at the
            // end of the WHERE clause; a null or unrecognised SortID appends nothing.
            if (SortID != null)
            {
                if (SortID.Trim().Equals("FDate"))
                {
                    strWhere = "and Convert(Varchar(10),p.FDate,23) ";
                }
                else if (SortID.Trim().Equals("FChkDate"))
                {
                    strWhere = " and Convert(Varchar(10),p.FChkDate,23) ";
                }
                else if (SortID.Trim().Equals("FSettleDate"))
                {
                    strWhere = " and Convert(Varchar(10),p.FSettleDate,23) ";
                }
                else if (SortID.Trim().Equals("FUpdateDate"))
                {
                    strWhere = " and Convert(Varchar(10),p.FUpdateDate,23) ";
                }
                else if (SortID.Trim().Equals("FModifyDate"))
                {
                    strWhere = " and Convert(Varchar(10),p.FModifyDate,23) ";
                }
                else if (SortID.Trim().Equals("FDateT"))
                {
                    strWhere = " and Convert(Varchar(10),p.FDateT,23) ";
                }
            }

            string KQueryFieldSql = "", KJoinSql = "";
            string queryStr = string.Empty;
            // This user id skips the permission checks and always gets the constant placeholder
            // columns.
            if (UserId == "AirRejoin")
            {
                queryStr += ", 0 as FTypeCount";
                queryStr += " ,'' as FTypeCount";
            }
            else
            {
                // A permission count of "0" swaps the user-specific fragment for a constant
                // column.
                if (this.PNum != "0")
                {
                    queryStr += StringTable.GetString(1597677) + EscapeSql(UserId) + StringTable.GetString(75);
                }
                else
                {
                    queryStr += ", 0 as FTypeCount";
                }
                if (this.BNum != "0")
                {
                    queryStr += StringTable.GetString(1597850) + EscapeSql(UserId) + StringTable.GetString(3626);
                }
                else
                {
                    queryStr += " ,'' as FTypeCount";
                }
                // A non-zero ENum adds both an extra select field and a join, which are spliced in
                // together below; otherwise both stay empty.
                if (this.ENum != "0")
                {
                    KQueryFieldSql = StringTable.GetString(1623485);
                    KJoinSql = StringTable.GetString(1417031) + EscapeSql(UserId) + StringTable.GetString(4546);
                }
                else
                {
                    KQueryFieldSql = "";
                }
            }

            sb.Append("select p.FDate,p.FBillNo,p.FSeedBillNo,p.FBrandName as FTypeName,p.FClientName,p.FStockName,p.FFullName,p.FSupplierCode,p.FShortNumber,p.FGoodsCName,FDepartmentName as FContractClass,p.FPTypeID,p.FPrice, ");
            // Example: price 10, qty 3, discount 90, tax 13 gives FAmount 30, FDiscountAmount
            // 27.00 and FTaxAmount Round(27,2)*13/100 = 3.51.
            sb.Append(" p.FQty, p.FPrice*p.FQty as FAmount, p.FDiscountRate,convert(Decimal(12,2),p.FPrice*p.FQty*p.FDiscountRate/100) as FDiscountAmount,p.FTaxRate,convert(Decimal(12,2),Round(p.FPrice*p.FQty*p.FDiscountRate/100,2)*p.FTaxRate/100) As FTaxAmount, p.FBillType, ");
            sb.Append(" convert(Decimal,1) as F_101 ,convert(Decimal,1) as F_102, p.FBrandID FCountryID, FTypeID, p.FBrandName, p.FDepartmentID, p.FDepartmentName, p.FModel, p.FKFPeriod, ");
            // FSHCount 0 or 1 gives the quantity as an integer; any other value divides by
            // FCommodityQty to six decimals, so qty 12 over 4 gives 3.000000.
            sb.Append(" p.FBatchNo,p.FSmallQty, FShortNumber,p.FGoodsFullName,p.FGoodsNumber,case p.FSHCount when 0 then cast(p.FQty as int) when 1 then convert(int,(p.FQty)) else cast((convert(decimal(18,6),p.FQty)/p.FCommodityQty) as decimal(18,6)) END FQty2 ");//数量转换类型
            sb.Append(" ,FStartdate,Fapprovedate,F_103,F_126,FType,p.FOrderInterID, p.FOrderEntryID, p.FEmpName as FKPerson, FTotalCost FOutAmount");
            sb.Append(" ,p.FDescription,p.FEmpDescription,p.FStockAlias,p.FFullGoodsName ");
            sb.Append(StringTable.GetString(1624852) + KQueryFieldSql + StringTable.GetString(1624885) + queryStr + StringTable.GetString(1624908) + KJoinSql);
            sb.Append(StringTable.GetString(1599081) + EscapeSql(BeginDate) + StringTable.GetString(1510496) + EscapeSql(EndDate) + StringTable.GetString(151464));
            // These filters are LIKE patterns taken as given, but ETypeID gets a trailing %, so
            // "01" also matches "0123".
            sb.Append(" and CONVERT(varchar(100),p.FSTypeID) like '" + EscapeSql(PTypeID_) + "' and CONVERT(varchar(100),p.FBrandID) like '" + EscapeSql(BTypeID_) + "' and k0.FTypeID like '" + EscapeSql(KTypeID_) + "' and f1.FItemID like '" + EscapeSql(ETypeID) + "%' " + strWhere);
            return DbHelperSQL.Query(DbName, sb.ToString(), dt);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. it's
        /// becomes it''s; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
