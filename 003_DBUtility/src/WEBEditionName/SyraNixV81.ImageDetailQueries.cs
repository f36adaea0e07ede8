/*
 * Builds SQL text for thumbnail-image lookups and runs it with SqlHelper on the connection that
 * DAOFactory.CCFoodDAO.CC_FOODDAO_Init(DbName) returns. Every image query reads
 * CC_LOCUS_FOODFOCUS_$$$ and keeps only rows whose attachment type ends in jpg and whose name has
 * a -big., -normal. or -small. part. They also return a ready-made FLEXID link. The four Detail
 * methods differ only in the column compared with the caller's id. GetPhotoDetailDataUrl picks its
 * filter column from pagetype. The methods share no state and need no call order; each opens its
 * own connection through the factory.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// SyraNix V8.1+图像查询
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 得到按客户条件查询图片
        /// </summary>
        /// <param name="BTYPEID">客户ID</param>
        /// <param name="choosetype">0按开始时间,1按终止时间</param>
        public override System.Data.DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype,string DbName)
        {
            // Picks the date column that must be filled in for a row to qualify. Only choosetype
            // "0" selects occurdate; any other value, null included, falls to enddate.
            string str = "";
            if (choosetype == "0")
            {
                str = "dfocusflx.occurdate";
            }
            else
            {
                str = "dfocusflx.enddate";
            }

            // The statement is joined from five pieces: the fixed select, the date column, the
            // filter opening with its quote, the escaped id, and the closing quote with the
            // ordering. The id goes through EscapeSqlValue because it is written straight into the
            // SQL text.
            string[] param = new string[5];
            // FLEXID uses ftp.url as a prefix when the FTP config row has a non-empty url;
            // otherwise it is a relative path. For DATAFLEXID 57 and no url, this gives
            // '../../AttachmentThumbnailImageDownload.jsp?FlexID=57'. The substr takes the last
            // three characters of DATAFLEXATTACHTYPE, so 'photo.jpg' (length 9) yields substr from
            // 7 for 3, which is 'jpg'. ifnull turns a null type into '', which fails the like
            // test.
            param[0] = "select distinct case when ifnull(ftp.url,'')<>'' then ftp.url ||'/Browser/JSP/AttachmentThumbnailImageDownload.jsp?FlexID=' else '../../AttachmentThumbnailImageDownload.jsp?FlexID=' END ||TO_CHAR(dfocusflx.DATAFLEXID) FLEXID,TO_CHAR(dfocusflx.DATAFLEXID) FLEXDID,dfocusflx.FOODFLX_FEIL82 as FOODFLX_FEIL82_VC"
                + ",dfocusflx.FOODFLX_FEIL83 as FOODFLX_FEIL83_VC,dfocusflx.FOODFLX_FEIL86 as FOODFLX_FEIL86_VC,dfocusflx.FOODFLX_FEIL88 as FOODFLX_FEIL88_VC,dfocusflx.FOODFLX_FEIL89 as FOODFLX_FEIL89_VC "
                + "from CC_LOCUS_FOODFOCUS_$$$ dfocusflx left join FT_FTP_CONFIG ftp on dfocusflx.xtable=ftp.mylocate left join FT_FTPPATH ftppath on dfocusflx.xtable=ftppath.xtable and ftppath.type = \'413\' "
                + "left join BS_TYPE_INFO bs on dfocusflx.FOODFLX_FEIL86 = bs.btypeid "
                + "where ifnull(substr(dfocusflx.DATAFLEXATTACHTYPE,length(dfocusflx.DATAFLEXATTACHTYPE)-2,3),'') like \'%jpg%\'  "
                + "and (dfocusflx.DATAFLEXATTACHNAME like \'%-big.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-normal.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-small.%\') "
                + "and ";
            param[1] = str;
            param[2] = " is not null and dfocusflx.FOODFLX_FEIL86 ='";
            param[3] = EscapeSqlValue(BTYPEID);
            param[4] = "' order by dfocusflx.new_date desc";

            // For BTYPEID "C01" and choosetype "0", the tail reads "and dfocusflx.occurdate is not
            // null and dfocusflx.FOODFLX_FEIL86 ='C01' order by dfocusflx.new_date desc", so the
            // newest rows by new_date come first.
            string sql = string.Concat(param);
            // DbName only selects the connection through the factory; it is not written into this
            // SQL.
            return SqlHelper.GetDataTable(DAOFactory.CCFoodDAO.CC_FOODDAO_Init(DbName), sql);

        }
        /// <summary>
        /// 获取按人员查询图片
        /// </summary>
        /// <param name="ETYPEID">人员ID</param>
        /// <param name="choosetype">0按开始时间,1按终止时间</param>
        public override System.Data.DataTable GetImageByEmpDetail(string ETYPEID, string choosetype,string DbName)
        {

            string str = "";
            // This is the same date-column choice as the method above: only "0" gives occurdate.
            if (choosetype == "0")
            {
                str = "dfocusflx.occurdate";
            }
            else
            {
                str = "dfocusflx.enddate";
            }


            string[] param = new string[5];
            param[0] = "select distinct case when ifnull(ftp.url,'')<>'' then ftp.url ||'/Browser/JSP/AttachmentThumbnailImageDownload.jsp?FlexID=' else '../../AttachmentThumbnailImageDownload.jsp?FlexID=' END ||TO_CHAR(dfocusflx.DATAFLEXID) FLEXID,TO_CHAR(dfocusflx.DATAFLEXID) FLEXDID,dfocusflx.FOODFLX_FEIL82 as FOODFLX_FEIL82_VC"
                + ",dfocusflx.FOODFLX_FEIL83 as FOODFLX_FEIL83_VC,dfocusflx.FOODFLX_FEIL86 as FOODFLX_FEIL86_VC,dfocusflx.FOODFLX_FEIL88 as FOODFLX_FEIL88_VC,dfocusflx.FOODFLX_FEIL89 as FOODFLX_FEIL89_VC "
                + "from CC_LOCUS_FOODFOCUS_$$$ dfocusflx left join FT_FTP_CONFIG ftp on dfocusflx.xtable=ftp.mylocate left join FT_FTPPATH ftppath on dfocusflx.xtable=ftppath.xtable and ftppath.type = \'413\' "
                + "left join BS_TYPE_INFO bs on dfocusflx.FOODFLX_FEIL86 = bs.btypeid "
                + "where ifnull(substr(dfocusflx.DATAFLEXATTACHTYPE,length(dfocusflx.DATAFLEXATTACHTYPE)-2,3),'') like \'%jpg%\'  "
                + "and (dfocusflx.DATAFLEXATTACHNAME like \'%-big.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-normal.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-small.%\') "
                + "and ";
            param[1] = str;
            // This is the only change from GetImageByCusDETAIL: the id is matched against
            // FOODFLX_FEIL88 instead of FOODFLX_FEIL86.
            param[2] = " is not null and dfocusflx.FOODFLX_FEIL88 ='";
            param[3] = EscapeSqlValue(ETYPEID);
            param[4] = "' order by dfocusflx.new_date desc";

            // For ETYPEID "E7" with choosetype "1", the filter becomes "dfocusflx.enddate is not
            // null and dfocusflx.FOODFLX_FEIL88 ='E7'".
            string sql = string.Concat(param);
            return SqlHelper.GetDataTable(DAOFactory.CCFoodDAO.CC_FOODDAO_Init(DbName), sql);
        }
        /// <summary>
        /// 获取按类型查询图片
        /// </summary>
        /// <param name="TYPEID">类型ID</param>
        /// <param name="choosetype">0按开始时间,1按终止时间</param>
        public override System.Data.DataTable GetImageByTypeDetail(string TYPEID, string choosetype,string DbName)
        {
            string str = "";
            if (choosetype == "0")
            {
                str = "dfocusflx.occurdate";
            }
            else
            {
                str = "dfocusflx.enddate";
            }


            string[] param = new string[5];
            param[0] = "select distinct case when ifnull(ftp.url,'')<>'' then ftp.url ||'/Browser/JSP/AttachmentThumbnailImageDownload.jsp?FlexID=' else '../../AttachmentThumbnailImageDownload.jsp?FlexID=' END ||TO_CHAR(dfocusflx.DATAFLEXID) FLEXID,TO_CHAR(dfocusflx.DATAFLEXID) FLEXDID,dfocusflx.FOODFLX_FEIL82 as FOODFLX_FEIL82_VC"
                + ",dfocusflx.FOODFLX_FEIL83 as FOODFLX_FEIL83_VC,dfocusflx.FOODFLX_FEIL86 as FOODFLX_FEIL86_VC,dfocusflx.FOODFLX_FEIL88 as FOODFLX_FEIL88_VC,dfocusflx.FOODFLX_FEIL89 as FOODFLX_FEIL89_VC "
                + "from CC_LOCUS_FOODFOCUS_$$$ dfocusflx left join FT_FTP_CONFIG ftp on dfocusflx.xtable=ftp.mylocate left join FT_FTPPATH ftppath on dfocusflx.xtable=ftppath.xtable and ftppath.type = \'413\' "
                + "left join BS_TYPE_INFO bs on dfocusflx.FOODFLX_FEIL86 = bs.btypeid "
                + "where ifnull(substr(dfocusflx.DATAFLEXATTACHTYPE,length(dfocusflx.DATAFLEXATTACHTYPE)-2,3),'') like \'%jpg%\'  "
                + "and (dfocusflx.DATAFLEXATTACHNAME like \'%-big.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-normal.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-small.%\') "
                + "and ";
            param[1] = str;
            // Here the id is matched against FOODFLX_FEIL82, with the same select, joins and
            // ordering as the other Detail queries.
            param[2] = " is not null and dfocusflx.FOODFLX_FEIL82 ='";
            param[3] = EscapeSqlValue(TYPEID);
            param[4] = "' order by dfocusflx.new_date desc";

            string sql = string.Concat(param);
            return SqlHelper.GetDataTable(DAOFactory.CCFoodDAO.CC_FOODDAO_Init(DbName), sql);
        }
        /// <summary>
        /// 按录入日期查询图片
        /// </summary>
        /// <param name="Date">录入日期</param>
        /// <param name="choosetype">0按开始时间,1按终止时间</param>
        public override System.Data.DataTable GetImageByDateDetail(string Date, string choosetype,string DbName)
        {
            string str = "";
            if (choosetype == "0")
            {
                str = "dfocusflx.occurdate";
            }
            else
            {
                str = "dfocusflx.enddate";
            }


            string[] param = new string[5];
            param[0] = "select distinct case when ifnull(ftp.url,'')<>'' then ftp.url ||'/Browser/JSP/AttachmentThumbnailImageDownload.jsp?FlexID=' else '../../AttachmentThumbnailImageDownload.jsp?FlexID=' END ||TO_CHAR(dfocusflx.DATAFLEXID) FLEXID,TO_CHAR(dfocusflx.DATAFLEXID) FLEXDID,dfocusflx.FOODFLX_FEIL82 as FOODFLX_FEIL82_VC"
                + ",dfocusflx.FOODFLX_FEIL83 as FOODFLX_FEIL83_VC,dfocusflx.FOODFLX_FEIL86 as FOODFLX_FEIL86_VC,dfocusflx.FOODFLX_FEIL88 as FOODFLX_FEIL88_VC,dfocusflx.FOODFLX_FEIL89 as FOODFLX_FEIL89_VC "
                + "from CC_LOCUS_FOODFOCUS_$$$ dfocusflx left join FT_FTP_CONFIG ftp on dfocusflx.xtable=ftp.mylocate left join FT_FTPPATH ftppath on dfocusflx.xtable=ftppath.xtable and ftppath.type = \'413\' "
                + "left join BS_TYPE_INFO bs on dfocusflx.FOODFLX_FEIL86 = bs.btypeid "
                + "where ifnull(substr(dfocusflx.DATAFLEXATTACHTYPE,length(dfocusflx.DATAFLEXATTACHTYPE)-2,3),'') like \'%jpg%\'  "
                + "and (dfocusflx.DATAFLEXATTACHNAME like \'%-big.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-normal.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-small.%\') "
                + "and ";
            param[1] = str;
            // The Date argument is compared as quoted text with FOODFLX_FEIL89, so it must match
            // the stored text exactly, format included.
            param[2] = " is not null and dfocusflx.FOODFLX_FEIL89 ='";
            param[3] = EscapeSqlValue(Date);
            param[4] = "' order by dfocusflx.new_date desc";

            string sql = string.Concat(param);
            return SqlHelper.GetDataTable(DAOFactory.CCFoodDAO.CC_FOODDAO_Init(DbName), sql);
        }
        /// <summary>
        /// 图片查询
        /// </summary>
        /// <param name="id">客户类型ID</param>
        /// <param name="dateType">时间选择</param>
        /// <param name="pagetype">传入客户</param>
        public override System.Data.DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype,string DbName)
        {
            // Only pagetype "2" to "5" build a statement. Unlike the Detail methods, none of these
            // branches adds an order by, so row order is left to the database.
            string sql = string.Empty;

            //查询该客户类型下皆有哪些客户
            if (pagetype == "2")
            {
                // pagetype "2" filters on FOODFLX_FEIL86 like GetImageByCusDETAIL, and dateType
                // plays the role of choosetype there.
                string str = "";
                if (dateType == "0")
                {
                    str = "dfocusflx.occurdate";
                }
                else
                {
                    str = "dfocusflx.enddate";
                }

                string[] param = new string[5];
                // This branch is the only one here that keeps select distinct, so exactly repeated
                // rows are merged.
                param[0] = "select distinct case when ifnull(ftp.url,'')<>'' then ftp.url ||'/Browser/JSP/AttachmentThumbnailImageDownload.jsp?FlexID=' else '../../AttachmentThumbnailImageDownload.jsp?FlexID=' END ||TO_CHAR(dfocusflx.DATAFLEXID) FLEXID,TO_CHAR(dfocusflx.DATAFLEXID) FLEXDID,dfocusflx.FOODFLX_FEIL82 as FOODFLX_FEIL82_VC, "
                    + "dfocusflx.FOODFLX_FEIL83 as FOODFLX_FEIL83_VC,dfocusflx.FOODFLX_FEIL86 as FOODFLX_FEIL86_VC,dfocusflx.FOODFLX_FEIL88 as FOODFLX_FEIL88_VC,dfocusflx.FOODFLX_FEIL89 as FOODFLX_FEIL89_VC  "
                    + "from CC_LOCUS_FOODFOCUS_$$$ dfocusflx left join FT_FTP_CONFIG ftp on dfocusflx.xtable=ftp.mylocate left join FT_FTPPATH ftppath on dfocusflx.xtable=ftppath.xtable and ftppath.type = \'413\' "
                    + "where ifnull(substr(dfocusflx.DATAFLEXATTACHTYPE,length(dfocusflx.DATAFLEXATTACHTYPE)-2,3),'') like \'%jpg%\' "
                    + "and (dfocusflx.DATAFLEXATTACHNAME like \'%-big.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-normal.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-small.%\') "
                    + "and ";
                param[1] = str;
                param[2] = " is not null and dfocusflx.FOODFLX_FEIL86 ='";
                param[3] = EscapeSqlValue(id);
                // The value closes with a quote and a space and no ordering clause.
                param[4] = "' ";

                sql = string.Concat(param);
            }
            else if (pagetype == "3")
            {
                string str = "";
                if (dateType == "0")
                {
                    str = "dfocusflx.occurdate";
                }
                else
                {
                    str = "dfocusflx.enddate";
                }

                string[] param = new string[5];
                // Without distinct, rows that repeat through the FTP config join all come back.
                param[0] = "select case when ifnull(ftp.url,'')<>'' then ftp.url ||'/Browser/JSP/AttachmentThumbnailImageDownload.jsp?FlexID=' else '../../AttachmentThumbnailImageDownload.jsp?FlexID=' END ||TO_CHAR(dfocusflx.DATAFLEXID) FLEXID, TO_CHAR(dfocusflx.DATAFLEXID) FLEXDID,dfocusflx.FOODFLX_FEIL82 as FOODFLX_FEIL82_VC, "
                    + "dfocusflx.FOODFLX_FEIL83 as FOODFLX_FEIL83_VC,dfocusflx.FOODFLX_FEIL86 as FOODFLX_FEIL86_VC,dfocusflx.FOODFLX_FEIL88 as FOODFLX_FEIL88_VC,dfocusflx.FOODFLX_FEIL89 as FOODFLX_FEIL89_VC "
                    + "from CC_LOCUS_FOODFOCUS_$$$ dfocusflx left join FT_FTP_CONFIG ftp on dfocusflx.xtable=ftp.mylocate left join FT_FTPPATH ftppath on dfocusflx.xtable=ftppath.xtable and ftppath.type = \'413\' "
                    + "where ifnull(substr(dfocusflx.DATAFLEXATTACHTYPE,length(dfocusflx.DATAFLEXATTACHTYPE)-2,3),'') like \'%jpg%\' "
                    + "and (dfocusflx.DATAFLEXATTACHNAME like \'%-big.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-normal.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-small.%\') "
                    + "and ";
                param[1] = str;
                // pagetype "3" matches the id against FOODFLX_FEIL88.
                param[2] = " is not null and dfocusflx.FOODFLX_FEIL88 = \'";
                param[3] = EscapeSqlValue(id);
                param[4] = "\' ";

                sql = string.Concat(param);
            }
            else if (pagetype == "4")
            {
                string str = "";
                if (dateType == "0")
                {
                    str = "dfocusflx.occurdate";
                }
                else
                {
                    str = "dfocusflx.enddate";
                }

                string[] param = new string[5];
                param[0] = "select case when ifnull(ftp.url,'')<>'' then ftp.url ||'/Browser/JSP/AttachmentThumbnailImageDownload.jsp?FlexID=' else '../../AttachmentThumbnailImageDownload.jsp?FlexID=' END ||TO_CHAR(dfocusflx.DATAFLEXID) FLEXID, TO_CHAR(dfocusflx.DATAFLEXID) FLEXDID,dfocusflx.FOODFLX_FEIL82 as FOODFLX_FEIL82_VC, "
                    + "dfocusflx.FOODFLX_FEIL83 as FOODFLX_FEIL83_VC,dfocusflx.FOODFLX_FEIL86 as FOODFLX_FEIL86_VC,dfocusflx.FOODFLX_FEIL88 as FOODFLX_FEIL88_VC,dfocusflx.FOODFLX_FEIL89 as FOODFLX_FEIL89_VC "
                    + "from CC_LOCUS_FOODFOCUS_$$$ dfocusflx left join FT_FTP_CONFIG ftp on dfocusflx.xtable=ftp.mylocate left join FT_FTPPATH ftppath on dfocusflx.xtable=ftppath.xtable and ftppath.type = \'413\' "
                    + "where ifnull(substr(dfocusflx.DATAFLEXATTACHTYPE,length(dfocusflx.DATAFLEXATTACHTYPE)-2,3),'') like \'%jpg%\' "
                    + "and (dfocusflx.DATAFLEXATTACHNAME like \'%-big.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-normal.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-small.%\') "
                    + "and ";
                param[1] = str;
                // pagetype "4" matches the id against FOODFLX_FEIL89.
                param[2] = " is not null and dfocusflx.FOODFLX_FEIL89 = \'";
                param[3] = EscapeSqlValue(id);
                param[4] = "\' ";

                sql = string.Concat(param);
            }
            //通过主键ID获取图片信息
            else if (pagetype == "5")
            {
                string str = "";
                if (dateType == "0")
                {
                    str = "dfocusflx.occurdate";
                }
                else
                {
                    str = "dfocusflx.enddate";
                }

                string[] param = new string[5];
                // pagetype "5" uses the same select without distinct, keyed on the record id
                // rather than a FOODFLX column.
                param[0] = "select case when ifnull(ftp.url,'')<>'' then ftp.url ||'/Browser/JSP/AttachmentThumbnailImageDownload.jsp?FlexID=' else '../../AttachmentThumbnailImageDownload.jsp?FlexID=' END ||TO_CHAR(dfocusflx.DATAFLEXID) FLEXID, TO_CHAR(dfocusflx.DATAFLEXID) FLEXDID,dfocusflx.FOODFLX_FEIL82 as FOODFLX_FEIL82_VC, "
                    + "dfocusflx.FOODFLX_FEIL83 as FOODFLX_FEIL83_VC,dfocusflx.FOODFLX_FEIL86 as FOODFLX_FEIL86_VC,dfocusflx.FOODFLX_FEIL88 as FOODFLX_FEIL88_VC, "
                    + "dfocusflx.FOODFLX_FEIL89 as FOODFLX_FEIL89_VC "
                    + "from CC_LOCUS_FOODFOCUS_$$$ dfocusflx left join FT_FTP_CONFIG ftp on dfocusflx.xtable=ftp.mylocate left join FT_FTPPATH ftppath on dfocusflx.xtable=ftppath.xtable and ftppath.type = \'413\' "
                    + "where ifnull(substr(dfocusflx.DATAFLEXATTACHTYPE,length(dfocusflx.DATAFLEXATTACHTYPE)-2,3),'') like \'%jpg%\' "
                    + "and (dfocusflx.DATAFLEXATTACHNAME like \'%-big.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-normal.%\' or dfocusflx.DATAFLEXATTACHNAME like \'%-small.%\') "
                    + "and ";
                param[1] = str;
                // DATAFLEXID is compared with a quoted value, so the id arrives as text, for
                // example '57'. The date-column check still applies, so a row with that id but no
                // chosen date is not returned.
                param[2] = " is not null and dfocusflx.DATAFLEXID = \'";
                param[3] = EscapeSqlValue(id);
                param[4] = "\' ";

                sql = string.Concat(param);
            }

            // The chosen statement goes to the connection picked by DbName, and the DataTable goes
            // back unchanged.
            DataTable dt = SqlHelper.GetDataTable(DAOFactory.CCFoodDAO.CC_FOODDAO_Init(DbName), sql);
            return dt;
        }
        /// <summary>
        /// 刷新图片查询界面
        /// </summary>
        public override System.Data.DataTable RefreshImage(string DbName)
        {
            // This returns every TYPEID with its TYPEDESC from BS_TYPE_INFO, sorted by TYPEID,
            // with no filter.
            string sql = "select TYPEID,TYPEDESC from BS_TYPE_INFO order by TYPEID";
            return SqlHelper.GetDataTable(DAOFactory.CCFoodDAO.CC_FOODDAO_Init(DbName), sql);
        }

        public override int DeleteImage(string typeid,string num,string DbName)
        {
            // This picks the single SOURCEID value to delete by. num takes precedence, and typeid
            // is used only when num is null or empty. For num "12" and typeid "T1", the value is
            // '12'.
            string strMore = string.Empty;
            if (!string.IsNullOrEmpty(num))
            {
                strMore = string.Format("'{0}'", EscapeSqlValue(num));
            }
            else if (!string.IsNullOrEmpty(typeid))
            {
                strMore = string.Format("'{0}'", EscapeSqlValue(typeid));
            }

            // Rows are deleted from dataflex_CC_LOCUS_FOODFOCUS_$$$, keyed on SOURCEID, not from
            // the table the image queries read.
            string sql = string.Concat("delete from dataflex_CC_LOCUS_FOODFOCUS_$$$ where SOURCEID=", strMore);
            // The integer from SqlHelper.ExecuteNonQuery is passed back to the caller as is.
            return SqlHelper.ExecuteNonQuery(DAOFactory.CCFoodDAO.CC_FOODDAO_Init(DbName), sql);
        }


        /// <summary>
        /// 是否高清版
        /// </summary>     
        public override bool isHighModle(string DbName)
        {
            // Unlike the other queries, this one builds the table name from DbName itself. max()
            // on one column always yields one row, which holds null when the table is empty.
            string sql = "select max(DATAFLEXATTACHNAME) as DATAFLEXATTACHNAME from CC_LOCUS_FOODFOCUS_" + DbName;
            DataTable dt = SqlHelper.GetDataTable(DAOFactory.CCFoodDAO.CC_FOODDAO_Init(DbName), sql);
            // A null table returns false, and a table with no rows falls through to the final
            // false.
            if (dt != null)
            {
                if (dt.Rows.Count != 0)
                {
                    // Convert.ToString turns a DBNull maximum into an empty string, so an empty
                    // table gives false. A maximum of 'x-normal.jpg' gives true.
                    if (Convert.ToString(dt.Rows[0][0]).Contains("normal") || Convert.ToString(dt.Rows[0][0]).Contains("normal"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            // This is reached when the DataTable exists but has zero rows.
            return false;
        }
    }
}
