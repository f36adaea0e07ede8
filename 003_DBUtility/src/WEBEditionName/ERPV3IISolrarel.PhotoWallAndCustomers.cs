/*
 * Builds SQL text for a per-database ERP store and runs it through SQLHelper, returning goods
 * photo lists, type and customer rows, or affected-row counts. Every method resolves its
 * connection string from DBName with SQLHelper.loginERPStringV3 and reads only the first table of
 * each query result. Caller strings go inside quoted SQL literals after EscapeSql doubles their
 * single quotes. The methods keep no state between calls, so they can be called in any order.
 * InsertImages chains two stored procedures, and SaveLatLong falls back to a merge when its update
 * touches no row.
 */
using System;
using System.IO;
using System.Data;
using Model;
using System.Security.Cryptography;
using System.Data.Common;
using System.Text;


namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        #region 3D图册页面
        /// <summary>
        /// Returns shown goods (isshow=1) from view_Goods. A non-blank ptypeid keeps goods of that
        /// type, plus goods of any t_type child whose parentid is numcount. A blank or whitespace
        /// ptypeid returns every shown row, and a null ptypeid throws at Trim.
        /// </summary>
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder sub = new StringBuilder();
            if (ptypeid.Trim() != "")
            {
                sub.AppendFormat("{0}{1}{2}{3}{4}", " and (typeid='", EscapeSql(ptypeid), "' or typeid in(select typeid from t_type where parentid='", EscapeSql(numcount), "'))");
            }

            StringBuilder cSbSqlc = new StringBuilder();
            // rownum is numbered by px descending. rownum>=0 keeps every row, so the outer query
            // only applies isshow and the optional type filter.
            cSbSqlc.Append("SELECT *  FROM  (SELECT K.*,ROW_NUMBER() OVER(order by px desc) AS rownum FROM view_Goods AS K ) B"
              + " WHERE rownum>=0 and isshow=1 " + sub);
            return SQLHelper.Query(SQLHelper.loginERPStringV3(DBName), cSbSqlc.ToString()).Tables[0];
        }


        /// <summary>
        /// Same query as GetPhotosList, but the optional filter matches ptypeid exactly and does
        /// not include child types.
        /// </summary>
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder sub = new StringBuilder();
            if (ptypeid.Trim() != "")
            {
                sub.AppendFormat("{0}{1}{2}", " and (typeid='", EscapeSql(ptypeid), "') ");
            }

            StringBuilder cSbSqlc = new StringBuilder();
            cSbSqlc.Append("SELECT *  FROM  (SELECT K.*,ROW_NUMBER() OVER(order by px desc) AS rownum FROM view_Goods AS K ) B"
              + " WHERE rownum>=0 and isshow=1 " + sub);
            return SQLHelper.Query(SQLHelper.loginERPStringV3(DBName), cSbSqlc.ToString()).Tables[0];
        }

        //获取展厅的厂家图片
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        { 
            StringBuilder sub = new StringBuilder();
            if (ptypeid.Trim() != "")
            {
                // Matches goods whose own typeid is ptypeid or whose parentid column in view_Goods
                // is numcount.
                sub.AppendFormat("{0}{1}{2}{3}{4}", " and (typeid='", EscapeSql(ptypeid), "' or parentid='", EscapeSql(numcount), "') ");
            }

            StringBuilder cSbSqlc = new StringBuilder();
            // Unlike the two photo lists, numbering here is by px ascending, there is no isshow
            // filter, and each row gets a constant newpx column of 0. {0} receives the optional
            // filter and {1} the window ordering.
            cSbSqlc.AppendFormat("SELECT *,0 as newpx  FROM  (SELECT K.*,ROW_NUMBER() OVER({1}) AS rownum  FROM view_Goods AS K) B WHERE rownum>=0 {0}", sub, " order by px ");
            return SQLHelper.Query(SQLHelper.loginERPStringV3(DBName), cSbSqlc.ToString()).Tables[0];
        }
        #region 公用接口
        //圖片單位
        public override DataTable GetUnitName(string typeid, string DBName)
        {
            // Looks up the t_type rows for a single typeid. The result is empty when none match.
            string strSql = string.Format("select * from  t_type where typeid = '{0}'", EscapeSql(typeid));
            return SQLHelper.Query(SQLHelper.loginERPStringV3(DBName), strSql).Tables[0];
        }


        #endregion

        #region 上传客户端照片

        /// <summary>
        /// Asks sp_Erp_APIGetImageOnClient for the rows of typeid, with its second argument fixed
        /// at 0. For each row's ITemNO it fetches goods through sp_Erp_APIGetGoodsItemNo and writes
        /// one replace statement per goods row, passing that row's ImageBig bytes to
        /// SQLHelper.Update. Returns 0 when nothing is found; otherwise count holds the result of
        /// the last Update only, not a total.
        /// </summary>
        public override int InsertImages(string typeid, string DBName)
        {
            StringBuilder sbSqlApiGetImageOnClient = new StringBuilder();
            sbSqlApiGetImageOnClient.AppendFormat("{0}{1}{2}", "exec sp_Erp_APIGetImageOnClient '", EscapeSql(typeid), "',0");

            DataTable dt = SQLHelper.Query(SQLHelper.loginERPStringV3(DBName), sbSqlApiGetImageOnClient.ToString()).Tables[0];
            int count = 0;
            if (dt.Rows.Count > 0)
            {

                #region 遍历客户端发送过来的照片数据，
                int startIndex = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strITemNO = dt.Rows[i]["ITemNO"].ToString();
                    StringBuilder sbSqlApiGetGoodsItemNo = new StringBuilder();
                    sbSqlApiGetGoodsItemNo.AppendFormat("{0}{1}{2}", "exec sp_Erp_APIGetGoodsItemNo '", EscapeSql(strITemNO), "'");

                    DataTable dtGoods = SQLHelper.Query(SQLHelper.loginERPStringV3(DBName), sbSqlApiGetGoodsItemNo.ToString()).Tables[0];
                    if (dtGoods != null)
                    {
                        if (dtGoods.Rows.Count != 0)
                        {
                            for (int k = 0; k < dtGoods.Rows.Count; k++)
                            {
                                // A DBNull ImageBig fails this cast with InvalidCastException.
                                byte[] pic = (byte[])dtGoods.Rows[k]["ImageBig"];

                                // ContentSize is the row index within this goods result plus 4.
                                // The first row stores 4 and the third stores 6, and the value
                                // restarts for each ITemNO.
                                startIndex = k;


                                //写到内存流中
                                startIndex += 4;
                                MemoryStream tmpStream = new MemoryStream(pic, 0, pic.Length, false);

                                #region 插入数据库
                                StringBuilder sbSqlSaveIamge = new StringBuilder();
                                object[] objSaveIamge ={ "replace into Erpv3_SourceBaseImagePath(ImagePath,ContentSize) values('",
                                                           EscapeSql(dtGoods.Rows[k]["ITemNO"].ToString()),
                                                           "','",
                                                           startIndex,
                                                           "')"
                                                       };
                                sbSqlSaveIamge.AppendFormat("{0}{1}{2}{3}{4}", objSaveIamge);
                                count = SQLHelper.Update(SQLHelper.loginERPStringV3(DBName), sbSqlSaveIamge.ToString(), pic);

                                #endregion
                            }
                        }
                    }
                } //遍历结束
                #endregion
            }
            return count;
        }

        #endregion
        #endregion

        #region 导航页面 

        /*获取单位*/
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {

            // Default filter: direct children of typeid in t_Type with istrueck=0.
            string strWhere = string.Format("where 1=1  and parentid='{0}'  and istrueck=0", EscapeSql(typeid));

            if (!String.IsNullOrEmpty(leveal))
            {
                if (leveal != "")
                {
                // Any non-empty leveal replaces the default filter. It selects typeids that are
                // children of typeid, plus customerauthorizeid values authorized under department
                // typeid, and istrueck is no longer checked.
                string[] obj ={"where 1=1 and typeid in (select typeid from t_Type where parentid='",
                    EscapeSql(typeid),"' union select customerauthorizeid from T_BaseCustomerAuthorize where departmentid ='",
                    EscapeSql(typeid),"')"};
                strWhere = string.Concat(obj);
                }
            }

            // Count query. LIKE '%%' matches any non-null Name.
            string strSql = string.Format("SELECT typeid as  ID, name as  Name, [Addr] as [address], px as sortid  FROM  t_Type {0}  AND ( Name LIKE '%' + '' + '%')  order by px", strWhere);

            count = Convert.ToInt32(SQLHelper.SelectCount(SQLHelper.loginERPStringV3(DBName), strSql));

            StringBuilder sbSqlLT = new StringBuilder();
            // page is a row offset, not a page number. For example, page=20 and pagesize=10 select
            // rownum 21 to 30, ordered by px.
            sbSqlLT.AppendFormat("SELECT *  FROM  (SELECT typeid as  ID, name as  Name, [Addr] as [address], px as sortid, ROW_NUMBER() OVER(order by px) AS rownum FROM t_Type {0}) B WHERE rownum>={1}  AND rownum<={2}", strWhere, page + 1, page + pagesize);

            return SQLHelper.Query(SQLHelper.loginERPStringV3(DBName), sbSqlLT.ToString()).Tables[0];
        }

        #region 保存客户地址，定位坐标

        /// <summary>
        /// Writes the coordinates and a local-time edit stamp onto the t_Type row of typeid. If no
        /// t_Type row was updated, it falls back to a merge into t_BaseCustomerAuthorize. Returns
        /// the row count of whichever statement ran last.
        /// </summary>
        public override Int32 SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            string[] strUpdateLatlongSql ={"update t_Type set Longitude='",EscapeSql(Long),"',Latitude='",EscapeSql(Lat),"',LastEditDate='",
                                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),"' where typeid='",EscapeSql(typeid),"'"};

            string sql = string.Concat(strUpdateLatlongSql);
            int result = SQLHelper.Update(SQLHelper.loginERPStringV3(DBName), sql);
            if (result == 0)
            {
                // Pairs each t_type row with parentid 90, used as departmentID, with typeid as
                // customerauthorizeid. Existing pairs get the new coordinates and stamp, and
                // missing pairs are inserted with OperatorID 1201 and getdate() as AuthorizeDate.
                string[] obj ={
                    "merge into t_BaseCustomerAuthorize as a using (select typeid, '", EscapeSql(typeid),
                    "','",
                    EscapeSql(Long),
                    "', '",
                    EscapeSql(Lat),
                    "','",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    "' from t_type where parentid = 90) as x(departmentID, customerauthorizeid, Longitude, Latitude, lastEditDate) on x.departmentID = a.departmentID and a.customerauthorizeid = x.customerauthorizeid when matched then update set Longitude=x.Longitude, Latitude=x.Latitude, lastEditDate=x.lastEditDate when not matched then insert (departmentID, customerauthorizeid, OperatorID, AuthorizeDate, lastEditDate, Longitude, Latitude) values(x.departmentID, x.customerauthorizeid, 1201, getdate(), x.lastEditDate, x.Longitude, x.Latitude);"
                };

                sql = string.Concat(obj);
                result = SQLHelper.Update(SQLHelper.loginERPStringV3(DBName), sql);
            }
            return result;
        }
        #endregion

        public override DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder sbSql = new StringBuilder() ;
            // Returns t_Type rows whose typeid is listed in T_SystemType under parentid 110,
            // ordered by px.
            sbSql.AppendFormat("{0}","select * from  t_Type where typeid in (select typeid from T_SystemType where parentid=110) order by px") ;

          return SQLHelper.Query(SQLHelper.loginERPStringV3(DBName), sbSql.ToString()).Tables[0];


        }

        #endregion

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value stays inside a quoted SQL literal. Null stays
            // null, which Format and Concat render as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
