/*
 * Builds SQL text for the Commodities, Labels, SelectCheck and TagsRelationship tables and runs it
 * through OleDbHelper on the connection that DBHelpers.DBConn returns for the given database name.
 * Text values are embedded as quoted literals after EscapeSql doubles their single quotes. Numeric
 * values pass through SqlNumber, which throws before any query runs if the input is not an
 * integer. The paged readers fill the ref count with a count(*) query first and then fetch one
 * page with limit/offset. The methods share no state beyond the two static helpers.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 大屏幕搜索栏数据库操作
    /// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {
        #region 展示分辨率
        /// <summary>
        /// 修改分辨率地址
        /// </summary>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            // Every row whose ptypeid appears under the given btypeid gets Latitude in
            // SetTopPlayTime, Longitude in url, and the current local time as text in recordtime.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update "
                + "Commodities set SetTopPlayTime='" + EscapeSql(Latitude)
                + "',url='" + EscapeSql(Longitude) + "',recordtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                + "' where ptypeid in (select ptypeid from Commodities where btypeid='" + EscapeSql(btypeid) + "')");
            return OleDbHelper.ExecuteNonQuery(DBHelpers.DBConn(DBName), strSql.ToString());
        }
        /// <summary>
        /// 检测分辨率是否已经展示
        /// </summary>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // A result above zero means at least one row with this btypeid has flag set to 1.
            strSql.Append("select count(*) from [Commodities] where btypeid=" + SqlNumber(btypeid) + " and flag =1");
            return Convert.ToInt32(OleDbHelper.ExecuteOleDbDataAdapter(DBHelpers.DBConn(DBName), strSql.ToString()).Rows[0][0]);
        }
        #endregion

        #region 添加股票标准点击率

        /// <summary>
        /// 添加股票标准点击率
        /// </summary>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // The delete and the insert go in one batch, so existing rows for the ptypeid are
            // removed before the new row is added, with value1 as commtypename and value2 as
            // recordtime.
            string sql = "delete from Commodities where ptypeid ='" + EscapeSql(typeid) + "';";

            sql = sql + "insert into Commodities(ptypeid,commtypename,recordtime) values('" + EscapeSql(typeid) + "','" + EscapeSql(value1) + "','" + EscapeSql(value2) + "')";
            return OleDbHelper.ExecuteNonQuery(DBHelpers.DBConn(DBName), sql);
        }

        #endregion
       
        /// <summary>
        /// 获取标签名称(分辨率)
        /// </summary>
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            // parid filters arcposition, and typeid is a prefix match on Tags, e.g. typeid "12"
            // matches "12", "120" and "12a".
            string strWhere = " and arcposition=" + SqlNumber(parid) + " and arctypesort=8 and Tags like '" + EscapeSql(typeid) + "%' ";

            string condition = contion;

            if (!string.IsNullOrEmpty(condition))
            {
                // When the condition text contains "search", arcposition is compared with typeid
                // instead of parid.
                if (condition.Contains("search"))
                {
                    strWhere = " and arcposition=" + SqlNumber(typeid) + " and arctypesort=8 and Tags like '" + EscapeSql(typeid) + "%' ";
                }
            }

            // The total is read before the page, so the caller gets the full match count through
            // the ref count.
            count = Convert.ToInt32(OleDbHelper.ExecuteOleDbDataAdapter(DBHelpers.DBConn(DBName), DynamicSql.SqlFormat("select count(*) from Commodities where 1=1 {0} order by ptypeid desc", strWhere)).Rows[0][0]);

            StringBuilder strSql = new StringBuilder();

            // The offset is (page-1)*pagesize, e.g. page 3 with pagesize 20 skips 40 rows and
            // returns rows 41-60 in descending ptypeid order.
            strSql.Append(DynamicSql.SqlFormat("select * from Commodities where 1=1  {0} order by ptypeid desc limit {1} offset ({2}-1)*{1}", strWhere, pagesize, page));
            return OleDbHelper.ExecuteOleDbDataAdapter(DBHelpers.DBConn(DBName), strSql.ToString());
        }

        /// <summary>
        /// 获取WLT格式的Commodities与树类型结构
        /// </summary>
        public override DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            // CHARINDEX returns the 1-based position or 0, so only rows whose rotate contains WLT
            // are kept.
            string sqlWLT = "select * from Commodities where CHARINDEX('WLT', rotate)>0 order by typerotate";
            return OleDbHelper.ExecuteOleDbDataAdapter(DBHelpers.DBConn(DBName), sqlWLT);
        }

        #region 标签管理
        /// <summary>
        /// 获取模板的标签名称(标签分类)
        /// </summary>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string tagsname = "";
            strSql.Append(
                "select Tags from Commodities where ptypeid =" + SqlNumber(ptypeid) + " ");
            DataTable dt = OleDbHelper.ExecuteOleDbDataAdapter(DBHelpers.DBConn(DBName), strSql.ToString());

            // Tags of all matching rows are joined with ';', e.g. "a" and "b" give "a;b"; with no
            // rows the result is an empty string.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tagsname += dt.Rows[i]["Tags"].ToString() + ";";
                }
            }
            // TrimEnd drops every trailing ';', including one that ends the last tag value itself.
            return tagsname.TrimEnd(';');
        }

        public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is inserted unchanged after [SelectCheck], so it must be empty or begin
            // with a where clause; it selects which Label values are listed.
            string sql = DynamicSql.SqlFormat(@"select count(*) from Labels where 1=1 and Label in (select Label from [SelectCheck] {0}) ", strWhere);
            count = Convert.ToInt32(OleDbHelper.ExecuteOleDbScalar(DBHelpers.DBConn(DBName), sql));
            StringBuilder strSql = new StringBuilder();
            strSql.Append(
                DynamicSql.SqlFormat(@" select * from Labels where 1=1 and Label in (select Label from [SelectCheck] {0}) limit {1} offset ({2}-1)*{1} ", strWhere, pagesize, page));
            return OleDbHelper.ExecuteOleDbDataAdapter(DBHelpers.DBConn(DBName), strSql.ToString());
        }

        /// <summary>
        /// 检测标签分类是否已经存在
        /// </summary>
        public override int TagsIsExitsts(string classname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Zero means no SelectCheck row uses this class name.
            strSql.Append("select count(*) from [SelectCheck] where rcommclassname='" + EscapeSql(classname) + "' ");
            return Convert.ToInt32(OleDbHelper.ExecuteOleDbDataAdapter(DBHelpers.DBConn(DBName), strSql.ToString()).Rows[0][0]);

        }

        /// <summary>
        /// 标签名称更改或添加
        /// </summary>
        /// <param name="operation">操作方式：更改；添加</param>
        /// <param name="nub">标签编号</param>
        /// <param name="classname">标签类型名称</param>
        /// <param name="comment">标签事件名称</param>
        public override int UpdateTags(string operation, string nub, string classname, string comment, string DBName)
        {
            // Only the exact text "添加" inserts; any other operation, null included, runs the
            // update. The insert stores nub as Label, while the update matches nub against id.
            if (operation == "添加")
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into [Labels](Label,rcommclassname,comment) values(" + SqlNumber(nub) + ",'" + EscapeSql(classname) + "','" + EscapeSql(comment) + "')");
                return OleDbHelper.ExecuteNonQuery(DBHelpers.DBConn(DBName), strSql.ToString());

            }
            else
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update [Labels] set rcommclassname='" + EscapeSql(classname) + "',comment='" + EscapeSql(comment) + "' where id=" + SqlNumber(nub) + " ");
                return OleDbHelper.ExecuteNonQuery(DBHelpers.DBConn(DBName), strSql.ToString());

            }

        }

        /// <summary>
        /// 删除标签名称
        /// </summary>
        public override int DeleteTags(string nub, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // Both deletes go in one batch: the Labels row by id, and the SelectCheck rows that
            // reference the same number as Label.
            strSql.Append(
                "delete from [Labels] where id=" + SqlNumber(nub) + ";delete from [SelectCheck] where Label=" + SqlNumber(nub) + " ");

            return OleDbHelper.ExecuteNonQuery(DBHelpers.DBConn(DBName), strSql.ToString());
        }

        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes every TagsRelationship row linked to the ptypeid.
            strSql.Append(
                "delete from [TagsRelationship] where ptypeid =" + SqlNumber(ptypeid) + " ");
            return OleDbHelper.ExecuteNonQuery(DBHelpers.DBConn(DBName), strSql.ToString());
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each quote keeps a value such as it's inside its literal as it''s; null
            // stays null and concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 校验数值型SQL参数
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            // NumberStyles.Integer allows surrounding whitespace and a leading sign, so " -7 "
            // passes and is returned as "-7"; decimals, null, empty text or values beyond the long
            // range throw ArgumentException.
            if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("Value must be an integer.", "value");
            }
            return value.Trim();
        }
    }
}
