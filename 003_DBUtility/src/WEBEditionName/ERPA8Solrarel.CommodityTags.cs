/*
 * Reads and writes product coordinates, stock limits, a paged commodity list and a tag catalogue,
 * with each method building SQL text and running it through the helper that DbSqlHelperFactory
 * returns for the given database name. No state is held between calls, so the methods can run in
 * any order. Tags are keyed by Nub, and Product_Tags links a ProductID to tag Nubs, which
 * GetTagsName joins and DeleteRelationship clears.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel: BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal it is placed
        /// in, e.g. O'Neil becomes O''Neil. Null is returned as null, and string concatenation or
        /// Format then turns it into an empty literal ''.
        /// </summary>
        private static string SafeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 更新经纬度信息
        /// </summary>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            var strSql1 = new StringBuilder();
            // UpdateTime is taken from the local clock in a fixed sortable text form; the return
            // value is the number of GeoCoordinate rows matched for TypeID, so 0 means none exists
            // yet.
            strSql1.Append(string.Format("UPDATE GeoCoordinate SET Longitude ='{0}',Latitude='{1}',UpdateTime='{2}' WHERE TypeID='{3}'", SafeSqlValue(Longitude), SafeSqlValue(Latitude), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SafeSqlValue(btypeid)));
            return DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteNonQuery(CommandType.Text, strSql1.ToString());
        }

        /// <summary>
        /// 查询是否有经纬度数据记录
        /// </summary>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            var strSql1 = new StringBuilder();
            strSql1.Append("SELECT COUNT(1) FROM GeoCoordinate WHERE TypeID='" + SafeSqlValue(btypeid) + "'");
            // COUNT(1) always yields exactly one row, so Rows[0][0] is present even when nothing
            // matches, and the result is 0.
            return Convert.ToInt32(DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteDataTable(CommandType.Text, strSql1.ToString()).Rows[0][0]);
        }

        /// <summary>
        /// 更新库存上下限
        /// </summary>
        public override int SaveStockStandard(string value1, string value2,string typeid, string DBName)
        {
            // Both limits are written as quoted text, so their numeric form is left to the
            // database's conversion rules.
            string strsql = "Update Goods Set UpStock='" + SafeSqlValue(value1) + "',DownStock='" + SafeSqlValue(value2) + "' where TypeID='" + SafeSqlValue(typeid) + "'";
            return DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteNonQuery(CommandType.Text, strsql);
        }



        /// <summary>
        /// 加载商品类型列表
        /// </summary>
        public override DataTable GetCommoditiesInfo(int page,int pagesize,ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            // Default filter matches goods whose type is parid or whose parent is typeid.
            string strWhere = "GoodsTypeID='" + SafeSqlValue(parid) + "' or gf.ParentID='" + SafeSqlValue(typeid) + "'";

            if (!string.IsNullOrEmpty(contion))
            {
                if (contion.Contains("understock"))
                {
                    // An "understock" condition replaces the default filter with a Nub prefix
                    // match, e.g. typeid 01 matches 01, 0101 and 0102.
                    strWhere = "tc.Nub LIKE '" + SafeSqlValue(typeid) + "%' or gf.TypeID='" + SafeSqlValue(typeid) + "'";
                }
            }
            // The total is counted with the same filter, condition and search text as the page
            // query, so count reflects all matches, not just the returned page.
            count = DbSqlHelperFactory.GetDbSqlHelper(DBName).GetFieldToInt(this.CountcmdText(strWhere, contion, search));

            var strSql = new StringBuilder();
            // page is a row offset, not a page number: page 20 with pagesize 10 passes "21" and
            // "30" as the bounds.
            strSql.Append(this.GetSqlCommoditiesInfoListText(strWhere, contion, search, (page + 1).ToString(), (page + pagesize).ToString()));

            return DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteDataTable(CommandType.Text, strSql.ToString());
        }

        public override DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            var strSql = new StringBuilder();
            // Casting Nub to text makes SortNUB order lexically, which keeps child codes directly
            // after their parent prefix; state is an empty placeholder column.
            strSql.Append("SELECT DISTINCT t.TypeID,t.ParentID,t.Nub,t.Name AS Name,CAST(t.Nub AS Varchar(500)) AS SortNUB,t.Grade, '' AS state FROM GoodsTab AS t  ORDER BY SortNUB");
            return DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteDataTable(CommandType.Text, strSql.ToString());
        }

        public override string GetTagsName(string ptypeid, string DBName)
        {

            string str = "";
            var strSql = new StringBuilder();
            strSql.Append("SELECT t.Classname FROM Product_Tags as tc INNER JOIN [Tags] AS t on tc.Nub=t.Nub  WHERE tc.ProductID='" + SafeSqlValue(ptypeid) + "'");
            var dt = DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteDataTable(CommandType.Text, strSql.ToString());
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Names are joined with commas and the trailing comma is trimmed, so tags A
                    // and B give "A,B" and no rows give "".
                    str = str + dt.Rows[i]["Classname"].ToString() + ",";
                }
            }
            return str.TrimEnd(',');
        }

        public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is inserted verbatim, so the caller supplies a complete predicate such as
            // 1=1.
            string Cmd = string.Format("select  t.ID,t.Nub,t.Sort,t.Classname,t.Comment,t.LastOTime FROM [Tags] as t WHERE {0} ", strWhere);
            count = Convert.ToInt32(DbSqlHelperFactory.GetDbSqlHelper(DBName).GetFieldCount(Cmd));

            var strSql = new StringBuilder();
            // Rows are numbered by Nub, and r_id > page and <= page + pagesize selects rows page+1
            // through page+pagesize, e.g. 21 to 30 for 20 and 10.
            strSql.Append(string.Format("select  r_id,ID,Nub,Sort,Classname,Comment,LastOTime  from( select ROW_NUMBER() OVER(order by Nub asc) as r_id ,  t.ID,t.Nub,t.Sort,t.Classname,t.Comment,t.LastOTime FROM [Tags] as t WHERE {0}    ) as s where r_id>{1} and r_id<= {2}  order by Nub asc ", strWhere, page + 1, page + pagesize));
            return DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteDataTable(CommandType.Text, strSql.ToString());
        }

        public override int TagsIsExitsts(string classname, string DBName)
        {
            var strSql = new StringBuilder();
            strSql.Append("select COUNT(1) FROM [Tags]  WHERE  Classname='" + SafeSqlValue(classname) + "'" + "");
            int i = Convert.ToInt32(DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteDataTable(CommandType.Text, strSql.ToString()).Rows[0][0]);
            return i;
        }

        public override int UpdateTags(string operation, string nub, string classname, string comment, string DBName)
        {
            // Only the exact, case-sensitive word "create" inserts; any other operation updates
            // the tag with the given Nub.
            if (operation.Equals("create"))
            {
                var strSql = new StringBuilder();
                strSql.Append("insert into [Tags](Nub,Classname,Comment) values('" + SafeSqlValue(nub) + "','" + SafeSqlValue(classname) + "','" + SafeSqlValue(comment) + "') ");
                return DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteNonQuery(CommandType.Text, strSql.ToString());
            }
            else
            {
                var strSql = new StringBuilder();
                strSql.Append("update [Tags] set Classname='" + SafeSqlValue(classname) + "',Comment='" + SafeSqlValue(comment) + "'  where Nub='" + SafeSqlValue(nub) + "'");
                return DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteNonQuery(CommandType.Text, strSql.ToString());
            }
        }

        public override int DeleteTags(string nub, string DBName)
        {
            var strSql = new StringBuilder();
            // The LIKE prefix also removes every descendant tag whose Nub starts with nub, e.g. 01
            // removes 01 and 0101.
            strSql.Append("delete FROM [Tags] where Nub='" + SafeSqlValue(nub) + "' or Nub like '" + SafeSqlValue(nub) + "" + "%" + "'");
            return DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }

        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            
            var strSql = new StringBuilder();
            // Removes all tag links for the product but leaves the tags themselves in place.
            strSql.Append("delete FROM Product_Tags where ProductID='" + SafeSqlValue(ptypeid) + "'");
            return DbSqlHelperFactory.GetDbSqlHelper(DBName).ExecuteNonQuery(CommandType.Text, strSql.ToString());
        }
    }
}
