/*
 * Builds SQL text for phone-facing report queries and runs it on the database that
 * DbHelperSQL.getDataBase picks by name. Results come back as a DataTable or, for images, as a
 * Base64 string. Query text is either an inline literal or a set of fragments that StringTable
 * returns by id. The fragments are joined in a fixed order with no separators added. Each method
 * stands alone and keeps no state between calls.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class PhoneReportService2 : SaleReportPhoneInterface
    {
        /// <summary>
        /// Builds a five-part statement from two caller ids and returns whatever rows it yields as
        /// a new DataTable.
        /// </summary>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            DataTable dt = new DataTable();
            // Substitutes one table string for another inside PTypeID, then wraps the result
            // between two copies of the same fragment before it is placed in slot 3.
            PTypeID = PTypeID.Replace(StringTable.GetString(64), StringTable.GetString(13738));
            PTypeID = string.Concat(StringTable.GetString(75), PTypeID, StringTable.GetString(75));
            // The slots are concatenated in index order (fixed text, BTypeID, fixed text, PTypeID,
            // fixed text), so reordering them changes the statement.
            string[] sql = new string[5];
            sql[0] = StringTable.GetString(2049108);
            // Doubling each single quote lets BTypeID sit inside a quoted SQL literal, and a null
            // BTypeID becomes an empty string instead of throwing.
            sql[1] = (BTypeID ?? "").Replace("'", "''");
            sql[2] = StringTable.GetString(2049946);
            sql[3] = PTypeID;
            sql[4] = StringTable.GetString(192957);
            string sSQL = string.Concat(sql);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sSQL, dt);

        }
        /// <summary>
        /// Returns false for every input without touching the database.
        /// </summary>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            return false;
        }
        /// <summary>
        /// 已经保存了的图片
        /// </summary>
        public override string images(string DbName, string ptypeid)
        {
            string sql = "";

            // ptypeid gets the same null-to-empty and quote-doubling treatment and is closed by
            // fragment 75, the same fragment that wraps PTypeID in GetPriceTrackOnLine.
            sql = string.Concat(StringTable.GetString(2049983), (ptypeid ?? "").Replace("'", "''"), StringTable.GetString(75));
            DataTable dt = new DataTable();
            // If the query throws, the exception is dropped and dt stays empty, so control falls
            // through to the "1" result.
            try
            {
                DataTable dtResult = DbHelperSQL.getDataBase(DbName).QueryDataTable(sql, dt);

            }
            catch (Exception) { }
            // Uses the cell only when the row count exceeds a looked-up constant and the named
            // column at a looked-up row index is not DBNull.
            if (dt.Rows.Count > IntConstants.GetIndex(205044) && !(dt.Rows[IntConstants.GetIndex(205048)][StringTable.GetString(18100)] is DBNull))
            {
                // The cell is cast to byte[] and Base64-encoded so binary image data can be
                // returned as a plain string.
                return Convert.ToBase64String((byte[])dt.Rows[IntConstants.GetIndex(205048)][StringTable.GetString(18100)]);
            }
            // Callers get "1" when no row qualified, the cell was DBNull, or the query failed.
            return "1";
        }
        /// <summary>
        /// 查类型名称
        /// </summary>
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sql = "";

            // Selects TYPE_ID and TYPE_NAME from PTYPE rows whose CLASS equals 1.
            sql = @"SELECT TYPE_ID,TYPE_NAME FROM PTYPE  WHERE CLASS=1";
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sql, dt);
        }
        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT SizeAndSGRelationID,SizeGroupID,SIZEID,BaseQty,PriceRate,Discount FROM [SizeGroupRelation]");
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended straight after the closing bracket with no space, so a filter
            // must bring its own leading space, e.g. " WHERE Spec<>''".
            strSql.Append(@"SELECT SizeGroupID,Spec FROM [Size_Group]" + strWhere);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
        public override DataTable GetColorCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Same pattern as the size-group query: strWhere is appended right after [COLOR] and
            // must start with its own spacing.
            strSql.Append(@"SELECT COLORID,NAME,SRTID,PriceFlag,UsedFlag,SelfBarCode,BarCodeType,CreateBy FROM [COLOR]" + strWhere);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
        public override DataTable GetSIZECYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT SIZEID,NAME,SortID,PriceFlag,UsedFlag,SelfBarCode,BarCodeType,CreateBy FROM [SIZE]" + strWhere);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Five fragments are appended in sequence, and strWhere is glued to the end of the
            // last one.
            strSql.Append(StringTable.GetString(2050847));
            strSql.Append(StringTable.GetString(2051075));
            strSql.Append(StringTable.GetString(2051299));
            strSql.Append(StringTable.GetString(2051424));
            strSql.Append(StringTable.GetString(2051572) + strWhere);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // strWhere sits between two fixed fragments.
            strSql.Append(string.Concat(StringTable.GetString(1572108), strWhere, StringTable.GetString(12543)));
            // Unlike the other methods, this one calls Query to get a DataSet and returns the
            // table at a looked-up index.
            return DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[IntConstants.GetIndex(205052)];

        }
        public override DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // The statement is built from 27 fragments appended in order with nothing inserted
            // between them, so each fragment must carry its own spacing.
            strSql.Append(StringTable.GetString(2051720));
            strSql.Append(StringTable.GetString(2051986));
            strSql.Append(StringTable.GetString(2052270));
            strSql.Append(StringTable.GetString(2052448));
            strSql.Append(StringTable.GetString(2052582));
            strSql.Append(StringTable.GetString(2052778));
            strSql.Append(StringTable.GetString(2053080));
            strSql.Append(StringTable.GetString(2053268));
            strSql.Append(StringTable.GetString(2053438));
            strSql.Append(StringTable.GetString(2053690));
            strSql.Append(StringTable.GetString(2053811));
            strSql.Append(StringTable.GetString(2053936));
            strSql.Append(StringTable.GetString(2054320));
            strSql.Append(StringTable.GetString(2054576));
            strSql.Append(StringTable.GetString(2054842));
            strSql.Append(StringTable.GetString(2054917));
            strSql.Append(StringTable.GetString(2055117));
            strSql.Append(StringTable.GetString(2055303));
            strSql.Append(StringTable.GetString(2055549));
            strSql.Append(StringTable.GetString(2055650));
            strSql.Append(StringTable.GetString(2055852));
            strSql.Append(StringTable.GetString(2056042));
            strSql.Append(StringTable.GetString(2056147));
            strSql.Append(StringTable.GetString(2056218));
            strSql.Append(StringTable.GetString(2056323));
            strSql.Append(StringTable.GetString(2056485));
            // Vchcode is null-guarded and quote-doubled, then placed between the last two
            // fragments so it lands inside a quoted literal.
            strSql.Append(string.Concat(StringTable.GetString(2056661), (Vchcode ?? "").Replace("'", "''"), StringTable.GetString(2056704)));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
    }
}
