/*
 * Builds a tree of uploaded image records for one customer id. The matching monthly or weekly rows
 * are read from BELRATOR_UPIMAGE, copied into a working table, stripped of rows without a photo
 * path, and then grouped by type, F_chinum and F_constant3. Each group whose F_constant3 is "NO"
 * becomes a parent node, and its children are that group's detail rows. Every query goes through
 * SQLite(DbName) with the same DbName, so the working table is shared by all calls made with that
 * database name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Model;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 客户明细表
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        #region 客户明细显示


        /// <summary>
        /// 根据客户档案id 显示图片
        /// </summary>
        /// <param name="bTypeid"></param>
        /// <param name="dateType"></param>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            string filetimepath = "";
            // A dateType of "1" selects Monthly; any other value, including null or "2", selects
            // Weekly.
            if (dateType == "1")
            {
                filetimepath = "Monthly";
            }
            else
            {
                filetimepath = "Weekly";
            }

            // The query is built from fixed pieces, with the period in slot 1 and the escaped id
            // in slot 3. For example, dateType "1" and bTypeid "C01" give ... timeType='Monthly'
            // and Bpid='C01' ORDER BY DOWNTIME DESC, so the newest rows come first and are staged
            // in that order.
            string[] StrList = new string[] { "select * from BELRATOR_UPIMAGE where timeType='", "", "' and Bpid='", "", "' ORDER BY DOWNTIME DESC" };
            StrList[1] = filetimepath;
            StrList[3] = EscapeSqlValue(bTypeid);
            string uploadsql = string.Concat(StrList);
            System.Data.DataTable dataTable = Sqlformat(SQLite(DbName), uploadsql);
            StringBuilder sqlb = new StringBuilder();



            // When GetDataType reports "NO" for BelratorUpimageType, a single type row with id
            // '01' is inserted. The same check and insert run again just before returning. The
            // count k is not used afterwards.
            if (SQLite(DbName).GetDataType("BelratorUpimageType") == "NO")
            {
                sqlb = new StringBuilder();
                sqlb.Append("INSERT INTO [dbo].[BELRATOR_UPIMAGE_TYPE]([F_id],[F_NAME]) VALUES('01','黄色图片')");
                int k = SQLite(DbName).ExecSql(sqlb.ToString());
            }

            sqlb = new StringBuilder();
            // IF NOT EXISTS lets every call reuse the same working table; it is emptied before
            // staging, so rows staged by earlier calls do not stay in it.
            sqlb.Append("CREATE TABLE IF NOT EXISTS BELRATOR_UPIMAGE_TEMP( ");
            sqlb.Append("F_Photename varchar(200), ");
            sqlb.Append("F_Photepath varchar(500), ");
            sqlb.Append("F_type varchar(50), ");
            sqlb.Append("F_constant3 varchar(50), ");
            sqlb.Append("NewFileName varchar(200), ");
            sqlb.Append("F_downtime varchar(50), ");
            sqlb.Append("Uploder varchar(50), ");
            sqlb.Append("F_Details varchar(500), ");
            sqlb.Append("F_chinum varchar(50), ");
            sqlb.Append("F_Bpid varchar(50) ");
            sqlb.Append(") ");
            SQLite(DbName).ExecSql(sqlb.ToString());
            SQLite(DbName).ExecSql("DELETE FROM BELRATOR_UPIMAGE_TEMP ");

            sqlb = new StringBuilder();
            // With no source rows nothing is staged here, and the grouping below finds no rows.
            if (dataTable.Rows.Count > 0)
            {
                // All INSERT statements are joined into one string, each ending with ';', and sent
                // in a single ExecSql call. Every staged row takes F_Bpid from bTypeid rather than
                // from the source row, and each value passes through EscapeSqlValue before it is
                // placed inside a quoted literal.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    sqlb.Append("INSERT INTO BELRATOR_UPIMAGE_TEMP(F_Photename,F_Photepath,F_type,F_constant3,NewFileName,F_downtime,Uploder,F_Details,F_chinum,F_Bpid) ");
                    string[] values = new string[]
                    {
                        "VALUES('",
                        EscapeSqlValue(dataTable.Rows[i]["F_Photename"].ToString()),
                        "','",
                        EscapeSqlValue(dataTable.Rows[i]["F_Photepath"].ToString()),
                        "','",
                        EscapeSqlValue(dataTable.Rows[i]["F_type"].ToString()),
                        "','",
                        EscapeSqlValue(dataTable.Rows[i]["F_constant3"].ToString()),
                        "','",
                        EscapeSqlValue(dataTable.Rows[i]["NewFileName"].ToString()),
                        "','",
                        EscapeSqlValue(dataTable.Rows[i]["F_downtime"].ToString()),
                        "','",
                        EscapeSqlValue(dataTable.Rows[i]["Uploder"].ToString()),
                        "','",
                        EscapeSqlValue(dataTable.Rows[i]["F_Details"].ToString()),
                        "','",
                        EscapeSqlValue(dataTable.Rows[i]["F_chinum"].ToString()),
                        "','",
                        EscapeSqlValue(bTypeid),
                        "');"
                    };
                    sqlb.Append(string.Concat(values));
                }
                SQLite(DbName).ExecSql(sqlb.ToString());
            }

            sqlb = new StringBuilder();
            // Rows whose F_Photepath is NULL or empty are dropped before grouping, so a group made
            // only of such rows produces no node.
            sqlb.Append("DELETE FROM BELRATOR_UPIMAGE_TEMP WHERE IFNULL(F_Photepath,'')='' ");
            SQLite(DbName).ExecSql(sqlb.ToString());

            sqlb = new StringBuilder();
            // Groups are keyed on F_type, F_chinum and F_constant3, and the group's F_type doubles
            // as its id. Two groups with the same type but different F_chinum therefore share the
            // same id.
            sqlb.Append("SELECT F_type AS id,F_chinum,F_type,F_constant3 FROM BELRATOR_UPIMAGE_TEMP GROUP BY F_type,F_chinum,F_constant3 ");
            System.Data.DataTable dataTable1 = Sqlformat(SQLite(DbName), sqlb.ToString());

            List<Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();

            if (dataTable1 != null)
            {
                if (dataTable1.Rows.Count != 0)
                {
                    Belrator_UpimageModel model1;
                    for (int i = 0; i < dataTable1.Rows.Count; i++)
                    {
                        // Only groups whose F_constant3 is exactly "NO" become nodes; groups with
                        // any other value, including an empty one, are skipped.
                        if (dataTable1.Rows[i]["F_constant3"].ToString() == "NO")
                        {
                            model1 = new Belrator_UpimageModel();
                            model1.F_keyId = dataTable1.Rows[i]["id"].ToString();
                            // The label joins F_chinum and type with a space. For example,
                            // F_chinum "3" and F_type "X" give "3 X".
                            model1.F_chinum = dataTable1.Rows[i]["F_chinum"].ToString() + " " + dataTable1.Rows[i]["F_type"].ToString();
                            // The detail query filters on the group's F_type and F_chinum and on
                            // F_constant3 "NO", so each node gets only its own group's rows.
                            string detailsql = "select * from BELRATOR_UPIMAGE_TEMP where F_type='" + EscapeSqlValue(dataTable1.Rows[i]["F_type"].ToString()) + "' and F_chinum='" + EscapeSqlValue(dataTable1.Rows[i]["F_chinum"].ToString()) + "' and F_constant3='NO'";
                            System.Data.DataTable dataTable2 = Sqlformat(SQLite(DbName), detailsql);
                            List<Belrator_UpimageDetaModel> detailList = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel model2;
                            if (dataTable2 != null)
                            {
                                if (dataTable2.Rows.Count != 0)
                                {
                                    // Each detail row becomes a child that carries the caller's
                                    // bTypeid and pagetype. The parent's F_type is assigned only
                                    // inside this loop, so it stays unset when the detail query
                                    // returns no rows.
                                    for (int c = 0; c < dataTable2.Rows.Count; c++)
                                    {
                                        model2 = new Belrator_UpimageDetaModel();
                                        model2.F_Photename = dataTable2.Rows[c]["F_Photename"].ToString();
                                        model2.NewFileName = dataTable2.Rows[c]["NewFileName"].ToString();
                                        model2.F_downtime = dataTable2.Rows[c]["F_downtime"].ToString();
                                        model2.Uploder = dataTable2.Rows[c]["Uploder"].ToString();
                                        model2.F_Details = dataTable2.Rows[c]["F_Details"].ToString();
                                        model1.F_type = dataTable1.Rows[i]["F_type"].ToString();
                                        model2.F_Bpid = bTypeid;
                                        model2.pagetype = pagetype;
                                        detailList.Add(model2);
                                    }
                                }
                            }
                            // The node is added to the result even when its child list is empty.
                            model1.children = detailList;
                            modelList.Add(model1);
                        }
                    }
                }
            }

            if (SQLite(DbName).GetDataType("BelratorUpimageType") == "NO")
            {
                sqlb = new StringBuilder();
                sqlb.Append("INSERT INTO [dbo].[BELRATOR_UPIMAGE_TYPE]([F_id],[F_NAME]) VALUES('01','黄色图片')");
                SQLite(DbName).ExecSql(sqlb.ToString());
            }

            // When no group qualifies, the result is an empty list rather than null.
            return modelList;
        }
        #endregion
    }
}
