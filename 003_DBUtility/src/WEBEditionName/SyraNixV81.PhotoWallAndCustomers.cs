/*
 * Builds MySQL text queries for photo, customer-tree and coordinate data and runs them through
 * DbHelperMySQLSyraNix against the database named by DBName. Read methods return the first table
 * of the query result. Write methods return the helper's affected-row result. String arguments
 * used as quoted literals pass through SqlTextWithBackslash first. Count and paging numbers go
 * into the SQL as they are. The methods share no instance state, so they can be called in any
 * order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {

        public override DataTable GetPhotosList(string numcount,string ptypeid, string DBName)
        {
            StringBuilder strPhoto = new StringBuilder();
            // A non-empty ptypeid filters to that type, puts the highest pid first and caps the
            // rows at numcount. An empty or blank ptypeid uses the always-true "1=1" clause, which
            // returns every photo with no ordering or limit.
            if (ptypeid.ToString().Trim() != "")
            {
                string[] strPhotos = { " ptypeid ='", SqlTextWithBackslash(ptypeid), "' ORDER BY pid DESC limit ", numcount, " " };
                strPhoto.Append(string.Concat(strPhotos));
            }
            else
            {
                strPhoto.Append(" 1=1 ");
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(@"SELECT pid,title,photourl,ptypeid,photodesc FROM photoes WHERE {0} ", strPhoto));
            return DbHelperMySQLSyraNix.Query(DBName, strSql.ToString()).Tables[0];
        }
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder strPhoto = new StringBuilder();
            // Same filter as GetPhotosList, but a given type returns all of its photos with no
            // ordering or limit.
            if (ptypeid.ToString().Trim() != "")
            {
                strPhoto.Append(" ptypeid ='" + SqlTextWithBackslash(ptypeid) + "' ");
            }
            else
            {
                strPhoto.Append(" 1=1 ");
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(@"SELECT pid,title,photourl,ptypeid,photodesc FROM photoes WHERE {0} ", strPhoto));
            return DbHelperMySQLSyraNix.Query(DBName, strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Same filter and limit rules as GetPhotosList, but reads the waltzphotoes table.
        /// </summary>
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            StringBuilder strPhoto = new StringBuilder();
            if (ptypeid.ToString().Trim() != "")
            {
                string[] strPhotos = { " ptypeid ='", SqlTextWithBackslash(ptypeid), "' ORDER BY pid DESC limit ", numcount, " " };
                strPhoto.Append(string.Concat(strPhotos));
            }
            else
            {
                strPhoto.Append(" 1=1 ");
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(@"SELECT pid,title,photourl,ptypeid,photodesc FROM waltzphotoes WHERE {0} ", strPhoto));
            return DbHelperMySQLSyraNix.Query(DBName, strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Copies the yingyezhizhao image bytes of customer-tree rows matching typeid into
        /// warehouseareaimagemapping. res starts at 1, so the method returns 1 when no row matches.
        /// Otherwise it returns the result of the last insert.
        /// </summary>
        public override int InsertImages(string typeid, string DBName)
        {
            StringBuilder strP = new StringBuilder();
            strP.Append(string.Format(@"SELECT typeid FROM customertypetree WHERE typeid='{0}'", SqlTextWithBackslash(typeid)));
            DataTable dtP = DbHelperMySQLSyraNix.Query(DBName, strP.ToString()).Tables[0];
            //保存图片
            int res = 1;
            if (dtP.Rows.Count > 0)
            {
                var j = 1;
                for (int i = 0; i < dtP.Rows.Count; i++)
                {
                    var ss = dtP.Rows[i]["typeid"].ToString();
                    StringBuilder strAreaImage = new StringBuilder();
                    // This query filters on the method's typeid argument, not on ss, so each outer
                    // pass reads the same rows.
                    strAreaImage.Append(string.Format(@"SELECT typeid,yingyezhizhao FROM customertypetree WHERE typeid='{0}'", SqlTextWithBackslash(typeid)));
                    DataTable dtArea = DbHelperMySQLSyraNix.Query(DBName, strAreaImage.ToString()).Tables[0];
                    if (dtArea != null)
                    {
                        if (dtArea.Rows.Count != 0)
                        {
                            for (int k = 0; k < dtArea.Rows.Count; k++)
                            {
                                // The column value is cast straight to byte[], so a row holding a
                                // database null in yingyezhizhao throws here.
                                byte[] aryImgback = (byte[])(dtArea.Rows[k]["yingyezhizhao"]);
                                // ImageNo numbers the images from 1 in the order of the read rows.
                                // For example, two matching rows insert ImageNo 1 and 2.
                                j = k + 1;
                                MemoryStream msback = new MemoryStream(aryImgback, 0, aryImgback.Length, true);
                                StringBuilder strCalcImages = new StringBuilder();
                                // The image bytes are not written into the SQL text. They are
                                // passed to the helper, which binds them to the ?Photo parameter.
                                object[] strValues = { "INSERT  warehouseareaimagemapping(warehouseareaid,ImageNo,image) VALUES('", dtArea.Rows[k]["typeid"].ToString(), "','", j, "',?Photo)" };
                                strCalcImages.Append(string.Concat(strValues));
                                res = DbHelperMySQLSyraNix.executeByAddparameter(DBName, strCalcImages.ToString(), aryImgback);
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 获取仓库区域名称
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUnitName(string typeid, string DBName)
        {
            //获取仓库区域名称
            var sql = string.Format(@"SELECT * FROM customertypetree WHERE typeid='{0}'", SqlTextWithBackslash(typeid));
            return DbHelperMySQLSyraNix.Query(DBName, sql).Tables[0];
        }

        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {
            var strTypeLev = "";
            // By default the method lists the children of typeid. A non-empty leveal switches the
            // filter to rows whose ParentTypeId and typeid both equal typeid.
            var sqlWhere = string.Format("parentid ='{0}'", SqlTextWithBackslash(typeid));
            if (!string.IsNullOrEmpty(leveal))
            {
                if (leveal != "")
                {
                    string[] strTypes = { "ParentTypeId='", SqlTextWithBackslash(typeid), "' and typeid='", SqlTextWithBackslash(typeid), "' " };
                    strTypeLev = string.Concat(strTypes);
                    sqlWhere = strTypeLev;
                }
            }
            var countSql = string.Format("select count(*) from customertypetree where {0}", sqlWhere);
            // The total count of matching rows goes back through the ref parameter, separate from
            // the one returned page.
            count = Convert.ToInt32(DbHelperMySQLSyraNix.GetSingle(DBName, countSql));
            StringBuilder strSql = new StringBuilder();
            // Rows are numbered by typeid ascending, and page works as a zero-based row offset.
            // For example, page 20 with pagesize 10 returns row numbers 21 through 30.
            strSql.Append(string.Format(@"select * from 
                (select row_number() over(order by typeid asc) as rowno, * from customertypetree where {0}) T 
                where T.rowno between {1} and {2}", sqlWhere, page + 1, page + pagesize));
            return DbHelperMySQLSyraNix.Query(DBName, strSql.ToString()).Tables[0];
        }

        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            // Long is stored in typelon and Lat in typelat. The report time uses a 24-hour
            // "yyyy-MM-dd HH:mm:ss" string, and author is a fixed label.
            var sqlUp = string.Format(@"update customertypetree set typelon='{0}',typelat='{1}',reportdate='{2}',author='{3}' where typeid ='{4}'", SqlTextWithBackslash(Long), SqlTextWithBackslash(Lat), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "DMA综合仓储系统", SqlTextWithBackslash(typeid));
            int inserrow = DbHelperMySQLSyraNix.ExecuteSql(DBName, sqlUp);
            // When the update touched no customertypetree row, the coordinates go into
            // addswapplyform as a new row instead. The return value is the affected-row count of
            // whichever statement ran last.
            if (inserrow == 0)
            {
                sqlUp = string.Format(@"insert into addswapplyform(typeid,typelon,typelat,reportdate,author) values('{0}','{1}','{2}','{3}','{4}')", SqlTextWithBackslash(typeid), SqlTextWithBackslash(Long), SqlTextWithBackslash(Lat), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "DMA综合仓储系统");
                inserrow = DbHelperMySQLSyraNix.ExecuteSql(DBName, sqlUp);
            }
            return inserrow;
        }

        public override DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the whole customertypetree table without filter or ordering.
            strSql.Append(@"SELECT *
                       FROM  customertypetree");
            return DbHelperMySQLSyraNix.Query(DBName, strSql.ToString()).Tables[0];
        }
    }
}
