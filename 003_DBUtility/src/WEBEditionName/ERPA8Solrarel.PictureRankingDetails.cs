/*
 * Builds SQL text for the picture-ranking views and runs it against the database named by DbName,
 * through DAL.helper.Query for reads and DAL.DbExecuteQuery.ExecuteSqlTran for the delete. The
 * Get* methods read no table: each selects literal values that tell a caller which key column,
 * date column and picture table to use. RefreshImage reads the newest PICTURE_LOG row, DeleteImage
 * clears PICTURE_LOG rows, and isHighModle looks up this company's row to decide whether the
 * advanced feature is on. Values from callers pass through EscapeSql before they are placed inside
 * single-quoted SQL literals.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERP 2.0
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 进销存客户明细
        /// </summary>
        /// <param name="BTYPEID"></param>
        /// <param name="choosetype"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            // choosetype picks the date column named in the result: "1" gives IDATE, and any other
            // value, null included, gives WDATE.
            string strDateType = "";
            if (choosetype == "1")
            {
                strDateType = "IDATE";
            }
            else
            {
                strDateType = "WDATE";
            }
            // Two literal rows come back. The first carries the date column and the escaped
            // customer id under the BTYPEID key; the second names the PICTURE.PIC_NAME column and
            // the _picture table. With choosetype "1" and BTYPEID "B01", row one is Cus, IDATE,
            // B01, BTYPEID.
            string strSql = "select 'Cus' as KeyName,'" + strDateType + "' as DateName,'" + EscapeSql(BTYPEID) + "' as KeyIDVal,'BTYPEID' as keyNameVal union all select 'PIC_NAME' as KeyName,'PICTURE.PIC_NAME' as DateName,'SALETOP90' as KeyIDVal,'_picture' as keyNameVal";
            return DAL.helper.Query(DbName, strSql).Tables[0];
        }
        /// <summary>
        /// 进销存职员明细
        /// </summary>
        /// <param name="ETYPEID"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            string strDateType = "";
            if (choosetype == "1")
            {
                strDateType = "IDATE";
            }
            else
            {
                strDateType = "WDATE";
            }
            // Same two-row shape as the customer version, but the key is ETYPEID and the picture
            // rows point at PICTURE_E and _picture_emp.
            string strSql = "select 'ETYPEID' as KeyName,'" + strDateType + "' as DateName,'" + EscapeSql(ETYPEID) + "' as KeyIDVal,'ETYPEID' as keyNameVal union all select 'PIC_NAME' as KeyName,'PICTURE_E.PIC_NAME' as DateName,'SALETOP90' as KeyIDVal,'_picture_emp' as keyNameVal";
            return DAL.helper.Query(DbName, strSql).Tables[0];
        }
        /// <summary>
        /// 进销存类别明细
        /// </summary>
        /// <param name="TYPEID"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            string strDateType = "";
            if (choosetype == "1")
            {
                strDateType = "IDATE";
            }
            else
            {
                strDateType = "WDATE";
            }
            // The second row points at PICTURE_T and _picture_type, and the first row's keyNameVal
            // is TYPEID.
            string strSql = "select 'ETYPEID' as KeyName,'" + strDateType + "' as DateName,'" + EscapeSql(TYPEID) + "' as KeyIDVal,'TYPEID' as keyNameVal union all select 'PIC_NAME' as KeyName,'PICTURE_T.PIC_NAME' as DateName,'SALETOP90' as KeyIDVal,'_picture_type' as keyNameVal";
            return DAL.helper.Query(DbName, strSql).Tables[0];
        }
        /// <summary>
        /// 进销存排行榜图形(日)
        /// </summary>
        /// <param name="Date"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            string strDateType = "";
            if (choosetype == "1")
            {
                strDateType = "IDATE";
            }
            else
            {
                strDateType = "WDATE";
            }
            // The caller's date is returned as KeyIDVal in the first row; the second row names
            // PICTURE_T.PIC_NAME and _picture_date.
            string strSql = "select 'ETYPEID' as KeyName,'" + strDateType + "' as DateName,'" + EscapeSql(Date) + "' as KeyIDVal,'ETYPEID' as keyNameVal union all select 'PIC_NAME' as KeyName,'PICTURE_T.PIC_NAME' as DateName,'SALETOP90' as KeyIDVal,'_picture_date' as keyNameVal";
            return DAL.helper.Query(DbName, strSql).Tables[0];
        }
        /// <summary>
        /// 图片详情按照数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            // Stays empty unless pagetype is one of salescus, salesemp, salestype or salesdate,
            // and it reaches the query unchanged in that case.
            string strSql = string.Empty;
            if (pagetype == "salescus")
            {
                string strDateType = "";
                if (dateType == "1")
                {
                    strDateType = "IDATE";
                }
                else
                {
                    strDateType = "WDATE";
                }
                //客户图片
                strSql = "select 'PIC_NAME' as KeyName,'PICTURE.PIC_NAME' as DateName,'SALETOP90' as KeyIDVal,'" + strDateType + "' as KeyNameVal,'" + EscapeSql(id) + "' as KeyDateVal,'BTYPEID' as KeyIDNAME";
            }
            else if (pagetype == "salesemp")
            {
                string strDateType = "";
                if (dateType == "1")
                {
                    strDateType = "IDATE";
                }
                else
                {
                    strDateType = "WDATE";
                }
                //职员图片
                strSql = "select 'PIC_NAME' as KeyName,'PICTURE_E.PIC_NAME' as DateName,'SALETOP90' as KeyIDVal,'" + strDateType + "' as KeyNameVal,'" + EscapeSql(id) + "' as KeyDateVal,'ETYPEID' as KeyIDNAME";
            }
            else if (pagetype == "salestype")
            {
                string strDateType = "";
                if (dateType == "1")
                {
                    strDateType = "IDATE";
                }
                else
                {
                    strDateType = "WDATE";
                }
                //类别图片
                strSql = "select 'PIC_NAME' as KeyName,'PICTURE_T.PIC_NAME' as DateName,'SALETOP90' as KeyIDVal,'" + strDateType + "' as KeyNameVal,'" + EscapeSql(id) + "' as KeyDateVal,'TYPEID' as KeyIDNAME";
            }
            else if (pagetype == "salesdate")
            {
                string strDateType = "";
                if (dateType == "1")
                {
                    strDateType = "IDATE";
                }
                else
                {
                    strDateType = "WDATE";
                }
                //日期图片
                strSql = "select 'PIC_NAME' as KeyName,'PICTURE_D.PIC_NAME' as DateName,'SALETOP90' as KeyIDVal,'" + strDateType + "' as KeyNameVal,'" + EscapeSql(id) + "' as KeyDateVal,'TIME_M' as KeyIDNAME";
            }
            return DAL.helper.Query(DbName, strSql).Tables[0];
        }
        /// <summary>
        /// 刷新进销存排行图形总数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable RefreshImage(string DbName)
        {
            // The inner query takes the PICTURE_LOG row with the highest PIC_ID and returns its
            // PIC_YESTIME, or a fixed fallback date when that value is null. When PICTURE_LOG has
            // no rows, the derived table is empty and the result has no rows.
            string strSql = "select case when c.CqTime IS not NULL then c.CqTime else '2017-12-31' end AS [CqTime] from (SELECT top 1 case when b.PIC_YESTIME IS not NULL then b.PIC_YESTIME else '2018-01-01' end AS [CqTime] FROM(select * from PICTURE_LOG) b order by b.PIC_ID desc) c";

            return DAL.helper.Query(DbName, strSql).Tables[0];
        }
        /// <summary>
        /// 删除自订TOP,使其在次被执行(进销存)
        /// </summary>
        /// <param name="typeid">清除类型</param>
        /// <param name="num">日月(MD)</param>
        /// <returns></returns>
        public override int DeleteImage(string typeid, string num, string DbName)
        {
            //组SQL条件语句
            string strWhere = string.Empty;
            // num filters the MONTH column and typeid filters KeyType. An empty or null value adds
            // no condition for that column.
            if (!string.IsNullOrEmpty(num))
            {
                strWhere = " and MONTH='" + EscapeSql(num) + "'";
            }
            if (!string.IsNullOrEmpty(typeid))
            {
                strWhere += " and KeyType='" + EscapeSql(typeid) + "'";
            }
            // "where 1=1" lets each optional condition begin with " and". For example, num "03"
            // with an empty typeid gives "delete from PICTURE_LOG where 1=1 and MONTH='03'". When
            // both are empty, every PICTURE_LOG row is deleted.
            string strSql = "delete from PICTURE_LOG where 1=1" + strWhere;
            // The int returned is whatever ExecuteSqlTran reports for this statement.
            return DAL.DbExecuteQuery.ExecuteSqlTran(DbName, strSql);
        }
        /// <summary>
        /// 是否打开高级功能
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool isHighModle(string DbName)
        {
            // Looks up the company whose COMPANYID equals DbName in the ERPCOMPANY table of the
            // ERP90E2018 database, keeping the row only if PASSWORD contains the marker text.
            // WITH(NOLOCK) reads without waiting on locks held by other sessions.
            string strSql = "select '1' as result from ERP90E2018.dbo.ERPCOMPANY WITH(NOLOCK) where COMPANYID='" + EscapeSql(DbName) + "' and  PASSWORD like '%YOUR_FEATURE_MARKER%'";

            DataTable dt = DAL.helper.Query(DbName, strSql).Tables[0];
            // No matching row, or a null table, means the feature is off.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first row is checked, and it must hold the literal '1' that the query
                // selects.
                if (dt.Rows[0]["result"].ToString() == "1") { return true; }
                return false;
            }
            return false;
        }
    }
}
