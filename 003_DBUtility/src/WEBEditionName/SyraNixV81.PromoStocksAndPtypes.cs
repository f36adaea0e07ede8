/*
 * Copies an order's lines into a temporary table and returns one page of promotion data for two
 * kinds of promotion: 无货促销单 uses the tempsqlcmd table and 期间性价格表 uses tempsqlcmd2. Each getter
 * first calls 设置初始表. When a customer filter is given, it copies the order's rows from rec into its
 * temporary table, counts that table's rows for the order, and runs a two-statement batch over
 * t_promotion and trc. CreatePromoPtype creates tempsqlcmd2 when it is missing. DelPromoStockByID
 * removes one product's rows for an order from tempsqlcmd.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 生成无货促销单
        /// </summary>
        /// <param name="btypeid">'btype的id'</param>
        /// <param name="billNid">连锁配送中心单号</param>
        /// <returns></returns>
        public bool  GetNotStock(string btypeid, string billNid,string DBName)
        {
            try
            {
                // Each comma-separated entry must contain '/', and only the text before the last
                // '/' is used. An entry without '/' makes Substring throw, and the catch below
                // turns that into false.
                String[] strbtype = btypeid.Split(',');
                // The "(1=0 " seed lets every term start with " or ". For example, "12/a,true/b"
                // gives "(1=0  or btypeid=12 or isSaleDptType='true' )".
                String where = "(1=0 ";
                for (int i = 0; i < strbtype.Length; i++)
                {
                    String btype = strbtype[i].Substring(0, strbtype[i].LastIndexOf('/'));
                    if (btype == "true")
                    {
                        where = where + " or isSaleDptType='true' ";//门店
                    }
                    else
                    {
                        if (i == 0)
                        {
                            where = where + String.Format(" or btypeid={0}", ToSqlInteger(btype));//根据客户
                        }
                        else
                        {
                            where = where + String.Format(" or btypeid={0}", ToSqlInteger(btype));//根据客户
                        }
                    }
                }
                where = where + ")";

                // A value that is not an integer throws here, and the method returns false.
                billNid = ToSqlInteger(billNid);
                String sql = "select tempo,inumber,tempo3 from rec where " + where + " and sysnid=" + billNid + "";//先读取订单中的商品
                DataTable tb = SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(DBName), sql).Tables[0];
                // If the order has no matching lines, the method returns false, and GetPromoStock
                // then returns null.
                if (tb == null || tb.Rows.Count <= 0)
                {
                    return false;
                }
                String sql2 = String.Empty;
                for (Int32 i = 0; i < tb.Rows.Count; i++)
                {
                    // This builds one insert per order line in a single batch. The product code is
                    // quoted with doubled apostrophes. inumber goes unquoted into sqlcode3, so it
                    // must be numeric text for the batch to run.
                    sql2 += String.Format(@"insert into tempsqlcmd(sqlcode,sqlcode2,sqlcode3)
values({0},'{1}',{2});", billNid, tb.Rows[i]["tempo"].ToString().Replace("'", "''"), tb.Rows[i]["inumber"].ToString());
                }
                // The result is true only when the batch changed at least one row.
                return SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(DBName), sql2) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取无货促销单
        /// </summary>
        /// <param name="btypeid">客户编码</param>
        /// <param name="billNid">销售单号</param>
        /// <param name="pagesize">每页显示的数目</param>
        /// <param name="page">当前查询第几页</param>
        /// <param name="count">总计数量</param>
        /// <returns></returns>
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // 设置初始表 runs before any temporary rows are written for the order.
            bool r = 设置初始表(DBName);
            // A blank filter skips the copy step, so the page is read from rows already stored for
            // the order.
            if (!String.IsNullOrWhiteSpace(btypeid))
            {
                if (!GetNotStock(btypeid, billNid, DBName))
                {
                    return null;
                }
            }

            // There is no try block here, so a non-integer billNid throws to the caller.
            billNid = ToSqlInteger(billNid);
            // Paging skips the first pagesize*page ids ordered by sysnid, so page is zero-based.
            // For example, with pagesize 20 and page 2, the first 40 ids are skipped and the next
            // 20 are returned.
            String sql = String.Format(@"select top {0} * from t_promotion where  promodetailstype='无货促销单'  and sysnid not in(
select top {0}*({1}) sysnid from t_promotion where promodetailstype='无货促销单' and sysnid in(
select distinct ptypeid from trc WHERE  SQLCODE={2}
) ORDER BY sysnid) and sysnid in(
select distinct ptypeid from trc WHERE  SQLCODE={2}
) ORDER BY sysnid;select * from trc WHERE  SQLCODE={2}
",
pagesize, page, billNid
);
            String sql2 = String.Format(@"select count(*) from tempsqlcmd where sqlcode={0}",
                            billNid);
            // ExecuteScalar gives the number of rows of this order. Convert.ToInt32 turns a null
            // result into 0.
            count = Convert.ToInt32(SqlScalarHelper.ExecuteScalar(SqlHelper.GetConnectionString(DBName), sql2));
            // Tables[0] is the promotion page from the batch's first statement.
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(DBName), sql).Tables[0];
        }
        /// <summary>
        /// Deletes one product (sqlcode2 = typeid) from one order (sqlcode = billNumberID). The
        /// format slots are reversed on purpose. A null argument is treated as an empty string, and
        /// the result is true when at least one row was deleted.
        /// </summary>
        public override bool DelPromoStockByID( string typeid, string billNumberID, string DBName)
        {

            String sql = String.Format("delete tempsqlcmd where sqlcode='{1}' and sqlcode2='{0}'",
                (typeid ?? String.Empty).Replace("'", "''"), (billNumberID ?? String.Empty).Replace("'", "''"));
            return SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(DBName), sql) > 0;
        }

        private static string ToSqlInteger(string value)
        {
            // Allows a sign and surrounding spaces, then returns plain digits. For example, " 0042
            // " becomes "42" and "-7" stays "-7". Null, non-numeric text or a value beyond Int64
            // throws.
            return Int64.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 新建_可选促销商品总表临时表()
        /// </summary>
        /// <returns></returns>
        public Boolean CreatePromoPtype(string DBName)
        {
            StringBuilder jsqlcmd = new StringBuilder();

            String sql = "if exists (select 1 from sysobjects where id=object_id('tempsqlcmd2')  and type='u' ) select 1 else select 0 ";
            // A false result means the table already exists, not that creation failed.
            if (Convert.ToString(SqlScalarHelper.ExecuteScalar(SqlHelper.GetConnectionString(DBName), sql)) == "1")
            {
                return false;
            }
            jsqlcmd = new StringBuilder();
            jsqlcmd.Append(@"create table tempsqlcmd2(");
            // Each column line ends in \r\n because a "--" comment runs to the end of its line.
            // Without the break, the following column definitions would be commented out.
            jsqlcmd.Append("period nvarchar(500),--期间\r\n");
            jsqlcmd.Append("sqlcode int,--订单编码\r\n");
            jsqlcmd.Append("sqlcode2 nvarchar(50),--商品编码\r\n");
            jsqlcmd.Append("sqlcode3 nvarchar(50),--批次\r\n");
            jsqlcmd.Append("sqlcode4 decimal(18,6),--剩余数量\r\n");
            jsqlcmd.Append("sqlcode5 nvarchar(300),--描述\r\n");
            jsqlcmd.Append("sqlcode6 nvarchar(50) --使用完期间\r\n");
            jsqlcmd.Append(")\r\n");
            // The index on sqlcode2 is created in the same batch as the table.
            jsqlcmd.Append(@"CREATE NONCLUSTERED INDEX [sqlcode2] ON [dbo].[tempsqlcmd2] (");
            jsqlcmd.Append(@"[sqlcode2] ASC");
            jsqlcmd.Append(@") WITH (PAD_INDEX  = ON, FILLFACTOR = 95, SORT_IN_TEMPDB = OFF,  DROP_EXISTING = OFF, IGNORE_DUP_KEY = OFF, STATISTICS_NORECOMPUTE  = OFF)");

            // The affected-row count is not checked, so the method returns true once the batch has
            // run.
            int result = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(DBName), jsqlcmd.ToString());
            return true;
        }

        /// <summary>
        /// 生成期间性价格临时数据
        /// </summary>
        /// <param name="btypeid">'btype的id'</param>
        /// <param name="billNid">订单编码</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public bool GetPeriodPromotion(string btypeid, string billNid,string DBName)
        {
            try
            {
                String[] strbtype = btypeid.Split(',');
                String where = String.Empty;
                for (int i = 0; i < strbtype.Length; i++)
                {
                    String btype;
                    // Unlike GetNotStock, an entry with no '/' is used whole, so "5" becomes
                    // customer 5. A '/' at index 0 also keeps the whole entry, which then fails
                    // ToSqlInteger.
                    if (strbtype[i].LastIndexOf('/') <= 0)
                    {
                        btype = strbtype[i];
                    }
                    else
                    {
                        btype = strbtype[i].Substring(0, strbtype[i].LastIndexOf('/'));
                    }
                    // There is no seed, so only the first term has no " or ". For example,
                    // "true/a,12/b" gives " isSaleDptType='true'  or btypeid=12".
                    if (btype == "true")
                    {
                        where = where + (i == 0 ? " isSaleDptType='true' " : " or isSaleDptType='true' ");//门店
                    }
                    else if (i == 0)
                    {
                        where = where + String.Format(" btypeid={0}", ToSqlInteger(btype));//根据客户
                    }
                    else
                    {
                        where = where + String.Format(" or btypeid={0}", ToSqlInteger(btype));//根据客户
                    }
                }
                billNid = ToSqlInteger(billNid);
                // The filter is wrapped in parentheses so its "or" terms do not absorb the sysnid
                // condition.
                var sql = string.Format(@"select tempo,inumber,tempo3,sysnid from rec where ({0}) and sysnid={1};", where, billNid);//先读取订单中的商品
                var ds = SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(DBName), sql).Tables[0];
                if (ds == null || ds.Rows.Count < 1)
                {
                    return false;
                }
                var sqlX = string.Empty;
                for (Int32 i = 0; i < ds.Rows.Count; i++)
                {
                    // Every value is quoted. An empty tempo3 becomes '1' in sqlcode4, the
                    // remaining-quantity column, and sqlcode5 and sqlcode6 get empty strings.
                    sqlX += String.Format("insert into tempsqlcmd2(sqlcode,sqlcode2,sqlcode3,sqlcode4,sqlcode5,sqlcode6) values('{0}','{1}','{2}','{3}','{4}','{5}');",
                        billNid, ds.Rows[i]["tempo"].ToString().Replace("'", "''"), ds.Rows[i]["inumber"].ToString().Replace("'", "''"), string.IsNullOrEmpty(ds.Rows[i]["tempo3"].ToString()) ? "1" : ds.Rows[i]["tempo3"].ToString().Replace("'", "''"), "", "");
                }

                return SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(DBName), sqlX) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取期间性价格临时表
        /// </summary>
        /// <param name="btypeid">客户编码</param>
        /// <param name="billNid">订单号</param>
        /// <param name="pagesize">每页显示的数目</param>
        /// <param name="page">当前查询第几页</param>
        /// <param name="count">总计数量</param>
        /// <returns></returns>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // The flow matches GetPromoStock, but it uses GetPeriodPromotion and tempsqlcmd2.
            bool r = 设置初始表(DBName);
            if (!String.IsNullOrWhiteSpace(btypeid))
            {
                if (!GetPeriodPromotion(btypeid, billNid, DBName))
                {
                    return null;
                }
            }

            billNid = ToSqlInteger(billNid);
            // Uses the same zero-based paging over t_promotion, restricted to 期间性价格表 rows whose
            // sysnid appears in trc for this order.
            String sql = String.Format(@"select top {0} * from t_promotion where  promodetailstype='期间性价格表' and sysnid not in(
select top {0}*({1}) sysnid from t_promotion where promodetailstype='期间性价格表' and sysnid in(
select distinct ptypeid from trc WHERE  SQLCODE={2}
) ORDER BY sysnid) and sysnid in(
select distinct ptypeid from trc WHERE  SQLCODE={2}
) ORDER BY sysnid;select * from trc WHERE  SQLCODE={2}
",
pagesize, page, billNid
);
            String sql2 = String.Format(@"select count(*) from tempsqlcmd2 where sqlcode={0}",
                            billNid);
            // The total is the number of rows of this order in tempsqlcmd2.
            count = Convert.ToInt32(SqlScalarHelper.ExecuteScalar(SqlHelper.GetConnectionString(DBName), sql2));
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(DBName), sql).Tables[0];
        }
    }
}
