/*
 * Adds extra columns to the Ps_PromotionStock and Ps_PromotionPType tables, copies BArchive
 * entries from listed promotions onto a target bill, and pages or deletes Ps_PromotionStock rows
 * for one promotion. Every database call builds a new DbHelperSQL from the DBName argument.
 * GetPromoStock is the main path: it always runs CreatPromoStock first, then runs GetNotStock when
 * source ids are given, and only then reads one page and the total count. Numeric ids pass through
 * ToSqlId and quoted text through ToSqlText before being spliced into SQL strings.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {        
        /// <summary>
        /// 创建促销单表。
        /// </summary>
         public bool CreatPromoStock(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string TableName = "Ps_PromotionStock";

            // Passes the bare table name to GetSingle as the command text; when the result's text
            // equals resource string 12982 the method returns false and alters nothing.
            if (DbHelperSQL.GetSingle(new DbHelperSQL(DBName), TableName).ToString() == DataAccessHelpers.ResourceStrings.GetString(12982))
            {
                return false;
            }
            strSql = new StringBuilder();


            // Append returns the same builder, so strSql1 to strSql6 all refer to strSql, which
            // collects one ALTER TABLE ... ADD with five nullable columns; the last clause has no
            // trailing comma.
            StringBuilder strSql1 =strSql.Append("ALTER TABLE [dbo].[Ps_PromotionStock] WITH NOCHECK ADD ");
            StringBuilder strSql2 =strSql.Append("TMP_MARKET_ID [INT] NULL, ");
            StringBuilder strSql3 =strSql.Append("CUSTOMER_ID [INT] NULL, ");
            StringBuilder strSql4 =strSql.Append("NOTE [nvarchar](255) NULL, ");
            StringBuilder strSql5 =strSql.Append("MANAGE_ID [INT] null, ");
            StringBuilder strSql6 =strSql.Append("[SEX_TEXT] [nvarchar](200) NULL      ");
            
            int cmd = DbHelperSQL.ExecuteSql(new DbHelperSQL(DBName), strSql.ToString());
            return cmd > 0;
        }


        /// <summary>
        /// 看促销单是否行转化成库存单，不成功的话明细一条都没有。
        /// </summary>
        /// <param name="btypeid">促销单的ID listNid</param>
        /// <param name="billNid">类型为1时时促单表的ID,类型为2时是库存单表的ID</param>
        public bool GetNotStock(string btypeid, string billNid, string DBName)
        {
            try
            {
                // An empty btypeid splits into one empty piece, which the Substring below rejects,
                // so the catch returns true.
                string[] strPromoNid = btypeid.Split(',');
                // The base condition 1!=1 is never true, so rows come only from the id clauses
                // appended below.
                string strCommand = "Select count(1) From BArchive As IH  Left JOIN Ps_PromotionStock As NH ON IH.BTypeId1 = NH.PromoNid Where 1!=1 ";

                 for (int i = 0; i < strPromoNid.Length; i++)
                 {
                     // Keeps the text before the last '@', so "12@a" gives "12"; a piece with no
                     // '@' makes Substring(0, -1) throw, which the catch turns into true.
                     string PromoNid = strPromoNid[i].Substring(0, strPromoNid[i].LastIndexOf("@"));
                    
                    if (PromoNid == "',")
                    {
                        strCommand = strCommand + " or IH.BTypeId1 = " + PromoNid;
                    }
                    else if (i == 0)
                    {
                        // The first id is joined with Or and each later one with And, every id
                        // first normalized by ToSqlId.
                        strCommand = strCommand + "Or  NH.ID=" + ToSqlId(PromoNid);
                    }
                    else
                    {
                        strCommand = strCommand + "And  NH.ID=" + ToSqlId(PromoNid);
                    }
                }

                DataTable PromoStockTable = DbHelperSQL.Query(new DbHelperSQL(DBName), strCommand).Tables[0];
                string strCount = string.Empty;
                // Each result row becomes one Select built from billNid and the row's ID and
                // PromoNid; the fourth format argument has no placeholder and is ignored. The
                // statements are joined with no separator, and when there are no rows the text
                // stays empty.
                for (int i = 0; i < PromoStockTable.Rows.Count; i++)
                {
                    string RowCount = strCount;
                    strCount = RowCount + string.Format("Select {0} As PromoNid,{1} As OldBillNid,{2} As BTypeId1", ToSqlId(billNid), PromoStockTable.Rows[i]["ID"].ToString(), PromoStockTable.Rows[i]["PromoNid"].ToString(), PromoStockTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(248932)].ToString());
                }
                return DbHelperSQL.ExecuteSql(new DbHelperSQL(DBName), strCount) > 0;
            }
            catch
            {
                // Any exception, including a non-numeric id rejected by ToSqlId, reports true, the
                // same as success, so GetPromoStock goes on to list rows.
                return true;
            }
        }



        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            bool bRes = CreatPromoStock(DBName);
            // Only a non-empty btypeid triggers the copy step; a false result from it returns null
            // instead of a table and leaves count unchanged.
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetNotStock(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // Offset paging: the inner top {1} picks the first IDs by ascending ID and the outer
            // top {0} skips them, so page is a count of rows to skip, not a page number; pagesize
            // 20 and page 40 give up to 20 rows after the first 40. Rows need a BAfficheMain match
            // and an Org_MarketInfo market, ph_gestalt is optional, and missing prices come back
            // as 0.
            string strSql = string.Format(@"select top {0} a.*,rtrim(isnull(g.F_PressPrice,0)) oldsprice,rtrim(isnull(g.F_Price,0)) olddprice from ps_PromotionStock a join  BAfficheMain d 
                         on a.PromoNid=d.ID  left join ph_gestalt g on g.gpid=a.tmp_gpid and g.sid = a.tmp_sid ,Org_MarketInfo b
                         where A.ID not in(select top {1} A.ID from ps_PromotionStock as A join BAfficheMain d  
                         on A.PromoNid = d.ID left join ph_gestalt g on g.gpid=a.tmp_gpid and g.sid = a.tmp_sid ,Org_MarketInfo b
                         where A.TMP_MARKET_ID=b.ID and a.PromoNid={2} order by a.ID
                               )  and A.TMP_MARKET_ID=b.ID  and a.PromoNid={2} ", pagesize, page, ToSqlId(billNid));


            // The total counts every Ps_PromotionStock row with this PromoNid, without the joins
            // the page query applies.
            string StrSql1 = string.Format("Select Count(*) From Ps_PromotionStock Where PromoNid ={0}", ToSqlId(billNid));

            count = ToInt32(DbHelperSQL.GetSingle(new DbHelperSQL(DBName), StrSql1));

            return DbHelperSQL.Query(new DbHelperSQL(DBName), strSql).Tables[0];
        }
        /// <summary>
        /// 从数据库删除一条促销断货单
        /// </summary>
        public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
        {
            // A row is deleted only when both its ID and its PromoNid match; a non-numeric id
            // throws from ToSqlId and is not caught here.
            string strSql = string.Format("Delete from Ps_PromotionStock Where ID = {0} And PromoNid = {1}", ToSqlId(typeid), ToSqlId(billNumberID));
            return DbHelperSQL.ExecuteSql(new DbHelperSQL(DBName), strSql) > 0;
        }

        /// <summary>
        /// Parses as a long with invariant culture and writes it back, so only a plain integer
        /// reaches SQL: " 0042 " becomes "42". Non-numeric text throws FormatException, and values
        /// past the long range throw OverflowException.
        /// </summary>
        private static string ToSqlId(string value)
        {
            return long.Parse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal: it's becomes
        /// it''s.
        /// </summary>
        private static string ToSqlText(string value)
        {
            return value.Replace("'", "''");
        }


        /// <summary>
        /// 创建促销单表。
        /// </summary>
        public bool CreatePromoPtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string TableName = "Ps_PromotionPType";

            // Same guard as CreatPromoStock: a GetSingle result equal to resource string 12982
            // ends the method with false.
            if (DbHelperSQL.GetSingle(new DbHelperSQL(DBName), TableName).ToString() == DataAccessHelpers.ResourceStrings.GetString(12982))
            {
                return false;
            }
            strSql = new StringBuilder();


            // One ALTER TABLE adds eleven nullable columns to Ps_PromotionPType; each Append
            // returns strSql itself.
            StringBuilder strSql1 = strSql.Append("ALTER TABLE [dbo].[Ps_PromotionPType] WITH NOCHECK ADD ");
            StringBuilder strSql2 = strSql.Append("TMP_MARKET_ID [INT] NULL, ");
            StringBuilder strSql3 = strSql.Append("CUSTOMER_ID [INT] NULL, ");
            StringBuilder strSql4 = strSql.Append("MANAGE_ID [INT] NULL, ");
            StringBuilder strSql5 = strSql.Append("PROMO_TYPE [INT] NULL, ");
            StringBuilder strSql6 = strSql.Append("SALE_PQTY [DECIMAL](28,2) NULL, ");
            StringBuilder strSql7 = strSql.Append("QTY [DECIMAL](28,2) NULL, ");
            StringBuilder strSql8 = strSql.Append(" PASSWORD [nvarchar](64) null, ");
            StringBuilder strSql9 = strSql.Append(" ARTNO [nvarchar](30) null, ");
            StringBuilder strSql10 = strSql.Append(" PN_LOG_ID [INT] null, ");
            StringBuilder strSql11 = strSql.Append(" OLD_SALE_PRICE [DECIMAL](28,2) null,");
            StringBuilder strSql12 = strSql.Append("SEX_TEXT [nvarchar] (200) null ");
            

            int cmd = DbHelperSQL.ExecuteSql(new DbHelperSQL(DBName), strSql.ToString());
            return cmd > 0;
        }



        /// <summary>
        /// 看促销单是否行转化成库存单，不成功的话明细一条都没有。
        /// </summary>
        /// <param name="btypeid">促销单的ID listNid</param>
        /// <param name="billNid">类型为1时时促单表的ID,类型为2时是库存单表的ID</param>
        public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
        {
            try
            {
                
                // An empty btypeid yields one empty piece, which ToSqlId rejects, so the catch
                // returns true.
                string[] strPromoNid = btypeid.Split(',');
                string strCommand = string.Empty;
                for (int i = 0; i < strPromoNid.Length; i++)
                {
                    // Unlike GetNotStock, a piece with no '@' is used whole, so "5@x,7" yields
                    // "5,7" for the IN list below.
                    string PromoNid = strPromoNid[i].IndexOf("@") < 0 ? strPromoNid[i] : strPromoNid[i].Substring(0, strPromoNid[i].LastIndexOf("@"));

                    if (PromoNid == "',")
                    {
                        strCommand = strCommand + ",{ts '" + PromoNid + "'}";
                    }
                    else if (i == 0)
                    {
                        strCommand = strCommand + ToSqlId(PromoNid);
                    }
                    else
                    {
                        strCommand = strCommand + "," + ToSqlId(PromoNid);
                    }
                }
                // Reads the distinct FilterD values of BArchive rows whose BTypeId1 is one of the
                // listed ids.
                string StrSql = string.Format(@"Select Distinct IH.FilterD From BArchive As IH Left JOIN 
                                                   PS_PromotionPType As NH ON IH.BTypeId=NH.ID Where IH.BTypeId1 in ({0})", strCommand);
                DataTable PromoStockTable = DbHelperSQL.Query(new DbHelperSQL(DBName), StrSql).Tables[0];

                string strCount = string.Empty;
                for (int i = 0; i < PromoStockTable.Rows.Count; i++)
                {
                    string RowCount = strCount;
                    // Each row yields one Insert into BArchive under billNid, with statements
                    // joined without a separator. Only the first six format arguments fill
                    // placeholders, and string.Format ignores the rest. An empty second value
                    // falls back to resource string 255738, and the third, fourth and sixth values
                    // pass through ToSqlText.
                    strCount = RowCount + string.Format("Insert Into BArchive(BTypeId,BTypeId1,AnnexStr,filterD,att_1,att_1d) Values({0},{1},'{2}','{3}','{4}','{5}')",
                        ToSqlId(billNid),
                        string.IsNullOrEmpty(PromoStockTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(3666)].ToString()) ? DataAccessHelpers.ResourceStrings.GetString(255738) : PromoStockTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(3666)].ToString(),
                        ToSqlText(PromoStockTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(255747)].ToString()),
                        ToSqlText(PromoStockTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(255760)].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(45231),
                        ToSqlText(PromoStockTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(255777)].ToString()),
                        PromoStockTable.Rows[i]["PromoNid"].ToString(),
                        PromoStockTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(255796)].ToString(),
                        DataAccessHelpers.ResourceStrings.GetString(12982),
                        PromoStockTable.Rows[i][DataAccessHelpers.ResourceStrings.GetString(228740)].ToString());
                }
                return DbHelperSQL.ExecuteSql(new DbHelperSQL(DBName), strCount) > 0;
            }
            catch
            {
                // Any exception, such as a rejected id or a missing column, reports true like a
                // success.
                return true;
            }
        }
    }
}
