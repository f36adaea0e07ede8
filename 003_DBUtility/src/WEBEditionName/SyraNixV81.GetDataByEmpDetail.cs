/*
 * Builds a date-filtered upload query for one eTypeid, cleans out old Belrator_Upimage rows,
 * copies the fetched rows into Belrator_UpimageDeta as a single batch of inserts, logs the call
 * through a stored procedure, and then reads back the marked detail rows to build the result
 * groups. Every statement is plain SQL text run through SqlHelper against the connection string
 * for DbName. Text values are embedded with SqlQuote. The cleanup delete runs twice: first only
 * when Belrator_Upimage has a createdate column, and again unconditionally just before returning.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Clears old upload rows, copies this type's inspection photo rows into
        /// Belrator_UpimageDeta, then returns photo groups, each with its related detail rows
        /// tagged with eTypeid and pagetype.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype,string DbName)
        {
            #region
            // A dateType of "1" keeps only inspections from today. Any other value, including
            // null, keeps the last seven days through today, which is eight calendar days. Both
            // filters compare dates as yyyy-mm-dd text (style 23), so the time of day is ignored.
            string wherenew = "";
            if (dateType == "1")
            {
                wherenew = " and convert(varchar(10),b.fd_insptime,23) = convert(varchar(10),GETDATE(),23)";
            }
            else
            {
                wherenew = " and convert(varchar(10),b.fd_insptime,23) >= convert(varchar(10),DATEADD(dd,- 7,getdate()),23) and convert(varchar(10),b.fd_insptime,23) <= convert(varchar(10),DATEADD(dd,0,getdate()),23) ";
            }
            string[] str2 = new string[5];
            // The five parts are concatenated in order. eTypeid is quoted by SqlQuote, one
            // fd_estid value is excluded, and rows come back newest inspection first.
            str2[0] = "select  b.fd_estid,b.fd_etname,b.fd_etid,b.fd_insptime,a.createdate,a.fd_sheetcode from Belrator_Upimage  a  inner join insp_main b on  a.fd_sheetcode = b.fd_sheetcode  where 1 =1 ";
            str2[1] = wherenew;
            str2[2] = " and fd_etid= '";
            str2[3] = SqlQuote(eTypeid);
            str2[4] = "' and fd_estid<>'F69A18B3EA23D0BA'  order by fd_insptime desc  ";
            string itemSql = string.Concat(str2);
            // Tables[0] is the first result set. This table drives the insert loop below.
            DataTable dataTable1 = SqlHelper.Query(GetConnectionString(DbName), itemSql).Tables[0];

            #endregion
            #region 删除提示
            StringBuilder GetstrItemSql = new StringBuilder();
            // The cleanup delete filters on createdate, so it runs only when syscolumns reports
            // that column on Belrator_Upimage.
            string existsSql = "select count(1) from syscolumns where id=object_id('Belrator_Upimage') and name = 'createdate'";
            if (Convert.ToString(SqlHelper.QuerySingle(GetConnectionString(DbName), existsSql, 0)) == "1")
            {
                GetstrItemSql = new StringBuilder();
                // In SQL, AND binds tighter than OR. A row is removed if it is older than eight
                // hours and passes the subquery test, or if it has no fd_insptime and was created
                // more than 30 minutes ago.
                GetstrItemSql.Append("delete  Belrator_Upimage  where 1=1 and  fd_insptime < DATEADD(HH,-8,GETDATE())  and fd_sheetcode not in (select fd_sheetcode from  Belrator_Upimage ) or (isnull(fd_insptime,'')='' and createdate <dateadd(mi,-30,getdate()) )");
                int resultd = SqlHelper.ExecuteSql(GetConnectionString(DbName), GetstrItemSql.ToString());
            }
            GetstrItemSql = new StringBuilder();
            // The second half of the union all maps Belrator_ExtAttch columns onto the
            // Belrator_UpimageDeta column shape. Columns it lacks are filled with empty strings or
            // null so that both halves line up.
            GetstrItemSql.Append("select * from Belrator_UpimageDeta where fd_sheetcode in (select top 1 fd_sheetcode from Belrator_Upimage )");
            GetstrItemSql.Append(" union all ");
            GetstrItemSql.Append("select a.fd_imageId as fd_fileId,isnull(a.fd_name,'') as fd_tag,a.fd_url,b.fd_filename,a.fd_sheetcode,a.fd_num,b.fd_filesize,b.fd_filetype,a.fd_remark,a.fd_markcode,a.fd_name,a.fd_isdel,a.fd_isuploadbak,a.fd_filetype as fd_filetypeSub,a.createdate,'' as md5");
            GetstrItemSql.Append(" ,'' as fd_imglatitude,'' as fd_imglongitude ");
            GetstrItemSql.Append(",'' as fd_watermarktag,'' as fd_watermarktime,'' as fd_imgAddress,'' as fd_printstatus ");
            GetstrItemSql.Append(",null as fd_airscore,null as fd_inspscore,'' as fd_markname ");
            GetstrItemSql.Append(" from Belrator_ExtAttch a Left join insp_main bb on a.fd_sheetcode= bb.fd_sheetcode");
            GetstrItemSql.Append(" left join Belrator_Upimage b on a.fd_sheetcode= b.fd_sheetcode where 1=1 ");
            GetstrItemSql.Append(" and a.fd_sheetcode <> '");
            GetstrItemSql.Append("select top 1 fd_sheetcode from Belrator_Upimage ");
            GetstrItemSql.Append("'");
            GetstrItemSql.Append(" order by fd_fileId");
            // This statement is sent through ExecuteSql rather than Query, so no rows from it are
            // read here.
            int result = SqlHelper.ExecuteSql(GetConnectionString(DbName), GetstrItemSql.ToString());
            #endregion
            GetstrItemSql = new StringBuilder();
            // One insert per fetched row is appended to a single batch and sent in one call.
            // Nothing is sent when the query returned no rows.
            if (dataTable1.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable1.Rows.Count; i++)
                {
                    GetstrItemSql.Append("insert into  Belrator_UpimageDeta(fd_imglocalname,fd_jobnumber,fd_poscode,fd_markname,fd_tag,fd_url,fd_name,fd_remark,fd_filename,fd_etid) VALUES ");
                    // fd_imglocalname is written to both fd_imglocalname and fd_markname, and
                    // fd_url to both fd_url and fd_filename. fd_etid comes from the eTypeid
                    // argument, not from the row.
                    GetstrItemSql.Append(string.Concat(new string[]
                    {
                        "('",
                        SqlQuote(Convert.ToString(dataTable1.Rows[i]["fd_imglocalname"])),
                        "','",
                        SqlQuote(Convert.ToString(dataTable1.Rows[i]["fd_jobnumber"])),
                        "','",
                        SqlQuote(Convert.ToString(dataTable1.Rows[i]["fd_poscode"])),
                        "','",
                        SqlQuote(Convert.ToString(dataTable1.Rows[i]["fd_imglocalname"])),
                        "','",
                        SqlQuote(Convert.ToString(dataTable1.Rows[i]["fd_tag"])),
                        "','",
                        SqlQuote(Convert.ToString(dataTable1.Rows[i]["fd_url"])),
                        "','",
                        SqlQuote(Convert.ToString(dataTable1.Rows[i]["fd_name"])),
                        "','",
                        SqlQuote(Convert.ToString(dataTable1.Rows[i]["fd_remark"])),
                        "','",
                        SqlQuote(Convert.ToString(dataTable1.Rows[i]["fd_url"])),
                        "','",
                        SqlQuote(eTypeid),
                        "')"
                    }));
                }
                result = SqlHelper.ExecuteSql(GetConnectionString(DbName), GetstrItemSql.ToString());
            }
            GetstrItemSql = new StringBuilder();
            // The log procedure runs on every call, with fixed arguments, whatever the earlier
            // statements returned.
            GetstrItemSql.Append("EXECUTE sp_getapilog @fd_apimethod='GetDataByEmpDetail',@fd_body='backretu',@fd_logsource='Server'");
            result = SqlHelper.ExecuteSql(GetConnectionString(DbName), GetstrItemSql.ToString());
            GetstrItemSql = new StringBuilder();
            // Only detail rows carrying this exact fd_markname value are read back to build the
            // result.
            GetstrItemSql.Append("select * from Belrator_UpimageDeta where fd_markname ='6f43afc077b90210'");
            DataTable dataTable3 = SqlHelper.Query(GetConnectionString(DbName), GetstrItemSql.ToString()).Tables[0];
            List<Belrator_UpimageModel> list = new List<Belrator_UpimageModel>();
            if (dataTable3 != null)
            {
                if (dataTable3.Rows.Count != 0)
                {
                    // A fresh model is created for each qualifying row, so this first instance is
                    // never added on its own.
                    Belrator_UpimageModel Model = new Belrator_UpimageModel();
                    for (int i = 0; i < dataTable3.Rows.Count; i++)
                    {
                        // Only rows whose fd_imglocalname is "1" become groups, so fd_imgname is
                        // always "1". All other rows are skipped.
                        if (Convert.ToString(dataTable3.Rows[i]["fd_imglocalname"]) == "1")
                        {
                            Model = new Belrator_UpimageModel();
                            Model.fd_imgname = Convert.ToString(dataTable3.Rows[i]["fd_imglocalname"]);
                            // The job number and position code are joined with an underscore. For
                            // example, "J01" and "P3" give "J01_P3".
                            Model.fd_jobnumber = Convert.ToString(dataTable3.Rows[i]["fd_jobnumber"]) + "_" + Convert.ToString(dataTable3.Rows[i]["fd_poscode"]);
                            // Each group costs one more query. Its relation rows are those whose
                            // fd_imgRelationok equals the group row's fd_poscode.
                            string strsp = "select * from insp_UpimageDetaRelation where fd_imgRelationok = '" + SqlQuote(Convert.ToString(dataTable3.Rows[i]["fd_poscode"])) + "'";
                            DataTable ClotheSInfo = SqlHelper.Query(GetConnectionString(DbName), strsp).Tables[0];
                            List<Belrator_UpimageDetaModel> listdeta = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel Modeldeta = new Belrator_UpimageDetaModel();
                            if (ClotheSInfo != null)
                            {
                                if (ClotheSInfo.Rows.Count != 0)
                                {
                                    for (int i2 = 0; i2 < ClotheSInfo.Rows.Count; i2++)
                                    {
                                        Modeldeta = new Belrator_UpimageDetaModel();
                                        Modeldeta.fd_imglocalname = Convert.ToString(ClotheSInfo.Rows[i2]["fd_imglocalname"]);
                                        Modeldeta.fd_tag = Convert.ToString(ClotheSInfo.Rows[i2]["fd_tag"]);
                                        Modeldeta.fd_url = Convert.ToString(ClotheSInfo.Rows[i2]["fd_url"]);
                                        Modeldeta.fd_name = Convert.ToString(ClotheSInfo.Rows[i2]["fd_name"]);
                                        Modeldeta.fd_remark = Convert.ToString(ClotheSInfo.Rows[i2]["fd_remark"]);
                                        // fd_poscode is assigned only inside this loop. A group
                                        // with no relation rows therefore never gets fd_poscode
                                        // set here.
                                        Model.fd_poscode = Convert.ToString(dataTable3.Rows[i]["fd_poscode"]);
                                        Modeldeta.fd_etid = eTypeid;
                                        Modeldeta.pagetype = pagetype;
                                        listdeta.Add(Modeldeta);
                                    }
                                }
                            }
                            // A group is still added when it has no relation rows; its list is
                            // simply empty.
                            Model.tZExUploadMessage = listdeta;
                            list.Add(Model);
                        }
                    }
                }
            }
            GetstrItemSql = new StringBuilder();
            // This repeats the earlier cleanup, but without the createdate column check.
            GetstrItemSql.Append("delete  Belrator_Upimage  where 1=1 and  fd_insptime < DATEADD(HH,-8,GETDATE())  and fd_sheetcode not in (select fd_sheetcode from  Belrator_Upimage ) or (isnull(fd_insptime,'')='' and createdate <dateadd(mi,-30,getdate()) )");
            result = SqlHelper.ExecuteSql(GetConnectionString(DbName), GetstrItemSql.ToString());
            return list;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal. For example,
        /// it's becomes it''s. Null returns null, which string.Concat treats as an empty string.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
