/*
 * Builds read-only SQL queries and one update against a SQLite database chosen by DbName, and
 * returns the first result table or the helper's update result. Most methods choose between the
 * Detail_PIC and Detail_PICH picture tables. They then join that table to Detail_Base_Combine and
 * concatenate fixed SQL fragments with caller values passed through EscapeSqlValue or
 * BuildSqlInList. The lookup queries keep a detail row only when a matching Set_UserType rule
 * exists for its customer, employee or type column. isHighModle checks sqlite_master for the
 * Detail_PICH table, so callers can learn whether it exists before asking for that table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Maticsoft.DBUtility;
using System.Linq;
 

using ICSharpCode.SharpZipLib.Zip;


using System.Data.SQLite;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    { 

        #region 成员-图片-根据客户编号获取客户下的所有图片
        /// <summary>
        /// 成员-图片-根据客户编号获取客户下的所有图片
        /// </summary>
        /// <param name="BTYPEID"></param>
        /// <returns></returns>
        public override DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        { 
            // The match on "low" is case-sensitive, and any other value selects Detail_PICH. A
            // null choosetype throws NullReferenceException before any SQL is built.
            string picTable = "";
            if (choosetype.Equals("low"))
            {
                picTable = "Detail_PIC";
            }
            else 
            {
                picTable = "Detail_PICH";
            }


            // Only the table name and the escaped id vary. The quote that opens in the third
            // fragment is closed by the fifth, so the escaped value must stay between them.
            string[] sArray = new string[5];
            sArray[0] = @"SELECT a.DETAILID FROM Detail_Base_Combine a
                                            LEFT JOIN ";
            sArray[1] = picTable;
            sArray[2] = @" b ON a.DETAILID=b.DETAILID
                                            WHERE a.BTYPEID='";
            sArray[3] = EscapeSqlValue(BTYPEID);
            // Because of the LEFT JOIN, a detail with several picture rows is returned once per
            // row. Details with no picture have a NULL REFLECT_TIME, which SQLite sorts after
            // every timestamp in descending order.
            sArray[4] = @"' AND EXISTS (
                                                SELECT 1 from Set_UserType where userid='@UserID' and funid='32080200'
	                                            AND (RightCode = a.BTYPEID OR RightCode = '0') and RightType = 1 
                                            ) order by b.REFLECT_TIME desc";
            string sql = string.Concat(sArray);
            // Only the first table of the returned DataSet is used.
            return SQLiteHelper.ExecuteNonDataSet(SQLiteHelper.getDbString(DbName), sql).Tables[0];

        }
        #endregion
        #region 成员-图片-根据人员编号获取客户下的所有图片
        /// <summary>
        /// 成员-图片-根据人员编号获取客户下的所有图片
        /// </summary>
        /// <param name="ETYPEID"></param>
        /// <returns></returns>
        public override DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            string picTable = "";
            if (choosetype.Equals("low"))
            {
                picTable = "Detail_PIC";
            }
            else
            {
                picTable = "Detail_PICH";
            }


            // Same shape as the customer query, but it filters and checks rights on ETYPEID
            // instead of BTYPEID.
            string[] sArray = new string[5];
            sArray[0] = @"SELECT a.DETAILID FROM Detail_Base_Combine a
                                            LEFT JOIN ";
            sArray[1] = picTable;
            sArray[2] = @" b ON a.DETAILID=b.DETAILID
                                            WHERE a.ETYPEID='";
            sArray[3] = EscapeSqlValue(ETYPEID);
            sArray[4] = @"' AND EXISTS (
                                                SELECT 1 from Set_UserType where userid='@UserID' and funid='32080200'
	                                            AND (RightCode = a.ETYPEID OR RightCode = '0') and RightType = 1 
                                            ) order by b.REFLECT_TIME desc";
            string sql = string.Concat(sArray);
            return SQLiteHelper.ExecuteNonDataSet(SQLiteHelper.getDbString(DbName), sql).Tables[0];

        }
        #endregion
        #region 成员-图片-根据机型获取机型下的所有图片
        /// <summary>
        /// 成员-图片-根据机型获取机型下的所有图片
        /// </summary>
        /// <param name="TYPEID"></param>
        /// <returns></returns>
        public override DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            string picTable = "";
            if (choosetype.Equals("low"))
            {
                picTable = "Detail_PIC";
            }
            else
            {
                picTable = "Detail_PICH";
            }

            string[] sArray = new string[5];
            sArray[0] = @"SELECT a.DETAILID FROM Detail_Base_Combine a
                                            LEFT JOIN ";
            sArray[1] = picTable;
            sArray[2] = @" b ON a.DETAILID=b.DETAILID
                                            WHERE a.TYPEID='";
            sArray[3] = EscapeSqlValue(TYPEID);
            // The rights check uses RightType 2 and compares RightCode with NEEDLETYPEID, while
            // the filter above is on TYPEID.
            sArray[4] = @"' AND EXISTS (
                                                SELECT 1 from Set_UserType where userid='@UserID' and funid='32080300'
	                                                AND (RightCode = a.NEEDLETYPEID OR RightCode = '0' ) and RightType = 2 
                                            ) order by b.REFLECT_TIME desc";
            string sql = string.Concat(sArray);
            return SQLiteHelper.ExecuteNonDataSet(SQLiteHelper.getDbString(DbName), sql).Tables[0];

        }
        #endregion
        #region 成员-图片-根据时间获取时间下的所有图片
        /// <summary>
        /// 成员-图片-根据时间获取时间下的所有图片
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public override DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            string picTable = "";
            if (choosetype.Equals("low"))
            {
                picTable = "Detail_PIC";
            }
            else
            {
                picTable = "Detail_PICH";
            }

            string[] sArray = new string[5];
            sArray[0] = @"SELECT a.DETAILID FROM Detail_Base_Combine a
                                            LEFT JOIN ";
            sArray[1] = picTable;
            // Filtering on a column of b drops details with no picture row, because date(NULL) is
            // NULL and never equal. Date must be in the YYYY-MM-DD form that date() returns.
            sArray[2] = @" b ON a.DETAILID=b.DETAILID
                                            WHERE date(b.REFLECT_TIME) = '";
            sArray[3] = EscapeSqlValue(Date);
            // This rights rule passes if RightCode is '0' or matches any one of ETYPEID, BTYPEID
            // or NeedleOwner.
            sArray[4] = @"'
                                            AND EXISTS (
                                                SELECT 1 from Set_UserType where userid='@UserID' and funid='32080400'
	                                                AND (RightCode = a.ETYPEID OR RightCode = '0' OR RightCode = a.BTYPEID OR RightCode = a.NeedleOwner) and RightType = 3 
                                            ) order by b.REFLECT_TIME desc";
            string sql = string.Concat(sArray);
            return SQLiteHelper.ExecuteNonDataSet(SQLiteHelper.getDbString(DbName), sql).Tables[0];

        }
        #endregion
        #region 成员-图片-根据图片ID获取图片
        /// <summary>
        /// 成员-图片-根据图片ID获取图片
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dateType"></param>
        /// <param name="pagetype"></param>
        /// <returns></returns>
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            string sql = string.Empty;
            // pagetype chooses the column that id is matched against. "one" matches PICID, "two"
            // matches TEST_COUNT, "three" matches DETAILID, and "four" matches the day of
            // REFLECT_TIME. The "low" check on dateType picks the table in every branch.
            if (pagetype.Equals("one"))
            {
                string picTable = "";
                if (dateType.Equals("low"))
                {
                    picTable = "Detail_PIC";
                }
                else
                {
                    picTable = "Detail_PICH";
                }

                string[] sArray = new string[5];
                sArray[0] = "SELECT DETAILID,FILENAME FROM ";
                sArray[1] = picTable;
                sArray[2] = " WHERE PICID IN (";
                // id may be a comma list such as "3,7", which becomes IN (3,7).
                sArray[3] = BuildSqlInList(id);
                sArray[4] = ")";
                sql = string.Concat(sArray);
            }
            else if (pagetype.Equals("two"))
            {
                string picTable = "";
                if (dateType.Equals("low"))
                {
                    picTable = "Detail_PIC";
                }
                else
                {
                    picTable = "Detail_PICH";
                }
                string[] sArray = new string[5];
                sArray[0] = "select DETAILID,FILENAME From ";
                sArray[1] = picTable;
                sArray[2] = " where TEST_COUNT IN (";
                sArray[3] = BuildSqlInList(id);
                sArray[4] = ")";

                sql = string.Concat(sArray);
            }
            else if (pagetype.Equals("three"))
            {
                string picTable = "";
                if (dateType.Equals("low"))
                {
                    picTable = "Detail_PIC";
                }
                else
                {
                    picTable = "Detail_PICH";
                }

                string[] sArray = new string[5];
                sArray[0] = "select DETAILID,FILENAME From ";
                sArray[1] = picTable;
                sArray[2] = " where DETAILID IN (";
                sArray[3] = BuildSqlInList(id);
                sArray[4] = ")";
                sql = string.Concat(sArray);
            }
            else if (pagetype.Equals("four"))
            {
                string picTable = "";
                if (dateType.Equals("low"))
                {
                    picTable = "Detail_PIC";
                }
                else
                {
                    picTable = "Detail_PICH";
                }

                string[] sArray = new string[5];
                sArray[0] = "select DETAILID,FILENAME From ";
                sArray[1] = picTable;
                // Here id is a single value, not a list, and both sides pass through date(). So id
                // may be in any form that SQLite's date() accepts, and only the day is compared.
                sArray[2] = " where date(REFLECT_TIME) = date('";
                sArray[3] = EscapeSqlValue(id);
                sArray[4] = "')";
                sql = string.Concat(sArray);
            }
            return SQLiteHelper.ExecuteNonDataSet(SQLiteHelper.getDbString(DbName), sql).Tables[0];

        }
        #endregion

        #region 图片-刷新-更新图片的类型编码  和类型名称
        /// <summary>
        /// 图片-刷新-更新图片的类型编码  和类型名称
        /// </summary>
        /// <returns></returns>
        public override DataTable RefreshImage(string DbName)
        {

            // The || operator joins the type id and name with a space, so "N1" and "Std" give "N1
            // Std". If no Mda_Needle_Type row matches, TYPE_NAME is NULL and the whole
            // NEEDLETYPENAME becomes NULL. The IS NOT NULL filter drops assets with no needle info
            // row.
            string strSql = @"select a.DETAILID, b.NEEDLETYPEID, b.NEEDLETYPEID || ' ' || type.TYPE_NAME AS NEEDLETYPENAME 
                                   from Msb_Needle_Assets a left join Mda_Needle_Info b
                                   on a.NEEDLEID = b.NEEDLEID left join Mda_Needle_Type type 
                                   on b.NEEDLETYPEID = type.TYPE_ID where b.NEEDLETYPEID is not null";
           return SQLiteHelper.ExecuteNonDataSet(SQLiteHelper.getDbString(DbName), strSql).Tables[0];

        }
        #endregion
        #region 修改Detail_PIC图片的脏数据标记
        /// <summary>
        /// 修改Detail_PIC图片的脏数据标记
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="num"></param>
        public override int DeleteImage(string typeid, string num, string DbName)
        {
            // Each non-empty argument adds one filter. For example, num "5,9" and typeid "T1" give
            // " AND a.DETAILID IN (5,9) AND a2.NEEDLETYPEID  = 'T1'". With both empty, every
            // Detail_PIC row that joins to an asset and its needle info is marked.
            string str = string.Empty;
            if (!WebManage.StringIsNull(num))
            {
                str = WebManage.StringConcat(" AND a.DETAILID IN (", BuildSqlInList(num), ")");
            }
            if (!WebManage.StringIsNull(typeid))
            {
                str = WebManage.StringConcat(str, " AND a2.NEEDLETYPEID  = '", EscapeSqlValue(typeid), "'");
            }
            //修改脏数据图片对应关系
            string sql = WebManage.StringConcat(@"update Detail_PIC SET ISDIRTYDATA = '2'
						                            FROM Msb_Needle_Assets a,Mda_Needle_Info a2 WHERE a.NEEDLEID = a2.NEEDLEID
						                            and Detail_PIC.NEEDLEID = a.NEEDLEID and Detail_PIC.DETAILID = a.DETAILID", str);
            return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.getDbString(DbName), sql);
        }
        #endregion
        #region 是否是高精模
        /// <summary>
        /// 是否是高精模
        /// </summary>
        /// <returns></returns>
        public override bool isHighModle(string DbName)
        {
            // sqlite_master lists the schema objects, so a row here means the Detail_PICH table
            // exists in this database.
            string sql = "SELECT * FROM  sqlite_master WHERE type='table' and name='Detail_PICH'";
            DataTable dt = SQLiteHelper.ExecuteNonDataSet(SQLiteHelper.getDbString(DbName), sql).Tables[0];
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // string.Equals(object) is false for DBNull or for a non-string value, so only
                    // an exact "Detail_PICH" name returns true.
                    if ("Detail_PICH".Equals(dt.Rows[0]["name"]))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Turns a comma list from a caller into the body of an SQL IN list. Quoted items are kept
        /// quoted, plain numbers are kept bare and all other items are escaped and quoted. A null
        /// input returns null.
        /// </summary>
        private static string BuildSqlInList(string values)
        {
            if (values == null)
            {
                return null;
            }
            // Commas are always separators, so "1,000" becomes two items, 1 and 000.
            string[] parts = values.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                string item = parts[i].Trim();
                decimal number;
                // The length of at least 2 makes sure that a lone "'" is not taken as an open and
                // close pair. Only the inner text is escaped, and the outer quotes are put back.
                if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
                {
                    parts[i] = "'" + EscapeSqlValue(item.Substring(1, item.Length - 2)) + "'";
                }
                else if (decimal.TryParse(item, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                {
                    parts[i] = item;
                }
                else
                {
                    // Anything that is not a number becomes a quoted string. For example, "12,
                    // 'ab', x-1" yields "12,'ab','x-1'" once the items are escaped.
                    parts[i] = "'" + EscapeSqlValue(item) + "'";
                }
            }
            return string.Join(",", parts);
        }
    }
}
