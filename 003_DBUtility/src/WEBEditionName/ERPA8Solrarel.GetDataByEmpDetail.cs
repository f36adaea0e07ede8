/*
 * Builds a list of image records for one type id by staging data in a database and reading it
 * back. GetDataByEmpDetail first queries source rows filtered by eTypeid and a date fragment
 * chosen from dateType. It then optionally runs a preparatory statement, runs a composed
 * statement, and inserts one value tuple per source row in a single batch. After one more
 * statement, it reads the staged rows back into Belrator_UpimageModel objects, each with its own
 * detail list. Every step opens a new DbHelperSQL on the same DbName, so the order of the calls is
 * the order the database sees them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility.WEBEditionName.DataAccessHelpers;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        ///该版本图片资料调用接口
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            // ff holds one of two SQL fragments; any dateType that doesn't match the resource
            // string gets the second fragment.
            string ff = "";
            if (dateType == ResourceStrings.GetString(344673))
            {
                ff = ResourceStrings.GetString(344684);
            }
            else
            {
                ff = ResourceStrings.GetString(344759);
            }
            // The query is built from five pieces in array order: a prefix, the date fragment, a
            // joining piece, eTypeid passed through SqlValue, and a suffix.
            string[] numRqustr = new string[IntConstants.GetIndex(22128)];
            numRqustr[IntConstants.GetIndex(22132)] = ResourceStrings.GetString(347210);
            numRqustr[IntConstants.GetIndex(22136)] = ff; numRqustr[IntConstants.GetIndex(22140)] = ResourceStrings.GetString(347366); numRqustr[IntConstants.GetIndex(22144)] = SqlValue(eTypeid);
            numRqustr[IntConstants.GetIndex(22148)] = ResourceStrings.GetString(347946);
            string condition = string.Concat(numRqustr);

            // dt1 holds the source rows that the batch below copies into the staging statement.
            DataTable dt1 = new DbHelperSQL(DbName).Query(condition).Tables[IntConstants.GetIndex(22152)];
            StringBuilder sbReq1 = new StringBuilder();

            StringBuilder sqlRqu = new StringBuilder();
            string tablename = ResourceStrings.GetString(345800);
            if (Convert.ToString(new DbHelperSQL(DbName).GetSingle(tablename, IntConstants.GetIndex(22156))) == ResourceStrings.GetString(12982))
            {
                sqlRqu = new StringBuilder();
                sqlRqu.Append(ResourceStrings.GetString(345905));
                int num3 = new DbHelperSQL(DbName).ExecuteNonQuery(sqlRqu.ToString());
            }

            // Append returns the same builder, so all twelve pieces accumulate in sqlRqu in this
            // order and run as one statement.
            sqlRqu = new StringBuilder();
            sqlRqu.Append(ResourceStrings.GetString(345946));
            StringBuilder sqlRqu2 = sqlRqu.Append(ResourceStrings.GetString(178732));
            StringBuilder sqlRqu3 = sqlRqu.Append(ResourceStrings.GetString(345993));
            StringBuilder sqlRqu4 = sqlRqu.Append(ResourceStrings.GetString(346044));
            StringBuilder sqlRqu5 = sqlRqu.Append(ResourceStrings.GetString(129224));
            StringBuilder sqlRqu6 = sqlRqu.Append(ResourceStrings.GetString(346093));
            StringBuilder sqlRqu7 = sqlRqu.Append(ResourceStrings.GetString(346148));
            StringBuilder sqlRqu8 = sqlRqu.Append(ResourceStrings.GetString(223977));
            StringBuilder sqlRqu9 = sqlRqu.Append(ResourceStrings.GetString(346205));
            StringBuilder sqlRqu10 = sqlRqu.Append(ResourceStrings.GetString(129560));
            StringBuilder sqlRqu11 = sqlRqu.Append(ResourceStrings.GetString(346256));
            StringBuilder sqlRqu12 = sqlRqu.Append(ResourceStrings.GetString(346311));
            int num4 = new DbHelperSQL(DbName).ExecuteNonQuery(sqlRqu.ToString());


            sqlRqu = new StringBuilder();
            // The batch is built and executed only inside this guard, so an empty or short dt1
            // skips the insert step.
            if (dt1.Rows.Count > IntConstants.GetIndex(22164))
            {
                for (int i = IntConstants.GetIndex(22168); i < dt1.Rows.Count; i += IntConstants.GetIndex(22260))
                {
                    // Each row adds the resource prefix and then a tuple, so the builder grows
                    // into one multi-row script sent with a single ExecuteSql call.
                    sbReq1 = sqlRqu.Append(ResourceStrings.GetString(346364));
                    StringBuilder sbReq2 = sqlRqu;
                    // The tuple alternates column values passed through SqlValue with the
                    // separator string 13738, and it ends with eTypeid and a closing piece.
                    string[] condition9 = new string[IntConstants.GetIndex(22172)];
                    condition9[IntConstants.GetIndex(22176)] = ResourceStrings.GetString(346560);
                    condition9[IntConstants.GetIndex(22180)] = SqlValue(dt1.Rows[i][ResourceStrings.GetString(346583)].ToString());
                    condition9[IntConstants.GetIndex(22184)] = ResourceStrings.GetString(13738);
                    condition9[IntConstants.GetIndex(22188)] = SqlValue(dt1.Rows[i][ResourceStrings.GetString(346594)].ToString());
                    condition9[IntConstants.GetIndex(22192)] = ResourceStrings.GetString(13738);
                    condition9[IntConstants.GetIndex(22196)] = SqlValue(dt1.Rows[i][ResourceStrings.GetString(149157)].ToString());
                    condition9[IntConstants.GetIndex(22200)] = ResourceStrings.GetString(13738);
                    condition9[IntConstants.GetIndex(22204)] = SqlValue(dt1.Rows[i][ResourceStrings.GetString(281703)].ToString());
                    condition9[IntConstants.GetIndex(22208)] = ResourceStrings.GetString(13738);
                    condition9[IntConstants.GetIndex(22212)] = SqlValue(dt1.Rows[i][ResourceStrings.GetString(346603)].ToString());
                    condition9[IntConstants.GetIndex(22216)] = ResourceStrings.GetString(13738);
                    condition9[IntConstants.GetIndex(22220)] = SqlValue(dt1.Rows[i][ResourceStrings.GetString(346620)].ToString());
                    condition9[IntConstants.GetIndex(22224)] = ResourceStrings.GetString(13738);
                    condition9[IntConstants.GetIndex(22228)] = SqlValue(dt1.Rows[i][ResourceStrings.GetString(178510)].ToString());
                    condition9[IntConstants.GetIndex(22232)] = ResourceStrings.GetString(13738);
                    condition9[IntConstants.GetIndex(22236)] = SqlValue(dt1.Rows[i][ResourceStrings.GetString(346639)].ToString());
                    condition9[IntConstants.GetIndex(22240)] = ResourceStrings.GetString(13738);
                    condition9[IntConstants.GetIndex(22244)] = SqlValue(dt1.Rows[i][ResourceStrings.GetString(346620)].ToString());
                    condition9[IntConstants.GetIndex(22248)] = ResourceStrings.GetString(13738);
                    condition9[IntConstants.GetIndex(22252)] = SqlValue(eTypeid);
                    condition9[IntConstants.GetIndex(22256)] = ResourceStrings.GetString(97044);
                    StringBuilder sb2 = sbReq2.Append(string.Concat(condition9));
                }
                num4 = new DbHelperSQL(DbName).ExecuteSql(sqlRqu.ToString());
            }

            // This statement runs whether or not the batch ran, between the insert and the
            // read-back.
            sqlRqu = new StringBuilder();
            sbReq1 = sqlRqu.Append(ResourceStrings.GetString(348069));
            num4 = new DbHelperSQL(DbName).ExecuteSql(sqlRqu.ToString());

            sqlRqu = new StringBuilder();
            sqlRqu = sqlRqu.Append(ResourceStrings.GetString(346999));
            // dt2 is read from the staged data. Its rows, not dt1's, become the returned models.
            DataTable dt2 = new DbHelperSQL(DbName).Query(sqlRqu.ToString()).Tables[IntConstants.GetIndex(22272)];

            List<Belrator_UpimageModel> models1 = new List<Belrator_UpimageModel>();
            if (dt2 != null)
            {
                if (dt2.Rows.Count != 0)
                {
                    Belrator_UpimageModel model;
                    for (int i = IntConstants.GetIndex(22276); i < dt2.Rows.Count; i += IntConstants.GetIndex(22292))
                    {
                        // Only rows whose column matches resource 12982 produce a model; other
                        // rows are skipped without error.
                        if (dt2.Rows[i][ResourceStrings.GetString(281703)].ToString() == ResourceStrings.GetString(12982))
                        {
                            model = new Belrator_UpimageModel();
                            model.Dateyalue = dt2.Rows[i][ResourceStrings.GetString(347072)].ToString();
                            // Desrc joins two column values with a fixed resource separator
                            // between them.
                            model.Desrc = string.Concat(dt2.Rows[i][ResourceStrings.GetString(346654)].ToString(), ResourceStrings.GetString(347083), dt2.Rows[i][ResourceStrings.GetString(149157)].ToString());
                            //获取图片列表的数据集
                            string sqlcond = string.Concat(ResourceStrings.GetString(347102), SqlValue(dt2.Rows[i][ResourceStrings.GetString(149157)].ToString()), ResourceStrings.GetString(347179));
                            DataTable dtData = new DbHelperSQL(DbName).Query(sqlcond).Tables[IntConstants.GetIndex(22280)];
                            List<Belrator_UpimageDetaModel> modelDetails = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel modeldeta = new Belrator_UpimageDetaModel();
                            if (dtData != null)
                            {
                                if (dtData.Rows.Count != 0)
                                {
                                    // Each detail row gets a fresh Belrator_UpimageDetaModel, so
                                    // list entries don't share state; eTypeid and pagetype are
                                    // copied into every one.
                                    for (int j = IntConstants.GetIndex(22284); j < dtData.Rows.Count; j += IntConstants.GetIndex(22288))
                                    {
                                        modeldeta = new Belrator_UpimageDetaModel();
                                        modeldeta.Imgurl = dtData.Rows[j][ResourceStrings.GetString(346583)].ToString();
                                        modeldeta.Smallurl = dtData.Rows[j][ResourceStrings.GetString(346603)].ToString();
                                        modeldeta.Compressedurl = dtData.Rows[j][ResourceStrings.GetString(346620)].ToString();
                                        modeldeta.Viewurl = dtData.Rows[j][ResourceStrings.GetString(178510)].ToString();
                                        modeldeta.Attrcontent = dtData.Rows[j][ResourceStrings.GetString(346639)].ToString();
                                        // Imgid is assigned inside the detail loop, so a model
                                        // whose detail query returns no rows keeps Imgid unset.
                                        model.Imgid = dt2.Rows[i][ResourceStrings.GetString(149157)].ToString();
                                        modeldeta.productTypeid = eTypeid;
                                        modeldeta.Pagetype = pagetype;
                                        modelDetails.Add(modeldeta);
                                    }
                                }
                            }
                            // A model is still added when it has no detail rows; its ListUNqty is
                            // then an empty list, not null.
                            model.ListUNqty = modelDetails;
                            models1.Add(model);
                        }
                    }
                }
            }

            // Resource 345905 is the same statement that ran conditionally at the start. Here it
            // runs unconditionally before returning, and only when none of the earlier calls
            // threw.
            sqlRqu = new StringBuilder();
            sbReq1 = sqlRqu.Append(ResourceStrings.GetString(345905));
            num4 = new DbHelperSQL(DbName).ExecuteSql(sqlRqu.ToString());
            // The result is empty, not null, when dt2 is null, has no rows, or has no matching
            // rows.
            return models1;
        }
    }
}
