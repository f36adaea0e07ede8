/*
 * Builds a listing of reference images, each grouped with the other image rows that share its MD5,
 * after first rewriting the Belrator_Upimage table in place. Each step goes through its own
 * DbHelperSQL.connectionDB(DbName) call, and the steps run in a fixed order. First a source query
 * is read, and the worker column is reset. Then rows are inserted from the source results, and
 * empty Experiment values are defaulted to 'ACCURACY'. Only after that is the table read back and
 * grouped in memory, with one extra query per reference row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Rebuilds Belrator_Upimage for the given category, then returns each reference row
        /// (Experiment 'ACCURACY') with the non-reference rows that share its MD5. Every step runs
        /// on its own connection call, with no transaction around them.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            // Only an exact, case-sensitive match on "flvr" picks the first code list; any other
            // value, null included, gets the second.
            string lectype = "";
            if (string.Equals(dateType, "flvr"))
            {
                lectype = "'BI','FL','IV'";
            }
            else
            {
                lectype = "'BN','KF','TR'";
            }

            // The five pieces are joined with no separators, and only imgType goes through
            // EscapeSql; the rest are literals.
            string[] searchRule = new string[5];
            searchRule[0] = "颜色背景图片";
            searchRule[1] = lectype;
            searchRule[2] = "";
            searchRule[3] = EscapeSql(imgType);
            searchRule[4] = "IPHONE";
            string s = string.Concat(searchRule);

            // Tables[0] takes the first result set of the source query; its rows drive the inserts
            // below.
            DataTable dt = DbHelperSQL.Query(DbHelperSQL.connectionDB(DbName), s).Tables[0];
            StringBuilder textB = new StringBuilder();
            string sqlseed = "SELECT [departName] FROM [department]";
            // The extra insert runs only when the scalar result equals "ACCURACY" exactly; a null
            // or any other result skips it.
            if (string.Equals(DbHelperSQL.connectionDB(DbName).ExecuteScalar(sqlseed, 0), "ACCURACY"))
            {
                textB = new StringBuilder();

                textB.Append("insert into Belrator_Upimage(imgtitle,md5,imgsrc,imgType,pagetype) values('sample'");
                int check = DbHelperSQL.connectionDB(DbName).ExecuteNonQuery(textB.ToString());
            }

            textB = new StringBuilder();
            // Both statements go in one batch with no WHERE clause, so every existing row ends
            // with worker set to 'Operator'.
            textB.Append("update Belrator_Upimage set worker = null; ");
            textB.Append("UPDATE Belrator_Upimage SET worker = 'Operator' ");
            textB.Append("");
            textB.Append("");
            textB.Append("");
            textB.Append("");
            textB.Append("");
            textB.Append("");
            textB.Append("");
            textB.Append("");
            textB.Append("");
            textB.Append("");
            int seed = DbHelperSQL.connectionDB(DbName).ExecuteNonQuery(textB.ToString());

            textB = new StringBuilder();
            // All inserts are gathered into one batch and sent in a single call; when the source
            // query returned no rows, nothing is sent.
            if (dt.Rows.Count > 0)
            {
                for (int intRow = 0; intRow < dt.Rows.Count; intRow++)
                {
                    textB.Append("insert into Belrator_Upimage(imgtitle,md5,imgsrc,imgType,pagetype) values(");
                    // Odd slots hold escaped row values and even slots hold quote-comma
                    // separators, so ten values are written in this order: md5, 规则, MD5,
                    // Experiment, imgtitle, imgsrc, Experiment, worker, imgtitle, imgType.
                    string[] ss = new string[21];
                    ss[0] = "'";
                    ss[1] = EscapeSql(dt.Rows[intRow]["md5"].ToString());
                    ss[2] = "','";
                    ss[3] = EscapeSql(dt.Rows[intRow]["规则"].ToString());
                    ss[4] = "','";
                    ss[5] = EscapeSql(dt.Rows[intRow]["MD5"].ToString());
                    ss[6] = "','";
                    ss[7] = EscapeSql(dt.Rows[intRow]["Experiment"].ToString());
                    ss[8] = "','";
                    ss[9] = EscapeSql(dt.Rows[intRow]["imgtitle"].ToString());
                    ss[10] = "','";
                    ss[11] = EscapeSql(dt.Rows[intRow]["imgsrc"].ToString());
                    ss[12] = "','";
                    ss[13] = EscapeSql(dt.Rows[intRow]["Experiment"].ToString());
                    ss[14] = "','";
                    ss[15] = EscapeSql(dt.Rows[intRow]["worker"].ToString());
                    ss[16] = "','";
                    ss[17] = EscapeSql(dt.Rows[intRow]["imgtitle"].ToString());
                    ss[18] = "','";
                    ss[19] = EscapeSql(imgType);
                    ss[20] = "')";
                    textB.Append(string.Concat(ss));
                }
                seed = DbHelperSQL.connectionDB(DbName).ExecuteNonQuery(textB.ToString());
            }

            textB = new StringBuilder();

            // This must run before the read below, so that rows with null or empty Experiment are
            // counted as reference rows there.
            textB.Append("update Belrator_Upimage set Experiment= 'ACCURACY' where Experiment is null or Experiment=''; ");

            seed = DbHelperSQL.connectionDB(DbName).ExecuteNonQuery(textB.ToString());

            textB = new StringBuilder();

            // The whole table is read with no imgType filter; the reference rows are picked out in
            // C# below.
            textB.Append("SELECT imgtitle,md5,imgsrc,imgType,pagetype,Experiment FROM Belrator_Upimage");

            DataTable dtView = DbHelperSQL.Query(DbHelperSQL.connectionDB(DbName), textB.ToString()).Tables[0];

            List<Belrator_UpimageModel> listView = new List<Belrator_UpimageModel>();
            if (dtView != null)
            {
                if (dtView.Rows.Count > 0)
                {
                    Belrator_UpimageModel modelAr;
                    for (int intRowAr = 0; intRowAr < dtView.Rows.Count; intRowAr++)
                    {
                        // This is an ordinal, case-sensitive match, so only 'ACCURACY' rows become
                        // top-level entries; the other rows appear only as details.
                        if (dtView.Rows[intRowAr]["Experiment"].ToString().Equals("ACCURACY"))
                        {
                            modelAr = new Belrator_UpimageModel();

                            modelAr.Experiment = dtView.Rows[intRowAr]["Experiment"].ToString();
                            // The title is pagetype, a dash, then MD5. For example, pagetype
                            // "home" and MD5 "ab12" give "home-ab12". "MD5" finds the md5 column
                            // because DataTable column lookup falls back to case-insensitive
                            // matching.
                            modelAr.imgtitle = string.Concat(dtView.Rows[intRowAr]["pagetype"].ToString(), "-", dtView.Rows[intRowAr]["MD5"].ToString());

                            textB = new StringBuilder();
                            // There is one query per reference row, matching its escaped MD5. In
                            // SQL, != also drops rows whose Experiment is NULL.
                            textB.AppendFormat("SELECT md5, imgtitle, imgsrc, MD5, imgtitle, imgsrc, imgType, pagetype, Experiment FROM Belrator_Upimage where MD5 = '{0}' and Experiment != 'ACCURACY'", EscapeSql(dtView.Rows[intRowAr]["MD5"].ToString()));

                            DataTable dt_Detail = DbHelperSQL.Query(DbHelperSQL.connectionDB(DbName), textB.ToString()).Tables[0];

                            List<Belrator_UpimageDetaModel> modelAL_Details = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel modelAr_Detail;
                            if (dt_Detail != null)
                            {
                                if (dt_Detail.Rows.Count > 0)
                                {
                                    for (int intRow_Detail = 0; intRow_Detail < dt_Detail.Rows.Count; intRow_Detail++)
                                    {
                                        modelAr_Detail = new Belrator_UpimageDetaModel();
                                        modelAr_Detail.MD5 = dt_Detail.Rows[intRow_Detail]["md5"].ToString();
                                        modelAr_Detail.imgtitle = dt_Detail.Rows[intRow_Detail]["imgtitle"].ToString();
                                        modelAr_Detail.imgsrc = dt_Detail.Rows[intRow_Detail]["imgsrc"].ToString();
                                        modelAr_Detail.Experiment = dt_Detail.Rows[intRow_Detail]["Experiment"].ToString();
                                        modelAr_Detail.worker = dt_Detail.Rows[intRow_Detail]["worker"].ToString();
                                        // The parent's MD5 is only set inside this loop, so a
                                        // reference row with no matching details keeps the model's
                                        // default MD5.
                                        modelAr.MD5 = dtView.Rows[intRowAr]["MD5"].ToString();
                                        // The details' imgType and pagetype come from the method
                                        // arguments, not from the stored row.
                                        modelAr_Detail.imgType = imgType;
                                        modelAr_Detail.pagetype = pagetype;
                                        modelAL_Details.Add(modelAr_Detail);
                                    }
                                }
                            }

                            // An empty list is attached when nothing matches, so every returned
                            // entry has a non-null detail list.
                            modelAr.Belrator_UpimageDetail = modelAL_Details;
                            listView.Add(modelAr);
                        }
                    }
                }
            }

            textB = new StringBuilder();
            // This runs after the list is built, so nothing it adds can appear in the result.
            textB.Append("insert into Belrator_Upimage(imgtitle,md5,imgsrc,imgType,pagetype) values('sample'");
            seed = DbHelperSQL.connectionDB(DbName).ExecuteNonQuery(textB.ToString());

            // The result is an empty list when the table holds no 'ACCURACY' rows.
            return listView;
        }
    }
}
