/*
 * Builds and runs three SQL batches for a supplier receivables aging report, then merges their
 * results in memory. The first batch fills a temp table of organizations, then runs dynamic SQL
 * that sums each supplier's amounts into age brackets. The second batch gets one
 * unfiltered-by-date grand total, and the third sums each supplier's amounts dated before the
 * start time. The grand total plus those earlier sums seed a running balance, which is added down
 * the aging rows and written into two appended columns.
 */
using Model;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel:BasePhoneInterface
    {
        public override DataTable GetReceivableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // The temp table holds every organization with zeroed amounts, so its BTypeID list
            // widens the supplier filter inside the dynamic SQL beyond the ids that rpt_item
            // returns.
            strSql.Append(@"  CREATE TABLE #table1([BTypeID] [int] , BTypeName nvarchar(150),NamePath nvarchar(150), StypeName nvarchar(150),STypeID int,DepID int,yingshou decimal(24,6),shishou decimal(24,6),weishou decimal(24,6) )  
    INSERT INTO #table1(BTypeID,BTypeName,NamePath,StypeName,STypeID,DepID,yingshou,shishou,weishou) "); 
            strSql.Append(@"select ba.FID,ba.FName as BTypeName,ba.FNumber as NamePath,stype.title as StypeName,ba.FSTYPEID as STypeID,bb.FDEPARTMENTID as DepID,0 as yingshou,0 as shishou,0 as weishou
 from t_Organization as ba left join 
 t_Department as stype on ba.FSTYPEID=stype.DepartID left join 
 t_Department as bb on ba.FDEPARTMENTID=bb.DepartID");
            strSql.Append(@" order by ba.FID asc ");
            strSql.Append(@" 
     DECLARE @timeFrom nvarchar(20),@timeTo nvarchar(20),@STypeID nvarchar(60),@BTypeID nvarchar(60),@DbName sysname");
            // Each value is placed inside single quotes after passing through SqlText, so the
            // whole batch is one text command sent to the server.
            strSql.Append(@"
SET @DbName ='" + SqlText(DbName) + "'");
            strSql.Append(@"
set @BTypeID='" + SqlText(BTypeID_) + "'");
            strSql.Append(@"
SET @STypeID ='" + SqlText(STypeID_) + "'");
            strSql.Append(@"
SET @timeTo ='" + SqlText(endtime) + @"'
SET @timeFrom = '" + SqlText(starttime) + "'");
            // Each bracket counts days inclusively up to @timeTo, so a bill dated on the end date
            // is day 1. The brackets are 1–30 (YS1), 31–60, 61–90, 91–120 and 121+ (YS5). After
            // assembly every ',+' becomes a comma and a tab, so the text run by EXEC must contain
            // no other ',+'. Bill type 2031 adds SK and 2032 subtracts it. Department -1 always passes the
            // filter.
            strSql.Append(@"  DECLARE @sql nvarchar(3500)    
SET @sql = '  IF OBJECT_ID('''+@DbName+'.dbo.SBM_chanpin'') IS NOT NULL BEGIN 
  SELECT 
   SUM(ys.YS2) AS YS2,+ 
   SUM(ys.YS1) AS YS1,+
   SUM(ys.YS3) AS YS3,+
   SUM(ys.YS4) AS YS4,+
   SUM(ys.YS5) AS YS5, 
   --供应商代码，用于分组
   b.FName AS FNumber,+   
  ''0'' as s_balance, 
ss.title as depname,  
 bb.DepID AS DepartmentID
FROM
   (SELECT 
    a.DeptID AS DeptId,
    a.GongYingShang AS GongYingShang,
    a.RYS AS RYS,
CASE 
  WHEN (DATEDIFF(DAY,a.RYS, @timeTo)+1) <= 30 THEN (a.Amount)
  WHEN (DATEDIFF(DAY,a.RYS,@timeTo)+1) > 30 THEN 0
  END AS YS1
 ,FpaysType AS FpaysType,
CASE
  WHEN (DATEDIFF(DAY,a.RYS, @timeTo)+1) BETWEEN 31 AND 60 THEN (a.Amount)
  WHEN (DATEDIFF(DAY,a.RYS,@timeTo)+1) NOT BETWEEN 31 AND 60 THEN 0
  END AS YS2
, CASE
  WHEN (DATEDIFF(DAY,a.RYS, @timeTo)+1) BETWEEN 61 AND 90 THEN (a.Amount)
  WHEN (DATEDIFF(DAY,a.RYS,@timeTo)+1) NOT BETWEEN 61 AND 90 THEN 0
  END AS YS3
, CASE
  WHEN (DATEDIFF(DAY,a.RYS, @timeTo)+1) BETWEEN 91 AND 120 THEN (a.Amount)
  WHEN (DATEDIFF(DAY,a.RYS,@timeTo)+1) NOT BETWEEN 91 AND 120 THEN 0
  END AS YS4
, CASE
  WHEN (DATEDIFF(DAY,a.RYS, @timeTo)+1) >= 121 THEN (a.Amount)
  WHEN (DATEDIFF(DAY,a.RYS, @timeTo)+1) < 121 THEN 0
  END AS YS5,+
DATEDIFF(DAY,a.RYS,@timeTo)+1 AS SK_DAY
FROM (SELECT RYS,t1.AccID,t1.BillCode,t1.DeptID,BillType,BillStatus as STATUS,t1.SK*(CASE BillType WHEN 2031 THEN 1 WHEN 2032 THEN -1 ELSE 1 END) AS Amount
        ,t1.GongYingShang,FpaysType
        FROM [JA_WMS_SYSTEM_BASE]..OUT_SRTOTALTAB t1 
  
        WHERE rys<=@timeTo and BillStatus IN (0,1,2,3)

        AND deptid IN(
     SELECT Itemid FROM dbo.rpt_item(@STypeID)
     UNION
     SELECT -1 AS Itemid)
    
     AND t1.GongYingShang IN (SELECT Itemid FROM dbo.rpt_item(@BTypeID) 
     UNION SELECT BTypeID FROM #table1) 
      )
      a
 ) ys
 LEFT JOIN SBM_CompanyName b ON ys.GongYingShang=b.CompanyID
 left join d_depart as ss on  ys.DeptId=ss.ID   left join #table1 as bb on ys.GongYingShang=bb.BTypeID
            GROUP BY
   b.FName,ys.GongYingShang,ss.title,bb.DepID
            END ' 

   
SET @sql=replace(@sql,',+',','+char(9))
EXEC sp_executesql @sql, N'@timeTo nvarchar(20),@STypeID nvarchar(60),@BTypeID nvarchar(60)', @timeTo, @STypeID, @BTypeID
");
            // All statements run as one batch so #table1 still exists when sp_executesql runs; the
            // variables are not visible inside that call, which is why they are passed as
            // parameters, while @DbName is joined into the dynamic text instead.
            DataTable dt2 = DbHelperSQL.Query(DbName, strSql.ToString(), dt);
            // This total has no date condition, so it covers every matching row regardless of RYS.
            string sql1 = @" DECLARE @STypeID nvarchar(60),@BTypeID nvarchar(60)
set @BTypeID='" + SqlText(BTypeID_) + @"'
SET @STypeID ='" + SqlText(STypeID_) + @"'
SELECT SUM(t1.SK) FROM [JA_WMS_SYSTEM_BASE]..OUT_SRTOTALTAB t1 WHERE t1.GongYingShang IN (SELECT Itemid FROM dbo.rpt_item(@BTypeID)) AND t1.DeptID IN (SELECT Itemid FROM dbo.rpt_item(@STypeID))";
            DataTable dtstrY = new DataTable();
            dtstrY = DbHelperSQL.Query(DbName, sql1.ToString(), dtstrY);

            // Clearing the builder keeps the aging batch out of the third query.
            strSql.Length = 0;
            strSql.Append(@" DECLARE @timeFrom nvarchar(20),@STypeID nvarchar(60),@BTypeID nvarchar(60) ");
            strSql.Append(@"
set @BTypeID='" + SqlText(BTypeID_) + "'");
            strSql.Append(@"
SET @STypeID ='" + SqlText(STypeID_) + "'");
            strSql.Append(@"
SET @timeFrom = '" + SqlText(starttime) + "'");
            // YS2 is a constant zero so these rows can be added with the same YS1 plus YS2 sum
            // used for the aging rows.
            strSql.Append(@"
SELECT t1.GongYingShang, SUM(t1.SK) AS YS1, 0 AS YS2
FROM [JA_WMS_SYSTEM_BASE]..OUT_SRTOTALTAB t1
WHERE t1.RYS < @timeFrom AND t1.GongYingShang IN (SELECT Itemid FROM dbo.rpt_item(@BTypeID)) AND t1.DeptID IN (SELECT Itemid FROM dbo.rpt_item(@STypeID))
GROUP BY t1.GongYingShang ");
            DataTable dts = new DataTable();
            dts = DbHelperSQL.Query(DbName, strSql.ToString(), dts);
            decimal yue = 0;
            decimal hj = 0;
            // The aging result does not carry these columns, so they are added before the loop
            // writes to them.
            if (!dt2.Columns.Contains("收款比例"))
            {
                dt2.Columns.Add("收款比例", typeof(decimal));
            }
            if (!dt2.Columns.Contains("账龄合计"))
            {
                dt2.Columns.Add("账龄合计", typeof(decimal));
            }
            if (dtstrY.Rows.Count > 0)
            {
                // A SUM over no rows gives NULL, whose text form is empty, so the balance then
                // stays at zero.
                if (dtstrY.Rows[0][0].ToString() != "")
                {
                    yue = Convert.ToDecimal(dtstrY.Rows[0][0].ToString());
                }
            }

            foreach (DataRow dr in dts.Rows)
            {
                // Each supplier's pre-start-time sum is added to the grand total, building the
                // opening value.
                yue = yue + Convert.ToDecimal(dr["YS1"].ToString()) + Convert.ToDecimal(dr["YS2"].ToString());
            }
            // hj keeps this opening value, because yue keeps growing in the next loop.
            hj = yue;

            // 账龄合计 is a running balance that follows the order the rows come back in. For example,
            // a grand total of 100 plus earlier sums of 20 and 30 gives an opening value of 150.
            // Aging rows whose YS1 plus YS2 are 10 and then 5 then get 160 and 165.
            foreach (DataRow dr in dt2.Rows)
            {
                yue = yue + Convert.ToDecimal(dr["YS1"].ToString()) + Convert.ToDecimal(dr["YS2"].ToString());
                dr["账龄合计"] = yue;
                // Every row gets the same opening value, 150 in the example above.
                dr["收款比例"] = hj;
            }
            return dt2;
        }
    }
               
}
