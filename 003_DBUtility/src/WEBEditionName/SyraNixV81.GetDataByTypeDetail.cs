/*
 * Reads image rows for one image type from the database named by DbName, pushes them through a
 * fixed chain of SQL batches, and returns them as nested image models. Every SQL text comes from
 * ResourceStrings by number. Only imgType and row values are spliced in, through EscapeSql on the
 * write side. The steps run in a fixed order on fresh DbHelperSQL instances: the source query, a
 * conditional preliminary statement, a multi-part statement, a row-by-row insert batch, a further
 * statement, the read that builds the result, and a repeat of the preliminary statement. Each main
 * row that passes a column test becomes one Belrator_UpimageModel, carrying its own list of detail
 * models from a per-row query.
 */
using Model;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using ResourceStrings = DBUtility.WEBEditionName.DataAccessHelpers.ResourceStrings;
using DatabaseNameResolver = DBUtility.WEBEditionName.DataAccessHelpers.DatabaseNameResolver;
using DataTableQuery = DBUtility.WEBEditionName.DataAccessHelpers.DataTableQuery;
using NonQueryExecutor = DBUtility.WEBEditionName.DataAccessHelpers.NonQueryExecutor;
using ConnectionFactory = Support.ConnectionFactory;
using Lilac = Support.Lilac;
using Holder0032 = Support.Holder0032;
using SingletonHolder044 = Support.SingletonHolder044;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region 根据图片类型（例如首页图片hp）获取图片数据
        /// <summary>
        /// 根据图片类型（例如首页图片hp）获取图片数据
        /// </summary>
        /// <param name="imgType"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string pagetype2 = "";

            // dateType selects one of two fragments. Any value other than the compared string,
            // including null, takes the else branch.
            if (dateType == ResourceStrings.GetString(344673))
            {
                pagetype2 = ResourceStrings.GetString(344684);
            }
            else
            {
                pagetype2 = ResourceStrings.GetString(344759);
            }

            // Five pieces are joined with no separators: a fixed prefix, the dateType fragment, a
            // fixed middle, the escaped imgType and a fixed suffix. For example, imgType "hp"
            // lands in slot 3 after passing through EscapeSql.
            string[] strArr = new string[5];
            strArr[0] = ResourceStrings.GetString(347210);

            strArr[1] = pagetype2;
            strArr[2] = ResourceStrings.GetString(348401);
            strArr[3] = EscapeSql(imgType);
            strArr[4] = ResourceStrings.GetString(348991);
            string strwhere = string.Concat(strArr);
            // Tables[0] is taken directly. Its rows drive the insert batch below.
            DataTable dt = new DbHelperSQL(DbName).Query(strwhere).Tables[0];

            //图片的集合
            StringBuilder sb_img = new StringBuilder();
            StringBuilder SBPicMain = new StringBuilder();
            string sql_exists = ResourceStrings.GetString(345800);
            // The scalar is converted to a string before the comparison, so a null result becomes
            // an empty string. The same resource string is the one the row filter tests against
            // further down.
            if (System.Convert.ToString(new DbHelperSQL(DbName).GetSingle(sql_exists, 0)) == ResourceStrings.GetString(12982))
            {
                SBPicMain = new StringBuilder();
                // This resource statement runs again unconditionally at the end of the method. So
                // it runs before the main work only when the check matches, but always after it.
                SBPicMain.Append(ResourceStrings.GetString(345905));
                int picmaincount = new DbHelperSQL(DbName).ExecuteNonQuery(SBPicMain.ToString());
            }

            StringBuilder sb_Maindetail = new StringBuilder();
            // Twelve fragments are appended in order with no separators into one batch. The batch
            // is executed once whether or not dt has rows.
            sb_Maindetail.Append(ResourceStrings.GetString(345946));
            sb_Maindetail.Append(ResourceStrings.GetString(178732));
            sb_Maindetail.Append(ResourceStrings.GetString(345993));
            sb_Maindetail.Append(ResourceStrings.GetString(346044));
            sb_Maindetail.Append(ResourceStrings.GetString(129224));
            sb_Maindetail.Append(ResourceStrings.GetString(346093));
            sb_Maindetail.Append(ResourceStrings.GetString(346148));
            sb_Maindetail.Append(ResourceStrings.GetString(223977));
            sb_Maindetail.Append(ResourceStrings.GetString(346205));
            sb_Maindetail.Append(ResourceStrings.GetString(129560));
            sb_Maindetail.Append(ResourceStrings.GetString(346256));
            sb_Maindetail.Append(ResourceStrings.GetString(346311));
            int detailcount = new DbHelperSQL(DbName).ExecuteNonQuery(sb_Maindetail.ToString());

            StringBuilder sb_MainInsert = new StringBuilder();
            // The insert batch is built and sent only when the source query returned rows, so an
            // empty result sends no insert at all.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row adds two fragments. Its value list holds nine escaped column
                    // values, each followed by the same separator string, then the escaped imgType
                    // and a closing fragment. The 346603 column is written twice. All rows form
                    // one string executed in a single call.
                    sb_MainInsert.Append(ResourceStrings.GetString(346364));
                    sb_MainInsert.Append(ResourceStrings.GetString(346560)
                        + EscapeSql(dt.Rows[i][ResourceStrings.GetString(346583)].ToString()) + ResourceStrings.GetString(13738)
                        + EscapeSql(dt.Rows[i][ResourceStrings.GetString(346594)].ToString()) + ResourceStrings.GetString(13738)
                        + EscapeSql(dt.Rows[i][ResourceStrings.GetString(149157)].ToString()) + ResourceStrings.GetString(13738)
                        + EscapeSql(dt.Rows[i][ResourceStrings.GetString(281703)].ToString()) + ResourceStrings.GetString(13738)
                        + EscapeSql(dt.Rows[i][ResourceStrings.GetString(346603)].ToString()) + ResourceStrings.GetString(13738)
                        + EscapeSql(dt.Rows[i][ResourceStrings.GetString(346620)].ToString()) + ResourceStrings.GetString(13738)
                        + EscapeSql(dt.Rows[i][ResourceStrings.GetString(178510)].ToString()) + ResourceStrings.GetString(13738)
                        + EscapeSql(dt.Rows[i][ResourceStrings.GetString(346639)].ToString()) + ResourceStrings.GetString(13738)
                        + EscapeSql(dt.Rows[i][ResourceStrings.GetString(346603)].ToString()) + ResourceStrings.GetString(13738)
                        + EscapeSql(imgType) + ResourceStrings.GetString(97044));
                }
                int insertcount = new DbHelperSQL(DbName).ExecuteNonQuery(sb_MainInsert.ToString());
            }

            StringBuilder sb_Main_once = new StringBuilder();
            sb_Main_once.Append(ResourceStrings.GetString(349315));
            int updatecount = new DbHelperSQL(DbName).ExecuteSql(sb_Main_once.ToString());

            StringBuilder sb_Main_twice = new StringBuilder();
            sb_Main_twice.Append(ResourceStrings.GetString(346999));
            // Reads back the rows left after the preceding statements. These rows, not dt, become
            // the returned models.
            DataTable dt2 = new DbHelperSQL(DbName).Query(sb_Main_twice.ToString()).Tables[0];
            List<Belrator_UpimageModel> listUpImg = new List<Belrator_UpimageModel>();
            Belrator_UpimageModel UpImg;
            if (dt2 != null)
            {
                if (dt2.Rows.Count > 0)
                {
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        // Only rows whose 281703 column equals the string also used in the earlier
                        // scalar check become models. Other rows are skipped.
                        if (dt2.Rows[i][ResourceStrings.GetString(281703)].ToString() == ResourceStrings.GetString(12982))
                        {
                            UpImg = new Belrator_UpimageModel();
                            UpImg.imgname = dt2.Rows[i][ResourceStrings.GetString(347072)].ToString();
                            // imgclass joins two column values of the row with a fixed separator
                            // string.
                            UpImg.imgclass = dt2.Rows[i][ResourceStrings.GetString(346654)].ToString() + ResourceStrings.GetString(347083) + dt2.Rows[i][ResourceStrings.GetString(149157)].ToString();
                            // One detail query is sent per kept row, keyed by that row's 149157
                            // value, so the database is hit once per returned model.
                            string sql_detail = ResourceStrings.GetString(347102) + dt2.Rows[i][ResourceStrings.GetString(149157)].ToString() + ResourceStrings.GetString(347179);
                            DataTable dt_Maindetail = new DbHelperSQL(DbName).Query(sql_detail).Tables[0];
                            List<Belrator_UpimageDetaModel> listUpImgDeta = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel UpImgDta;
                            if (dt_Maindetail != null)
                            {
                                if (dt_Maindetail.Rows.Count > 0)
                                {
                                    for (int j = 0; j < dt_Maindetail.Rows.Count; j++)
                                    {
                                        UpImgDta = new Belrator_UpimageDetaModel();

                                        UpImgDta.mazainimgid = dt_Maindetail.Rows[j][ResourceStrings.GetString(346583)].ToString();
                                        UpImgDta.ID = dt_Maindetail.Rows[j][ResourceStrings.GetString(346603)].ToString();
                                        UpImgDta.picurl = dt_Maindetail.Rows[j][ResourceStrings.GetString(346620)].ToString();
                                        UpImgDta.link = dt_Maindetail.Rows[j][ResourceStrings.GetString(178510)].ToString();
                                        UpImgDta.imgname = dt_Maindetail.Rows[j][ResourceStrings.GetString(346639)].ToString();
                                        // The parent ID is set inside the detail loop, to the same
                                        // value on every pass. A kept row with no detail rows
                                        // leaves ID as the model's default.
                                        UpImg.ID = dt2.Rows[i][ResourceStrings.GetString(149157)].ToString();
                                        // imgtype and pagetype on each detail come from the method
                                        // arguments, not the row. pagetype takes no part in any
                                        // query; only dateType does.
                                        UpImgDta.imgtype = imgType;
                                        UpImgDta.pagetype = pagetype;

                                        listUpImgDeta.Add(UpImgDta);
                                    }
                                }
                            }
                            // The list is assigned even when empty, so each returned model has a
                            // non-null detail list.
                            UpImg.listUpImgDeta = listUpImgDeta;

                            listUpImg.Add(UpImg);
                        }
                    }
                }
            }

            SBPicMain = new StringBuilder();
            SBPicMain.Append(ResourceStrings.GetString(345905));
            // Runs the same statement as the conditional preliminary step, this time
            // unconditionally and through ExecuteSql. An exception earlier in the method skips it.
            int cleanupcount = new DbHelperSQL(DbName).ExecuteSql(SBPicMain.ToString());

            // An empty list is returned when no read-back row passes the filter.
            return listUpImg;

        }
        #endregion
    }
}
