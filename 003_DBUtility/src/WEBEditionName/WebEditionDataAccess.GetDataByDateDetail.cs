/*
 * Builds a date-filtered query from resource fragments, copies the matching rows into another
 * table of the SQLite database named by DbName, then reads back a result set and turns it into
 * upload models with nested image details. Every SQL fragment and column name is looked up by
 * numeric id through Text, and every caller-supplied or row-derived value passes through EscapeSql
 * before it is concatenated. The order matters: the source query runs first, then a batched
 * insert, an update, the read-back query with one detail query per qualifying row, and finally the
 * statement with id 345905 as a non-query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 根据日期获取数据
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            #region SQL预处理
            // The selected column list depends only on whether dateType equals resource 344673;
            // any other value, including an unexpected one, falls through to the 344759 list.
            string columns = "";
            if (dateType.Equals(Text(344673)))
            {
                columns = Text(344684);
            }
            else
            {
                columns = Text(344759);
            }

            // Five fragments form the source query, with the escaped Date as the fourth piece
            // between the 349801 and 350485 fragments.
            string[] sqlBELNORA = new string[5];
            sqlBELNORA[0] = Text(497589);
            sqlBELNORA[1] = columns;
            sqlBELNORA[2] = Text(349801);
            sqlBELNORA[3] = EscapeSql(Date);
            sqlBELNORA[4] = Text(350485);
            string sql = string.Concat(sqlBELNORA);
            #endregion

            DataTable dt = SQLiteDbContext.GetInstance().CreateDataTable(SQLiteDbContext.GetInstance().Query(DbName, sql));
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder sb = new StringBuilder();

            string selectSycgl = Text(345800);
            // The statement with id 345905 runs here as a scalar query only when the table named
            // by resource 345800 exists. The same text runs again as a non-query just before the
            // method returns.
            if (IsExistTableNameInSqlBELBERIA(DbName, selectSycgl))
            {
                sb = new StringBuilder();
                sb.Append(Text(345905));
                int countsycgl = SQLiteDbContext.GetInstance().QueryDataToInt(DbName, sb.ToString());
            }
            // Twelve fragments are joined into one statement whose integer result comes from a
            // single QueryDataToInt call.
            sb = new StringBuilder();
            sb.Append(Text(345946));
            sb.Append(Text(178732));
            sb.Append(Text(345993));
            sb.Append(Text(346044));
            sb.Append(Text(129224));
            sb.Append(Text(346093));
            sb.Append(Text(346148));
            sb.Append(Text(223977));
            sb.Append(Text(346205));
            sb.Append(Text(129560));
            sb.Append(Text(346256));
            sb.Append(Text(346311));
            int created = SQLiteDbContext.GetInstance().QueryDataToInt(DbName, sb.ToString());

            sb = new StringBuilder();
            // With no source rows the insert batch is skipped entirely, but the update and
            // read-back below still run.
            if (dt.Rows.Count > 0)
            {
                // One statement per source row is appended to the same builder, so the whole set
                // goes to the database in a single call after the loop.
                for (int v = 0; v < dt.Rows.Count; v++)
                {
                    sb.Append(Text(346364));
                    // The 21 slots hold an opening fragment, ten escaped values separated by
                    // fragment 13738, and a closing fragment 97044. Slot 5 is the Date parameter
                    // for every row, and column 149157 fills slots 7, 17 and 19.
                    string[] values = new string[21];
                    values[0] = Text(346560);
                    values[1] = EscapeSql(dt.Rows[v][Text(346583)].ToString());
                    values[2] = Text(13738);
                    values[3] = EscapeSql(dt.Rows[v][Text(346594)].ToString());
                    values[4] = Text(13738);
                    values[5] = EscapeSql(Date);
                    values[6] = Text(13738);
                    values[7] = EscapeSql(dt.Rows[v][Text(149157)].ToString());
                    values[8] = Text(13738);
                    values[9] = EscapeSql(dt.Rows[v][Text(281703)].ToString());
                    values[10] = Text(13738);
                    values[11] = EscapeSql(dt.Rows[v][Text(346603)].ToString());
                    values[12] = Text(13738);
                    values[13] = EscapeSql(dt.Rows[v][Text(346620)].ToString());
                    values[14] = Text(13738);
                    values[15] = EscapeSql(dt.Rows[v][Text(178510)].ToString());
                    values[16] = Text(13738);
                    values[17] = EscapeSql(dt.Rows[v][Text(149157)].ToString());
                    values[18] = Text(13738);
                    values[19] = EscapeSql(dt.Rows[v][Text(149157)].ToString());
                    values[20] = Text(97044);
                    sb.Append(string.Concat(values));
                }
                int inserted = SQLiteDbContext.GetInstance().ExecuteNonQuery(DbName, sb.ToString());
            }

            sb = new StringBuilder();
            // Runs unconditionally, after the insert batch when there was one.
            sb.Append(Text(350723));
            int updated = SQLiteDbContext.GetInstance().ExecuteNonQuery(DbName, sb.ToString());

            sb = new StringBuilder();
            sb.Append(Text(346999));
            DataTable resultline = SQLiteDbContext.GetInstance().CreateDataTable(SQLiteDbContext.GetInstance().Query(DbName, sb.ToString()));
            List<Belrator_UpimageModel> listvisit = new List<Belrator_UpimageModel>();
            if (resultline != null)
            {
                if (resultline.Rows.Count != 0)
                {
                    // Each qualifying row replaces this instance, so the initial object is never
                    // added to the list.
                    Belrator_UpimageModel item = new Belrator_UpimageModel();
                    for (int x = 0; x < resultline.Rows.Count; x++)
                    {
                        // Only rows whose column 281703 equals resource 12982 produce a model;
                        // other rows are skipped.
                        if (resultline.Rows[x][Text(281703)].ToString() == Text(12982))
                        {
                            item = new Belrator_UpimageModel();
                            item.datetime = resultline.Rows[x][Text(347072)].ToString();
                            // Joins two columns with separator 347083, for example values A and B
                            // give A, then the separator, then B.
                            item.alldate = string.Concat(resultline.Rows[x][Text(346654)].ToString(), Text(347083), resultline.Rows[x][Text(149157)].ToString());
                            // Each qualifying row triggers its own detail query, keyed by the
                            // escaped value of column 149157.
                            string hql = string.Concat(Text(347102), EscapeSql(resultline.Rows[x][Text(149157)].ToString()), Text(347179));
                            DataTable news = SQLiteDbContext.GetInstance().CreateDataTable(SQLiteDbContext.GetInstance().Query(DbName, hql));
                            List<Belrator_UpimageDetaModel> Belrator_UpimageDetaModellist = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel Belrator_UpimageDetaModelitem = new Belrator_UpimageDetaModel();
                            if (news != null)
                            {
                                if (news.Rows.Count != 0)
                                {
                                    for (int i = 0; i < news.Rows.Count; i++)
                                    {
                                        Belrator_UpimageDetaModelitem = new Belrator_UpimageDetaModel();
                                        Belrator_UpimageDetaModelitem.imageurl = news.Rows[i][Text(346583)].ToString();
                                        Belrator_UpimageDetaModelitem.imageloca = news.Rows[i][Text(346603)].ToString();
                                        Belrator_UpimageDetaModelitem.iscreated = news.Rows[i][Text(346620)].ToString();
                                        Belrator_UpimageDetaModelitem.serial = news.Rows[i][Text(178510)].ToString();
                                        Belrator_UpimageDetaModelitem.imagename = news.Rows[i][Text(346639)].ToString();
                                        // Set inside the detail loop, so a row with no detail
                                        // results leaves item.serial unassigned by this method.
                                        item.serial = resultline.Rows[x][Text(149157)].ToString();
                                        // Details take alldate from the Date argument, not from
                                        // the row, and pagetype is used only here.
                                        Belrator_UpimageDetaModelitem.alldate = Date;
                                        Belrator_UpimageDetaModelitem.pagetype = pagetype;
                                        Belrator_UpimageDetaModellist.Add(Belrator_UpimageDetaModelitem);
                                    }
                                }
                            }
                            //添加照片明细
                            AddVisitDetail(item, Belrator_UpimageDetaModellist);
                            // The model is added even when its detail list is empty.
                            listvisit.Add(item);
                        }
                    }
                }
            }

            sb = new StringBuilder();
            sb.Append(Text(345905));
            // The returned list is built before this statement runs.
            int cleared = SQLiteDbContext.GetInstance().ExecuteNonQuery(DbName, sb.ToString());
            return listvisit;
        }

        /// <summary>
        /// Resolves a numeric id to its stored string; every SQL fragment and column name in this
        /// method comes through here.
        /// </summary>
        private static string Text(int id)
        {
            return DataAccessHelpers.ResourceStrings.GetString(id);
        }
    }
}
