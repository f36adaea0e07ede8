/*
 * Builds SQL text for a store photo wall and for store location records, and runs it against the
 * database named by DBName. The photo reads take rows from Top10Shop_Images, with an optional
 * filter by shop. InsertImages looks up a member's stores through several CloudB2C tables, then
 * copies each store's existing image rows back into Top10Shop_Images. Each copy carries a running
 * sendnum and the store's type code and coordinates. The other methods read or write
 * BaseBusinessStoresExtend and BaseUnitTypeInfo, and every caller-supplied value placed inside
 * quotes goes through EscapeLiteral first.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary> 
    /// 监管平台 顶层版
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 灰度照片墙
        /// </summary>
        public override System.Data.DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            //2015.6.23新增按照门店ID查询
            StringBuilder strwhere = new StringBuilder();
            // The shopID filter is added only when the converted shop id is non-empty; otherwise
            // the photos of every shop compete for the six rows.
            if (DBHelperSQL.Return(DBHelperSQL.ConvertToString(ptypeid)) != "")
            {
                strwhere.Append(string.Format(" and {0}='{1}' ", "shopID", EscapeLiteral(ptypeid)));
            }
            StringBuilder strSqlPhotosWall = new StringBuilder();
            // Because ROW_NUMBER uses the same ordering as the outer ORDER BY, num runs 1 to 6
            // from the newest photo down.
            strSqlPhotosWall.Append(@" SELECT top 6 ROW_NUMBER() OVER (order by SendTime desc)as num,Images,shopID,SendTime");
            strSqlPhotosWall.Append(@" from Top10Shop_Images");
            // The fixed "1=1" lets the optional filter always begin with " and".
            strSqlPhotosWall.Append(@" where 1=1 " + strwhere.ToString() + " order by SendTime desc");


            return DBHelperSQL.Return(SqlHelper.ExecuteTable(DBName, CommandType.Text, strSqlPhotosWall.ToString()));
        }
        /// <summary>
        /// 辖区图片
        /// </summary>
        /// <param name="numcount"></param>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            //2015.6.23新增按照门店ID查询
            StringBuilder strwhere = new StringBuilder();
            if (DBHelperSQL.Return(DBHelperSQL.ConvertToString(ptypeid)) != "")
            {
                // The sendnum limit is applied only together with a shop id; with no shop id,
                // every image row of every shop is returned. numcount is compared as a quoted
                // literal.
                strwhere.Append(" and  shopID='" + EscapeLiteral(ptypeid) + "' and sendnum<='" + EscapeLiteral(numcount) + "' ");
            }
            StringBuilder strSqlPhotosWall = new StringBuilder();
            strSqlPhotosWall.Append(@" SELECT ROW_NUMBER() OVER (order by SendTime desc)as num,Images,shopID,SendTime,Lat,Lng");
            strSqlPhotosWall.Append(@" from Top10Shop_Images");
            // There is no outer ORDER BY, so the row order is not fixed, though num still ranks
            // rows newest first.
            strSqlPhotosWall.Append(@" where 1=1 " + strwhere.ToString() );

            return DBHelperSQL.Return(SqlHelper.ExecuteTable(DBName,CommandType.Text, strSqlPhotosWall.ToString()));
        }

        public override int InsertImages(string typeid, string DBName)
        {
            StringBuilder strSqlPhotosWall = new StringBuilder();
            // Inner joins mean a member with no row in any one of the five tables yields no stores
            // and nothing is inserted. The unit type join is limited to node_type_info '60', which
            // supplies btype_code.
            strSqlPhotosWall.Append(@" SELECT c.FID,a.FPosImage,a.FFoodImage,b.FPicture,d.Lat,d.Lng,e.btype_code from CloudB2C.dbo.TBShopPhoto as a  inner JOIN cloud.dbo.TPB_CloudShop as b ON a.FLID=b.FLID inner join");
            strSqlPhotosWall.Append(@" CloudB2C.dbo.BaseData as c on a.FMemberID=c.FMemberID inner join CloudB2C.dbo.BaseBusinessStoresExtend as d on a.FMemberID=d.FMemberID inner join  CloudB2C.dbo.BaseUnitTypeInfo as e on b.unittype=e.node_code and e.node_type_info='60'");
            strSqlPhotosWall.Append(@" where  a.FMemberID='" + EscapeLiteral(typeid) + "' ");
          
            DataTable dt = DBHelperSQL.Return(SqlHelper.ExecuteTable(DBName, CommandType.Text, strSqlPhotosWall.ToString()));

            //图片添加
            int result = 0;
            // result stays 0 when the member has no stores or none of them has existing images.
            if (DBHelperSQL.ReturnDataRowsCount(dt) > 0)
            {
                int startNum = 0;
                // dt holds one row per matching store, and its btype_code, Lat and Lng are copied
                // into every image row inserted for that store.
                for (int i = 0; i < DBHelperSQL.ReturnDataRowsCount(dt); i++)
                {
                    string shopid = DBHelperSQL.Return(DBHelperSQL.ReturnDataValue(dt, i, "FID"));
                    StringBuilder strWallData = new StringBuilder();
                    // FID is placed unquoted, so shopID is matched as a number. All of the store's
                    // existing rows are read before any insert, so the new copies are not picked
                    // up again inside the k loop.
                    strWallData.Append(@"  select *  from Top10Shop_Images where shopID=" + shopid + "");
                    DataTable dtWall = DBHelperSQL.Return(SqlHelper.ExecuteTable(DBName,CommandType.Text, strWallData.ToString()));
                    if (dtWall != null)
                    {
                        if (DBHelperSQL.ReturnDataRowsCount(dtWall) != 0)
                        {
                            for (int k = 0; k < DBHelperSQL.ReturnDataRowsCount(dtWall); k++)
                            {
                                byte[] b = (byte[])DBHelperSQL.ReturnDataValue(dtWall, k, "Images");
                                // sendnum is the 1-based position of the source row in dtWall; for
                                // example, a shop with three existing images gets copies numbered
                                // 1, 2 and 3.
                                startNum = k;
                                startNum = startNum + 1;
                                //创建Stream对象
                                System.IO.MemoryStream ms = new System.IO.MemoryStream(b, 0, b.Length, false, true);
                                // Only the image bytes are sent as the @blobs parameter, through
                                // the stream; SendTime, type code and coordinates are concatenated
                                // as quoted text.
                                StringBuilder StrSql = new StringBuilder();
                                StrSql.Append("insert into Top10Shop_Images (shopID,Images,SendTime,sendnum,btype_code,Lat,Lng)");
                                StrSql.Append(" values (" + shopid + ",@blobs,'" + DBHelperSQL.ReturnDataValue(dtWall, k, "SendTime") + "',");
                                StrSql.Append(" " + startNum + ",'" + DBHelperSQL.ReturnDataValue(dt, i, "btype_code") + "'");
                                StrSql.Append(",'" + DBHelperSQL.ReturnDataValue(dt, i, "Lat") + "'");
                                StrSql.Append(",'" + DBHelperSQL.ReturnDataValue(dt, i, "Lng") + "'");
                                StrSql.Append(")");
                                // Each insert overwrites result, so the method returns the outcome
                                // of the last insert only.
                                result = SQLHelperSQL.ExecuteSql(DBName, StrSql.ToString(), ms);
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 取所有城市
        /// </summary>
        public override System.Data.DataTable GetUnitName(string typeid,string DBName)
        {
            // typeid goes into the parentheses without quotes. Only level-1 units of node type
            // '60' are matched.
            string strSqlUnit = string.Format("select * from BaseUnitTypeInfo where node_level=1 and node_type_info='60' and node_code=({0})", typeid);
            return DBHelperSQL.Return(SqlHelper.ExecuteTable(DBName, CommandType.Text, strSqlUnit));
        }
        /// <summary>
        /// 取零售户信息
        /// </summary>
        public override System.Data.DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {
            // By default only the btype_code filter applies. A non-empty leveal replaces it with a
            // stricter filter that also requires FSendGoodsLevel above leveal, CheckFlag 1 and
            // DelFlag 0.
            string strWhere = " and btype_code=('" + EscapeLiteral(typeid) + "')";
            if (!string.IsNullOrEmpty(leveal))
            {
                if (leveal != "")
                {
                    strWhere = " and [FSendGoodsLevel]>'" + EscapeLiteral(leveal) + "' and btype_code='" + EscapeLiteral(typeid) + "' and CheckFlag=1 and DelFlag=0  ";
                }
            }
            // The total is computed with the same filter as the page query and handed back through
            // the ref count parameter.
            string sqlPage = string.Format("select count(*) from BaseBusinessStoresExtend   Where  1=1 {0}", strWhere);
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(DBName, CommandType.Text, sqlPage));
            StringBuilder strCustomersInfo = new StringBuilder();
            // page is a row offset, not a page number: page 20 with pagesize 10 returns num 21 to
            // 30 in FID order. sendscore is computed per row by dbo.GetServicerSocre.
            strCustomersInfo.Append(@" select * from (select ROW_NUMBER() OVER (order by FID)as num,*,(select dbo.GetServicerSocre(FID)) as sendscore from BaseBusinessStoresExtend   Where  1=1 " + strWhere.ToString() + ") t where num > " + page + " and num <= " + (page + pagesize) + "");
            return DBHelperSQL.Return(SqlHelper.ExecuteTable(DBName,CommandType.Text, strCustomersInfo.ToString()));
        }
        /// <summary>
        /// 更改门店位置
        /// </summary>
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            //跟新门店表的经纬度
            string strSqlShop = "update BaseBusinessStoresExtend set FLongitude='" + EscapeLiteral(Long) + "',FLatitude='" + EscapeLiteral(Lat) + "',FUpdate_Date='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',operatetype ='3' where FID='" + EscapeLiteral(typeid) + "'";
            //修改页面数据
            int result = DBHelperSQL.Return_Int(SqlHelper.ExecuteNonQuery(DBName, CommandType.Text, strSqlShop));
            // Zero affected rows means no store has this FID, so a new row is inserted instead.
            if (result == 0)
            {
                // This insert writes the coordinates to Lng and Lat, whereas the update above sets
                // FLongitude and FLatitude.
                strSqlShop = "insert into BaseBusinessStoresExtend(FID,Lng,Lat,FUpdate_Date,operatetype)values ('" + EscapeLiteral(typeid) + "','" + EscapeLiteral(Long) + "','" + EscapeLiteral(Lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','3')";
                result = DBHelperSQL.Return_Int(SqlHelper.ExecuteNonQuery(DBName, CommandType.Text, strSqlShop));
            }
            // The returned count comes from the update, or from the insert when the update matched
            // no rows.
            return result;
        }
        /// <summary>
        /// 全部商户
        /// </summary>
        public override DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder sbwlt = new StringBuilder();
            // Only stores with btype_code '106' are listed, newest CreateTime first.
            sbwlt.Append(string.Format(" select FID,FName from BaseBusinessStoresExtend where btype_code = '106'order by CreateTime desc"));
            return DBHelperSQL.Return(SqlHelper.ExecuteTable(DBName, CommandType.Text, sbwlt.ToString()));
        }
        /// <summary>
        /// 位置校正
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSqlAddress = new StringBuilder();
            // A new row is always inserted; no existing row for the same type code or position is
            // checked or updated.
            strSqlAddress.Append(@" insert into BaseBusinessStoresExtend(btype_code,Flongitude,FLatitude,CreateTime)");
            strSqlAddress.Append(" values ('" + EscapeLiteral(btypeid) + "','" + EscapeLiteral(Longitude) + "','" + EscapeLiteral(Latitude) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            // The result is the affected row count, with CreateTime taken from the server's local
            // clock in yyyy-MM-dd HH:mm:ss form.
            int result = DBHelperSQL.Return_Int(SqlHelper.ExecuteNonQuery(DBName, CommandType.Text, strSqlAddress.ToString()));
            return result;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one T-SQL string literal; for
        /// example, a'b becomes a''b. A null value is returned as null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
