/*
 * Builds the image list for one type id by running a series of SQL statements against the database
 * named by DbName, whose connection string is loaded again for each call. It reads the matching
 * Belrator_Upimage rows and copies each into Belrator_uptimeimage in one batch of inserts. It then
 * sets TimeState on that table and reads Mater_RecommendType. Each of those rows with a non-empty
 * pagetype becomes a Belrator_UpimageModel, whose detail list comes from the Mater_RecommendType
 * rows named after its typeid. Every value put into a quoted SQL literal first goes through
 * EscapeSqlWithBackslash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 狠活百科new 切换版本
    /// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 狠活百科,科普百科获取主图/图片列表
        /// </summary>
        /// <returns></returns>
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            // like is the text searched for inside Recommendtype: dateType "2" gives
            // '%MaterialPic%', and any other value, null included, gives '%Pic%'. That second
            // pattern also matches any Recommendtype containing MaterialPic.
            string like = "";
            if (dateType == "2")
            {
                like = "MaterialPic";
            }
            else
            {
                like = "Pic";
            }
            //获取一级数据
            string[] textheadSearch = new string[] { "select * from Belrator_Upimage where Recommendtype like '%", like, "%' and ID='", EscapeSqlWithBackslash(bTypeid), "' and Timestate<>'-1'" };
            // string.Concat treats a null element as empty, so a null bTypeid gives ID=''. An id
            // such as a'b reaches SQL as 'a''b', because it was escaped first.
            string strsqlheadSearch = string.Concat(textheadSearch);

            // Tables[0] is the first result set; dt drives the insert batch further down.
            DataTable dt = MysqlConn.Query(SQLHelper.LoadDBConnectionString(DbName), strsqlheadSearch).Tables[0];
            StringBuilder strheadSearch = new StringBuilder();
            StringBuilder strheadSearch1 = new StringBuilder();
            string strSrepCount = "select id from `Belrator_Upimage` where  timestate<>'-1' and srepid >0 and  id=@id";
            // When GetSingleValue returns an empty string, the branch sends the parentid clause
            // through Anyincget and keeps the count only in a local.
            if (MysqlConn.GetSingleValue(SQLHelper.LoadDBConnectionString(DbName), strSrepCount, 0) == "")
            {
                strheadSearch1 = new StringBuilder();
                StringBuilder truesheadSearch1 = strheadSearch1.Append("Mater_RecommendType parentid=@parentid");
                int count = MysqlConn.Anyincget(SQLHelper.LoadDBConnectionString(DbName), strheadSearch1.ToString());
            }

            strheadSearch1 = new StringBuilder();
            StringBuilder trueheadSearch = strheadSearch1.Append("Mater_RecommendType parentid=@parentid");
            // Only trueheadSearch refers to strheadSearch1; each variable down to KPbaike holds
            // its own builder with its own clause. The call below sends the single clause of
            // strheadSearch1.
            StringBuilder headSearch = new StringBuilder("Mater_RecommendType parentid=@parentid");
            // banSearch is the only builder holding the literal parentid=-3 rather than the
            // @parentid placeholder.
            StringBuilder banSearch = new StringBuilder("Mater_RecommendType parentid=-3");
            StringBuilder healSearch = new StringBuilder("Mater_RecommendType parentid=@parentid");
            StringBuilder druSearch = new StringBuilder("Mater_RecommendType parentid=@parentid");
            StringBuilder department = new StringBuilder("Mater_RecommendType parentid=@parentid");
            StringBuilder MedChannel = new StringBuilder("Mater_RecommendType parentid=@parentid");
            StringBuilder tPharmacy = new StringBuilder("Mater_RecommendType parentid=@parentid");
            StringBuilder Indications = new StringBuilder("Mater_RecommendType parentid=@parentid");
            StringBuilder CardWare = new StringBuilder("Mater_RecommendType parentid=@parentid");
            StringBuilder TvYaoWeb = new StringBuilder("Mater_RecommendType parentid=@parentid");
            StringBuilder KPbaike = new StringBuilder("Mater_RecommendType parentid=@parentid");
            int typecount = MysqlConn.Anyincget(SQLHelper.LoadDBConnectionString(DbName), strheadSearch1.ToString());
            // This reset makes the insert batch start empty; otherwise the clause text appended
            // earlier would come before the first insert.
            strheadSearch1 = new StringBuilder();

            // The copy runs only when the first query returned rows, but the TimeState update
            // below runs in every case.
            if (dt != null && dt.Rows.Count > 0)
            {
                int type = 0;

                // type is 0, so every row of dt is copied.
                for (int i = type; i < dt.Rows.Count; i++)
                {
                    // Each source row becomes its own insert statement, and they all go in one
                    // batch at the execute call below. The values follow the column order of
                    // Belrator_uptimeimage, with bTypeid always last, so they must change together
                    // with that table.
                    strheadSearch1.Append("insert into Belrator_uptimeimage values ");
                    // A row with id 5, num 1 and MaterTitl O'Neil becomes
                    // ('5','1',...,'O''Neil',...,'<bTypeid>'); and is added to the same batch.
                    string[] values = new string[] {
                        "('",
                        EscapeSqlWithBackslash(dt.Rows[i]["id"].ToString()),
                        "','",
                        EscapeSqlWithBackslash(dt.Rows[i]["num"].ToString()),
                        "','",
                        EscapeSqlWithBackslash(dt.Rows[i]["typeid"].ToString()),
                        "','",
                        EscapeSqlWithBackslash(dt.Rows[i]["pagetype"].ToString()),
                        "','",
                        EscapeSqlWithBackslash(dt.Rows[i]["Paixu"].ToString()),
                        "','",
                        EscapeSqlWithBackslash(dt.Rows[i]["SrepId"].ToString()),
                        "','",
                        EscapeSqlWithBackslash(dt.Rows[i]["MaterRemarks"].ToString()),
                        "','",
                        EscapeSqlWithBackslash(dt.Rows[i]["MaterTitl"].ToString()),
                        "','",
                        EscapeSqlWithBackslash(dt.Rows[i]["remarks"].ToString()),
                        "','",
                        EscapeSqlWithBackslash(bTypeid),
                        "');"
                    };
                    strheadSearch1.Append(string.Concat(values));
                }
                // One ExecuteSqlReturn call sends the whole batch, and its result is kept in
                // insertcount.
                int insertcount = SqlHelper.ExecuteSqlReturn(SQLHelper.LoadDBConnectionString(DbName), strheadSearch1.ToString());
            }
            strheadSearch1 = new StringBuilder();
            // With no WHERE clause, this marks every row of Belrator_uptimeimage, not only the
            // rows just inserted.
            strheadSearch1.Append("Update `Belrator_uptimeimage` set `TimeState`='2'");
            int updatecount = SqlHelper.ExecuteSqlReturn(SQLHelper.LoadDBConnectionString(DbName), strheadSearch1.ToString());
            strheadSearch1 = new StringBuilder();
            // id and num are the literal '1' for every row. STR_TO_DATE with '%y%m%d' reads `time`
            // as a six-digit year-month-day value. Rows come highest sort first, so data keeps
            // that order.
            strheadSearch1.Append("select '1' as id,'1' as num,parentid,@pagetype as pagetype,STR_TO_DATE(`time`, '%y%m%d')  as AddTime,remarks,name as title,srepid from Mater_RecommendType order by sort desc");

            DataTable truedt = MysqlConn.Query(SQLHelper.LoadDBConnectionString(DbName), strheadSearch1.ToString()).Tables[0];
            List<Belrator_UpimageModel> data = new List<Belrator_UpimageModel>();
            // A null or empty result leaves data empty rather than null.
            if (truedt != null)
            {
                if (truedt.Rows.Count != 0)
                {
                    Belrator_UpimageModel truewmel = null;
                    for (int i = 0; i < truedt.Rows.Count; i++)
                    {
                        // A DBNull pagetype also turns into "" through ToString, so such rows are
                        // skipped as well.
                        if (truedt.Rows[i]["pagetype"].ToString() != "")
                        {
                        truewmel = new Belrator_UpimageModel();
                        truewmel.TypeName = truedt.Rows[i]["title"].ToString();
                        // Recommendtype joins remarks and typeid with a comma, for example remarks
                        // "a" and typeid "b" give "a,b".
                        truewmel.Recommendtype = string.Concat(truedt.Rows[i]["remarks"].ToString(), ",", truedt.Rows[i]["typeid"].ToString());
                        // The detail rows are the Mater_RecommendType rows whose name equals this
                        // row's typeid, escaped the same way as the inserts.
                        string truesql1 = string.Concat("select * from Mater_RecommendType where name='", EscapeSqlWithBackslash(truedt.Rows[i]["typeid"].ToString()), "'");
                        DataTable dtt1 = MysqlConn.Query(SQLHelper.LoadDBConnectionString(DbName), truesql1).Tables[0];
                        List<Belrator_UpimageDetaModel> summodel = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel model = null;
                        if (dtt1 != null)
                        {
                            if (dtt1.Rows.Count != 0)
                            {
                                for (int j = 0; j < dtt1.Rows.Count; j++)
                                {
                                    model = new Belrator_UpimageDetaModel();
                                    model.ID = dtt1.Rows[j]["id"].ToString();
                                    model.Paixu = dtt1.Rows[j]["Paixu"].ToString();
                                    model.SrepId = dtt1.Rows[j]["SrepId"].ToString();
                                    model.MaterRemarks = dtt1.Rows[j]["MaterRemarks"].ToString();
                                    model.MaterTitle = dtt1.Rows[j]["MaterTitl"].ToString();
                                    // truewmel.ID is assigned inside the inner loop, so it is set
                                    // only when at least one detail row exists; otherwise it keeps
                                    // its default.
                                    truewmel.ID = truedt.Rows[i]["typeid"].ToString();
                                    // Every detail gets the caller's bTypeid and pagetype, not
                                    // values from its own row.
                                    model.TypeId = bTypeid;
                                    model.PageType = pagetype;
                                    summodel.Add(model);
                                }
                            }
                        }
                        // The list is assigned even when it is empty, so each returned model has a
                        // non-null list.
                        truewmel.list = summodel;
                        data.Add(truewmel);
                        }
                    }
                }
            }
            strheadSearch1 = new StringBuilder();
            strheadSearch1.Append("Mater_RecommendType parentid=@parentid");
            // This final call sends the clause through ExecuteSqlReturn before the list is
            // returned, and its result stays in endin.
            int endin = SqlHelper.ExecuteSqlReturn(SQLHelper.LoadDBConnectionString(DbName), strheadSearch1.ToString());
            return data;
        }

        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling each backslash and each single
        /// quote; null stays null. Example: a\'b becomes a\\''b.
        /// </summary>
        private static string EscapeSqlWithBackslash(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
