/*
 * Builds and runs one SQL query that groups purchase stock-bill lines (tm.FType 1) by supplier.
 * For each supplier it returns the id and name, summed counts, a rounded tax amount, an average
 * price and a rounded sum from a correlated subquery over bills of FType 21. The query text is
 * joined from fixed fragments plus clauses picked by the power values that getUserPower fills in
 * first. The finished text then goes with DbName to DbHelperSQL.Query.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using DBUtility;
using System.Data.SqlClient;
using System.Web;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
		public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
		{
	           // This call must come first: it fills PNum, BNum, KNum, ANum, SNum and ENum by
	           // reference, and the branches below read them.
	           getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            var result = new DataTable();
            var sql = new StringBuilder();

            string JoinByUserIdSql = "", JoinSql = "";
            string Where1 = "";
            string DateSql1 = "", DateSql2 = "", DateSql3 = "";
            // When BTypeID_ matches this literal, j becomes 2 whatever the caller passed; j is
            // later written into the subquery and the WHERE text.
            if (BTypeID_.EqINN("票据"))
            {
                j = 2;
            }
            // User "1" gets no extra join and no date clause; JoinSql, DateSql2 and DateSql3 also
            // keep their empty start values.
            if(UserId.EqINN("1"))
            {
                JoinByUserIdSql = "";
                DateSql1 = "";    
            }
            else
            {
                // BNum decides whether the subquery gets the extra t_sub_OP join and whether
                // JoinSql is filled.
                if (BNum.EqINN("0"))
                { 
                    JoinByUserIdSql = "";
                }
                else
                {
                    JoinByUserIdSql = GetANDDate(@" inner join  dbo.t_sub_OP a on  a.MID=tm.ID and a.FName_2=999 ", UserId, "3");
                    JoinSql = GetANDDate(" h.FFieldName", UserId, "3");
                }
                if (PNum.EqINN("0"))
                {
                    // The upper bound is one day after EndDate, so a time later in the EndDate day
                    // still falls inside the range.
                    DateSql1 = " tm.FDate BETWEEN @BeginDate and dateadd(day,1,@EndDate) ";
                }
                else if (BNum.EqINN("0"))
                {
                    DateSql1 = GetANDDate(" tm",UserId, "3");
                }
                else
                { 
                    string[] Search={"FDate",SqlText(UserId),"and",SqlText(UserId),""};
                    DateSql1 =string.Concat(Search);               
                }
                // ENum "0" leaves DateSql2 and DateSql3 empty, so the trace join gets nothing
                // after its ON condition and no c.FDate filter is added.
                if (ENum.EqINN("0"))
                {
                    DateSql2 = "";
                }
                else
                {
                    DateSql2 = "EDate";
                    DateSql3 = GetANDDate("c.FDate", UserId, "3");
                }
            }
            sql.Append(@"SELECT 
tm.FSupplyID   供应商ID,
");
            sql.Append(@"g.FName   供应商,
");
            sql.Append(@"sum(FCount)   数量, 
sum(FSecondCount)   辅助数量,
");
            sql.Append(@"round(sum(FTaxAmount),2)   金额,
");
            // Rows with FSecondCount 0 become null in the divisor and are skipped. For example,
            // FTaxAmount 100 and 50 with FSecondCount 4 and 0 gives 150/4 = 37.5. If every row is
            // 0, the result is null.
            sql.Append(@"round(sum(FTaxAmount)/(sum(Case when FSecondCount =0 then null else FSecondCount End )),2) 平均价,
");
            // For each line, this sums FAmount of FType 21 entries whose FDCSPID equals
            // e.FInterID. Here e comes from the left join below, so when there is no trace row the
            // subquery gives null.
            sql.Append(@"round(sum((Select SUM(FAmount) from ICStockBillEntry c  inner join ICStockBill d on c.FInterID=d.FInterID  
INNER JOIN ICItem x WITH(NOLOCK) ON c.FItemID=x.FItemID
  AND d.FType=21 " + JoinByUserIdSql + @" 
		Where c.FDCSPID=e.FInterID   " + SqlText(BTypeID_) + "" + j + "");
            sql.Append(@" )),2) 退货额
from ICStockBill tm  inner join ICStockBillEntry te on tm.FInterID=te.FInterID
INNER JOIN ICItem x WITH(NOLOCK) ON te.FItemID=x.FItemID INNER JOIN t_MeasureUnit z WITH(NOLOCK) ON x.FUnitID=z.FItemID 
LEFT JOIN t_MeasureUnit y WITH(NOLOCK) ON x.FSecUnitID=y.FItemID 
left JOIN t_TrackEntry v WITH(NOLOCK) ON x.FItemID=v.FItemID AND te.FBatchNo=v.FBatchNo AND te.FKFDate=v.FDate 
AND v.FTrackStat=16393
inner join  dbo.t_ICItem h on h.FItemID=x.FGroupID
INNER JOIN t_Supplier g WITH(NOLOCK) ON tm.FSupplyID=g.FItemID INNER JOIN t_Item s1 WITH(NOLOCK) ON tm.FDeptID=s1.FItemID ");
            sql.Append(@"
left join  dbo.t_ICItemTrace e  on tm.FDCSPID=e.FInterID  and e.FSupplyID=tm.FSupplyID " + DateSql2 + @"
Where tm.FType in (1)  " + DateSql1 + "");
            sql.Append("" + DateSql3);
            sql.Append("");
            // The remaining caller values go through SqlText and are appended in a fixed order
            // after the WHERE text.
            sql.Append("" + SqlText(BeginDate) + "" + SqlText(EndDate) + "" + SqlText(PTypeID_) + "");
            sql.Append("" + SqlText(KTypeID_) + "" + SqlText(DTypeID_) + "" + SqlText(ETypeID) + "" + SqlText(BTypeID_) + "" + j + "");
            sql.Append("" + SqlText(BTypeID_) + "" + j + "" + SqlText(BTypeID_) + "" + SqlText(BTypeID_) + "" + JoinSql + Where1);

            return DbHelperSQL.Query(DbName, sql.ToString(), result);
		}
		
	}
}
