/*
 * Builds and runs SQL Server batches that produce weekly customer-visit totals for one BTypeID,
 * and also passes calls through to the GetGuihua stored procedure. Both report methods emit the
 * same script shape. A week list from sp_GetWeek_Report is loaded into #datetime, and a WHILE loop
 * walks it from the highest number down to 1. For each week, twelve aggregate queries fill T-SQL
 * variables, which become one row of #totalrepty; the final SELECT returns those rows with renamed
 * columns. The linear variant differs in its optional department filter and in scoping the
 * planned-customer count by VDate. Caller values are spliced into the text through EscapeSql
 * rather than sent as parameters, and each script is sent as one command.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 获取业务员客户拜访总计报表(周)
        /// </summary>
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            var dt = new DataTable();
            // The script is built up fragment by fragment, and each fragment ends with a space or
            // "\r " separator so that adjacent fragments never run together into one token.
            var sql = new StringBuilder();

            // _titleEmployee is inserted into the plan subquery's WHERE, and _jointEmployee is
            // appended after the sales query; in this method every path leaves both empty, so
            // neither adds any SQL text.
            var _titleEmployee = "";
            var _jointEmployee = "";
            if (BTypeID_ == "0") { j = 6; }
            if (UserId == "")
            {
                _titleEmployee = "";
                _jointEmployee = "";
            }

            if (BNum == "0")
            {
                _titleEmployee = "";
                _jointEmployee = "";
            }

            // With DATEFIRST 1, DATEPART(weekday, ...) numbers Monday as 1 and Sunday as 7, and
            // every fn_VisitPeriod comparison below is built on those numbers. The float variables
            // are declared once, before the loop, and reassigned for each week.
            sql.Append(" \r " +
                " SET DATEFIRST 1 \r " +								//设置每周的第一天为周一
                "  \r " +
                " DECLARE @TPlanNum float								--计划拜访数 	\r " +
                " DECLARE @ChangeCount float								--改变成E类客户的次数 	\r " +
                " DECLARE @SalesNum float								--拜访成交数	\r " +
                " DECLARE @VisitNum float								--拜访数	\r " +
                " DECLARE @TypeATypeCount float							--用于分母 	\r " +
                " DECLARE @TypeATypeTotal float							--用于分子 	\r " +
                " DECLARE @TypeAtypITypeCount float						--拜访率分母 	\r " +
                " DECLARE @TypeAtypITypeTotal float						--拜访率分子 	\r " +
                " DECLARE @PlanBFNum float								--有效客户拜访量 	\r " +
                " DECLARE @newCount float								--开发成功 	\r " +
                " DECLARE @scoreFloat float								--用于分母 	\r " +
                " DECLARE @scoreTotal float								--用于分子 	\r " +
                "  \r ");
            // #totalrepty receives one row per week; all its metric columns except the two score
            // columns are int, so the float variables are converted on insert. The identity column
            // of #datetime numbers the weeks 1 to n in the order sp_GetWeek_Report returns them.
            // The select * sends the week list back as an extra result set ahead of the totals and
            // leaves @@rowcount equal to the week count.
            sql.Append(" create table #totalrepty(VDate_Period varchar(20) null,TPlanNum int,ChangeCount int,SalesNum int,VisitNum int,TypeATypeCount int,TypeATypeTotal int,TypeAtypITypeCount int,TypeAtypITypeTotal int,PlanBFNum int,newCount int,scoreFloat float,scoreTotal float)	\r " +
                " create table #datetime(number int primary key identity,begindate varchar(10) null,enddate varchar(10) null)	\r " +
                " insert into #datetime exec sp_GetWeek_Report	\r " +
                " select * from #datetime	\r " +
                "  \r ");
            // @@rowcount must be read in the statement right after the select *, because any later
            // statement resets it. With zero weeks, @i is 0, the loop body never runs, and the
            // final SELECT returns no rows.
            sql.Append(" declare @begintime varchar(10),@endtime varchar(10),@i int,@date_period varchar(15),@BeginDate varchar(10),@EndDate varchar(10)	\r " +
                " select @i=@@rowcount	\r ");
            // @begintime and @endtime feed the weekday comparisons, while @BeginDate and @EndDate
            // bound the date ranges; both pairs hold the same strings. For the label, char(5) pads
            // the first week number to five characters and the lengthless char cast pads the
            // second to 30. Assignment to varchar(15) then truncates the result, so weeks 10 and
            // 11 give "10   -11" padded with spaces to 15 characters.
            sql.Append(" while @i>0	\r " +
                " begin	\r " +
                " select @begintime=begindate, @endtime=enddate, @BeginDate=begindate, @EndDate=enddate from #datetime where number=@i	\r " +
                "  \r " +
                " select @date_period=cast(DATEPART(week,@begintime) as char(5))+'-'+cast(DATEPART(week,@endtime) as char)	\r " +
                "  \r ");
            // @TPlanNum sums ICPlanB.Num over plans whose FID passes the ICPlanA filter assembled
            // across the next several fragments. CHARINDEX(STATUS,'3,6')>0 accepts a STATUS that
            // is a substring of '3,6', such as '3' or '6'; a NULL STATUS gives NULL and is
            // excluded. The IN subquery opened here is closed only by the last parenthesis of the
            // closing test below, so edits must keep that balance. SQL evaluates AND before OR, so
            // the grouping comes from precedence and parentheses, not from the line breaks.
            sql.Append(" SELECT @TPlanNum=SUM(Num)  FROM   dbo.ICPlanB  WHERE  	\r " +
                " FID IN (SELECT FID FROM  dbo.ICPlanA WHERE FBTYPEID='" + EscapeSql(BTypeID_) + "' and    CHARINDEX(STATUS,'3,6')>0 " + _titleEmployee + " \r ");
            // This branch takes rows whose fn_VisitPeriod value for SDate's weekday, cast to INT,
            // equals 1. Its alternatives compare the cast value for @begintime's weekday with
            // SDate's and require @endtime's value to be at most 7.
            sql.Append(" AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday,Sdate)) AS INT)=1 \r " +
                " AND (    ( CAST(dbo.fn_VisitPeriod(DATEPART(weekday,Sdate)) AS INT)<=7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT)  \r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, PeriodDate))  AS INT) <= 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, Sdate))  AS INT) > 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))) \r ");
            // The branch for a cast value of 2 repeats those comparisons, but its first
            // alternative tests PeriodDate's weekday instead of SDate's.
            sql.Append(" OR CAST(dbo.fn_VisitPeriod(DATEPART(weekday,Sdate)) AS INT)=2 \r " +
                " AND (    ( CAST(dbo.fn_VisitPeriod(DATEPART(weekday,PeriodDate)) AS INT)<=7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT)  \r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, PeriodDate))  AS INT) <= 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, Sdate))  AS INT) > 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))) 	\r ");
            // Values above 2 get the same inner comparisons as the branch for 2.
            sql.Append(" OR CAST(dbo.fn_VisitPeriod(DATEPART(weekday,Sdate)) AS INT)>2 \r " +
                " AND (    ( CAST(dbo.fn_VisitPeriod(DATEPART(weekday,PeriodDate)) AS INT)<=7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT)  \r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, PeriodDate))  AS INT) <= 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, Sdate))  AS INT) > 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))) \r ");
            // The closing test requires the period of @begintime to be at or after SDate's and the
            // period of @endtime to be at or before PeriodDate's, or else the CHARINDEX test to
            // match. That CHARINDEX looks for trimmed begin+end inside begin+Periodstr, which
            // succeeds at least when the trimmed Periodstr starts with the trimmed @endtime. A
            // NULL Periodstr is compared as 'SAT,SUN'.
            sql.Append(" AND (        CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=   CAST(dbo.fn_VisitPeriod(DATEPART(weekday, Sdate))  AS INT) 	 \r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=  CAST(dbo.fn_VisitPeriod(DATEPART(weekday, PeriodDate))  AS INT) 	)	\r " +
                " OR CHARINDEX( ltrim(rtrim(@begintime))+ ltrim(rtrim(@endtime)), ltrim(rtrim(@begintime))+ ltrim(rtrim(isnull(Periodstr,'SAT,SUN'))) )>0) \r ");

            // Each rp_VisitReportSdate count groups its rows and sums the group sizes, which
            // equals the number of matching rows. Over zero rows, SUM gives NULL, so a week with
            // no data stores NULL rather than 0 or last week's value. CHARINDEX(VisitObjGroup,
            // list)<=0 drops rows whose group code is a substring of the list, and also drops NULL
            // groups because the comparison becomes unknown. Only this count is limited to
            // BTypeID_, and it keeps ident 1 or lower.
            sql.Append(" SELECT @TypeATypeCount=SUM(TotalRe)  FROM    (select count(1) TotalRe,DepartmentID,EmployeId  from rp_VisitReportSdate  WHERE  BTypeID='" + EscapeSql(BTypeID_) + "' and  \r " +
                " CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')<=0 and SDate>= @BeginDate AND SDate < @EndDate	\r " +
                " AND ident<=1  group by  	[Pid] ,FSubID ,DepartmentID,EmployeId ) LL		\r ");

            // This count uses the same source and date window but is not limited to BTypeID_, and
            // it keeps only rows with ident exactly 1.
            sql.Append(" SELECT @TypeATypeTotal=SUM(TotalRe)  FROM (select count(1) TotalRe ,DepartmentID,EmployeId from rp_VisitReportSdate  WHERE    	\r " +
                " CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')<=0 and SDate>= @BeginDate AND SDate < @EndDate	\r " +
                " AND IDENT = 1 group by  	[Pid] ,FSubID ,DepartmentID,EmployeId ) LL		\r ");

            // With the same filters and no ident condition, this value is never smaller than
            // @TypeATypeTotal for the same week whenever that total is not NULL.
            sql.Append(" SELECT @TypeAtypITypeCount=SUM(Total) FROM (select count(1) Total ,DepartmentID,EmployeId	\r " +
                " from rp_VisitReportSdate  WHERE    CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')<=0  AND SDate>= @BeginDate AND SDate < @EndDate	\r " +
                "  group by  	[Pid] ,FSubID ,DepartmentID,EmployeId ) LL		\r ");

            // Only rows with a positive FCountValue or IsVisitClient = 1 are kept, and ident must
            // differ from 5, which a NULL ident also fails. The window is SDate >= @BeginDate and
            // < @EndDate, so a row dated exactly on the end date falls outside this week.
            sql.Append(" SELECT @TypeAtypITypeTotal=SUM(Total) FROM (select count(1)  Total ,DepartmentID,EmployeId 	\r " +
                " FROM 	rp_VisitReportSdate 	WHERE    CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')<=0   \r " +
                "  AND SDate>= @BeginDate AND SDate < @EndDate 	AND(FCountValue > 0 or IsVisitClient=1)  	and ident <> 5	group by  	[Pid] ,FSubID ,DepartmentID,EmployeId ) 	\r " +
                " LL		\r ");

            // @SalesNum counts this week's ICVisit rows by CDate across every BTypeID, using the
            // same group exclusion and the positive-score-or-visited-client test. _jointEmployee,
            // which is empty in this method, is appended right after the alias LL.
            sql.Append(" SELECT @SalesNum=SUM(Total)  FROM    (select count(1) Total,DepartmentID,EmployeId  	FROM ICVisit WHERE CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')<=0   \r " +
                " AND CDate>= @BeginDate AND CDate < @EndDate 	AND(FCountValue > 0 or IsVisitClient=1)  	GROUP BY [Pid] ,EmployeId ,DepartmentID  ) LL \r " + _jointEmployee);

            // @VisitNum inverts the group test: it counts only BTypeID_'s visits whose
            // VisitObjGroup is found in the list.
            sql.Append(" SELECT @VisitNum=SUM(Total)  FROM    (select count(1) Total,DepartmentID,EmployeId  	FROM ICVisit WHERE	BTypeID='" + EscapeSql(BTypeID_) + "' and CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')>0 	  AND CDate>= @BeginDate AND CDate < @EndDate 	GROUP BY [Pid] ,EmployeId ,DepartmentID  ) LL \r ");

            // For each PTypeID and FVisitID pair, only the highest FCountValue is kept before
            // summing, so a visit that scored a product 2 and then 5 adds 5, not 7.
            sql.Append(" SELECT @scoreTotal=SUM(LLL.fscore)  FROM    (SELECT PTypeID,FVisitID, ISNULL(MAX(FCountValue), 0) fscore FROM  dbo.ICVisit v WHERE     FCountValue IS NOT NULL AND CDate >= @BeginDate  AND CDate < @EndDate 	GROUP BY PTypeID ,FVisitID	) LLL	\r ");

            // @scoreFloat counts the rows of a RIGHT OUTER JOIN, so each row of the aggregated
            // ICVisit side is counted at least once, even when fun_getVisitPeriod for this week
            // yields no matching row.
            sql.Append(" SELECT @scoreFloat=count(1)	FROM fun_getVisitPeriod(@begintime,@endtime) llll RIGHT OUTER JOIN	\r " +
                " ( select SUM(XX.fscore) fscore, XX.FBrandID, XX.Ftypeid from (SELECT LLL.BTypeID, LLL.fscore, LLL.FBrandID, LLL.FVisitID, LLL.Ftypeid	\r " +
                " FROM    ( SELECT   v.BTypeID,  ISNULL(MAX(FCountValue), 0) fscore,  MAX(v.FBrandID) FBrandID,  v.FVisitID,   MAX(v.Ftypeid) Ftypeid,	\r " +
                " ROW_NUMBER() OVER ( PARTITION BY row_number() over (ORDER BY Ftypeid) ORDER BY MAX(v.FCountValue) DESC) rn	\r " +
                " FROM     dbo.ICVisit v	\r " +
                " WHERE    FCountValue IS NOT NULL	\r " +
                " AND CDate >= @BeginDate  AND CDate < @EndDate	\r " +
                " GROUP BY v.BTypeID ,FVisitID	) LLL WHERE   rn = 1) AS XX GROUP BY XX.FBrandID , XX.Ftypeid ) LLL	\r " +
                " ON llll.Btypeid = LLL.BTypeID 	\r ");

            // @PlanBFNum counts distinct FBTypeID, EmployeId and DepartmentID combinations among
            // ICPlanA rows whose group is outside 'E25,E24,E23' or NULL and whose STATUS passes
            // the '3,6' test. It reuses the closing weekday-period test from @TPlanNum.
            // COUNT(FBTypeID) skips NULL FBTypeID values, and the last parenthesis closes the
            // derived table XXX.
            sql.Append(" SELECT @PlanBFNum=COUNT(FBTypeID)  FROM    ( SELECT DISTINCT FBTypeID, EmployeId, DepartmentID	\r " +
                " FROM  dbo.ICPlanA pm	\r " +
                " WHERE  ( CHARINDEX(pm.VisitObjGroup, 'E25,E24,E23')<=0 OR pm.VisitObjGroup IS NULL ) 	\r " +
                " AND  CHARINDEX(pm.STATUS, '3,6')>0	\r " +
                " AND (        CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=   CAST(dbo.fn_VisitPeriod(DATEPART(weekday, Sdate))  AS INT) 	 \r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=  CAST(dbo.fn_VisitPeriod(DATEPART(weekday, PeriodDate))  AS INT) 	)	\r " +
                " OR CHARINDEX( ltrim(rtrim(@begintime))+ ltrim(rtrim(@endtime)), ltrim(rtrim(@begintime))+ ltrim(rtrim(isnull(Periodstr,'SAT,SUN'))) )>0) XXX 	\r ");

            // @ChangeCount counts this week's ICVisit rows, across all BTypeIDs, whose
            // FCustomerType equals the fixed code 13422686.
            sql.Append("  SELECT @ChangeCount=SUM(Num)  FROM    (select count(1) Num,DepartmentID,EmployeId  	FROM ICVisit WHERE FCustomerType = 13422686	 \r " +
                " AND CDate>= @BeginDate AND CDate < @EndDate GROUP BY [Pid] ,EmployeId ,DepartmentID  ) LL  	\r ");

            // expObj rows with InputType 3 and SupplierAdd inside the week are collapsed to one
            // row per varchar01 before the join. The LEFT JOIN to ICBType keeps rows that have no
            // matching id.
            sql.Append(" SELECT   @newCount=ISNULL(COUNT(DISTINCT e.BTypeID),0)   FROM    ( SELECT    varchar01,	\r " +
                " MAX(EmployeId) EmployeId	\r " +
                " FROM       dbo.expObj WHERE SupplierAdd >= @BeginDate AND SupplierAdd < @EndDate	\r " +
                " AND InputType = 3	\r " +
                " GROUP BY   varchar01) e	\r " +
                " LEFT JOIN dbo.ICBType T ON t.id = e.varchar01	\r " +
                "  \r ");
            // Every variable is written for the week, including NULLs from empty sums; the float
            // values land in int columns, except for the two score columns.
            sql.Append(" insert into #totalrepty(VDate_Period,TPlanNum,ChangeCount,SalesNum,VisitNum,TypeATypeCount,TypeATypeTotal,TypeAtypITypeCount,TypeAtypITypeTotal,PlanBFNum,newCount,scoreFloat,scoreTotal)	\r " +
                " values(@date_period,@TPlanNum,@ChangeCount,@SalesNum,@VisitNum,@TypeATypeCount,@TypeATypeTotal,@TypeAtypITypeCount,@TypeAtypITypeTotal,@PlanBFNum,@newCount,@scoreFloat,@scoreTotal)	\r " +
                "  \r ");
            // Decrementing @i is the only thing that ends the loop, and it visits each week once,
            // from the highest number down to 1.
            sql.Append(" set @i=@i-1 	\r " +
                " end 	\r " +
                "  \r ");
            // The result renames the metrics with trailing underscores, for example ChangeCount to
            // ChangeNum_ and scoreFloat to scoreCount_. It also adds BTypeID_ twice as the literal
            // columns BTypeID and FBTypeID. There is no ORDER BY, so SQL Server decides the row
            // order.
            sql.Append(" select '" + EscapeSql(BTypeID_) + "' BTypeID,VDate_Period,TPlanNum TPlanNum_,ChangeCount ChangeNum_,SalesNum SalesNum_,VisitNum VisitNum_,TypeATypeCount TypeACount_,TypeATypeTotal TypeATypeNum_,TypeAtypITypeCount A_TypeCount_,TypeAtypITypeTotal A_TypeTypeNum_,PlanBFNum PlanBFNum_,newCount NewNum_,scoreFloat scoreCount_,scoreTotal scoreNum_,'" + EscapeSql(BTypeID_) + "' FBTypeID \r " +
                " from #totalrepty \r ");
            // Dropping both temp tables lets the same connection run the script again, since
            // creating a #table whose name already exists in the session fails.
            sql.Append(" drop table #totalrepty \r " +
                " drop table #datetime \r ");

            // The whole script runs as one command against the database selected by DbName and
            // returns two result sets: the week list first and the totals last.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sql.ToString(), dt);
        }

        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            var dt = new DataTable();
            var sql = new StringBuilder();
            if (BTypeID_ == "0") { j = 45; }
            string _titleEmployee = "", _jointEmployee = "";
            // Both fragments start empty and receive text only on the else-if path below, which
            // requires BNum other than "0" and a non-empty UserId.
            if (UserId == "")
            {
                _titleEmployee = "";
                _jointEmployee = "";
            }

            if (BNum == "0")
            {
                _titleEmployee = "";
                _jointEmployee = "";
            }
            else if (UserId != "")
            {
                // The LIKE pattern matches UserId followed by a comma anywhere in DepartmentID. So
                // UserId "12" matches "5,12," and also "112,", but not a DepartmentID ending in
                // "12" with no trailing comma.
                _titleEmployee = "AND ([DepartmentID]  like '%" + EscapeSql(UserId) + ",%')";
                // The LEN difference counts the commas in b.DepartmentID, so only values with
                // exactly one comma join; "3,17" gives 4 - 3 = 1. This text is emitted right after
                // the @SalesNum derived table's alias LL.
                _jointEmployee = "dbo.ICBType b  LEFT JOIN dbo.Employee e ON FSubID=e.Pid and b.employeeid =e.Pid  and LEN(b.DepartmentID)-LEN(replace(b.DepartmentID,',',''))=1  where  (b.FSubID='" + EscapeSql(UserId) + "')";
            }


            sql.Append(" \r " +
                " SET DATEFIRST 1 \r " +								//设置每周的第一天为周一
                "  \r " +
                " DECLARE @TPlanNum float								--计划拜访数 	\r " +
                " DECLARE @ChangeCount float								--改变成E类客户的次数 	\r " +
                " DECLARE @SalesNum float								--拜访成交数	\r " +
                " DECLARE @VisitNum float								--拜访数	\r " +
                " DECLARE @TypeATypeCount float							--用于分母 	\r " +
                " DECLARE @TypeATypeTotal float							--用于分子 	\r " +
                " DECLARE @TypeAtypITypeCount float						--拜访率分母 	\r " +
                " DECLARE @TypeAtypITypeTotal float						--拜访率分子 	\r " +
                " DECLARE @PlanBFNum float								--有效客户拜访量 	\r " +
                " DECLARE @newCount float								--开发成功 	\r " +
                " DECLARE @scoreFloat float								--用于分母 	\r " +
                " DECLARE @scoreTotal float								--用于分子 	\r " +
                "  \r ");
            // The temp tables and the week list are identical to those of the weekly report, so
            // both methods return the same set of columns.
            sql.Append(" create table #totalrepty(VDate_Period varchar(20) null,TPlanNum int,ChangeCount int,SalesNum int,VisitNum int,TypeATypeCount int,TypeATypeTotal int,TypeAtypITypeCount int,TypeAtypITypeTotal int,PlanBFNum int,newCount int,scoreFloat float,scoreTotal float)	\r " +
                " create table #datetime(number int primary key identity,begindate varchar(10) null,enddate varchar(10) null)	\r " +
                " insert into #datetime exec sp_GetWeek_Report	\r " +
                " select * from #datetime	\r " +
                "  \r ");
            sql.Append(" declare @begintime varchar(10),@endtime varchar(10),@i int,@date_period varchar(15),@BeginDate varchar(10),@EndDate varchar(10)	\r " +
                " select @i=@@rowcount	\r ");
            // The loop runs from the highest week number down to 1, and the period label is built
            // exactly as in the weekly report.
            sql.Append(" while @i>0	\r " +
                " begin	\r " +
                " select @begintime=begindate, @endtime=enddate, @BeginDate=begindate, @EndDate=enddate from #datetime where number=@i	\r " +
                "  \r " +
                " select @date_period=cast(DATEPART(week,@begintime) as char(5))+'-'+cast(DATEPART(week,@endtime) as char)	\r " +
                "  \r ");
            // _titleEmployee lands inside the ICPlanA subquery right after the STATUS test, so it
            // is ANDed with the FBTYPEID and STATUS tests that precede the first OR.
            sql.Append(" SELECT @TPlanNum=SUM(Num)  FROM   dbo.ICPlanB  WHERE  	\r " +
                " FID IN (SELECT FID FROM  dbo.ICPlanA WHERE FBTYPEID='" + EscapeSql(BTypeID_) + "' and    CHARINDEX(STATUS,'3,6')>0 " + _titleEmployee + " \r ");
            sql.Append(" AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday,Sdate)) AS INT)=1 \r " +
                " AND (    ( CAST(dbo.fn_VisitPeriod(DATEPART(weekday,Sdate)) AS INT)<=7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT)  \r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, PeriodDate))  AS INT) <= 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, Sdate))  AS INT) > 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))) \r ");
            sql.Append(" OR CAST(dbo.fn_VisitPeriod(DATEPART(weekday,Sdate)) AS INT)=2 \r " +
                " AND (    ( CAST(dbo.fn_VisitPeriod(DATEPART(weekday,PeriodDate)) AS INT)<=7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT)  \r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, PeriodDate))  AS INT) <= 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, Sdate))  AS INT) > 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))) 	\r ");
            sql.Append(" OR CAST(dbo.fn_VisitPeriod(DATEPART(weekday,Sdate)) AS INT)>2 \r " +
                " AND (    ( CAST(dbo.fn_VisitPeriod(DATEPART(weekday,PeriodDate)) AS INT)<=7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT)  \r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, PeriodDate))  AS INT) <= 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))	\r " +
                " OR	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, Sdate))  AS INT) > 7	\r " +
                " AND	( CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT)>=CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT)<=7 	\r " +
                " OR	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=	CAST(dbo.fn_VisitPeriod(DATEPART(weekday, SDate))  AS INT) 	\r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=	7))) \r ");
            // The closing weekday-period test and its final parenthesis end the IN subquery,
            // exactly as in the weekly report.
            sql.Append(" AND (        CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @begintime))  AS INT) >=   CAST(dbo.fn_VisitPeriod(DATEPART(weekday, Sdate))  AS INT) 	 \r " +
                " AND CAST(dbo.fn_VisitPeriod(DATEPART(weekday, @endtime))  AS INT) <=  CAST(dbo.fn_VisitPeriod(DATEPART(weekday, PeriodDate))  AS INT) 	)	\r " +
                " OR CHARINDEX( ltrim(rtrim(@begintime))+ ltrim(rtrim(@endtime)), ltrim(rtrim(@begintime))+ ltrim(rtrim(isnull(Periodstr,'SAT,SUN'))) )>0) \r ");

            sql.Append(" SELECT @TypeATypeCount=SUM(TotalRe)  FROM    (select count(1) TotalRe,DepartmentID,EmployeId  from rp_VisitReportSdate  WHERE  BTypeID='" + EscapeSql(BTypeID_) + "' and  \r " +
                " CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')<=0 and SDate>= @BeginDate AND SDate < @EndDate	\r " +
                " AND ident<=1  group by  	[Pid] ,FSubID ,DepartmentID,EmployeId ) LL		\r ");

            sql.Append(" SELECT @TypeATypeTotal=SUM(TotalRe)  FROM (select count(1) TotalRe ,DepartmentID,EmployeId from rp_VisitReportSdate  WHERE    	\r " +
                " CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')<=0 and SDate>= @BeginDate AND SDate < @EndDate	\r " +
                " AND IDENT = 1 group by  	[Pid] ,FSubID ,DepartmentID,EmployeId ) LL		\r ");

            sql.Append(" SELECT @TypeAtypITypeCount=SUM(Total) FROM (select count(1) Total ,DepartmentID,EmployeId	\r " +
                " from rp_VisitReportSdate  WHERE    CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')<=0  AND SDate>= @BeginDate AND SDate < @EndDate	\r " +
                "  group by  	[Pid] ,FSubID ,DepartmentID,EmployeId ) LL		\r ");

            sql.Append(" SELECT @TypeAtypITypeTotal=SUM(Total) FROM (select count(1)  Total ,DepartmentID,EmployeId 	\r " +
                " FROM 	rp_VisitReportSdate 	WHERE    CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')<=0   \r " +
                "  AND SDate>= @BeginDate AND SDate < @EndDate 	AND(FCountValue > 0 or IsVisitClient=1)  	and ident <> 5	group by  	[Pid] ,FSubID ,DepartmentID,EmployeId ) 	\r " +
                " LL		\r ");

            // Unlike in the weekly report, _jointEmployee may hold the ICBType join text here, and
            // it is appended directly after LL.
            sql.Append(" SELECT @SalesNum=SUM(Total)  FROM    (select count(1) Total,DepartmentID,EmployeId  	FROM ICVisit WHERE CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')<=0   \r " +
                " AND CDate>= @BeginDate AND CDate < @EndDate 	AND(FCountValue > 0 or IsVisitClient=1)  	GROUP BY [Pid] ,EmployeId ,DepartmentID  ) LL \r " + _jointEmployee);

            sql.Append(" SELECT @VisitNum=SUM(Total)  FROM    (select count(1) Total,DepartmentID,EmployeId  	FROM ICVisit WHERE	BTypeID='" + EscapeSql(BTypeID_) + "' and CHARINDEX(VisitObjGroup,'E25,D25,C25,D24,C24,C23')>0 	  AND CDate>= @BeginDate AND CDate < @EndDate 	GROUP BY [Pid] ,EmployeId ,DepartmentID  ) LL \r ");

            sql.Append(" SELECT @scoreTotal=SUM(LLL.fscore)  FROM    (SELECT PTypeID,FVisitID, ISNULL(MAX(FCountValue), 0) fscore FROM  dbo.ICVisit v WHERE     FCountValue IS NOT NULL AND CDate >= @BeginDate  AND CDate < @EndDate 	GROUP BY PTypeID ,FVisitID	) LLL	\r ");

            sql.Append(" SELECT @scoreFloat=count(1)	FROM fun_getVisitPeriod(@begintime,@endtime) llll RIGHT OUTER JOIN	\r " +
                " ( select SUM(XX.fscore) fscore, XX.FBrandID, XX.Ftypeid from (SELECT LLL.BTypeID, LLL.fscore, LLL.FBrandID, LLL.FVisitID, LLL.Ftypeid	\r " +
                " FROM    ( SELECT   v.BTypeID,  ISNULL(MAX(FCountValue), 0) fscore,  MAX(v.FBrandID) FBrandID,  v.FVisitID,   MAX(v.Ftypeid) Ftypeid,	\r " +
                " ROW_NUMBER() OVER ( PARTITION BY row_number() over (ORDER BY Ftypeid) ORDER BY MAX(v.FCountValue) DESC) rn	\r " +
                " FROM     dbo.ICVisit v	\r " +
                " WHERE    FCountValue IS NOT NULL	\r " +
                " AND CDate >= @BeginDate  AND CDate < @EndDate	\r " +
                " GROUP BY v.BTypeID ,FVisitID	) LLL WHERE   rn = 1) AS XX GROUP BY XX.FBrandID , XX.Ftypeid ) LLL	\r " +
                " ON llll.Btypeid = LLL.BTypeID 	\r ");

            // Here @PlanBFNum keeps plans whose VDate lies between @begintime and @endtime,
            // inclusive at both ends. The other counts use half-open windows on CDate or SDate,
            // and the closing parenthesis ends the derived table XXX.
            sql.Append(" SELECT @PlanBFNum=COUNT(FBTypeID)  FROM    ( SELECT DISTINCT FBTypeID, EmployeId, DepartmentID	\r " +
                " FROM  dbo.ICPlanA pm	\r " +
                " WHERE  ( CHARINDEX(pm.VisitObjGroup, 'E25,E24,E23')<=0 OR pm.VisitObjGroup IS NULL ) 	\r " +
                " AND  CHARINDEX(pm.STATUS, '3,6')>0	\r " +
                " AND pm.VDate >= @begintime	\r " +
                " AND pm.VDate <= @endtime	\r " +
                " ) XXX	\r ");

            sql.Append("  SELECT @ChangeCount=SUM(Num)  FROM    (select count(1) Num,DepartmentID,EmployeId  	FROM ICVisit WHERE FCustomerType = 13422686	 \r " +
                " AND CDate>= @BeginDate AND CDate < @EndDate GROUP BY [Pid] ,EmployeId ,DepartmentID  ) LL  	\r ");

            sql.Append(" SELECT   @newCount=ISNULL(COUNT(DISTINCT e.BTypeID),0)   FROM    ( SELECT    varchar01,	\r " +
                " MAX(EmployeId) EmployeId	\r " +
                " FROM       dbo.expObj WHERE SupplierAdd >= @BeginDate AND SupplierAdd < @EndDate	\r " +
                " AND InputType = 3	\r " +
                " GROUP BY   varchar01) e	\r " +
                " LEFT JOIN dbo.ICBType T ON t.id = e.varchar01	\r " +
                "  \r ");
            // Each week's row is written before @i changes, so the row always pairs with the label
            // computed at the top of the same pass.
            sql.Append(" insert into #totalrepty(VDate_Period,TPlanNum,ChangeCount,SalesNum,VisitNum,TypeATypeCount,TypeATypeTotal,TypeAtypITypeCount,TypeAtypITypeTotal,PlanBFNum,newCount,scoreFloat,scoreTotal)	\r " +
                " values(@date_period,@TPlanNum,@ChangeCount,@SalesNum,@VisitNum,@TypeATypeCount,@TypeATypeTotal,@TypeAtypITypeCount,@TypeAtypITypeTotal,@PlanBFNum,@newCount,@scoreFloat,@scoreTotal)	\r " +
                "  \r ");
            sql.Append(" set @i=@i-1 	\r " +
                " end 	\r " +
                "  \r ");
            // Column names and literal BTypeID columns match the weekly report, so callers can
            // read either result the same way.
            sql.Append(" select '" + EscapeSql(BTypeID_) + "' BTypeID,VDate_Period,TPlanNum TPlanNum_,ChangeCount ChangeNum_,SalesNum SalesNum_,VisitNum VisitNum_,TypeATypeCount TypeACount_,TypeATypeTotal TypeATypeNum_,TypeAtypITypeCount A_TypeCount_,TypeAtypITypeTotal A_TypeTypeNum_,PlanBFNum PlanBFNum_,newCount NewNum_,scoreFloat scoreCount_,scoreTotal scoreNum_,'" + EscapeSql(BTypeID_) + "' FBTypeID \r " +
                " from #totalrepty \r ");
            sql.Append(" drop table #totalrepty \r " +
                " drop table #datetime \r ");

            // The script runs as a single command on the database chosen by DbName, with the week
            // list and the totals as its two result sets.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sql.ToString(), dt);
        }

        /// <summary>
        /// Runs the GetGuihua stored procedure with ename, bdate and edate as quoted strings and
        /// the fixed number 75 as a fourth argument.
        /// </summary>
        public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {


            DataTable dt = new DataTable();


            // Each argument passes through EscapeSql before it is wrapped in single quotes; the
            // dates are sent as text, so C# performs no date conversion.
            string sql = "Exec GetGuihua '" + EscapeSql(ename) + "','" + EscapeSql(bdate) + "','" + EscapeSql(edate) + "',75";
            // Tables[0] is the first result set that the procedure returns.
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[0];
        }
    }
}
