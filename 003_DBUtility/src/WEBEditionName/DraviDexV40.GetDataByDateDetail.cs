/*
 * Loads the page list for one date and returns it as Belrator_UpimageModel objects, each carrying
 * its detail image rows. Every step runs on the database named by DbName, in this order: read the
 * source pages for the date, run a conditional statement and then a fixed statement, write one
 * batched statement built from the source rows, run another statement, read the result set, and
 * run a final statement before returning. All SQL text apart from the table name, date and row
 * values comes from DataAccessHelpers.ResourceStrings by numeric id, so what each step does
 * depends on those stored statements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region 拓普清华平面v4.0在线版
        /// <summary>
        /// Returns an empty list, never null, when the final read yields no table, no rows, or no
        /// row with a matching pagemark; pagetype is only copied onto detail rows.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            // A dateType of "4" reads from Belrator_RiYu3; every other value, including null,
            // reads from Belrator_banmian.
            string tablename = "";
            if (dateType == "4")
            {
                tablename = "Belrator_RiYu3";
            }
            else
            {
                tablename = "Belrator_banmian";
            }
            // The query is made of the table name, a stored fragment, the date passed through
            // SqlText, and a closing quote with an ascending order on bmnameId, so the batched
            // statement below follows that order.
            string[] args = { "Select ", tablename, DataAccessHelpers.ResourceStrings.GetString(349801), SqlText(Date), "'" + " ORDER BY bmnameId ASC" };
            string quodata = String.Concat(args);
            DataTable dt = SQLHelper.GetDataTable(SQLHelper.Sqlstr(SQLHelper.OpenString(DbName), quodata));

            //主体内容
            StringBuilder sWhere = new StringBuilder();
            string hui = DataAccessHelpers.ResourceStrings.GetString(345800);
            // The statement with id 345905 runs here only when this scalar query returns the
            // marker string. The same id runs again, unconditionally, just before the return. Its
            // integer result is not used.
            if (SQLHelper.sqlScale(SQLHelper.OpenString(DbName), hui) == "<JIANZ>")
            {
                sWhere = new StringBuilder();
                sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(345905));
                //执行sql
                int i2 = SQLHelper.executeScale(SQLHelper.OpenString(DbName), sWhere.ToString());
            }

            // This twelve-fragment statement runs on every call, whether or not any source rows
            // were found.
            sWhere = new StringBuilder();
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(345946));
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(178732));
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(345993));
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(346044));
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(129224));
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(346093));
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(346148));
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(223977));
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(346205));
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(129560));
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(346256));
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(346311));
            SQLHelper.executeScale(SQLHelper.OpenString(DbName), sWhere.ToString());

            sWhere = new StringBuilder();
            // With zero source rows nothing is written here, but the later read still runs.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(346364));
                    // Each row adds one fragment of ten values passed through SqlText and joined
                    // by the separator with id 13738: Id, a stored-name column, the Date argument,
                    // bmname, pagemark, the three image columns, and then bmname twice more. For
                    // three source rows the builder holds three fragments, which are sent in a
                    // single ExecuteSql call.
                    string[] values = {
                        DataAccessHelpers.ResourceStrings.GetString(346560),
                        SqlText(dt.Rows[i]["Id"].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(13738),
                        SqlText(dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(346594)].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(13738),
                        SqlText(Date),
                        DataAccessHelpers.ResourceStrings.GetString(13738),
                        SqlText(dt.Rows[i]["bmname"].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(13738),
                        SqlText(dt.Rows[i]["pagemark"].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(13738),
                        SqlText(dt.Rows[i]["Imgbig"].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(13738),
                        SqlText(dt.Rows[i]["Imgcircle"].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(13738),
                        SqlText(dt.Rows[i]["Imgpdf"].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(13738),
                        SqlText(dt.Rows[i]["bmname"].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(13738),
                        SqlText(dt.Rows[i]["bmname"].ToString()),
                        DataAccessHelpers.ResourceStrings.GetString(97044)
                    };
                    sWhere.Append(String.Concat(values));
                }
                DbHelperSQL.ExecuteSql(SQLHelper.OpenString(DbName), sWhere.ToString());
            }

            // This stored statement runs between the batched write and the read below.
            sWhere = new StringBuilder();
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(350723));
            DbHelperSQL.ExecuteSql(SQLHelper.OpenString(DbName), sWhere.ToString());

            sWhere = new StringBuilder();
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(346999));
            // The returned models are built from dt2; the source table dt is not used after the
            // batch.
            DataTable dt2 = SQLHelper.GetDataTable(SQLHelper.Sqlstr(SQLHelper.OpenString(DbName), sWhere.ToString()));


            List<Belrator_UpimageModel> lst = new List<Belrator_UpimageModel>();
            if (dt2 != null)
            {
                if (dt2.Rows.Count != 0)
                {
                    Belrator_UpimageModel wum = new Belrator_UpimageModel();
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {

                        // Only rows whose pagemark equals the marker string become models. Other
                        // rows are skipped without a detail query.
                        if (dt2.Rows[i]["pagemark"].ToString() == "<JIANZ>")
                        {
                            wum = new Belrator_UpimageModel();
                            wum.body = dt2.Rows[i]["body"].ToString();
                            // PageTitle joins a stored-name column, the separator with id 347083,
                            // and bmname. For example, a column value A and a bmname B give A,
                            // then the separator, then B.
                            wum.PageTitle = String.Concat(dt2.Rows[i][DataAccessHelpers.ResourceStrings.GetString(346654)].ToString(), DataAccessHelpers.ResourceStrings.GetString(347083), dt2.Rows[i]["bmname"].ToString());
                            // The detail query is keyed by this row's bmname, so one extra query
                            // runs for each matching row.
                            string detaSql = String.Concat(DataAccessHelpers.ResourceStrings.GetString(347102), SqlText(dt2.Rows[i]["bmname"].ToString()), DataAccessHelpers.ResourceStrings.GetString(347179));
                            DataTable dtdeta = SQLHelper.GetDataTable(SQLHelper.Sqlstr(SQLHelper.OpenString(DbName), detaSql));
                            List<Belrator_UpimageDetaModel> lstdeta = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel wumdeta = new Belrator_UpimageDetaModel();
                            if (dtdeta != null)
                            {
                                if (dtdeta.Rows.Count != 0)
                                {
                                    for (int j = 0; j < dtdeta.Rows.Count; j++)
                                    {
                                        wumdeta = new Belrator_UpimageDetaModel();
                                        wumdeta.Id = dtdeta.Rows[j]["Id"].ToString();
                                        wumdeta.Imgbig = dtdeta.Rows[j]["Imgbig"].ToString();
                                        wumdeta.Imgcircle = dtdeta.Rows[j]["Imgcircle"].ToString();
                                        wumdeta.Imgpdf = dtdeta.Rows[j]["Imgpdf"].ToString();
                                        wumdeta.Imgsmall = dtdeta.Rows[j]["Imgsmall"].ToString();
                                        // The parent's bmname is set inside the detail loop. A
                                        // model whose detail query returns no rows keeps bmname
                                        // unset.
                                        wum.bmname = dt2.Rows[i]["bmname"].ToString();
                                        // Every detail row gets the Date argument and the caller's
                                        // pagetype, not values read from the detail table.
                                        wumdeta.Date = Date;
                                        wumdeta.pagemark = pagetype;
                                        lstdeta.Add(wumdeta);
                                    }
                                }
                            }
                            // DetaList is always a list, and it is empty when the detail query
                            // returned null or no rows.
                            wum.DetaList = lstdeta;
                            lst.Add(wum);
                        }
                    }
                }
            }

            // This is the same stored statement as the conditional one near the start. Here it
            // runs unconditionally, through DbHelperSQL instead of executeScale.
            sWhere = new StringBuilder();
            sWhere.Append(DataAccessHelpers.ResourceStrings.GetString(345905));
            DbHelperSQL.ExecuteSql(SQLHelper.OpenString(DbName), sWhere.ToString());
            return lst;

        }

        #endregion
    }
}
