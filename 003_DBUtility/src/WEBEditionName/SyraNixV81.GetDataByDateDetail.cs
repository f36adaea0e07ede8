/*
 * Builds a list of page models for a date by reading source rows, copying them into
 * year_push_detail, then reading back a joined view of that table. The DbName argument picks the
 * connection through DbHelperSQL.getDataBase, while PresentationNorm.DbName is the schema prefix
 * written into the SQL text. The steps run in a fixed order: the first query fills dt, dt feeds
 * the batched inserts, every detail row is then flagged zt=1, and only after that are the joined
 * rows read and turned into models. Each model also gets its own child list from a separate query
 * per row.
 */
using Model;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            string strWhere = "";
            // The comparison is case-sensitive: only the exact text "daily" gives frequency=1, and
            // any other value, including "Daily" or an empty string, gives frequency=0.
            if (dateType.Equals("daily"))//每日
            {
                strWhere = "frequency=1";
            }
            else
            {
                strWhere = "frequency=0";
            }
            // string.Concat treats the ten unset slots as empty, so the SQL is just the first five
            // pieces joined with no separators.
            string[] para= new string[15];
            para[0] = PresentationNorm.DbName;
            para[1] = strWhere;
            para[2] = "year";
            para[3] = SqlText(Date);
            para[4] = "desc";
            // Only the first result set is kept; its rows are the source for the insert batch
            // below.
            var dt = DbHelperSQL.getDataBase(DbName).Query(string.Concat(para)).Tables[0];

            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();

            // This block runs only when the single value converts to the literal text "null".
            if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle("Detail", 0)).Equals("null"))
            {
                strSql1 = new StringBuilder();
                strSql1.Append("select y.year,y.yy_id,m.type,y.q1,y.q2,y.zt from " + PresentationNorm.DbName + ".year_push_detail y left join " + PresentationNorm.DbName + ".year_push_main m on y.id=m.id ");
                int existDateNum = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql1.ToString());
            }

            strSql1 = new StringBuilder();
            strSql1.Append("select * from Belrator_UpimageDate Date ");
            strSql1.Append("INNER JOIN Belrator_Upimage UpImage ");
            strSql1.Append("ON Date.Belrator_UpimageId = UpImage.Id ");
            strSql1.Append("where type='detail'");
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strSql1.ToString());

            // All inserts go into one string with each statement ended by ';', and the batch is
            // sent in one ExecuteSql call. The Rows.Count guard means no call is made when dt is
            // empty.
            strSql1 = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strSql1.Append("insert into year_push_detail(price,type,year,yy_id,title,sale,salelimit,saleint,year_id,yp_row_no) ");
                    // The row's yy_id fills three columns, yy_id, year_id and yp_row_no, and year
                    // takes the Date argument rather than a value from the row. Every value passes
                    // through SqlText before it is quoted.
                    strSql1.Append("values('" + SqlText(dt.Rows[i]["price"].ToString()) + "','" + SqlText(dt.Rows[i]["type"].ToString()) + "','" + SqlText(Date) + "','" + SqlText(dt.Rows[i]["yy_id"].ToString()) + "','" + SqlText(dt.Rows[i]["title"].ToString()) + "','" + SqlText(dt.Rows[i]["sale"].ToString()) + "','" + SqlText(dt.Rows[i]["salelimit"].ToString()) + "','" + SqlText(dt.Rows[i]["saleint"].ToString()) + "','" + SqlText(dt.Rows[i]["yy_id"].ToString()) + "','" + SqlText(dt.Rows[i]["yy_id"].ToString()) + "');");
                }
                DbHelperSQL.getDataBase(DbName).ExecuteSql(strSql1.ToString());
            }

            strSql1 = new StringBuilder();
            // With no where clause this sets zt=1 on every row of the table, not just the rows
            // inserted above.
            strSql1.Append("update year_push_detail set zt=1");
            DbHelperSQL.getDataBase(DbName).ExecuteSql(strSql1.ToString());

            // The join to year_push_main uses year_id, and the join to year_push_english uses
            // yp_row_no. In rows from the batch above, both hold the source yy_id.
            strSql.Append("select y.year,c.zt,c.type,y.yy_id,pte.title,ene.content,dm.pic1 from " + PresentationNorm.DbName + ".year_push_detail pte   ");
            strSql.Append("left join " + PresentationNorm.DbName + ".year_push_main y ");
            strSql.Append("on y.id=pte.year_id ");
            strSql.Append($"left join  {PresentationNorm.DbName}.article_class c on y.class=c.id ");//左连分类
            strSql.Append($"left join {PresentationNorm.DbName}.member_data dm on y.member_id=dm.id "); //关联作者
            strSql.Append($"left join {PresentationNorm.DbName}.year_push_english ene on pte.yp_row_no=ene.yp_row_no");

            DataTable newDt = DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[0];
            List<Belrator_UpimageModel> List = new List<Belrator_UpimageModel>();
            if (newDt != null)
            {
                if (newDt.Rows.Count > 0)
                {
                    Belrator_UpimageModel Model;
                    for (int i = 0; i < newDt.Rows.Count; i++)
                    {
                        // Only the literal text "null" is skipped. A database NULL converts to an
                        // empty string, so rows with a NULL title are still kept.
                        if (newDt.Rows[i]["title"].ToString() == "null")
                        {
                            continue;
                        }
                        Model = new Belrator_UpimageModel();

                        Model.Content = newDt.Rows[i]["content"].ToString();
                        // For example, pic1 "img/a" and yy_id "42" give "img/a/42".
                        Model.weburl = string.Concat(newDt.Rows[i]["pic1"].ToString(), "/", newDt.Rows[i]["yy_id"].ToString());

                        // One extra query runs for each kept row, keyed by that row's yy_id.
                        string strwhere = "select * from Belrator_UpimageDeta where Belrator_UpimageId='" + SqlText(newDt.Rows[i]["yy_id"].ToString()) + "'";
                        DataTable ArticleData = DbHelperSQL.getDataBase(DbName).Query(strwhere).Tables[0];
                        List<Belrator_UpimageDetaModel> ListDeta = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel ModelDeta;
                        if (ArticleData != null)
                        {
                            if (ArticleData.Rows.Count > 0)
                            {
                                for (int k = 0; k < ArticleData.Rows.Count; k++)
                                {
                                    ModelDeta = new Belrator_UpimageDetaModel();

                                    ModelDeta.price = ArticleData.Rows[k]["price"].ToString();
                                    ModelDeta.sale = ArticleData.Rows[k]["sale"].ToString();
                                    ModelDeta.salelimit = ArticleData.Rows[k]["salelimit"].ToString();
                                    ModelDeta.saleint = ArticleData.Rows[k]["saleint"].ToString();
                                    ModelDeta.isnew = ArticleData.Rows[k]["isnew"].ToString();

                                    // Belrator_UpimageId is set only inside this loop, so a page
                                    // with no detail rows keeps the model's default id.
                                    Model.Belrator_UpimageId = newDt.Rows[i]["yy_id"].ToString();
                                    // Date and pagetype are copied from the method's arguments, so
                                    // every child in the result carries the same values.
                                    ModelDeta.date = Date;
                                    ModelDeta.pagetype = pagetype;
                                    ListDeta.Add(ModelDeta);
                                }
                            }
                        }
                        // A model with no child rows still gets an empty list, not null.
                        Model.ListDeta = ListDeta;

                        List.Add(Model);
                    }
                }
            }

            strSql1 = new StringBuilder();
            strSql1.Append("select y.year,y.yy_id,m.type,y.q1,y.q2,y.zt from " + PresentationNorm.DbName + ".year_push_detail y left join " + PresentationNorm.DbName + ".year_push_main m on y.id=m.id ");
            // The result of this last statement is not used.
            DbHelperSQL.getDataBase(DbName).ExecuteSql(strSql1.ToString());
            // The list is empty, never null, when the joined query returns no rows or every title
            // is "null".
            return List;
        }
    }
}
