/*
 * Builds SQL text from numbered StringTable fragments, with caller values passed through SqlText,
 * and runs it on the database that DBName selects through DbHelperSQL.getDataBase.
 * GetViewCusBaiFangList and GetVisitDetailList return one page of rows and set count through the
 * ref parameter. GetVisitDetailList runs its statements in a fixed order on the same database: a
 * conditional check-and-execute, a fixed statement, an insert filtered by a where clause, then a
 * count and a paged select. SaveCallPlanning looks up a value by etypeid and executes one
 * statement built from the arguments and a day count.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region V4.0
        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            // Sql collects filters for the user and both dates, while Sql1 collects only the date
            // filters; each stays empty when its inputs are null or empty, so the template
            // receives empty strings.
            string Sql = string.Empty;
            string Sql1 = string.Empty;
            if (!string.IsNullOrEmpty(userid))
            {
                Sql += StringTable.GetString(117140) + SqlText(userid) + StringTable.GetString(3626);
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                Sql += StringTable.GetString(117177) + SqlText(begindate) + StringTable.GetString(3626);
                Sql1 += StringTable.GetString(117214) + SqlText(begindate) + StringTable.GetString(3626);
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                Sql += StringTable.GetString(117289) + SqlText(enddate) + StringTable.GetString(3626);
                Sql1 += StringTable.GetString(117326) + SqlText(enddate) + StringTable.GetString(3626);
            }
            string Temp = string.Format(StringTable.GetString(575587), Sql, Sql1);
            // The total is found by running the whole unpaged query and counting the returned
            // rows, so every matching row is loaded just to set count.
            count = DbHelperSQL.getDataBase(DBName).Query(Temp).Tables[IntConstants.GetIndex(120484)].Rows.Count;

            // The upper bound is page + pagesize, so page acts as a starting row offset rather
            // than a page number; for example, page 20 and pagesize 10 give an upper bound of 30.
            string sql = string.Format(StringTable.GetString(578851), Sql, Sql1, page + IntConstants.GetIndex(120504), page + pagesize);
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(120512)];
        }

        #region 智能拜访
        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            // Both branches run the same statement sequence and differ only in the where clause.
            // This branch filters by billid alone, while the else branch also uses billdate and
            // enddate.
            if (state == StringTable.GetString(39499))
            {
                StringBuilder whereStr = new StringBuilder();
                whereStr.Append(string.Format(StringTable.GetString(583553), SqlText(billid)));
                StringBuilder sql = new StringBuilder();
                StringBuilder checkSql = new StringBuilder();
                checkSql.Append(StringTable.GetString(128867));
                // The statement in fragment 128986 runs only when the check query's single result,
                // converted to a string, equals fragment 12982; a null result converts to an empty
                // string.
                if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(checkSql.ToString(), IntConstants.GetIndex(120516))) == StringTable.GetString(12982))
                {
                    sql = new StringBuilder();
                    sql.Append(StringTable.GetString(128986));
                    DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sql.ToString());
                }
                // The fixed statement assembled from these fragments runs on every call, after the
                // conditional step and before the insert that depends on it.
                sql = new StringBuilder();
                sql.Append(StringTable.GetString(129041));
                sql.Append(StringTable.GetString(129102));
                sql.Append(StringTable.GetString(129175));
                sql.Append(StringTable.GetString(129224));
                sql.Append(StringTable.GetString(129281));
                sql.Append(StringTable.GetString(129340));
                sql.Append(StringTable.GetString(129397));
                sql.Append(StringTable.GetString(129454));
                sql.Append(StringTable.GetString(129511));
                sql.Append(StringTable.GetString(129560));
                sql.Append(StringTable.GetString(587127));
                sql.Append(StringTable.GetString(129615));
                sql.Append(StringTable.GetString(587174));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sql.ToString());

                StringBuilder insertSql = new StringBuilder();
                // The inner Format inserts the where clause into the template. The outer Format
                // then formats the result again with an array of null arguments, which collapses
                // doubled braces to single ones and fills any numbered placeholders with empty
                // strings. A placeholder index beyond the array length throws FormatException.
                insertSql.Append(string.Format(string.Format(StringTable.GetString(587233), whereStr), new object[IntConstants.GetIndex(120520)]));
                DbHelperSQL.getDataBase(DBName).ExecuteSql(insertSql.ToString());

                StringBuilder pageSql = new StringBuilder();
                string countSql = StringTable.GetString(130072);
                // count comes from a separate scalar query, so it reflects everything the insert
                // above added rather than only the page returned below.
                count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(countSql));
                pageSql.Append(string.Format(StringTable.GetString(587525), page + IntConstants.GetIndex(120524), page + pagesize));
                return DbHelperSQL.getDataBase(DBName).Query(pageSql.ToString()).Tables[IntConstants.GetIndex(120528)];
            }
            else
            {
                StringBuilder whereStr = new StringBuilder();
                // All three values are escaped with SqlText and placed into one template, so none
                // of them are skipped when empty, unlike the filters in GetViewCusBaiFangList.
                whereStr.Append(string.Format(StringTable.GetString(1158347), SqlText(billid), SqlText(billdate), SqlText(enddate)));
                StringBuilder sql = new StringBuilder();
                StringBuilder checkSql = new StringBuilder();
                checkSql.Append(StringTable.GetString(128867));
                if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(checkSql.ToString(), IntConstants.GetIndex(120532))) == StringTable.GetString(12982))
                {
                    sql = new StringBuilder();
                    sql.Append(StringTable.GetString(128986));
                    DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sql.ToString());
                }
                sql = new StringBuilder();
                sql.Append(StringTable.GetString(129041));
                sql.Append(StringTable.GetString(129102));
                sql.Append(StringTable.GetString(129175));
                sql.Append(StringTable.GetString(129224));
                sql.Append(StringTable.GetString(129281));
                sql.Append(StringTable.GetString(129340));
                sql.Append(StringTable.GetString(129397));
                sql.Append(StringTable.GetString(129454));
                sql.Append(StringTable.GetString(129511));
                sql.Append(StringTable.GetString(129560));
                sql.Append(StringTable.GetString(587127));
                sql.Append(StringTable.GetString(129615));
                sql.Append(StringTable.GetString(587174));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sql.ToString());

                StringBuilder insertSql = new StringBuilder();
                insertSql.Append(string.Format(string.Format(StringTable.GetString(587233), whereStr), new object[IntConstants.GetIndex(120536)]));
                DbHelperSQL.getDataBase(DBName).ExecuteSql(insertSql.ToString());

                StringBuilder pageSql = new StringBuilder();
                string countSql = StringTable.GetString(130072);
                count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(countSql));
                pageSql.Append(string.Format(StringTable.GetString(587525), page + IntConstants.GetIndex(120540), page + pagesize));
                return DbHelperSQL.getDataBase(DBName).Query(pageSql.ToString()).Tables[IntConstants.GetIndex(120544)];
            }
        }
        #endregion
        #region 安排下次拜访
        /// <summary>
        /// 安排下次拜访(增加下次拜访)
        /// </summary>
        public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
        {
            string ids = string.Empty;
            // The second format argument is another table fragment rather than caller input.
            string esql = string.Format(StringTable.GetString(135745), SqlText(etypeid), StringTable.GetString(135848));
            DataTable dt1 = DbHelperSQL.getDataBase(DBName).Query(esql).Tables[IntConstants.GetIndex(120548)];
            // When the lookup returns no rows, ids stays empty and an empty value is written into
            // the saved statement.
            if (dt1.Rows.Count > IntConstants.GetIndex(120552))
            {
                ids = dt1.Rows[IntConstants.GetIndex(120556)][StringTable.GetString(135883)].ToString();
            }
            // DateTime.Parse throws FormatException for unparsable strdate or enddate, so nothing
            // is executed in that case.
            DateTime setdt = DateTime.Parse(strdate);
            TimeSpan ts = DateTime.Parse(enddate) - setdt;
            // TimeSpan.Days drops partial days and is negative when enddate precedes strdate; for
            // example, dates three days apart give 3 before the constant is added.
            int align = ts.Days + IntConstants.GetIndex(120560);
            string sql_ApSave = StringTable.GetString(135902) + SqlText(etypeid) + StringTable.GetString(107408) + SqlText(ids)
                + StringTable.GetString(107435) + SqlText(strdate) + StringTable.GetString(107460) + SqlText(enddate)
                + StringTable.GetString(135991) + align + StringTable.GetString(96868) + SqlText(LoginId)
                + StringTable.GetString(136008) + SqlText(billid) + StringTable.GetString(75);
            // The result of ExecuteSql is returned to the caller unchanged.
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql_ApSave);
        }
        #endregion
        #endregion
    }
}
