/*
 * Creates, queries and edits the promotion type table and the promotion free-style table for the
 * partial LanriRix class. Each method builds SQL text and runs it on the database that
 * DbHelperSQL.getDataBase(DBName) returns. GetPromoPtype first calls CreatePromoPtype. When a type
 * list is given, it then calls GetPeriodPromotion and returns null if that check fails. String
 * values pass through EscapeSqlValue and column names through QuoteIdentifier before they are
 * formatted into statements.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;


namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Puts the name in square brackets and doubles any ']' inside it so it stays one
        /// identifier; for example "a]b" becomes "[a]]b]".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        #region 促销方案类型
        /// <summary>
        /// Creates tb_upms_promoptype only when the existence probe fails, and returns true on both
        /// paths without looking at the count from ExecuteSql.
        /// </summary>
        public bool CreatePromoPtype(string DBName)
        {
            StringBuilder SQlStringTable = new StringBuilder();
            const string tableName = "tb_upms_promoptype";
            // GetSingle is given the bare table name, and only a result whose string form is "1"
            // counts as present; a null or any other value leads on to CREATE TABLE.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(tableName)) == "1")
            {
                return true;
            }
            //促销方案类型
            SQlStringTable = new StringBuilder();
            // Every Append returns the same builder, so all the dd variables point to one
            // StringBuilder that holds the whole statement.
            StringBuilder dd = SQlStringTable.Append("create table tb_upms_promoptype(");
            StringBuilder dd1 = SQlStringTable.Append("proid                uniqueidentifier  not null,");
            StringBuilder dd2 = SQlStringTable.Append("typeid               uniqueidentifier  not null,");
            StringBuilder dd3 = SQlStringTable.Append("ptypeid            nvarchar(15)        null,");
            StringBuilder dd4 = SQlStringTable.Append("pName                nvarchar(50)        null,");
            StringBuilder dd5 = SQlStringTable.Append("pTypeSource        int                 null,");
            StringBuilder dd6 = SQlStringTable.Append("prices               nvarchar(50)        null,");
            StringBuilder dd7 = SQlStringTable.Append("PromotionType       nvarchar(50)        null,");
            StringBuilder dd8 = SQlStringTable.Append("saleProtion        nvarchar(50)        null,");
            StringBuilder dd9 = SQlStringTable.Append("saleMoney          money               null,");
            // typeid alone is the nonclustered primary key, so each promotion type row needs its
            // own typeid.
            StringBuilder dd10 = SQlStringTable.Append("constraint PK_TB_UPMS_PROMOPTYPE primary key nonclustered (typeid)");
            StringBuilder dd11 = SQlStringTable.Append(") ");

            int s = DbHelperSQL.getDataBase(DBName).ExecuteSql(SQlStringTable.ToString());
            return true;
        }
        #endregion
        #region 周期促销方案 GetPeriodPromotion
        //传一个类型和流水号 检查他在这个周期内是不是符合条件 第一个ID是促销方案类型 第二个是单据ID号
        public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
        {
            try
            {
                // Splits btypeid on '|' and cuts each piece at its first apostrophe, but only when
                // that apostrophe comes after position 0. A piece of "7" becomes " 1,", and the
                // rest are joined with " , ". For example, "1|3'x|7" gives " 1", then " , 3", then
                // " 1,", which makes " 1 , 3 1,".
                String[] dateStrings = btypeid.Split("|".ToCharArray());
                string dates = string.Empty;
                for (int i = 0; i < dateStrings.Length; i++)
                {
                    String dateStr = dateStrings[i].IndexOf('\'') <= 0 ? dateStrings[i] : dateStrings[i].Substring(0, dateStrings[i].IndexOf('\''));
                    if (dateStr == "7")
                    {
                        dates += string.Format(" {0},", 1);
                    }
                    else if (i == 0)
                    {
                        dates += string.Format(" {0}", dateStr);
                    }
                    else
                        dates += string.Format(" , {0}", dateStr);
                }
                // Joins the type, promotion and detail tables on typeid and on proid = pmrof.
                // cpMode 2 rows are kept while dpEffDate plus one day is after the current time,
                // and cpMode 3 rows go through a BETWEEN test on dpEffDate and dpTerDate.
                String sql = string.Format("select a.typeid from tb_upms_promoptype as a join tb_upms_promotion as b on a.typeid = b.typeid  join tb_upms_promdetail as c on b.proid = c.pmrof and ((cpMode=2 and dateadd(day, 1, dpEffDate) > getdate()) or (cpMode=3 and '%Y%M%d' between dpEffDate and dpTerDate))",
                                                 dates, EscapeSqlValue(billNid));
                DataTable dt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[0];
                // No matching rows gives false, and GetPromoPtype then returns null.
                if (dt == null || dt.Rows.Count < 1)
                {
                    return false;
                }
                else
                {
                    string upsql = string.Empty;
                    // Adds one update per row to a single batch. Each update sets vdate, vDate1
                    // through vDate7 to 0 and cpType to 4, and appends the row's fields to remark.
                    // Index 8 of the arguments is "1", so only rows with vdate = 1 are touched;
                    // index 9 picks the row id.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        string sql4 = upsql;
                        object[] updateArgs = { EscapeSqlValue(billNid),
                                              (string.IsNullOrEmpty(Convert.ToString(dt.Rows[j]["vdate"])) ? "过期" : dt.Rows[j]["vdate"]),
                                              dt.Rows[j]["dpEffDate"],
                                              dt.Rows[j]["dpEffTime"],
                                              "促销方案过期",
                                              dt.Rows[j]["dpTerDate"],
                                              dt.Rows[j]["dpTerTime"],
                                              dt.Rows[j]["ptype"],
                                              "1",
                                              dt.Rows[j]["id"] };
                        upsql = sql4 + string.Format("update tb_upms_active set vdate=0,cpType=4,remark=concat(remark,'','{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','修改'),vDate1=0,vDate2=0,vDate3=0,vDate4=0,vDate5=0,vDate6=0,vDate7=0  where vdate={8} and id='{9}' \r\n       ", updateArgs);
                    }
                    // Returns true when the batch changes at least one row.
                    return DbHelperSQL.getDataBase(DBName).ExecuteSql(upsql) > 0;
                }
            }
            catch
            {
                // Any exception, including a column name that is missing from the result table,
                // ends up as false.
                return false;
            }
        }
        #endregion
        #region 获取促销方类型并分页
        /// <summary>
        /// Pages through promotion types for the centre given in billNid. page goes straight into
        /// TOP as the number of typeids to skip, taken in typeid descending order. For example,
        /// pagesize 10 with page 20 skips 20 ids and returns the next 10 rows, sorted by
        /// pTypeSource.
        /// </summary>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Makes sure the table exists before anything reads it.
            CreatePromoPtype(DBName);
            // The period check runs only when btypeid is non-empty; if it fails, the caller gets
            // null instead of an empty table.
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!this.GetPeriodPromotion(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            string orderBystr =
                string.Format("select top {0} a.* from tb_upms_promoptype as a where typeid not in  (select top {1} typeid from tb_upms_promoptype  where typeid in (SELECT typeid FROM tb_upms_promotion WHERE  vdate=1 AND centid='{2}' AND (((cpMod=2 OR cpMod=1) AND  DATEADD(day,1,dpEffDate)>GETDATE()) OR (cpMod=3 AND '%Y%M%d' BETWEEN dpEffDate AND dpTerDate))) order by a.typeid desc) order by pTypeSource", pagesize, page,
                                    EscapeSqlValue(billNid));
            string countsql = string.Format("SELECT * FROM tb_upms_promotion WHERE  vdate=1 AND centid='{0}' AND (((cpMod=2 OR cpMod=1) AND  DATEADD(day,1,dpEffDate)>GETDATE()) OR (cpMod=3 AND '%Y%M%d' BETWEEN dpEffDate AND dpTerDate))", EscapeSqlValue(billNid));
            // count is written before the page query runs, so the ref value is already set even if
            // Query throws afterwards.
            count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(countsql));
            DataTable dt = DbHelperSQL.getDataBase(DBName).Query(orderBystr).Tables[0];
            return dt;
        }
        #endregion
        #region 删除促销类型自由促销
        /// <summary>
        /// Deletes rows that match typeid, vdate = 1 and the centre id; the result is true only
        /// when at least one row was removed.
        /// </summary>
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            string sql = string.Format("delete from tb_upms_promoptype where typeid ='{0}' and vdate =1 and centid='{1}'", EscapeSqlValue(typeid), EscapeSqlValue(billNumberID));
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql) > 0;
        }
        #endregion
        #region 修改类型自由价格值
        /// <summary>
        /// Updates prices on every vdate = 1 row of the centre, not on one type only.
        /// </summary>
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            string sql = string.Format("update tb_upms_promoptype set prices='{0}' where vdate=1 and centid='{1}'", EscapeSqlValue(price), EscapeSqlValue(billNumberID));
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql) > 0;
        }
        #endregion
        #region 修改促销类型
        /// <summary>
        /// Sets one column, named by fieldName, for the given typeid. For example, fieldName
        /// "pName" with value "A" gives "set [pName]='A'". Values are escaped and names are
        /// bracket-quoted.
        /// </summary>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {
            string sql = string.Format("update tb_upms_promoptype set {1}='{2}' where typeid='{0}' and vdate=1 and centid='{3}'", EscapeSqlValue(typeid), QuoteIdentifier(fieldName), EscapeSqlValue(fieldValue), EscapeSqlValue(billNumberID));
            if (!string.IsNullOrEmpty(fieldValue2))//是否是空值
            {
                // The second update on fieldName2 is added to the same command text straight after
                // the first, and only when fieldValue2 has content.
                sql += string.Format("update tb_upms_promoptype set {1}='{2}' where typeid='{0}' and vdate=1 and centid='{3}'", EscapeSqlValue(typeid), QuoteIdentifier(fieldName2), EscapeSqlValue(fieldValue2), EscapeSqlValue(billNumberID));
            }
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql) > 0;
        }
        #endregion
        #region 促销方案自由款式
        /// <summary>
        /// Creates tb_upms_promoetype in the same way as CreatePromoPtype. Its key covers proid,
        /// typeid and id together, so one type can link many ids under a promotion.
        /// </summary>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder SQlStringTable = new StringBuilder();
            const string tableName = "tb_upms_promoetype";

            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(tableName)) == "1")
            {
                return true;
            }
            #region 促销方案自由款式
            SQlStringTable = new StringBuilder();
            StringBuilder dd = SQlStringTable.Append("create table tb_upms_promoetype(");
            StringBuilder dd1 = SQlStringTable.Append("proid                uniqueidentifier  not null,");
            StringBuilder dd2 = SQlStringTable.Append("typeid               uniqueidentifier  not null,");
            StringBuilder dd3 = SQlStringTable.Append("id                   nvarchar(32)      not null,");
            StringBuilder dd4 = SQlStringTable.Append("pTypeSource        int               null,");
            StringBuilder dd5 = SQlStringTable.Append("constraint PK_TB_UPMS_PROMOETYPE primary key nonclustered (proid, typeid, id)");
            StringBuilder dd6 = SQlStringTable.Append(")");

            int s = DbHelperSQL.getDataBase(DBName).ExecuteSql(SQlStringTable.ToString());
            return true;
            #endregion
        }
        #endregion
    }
}
