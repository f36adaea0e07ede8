/*
 * Reads and maintains promotion bills: header rows in t_PriceAdjustM_Five, per-product lines in
 * t_PriceAdjustMBtype, and related ReportPoup, discount-log and bill-code rows. Each method
 * resolves its connection through GetUserInfo(DBName), builds T-SQL text with string values passed
 * through SqlText, and runs it through SQLHelper. The list methods page with a row_number() window
 * and fill their ref count argument from a second, unpaged query. GetPromoBtype first calls
 * GetNoClient to copy current prices onto the bill's lines before reading them. The write methods
 * report success as a positive affected-row count from a single batch.
 */
using System;
using System.Text;
using System.Data;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 得到商品促销单信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Each non-empty filter appends its own " and ..." clause, so any mix of filters joins
            // the fixed conditions of the inner query; with every filter empty, only audited
            // price-adjust bills of type 80 are listed.
            string where = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))//小分类编号
            {
                where += string.Format(" and  a.FDeptID = '{0}'", SqlText(ptypeId));
            }
            // Date filters compare for equality against the stored column, not a range, so the
            // caller must pass a value SQL Server converts to the same date.
            if (!string.IsNullOrEmpty(strDateLD))//流单有效期开始时间
            {
                where += string.Format(" and  a.FDateBegin = '{0}' ", SqlText(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD))//有限期结束时间
            {
                where += string.Format(" and  a.FDateEnd = '{0}' ", SqlText(endDateLD));
            }
            if (!string.IsNullOrEmpty(strDateCX))//促销有效期开始时间
            {
                where += string.Format(" and  a.FDateBeginx = '{0}' ", SqlText(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX))//促销有效期结束时间
            {
                where += string.Format(" and  a.FDateEndx = '{0}' ", SqlText(endDateCX));
            }

            // The window numbers rows by FBillNumber over the filtered set and keeps rowNum
            // greater than page + 1 and at most page + pageSize. For example, page 20 with
            // pageSize 10 returns rowNum 22 through 30, so page acts as a row offset rather than a
            // page index.
            string strsql = String.Format("select row_number() over(order by FBillNumber ) as rowNum, ca.* from (select  a.FID,case when a.FMulity_shops_Re=1 then '多店折扣' else '未多店(2012-02-21未改成美金的老促销单)' end as check_type,a.FMulity_shops_Re,a.FBillNumber as FBillNumber,Convert(varchar(10),a.FDate,120) as FDate,a.FBeginTime,a.FEndTime,e.FName as FDeptID,a.FTypeid,Convert(varchar(10),a.FDateBegin,120) as FDateBegin,Convert(varchar(10),a.FDateEnd,120) as FDateEnd,Convert(varchar(10),a.FDateBeginx,120) as FDateBeginx,Convert(varchar(10),a.FDateEndx,120) as FDateEndx,a.FMemberDisType,a.FPaymentDays,a.FPaymentType,a.FQty,a.FExplanation,lt.FAliveDate from   t_PriceAdjustM_Five a with(nolock) left join t_Department e with (nolock) on a.FDeptID = e.FItemID left join t_LineType lt with (nolock) on lt.FNumber = a.FTypeid where a.FChecker<>'' and a.FTranType = 80 and isnull(a.FCheckDate,'')<>''  {0}) ca where rowNum > {1} and   rowNum<= {2}", where, page + 1, page + pageSize);
            // Same inner select and filters as the paged query but without the row window; it
            // feeds the counts out-parameter.
            string vwhere = string.Format(" select * from (select  a.FID,case when a.FMulity_shops_Re=1 then '多店折扣' else '未多店(2012-02-21未改成美金的老促销单)' end as check_type,a.FMulity_shops_Re,a.FBillNumber as FBillNumber,Convert(varchar(10),a.FDate,120) as FDate,a.FBeginTime,a.FEndTime,e.FName as FDeptID,a.FTypeid,Convert(varchar(10),a.FDateBegin,120) as FDateBegin,Convert(varchar(10),a.FDateEnd,120) as FDateEnd,Convert(varchar(10),a.FDateBeginx,120) as FDateBeginx,Convert(varchar(10),a.FDateEndx,120) as FDateEndx,a.FMemberDisType,a.FPaymentDays,a.FPaymentType,a.FQty,a.FExplanation,lt.FAliveDate from   t_PriceAdjustM_Five a with(nolock) left join t_Department e with (nolock) on a.FDeptID = e.FItemID left join t_LineType lt with (nolock) on lt.FNumber = a.FTypeid where a.FChecker<>'' and a.FTranType = 80 and isnull(a.FCheckDate,'')<>'' {0} ) ca", where);
            // counts receives the first value ExecuteScalar returns for the unpaged query, cast
            // directly to int.
            counts = (int)SQLHelper.ExecuteScalar(GetUserInfo(DBName), vwhere);

            DataTable dt = SQLHelper.Create(SQLHelper.WriteCommand(SQLHelper.OpenForDataset(GetUserInfo(DBName), strsql)), CommandType.Text);
            return dt;
        }

        /// <summary>
        /// 导入促销单里没有选中的商品
        /// </summary>
        /// <param name="billCode">小票</param>
        /// <param name="staDate">开始日期</param>
        /// <param name="endDate1">结束日期</param>
        /// <param name="btypeids">促销商品编号</param>
        /// <param name="LoginId">登录编号</param>
        /// <param name="DBName">自定义编码</param>
        /// <returns></returns>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            bool result = false;
            int n = 0;
            return result = n > 0;

        }

        /// <summary>
        /// 删除促销单据
        /// </summary>
        /// <param name="Id">自增包</param>
        /// <returns></returns>
        public override bool DelPrmnotionData(string Id, string DBName)
        {
            // Id is escaped once here and reused in every statement below, so the select and all
            // five deletes target the same bill.
            Id = SqlText(Id);
            string[] str = new string[5];
            // The first statement selects the bill's half-discount fields cross-joined with a
            // one-row derived table holding today's date.
            str[0] = " select FHalfDiscountPtype,FHalfDiscountBtype from (select convert(datetime,'";
            // yyyyMMdd matches SQL Server convert style 112, so the text converts back to a
            // datetime regardless of server language settings.
            str[1] = DateTime.Now.ToString("yyyyMMdd");
            str[2] = "',112) as day) a ,t_PriceAdjustM_Five where FID='";
            str[3] = Id;
            str[4] = "' ";

            string strSql = string.Concat(str);
            // Deletes run child tables first (half-discount logs, their details, the discount
            // detail, then product lines) and the header last, all in one batch sent as a single
            // command.
            strSql = string.Concat(strSql, " delete from t_AdjustPromotionHalfLog where FID_Promotion='", Id, "' ");
            strSql = string.Concat(strSql, " delete from t_AdjustPromotionHalfDtlLog where FID_Promotion='", Id, "' ");
            strSql = string.Concat(strSql, " delete from t_AdjustPromotionHalfDtl where FID_Promotion='", Id, "' ");
            strSql = string.Concat(strSql, " delete from t_PriceAdjustMBtype where FID='", Id, "' ");
            strSql = string.Concat(strSql, " delete from t_PriceAdjustM_Five where FID='", Id, "' ");

            // Success depends only on the affected-row count reported for the whole batch being
            // positive; a bill with no rows anywhere returns false.
            if (SQLHelper.ExecuteNonQuery(GetUserInfo(DBName), strSql) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获得最大单据编号
        /// </summary>
        /// <returns></returns>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // Returns at most one row: the highest FBillNumber recorded for the given FType, or an
            // empty table when that type has no codes yet.
            string strSql = "select top 1 [FBillNumber],[FType] from [dbo].[t_BaseBillCode] where [FType]='" + SqlText(type) + "' order by FBillNumber desc";

            return SQLHelper.Create(SQLHelper.WriteCommand(SQLHelper.OpenForDataset(GetUserInfo(DBName), strSql)), CommandType.Text);
        }
        /// <summary>
        /// 判断是否有新的不硬性控制自选商品
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <returns></returns>
        /// <param name="DBName"></param>
        public bool GetNoClient(string btypeid, string billNid, string DBName)
        {
            try
            {
                // btypeid holds '|'-separated entries, each of which must contain a comma; the
                // text before the first comma is the product id.
                string[] arrStr = btypeid.Split(new char[] { '|' });//分割
                // The base query selects product lines of any bill whose t_BillPS price period
                // covers the current server time, leaving out lines with FStyleType 3.
                string strSql = @"
SELECT
  [t_PriceAdjustMBtype].[FBtypeID],[t_BillPS].[FPriceNew1],[t_BillPS].[FPriceNew2]
  FROM [dbo].[t_PriceAdjustMBtype],t_BillPS 
where [t_BillPS].FTime <= GetDate() and [t_BillPS].FEndTime >= GetDate() and  [t_PriceAdjustMBtype].FStyleType<>3
and [t_PriceAdjustMBtype].FBtypeID = [t_BillPS].FBTypeID
";
                for (int i = 0; i < arrStr.Length; i++)
                {
                    // An entry without a comma makes IndexOf return -1, and Substring then throws;
                    // the catch below turns that into false.
                    string jzy = SqlText(arrStr[i].Substring(0, arrStr[i].IndexOf(',')));

                    // Each id, including the literal "1", adds one "<>" condition, so every listed
                    // product is excluded from the price refresh.
                    if ("1" == jzy)
                    {

                        strSql = strSql + string.Format(" and [t_PriceAdjustMBtype].FBtypeid <> '{0}' ", 1);
                    }
                    else
                    {
                        if (i == 0)
                        {
                            strSql = strSql + string.Format(" and [t_PriceAdjustMBtype].FBtypeid <> '{0}' ", jzy);
                        }
                        else
                        {
                            strSql = strSql + string.Format(" and [t_PriceAdjustMBtype].FBtypeid <> '{0}' ", jzy);
                        }
                    }
                }
                // The query is not restricted to billNid; that restriction is applied in each
                // generated update instead.
                DataTable dt = (SQLHelper.Create(SQLHelper.WriteCommand(SQLHelper.OpenForDataset(GetUserInfo(DBName), strSql)), CommandType.Text));
                string dids = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // One update per returned row copies the live t_BillPS prices FPriceNew1 and
                    // FPriceNew2 onto that product's line in bill billNid; statements are joined
                    // with ';' into one batch.
                    dids = dids + string.Format(" update [t_PriceAdjustMBtype] set FPriceNew1='{2}',FPriceNew2='{3}' where FID = '{0}' and [t_PriceAdjustMBtype].FBtypeID = '{1}';", SqlText(billNid), SqlText(dt.Rows[i]["FBtypeID"]), SqlText(dt.Rows[i]["FPriceNew1"]), SqlText(dt.Rows[i]["FPriceNew2"]));
                }
                // True only when the batch reports affected rows; any exception from splitting,
                // querying or updating yields false.
                return SQLHelper.ExecuteNonQuery(GetUserInfo(DBName), dids) > 0;
            }
            catch { return false; };
        }

        /// <summary>
        /// 得到商品促销明细
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // When product ids are supplied, prices must be refreshed first; if that refresh fails
            // the method returns null instead of a table, so callers have to handle null.
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetNoClient(btypeid, billNid, DBName))
                {
                    return null;
                }
            }

            // Lists lines of bill billNid whose t_BillPS period fully covers the line's own
            // period, excluding FStyleType 3 and keeping only ReportPoup type '13' entries for
            // for-sale styles. FAddModel 0 reads as full discount, 1 as price cut, and anything
            // else as discount-then-cut; paging uses the same rowNum offset rule as GetPromoRule.
            string strsql = string.Format(@"select * from (select row_number() over(order by rp.FBtypeID ) as rowNum,a.FPriceNew2,p.FPriceNew2 POldPriceNew2,a.FQty,isnull(a.FRow1,0.00) as FRow1,p.FPriceNew1 as POldPrice,pr.FName as discountName,p.FBeginTime as ptime,p.FEndTime as petime,DATEDIFF(day,p.FBeginTime,p.FEndTime) as pctime,a.FBs,a.FPtypeID,a.FBeginTime,a.FEndTime,isnull(a.FDateBegin,convert(datetime,convert(varchar(10),a.FBeginTime,120))) as FDateBegin,isnull(a.FDateEnd,convert(datetime,convert(varchar(10),a.FEndTime,120))) as FDateEnd,h.FName,a.FID,a.FStyleType,case when a.FStyleType=3 then '硬性指定单品' else '硬性指定系列' end + case when isnull(a.FAddModel,0)=3 then '（折后再减）' else  '' end as styleName,a.FPriceSys1,a.FPriceNew1,a.FPriceNew2,s.FDeposit,case when a.FAddModel=0 then '全折' else case when a.FAddModel=1 then '减价' else '折后再减' end end as FAddModel,a.FAddRate,a.FAddPrice,a.FStyleNo,case when a.FStyleType=2 then '系列' else '单品' end as styleName,s.FName SFName from t_PriceAdjustMBtype a left join v_Style s with(nolock) on a.FBtypeID = s.FBtypeID left join t_BillPS p with(nolock) on a.FBtypeID = p.FBTypeID left join t_DiscountRate pr with(nolock) on pr.FNumber = a.FRateNo left join t_DiscountRate h with(nolock) on a.FRateNo = h.FNumber left join ReportPoup rp with(nolock) on a.FBtypeID = rp.FBtypeID where p.FTime <= a.FBeginTime and p.FEndTime >= a.FEndTime and a.FStyleType<>3  and a.FID = '{2}' and rp.type = '13' and s.FForSale = 1) rpa where rpa.rowNum > {0} and rpa.rowNum<= {1}", page + 1, page + pagesize, SqlText(billNid));
            // The unpaged query behind count shares the join and most filters with the paged one;
            // it labels FAddModel only as full discount or price cut and has no s.FForSale
            // condition.
            string vwhere = string.Format(@" select * from (select row_number() over(order by rp.FBtypeID ) as rowNum,a.FPriceNew2,p.FPriceNew2 POldPriceNew2,a.FQty,isnull(a.FRow1,0.00) as FRow1,p.FPriceNew1 as POldPrice,pr.FName as discountName,p.FBeginTime as ptime,p.FEndTime as petime,DATEDIFF(day,p.FBeginTime,p.FEndTime) as pctime,a.FBs,a.FPtypeID,a.FBeginTime,a.FEndTime,isnull(a.FDateBegin,convert(datetime,convert(varchar(10),a.FBeginTime,120))) as FDateBegin,isnull(a.FDateEnd,convert(datetime,convert(varchar(10),a.FEndTime,120))) as FDateEnd,h.FName,a.FID,a.FStyleType,case when a.FStyleType=3 then '硬性指定单品' else '硬性指定系列' end + case when isnull(a.FAddModel,0)=3 then '（折后再减）' else  '' end as styleName,a.FPriceSys1,a.FPriceNew1,a.FPriceNew2,s.FDeposit,case when a.FAddModel=0 then '全折' else '减价' end as FAddModel,a.FAddRate,a.FAddPrice,a.FStyleNo,case when a.FStyleType=2 then '系列' else '单品' end as styleName,s.FName SFName from t_PriceAdjustMBtype a left join v_Style s with(nolock) on a.FBtypeID = s.FBtypeID left join t_BillPS p with(nolock) on a.FBtypeID = p.FBTypeID left join t_DiscountRate pr with(nolock) on pr.FNumber = a.FRateNo left join t_DiscountRate h with(nolock) on a.FRateNo = h.FNumber left join ReportPoup rp with(nolock) on a.FBtypeID = rp.FBtypeID where p.FTime <= a.FBeginTime and p.FEndTime >= a.FEndTime and a.FStyleType<>3  and a.FID = '{0}' and rp.type = '13') rpa ", SqlText(billNid));


            // count receives the first value ExecuteScalar returns for that query, cast directly
            // to int.
            count = (int)SQLHelper.ExecuteScalar(GetUserInfo(DBName), vwhere);
            return SQLHelper.Create(SQLHelper.WriteCommand(SQLHelper.OpenForDataset(GetUserInfo(DBName), strsql)), CommandType.Text);
        }
        /// <summary>
        /// 促销详单数量修改
        /// </summary>
        /// <param name="pqty"></param>
        /// <returns></returns>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            // The cursor walks the bill's product lines whose FBtypeID occurs exactly once in the
            // bill; ids that occur twice or more are skipped. For each one it first repairs any
            // line of the bill whose FBeginTime is later than FEndDate by moving FEndDate to the
            // last day of FBeginTime's month. For example, a begin day of 12 in a 31-day month
            // adds 31 - 12 = 19 days. It then sets FQty, and applies the same repair and quantity
            // to matching ReportPoup type '36' rows whose UserID is not 2.
            string insertSql = string.Format(@"
DECLARE @dids char(28),@id int ,@discountName varchar(20),@mid char(28)
DECLARE @ptHwsnt CURSOR
SET @ptHwsnt = CURSOR STATIC FOR 
select FBtypeID ,FID
from  
 (select FBtypeID,FID from dbo.t_PriceAdjustMBtype where FID = '{1}') tp
where FBtypeID not in  
(  
    select FBtypeID from   
     (select FBtypeID, count(*) as ct from dbo.t_PriceAdjustMBtype where FID = '{1}' group by FBtypeID) aa  
    where aa.ct >= 2  
)
OPEN @ptHwsnt
FETCH NEXT FROM @ptHwsnt INTO @dids,@mid
WHILE (@@FETCH_STATUS =0)
BEGIN
update t_PriceAdjustMBtype set FEndDate= dateadd(dd,day(eomonth(FBeginTime))-DAY(FBeginTime),FBeginTime) where FBeginTime>FEndDate and FID = @mid;
update t_PriceAdjustMBtype set FQty = {0} where FBtypeID= @dids and FID = @mid;
if exists(select 1 from ReportPoup where FBtypeID=@dids and type='36' and UserID <> 2)
begin
update ReportPoup set FEndDate= dateadd(dd,day(eomonth(FBeginTime))-DAY(FBeginTime),FBeginTime) where FBeginTime>FEndDate and type = '36' and UserID <> 2 and FBtypeID=@dids;
update ReportPoup set FQty = {0} where FBtypeID=@dids and type='36' and UserID <> 2;
end
print @mid
FETCH NEXT FROM @ptHwsnt INTO @dids,@mid
END
CLOSE @ptHwsnt
DEALLOCATE @ptHwsnt
", decimal.Parse(pqty, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture), SqlText(billNumberID));
            // pqty is parsed with invariant culture and NumberStyles.Number, so "1,234.5" becomes
            // 1234.5 before formatting, and non-numeric text throws FormatException before any SQL
            // runs.
            return SQLHelper.ExecuteNonQuery(GetUserInfo(DBName), insertSql) > 0;
        }
        /// <summary>
        /// 删除促销商品
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billnumberId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
        {
            // The cursor yields the product only when it appears once in the bill; for it,
            // ReportPoup rows of type '36' and '37' for users other than 2 are cleared. The line
            // count is read before the final deletes. When exactly one line matches, the header's
            // FEndDateTime is rebuilt from today's date (style 120) and its existing time (style
            // 114). All ReportPoup rows for the product are then deleted regardless of type or
            // user, and the bill line last.
            string strSql = string.Format(" " +
                " DECLARE @dids char(28) " +
                " DECLARE @aptHwsnt CURSOR  " +
                " SET @aptHwsnt = CURSOR STATIC FOR  " +
                " select FBtypeID   " +
                " from   " +
                " (select FBtypeID from dbo.t_PriceAdjustMBtype where FID = '{1}' and FBtypeID='{0}') tp  " +
                " where FBtypeID not in    " +
                " (    " +
                "    select FBtypeID from     " +
                "     (select FBtypeID, count(*) as ct from dbo.t_PriceAdjustMBtype where FID = '{1}' group by FBtypeID) aa    " +
                "    where aa.ct >= 2    " +
                " )    " +
                " OPEN @aptHwsnt     " +
                " FETCH NEXT FROM @aptHwsnt INTO @dids    " +
                " WHILE (@@FETCH_STATUS =0)    " +
                "  BEGIN    " +
                "  if exists(select 1 from ReportPoup where FBtypeID=@dids and type='36' and UserID <> 2)  " +
                "  begin    " +
                "  update ReportPoup set FEndDate= dateadd(dd,day(eomonth(FBeginTime))-DAY(FBeginTime),FBeginTime) where FBeginTime>FEndDate and type = '36' and UserID <> 2 and FBtypeID=@dids;    " +
                "  delete from ReportPoup where FBtypeID=@dids and (type = '36' or type = '37') and UserID <> 2;  " +
                " end      " +
                " FETCH NEXT FROM @aptHwsnt INTO @dids    " +
                " END      " +
                " CLOSE @aptHwsnt     " +
                " DEALLOCATE @aptHwsnt " +
                " declare @ct decimal; " +
                " select @ct= COUNT(*) from t_PriceAdjustMBtype s where s.FID = '{1}' and s.FBtypeID='{0}' " +
                " if(@ct=1) " +
                " begin " +
                " update t_PriceAdjustM_Five set FEndDateTime=convert(nvarchar(10), GETDATE() ,120)+''+convert(nvarchar(10), FEndDateTime ,114) where FID='{1}'; " +
                " end " +
                " delete from ReportPoup where FBtypeID = '{0}';" +
                " delete from t_PriceAdjustMBtype where FID = '{1}' and FBtypeID = '{0}';", SqlText(btypeid), SqlText(billnumberId));

            // The result reflects only whether the combined batch reported any affected rows.
            if (SQLHelper.ExecuteNonQuery(GetUserInfo(DBName), strSql) <= 0)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Ensures table T_PtypeDiscountRateForMBox exists, with a non-null char(28) FID and a
        /// nullable varchar(8000) FLayout, creating it when missing.
        /// </summary>
        public bool CreatPromoStock(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string tsql = " select count(*) from sysobjects where  xtype='U' and name='T_PtypeDiscountRateForMBox' ";
            // The count of user tables with that name is compared as text to "1"; any other
            // result, including 0, falls through to CREATE TABLE.
            if (string.Equals(SQLHelper.ExecuteScalar(GetUserInfo(DBName), tsql).ToString(), "1"))
            {
                return true;
            }
            strSql = new StringBuilder();
            strSql.Append("CREATE TABLE [dbo].[T_PtypeDiscountRateForMBox](");
            strSql.Append(" [FID] [char](28)");
            strSql.Append(" NOT NULL,");
            strSql.Append(" [FLayout] [varchar](8000)");
            strSql.Append(" NULL");
            strSql.Append(") ON [PRIMARY]");
            // The CREATE result is not inspected, so the method returns true once the statement
            // runs without throwing; an exception propagates to the caller.
            SQLHelper.ExecuteNonQuery(GetUserInfo(DBName), strSql.ToString());
            return true;
        }
    }
}
