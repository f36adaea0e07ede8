/*
 * Builds a list of flagged upload records, grouped by employee, from one database chosen by name.
 * Rows are read from HrmEmpTemp_UP, copied into the Met_Info_Swap work table (created if absent,
 * emptied first), de-duplicated there, then emptied again before returning. For each distinct
 * flagged record it re-reads the matching source rows by eid and attaches them as detail models.
 * Every SQL statement opens its own helper via CreateNewDBHypercho on the same connection string.
 * The order matters: clear, create, insert, normalise flags, read, then clear.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;


namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 数据源
    /// </summary>
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// 根据传递进来的参数查询数据集
        /// </summary>
        /// <param name="eTypeid"></param>
        /// <param name="dateType">1=导入时间，其他=上传时间</param>
        /// <param name="pagetype"></param>
        /// <param name="DbName">传递进来的数据库名称</param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            #region SQL
            // Picks which timestamp column is exposed as awpd_time: "1" selects the import time,
            // and any other value, including null, selects the upload time.
            string dt = "";
            if (dateType == "1")
            {
                dt = "[In_DataTime]";
            }
            else
            {
                dt = "[UpDataTime]";
            }
            // If eTypeid does not parse, TryParse leaves typeid at 0, so "12" gives 12 and "abc"
            // gives 0. Embedding it as an int keeps the SQL text numeric.
            int typeid;
            int.TryParse(eTypeid, out typeid);
            string sql = "select [FullName],[EmpsID],[eid],[isFlag],[BirthDay],[BSRQ],[JQRQ],[Demo]," + dt + " as 'awpd_time',convert(int," + typeid + ") as 'syskey_n' from [HrmEmpTemp_UP] order by [EmpsID] ";

            // Only the first result set of the query is used.
            DataTable datatable1 = DbHelperSQL.CreateNewDBHypercho(GetDBString(DbName)).Query(sql).Tables[0];
            StringBuilder strsql1 = new StringBuilder();
            string tablename = "Met_Info_Swap";
            // Clears rows left behind by an earlier run, but only when the work table already
            // exists as a user table ("U").
            if (DbHelperSQL.CreateNewDBHypercho(GetDBString(DbName)).ExistsObjectId(tablename, "U"))
            {
                strsql1 = new StringBuilder();
                strsql1.Append(" delete Met_Info_Swap");
                DbHelperSQL.CreateNewDBHypercho(GetDBString(DbName)).ExecuteSql(strsql1.ToString());
            }
            strsql1 = new StringBuilder();
            // The CREATE runs only when the table is missing. After this step the table exists and
            // is empty, whichever branch ran above.
            strsql1.Append("if not exists (SELECT * FROM sysobjects WHERE type='U' AND id=OBJECT_ID('Met_Info_Swap'))");
            strsql1.Append(" CREATE TABLE [Met_Info_Swap] (  [Swap_Id] [int] IDENTITY(1,1) NOT NULL,");
            strsql1.Append(" [FullName] [varchar](100) NULL,");
            strsql1.Append(" [EmpsID] [varchar](50) NULL,");
            strsql1.Append(" [eid] [varchar](50) NULL,");
            strsql1.Append(" [isFlag] [varchar](10) NULL,");
            strsql1.Append(" [BirthDay] [varchar](50) NULL,");
            strsql1.Append(" [BSRQ] [varchar](50) NULL,");
            strsql1.Append(" [JQRQ] [varchar](50) NULL,");
            strsql1.Append(" [Demo] [varchar](1000) NULL,");
            strsql1.Append(" [CheckDate] [varchar](50) NULL,");
            strsql1.Append(" [syskey_n] [varchar](20) NULL )");
            DbHelperSQL.CreateNewDBHypercho(GetDBString(DbName)).ExecuteSql(strsql1.ToString());
            strsql1 = new StringBuilder();
            #endregion
            // All inserts are appended into one batch and sent in a single ExecuteSql call. The
            // call is skipped when there are no source rows, which avoids sending an empty
            // command.
            if (datatable1.Rows.Count > 0)
            {
                for (int i = 0; i < datatable1.Rows.Count; i++)
                {
                    strsql1.Append(" INSERT INTO [Met_Info_Swap] ([FullName],[EmpsID],[eid],[isFlag],[BirthDay],[BSRQ],[JQRQ],[Demo],[CheckDate],[syskey_n])");
                    // Each value goes through SqlValue so embedded quotes stay inside the literal.
                    // Every column is stored as text, and syskey_n receives the parsed typeid.
                    strsql1.Append(" values('" + SqlValue(datatable1.Rows[i]["FullName"])
                        + "','" + SqlValue(datatable1.Rows[i]["EmpsID"])
                        + "','" + SqlValue(datatable1.Rows[i]["eid"])
                        + "','" + SqlValue(datatable1.Rows[i]["isFlag"])
                        + "','" + SqlValue(datatable1.Rows[i]["BirthDay"])
                        + "','" + SqlValue(datatable1.Rows[i]["BSRQ"])
                        + "','" + SqlValue(datatable1.Rows[i]["JQRQ"])
                        + "','" + SqlValue(datatable1.Rows[i]["Demo"])
                        + "','" + SqlValue(datatable1.Rows[i]["BSRQ"])
                        + "','" + typeid + "')");
                }
                DbHelperSQL.CreateNewDBHypercho(GetDBString(DbName)).ExecuteSql(strsql1.ToString());
            }
            strsql1 = new StringBuilder();
            // A boolean value stored as text reads "True". Rewriting it to '1' lets the check in
            // the loop below match both forms.
            strsql1.Append(" update Met_Info_Swap set isFlag='1' where isFlag='True'");
            DbHelperSQL.CreateNewDBHypercho(GetDBString(DbName)).ExecuteSql(strsql1.ToString());
            strsql1 = new StringBuilder();
            // DISTINCT gives one row per eid/isFlag/syskey_n/name combination. An eid stored with
            // two different names yields two rows and so two models.
            strsql1.Append(" select distinct eid,isFlag,syskey_n,FullName as empname from Met_Info_Swap");
            DataTable dt4 = DbHelperSQL.CreateNewDBHypercho(GetDBString(DbName)).Query(strsql1.ToString()).Tables[0];
            List<Belrator_UpimageModel> retlist = new List<Belrator_UpimageModel>();
            if (dt4 != null)
            {
                if (dt4.Rows.Count != 0)
                {
                    Belrator_UpimageModel model = null;
                    for (int i = 0; i < dt4.Rows.Count; i++)
                    {
                        // Only flagged records become models. All other rows are dropped.
                        if (dt4.Rows[i]["isFlag"].ToString() == "1")
                        {
                            model = new Belrator_UpimageModel();
                            model.syskey_n = dt4.Rows[i]["syskey_n"].ToString();
                            // The file name is the employee name and eid joined by an underscore,
                            // for example "A" and "7" give "A_7".
                            model.filename = string.Concat(dt4.Rows[i]["empname"].ToString(), "_", dt4.Rows[i]["eid"].ToString());
                            // Detail rows come from the source table, not the work table. They are
                            // matched by eid and ordered by EmpsID.
                            string detailsql = string.Concat("select FullName,eid,EmpsID,sex,birthday,BSRQ,JQRQ,demo,In_DataTime,UpDataTime from HrmEmpTemp_UP where eid='", SqlValue(dt4.Rows[i]["eid"]), "' order by EmpsID");
                            DataTable dt5 = DbHelperSQL.CreateNewDBHypercho(GetDBString(DbName)).Query(detailsql).Tables[0];
                            List<Belrator_UpimageDetaModel> Detalist = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel detmodel = null;
                            if (dt5 != null)
                            {
                                if (dt5.Rows.Count != 0)
                                {
                                    for (int k = 0; k < dt5.Rows.Count; k++)
                                    {
                                        detmodel = new Belrator_UpimageDetaModel();
                                        detmodel.FullName = dt5.Rows[k]["FullName"].ToString();
                                        detmodel.BirthDay = dt5.Rows[k]["birthday"].ToString();
                                        detmodel.BSRQ = dt5.Rows[k]["BSRQ"].ToString();
                                        detmodel.JQRQ = dt5.Rows[k]["JQRQ"].ToString();
                                        detmodel.Demo = dt5.Rows[k]["demo"].ToString();
                                        // pafilesid is assigned only inside this loop. A model
                                        // with no matching detail rows keeps its default value.
                                        model.pafilesid = dt4.Rows[i]["eid"].ToString();
                                        detmodel.eTypeid = eTypeid;
                                        detmodel.pagetype = pagetype;
                                        Detalist.Add(detmodel);
                                    }
                                }
                            }
                            model.Detalist = Detalist;
                            retlist.Add(model);
                        }
                    }
                }
            }
            strsql1 = new StringBuilder();
            // Leaves the work table empty but in place. If an exception occurs earlier, the rows
            // stay until the next call clears them at the start.
            strsql1.Append(" delete Met_Info_Swap");
            DbHelperSQL.CreateNewDBHypercho(GetDBString(DbName)).ExecuteSql(strsql1.ToString());
            return retlist;
        }

        /// <summary>
        /// Returns "" for null. Otherwise it doubles single quotes for use inside a SQL string
        /// literal, so O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlValue(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
