/*
 * Builds the banner image list for one image type through a scratch table. It reads a
 * date-dependent number of Belrator_Upimage rows filtered by the requested b_type. It empties
 * Belrator_UpimageTemp and copies those rows into it, sets ABS_STATE=1 on every scratch row, and
 * reads the scratch table back by PN_NO. Each scratch row whose NAME equals a fixed text becomes
 * one Belrator_UpimageModel, and its details come from a second scratch query on the same U_ID.
 * The clear, insert, update and read steps depend on that order and all use the same DbName.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 食品BANNER2
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 对应的账户按日期获得对应的图片
        /// </summary>
        /// <param name="bTypeid">图片类型id</param>
        /// <param name="dateType">日期类型</param>
        /// <param name="pagetype">页面标识</param>
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            #region 查询
            //查询语句
            string date = string.Empty;
            // The TOP limit depends on dateType: if it equals GetTime(0) the limit is GetTime(2),
            // otherwise GetTime(3). The returned text is placed straight inside TOP( ), so it must
            // read as a row count.
            if (dateType == GetTime(0))
            {
                date = GetTime(2);
            }
            else
            {
                date = GetTime(3);
            }
            // Only the type id is sent as a parameter; with a limit of 5 the text becomes SELECT
            // top(5) * FROM Belrator_Upimage WHERE b_type=@bTypeid and Web_type=65.
            string[] strs = new string[5];
            strs[0] = "SELECT top(";
            strs[1] = date;
            strs[2] = ") * FROM Belrator_Upimage WHERE b_type=";
            strs[3] = "@bTypeid";
            strs[4] = "  and Web_type=65";
            string sql = string.Concat(strs);
            var selectCommand = ConfigHelper.GetFactory(DbName).CreateCommand(sql);
            var selectParameter = selectCommand.CreateParameter();
            selectParameter.ParameterName = "@bTypeid";
            // A null bTypeid is sent as DBNull.Value; b_type = NULL matches no row under standard
            // SQL comparison, so dtUpimage is empty and nothing is copied below.
            selectParameter.Value = (object)bTypeid ?? DBNull.Value;
            selectCommand.Parameters.Add(selectParameter);
            //查询所有主表数据按排序
            DataTable dtUpimage = ConfigHelper.GetDataBase(DbName).SelectData(ConfigHelper.GetFactory(DbName).CreateAdapter(selectCommand), CommandType.Text);

            StringBuilder strb = new StringBuilder();
            string sqlEnd = "select END_TIME from Belrator_Upimage where Web_STATE=1";
            // The scalar END_TIME of a Web_STATE=1 row is compared as text with the fixed name,
            // and the ordered detail query runs only on a match.
            if (Convert.ToString(ConfigHelper.GetDataBase(DbName).GetSingle(ConfigHelper.GetFactory(DbName).CreateCommand(sqlEnd))) == "主业务部对外广告图片")
            {
                strb = new StringBuilder();
                strb.Append("SELECT top(1) * from Belrator_UpimageDetail order by PN_NO ");
                int result = ConfigHelper.GetDataBase(DbName).SqlExecuteNonQuery(ConfigHelper.GetFactory(DbName).CreateCommand(strb.ToString()));
            }

            #region 查询主列表对应的详细

            // Unions two parts: up to five detail rows whose U_ID and L_ID both equal the I_ID of
            // an active Belrator_Upimage row, plus one detail row for the active ABS_STATE=1 row
            // earliest by BASEIN_TIME. The top(1) subqueries keep each comparison to a single
            // value; if none matches, that part returns no rows.
            strb = new StringBuilder();
            strb.Append("SELECT * FROM (SELECT top(5) * from Belrator_UpimageDetail where U_ID= (");
            strb.Append("SELECT top(1) I_ID from Belrator_Upimage where Web_STATE=1");
            strb.Append(" ) and  L_ID = (");
            strb.Append("SELECT top(1) I_ID from Belrator_Upimage where Web_STATE=1 and ABS_STATE=1");
            strb.Append("  order by ABS_STATE desc ");
            strb.Append(" ) order by PN_NO ) t1 ");
            strb.Append(" UNION ALL ");
            strb.Append("SELECT top(1) * from Belrator_UpimageDetail where U_ID= (");
            strb.Append("SELECT top(1) I_ID from Belrator_Upimage where Web_STATE=1 and  ABS_STATE=1 order by BASEIN_TIME");
            strb.Append(" ) and  L_ID = (");
            strb.Append("SELECT top(1) I_ID from Belrator_Upimage where Web_STATE=1 and  ABS_STATE=1 order by BASEIN_TIME");
            strb.Append(" ) order by PN_NO");

            #endregion

            int count1 = ConfigHelper.GetDataBase(DbName).SqlExecuteNonQuery(ConfigHelper.GetFactory(DbName).CreateCommand(strb.ToString()));

            // The scratch table is emptied first, so the later reads see only rows copied by this
            // call.
            ConfigHelper.GetDataBase(DbName).SqlExecuteNonQuery(ConfigHelper.GetFactory(DbName).CreateCommand("DELETE FROM Belrator_UpimageTemp"));
            strb = new StringBuilder();
            // With no source rows the insert is skipped, the scratch table stays empty and the
            // method returns an empty list.
            if (dtUpimage.Rows.Count > 0)
            {
                for (int i = 0; i < dtUpimage.Rows.Count; i++)
                {
                    strb.Append(" ");
                    // Each source row becomes one positional INSERT of ten values, so this order
                    // must match the column order of Belrator_UpimageTemp. Single quotes are
                    // doubled inside each literal, so O'Neil is written as 'O''Neil'.
                    string[] values = new string[21];
                    values[0] = "INSERT INTO Belrator_UpimageTemp VALUES('";
                    values[1] = Convert.ToString(dtUpimage.Rows[i]["I_ID"]).Replace("'", "''");
                    values[2] = "','";
                    values[3] = Convert.ToString(dtUpimage.Rows[i]["TYPE"]).Replace("'", "''");
                    values[4] = "','";
                    values[5] = Convert.ToString(dtUpimage.Rows[i]["U_ID"]).Replace("'", "''");
                    values[6] = "','";
                    values[7] = Convert.ToString(dtUpimage.Rows[i]["NAME"]).Replace("'", "''");
                    values[8] = "','";
                    values[9] = Convert.ToString(dtUpimage.Rows[i]["XS_NAME"]).Replace("'", "''");
                    values[10] = "','";
                    values[11] = Convert.ToString(dtUpimage.Rows[i]["XS_URL"]).Replace("'", "''");
                    values[12] = "','";
                    values[13] = Convert.ToString(dtUpimage.Rows[i]["PN_NO"]).Replace("'", "''");
                    values[14] = "','";
                    values[15] = Convert.ToString(dtUpimage.Rows[i]["ABS_STATE"]).Replace("'", "''");
                    values[16] = "','";
                    values[17] = Convert.ToString(dtUpimage.Rows[i]["URL"]).Replace("'", "''");
                    values[18] = "',";
                    // Every INSERT in the batch ends with the same @bTypeid, so one parameter
                    // serves the whole space-separated batch.
                    values[19] = "@bTypeid";
                    values[20] = ")";
                    strb.Append(string.Concat(values));
                }
                var insertCommand = ConfigHelper.GetFactory(DbName).CreateCommand(strb.ToString());
                var insertParameter = insertCommand.CreateParameter();
                insertParameter.ParameterName = "@bTypeid";
                insertParameter.Value = (object)bTypeid ?? DBNull.Value;
                insertCommand.Parameters.Add(insertParameter);
                ConfigHelper.GetDataBase(DbName).SqlExecuteNonQuery(insertCommand);
            }

            strb = new StringBuilder();
            // Every scratch row is forced to ABS_STATE=1, so each detail model below carries 1
            // whatever the source row held.
            strb.Append("UPDATE Belrator_UpimageTemp SET ABS_STATE=1");
            ConfigHelper.GetDataBase(DbName).SqlExecuteNonQuery(ConfigHelper.GetFactory(DbName).CreateCommand(strb.ToString()));

            strb = new StringBuilder();
            strb.Append("SELECT * from Belrator_UpimageTemp order by PN_NO");
            DataTable dtResult = ConfigHelper.GetDataBase(DbName).SelectData(ConfigHelper.GetFactory(DbName).CreateAdapter(ConfigHelper.GetFactory(DbName).CreateCommand(strb.ToString())), CommandType.Text);

            // Declared outside the loop and replaced by each matching row's detail query.
            DataTable dt = null;

            #endregion
            List<Belrator_UpimageModel> upimageModelList = new List<Belrator_UpimageModel>();
            //将查询到的主表数据转移到model中
            if (dtResult != null && dtResult.Rows.Count > 0)
            {
                //循环list中添加主表数据
                for (int i = 0; i < dtResult.Rows.Count; i++)
                {
                    // Only rows whose NAME equals the fixed text produce a model; all other
                    // scratch rows are skipped.
                    if (Convert.ToString(dtResult.Rows[i]["NAME"]) == "主业务部对外广告图片")
                    {
                        Belrator_UpimageModel upimageModel = new Belrator_UpimageModel();
                        // The model's I_ID comes from the L_ID column, and NAME joins URL and U_ID
                        // with a comma, so URL "a.jpg" and U_ID "7" give "a.jpg,7".
                        upimageModel.I_ID = Convert.ToString(dtResult.Rows[i]["L_ID"]);
                        upimageModel.NAME = string.Concat(Convert.ToString(dtResult.Rows[i]["URL"]), ",", Convert.ToString(dtResult.Rows[i]["U_ID"]));
                        //查询该对应记录的详细数据
                        string sqldetail = string.Concat("SELECT * from Belrator_UpimageTemp where U_ID= (", Convert.ToString(dtResult.Rows[i]["U_ID"]), ") order by PN_NO");
                        // The details for this model are re-read from the scratch table by the
                        // row's U_ID, which is written as text inside the parentheses, and ordered
                        // by PN_NO.
                        dt = ConfigHelper.GetDataBase(DbName).SelectData(ConfigHelper.GetFactory(DbName).CreateAdapter(ConfigHelper.GetFactory(DbName).CreateCommand(sqldetail)), CommandType.Text);
                        List<Belrator_UpimageDetaModel> upimageDetaModel = new List<Belrator_UpimageDetaModel>();

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            //将查询到的详细数据添加到list对象中
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                Belrator_UpimageDetaModel upimageDetaModels = new Belrator_UpimageDetaModel();
                                upimageDetaModels.I_ID = Convert.ToString(dt.Rows[j]["I_ID"]);
                                upimageDetaModels.XS_NAME = Convert.ToString(dt.Rows[j]["XS_NAME"]);
                                upimageDetaModels.XS_URL = Convert.ToString(dt.Rows[j]["XS_URL"]);
                                upimageDetaModels.PN_NO = Convert.ToString(dt.Rows[j]["PN_NO"]);
                                upimageDetaModels.ABS_STATE = Convert.ToString(dt.Rows[j]["ABS_STATE"]);
                                // TYPE is set only inside the loop, so it stays unset when this
                                // U_ID has no scratch rows.
                                upimageModel.TYPE = Convert.ToString(dtResult.Rows[i]["U_ID"]);

                                // Factoryid and pagetype are copied from the method arguments onto
                                // each detail.
                                upimageDetaModels.Factoryid = bTypeid;
                                upimageDetaModels.pagetype = pagetype;//页面标识
                                upimageDetaModel.Add(upimageDetaModels);
                            }
                        }
                        // The detail list is attached even when empty, so callers get an empty
                        // list rather than null.
                        upimageModel.UpimageModel = upimageDetaModel;
                        upimageModelList.Add(upimageModel);
                    }
                }
            }
            strb = new StringBuilder();
            strb.Append("SELECT top(1) * from Belrator_UpimageDetail order by PN_NO ");
            // Runs the ordered detail query once more before returning. The list keeps the PN_NO
            // order of the scratch table.
            count1 = ConfigHelper.GetDataBase(DbName).SqlExecuteNonQuery(ConfigHelper.GetFactory(DbName).CreateCommand(strb.ToString()));
            return upimageModelList;
        }
    }
}
