/*
 * Builds one page of a report from the table returned by GetPayableList. The edition name picks
 * the phone-interface implementation, which runs the query for the given database, warehouse, date
 * range and category. Expected columns the result lacks are then added empty. A row range is
 * worked out from the page number, and each row in it is copied, as trimmed strings, into a
 * BTypeDetailReport.
 */
using DBUtility;
using DBUtility.PhoneInterface;
using Model.Report;
using Singletons;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

namespace BLL.Interface
{
    /// <summary>
    /// 获取分类统计查询报表
    /// </summary>
    public partial class GetStockReport : BaseInterfaceBLL
    {
        /// <summary>
        /// 获取分类统计查询报表(客户明细表 最终版)
        /// </summary>
        /// <param name="EditionName">版本信息</param>
        /// <param name="STypeID_">仓库编号</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="BTypeID_">分类编号</param>
        /// <param name="CountNub">当前查询多少页</param>
        /// <returns>返回 分类明细 页面对象(客户明细表 最终版)</returns>
        public List<BTypeDetailReport> GetPayableListReport(string EditionName, string STypeID_, string BeginDate, string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            List<BTypeDetailReport> model = new List<BTypeDetailReport>();

            // The edition name decides which BasePhoneInterface implementation runs the query, so
            // the data source depends on the edition.
            BasePhoneInterface BasePI = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);

            DataTable dt = new DataTable();
            dt = BasePI.GetPayableList(DbName, STypeID_, BeginDate, EndDate, BTypeID_);

            #region 有可能缺少的列

            // Every column read by name further down must exist, since indexing a DataRow by an
            // absent column name throws. Each missing column is added empty, so its cells hold
            // DBNull and later read as empty strings after ToString.
            if (!dt.Columns.Contains(ColumnNameLookup.Get(8591)))
            {
                dt.Columns.Add(ColumnNameLookup.Get(8591), Type.GetType(typeof(bool).FullName));
            }

            if (!dt.Columns.Contains(ColumnNameLookup.Get(8608)))
            {
                dt.Columns.Add(ColumnNameLookup.Get(8608), Type.GetType("System.Decimal"));
            }

            if (!dt.Columns.Contains(ColumnNameLookup.Get(8625)))
            {
                dt.Columns.Add(ColumnNameLookup.Get(8625), Type.GetType("System.Decimal"));
            }

            if (!dt.Columns.Contains(ColumnNameLookup.Get(8634)))
            {
                dt.Columns.Add(ColumnNameLookup.Get(8634), Type.GetType("System.Decimal"));
            }

            if (!dt.Columns.Contains(ColumnNameLookup.Get(8649)))
            {
                dt.Columns.Add(ColumnNameLookup.Get(8649), Type.GetType("System.Decimal"));
            }

            if (!dt.Columns.Contains(ColumnNameLookup.Get(3072)))
            {
                dt.Columns.Add(ColumnNameLookup.Get(3072), Type.GetType("System.Decimal"));
            }

            if (!dt.Columns.Contains(ColumnNameLookup.Get(2009)))
            {
                dt.Columns.Add(ColumnNameLookup.Get(2009), Type.GetType("System.Decimal"));
            }

            #endregion



            // The row count bounds the page slice worked out below.
            int CountTotal = dt.Rows.Count;
            // Convert.ToInt32 throws FormatException for non-numeric page text, while a null
            // CountNub becomes 0.
            int StarCountNub = Convert.ToInt32(CountNub);
            int StarIndex, EndIndex;

            // One page number gets a fixed index range. Any other page number gets a range
            // computed from it, so page size and offsets come from IntConstants rather than from
            // this method.
            if (StarCountNub == IntConstants.Get(4000))
            {
                StarIndex = IntConstants.Get(4004);
                EndIndex = IntConstants.Get(4008);
            }
            else
            {
                StarIndex = IntConstants.Get(4012) * (StarCountNub - IntConstants.Get(4016)) - IntConstants.Get(4020) - IntConstants.Get(4024);
                EndIndex = IntConstants.Get(4028) * StarCountNub - IntConstants.Get(4032) - IntConstants.Get(4036);
            }

            // A start past the last row means the page does not exist, and the caller gets null
            // instead of an empty list. A start exactly equal to the row count passes this check
            // and yields an empty list.
            if (StarIndex > CountTotal)
            {
                return null;
            }

            // Clamping the end lets the final page be shorter and keeps the loop from indexing
            // rows that are not in the table.
            if (EndIndex > CountTotal)
            {
                EndIndex = CountTotal;
            }

            // The start index is inclusive and the end exclusive. The step between rows is also
            // taken from IntConstants.
            for (int i = StarIndex; i < EndIndex; i += IntConstants.Get(4040))
            {
                BTypeDetailReport BTypeReport = new BTypeDetailReport();

                BTypeReport.XingHao = dt.Rows[i][ColumnNameLookup.Get(8283)].ToString().Trim();
                BTypeReport.PName = dt.Rows[i][ColumnNameLookup.Get(898)].ToString().Trim();
                BTypeReport.BarCode = dt.Rows[i][ColumnNameLookup.Get(5982)].ToString().Trim();
                BTypeReport.TypeName = dt.Rows[i][ColumnNameLookup.Get(930)].ToString().Trim();
                BTypeReport.Unit = dt.Rows[i][ColumnNameLookup.Get(2051)].ToString().Trim();

                // This column may have been added empty above, in which case GetLargeSmall
                // receives an empty string for every row.
                BTypeReport.LargeSmall = GetLargeSmall(EditionName, dt.Rows[i][ColumnNameLookup.Get(2009)].ToString().Trim());

                BTypeReport.State = dt.Rows[i][ColumnNameLookup.Get(5604)].ToString().Trim();
                BTypeReport.BarCode2 = dt.Rows[i][ColumnNameLookup.Get(2927)].ToString().Trim();
                BTypeReport.BarCode3 = dt.Rows[i][ColumnNameLookup.Get(4683)].ToString().Trim();
                BTypeReport.DefaultSupplier = dt.Rows[i][ColumnNameLookup.Get(8608)].ToString().Trim();
                BTypeReport.BatchNo = dt.Rows[i][ColumnNameLookup.Get(8685)].ToString().Trim();
                BTypeReport.UnitNumberLarge1 = dt.Rows[i][ColumnNameLookup.Get(8668)].ToString().Trim();
                BTypeReport.UnitNumberLarge2 = dt.Rows[i][ColumnNameLookup.Get(8591)].ToString().Trim();
                BTypeReport.UnitNumberTransition2 = dt.Rows[i][ColumnNameLookup.Get(8262)].ToString().Trim();


                model.Add(BTypeReport);
            }


            // Reports keep the order of the table's rows within the chosen range.
            return model;
        }


    }
}
