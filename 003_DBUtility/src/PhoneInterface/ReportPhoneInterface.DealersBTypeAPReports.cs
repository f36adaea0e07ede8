/*
 * Builds and runs two SQL Server report queries that list checked dealers from RetailStoreDetail
 * with office, category and sales columns. Each method assembles one SELECT in a single
 * StringBuilder, choosing column values and aliases from PowerStr_ constants. Both read the shared
 * BNum and BZNum members. Each runs the text against the connection for DbName and fills the table
 * from Model.RetailStoreDetail.db_ds().
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {

        #region 厂家需要单独写的方法，重写基类相应的方法
        /// <summary>
        /// 生成办事处BType-AP报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            // ExecuteDataset is given this table to fill, and its result is what the method
            // returns.
            DataTable dt = Model.RetailStoreDetail.db_ds();
            StringBuilder sb = new StringBuilder();
            // Both strings stay empty unless one of the two checks below matches. If they stay
            // empty, the BZOrGARDAVOId column is an empty literal and the fc_PreOwnedSField column
            // has no alias.
            string CompareElsaVelAndBZOrGARDAVO = "";
            string CompareElsaVelAndBZ = "";
            if (UserId.StrEq(PowerStr_.SuperUser))
            {
                CompareElsaVelAndBZOrGARDAVO = PowerStr_.GARDAVO;
                CompareElsaVelAndBZ = PowerStr_.ElsaVelStore;

            }
            // This check is separate from the UserId check and sets the same pair, so matching
            // either one, or both, gives the same result.
            if (BNum.StrEq(BZNum))
            {
                CompareElsaVelAndBZOrGARDAVO = PowerStr_.GARDAVO;
                CompareElsaVelAndBZ = PowerStr_.ElsaVelStore;
            }
            // Append returns the same builder, so every sb_* variable refers to sb. The finished
            // query is simply the Append calls in order.
            StringBuilder sb_Select = sb.Append("Select  d.Number TerminalNo, d.Name DealerName, ");

            StringBuilder sb_BusinessTypeName = sb.Append(" ");

            StringBuilder sb_SName = sb.Append("[dbo].[fc_SType_ADO]('3') SName, ");

            StringBuilder sb_ServiceStation = sb.Append(" ServiceStation, ");//服务站

            StringBuilder sb_BName = sb.Append("[dbo].[GetBTypeName]() BName, ");//办事处

            // Emits the chosen value as a constant quoted column, so every row carries the same
            // BZOrGARDAVOId.
            StringBuilder sb_BZOrGARDAVOId = sb.Append("'" + CompareElsaVelAndBZOrGARDAVO + "' BZOrGARDAVOId, ");//本标准码

            // BTypeID_ goes inside a quoted literal, so it is escaped first. j is an int and is
            // written unquoted. CompareElsaVelAndBZ is inserted as-is as the column alias.
            StringBuilder sb_PreOwnedSField = sb.Append("[dbo].[fc_PreOwnedSField]('RetailStoreDetail','" + EscapeSqlValue(BTypeID_) + "'," + j + ") " + CompareElsaVelAndBZ + ", ");

            StringBuilder sb_CName = sb.Append("[dbo].[GetCategoryName]('CategoryD','" + EscapeSqlValue(BTypeID_) + "'," + j + ") CName, ");

            // Closes the column list with BTypeID_ twice, as E and as BTypeID. The filter keeps
            // dealers whose IsCheck is 1 or NULL, so a row with IsCheck 0 is dropped.
            StringBuilder sb_PreOwnedBField = sb.Append("'" + EscapeSqlValue(BTypeID_) + "' E,'" + EscapeSqlValue(BTypeID_) + "' BTypeID FROM RetailStoreDetail d WHERE  (d.IsCheck=1 or d.IsCheck IS NULL) ");//销售指标

            return DbMsSql_.ExecuteDataset(DbToStr.GetDbConn(DbName), sb.ToString(), dt);
        }
        /// <summary>
        /// 生成（厂家）办事处BType-AP(线性)报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            DataTable dt = Model.RetailStoreDetail.db_ds();
            StringBuilder sb = new StringBuilder();
            string CompareElsaVelAndBZOrGARDAVO = "";
            string CompareElsaVelAndBZ = "";
            // MTypeID_ stays empty, so it adds nothing where it is appended after TypeStr_ in the
            // AP call.
            string MTypeID_ = "";
            string TypeStr_ = "";
            // Here BTypeID_, not UserId, is compared with SuperUser. A match passes
            // PowerStr_.superA as the AP function's type argument.
            if (BTypeID_.StrEq(PowerStr_.SuperUser))
            {
                TypeStr_ = PowerStr_.superA;
            }
            else
            {
                // For an office id such as B01, this gives the function text followed by 'B01'.
                TypeStr_ = DbToStr.函数获取办事处对应的TypeD + "'" + EscapeSqlValue(BTypeID_) + "'";
            }

            if (UserId.StrEq(PowerStr_.SuperUser))
            {
                CompareElsaVelAndBZOrGARDAVO = PowerStr_.GARDAVO;
                CompareElsaVelAndBZ = PowerStr_.ElsaVelStore;
            }
            if (BNum.StrEq(BZNum))
            {
                CompareElsaVelAndBZOrGARDAVO = PowerStr_.GARDAVO;
                CompareElsaVelAndBZ = PowerStr_.ElsaVelStore;
            }
            StringBuilder sb_Select = sb.Append("Select  d.Number TerminalNo, d.Name DealerName, ");

            StringBuilder sb_BusinessTypeName = sb.Append(" ");

            StringBuilder sb_SName = sb.Append("[dbo].[fc_SType_ADO]('3') SName, ");

            StringBuilder sb_ServiceStation = sb.Append(" ServiceStation, ");

            StringBuilder sb_BName = sb.Append("[dbo].[GetBTypeName]() BName, ");

            StringBuilder sb_BZOrGARDAVOId = sb.Append("'" + CompareElsaVelAndBZOrGARDAVO + "' BZOrGARDAVOId, ");

            // Unlike the non-linear report, these functions get only the table or category name,
            // without BTypeID_ or j.
            StringBuilder sb_PreOwnedSField = sb.Append("[dbo].[fc_PreOwnedSField]('RetailStoreDetail') " + CompareElsaVelAndBZ + ", ");

            StringBuilder sb_CName = sb.Append("[dbo].[GetCategoryName]('CategoryD') CName, ");

            // The AP column is an uncorrelated subquery. It sums fn_GetDealerBTypeToAP per
            // DID/Number/CName/SName group over RetailStoreDetail sales plans, then sums those
            // group totals, so every dealer row shows the same AP.
            StringBuilder sb_AP = sb.Append("(select sum(t.AP) from (select SUM(dbo.fn_GetDealerBTypeToAP('RetailStoreDetail'," + TypeStr_ + MTypeID_ + ")) AS AP from BusinessSalePlan WHERE DealerType = 'RetailStoreDetail' GROUP BY DID, Number,CName, SName) t) AP FROM RetailStoreDetail d WHERE  (d.IsCheck=1 or d.IsCheck IS NULL) ");

            return DbMsSql_.ExecuteDataset(DbToStr.GetDbConn(DbName), sb.ToString(), dt);
        }
        #endregion
    }
}
