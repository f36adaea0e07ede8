/*
 * Implements dealer rights and notice data operations for this edition by building SQL text and
 * running it through CollectionDB. It copies one login's area, brand and customer rights onto
 * another, calls stored procedures for price and dealer rights, reads flat dealer lists for mobile
 * and service staff, and pages and inserts notices. Each method passes user strings through
 * EscapeSql before formatting them into the text, and maps DBName with
 * DBHelperSQLite.ReplaceSpecialChar to choose the target database. The methods share no state, and
 * none depends on another having been called first.
 */
using System;
using System.Data;
using System.Text;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override int CopyBasicRights(string loginid, string fromid, string DBName)
        {
            // Replaces all three rights sets for loginid in one batch: the three deletes run
            // first, then the inserts copy fromid's areaid, brandid and customerid rows under
            // loginid, stamped with the current local time.
            var cmdText = new StringBuilder();
            cmdText.AppendFormat(
                @"delete from UserAreas where loginid='{0}';delete from UserBrand where loginid='{1}';delete from UserCustomers where loginid='{2}';insert into UserAreas (loginid,areaid,createtime) select '{3}',areaid,'{4}' from UserAreas where loginid='{5}';insert into UserBrand (loginid,brandid,createtime) select '{6}',brandid,'{7}' from UserBrand where loginid='{8}';insert into UserCustomers (loginid,customerid,createtime) select '{9}',customerid,'{10}' from UserCustomers where loginid='{11}'",
                EscapeSql(loginid), EscapeSql(loginid), EscapeSql(loginid), EscapeSql(loginid),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(fromid), EscapeSql(loginid),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(fromid), EscapeSql(loginid),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EscapeSql(fromid));
            // The returned count comes from CollectionDB.ExecuteNonQuery over the whole batch, not
            // from any single statement.
            return CollectionDB.ExecuteNonQuery(DBHelperSQLite.ReplaceSpecialChar(DBName), cmdText.ToString());
        }

        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            var cmdText = new StringBuilder();
            cmdText.AppendFormat(
                @"exec pCopy_DealerRights '{0}','{1}','{2}'",
                EscapeSql(loginid), EscapeSql(loginid), EscapeSql(fromid));
            return CollectionDB.ExecuteNonQuery(DBHelperSQLite.ReplaceSpecialChar(DBName), cmdText.ToString());
        }

        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            var cmdText = new StringBuilder();
            // The procedure's arguments go in the order limitvalue, userid, limittype, which
            // differs from the method's own parameter order.
            cmdText.AppendFormat("exec pUpdateDealerRights '{0}','{1}','{2}'", EscapeSql(limitvalue), EscapeSql(userid),
                EscapeSql(limittype));
            return CollectionDB.ExecuteNonQuery(DBHelperSQLite.ReplaceSpecialChar(DBName), cmdText.ToString());
        }

        public override DataTable GetDealerMobileTree(string DBName)
        {
            var cmdText = new StringBuilder();
            // GROUP BY collapses repeated joined rows into one row per MenID, name and Mobiles
            // combination. The left joins keep OrdersMen entries that have no matching Mens or
            // MenBusinesses row, with null name or Mobiles. ID is a 1-based sequence ordered by
            // MenID and then name.
            cmdText.AppendFormat(
                "select ROW_NUMBER() over (order by OrdersMen.MenID,Mens.Men) ID,Mens.Men MenName,MenBusinesses.Mobiles from OrdersMen left join Mens on OrdersMen.MenID=Mens.MenID left join MenBusinesses on Mens.MenID=MenBusinesses.MenID group by OrdersMen.MenID,Mens.Men,MenBusinesses.Mobiles");
            return CollectionDB.Query(DBHelperSQLite.ReplaceSpecialChar(DBName), cmdText.ToString()).Tables[0];
        }

        public override DataTable GetDealerSerTree(string DBName)
        {
            var cmdText = new StringBuilder();
            // The comma join keeps only businesses that have a matching Mens row and a non-empty
            // ServicePersonal value. A man with several such businesses gets one row for each
            // business.
            cmdText.AppendFormat(
                "select ROW_NUMBER() over (order by MenBusinesses.MenID,MenBusinessesID) ID,Men MenName,ServicePersonal from MenBusinesses,Mens where MenBusinesses.MenID=Mens.MenID and ServicePersonal<>''");
            return CollectionDB.Query(DBHelperSQLite.ReplaceSpecialChar(DBName), cmdText.ToString()).Tables[0];
        }

        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate,
            string enddate, string title, string DBName)
        {
            var where = new StringBuilder();
            // Dates are matched on their first ten characters in style 120, so a value such as
            // 2024-05-01 compares against the day only. When both dates are given, a notice
            // matches if either its begin or its end date equals the given value.
            if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                where.AppendFormat(@" and (CONVERT(varchar(10),BeginDate,120) = '{0}')", EscapeSql(begindate));
            }
            else if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                where.AppendFormat(@" and (CONVERT(varchar(10),BeginDate,120) = '{0}')", EscapeSql(enddate));
            }
            else if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                where.AppendFormat(
                    @" and (CONVERT(varchar(10),BeginDate,120) = '{0}' or CONVERT(varchar(10),EndDate,120) = '{1}')",
                    EscapeSql(begindate), EscapeSql(enddate));
            }
            if (!string.IsNullOrEmpty(title))
            {
                where.AppendFormat(@" and (Notices.Title like '%{0}%')", EscapeSql(title));
            }
            else
            {
                where.Append(" and (2>1) ");
            }

            var cmd = new StringBuilder();
            // The count uses the same filter and the same image join as the page query. A notice
            // with several NoticeImages rows is therefore counted once for each of those rows.
            cmd.AppendFormat(
                @"select (select count(*) from Notices 
                        left join NoticeImages on Notices.NoticeID = NoticeImages.NoticeID
                        Where NoticeTypeID = 'MobileDealerMsg' {0})count", where);
            count = Convert.ToInt32(CollectionDB.GetSingleObject(DBHelperSQLite.ReplaceSpecialChar(DBName), cmd.ToString()));

            var cmdText = new StringBuilder();
            cmdText.AppendFormat(
                @"select * from (select row_number() over(order by Notices.CreateTime desc) as rown,
                          Notices.NoticeID,Title,BeginDate,EndDate,IsTop,Notices.CreateTime,Contents,NoticeImages.FileContent from Notices 
                        left join NoticeImages on Notices.NoticeID = NoticeImages.NoticeID
                        Where NoticeTypeID = 'MobileDealerMsg' {2} )as temp where rown between({1}-1)*{0}+1 and {1}*{0}",
                pagesize, page, where);
            return CollectionDB.Query(DBHelperSQLite.ReplaceSpecialChar(DBName), cmdText.ToString()).Tables[0];
        }

        public override int NewNotice(string noticeid, string title, string begindate, string enddate,
            string createtime, string content, string loginid, string imageBytes, string DBName)
        {
            var cmdText = new StringBuilder();
            cmdText.AppendFormat(
                @"insert into Notices (NoticeID,LoginID,CreateTime,BeginDate,EndDate,Title,Contents,FileContent,UpdateTime) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}')",
                EscapeSql(noticeid), EscapeSql(loginid), EscapeSql(createtime), EscapeSql(begindate),
                EscapeSql(enddate), EscapeSql(title), EscapeSql(content), EscapeSql(imageBytes),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return CollectionDB.ExecuteNonQuery(DBHelperSQLite.ReplaceSpecialChar(DBName), cmdText.ToString());
        }
    }
}
