/*
 * Reads and updates records in a per-call SQLite database chosen by the DBName argument, splicing
 * caller values into SQL text that comes from ColumnDictionaries or StringTable. Each string value
 * is passed through SqlSafe before being placed between single quotes. Optional filters are built
 * as " and column='value'" fragments that are appended to, or formatted into, the stored SQL.
 * GetBillListData runs several statements in a fixed order before its read, while the other
 * methods run one or two statements and return the first result table or a row-count-based result.
 */
using System;
using System.Data.SQLite;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Each filter is added only when its argument is non-empty, so all-empty arguments leave
        /// strWhere empty and the export query runs unfiltered. The date bounds are inclusive and
        /// compare DATE() of the first ten characters of sheMaketime, so any time-of-day part of
        /// the stored value is ignored.
        /// </summary>
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            string strWhere = "";

            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere += string.Format(" and {0}='{1}' {2}", ColumnDictionaries.sheBTypeId, SqlSafe(btypeid), "");
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                strWhere += string.Format(" and {0}='{1}' {2}", "sheBMan", SqlSafe(loginid), "");
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                strWhere += string.Format(" and {0}>='{1}' {2}", "DATE(substr(sheMaketime,1,10))", SqlSafe(begindate), "");
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strWhere += string.Format(" and {0}<='{1}' {2}", "DATE(substr(sheMaketime,1,10))", SqlSafe(enddate), "");
            }

            var strSql = string.Format(ColumnDictionaries.OutExcelCustomerCard, strWhere);

            var dt = DBHelperSQLite.Query(DBName, strSql).Tables[0];

            return dt;
        }

        /// <summary>
        /// Two queries are run: the paged rows of tabbillsubset for one seBillNumberID, and a
        /// separate count for the same bill that is written to the ref count.
        /// </summary>
        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {
            var strWhere = string.Format(ColumnDictionaries.pageStringTStr, "tabbillsubset", ColumnDictionaries.pageCloumnTypeID, pageSize, ColumnDictionaries.pageCloumnType, page, "seBillNumberID", SqlSafe(billnumberid), ColumnDictionaries.pageSpaceStr);
            var dt = DBHelperSQLite.Query(DBName, strWhere).Tables[0];
            var strSql = string.Format(ColumnDictionaries.detailString, SqlSafe(billnumberid));
            var dtSub = DBHelperSQLite.Query(DBName, strSql).Tables[0];
            // Rows[0] needs the count query to return at least one row, otherwise an exception is
            // thrown before dt is returned.
            count = Convert.ToInt32(dtSub.Rows[0][0].ToString());
            return dt;
        }

        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {

            var strWhere = "";

            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere += string.Format(" and {0}='{1}' {2}", ColumnDictionaries.sheBTypeId, SqlSafe(btypeid), "");
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                strWhere += string.Format(" and {0}='{1}' {2}", "sheBMan", SqlSafe(loginid), "");
            }

            StringBuilder s = new StringBuilder();
            var columnCheck = StringTable.GetString(208728);
            // The first result column of the StringTable query is compared as text with another
            // StringTable string, and the extra statement runs only on an exact match.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(columnCheck, 0)) == StringTable.GetString(12982))
            {
                s = new StringBuilder();
                s.Append(StringTable.GetString(208847));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(s.ToString());
            }

            s = new StringBuilder();
            s.Append(StringTable.GetString(208902));
            s.Append(StringTable.GetString(178732));
            s.Append(StringTable.GetString(208963));
            s.Append(StringTable.GetString(209020));
            s.Append(StringTable.GetString(212451));
            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(s.ToString());

            // strWhere is appended to the end of this statement's text, so the btypeid and loginid
            // filters shape the rows it acts on before the paged read below.
            var sql = StringTable.GetString(209116) + strWhere;
            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sql);

            s = new StringBuilder();
            s.Append(StringTable.GetString(209603));
            s.Append(string.Format(StringTable.GetString(212488), pageSize, StringTable.GetString(212537)));
            s.Append(StringTable.GetString(747849));
            s.Append(StringTable.GetString(209836));
            s.Append(StringTable.GetString(210040));
            s.Append(StringTable.GetString(212903));
            // The offset is pageSize * (pIndex - 1), so pIndex is 1-based: pageSize 20 and pIndex
            // 3 skip 40 rows, and pIndex 1 skips none.
            s.Append(string.Format(StringTable.GetString(213119), pageSize * (pIndex - 1), StringTable.GetString(213204)));
            s.Append(StringTable.GetString(213299));
            s.Append(StringTable.GetString(748047));
            s.Append(StringTable.GetString(748211));
            s.Append(StringTable.GetString(210615));

            sql = string.Format(StringTable.GetString(748499));
            var dt = DBHelperSQLite.Query(DBName, sql).Tables[0];
            // recordCount is the number of rows returned by this separate query, not by the paged
            // query, which is executed last and returned.
            recordCount = dt.Rows.Count;
            return DBHelperSQLite.Query(DBName, s.ToString()).Tables[0];
        }

        public override DataTable GetTableSet(string DBName)
        {
            var strSql = ColumnDictionaries.GetTableSet;
            return DBHelperSQLite.Query(DBName, strSql).Tables[0];
        }

        public override DataTable GetTableSetAll(string DbName)
        {
            var strSql = ColumnDictionaries.GetTableSetRc;
            var dt = DBHelperSQLite.Query(DbName, strSql).Tables[0];
            return dt;
        }

        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // All four arguments must be non-empty, otherwise nothing is updated and false is
            // returned; Convert.ToInt32 throws if Sort or Sorton is not numeric.
            if (!(string.IsNullOrEmpty(Num) || string.IsNullOrEmpty(Sort) || string.IsNullOrEmpty(Numon) || string.IsNullOrEmpty(Sorton)))
            {
                int n = Convert.ToInt32(Sort);
                int k = Convert.ToInt32(Sorton);


                // Num is set to Sorton - 1 and Numon to Sort + 1, and both statements run in one
                // ExecuteSql call. For example, Sort 5 and Sorton 3 give Num the value 2 and Numon
                // the value 6.
                string str = string.Format(ColumnDictionaries.UpdatSetDisPS, k - 1, SqlSafe(Num));
                str += string.Format(ColumnDictionaries.UpdatSetDisPS, n + 1, SqlSafe(Numon));
                // True is returned when the combined execution affects at least one row.
                if (DBHelperSQLite.ExecuteSql(DBName, str) > 0)
                {

                    return true;
                }
                else { return false; }
            }
            return false;
        }
        /// <summary>
        /// 更新结算方式是否隐藏
        /// </summary>
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            var str = string.Format(ColumnDictionaries.UpdatSetIsHid, SqlSafe(isHide), SqlSafe(BillName));
            // A match on no rows returns false.
            if (DBHelperSQLite.ExecuteSql(DBName, str) > 0)
            {

                return true;
            }
            else { return false; }
        }

        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            var typeMain = string.Empty;
            if (!string.IsNullOrEmpty(typeName))
            {
                // The billtype filter is added only when typeName is given, so an empty typeName
                // returns rows of every type for the bill.
                typeMain = string.Format(" and billtype='{0}' {1}", SqlSafe(typeName), "");
            }


            var strSql = string.Format(ColumnDictionaries.richViewString, ColumnDictionaries.htmlviewtxt, SqlSafe(Billid), "", typeMain, "");

            return DBHelperSQLite.Query(DBName, strSql).Tables[0];


        }

        #region 考勤设置
        /// <summary>
        /// 导入节假日
        /// </summary>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            var strnum = string.Format(ColumnDictionaries.HolidayIsExit, SqlSafe(KaoqinDate), SqlSafe(type));
            // The statement built from HolidayIsExit comes first, and a second statement follows
            // it with the date, the type and the current local time inserted between StringTable
            // fragments. The time is formatted with a pattern that is also taken from StringTable.
            var strSql = strnum + StringTable.GetString(216963) + SqlSafe(KaoqinDate) + StringTable.GetString(13738) + SqlSafe(type) + StringTable.GetString(13738) + DateTime.Now.ToString(StringTable.GetString(21734)) + StringTable.GetString(97044);

            // The return value is the affected-row count reported by ExecuteSql for the whole
            // combined text.
            var kcNum = DBHelperSQLite.ExecuteSql(DBName, strSql);
            return kcNum;
        }

        /// <summary>
        /// 获取节假日信息
        /// </summary>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // The same fixed query runs whatever aType is passed.
            var sql = ColumnDictionaries.getholidaySql;
            return DBHelperSQLite.Query(DBName, sql).Tables[0];
        }




        #endregion

        /// <summary>
        /// Each single quote is doubled so the value can sit inside a single-quoted SQL literal,
        /// for example O'Brien becomes O''Brien; null is returned unchanged.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }


}
