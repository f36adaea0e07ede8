/*
 * Builds T-SQL for dealer rights and dealer notices and runs it against the database picked by
 * DBName. Each method passes its string arguments through SqlText and joins them into one batch.
 * It then opens a SQLHelper on GetConnectionString(DBName) and returns the ExecuteSql result or a
 * DataTable. The copy methods delete the target user's rows in a category before reinserting
 * copies of the source user's rows, so a call replaces those rows rather than merging into them.
 * The notice list runs a count query and a paged query that share one filter string.
 */
using Model;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        #region 经销商权限划分复制
        /// <summary>
        /// Replaces loginid's category 1 rows in T_ATRDealerRights and its category 1 and 2 rows in
        /// T_UserRights with copies of fromid's rows. All of this runs as a single batch, and the
        /// method returns ExecuteSql's result for that whole batch.
        /// </summary>
        public override int CopyBasicRights(string loginid, string fromid, string DBName)
        {
            StringBuilder strB = new StringBuilder();
            StringBuilder sb = strB;
            string[] ary = new string[25];
            // The deletes run before the inserts. If fromid equals loginid, they remove the very
            // rows the inserts would read, so that user ends with nothing copied.
            ary[0] = "delete from T_ATRDealerRights where FCategory='1' and FUserID='";
            ary[1] = SqlText(loginid);
            ary[2] = "';delete from T_UserRights where FCategory='1' and FUserID='";
            ary[3] = SqlText(loginid);
            ary[4] = "';delete from T_UserRights where FCategory='2' and FUserID='";
            ary[5] = SqlText(loginid);
            // Each new Fid is the row's row_number over the copied set plus the current max(fid),
            // with 0 when the table is empty. Example: max(fid) 120 and three source rows give
            // 121, 122 and 123.
            ary[6] = "';insert into T_ATRDealerRights(Fid,FCategory,FModuleID,FOperationID,FValueType,FValue,FTypeValues,FStypeValue,FUserID,FDescription,FOperationTime,FOptionUserID)"
                + " select cast((row_number() over (order by  fuserid))+isnull((select max(fid) from T_ATRDealerRights),0) as varchar(16)),"
                + "FCategory,FModuleID,FOperationID,FValueType,FValue,FTypeValues,FStypeValue,'";
            ary[7] = SqlText(loginid);
            ary[8] = "',FDescription,'";
            // Uses the application server clock for FOperationTime. DateTime.Now is read
            // separately for each insert, so the three statements can carry slightly different
            // times.
            ary[9] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ary[10] = "',FOptionUserID from T_ATRDealerRights where  FCategory='1' and FUserId='";
            ary[11] = SqlText(fromid);
            ary[12] = "' insert into T_UserRights(Fid,FCategory,FModuleID,FOperationID,FValueType,FValue,FTypeValues,FStypeValue,FUserID,FDescription,FOperationTime,FOptionUserID)"
                + " select cast((row_number() over (order by  fuserid))+isnull((select max(fid) from T_UserRights),0) as varchar(16)),"
                + "FCategory,FModuleID,FOperationID,FValueType,FValue,FTypeValues,FStypeValue,'";
            ary[13] = SqlText(loginid);
            ary[14] = "',FDescription,'";
            ary[15] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ary[16] = "',FOptionUserID from T_UserRights where  FCategory='1' and FUserId='";
            ary[17] = SqlText(fromid);
            // This insert reads max(fid) of T_UserRights again after the category 1 insert has
            // run, so its ids continue above the ones just added.
            ary[18] = "' insert into T_UserRights(Fid,FCategory,FModuleID,FOperationID,FValueType,FValue,FTypeValues,FStypeValue,FUserID,FDescription,FOperationTime,FOptionUserID)"
                + " select cast((row_number() over (order by  fuserid))+isnull((select max(fid) from T_UserRights),0) as varchar(16)),"
                + "FCategory,FModuleID,FOperationID,FValueType,FValue,FTypeValues,FStypeValue,'";
            ary[19] = SqlText(loginid);
            ary[20] = "',FDescription,'";
            ary[21] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ary[22] = "',FOptionUserID from T_UserRights where  FCategory='2' and FUserId='";
            ary[23] = SqlText(fromid);
            ary[24] = "'";
            sb.Append(string.Concat(ary));
            SQLHelper helper = new SQLHelper(GetConnectionString(DBName));
            return helper.ExecuteSql(strB.ToString());
        }

        /// <summary>
        /// Same replace-by-copy pattern as CopyBasicRights, but only for category 3 of
        /// T_ATRDealerRights. Here FOperationTime comes from getdate(), the database server clock,
        /// rather than the application clock.
        /// </summary>
        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            StringBuilder strB = new StringBuilder();
            StringBuilder sb = strB;
            string[] ary = new string[7];
            ary[0] = "delete from T_ATRDealerRights where FCategory='3' and FUserID='";
            ary[1] = SqlText(loginid);
            ary[2] = "' insert into T_ATRDealerRights(Fid,FCategory,FModuleID,FOperationID,FValueType,FValue,FTypeValues,FStypeValue,FUserID,FDescription,FOperationTime,FOptionUserID)"
                + " select cast((row_number() over (order by  fuserid))+isnull((select max(fid) from T_ATRDealerRights),0) as varchar(16)),"
                + "FCategory,FModuleID,FOperationID,FValueType,FValue,FTypeValues,FStypeValue,'";
            ary[3] = SqlText(loginid);
            ary[4] = "',FDescription,getdate(),FOptionUserID from T_ATRDealerRights where  FCategory='3' and FUserId='";
            ary[5] = SqlText(fromid);
            ary[6] = "'";
            sb.Append(string.Concat(ary));
            StringBuilder strSql = strB;
            SQLHelper helper = new SQLHelper(GetConnectionString(DBName));
            return helper.ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// Writes limitvalue and sets FIsLimitUsed=1 and FLimitValueType=1 on T_Dealer rows
        /// matching both userid and limittype. Returns ExecuteSql's result, which depends on how
        /// many rows match.
        /// </summary>
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            StringBuilder strB = new StringBuilder();
            StringBuilder sb = strB;
            string[] ary = new string[7];
            ary[0] = "UPDATE T_Dealer SET FLimitValue='";
            ary[1] = SqlText(limitvalue);
            ary[2] = "', FIsLimitUsed=1,FLimitValueType=1 WHERE FUserID='";
            ary[3] = SqlText(userid);
            ary[4] = "' AND FLimitType='";
            ary[5] = SqlText(limittype);
            ary[6] = "'";
            sb.Append(string.Concat(ary));
            StringBuilder strSql = strB;
            SQLHelper helper = new SQLHelper(GetConnectionString(DBName));
            return helper.ExecuteSql(strSql.ToString());
        }
        #endregion

        /// <summary>
        /// 经销商模块授权树
        /// </summary>
        public override DataTable GetDealerMobileTree(string DBName)
        {
            StringBuilder strB = new StringBuilder();
            StringBuilder sb = strB;
            // Returns category 1 rights for module 861 from the view; GetDealerSerTree differs
            // only in the module id.
            sb.Append(" select * from V_ATRDealerRights where FCategory='1' and FModuleID=861 ");
            SQLHelper helper = new SQLHelper(GetConnectionString(DBName));
            return helper.GetDataTable(strB.ToString());
        }

        /// <summary>
        /// 经销商模块授权树
        /// </summary>
        public override DataTable GetDealerSerTree(string DBName)
        {
            StringBuilder strB = new StringBuilder();
            StringBuilder sb = strB;
            sb.Append(" select * from V_ATRDealerRights where FCategory='1' and FModuleID=871 ");
            SQLHelper helper = new SQLHelper(GetConnectionString(DBName));
            return helper.GetDataTable(strB.ToString());
        }

        #region 经销商公告
        /// <summary>
        /// Returns one page of notices filtered by start date and title, and writes the total
        /// number of matching rows into count.
        /// </summary>
        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {
            StringBuilder strlimit = new StringBuilder();
            // With both dates given, FBeginDate must lie in the inclusive range from begindate to
            // enddate. Only FBeginDate is compared, never FEndDate.
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                strlimit.Append(string.Format(" And T1.FBeginDate>='{0}' and '{1}'>=T1.FBeginDate", SqlText(begindate), SqlText(enddate)));
            }
            else if (!string.IsNullOrEmpty(begindate))
            {
                strlimit.Append(string.Format(" And T1.FBeginDate>='{0}'", SqlText(begindate)));
            }
            else if (!string.IsNullOrEmpty(enddate))
            {
                // With only an end date, the end date is used as an upper bound.
                strlimit.Append(string.Format(" And '{0}'>=T1.FBeginDate", SqlText(enddate)));
            }
            // The title filter is a substring match on FTitle. An empty title adds only spaces,
            // leaving the filter unchanged.
            if (!string.IsNullOrEmpty(title))
            {
                strlimit.Append(string.Format(" And T1.FTitle LIKE '%{0}%' ", SqlText(title)));
            }
            else
            {
                strlimit.Append("  ");
            }
            StringBuilder strB0 = new StringBuilder();
            StringBuilder sb = strB0;
            // The count reads T_DealerNotices left-joined to T_User, while the page query reads
            // V_DealerNotices. Since the filter names T1.FBeginDate and T1.FTitle, both sources
            // must expose those columns under alias T1.
            sb.Append(string.Format(" select count(T1.FID) from T_DealerNotices T1 LEFT JOIN T_User T2 ON T1.FUserID=T2.FUserID where 1=1 {0}", strlimit));
            SQLHelper helper = new SQLHelper(GetConnectionString(DBName));
            count = helper.GetCount(strB0.ToString());
            StringBuilder strB1 = new StringBuilder();
            // Pages by exclusion. The inner TOP ((page-1)*pagesize) picks the ids of earlier pages
            // in FBeginDate DESC order, and the outer TOP pagesize takes the next rows of the same
            // filtered order. Example: page 3, pagesize 10 skips 20 ids and returns rows 21–30;
            // page 1 skips none.
            strB1.Append(string.Format(" select top {0} * from V_DealerNotices T1 where (T1.FID NOT IN(SELECT TOP (({1}-1)*{0}) T1.FID from V_DealerNotices T1 where 1=1 {2} ORDER BY T1.FBeginDate DESC)) {2} ORDER BY T1.FBeginDate DESC", pagesize, page, strlimit));
            SQLHelper helper2 = new SQLHelper(GetConnectionString(DBName));
            return helper2.GetDataTable(strB1.ToString());
        }
        /// <summary>
        /// 待插入公告
        /// </summary>
        /// <param name="noticeid">公告ID</param>
        /// <param name="title">公告标题</param>
        /// <param name="begindate">发布开始时间</param>
        /// <param name="enddate">发布截止时间</param>
        /// <param name="createtime">创建时间</param>
        /// <param name="content">公告内容</param>
        /// <param name="loginid">操作人ID</param>
        /// <param name="imageBytes">公告图片</param>
        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName)
        {
            // Inserts one notice row with the caller-supplied noticeid as FID. FCreatDate comes
            // from createtime, FImage stores imageBytes as given, and FOperationTime is stamped
            // from the application clock. Returns ExecuteSql's result.
            StringBuilder strB = new StringBuilder();
            StringBuilder sb = strB;
            string[] ary = new string[19];
            ary[0] = "INSERT T_DealerNotices(FID,FUserID,FCreatDate,FBeginDate,FEndDate,FTitle,FMsg,FImage,FOperationTime)values('";
            ary[1] = SqlText(noticeid);
            ary[2] = "','";
            ary[3] = SqlText(loginid);
            ary[4] = "','";
            ary[5] = SqlText(createtime);
            ary[6] = "','";
            ary[7] = SqlText(begindate);
            ary[8] = "','";
            ary[9] = SqlText(enddate);
            ary[10] = "','";
            ary[11] = SqlText(title);
            ary[12] = "','";
            ary[13] = SqlText(content);
            ary[14] = "','";
            ary[15] = SqlText(imageBytes);
            ary[16] = "','";
            ary[17] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ary[18] = "')";
            sb.Append(string.Concat(ary));
            StringBuilder strSql = strB;
            SQLHelper helper = new SQLHelper(GetConnectionString(DBName));
            return helper.ExecuteSql(strSql.ToString());
        }
        #endregion
    }
}
