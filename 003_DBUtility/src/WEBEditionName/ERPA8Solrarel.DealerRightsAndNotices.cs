/*
 * Builds and runs SQL text for dealer-side data in the database named by DBName: copying one
 * login's function, report, control and price rights to another login, updating a dealer limit,
 * reading two menu trees, paging notices and inserting a notice. Each method puts its string
 * arguments through SqlText, formats them into quoted SQL literals, and hands the whole text to a
 * single SQLHelper call on a connection created from DBName. The methods share no state and can be
 * called in any order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Concatenates four INSERT…SELECT statements into one batch and runs them with one
        /// ExecuteSql call, so the result is whatever ExecuteSql reports for the whole batch.
        /// </summary>
        public override int CopyBasicRights(string loginid, string fromid,string DBName)
        {
            loginid = SqlText(loginid);
            fromid = SqlText(fromid);
            StringBuilder strSql = new StringBuilder();
            #region
            // Placeholders {0}, {1} and {3} are all the target loginid, {2} is the source fromid
            // and {4} is today as yyyy-MM-dd, so the copy is credited to the target as both
            // Creator and Auditor. A source row is copied only if at least one of its flag columns
            // is non-zero and the target has no row for that FunctionsNumber. For example, if
            // fromid has FunctionsNumber 10 with only lsprinted=1, it is copied unless loginid
            // already has number 10.
            strSql.Append(string.Format(@"insert into f_CloudFunctionsRightRelation(LoginID,FunctionsNumber,lscreated,Createdtime,lscancelled,lsapproved,lsprinted,lsexported,lsresumed,lsclosed,lsposted,lspaid,lsassigned,lscancel,lsapprove,lsclosing,lsposting,lsrecovering,lsrelease,lslock,lsimport,Creator,Deletor,delDate,Auditor,AuditDate)
                        select '{0}',FunctionsNumber,lscreated,Createdtime,lscancelled,lsapproved,lsprinted,lsexported,lsresumed,lsclosed,lsposted,lspaid,lsassigned,lscancel,lsapprove,lsclosing,lsposting,lsrecovering,lsrelease,lslock,lsimport,'{1}',Deletor,delDate,'{3}','{4}' from f_CloudFunctionsRightRelation r where r.LoginID='{2}' and (lsapproved<>0 or lsprinted<>0 or lsexported<>0 or lsresumed <>0 or lsclosed<>0 or lscancelled <>0 or lscreated<>0 or lspaid<>0 or lsassigned<>0 or lscancel <>0 or lsapprove<>0 or lsclosing<>0 or lsposting<>0 or lsrecovering<>0 or lsrelease<>0 or lslock <>0 or lsimport<>0 ) and  FunctionsNumber not in (select FunctionsNumber from f_CloudFunctionsRightRelation where LoginID='{0}')", loginid, loginid, fromid,loginid,DateTime.Now.ToString("yyyy-MM-dd")));
            // The leading space keeps this statement apart from the closing parenthesis of the
            // previous one in the batch. Report rights use only nine flag columns in the filter
            // and are deduplicated by ReportModelRowNumber.
            strSql.Append(string.Format(@" insert into f_ReportModelRightRelation(LoginID,ReportModelRowNumber,	lscreated,Createdtime,lscancelled,lsapproved,lsprinted,lsexported,lsresumed,lsclosed,lscancel,lsapprove,Creator,Deletor,delDate,Auditor,AuditDate) 
                        select '{0}',ReportModelRowNumber,lscreated,Createdtime,lscancelled,lsapproved,lsprinted,lsexported,lsresumed,lsclosed,lscancel,lsapprove,'{1}',Deletor,delDate,'{3}','{4}' from f_ReportModelRightRelation r  where r.LoginID='{2}' and (lsapproved<>0 or lsprinted<>0 or lsexported<>0 or lsresumed <>0 or lsclosed<>0 or lscancelled <>0 or lscreated<>0 or lscancel <>0 or lsapprove <>0)  and ReportModelRowNumber not in (select ReportModelRowNumber from f_ReportModelRightRelation where LoginID='{0}') ", loginid, loginid, fromid, loginid, DateTime.Now.ToString("yyyy-MM-dd")));
            // There is no flag filter here: every control row of the source is copied unless the
            // target already has a row with the same CustomerID.
            strSql.Append(string.Format(@" insert into f_ControlTabRelation(LoginID,CustomerID,GoodsID,GoodsUID,GoodsSN,GoodsClass,GoodsClassTypeID,GoodsPicture,ProductPlace,Model,Manufacturer,GoodsBrandID,GoodsGradeID,OrderUnit,OrderQuantity,BackOrderQuantity,LastSaleUnit,LastSalePriceOut,LastFDate,SalesAccountID,RedLine,GoodsCheck,GoodsLifeLimit,isGoodsLifeWarning,GoodsLifeAccountID,SafeDays,isJustSaleDefineGoods,isSNManage,isBatchManage,SpecManage,SpecManage2,Creator,Deletor,delDate,Auditor,AuditDate)
                        select '{0}',CustomerID,GoodsID,GoodsUID,GoodsSN,GoodsClass,GoodsClassTypeID,GoodsPicture,ProductPlace,Model,Manufacturer,GoodsBrandID,GoodsGradeID,OrderUnit,OrderQuantity,BackOrderQuantity,LastSaleUnit,LastSalePriceOut,LastFDate,SalesAccountID,RedLine,GoodsCheck,GoodsLifeLimit,isGoodsLifeWarning,GoodsLifeAccountID,SafeDays,isJustSaleDefineGoods,isSNManage,isBatchManage,SpecManage,SpecManage2,'{1}',c.Deletor,delDate,'{3}','{4}' from f_ControlTabRelation c   where c.LoginID='{2}' and CustomerID not in (select CustomerID from f_ControlTabRelation where LoginID='{0}') ", loginid, loginid, fromid,loginid,DateTime.Now.ToString("yyyy-MM-dd")));
            // Price rights are deduplicated by GoodsClassTypeID, so a class type the target
            // already holds keeps the target's existing values.
            strSql.Append(string.Format(@" insert into F_CloudSalePriceRights(LoginID,GoodsClassID,GoodsClassTypeID,ParityName,ParityPriceRounding,lspriceout,lspricein,lspriceish,Creator,Deletor,delDate,Auditor,AuditDate)
                       select '{0}',GoodsClassID,GoodsClassTypeID,ParityName,ParityPriceRounding,lspriceout,lspricein,lspriceish,'{1}',c.deletor,c.delDate,'{3}','{4}' from F_CloudSalePriceRights c where loginid='{2}' and GoodsClassTypeID not in (select GoodsClassTypeID from F_CloudSalePriceRights where loginid='{0}') ", loginid, loginid, fromid,loginid,DateTime.Now.ToString("yyyy-MM-dd")));
            #endregion
            return SQLHelper.ExecuteSql(SQLHelper.CreateSqlConnection(DBName), strSql.ToString());
        }

        /// <summary>
        /// Copies every price-rights row of fromid with no check against the target's existing
        /// rows, so each call inserts the full set again; Auditor and AuditDate are not filled
        /// here.
        /// </summary>
        public override int CopyDealerPariceRights(string loginid, string fromid,string DBName)
        {
            loginid = SqlText(loginid);
            fromid = SqlText(fromid);
            StringBuilder strSql = new StringBuilder();
            #region
            strSql.Append(string.Format(@" insert into F_CloudSalePriceRights(LoginID,GoodsClassID,GoodsClassTypeID,ParityName,ParityPriceRounding,lspriceout,lspricein,lspriceish,Creator,Deletor,delDate)
                         select '{0}',GoodsClassID,GoodsClassTypeID,ParityName,ParityPriceRounding,lspriceout,lspricein,lspriceish,'{1}',c.deletor,c.delDate from F_CloudSalePriceRights c where loginid='{2}' ", loginid, loginid, fromid));
            #endregion

            return SQLHelper.ExecuteSql(SQLHelper.CreateSqlConnection(DBName), strSql.ToString());
        }

        /// <summary>
        /// Changes only an existing f_DealerLimit row matching both the user and the limit type; if
        /// none matches, nothing is updated and no row is added.
        /// </summary>
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue,string DBName)
        {
            userid = SqlText(userid);
            limittype = SqlText(limittype);
            limitvalue = SqlText(limitvalue);
            StringBuilder strSql = new StringBuilder();
            #region
            strSql.Append(string.Format(@"update f_DealerLimit set limittypevalue='{0}' where  f_UserID='{1}' and limittype='{2}' ", limitvalue, userid, limittype));
            #endregion
            return SQLHelper.ExecuteSql(SQLHelper.CreateSqlConnection(DBName), strSql.ToString());
        }

        /// <summary>
        /// Loads every mobile function into the temp table #, replacing a null name with a fixed
        /// label and a null ParentNumber with 0. It then appends another copy of each function
        /// whose FuncID equals an F_Erp_Flag in F_Erp_DealerStock_MDS, one copy per matching stock
        /// row. Because FlagValue is set to 0 for every row, the CASE always yields its first
        /// string. The result is ordered by granddad descending.
        /// </summary>
        public override DataTable GetDealerMobileTree(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            #region
            strSql.Append(string.Format(@" select isnull(FuncName,'未分类') as FuncName, FuncRowNumber,isnull(ParentNumber,0) as ParentNumber,'No' as Flag,0 as FlagValue,1 as short,null as ADJGoodsScreenSearch,granddad,FuncID  
                                  into # from f_MobileFunctionsChart 
                                  insert into #
                                  select sub.*  from F_Erp_DealerStock_MDS  inner join  #  sub  on sub.funcid=F_Erp_DealerStock_MDS.F_Erp_Flag    

                                  select case when f.FlagValue=0  then 'Fasle' else 'True' end as 'FlagValue',f.FuncRowNumber,Funcname,FuncID,ParentNumber,Flag,Short from #  f left join f_MobileFunctionsChart p on f.FuncRowNumber=p.FuncRowNumber left join (select ADJoinGoodsScreenSearch from F_ADJoinGoodScreenSearch) a 
                                  on p.ADJGoodsScreenSearch=a.ADJoinGoodsScreenSearch order by granddad desc"));
            #endregion
            return SQLHelper.ExecuteSearch(SQLHelper.CreateSqlConnection(DBName), strSql.ToString());
        }


        /// <summary>
        /// Returns service-class functions (FunctionsClassify 4) with constant Flag 'Yes',
        /// FlagValue 0 and short 1. A null DisplayPic fails both tests, so in effect only rows with
        /// a non-null DisplayPic are kept.
        /// </summary>
        public override DataTable GetDealerSerTree(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            #region
            strSql.Append(string.Format(@"select FunctionsName,FunctionsNumber,isnull(ParentNumber,0) as ParentNumber,'Yes' as Flag,0 as FlagValue,1 as short,ADJoinGoodsScreenSearch,granddad,ServiceFlag,DisplayPic from f_CloudFunctionsChart where FunctionsClassify=4 and (DisplayPic is not null or DisplayPic<>0) order by granddad desc"));
            #endregion
            return SQLHelper.ExecuteSearch(SQLHelper.CreateSqlConnection(DBName), strSql.ToString());
        }

        /// <summary>
        /// 经销商公告
        /// </summary>

        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {
            // Builds an extra WHERE fragment that is shared by the count query and the page query,
            // so the total and the page rows match.
            begindate = SqlText(begindate);
            enddate = SqlText(enddate);
            title = SqlText(title);
            StringBuilder strWhere = new StringBuilder();
            // The date bounds apply to the notice's begindate and are inclusive. A missing bound
            // leaves that side open.
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                strWhere.Append(string.Format(@" and  convert(date,begindate)>='{0}' and convert(date,begindate)<='{1}' ", begindate, enddate));
            }
            else if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                strWhere.Append(string.Format(@" and convert(date,begindate)>='{0}' ", begindate));
            }
            else if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                strWhere.Append(string.Format(@" and convert(date,begindate)<='{0}' ", enddate));
            }
            // The title filter is a substring match. When neither a title nor any date is given,
            // the default filter below applies instead.
            if (!string.IsNullOrEmpty(title))
            {
                strWhere.Append(string.Format(@" and title like '%{0}%'  ", title));
            }
            else if (string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                // With no filters at all, only notices that are current today are listed. Both
                // comparisons are strict, so a notice that begins or ends today is left out.
                strWhere.Append(string.Format(@" and convert(date,begindate)<convert(date,'{0}') and convert(date,enddate)>convert(date,'{0}') ", DateTime.Now.ToString("yyyy-MM-dd")));
            }
            // The CTE is left unclosed on purpose; sqlOther begins with the closing parenthesis
            // and the outer SELECT.
            string sqlwhere = @"WITH selecttable AS
                          (
                          SELECT  ROW_NUMBER() OVER(ORDER BY noticeid   ) as 'rownum',noticeid,title,begindate,createtime,content,img
                          FROM dbo.f_mobilenotices n where  1= 1" + strWhere + "";
            // Counts all rows matching the filter, ignoring paging, and returns the total to the
            // caller through the ref parameter.
            count = int.Parse(SQLHelper.ExecuteScalar(SQLHelper.CreateSqlConnection(DBName), CommandType.Text, " SELECT  count(*) FROM dbo.f_mobilenotices n  where  1= 1 " + strWhere).ToString());
            // Page bounds are pagesize*(page-1)+1 to pagesize*page; page 3 of size 10 gives rows
            // 21–30. Row numbers are assigned in ascending noticeid order, so page 1 holds the
            // lowest ids, and each page is then shown with the highest id first. Page 0 gives rows
            // -9 to 0, which is empty.
            string sqlOther = string.Format(@")
                            SELECT * FROM selecttable
                            WHERE rownum BETWEEN {0} * ({1}-1)+1 AND {0}*{1} order by noticeid desc", pagesize, page);
            return SQLHelper.ExecuteSearch(SQLHelper.CreateSqlConnection(DBName), sqlwhere + sqlOther);
        }

        /// <summary>
        /// Every value, including noticeid and the image text, is inserted as a quoted string
        /// literal. AuditDate is set to today as yyyy-MM-dd, and the return value is ExecuteSql's
        /// result.
        /// </summary>
        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes,string DBName)
        {
            noticeid = SqlText(noticeid);
            title = SqlText(title);
            begindate = SqlText(begindate);
            enddate = SqlText(enddate);
            createtime = SqlText(createtime);
            content = SqlText(content);
            loginid = SqlText(loginid);
            imageBytes = SqlText(imageBytes);
            StringBuilder strSql = new StringBuilder();
            #region
            strSql.Append(string.Format(@" insert into f_mobilenotices (noticeid,title,begindate,enddate,createtime,content,loginid,img,AuditDate) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}')", noticeid , title,begindate,enddate,createtime,content,loginid,imageBytes,DateTime.Now.ToString("yyyy-MM-dd")));
            #endregion
            return SQLHelper.ExecuteSql(SQLHelper.CreateSqlConnection(DBName), strSql.ToString());
        }



    }
}
