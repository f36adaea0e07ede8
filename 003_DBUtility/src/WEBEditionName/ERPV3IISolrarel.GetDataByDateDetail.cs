/*
 * Reads approved orders for one date from the database named by DbName, copies them into a work
 * table cyvara, and turns the rows flagged with impTag "1" into upload-page entries. Each entry
 * carries every cyvara row that shares its cpfl_id as details. GetDataByDateDetail works in a
 * fixed order: query orders, drop any leftover cyvara, create it, insert, fill cyvaraName, read
 * back, build entries with one detail query per entry, then drop the table. The cyvara table is
 * the only state carried between these steps and is reached by name, so every step uses the same
 * DbName connection string.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Builds the upload-page list for one date by staging approved orders in the work table
        /// cyvara, reading them back, and dropping the table before returning.
        /// </summary>
        public override List<Model.Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            string orderBy = "";
            // dateType selects which BOrder column is compared with Date: the literal shown picks
            // sqdate, and any other value picks sjdate. A null dateType throws here.
            if (dateType.Equals("日期"))
            {
                orderBy = "sqdate";
            }
            else
            {
                orderBy = "sjdate";
            }
            // DISTINCT drops only rows that are identical in every selected column, so two orders
            // of one class with different counts both remain. The left join keeps orders whose
            // styleClass has no ProductType match; their cpfl and cpfl_id are null, and ToString
            // on those values gives empty strings later.
            string sql = " SELECT distinct ProductType.id as cpfl_id,ProductType.cpfl as cpfl,BOrder.styleClass as styleClass,BOrder.impTag as impTag,convert(varchar(100),ProductType.id) as comFlId,BOrder.orderCount as sl,BOrder.xz as yss from BOrder left join ProductType on BOrder.styleClass=ProductType.cpfl where BOrder.sheetState='已审批' and BOrder."
                + orderBy + "='" + SqlText(Date) + "' order by cpfl_id desc";

            DataTable tableCyvaRa = DBUtility.DbHelperSQL.Query(DBUtility.DbHelperSQL.ConnectionString2(DbName), sql).Tables[0];
            StringBuilder builder = new StringBuilder();
            string tablesName = "cyvara";
            // An existing cyvara is removed first because create table fails when the name is
            // taken. Such a table may be left by a call that threw before its final drop.
            if (CheckTableisExist(DBUtility.DbHelperSQL.ConnectionString2(DbName), tablesName, 0).Equals("1"))
            {
                builder = new StringBuilder();
                builder.Append(" drop table cyvara");
                DBUtility.DbHelperSQL.ExecuteSql(DBUtility.DbHelperSQL.ConnectionString2(DbName), builder.ToString());
            }

            builder = new StringBuilder();
            builder.Append(" create table cyvara(");
            builder.Append("cpfl nvarchar(100),");
            builder.Append("styleClass nvarchar(100),");
            builder.Append("date nvarchar(50),");
            builder.Append("cpfl_id nvarchar(50),");
            builder.Append("impTag nvarchar(10),");
            builder.Append("comFlId nvarchar(100),");
            builder.Append("sl nvarchar(200),");
            builder.Append("yss nvarchar(100),");
            builder.Append("fmUrl nvarchar(500),");
            builder.Append("cyvaraName nvarchar(100),");
            builder.Append("lx4Url nvarchar(500))");
            DBUtility.DbHelperSQL.ExecuteSql(DBUtility.DbHelperSQL.ConnectionString2(DbName), builder.ToString());

            builder = new StringBuilder();
            // All inserts are sent as one batch. When no approved orders are found, nothing is
            // inserted, the table stays empty and the method returns an empty list.
            if (tableCyvaRa.Rows.Count > 0)
            {
                for (int i = 0; i < tableCyvaRa.Rows.Count; i++)
                {
                    // cyvaraName is left out here and filled by the update below. fmUrl and
                    // lx4Url both receive cpfl_id. With cpfl_id 12, the link built later is
                    // "12&id=12".
                    builder.Append(" insert into cyvara(cpfl,styleClass,date,cpfl_id,impTag,comFlId,sl,yss,fmUrl,lx4Url) values");
                    builder.Append("('" + SqlText(tableCyvaRa.Rows[i]["cpfl"].ToString())
                        + "','" + SqlText(tableCyvaRa.Rows[i]["styleClass"].ToString())
                        + "','" + SqlText(Date)
                        + "','" + SqlText(tableCyvaRa.Rows[i]["cpfl_id"].ToString())
                        + "','" + SqlText(tableCyvaRa.Rows[i]["impTag"].ToString())
                        + "','" + SqlText(tableCyvaRa.Rows[i]["comFlId"].ToString())
                        + "','" + SqlText(tableCyvaRa.Rows[i]["sl"].ToString())
                        + "','" + SqlText(tableCyvaRa.Rows[i]["yss"].ToString())
                        + "','" + SqlText(tableCyvaRa.Rows[i]["cpfl_id"].ToString())
                        + "','" + SqlText(tableCyvaRa.Rows[i]["cpfl_id"].ToString())
                        + "')");
                }
                DBUtility.DbHelperSQL.ExecuteNonQuery(DBUtility.DbHelperSQL.ConnectionString2(DbName), builder.ToString());
            }

            builder = new StringBuilder();
            // Runs on every row, copying cpfl into cyvaraName; the entry names built below are
            // read from this column.
            builder.Append(" update cyvara set cyvaraName=cpfl");
            DBUtility.DbHelperSQL.ExecuteNonQuery(DBUtility.DbHelperSQL.ConnectionString2(DbName), builder.ToString());

            builder = new StringBuilder();
            // cpfl_id was created as nvarchar, so this ordering compares text: ids 9 and 12 come
            // out as 9, then 12.
            builder.Append(" select * from cyvara order by cpfl_id desc");
            DataTable tableB = DBUtility.DbHelperSQL.Query(DBUtility.DbHelperSQL.ConnectionString2(DbName), builder.ToString()).Tables[0];
            List<Model.Belrator_UpimageModel> itemList = new List<Belrator_UpimageModel>();
            if (tableB != null)
            {
                if (tableB.Rows.Count != 0)
                {

                    Belrator_UpimageModel pic = null;
                    for (int i = 0; i < tableB.Rows.Count; i++)
                    {
                        // Only rows with impTag "1" become entries. Other rows can still appear as
                        // details of an entry with the same cpfl_id.
                        if (tableB.Rows[i]["impTag"].ToString() == "1")
                        {
                            string partNum = tableB.Rows[i]["cpfl_id"].ToString();

                            pic = new Belrator_UpimageModel();
                            pic.Belrator_name = tableB.Rows[i]["cyvaraName"].ToString();
                            pic.BOrder_styleClass = tableB.Rows[i]["lx4Url"].ToString() + "&id=" + partNum;

                            // Fetches every cyvara row for this cpfl_id, whatever its impTag. If
                            // two flagged rows share a cpfl_id, each becomes its own entry and
                            // both receive the same detail list.
                            string detailSql = " select * from cyvara where cpfl_id='" + SqlText(partNum) + "' order by styleClass";
                            DataTable dt1All = DBUtility.DbHelperSQL.Query(DBUtility.DbHelperSQL.ConnectionString2(DbName), detailSql).Tables[0];

                            List<Belrator_UpimageDetaModel> items = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel p = null;
                            if (dt1All != null)
                            {
                                if (dt1All.Rows.Count != 0)
                                {
                                    for (int ii = 0; ii < dt1All.Rows.Count; ii++)
                                    {
                                        p = new Belrator_UpimageDetaModel();
                                        p.cyvaraName = dt1All.Rows[ii]["cpfl"].ToString();
                                        p.comFlId = dt1All.Rows[ii]["comFlId"].ToString();
                                        p.sl = dt1All.Rows[ii]["sl"].ToString();
                                        p.yss = dt1All.Rows[ii]["yss"].ToString();
                                        p.fmUrl = dt1All.Rows[ii]["fmUrl"].ToString();
                                        // Set only while detail rows exist, so an entry with no
                                        // details keeps BelratorId unset.
                                        pic.BelratorId = partNum;

                                        // Every detail carries the requested Date and pagetype
                                        // unchanged.
                                        p.date = Date;
                                        p.pagetype = pagetype;
                                        items.Add(p);

                                    }
                                }
                            }

                            pic.detailList = items;
                            itemList.Add(pic);
                        }
                    }

                }
            }

            // This drop is skipped when an earlier step throws. The leftover table is then removed
            // by the existence check at the start of the next call.
            builder = new StringBuilder();
            builder.Append(" drop table cyvara");
            DBUtility.DbHelperSQL.ExecuteNonQuery(DBUtility.DbHelperSQL.ConnectionString2(DbName), builder.ToString());
            return itemList;
        }
    }
}
