/*
 * Builds and runs one nested SQL query that returns a per-product summary of purchase, sales,
 * promotion, stock, price and cost figures as a DataTable. GetPTypeSaleReport first calls
 * getUserPower to load rights codes. Those codes pick the source table, the extra GROUP BY columns
 * and the user-based filters. The caller's IDs, dates and type list are then turned into filter
 * text. Every caller-supplied value placed inside a quoted literal goes through SqlLiteral first,
 * and the finished query is run on the database chosen by DbName.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Builds the report as three stacked SELECTs: the innermost joins and filters raw rows,
        /// the middle one derives totals, and the outer one adds window sums and final filters. It
        /// returns the DataTable that DbHelperSQL's Query produces for the given database.
        /// </summary>
        public override DataTable GetPTypeSaleReport(string DbName, string SortID,string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            string PNum = ""; string ANum = ""; string SNum = "";
            // PNum, BNum, KNum, ANum, SNum and ENum are passed by ref. The branches below test
            // whatever values getUserPower leaves in them, not the BNum, KNum and ENum the caller
            // passed in.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder strSql = new StringBuilder();
            string FH = "";
            string XW = "";
            string strPNum = "";
            string strBNum = "";
            string strKNum = "";
            string strENum = "";
            string strDepartmentCondition = "";
            // The comparison includes the single quotes, so UserId must be exactly 'ALL' with
            // quotes to take this branch.
            if (UserId == "'ALL'")
            {
                FH = "tbComputeKCNum";
                XW = ",XW";
            }
            else
            {
                // The rights codes are compared as quoted text, so '0' with its quotes takes this
                // branch.
                if (PNum == "'0'")//按商品
                {
                    FH = "tbComputeKCNum";
                }
                else
                {
                    FH = "DK";
                    // UserId is placed into dbo.String_Split as it stands, not escaped, so it must
                    // already be valid SQL argument text.
                    strPNum = "AND pm.ParentID_PTypeManage IN (SELECT value FROM dbo.String_Split(" + UserId + "))";
                    // These fragments are appended straight after "GROUP BY a.SortID1", so each
                    // starts with a concatenation operator and extends that grouping expression.
                    strBNum = "+'_'+SortID1";
                    // Opens the bracket group of the HAVING condition; the supplier branch below
                    // appends to it and closes it.
                    strENum = "and (  (rs.StaffID_PS IN (SELECT value FROM dbo.String_Split(" + UserId + "))";
                }
                if (BNum == "'0'")//按供应商
                {
                    XW = ",CustomerID_CustomerManage";
                }
                else
                {
                    strBNum = strBNum + "+'_'+cm.CustomerID_CustomerManage";
                    strENum = strENum + "AND pm.ParentID_PTypeManage IN (SELECT value FROM dbo.String_Split(" + UserId + ")))";
                }
            }

            // An empty STypeID_ still yields a comparison, against ''. A null STypeID_ throws at
            // Trim.
            string strSTypeID = "";
            if (STypeID_.Trim() == "")
            {
                strSTypeID = "ps.STypeID_PS='" + SqlLiteral(STypeID_) + "'";
            }
            else
            {
                // A single value becomes one equality, with no brackets.
                if (STypeID_.Split(new char[] { ',' }).Length == 1)
                {
                    strSTypeID = "ps.STypeID_PS='" + SqlLiteral(STypeID_) + "'";
                }
                else
                {
                    // Builds a bracketed OR chain, splitting the string again on each pass. For
                    // example, "3,5,7" gives (ps.STypeID_PS='3' OR ps.STypeID_PS='5' OR
                    // ps.STypeID_PS='7'). Parts are not trimmed, so "3, 5" compares against ' 5'.
                    int k = 0;
                    while (k < STypeID_.Split(new char[] { ',' }).Length)
                    {
                        if (k == 0)
                        {
                            strSTypeID = strSTypeID + "(ps.STypeID_PS='" + SqlLiteral(STypeID_.Split(new char[] { ',' })[k]) + "'";
                        }
                        else if (k == STypeID_.Split(new char[] { ',' }).Length - 1)
                        {
                            strSTypeID = strSTypeID + " OR ps.STypeID_PS='" + SqlLiteral(STypeID_.Split(new char[] { ',' })[k]) + "')";
                        }
                        else
                        {
                            strSTypeID = strSTypeID + " OR ps.STypeID_PS='" + SqlLiteral(STypeID_.Split(new char[] { ',' })[k]) + "'";
                        }
                        k += 1;
                    }
                }
            }
            string strNotZreo = "";
            // With NotZreo equal to 1, only rows whose summed absolute values are non-zero are
            // kept. Buy_NumberSUM1 and Buy_CostSUM1 share one ABS, so values of 5 and -5 add
            // nothing. A NULL in any term makes the sum NULL, and the row is dropped.
            if (NotZreo == 1)
            {
                strNotZreo = "		AND	ABS(B.Buyer_PriceSUM1)+ABS(B.Buy_NumberSUM1+B.Buy_CostSUM1)+ABS(B.Bus_NumberSUM1)+ABS(B.Bus_PriceSUM1)+ABS(B.Bus_CostSUM1)+ABS(B.Te_NumberSUM1)+ABS(B.Te_PriceSUM1)+ABS(B.Promotion_NumberSUM1)+ABS(B.Promotion_CostSUM1)+ABS(B.Storage_NumberSUM1)+ABS(B.Storage_CostSUM1)+ABS(B.Storage_PriceSUM1)+ABS(B.PriceSUM1)+ABS(B.CostSUM1)+ABS(B.GrossSUM1)+ABS(B.MachineNumSUM1) <>0";
            }
            strSql.Append("	SELECT");
            strSql.Append("		B.*,");
            // Statistics is a plain sum of the listed columns, so a NULL in any one of them makes
            // Statistics NULL.
            strSql.Append("		B.Buyer_PriceSUM1+B.Buy_NumberSUM1+B.Buy_PriceSUM1+B.Buy_CostSUM1+B.Bus_NumberSUM1+B.Bus_PriceSUM1+B.Bus_CostSUM1+B.Te_NumberSUM1+B.Te_PriceSUM1+B.Promotion_NumberSUM1+B.Promotion_PriceSUM1+B.Promotion_CostSUM1+B.CouponSUM1+B.Storage_NumberSUM1+B.Storage_CostSUM1+B.Storage_PriceSUM1+B.PriceSUM1+B.CostSUM1+B.GrossSUM1+B.MachineNumSUM1 AS Statistics,");
            // SP, SC and SGP apply the same rule. For KindType '1206' they add the buy figure,
            // summed over the rows of the same PTypeID_PTypeManage, to the storage figure; any
            // other kind keeps the storage figure alone.
            strSql.Append("		SP = (CASE WHEN B.KindType='1206' THEN SUM(B.Storage_PriceSUM1) + SUM(B.Buy_PriceSUM1) OVER(PARTITION BY B.PTypeID_PTypeManage) ELSE B.Storage_PriceSUM1 END),");
            strSql.Append("		SC = (CASE WHEN B.KindType='1206' THEN SUM(B.Storage_CostSUM1) + SUM(B.Buy_CostSUM1) OVER(PARTITION BY B.PTypeID_PTypeManage) ELSE B.Storage_CostSUM1 END),");
            strSql.Append("		SGP =(CASE WHEN B.KindType='1206' THEN SUM(B.Storage_NumberSUM1) + SUM(B.Buy_NumberSUM1) OVER(PARTITION BY B.PTypeID_PTypeManage) ELSE B.Storage_NumberSUM1 END)");
            strSql.Append("	FROM (");
            strSql.Append("	SELECT");
            strSql.Append("		A.*,");
            // Derived totals. For example, Storage_PriceSUM1 10 and PriceSUM1 5 give PriceSUM 15.
            // GrossPVSUM adds the sales margin (Bus price minus cost) to the storage margin (price
            // minus cost).
            strSql.Append("		A.Storage_PriceSUM1+A.PriceSUM1 AS PriceSUM,");
            strSql.Append("		A.Storage_CostSUM1+A.CostSUM1 AS CostSUM,");
            strSql.Append("		A.Buy_NumberSUM1+A.Bus_NumberSUM1+A.Storage_NumberSUM1+A.ReBackTemADJNumber AS GrossSUM,");
            strSql.Append("		A.Bus_PriceSUM1-A.Bus_CostSUM1+A.Storage_PriceSUM1-A.Storage_CostSUM1 AS GrossPVSUM,");
            strSql.Append("		A.MachineNumSUM1 AS MachineNum");
            strSql.Append("	FROM	(");
            strSql.Append("	SELECT");
            strSql.Append("	a.SortID1,");
            strSql.Append("	a.PTypeID_PTypeManage,");
            strSql.Append("	a.ATypeID_ATypeManage,");
            strSql.Append("	a.KTypeID_KTypeManage,");
            strSql.Append("	a.DTypeID_DTypeManage,");
            strSql.Append("	a.Data_Name,");
            // ISNULL turns missing join rows into 0 before the temporary figures from dtemp and TT
            // are added.
            strSql.Append("	isnull(TT.TempBuyer_PriceSUM1,0) + isnull(dtemp.DTTempBuyerPriceSUM1,0) as Buyer_PriceSUM1,");
            strSql.Append("	isnull(pp.Buy_NumberSUM1,0) + isnull(dtemp.DTAddSpotNumber,0) as Buy_NumberSUM1, ");
            strSql.Append("	pp.Buy_PriceSUM1,");
            strSql.Append("	pp.Buy_CostSUM1,");
            strSql.Append("	isnull(pp.Bus_NumberSUM1,0) + isnull(dtemp.DTAddGiveawayNumber,0) as Bus_NumberSUM1,");
            strSql.Append("	pp.Bus_PriceSUM1,");
            strSql.Append("	pp.Bus_CostSUM1,");
            strSql.Append("	pp.Te_NumberSUM1,");
            strSql.Append("	pp.Te_PriceSUM1,");
            strSql.Append("	pp.Promotion_NumberSUM1,");
            strSql.Append("	pp.Promotion_PriceSUM1,");
            strSql.Append("	pp.Promotion_CostSUM1,");
            strSql.Append("	pp.CouponSUM1,");
            strSql.Append("	pp.Storage_NumberSUM1,");
            strSql.Append("	pp.Storage_CostSUM1,");
            strSql.Append("	pp.Storage_PriceSUM1,");
            strSql.Append("	isnull(pp.PriceSUM1,0) + isnull(dtemp.DTAddPriceSUM,0) AS PriceSUM1,");
            strSql.Append("	isnull(pp.CostSUM1,0) + isnull(dtemp.DTAddCostSUM,0) AS CostSUM1,");
            strSql.Append("	pp.MachineNumSUM1,");
            strSql.Append("	pp.ReBackTemADJNumber,");
            strSql.Append("	pp.TemADJPrice,");
            strSql.Append("	pp.KindType,");
            strSql.Append("	pp.BillDate");
            strSql.Append("	FROM");
            // FH names the base table picked from the user's rights.
            strSql.Append("		" + FH + " a");
            // pp is grouped by SortID1 and KindType. A SortID1 with several kinds therefore
            // matches several pp rows and can appear more than once.
            strSql.Append("	LEFT JOIN	(SELECT	SortID1,	SUM(Buyer_PriceSUM1) Buyer_PriceSUM1,	SUM(Buy_NumberSUM1) Buy_NumberSUM1,	SUM(Buy_PriceSUM1) Buy_PriceSUM1,	SUM(Buyer_Cost) Buy_CostSUM1,	SUM(Bus_NumberSUM1) Bus_NumberSUM1,	SUM(Bus_PriceSUM1) Bus_PriceSUM1,SUM(Bus_CostSUM1) Bus_CostSUM1,	SUM(Te_NumberSUM1) Te_NumberSUM1,	SUM(Te_PriceSUM1) Te_PriceSUM1,	SUM(ReBackADJNumber) Promotion_NumberSUM1,SUM(Promotion_PriceSUM1) Promotion_PriceSUM1,SUM(Promotion_CostSUM1) Promotion_CostSUM1,	SUM(CouponSUM1) CouponSUM1,	SUM(Storage_NumberSUM1) Storage_NumberSUM1,SUM(Storage_CostSUM1) Storage_CostSUM1,	SUM(Storage_PriceSUM1) Storage_PriceSUM1,SUM(PriceSUM1) PriceSUM1,SUM(CostSUM1) CostSUM1,	SUM(MachineNum) MachineNumSUM1,	SUM(ReBackTemADJNumber) ReBackTemADJNumber,SUM(TemADJPrice) TemADJPrice,KindType,max(BillDate)BillDate	FROM		fnModelManageQueryRED('" + SqlLiteral(PTypeID_) + "', " + j + ")	GROUP BY	SortID1,	KindType) pp ON	a.SortID1=pp.SortID1");
            strSql.Append("	LEFT JOIN (  select ATypeID_ATypeManage+'_DK' AS SortID,BillDate from dbo.tbPField where FieldName='kc_amountj')  AS B ON a.ATypeID_ATypeManage + '_DK' = B.SortID   LEFT JOIN dbo.tbAccountItemSet t ON t.AccountItemTypeID=151111 AND t.ItemTypeID=1101 AND pp.KindType=t.KindType   ");
            // Escaped once and reused in the dtemp and TT joins and in the final product filter.
            string sqlPTypeID = SqlLiteral(PTypeID_);
            // dtemp is grouped by SortID1 only. DTAddSpotNumber counts both buy and sales
            // quantities, and it is added to Buy_NumberSUM1.
            strSql.Append("	LEFT JOIN ( SELECT	SortID1,SUM (Buyer_PriceSUM1) DTTempBuyerPriceSUM1, sum(Buy_NumberSUM1+Bus_NumberSUM1) DTAddSpotNumber,SUM (Bus_NumberSUM1) DTAddGiveawayNumber,SUM(PriceSUM1) DTAddPriceSUM,SUM(CostSUM1) DTAddCostSUM FROM fnModelManageQueryDTemp('" + sqlPTypeID + "', " + j + ") GROUP BY SortID1 ) dtemp ON a.SortID1 = dtemp.SortID1");
            strSql.Append("	LEFT JOIN fnModelManageQueryTemp('" + sqlPTypeID + "', " + j + ") TT ON TT.SortID=a.SortID1");
            // "1=1" lets the optional fragments that start with AND be appended unchanged. The
            // date, business, store and staff filters come after HAVING, so they are checked on
            // grouped rows.
            strSql.Append("	WHERE 1=1 " + strKNum + "	GROUP BY a.SortID1" + XW + strBNum + "	HAVING 1=1 " + strENum);
            // A type of 9501 always passes, in addition to the types listed in STypeID_.
            strSql.Append(" " + strDepartmentCondition + "	AND (ps.STypeID_PS=9501 or " + strSTypeID);
            // BETWEEN includes both end dates. The dates are sent as text literals and converted
            // by SQL Server.
            strSql.Append(")	AND (a.BillDate between '" + SqlLiteral(BeginDate) + "' and '" + SqlLiteral(EndDate) + "')	AND a.BTypeID_BTypeManage='" + SqlLiteral(BTypeID_) + "'");
            strSql.Append("	AND a.KTypeID_KTypeManage='" + SqlLiteral(KTypeID_) + "'	AND a.ETypeID_ETypeManage='" + SqlLiteral(ETypeID) + "'");
            strSql.Append("	) A");
            strSql.Append(") AS B	WHERE 1=1 " + strNotZreo + strPNum);
            // Matches the product itself and every ID that starts with it. For example, '01'
            // matches '01' and '0101'.
            strSql.Append("	AND (B.PTypeID_PTypeManage='" + sqlPTypeID + "' OR B.PTypeID_PTypeManage LIKE '" + sqlPTypeID + "%')	ORDER BY B.PTypeID_PTypeManage,B.Data_Name");
            // Query returns a DataSet, and Support.IntConstants.GetIndex picks which of its tables
            // is returned.
            return DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[Support.IntConstants.GetIndex(228744)];
        }

        private static string SqlLiteral(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal; for example,
            // it's becomes it''s. Null is returned as null, and concatenating it adds nothing,
            // which gives ''.
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
