/*
 * Builds one SQL query that lists batch stock detail rows joined to goods and supplier records,
 * and hands it with an empty table to Common.SetTotalPage, returning whatever that call gives
 * back. The input strings are escaped first. Permission conditions and a supplier-number clause
 * are then built as strings from UserId, BNum, PNum and STypeID_. Finally they are appended to the
 * query in a fixed order, next to the date, status, warehouse, category, employee and goods
 * filters.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using Microsoft.Win32;
namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 供应商统计
        /// </summary>
        /// <param name="DbName">名称</param>
        /// <param name="STypeID_">供应商ID</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="KTypeID_">仓库id</param>
        /// <param name="PTypeID_">商品类别id</param>
        /// <param name="ETypeID">职员ID</param>
        /// <param name="BTypeID_">商品id</param>
        /// <param name="DTypeID_">部门ID</param>
        /// <param name="UseStatus">用户状态</param>
        /// <param name="UserId">权限限制用户id</param>
        /// <returns></returns>
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int UseStatus, string UserId)
        {
            // The table from CreateTable4800 is passed to SetTotalPage together with the finished
            // query.
            DataTable dt = BasePhoneInterface.CreateTable4800();
            StringBuilder strSQL = new StringBuilder();
            string SupplierCondition = "";
            string PIDCondition = "";
            string CompanyCondition = "";
            string EIDCondition = "";
            string TaxRate = "";
            UserId = EscapeSql(UserId);
            STypeID_ = EscapeSql(STypeID_);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ETypeID = EscapeSql(ETypeID);
            BTypeID_ = EscapeSql(BTypeID_);
            // When the goods filter equals "gys003#", the status passed in by the caller is
            // replaced with BillStatus.己审核. The same "gys003#" text is still used in the goods
            // like-filters below.
            if (BTypeID_.Equals("gys003#"))
            {
                UseStatus = (int)BillStatus.己审核;
            }
            // An empty UserId adds no supplier or department permission condition.
            if (UserId.Equals(""))
            {
                SupplierCondition = "";
                PIDCondition = "";
            }
            else
            {
                // If BNum equals "gysgs", suppliers are not restricted. Otherwise only suppliers
                // whose TypeNumber is linked to the user are kept, through t_OrganManageRelative
                // with RelativeType 2 or through t_EmployeeManageRelative.
                if (BNum.Equals("gysgs"))
                {
                    SupplierCondition = "";
                }
                else
                {
                    SupplierCondition = " and a.SupplierID in (select TypeNumber from t_OrganManageRelative where OMUserNumber='" + UserId + "' and RelativeType=2 union all  select TypeNumber from t_EmployeeManageRelative where EMUserNumber='" + UserId + "' and TypeNumber<>'')";
                }
                // PNum equal to "gysgs" is checked first and removes the restriction. Next, BNum
                // equal to "gysgs" limits rows to CompanyNum equal to the user. Otherwise rows are
                // limited to departments linked through RelativeType 5 or the employee relation.
                if (PNum.Equals("gysgs"))
                {
                    PIDCondition = "";
                }
                else if (BNum.Equals("gysgs"))
                {
                    PIDCondition = " and a.CompanyNum='" + UserId + "'";
                }
                else
                {
                    PIDCondition = " and a.DepartmentID in (select TypeNumber from t_OrganManageRelative where OMUserNumber = '" + UserId + "' and RelativeType=5 union all  select TypeNumber from t_EmployeeManageRelative where EMUserNumber='" + UserId + "' and TypeNumber<>'')";
                }
            }
            string SupplierInfo = "";
            // When StringNoHandle returns "", one like clause is built from STypeID_. Otherwise
            // the value is split on commas. For example, "01,02,03" gives "and ( t.FullNumber like
            // '%01%' or t.FullNumber like '%02%' or t.FullNumber like '%03%' ) ", while a value
            // with no comma gives a single like clause.
            if (Common.StringNoHandle(STypeID_.Trim()).Equals(""))
            {
                SupplierInfo = SupplierInfo + "and t.FullNumber like '%" + STypeID_ + "%' ";
            }
            else
            {
                string[] ArrStr2 = STypeID_.Split(',');
                if (ArrStr2.Length <= 1)
                {
                    SupplierInfo = SupplierInfo + "and t.FullNumber like '%" + STypeID_ + "%' ";
                }
                else
                {
                    for (int i = 0; i < ArrStr2.Length; i++)
                    {
                        if (i == 0)
                        {
                            SupplierInfo = SupplierInfo + "and ( t.FullNumber like '%" + ArrStr2[i] + "%' ";
                        }
                        else if (i == ArrStr2.Length - 1)
                        {
                            SupplierInfo = SupplierInfo + "or t.FullNumber like '%" + ArrStr2[i] + "%' ) ";
                        }
                        else
                        {
                            SupplierInfo = SupplierInfo + "or t.FullNumber like '%" + ArrStr2[i] + "%' ";
                        }
                    }
                }
            }
            //字段别名是安卓要的字段名
            strSQL.Append("   ");
            strSQL.Append(" SELECT  b.GoodsID as ProductId,b.GoodsName as ProductName,b.GoodsNumber as ProductNumber,b.GoodsSize as Size,b.GoodsModel as Model,b.BarCode,b.GoodsUnit as Unit,");
            strSQL.Append(" a.GoodsNum,a.AuxGoodsNum,t.FullName as SupplierName,t.TypeNumber as SupplierNumber,t.FullNumber as SupplierParentNumber,");
            // Columns that have no source data are returned as constants, and BillTime is cast to
            // datetime.
            strSQL.Append(" '' as AuxQty,0 as vat,0 as DiscountRate,0 as ByShowId,0 as AppendStatus,cast(a.BillTime as datetime) as BillTime ");
            // Because these are inner joins, a detail row is dropped when it has no goods record
            // (a.GoodsUnit = b.GoodsID) or no supplier record.
            strSQL.Append(" from t_BatchStockDetail as a inner join t_commodity_select as b on a.GoodsUnit = b.GoodsID inner join t_Supplier as t on a.SupplierID = t.TypeNumber");
            // Bill types 18002 and 18005 and rows with a non-zero DelTag are excluded.
            strSQL.Append(" where a.BillType not in(18002, 18005) and a.DelTag = 0" + SupplierCondition + " and a.BillStatus = " + UseStatus + " ");
            // A row is kept only if its unit exists in t_Unit. When ConvertUnit equals ConvertNum,
            // the goods' own unit is checked; otherwise ConvertUnit is checked.
            strSQL.Append(" and exists(select 1 from t_Unit as an where an.TypeNumber = case when a.ConvertUnit = a.ConvertNum then b.GoodsUnit else a.ConvertUnit end)");
            strSQL.Append(" " + EIDCondition + " " + PIDCondition + " ");
            strSQL.Append(" " + TaxRate);
            strSQL.Append(" " + SupplierInfo);
            // Both date bounds are inclusive. An empty category, warehouse or employee filter
            // becomes like '%%', which matches any non-null value.
            strSQL.Append(" and a.BillTime >= '" + BeginDate + "' and a.BillTime <='" + EndDate + "' and b.UGClassNum like '%" + PTypeID_ + "%'");
            strSQL.Append(" and a.WareHouse like '%" + KTypeID_ + "%' and a.ETypeID like '%" + ETypeID + "%' and a.BillStatus = " + UseStatus + " ");
            // In SQL, AND binds tighter than OR, so the status test inside the parentheses applies
            // only to the GoodsID match. A GoodsNumber or BarCode match passes that group on its
            // own, while the earlier lines still require the status.
            strSQL.Append(" and (b.GoodsID like '%" + BTypeID_ + "%' and a.BillStatus = " + UseStatus + " or b.GoodsNumber like '%" + BTypeID_ + "%' or b.BarCode like '%" + BTypeID_ + "%') " + CompanyCondition);
            return Common.SetTotalPage(DbName, strSQL.ToString(), dt);
        }
    }
}
