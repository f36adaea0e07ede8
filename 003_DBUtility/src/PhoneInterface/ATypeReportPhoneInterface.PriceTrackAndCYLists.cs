/*
 * Serves list and lookup queries for a phone client: price tracking, an attachment image, dealer,
 * size-group, colour, size, barcode and unit lists, and a bill's audit history. Each method builds
 * a SQL string and runs it through DbHelperSQL.Query on the connection DbConnSQL.GetConnOLE gives
 * for DbName. Single values go through SqlValue before being quoted, while the list methods append
 * the caller's strWhere text as it is.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien; null stays null and concatenates as empty text.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            //执行成功后返回零售价格追踪数据，通过PTYPEID 精确 商品基础资料 键ID
            DataTable dt = new DataTable();
            // PTypeID arrives encrypted and is decrypted before quoting, because escaping the
            // cipher text first would change it.
            PTypeID = DESEncrypt.Decrypt(PTypeID, "DES_KEY_PLACEHOLDER", "DES_IV_PLACEHOLDER");
            PTypeID = "'" + SqlValue(PTypeID) + "'";
            // BTypeID and PTypeID are both exact matches, and the view's columns come back
            // unchanged through select *.
            string commandText = "select * from REPORT_PRICE_TRACK_ONLINE  where 1=1 and BTypeID='" + SqlValue(BTypeID) + "' AND PTypeID=" + PTypeID + " ";
            return DbHelperSQL.Query(DbConnSQL.GetConnOLE(DbName), commandText, dt);
        }
        /// <summary>
        /// Ignores both arguments and always reports that approval is off.
        /// </summary>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            //是否开启审批 return true：开启
            return false;
        }
        public override string images(string DbName, string ptypeid)
        {
            string sql = "select * from BI_ATTACHMENT where PTYPEID ='" + SqlValue(ptypeid) + "'";
            DataTable dt = new DataTable();
            try
            {
                // The bytes are read from dt, the table handed to the query, not from the returned
                // dt1. Any exception is swallowed, so a failed query ends in the no-image text.
                DataTable dt1 = DbHelperSQL.Query(DbConnSQL.GetConnOLE(DbName), sql, dt);
            }
            catch (Exception)
            { }
            // The first row's FileName column is expected to hold the image bytes; with no rows or
            // a null value the fixed no-image text is returned instead.
            if (dt.Rows.Count > 0 && !(dt.Rows[0]["FileName"] is DBNull))
            {
                return Convert.ToBase64String((byte[])dt.Rows[0]["FileName"]);
            }
            return "没有图片";
        }
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sql = "";
            // strWhere is ignored. The LIKE keeps kinds whose code starts with 02. Grouping also
            // on BTYPESID means the same ID and name can appear twice if they have two BTYPESID
            // values.
            sql = sql += "SELECT BTYPEID ID,BTYPENAME FROM V_MS_BTYPE WHERE (BKINDID like '02%') GROUP BY BTYPEID,BTYPENAME,BTYPESID";
            return DbHelperSQL.Query(DbConnSQL.GetConnOLE(DbName), sql, dt);
        }
        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // strWhere is ignored, and DISTINCT collapses repeated name and ID pairs.
            strSql.Append("select DISTINCT ZDYSizeGroupName ,   ZDYSizeGroupID  from PTYPE_SIZEGROUP  ");
            return DbHelperSQL.Query(DbConnSQL.GetConnOLE(DbName), strSql.ToString(), dt);
        }
        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // strWhere follows a space, so it must be a whole clause including its WHERE keyword,
            // or empty for every group.
            strSql.Append("select SIZEGROUPID ID,SIZEGROUPNAME NAME from BD_ITEMSIZEGROUP " + strWhere);
            return DbHelperSQL.Query(DbConnSQL.GetConnOLE(DbName), strSql.ToString(), dt);
        }
        public override DataTable GetColorCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            // No space is added before strWhere, so a non-empty filter must begin with one, e.g. "
            // where ...".
            strSql.Append("select COLORID ID,COLORNAME NAME  from BD_ITEMSIZECOLORGROUP_COLOR" + strWhere);
            return DbHelperSQL.Query(DbConnSQL.GetConnOLE(DbName), strSql.ToString(), dt);
        }
        public override DataTable GetSIZECYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select SIZEID ID, SIZENAME NAME  from BD_ITEM_SIZE" + strWhere);
            return DbHelperSQL.Query(DbConnSQL.GetConnOLE(DbName), strSql.ToString(), dt);
        }
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT [PTYPEBARCODEID] ID");
            strSql.Append(",[PTYPEID] ptypeid");
            strSql.Append(",[COLORID] colorid");
            strSql.Append(",[SIZEID] sizeid");
            strSql.Append(",[SIZEGROUPID] sizegroupid");
            strSql.Append(",[BARCODE] barcode");
            // Columns are aliased to lower-case names, which the caller reads by those names.
            strSql.Append(" FROM [PTYPE_BARCODE]  " + strWhere);
            return DbHelperSQL.Query(DbConnSQL.GetConnOLE(DbName), strSql.ToString(), dt);
        }
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // strWhere is placed before ORDER BY, so it may hold only a filter. Units are then
            // sorted by UNITRELATION.
            strSql.Append("select PTYPEUNITID ID,PTYPEID,UNITID,UNITNAME,UNITRELATION,NUM,REMARK from BD_PTYPEUNIT " + strWhere + " order by UNITRELATION ");
            return DbHelperSQL.Query(DbConnSQL.GetConnOLE(DbName), strSql.ToString(), dt);
        }
        public override DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT AUDITCOURSEDETAILID,");//这是单据的ID，
            strSql.Append(" VCHCODE,");
            strSql.Append(" VCHTIME,");
            strSql.Append(" AUDITPROID,");
            strSql.Append(" AUDITEMPID,");
            strSql.Append(" AUDITEMPNAME,");
            strSql.Append(" AUDITRESULT,");
            strSql.Append(" AUDITMEMO,");
            strSql.Append(" (CASE WHEN COLOR1 IS NULL THEN 0 ELSE COLOR1 END) COLOR1,");
            strSql.Append(" (CASE WHEN COLOR2 IS NULL THEN 0 ELSE COLOR2 END) COLOR2,");
            strSql.Append(" (CASE WHEN COLOR3 IS NULL THEN 0 ELSE COLOR3 END) COLOR3");
            // The three UNION ALL parts must keep the same eleven columns in the same order. Null
            // colours become 0 here.
            strSql.Append(" FROM [PUB_AUDITCOURSEDETAIL]");
            strSql.Append(" WHERE VCHCODE='" + SqlValue(Vchcode) + "'");
            strSql.Append("  union all");
            strSql.Append(" SELECT ItemSizeDetailId AUDITCOURSEDETAILID,SBillID VCHCODE,");
            // Write-back rows are shown as passed audit steps with fixed employee ID, result and
            // empty memo.
            strSql.Append(" BillDate VCHTIME,'' AUDITPROID,'9006' AUDITEMPID,CreateUserCode AUDITEMPNAME,'通过' AUDITRESULT,'' AUDITMEMO ,0 COLOR1,0  COLOR2,0 COLOR3");
            strSql.Append(" from v_Ms_WriteBackDetail ");
            // ROW_NUMBER only yields 1 to n for the n orders with this code, so 3 orders select
            // ShowId 1, 2 and 3; the ORDER BY does not change that set.
            strSql.Append(" where ShowId in( SELECT ROW_NUMBER() OVER(ORDER BY p.vchtime asc) row_number  from V_PL_ORDER p where VCHCODE='" + SqlValue(Vchcode) + "')");
            strSql.Append(" union all");
            strSql.Append(" SELECT a.auditcoursedetailid ,a.vchcode,a.vchtime,");
            strSql.Append(" (CASE WHEN a.auditproid IS NULL THEN '' ELSE a.auditproid END)  AUDITPROID,");
            strSql.Append(" (CASE WHEN a.auditempid IS NULL THEN '' ELSE a.auditempid END)  AUDITEMPID,");
            strSql.Append(" a.auditempname,a.auditresult,a.auditmemo,MV.COLORID COLOR1, 0 COLOR2,0 COLOR3");
            strSql.Append(" FROM pub_auditcoursedetail  as a ");
            strSql.Append(" LEFT JOIN ObjectRelationDetail S  ON S.ObjectDetailID=a.auditcoursedetailid");
            // Only audit steps of Pub_PadWholeAllot are kept. SDID is matched to 1 to n, where n
            // is the number of allot rows for the voucher, and COLOR1 comes from the write-back
            // colour.
            strSql.Append(" LEFT JOIN V_MS_WRITEBACK MV ON MV.SBILLID=S.SBillID WHERE S.SDID in(SELECT ROW_NUMBER() OVER(ORDER BY p.vchtime desc) row_number  from pad_whole_allot p where p.VCHCODE='" + SqlValue(Vchcode) + "') and A.auditproid='Pub_PadWholeAllot'");
            return DbHelperSQL.Query(DbConnSQL.GetConnOLE(DbName), strSql.ToString(), dt);
        }
    }
}
