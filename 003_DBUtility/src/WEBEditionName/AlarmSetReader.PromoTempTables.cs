/*
 * Collects goods rows for one GoodsID, either from active promotion lists or from named source
 * tables, and stores them in a shared SQLite work table named
 * ITMP6E0F7E6A07344D5EECF775A3464C326A1. The btypeid string is a comma-separated list of
 * "name:kind" entries. Kind "bt" reads the promotion lists for that name; any other kind reads the
 * named table directly. All entries are joined with union all. GetPromoStock and GetPromoPtype
 * first ensure the work table exists, then fill it when btypeid is given, then return a row count
 * and one page of tn_Goods details. Both methods write to the same work table.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 生成特殊价/组合价临时表
    /// </summary>
    public partial class AlarmSetReader : BaseWEBEditionName
    {
       
        /// <summary>
        /// 计算促销价单据临时表数据
        /// </summary>
        /// <param name="btypeid">帐套类型</param>
        /// <param name="billNid">单据ID</param>
        /// <param name="DBName">调用的数据库</param>
        /// <returns>是否成功</returns>
        public bool GetNotStock(string btypeid, string billNid, string DBName)
        {
            // Any exception is caught below and turned into false, including a malformed entry, a
            // billNid that is not a number, or a SQL error.
            try
            {
                // Each entry must contain a colon. An entry such as "t_A" without one makes the
                // [1] index below throw, and the method returns false.
                string[] sType = btypeid.Split(',');
                // The whole union is wrapped in a subquery so that the final GoodsID filter and
                // the ordering apply to every part at once.
                string finSql = "select * from (";
                // The loop index is also emitted as AutoID_VBKB2B, so rows come back in the order
                // their entries appear in btypeid.
                for (int i = 0; i < sType.Length; i++)
                {
                    string bName = sType[i].Split(':')[0];
                    // A "bt" entry groups promotion goods by GoodsID, taking the largest
                    // ConvertRate (default 1) and PromotionPrice (default 0). It only includes
                    // lists that are begun, have BackType 0, target AppliedObject 1 or 2, and
                    // whose time window, with the end pushed one day later, contains the local
                    // time now. Goods with ItemType '1' are excluded.
                    if ("bt" == sType[i].Split(':')[1])
                    {
                        //促销价表
                        finSql = finSql + (i > 0 ? " union all" : "") + " select ifnull(Max(ConvertRate),1) as ConvertRate,ifnull(Max(b.PromotionPrice),0) as Price,b.GoodsID," + i.ToString() + " as AutoID_VBKB2B from t_Coupon_B2BCouponList a inner join t_Coupon_B2BCouponGoodsRange b on(a.AutoID= b.RelateID) where a.ISbegin = 1 and b.BackType = 0 and a.BType = '" + bName + "' And a.AppliedObject IN(1,2) and datetime('now','localtime')>=CouponStartTime and datetime('now','localtime')<=datetime(CouponEndTime,'+1 day') and b.GoodsID not in(select AutoID from tn_Goods where ItemType='1') group by b.GoodsID ";
                    }
                    else if (i == 0)
                    {
                        //单据表
                        finSql = finSql + " select VIP as ConvertRate,Price,GoodsID," + i.ToString() + " as AutoID_VBKB2B from " + bName + " ";
                    }
                    else
                    {
                        //单据表
                        finSql = finSql + " union all select VIP as ConvertRate,Price,GoodsID," + i.ToString() + " as AutoID_VBKB2B from " + bName + " ";
                    }
                }
                // Example: btypeid "t_A:x,VIP:bt" and billNid "42" build "select * from ( select
                // VIP ... 0 as AutoID_VBKB2B from t_A  union all select ... 1 as AutoID_VBKB2B ...
                // )t where t.GoodsID = 42 order by AutoID_VBKB2B".
                finSql = finSql + ")t where t.GoodsID = " + long.Parse(billNid).ToString() + " order by AutoID_VBKB2B";
                DataTable dt = SQLiteHelper.ExecuteDataTable(DbHelperSQLite.BuildSQLiteConnectionString(DBName), finSql);
                // When no source yields the goods, the method reports false and the calling page
                // method returns null.
                if (dt == null || dt.Rows.Count < 1)
                {
                    return false;
                }
                string sNames = string.Empty;
                // The rows become one batch of insert statements: ID takes GoodsID, t1 takes
                // ConvertRate and t2 takes Price, both written as quoted text.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sNames = sNames + string.Format(@"insert into ITMP6E0F7E6A07344D5EECF775A3464C326A1(ID,t1,t2) values({0},'{1}','{2}');", dt.Rows[i]["GoodsID"], dt.Rows[i]["ConvertRate"], dt.Rows[i]["Price"]);
                }
                // The batch counts as failed when it reports no affected rows.
                if (SQLiteHelper.ExecuteNonQuery(DbHelperSQLite.BuildSQLiteConnectionString(DBName), sNames) <= 0)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 缓存数据
        /// </summary>
        /// <param name="btypeid">帐套</param>
        /// <param name="billNid">单据ID</param>
        /// <param name="DBName">数据库</param>
        /// <returns>数据</returns>
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // This must run first, because the filling step and both queries below use the work
            // table.
            bool isCreateTab = CreatePromoPtype(DBName);
            // With an empty btypeid nothing is added, and the page is drawn from whatever rows the
            // work table already holds.
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetNotStock(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // The inner select orders work-table IDs by the text t1||t2||a.code and keeps pagesize
            // of them, skipping page rows. For example, pagesize 20 with page 40 skips 40 rows.
            // The outer query then adds the unit, three class levels and the color name, and
            // distinct removes repeated goods rows.
            string orderSql = string.Format(@"SELECT distinct a.*,b.UnitName,c.ClassName as ClassName1,d.ClassName as ClassName2,e.ClassName as ClassName3,f.ColorName FROM tn_Goods a LEFT OUTER JOIN tn_Unit b ON(b.AutoID = a.PackUnit) LEFT OUTER JOIN tn_Class c ON(c.AutoID = a.ClassID1) LEFT OUTER JOIN tn_Class d ON(d.AutoID = a.ClassID2) LEFT OUTER JOIN tn_Class e ON(e.AutoID = a.ClassID3) LEFT OUTER JOIN tn_Color f ON (f.AutoID = a.ColorID) where a.autoid in(select ID from ITMP6E0F7E6A07344D5EECF775A3464C326A1 order by t1||t2||a.code limit {0} offset {1})", pagesize, page, billNid);
            string sSql = string.Format(@"select count(*) from ITMP6E0F7E6A07344D5EECF775A3464C326A1", billNid);
            // The count covers every row in the work table, not only rows added by this call.
            count = Convert.ToInt32(SQLiteHelper.GetSingle(DbHelperSQLite.BuildSQLiteConnectionString(DBName), sSql));
            return SQLiteHelper.ExecuteDataTable(DbHelperSQLite.BuildSQLiteConnectionString(DBName), orderSql);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="typeid">帐套</param>
        /// <param name="billNumberID">单据ID</param>
        /// <param name="DBName">数据库</param>
        /// <returns>删除状态</returns>
        public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
        {
            // Only typeid is placed into the statement. Every work-table row whose ID equals it is
            // deleted, and the result is true when at least one row went.
            string sql = string.Format(@"Delete from ITMP6E0F7E6A07344D5EECF775A3464C326A1 where ID = {0} ", typeid, billNumberID);
            return SQLiteHelper.ExecuteNonQuery(DbHelperSQLite.BuildSQLiteConnectionString(DBName), sql) > 0;
        }

        /// <summary>
        /// 创建临时表
        /// </summary>
        /// <returns>是否成功</returns>
        public bool CreatePromoPtype(string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // The table counts as present when ibcObjects lists its name, and creation is then
            // skipped.
            string sSql = string.Format(@"select 1 from ibcObjects where objectName = 'ITMP6E0F7E6A07344D5EECF775A3464C326A1'");
            if (Convert.ToString(SQLiteHelper.GetSingle(DbHelperSQLite.BuildSQLiteConnectionString(DBName), sSql)) == "1")
            {
                return true;
            }
            sql = new StringBuilder();
            // Columns: AutoID is the row key and ID holds the GoodsID. t1 is declared datetime but
            // receives ConvertRate text, t2 receives Price, and t3 to t7 are not filled anywhere
            // in this class.
            sql.AppendFormat(@"create table ITMP6E0F7E6A07344D5EECF775A3464C326A1");
            sql.AppendFormat(@"(");
            sql.AppendFormat(@"AutoID integer NOT NULL PRIMARY KEY AUTOINCREMENT COLLATE NOCASE, ");
            sql.AppendFormat(@"ID integer,");
            sql.AppendFormat(@"t1 datetime, ");
            sql.AppendFormat(@"t2 char(20), ");
            sql.AppendFormat(@"t3 char(20), ");
            sql.AppendFormat(@"t4 char(20), ");
            sql.AppendFormat(@"t5 char(20), ");
            sql.AppendFormat(@"t6 char(20), ");
            sql.AppendFormat(@"t7 char(20)");
            sql.AppendFormat(@")");
            return SQLiteHelper.ExecuteNonQuery(DbHelperSQLite.BuildSQLiteConnectionString(DBName), sql.ToString()) > 0;
        }

        /// <summary>
        /// 计算组合价单据临时表数据
        /// </summary>
        /// <param name="btypeid">帐套类型</param>
        /// <param name="billNid">单据ID</param>
        /// <param name="DBName">调用的数据库</param>
        /// <returns>是否成功</returns>
        public bool GetPeriodPromotion(string btypeid, string billNid,string DBName)
        {
            // This follows the same steps as GetNotStock but reads period (combination)
            // promotions.
            try
            {
                string[] sType = btypeid.Split(',');
                string finSql = "select * from (";
                for (int i = 0; i < sType.Length; i++)
                {
                    string bName = sType[i].Split(':')[0];
                    // The kind part decides the branch: "bt" selects the period promotion query,
                    // and any other value is treated as a source table name.
                    string type = sType[i].Split(':')[1];
                    // For "bt" entries, only open period lists with CouponType 0 are used. Rows
                    // are grouped by MainID, which is exposed as GoodsID, with the largest
                    // GroupPrice as Price and the largest GroupAmount as TotalQuantity.
                    if ("bt" == type)
                    {
                        //促销价表
                        finSql = finSql + (i > 0 ? " union all" : "") + " select ifnull(Max(ConvertRate),1) as ConvertRate,ifnull(Max(b.GroupPrice),0) as Price,Max(b.GroupAmount) as TotalQuantity,b.MainID as GoodsID,"+i.ToString()+" as AutoID_VBKB2B from t_Coupon_B2BPeriodCouponList a inner join t_Coupon_B2BPeriodDetailed b on(a.AutoID=b.RelateID)  where IsPeriodOpen =1 and  a.BType = '"+bName+"' and a.CouponType=0 And a.AppliedObject IN(1,2) and datetime('now','localtime')>=CouponStartTime and datetime('now','localtime')<=datetime(CouponEndTime,'+1 day') and b.MainID not in(select AutoID from tn_Goods where ItemType='1') group by b.MainID";     
                    }
                    else if (i == 0)
                    {
                        //单据表
                        finSql = finSql + " select VIP as ConvertRate,Price,TotalQuantity,GoodsID," + i.ToString() + " as AutoID_VBKB2B from " + bName + " ";
                    }
                    else
                    {
                        //单据表
                        finSql = finSql + " union all select VIP as ConvertRate,Price,TotalQuantity,GoodsID," + i.ToString() + " as AutoID_VBKB2B from " + bName + " ";
                    }

                }
                finSql = finSql + ")t where t.GoodsID = "+long.Parse(billNid).ToString()+" order by AutoID_VBKB2B";
                DataTable dt = SQLiteHelper.ExecuteDataTable(DbHelperSQLite.BuildSQLiteConnectionString(DBName), finSql);
                if (dt==null || dt.Rows.Count<1)
                {
                    return false;
                }
                string sNames = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows are stored with the same layout as in GetNotStock: ID, t1 as
                    // ConvertRate and t2 as Price.
                    sNames = sNames + string.Format(@"insert into ITMP6E0F7E6A07344D5EECF775A3464C326A1(ID,t1,t2) values({0},'{1}','{2}');", dt.Rows[i]["GoodsID"], dt.Rows[i]["ConvertRate"], dt.Rows[i]["Price"], dt.Rows[i]["TotalQuantity"]);
                }
                if (SQLiteHelper.ExecuteNonQuery(DbHelperSQLite.BuildSQLiteConnectionString(DBName),sNames)<=0)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 缓存数据
        /// </summary>
        /// <param name="btypeid">帐套</param>
        /// <param name="billNid">单据ID</param>
        /// <param name="DBName">数据库</param>
        /// <returns>数据</returns>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count,string DBName)
        {
            // This follows the same flow as GetPromoStock, but the filling step uses
            // GetPeriodPromotion, so both kinds of rows end up in the one shared work table.
            bool isCreateTab = CreatePromoPtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetPeriodPromotion(btypeid, billNid,DBName))
                {
                    return null;
                }
            }
            // The paging and joins are the same as in GetPromoStock: pagesize limits the IDs, page
            // is the number of rows skipped, and the ordering is by t1||t2||a.code.
            string orderSql = string.Format(@"SELECT distinct a.*,b.UnitName,c.ClassName as ClassName1,d.ClassName as ClassName2,e.ClassName as ClassName3,f.ColorName FROM tn_Goods a LEFT OUTER JOIN tn_Unit b ON(b.AutoID = a.PackUnit) LEFT OUTER JOIN tn_Class c ON(c.AutoID = a.ClassID1) LEFT OUTER JOIN tn_Class d ON(d.AutoID = a.ClassID2) LEFT OUTER JOIN tn_Class e ON(e.AutoID = a.ClassID3) LEFT OUTER JOIN tn_Color f ON (f.AutoID = a.ColorID) where a.autoid in(select ID from ITMP6E0F7E6A07344D5EECF775A3464C326A1 order by t1||t2||a.code limit {0} offset {1})", pagesize, page, billNid);
            string sSql = string.Format(@"select count(*) from ITMP6E0F7E6A07344D5EECF775A3464C326A1", billNid);
            count = Convert.ToInt32(SQLiteHelper.GetSingle(DbHelperSQLite.BuildSQLiteConnectionString(DBName), sSql));
            return SQLiteHelper.ExecuteDataTable(DbHelperSQLite.BuildSQLiteConnectionString(DBName), orderSql);
        }
    }
}
