/*
 * Builds two SQL report queries as text and runs them against the database named by DbName,
 * returning each result as a DataTable. Both report methods first call getUserPower to refresh the
 * permission strings, then pick column expressions according to whether PNum or BNum is "0". The
 * sales-detail report passes every user-supplied ID list through ToIdList before putting it into
 * the SQL text. The receivable/payable report unions positive and negative OtherAmount rows for
 * one BType.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using Model;
using DBUtility;
using Support;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 报表专用条件接口，超市三代3.0
    /// </summary>
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        #region -- 进销存往来账（全部桌面的） --
        /// <summary>
        /// 进销存往来账
        /// </summary>
        /// <param name="DbName">连接字符串</param>
        /// <param name="SortID">新老品类分类编号;1:老品类;2:新品类</param>
        /// <param name="STypeID_">类别编号，多个逗号分隔</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="KTypeID_">仓库编号，多个逗号分隔</param>
        /// <param name="PTypeID_">商品编号，多个逗号分隔</param>
        /// <param name="ETypeID">业务员编号，多个逗号分隔</param>
        /// <param name="BTypeID_">往来单位编号</param>
        /// <param name="UserId">操作员编号</param>
        /// <param name="PNum">权限受限，参考版本</param>
        /// <param name="BNum">权限受限，客商单价版本号，超1为有权限</param>
        /// <param name="ENum">权限受限，业务员版本号，超1为有权限(版本号BTYpe=9相当于业务员)</param>
        public override DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // PNum, BNum and ENum are passed by reference, so the lookup can overwrite the
            // caller's values before the branches below read them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            //计算金额列（最后替换）
            string strCash = "";

            ENum = "0";

            string colIDName, strPrice, colUnitName, strPriceCost;
            string strNumberJIN = string.Empty;

            // When PNum is not "0", the cost comes from f_getPriceCost with the arguments in
            // swapped order; for UserId "7" this gives "dbo.f_getPriceCost(u.AVGPrice,7,'AVG')".
            if (PNum == "0")
            {
                colIDName = "0";
                strPriceCost = "p.AVPrice";
            }
            else
            {
                colIDName = "s.UserID";
                strPriceCost = string.Format("dbo.f_getPriceCost({1},{0},'AVG')", ToIdList(UserId), "u.AVGPrice");
            }
            // When BNum is not "0", LastPrice is read from f_getBTypePriceHistory for the bill's
            // BType and the normalized user ID list.
            if (BNum == "0")
            {
                colUnitName = "0";
                strPrice = "";
            }
            else
            {
                colUnitName = "u.UnitName";
                strPrice = string.Format("dbo.f_getBTypePriceHistory({1},{0},'SellPrice')", ToIdList(UserId), "b.BTypeID");
            }

            //查询数据
            strSql.Append("select CellPrice=isnull(p.CellPrice,0),");
            strSql.Append("SDate=convert(char(10),s.SDate,20),SBillID=s.BillID ");
            strSql.Append(",PTypeName=p.PTypeName");
            strSql.Append(",PSpec=p.PSpec");
            // With PNum and BNum both "0", this appends ",DeptID=0,UnitName=0".
            strSql.Append(string.Format(",DeptID={0}{1}UnitName={2}", colIDName, ",", colUnitName));
            // Every in/out quantity and amount column is a constant zero typed dec(14,2), and Memo
            // is an empty varchar(4000). This keeps the result's columns fixed whatever rows
            // match.
            strSql.Append(",In_Qty=convert(dec(14,2),0),In_Price=convert(dec(14,2),0),In_SellCost=convert(dec(14,2),0),Out_Qty=convert(dec(14,2),0),Out_Price=convert(dec(14,2),0),Out_SellCost=convert(dec(14,2),0),Out_Sell=convert(dec(14,2),0),Out_Cash=convert(dec(14,2),0),Out_Pure=convert(dec(14,2),0),Memo=convert(varchar(4000),'')");
            strSql.Append(string.Format(",CostPrice={0},LastPrice={1}{2}", strPriceCost, strPrice, strNumberJIN));
            // Only bills with Flag 0, 5 or 10 are kept. The inner joins drop bills whose product
            // or BType row is missing, while the left joins keep bills with no matching employee
            // or unit.
            strSql.Append(" from SBill s inner join Product p on s.PTypeID=p.PTypeID and s.Flag in (0,5,10) inner join BType b on s.BTypeID=b.BTypeID left join UserInfo E on s.EmployeeID=E.UserID left join Unit u on p.UnitID=u.UnitID");
            // A null date becomes an empty string, and single quotes are doubled so the date stays
            // inside the SQL literal. BETWEEN includes both ends.
            strSql.Append(" where s.SDate between '" + (BeginDate ?? "").Replace("'", "''") + "' and '" + (EndDate ?? "").Replace("'", "''") + "'");
            // ToIdList throws ArgumentException for a null, empty or non-numeric list, so any bad
            // filter fails before a query is sent.
            strSql.Append(" and s.PTypeID in (" + ToIdList(PTypeID_) + ") and s.BTypeID in (" + ToIdList(BTypeID_) + ")");
            strSql.Append(" and s.KTypeID in (" + ToIdList(KTypeID_) + ") and s.EmployeeID in (" + ToIdList(ETypeID) + ")");
            // Rows are grouped by employee, then product, then date and bill.
            strSql.Append(" order by s.EmployeeID,s.PTypeID,SDate,s.BillID");
            strSql.Append(",BillType" + strCash);

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        /// <summary>
        /// Normalizes a comma-separated list of integer IDs. Each part is trimmed and parsed as a
        /// signed long, then rewritten in invariant form, so " 3, +5,-12" becomes "3,5,-12". Blank
        /// parts, non-digits and values beyond the long range throw. Duplicates and order are kept.
        /// </summary>
        private static string ToIdList(string ids)
        {
            string[] parts = (ids ?? "").Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                long id;
                if (!long.TryParse(parts[i].Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out id))
                {
                    throw new ArgumentException("Invalid ID list.", "ids");
                }
                parts[i] = id.ToString(CultureInfo.InvariantCulture);
            }
            return string.Join(",", parts);
        }
        #endregion

        #region -- 往来单位应收应付合计表 --

        /// <summary>
        /// 往来单位应收应付合计表
        /// </summary>
        /// <param name="DbName">连接字符串</param>
        /// <param name="STypeID_">类别编号，多个逗号分隔</param>
        /// <param name="BTypeID_">往来单位编号</param>
        /// <param name="j">操作类型</param>
        /// <param name="UserId">操作员编号</param>
        /// <param name="BNum">权限受限，客商单价版本号，超1为有权限</param>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            // As in the sales-detail report, the permission strings are refreshed first. Here PNum
            // and the other non-parameter values refer to class members.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string colcolBTypeName = "", colOperName = "", colOperNameWhere = "";
            // A BType of "4" forces j to 1.
            if (BTypeID_ == "4")
            {
                j = 1;
            }
            if (UserId == "99")
            {
                colcolBTypeName = "0";
                colOperName = "0";
            }
            // When BNum is not "0", BName is computed by f_getPriceEmpower: from b.BTypeName with
            // mode '1' for positive amounts, and from o.oper with mode '2' for negative ones.
            if (BNum == "0")
            {
                colcolBTypeName = "0";
                colOperName = "0";
            }
            else
            {
                colcolBTypeName = string.Format("dbo.f_getPriceEmpower({1},{0},'1')", ToIdList(UserId), "b.BTypeName");
                colOperName = string.Format("dbo.f_getPriceEmpower({1},{0},'2')", ToIdList(UserId), "o.oper");
            }
            // Convert.ToInt32 throws on non-numeric text, so the query is never built for such
            // input. A positive ID adds a second equality filter on the outer query.
            if (Convert.ToInt32(BTypeID_) > 0)
            {
                colOperNameWhere = string.Format("and b.BTypeID={0}{1}", BTypeID_, " ");
            }

            // The first union branch takes positive amounts and the second takes negative ones.
            // Both branches carry constant label columns next to the real values and keep only
            // rows with o.oper>=0.
            strSql.Append("select * from (select BTypeName=N'业务类型',b.BTypeName ");
            strSql.Append(",Amount=N'变动金额',o.Amount ");
            strSql.Append(",oCreateDate=N'操作时间',o.CreateDate ");
            strSql.Append(",b.BTypeID ");
            strSql.Append(string.Format(",BName={0}{1}", colcolBTypeName, " "));
            strSql.Append("from BType b ");
            strSql.Append("inner join OtherAmount o on o.BTypeID=b.BTypeID ");
            strSql.Append("where o.Amount>0 ");
            strSql.Append("and o.oper>=0 ");
            strSql.Append(string.Format("and b.BTypeID={0}{1}", BTypeID_, " "));
            strSql.Append("union all ");
            strSql.Append("select BTypeName=N'业务类型',b.BTypeName,Amount=N'变动金额',o.Amount ");
            strSql.Append(",oCreateDate=N'操作时间',o.CreateDate,b.BTypeID ");
            strSql.Append(",BName=" + colOperName);
            // In this branch the BType filter is placed in the join condition rather than in the
            // WHERE clause.
            strSql.Append(string.Format(" from BType b inner join OtherAmount o on o.BTypeID=b.BTypeID and b.BTypeID={0}{1}", BTypeID_, " "));
            strSql.Append("where o.Amount<0 ");
            strSql.Append("and o.oper>=0 ");
            // The outer query keeps only rows with a non-zero amount, a positive BTypeID and a
            // non-null name, ordered by BTypeID.
            strSql.Append(") b ");
            strSql.Append("where 1=1 ");
            strSql.Append("and b.Amount<>0 ");
            strSql.Append("and b.BTypeID>0 ");
            strSql.Append("and b.BTypeName is not null ");
            strSql.Append(" " + colOperNameWhere);
            strSql.Append("order by b.BTypeID");

            // The table dt is filled from the database selected by DbName.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);

        }
        #endregion
    }
}
