/*
 * Builds one nested SQL Server query for a stock-taking report and returns the table produced by
 * running it against the connection for DbName. getUserPower runs first because its ref outputs
 * PNum, BNum, KNum, ANum, SNum and ENum are pasted into the innermost WHERE. BNum, ANum, SNum and
 * ENum are class members shared between that call and the query text. The sort code picks an ORDER
 * BY column, and the product and warehouse ID lists pass through P_QuoteIdList to become IN
 * conditions. The SQL joins stock-taking sheets and details, summed stock, a current price row,
 * inbound and purchase quantities, and required-in quantities.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using Model;
namespace DBUtility.PhoneInterface
{
    internal partial class BTypeSaleReportProvider : BusinessBillReport
    {
        #region 盘点查询

        /// <summary>
        /// PTypeID_ and KTypeID_ must not be null, because Trim is called on both. SortID may be
        /// null, and then no ORDER BY is added.
        /// </summary>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // The arguments go by ref, so the values getUserPower leaves in them are used later.
            // The caller's PNum and KNum can be replaced here. The WHERE clause joins them in the
            // order PNum, BNum, ENum, ANum, SNum, KNum.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder sbsql = new StringBuilder();
            // Stays empty unless SortID matches one of the six codes below, and an empty value
            // emits no ORDER BY.
            string SortField = "";
            // Each code is compared after trimming, so " 889 " still selects ORDER BY PClassName.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "12982")//按物料
                {
                    SortField = "PTypeName,PClassName";
                }
                else if (SortID.ToString().Trim() == "14008")//按仓库
                {
                    SortField = "KTypeID";
                }
                else if (SortID.ToString().Trim() == "14197")//按部门
                {
                    SortField = "DepName,DepClassName";
                }
                else if (SortID.ToString().Trim() == "889")//按物料类别
                {
                    SortField = "PClassName";
                }
                else if (SortID.ToString().Trim() == "1217111")//按货位
                {
                    SortField = "PositionID";
                }
                else if (SortID.ToString().Trim() == "677")//按库区
                {
                    SortField = "AreaName";

                }
            }
            // Collects extra " and ..." conditions that are placed after the derived-table alias
            // in the last Append.
            string sPType = "";
            string sArea = "";
            string sKType = "";
            // Each fragment ends in "0=", and the number written after it in the SELECT completes
            // the test. For example, sArea plus "  1 then PNumQuantity1 end" reads "case  when 0=
            // 1 then PNumQuantity1 end".
            if (PTypeID_.Trim() == "0")
            {
                sArea = "case  when 0=";
            }
            else
            {
                sArea = "case  when 0=";
            }
            if (KTypeID_.Trim() == "0")
            {
                sKType = "case  when 0=";
            }
            else
            {
                sKType = "case  when 0=";
            }
            // Only an empty or all-blank list skips the filter. "0" is not empty, so it still adds
            // PTypeID in (N'0'). The list "3,7" adds " and  PTypeID in (N'3',N'7') ".
            if (PTypeID_.Trim() != "")
            {
                sPType = sPType + " and  PTypeID in (" + P_QuoteIdList(PTypeID_) + ") ";
            }
            if (KTypeID_.Trim() != "")
            {
                sPType = sPType + " and  KTypeID in (" + P_QuoteIdList(KTypeID_) + ") ";
            }

            // The outer layer repeats the base columns and adds twenty CASE columns: ten on sArea
            // with a PType prefix and ten on sKType with a KType prefix. The last three of each
            // group reuse the aliases PTypeUCostPrice, PTypeAllPrice and PTypePNumQuantity.
            sbsql.Append("Select PTypeName,KTypeName,PTypeFullName,PTypeNo,PTypeFullNo,PUCostPrice,SCategoryName,FModel,PBrandType,PNumQuantity1,ZNumQty,KNumQty,OPDifference,OPDifferencePrice,OCDifference,OCDifferencePrice,");
            sbsql.Append(@" " + sArea + @"  1 then PNumQuantity1 end PTypePNumQuantity1,
" + sArea + @"  2 then ZNumQty end PTypeZNumQty,
" + sArea + @"  3 then KNumQty end PTypeKNumQty,
" + sArea + @"  4 then OPDifference end PTypeOPDifference,
" + sArea + @"5 then OCDifference end PTypeOCDifference,
" + sArea + @"  6 then OPDifferencePrice end PTypeOPDifferencePrice,
" + sArea + @"  7 then OCDifferencePrice end PTypeOCDifferencePrice,
" + sArea + @"  8 then PTypeUCostPrice end   PTypeUCostPrice,    
" + sArea + @"  9 then PTypeAllPrice  end   PTypeAllPrice,
" + sArea + @"  10 then PNumQuantity end   PTypePNumQuantity,
" + sKType + @"  1 then PNumQuantity1 end KTypePNumQuantity1,
" + sKType + @"  2 then ZNumQty end KTypeZNumQty,
" + sKType + @" 3 then KNumQty end KTypeKNumQty,
" + sKType + @"  4 then OPDifference end KTypeOPDifference,
" + sKType + @"  5 then OCDifference end KTypeOCDifference,
" + sKType + @"  6 then OPDifferencePrice end KTypeOPDifferencePrice,
" + sKType + @"  7 then OCDifferencePrice end KTypeOCDifferencePrice,
" + sKType + @"  8 then PTypeUCostPrice end   PTypeUCostPrice,    
" + sKType + @"  9 then PTypeAllPrice  end   PTypeAllPrice,
" + sKType + @"  10 then PNumQuantity end   PTypePNumQuantity

from (");
            // The middle layer has the same column list as the outer one and reads the same names
            // from the innermost derived table.
            sbsql.Append(@"Select PTypeName,KTypeName,PTypeFullName,PTypeNo,PTypeFullNo,PUCostPrice,SCategoryName,FModel,PBrandType,PNumQuantity1,ZNumQty,KNumQty,OPDifference,OPDifferencePrice,OCDifference,OCDifferencePrice,");
            sbsql.Append(@" " + sArea + @"  1 then PNumQuantity1 end PTypePNumQuantity1,
" + sArea + @"  2 then ZNumQty end PTypeZNumQty,
" + sArea + @"  3 then KNumQty end PTypeKNumQty,
" + sArea + @"  4 then OPDifference end PTypeOPDifference,
" + sArea + @"5 then OCDifference end PTypeOCDifference,
" + sArea + @"  6 then OPDifferencePrice end PTypeOPDifferencePrice,
" + sArea + @"  7 then OCDifferencePrice end PTypeOCDifferencePrice,
" + sArea + @"  8 then PTypeUCostPrice end   PTypeUCostPrice,    
" + sArea + @"  9 then PTypeAllPrice  end   PTypeAllPrice,
" + sArea + @"  10 then PNumQuantity end   PTypePNumQuantity,
" + sKType + @"  1 then PNumQuantity1 end KTypePNumQuantity1,
" + sKType + @"  2 then ZNumQty end KTypeZNumQty,
" + sKType + @" 3 then KNumQty end KTypeKNumQty,
" + sKType + @"  4 then OPDifference end KTypeOPDifference,
" + sKType + @"  5 then OCDifference end KTypeOCDifference,
" + sKType + @"  6 then OPDifferencePrice end KTypeOPDifferencePrice,
" + sKType + @"  7 then OCDifferencePrice end KTypeOCDifferencePrice,
" + sKType + @"  8 then PTypeUCostPrice end   PTypeUCostPrice,    
" + sKType + @"  9 then PTypeAllPrice  end   PTypeAllPrice,
" + sKType + @"  10 then PNumQuantity end   PTypePNumQuantity

from (");
            // The innermost layer fixes FiledID at 10 and FiledName at 'PNumQuantity', and sets
            // PTypeName to PTypeFullName followed by FModel. It remaps columns: OPDifference takes
            // PNumQuantity, OPDifferencePrice takes FUncoveredPrice, PTypeUCostPrice is
            // OCDifferencePrice plus FInCostPrice, and PTypeAllPrice is OCDifference. Its source
            // uses TOP 1 and returns at most one row. KNumQty is summed stock minus the counted
            // quantity with NULLs taken as 0, so 50 and 47 give 3, and no stock with 47 counted
            // gives -47. PD keeps the newest price row of standard 100 valid now and divides
            // PALevelPrice by 100.
            sbsql.Append(@" select distinct 10 as FiledID,'PNumQuantity' as FiledName,(PTypeFullName+FModel) as PTypeName,KTypeName,PTypeFullName,PTypeNo,PTypeFullNo,PUCostPrice,OCDate,PScoreRemark,SCategoryName,FModel,PBrandType,PNumQuantity1,ZNumQty,KNumQty,PNumQuantity as OPDifference,FUncoveredPrice as OPDifferencePrice,
OCDifference ,OCDifferencePrice,(OCDifferencePrice+FInCostPrice) as PTypeUCostPrice,OCDifference as PTypeAllPrice,PNumQuantity from  
(
SELECT     Top 1 KSREMARK AS  PScoreRemark,(SELECT    QP_PGroundNo FROM  Base_PtypePacking WHERE  (QP_PTypeID = ST.PTypeID) AND (QP_UnitRemark = N'标准装')) AS PTypeFullNo, PT.PTypeName + '(' + BP.PBrandName + '/' + SUBSTRING(SC.SCategoryName, 6,   5) + ')' AS PTypeFullName, dbo.YqBase_ConstCategory.SCategoryName, BP.PNo AS PTypeNo, BP.PUCostPrice,BK.KTypeName, 
                      ISNULL(SpecRemark.LastSpecRemark, '空') AS FModel, BP.PBrandType, SD.PNumQuantity1, SS.PNumQuantity1 AS ZNumQty, ISNULL(SS.PNumQuantity1, 0) 
                      - ISNULL(SD.PNumQuantity1, 0) AS KNumQty, ISNULL(POD.PNumQuantity, 0) - ISNULL(SD.PNumQuantity1, 0) AS OPDifference, PD.PUnitPrice AS OPDifferencePrice, 
                      ISNULL(POD.PNumQuantity, 0) - ISNULL(SD.PNumQuantity1, 0) AS OCDifference, ISNULL(POD.PNumQuantity, 0) - ISNULL(SD.PNumQuantity1, 0) 
                      * ISNULL(P.FUncoveredPrice, ISNULL(BP.PSaleNewPrice, 0)) - ISNULL(P.FUncoveredPrice, ISNULL(BP.PSaleNewPrice, 0)) + ISNULL(PD.PUnitPrice, 0) AS OCDifferencePrice, 
                      dbo.YqBase_ConstCategory.SCategoryIndex, SP.SP_SortIndex
,ISNULL(SS.PNumQuantity1, 0) - ISNULL(SD.PNumQuantity1, 0) AS PNumQuantity,FUncoveredPrice ,FInCostPrice,OCDate,          BP.PTypeID,BP.PositionID
FROM         StockTaking AS ST left JOIN
                      StockTakingDetail AS SD ON SD.StockTakingID = ST.StockTakingID left JOIN
                      StockTakingSheet AS SS ON SS.KTypeID = ST.KTypeID  left  JOIN
                      dbo.Base_PType AS BP  left JOIN
                      dbo.StockTaking_SysParam AS SP ON BP.PTypeID = SS.PTypeID ON SS.STaSheetID = SD.STaSheetID AND SP.SP_PTypeID = ST.PTypeID left JOIN
                      dbo.YqBase_ConstCategory left JOIN
                      dbo.PTypeClass ON dbo.YqBase_ConstCategory.SCategoryID = dbo.PTypeClass.SCategoryID left JOIN
                      dbo.PType AS PT ON PT.SCategoryID = dbo.PTypeClass.SCategoryID and PT.PTypeID=bp.PTypeID ON BP.PClsID = dbo.PTypeClass.PClsID 
                      and BP.PTypeDel=0 
                      LEFT OUTER JOIN
                      dbo.Base_KType AS BK ON BK.KTypeID=SS.KTypeID LEFT OUTER JOIN
                          (SELECT     TOP (1) PD.PTypeID, PD.PALevelPrice / 100 AS PUnitPrice
                            FROM          dbo.Base_PriceDetail AS PD LEFT OUTER JOIN
                                                   dbo.Base_PriceStandard AS PS ON PD.PSID = PS.PSID
                            WHERE      (PS.PSStatus = 1) AND (PS.KTypeID ='0' ) AND 
                                                   (PD.FRSalePrice = 1) 
                AND (PD.PLID ='0' ) 
                                                  
                                 AND 
                                               (GETDATE() BETWEEN PD.BTime AND PD.ETime) AND (PD.PSID = 100) AND (PD.PALevelPrice IS NOT NULL) ORDER BY PD.DataAddTime DESC) AS PD ON PD.PTypeID = SS.PTypeID left JOIN                          ");
            // P unions instore bill lines, whose quantity is FBillQty times FUnitExchange with 0
            // treated as 1, with purchase-order lines of positive quantity. It sums the quantity
            // and takes the highest price per bill, product and colour. A bill quantity of 3 gives
            // 3 at exchange 0 and 36 at exchange 12. SpecRemark keeps only SD_Num '1', so FModel
            // is '1' or the '空' fallback. The SD, SS and POD derived tables hold per-sheet counted
            // totals, per-product stock totals and per-product required-in totals.
            sbsql.Append(@"
                          (SELECT    FPDNumber, FPTypeID, FColorID, SUM(FQuantity) AS PNumQuantity, MAX(FUncoveredPrice) AS FUncoveredPrice
                            FROM          (SELECT     PT.FBillID AS FPDNumber, PD.FBillQty * CASE PD .FUnitExchange WHEN 0 THEN 1 ELSE PD.FUnitExchange END AS FQuantity, PD.FPTypeID, 
                                                                    PD.FColorID, PT.FUncoveredPrice
                                                    FROM          dbo.FNT_InstoreBill AS PT LEFT OUTER JOIN
                                                                            dbo.FNT_InstoreBillSub AS PD ON PT.FBillID = PD.FBillID
                                                    WHERE      (PT.FOrder = 0) AND (PT.FScoreID = 1)
                                                    UNION ALL
                                                    SELECT     FPDNumber, FPTypeID, FColorID, ISNULL(PNumQuantity, 0) AS FQuantity, FUncoveredPrice
                                                    FROM          dbo.Buy_PurchaseOrderDetail
                                                    WHERE      (ISNULL(PNumQuantity, 0) > 0) AND (FScoreID = 1)) AS Purchase
                            GROUP BY FPDNumber, FPTypeID, FColorID) AS P RIGHT OUTER JOIN
                      dbo.YqBase_ConstCategory AS ScoreCategory INNER JOIN
                      dbo.PTypeClass AS ScorePTypeClass ON ScoreCategory.SCategoryID = ScorePTypeClass.SCategoryID INNER JOIN
                      dbo.PType AS ScorePType ON ScorePTypeClass.SCategoryID = ScorePType.SCategoryID INNER JOIN
                      dbo.Base_PType AS ScoreBP ON ScorePType.PTypeID = ScoreBP.PTypeID AND (ScoreBP.PClsID = ScorePTypeClass.PClsID) LEFT OUTER JOIN
                          (SELECT     SD_PTypeID, MIN(SD_Num) AS LastSpecRemark
                                FROM          dbo.StockTaking_Scodetail
                                WHERE      (SD_Num = '1')
                                GROUP BY SD_PTypeID) AS SpecRemark ON ScoreBP.PTypeID = SpecRemark.SD_PTypeID ON P.FPTypeID = SS.PTypeID LEFT OUTER JOIN
                          (SELECT     FBillID, STaSheetID, SUM(FBillQty) AS PNumQuantity1, TTypeID
                            FROM          dbo.StockTakingDetail
                            GROUP BY FBillID, STaSheetID, TTypeID) AS SD ON SD.STaSheetID = SS.STaSheetID LEFT OUTER JOIN
                          (SELECT     PTypeID, SUM(PQuantity) AS PNumQuantity1
                            FROM          dbo.Stock
                            GROUP BY PTypeID) AS SS ON SS.PTypeID = SD.TTypeID LEFT OUTER JOIN
                          (SELECT     FPTypeID, SUM(FInQty) AS PNumQuantity
                            FROM          dbo.YqWMS_RequiredDetail
                            GROUP BY FPTypeID) AS POD ON SD.TTypeID = POD.FPTypeID
WHERE     " + PNum + @" " + BNum + @" " + ENum + @"" + ANum + @" " + SNum + @" " + KNum + @"
Group by ST.KTypeID,(PTypeFullName+FModel),bk.KTypeID,PTypeFullName,PTypeNo,PTypeFullNo,PUCostPrice,SCategoryName,FModel,BK.KTypeName,
                      ISNULL(SpecRemark.LastSpecRemark, '空') , BP.PBrandType, SD.PNumQuantity1, SS.PNumQuantity1 ,  PD.PUnitPrice ,
                      dbo.YqBase_ConstCategory.SCategoryIndex, SP.SP_SortIndex,FUncoveredPrice ,FInCostPrice,OCDate,KSREMARK,
                      BP.PTypeID,BP.PositionID
)  tb 
");
            // Closes the derived table and appends the sPType conditions. It groups on all output
            // columns, which collapses identical rows, then adds ORDER BY only when a sort code
            // matched.
            sbsql.Append(@"
)  tb " + sPType + @" GROUP BY FiledName,PTypeName,KTypeName,PTypeFullName,PTypeNo,PTypeFullNo,PUCostPrice,SCategoryName,FModel,PBrandType,PNumQuantity1,ZNumQty,KNumQty,OPDifference,OPDifferencePrice,OCDifference,OCDifferencePrice,PTypeUCostPrice,
PTypeAllPrice,PNumQuantity
" + (SortField != "" ? " ORDER BY " + SortField : ""));

            // The returned table comes from this call. dt is passed in empty, and the query text
            // is executed exactly as built.
            return ObjGetTable.GetInterfaceDataView(ObjGetTable.GetConnectionString(DbName), sbsql.ToString(), dt);
        }

        /// <summary>
        /// Turns a comma list into quoted N'' literals. Each item is trimmed of spaces and then of
        /// outer single quotes, and any inner quote is doubled. The input "12, '34',a'b" becomes
        /// N'12',N'34',N'a''b'. An empty item, as in "1,,2", becomes N''.
        /// </summary>
        private static string P_QuoteIdList(string ids)
        {
            return string.Join(",", ids.Split(',').Select(s => "N'" + s.Trim().Trim('\'').Replace("'", "''") + "'").ToArray());
        }
       
        #endregion
    }
}
