/*
 * Builds T-SQL text by concatenation for a web edition's tags, type/class relationships, commodity
 * pictures and settings, and runs it through DbHelperSQL on the connection string resolved from
 * DBName. Literal values pass through SqlValue and generated table or column names pass through
 * SqlName before being spliced in. Most methods run one batch or one query and return its result.
 * DeleteCommoditiesPhotoes alone takes several steps: it deletes, counts related rows, and may run
 * a second update picked by that count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using DBUtility;
using System.Text;
using System.Data.SQLite;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    ///  主库附加功能
    /// </summary>
    public partial class AlarmSetReader : BaseWEBEditionName//主库附加功能
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns></returns>
        private static string SqlValue(string value)
        {
            // Null stays null; otherwise each single quote is doubled, so O'Brien becomes O''Brien
            // and stays inside a quoted literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将名称作为SQL标识符引用
        /// </summary>
        /// <param name="name">表名或列名</param>
        /// <returns></returns>
        private static string SqlName(string name)
        {
            // Wraps the name in brackets and doubles any closing bracket, so a]b becomes [a]]b]; a
            // null name throws on Replace.
            return "[" + name.Replace("]", "]]") + "]";
        }

        #region 标签
        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="nub">标签值</param>
        /// <param name="DBName">标签所在数据库地址</param>
        /// <returns></returns>
        public override int DeleteTags(string nub, string DBName)
        {
            StringBuilder strTemp = new StringBuilder();
            // One batch with two statements: empty the Tags_<nub> table, then set the same-named
            // column of states to NULL on every row; nub 5 gives [Tags_5] in both.
            StringBuilder strSql = strSql = strTemp.Append(string.Concat(new string[] { 
                "truncate table ", SqlName("Tags_" + nub), " ;\r\nupdate states set ", SqlName("Tags_" + nub), "=NULL;" }));
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSql.ToString());
        }
        #endregion
        #region 关系
        /// <summary>
        /// 删除关系
        /// </summary>
        /// <param name="ptypeid">感知品类ID</param>
        /// <param name="DBName">关系所在数据库的名称</param>
        /// <returns></returns>
        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            StringBuilder strTemp = new StringBuilder();
            // Removes rows from types_ralationship whose type_id_from is the id of any typegklnk
            // row whose parent is ptypeid.
            StringBuilder strSql = strTemp.Append("DELETE FROM types_ralationship WHERE type_id_from in(SELECT id" + " FROM typegklnk where parent_id ='" + SqlValue(ptypeid) + "')");
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSql.ToString());
        }
        /// <summary>
        /// 决策关系是否存在
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="classid"></param>
        /// <param name="DBName">关系所在数据库的名称</param>
        /// <returns></returns>
        public override int ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            StringBuilder strTemp = new StringBuilder();
            // Counts type_class_relationship rows linking any typegklnk child of ptypeid to any
            // ctylnk child of classid; 0 means no link.
            StringBuilder strSql = strSql = strTemp.Append(string.Concat(new string[] { 
                "select  count(id) from type_class_relationship where type_id_from in(SELECT id FROM typegklnk where parent_id ='", 
                SqlValue(ptypeid), "') and class_id_to in (select id from ctylnk where parent_id='", SqlValue(classid), "')" }));
            // An aggregate count yields exactly one row, so row 0 exists even when nothing
            // matches.
            return Convert.ToInt32(DbHelperSQL.QueryTable(DbHelperSQL.GetConnectionString(DBName), strSql.ToString()).Rows[0][0]);
        }
        /// <summary>
        /// 创建关系
        /// </summary>
        /// <param name="nub">品类关系栏位编号</param>
        /// <param name="ptypeid">品类id</param>
        /// <param name="classid">决策id</param>
        /// <param name="DBName">标签所在数据库名称</param>
        /// <returns></returns>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            StringBuilder strTemp = new StringBuilder();
            // state_id is always written as '1'; nothing here checks for an existing link, which
            // ExistsRelationship answers.
            StringBuilder strSql = strSql = strTemp.Append(string.Concat(new string[] { 
                "insert  into type_class_relationship ( nub,type_id_from,class_id_to,state_id ) values ( '", 
                SqlValue(nub), "','", SqlValue(ptypeid), "','", SqlValue(classid), "','1');" }));
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSql.ToString());
        }
        #endregion

        #region 商品分析
        /// <summary>
        /// 删除t.p一图
        /// </summary>
        /// <param name="ptypeid">编号</param>
        /// <param name="DBName">所在库地址</param>
        /// <returns></returns>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            StringBuilder strTemp = new StringBuilder();
            // Deletes rows of TP_<ptypeid> whose names column equals count; num keeps this result
            // for the paths that skip the follow-up update.
            StringBuilder strSql = strSql = strTemp.Append(string.Concat(new string[] { 
                "delete from ", SqlName("TP_" + ptypeid), " where names=('", SqlValue(count), "')" }));
            int num = DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSql.ToString());
            StringBuilder Temp = new StringBuilder();
            // Counts ctylnk rows reached from ptypeid's typegklnk children through
            // type_class_relationship; this count selects the update below.
            StringBuilder equleStr = Temp.Append("SELECT count(ctylnk.parent_id) FROM ctylnk  INNER JOIN type_class_relationship ON ctylnk.id = type_class_relationship.class_id_to " + " INNER JOIN typegklnk ON type_class_relationship.type_id_from = typegklnk.id WHERE typegklnk.parent_id in ('" + SqlValue(ptypeid) + "')");
            StringBuilder strTemp1 = new StringBuilder();
            switch (Convert.ToInt32(DbHelperSQL.QueryTable(DbHelperSQL.GetConnectionString(DBName), equleStr.ToString()).Rows[0][0]))
            {
                // With four related rows, removing picture 3 renames the 4th slot to the 3rd
                // (ptypeid 7: 7.4.p becomes 7.3.p) and removing 4 clears 7.4.p; any other count
                // value returns num.
                case 4:
                    if (count == "3")
                    {
                        StringBuilder strSql1 = strTemp1.Append(string.Concat(new string[] { 
                            "UPDATE ctylnk SET equal='", SqlValue(ptypeid), ".3.p' WHERE equal='", SqlValue(ptypeid), 
                            ".4.p'  and parent_id in(SELECT  ctylnk.parent_id  FROM ctylnk INNER JOIN type_class_relationship ON ctylnk.id = type_class_relationship.class_id_to INNER JOIN typegklnk ON type_class_relationship.type_id_from = typegklnk.id)" }));
                    }
                    else if (count == "4")
                    {
                        StringBuilder strSql1 = strTemp1.Append("UPDATE ctylnk SET equal=NULL WHERE equal='" + SqlValue(ptypeid) + ".4.p'  and parent_id in(SELECT  ctylnk.parent_id " + " FROM ctylnk INNER JOIN type_class_relationship ON ctylnk.id = type_class_relationship.class_id_to" + " INNER JOIN typegklnk ON type_class_relationship.type_id_from = typegklnk.id)");
                    }
                    else
                    {
                        return num;
                    }
                    break;
                case 3:
                    // With three related rows, equal is set to <ptypeid>.3.p on each ctylnk row
                    // whose parent_id is in the subquery, whatever it held before.
                    StringBuilder strSql2 = strTemp1.Append("UPDATE ctylnk SET equal='" + SqlValue(ptypeid) + ".3.p' WHERE parent_id in(SELECT  ctylnk.parent_id  FROM ctylnk INNER JOIN type_class_relationship ON ctylnk.id = type_class_relationship.class_id_to INNER JOIN typegklnk ON type_class_relationship.type_id_from = typegklnk.id)");
                    break;
                // Any other relationship count needs no renumbering, so the delete's result is
                // returned.
                default:
                    return num;
            }
            // Only reached after a case appended an update; the update's result is returned and
            // num is dropped.
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strTemp1.ToString());
        }
        #endregion

        #region 库存标准
        /// <summary>
        /// 判断库存标准是否已经保存
        /// </summary>
        /// <param name="DBName">库存标准所在数据库的名称</param>
        /// <returns></returns>
        public override string IsStockStandards(string DBName)
        {
            string TableName = "usingsetting";
            // The text usingsetting is passed to QueryTable as the command.
            DataTable dt = DbHelperSQL.QueryTable(DbHelperSQL.GetConnectionString(DBName), TableName);
            if (Convert.ToInt32(dt.Rows.Count) > 0)
            {
                // Returns the value column of the first row; when the result is empty the method
                // returns an empty string.
                return dt.Rows[0]["value"].ToString();
            }
            else
                return "";
        }
        #endregion
        #region 设置厂商
        /// <summary>
        /// 设置厂商
        /// </summary>
        /// <param name="btypeid">品类大类名称</param>
        /// <param name="fullname">厂商</param>
        /// <param name="DBName">所在库的名称</param>
        /// <returns></returns>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder strTemp = new StringBuilder();
            // Insert and update run as one batch: a new settingname row is always inserted, then
            // every row with that settingname gets the value, so two calls leave two rows both
            // holding the latest value.
            StringBuilder strSql = strSql = strTemp.Append(string.Concat(new string[] { "insert into usingsetting(settingname,value) values('", SqlValue(btypeid), "','", SqlValue(fullname), "');update usingsetting set value='", SqlValue(fullname), "' where settingname='", SqlValue(btypeid), "'" }));
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(DBName), strSql.ToString());
        }
        #endregion
    }
}
