/*
 * Writes and reads tables in a SQL Server database chosen per call by DBName through
 * SQLHelper.LocalSqlServer. It adds a product relationship, records photo deletions and adjusts
 * recommendation flags, renames a supplier, copies employee permission rows, and reads the login
 * mode and an operator's rows. Each method builds SQL text from its arguments, escaping strings
 * with SqlText and checking numeric arguments with SqlNumber, then runs it through SQLHelper. The
 * methods share no fields; only PLImportEmploee passes data back, through its ref parameter.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
    #region II代网印衍生进销存系统-64bit（用户名密码登录）
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        #region II代网印衍生进销存系统-64bit（用户名密码登录）：新增供应客户商商品关系
        /// <summary>
        /// 新增供应客户商商品关系
        /// </summary>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            StringBuilder strb = new StringBuilder();
            // dwtypeid and dwmode are always written as '2' and daytj as 1; only nub, ptypeid and
            // classid come from the caller.
            strb.Append(string.Concat("INSERT INTO relationship(nub,dwtypeid,P_typeid,dwmode,classid,daytj)VALUES( '", SqlText(nub), "','2','", SqlText(ptypeid), "','2','", SqlText(classid), "',1);"));
            return SQLHelper.ExecuteNonQuery(SQLHelper.LocalSqlServer(DBName), strb.ToString());
        }
        #endregion

        #region II代网印衍生进销存系统-64bit（用户名密码登录）：删除商品图片
        /// <summary>
        /// 删除商品图片
        /// </summary>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            // Both values are checked before any SQL runs, so a non-numeric argument throws
            // ArgumentException and nothing is inserted.
            ptypeid = SqlNumber(ptypeid, "ptypeid");
            count = SqlNumber(count, "count");
            StringBuilder strb = new StringBuilder();
            // The deletion request is logged first with isdel 0; this insert's row count is what
            // the method returns when no update follows.
            strb.Append("INSERT INTO DelPhotoRecord(ptypeid,photocount,isdel)VALUES(" + ptypeid + "," + count + ",0);");
            int num = SQLHelper.ExecuteNonQuery(SQLHelper.LocalSqlServer(DBName), strb.ToString());

            StringBuilder strbQuery = new StringBuilder();
            strbQuery.Append("SELECT id FROM photo WHERE isdel=0 AND ptypeid=" + ptypeid + ";");
            // Counts the product's photos that are not yet marked deleted, after the log insert.
            int cusRel = SQLHelper.ExecuteDataSet(SQLHelper.LocalSqlServer(DBName), strbQuery.ToString()).Tables[0].Rows.Count;
            strb = new StringBuilder();
            // With 0 photos left, count "1" clears both recommendation flags and marks photos
            // deleted, and count "2" clears only recommendType. With exactly 1 photo left, flags
            // are cleared only when recommendType is 2. Any other case returns the insert's count.
            // The comparisons are on the text, so "1.0" passes SqlNumber but matches neither
            // branch.
            if (cusRel == 0)
            {
                //设置主图为已不推荐
                if (count == "1")
                {
                    strb.Append("UPDATE dtype SET isRecommend=0,recommendType=0 WHERE ptypeid=" + ptypeid + ";UPDATE photo SET isdel='1' WHERE ptypeid=" + ptypeid + ";");
                }
                else if (count == "2")
                {
                    strb.Append("UPDATE dtype SET recommendType=0 WHERE ptypeid=" + ptypeid + ";");
                }
                else
                {
                    return num;
                }
            }
            else if (cusRel == 1)
            {
                strb.Append("UPDATE dtype SET isRecommend=0,recommendType=0 WHERE ptypeid=" + ptypeid + " AND recommendType=2;");
            }
            else
            {
                return num;
            }
            // Returns only the update's affected rows, not the insert's.
            return SQLHelper.ExecuteNonQuery(SQLHelper.LocalSqlServer(DBName), strb.ToString());
        }
        #endregion

        #region II代网印衍生进销存系统-64bit（用户名密码登录）：供应客户库存标准查询
        /// <summary>
        /// 供应客户库存标准查询
        /// </summary>
        public override string IsStockStandards(string DBName)
        {
            // Always returns an empty string and does not touch the database.
            return "";
        }
        #endregion

        /// <summary>
        /// 录入供应商
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fullname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder strb = new StringBuilder();
            // btypeid is set to its own value, and dwmc and shortname both receive fullname.
            strb.Append("UPDATE business SET btypeid= '" + SqlText(btypeid) + "',dwmc= '" + SqlText(fullname) + "',shortname='" + SqlText(fullname) + "' WHERE btypeid= '" + SqlText(btypeid) + "'");
            return SQLHelper.ExecuteNonQuery(SQLHelper.LocalSqlServer(DBName), strb.ToString());
        }

        #region II代网印衍生进销存系统-64bit（用户名密码登录）：PL导入员工权限
        /// <summary>
        /// 导入员工权限
        /// </summary>
        public override int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            string where = string.Empty;
            string sql;
            DataTable dt;
            int num;
            if (!string.IsNullOrEmpty(etypeid))
            {
                // Each entry is expected as "name:suffix". An entry without ':' makes IndexOf
                // return -1, and Substring throws. For "a:1,b:2" the filter becomes "AND (yhname=
                // 'a' OR yhname= 'b' ", and the format below closes it with ")".
                string[] strs = etypeid.Split(',');
                for (int i = 0; i < strs.Length; i++)
                {
                    string str = strs[i].Substring(0, strs[i].IndexOf(':'));
                    if (str == "小飞龙")
                    {
                        where += "OR yhname= '" + str + "' ";
                    }
                    else if (i == 0)
                    {
                        where += "AND (yhname= '" + SqlText(str) + "' ";
                    }
                    else
                    {
                        where += "OR yhname= '" + SqlText(str) + "' ";
                    }
                }
            }
            // The closing parenthesis here pairs with the "AND (" added for the first entry and is
            // only written when that opening parenthesis is present.
            sql = string.Format("SELECT yhname,typename,etype.etypeid FROM etype INNER JOIN emploeeGrant ON etype.etypeid=emploeeGrant.etypeid WHERE 1=1 {0}{1} GROUP BY yhname,typename,etype.etypeid;", where, where.StartsWith("AND (") ? ")" : "");
            // GROUP BY collapses the several emploeeGrant rows one employee can have into one row
            // per yhname, typename and etypeid.
            dt = SQLHelper.ExecuteDataSet(SQLHelper.LocalSqlServer(DBName), sql).Tables[0];
            num = 0;
            if (dt.Rows.Count > 0)
            {
                sql = string.Empty;
                string rel = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // If a row with etserialid above 1 already exists for this yhname, the copy's
                    // fullname gets ":1" appended and its typename is added to fullName.
                    string relSql = "SELECT etypeid FROM etype WHERE etserialid>1 AND yhname='" + SqlText(dt.Rows[i]["yhname"].ToString()) + "';";
                    if (SQLHelper.ExecuteDataSet(SQLHelper.LocalSqlServer(DBName), relSql).Tables[0].Rows.Count > 0)
                    {
                        fullName = fullName + dt.Rows[i]["typename"].ToString() + ",";
                        rel = dt.Rows[i]["yhname"].ToString() + ":1";
                    }
                    else
                    {
                        rel = dt.Rows[i]["yhname"].ToString();
                    }
                    // The statements are only collected here. The emploeeGrant insert picks its
                    // source rows from etype by fullname equal to rel, so it covers the row
                    // inserted just before it in the same batch.
                    sql = string.Concat(new string[]
                    {
                        sql,
                        "INSERT INTO etype(fullname,etserialid,typename,etypeidP)VALUES('",
                        SqlText(rel),
                        "','2','",
                        SqlText(dt.Rows[i]["typename"].ToString()),
                        "','",
                        SqlText(dt.Rows[i]["etypeid"].ToString()),
                        "');INSERT INTO emploeeGrant(etypeid,tpath,relevance)SELECT etypeid,tpath,etypeid FROM etype WHERE fullname='",
                        SqlText(rel),
                        "';"
                    });
                    // Logs each copy with lr '2' and the server's local time.
                    sql = string.Concat(new string[]
                    {
                        sql,
                        "INSERT INTO etypeLog(fullname,lr,lrdate)VALUES('",
                        SqlText(rel),
                        "','2','",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        "');"
                    });
                }
                if (!string.IsNullOrEmpty(fullName))
                {
                    // Drops the last character, the trailing comma added above. This runs whenever
                    // fullName is non-empty, including a value that was already passed in.
                    fullName = fullName.Remove(fullName.Length - 1, 1);
                }
                // All inserts run as one batch in a single call. The method returns the number of
                // source rows, not the number of rows affected.
                SQLHelper.ExecuteNonQuery(SQLHelper.LocalSqlServer(DBName), sql);
                num = dt.Rows.Count;
            }
            return num;
        }
        #endregion

        #region II代网印衍生进销存系统-64bit（用户名密码登录）：系统网印登录模式查询
        /// <summary>
        /// 系统网印登录模式查询
        /// </summary>
        public override string IsUserPower(string DBName)
        {
            string isUserPower = PubConstant.GetConnectionUserPowerII;
            // The setting key comes from PubConstant, and the lookup is done by SQLHelper against
            // the chosen database.
            return SQLHelper.ConfigurationAppSettings(SQLHelper.LocalSqlServer(DBName), isUserPower, 0);
        }
        #endregion

        #region II代网印衍生进销存系统-64bit（用户名密码登录）：查询操作员权限
        /// <summary>
        /// 查询操作员权限
        /// </summary>
        public override DataTable IsUserLimit(string loginid, string DBName)
        {
            // Returns every column of the matching etype rows. The table is empty when the login
            // is unknown.
            string sql = "SELECT * FROM etype WHERE yhname='" + SqlText(loginid) + "'";
            return SQLHelper.ExecuteDataSet(SQLHelper.LocalSqlServer(DBName), sql).Tables[0];
        }
        #endregion

        /// <summary>
        /// Returns the original string unchanged rather than the parsed decimal. With the invariant
        /// culture it accepts a sign, a decimal point and surrounding spaces, so "-2.5" passes
        /// while "1,000" and "1e3" throw.
        /// </summary>
        private static string SqlNumber(string value, string name)
        {
            decimal parsed;
            if (value == null || !decimal.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsed))
            {
                throw new ArgumentException("Value must be numeric.", name);
            }
            return value;
        }
    }
    #endregion
}
