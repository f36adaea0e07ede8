/*
 * Builds SQL text for coordinates, stock standards, commodity listings and tags, and runs it
 * against the database chosen by DBName. Each method joins fixed fragments looked up in
 * StringTable by numeric key with caller values escaped by SafeSqlValue. The finished text goes to
 * DBHelperSQLFromR311 on the connection returned by SetServerAddress. Write methods hand back the
 * integer from ExecuteSql. Read methods return a DataTable, a joined string, or a row count that
 * callers can test for zero. No state is kept between calls, so the methods can be called in any
 * order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region 地图
        /// <summary>采集经纬度
        /// 
        /// </summary>   
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            //修改采集的信息
            StringBuilder strSql = new StringBuilder();
            // strSql1 and strSql2 are the same builder as strSql, so both appends add to one
            // statement in order.
            StringBuilder strSql1 = strSql;
            strSql1.Append(StringTable.GetString(22164));
            StringBuilder strSql2 = strSql;
            // The nine pieces alternate fixed fragments with escaped values. The timestamp is the
            // local time at the moment of the call, formatted with a pattern from the table.
            string[] TmpString1 = new string[9]; TmpString1[0] = StringTable.GetString(22316); TmpString1[1] = SafeSqlValue(btypeid); TmpString1[2] = StringTable.GetString(13738); TmpString1[3] = SafeSqlValue(Longitude); TmpString1[4] = StringTable.GetString(13738); TmpString1[5] = SafeSqlValue(Latitude); TmpString1[6] = StringTable.GetString(13738); TmpString1[7] = DateTime.Now.ToString(StringTable.GetString(21734)); TmpString1[8] = StringTable.GetString(22323);
            strSql2.Append(string.Concat(TmpString1));
            // Whatever integer ExecuteSql produces is returned unchanged.
            return DBHelperSQLFromR311.ExecuteSql(SetServerAddress(DBName), strSql.ToString());
        }
        /// <summary>采集经纬度
        /// 
        /// </summary>   
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            //修改采集的信息
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = strSql;
            // Latitude is placed before Longitude here, and btypeid comes after the timestamp.
            // Swapping the two coordinates would store them in the wrong columns.
            string[] TmpString2 = new string[9]; TmpString2[0] = StringTable.GetString(22328); TmpString2[1] = SafeSqlValue(Latitude); TmpString2[2] = StringTable.GetString(22407); TmpString2[3] = SafeSqlValue(Longitude); TmpString2[4] = StringTable.GetString(21703); TmpString2[5] = DateTime.Now.ToString(StringTable.GetString(21734)); TmpString2[6] = StringTable.GetString(22434); TmpString2[7] = SafeSqlValue(btypeid); TmpString2[8] = StringTable.GetString(16124);
            strSql1.Append(string.Concat(TmpString2));
            return DBHelperSQLFromR311.ExecuteSql(SetServerAddress(DBName), strSql.ToString());
        }
        /// <summary>查询是否已采集经纬度
        /// 
        /// </summary>   
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql2 = strSql;
            strSql2.Append(StringTable.GetString(22469) + SafeSqlValue(btypeid) + StringTable.GetString(75));
            // Only the number of returned rows is used. Zero means nothing matched btypeid, and
            // the row contents are discarded.
            return DBHelperSQLFromR311.GetStore_Table(SetServerAddress(DBName), strSql.ToString()).Rows.Count;
        }
        #endregion
        /// <summary>保存库存标准
        /// 
        /// </summary>
        /// <returns></returns>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // parids begins as a fragment built around typeid. It then becomes the first element
            // of the full text, so one ExecuteSql call runs both parts in sequence.
            string parids = StringTable.GetString(22566) + SafeSqlValue(typeid) + StringTable.GetString(22679);
            string[] TmpString3 = new string[8]; TmpString3[0] = parids; TmpString3[1] = StringTable.GetString(22686); TmpString3[2] = SafeSqlValue(typeid); TmpString3[3] = StringTable.GetString(13738); TmpString3[4] = SafeSqlValue(value1); TmpString3[5] = StringTable.GetString(13738); TmpString3[6] = SafeSqlValue(value2); TmpString3[7] = StringTable.GetString(22323);
            parids = string.Concat(TmpString3);
            return DBHelperSQLFromR311.ExecuteSql(SetServerAddress(DBName), parids);
        }
        /// <summary>查询商品信息
        /// 
        /// </summary>
        /// <param name="contion"></param>
        /// <returns></returns>
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            //查询生鲜食品数据
            string strSql = StringTable.GetString(22787) + SafeSqlValue(parid) + StringTable.GetString(22818) + SafeSqlValue(typeid) + StringTable.GetString(652342);
            string strWheres = contion;
            // contion is never placed in the SQL; it only switches between two base queries. When
            // it is null or empty, the default query that filters by both parid and typeid stays
            // in use.
            if (!string.IsNullOrEmpty(strWheres))
            {
                if (strWheres.Contains(StringTable.GetString(5324)))
                {
                    // This replacement query uses typeid twice and does not use parid at all.
                    string[] TmpString4 = new string[5]; TmpString4[0] = StringTable.GetString(22936); TmpString4[1] = SafeSqlValue(typeid); TmpString4[2] = StringTable.GetString(22977); TmpString4[3] = SafeSqlValue(typeid); TmpString4[4] = StringTable.GetString(652342);
                    strSql = string.Concat(TmpString4);
                }
            }

            // The base query is placed into the format's {0} slot to build the count query.
            string strWhere = string.Format(StringTable.GetString(23024), strSql);
            //查询记录总数

            count = DBHelperSQLFromR311.GetStore_Table(SetServerAddress(DBName), strWhere).Rows.Count;

            StringBuilder strSql2 = new StringBuilder();
            // page acts as a row offset, not a page number. The upper bound is page + pagesize, so
            // page 20 with pagesize 10 gives an upper bound of 30. The lower bound adds a constant
            // from IntConstants to page.
            strSql2.AppendFormat(StringTable.GetString(652419), strSql, (page + IntConstants.GetIndex(57652)), (page + pagesize));

            return DBHelperSQLFromR311.GetStore_Table(SetServerAddress(DBName), strSql2.ToString());
        }
        /// <summary>查询商品目录树
        /// 
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(653835));
            return DBHelperSQLFromR311.GetStore_Table(SetServerAddress(DBName), strSql.ToString());

        }
        /// <summary>查询标签名称
        /// 
        /// </summary>
        /// <returns></returns>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string ss = "";
            strSql.Append(StringTable.GetString(25216) + SafeSqlValue(ptypeid) + StringTable.GetString(75));
            DataTable dt = DBHelperSQLFromR311.GetStore_Table(SetServerAddress(DBName), strSql.ToString());
            // When no rows come back, ss stays empty and an empty string is returned.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row's value is followed by a separator fragment, so the joined text
                    // ends with that separator.
                    ss += dt.Rows[i][StringTable.GetString(25450)].ToString() + StringTable.GetString(11646);
                }
            }
            string strSql1 = ss;
            // Trim removes every leading and trailing occurrence of the single character taken
            // from IntConstants.
            char[] TmpString5 = new char[1]; TmpString5[0] = (char)IntConstants.GetIndex(57688);
            return strSql1.Trim(TmpString5);
        }
        /// <summary>查询标签列表
        /// 
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is inserted into the text as given, without escaping, so callers must pass
            // a finished clause fragment.
            string strSql = string.Format(StringTable.GetString(25469), strWhere);
            //查询记录总数
            count = Convert.ToInt32(DBHelperSQLFromR311.GetStore_Dt(SetServerAddress(DBName), strSql));
            StringBuilder strSql1 = new StringBuilder();
            // The format receives strWhere, then pagesize, then page. page is passed without any
            // offset added.
            strSql1.AppendFormat(StringTable.GetString(654421), strWhere, pagesize, page);

            return DBHelperSQLFromR311.GetStore_Table(SetServerAddress(DBName), strSql1.ToString());
        }
        /// <summary>
        /// 查询标签是否存在
        /// </summary>
        public override int TagsIsExitsts(string classname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(25988) + SafeSqlValue(classname) + StringTable.GetString(26091));
            // The result is the count of rows matching classname, which callers can test for zero.
            return DBHelperSQLFromR311.GetStore_Table(SetServerAddress(DBName), strSql.ToString()).Rows.Count;
        }
        /// <summary>
        /// 修改标签库信息
        /// </summary>
        public override int UpdateTags(string operation, string nub, string classname, string comment, string DBName)
        {
            // An exact match on a fixed fragment selects the first branch; any other operation
            // value, including null, takes the second branch.
            if(operation == StringTable.GetString(26122)){
                StringBuilder strSql = new StringBuilder();
                // This statement lists nub, classname and comment in that order as values.
                string[] TmpString6 = new string[7]; TmpString6[0] = StringTable.GetString(26129); TmpString6[1] = SafeSqlValue(nub); TmpString6[2] = StringTable.GetString(13738); TmpString6[3] = SafeSqlValue(classname); TmpString6[4] = StringTable.GetString(13738); TmpString6[5] = SafeSqlValue(comment); TmpString6[6] = StringTable.GetString(26287);
                strSql.Append(string.Concat(TmpString6));
                return DBHelperSQLFromR311.ExecuteSql(SetServerAddress(DBName), strSql.ToString());
            }else{
                StringBuilder strSql = new StringBuilder();
                // This statement sets classname and comment on the row identified by nub.
                string[] TmpString7 = new string[7]; TmpString7[0] = StringTable.GetString(26308); TmpString7[1] = SafeSqlValue(classname); TmpString7[2] = StringTable.GetString(26393); TmpString7[3] = SafeSqlValue(comment); TmpString7[4] = StringTable.GetString(26416); TmpString7[5] = SafeSqlValue(nub); TmpString7[6] = StringTable.GetString(75);
                strSql.Append(string.Concat(TmpString7));
                return DBHelperSQLFromR311.ExecuteSql(SetServerAddress(DBName), strSql.ToString());
            }
        }

        /// <summary>
        /// Each single quote is doubled, so the value can sit inside a quoted SQL literal. For
        /// example, O'Neil becomes O''Neil. Null is returned as null, and string.Concat and + then
        /// treat it as an empty string.
        /// </summary>
        private static string SafeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
