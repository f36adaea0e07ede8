/*
 * Builds a list of Belrator_UpimageModel objects for one bTypeid by staging rows in the database
 * named by DbName and reading them back. The method picks one of two SQL fragments by dateType and
 * reads source rows. It then runs a statement when an existence probe returns a marker value, runs
 * a fixed batch, inserts escaped copies of each source row tagged with bTypeid, runs another fixed
 * statement, and queries the result. Each kept row becomes a model whose detail list comes from
 * its own query. Every step opens a new DbHelperSQL on DbName, so the steps share only database
 * state and must run in this order.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            // The only part of the first query that depends on dateType; any value other than the
            // first resource string falls to the else branch.
            string sqlBetweenStr = "";
            if (string.Equals(dateType, DataAccessHelpers.ResourceStrings.GetString(344673)))
            {
                sqlBetweenStr = DataAccessHelpers.ResourceStrings.GetString(344684);
            }
            else
            {
                sqlBetweenStr = DataAccessHelpers.ResourceStrings.GetString(344759);
            }

            // The condition is five fixed slots concatenated in order. bTypeid is the only caller
            // value, and it goes through EscapeSql first. The array length from IntConstants must
            // cover every slot index used, or the assignment throws IndexOutOfRangeException.
            string[] condList = new string[DataAccessHelpers.IntConstants.GetIndex(113400)];
            condList[DataAccessHelpers.IntConstants.GetIndex(113404)] = DataAccessHelpers.ResourceStrings.GetString(344834);
            condList[DataAccessHelpers.IntConstants.GetIndex(113408)] = sqlBetweenStr;
            condList[DataAccessHelpers.IntConstants.GetIndex(113412)] = DataAccessHelpers.ResourceStrings.GetString(344968);
            condList[DataAccessHelpers.IntConstants.GetIndex(113416)] = EscapeSql(bTypeid);
            condList[DataAccessHelpers.IntConstants.GetIndex(113420)] = DataAccessHelpers.ResourceStrings.GetString(497126);
            string condition = string.Concat(condList);
            // The indexed table must exist in the returned DataSet, or the Tables indexer throws
            // before any later step runs.
            DataTable dtData = new DbHelperSQL(DbName).Query(condition).Tables[DataAccessHelpers.IntConstants.GetIndex(113424)];

            StringBuilder resultMessage = new StringBuilder();

            // Probe: the scalar from GetSingle is converted to text and compared with a marker
            // resource. The same marker is used later to filter result rows.
            string strIsExists = DataAccessHelpers.ResourceStrings.GetString(345800);
            if (string.Equals(System.Convert.ToString(new DbHelperSQL(DbName).GetSingle(strIsExists, DataAccessHelpers.IntConstants.GetIndex(113428))), DataAccessHelpers.ResourceStrings.GetString(12982))) {
                resultMessage = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(345905));

                // Runs only when the probe matches, and always before the batch below. The
                // affected-row count is not used.
                int Result = new DbHelperSQL(DbName).ExecuteNonQuery(Support.SingletonHolder116.ToText(resultMessage));
            }

            // Twelve resource fragments are appended in this order to form one batch; reordering
            // them changes the SQL text sent.
            resultMessage = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(345946));
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(178732));
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(345993));
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(346044));
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(129224));
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(346093));
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(346148));
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(223977));
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(346205));
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(129560));
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(346256));
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(346311));

            // Runs on every call, whether or not the probe matched.
            int resultCreate = new DbHelperSQL(DbName).ExecuteNonQuery(Support.SingletonHolder116.ToText(resultMessage));

            resultMessage = new StringBuilder();
            // When dtData has no more rows than the IntConstants threshold, no insert text is
            // built and ExecuteSql is not called at all.
            if (dtData.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(113436))
            {
                int i = DataAccessHelpers.IntConstants.GetIndex(113440);
                while (i < dtData.Rows.Count)
                {
                    // Each source row adds a prefix fragment and then one concatenated value list.
                    // Nine row columns and bTypeid are each escaped, separated by the same
                    // resource string, and closed by a final fragment. For example, three source
                    // rows give three such pieces, all sent in the single ExecuteSql call after
                    // the loop.
                    DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(346364));
                    string[] values = new string[DataAccessHelpers.IntConstants.GetIndex(113444)];
                    values[DataAccessHelpers.IntConstants.GetIndex(113448)] = DataAccessHelpers.ResourceStrings.GetString(346560);
                    values[DataAccessHelpers.IntConstants.GetIndex(113452)] = EscapeSql(dtData.Rows[i][DataAccessHelpers.ResourceStrings.GetString(346583)].ToString());
                    values[DataAccessHelpers.IntConstants.GetIndex(113456)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(113460)] = EscapeSql(dtData.Rows[i][DataAccessHelpers.ResourceStrings.GetString(346594)].ToString());
                    values[DataAccessHelpers.IntConstants.GetIndex(113464)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(113468)] = EscapeSql(dtData.Rows[i][DataAccessHelpers.ResourceStrings.GetString(149157)].ToString());
                    values[DataAccessHelpers.IntConstants.GetIndex(113472)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(113476)] = EscapeSql(dtData.Rows[i][DataAccessHelpers.ResourceStrings.GetString(281703)].ToString());
                    values[DataAccessHelpers.IntConstants.GetIndex(113480)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(113484)] = EscapeSql(dtData.Rows[i][DataAccessHelpers.ResourceStrings.GetString(346603)].ToString());
                    values[DataAccessHelpers.IntConstants.GetIndex(113488)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(113492)] = EscapeSql(dtData.Rows[i][DataAccessHelpers.ResourceStrings.GetString(346620)].ToString());
                    values[DataAccessHelpers.IntConstants.GetIndex(113496)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(113500)] = EscapeSql(dtData.Rows[i][DataAccessHelpers.ResourceStrings.GetString(178510)].ToString());
                    values[DataAccessHelpers.IntConstants.GetIndex(113504)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(113508)] = EscapeSql(dtData.Rows[i][DataAccessHelpers.ResourceStrings.GetString(346639)].ToString());
                    values[DataAccessHelpers.IntConstants.GetIndex(113512)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(113516)] = EscapeSql(dtData.Rows[i][DataAccessHelpers.ResourceStrings.GetString(346654)].ToString());
                    values[DataAccessHelpers.IntConstants.GetIndex(113520)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    values[DataAccessHelpers.IntConstants.GetIndex(113524)] = EscapeSql(bTypeid);
                    values[DataAccessHelpers.IntConstants.GetIndex(113528)] = DataAccessHelpers.ResourceStrings.GetString(97044);
                    DataAccessHelpers.StringBuilderAppender.Append(resultMessage, string.Concat(values));
                    // The step comes from IntConstants; the loop ends only if it is positive.
                    i += DataAccessHelpers.IntConstants.GetIndex(113532);
                }

                int resultinsert = new DbHelperSQL(DbName).ExecuteSql(Support.SingletonHolder116.ToText(resultMessage));
            }

            resultMessage = new StringBuilder();
            // A fixed statement that runs after the insert step on every call, including when
            // nothing was inserted.
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(346669));
            int resultDetadele = new DbHelperSQL(DbName).ExecuteSql(Support.SingletonHolder116.ToText(resultMessage));

            resultMessage = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(346999));

            // Reads the staged data back. Unlike dtData, this table is null-checked before use.
            DataTable dt = new DbHelperSQL(DbName).Query(Support.SingletonHolder116.ToText(resultMessage)).Tables[DataAccessHelpers.IntConstants.GetIndex(113544)];
            List<Belrator_UpimageModel> infos = new List<Belrator_UpimageModel>();
            if (dt!=null) { 
                 if (dt.Rows.Count != 0)
                 {
                        Belrator_UpimageModel info = new Belrator_UpimageModel();
                        // The info created above is replaced on every kept row, so each model
                        // added to infos is a separate object.
                        int i = DataAccessHelpers.IntConstants.GetIndex(113548);
                        while (i < dt.Rows.Count)
                        {
                            // Rows whose column equals the same marker string used by the
                            // existence probe are skipped and add nothing to infos.
                            if (dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(281703)].ToString() != DataAccessHelpers.ResourceStrings.GetString(12982))
                            {
                                info = new Belrator_UpimageModel();
                                Support.ModelPropertySetter2.Set(info, dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(347072)].ToString());
                                // The second value is built by TextFormatter.Format from two
                                // columns of this row and a resource string.
                                Support.ModelPropertySetter.Set(info, DataAccessHelpers.TextFormatter.Format(dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(346654)].ToString(), DataAccessHelpers.ResourceStrings.GetString(347083), dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(149157)].ToString()));

                                // One detail query per kept row, built by formatting a resource
                                // template with this row's column value; N kept rows mean N extra
                                // queries.
                                string detaSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(347102), dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(149157)].ToString(), DataAccessHelpers.ResourceStrings.GetString(347179));

                                DataTable dtDeta = new DbHelperSQL(DbName).Query(detaSql).Tables[DataAccessHelpers.IntConstants.GetIndex(113552)];
                                List<Belrator_UpimageDetaModel> detaInfoList = new List<Belrator_UpimageDetaModel>();
                                Belrator_UpimageDetaModel detaInfo = new Belrator_UpimageDetaModel();
                                // A null or empty detail table leaves detaInfoList empty. The
                                // model is still assigned that empty list and added to infos.
                                if (dtDeta != null)
                                    if (dtDeta.Rows.Count != 0)
                                    {
                                        {
                                            int j = DataAccessHelpers.IntConstants.GetIndex(113556);
                                            while (j < dtDeta.Rows.Count)
                                            {
                                                // A fresh detail object per row keeps list entries
                                                // from sharing one instance. Five columns of the
                                                // detail row are copied, plus bTypeid and pagetype;
                                                // pagetype is used nowhere else in the method.
                                                detaInfo = new Belrator_UpimageDetaModel();
                                                Support.SharedHolder026.Set(detaInfo, dtDeta.Rows[j][DataAccessHelpers.ResourceStrings.GetString(346583)].ToString());
                                                Support.SentinelHolder136.Set(detaInfo, dtDeta.Rows[j][DataAccessHelpers.ResourceStrings.GetString(346603)].ToString());
                                                Support.InstanceHolder118.Set(detaInfo, dtDeta.Rows[j][DataAccessHelpers.ResourceStrings.GetString(346620)].ToString());
                                                Support.SentinelHolder011.Set(detaInfo, dtDeta.Rows[j][DataAccessHelpers.ResourceStrings.GetString(178510)].ToString());
                                                Support.Holder0702.Set(detaInfo, dtDeta.Rows[j][DataAccessHelpers.ResourceStrings.GetString(346639)].ToString());
                                                // Receives the parent info and the parent row's
                                                // column, not detaInfo. It repeats once per detail
                                                // row and never runs when there are no detail rows.
                                                Support.Holder0543.Set(info, dt.Rows[i][DataAccessHelpers.ResourceStrings.GetString(149157)].ToString());
                                                Support.SharedHolder050.Set(detaInfo, bTypeid);
                                                Support.SharedSlot137.Set(detaInfo, pagetype);

                                                Support.InstanceHolder093.Add(detaInfoList, detaInfo);
                                                j += DataAccessHelpers.IntConstants.GetIndex(113560);
                                            }
                                        }
                                    }
                                // Assigned after the inner loop, so the model holds every detail
                                // row collected for it.
                                Support.ModelDetailsAssigner.Assign(info, detaInfoList);
                                Support.SingletonHolder46.Add(infos, info);

                            }

                            i += DataAccessHelpers.IntConstants.GetIndex(113564);
                        }
                 }
            }

            // Reruns the same resource statement that follows a matching probe, here without any
            // check. An exception in any earlier step skips it.
            resultMessage = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(resultMessage, DataAccessHelpers.ResourceStrings.GetString(345905));

            int resultClear = new DbHelperSQL(DbName).ExecuteSql(Support.SingletonHolder116.ToText(resultMessage));

            // Empty when the staged query returns a null table, no rows, or only rows matching the
            // marker.
            return infos;
        }
    }
}
