/*
 * Reads rows for one date from the database named by DbName, copies them row by row into another
 * statement batch, then reads back grouped image records with their detail rows. The method runs a
 * fixed sequence of statements against the same database handle, so the order of the steps
 * matters: the detail batch depends on the first query, and the image read depends on the
 * statements run before it. Each returned image model carries a list of detail models stamped with
 * the caller's Date and pagetype.
 */
using Model;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
	{
        public override List<Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            // The ordering fragment is picked from two fixed strings; any dateType other than the
            // one compared against falls to the else branch, including null.
            string _strOrder = "";
            if (dateType == StringTable.GetString(344673))
                _strOrder = StringTable.GetString(344684);
            else
            {
                _strOrder = StringTable.GetString(344759);
            }
            // The query is assembled by concatenation with Date passed through SqlText; Date is
            // not parsed or validated here.
            string _sql = StringTable.GetString(349647) + _strOrder + StringTable.GetString(349801) + SqlText(Date) + StringTable.GetString(350485);

            // Only the first result table is used; these rows drive the batch built further down.
            DataTable tmpDataTable = DbHelperSQL.Query(DbHelperSQL.getDataBase(DbName), _sql).Tables[0];

            StringBuilder _strwhere = new StringBuilder();
            string Colname = StringTable.GetString(345800);
            // This step runs only when the first cell of the single-value lookup, converted to a
            // string, equals the reference string; the same string later marks which image rows
            // are kept.
            if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(Colname, 0)) == StringTable.GetString(12982))
            {
                _strwhere = new StringBuilder();
                _strwhere.Append(StringTable.GetString(345905));

                // This statement text is the same one executed again just before the method
                // returns.
                DbHelperSQL.GetSti(DbHelperSQL.getDataBase(DbName), _strwhere.ToString());
            }
            // Twelve fragments are joined into a single statement and run through GetSti before
            // any per-row data is written.
            _strwhere = new StringBuilder();
            _strwhere.Append(StringTable.GetString(345946));
            _strwhere.Append(StringTable.GetString(178732));
            _strwhere.Append(StringTable.GetString(345993));
            _strwhere.Append(StringTable.GetString(346044));
            _strwhere.Append(StringTable.GetString(129224));
            _strwhere.Append(StringTable.GetString(346093));
            _strwhere.Append(StringTable.GetString(346148));
            _strwhere.Append(StringTable.GetString(223977));
            _strwhere.Append(StringTable.GetString(346205));
            _strwhere.Append(StringTable.GetString(129560));
            _strwhere.Append(StringTable.GetString(346256));
            _strwhere.Append(StringTable.GetString(346311));
            DbHelperSQL.GetSti(DbHelperSQL.getDataBase(DbName), _strwhere.ToString());

            _strwhere = new StringBuilder();
            // An empty result skips the batch entirely, so no ExecuteSql call is made for it.
            if (tmpDataTable.Rows.Count > 0)
            {
                for (int i = 0; i < tmpDataTable.Rows.Count; i++)
                {
                    _strwhere.Append(StringTable.GetString(346364));
                    // Ten values per row are joined with the same separator string, each through
                    // SqlText; Date comes from the argument rather than the row, and the column at
                    // 149157 is written three times.
                    _strwhere.Append(StringTable.GetString(346560)
                        + SqlText(tmpDataTable.Rows[i][StringTable.GetString(346583)].ToString()) + StringTable.GetString(13738)
                        + SqlText(tmpDataTable.Rows[i][StringTable.GetString(346594)].ToString()) + StringTable.GetString(13738)
                        + SqlText(Date) + StringTable.GetString(13738)
                        + SqlText(tmpDataTable.Rows[i][StringTable.GetString(149157)].ToString()) + StringTable.GetString(13738)
                        + SqlText(tmpDataTable.Rows[i][StringTable.GetString(281703)].ToString()) + StringTable.GetString(13738)
                        + SqlText(tmpDataTable.Rows[i][StringTable.GetString(346603)].ToString()) + StringTable.GetString(13738)
                        + SqlText(tmpDataTable.Rows[i][StringTable.GetString(346620)].ToString()) + StringTable.GetString(13738)
                        + SqlText(tmpDataTable.Rows[i][StringTable.GetString(178510)].ToString()) + StringTable.GetString(13738)
                        + SqlText(tmpDataTable.Rows[i][StringTable.GetString(149157)].ToString()) + StringTable.GetString(13738)
                        + SqlText(tmpDataTable.Rows[i][StringTable.GetString(149157)].ToString()) + StringTable.GetString(97044));
                }
                // All rows go to the database in one ExecuteSql call, so three source rows produce
                // one batch of three appended statements.
                DbHelperSQL.getDataBase(DbName).ExecuteSql(_strwhere.ToString());
            }
            _strwhere = new StringBuilder();
            // Runs between the batch write and the image read, so the read below sees its effect.
            _strwhere.Append(StringTable.GetString(350723));
            DbHelperSQL.getDataBase(DbName).ExecuteSql(_strwhere.ToString());

            _strwhere = new StringBuilder();
            _strwhere.Append(StringTable.GetString(346999));
            DataTable moif_pic = DbHelperSQL.Query(DbHelperSQL.getDataBase(DbName), _strwhere.ToString()).Tables[0];
            List<Belrator_UpimageModel> imageList = new List<Belrator_UpimageModel>();
            if (moif_pic != null)
            {
                if (moif_pic.Rows.Count > 0)
                {
                    Belrator_UpimageModel imageModel = new Belrator_UpimageModel();
                    for (int i = 0; i < moif_pic.Rows.Count; i++)
                    {
                        // Rows whose flag column does not match the reference string are skipped
                        // and produce no model.
                        if (moif_pic.Rows[i][StringTable.GetString(281703)].ToString() == StringTable.GetString(12982))
                        {
                            imageModel = new Belrator_UpimageModel();
                            imageModel.SID = moif_pic.Rows[i][StringTable.GetString(347072)].ToString();
                            // The display name joins two columns around a fixed separator string.
                            imageModel.ImgName = moif_pic.Rows[i][StringTable.GetString(346654)].ToString() + StringTable.GetString(347083) + moif_pic.Rows[i][StringTable.GetString(149157)].ToString();
                            // One detail query is issued per kept image row, keyed by the 149157
                            // column value.
                            string pic_Sql = StringTable.GetString(347102) + SqlText(moif_pic.Rows[i][StringTable.GetString(149157)].ToString()) + StringTable.GetString(347179);
                            DataTable detailTable = DbHelperSQL.Query(DbHelperSQL.getDataBase(DbName), pic_Sql).Tables[0];
                            List<Belrator_UpimageDetaModel> modelList = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel detailModel = new Belrator_UpimageDetaModel();
                            if (detailTable != null)
                            {
                                if (detailTable.Rows.Count > 0)
                                {
                                    for (int x = 0; x < detailTable.Rows.Count; x++)
                                    {
                                        // A new detail model is created on each pass, so list
                                        // entries are never shared between rows.
                                        detailModel = new Belrator_UpimageDetaModel();
                                        detailModel.ImgName = detailTable.Rows[x][StringTable.GetString(346583)].ToString();
                                        detailModel.ImgFlag = detailTable.Rows[x][StringTable.GetString(346603)].ToString();
                                        detailModel.ImgFlag_Noword = detailTable.Rows[x][StringTable.GetString(346620)].ToString();
                                        detailModel.ImgFlag_Small = detailTable.Rows[x][StringTable.GetString(178510)].ToString();
                                        detailModel.ImgFlag_SmallThumbnail = detailTable.Rows[x][StringTable.GetString(346639)].ToString();
                                        // The parent ImgFlag is assigned only inside this loop, so
                                        // an image with no detail rows keeps its default ImgFlag.
                                        imageModel.ImgFlag = moif_pic.Rows[i][StringTable.GetString(149157)].ToString();
                                        detailModel.Date = Date;
                                        detailModel.PicType = pagetype;
                                        modelList.Add(detailModel);
                                    }
                                }
                            }
                            // The list is attached even when empty, so UpimageDeta is never null
                            // for a returned image.
                            imageModel.UpimageDeta = modelList;
                            imageList.Add(imageModel);
                        }
                    }
                }
            }
            // Repeats the statement from the conditional step near the top, this time through
            // ExecuteSql and without the condition.
            _strwhere = new StringBuilder();
            _strwhere.Append(StringTable.GetString(345905));
            DbHelperSQL.getDataBase(DbName).ExecuteSql(_strwhere.ToString());
            // The list is empty, not null, when no image row matches.
            return imageList;
        }
    }
}
