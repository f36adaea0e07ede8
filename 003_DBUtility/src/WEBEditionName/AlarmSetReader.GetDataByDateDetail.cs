/*
 * Rebuilds working WJXX_ tables in the database named by DbName and returns page models for one
 * date and page type. It reads the matching Belrator_Upimage rows, clears WJXX_HZZBPM and thirteen
 * other WJXX_ tables, then batches one WJXX_BMQF insert per source row. After making sure WJXX__
 * exists, it reads WJXX_BMQF back and turns each row whose wangzhi is "1" into a
 * Belrator_UpimageModel with details from WJXX__ rows of the same ids. Every call passes the same
 * DbName, and the order matters: clearing comes before the inserts, which come before the
 * read-back.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Model;
using System.Text;
using System.Data.SQLite;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 纸媒网页版本名称
    /// </summary>
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        #region 纸媒发布


        /// <summary>
        /// 根据时间获取对象信息
        /// </summary>
        /// <param name="Date">时间</param>
        /// <param name="dateType">时间类型</param>
        /// <param name="pagetype">栏目类型</param>
        /// <param name="DbName">文件名称</param>
        /// <returns>wordDataTable</returns>
        public override List<Belrator_UpimageModel> GetDataByDateDetail(String Date, String dateType, String pagetype, String DbName)
        {
            #region SQL语句

            string _where = "";

            // dateType only sets the sort order of the source rows, and so the insert order into
            // WJXX_BMQF: "对象" sorts by ids, and any other value, null included, sorts by
            // PageNumber.
            if (dateType == "对象")
            {
                _where = "Order by ids asc";

            }
            else
            {
                _where = "Order by PageNumber asc";
            }

            string[] _sql = new string[5];
            // The query is joined from fixed fragments, with EscapeSql applied to both caller
            // values. For example, Date "X" and pagetype "A" give "... where DateTime_='X' and
            // PageType='A' Order by PageNumber asc".
            _sql[0] = "select ids,ImgPath,imgname,pagenumber,DateTime_ from Belrator_Upimage where DateTime_='";
            _sql[1] = EscapeSql(Date);
            _sql[2] = "' and PageType='";
            _sql[3] = EscapeSql(pagetype);
            _sql[4] = "' " + _where;
            string queryString = string.Concat(_sql);

            DataTable _table = DBOperateHelper.Query(SQLHelperFactory.GetHelper(DbName), queryString).Tables[0];

            StringBuilder sql_xx = new StringBuilder();

            #region 判断是否先删除表
            string daybottest = "select count(1) from WJXX_HZZBPM";
            // The delete runs only when the returned count text equals "1". An empty table, or one
            // with several rows, is left as it is here and is cleared only by the unconditional
            // delete at the end.
            if (DBOperateHelper.ExecuteCountSql(SQLHelperFactory.GetHelper(DbName), daybottest, 0) == "1")
            {
                sql_xx = new StringBuilder();
                sql_xx.Append("delete from WJXX_HZZBPM;");
                int deltext = DBOperateHelper.ExecuteNonQuery(SQLHelperFactory.GetHelper(DbName), sql_xx.ToString());
            }
            #endregion


            sql_xx = new StringBuilder();
            //清除版面信息表里的数据
            sql_xx.Append("delete from WJXX_HBBMXX;");
            sql_xx.Append("delete from WJXX_BMQF;");
            sql_xx.Append("delete from WJXX_JHRXX;");
            sql_xx.Append("delete from WJXX_JHGZLB;");
            sql_xx.Append("delete from WJXX_JHJSDGX;");
            sql_xx.Append("delete from WJXX_JHDR;");
            sql_xx.Append("delete from WJXX_JHGJDR;");
            sql_xx.Append("delete from WJXX_JHZCDR;");
            sql_xx.Append("delete from WJXX_JHWZ;");
            sql_xx.Append("delete from WJXX_JHRM;");
            sql_xx.Append("delete from WJXX_JHBK;");
            sql_xx.Append("delete from WJXX_JHGZDH;");
            sql_xx.Append("delete from WJXX_JHXXDH;");
            // All thirteen deletes go out in one call, so these tables are empty before WJXX_BMQF
            // is refilled from the source rows.
            int deltext2 = DBOperateHelper.ExecuteNonQuery(SQLHelperFactory.GetHelper(DbName), sql_xx.ToString());
            sql_xx = new StringBuilder();
            #endregion

            DataTable newsTreeTable;
            List<Belrator_UpimageModel> pageManagementList;

            #region 版面图片信息表

            if (_table.Rows.Count > 0)
            {
                for (int i = 0; i < _table.Rows.Count; i++)
                {
                    // Each source row appends one insert, and Date is written as DateTime_ for
                    // every row instead of a date taken from the row.
                    sql_xx.Append("insert into WJXX_BMQF (left,top,DateTime_,ids,wangzhi,bottom,JSMC,JSZS,zbid,wordnum) ");
                    string[] _values = new string[21];
                    _values[0] = "values('";
                    _values[1] = EscapeSql(_table.Rows[i]["left"].ToString());
                    _values[2] = "','";
                    _values[3] = EscapeSql(_table.Rows[i]["top"].ToString());
                    _values[4] = "','";
                    _values[5] = EscapeSql(Date);
                    _values[6] = "','";
                    _values[7] = EscapeSql(_table.Rows[i]["ids"].ToString());
                    _values[8] = "','";
                    _values[9] = EscapeSql(_table.Rows[i]["wangzhi"].ToString());
                    _values[10] = "','";
                    _values[11] = EscapeSql(_table.Rows[i]["bottom"].ToString());
                    _values[12] = "','";
                    _values[13] = EscapeSql(_table.Rows[i]["JSMC"].ToString());
                    _values[14] = "','";
                    _values[15] = EscapeSql(_table.Rows[i]["JSZS"].ToString());
                    _values[16] = "','";
                    // The row's ids is written three times, into ids, zbid and wordnum, so the
                    // zbid read back later equals ids.
                    _values[17] = EscapeSql(_table.Rows[i]["ids"].ToString());
                    _values[18] = "','";
                    _values[19] = EscapeSql(_table.Rows[i]["ids"].ToString());
                    _values[20] = "');";
                    sql_xx.Append(string.Concat(_values));
                }
                // All inserts go out as one batched statement, and only when the source query
                // returned rows. With no rows, WJXX_BMQF stays empty.
                int txt = DBOperateHelper.ExecuteSql(SQLHelperFactory.GetHelper(DbName), sql_xx.ToString());
            }

            #endregion

            sql_xx = new StringBuilder();
            // Because of "if not exists", WJXX__ is built only on the first call against a
            // database. It gets one row per Belrator_Upimage row at that moment, with every column
            // a constant. Later calls reuse it unchanged, and nothing here clears it.
            sql_xx.Append(@"create table if not exists WJXX__ as SELECT 1 as ids, '0' as left, '0' as bottom, '20150612' as JSMC,'10' as JSZS,'10' as JSCS,'1' as wangzhi,'20150612' as DateTime_  from  Belrator_Upimage; ");
            int txt0 = DBOperateHelper.ExecuteSql(SQLHelperFactory.GetHelper(DbName), sql_xx.ToString());

            #region 版块版面信息表

            sql_xx = new StringBuilder();
            sql_xx.Append("select * from WJXX_BMQF");
            newsTreeTable = DBOperateHelper.Query(SQLHelperFactory.GetHelper(DbName), sql_xx.ToString()).Tables[0];
            pageManagementList = new List<Belrator_UpimageModel>();
            if (newsTreeTable != null)
            {
                if (newsTreeTable.Rows.Count != 0)
                {
                    Belrator_UpimageModel _wul = null;
                    for (int pagen = 0; pagen < newsTreeTable.Rows.Count; pagen++)
                    {
                        // Only rows whose wangzhi text is exactly "1" produce a model. Every other
                        // row is skipped, so the returned list can be shorter than WJXX_BMQF or
                        // empty.
                        if (newsTreeTable.Rows[pagen]["wangzhi"].ToString() == "1")
                        {
                            _wul = new Belrator_UpimageModel();
                            _wul.ids = newsTreeTable.Rows[pagen]["zbid"].ToString();
                            // Image joins the row's ImgPath and ids with an underscore. For
                            // example, "p.jpg" and "7" give "p.jpg_7".
                            _wul.Image = string.Concat(newsTreeTable.Rows[pagen]["ImgPath"].ToString(), "_", newsTreeTable.Rows[pagen]["ids"].ToString());
                            // The ids value is escaped and quoted as a string before it is matched
                            // against WJXX__ rows.
                            string imgPathSql = string.Concat("select * from WJXX__ where ids='", EscapeSql(newsTreeTable.Rows[pagen]["ids"].ToString()), "'");
                            DataTable imgPathList = DBOperateHelper.Query(SQLHelperFactory.GetHelper(DbName), imgPathSql).Tables[0];//稿件地址

                            //网页编辑表格里面稿件里面存储的信息
                            List<Belrator_UpimageDetaModel> image_detaList = new List<Belrator_UpimageDetaModel>();
                            Belrator_UpimageDetaModel _wud = null;
                            if (imgPathList != null)
                            {
                                if (imgPathList.Rows.Count != 0)
                                {
                                    for (int imgpath = 0; imgpath < imgPathList.Rows.Count; imgpath++)
                                    {
                                        _wud = new Belrator_UpimageDetaModel();
                                        _wud.left = imgPathList.Rows[imgpath]["left"].ToString();
                                        _wud.bottom = imgPathList.Rows[imgpath]["bottom"].ToString();
                                        _wud.JSMC = imgPathList.Rows[imgpath]["JSMC"].ToString();
                                        _wud.JSZS = imgPathList.Rows[imgpath]["JSZS"].ToString();
                                        _wud.JSCS = imgPathList.Rows[imgpath]["JSCS"].ToString();
                                        // PageNumber is set inside the detail loop, so it gets the
                                        // row's ids only when at least one WJXX__ row matched.
                                        // With no match it keeps its default, and with several
                                        // matches the same value is written each time.
                                        _wul.PageNumber = newsTreeTable.Rows[pagen]["ids"].ToString();

                                        _wud.DateTime_ = Date;
                                        _wud.PageType = pagetype;
                                        image_detaList.Add(_wud);
                                    }
                                }
                            }
                            // The detail list is attached even when empty, so every returned model
                            // has a non-null image_deta.
                            _wul.image_deta = image_detaList;
                            pageManagementList.Add(_wul);
                        }
                    }
                }
            }

            #endregion

            sql_xx = new StringBuilder();
            // WJXX_HZZBPM is cleared unconditionally before returning, while WJXX_BMQF keeps the
            // rows written here until the next call clears it.
            sql_xx.Append("delete from WJXX_HZZBPM;");
            int deltext3 = DBOperateHelper.ExecuteSql(SQLHelperFactory.GetHelper(DbName), sql_xx.ToString());
            // The list is never null. It is empty when no WJXX_BMQF row has wangzhi "1".
            return pageManagementList;
        }

        #endregion

    }
}
