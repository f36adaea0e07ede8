/*
 * Builds a list of Belrator_UpimageModel records, each with image and video details, from the
 * Belrator_Upimage table of the database named by DbName. It first reads the rows for one bTypeid,
 * filtered on a time column chosen from dateType. It then sends a fixed series of SQL commands and
 * re-reads the whole table. Only rows whose bjName equals one fixed text become models, and a
 * second query per model loads detail entries from every row sharing its bTypeid. Each step gets
 * its own connection from SQLServerHelper by DbName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility;
using System.Data;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            // A dateType of "0" filters on createtime, and any other value, including an empty
            // string, filters on taketime. A null dateType throws here because Equals is called on
            // it.
            string _time = ""; if (dateType.Equals("0"))
            {
                _time = "createtime";
            }
            else
            {
                _time = "taketime";
            }
            // The chosen column name goes into the text unquoted, while bTypeid passes through
            // SqlText and sits inside single quotes. The lower time bound comes from the @Pstime
            // parameter.
            string[] text = { "select * from Belrator_Upimage where ", _time, " >=@Pstime and bTypeid='", SqlText(bTypeid), "' order by createtime" };
            string sql = string.Concat(text);
            DataTable dt = SQLServerHelper.GetDataTable(SQLServerHelper.PrepareIntCmd_PureString(SQLServerHelper.GetCommand(SQLServerHelper.GetConnection(DbName), sql)), 2);

            StringBuilder strForSql = new StringBuilder();
            // Looks up a user table named Upimage_da in sysobjects. The block below runs only when
            // GetSingle's string result equals the fixed text.
            string sqlExists = "select count(*) as c from sysobjects where name='Upimage_da'   and   type='u'   ";
            if (SQLServerHelper.GetSingle(SQLServerHelper.GetConnection(DbName), sqlExists, 0) == "工程验收")
            {
                strForSql = new StringBuilder();
                strForSql.Append("Select * from Upimage_da");
                int counts = SQLServerHelper.ExecuteNonQuery(SQLServerHelper.GetConnection(DbName), strForSql.ToString());
            }
            // Each command from here on is sent over a new connection, and the counts it returns
            // are kept in locals that do not shape the result list.
            strForSql = new StringBuilder();
            strForSql.Append("Select * from Belrator_Upimage");
            strForSql.Append(" order by createtime");
            strForSql.Append("");
            strForSql.Append("");
            strForSql.Append("");
            strForSql.Append("");
            strForSql.Append("");
            strForSql.Append("");
            strForSql.Append("");
            strForSql.Append("");
            strForSql.Append("");
            strForSql.Append("");
            int created = SQLServerHelper.ExecuteNonQuery(SQLServerHelper.GetConnection(DbName), strForSql.ToString());

            strForSql = new StringBuilder();
            // The batch is built only when the first query found rows. Each row adds its img,
            // cusadr, bTypeid, bjName, taketime, img_miniature, video_path, ImgType and cusname
            // values through SqlText, then the method's own bTypeid.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strForSql.Append("");
                    string[] values = { "", SqlText(dt.Rows[i]["img"].ToString()),
                        "", SqlText(dt.Rows[i]["cusadr"].ToString()),
                        "", SqlText(dt.Rows[i]["bTypeid"].ToString()),
                        "", SqlText(dt.Rows[i]["bjName"].ToString()),
                        "", SqlText(dt.Rows[i]["taketime"].ToString()),
                        "", SqlText(dt.Rows[i]["img_miniature"].ToString()),
                        "", SqlText(dt.Rows[i]["video_path"].ToString()),
                        "", SqlText(dt.Rows[i]["ImgType"].ToString()),
                        "", SqlText(dt.Rows[i]["cusname"].ToString()),
                        "", SqlText(bTypeid), "" };
                    strForSql.Append(string.Concat(values));
                }
                // All rows are joined into one string and sent in a single ExecuteSql call.
                int inserted = SQLServerHelper.ExecuteSql(SQLServerHelper.GetConnection(DbName), strForSql.ToString());
            }

            strForSql = new StringBuilder();
            strForSql.Append("");
            int executed = SQLServerHelper.ExecuteSql(SQLServerHelper.GetConnection(DbName), strForSql.ToString());

            strForSql = new StringBuilder();
            strForSql.Append("Select * from Belrator_Upimage");
            // This read has no bTypeid filter, so rows for other bTypeid values reach the loop
            // below whenever their bjName matches.
            DataTable pf = SQLServerHelper.GetDataTable(SQLServerHelper.PrepareIntCmd_PureString(SQLServerHelper.GetCommand(SQLServerHelper.GetConnection(DbName), strForSql.ToString())), 0);

            List<Belrator_UpimageModel> mList = new List<Belrator_UpimageModel>();
            if (pf != null)
            {
                if (pf.Rows.Count != 0)
                {
                    Belrator_UpimageModel entity;
                    for (int a = 0; a < pf.Rows.Count; a++)
                    {
                        // Rows with any other bjName are skipped. cusname and bTypeid are joined
                        // with an empty separator, so cusname "X" and bTypeid "7" give "X7".
                        if (pf.Rows[a]["bjName"].ToString() == "工程验收")
                        {
                            entity = new Belrator_UpimageModel();
                            entity.ID = pf.Rows[a]["ID"].ToString();
                            entity.cusname = string.Concat(pf.Rows[a]["cusname"].ToString(), "", pf.Rows[a]["bTypeid"].ToString());

                            // Matches every row sharing this row's bTypeid, including the row
                            // itself. Of the selected columns, only img, taketime, img_miniature,
                            // video_path and ImgType are copied into details.
                            string Sqlimg = " select img,taketime,img_miniature,img1,img1_miniature,img2,img2_miniature,img3,img3_miniature,img4,img4_miniature,img5,img5_miniature,img6,img6_miniature,img7,img7_miniature,img8,img8_miniature,img9,img9_miniature,video_path,ImgType from Belrator_Upimage where bTypeid='" + SqlText(pf.Rows[a]["bTypeid"].ToString()) + "'";
                            DataTable _dt = SQLServerHelper.GetDataTable(SQLServerHelper.PrepareIntCmd_PureString(SQLServerHelper.GetCommand(SQLServerHelper.GetConnection(DbName), Sqlimg)), 0);
                            List<Belrator_UpimageDetaModel> datade = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel detamodel = new Belrator_UpimageDetaModel();

                            if (_dt != null)
                            {
                                if (_dt.Rows.Count != 0)
                                {
                                    for (int p = 0; p < _dt.Rows.Count; p++)
                                    {
                                        detamodel = new Belrator_UpimageDetaModel();
                                        detamodel.img = _dt.Rows[p]["img"].ToString();
                                        detamodel.taketime = _dt.Rows[p]["taketime"].ToString();
                                        detamodel.img_miniature = _dt.Rows[p]["img_miniature"].ToString();
                                        detamodel.video_path = _dt.Rows[p]["video_path"].ToString();
                                        detamodel.ImgType = _dt.Rows[p]["ImgType"].ToString();
                                        // entity.bTypeid is set only inside this loop, so a model
                                        // whose detail query returns no rows keeps its default.
                                        // detamodel.bTypeid takes the method argument, not the row
                                        // value.
                                        entity.bTypeid = pf.Rows[a]["bTypeid"].ToString();
                                        detamodel.bTypeid = bTypeid;
                                        detamodel.pagetype = pagetype;
                                        datade.Add(detamodel);
                                    }
                                }
                            }
                            // datade is attached even when empty, so a model without details
                            // carries an empty list rather than null.
                            entity.datade = datade;

                            mList.Add(entity);
                        }
                    }
                }
            }

            strForSql = new StringBuilder();
            strForSql.Append("Select * from Upimage_da");
            // Runs after the list is complete and does not change what is returned.
            int dropped = SQLServerHelper.ExecuteSql(SQLServerHelper.GetConnection(DbName), strForSql.ToString());
            return mList;
        }
    }
}
