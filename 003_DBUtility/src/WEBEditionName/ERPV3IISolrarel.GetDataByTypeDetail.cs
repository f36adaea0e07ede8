/*
 * Builds the list of image-type models returned for one image type and a day/night choice, running
 * several SQL steps against DbName in a fixed order. It first loads rows filtered by a
 * concatenated key, then may run a grouped statement when a stored typeversion value matches a
 * resource string. Next it runs a batch built from resource fragments, writes one statement per
 * loaded row, and runs a further update. It then reads the rows for four types and, for each row
 * that passes an OrderIndex check, queries detail rows to fill that model's content list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DBUtility.WEBEditionName.DataAccessHelpers;

namespace DBUtility.WEBEditionName//制定版本-登陆图片
{
    public partial class ERPV3IISolrarel: BaseWEBEditionName
    {
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="imgType">图片类型</param>
        /// <param name="dateType">日夜</param>
        /// <param name="pagetype">图片类型(前端M-登陆，后端H-登陆)</param>
        /// <param name="DbName">数据库</param>
        public override List<Model.Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string dateFlag = "";
            // Only the exact string "白天" gives "0"; any other value, including null or empty,
            // gives "1".
            if (dateType == "白天")
            {
                dateFlag = "0";
            }
            else
            {
                dateFlag = "1";
            }
            string[] filelist = new string[5];
            filelist[0] = "Type";
            filelist[1] = dateFlag;
            filelist[2] = "PageType";
            filelist[3] = SqlText(imgType);
            filelist[4] = "showUpTime";

            // The five pieces join with no separators, so a day request gives "Type" + "0" +
            // "PageType" + SqlText(imgType) + "showUpTime".
            var wherenames = string.Concat(filelist);
            // dtType is read before any of the later statements run, so the per-row loop below
            // uses the rows as they stood at this point.
            var dtType = DBUtility.SQLTool.ExecuteDatatable(DBUtility.SQLTool.StrSqlUpimage(DbName, wherenames), CommandType.Text);
            StringBuilder strsql = new StringBuilder();
            StringBuilder strsql1 = new StringBuilder();
           // Picks the newest 'typeversion' value for pagetype 'H' whose uptime is not later than
           // the server's current time.
           string typeversion  = "select top 1 value from belrator_upimage where type='typeversion' and pagetype='H' and uptime<=GETDATE() order by uptime desc";
            // This is a plain string comparison with a resource value; any other result, including
            // no row, skips the grouped statement.
            if (DataTool.Instance.SelectSingleResult(DbName, CommandType.Text, typeversion) == ResourceStrings.GetString(12982))
            {
                strsql = new StringBuilder();
                strsql.Append("select [type],replace(count(*),1000,99) as uptime from Belrator_Upimage where pagetype in ('H') group by type");
                int typecount = DataTool.Instance.ExecuteNonQuery(DbName, strsql.ToString());
            }
            strsql = new StringBuilder();
            // The twelve fragments are appended with nothing between them and run once as one
            // ExecuteNonQuery batch, so their order defines the SQL text.
            strsql.Append(ResourceStrings.GetString(345946));
            strsql.Append(ResourceStrings.GetString(178732));
            strsql.Append(ResourceStrings.GetString(345993));
            strsql.Append(ResourceStrings.GetString(346044));
            strsql.Append(ResourceStrings.GetString(129224));
            strsql.Append(ResourceStrings.GetString(346093));
            strsql.Append(ResourceStrings.GetString(346148));
            strsql.Append(ResourceStrings.GetString(223977));
            strsql.Append(ResourceStrings.GetString(346205));
            strsql.Append(ResourceStrings.GetString(129560));
            strsql.Append(ResourceStrings.GetString(346256));
            strsql.Append(ResourceStrings.GetString(346311));
            int initcount = DataTool.Instance.ExecuteNonQuery(DbName, strsql.ToString());
            strsql = new StringBuilder();
            // When dtType has no rows, no per-row statement is built or executed.
            if (dtType.Rows.Count > 0)
            {
                for (int v = 0; v < dtType.Rows.Count; v++)
                {
                    // Each row adds a resource prefix followed by 21 pieces: a leading resource
                    // piece, then column values passed through SqlText, with resource 13738
                    // between each pair.
                    strsql.Append(ResourceStrings.GetString(346364));
                    string[] values = new string[21];
                    values[0] = ResourceStrings.GetString(346560);
                    values[1] = SqlText(dtType.Rows[v][ResourceStrings.GetString(346583)].ToString());
                    values[2] = ResourceStrings.GetString(13738);
                    values[3] = SqlText(dtType.Rows[v][ResourceStrings.GetString(346594)].ToString());
                    values[4] = ResourceStrings.GetString(13738);
                    values[5] = SqlText(dtType.Rows[v]["type"].ToString());
                    values[6] = ResourceStrings.GetString(13738);
                    values[7] = SqlText(dtType.Rows[v]["OrderIndex"].ToString());
                    values[8] = ResourceStrings.GetString(13738);
                    values[9] = SqlText(dtType.Rows[v][ResourceStrings.GetString(346603)].ToString());
                    values[10] = ResourceStrings.GetString(13738);
                    values[11] = SqlText(dtType.Rows[v][ResourceStrings.GetString(346620)].ToString());
                    values[12] = ResourceStrings.GetString(13738);
                    values[13] = SqlText(dtType.Rows[v][ResourceStrings.GetString(178510)].ToString());
                    values[14] = ResourceStrings.GetString(13738);
                    values[15] = SqlText(dtType.Rows[v][ResourceStrings.GetString(346639)].ToString());
                    values[16] = ResourceStrings.GetString(13738);
                    // This reads the same column as values[9], so that value appears twice in each
                    // row's statement.
                    values[17] = SqlText(dtType.Rows[v][ResourceStrings.GetString(346603)].ToString());
                    values[18] = ResourceStrings.GetString(13738);
                    // imgType closes the value list before the final resource piece, so every
                    // row's statement carries the requested image type.
                    values[19] = SqlText(imgType);
                    values[20] = ResourceStrings.GetString(97044);
                    strsql.Append(string.Concat(values));
                }
                // All per-row statements go to the database in a single ExecuteNonQuery call.
                int insertcount = DataTool.Instance.ExecuteNonQuery(DbName, strsql.ToString());
            }
            strsql = new StringBuilder();
            strsql.Append(ResourceStrings.GetString(349315));
            // This step uses ExecuteSql rather than ExecuteNonQuery.
            int updatecount = DataTool.Instance.ExecuteSql(DbName, strsql.ToString());
            //查询类型列表
            strsql = new StringBuilder();
            // Reads rows of the four listed types whose pagetype is 'H' or 'adminH'.
            strsql.Append("select type,name,OrderIndex,UpTime from belrator_upimage where type in ('AdminH','H','ImagesH','coverDisplayMethod') and (pagetype in ('H') OR PageType ='adminH') ");
            var n = DBUtility.SQLTool.ExecuteDatatable(DBUtility.SQLTool.StrSqlUpimage(DbName, strsql.ToString()), CommandType.Text);
            List< Model.Belrator_UpimageModel > model = new List<Model.Belrator_UpimageModel>();
            // A null or empty result leaves model as an empty list, never null.
            if (n != null)
            {
                if (n.Rows.Count != 0)
                {
                    Model.Belrator_UpimageModel typemodel = null;
                    for (int i = 0; i < n.Rows.Count; i++)
                    {
                        // Rows whose OrderIndex text differs from the resource value get no model
                        // at all.
                        if (n.Rows[i]["OrderIndex"].ToString() == ResourceStrings.GetString(12982))//是否启用
                        {
                            typemodel = new Model.Belrator_UpimageModel();
                            typemodel.Name = n.Rows[i][ResourceStrings.GetString(347072)].ToString();
                            // Title joins a column value, a resource separator and the row's type.
                            typemodel.Title = string.Concat(n.Rows[i][ResourceStrings.GetString(346654)].ToString(), ResourceStrings.GetString(347083), n.Rows[i]["type"].ToString());
                            // The escaped type value is placed between quotes in the query text.
                            string detailsql = "select Name from belrator_upimage where type='name' and value='" + SqlText(n.Rows[i]["type"].ToString()) + "'";
                            DataTable dt = DBUtility.SQLTool.ExecuteDatatable(DBUtility.SQLTool.StrSqlUpimage(DbName, detailsql), CommandType.Text);
                            List<Model.Belrator_UpimageDetaModel> list = new List<Model.Belrator_UpimageDetaModel>();
                            Model.Belrator_UpimageDetaModel detamodel = null;
                            if (dt != null)
                            {
                                if (dt.Rows.Count != 0)
                                {

                                    for (int x = 0; x < dt.Rows.Count; x++)
                                    {
                                        detamodel = new Model.Belrator_UpimageDetaModel();
                                        detamodel.detail = dt.Rows[x][ResourceStrings.GetString(346583)].ToString();
                                        detamodel.cancel = dt.Rows[x][ResourceStrings.GetString(346603)].ToString();
                                        detamodel.desc = dt.Rows[x][ResourceStrings.GetString(346620)].ToString();
                                        detamodel.url = dt.Rows[x][ResourceStrings.GetString(178510)].ToString();
                                        detamodel.level = dt.Rows[x][ResourceStrings.GetString(346639)].ToString();
                                        // Type is set only inside the detail loop, so a model with
                                        // no detail rows keeps Type unset.
                                        typemodel.Type = n.Rows[i]["type"].ToString();
                                        detamodel.imgType = imgType;
                                        // imgType and pagetype are copied unchanged onto every
                                        // detail entry.
                                        detamodel.backperiod = pagetype;
                                        list.Add(detamodel);
                                    }
                                }
                            }
                            // content is assigned even when the list is empty, so callers see an
                            // empty list instead of null.
                            typemodel.content = list;
                            model.Add(typemodel);
                        }
                    }
                }
            }
            strsql = new StringBuilder();
            strsql.Append("select [type],replace(count(*),1000,99) as uptime from Belrator_Upimage where pagetype in ('H') group by type");
            // Runs the grouped count statement through ExecuteSql after the list is built; its
            // result does not change the returned models.
            int resetcount = DataTool.Instance.ExecuteSql(DbName, strsql.ToString());
            return model;
        }
    }
}
