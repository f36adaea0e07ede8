/*
 * Builds SQL Server batches as concatenated text for two dealer visit reports and for a
 * planned-route lookup. Each batch runs through AccessHelper on the connection that
 * SqlHelper.GetConnection returns for DbName. Both report methods follow the same steps: pick
 * customer-scope subqueries from UserId and BNum, turn the comma-separated STypeID_ into an OR
 * filter, fill the session temp table #tempTable2 from BillTypes, and then join BaiFang visit rows
 * against it. Caller strings placed inside quotes go through EscapeSqlText first, and the int year
 * j is concatenated as digits.
 */
using DBUtility;
using System;
using System.Data;
using System.Text;


namespace DBUtility.PhoneInterface
{

    /// <summary>
    /// 集销销售手机接口类
    /// </summary>
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Yearly report. In-scope customers are copied into #tempTable2, and the batch then
        /// selects three lists: visits in year j whose BTypeID contains BTypeID_ and that are not
        /// later than the customer's CompleteDate; customers with no such visit that year; and
        /// customers whose BTypeID or ParentID contains BTypeID_. An empty BTypeID_ turns each LIKE
        /// into '%%', which matches every non-null value.
        /// </summary>
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            DataTable jDT = new DataTable();

            StringBuilder WhereStr = new StringBuilder();


            // BTypeIDS scopes the BillTypes rows put into #tempTable2, and BTypeIDS_X scopes the
            // visit subquery. Every path through the branches below assigns both of them.
            string BTypeIDS = "";
            string BTypeIDS_X = "";

            //坑！！！！
            //说好的某账号是看全公司，结果搞成这样了。
            if (string.Equals(UserId, "1000111209412302"))
            {
                BTypeIDS = " select bt.BTypeID from BaiFang bf(nolock) left join BaiFangDType bd(nolock) on bf.DTypeID=bd.DTypeID inner join CustomerType ct(nolock) on(ct.CTypeID = bf.CTypeID or ct.CTypeID = bd.ParentID) left join BillTypes bt(nolock) on bt.BTypeID = ct.BTypeID where bf.Flag = 1";
                BTypeIDS_X = "  select bf.BTypeID from BaiFang bf(nolock) left join BaiFangDType bd(nolock) on bf.DTypeID=bd.DTypeID inner join CustomerType ct(nolock) on(ct.CTypeID = bf.CTypeID or ct.CTypeID = bd.ParentID) left join BillTypes bt(nolock) on bt.BTypeID = ct.BTypeID where bf.Flag = 1 ";
            }
            // This check runs after the UserId check. When BNum is 101144 it sets the same
            // BaiFang-wide subqueries. For the special UserId with any other BNum, the else-if is
            // false, so the values set just above are kept.
            if (string.Equals(BNum, "101144"))
            {
                BTypeIDS = " select bt.BTypeID from BaiFang bf(nolock) left join BaiFangDType bd(nolock) on bf.DTypeID=bd.DTypeID inner join CustomerType ct(nolock) on(ct.CTypeID = bf.CTypeID or ct.CTypeID = bd.ParentID) left join BillTypes bt(nolock) on bt.BTypeID = ct.BTypeID where bf.Flag = 1";
                BTypeIDS_X = "  select bf.BTypeID from BaiFang bf(nolock) left join BaiFangDType bd(nolock) on bf.DTypeID=bd.DTypeID inner join CustomerType ct(nolock) on(ct.CTypeID = bf.CTypeID or ct.CTypeID = bd.ParentID) left join BillTypes bt(nolock) on bt.BTypeID = ct.BTypeID where bf.Flag = 1 ";
            }
            else if (!string.Equals(UserId, "1000111209412302"))
            {
                // Other users get only the customers reached through their groups. pb_group2user
                // gives their GroupIds, MemberTypeGroup2Users maps those to MTypeIDs, and
                // MemberType maps those to BTypeIDs. The result is limited to BaiFang and
                // customertype rows with Flag=1.
                BTypeIDS = @"
SELECT BTypeID FROM dbo.BaiFang t1 LEFT JOIN customertype t2 ON t1.CTypeID=t2.CTypeID WHERE t1.Flag=1 AND t2.flag=1 AND t2.BTypeID in (select BTypeID from MemberType WHERE MTypeID IN (SELECT MTypeID FROM MemberTypeGroup2Users WHERE GroupId IN (SELECT GroupId FROM pb_group2user WHERE userid='" + EscapeSqlText(UserId) + "')))";
                BTypeIDS_X = @"
SELECT BTypeID FROM dbo.BaiFang t1 LEFT JOIN customertype t2 ON t1.CTypeID=t2.CTypeID WHERE t1.Flag=1 AND t2.flag=1 AND t2.BTypeID in (select BTypeID from MemberType WHERE MTypeID IN (SELECT MTypeID FROM MemberTypeGroup2Users WHERE GroupId IN (SELECT GroupId FROM pb_group2user WHERE userid='" + EscapeSqlText(UserId) + "')))";
            }


            string BTypeIDS_Str = "";

            #region 联动员工回访单位

            // A null STypeID_ throws on ToString here. An empty STypeID_ gives tmpTable.STypeID =
            // '', which matches customers whose STypeID was null, because the temp table stores
            // null as ''.
            if (STypeID_.ToString().Trim() == "")
            {
                BTypeIDS_Str = " tmpTable.STypeID = '" + EscapeSqlText(STypeID_) + "' ";
            }
            else
            {
                // Example: "A,B,C" builds " (tmpTable.STypeID = 'A'  or tmpTable.STypeID = 'B'  or
                // tmpTable.STypeID = 'C') ". The parenthesis opens at the first piece and closes
                // at the last. A trailing comma, as in "A,", adds an empty piece, which matches
                // ''.
                string[] str = STypeID_.Split(',');

                if (str.Length != 1)
                {
                    //多个字符串
                    for (int i = 0; i < str.Length; i++)
                    {
                        if (i == 0)
                        {
                            BTypeIDS_Str = BTypeIDS_Str + " (tmpTable.STypeID = '" + EscapeSqlText(str[i]) + "' ";
                        }
                        else if (i == str.Length - 1)
                        {
                            BTypeIDS_Str = BTypeIDS_Str + " or tmpTable.STypeID = '" + EscapeSqlText(str[i]) + "') ";
                        }
                        else
                        {
                            BTypeIDS_Str = BTypeIDS_Str + " or tmpTable.STypeID = '" + EscapeSqlText(str[i]) + "' ";
                        }
                    }

                }
                else
                {
                    //只有一个的情况
                    BTypeIDS_Str = " tmpTable.STypeID = '" + EscapeSqlText(STypeID_) + "' ";
                }
            }

            #endregion


            // The temp table is dropped first so a second run on the same connection does not
            // fail on an existing #tempTable2. The table is local to the session.
            WhereStr.Append(@"

IF object_id('tempdb..#tempTable2') IS NOT NULL
BEGIN
    DROP TABLE #tempTable2;
END


select 
BSM1.BTypeID,case when BSM1.STypeID is null then '' else BSM1.STypeID end as STypeID,ST.Num,BSM1.LinkMan,BSM1.Tel,BSM1.ParentID,BSM1.CompleteDate from BillTypes as BSM1 (nolock)
left join (
SELECT 
	DISTINCT Num 
FROM 
	SalesType (nolock)
WHERE 
	flag=1
and STypeID in ('1000111202214183','20181211093615416')
) ST on BSM1.STypeID=ST.Num
where 
(
	BSM1.Flag=1
) 


");
            // The scope subquery text goes inside the parentheses after "and", extending the BSM1
            // filter. The INTO clause appended next makes this select create #tempTable2, so it
            // has to come before every select that reads the table.
            WhereStr.Append(@"and 
(
" + BTypeIDS + @"
) ");
            // Visits are counted only when LeaderCheck is 1 or 2, and DISTINCT collapses repeated
            // rows with the same BTypeID and BFTime.
            WhereStr.Append(@"

into #tempTable2



--有访问机会客户明细表
select * from 
(select 
distinct
bf.BTypeID,bf.BFTime
from BaiFang bf(nolock)
where 
bf.BTypeID like '%" + EscapeSqlText(BTypeID_) + @"%' and 
year(bf.BFTime)=" + j + @" 
and bf.LeaderCheck in (1, 2)
");
            // BTypeIDS_X is appended right after the LeaderCheck condition, and the subquery is
            // then closed as tmp2 and inner joined to #tempTable2. The join keeps a visit only
            // when CompleteDate is on or after BFTime and the row passes the STypeID filter built
            // above.
            WhereStr.Append(@"
" + BTypeIDS_X + @"

) tmp2 
inner join #tempTable2 tmpTable (nolock) on tmpTable.BTypeID=tmp2.BTypeID and tmpTable.CompleteDate>=tmp2.BFTime

 and 
" + BTypeIDS_Str);
            // The not-visited list repeats the year, BTypeID_ and LeaderCheck conditions. It does
            // not apply BTypeIDS_X, the CompleteDate comparison or the STypeID filter.
            WhereStr.Append(@"



--未访问客户明细表
select * from #tempTable2 where BTypeID not in
(select 
distinct
bf.BTypeID
from BaiFang bf (nolock)
where bf.BTypeID like '%" + EscapeSqlText(BTypeID_) + @"%' and 
year(bf.BFTime)=" + j + @" 
and bf.LeaderCheck in (1, 2)
)
");
            // The customer list is filtered by substring on either BTypeID or ParentID, so it also
            // includes rows whose ParentID contains BTypeID_.
            WhereStr.Append(@"

select * from #tempTable2 where BTypeID like '%" + EscapeSqlText(BTypeID_) + @"%' or ParentID like '%" + EscapeSqlText(BTypeID_) + @"%'

");

            // The whole batch goes out as one command text with jDT passed as the target table.
            // Which of its result sets the caller sees is decided by AccessHelper.GetDataTable.
            return AccessHelper.GetDataTable(SqlHelper.GetConnection(DbName), WhereStr.ToString(), jDT);
        }

        /// <summary>
        /// Uses the same scope and STypeID logic as the yearly report. The visit query here has no
        /// year filter, no BTypeID_ filter and no DISTINCT, so each checked visit of each in-scope
        /// customer appears as its own row. There is no not-visited list, and BTypeID_ only narrows
        /// the closing customer select.
        /// </summary>
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            DataTable jDT = new DataTable();

            StringBuilder WhereStr = new StringBuilder();


            string BTypeIDS = "";
            string BTypeIDS_X = "";

            //坑！！！！
            //说好的某账号是看全公司，结果搞成这样了。
            if (string.Equals(UserId, "1000111209412302"))
            {
                BTypeIDS = " select bt.BTypeID from BaiFang bf(nolock) left join BaiFangDType bd(nolock) on bf.DTypeID=bd.DTypeID inner join CustomerType ct(nolock) on(ct.CTypeID = bf.CTypeID or ct.CTypeID = bd.ParentID) left join BillTypes bt(nolock) on bt.BTypeID = ct.BTypeID where bf.Flag = 1";
                BTypeIDS_X = "  select bf.BTypeID from BaiFang bf(nolock) left join BaiFangDType bd(nolock) on bf.DTypeID=bd.DTypeID inner join CustomerType ct(nolock) on(ct.CTypeID = bf.CTypeID or ct.CTypeID = bd.ParentID) left join BillTypes bt(nolock) on bt.BTypeID = ct.BTypeID where bf.Flag = 1 ";
            }
            if (string.Equals(BNum, "101144"))
            {
                BTypeIDS = " select bt.BTypeID from BaiFang bf(nolock) left join BaiFangDType bd(nolock) on bf.DTypeID=bd.DTypeID inner join CustomerType ct(nolock) on(ct.CTypeID = bf.CTypeID or ct.CTypeID = bd.ParentID) left join BillTypes bt(nolock) on bt.BTypeID = ct.BTypeID where bf.Flag = 1";
                BTypeIDS_X = "  select bf.BTypeID from BaiFang bf(nolock) left join BaiFangDType bd(nolock) on bf.DTypeID=bd.DTypeID inner join CustomerType ct(nolock) on(ct.CTypeID = bf.CTypeID or ct.CTypeID = bd.ParentID) left join BillTypes bt(nolock) on bt.BTypeID = ct.BTypeID where bf.Flag = 1 ";
            }
            else if (!string.Equals(UserId, "1000111209412302"))
            {
                BTypeIDS = @"
SELECT BTypeID FROM dbo.BaiFang t1 LEFT JOIN customertype t2 ON t1.CTypeID=t2.CTypeID WHERE t1.Flag=1 AND t2.flag=1 AND t2.BTypeID in (select BTypeID from MemberType WHERE MTypeID IN (SELECT MTypeID FROM MemberTypeGroup2Users WHERE GroupId IN (SELECT GroupId FROM pb_group2user WHERE userid='" + EscapeSqlText(UserId) + "')))";
                BTypeIDS_X = @"
SELECT BTypeID FROM dbo.BaiFang t1 LEFT JOIN customertype t2 ON t1.CTypeID=t2.CTypeID WHERE t1.Flag=1 AND t2.flag=1 AND t2.BTypeID in (select BTypeID from MemberType WHERE MTypeID IN (SELECT MTypeID FROM MemberTypeGroup2Users WHERE GroupId IN (SELECT GroupId FROM pb_group2user WHERE userid='" + EscapeSqlText(UserId) + "')))";
            }


            string BTypeIDS_Str = "";

            #region 联动员工回访单位

            // Same STypeID_ expansion as in the yearly report: an empty value matches '', and a
            // list becomes a parenthesised OR chain.
            if (STypeID_.ToString().Trim() == "")
            {
                BTypeIDS_Str = " tmpTable.STypeID = '" + EscapeSqlText(STypeID_) + "' ";
            }
            else
            {
                string[] str = STypeID_.Split(',');

                if (str.Length != 1)
                {
                    //多个字符串
                    for (int i = 0; i < str.Length; i++)
                    {
                        if (i == 0)
                        {
                            BTypeIDS_Str = BTypeIDS_Str + " (tmpTable.STypeID = '" + EscapeSqlText(str[i]) + "' ";
                        }
                        else if (i == str.Length - 1)
                        {
                            BTypeIDS_Str = BTypeIDS_Str + " or tmpTable.STypeID = '" + EscapeSqlText(str[i]) + "') ";
                        }
                        else
                        {
                            BTypeIDS_Str = BTypeIDS_Str + " or tmpTable.STypeID = '" + EscapeSqlText(str[i]) + "' ";
                        }
                    }

                }
                else
                {
                    //只有一个的情况
                    BTypeIDS_Str = " tmpTable.STypeID = '" + EscapeSqlText(STypeID_) + "' ";
                }
            }

            #endregion

            // For this BTypeID_ the filter is cleared, so the last select returns every customer
            // in #tempTable2.
            if (string.Equals(BTypeID_, "1000111209412302"))
            {
                BTypeID_ = "";
            }

            WhereStr.Append(@"

IF object_id('tempdb..#tempTable2') IS NOT NULL
BEGIN
    DROP TABLE #tempTable2;
END


select 
BSM1.BTypeID,case when BSM1.STypeID is null then '' else BSM1.STypeID end as STypeID,ST.Num,BSM1.LinkMan,BSM1.Tel,BSM1.ParentID,BSM1.CompleteDate from BillTypes as BSM1 (nolock)
left join (
SELECT 
	DISTINCT Num 
FROM 
	SalesType (nolock)
WHERE 
	flag=1
and STypeID in ('1000111202214183','20181211093615416')
) ST on BSM1.STypeID=ST.Num
where 
(
	BSM1.Flag=1
) 


");
            WhereStr.Append(@"and 
(
" + BTypeIDS + @"
) ");
            // Visits are limited only by LeaderCheck and by BTypeIDS_X. This is why the result
            // spans all years and all customers in scope.
            WhereStr.Append(@"

into #tempTable2



select * from 
(select 
bf.BTypeID,BFTime
from BaiFang bf(nolock)
where 
bf.LeaderCheck in (1, 2)
");
            WhereStr.Append(@"
" + BTypeIDS_X + @"

) tmp2 
inner join #tempTable2 tmpTable (nolock) on tmpTable.BTypeID=tmp2.BTypeID and tmpTable.CompleteDate>=tmp2.BFTime

 and 
" + BTypeIDS_Str);
            WhereStr.Append(@"



");
            // With BTypeID_ cleared above, both LIKE patterns become '%%' and return every row of
            // #tempTable2 with a non-null BTypeID or ParentID.
            WhereStr.Append(@"

select * from #tempTable2 where BTypeID like '%" + EscapeSqlText(BTypeID_) + @"%' or ParentID like '%" + EscapeSqlText(BTypeID_) + @"%'

");

            return AccessHelper.GetDataTable(SqlHelper.GetConnection(DbName), WhereStr.ToString(), jDT);
        }

        /// <summary>
        /// json传值，读取某员工，某时间段内，规划路线的数据
        /// </summary>
        public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {
            DataTable jdt = new DataTable();

            // Selects the board rows for ename whose kdate falls between bdate and edate, with
            // both ends included. It also requires template to start with the fixed prefix and
            // orders the rows by kdate. The dates are passed as quoted text, so SQL Server
            // converts them for the comparison.
            string ssql = @"  SELECT   *  FROM   board where  ename='" + EscapeSqlText(ename) + "' and kdate between '" + EscapeSqlText(bdate) + "' and '" + EscapeSqlText(edate) +
        "' AND (template LIKE '1460622%' ) order by kdate  ";

            // Only the first table of the returned DataSet is handed back, and this query produces
            // a single result set.
            return AccessHelper.GetDataSet(SqlHelper.GetConnection(DbName), ssql).Tables[0];
        }
    }
}
