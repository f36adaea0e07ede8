/*
 * Customer-related queries for this data-access class. Most methods build an optional WHERE
 * fragment from SQLStringUtility helpers, splice it into T-SQL with String.Format, and run the
 * result against the database named by DBName through DataBaseSource.GetData. The paged methods
 * number rows with row_number() in a derived table, keep one rowNumber BETWEEN range, and make two
 * round trips: a count query whose first cell fills the ref count, then the page query itself.
 * GetCustomerCardStat instead runs a fixed sequence of statements taken from
 * DataAccessHelpers.ResourceStrings. It fills dtTitle before it reads the table it returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Support2 = global::Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Web版ERPA8Top90数据访问层
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="cusname">客户名称</param>
        /// <param name="nub">类别号</param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // strWhere starts empty, so with no filters the {2} slot adds nothing after "where
            // 1=1". Each non-empty argument appends its own predicate, in the order loginId,
            // cusname, nub.
            string strWhere = "";
            // MaterialBiz.IsEmpty gates every filter, so an empty argument leaves that predicate
            // out entirely.
            if (!MaterialBiz.IsEmpty(loginId))
                strWhere += SQLStringUtility.FordaData(StatCommonName.CommonCustomerEdition, loginId);
            // The customer name is matched with a LIKE predicate built by SqlLike, not by
            // equality.
            if (!MaterialBiz.IsEmpty(cusname))
                strWhere += SQLStringUtility.SqlLike(StatCommonName.CutomerName, cusname);
            // The category number uses SqlPlusEqual, an equality-style predicate; GetContent uses
            // LIKE for the same argument.
            if (!MaterialBiz.IsEmpty(nub))
                strWhere += SQLStringUtility.SqlPlusEqual(StatCommonName.NUB, nub);

            // The inner query reads btypeid '03' rows from ctm, joined to stock bill details dated
            // on or after a fixed cutoff and to rwd. It picks dj as ndj when that is non-zero,
            // otherwise cgdj. Three top-1 fseq lookups walk the same job-sheet join chain and
            // differ only in the t.km code. Grouping yields solrarel as the count of ctmstr and
            // zdj as sum(dj)/count, the average price. The fax is the latest ctmfj row by sj. {0}
            // is page plus GetIndex(16264) and {1} is page+pageSize, so page acts as a row offset:
            // with page=20 and pageSize=10 the upper bound is row 30.
            string cmdText = String.Format(@"select * from (select row_number() over(order by solrarel) as rowNumber,newid() id,*
 from(select 1 alltop,a.ctmc customerName
,count(a.ctmstr) as solrarel 
,sum(a.dj)/count(a.ctmstr) zdj
,传真=isnull((select top 1 f.传真 FROM ctmfj  f(nolock) WHERE   f.ctmstr=a.ctmstr  ORDER BY sj DESC),'')
				,'0' 下单数
			,'0' 出货数
			,'0' 出货量
			FROM (select distinct btypeid,ctmmc ctmc,a.fstate,ctmstr,case when isnull(m.ndj,0)=0 then m.cgdj else isnull(m.ndj,0) end dj
		,空调日期=(select top 1 t.fseq from ikraftjobsheetmain ikm(nolock),ikraftjobsheetsub ikf(nolock),taskdispatchcenterfatherproduct tpf(nolock),taskdispatchcentersonproduct tsp(nolock),hdfcfsdjh j(nolock),ctm t(nolock) where ikm.autoid=ikf.parentid
			and ikm.autoid=tpf.PJobSheetID
			and tpf.PAutoID=tsp.ParentID
			and ikf.matid=tsp.ProductID
			and ikf.processrecordid=tsp.work_sheetID
			and ikm.state in(2,3)
			and j.jhid=tpf.PAutoID
			and j.dwbh=t.xh
			and j.dwkm=t.kmdm
			and t.km='16050101'
			and j.ctmstr=m.ctmstr
			and t.btypeid=m.btypeid),--附加序号为空调企业
		zcrq=(select top 1 t.fseq from ikraftjobsheetmain ikm(nolock),ikraftjobsheetsub ikf(nolock),taskdispatchcenterfatherproduct tpf(nolock),taskdispatchcentersonproduct tsp(nolock),hdfcfsdjh j(nolock),ctm t(nolock) where ikm.autoid=ikf.parentid
			and ikm.autoid=tpf.PJobSheetID
			and tpf.PAutoID=tsp.ParentID
			and ikf.matid=tsp.ProductID
			and ikf.processrecordid=tsp.work_sheetID
			and ikm.state in(2,3)
			and j.jhid=tpf.PAutoID
			and j.dwbh=t.xh
			and j.dwkm=t.kmdm
			and t.km='16050102'
			and j.ctmstr=m.ctmstr
			and t.btypeid=m.btypeid),--附加序号为整机企业
		zkrq=(select top 1 t.fseq from ikraftjobsheetmain ikm(nolock),ikraftjobsheetsub ikf(nolock),taskdispatchcenterfatherproduct tpf(nolock),taskdispatchcentersonproduct tsp(nolock),hdfcfsdjh j(nolock),ctm t(nolock) where ikm.autoid=ikf.parentid
			and ikm.autoid=tpf.PJobSheetID
			and tpf.PAutoID=tsp.ParentID
			and ikf.matid=tsp.ProductID
			and ikf.processrecordid=tsp.work_sheetID
			and ikm.state in(2,3)
			and j.jhid=tpf.PAutoID
			and j.dwbh=t.xh
			and j.dwkm=t.kmdm
			and t.km='16050103'
			and j.ctmstr=m.ctmstr
			and t.btypeid=m.btypeid),--附加序号为配套企业
/*	,
		sfkt=isnull((select top 1 1 from ikraftjobsheetmain ikm(nolock),ikraftjobsheetsub ikf(nolock),taskdispatchcenterfatherproduct tpf(nolock),taskdispatchcentersonproduct tsp(nolock),hdfcfsdjh j(nolock),ctm t(nolock) where ikm.autoid=ikf.parentid
			and ikm.autoid=tpf.PJobSheetID
			and tpf.PAutoID=tsp.ParentID
			and ikf.matid=tsp.ProductID
			and ikf.processrecordid=tsp.work_sheetID
			and ikm.state in(2,3)
			and j.jhid=tpf.PAutoID
			and j.dwbh=t.xh
			and j.dwkm=t.kmdm
			and t.km='16050101' --附加序号为空调企业
			and j.ctmstr=m.ctmstr
			and t.btypeid=m.btypeid ),''),
		sfzj=isnull((select top 1 1 from ikraftjobsheetmain ikm(nolock),ikraftjobsheetsub ikf(nolock),taskdispatchcenterfatherproduct tpf(nolock),taskdispatchcentersonproduct tsp(nolock),hdfcfsdjh j(nolock),ctm t(nolock) where ikm.autoid=ikf.parentid
			and ikm.autoid=tpf.PJobSheetID
			and tpf.PAutoID=tsp.ParentID
			and ikf.matid=tsp.ProductID
			and ikf.processrecordid=tsp.work_sheetID
			and ikm.state in(2,3)
			and j.jhid=tpf.PAutoID
			and j.dwbh=t.xh
			and j.dwkm=t.kmdm
			and t.km='16050102'  --附加序号为整机企业
			and j.ctmstr=m.ctmstr
			and t.btypeid=m.btypeid),''),
		sfzk=isnull((select top 1 1 from ikraftjobsheetmain ikm(nolock),ikraftjobsheetsub ikf(nolock),taskdispatchcenterfatherproduct tpf(nolock),taskdispatchcentersonproduct tsp(nolock),hdfcfsdjh j(nolock),ctm t(nolock) where ikm.autoid=ikf.parentid
			and ikm.autoid=tpf.PJobSheetID
			and tpf.PAutoID=tsp.ParentID
			and ikf.matid=tsp.ProductID
			and ikf.processrecordid=tsp.work_sheetID
			and ikm.state in(2,3)
			and j.jhid=tpf.PAutoID
			and j.dwbh=t.xh
			and j.dwkm=t.kmdm
			and t.km='16050103'  --附加序号为配套企业
			and j.ctmstr=m.ctmstr
			and t.btypeid=m.btypeid),'') */
		from ctm m(nolock)
		left join stockbilldetail d(nolock) on m.xh=d.ctmstr
		left join rwd j (nolock) on  j.coderule like '%D'+d.billcode+'D%' and fcodeid=d.matid and detailid=d.detailid and j.fprefixname=d.prefixname
		where  m.btypeid='03' and (fstate in('3','4','7','8','9') or fstatemx in('3','4','7','8','9'))
		and d.state=0
		and convert(char(10),d.begdatev,120)>='2017-04-01') a group by customerName,btypeid,fstate,ctmstr,空调日期,zcrq,zkrq--,sfkt,sfzj,sfzk
--empId in (select id from sec_user where UserName ='85032476')

 ) temp where 1=1 {2}
 ) t where rowNumber BETWEEN {0} + 1 and  {1}", page + DataAccessHelpers.IntConstants.GetIndex(16264), page + pageSize, strWhere);

            // JoinString builds the count query from the page SQL and the same filter. The page
            // table itself is never used for count.
            string sql = SQLStringUtility.JoinString(cmdText, strWhere);
            // The count query must return at least one row whose first cell parses as an int.
            // Otherwise Rows[0] or int.Parse throws before the page is fetched.
            DataTable dt = DataBaseSource.GetData(DBName, sql);
            count = int.Parse(dt.Rows[0][0].ToString());
            // This second round trip returns only the rows inside the BETWEEN range, while count
            // was set from the separate query above.
            return DataBaseSource.GetData(DBName, cmdText);
        }

        /// <summary>
        /// 获取Excel数据
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="cusname"></param>
        /// <param name="nub"></param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            // Only loginId and nub are filtered the same way as in GetData. cusname is screened
            // first.
            string strWhere = "";
            if (!MaterialBiz.IsEmpty(loginId))
                strWhere += SQLStringUtility.FordaData(StatCommonName.CommonCustomerEdition, loginId);

            if (!MaterialBiz.IsEmpty(cusname))
            {
                // pat1 matches SQL keywords and the characters ; ' " ( ) with case ignored. The
                // alternation has no word boundaries, so a name containing "and" inside a longer
                // word, or an apostrophe as in "O'Brien", also matches.
                string pat1 = @"(and|exec|execute|insert|select|delete|update|count|chr|truncate|char|declare|like|WAITFOR|;|'|""|\)|\()+";
                // pat2 matches any HTML-style tag or the &nbsp; entity. It is tested with
                // case-sensitive default options.
                string pat2 = @"(<[^>]*?>)|(&nbsp;)";
                // On a match of either pattern the method returns DblDbBiz.returnNullDataTable()
                // at once, and no query runs.
                if (StringUtility.IsRegexString(cusname, pat1, System.Text.RegularExpressions.RegexOptions.IgnoreCase) || StringUtility.IsRegexString(cusname, pat2))
                    return DblDbBiz.returnNullDataTable();
                strWhere += SQLStringUtility.SqlLike(StatCommonName.CutomerName, cusname);
            }
            if (!MaterialBiz.IsEmpty(nub))
                strWhere += SQLStringUtility.SqlPlusEqual(StatCommonName.NUB, nub);

            // The inner query lists btypeid '03' rows from ctm whose fstate and fstatemx are both
            // outside 5, 6 and 9. It left-joins ctmbtype so the type name is shown, and the outer
            // CASE labels each row by btypeid and fstate. The WHERE holds a fixed rowNumber range
            // of 1 to 10000 with strWhere appended after it, and the result is ordered by the type
            // label.
            string cmdText = String.Format(@"select row_number() over(order by solrarel) as rowNumber,type=case when btypeid='01' and fstate=1 then '采购专管员' when btypeid='01' and fstate=2 then '采购企业'
			when btypeid='01' and fstate in(3,4) then '应收企业' when btypeid='01' and fstate in(5,6) then '应付企业' when btypeid='02' then '供应商'
			when btypeid='03' then '客户' else '' end,*
 from(select 1 alltop,分组=rwbh,企业编码=ctmstr,b.btypename 类型,a.ctmc as 客户名称,公司名称
,销售总数量,办事处,担保公司,主营产品 from ctm a(nolock) left join ctmbtype b(nolock) on a.btypeid=b.btypeid
where a.fstate not in (5,6,9) and a.fstatemx not in (5,6,9)
and (a.btypeid='03')
) temp	WHERE rowNumber BETWEEN 0 + 1 AND 10000 {0} ORDER BY type asc", strWhere);
            return DataBaseSource.GetData(DBName, cmdText);
        }

        /// <summary>
        /// 得到客户类型
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCusName(string DBName)
        {
            // This is a constant six-row table built with union all; no table is read, and DBName
            // only picks the connection. The codes run '1' to '6', each paired with a Chinese
            // label.
            string strsql = @"select '1' btypeid,'采购专管员' btypename
                                union all
                                select '2' btypeid,'采购企业' btypename
                                union all
                                select '3' btypeid,'应收企业' btypename
                                union all
                                select '4' btypeid,'应付企业' btypename
                                union all
                                select '5' btypeid,'供应商' btypename
                                union all
                                select '6' btypeid,'客户' btypename";
            return DataBaseSource.GetData(DBName, strsql);
        }

        #region 分组设置

        /// <summary>
        /// 得到分组设置
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="cusname"></param>
        /// <param name="nub"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // This method pages through group settings. Its filters follow GetData, except that
            // nub filters the group name with LIKE.
            string strWhere = "";
            if (!MaterialBiz.IsEmpty(loginId))
                strWhere += SQLStringUtility.FordaData(StatCommonName.CommonCustomerEdition, loginId);
            if (!MaterialBiz.IsEmpty(cusname))
                strWhere += SQLStringUtility.SqlLike(StatCommonName.CutomerName, cusname);
            if (!MaterialBiz.IsEmpty(nub))
                strWhere += SQLStringUtility.SqlLike(StatCommonName.GroupName, nub);

            // It reads freightPriceSet rows with state '0' and btypeid '03', left-joined to
            // probadgrade on item name. my and grade become decimal(18,2), with null read as 0.
            // strWhere ({2}) is placed in both the inner WHERE and the outer "where 1=1". Rows are
            // numbered by fseq descending and kept from page+1 to page+pageSize, so page=20 and
            // pageSize=10 gives rows 21 to 30.
            string cmdText = String.Format(@"select * from (select rowNumber=row_number() over(order by fseq desc),* 
				from (select 1 alltop,a.ctmc customerName,fseq,fitemname,convert(decimal(18,2),isnull(h.my,0)) my,
				convert(decimal(18,2),isnull(h.grade,0)) fc
				from freightPriceSet a (nolock) left join probadgrade(nolock) h on a.fitemname=h.pjname
				where a.state='0' and a.btypeid='03' {2}) temp where 1=1 {2} 
				) t where rowNumber BETWEEN {1} + 1 and  {1} + {0}", pageSize, page, strWhere);

            // As in GetData, count comes from the JoinString query, and the page table is fetched
            // by a second call.
            string sql = SQLStringUtility.JoinString(cmdText, strWhere);
            DataTable dt = DataBaseSource.GetData(DBName, sql);
            count = int.Parse(dt.Rows[0][0].ToString());
            return DataBaseSource.GetData(DBName, cmdText);
        }
        #endregion
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="btypeid">企业类型</param>
        /// <param name="loginid"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            // The filter arguments differ here: btypeid goes through the three-argument
            // SqlPlusEqual with "ctmbtype", loginid filters SalesManNumber, and the begin and end
            // dates add >= and <= bounds.
            string strWhere = "";
            if (!MaterialBiz.IsEmpty(btypeid))
                strWhere += SQLStringUtility.SqlPlusEqual("a.btypeid", btypeid, "ctmbtype");

            if (!MaterialBiz.IsEmpty(loginid))
                strWhere += SQLStringUtility.FordaData("SalesManNumber", loginid);

            if (!MaterialBiz.IsEmpty(begindate))
                strWhere += SQLStringUtility.SqlGreaterEqual(StatCommonName.BeginDate, begindate);

            if (!MaterialBiz.IsEmpty(enddate))
                strWhere += SQLStringUtility.SqlLessEqual(StatCommonName.EndDate, enddate);

            // Each ctm row with btypeid '01' to '06' and fstate 3, 5 or 6 gets a type label, three
            // attachment titles from ctmzl chosen by cInvcode (rows in state 5, 8 or 9 and blank
            // titles skipped), and expiry columns. The expiry test uses
            // dateadd(d,datediff(d,0,x),0) to drop the time part, so only the calendar day is
            // compared with today. overdaymax is xydayz-1 minus the days since fdate on the latest
            // ztzh row: xydayz=30 with fdate ten days ago gives 19. A null fdate counts as today,
            // and no ztzh row gives 0. stateremark takes the djlx '2' record whose jssj plus six
            // months falls on today. It trims leading characters with nested STUFF calls and falls
            // back to '' when that expression is NULL. Rows are ordered by rwbh and kept from
            // page+1 to page+pageSize.
            string cmdText = String.Format(@"select * from (select row_number() over(order by rwbh) as rowNumber,*
 from(select 1 alltop,rwbh,a.ctmc 客户名称
,type=case when a.btypeid='01' then '采购专管员' when a.btypeid='02' then '采购企业'
 when a.btypeid='03' then '客户' when a.btypeid='04' then '供应商' when a.btypeid='05' then '应收企业' when a.btypeid='06' then '应付企业' else a.btypeid end
,accessbn=isnull((select top 1 z.fjtitle from ctmzl z(nolock) where a.xh=z.rwbhx and z.fstate not in(5,8,9) and isnull(z.fjtitle,'')<>'' and z.cInvcode='0601'),'')	--营业执照
,idcard=isnull((select top 1 z.fjtitle from ctmzl z(nolock) where a.xh=z.rwbhx and z.fstate not in(5,8,9) and isnull(z.fjtitle,'')<>'' and z.cInvcode='0605'),'')	--ID卡
,creditcard=isnull((select top 1 z.fjtitle from ctmzl z(nolock) where a.xh=z.rwbhx and z.fstate not in(5,8,9) and isnull(z.fjtitle,'')<>'' and z.cInvcode='0603'),'')	--信誉卡
,validity=isnull((select top 1 '今天到期' from (select distinct t.zh_bm1 from ztzh t(nolock) where t.mmid1=a.xh and hd_time1 is not null) jy,ztzh z(nolock) where jy.zh_bm1=z.zh_bm
and dateadd(d,datediff(d,0,expdate),0)=dateadd(d,datediff(d,0,getdate()),0)),'今天')--今天到期逻辑
,validitystr=isnull((select top 1 convert(varchar(10),expdate,23) from (select distinct t.zh_bm1 from ztzh t(nolock) where t.mmid1=a.xh and hd_time1 is not null) jy,ztzh z(nolock) where jy.zh_bm1=z.zh_bm
and dateadd(d,datediff(d,0,expdate),0)=dateadd(d,datediff(d,0,getdate()),0)),'-')--今天日期到期字成串逻辑			
,sumscore=a.信用积分
,满意度评分=a.满意度评分
,yqrq=isnull((select top 1 convert(varchar(10),z.jqDate,23) from ctmzl z(nolock) where a.xh=z.rwbhx and z.fstate not in(5,8,9) and isnull(z.fjtitle,'')<>'' and z.cInvcode='0601'),'')	--营业执照
,sumrecredit=a.剩余信用欠款
,overdaymax=isnull((select top 1 xydayz-1-datediff(dd,isnull(fdate,getdate()),getdate()) from ztzh(nolock) where jymainxh=a.xh order by fseq desc),0)
,overdaydebt=a.超期欠款
,stateremark=(select top 1 isnull(STUFF((STUFF(isnull(stateremark,''),1,1,'')+';'+convert(varchar(20),fseq)+' '+fjsr,1,1,''),1,1,'') ,'') from ctmgzjl (nolock) where rwbh=a.rwbh and djlx='2' and convert(varchar(10),dateadd(mm,6,jssj),112)=convert(varchar(10),getdate(),112))
from ctm a(nolock) where a.btypeid in('01','02','03','04','05','06') and fstate in ('3','5','6') {2}
 ) temp
 where 1 = 1
 ) t where rowNumber BETWEEN {1} + 1 and  {1} + {0}", pageSize, page, strWhere);

            // This count query repeats the inner base condition of cmdText with the same strWhere,
            // so count covers the rows being paged. The two WHERE clauses have to change together.
            string sqlStr = "select count(*) from ctm a(nolock) where a.btypeid in('01','02','03','04','05','06') and fstate in ('3','5','6') ";
            string sql = sqlStr + strWhere;
            DataTable dt = DataBaseSource.GetData(DBName, sql);
            count = int.Parse(dt.Rows[0][0].ToString());
            return DataBaseSource.GetData(DBName, cmdText);
        }

        /// <summary>
        /// 客户卡片统计
        /// </summary>
        /// <param name="contion"></param>
        /// <param name="dtTitle"></param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            // One StringBuilder variable is reused for three separate batches, and each step opens
            // its own DbHelperSQL on DBName.
            StringBuilder sb;
            // The check query's text comes from a resource. Its single scalar result, passed
            // GetIndex(16368) as well, is turned into a string and compared with another resource
            // string. Only on equality does the extra statement below run.
            string checkSql = DataAccessHelpers.ResourceStrings.GetString(208728);
            if (string.Equals(Convert.ToString(new DbHelperSQL(DBName).GetSingle(checkSql, DataAccessHelpers.IntConstants.GetIndex(16368))), DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                sb = new StringBuilder();
                sb.Append(DataAccessHelpers.ResourceStrings.GetString(208847));
                new DbHelperSQL(DBName).ExecuteNonQuery(sb.ToString());
            }

            // Five resource fragments are concatenated in this order into one batch and executed
            // as a single non-query.
            sb = new StringBuilder();
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(208902));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(178732));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(208963));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(209020));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(209081));
            new DbHelperSQL(DBName).ExecuteNonQuery(sb.ToString());

            // contion is appended raw to the end of the resource statement, so it must be SQL text
            // that continues that statement.
            string strSql = DataAccessHelpers.ResourceStrings.GetString(209116) + contion;
            new DbHelperSQL(DBName).ExecuteNonQuery(strSql);

            // dtTitle is filled through the ref parameter before the main result is read, so
            // callers receive both tables from one call.
            string titleSql = DataAccessHelpers.ResourceStrings.GetString(209546);
            dtTitle = DataBaseSource.GetData(DBName, titleSql);

            // Six resource fragments make up the final query, and its table is the return value.
            sb = new StringBuilder();
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(209603));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(209668));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(209836));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(210040));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(210155));
            sb.Append(DataAccessHelpers.ResourceStrings.GetString(210615));
            return DataBaseSource.GetData(DBName, sb.ToString());
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="btypeid">企业类型</param>
        /// <param name="loginid"></param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            // The filters match GetCustomerCard exactly, so an export and a paged view with the
            // same arguments apply the same predicates.
            string strWhere = "";
            if (!MaterialBiz.IsEmpty(btypeid))
                strWhere += SQLStringUtility.SqlPlusEqual("a.btypeid", btypeid, "ctmbtype");

            if (!MaterialBiz.IsEmpty(loginid))
                strWhere += SQLStringUtility.FordaData("SalesManNumber", loginid);

            if (!MaterialBiz.IsEmpty(begindate))
                strWhere += SQLStringUtility.SqlGreaterEqual(StatCommonName.BeginDate, begindate);

            if (!MaterialBiz.IsEmpty(enddate))
                strWhere += SQLStringUtility.SqlLessEqual(StatCommonName.EndDate, enddate);

            // Unlike GetCustomerCard, there is no btypeid or fstate restriction and no paging
            // here. Every ctm column is returned, preceded by the type label.
            string cmdText = string.Format(@"select type=case when a.btypeid='01' then '采购专管员' when a.btypeid='02' then '采购企业'
                                  when a.btypeid='03' then '客户' when a.btypeid='04' then '供应商' when a.btypeid='05' then '应收企业' when a.btypeid='06' then '应付企业' else a.btypeid end
,* from ctm a(nolock) WHERE 1 = 1 {0}", strWhere);
            return DataBaseSource.GetData(DBName, cmdText);
        }
    }
}
