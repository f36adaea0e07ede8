/*
 * Builds and runs SQL for customer (BType) records and the change requests stored in
 * BTypeUploadToERP, against the database named by DBName. It can list requests with optional
 * filters, read a request's attachment images, load a request joined to its customer, write new
 * values into BType, mark a request as checked, delete requests and shift two customers' sort
 * order. Each method gets its connection from GetConnDecrypt(DBName) and runs a single SQL text
 * through SqlHelper. Text inputs pass through EscapeSql, and numeric ids through int.Parse or
 * long.Parse, before they are formatted into SQL. The methods keep no shared state of their own;
 * they are tied together only by the table rows they read and write.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Changes two customers' Sort values in opposite directions: the first becomes Sort minus
        /// 4 and the second becomes Sorton plus 4. For example, Sort "10" and Sorton "12" write 6
        /// and 16. If any argument is empty, it returns false without touching the database. A
        /// non-numeric value makes int.Parse or long.Parse throw.
        /// </summary>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            if (!string.IsNullOrEmpty(Sort) &&
                !string.IsNullOrEmpty(Pricekey) &&
                !string.IsNullOrEmpty(Sorton) &&
                !string.IsNullOrEmpty(Pricekeyon))
            {
                string strSql = string.Format("update BTypeInfo set Sort = {0} where btypeId={1};", int.Parse(Sort) - 4, long.Parse(Pricekey));
                strSql += string.Format("update BTypeInfo set Sort = {0} where btypeId={1};", int.Parse(Sorton) + 4, long.Parse(Pricekeyon));
                // Both statements are sent in one call, so the result is their combined
                // affected-row count. It returns true for 4 or fewer rows, which includes 0 when
                // neither id matches.
                if (SqlHelper.ExecuteNonQuery(GetConnDecrypt(DBName), strSql) <= 4)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Each filter is appended as an " and ..." fragment after "where 1=1", so any mix of
        /// filters, or none at all, still gives valid SQL. Results are ordered newest first by
        /// UploadToERPId.
        /// </summary>
        public override DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            //uploadliginid:申请人 shnehezt 审核状态,uploadzt 上传状态
            DataTable dt = new DataTable();
            string strWhere = string.Empty;
            StringBuilder StrSB = new StringBuilder();
            if (!string.IsNullOrEmpty(uploadliginid))
                strWhere = string.Format("{0} and {1}='{2}'", strWhere, "uploadligingid", EscapeSql(uploadliginid));

            if (!string.IsNullOrEmpty(shnehezt))
            {
                // Only the exact trimmed value "1" selects uploadstatus other than 0. Any other
                // non-empty value selects uploadstatus=0.
                if (shnehezt.Trim() == "1")
                {
                    strWhere = strWhere + " and uploadstatus<>0";
                }
                else
                {
                    strWhere = strWhere + " and uploadstatus=0";
                }
            }

            if (!string.IsNullOrEmpty(uploadzt))
            {
                // The same rule applies to toerpzt: "1" gives toerpzt=1, and anything else gives
                // toerpzt=0.
                if (uploadzt.Trim() == "1")
                {
                    strWhere = strWhere + " and toerpzt=1";
                }
                else
                {
                    strWhere = strWhere + " and toerpzt=0";
                }
            }
            // loginUser filters the same column as uploadliginid, so if both are given with
            // different values, no row can match.
            if (!string.IsNullOrEmpty(loginUser))
                strWhere = string.Format("{0} and {1}='{2}'", strWhere, "uploadligingid", EscapeSql(loginUser));

            // The start date is exclusive (>) and the end date inclusive (<=), and both are
            // compared as quoted text against uploadtime.
            if (!string.IsNullOrEmpty(stardate))
                strWhere = string.Format("{0} and {1}>'{2}'", strWhere, "uploadtime", EscapeSql(stardate));

            if (!string.IsNullOrEmpty(enddate))
                strWhere = string.Format("{0} and {1}<='{2}'", strWhere, "uploadtime", EscapeSql(enddate));

            if (!string.IsNullOrEmpty(customerId))
                strWhere = string.Format("{0} and {1}='{2}'", strWhere, "btypeid", EscapeSql(customerId));


            StrSB.Append("select btypeid,btypename,uploadpersonname,");
            StrSB.Append(" uploadtime,uploadtel,uploadphone,uploadaddress,");
            StrSB.Append("(case when uploadstatus=0 then'tongguo' else 'shenqingzhong' end) as shenqing,");
            StrSB.Append("(case when uploadzt=0 then'未创建' else '已创建 ' end)as uploadzt");
            StrSB.Append(" from BTypeUploadToERP");
            StrSB.Append(" where 1=1 ");
            StrSB.Append(string.Format(" {0} order by {1} Desc", strWhere, "UploadToERPId"));

            return SqlHelper.Ds(GetConnDecrypt(DBName), StrSB.ToString()).Tables[0];
        }

        public override int DeleteModifyBtype(string id, string DBName)
        {
            // Removes every request row for this customer id and returns how many rows were
            // removed. The id must parse as a long, or long.Parse throws.
            string strSql = string.Format("Delete from BTypeUploadToERP where btypeid={0}", long.Parse(id));

            return SqlHelper.ExecuteNonQuery(GetConnDecrypt(DBName), strSql);
        }

        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            // Joins three SELECTs with UNION ALL, one per attachment type. Each tags its rows with
            // a fixed label and builds url as attfixedRoute + '/' + attfileName. The result has
            // one row per matching attachment, or is empty.
            string[] strSql = new string[7];
            strSql[0] = "select '门脸图' as attType,attfixedRoute+'/'+attfileName as url from BTypeUploadAtt where btypeAttType='customImage' and btypeId='";
            strSql[1] = EscapeSql(id);
            strSql[2] = "' union all select '名片正面' as attType,attfixedRoute+'/'+attfileName as url from BTypeUploadAtt where btypeAttType='businesscardimg1' and btypeId='";
            strSql[3] = EscapeSql(id);
            strSql[4] = "'  union all select '名片反面' as attType,attfixedRoute+'/'+attfileName as url from BTypeUploadAtt where btypeAttType='businesscardimg2' and btypeId='";
            strSql[5] = EscapeSql(id);
            strSql[6] = "'";
            string strSqlText = string.Concat(strSql);

            DataTable dt = SqlHelper.Ds(GetConnDecrypt(DBName), strSqlText).Tables[0];
            return dt;
        }

        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            // Each row carries the constant id '888888' and a fixed edit label, with the requested
            // tel, address and phone aliased as the new values.
            strSql.Append(" select '888888' as id,'修改' as editBtype,a.btypeid,uploadpersonname,");
            strSql.Append(" uploadtime,uploadtel as newTel,uploadaddress as newAddress,uploadphone as newPhone,");
            strSql.Append("  a.btypename,");
            strSql.Append(" (case when uploadstatus=0 then'通过' else '申请中' end) as shenqing,");
            strSql.Append("(case when uploadzt=0 then'未创建' else '已创建 ' end)as uploadzt");
            strSql.Append(" from BTypeUploadToERP as a join BType as b on a.btypeId=b.btypeId");
            // The UploadStatus='2' test is part of the join condition, so a request with any other
            // status returns no row.
            strSql.Append(" and a.UploadStatus='2' ");
            strSql.Append(string.Format("where a.btypeId='{0}{1} ", EscapeSql(typeid), "'"));

            dt = SqlHelper.Ds(GetConnDecrypt(DBName), strSql.ToString()).Tables[0];
            return dt;
        }

        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName)
        {
            string strtime, strSql;


            DateTime dt2 = DateTime.Now;
            strtime = UnitFormUpdate.SqldbTime(ref dt2, "SqlString");
            // The placeholders are out of numeric order: {3} is the btypeId in the WHERE clause,
            // {4} the mobile phone and {6} the timestamp, matching the obj indexes below. Returns
            // the number of BType rows updated.
            string strNewbtype = "update BType set Contacts='{0}',TelephoneNum='{1}',BTypeAddress='{2}',MobilePhone='{4}',BTypeName='{5}',BTypeUpdatetime='{6}' where btypeId='{3}'";
            object[] obj = new object[7];
            obj[0] = EscapeSql(newPerson);
            obj[1] = EscapeSql(newTel);
            obj[2] = EscapeSql(newAddress);
            obj[3] = EscapeSql(typeid);
            obj[4] = EscapeSql(newPhone);
            obj[5] = EscapeSql(btypeName);
            obj[6] = strtime;

            strSql = string.Format(strNewbtype, obj);

            return SqlHelper.ExecuteNonQuery(GetConnDecrypt(DBName), strSql);
        }

        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {
            string[] strSqlWhereArray = new string[9];
            // Sets UploadStatus to 0, which the list query treats as the non-"1" review state. It
            // also records loginId in UploadPersonname, together with an action name and two
            // timestamps.
            strSqlWhereArray[0] = "update BTypeUploadToERP set UploadStatus=0,CheckTime=";
            DateTime CurrenrsqlserverTime = DateTime.Now;
            strSqlWhereArray[1] = UnitFormUpdate.SqldbTime(ref CurrenrsqlserverTime, "SqlString");
            strSqlWhereArray[2] = ",UploadPersonname='";
            strSqlWhereArray[3] = EscapeSql(loginId);
            strSqlWhereArray[4] = "',ActionName='审核',ActionTime=";

            // DateTime.Now is read a second time, so CheckTime and ActionTime come from separate
            // reads and can differ slightly.
            CurrenrsqlserverTime = DateTime.Now;

            strSqlWhereArray[5] = UnitFormUpdate.SqldbTime(ref CurrenrsqlserverTime, "SqlString");
            strSqlWhereArray[6] = " where btypeid='";
            strSqlWhereArray[7] = EscapeSql(cid);
            strSqlWhereArray[8] = "'";
            string strSqlWhere = string.Concat(strSqlWhereArray);
            // Returns true when at least one row for the customer id was updated.
            return SqlHelper.ExecuteNonQuery(GetConnDecrypt(DBName), strSqlWhere) > 0;
        }
    }
}
