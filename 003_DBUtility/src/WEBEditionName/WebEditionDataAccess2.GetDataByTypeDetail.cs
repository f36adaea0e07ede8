/*
 * Builds a list of image records with their detail entries from one database chosen by name, by
 * staging rows through a series of SQL statements read from StringTable. A first query, filtered
 * by imgType and by a fragment picked from dateType, supplies source rows. Each source row is
 * written back in a single batch of statements, and then a second query reads the rows to return.
 * Each kept header row gets its own detail query. The statement run at the very end is also run at
 * the start when a scalar check matches, so the sequence begins and ends with that same step.
 */
using Model;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {

        /// <summary>
        /// imgType goes into the first query, into every batched statement and onto every detail
        /// model; pagetype is only copied onto detail models; every database call goes through
        /// DbName.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            string currentValue = ""; 
            // Only an exact match with this table string picks the first fragment; any other
            // dateType, null included, picks the second.
            if (dateType == StringTable.GetString(344673))
            {
                currentValue = StringTable.GetString(344684);
            }
            else
            {
                currentValue = StringTable.GetString(344759);
            } 

            // The five pieces are joined in order, with imgType passed through SqlText before it
            // is embedded.
            string[] strArrays = new string[5];
            strArrays[0] = StringTable.GetString(347210);
            strArrays[1] = currentValue;
            strArrays[2] = StringTable.GetString(348401);
            strArrays[3] = SqlText(imgType);
            strArrays[4] = StringTable.GetString(348991);
            string str = string.Concat(strArrays);
            DataTable dataTable = DbHelperSQL.getDataBase(DbName).Query(str).Tables[0];
            StringBuilder stringBuilder1 = new StringBuilder();
            string str1 = StringTable.GetString(345800);
            if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(str1, 1)) == StringTable.GetString(12982))
            {
                stringBuilder1 = new StringBuilder();
                stringBuilder1.Append(StringTable.GetString(345905));
                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(stringBuilder1.ToString());
            }
            stringBuilder1 = new StringBuilder();
            // The twelve pieces are joined into one statement and executed once. It runs after the
            // optional step above and before the row batch and the later queries.
            stringBuilder1.Append(StringTable.GetString(345946));
            stringBuilder1.Append(StringTable.GetString(178732));
            stringBuilder1.Append(StringTable.GetString(345993));
            stringBuilder1.Append(StringTable.GetString(346044));
            stringBuilder1.Append(StringTable.GetString(129224));
            stringBuilder1.Append(StringTable.GetString(346093));
            stringBuilder1.Append(StringTable.GetString(346148));
            stringBuilder1.Append(StringTable.GetString(223977));
            stringBuilder1.Append(StringTable.GetString(346205));
            stringBuilder1.Append(StringTable.GetString(129560));
            stringBuilder1.Append(StringTable.GetString(346256));
            stringBuilder1.Append(StringTable.GetString(346311));
            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(stringBuilder1.ToString());
            stringBuilder1 = new StringBuilder();
            // When the first query returns no rows, the batch is neither built nor executed.
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    stringBuilder1.Append(StringTable.GetString(346364));
                    string[] values = new string[21];
                    values[0] = StringTable.GetString(346560);
                    values[1] = SqlText(Convert.ToString(dataTable.Rows[i][StringTable.GetString(346583)]));
                    values[2] = StringTable.GetString(13738);
                    values[3] = SqlText(Convert.ToString(dataTable.Rows[i][StringTable.GetString(346594)]));
                    values[4] = StringTable.GetString(13738);
                    values[5] = SqlText(Convert.ToString(dataTable.Rows[i][StringTable.GetString(149157)]));
                    values[6] = StringTable.GetString(13738);
                    values[7] = SqlText(Convert.ToString(dataTable.Rows[i][StringTable.GetString(281703)]));
                    values[8] = StringTable.GetString(13738);
                    values[9] = SqlText(Convert.ToString(dataTable.Rows[i][StringTable.GetString(346603)]));
                    values[10] = StringTable.GetString(13738);
                    values[11] = SqlText(Convert.ToString(dataTable.Rows[i][StringTable.GetString(346620)]));
                    values[12] = StringTable.GetString(13738);
                    values[13] = SqlText(Convert.ToString(dataTable.Rows[i][StringTable.GetString(178510)]));
                    values[14] = StringTable.GetString(13738);
                    values[15] = SqlText(Convert.ToString(dataTable.Rows[i][StringTable.GetString(346639)]));
                    values[16] = StringTable.GetString(13738);
                    // This reads the same column as slot 9, so that value appears twice in each
                    // statement.
                    values[17] = SqlText(Convert.ToString(dataTable.Rows[i][StringTable.GetString(346603)]));
                    values[18] = StringTable.GetString(13738);
                    values[19] = SqlText(imgType);
                    values[20] = StringTable.GetString(97044);
                    stringBuilder1.Append(string.Concat(values));
                }
                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(stringBuilder1.ToString());
            }
            stringBuilder1 = new StringBuilder();
            stringBuilder1.Append(StringTable.GetString(349315));
            DbHelperSQL.getDataBase(DbName).ExecuteSql(stringBuilder1.ToString());
            stringBuilder1 = new StringBuilder();
            stringBuilder1.Append(StringTable.GetString(346999));
            // This query's rows become the returned headers.
            DataTable dataTable1 = DbHelperSQL.getDataBase(DbName).Query(stringBuilder1.ToString()).Tables[0];
            List<Belrator_UpimageModel> belratorUpimageModels = new List<Belrator_UpimageModel>();
            // A null or empty result gives an empty list, and the final statement still runs.
            if (dataTable1 != null)
            {
                if (dataTable1.Rows.Count != 0)
                {
                    Belrator_UpimageModel belratorUpimageModel = null;
                    for (int i = 0; i < dataTable1.Rows.Count; i++)
                    {
                        // Only rows whose column equals this table string become models; all
                        // others are skipped.
                        if (Convert.ToString(dataTable1.Rows[i][StringTable.GetString(281703)]) == StringTable.GetString(12982))
                        {
                            belratorUpimageModel = new Belrator_UpimageModel();
                            belratorUpimageModel.DiscAddr = Convert.ToString(dataTable1.Rows[i][StringTable.GetString(347072)]);
                            // FilePath joins two columns with a fixed separator between them. For
                            // example, with the values "a" and "7" it becomes "a", the separator,
                            // then "7".
                            belratorUpimageModel.FilePath = string.Concat(Convert.ToString(dataTable1.Rows[i][StringTable.GetString(346654)]), StringTable.GetString(347083), Convert.ToString(dataTable1.Rows[i][StringTable.GetString(149157)]));
                            // One detail query runs for each kept header row, so three kept rows
                            // mean three extra queries.
                            string detailSql = string.Concat(StringTable.GetString(347102), Convert.ToString(dataTable1.Rows[i][StringTable.GetString(149157)]), StringTable.GetString(347179));
                            DataTable dataTable2 = DbHelperSQL.getDataBase(DbName).Query(detailSql).Tables[0];
                            List<Belrator_UpimageDetaModel> belratorUpimageDetaModels = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel belratorUpimageDetaModel = null;
                            if (dataTable2 != null)
                            {
                                if (dataTable2.Rows.Count != 0)
                                {
                                    for (int j = 0; j < dataTable2.Rows.Count; j++)
                                    {
                                        belratorUpimageDetaModel = new Belrator_UpimageDetaModel();
                                        belratorUpimageDetaModel.Id = Convert.ToString(dataTable2.Rows[j][StringTable.GetString(346583)]);
                                        belratorUpimageDetaModel.ColorAddress = Convert.ToString(dataTable2.Rows[j][StringTable.GetString(346603)]);
                                        belratorUpimageDetaModel.AbAddress = Convert.ToString(dataTable2.Rows[j][StringTable.GetString(346620)]);
                                        belratorUpimageDetaModel.Type = Convert.ToString(dataTable2.Rows[j][StringTable.GetString(178510)]);
                                        belratorUpimageDetaModel.Dypedx = Convert.ToString(dataTable2.Rows[j][StringTable.GetString(346639)]);
                                        // The header Id is assigned only inside the detail loop. A
                                        // header with no detail rows therefore keeps its Id unset,
                                        // and one with several rows sets the same value several
                                        // times.
                                        belratorUpimageModel.Id = Convert.ToString(dataTable1.Rows[i][StringTable.GetString(149157)]);
                                        // ImgType and PageType come from the parameters, not from
                                        // the detail row.
                                        belratorUpimageDetaModel.ImgType = imgType;
                                        belratorUpimageDetaModel.PageType = pagetype;
                                        belratorUpimageDetaModels.Add(belratorUpimageDetaModel);
                                    }
                                }
                            }
                            // Detas is always set, even when it is an empty list.
                            belratorUpimageModel.Detas = belratorUpimageDetaModels;
                            belratorUpimageModels.Add(belratorUpimageModel);
                        }
                    }
                }
            }
            stringBuilder1 = new StringBuilder();
            stringBuilder1.Append(StringTable.GetString(345905));
            DbHelperSQL.getDataBase(DbName).ExecuteSql(stringBuilder1.ToString());
            return belratorUpimageModels;
        }
    }
}
