/*
 * Stores uploaded image bytes in the database chosen by DBName, as seal images and as images tied
 * to a commodity key. Every SQL text is fetched from DataAccessHelpers.ResourceStrings by number,
 * run against the connection from ConnectDBLink(DBName), and the image goes to
 * DbHelperSQL.ExecuteSqlStr as a separate argument rather than into the text. UpdateSeal runs a
 * lookup first and uses its row count, imagenum and indexnum to pick one write path. UpdateImage2
 * and UpdateImage3 make sure a row exists before they update it. The commodity methods splice
 * caller keys into the SQL only after EscapeSql has doubled their quotes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Picks exactly one write from three inputs: the row count of a lookup query, imagenum,
        /// and indexnum. For example, one row with imagenum 1 calls UpdateCommoditiesImage3, while
        /// no rows with imagenum 1 calls UpdateCommoditiesImage4. With one row, imagenum 2 and
        /// indexnum "-2", the result comes from UpdateCommoditiesImage4. A combination with no
        /// branch, such as imagenum 3, writes nothing.
        /// </summary>
        public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            // Stays 0 unless a branch runs, so 0 means either that nothing matched or that nothing
            // was written.
            int flag = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(13764));
            // The lookup is used only for its row count. The branches cover 0 rows, 1 row and the
            // count from IntConstants.GetIndex(99448), and any other count returns 0.
            DataTable dt = DbHelperSQL.Query(ConnectDBLink(DBName), strSql.ToString()).Tables[0];

            if (dt.Rows.Count == 1)
            {
                if (imagenum == 1)//二大
                {
                    flag = UpdateCommoditiesImage3(imageBytes, DBName); 
                }
                else if (imagenum == 2)//三大
                {
                    // Under imagenum 2, only "-1" and "-2" are handled, and no branch compares
                    // indexnum with resource string 14197.
                    if (indexnum == "-1")//添加中
                    {
                        flag = UpdateCommoditiesImage3(imageBytes, DBName); 
                    }
                    else
                    {
                        if (indexnum == "-2")//复制中
                            flag = UpdateCommoditiesImage4(imageBytes, DBName); 
                    }
                }
                else if (imagenum == 4)//四大
                {
                    // This writes the bytes directly with statement 14011 instead of calling a
                    // helper. The same direct write appears in several branches below.
                    if (indexnum == "-1")//添加中
                    {
                        StringBuilder strSqlImage = new StringBuilder();
                        strSqlImage.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(14011)));
                        flag = DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSqlImage.ToString(), imageBytes);
                    }
                    else
                    {
                        // indexnum is compared by plain string equality, so it must match "-2" or
                        // resource string 14197 exactly, including case.
                        if (indexnum == "-2")//复制中
                            flag = UpdateCommoditiesImage3(imageBytes, DBName); 
                        else if (indexnum == DataAccessHelpers.ResourceStrings.GetString(14197))//录入中
                            flag = UpdateCommoditiesImage4(imageBytes, DBName); 
                    }
                }
            }
            else if (dt.Rows.Count == 0)
            {
                if (imagenum == 1)//二大
                {
                    flag = UpdateCommoditiesImage4(imageBytes, DBName); 
                }
                else if (imagenum == 2)//三大
                {
                    if (indexnum == "-1")//添加中
                    {
                        StringBuilder strSqlImage = new StringBuilder();
                        strSqlImage.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(14011)));
                        flag = DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSqlImage.ToString(), imageBytes);
                    }
                    else
                    {
                        if (indexnum == "-2")//复制中
                            flag = UpdateCommoditiesImage4(imageBytes, DBName); 
                    }
                }
                else if (imagenum == 4)//四大
                {
                    if (indexnum == "-1")//添加中
                    {
                        StringBuilder strSqlImage = new StringBuilder();
                        strSqlImage.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(14011)));
                        flag = DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSqlImage.ToString(), imageBytes);
                    }
                    else
                    {
                        if (indexnum == "-2")//复制中
                            flag = UpdateCommoditiesImage3(imageBytes, DBName); 
                        else if (indexnum == DataAccessHelpers.ResourceStrings.GetString(14197))//录入中
                            flag = UpdateCommoditiesImage4(imageBytes, DBName); 
                    }
                }
            }
            else if (dt.Rows.Count == DataAccessHelpers.IntConstants.GetIndex(99448))
            {
                // The imagenum values in this block come from IntConstants rather than literals.
                // Only a value equal to GetIndex(99452) writes without checking indexnum.
                if (imagenum == DataAccessHelpers.IntConstants.GetIndex(99452))
                {
                    StringBuilder strSqlImage = new StringBuilder();
                    strSqlImage.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(14011)));
                    flag = DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSqlImage.ToString(), imageBytes);
                }
                else if (imagenum == DataAccessHelpers.IntConstants.GetIndex(99460))
                {
                    if (indexnum == "-1")//添加中
                    {
                        StringBuilder strSqlImage = new StringBuilder();
                        strSqlImage.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(14011)));
                        flag = DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSqlImage.ToString(), imageBytes);
                    }
                    else
                    {
                        if (indexnum == "-2")//复制中
                            flag = UpdateCommoditiesImage3(imageBytes, DBName); 
                    }
                }
                else if (imagenum == DataAccessHelpers.IntConstants.GetIndex(99468))
                {
                    if (indexnum == "-1")//添加中
                    {
                        StringBuilder strSqlImage = new StringBuilder();
                        strSqlImage.Append(string.Format(DataAccessHelpers.ResourceStrings.GetString(14011)));
                        flag = DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSqlImage.ToString(), imageBytes);
                    }
                    else
                    {
                        if (indexnum == "-2")//复制中
                            flag = UpdateCommoditiesImage3(imageBytes, DBName); 
                        else if (indexnum == DataAccessHelpers.ResourceStrings.GetString(14197))//录入中
                            flag = UpdateCommoditiesImage4(imageBytes, DBName); 
                    }
                }
            }

            // Passes back the affected-row count from whichever branch ran, or 0.
            return flag;
        }
        /// <summary>
        /// Ensures a row exists, then writes the image into it, so the update always runs after any
        /// insert it needs.
        /// </summary>
        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append(DataAccessHelpers.ResourceStrings.GetString(14200));
            // A count of zero or less triggers the insert of statement 14360 before the update.
            if (DbHelperSQL.Query(ConnectDBLink(DBName), strSql2.ToString()).Tables[0].Rows.Count <= 0)
            {
                StringBuilder strSqlInsert = new StringBuilder();
                strSqlInsert.Append(DataAccessHelpers.ResourceStrings.GetString(14360));
                // The insert runs without the image bytes. Its result is kept in s and not used,
                // so it does not affect the return value.
                int s = DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSqlInsert.ToString());
            }
            StringBuilder strSqlUpdate = new StringBuilder();
            strSqlUpdate.Append(DataAccessHelpers.ResourceStrings.GetString(14698));
            // Returns the update's affected row count. imageBytes is passed to the update only.
            return DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSqlUpdate.ToString(), imageBytes);
        }
        /// <summary>
        /// Follows the same check, insert, update pattern as UpdateImage2, using statements 14886,
        /// 15046 and 15384. It returns the update's affected-row count.
        /// </summary>
        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append(DataAccessHelpers.ResourceStrings.GetString(14886));
            // Only an empty result leads to the insert. When a row already exists, the update runs
            // on its own.
            if (DbHelperSQL.Query(ConnectDBLink(DBName), strSql2.ToString()).Tables[0].Rows.Count <= 0)
            {
                StringBuilder strSqlInsert = new StringBuilder();
                strSqlInsert.Append(DataAccessHelpers.ResourceStrings.GetString(15046));
                int s = DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSqlInsert.ToString());
            }
            StringBuilder strSqlUpdate = new StringBuilder();
            strSqlUpdate.Append(DataAccessHelpers.ResourceStrings.GetString(15384));
            return DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSqlUpdate.ToString(), imageBytes);
        }
        /// <summary>
        /// Builds one statement from three fixed fragments with ptypeid and nub placed between
        /// them, then sends imageBytes alongside it. Returns the row count reported by
        /// ExecuteSqlStr.
        /// </summary>
        public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Both keys go through EscapeSql first, so an input such as a'b is embedded as a''b.
            strSql.Append(string.Concat(DataAccessHelpers.ResourceStrings.GetString(15572), EscapeSql(ptypeid), DataAccessHelpers.ResourceStrings.GetString(15699), EscapeSql(nub), DataAccessHelpers.ResourceStrings.GetString(75)));
            return DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSql.ToString(), imageBytes);
        }
        /// <summary>
        /// Joins three appended groups into one batch sent in a single ExecuteSqlStr call. The same
        /// ptypeid appears four times, and each occurrence is escaped.
        /// </summary>
        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The fragments are concatenated with no separator added here, so any statement breaks
            // between groups must come from the fragments themselves.
            strSql.Append(string.Concat(DataAccessHelpers.ResourceStrings.GetString(15730), EscapeSql(ptypeid), DataAccessHelpers.ResourceStrings.GetString(15837), EscapeSql(ptypeid), DataAccessHelpers.ResourceStrings.GetString(15975)));
            strSql.Append(string.Concat(DataAccessHelpers.ResourceStrings.GetString(15982), EscapeSql(ptypeid), DataAccessHelpers.ResourceStrings.GetString(16124)));
            strSql.Append(string.Concat(DataAccessHelpers.ResourceStrings.GetString(16129), EscapeSql(ptypeid), DataAccessHelpers.ResourceStrings.GetString(16261)));
            return DbHelperSQL.ExecuteSqlStr(ConnectDBLink(DBName), strSql.ToString(), imageBytes);
        }
        /// <summary>
        /// Doubles every single quote so the value cannot end a quoted SQL literal early. A null
        /// input gives null, which string.Concat treats as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
