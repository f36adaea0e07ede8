/*
 * Builds T-SQL text for material coordinates, stock baseline values, an inventory report, a
 * stock-warning tree and tag classes, and runs each statement through a new DbHelperSQL bound to
 * the DBName argument. Most SQL fragments are read from DataAccessHelpers.ResourceStrings by
 * numeric id, so the full statement text exists only at run time. Values placed inside quoted
 * literals pass through EscapeSqlQuotes first. The methods share no state. The paged methods run a
 * count query before the page query, and each query uses its own helper instance.
 */
using System;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// 4.2.51	保存物资坐标
        /// </summary>
        /// <param name="btypeid">物资单位编码</param>
        /// <param name="Longitude">经度</param>
        /// <param name="Latitude">纬度</param>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Values after @btypeid are placed by position and joined by the same resource
            // fragment, so their order is fixed: id, longitude, latitude, then the current time.
            strSql.Append("exec Foresight.dbo.Bs_SP_GetAddressResoltion ");
            strSql.Append("@btypeid=" + "'" + EscapeSqlQuotes(btypeid));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(13738) + EscapeSqlQuotes(Longitude));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(13738) + EscapeSqlQuotes(Latitude));
            // The time is formatted with a pattern read from the resource table, and the final "'"
            // closes that last literal; the method returns ExecuteSql's result.
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(13738) + DateTime.Now.ToString(DataAccessHelpers.ResourceStrings.GetString(21734)) + "'");
            return new DbHelperSQL(DBName).ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 4.2.52	更新物资坐标
        /// </summary>
        /// <param name="btypeid">物资单位编码</param>
        /// <param name="Longitude">经度</param>
        /// <param name="Latitude">纬度</param>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec Foresight.dbo.Bs_SP_UpdateResoltionAddress ");
            // Unlike GetAddressResolution, these parameters are named, and the coordinates are
            // sent as N'' Unicode literals.
            strSql.Append("@Latitude=" + "N'" + EscapeSqlQuotes(Latitude) + "'");
            strSql.Append(",@Longitude=" + "N'" + EscapeSqlQuotes(Longitude) + "'");
            strSql.Append(",@Token=" + "'" + DateTime.Now.ToString(DataAccessHelpers.ResourceStrings.GetString(21734)) + "'");
            strSql.Append(",@btypeid=" + "'" + EscapeSqlQuotes(btypeid) + "'");
            // @Stocklocationid always receives the fixed literal B*, whatever the arguments are.
            strSql.Append(",@Stocklocationid=" + "'" + "B*' ");
            return new DbHelperSQL(DBName).ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 4.2.53	判断是否标记坐标
        /// </summary>
        /// <param name="btypeid">物资单位编码</param>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(22469) + EscapeSqlQuotes(btypeid) + "'");
            // Returns how many rows the lookup yields for this id, so 0 means no match.
            return new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 4.2.50	通用节点库存报表查询 保存库存基准值
        /// </summary>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // Two resource fragments are joined into one batch run by a single ExecuteSql call:
            // the first takes typeid alone, the second takes typeid, value1 and value2 in that
            // order.
            string strSql = DataAccessHelpers.ResourceStrings.GetString(22566) + EscapeSqlQuotes(typeid) + DataAccessHelpers.ResourceStrings.GetString(22679);
            strSql = strSql + DataAccessHelpers.ResourceStrings.GetString(22686) + EscapeSqlQuotes(typeid) + DataAccessHelpers.ResourceStrings.GetString(13738) + EscapeSqlQuotes(value1) + DataAccessHelpers.ResourceStrings.GetString(13738) + EscapeSqlQuotes(value2) + "'";
            return new DbHelperSQL(DBName).ExecuteSql(strSql);
        }

        /// <summary>
        /// 4.2.48	通用节点库存报表查询
        /// </summary>
        /// <param name="parid">物资大类编码</param>
        /// <param name="typeid">物资单位编码</param>
        /// <param name="contion">操作符</param>
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            // temp is the row source shared by the count query and the page query; by default
            // parid and typeid fill its two slots.
            string temp = DataAccessHelpers.ResourceStrings.GetString(22787) + EscapeSqlQuotes(parid) + "','" + EscapeSqlQuotes(typeid) + DataAccessHelpers.ResourceStrings.GetString(652342);
            string contion1 = contion;
            // contion is only tested here and is not put into the SQL: when it contains ">=", a
            // different leading fragment is used and typeid fills both slots, e.g. contion ">= 5"
            // drops parid.
            if (!string.IsNullOrEmpty(contion1))
            {
                if (contion1.Contains(">="))
                {
                    temp = DataAccessHelpers.ResourceStrings.GetString(22936) + EscapeSqlQuotes(typeid) + "','" + EscapeSqlQuotes(typeid) + DataAccessHelpers.ResourceStrings.GetString(652342);
                }
            }
            // The total is taken by loading every row of temp and counting them, before any
            // paging.
            count = new DbHelperSQL(DBName).Query(DataAccessHelpers.ResourceStrings.GetString(23024) + temp).Tables[0].Rows.Count;
            StringBuilder strSql = new StringBuilder();
            // The bounds passed to the format are page+1 and page+pagesize, so page works as a row
            // offset: page 20 with pagesize 10 gives 21 and 30.
            strSql.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(1093295), temp, page + 1, page + pagesize));
            return new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 库存警示树
        /// </summary>
        public override DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Takes no parameters; the whole query is one resource string.
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(653835));
            return new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 4.2.54	查询标签类型
        /// </summary>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string strName = "";
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(25216) + EscapeSqlQuotes(ptypeid) + "'");
            DataTable dt = new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
            // Joins every name with commas and then trims the trailing comma, so rows A and B give
            // "A,B" and no rows give an empty string.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strName += dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(25450)].ToString() + ",";
                }
            }
            return strName.TrimEnd(',');
        }

        /// <summary>
        /// 4.2.13.	标签类信息
        /// </summary>
        public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            string str = DataAccessHelpers.ResourceStrings.GetString(25469) + strWhere;
            // The count comes from one scalar converted to int; strWhere is appended here exactly
            // as received and is also formatted into the page query.
            count = Convert.ToInt32(new DbHelperSQL(DBName).GetSingle(str));
            StringBuilder strSql = new StringBuilder();
            // Here pagesize and page go to the format unchanged and in that order, unlike the
            // page+1 bounds in GetCommoditiesInfo.
            strSql.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(654421), strWhere, pagesize, page));
            return new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 4.2.56	新增标签类信息 用判断唯一性
        /// </summary>
        public override int TagsIsExitsts(string classname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // A result of 0 means no existing tag class matched classname.
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(25988) + EscapeSqlQuotes(classname) + DataAccessHelpers.ResourceStrings.GetString(26091));
            return new DbHelperSQL(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 4.2.55	修改标签类信息
        /// </summary>
        public override int UpdateTags(string operation, string nub, string classname, string comment, string DBName)
        {
            string strSql;
            // Only the exact, case-sensitive string "Update" takes the resource-built statement
            // with nub, classname and comment in that order; any other value, null included, falls
            // through to the direct UPDATE.
            if (operation == "Update")
            {
                strSql = DataAccessHelpers.ResourceStrings.GetString(26129) + EscapeSqlQuotes(nub);
                strSql += DataAccessHelpers.ResourceStrings.GetString(13738) + EscapeSqlQuotes(classname);
                strSql += DataAccessHelpers.ResourceStrings.GetString(13738) + EscapeSqlQuotes(comment);
                strSql += DataAccessHelpers.ResourceStrings.GetString(26287);
                return new DbHelperSQL(DBName).ExecuteSql(strSql);
            }
            // Sets CLASSNAME and COMMENT on the row whose CODE equals nub, all as Unicode
            // literals.
            strSql = "update Base_TagClass ";
            strSql += "set CLASSNAME=N'" + EscapeSqlQuotes(classname) + "'";
            strSql += ",COMMENT=N'" + EscapeSqlQuotes(comment) + "'";
            strSql += " where CODE=N'" + EscapeSqlQuotes(nub) + "'";
            return new DbHelperSQL(DBName).ExecuteSql(strSql);
        }

        private static string EscapeSqlQuotes(string value)
        {
            // Doubles each single quote, e.g. it's becomes it''s, so the value stays inside its
            // literal; null stays null, and concatenation then adds empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
