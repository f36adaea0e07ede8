/*
 * Three overrides on ERPA8Solrarel build SQL text from resource strings looked up by numeric id,
 * splice in caller values after passing them through SqlText, and run it with a new DbHelperSQL
 * for the database named by DBName. GetCusPtypeAlarmSet first reads a time value for the given
 * btypeid. When that lookup comes back short, it executes a statement built from a default time
 * instead. When ptypeid items are given, it then queries related rows and runs one batch with a
 * statement per row before returning a filtered listing. GetExcelPtypeStock stacks optional
 * filters into one long query, and UpdatePtypeAlarmSetValue picks one of three update templates by
 * type.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Text;
using DBUtility;
using System.Linq;
using System.IO;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 销售预警
        /// </summary>
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            // btypeid is sanitized once here and reused in every statement below, including the
            // union query and the stored-time statement.
            btypeid = SqlText(btypeid);
            // The first query selects by customer id so the method can learn the time value stored
            // for this btypeid before touching anything else.
            string sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(225849), btypeid, DataAccessHelpers.ResourceStrings.GetString(64635));
            DataTable ds = new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(16660)];
            string topTime = string.Empty;
            // The row count is compared with a constant; only when it is exceeded is a stored time
            // read, otherwise a default is produced and written out.
            if (ds.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(16664))
            {
                // topTime comes from a named column of one row of the lookup result and is later
                // embedded in every per-row statement.
                topTime = ds.Rows[DataAccessHelpers.IntConstants.GetIndex(16668)][DataAccessHelpers.ResourceStrings.GetString(225968)].ToString();
            }
            else
            {
                // No stored time was found, so a default is taken from a shared helper that
                // receives this instance.
                topTime = Support.SharedSlot100.GetDefault(this);
                // The statement is assembled by placing fixed resource pieces, the default time
                // and btypeid into slots of a string array and concatenating them.
                string[] names = new string[DataAccessHelpers.IntConstants.GetIndex(16672)];
                names[DataAccessHelpers.IntConstants.GetIndex(16676)] = DataAccessHelpers.ResourceStrings.GetString(225993);
                names[DataAccessHelpers.IntConstants.GetIndex(16680)] = topTime;
                names[DataAccessHelpers.IntConstants.GetIndex(16684)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                names[DataAccessHelpers.IntConstants.GetIndex(16688)] = btypeid;
                names[DataAccessHelpers.IntConstants.GetIndex(16692)] = DataAccessHelpers.ResourceStrings.GetString(226171);
                sql = string.Concat(names);
                // This statement runs on its own connection before any listing query, so the
                // default time is written out before the method continues.
                new DbHelperSQL(DBName).ExecuteSql(sql);
            }
            // btypeFilter stays empty when btypeid is null or empty, and the listing query is then
            // formatted with no customer restriction.
            string btypeFilter = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                btypeFilter = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(226194), btypeid, DataAccessHelpers.ResourceStrings.GetString(4546));
            }
            string sql_gl = string.Empty;
            string querySql = string.Empty;
            // With no ptypeid the union query and per-row statements are skipped entirely and only
            // the listing is returned.
            if (string.IsNullOrEmpty(ptypeid))
            {
                querySql = Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(226243), btypeFilter);
                return new DbHelperSQL(DBName).Query(querySql).Tables[DataAccessHelpers.IntConstants.GetIndex(16696)];
            }
            // A separator array is filled from the constant table and used to split ptypeid into
            // its items.
            char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(16700)];
            separators[DataAccessHelpers.IntConstants.GetIndex(16704)] = (char)DataAccessHelpers.IntConstants.GetIndex(16708);
            string[] ptypeIds = ptypeid.Split(separators);
            string unionSql;
            DataTable dtgl;
            int index = DataAccessHelpers.IntConstants.GetIndex(16712);
            while (index < ptypeIds.Length)
            {
                // Each item is cut using the position of the first occurrence of a given character
                // as the Substring length; if that character is absent, IndexOf returns -1 and
                // Substring throws ArgumentOutOfRangeException.
                string ptypeItem = ptypeIds[index].Substring(DataAccessHelpers.IntConstants.GetIndex(16716), ptypeIds[index].IndexOf((char)DataAccessHelpers.IntConstants.GetIndex(16720)));
                // Items are sanitized individually because ptypeid as a whole never passes through
                // SqlText.
                ptypeItem = SqlText(ptypeItem);
                // One special item value gets a fragment built from a constant rather than from
                // the item itself.
                if (string.Equals(ptypeItem, DataAccessHelpers.ResourceStrings.GetString(28256)))
                {
                    sql_gl = Support.StringConcatenator3.Concat(sql_gl, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(227301), DataAccessHelpers.IntConstants.GetIndex(16724)));
                }
                else if (index == 0)
                {
                    sql_gl = Support.StringConcatenator3.Concat(sql_gl, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(227336), ptypeItem));
                }
                else
                {
                    sql_gl = Support.StringConcatenator3.Concat(sql_gl, Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(227421), ptypeItem));
                }
                // The step is read from the constant table rather than written as a literal, so
                // the loop advances by that amount.
                index += DataAccessHelpers.IntConstants.GetIndex(16728);
            }
            // All fragments are joined into one query together with btypeid, so a single round
            // trip returns the rows for every item.
            unionSql = Support.InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(227514), sql_gl, btypeid);
            dtgl = new DbHelperSQL(DBName).Query(unionSql).Tables[DataAccessHelpers.IntConstants.GetIndex(16732)];
            // Per-row statements are built and run only when the combined query returns more rows
            // than the constant threshold.
            if (dtgl.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(16736))
            {
                string sqlinsert = string.Empty;
                int insertnum = DataAccessHelpers.IntConstants.GetIndex(16740);
                while (insertnum < dtgl.Rows.Count)
                {
                    string[] name1 = new string[DataAccessHelpers.IntConstants.GetIndex(16744)];
                    // The accumulated text from earlier rows goes in as one of the pieces, so each
                    // pass grows sqlinsert rather than replacing it.
                    name1[DataAccessHelpers.IntConstants.GetIndex(16748)] = sqlinsert;
                    name1[DataAccessHelpers.IntConstants.GetIndex(16752)] = DataAccessHelpers.ResourceStrings.GetString(228504);
                    name1[DataAccessHelpers.IntConstants.GetIndex(16756)] = topTime;
                    name1[DataAccessHelpers.IntConstants.GetIndex(16760)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    // Each statement pairs the shared topTime with a value read from a named
                    // column of the current result row.
                    name1[DataAccessHelpers.IntConstants.GetIndex(16764)] = dtgl.Rows[insertnum][DataAccessHelpers.ResourceStrings.GetString(228740)].ToString();
                    name1[DataAccessHelpers.IntConstants.GetIndex(16768)] = DataAccessHelpers.ResourceStrings.GetString(228753);
                    sqlinsert = string.Concat(name1);
                    insertnum += DataAccessHelpers.IntConstants.GetIndex(16772);
                }
                // The statements for all rows run together in one ExecuteSql call, not one call
                // per row.
                new DbHelperSQL(DBName).ExecuteSql(sqlinsert);
            }
            // This is the same listing query as the early return, now issued after the writes
            // above.
            querySql = Support.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(226243), btypeFilter);
            return new DbHelperSQL(DBName).Query(querySql).Tables[DataAccessHelpers.IntConstants.GetIndex(16776)];
        }
        /// <summary>
        /// 导出报表库存
        /// </summary>
        public override DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {
            // All four filters are sanitized before the emptiness checks below decide which of
            // them become clauses.
            StartTime = SqlText(StartTime);
            EndTime = SqlText(EndTime);
            cusid = SqlText(cusid);
            empid = SqlText(empid);
            StringBuilder Sql = new StringBuilder();
            string strWhere = "";
            // Each non-empty value adds a clause with its own prefix and a shared suffix; empty
            // values add nothing, so any combination of filters from none to all four is valid.
            if (!string.IsNullOrEmpty(StartTime))
            {
                strWhere = DataAccessHelpers.SqlClauseBuilder.Append(strWhere, DataAccessHelpers.ResourceStrings.GetString(217440), StartTime, DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strWhere = DataAccessHelpers.SqlClauseBuilder.Append(strWhere, DataAccessHelpers.ResourceStrings.GetString(217483), EndTime, DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                strWhere = DataAccessHelpers.SqlClauseBuilder.Append(strWhere, DataAccessHelpers.ResourceStrings.GetString(217528), cusid, DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            if (!string.IsNullOrEmpty(empid))
            {
                strWhere = DataAccessHelpers.SqlClauseBuilder.Append(strWhere, DataAccessHelpers.ResourceStrings.GetString(217565), empid, DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            // The query is appended piece by piece in a fixed order, and moving any piece would
            // change the resulting statement.
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(228800));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(228833));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(218464));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(218596));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(218796));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(218946));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(219098));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(219464));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(219620));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(219828));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(220042));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(220390));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(220590));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(220788));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(220986));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(221190));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(221372));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(221558));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(221768));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(221972));
            // The collected filter clauses are attached right after this one fixed piece, so they
            // apply only at this point of the statement.
            DataAccessHelpers.StringBuilderAppender.Append(Sql, Support.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(222162), strWhere));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(222267));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(222405));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(222607));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(222817));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(223011));
            DataAccessHelpers.StringBuilderAppender.Append(Sql, DataAccessHelpers.ResourceStrings.GetString(229763));
            // The builder is turned into text and one table is taken from the result set by index.
            return new DbHelperSQL(DBName).Query(Support.SingletonHolder116.ToText(Sql)).Tables[DataAccessHelpers.IntConstants.GetIndex(16780)];
        }

        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            // type is not sanitized because it is only compared below and never concatenated into
            // the SQL.
            btypeid = SqlText(btypeid);
            fieldValue = SqlText(fieldValue);
            fieldValue2 = SqlText(fieldValue2);
            billnumberid = SqlText(billnumberid);
            string sql = "";
            // The first template is the only one that uses both fieldValue and fieldValue2; the
            // other two branches ignore fieldValue2.
            if (string.Equals(type, DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                // Each branch ends with the same tail of pieces built around btypeid and
                // billnumberid, so every update targets the same customer and bill key.
                string[] names = new string[DataAccessHelpers.IntConstants.GetIndex(16784)];
                names[DataAccessHelpers.IntConstants.GetIndex(16788)] = DataAccessHelpers.ResourceStrings.GetString(229937);
                names[DataAccessHelpers.IntConstants.GetIndex(16792)] = fieldValue;
                names[DataAccessHelpers.IntConstants.GetIndex(16796)] = DataAccessHelpers.ResourceStrings.GetString(230048);
                names[DataAccessHelpers.IntConstants.GetIndex(16800)] = fieldValue2;
                names[DataAccessHelpers.IntConstants.GetIndex(16804)] = DataAccessHelpers.ResourceStrings.GetString(230073);
                names[DataAccessHelpers.IntConstants.GetIndex(16808)] = btypeid;
                names[DataAccessHelpers.IntConstants.GetIndex(16812)] = DataAccessHelpers.ResourceStrings.GetString(230108);
                names[DataAccessHelpers.IntConstants.GetIndex(16816)] = billnumberid;
                names[DataAccessHelpers.IntConstants.GetIndex(16820)] = DataAccessHelpers.ResourceStrings.GetString(75);
                sql = string.Concat(names);
            }
            else if (string.Equals(type, DataAccessHelpers.ResourceStrings.GetString(14008)))
            {
                string[] nameq = new string[DataAccessHelpers.IntConstants.GetIndex(16824)];
                nameq[DataAccessHelpers.IntConstants.GetIndex(16828)] = DataAccessHelpers.ResourceStrings.GetString(230149);
                nameq[DataAccessHelpers.IntConstants.GetIndex(16832)] = fieldValue;
                nameq[DataAccessHelpers.IntConstants.GetIndex(16836)] = DataAccessHelpers.ResourceStrings.GetString(230073);
                nameq[DataAccessHelpers.IntConstants.GetIndex(16840)] = btypeid;
                nameq[DataAccessHelpers.IntConstants.GetIndex(16844)] = DataAccessHelpers.ResourceStrings.GetString(230108);
                nameq[DataAccessHelpers.IntConstants.GetIndex(16848)] = billnumberid;
                nameq[DataAccessHelpers.IntConstants.GetIndex(16852)] = DataAccessHelpers.ResourceStrings.GetString(75);
                sql = string.Concat(nameq);
            }
            else if (string.Equals(type, DataAccessHelpers.ResourceStrings.GetString(14197)))
            {
                string[] names3 = new string[DataAccessHelpers.IntConstants.GetIndex(16856)];
                names3[DataAccessHelpers.IntConstants.GetIndex(16860)] = DataAccessHelpers.ResourceStrings.GetString(230254);
                names3[DataAccessHelpers.IntConstants.GetIndex(16864)] = fieldValue;
                names3[DataAccessHelpers.IntConstants.GetIndex(16868)] = DataAccessHelpers.ResourceStrings.GetString(230073);
                names3[DataAccessHelpers.IntConstants.GetIndex(16872)] = btypeid;
                names3[DataAccessHelpers.IntConstants.GetIndex(16876)] = DataAccessHelpers.ResourceStrings.GetString(230108);
                names3[DataAccessHelpers.IntConstants.GetIndex(16880)] = billnumberid;
                names3[DataAccessHelpers.IntConstants.GetIndex(16884)] = DataAccessHelpers.ResourceStrings.GetString(75);
                sql = string.Concat(names3);
            }
            // The integer from ExecuteSql is passed straight back to the caller.
            return new DbHelperSQL(DBName).ExecuteSql(sql);
        }
    }
}
