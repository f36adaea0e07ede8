/*
 * Provides the bill, table-setting and holiday data access for one SQLite database, which is
 * picked by DBName through SqlLite.GetConn. Each method builds its SQL text by joining caller
 * values passed through EscapeSql, runs it through a SQLite helper, and returns a DataTable, an
 * affected-row count or a bool. The methods share no state apart from that connection lookup. The
 * two paging methods run the page query and a separate count query, and write the count into their
 * ref parameter.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using Model;
using System.Data.SQLite;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region 单据

        /// <summary>
        /// Returns one page of a bill's detail lines joined to their goods data, newest Num first,
        /// and writes a total into count.
        /// </summary>
        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {
            string sql = "";
            // The NOT IN subquery skips the first `page` detail rows of this bill by descending
            // Num, and TOP then takes the next pageSize rows. For example, pageSize 10 and page 20
            // return rows 21 to 30.
            sql = @" select TOP " + pageSize + @" a.Num,a.Goodsid,a.Amount,a.Price,a.Total,b.Numbar,b.Models,b.Name,b.Weight,b.Producer,b.MinNum from AA_BillsDetails a 
                     left join AA_Goods b on a.Goodsid = b.Num where a.Num  not in(select top " + page + @" Num from AA_BillsDetails where Billid='" + EscapeSql(billnumberid)
                + @"' order by  Num DESC) and Billid='" + EscapeSql(billnumberid) + @"' order by a.Num DESC";
            DataTable dtRetn = DBHelperSQLite.SQLiteHelper.GetTableBySql(DBUtility.SqlLite.GetConn(DBName), sql);

            // This counts rows of Bills whose Num appears among the detail Nums of this bill, not
            // the detail lines themselves.
            string countSql = @"SELECT Count(*) FROM Bills m  WHERE m.Num IN ( SELECT Num FROM AA_BillsDetails where Billid='" + EscapeSql(billnumberid) + "')";
            DataTable dt = DBHelperSQLite.SQLiteHelper.GetTableBySql(DBUtility.SqlLite.GetConn(DBName), countSql);
            // Count(*) always yields one row, so Rows[0][0] exists; int.Parse turns the cell text
            // into the out total.
            count = int.Parse(dt.Rows[0][0].ToString());
            return dtRetn;
        }
        /// <summary>
        ///获得所有单据类别
        /// </summary> 
        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            //条件约束
            string str = "";
            // When both btypeid and loginid are given, the loginid filter below replaces the
            // btypeid filter, so only one WHERE clause is ever built.
            if (!string.IsNullOrEmpty(btypeid))
            {
                str = "where b.num= '" + EscapeSql(btypeid) + "'";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                str = "where e.Num= '" + EscapeSql(loginid) + "'";
            }
            #region 记录是否为空

            StringBuilder strSql = new StringBuilder();
            string countSql = @"SELECT convert(varchar(10), [Num]) + ',' + convert(varchar(10), [RecordNumber]) FROM [Bills]";
            // The block below runs only when the helper's result equals the string "0".
            if (Equals(SQLiteHelper.GetDataRowCountBySql(DBUtility.SqlLite.GetConn(DBName), countSql, 0), "0"))
            {
                strSql = new StringBuilder();
                strSql.Append(@" SELECT m.*  ,t.Num typenum,t.Name typename,c.Name clientname,e.user_name loginname,f.user_name chuName,f.Num cknum
                                FROM Bills m 
                                LEFT JOIN BillType0 t ON m.BTypeID=t.Num
                                LEFT JOIN Client c on m.ClientID=c.Num
                                LEFT JOIN VipHyLogin e on m.EmpID = e.num
                                LEFT JOIN VipHyLogin f on m.aretotal = f.num");
                // The affected-row value is stored in result and not read afterwards.
                int result = DBUtility.SQLiteHelper.ExecuteNonQuery(DBUtility.SqlLite.GetConn(DBName), strSql.ToString());
            }
            #endregion

            strSql = new StringBuilder();
            strSql.Append(@"SELECT m.*,c.Name as clientname,e.user_name loginname,f.user_name chuName,f.Num cknum FROM Bills m ");
            strSql.Append(@" LEFT JOIN Client c on m.ClientID=c.Num ");
            strSql.Append(@" left join billtype0 b on M.btypeid=b.num ");
            strSql.Append(@" LEFT JOIN VipHyLogin e on m.EmpID = e.num ");
            strSql.Append(@" LEFT JOIN VipHyLogin f on m.aretotal = f.num ");
            DBUtility.SQLiteHelper.ExecuteNonQuery(DBUtility.SqlLite.GetConn(DBName), strSql.ToString());

            string sql = @"SELECT m.* FROM Bills m left join billtype0 b on m.btypeid=b.num LEFT JOIN VipHyLogin e on m.EmpID = e.num " + str;//条件约束
            DBUtility.SQLiteHelper.ExecuteNonQuery(DBUtility.SqlLite.GetConn(DBName), sql);

            StringBuilder strSqlSub = new StringBuilder();
            strSqlSub.Append(@"SELECT * FROM (");
            strSqlSub.Append(@"SELECT TOP " + pageSize + @" m.*,t.Name typename,c.Name clientname,e.user_name loginname,f.user_name chuName,f.Num cknum");
            strSqlSub.Append(@" FROM Bills m");
            strSqlSub.Append(@" LEFT JOIN BillType0 t ON m.BTypeID=t.Num");
            strSqlSub.Append(@" left join billtype0 b on m.btypeid=b.num");
            strSqlSub.Append(@" LEFT JOIN Client c on m.ClientID=c.Num");
            strSqlSub.Append(@" LEFT JOIN VipHyLogin e on m.EmpID = e.num");
            // The filter is appended after the joins, with WHERE when it is empty and AND
            // otherwise. The NOT IN subquery applies the same joins and filter and skips
            // pageSize*(pIndex-1) rows. For example, pageSize 20 and pIndex 3 skip 40 rows and
            // return rows 41 to 60. pIndex 1 gives TOP 0, so nothing is skipped.
            strSqlSub.Append(@" LEFT JOIN VipHyLogin f on m.aretotal = f.num " + str + (string.IsNullOrEmpty(str) ? " WHERE" : " AND") + @" m.Num NOT IN (SELECT TOP " + pageSize * (pIndex - 1) + @" m.Num FROM Bills m left join billtype0 b on m.btypeid=b.num LEFT JOIN VipHyLogin e on m.EmpID = e.num " + str + @" ORDER BY m.Num DESC)");
            strSqlSub.Append(@" ORDER BY m.Num DESC");
            // The inner query is wrapped as a derived table named data so the page can be ordered
            // again by Num descending.
            strSqlSub.Append(@") data");
            strSqlSub.Append(@" ORDER BY data.Num");
            strSqlSub.Append(@" DESC");

            // The count uses the same joins and filter as the page query, so recordCount matches
            // the set being paged.
            sql = @"SELECT Count(*) FROM Bills m left join billtype0 b on m.btypeid=b.num LEFT JOIN VipHyLogin e on m.EmpID = e.num " + str;
            DataTable itemsTable = DBHelperSQLite.SQLiteHelper.GetTableBySql(DBUtility.SqlLite.GetConn(DBName), sql);
            recordCount = int.Parse(itemsTable.Rows[0][0].ToString());
            return DBHelperSQLite.SQLiteHelper.GetTableBySql(DBUtility.SqlLite.GetConn(DBName), strSqlSub.ToString());
        }

        #endregion

        #region 表格同步

        /// <summary>
        /// 获取表格设置
        /// </summary>
        public override DataTable GetTableSet(string DBName)
        {
            // Only the first 10 settings by Sort are returned. COLLATE NOCASE makes comparisons on
            // the returned Name column case-insensitive.
            string sql = @"SELECT t.Name COLLATE NOCASE AS Name,t.MinLength,t.MaxLength,t.Sort,t.Memo,t.IsHide,t.Num FROM TableSet t ORDER BY t.Sort limit 10";

            return DBHelperSQLite.SQLiteHelper.GetTableBySql(DBUtility.SqlLite.GetConn(DBName), sql);
        }
        /// <summary>
        /// 获取表格设置
        /// </summary>
        public override DataTable GetTableSetAll(string DbName)
        {
            // Same columns and order as GetTableSet, but with no row limit.
            string sql = @"SELECT t.Name COLLATE NOCASE AS Name,t.MinLength,t.MaxLength,t.Sort,t.Memo,t.IsHide,t.Num FROM TableSet t ORDER BY t.Sort";
            return DBHelperSQLite.SQLiteHelper.GetTableBySql(DBUtility.SqlLite.GetConn(DbName), sql);
        }
        /// <summary>
        /// 移动表格设置
        /// </summary>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // If any of the four arguments is null or empty, the method falls through to false
            // without touching the database.
            if (!string.IsNullOrEmpty(Num))
            {
                if (!string.IsNullOrEmpty(Sort))
                {
                    if (!string.IsNullOrEmpty(Numon))
                    {
                        if (!string.IsNullOrEmpty(Sorton))
                        {
                            // Num gets Sort-1 and Numon gets Sorton+1, sent as one two-statement
                            // batch. For example, Sort 5 and Sorton 4 become 4 and 5, which swaps
                            // two neighbours. Int32.Parse throws FormatException on non-numeric
                            // text.
                            string sql = string.Format(@"UPDATE TableSet SET Sort={0} WHERE Num='{1}'", Int32.Parse(Sort) - 1, EscapeSql(Num));
                            sql = sql + string.Format(@";UPDATE TableSet SET Sort='{0}' WHERE Num='{1}'", Int32.Parse(Sorton) + 1, EscapeSql(Numon));
                            // True means the helper reported more than zero affected rows for the
                            // batch.
                            if (DBHelperSQLite.SQLiteHelper.ExecuteNonQuery(DBUtility.SqlLite.GetConn(DBName), sql) > 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 修改表格设置
        /// </summary>
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            // The match is on Name, not Num, so every TableSet row with that name gets the new
            // IsHide value.
            string sql = string.Format(@"update TableSet set IsHide='{0}' where Name='{1}'", EscapeSql(isHide), EscapeSql(BillName));
            if (DBHelperSQLite.SQLiteHelper.ExecuteNonQuery(DBUtility.SqlLite.GetConn(DBName), sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获取所有票据类型
        /// </summary>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string typeSql = string.Empty;
            if (!string.IsNullOrEmpty(typeName))
            {
                // The Type condition is added only when typeName is given; otherwise only Num is
                // matched.
                typeSql = " AND Type='" + EscapeSql(typeName) + "'";
            }
            // LIMIT 1 caps the result at one RecordNumber row, and the table is empty when nothing
            // matches.
            string sql = " SELECT RecordNumber FROM Bills WHERE Num='" + EscapeSql(Billid) + "'" + typeSql + " LIMIT 1 ";
            return DBHelperSQLite.SQLiteHelper.GetTableBySql(DBUtility.SqlLite.GetConn(DBName), sql);
        }


        #endregion

        #region 节假日设置
        /// <summary>
        /// 新增节假日,已存在的日期更新
        /// </summary>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            // Any existing row for the same date and type is deleted first. The REPLACE then
            // inserts a fresh row stamped with the current local time, so saving the same day
            // again refreshes ModifyTime.
            string sql = "DELETE FROM TakeHoliday WHERE KaoqinDate='" + EscapeSql(KaoqinDate) + "' AND Type='" + EscapeSql(type) + "';";
            sql = sql + "REPLACE INTO TakeHoliday (KaoqinDate,Type,ModifyTime) VALUES ('" + EscapeSql(KaoqinDate) + "','" + EscapeSql(type) + "','"
                + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')"; //新增信息
            // Both statements go in one call, and the helper's affected-row count is returned as
            // is.
            return DBHelperSQLite.SQLiteHelper.ExecuteNonQuery(DBUtility.SqlLite.GetConn(DBName), sql);
        }
        /// <summary>
        /// 获取节假日信息
        /// </summary>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // Every holiday date and type is returned, with no filter or ordering.
            string sql = "SELECT KaoqinDate,Type FROM TakeHoliday";

            return DBHelperSQLite.SQLiteHelper.GetTableBySql(DBUtility.SqlLite.GetConn(DBName), sql);
        }
        /// <summary>
        /// 删除节假日数据
        /// </summary>
        public override int DelHolidayData(string num, string DBName)
        {
            // Deletes by the row's Num key and returns the helper's affected-row count, which is
            // zero when no row has that Num.
            string sql = "DELETE FROM TakeHoliday WHERE Num='" + EscapeSql(num) + "'";
            return DBHelperSQLite.SQLiteHelper.ExecuteNonQuery(DBUtility.SqlLite.GetConn(DBName), sql);
        }
        #endregion
    }
}
